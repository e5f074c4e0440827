using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using RennoVo.DataBase;
using ZALVATRA.Database.OleDb;
using ZALVATRA.Web;

namespace RennoVo
{
    /// <summary>
    /// The right panel: the knowledge base (quick replies, links, files).
    /// </summary>
    public class ResourceControl : UserControl
    {
        private Qrd m_Qrd;
        private ResourceControlType m_SelectedControl = ResourceControlType.QuickReplyDatabase;

        public ResourceControl()
        {
            this.m_Qrd = new Qrd();
            this.m_Qrd.Dock = DockStyle.Fill;
            this.Controls.Add(this.m_Qrd);
        }

        public Qrd Qrd
        {
            get { return this.m_Qrd; }
        }

        /// <summary>
        /// The view the panel shows.
        /// </summary>
        public ResourceControlType SelectedControl
        {
            get { return this.m_SelectedControl; }
            set
            {
                this.m_SelectedControl = value;
                this.m_Qrd.Visible = value == ResourceControlType.QuickReplyDatabase;
            }
        }
    }

    /// <summary>
    /// The knowledge base: its items in a tree, kept in their own database per server profile.
    /// The server's items arrive with the poll (those edited after ServerHashcodes.
    /// ResourcesEndTime); the operator's changes go to the server with SendResources. Under the
    /// special folder Public are the server's items, under Private the operator's local ones. A
    /// double click on an item opens its settings (EditKnowledgebaseSettings).
    /// </summary>
    public class Qrd : DatabaseControl
    {
        private const string m_Columns = "[qrd_id],[qrd_parent],[title],[inner_html],[type],[expanded],[local],[discarded],[qrd_rank],[tags],[edited],[owner_user_id],[size],[close_chat],[shortcut_local],[languages],[ispublic],[fulltextsearch],[robot_access],[shortcut_public]";

        private TreeView m_TreeView;
        private Dictionary<string, QrdItem> m_Items = new Dictionary<string, QrdItem>();
        private List<string> m_Changed = new List<string>();

        public Qrd()
        {
            this.m_MainTable = "resources";
            this.m_TreeView = new TreeView();
            this.m_TreeView.Dock = DockStyle.Fill;
            this.m_TreeView.BorderStyle = BorderStyle.None;
            this.m_TreeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.OnNodeMouseDoubleClick);
            this.Controls.Add(this.m_TreeView);
            this.BuildTree();
        }

        public TreeView TreeView
        {
            get { return this.m_TreeView; }
        }

        /// <summary>
        /// The items the knowledge base holds.
        /// </summary>
        public List<QrdItem> Items
        {
            get { return new List<QrdItem>(this.m_Items.Values); }
        }

        /// <summary>
        /// Reads the items of the local store and the time up to which it holds the server's
        /// items, and shows them.
        /// </summary>
        public override void Build(int _page)
        {
            base.Build(_page);
            if (this.IsConnected())
            {
                this.CreateTable();
                this.m_Items.Clear();
                using (DbDataReader reader = this.m_DbProvider.Query("SELECT " + Qrd.m_Columns + " FROM [resources]"))
                    while (reader.Read())
                    {
                        QrdItem item = new QrdItem(reader);
                        this.m_Items[item.Id] = item;
                    }
                ServerHashcodes.ResourcesEndTime = this.GetLastReception();
            }
            this.BuildTree();
        }

        /// <summary>
        /// Writes the items into the local store.
        /// </summary>
        public override void WriteToDatabase()
        {
            if (!this.IsConnected())
                return;
            this.CreateTable();
            foreach (QrdItem item in this.m_Items.Values)
                this.Store(item);
        }

        public override void CloseDatabase(bool _hide)
        {
            base.CloseDatabase(_hide);
            ServerHashcodes.ResourcesEndTime = string.Empty;
            if (_hide)
            {
                this.m_Items.Clear();
                this.m_Changed.Clear();
                this.BuildTree();
            }
        }

        /// <summary>
        /// Takes the server's items a poll brought (the resources area): each is kept (in the
        /// local store as well), and the time of the newest is the time up to which the
        /// knowledge base holds the server's items.
        /// </summary>
        public void ApplyResources(XmlNode _resources)
        {
            int end;
            int.TryParse(ServerHashcodes.ResourcesEndTime, out end);
            foreach (XmlNode node in _resources.SelectNodes("r"))
            {
                QrdItem item = new QrdItem(node, 0);
                this.m_Items[item.Id] = item;
                if (this.IsConnected())
                {
                    this.CreateTable();
                    this.Store(item);
                }
                end = Math.Max(end, int.Parse(Base64.Decode(node.Attributes["e"].InnerText), CultureInfo.InvariantCulture));
            }
            ServerHashcodes.ResourcesEndTime = end.ToString(CultureInfo.InvariantCulture);
            this.SetLastReception(ServerHashcodes.ResourcesEndTime);
            this.BuildTree();
        }

        public QrdItem GetItemById(string _id)
        {
            QrdItem item;
            if (_id != null && this.m_Items.TryGetValue(_id, out item))
                return item;
            return null;
        }

        /// <summary>
        /// The size of a folder: _size and the sizes of all items below the nodes.
        /// </summary>
        public long GetFolderSize(TreeNodeCollection _nodes, long _size)
        {
            foreach (TreeNode node in _nodes)
            {
                QrdItem item = node.Tag as QrdItem;
                _size = this.GetFolderSize(node.Nodes, _size + (item != null ? item.Size : 0));
            }
            return _size;
        }

        /// <summary>
        /// Whether the operator may do _action with the node's item: the local items always,
        /// the server's while logged on (their changes go to the server).
        /// </summary>
        public bool IsAllowed(FileAction _action, User _user, TreeNode _node, bool _inform)
        {
            QrdItem item = _node != null ? _node.Tag as QrdItem : null;
            return item != null && (item.IsLocal || GlobalClass.Status == LogonStatus.LoggedOn);
        }

        /// <summary>
        /// Shows the node's item as changed (under _parent), keeps it in the local store and
        /// marks it for the next upload; with _select the node is selected, with _expand its
        /// parent opened.
        /// </summary>
        public void UpdateNode(TreeNode _node, TreeNode _parent, bool _select, bool _expand)
        {
            QrdItem item = (QrdItem)_node.Tag;
            this.m_Items[item.Id] = item;
            _node.Text = item.ToString();
            if (_node.Parent != _parent)
            {
                _node.Remove();
                _parent.Nodes.Add(_node);
            }
            if (!item.IsLocal && !this.m_Changed.Contains(item.Id))
                this.m_Changed.Add(item.Id);
            if (this.IsConnected())
            {
                this.CreateTable();
                this.Store(item);
            }
            if (_select)
                this.m_TreeView.SelectedNode = _node;
            if (_expand)
                _parent.Expand();
        }

        /// <summary>
        /// Sends the server's items the operator changed (with _all every server item) to the
        /// server (SendResources).
        /// </summary>
        public void UploadData(bool _all)
        {
            if (GlobalClass.Status != LogonStatus.LoggedOn || ApplicationBaseClass.CurrentServer == null)
                return;
            StringBuilder items = new StringBuilder();
            foreach (QrdItem item in this.m_Items.Values)
                if (!item.IsLocal && (_all || this.m_Changed.Contains(item.Id)))
                    items.Append(items.Length == 0 ? string.Empty : "<<>>").Append(item.ToQueueXml());
            this.m_Changed.Clear();
            if (items.Length == 0)
                return;
            try
            {
                ServerPostConnection connection = new ServerPostConnection(GlobalClass.CurrentUser.Username, GlobalClass.CurrentUser.Password, ServerAction.SendResources);
                connection.LogonId = ApplicationBaseClass.CurrentServer.LoginId;
                connection.PostValues.Add("p_resources", items.ToString());
                WebConnection post = new WebConnection(ApplicationBaseClass.CurrentServer.GetServerResponseURI(), connection.GetPostValues(), "RennoVo " + Application.ProductVersion);
                post.StartAsync(connection);
            }
            catch (Exception ex)
            {
                ErrorHandles.HandleSystemError(ex, true, GlobalClass.Debug, "UploadData");
            }
        }

        /// <summary>
        /// Opens the settings of the node's item (EditKnowledgebaseSettings).
        /// </summary>
        public DialogResult ShowSettings(TreeNode _node)
        {
            QrdItem item = (QrdItem)_node.Tag;
            this.m_TreeView.SelectedNode = _node;
            return item.Settings.Editor.ShowSettings(this.FindForm(), item, _node, _node.Parent);
        }

        private void OnNodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node != null && e.Node.Tag is QrdItem)
                this.ShowSettings(e.Node);
        }

        /// <summary>
        /// Shows the items in the tree: the server's under Public, the local ones under Private,
        /// each under its parent item when the knowledge base holds it.
        /// </summary>
        private void BuildTree()
        {
            this.m_TreeView.BeginUpdate();
            this.m_TreeView.Nodes.Clear();
            TreeNode publicNode = this.m_TreeView.Nodes.Add(QrdSpecialItemType.Public.ToString());
            publicNode.Tag = new QrdItem(QrdSpecialItemType.Public, publicNode.Text);
            TreeNode privateNode = this.m_TreeView.Nodes.Add(QrdSpecialItemType.Private.ToString());
            privateNode.Tag = new QrdItem(QrdSpecialItemType.Private, privateNode.Text);
            Dictionary<string, TreeNode> nodes = new Dictionary<string, TreeNode>();
            foreach (QrdItem item in this.m_Items.Values)
                if (!item.IsDiscarded)
                {
                    TreeNode node = new TreeNode(item.ToString());
                    node.Tag = item;
                    node.Name = item.Id;
                    nodes[item.Id] = node;
                }
            foreach (TreeNode node in nodes.Values)
            {
                QrdItem item = (QrdItem)node.Tag;
                TreeNode parent;
                if (item.ParentId == null || !nodes.TryGetValue(item.ParentId, out parent))
                    parent = item.IsLocal ? privateNode : publicNode;
                parent.Nodes.Add(node);
            }
            this.m_TreeView.ExpandAll();
            this.m_TreeView.EndUpdate();
        }

        private void CreateTable()
        {
            this.m_DbProvider.NQuery("CREATE TABLE IF NOT EXISTS [resources] ([qrd_id] TEXT PRIMARY KEY, [qrd_parent] TEXT, [title] TEXT, [inner_html] TEXT, [type] INTEGER, [expanded] INTEGER, [local] INTEGER, [discarded] INTEGER, [qrd_rank] INTEGER, [tags] TEXT, [edited] INTEGER, [owner_user_id] TEXT, [size] TEXT, [close_chat] INTEGER, [shortcut_local] TEXT, [languages] TEXT, [ispublic] INTEGER, [fulltextsearch] INTEGER, [robot_access] INTEGER, [shortcut_public] TEXT)");
        }

        /// <summary>
        /// Keeps one item in the local store, in the form QrdItem's reader constructor reads.
        /// </summary>
        private void Store(QrdItem _item)
        {
            List<DbParameter> parameters = new List<DbParameter>();
            object[] values = { _item.Id, _item.ParentId ?? string.Empty, _item.Title ?? string.Empty, _item.Value ?? string.Empty, (int)_item.Type,
                _item.Expanded ? 1 : 0, _item.IsLocal ? -1 : 0, _item.IsDiscarded ? 1 : 0, _item.Rank, _item.Settings.Tags ?? string.Empty,
                _item.Edited != null ? _item.Edited.UnixTimestamp : 0, _item.OwnerId ?? string.Empty, _item.Size.ToString(CultureInfo.InvariantCulture),
                _item.Settings.CloseChatLocal ? 1 : 0, _item.Settings.ShortcutLocalKeys ?? string.Empty, _item.Settings.Languages ?? string.Empty,
                _item.Settings.IsPublic ? 1 : 0, _item.Settings.FulltextSearch ? 1 : 0, _item.Settings.AllowBotAccess ? 1 : 0, _item.Settings.ShortcutPublicWord ?? string.Empty };
            for (int i = 0; i < values.Length; i++)
                parameters.Add(OleDbProvider.CreateParameter("p" + i, values[i]));
            this.m_DbProvider.NQuery("INSERT OR REPLACE INTO [resources] (" + Qrd.m_Columns + ") VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)", parameters);
        }
    }
}
