namespace RennoVo {
    
    
    /// <summary>
    ///   Central access to the resource managers of this library.
    /// </summary>
    public static partial class GlobalResources {
        private static global::System.Resources.ResourceManager m_Language;
        
        private static global::System.Resources.ResourceManager m_Scripts;
        
        private static global::System.Resources.ResourceManager m_Headers;
        
        private static global::System.Resources.ResourceManager m_Product;

        private static global::System.Resources.ResourceManager m_ISOCountries;

        private static global::System.Resources.ResourceManager m_ISOLanguages;

        private static global::System.Resources.ResourceManager m_ISOCoLa;

        private static global::System.Resources.ResourceManager m_Emails;
        
        private static global::System.Resources.ResourceManager m_HTML;


        static GlobalResources()
        {
            m_Language = new global::System.Resources.ResourceManager("RennoVo.Strings", global::System.Reflection.Assembly.GetExecutingAssembly());
            m_ISOCoLa = new global::System.Resources.ResourceManager("RennoVo.CoLa", global::System.Reflection.Assembly.GetExecutingAssembly());
            m_ISOLanguages = new global::System.Resources.ResourceManager("RennoVo.Languages", global::System.Reflection.Assembly.GetExecutingAssembly());
            m_Scripts = new global::System.Resources.ResourceManager("RennoVo.Scripts", global::System.Reflection.Assembly.GetExecutingAssembly());
            m_ISOCountries = new global::System.Resources.ResourceManager("RennoVo.Countries", global::System.Reflection.Assembly.GetExecutingAssembly());
            m_Emails = new global::System.Resources.ResourceManager("RennoVo.Emails", global::System.Reflection.Assembly.GetExecutingAssembly());
            m_Headers = new global::System.Resources.ResourceManager("RennoVo.Headers", global::System.Reflection.Assembly.GetExecutingAssembly()); ;
            m_Product = new global::System.Resources.ResourceManager("RennoVo.Product", global::System.Reflection.Assembly.GetExecutingAssembly());
            m_HTML = new global::System.Resources.ResourceManager("RennoVo.HTML", global::System.Reflection.Assembly.GetExecutingAssembly());
        }

        public static global::System.Resources.ResourceManager HTML
        {
            get
            {
                return m_HTML;
            }
        }

        public static global::System.Resources.ResourceManager Emails
        {
            get
            {
                return m_Emails;
            }
        }


        public static global::System.Resources.ResourceManager ISOLanguages {
            get {
                return m_ISOLanguages;
            }
        }

        public static global::System.Resources.ResourceManager ISOCountries
        {
            get
            {
                return m_ISOCountries;
            }
        }

        public static global::System.Resources.ResourceManager ISOCCola
        {
            get
            {
                return m_ISOCoLa;
            }
        }

        public static global::System.Resources.ResourceManager Product
        {
            get
            {
                return m_Product;
            }
        }

        public static global::System.Resources.ResourceManager Language
        {
            get
            {
                return m_Language;
            }
        }
        
        public static global::System.Resources.ResourceManager Scripts
        {
            get
            {
                return m_Scripts;
            }
        }

        public static global::System.Resources.ResourceManager Headers
        {
            get
            {
                return m_Headers;
            }
        }
    }
}
