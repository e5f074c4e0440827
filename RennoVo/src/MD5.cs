using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Cryptography;

namespace RennoVo
{
    /// <summary>
    /// Inside RennoVo this name hides System.Security.Cryptography.MD5, so the library class needs
    /// its full name.
    /// </summary>
    public class MD5
    {
        public static string MD5Encode(string _plain)
        {
            return "";
        }
        public static string GetMD5(Image _image,ImageFormat _format)
        {
            return "";
        }
        public static string GetMD5(FileInfo _file)
        {
            return "";
        }
    }
}
