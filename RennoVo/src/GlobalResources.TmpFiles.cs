using System;
using System.IO;

namespace RennoVo
{
    public static partial class GlobalResources
    {
        /// <summary>
        /// The folder where the programs keep temporary files (received files, previews).
        /// </summary>
        private static string TmpFolder
        {
            get { return Path.Combine(Path.GetTempPath(), "RennoVo"); }
        }

        /// <summary>
        /// Deletes the programs' temporary files; a file still in use stays.
        /// </summary>
        public static void DeleteTmpFiles()
        {
            DirectoryInfo folder = new DirectoryInfo(TmpFolder);
            if (!folder.Exists)
                return;
            foreach (FileInfo file in folder.GetFiles("*", SearchOption.AllDirectories))
            {
                try
                {
                    file.Delete();
                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>
        /// Marks a temporary file or folder of the program: it is deleted when the program ends.
        /// </summary>
        public static void MarkTempFile(string _path)
        {
            AppDomain.CurrentDomain.ProcessExit += delegate
            {
                try
                {
                    if (Directory.Exists(_path))
                        Directory.Delete(_path, true);
                    else if (File.Exists(_path))
                        File.Delete(_path);
                }
                catch (IOException)
                {
                }
            };
        }
    }
}
