/*
 * Two static methods that each return true on every call, whatever arguments they get; they do no
 * other work.
 */
using System.IO;
using Microsoft.Win32;

namespace RennoVo
{
    public class AutostartEditor
    {
        public static bool SetStartUpOption(FileInfo _executionFile, bool _autostart)
        {
            return true;
        }
        public static bool IsAutostartActive()
        {
            return true;
        }
    }
}
