using System;

namespace RennoVo
{
    /// <summary>
    /// Names of the server setup packages.
    /// </summary>
    public static class StaticTools
    {
        /// <summary>
        /// File name of the server setup package of the given version; with no version the name
        /// carries none.
        /// </summary>
        public static string GetSetupFilename(Version _version)
        {
            return GetSetupFilename(_version == null ? null : _version.ToString());
        }

        public static string GetSetupFilename(string _version)
        {
            if (string.IsNullOrEmpty(_version))
                return "rennovo_server.zip";
            return "rennovo_server_" + _version + ".zip";
        }
    }
}
