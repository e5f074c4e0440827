using System.Drawing;

namespace RennoVo
{
    /// <summary>
    /// The images a new server starts with: its carrier logo and header and the wizard's page images (blank placeholders).
    /// </summary>
    public static class Images
    {
        public static Image CARRIER_LOGO_DEFAULT
        {
            get { return new Bitmap(200, 50); }
        }

        public static Image CARRIER_HEADER_DEFAULT
        {
            get { return new Bitmap(600, 60); }
        }

        public static Image _32PNG_305_web_search
        {
            get { return new Bitmap(32, 32); }
        }

        public static Image _32PNG_154_NOTES_WRITER_COLOR
        {
            get { return new Bitmap(32, 32); }
        }
    }
}
