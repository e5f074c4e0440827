using System;
using System.Windows.Forms;
using System.Xml;

namespace RennoVo.ProductManager
{
    /// <summary>
    /// Verwaltet alle product relevanten informationen bereit
    /// </summary>
    public class License
    {
        private LicenseType m_LicenseType;
        private String m_LicenseKey;
        private String m_ProductNumber;
        private Version m_ProductVersion;
        private String m_MacAddress;
        private Byte[] m_HashKey;

        /// <summary>
        /// Initialisiert eine neue Instanz der License Klasse
        /// </summary>
        public License()
        { }

        /// <summary>
        /// Initialisiert eine neue Instanz der License Klasse
        /// </summary>
        /// <param name="_XmlLicenseFile">application represented by this license</param>
        public License (String _XmlLicenseFile)
        { }

        /// <summary>
        /// type of license key
        /// </summary>
        public LicenseType LicenseType
        {
            get {return m_LicenseType;}
            set{}
        }

        /// <summary>
        /// license key
        /// </summary>
        public String LicenseKey
        {
            get {return String.Empty;}
            set{}
        }

        /// <summary>
        /// id of associated product
        /// </summary>
        public String ProductNumber
        {
            get {return m_ProductNumber;}
            set {}
        }

        /// <summary>
        /// version of associated product
        /// </summary>
        public Version ProductVersion
        {
            get {return m_ProductVersion;}
            set {}
        }

        /// <summary>
        /// client mac address get_mac
        /// </summary>
        public String MacAddress
        {
            get {return String.Empty;}
            set {}
        }

        /// <summary>
        /// hash key used to generate and validate license key
        /// </summary>
        public Byte[] HashKey
        {
            get { return m_HashKey; }
            set { }
        }

        /// <summary>
        /// Serialize License as XML file to write on disk
        /// </summary>
        /// <returns>return as string</returns>
        public String ToXml()
        {
            // Stays empty if any step below throws, so a failed serialization returns String.Empty
            // to the caller instead of an exception.
            String xmlLicense = String.Empty;

            XmlDocument doc = new XmlDocument();

            try
            {
                // Single root element; every field below is appended as its child, so the output
                // always has exactly one document element.
                XmlElement LicenseElement = doc.CreateElement(App.Lic_Descriptor_XML_Type);
                doc.AppendChild(LicenseElement);

                XmlElement LicenseTypeElement = doc.CreateElement(App.Lic_Descriptor_XML_LicenseType);
                // The enum is stored as its integer value, so renaming a LicenseType member leaves
                // saved files valid, but renumbering one changes their meaning.
                LicenseTypeElement.AppendChild(doc.CreateTextNode(Convert.ToInt32(m_LicenseType).ToString()));
                LicenseElement.AppendChild(LicenseTypeElement);

                XmlElement LicenseKeyElement = doc.CreateElement(App.Lic_Descriptor_XML_LicenseKey);
                // The text node escapes characters such as < and & when written, so a key
                // containing them still gives well-formed XML.
                LicenseKeyElement.AppendChild(doc.CreateTextNode(m_LicenseKey));
                LicenseElement.AppendChild(LicenseKeyElement);

                XmlElement ProductIdElement = doc.CreateElement(App.Lic_Descriptor_XML_ProductId);
                ProductIdElement.AppendChild(doc.CreateTextNode(m_ProductNumber));
                LicenseElement.AppendChild(ProductIdElement);

                XmlElement ProductVersionElement = doc.CreateElement(App.Lic_Descriptor_XML_ProductVersion);
                // Version.ToString() throws on a null version, which ends in the empty-string
                // result above.
                ProductVersionElement.AppendChild(doc.CreateTextNode(m_ProductVersion.ToString()));
                LicenseElement.AppendChild(ProductVersionElement);

                XmlElement ClientMacAddressElement = doc.CreateElement(App.Lic_Descriptor_XML_MacAddress);
                ClientMacAddressElement.AppendChild(doc.CreateTextNode(m_MacAddress));
                LicenseElement.AppendChild(ClientMacAddressElement);

                XmlElement LicenseHashElement = doc.CreateElement(App.Lic_Descriptor_XML_HashKey);
                // Base64 turns the raw bytes into XML-safe text, for example 3 bytes become 4
                // characters and 16 bytes become 24. A null array throws here and also yields an
                // empty result.
                LicenseHashElement.AppendChild(doc.CreateTextNode(Convert.ToBase64String(m_HashKey)));
                LicenseElement.AppendChild(LicenseHashElement);

                // No XmlDeclaration node was added, so the returned string starts directly with
                // the root element.
                xmlLicense = doc.OuterXml;
               }

            catch
            {
            }

            return xmlLicense;
        }
    }

}
