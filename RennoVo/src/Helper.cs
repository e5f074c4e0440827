using System;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// Small services of the error dialogs: the error log file and the switch between the
    /// collapsed and the expanded layout of a dialog.
    /// </summary>
    public static class Helper
    {
        private const string m_LogFile = "error.log";
        private static object m_LogLock = new object();

        /// <summary>
        /// Appends the text to the error log in the personal folder, stamped with the local time.
        /// A log that cannot be written is skipped silently, so logging never raises a second
        /// error while an error is being reported.
        /// </summary>
        public static void WriteLog(string _text)
        {
            try
            {
                lock (m_LogLock)
                {
                    File.AppendAllText(Path.Combine(ApplicationBaseClass.PersonalFolder, m_LogFile), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + _text + Environment.NewLine);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Toggles the dialog that holds _logo between its expanded and collapsed client height.
        /// The switch link sits on the row of the button described by _buttonLocation and
        /// _buttonHeight: in the expanded layout at that row, in the collapsed layout at the same
        /// distance from the bottom edge, so it stays reachable in both. Its text comes from the
        /// resources ("ErrorHideDetails" when expanded, "ErrorShowDetails" when collapsed); the
        /// dialog takes _backColorExpanded or _backColorCollapsed as background. The change is
        /// made at once (the dialog passes no animation); the button's width is not needed for it.
        /// </summary>
        public static void SwitchLayout(ref PictureBox _logo, Point _buttonLocation, int _buttonHeight, int _buttonWidth, int _heightExpanded, int _heightCollapsed, ResourceManager _language, ref LinkLabel _switch, bool _animate, Color _backColorExpanded, Color _backColorCollapsed)
        {
            Form form = _logo.FindForm();
            if (form == null)
                return;

            bool expand = form.ClientSize.Height < _heightExpanded;
            int targetHeight = expand ? _heightExpanded : _heightCollapsed;

            form.ClientSize = new Size(form.ClientSize.Width, targetHeight);
            form.BackColor = expand ? _backColorExpanded : _backColorCollapsed;

            int rowTop = expand ? _buttonLocation.Y : _heightCollapsed - (_heightExpanded - _buttonLocation.Y);
            _switch.Top = rowTop + (_buttonHeight - _switch.Height) / 2;

            string text = _language != null ? _language.GetString(expand ? "ErrorHideDetails" : "ErrorShowDetails") : null;
            if (text != null)
                _switch.Text = text;
        }
    }
}
