using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Web;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// The link generator: the code that puts a server's chat link for one of its groups on a
    /// website, as text or as one of the images the wizard downloaded, in a color of choice
    /// (ColorSelector); its preview (PreviewBrowser) and the drop-down code of all groups (DDLCode).
    /// </summary>
    public class LinkCenter : BaseForm
    {
        private readonly Queue<FileInfo> m_Images;
        private readonly Server m_Server;
        private readonly Authentication m_Authentication;
        private readonly ComboBox m_Groups = new ComboBox();
        private readonly ComboBox m_ImageList = new ComboBox();
        private readonly Button m_Color = new Button();
        private readonly TextBox m_Code = new TextBox();
        private readonly Button m_Preview = new Button();
        private readonly Button m_DropDown = new Button();
        private readonly Button m_Close = new Button();
        private Color m_LinkColor = Color.Blue;

        public LinkCenter(Queue<FileInfo> _images, Server _server, Authentication _authentication)
        {
            m_Images = _images;
            m_Server = _server;
            m_Authentication = _authentication;
            Text = _server.Id;
            ClientSize = new Size(560, 320);
            StartPosition = FormStartPosition.CenterParent;
            m_Groups.DropDownStyle = m_ImageList.DropDownStyle = ComboBoxStyle.DropDownList;
            m_Groups.SetBounds(10, 10, 260, 24);
            m_ImageList.SetBounds(280, 10, 180, 24);
            m_Color.SetBounds(470, 8, 80, 26);
            m_Code.SetBounds(10, 44, 540, 228);
            m_Code.Multiline = true;
            m_Code.ReadOnly = true;
            m_Code.ScrollBars = ScrollBars.Vertical;
            m_Preview.SetBounds(10, 284, 100, 26);
            m_DropDown.SetBounds(120, 284, 100, 26);
            m_Close.SetBounds(450, 284, 100, 26);
            m_Color.Text = HexColorConverter.ColorToHex(m_LinkColor);
            m_Preview.Text = "Preview";
            m_DropDown.Text = "Drop-down";
            m_Close.Text = "Close";
            m_Close.DialogResult = DialogResult.Cancel;
            CancelButton = m_Close;
            Controls.AddRange(new Control[] { m_Groups, m_ImageList, m_Color, m_Code, m_Preview, m_DropDown, m_Close });

            foreach (UserGroup group in m_Server.RegisteredGroups.Values)
                m_Groups.Items.Add(group);
            m_ImageList.Items.Add(string.Empty);
            foreach (FileInfo image in m_Images)
                m_ImageList.Items.Add(image.Name);
            m_ImageList.SelectedIndex = 0;
            if (m_Groups.Items.Count > 0)
                m_Groups.SelectedIndex = 0;
            m_Groups.SelectedIndexChanged += delegate { UpdateCode(); };
            m_ImageList.SelectedIndexChanged += delegate { UpdateCode(); };
            m_Color.Click += OnColorClicked;
            m_Preview.Click += OnPreviewClicked;
            m_DropDown.Click += OnDropDownClicked;
            UpdateCode();
        }

        /// <summary>
        /// The link to the server's chat for the chosen group: its image when one is chosen,
        /// else the group's name in the chosen color.
        /// </summary>
        private void UpdateCode()
        {
            UserGroup group = m_Groups.SelectedItem as UserGroup;
            if (group == null)
            {
                m_Code.Text = string.Empty;
                return;
            }
            string server = m_Server.GetServerResponseURI().AbsoluteUri;
            string image = m_ImageList.SelectedItem as string;
            string label = HttpUtility.HtmlEncode(string.IsNullOrEmpty(group.Name) ? group.Id : group.Name);
            m_Code.Text = "<!-- RennoVo chat link (" + label + ") -->\r\n"
                + "<a href=\"" + server + "chat.php?intgroup=" + Uri.EscapeDataString(Base64.Encode(group.Id)) + "\" target=\"_blank\" style=\"color:" + HexColorConverter.ColorToHex(m_LinkColor) + "\">"
                + (string.IsNullOrEmpty(image) ? label : "<img src=\"" + server + PhpConfig.WebDirectoryBanners + "/" + Uri.EscapeDataString(image) + "\" alt=\"" + label + "\" border=\"0\"/>")
                + "</a>\r\n";
        }

        private void OnColorClicked(object sender, EventArgs e)
        {
            ColorSelector selector = new ColorSelector(m_LinkColor);
            if (selector.ShowDialog(this) == DialogResult.OK)
            {
                m_LinkColor = selector.SelectedColor;
                m_Color.Text = HexColorConverter.ColorToHex(m_LinkColor);
                UpdateCode();
            }
        }

        private void OnPreviewClicked(object sender, EventArgs e)
        {
            new PreviewBrowser(m_Code.Text, DocType.HTML).Show(this);
        }

        private void OnDropDownClicked(object sender, EventArgs e)
        {
            try
            {
                new DDLCode(m_Server.RegisteredGroups).ShowDialog(this);
            }
            catch (Exception exc)
            {
                ErrorHandles.HandleSystemError(exc, true, GlobalClass.Debug, "LinkCenter");
            }
        }
    }
}
