namespace RennoVo
{
    public delegate void InvokeIntegerControl(int _value);
    public delegate void InvokeStringControl(string _text);
}
