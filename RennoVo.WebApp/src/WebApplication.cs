/*
 * Unpacks a web application embedded as manifest resources into a folder on disk, and lists which
 * language files it carries. Each resource name encodes a path: after the "RennoVo.WebApp._wap."
 * prefix, dot-separated segments starting with "__DIR__" are folders and the rest is the file
 * name. Extract walks those segments, creating folders and raising OnFolderCreated and
 * OnFileCreated, then hands each file to ExtractFile. ExtractFile asks the user on the first
 * collision unless overwriting was requested. Extract reports its outcome through its return
 * value: the start folder's full path, an empty string on cancel, or an exception message.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;

namespace RennoVo
{
    /// <summary>
    /// ExtractFile returns Write after writing a file; Cancel makes Extract stop and return an
    /// empty string.
    /// </summary>
    public enum FileExistAction { Write, Skip, Cancel }

    public class WebApplication
    {
        /// <summary>
        /// Handlers get the file name relative to its folder plus that folder's full path, raised
        /// just before the file is written.
        /// </summary>
        public delegate void FileCreatedHandler(string _file, string _folder);
        /// <summary>
        /// Raised with the folder's full path only when it does not yet exist, and before it is
        /// created.
        /// </summary>
        public delegate void FolderCreatedHandler(string _folder);
        public event FileCreatedHandler OnFileCreated;
        public event FolderCreatedHandler OnFolderCreated;

        /// <summary>
        /// Set by each Extract call and switched on once the user confirms a collision, so later
        /// collisions in the same run are overwritten without asking.
        /// </summary>
        private bool m_Overwrite;
        private static List<string> m_SignatureFolders = new List<string>(new string[] {"_definitions", "templates", "_lib"});
        private static List<string> m_UndesirablyFolders = new List<string>(new string[] { "_internal", "_groups" });
        private static List<string> m_ProtectedFolders = new List<string>(new string[] { "banner" });

        /// <summary>
        /// These properties return the static list itself, so a change made by one caller is seen
        /// by every other.
        /// </summary>
        public static List<string> SignatureFolders
        {
            get { return m_SignatureFolders; }
        }

        public static List<string> UndesirablyFolders
        {
            get { return m_UndesirablyFolders; }
        }

        public static List<string> ProtectedFolders
        {
            get { return m_ProtectedFolders; }
        }

        /// <summary>
        /// Collects the upper-cased codes of embedded language files whose code is a key in the
        /// given list.
        /// </summary>
        public List<string> GetTranslations(LanguageList _list)
        {
            List<string> result = new List<string>();
            string[] allFiles = Assembly.GetExecutingAssembly().GetManifestResourceNames();
            for (int i = 0; i < allFiles.Length; i++)
            {
                string fileName = allFiles[i];
                if (fileName.IndexOf("_wap") != -1)
                {
                    using (Stream resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(fileName))
                    {
                        string newPath = fileName.Replace("RennoVo.WebApp._wap.", string.Empty);
                        string[] dirs = newPath.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                        // For "__DIR___language.langEN.php" the segments are "__DIR___language",
                        // "langEN" and "php", giving "langEN.php" and, on the next lines, the code
                        // "EN".
                        string startDirsName = dirs.GetValue(dirs.Length - 2).ToString() + "." + dirs.GetValue(dirs.Length - 1).ToString();
                        if (dirs.Length > 0 && dirs.GetValue(0).ToString() == "__DIR___language")
                        {
                            string lang = startDirsName.Replace("lang", "").Replace(".php", "");
                            if (_list.ContainsKey(lang.ToUpper()))
                                result.Add(lang.ToUpper());
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Resources are written in manifest order; a cancelled collision stops the run with files
        /// already extracted left in place.
        /// </summary>
        public string Extract(DirectoryInfo _startDir,bool _overwrite)
        {
            try
            {
                m_Overwrite = _overwrite;
                if (!_startDir.Exists)
                    _startDir.Create();

                string[] allFiles = Assembly.GetExecutingAssembly().GetManifestResourceNames();
                for (int i = 0; i < allFiles.Length; i++)
                {
                    string fileName = allFiles[i];
                    if (fileName.IndexOf("_wap") != -1)
                    { 
                        using (Stream resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(fileName))
                        {
                            string currDir = _startDir.FullName;
                            string newPath = fileName.Replace("RennoVo.WebApp._wap.", string.Empty);
                            string[] dirs = newPath.Split(new char[]{'.'},StringSplitOptions.RemoveEmptyEntries);
                            ArrayList encodedDirs = new ArrayList();
                            // The file extension was split off as its own segment, so the last two
                            // segments are rejoined as one entry.
                            string startDirsName = dirs.GetValue(dirs.Length-2).ToString() +"."+ dirs.GetValue(dirs.Length - 1).ToString();
                            encodedDirs.AddRange(dirs);
                            encodedDirs.RemoveAt(encodedDirs.Count - 1);
                            // For "__DIR__admin.__DIR__css.style.min.css" the list becomes
                            // "__DIR__admin", "__DIR__css", "style" and "min.css".
                            encodedDirs[encodedDirs.Count - 1] = startDirsName;

                            bool foundFolder = false;
                            int pos = 0;

                            foreach (string dir in encodedDirs)
                            {
                                if (dir.IndexOf("__DIR__") != -1 && dir.Substring(0, 7) =="__DIR__")
                                {
                                    // pos tracks how far into newPath the folder segments reach,
                                    // with one extra character for each dot, so the file name can
                                    // be cut out intact.
                                    pos += dir.Length + 1;
                                    foundFolder = true;
                                    currDir = Path.Combine(currDir, dir.Replace("__DIR__", string.Empty));
                                    if (!Directory.Exists(currDir))
                                    {
                                        if(OnFolderCreated!=null)
                                            OnFolderCreated(currDir);
                                        Directory.CreateDirectory(currDir);
                                    }
                                }
                                else
                                {
                                    if (foundFolder)
                                    {
                                        // In the example above pos reaches 24, so remaining is
                                        // "style.min.css", keeping dots inside the file name.
                                        string remaining = newPath.Substring(pos, newPath.Length - pos);


                                        if (OnFileCreated != null)
                                            OnFileCreated(remaining, currDir);

                                        if (ExtractFile(currDir + "\\" + remaining, resourceStream) == FileExistAction.Cancel)
                                            return string.Empty;
                                    }
                                    else
                                    {
                                        // A file with no folder segment lands directly in the
                                        // start folder under its whole name.
                                        if (ExtractFile(currDir + "\\" + newPath, resourceStream) == FileExistAction.Cancel)
                                            return string.Empty;
                                        pos += dir.Length+1;
                                    }
                                    // Only the first non-folder segment is handled, because the
                                    // file name already covers every segment after it.
                                    break;
                                }
                            }
                        }
                    }
                }
                return _startDir.FullName;
            }
            catch (Exception e)
            {
                // Any failure is reported as its message text rather than thrown, so callers must
                // tell it apart from a path or an empty string.
                return e.Message;
            }
        }

        private DialogResult HandleFileCollision()
        {
            DialogResult res = MessageBox.Show(GlobalResources.Language.GetString("InstallationExists") + " ", GlobalResources.Language.GetString("Error"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            // Any answer other than Cancel also turns on overwriting for the rest of the run.
            if (res != DialogResult.Cancel)
                m_Overwrite = true;
            return res;
        }

        private FileExistAction ExtractFile(string _filename, Stream _stream)
        {
            if (File.Exists(_filename) && !m_Overwrite)
            {
                if (HandleFileCollision() == DialogResult.Cancel)
                    return FileExistAction.Cancel;
                File.Delete(_filename);
            }
            else if(File.Exists(_filename) && m_Overwrite)
                File.Delete(_filename);

            // The extension is matched anywhere in the full path, so these files are decoded as
            // images and saved through System.Drawing instead of copied byte by byte.
            if (_filename.IndexOf(".jpg") != -1 || _filename.IndexOf(".gif") != -1 || _filename.IndexOf(".png") != -1)
            {
                Image.FromStream(_stream).Save(_filename);
            }
            else
            {
                // CreateNew throws if the file exists, which is why any existing file was deleted
                // above.
                FileStream outStream = new FileStream(_filename, FileMode.CreateNew);
                IOFunctions.ReadWriteStream(_stream, outStream);
                outStream.Close();
            }
          
            return FileExistAction.Write;
        }
    }
}
