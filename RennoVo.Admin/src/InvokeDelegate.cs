/*
 * Callback signatures that return nothing and take no argument, an int, a ServerResponseUser or a
 * string.
 */
namespace RennoVo
{
    public delegate void InvokeDelegate();
    public delegate void InvokeDelegateInt(int _param);
    public delegate void InvokeDelegateResponse(ServerResponseUser _response);
    public delegate void InvokeDelegateStr(string _param);
}
