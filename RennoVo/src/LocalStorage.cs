using System;
using System.Collections.Generic;
using System.Reflection;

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

        /// <summary>
        /// The public instance properties of _type that carry the LocalStorage mark.
        /// </summary>
        public static PropertyInfo[] GetLocalStorageProperties(Type _type)
        {
            List<PropertyInfo> properties = new List<PropertyInfo>();
            foreach (PropertyInfo property in _type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (property.IsDefined(typeof(LocalStorage), true))
                    properties.Add(property);
            return properties.ToArray();
        }

        /// <summary>
        /// Turns a stored XML value back into its text; _base64Encoded values are Base64 decoded.
        /// </summary>
        public static string XmlDeserialize(string _value, bool _base64Encoded)
        {
            if (_value == null)
                return "";
            return _base64Encoded ? Base64.Decode(_value) : _value;
        }
    }
}
