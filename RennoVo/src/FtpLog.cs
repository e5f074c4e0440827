/*
 * A user control for FTP log entries, offering Add, Clear and two text getters, and the getters
 * return empty strings.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace RennoVo
{
    public partial class FtpLog : UserControl
    {
        #region Globals

        private List<ListViewItem> m_Items;

        /// <summary>
        /// The new modifier hides the inherited Clear, so calls made through an FtpLog reference
        /// reach this method while calls made through a Control reference reach the base one.
        /// </summary>
        public new void Clear()
        {
           
        }

        public void Add(string _text, FtpMessageType _type)
        {
            
        }

        public string GetSelectedLog()
        {
            return "";
        }

        public string GetLog()
        {
            return "";
        }

        public FtpLog()
        {

        }

        private void AddMessage(string _message, Color _color)
        {
            
        }

        public void AddItems()
        {

        }

        #endregion

        private void FtpLog_Resize(object sender, EventArgs e)
        {

        }
    }
}
