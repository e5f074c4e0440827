using System;

namespace RennoVo
{
    /// <summary>
    /// This attribute indicates base64 coding of a string.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class Base64Encoded : Attribute
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Base64Encoded()
        {
            
        }
    }
}
