/*
 * Three test modes, with None as the zero and default value.
 */
namespace RennoVo
{
    public enum ActiveTest
    {
        None,
        Script,
        Login
    }
}
