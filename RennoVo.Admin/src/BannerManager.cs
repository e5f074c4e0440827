/*
 * Declares a callback signature that receives a sender object and an exception.
 */
namespace RennoVo
{
    using System;

    public delegate void InvokeDelegateEx(object _sender, Exception _param);
}
