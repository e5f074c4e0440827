using System;

namespace RennoVo
{
    /// <summary>
    /// Only properties can carry this attribute. By AttributeUsage defaults it may appear once per
    /// property and is inherited by overrides.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class LocalStorage : Attribute
    {
        public LocalStorage()
        {
       
        }
    }
}
