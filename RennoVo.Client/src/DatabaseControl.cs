using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ZALVATRA.Database.OleDb;

namespace RennoVo
{
    /// <summary>
    /// The base of the bottom panel's lists that keep their data in a local database (archive,
    /// tickets, messages, system log, statistics...): one database file per list and server
    /// profile in the personal folder, opened by ApplyDataControl and closed by CloseDatabase,
    /// shown page by page.
    /// </summary>
    public class DatabaseControl : UserControl
    {
        private static string m_ConnectServerId = string.Empty;

        protected OleDbProvider m_DbProvider;
        protected DatabaseControlType m_DatabaseControlType = DatabaseControlType.Full;
        protected DataTable m_DateTable = new DataTable();
        protected Timer ColumnClickTimer = new Timer();
        protected string m_MainTable = string.Empty;
        protected int m_FieldLengthText = 4000;
        protected bool m_Loading;
        protected bool m_Ready;
        protected int m_PageCurrent = 1;
        protected int m_PageAmount = 1;
        protected int m_AmountAll;
        protected int m_AmountNew;

        public DatabaseControl()
        {
            this.ColumnClickTimer.Interval = 250;
            this.ColumnClickTimer.Tick += new EventHandler(this.ColumnClickTimer_Tick);
        }

        /// <summary>
        /// The id of the server profile the open databases belong to.
        /// </summary>
        public static string ConnectServerId
        {
            get { return m_ConnectServerId; }
            set { m_ConnectServerId = value ?? string.Empty; }
        }

        public OleDbProvider DbProvider
        {
            get { return this.m_DbProvider; }
        }

        /// <summary>
        /// Switches double buffering of a grid on or off (the property is not public).
        /// </summary>
        public static void DoubleBuffered(DataGridView _grid, bool _on)
        {
            PropertyInfo property = typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            if (property != null)
                property.SetValue(_grid, _on, null);
        }

        /// <summary>
        /// Opens the list's database for the current server profile and shows its first page.
        /// </summary>
        public virtual void ApplyDataControl()
        {
            if (ApplicationBaseClass.CurrentServer == null)
                return;
            try
            {
                if (!this.IsConnected())
                {
                    DatabaseControl.ConnectServerId = ApplicationBaseClass.CurrentServer.Id;
                    this.m_DbProvider = new OleDbProvider(this.GetDatabaseFile());
                }
                this.m_Ready = true;
                this.Build(1);
            }
            catch (Exception ex)
            {
                this.m_DbProvider = null;
                ErrorHandles.HandleSystemError(ex, true, GlobalClass.Debug, this.Name);
            }
        }

        public bool IsConnected()
        {
            return this.m_DbProvider != null && this.m_DbProvider.Connection.State == ConnectionState.Open;
        }

        /// <summary>
        /// Writes what is pending and closes the database; with _hide the shown data goes too.
        /// </summary>
        public virtual void CloseDatabase(bool _hide)
        {
            if (this.IsConnected())
                this.WriteToDatabase();
            if (this.m_DbProvider != null)
            {
                this.m_DbProvider.Close();
                this.m_DbProvider.Dispose();
                this.m_DbProvider = null;
            }
            this.m_Ready = false;
            if (_hide)
                this.m_DateTable.Clear();
        }

        /// <summary>
        /// Empties the list and its counters.
        /// </summary>
        public virtual void ResetControl()
        {
            this.m_DateTable.Clear();
            this.m_AmountAll = this.m_AmountNew = 0;
            this.m_PageCurrent = this.m_PageAmount = 1;
            this.m_Loading = false;
        }

        /// <summary>
        /// Shows the given page of the list.
        /// </summary>
        public virtual void Build(int _page)
        {
            this.m_PageCurrent = Math.Max(1, Math.Min(_page, this.m_PageAmount));
        }

        /// <summary>
        /// Writes what the list received into its database.
        /// </summary>
        public virtual void WriteToDatabase()
        {
        }

        /// <summary>
        /// A click on a column head sorts once the double-click time has passed.
        /// </summary>
        public virtual void ColumnClickTimer_Tick(object sender, EventArgs e)
        {
            this.ColumnClickTimer.Stop();
        }

        /// <summary>
        /// The time of the newest data the list received, as stored in its database; "0" when
        /// none.
        /// </summary>
        protected string GetLastReception()
        {
            if (!this.IsConnected())
                return "0";
            this.CreateReceptionTable();
            List<DbParameter> parameters = new List<DbParameter>();
            parameters.Add(OleDbProvider.CreateParameter("name", this.m_MainTable));
            using (DbDataReader reader = this.m_DbProvider.Query("SELECT [time] FROM [reception] WHERE [name]=?", parameters))
                return reader.Read() && !reader.IsDBNull(0) ? reader.GetString(0) : "0";
        }

        /// <summary>
        /// Stores the time of the newest data the list received.
        /// </summary>
        protected void SetLastReception(string _time)
        {
            if (!this.IsConnected() || string.IsNullOrEmpty(_time))
                return;
            this.CreateReceptionTable();
            List<DbParameter> parameters = new List<DbParameter>();
            parameters.Add(OleDbProvider.CreateParameter("name", this.m_MainTable));
            parameters.Add(OleDbProvider.CreateParameter("time", _time));
            this.m_DbProvider.NQuery("INSERT OR REPLACE INTO [reception] ([name],[time]) VALUES (?,?)", parameters);
        }

        private void CreateReceptionTable()
        {
            this.m_DbProvider.NQuery("CREATE TABLE IF NOT EXISTS [reception] ([name] TEXT PRIMARY KEY, [time] TEXT)");
        }

        /// <summary>
        /// The database file of this list and the current server profile.
        /// </summary>
        protected FileInfo GetDatabaseFile()
        {
            string server = ApplicationBaseClass.CurrentServer.Id;
            foreach (char c in Path.GetInvalidFileNameChars())
                server = server.Replace(c, '_');
            return new FileInfo(Path.Combine(Path.Combine(ApplicationBaseClass.PersonalFolder, server), this.GetType().Name.ToLowerInvariant() + ".db"));
        }
    }
}
