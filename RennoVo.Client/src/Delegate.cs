/*
 * Declares a delegate type for void callbacks taking one object argument.
 */
namespace RennoVo{
	public delegate void InvokeDelegateQbject(object _param);
}
