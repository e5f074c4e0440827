using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace RennoVo
{
    public partial class VisitorView : UserControl
    {
        #region Designer fields
        private System.Windows.Forms.ToolStripMenuItem autoSizeColumnsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyDetailsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _copyIPPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editColumnsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyReferrerMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _mergeVisitorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem _runJavaScriptCodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem archivedChatsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cancelInvitationMenuItem;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip headerContextMenu;
        private System.Windows.Forms.ToolStripMenuItem declineChatToolStripMenuItem;
        private RennoVo.HeaderStrip headerStripVisitors;
        private System.Windows.Forms.Timer hoverTimer;
        private System.Windows.Forms.ToolStripMenuItem openReferrerMenuItem;
        private System.Windows.Forms.Panel mainPanel;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringBrowser;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringBrowserImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringConnectionStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringCountryCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringFirstActive;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringHostName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringInviatationImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringInvitationCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringIpAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringLanguage;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringLastActive;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringLastPage;
        private System.Windows.Forms.DataGridViewImageColumn MonitoringMessageIcon;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringOperatingSystem;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringOperatorImage;
        private System.Windows.Forms.DataGridViewImageColumn monitoringPageName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringPageTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringPageUrl;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringPageViews;
        private System.Windows.Forms.DataGridViewTextBoxColumn monitoringReferrerImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringReferrerTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringReferrerUrl;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringResolution;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringVisitorId;
        private System.Windows.Forms.DataGridViewTextBoxColumn MonitoringVisitorName;
        private System.Windows.Forms.ToolStripMenuItem overlayChatMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendMessageToolStripMenuItem;
        private System.Windows.Forms.Timer sortDelayTimer;
        private System.Windows.Forms.ToolStripMenuItem startChatMenuItem;
        private System.Windows.Forms.ToolStripLabel toolStripLabelVisitors;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ContextMenuStrip visitorContextMenu;
        private System.Windows.Forms.DataGridView visitorGrid;
        private System.Windows.Forms.DataGridViewImageColumn visitorStateImageColumn;
        #endregion

        /// <summary>
        /// Visitors that left, by user id, so that a returning visitor gets its history back.
        /// </summary>
        private static Dictionary<string, Visitor> ClosedVisitors = new Dictionary<string, Visitor>();

        /// <summary>
        /// Set once the queue warning has been given in this session.
        /// </summary>
        private static bool queueWarningGiven;

        private bool isMouseHeld;
        private string selectedUserId = string.Empty;
        private int sortColumnIndex = -1;

        public VisitorView()
        {
            InitializeComponent();
            DatabaseControl.DoubleBuffered(this.visitorGrid, true);
            this.visitorGrid.AutoGenerateColumns = false;
            this.visitorGrid.DataSource = DataBox.RegisteredVisitors;
            // The columns and the sort kept in the settings are in force from the start.
            this.ApplyVisibility();
            int column = GlobalClass.Config.VisitorViewSortColumn;
            if (column >= 0 && column < this.visitorGrid.Columns.Count)
            {
                DataBox.RegisteredVisitors.SortProperty = TypeDescriptor.GetProperties(typeof(Visitor)).Find(this.visitorGrid.Columns[column].DataPropertyName, false);
                DataBox.RegisteredVisitors.ListSortDirection = GlobalClass.Config.VisitorViewSortDirection == 0 ? ListSortDirection.Ascending : ListSortDirection.Descending;
                this.sortColumnIndex = column;
                this.DoSort(DataBox.RegisteredVisitors.ListSortDirection);
                this.sortColumnIndex = -1;
            }
        }

        #region Called by the main window
        /// <summary>
        /// Takes the server's visitors area (the visitors on the website now): each visitor node
        /// and each of its browser nodes go to UpdateVisitorFromXml; visitors the area no longer
        /// lists have left and are archived.
        /// </summary>
        internal static void LoadVisitors(XmlNode _area)
        {
            List<string> listed = new List<string>();
            foreach (XmlNode visitorNode in _area.SelectNodes("visitor"))
            {
                string id = Base64.Decode(visitorNode.Attributes[ConstantAttribute.Id].InnerText);
                listed.Add(id);
                bool created = !DataBox.RegisteredVisitors.ContainsKey(id);
                Visitor visitor = created ? new Visitor(id) : DataBox.RegisteredVisitors[id];
                List<string> browsers = new List<string>();
                foreach (XmlNode browserNode in visitorNode.SelectNodes("browser"))
                {
                    browsers.Add(Base64.Decode(browserNode.Attributes[ConstantAttribute.Id].InnerText));
                    UpdateVisitorFromXml(visitor, browserNode, visitorNode, created);
                }
                // Browsers no longer listed were closed; they stay in the history.
                foreach (string browserId in new List<string>(visitor.Browsers.Keys))
                    if (!browsers.Contains(browserId))
                        visitor.Browsers.Remove(browserId);
            }
            foreach (Visitor visitor in DataBox.RegisteredVisitors.Values)
                if (!listed.Contains(visitor.UserId))
                    visitor.Expired = true;
            ResolveVisitors();
        }

        /// <summary>
        /// Lets the visitors whose chat request waits blink in the list.
        /// </summary>
        public void SwitchUserIcons(bool _blinkState)
        {
            bool changed = false;
            foreach (DataGridViewRow row in this.visitorGrid.Rows)
            {
                Visitor visitor = row.DataBoundItem as Visitor;
                if (visitor != null && visitor.IsQueued() && visitor.QueuedSwitch != _blinkState)
                {
                    visitor.QueuedSwitch = _blinkState;
                    changed = true;
                }
            }
            if (changed)
                this.visitorGrid.InvalidateColumn(this.visitorStateImageColumn.Index);
        }

        /// <summary>
        /// Applies the settings' column visibility and widths.
        /// </summary>
        public void ApplyVisibility()
        {
            bool[] visible = GlobalClass.Config.VisitorViewColumnVisible;
            int[] widths = GlobalClass.Config.VisitorViewColumnWidths;
            for (int i = 0; i < this.visitorGrid.Columns.Count; i++)
            {
                if (visible != null && i < visible.Length)
                    this.visitorGrid.Columns[i].Visible = visible[i];
                if (widths != null && i < widths.Length && widths[i] > 0)
                    this.visitorGrid.Columns[i].Width = widths[i];
            }
            this.visitorGrid.AutoSizeColumnsMode = GlobalClass.Config.VisitorViewAutoSizeColumns ? DataGridViewAutoSizeColumnsMode.DisplayedCells : DataGridViewAutoSizeColumnsMode.None;
        }

        /// <summary>
        /// Keeps the columns' widths, visibility and names in the settings.
        /// </summary>
        public void SetConfigValues()
        {
            List<int> widths = new List<int>();
            List<bool> visible = new List<bool>();
            List<string> names = new List<string>();
            foreach (DataGridViewColumn column in this.visitorGrid.Columns)
            {
                widths.Add(column.Width);
                visible.Add(column.Visible);
                names.Add(column.Name);
            }
            GlobalClass.Config.VisitorViewColumnWidths = widths.ToArray();
            GlobalClass.Config.VisitorViewColumnVisible = visible.ToArray();
            GlobalClass.Config.VisitorViewColumnNames = names.ToArray();
        }

        /// <summary>
        /// Invites the selected visitors to a chat.
        /// </summary>
        public void InviteSelectedVisitors()
        {
            this.InviteToolStripMenuItemClick(this, EventArgs.Empty);
        }

        /// <summary>
        /// Withdraws the open invitations of the selected visitors.
        /// </summary>
        public void CancelSelectedInvitations()
        {
            this.CancelInvitationsClick(this, EventArgs.Empty);
        }
        #endregion

        #region List
        /// <summary>
        /// Selects the row of the given visitor again (after sorting or stepping), and with
        /// _scroll brings it into view.
        /// </summary>
        private void ApplyVisibility(string _userId, bool _scroll)
        {
            if (string.IsNullOrEmpty(_userId))
                return;
            foreach (DataGridViewRow row in this.visitorGrid.Rows)
            {
                Visitor visitor = row.DataBoundItem as Visitor;
                if (visitor == null || visitor.UserId != _userId)
                    continue;
                row.Selected = true;
                if (_scroll && row.Visible)
                    this.visitorGrid.FirstDisplayedScrollingRowIndex = row.Index;
                return;
            }
        }

        /// <summary>
        /// Sorts the visitors by the list's sort property and shows the direction on the column.
        /// </summary>
        private void DoSort(ListSortDirection _direction)
        {
            IBindingList list = DataBox.RegisteredVisitors;
            if (DataBox.RegisteredVisitors.SortProperty == null)
                return;
            list.ApplySort(DataBox.RegisteredVisitors.SortProperty, _direction);
            foreach (DataGridViewColumn column in this.visitorGrid.Columns)
                column.HeaderCell.SortGlyphDirection = SortOrder.None;
            if (this.sortColumnIndex >= 0 && this.sortColumnIndex < this.visitorGrid.Columns.Count)
                this.visitorGrid.Columns[this.sortColumnIndex].HeaderCell.SortGlyphDirection = _direction == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;
        }

        /// <summary>
        /// Lets the operator choose the columns shown.
        /// </summary>
        private void EditColumns()
        {
            using (Form form = new Form())
            {
                form.Text = GlobalResources.Language.GetString("VISITORS");
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = form.MaximizeBox = form.ShowInTaskbar = false;
                form.ClientSize = new Size(260, 330);
                CheckedListBox columns = new CheckedListBox();
                columns.CheckOnClick = true;
                columns.SetBounds(8, 8, 244, 280);
                foreach (DataGridViewColumn column in this.visitorGrid.Columns)
                    columns.Items.Add(string.IsNullOrEmpty(column.HeaderText) ? column.Name : column.HeaderText, column.Visible);
                Button ok = new Button();
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(177, 296, 75, 24);
                form.Controls.Add(columns);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;
                for (int i = 0; i < columns.Items.Count; i++)
                    this.visitorGrid.Columns[i].Visible = columns.GetItemChecked(i);
                this.SetConfigValues();
            }
        }

        /// <summary>
        /// Opens the details window of a visitor (one per visitor), on the given page; with
        /// _activate it comes to the front.
        /// </summary>
        private void OpenVisitorDetails(Visitor _visitor, bool _activate, VisitorCenterField _field)
        {
            if (_visitor == null)
                return;
            string key = _visitor.UserId + OnlineSubFormType.VisitorDetails;
            VisitorCenter center;
            if (DataBox.OpenForms.ContainsKey(key) && !DataBox.OpenForms[key].IsDisposed)
                center = (VisitorCenter)DataBox.OpenForms[key];
            else
            {
                center = new VisitorCenter(key);
                DataBox.OpenForms[key] = center;
            }
            center.BuildValues(_visitor);
            center.SelectField(_field);
            if (!center.Visible)
                center.Show();
            if (_activate)
                center.Activate();
        }

        private Visitor GetSelectedVisitor()
        {
            return this.visitorGrid.SelectedRows.Count == 1 ? this.visitorGrid.SelectedRows[0].DataBoundItem as Visitor : null;
        }

        /// <summary>
        /// Asks the operator for a line of text.
        /// </summary>
        private string Prompt(string _title)
        {
            using (Form form = new Form())
            {
                form.Text = _title;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = form.MaximizeBox = form.ShowInTaskbar = false;
                form.ClientSize = new Size(360, 72);
                TextBox text = new TextBox();
                text.SetBounds(8, 8, 344, 20);
                Button ok = new Button();
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(277, 40, 75, 24);
                form.Controls.Add(text);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                return form.ShowDialog(this) == DialogResult.OK ? text.Text.Trim() : string.Empty;
            }
        }
        #endregion

        #region Lookups
        /// <summary>
        /// The reverse DNS lookup of a visitor's address has ended: its host name, or "no host".
        /// </summary>
        private static void HostCallback(IAsyncResult _result)
        {
            Visitor visitor = (Visitor)_result.AsyncState;
            try
            {
                visitor.Host = Dns.EndGetHostEntry(_result).HostName;
            }
            catch (Exception)
            {
                visitor.Host = GlobalResources.Language.GetString("nohost");
            }
        }

        /// <summary>
        /// Puts the visitor on the map, when the map is shown.
        /// </summary>
        private static void ManageLocation(Visitor _visitor)
        {
            if (GlobalClass.MainWindow != null && GlobalClass.MainWindow.Center.GeoLocator != null)
                GlobalClass.MainWindow.Center.GeoLocator.RefreshVisibility();
        }

        /// <summary>
        /// Takes the visitor's position from the server's geo result when one came.
        /// </summary>
        private static void DoLookUp(Visitor _visitor)
        {
            if (_visitor.GeoResult != GeoResultType.NotPerformed)
                HandleGeoResult(_visitor);
        }

        /// <summary>
        /// Refreshes what the open details window of the visitor shows of its traffic.
        /// </summary>
        private static void CreateTrafficGraph(Visitor _visitor)
        {
            string key = _visitor.UserId + OnlineSubFormType.VisitorDetails;
            if (DataBox.OpenForms.ContainsKey(key) && !DataBox.OpenForms[key].IsDisposed)
                ((VisitorCenter)DataBox.OpenForms[key]).BuildValues(_visitor);
        }

        /// <summary>
        /// Warns once per session that a visitor waits in the chat queue.
        /// </summary>
        private static void GiveQueueWarning()
        {
            queueWarningGiven = true;
            MainForm.RequestMessageCenter(GlobalResources.Language.GetString("QUEUE_WARNING"), GlobalResources.Language.GetString("QUEUE_WARNING_TEXT"), 10, RennoVo.Properties.Resources._32PNG_216_WARNING, MessageCenterType.NewExternChat, string.Empty);
        }
        #endregion

        #region Handlers
        private void HoverTimerTick(object sender, EventArgs e)
        {
            this.hoverTimer.Stop();
            this.Cursor = Cursors.Default;
        }

        private void InviteToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (GlobalClass.CurrentUser == null || !GlobalClass.CurrentUser.Permissions.SendInvitations)
                return;
            foreach (DataGridViewRow row in this.visitorGrid.SelectedRows)
            {
                Visitor visitor = row.DataBoundItem as Visitor;
                if (visitor == null || (visitor.ChatRequest != null && visitor.ChatRequest.Status == ChatRequestStatus.Active))
                    continue;
                visitor.ChatRequest = new ChatRequest(visitor, GlobalClass.CurrentUser.SystemId);
                DataBox.PostData.ChatRequests.Enqueue(visitor.ChatRequest);
                DataBox.SetActivity(true);
            }
        }

        private void SendMessageToolStripMenuItemClick(object sender, EventArgs e)
        {
            Visitor visitor = this.GetSelectedVisitor();
            if (visitor == null)
                return;
            string text = this.Prompt(GlobalResources.Language.GetString("Message"));
            if (text.Length == 0)
                return;
            BrowserItem browser = visitor.GetFirstBrowser();
            DataBox.PostData.Alerts.Enqueue(new Alert(visitor, text, browser != null ? browser.BrowserID : string.Empty));
            DataBox.SetActivity(true);
        }

        private void RunJavaScriptCodeToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The page the visitor is on is asked to open the address the operator gives
            // (a javascript: address runs its code there).
            Visitor visitor = this.GetSelectedVisitor();
            if (visitor == null)
                return;
            string target = this.Prompt("JavaScript");
            if (target.Length == 0)
                return;
            BrowserItem browser = visitor.GetFirstBrowser();
            DataBox.PostData.VisitorGuides.Enqueue(new VisitorGuide(visitor, string.Empty, browser != null ? browser.BrowserID : string.Empty, target, false));
            DataBox.SetActivity(true);
        }

        private void DeclineChatToolStripMenuItemClick(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.visitorGrid.SelectedRows)
            {
                Visitor visitor = row.DataBoundItem as Visitor;
                if (visitor == null || visitor.ChatRequest == null)
                    continue;
                visitor.ChatRequest.Status = ChatRequestStatus.Declined;
                DataBox.PostData.CancelInvitations.Enqueue(visitor.UserId);
                DataBox.SetActivity(true);
            }
        }

        private void CopyDetailsClick(object sender, EventArgs e)
        {
            Visitor visitor = this.GetSelectedVisitor();
            if (visitor == null)
                return;
            StringBuilder text = new StringBuilder();
            foreach (DataGridViewColumn column in this.visitorGrid.Columns)
            {
                object value = this.visitorGrid.SelectedRows[0].Cells[column.Index].Value;
                if (column.Visible && value is string && ((string)value).Length > 0)
                    text.AppendLine((string.IsNullOrEmpty(column.HeaderText) ? column.Name : column.HeaderText) + ": " + value);
            }
            if (text.Length > 0)
                Clipboard.SetText(text.ToString());
        }

        private void CopyIppToolStripMenuItemClick(object sender, EventArgs e)
        {
            Visitor visitor = this.GetSelectedVisitor();
            if (visitor != null && !string.IsNullOrEmpty(visitor.Ip))
                Clipboard.SetText(visitor.Ip);
        }

        private void MergeVisitorsToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Selects all visitors of the selected visitor's address, who are one person.
            Visitor visitor = this.GetSelectedVisitor();
            if (visitor == null || string.IsNullOrEmpty(visitor.Ip))
                return;
            foreach (DataGridViewRow row in this.visitorGrid.Rows)
            {
                Visitor other = row.DataBoundItem as Visitor;
                if (other != null && other.Ip == visitor.Ip)
                    row.Selected = true;
            }
        }
        #endregion
    }

    /// <summary>
    /// The attribute names of a visitor node in the server's answer: the property name in lower
    /// case.
    /// </summary>
    internal static class ConstantAttribute
    {
        public const string Browser = "browser";
        public const string City = "city";
        public const string Company = "company";
        public const string CustomFields = "customfields";
        public const string Email = "email";
        public const string Exittime = "exittime";
        public const string FullName = "fullname";
        public const string GeoResult = "georesult";
        public const string Host = "host";
        public const string Id = "id";
        public const string Ip = "ip";
        public const string Isp = "isp";
        public const string Javascript = "javascript";
        public const string Language = "language";
        public const string Latitude = "latitude";
        public const string Longitude = "longitude";
        public const string OsSystem = "ossystem";
        public const string OvlChat = "ovlchat";
        public const string OvlContainer = "ovlcontainer";
        public const string Phone = "phone";
        public const string Referrer = "referrer";
        public const string Region = "region";
        public const string Resolution = "resolution";
        public const string SearchString = "searchstring";
        public const string Shortcountryname = "shortcountryname";
        public const string TimezoneOffset = "timezoneoffset";
        public const string Visits = "visits";
    }

    /// <summary>
    /// The values of the yes/no attributes in the server's answer.
    /// </summary>
    internal static class ConstantValue
    {
        public const string Yes = "1";
        public const string True = "1";
    }

    /// <summary>
    /// The kinds of sub-window a visitor can have open; part of the key in DataBox.OpenForms.
    /// </summary>
    public enum OnlineSubFormType : int
    {
        VisitorDetails
    }

    /// <summary>
    /// The pages of a visitor's details window.
    /// </summary>
    public enum VisitorCenterField : int
    {
        Details
    }
}
