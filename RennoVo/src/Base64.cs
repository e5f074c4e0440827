using System.Drawing;
using System.Drawing.Imaging;

namespace RennoVo
{
    public static class Base64
    {
        /// <summary>
        /// Returns a string decodec out of a given Base64 string (ASCII code page encoding)
        /// </summary>
        /// <param name="data">The data to be decoded after a Base64 decoding</param>
        /// <returns>Returns a decoded Base64 string data</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static  string Decode(string data)
        {
            return StringFunctions.UTF8Decode(data);
        }

        /// <summary>
        /// Returns a base64 encoded string out of a given data string (ASCII code page encoding)
        /// </summary>
        /// <param name="data">The data to be encoded</param>
        /// <returns>Returns a Base64 encoded string of the data</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string Encode(string data)
        {
            return StringFunctions.UTF8Encode(data);
        }

        /// <summary>
        /// Returns a string containing base64 encoded data read out of the given file
        /// </summary>
        /// <param name="_file">The file to be read</param>
        /// <returns>Returns a Base64 string of the data containing in the given file</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string FileToBase64(string _file)
        {
            return "";
        }

        /// <summary>
        /// Returns an Image out of a given base64 string
        /// </summary>
        /// <param name="_base">The Base64 string to be decodad and loaded into an Image object</param>
        /// <returns>Returns an Image object containing the data out of the base64 string</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Image Base64ToImage(string _base)
        {
            // The image reads its stream for as long as it lives, so the stream stays open.
            return Image.FromStream(new System.IO.MemoryStream(System.Convert.FromBase64String(_base)));
        }

        /// <summary>
        /// Retruns a base64 encoded string of the given image in the specified format and the specified quality
        /// </summary>
        /// <param name="_image">The image to be converted into a base64 string.</param>
        /// <param name="_format">The image format to be converted into.</param>
        /// <param name="_quality">The quality of the image when converted into the target format 1-100</param>
        /// <returns>Returns a base64 encoded string of the image</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ObjectToBase64(Image _image, System.Drawing.Imaging.ImageFormat _format, long _quality)
        {
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                ImageCodecInfo codec = System.Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.FormatID == _format.Guid);
                if (codec == null)
                {
                    _image.Save(stream, _format);
                }
                else
                {
                    using (EncoderParameters parameters = new EncoderParameters(1))
                    {
                        parameters.Param[0] = new EncoderParameter(Encoder.Quality, _quality);
                        _image.Save(stream, codec, parameters);
                    }
                }
                return System.Convert.ToBase64String(stream.ToArray());
            }
        }
    }
}
