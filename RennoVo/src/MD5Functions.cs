/*
 * Turns text, images and files into MD5 digests written as lowercase hex. Text is hashed over its
 * UTF-8 bytes. An image is first saved into memory in the given format, and those bytes are
 * hashed. A file is hashed as it is read from disk. Every method is static and the constructor is
 * empty, so calls share no state.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace RennoVo
{
	public class MD5Functions
	{
		public MD5Functions()
		{
		}

		public static string MD5Encode(string _plain)
		{
			// Starts as the input so that any failure below hands the plain text back; a null
			// input makes GetBytes throw, so null is returned.
			string returnString = _plain;
			try
			{
				UTF8Encoding textConverter = new UTF8Encoding();
				byte[] dataToMD5 = textConverter.GetBytes(returnString);
				System.Security.Cryptography.MD5 md5 = MD5CryptoServiceProvider.Create();
				byte[] hash = md5.ComputeHash(dataToMD5);
				StringBuilder stringBuilder = new StringBuilder();
				// Each byte becomes two lowercase hex digits (10 becomes 0a), so the 16-byte
				// digest gives 32 characters.
				foreach (byte b in hash)
					stringBuilder.AppendFormat("{0:x2}", b);
				returnString= stringBuilder.ToString();
			}
			catch(Exception){}
			return returnString;
		}

		public static string GetMD5(Image _image, ImageFormat _format)
		{
			StringBuilder result = new StringBuilder();
			System.Security.Cryptography.MD5 md5 = new MD5CryptoServiceProvider();
			
			MemoryStream stream = new MemoryStream();
			// The hash covers the encoded bytes, so the same picture saved in two formats gives
			// two different digests.
			_image.Save(stream, _format);
			
			byte[] hash = md5.ComputeHash(stream.ToArray());
			for (int i = 0; i < hash.Length; i++)
				result.Append(hash[i].ToString("x2"));
			return result.ToString();
		}

		public static string GetMD5(FileInfo _file)
		{
			StringBuilder result = new StringBuilder();
			System.Security.Cryptography.MD5 md5 = new MD5CryptoServiceProvider();
			// Errors opening or reading the file are not caught here and reach the caller.
			Stream stream = (Stream)_file.OpenRead();
			byte[] hash = md5.ComputeHash(stream);
			stream.Close();
			for(int i=0; i < hash.Length; i++)
				result.Append(hash[i].ToString("x2"));
			return result.ToString();
		}
	}
}
