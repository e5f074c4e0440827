using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// The wizard's database page: the database settings in a grid, a test of them by the
    /// server (ServerAction.DatabaseTest) and the server's tables created in that database
    /// (ServerAction.CreateTables). The settings count as validated once the tables are made.
    /// </summary>
    public class DatabaseSetup : UserControl
    {
        private DatabaseProperties m_DatabaseProperties = new DatabaseProperties();
        private readonly PropertyGrid m_Grid = new PropertyGrid();
        private readonly Button m_TestButton = new Button();
        private readonly Button m_CreateButton = new Button();
        private readonly Label m_ResultLabel = new Label();

        public DatabaseSetup()
        {
            m_Grid.Dock = DockStyle.Fill;
            m_Grid.ToolbarVisible = false;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 32;
            m_TestButton.Text = GlobalResources.Language.GetString("database_test");
            m_CreateButton.Text = GlobalResources.Language.GetString("database_create_tables");
            m_CreateButton.Enabled = false;
            m_ResultLabel.AutoSize = true;
            m_ResultLabel.Padding = new Padding(0, 6, 0, 0);
            m_TestButton.Click += delegate { TestDatabase(); };
            m_CreateButton.Click += delegate { CreateTables(); };
            buttons.Controls.AddRange(new Control[] { m_TestButton, m_CreateButton, m_ResultLabel });
            Controls.Add(m_Grid);
            Controls.Add(buttons);
        }

        public DatabaseProperties DatabaseProperties
        {
            get { return m_DatabaseProperties; }
            set { m_DatabaseProperties = value; RefreshData(); }
        }

        public DataProviderType SelectedType { get; set; }

        /// <summary>
        /// The server the settings are tested by; its tables are made there.
        /// </summary>
        public Server Server { get; set; }

        /// <summary>
        /// The administrator's account the posts go with.
        /// </summary>
        public string UserId { get; set; }

        public string UserPass { get; set; }

        /// <summary>
        /// Whether the operators and groups go to the server with its configuration afterwards.
        /// </summary>
        public bool UploadUserManagement { get; set; }

        public PropertyGrid Grid
        {
            get { return m_Grid; }
        }

        public void RefreshData()
        {
            m_Grid.SelectedObject = m_DatabaseProperties;
            m_Grid.Refresh();
        }

        /// <summary>
        /// Which steps are open: the test, the creation of the tables, and whether the settings
        /// count as validated already.
        /// </summary>
        public void SetButtonStatus(bool _test, bool _createTables, bool _validated)
        {
            m_TestButton.Enabled = _test;
            m_CreateButton.Enabled = _createTables;
            m_DatabaseProperties.Validated = _validated;
        }

        /// <summary>
        /// Has the server connect to the database with the settings; the tables can be made when
        /// it could.
        /// </summary>
        public bool TestDatabase()
        {
            m_DatabaseProperties.Validated = false;
            bool connected = Post(ServerAction.DatabaseTest);
            m_CreateButton.Enabled = connected;
            return connected;
        }

        /// <summary>
        /// Has the server create its tables in the database; the settings are validated then.
        /// </summary>
        public bool CreateTables()
        {
            m_DatabaseProperties.Validated = Post(ServerAction.CreateTables);
            return m_DatabaseProperties.Validated;
        }

        private bool Post(ServerAction _action)
        {
            ServerPostConnection post = new ServerPostConnection(UserId ?? string.Empty, UserPass ?? string.Empty, true, _action);
            post.PostValues.Add("p_db_host", m_DatabaseProperties.Host ?? string.Empty);
            post.PostValues.Add("p_db_user", m_DatabaseProperties.User ?? string.Empty);
            post.PostValues.Add("p_db_pass", m_DatabaseProperties.Password ?? string.Empty);
            post.PostValues.Add("p_db_name", m_DatabaseProperties.DatabaseName ?? string.Empty);
            post.PostValues.Add("p_db_pre", m_DatabaseProperties.Prefix ?? string.Empty);
            try
            {
                ProxyFunctions.SetGlobalProxySettings(Server);
                ServerResponseUser response = new ServerResponseUser(Encoding.UTF8.GetString(Protocol.CreateConnector().UploadValues(Server.GetServerResponseURI(), post.GetPostValues())), null);
                response.GetResponseCode();
                bool succeeded = response.Result == ExtractionResult.Successful && response.ResponseCode == ServerResponseUser.LogonResponseSucceeded;
                m_ResultLabel.Text = succeeded ? GlobalResources.Language.GetString("database_ok") : GlobalResources.Language.GetString("database_error") + " " + response.ResponseCode;
                m_ResultLabel.ForeColor = succeeded ? Color.Green : Color.Red;
                return succeeded;
            }
            catch (Exception ex)
            {
                m_ResultLabel.Text = ex.Message;
                m_ResultLabel.ForeColor = Color.Red;
                return false;
            }
        }
    }
}
