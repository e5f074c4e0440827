using System.Drawing;

namespace RennoVo.ProductManager.Properties
{
    /// <summary>
    /// Images the panels name. They are blank placeholders of the named size.
    /// </summary>
    internal class Resources
    {
        private static Bitmap m_logo_web_48;

        internal static Bitmap logo_web_48
        {
            get
            {
                if (Resources.m_logo_web_48 == null)
                    Resources.m_logo_web_48 = new Bitmap(48, 48);
                return Resources.m_logo_web_48;
            }
        }
    }
}
