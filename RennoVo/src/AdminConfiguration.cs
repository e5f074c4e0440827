using RennoVo;
using System;
using System.IO;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// Class represents admin specific configuration
    /// </summary>
    public class AdminConfiguration : Configuration
    {
        #region attributes

        /// <summary>
        /// File extensions with read mode ASCII
        /// </summary>
        private const string m_ExtAscii = ".txt,.php,.csv,.xml,.htaccess,.htm,.html,.tpl,.css,.js";

        /// <summary>
        /// The file which contains chat templates and stored ratings.
        /// </summary>
        private static object m_TemplatesDataFile;

        /// <summary>
        /// Information about the server logon
        /// </summary>
        private object m_ServerLogon;
        #endregion

        #region constructor
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AdminConfiguration()
        {
            m_ServerLogon = new ServerLogonList();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static AdminConfiguration()
        {
            m_TemplatesDataFile = Path.Combine(Environment.CurrentDirectory, "");
        }
        #endregion

        #region Properties
        /// <summary>
        /// Returns the object which conains information about the server logon
        /// </summary>
        /// <summary>
        /// The number of this program's instance on the machine: part of the device id the
        /// server is told.
        /// </summary>
        public int InstanceNumber { get; set; }

        public ServerLogonList ServerLogons {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return (ServerLogonList)m_ServerLogon;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
set
            {
                m_ServerLogon = value;
            }
        }

        /// <summary>
        /// Returns a string containing all file extensions which should be read in ascii
        /// </summary>
        public static string ExtAscii {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {return "";}
        }

        /// <summary>
        /// Returns the file which contains chat templates and stored ratings
        /// </summary>
        public static string TemplatesDataFile
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return ""; }
        }
        #endregion

        #region Import, Export user setting
        /// <summary>
        /// Imports the current user configuration
        /// </summary>
        /// <param name="_xmlFile">The xml user configuration file</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Import(FileInfo _xmlFile)
        {
        }

        /// <summary>
        /// Exports the current user configuration
        /// </summary>
        /// <param name="_xmlFile">The xml user configuration file</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Export(FileInfo _xmlFile)
        {
        }
        #endregion
    }
}
