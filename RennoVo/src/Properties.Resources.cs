using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace RennoVo.Properties
{
    /// <summary>
    /// Images and icons the forms name. They are blank placeholders: the size comes from the
    /// name's prefix (_16, _24, _32, _8), 16 pixels otherwise.
    /// </summary>
    public class Resources
    {
        private static Dictionary<string, Bitmap> m_Images = new Dictionary<string, Bitmap>();
        private static Icon m_IconRennoVo;
        private static ResourceManager m_ResourceManager;

        /// <summary>
        /// Hands out the placeholder of any image name, such as the tray animation frames
        /// "Tick0" to "Tick7".
        /// </summary>
        public static ResourceManager ResourceManager
        {
            get
            {
                if (m_ResourceManager == null)
                    m_ResourceManager = new PlaceholderResourceManager();
                return m_ResourceManager;
            }
        }

        public static Icon IconRennoVo
        {
            get
            {
                if (m_IconRennoVo == null)
                    m_IconRennoVo = Icon.FromHandle(GetImage("IconRennoVo").GetHicon());
                return m_IconRennoVo;
            }
        }

        internal static Bitmap GetImage(string name)
        {
            lock (m_Images)
            {
                Bitmap image;
                if (!m_Images.TryGetValue(name, out image))
                {
                    int size = 16;
                    if (name.StartsWith("_24"))
                        size = 24;
                    else if (name.StartsWith("_32"))
                        size = 32;
                    else if (name.StartsWith("_8"))
                        size = 8;
                    image = new Bitmap(size, size);
                    m_Images[name] = image;
                }
                return image;
            }
        }

        private class PlaceholderResourceManager : ResourceManager
        {
            public override object GetObject(string name)
            {
                return GetImage(name);
            }

            public override object GetObject(string name, CultureInfo culture)
            {
                return GetImage(name);
            }
        }

        public static Bitmap IconErrorShield { get { return GetImage("IconErrorShield"); } }
        public static Bitmap button { get { return GetImage("button"); } }
        public static Bitmap _023_email4 { get { return GetImage("_023_email4"); } }
        public static Bitmap _023_email6 { get { return GetImage("_023_email6"); } }
        public static Bitmap _16GIF_023_EMAIL_2_COLOR { get { return GetImage("_16GIF_023_EMAIL_2_COLOR"); } }
        public static Bitmap _16GIF_024_EMAIL_COLOR { get { return GetImage("_16GIF_024_EMAIL_COLOR"); } }
        public static Bitmap _16PNG_020_MONITOR_OFF_COLOR { get { return GetImage("_16PNG_020_MONITOR_OFF_COLOR"); } }
        public static Bitmap _16PNG_023_EMAIL2_COLOR { get { return GetImage("_16PNG_023_EMAIL2_COLOR"); } }
        public static Bitmap _16PNG_024_EMAIL_COLOR { get { return GetImage("_16PNG_024_EMAIL_COLOR"); } }
        public static Bitmap _16PNG_031_CLOCK_COLOR { get { return GetImage("_16PNG_031_CLOCK_COLOR"); } }
        public static Bitmap _16PNG_031_clock16c { get { return GetImage("_16PNG_031_clock16c"); } }
        public static Bitmap _16PNG_053_DOC_WEB2_COLOR { get { return GetImage("_16PNG_053_DOC_WEB2_COLOR"); } }
        public static Bitmap _16PNG_058_DOC_NEW_COLOR { get { return GetImage("_16PNG_058_DOC_NEW_COLOR"); } }
        public static Bitmap _16PNG_076_CAMERA { get { return GetImage("_16PNG_076_CAMERA"); } }
        public static Bitmap _16PNG_081_FILE_MANAGER_COLOR { get { return GetImage("_16PNG_081_FILE_MANAGER_COLOR"); } }
        public static Bitmap _16PNG_103_OPTIONS_COLOR { get { return GetImage("_16PNG_103_OPTIONS_COLOR"); } }
        public static Bitmap _16PNG_109_KEY_COLOR { get { return GetImage("_16PNG_109_KEY_COLOR"); } }
        public static Bitmap _16PNG_128_STATUS_COLOR { get { return GetImage("_16PNG_128_STATUS_COLOR"); } }
        public static Bitmap _16PNG_143_TABLET_PC_COLOR { get { return GetImage("_16PNG_143_TABLET_PC_COLOR"); } }
        public static Bitmap _16PNG_14_HELP_COLOR { get { return GetImage("_16PNG_14_HELP_COLOR"); } }
        public static Bitmap _16PNG_174_graph_surface_2 { get { return GetImage("_16PNG_174_graph_surface_2"); } }
        public static Bitmap _16PNG_175_graph_3d_2 { get { return GetImage("_16PNG_175_graph_3d_2"); } }
        public static Bitmap _16PNG_175_graph_3d_3 { get { return GetImage("_16PNG_175_graph_3d_3"); } }
        public static Bitmap _16PNG_200_OK2_COLOR { get { return GetImage("_16PNG_200_OK2_COLOR"); } }
        public static Bitmap _16PNG_201_DELETE_COLOR { get { return GetImage("_16PNG_201_DELETE_COLOR"); } }
        public static Bitmap _16PNG_205_close_g { get { return GetImage("_16PNG_205_close_g"); } }
        public static Bitmap _16PNG_213_EXIT { get { return GetImage("_16PNG_213_EXIT"); } }
        public static Bitmap _16PNG_215_INFO_COLOR { get { return GetImage("_16PNG_215_INFO_COLOR"); } }
        public static Bitmap _16PNG_216_WARNING_COLOR { get { return GetImage("_16PNG_216_WARNING_COLOR"); } }
        public static Bitmap _16PNG_406_UP_COLOR { get { return GetImage("_16PNG_406_UP_COLOR"); } }
        public static Bitmap _16PNG_614_LOCK_COLOR { get { return GetImage("_16PNG_614_LOCK_COLOR"); } }
        public static Bitmap _16PNG_FORMS { get { return GetImage("_16PNG_FORMS"); } }
        public static Bitmap _16PNG_MESSAGE { get { return GetImage("_16PNG_MESSAGE"); } }
        public static Bitmap _16PNG_USER_AWAY { get { return GetImage("_16PNG_USER_AWAY"); } }
        public static Bitmap _16PNG_USER_BUSY { get { return GetImage("_16PNG_USER_BUSY"); } }
        public static Bitmap _16PNG_USER_OFFLINE { get { return GetImage("_16PNG_USER_OFFLINE"); } }
        public static Bitmap _16PNG_USER_ONLINE { get { return GetImage("_16PNG_USER_ONLINE"); } }
        public static Bitmap _16PNG_VISITCARD { get { return GetImage("_16PNG_VISITCARD"); } }
        public static Bitmap _16PNG_cancel_invite { get { return GetImage("_16PNG_cancel_invite"); } }
        public static Bitmap _16PNG_invite { get { return GetImage("_16PNG_invite"); } }
        public static Bitmap _16_PNG_662_PHONE_RECEIVER { get { return GetImage("_16_PNG_662_PHONE_RECEIVER"); } }
        public static Bitmap _24PNG_133_VIEW_COLOR { get { return GetImage("_24PNG_133_VIEW_COLOR"); } }
        public static Bitmap _24PNG_181_pie_chart { get { return GetImage("_24PNG_181_pie_chart"); } }
        public static Bitmap _24PNG_USER_OFFLINE { get { return GetImage("_24PNG_USER_OFFLINE"); } }
        public static Bitmap _24PNG_auto_invite { get { return GetImage("_24PNG_auto_invite"); } }
        public static Bitmap _32PNG_005_FOLDER_COLOR { get { return GetImage("_32PNG_005_FOLDER_COLOR"); } }
        public static Bitmap _32PNG_054_DOC_WEB_COLOR { get { return GetImage("_32PNG_054_DOC_WEB_COLOR"); } }
        public static Bitmap _32PNG_134_IMPORT_COLOR { get { return GetImage("_32PNG_134_IMPORT_COLOR"); } }
        public static Bitmap _32PNG_137_EXPORT_COLOR { get { return GetImage("_32PNG_137_EXPORT_COLOR"); } }
        public static Bitmap _32PNG_216_WARNING { get { return GetImage("_32PNG_216_WARNING"); } }
        public static Bitmap _32PNG_309_WEB_UPLOAD_COLOR { get { return GetImage("_32PNG_309_WEB_UPLOAD_COLOR"); } }
        public static Bitmap _32PNG_58_DOC_NEW_COLOR { get { return GetImage("_32PNG_58_DOC_NEW_COLOR"); } }
        public static Bitmap _32PNG_ERROR { get { return GetImage("_32PNG_ERROR"); } }
        public static Bitmap _32PNG_FORMS { get { return GetImage("_32PNG_FORMS"); } }
    }
}
