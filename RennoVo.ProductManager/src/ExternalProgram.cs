using System;
using System.Diagnostics;

namespace RennoVo.Lib
{
    /// <summary>
    /// Starts programs, documents and web addresses through the shell.
    /// </summary>
    public static class ExternalProgram
    {
        /// <summary>
        /// Returns false instead of throwing when nothing could be started, for example when no
        /// program is registered for the address.
        /// </summary>
        public static bool LaunchProgram(string _Program)
        {
            try
            {
                Process.Start(_Program);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
