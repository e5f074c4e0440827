namespace RennoVo.ProductManager
{
    /// <summary>
    /// Element names of the XML licence descriptor written by License.ToXml.
    /// </summary>
    internal static class App
    {
        public const string Lic_Descriptor_XML_Type = "License";
        public const string Lic_Descriptor_XML_LicenseType = "LicenseType";
        public const string Lic_Descriptor_XML_LicenseKey = "LicenseKey";
        public const string Lic_Descriptor_XML_ProductId = "ProductId";
        public const string Lic_Descriptor_XML_ProductVersion = "ProductVersion";
        public const string Lic_Descriptor_XML_MacAddress = "MacAddress";
        public const string Lic_Descriptor_XML_HashKey = "HashKey";
    }
}
