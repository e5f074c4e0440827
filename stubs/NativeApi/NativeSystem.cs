// Stand-in for the Windows system calls (user32, shell32) that the programs ask through
// NativeSystem: the foreground window, input idle time, screen saver state, a file type's icon
// and showing the capture window. It answers from what Windows Forms knows in this process.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATRA.NativeApi
{
    public static class NativeSystem
    {
        private class InputWatcher : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                // keyboard (0x100-0x109) and mouse (0x200-0x20E) messages count as input
                if ((m.Msg >= 0x100 && m.Msg <= 0x109) || (m.Msg >= 0x200 && m.Msg <= 0x20E))
                    m_LastInput = Environment.TickCount;
                return false;
            }
        }

        private static int m_LastInput = Environment.TickCount;
        private static InputWatcher m_Watcher;

        public static bool ShowWindow(IntPtr hWnd, int nCmdShow)
        {
            return hWnd != IntPtr.Zero;
        }

        public static int GetForegroundWindow()
        {
            Form active = Form.ActiveForm;
            return active == null ? 0 : (int)active.Handle;
        }

        /// <summary>Milliseconds since the last keyboard or mouse input.</summary>
        public static uint GetIdleTime()
        {
            if (m_Watcher == null)
            {
                m_Watcher = new InputWatcher();
                Application.AddMessageFilter(m_Watcher);
            }
            return (uint)(Environment.TickCount - m_LastInput);
        }

        public static bool IsScreenSaverRunning()
        {
            return false;
        }

        public static Icon GetIconFromFile(string _Extension, string _Folder, int _Size)
        {
            return new Icon(SystemIcons.WinLogo, _Size, _Size);
        }
    }
}
