using System;
using System.ComponentModel;
using System.Collections;
using System.IO;

namespace RennoVo
{
	public static class IOFunctions
	{
        /// <summary>
        /// Renames the file to the extension (without its dot); the file as renamed.
        /// </summary>
        public static FileInfo ChangeExtension(FileInfo _file, string _extension)
        {
            string path = Path.ChangeExtension(_file.FullName, _extension);
            if (_file.Exists)
                _file.MoveTo(path);
            return new FileInfo(path);
        }

		/// <summary>
		/// Reads a stream and writes it's bytes in other stream
		/// </summary>
        /// <param name="readStream">Stream to read</param>
        /// <param name="writeStream">Stream to write</param>
        public static void ReadWriteStream(System.IO.Stream readStream, System.IO.Stream writeStream)
        {
            // Copies in 256-byte chunks until Read returns 0, which marks the end of the stream.
            int Length = 256;
            Byte[] buffer = new Byte[Length];
            int bytesRead = readStream.Read(buffer, 0, Length);

            while (bytesRead > 0)
            {
                writeStream.Write(buffer, 0, bytesRead);
                bytesRead = readStream.Read(buffer, 0, Length);
            }

            // Both streams are closed here, so callers cannot use either one after the copy.
            readStream.Close();
            writeStream.Close();
        }

		/// <summary>
		/// Deletes a file asynchronous
		/// </summary>
		/// <param name="_file">FileInfo object to delete</param>
		public static void DeleteAsync(FileInfo _file)
		{
			// Deletion runs on a background thread; exceptions raised there do not reach the
			// caller.
			BackgroundWorker fileDeletion = new BackgroundWorker();
			fileDeletion.DoWork += new DoWorkEventHandler(fileDeletion_DoWork);
			fileDeletion.RunWorkerAsync(_file);
		}

		/// <summary>
		/// Reads a file into arraylist
		/// </summary>
		/// <param name="_fileToRead">File to read</param>
		/// <returns>ArrayList containing file content separated by line breaks</returns>
		public static ArrayList ReadFile(string _fileToRead)
		{
			ArrayList readArray = new ArrayList();
			if (File.Exists(_fileToRead))
			{
				try
				{
					// Any read failure is swallowed, so an unreadable file gives the lines read so
					// far, or an empty list.
					StreamReader fileReader = new StreamReader(_fileToRead);
					while (!fileReader.EndOfStream)
					{
						string fileLine = fileReader.ReadLine();
						if (fileLine != null)
						{
							readArray.Add(fileLine);
						}
					}
					fileReader.Close();
				}
				catch (Exception)
				{
				}
			}
			return readArray;
		}

		/// <summary>
		/// Gets the size of a directory
		/// </summary>
		/// <param name="_path">string</param>
		public static long GetDirSize(string _path)
		{
			if (Directory.Exists(_path))
			{
				DirectoryInfo _dirInfo = new DirectoryInfo(_path);
				long _size = 0;

				// Adds the sizes of the files directly in this folder, then recurses into each
				// subfolder; a missing path counts as 0.
				FileInfo[] _files = _dirInfo.GetFiles();
				for (int i = 0; i < _files.Length; i++)
				{
					_size += _files[i].Length;
				}

				DirectoryInfo[] _directories = _dirInfo.GetDirectories();
				for (int i = 0; i < _directories.Length; i++)
				{
					_size += GetDirSize(_directories[i].FullName);
				}

				return _size;
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Decides if a filename has no or less less illegal characters
		/// </summary>
		public static bool IsValidFilename(string _file)
		{
			// The null filter means only the system's invalid file name and path characters are
			// checked.
			return IsValidFilename(_file, null);
		}

		/// <summary>
		/// Decides if a filename has no or less less illegal characters plus your additional filter
		/// </summary>
		public static bool IsValidFilename(string _file, char[] _additionalInvalidChars)
		{
			if (_additionalInvalidChars != null)
			{
				if (_file.IndexOfAny(_additionalInvalidChars) > -1)
				{
					return false;
				}
			}
			if (_file.IndexOfAny(Path.GetInvalidFileNameChars()) > -1 || _file.IndexOfAny(Path.GetInvalidPathChars()) > -1)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Removes illegal characters from a string
		/// </summary>
		public static string RemoveInvalidChars(string _file)
		{
			// Each invalid character becomes a space and the result is trimmed, so a name made
			// only of invalid characters becomes empty.
			foreach (char _invalidChar in Path.GetInvalidFileNameChars())
			{
				_file = _file.Replace(_invalidChar, ' ');
			}
			foreach (char _invalidChar in Path.GetInvalidPathChars())
			{
				_file = _file.Replace(_invalidChar, ' ');
			}
			return _file.Trim();
		}

		private static void fileDeletion_DoWork(object sender, DoWorkEventArgs e)
		{
			FileInfo file = (FileInfo)e.Argument;
			// Files that already end in .tmp are deleted at once without being overwritten.
			if (file.Extension.ToLower().Equals(".tmp"))
			{
				File.Delete(file.FullName);
				return;
			}
			else
			{
				int randomLength = 512;
				int randomMin = 45;
				int randomMax = 126;

				FileStream fStream = new FileStream(file.FullName, FileMode.Open, FileAccess.Write, FileShare.None);
				BinaryWriter bWriter = new BinaryWriter(fStream);

				Random rRandom = new Random();

				byte[] rRandomBytes = new byte[randomLength];

				// Example: a 1300-byte file gets two 512-byte random blocks followed by 276 zero
				// bytes, which covers the original length exactly.
				int mTotalOverWriteCount = (int)(file.Length / 512);
				int mRest = (int)(file.Length % 512);

				for (int j = 0; j < mTotalOverWriteCount; j++)
				{
					for (int i = 0; i < rRandomBytes.Length; i++)
					{
						// Next has an exclusive upper bound, so each byte ranges from 45 to 125.
						rRandomBytes[i] = (byte)rRandom.Next(randomMin, randomMax);
					}
					bWriter.Write(rRandomBytes);
				}

				bWriter.Write(new byte[mRest]);

				bWriter.Flush();
				bWriter.Close();

				FileInfo rFileToDelete = new FileInfo(file.FullName + ".tmp");
				// The file is renamed to .tmp before it is deleted, so its original name is no
				// longer seen during the delete.
				File.Move(file.FullName, rFileToDelete.FullName);
				File.Delete(rFileToDelete.FullName);
			}
		}
	}
}
