using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using ZALVATRA.Database.OleDb;

namespace RennoVo
{
    /// <summary>
    /// The system log of the bottom panel: what happened in the session (logon, logoff, errors,
    /// notices), newest first; entries marked for it are also kept in the log's database.
    /// </summary>
    public class SystemLog : DatabaseControl
    {
        private ListView m_List;

        public SystemLog()
        {
            this.m_MainTable = "log";
            this.m_List = new ListView();
            this.m_List.Dock = DockStyle.Fill;
            this.m_List.View = View.Details;
            this.m_List.FullRowSelect = true;
            this.m_List.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.m_List.Columns.Add(GlobalResources.Language.GetString("Message"), 600);
            this.m_List.Columns.Add(GlobalResources.Language.GetString("LOG_TIME"), 150);
            this.Controls.Add(this.m_List);
        }

        /// <summary>
        /// Adds an entry: with _storeInDatabase it is also written to the log's database, with
        /// _addToList it is shown, with _showPopup it is announced in a message center popup.
        /// _time is the entry's Unix time.
        /// </summary>
        public void AnnounceAction(string _text, LogType _type, bool _storeInDatabase, bool _addToList, int _time, bool _showPopup)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate { this.AnnounceAction(_text, _type, _storeInDatabase, _addToList, _time, _showPopup); }));
                return;
            }
            SystemLogItem item = new SystemLogItem(_text, _type, _storeInDatabase);
            item.Timestamp = new Timestamp(_time);
            if (_addToList)
                this.m_List.Items.Insert(0, item.GetListViewItem());
            if (_storeInDatabase && this.IsConnected())
            {
                try
                {
                    List<DbParameter> parameters = new List<DbParameter>();
                    parameters.Add(OleDbProvider.CreateParameter("time", _time));
                    parameters.Add(OleDbProvider.CreateParameter("type", (int)_type));
                    parameters.Add(OleDbProvider.CreateParameter("text", _text));
                    this.m_DbProvider.NQuery("INSERT INTO [log] ([time],[type],[text]) VALUES (?,?,?)", parameters);
                }
                catch (Exception ex)
                {
                    ErrorHandles.HandleSystemError(ex, false, GlobalClass.Debug, "SystemLog");
                }
            }
            if (_type == LogType.Error || _type == LogType.Cardinal)
            {
                ToolStripButton button = GlobalClass.MainWindow != null ? GlobalClass.MainWindow.BottomControl.LogButton : null;
                if (button != null)
                    button.Font = new Font(button.Font, FontStyle.Bold);
            }
            if (_showPopup)
                MainForm.RequestMessageCenter(GlobalResources.Language.GetString("MESSAGE_CENTER_UNHANDLED_LOG"), _text, 5, null, MessageCenterType.Error, string.Empty);
        }

        /// <summary>
        /// Opens the log's database, with its table.
        /// </summary>
        public override void ApplyDataControl()
        {
            base.ApplyDataControl();
            if (this.IsConnected())
                this.m_DbProvider.NQuery("CREATE TABLE IF NOT EXISTS [log] ([time] INTEGER, [type] INTEGER, [text] TEXT)");
        }
    }
}
