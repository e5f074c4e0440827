using System.Windows.Forms;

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
    /// </summary>
    public class Qrd : DatabaseControl
    {
        private TreeView m_TreeView;

        public Qrd()
        {
            this.m_TreeView = new TreeView();
            this.m_TreeView.Dock = DockStyle.Fill;
            this.m_TreeView.BorderStyle = BorderStyle.None;
            this.Controls.Add(this.m_TreeView);
        }

        public TreeView TreeView
        {
            get { return this.m_TreeView; }
        }
    }
}
