/*
 * Shows and edits the properties of one knowledge-base item in a modal tabbed dialog. The public
 * properties wrap the controls directly, and the constructors fill the dialog through them.
 * `ShowSettings` fills the info tab and enables, hides or removes controls by the item's type,
 * special kind and locality, then shows the dialog. Only an OK result with edit permission stamps
 * the item and replaces its settings; the tree is refreshed and data uploaded only when both tree
 * nodes are given. The help topic set by the constructors is replaced once the form is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZALVATRA.NativeApi;
using RennoVo.DataBase;

namespace RennoVo
{
    /// <summary>
    /// Modal properties dialog for one knowledge-base item. `ShowSettings` fills it, shows it, and
    /// on OK writes the values back to the item.
    /// </summary>
    public class EditKnowledgebaseSettings : BaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private TabControl tcMain;
        private TabPage tpInfo;
        private Button btOk;
        private Label lbEdited;
        private Label lbOwner;
        private Label lbTitleEdited;
        private Label lbTitleOwner;
        private Button btCancel;
        private Label lbSize;
        private Label lbTitleSize;
        private TabPage tpKnowledgebase;
        private TabPage tpTags;
        private GroupBox gbPublic;
        private CheckBox cbFulltext;
        private CheckBox cbPublic;
        private GroupBox gbTags;
        private TextBox tbTags;
        private GroupBox gbSearch;
        private GroupBox gbShortcutKeys;
        private GroupBox gbShortcutWord;
        private TextBox tbShortcutWord;
        /// <summary>
        /// Read-only box beside the word box; it shows the prefix, so the user types only the word.
        /// </summary>
        private TextBox tbShortcutStarter;
        /// <summary>
        /// Drop-down list of 37 entries from resources; its selected index is what `ShortCut` maps
        /// to and from a key code.
        /// </summary>
        private ComboBox cbShortcut;
        private Label lbShortCutExample;
        private CheckBox cbBot;
        private GroupBox gbLanguage;
        private Label lbLanguage;
        private TextBox tbLanguages;
        private PictureBox pbIcon;
        private Label lbTitlePublicURL;
        private TextBox tbURL;
        private LinkLabel llURLCopy;
        private Label lbTitleId;
        /// <summary>
        /// Read-only; filled only for items that are not special.
        /// </summary>
        private TextBox tbId;
        private CheckBox cbCloseChat;

        public string ShortcutLocalKeys
        {
            get
            {
                // The combo box is a drop-down list, so the key code is always derived from the
                // selected index through `ShortCut`, never from typed text.
                string keycode = ShortCut.GetKeyCodeByIndex(cbShortcut.SelectedIndex);
                return keycode;
            }
            set
            {
                // The stored key code is turned back into a list position, so reading and writing
                // both go through the same index mapping in `ShortCut`.
                cbShortcut.SelectedIndex = ShortCut.GetIndex(value);
            }
        }

        public bool CloseChatLocal
        {
            get
            {
                return cbCloseChat.Checked;
            }
            set
            {
                cbCloseChat.Checked = value;
            }
        }

        /// <summary>
        /// The word is edited without its "!" prefix, which the starter box displays.
        /// </summary>
        public string ShortcutPublicWord
        {
            get
            {
                // Every "!" is removed both on read and on write, so the word never carries one;
                // for example "!greet!" becomes "greet". The read-only starter box shows the
                // prefix separately.
                string word = tbShortcutWord.Text.Replace("!", "");
                return word;
            }
            set
            {
                // `value` must not be null, because `Replace` is called on it.
                tbShortcutWord.Text = value.Replace("!", "");
            }
        }

        public string Tags
        {
            get
            {
                return tbTags.Text;
            }
            set
            {
                tbTags.Text = value;
            }
        }

        public string Languages
        {
            get
            {
                return tbLanguages.Text;
            }
            set
            {
                tbLanguages.Text = value;
            }
        }

        public bool FulltextSearch
        {
            get
            {
                return cbFulltext.Checked;
            }
            set
            {
                cbFulltext.Checked = value;
            }
        }

        public bool AllowBotAccess
        {
            get
            {
                return cbBot.Checked;
            }
            set
            {
                cbBot.Checked = value;
            }
        }

        public bool IsPublic
        {
            get
            {
                return cbPublic.Checked;
            }
            set
            {
                cbPublic.Checked = value;
            }
        }

        /// <summary>
        /// Leaves every control at its designer default and sets no help topic before the form is
        /// shown.
        /// </summary>
        public EditKnowledgebaseSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the controls from stored settings. The order matters only in that
        /// `InitializeComponent` must run first.
        /// </summary>
        public EditKnowledgebaseSettings(KnowledgebaseSettings _copy)
        {
            InitializeComponent();
            m_HowToFind = HELP_KNOWLEDGEBASE_PROPERTIES;
            this.CloseChatLocal = _copy.CloseChatLocal;
            this.ShortcutLocalKeys = _copy.ShortcutLocalKeys;
            this.ShortcutPublicWord = _copy.ShortcutPublicWord;
            this.Tags = _copy.Tags;
            this.FulltextSearch = _copy.FulltextSearch;
            this.IsPublic = _copy.IsPublic;
            this.Languages = _copy.Languages;
            this.AllowBotAccess = _copy.AllowBotAccess;
        }

        /// <summary>
        /// Builds a fresh dialog carrying over the editable values of another instance.
        /// </summary>
        public EditKnowledgebaseSettings(EditKnowledgebaseSettings _copy)
        {
            // Only the editable properties are copied. Size, owner, icon, URL and id come from
            // `ShowSettings` and are not carried over.
            InitializeComponent();
            m_HowToFind = HELP_KNOWLEDGEBASE_PROPERTIES;
            this.CloseChatLocal = _copy.CloseChatLocal;
            this.ShortcutLocalKeys = _copy.ShortcutLocalKeys;
            this.ShortcutPublicWord = _copy.ShortcutPublicWord;
            this.Tags = _copy.Tags;
            this.FulltextSearch = _copy.FulltextSearch;
            this.IsPublic = _copy.IsPublic;
            this.Languages = _copy.Languages;
            this.AllowBotAccess = _copy.AllowBotAccess;
        }

        public DialogResult ShowSettings(IWin32Window _owner, QrdItem item, TreeNode _node, TreeNode _parent)
        {
            // get selected node size
            long size = item.Size;
            // A folder's size is accumulated over its child nodes, starting from its own stored
            // size; without a node, only the stored size is shown.
            if (item.Type == QrdItemType.Folder && _node != null)
            {
                size = GlobalClass.MainWindow.RightControl.Qrd.GetFolderSize(_node.Nodes, item.Size);
            }

            // Evaluated once, before the modal dialog opens, using the tree's selection and not
            // `_node`.
            bool allowed = GlobalClass.MainWindow.RightControl.Qrd.IsAllowed(FileAction.Edit, null, GlobalClass.MainWindow.RightControl.Qrd.TreeView.SelectedNode, true);

            // This looks at the tree's selected node rather than at `item`. If that node is the
            // special public item, the public option is locked.
            if (GlobalClass.MainWindow.RightControl.Qrd.TreeView.SelectedNode != null && ((QrdItem)GlobalClass.MainWindow.RightControl.Qrd.TreeView.SelectedNode.Tag).Special == QrdSpecialItemType.Public)
            {
                cbPublic.Enabled = false;
            }

            // Uses the folder total when it was computed above, otherwise the item's own size.
            lbSize.Text = SystemFunctions.FileSizeFormatted(size);
            // A missing edit stamp is shown as "-".
            lbEdited.Text = item.Edited == null ? "-" : item.Edited.BaseTime.ToLongDateString() + " " + item.Edited.BaseTime.ToLongTimeString();

            // Picks a built-in 32-pixel image by item type; any type not listed gets the generic
            // document image. For non-special files, the system icon for the extension replaces it
            // further down.
            if (item.Type == QrdItemType.Folder)
            {
                pbIcon.Image = Properties.Resources._32PNG_005_FOLDER_COLOR;
            }
            else
            {
                if (item.Type == QrdItemType.Link)
                {
                    pbIcon.Image = Properties.Resources._32PNG_054_DOC_WEB_COLOR;
                }
                else
                {
                    if (item.Type == QrdItemType.FileInternal)
                    {
                        pbIcon.Image = Properties.Resources._32PNG_134_IMPORT_COLOR;
                    }
                    else
                    {
                        if (item.Type == QrdItemType.FileExternal)
                        {
                            pbIcon.Image = Properties.Resources._32PNG_137_EXPORT_COLOR;
                        }
                        else
                        {
                            pbIcon.Image = Properties.Resources._32PNG_58_DOC_NEW_COLOR;
                        }
                    }
                }
            }

            // Special items lose the settings and tags tabs. They show no owner, and their id box
            // is left as built.
            if (item.Special != QrdSpecialItemType.None)
            {
                tcMain.TabPages.Remove(tpKnowledgebase);
                tcMain.TabPages.Remove(tpTags);
                lbOwner.Text = "-";
            }
            else
            {
                // Only internal and external files get a system icon and a download URL; the URL
                // controls are set visible only in this branch.
                if (item.Type == QrdItemType.FileExternal || item.Type == QrdItemType.FileInternal)
                {
                    // load icon
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(System.IO.Path.Combine(ApplicationBaseClass.PersonalFolder, item.Title));
                    // Only the extension matters for the icon, so the file does not need to exist
                    // in the personal folder.
                    Icon icon = NativeSystem.GetIconFromFile(fileInfo.Extension, ApplicationBaseClass.PersonalFolder, 32);

                    // show big icon
                    this.Icon = icon; pbIcon.Image = (Image)icon.ToBitmap();

                    // set url and show controls
                    llURLCopy.Visible = lbTitlePublicURL.Visible = tbURL.Visible = true;
                    // `AbsoluteUri` gives the full URL text that the copy link puts on the
                    // clipboard.
                    tbURL.Text = item.GetFileItem().GetDownloadUrl(ApplicationBaseClass.CurrentServer).AbsoluteUri;
                }

                // Folders take neither tags nor shortcut keys.
                gbTags.Enabled = gbShortcutKeys.Enabled = !(item.Type == QrdItemType.Folder);
                // Local items cannot be made public or opened to bots.
                gbPublic.Enabled = !item.IsLocal;
                gbSearch.Enabled = item.Type == QrdItemType.HTMLResource && !item.IsLocal;
                // After this chained assignment, the bot option, the shortcut-word group and the
                // search group are enabled exactly for non-folder items that are not local. For
                // example, a local link leaves all three disabled, and a shared HTML resource
                // enables them.
                cbBot.Enabled = gbShortcutWord.Enabled = gbSearch.Enabled = item.Type != QrdItemType.Folder && !item.IsLocal;

                // The owner id is checked for null before the lookup. Unregistered owners show the
                // localized "unknown" text.
                if (item.OwnerId != null && DataBox.RegisteredUsers.ContainsKey(item.OwnerId))
                {
                    lbOwner.Text = DataBox.RegisteredUsers[item.OwnerId].Fullname;
                }
                else
                {
                    lbOwner.Text = GlobalResources.Language.GetString(Language.ST_UNKNOWN);
                }
                // The id is shown only here, so special items keep the box's built-in text.
                tbId.Text = item.Id;
            }

            EditKnowledgebaseSettings copy = new EditKnowledgebaseSettings(this);
            DialogResult result = base.ShowDialog(_owner);

            // Changes are stored only when the user confirmed and editing was allowed. `allowed`
            // comes from the tree's current selection, not from `_node`. In every other case the
            // item is left untouched, but the dialog result is still returned.
            if (allowed && result == DialogResult.OK)
            {
                // The edit stamp is renewed on every confirmed OK, even if no value was changed.
                item.Edited = new Timestamp();
                // The new settings are read back through this dialog's properties, so the
                // "!"-stripping and the key-code mapping apply to what is stored.
                item.Settings = new KnowledgebaseSettings(this);
                // Without both a node and a parent, the item is changed in memory only; the tree
                // is not refreshed and nothing is uploaded.
                if (_node != null && _parent != null)
                {
                    // The node is updated with the item's new state before the upload is started.
                    GlobalClass.MainWindow.RightControl.Qrd.UpdateNode(_node, _parent, false, false);
                    GlobalClass.MainWindow.RightControl.Qrd.UploadData(false);
                }
            }

            return result;
        }

        private void KnowledgebaseSettings_Shown(object sender, EventArgs e)
        {
            // Once the form is shown, this replaces the help topic set by the constructors.
            m_HowToFind = HELP_SETTINGS_PROFILE_KB;
        }

        private void llURLCopy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Copies whatever the URL box holds, which is the download URL filled in for file
            // items.
            Clipboard.SetText(tbURL.Text);
        }

        /// <summary>
        /// Releases the designer container if one exists, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three tabs and the buttons, taking text and layout from the form's resources.
        /// OK and Cancel carry their `DialogResult`, so pressing either closes the modal dialog
        /// with that result, which `ShowSettings` then returns. This method also wires the Shown
        /// handler and the copy-link handler, and it must run before any property is read or set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditKnowledgebaseSettings));
            this.tcMain = new TabControl();
            this.tpKnowledgebase = new TabPage();
            this.gbLanguage = new GroupBox();
            this.lbLanguage = new Label();
            this.tbLanguages = new TextBox();
            this.gbShortcutWord = new GroupBox();
            this.lbShortCutExample = new Label();
            this.tbShortcutWord = new TextBox();
            this.tbShortcutStarter = new TextBox();
            this.gbShortcutKeys = new GroupBox();
            this.cbCloseChat = new CheckBox();
            this.cbShortcut = new ComboBox();
            this.gbSearch = new GroupBox();
            this.cbFulltext = new CheckBox();
            this.gbPublic = new GroupBox();
            this.cbBot = new CheckBox();
            this.cbPublic = new CheckBox();
            this.tpTags = new TabPage();
            this.gbTags = new GroupBox();
            this.tbTags = new TextBox();
            this.tpInfo = new TabPage();
            this.tbId = new TextBox();
            this.lbTitleId = new Label();
            this.llURLCopy = new LinkLabel();
            this.tbURL = new TextBox();
            this.lbTitlePublicURL = new Label();
            this.pbIcon = new PictureBox();
            this.lbSize = new Label();
            this.lbTitleSize = new Label();
            this.lbEdited = new Label();
            this.lbOwner = new Label();
            this.lbTitleEdited = new Label();
            this.lbTitleOwner = new Label();
            this.btOk = new Button();
            this.btCancel = new Button();
            this.tcMain.SuspendLayout();
            this.tpKnowledgebase.SuspendLayout();
            this.gbLanguage.SuspendLayout();
            this.gbShortcutWord.SuspendLayout();
            this.gbShortcutKeys.SuspendLayout();
            this.gbSearch.SuspendLayout();
            this.gbPublic.SuspendLayout();
            this.tpTags.SuspendLayout();
            this.gbTags.SuspendLayout();
            this.tpInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // tcMain
            // 
            this.tcMain.AccessibleDescription = null;
            this.tcMain.AccessibleName = null;
            resources.ApplyResources(this.tcMain, "tcMain");
            this.tcMain.BackgroundImage = null;
            this.tcMain.Controls.Add(this.tpKnowledgebase);
            this.tcMain.Controls.Add(this.tpTags);
            this.tcMain.Controls.Add(this.tpInfo);
            this.tcMain.Font = null;
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            // 
            // tpKnowledgebase
            // 
            this.tpKnowledgebase.AccessibleDescription = null;
            this.tpKnowledgebase.AccessibleName = null;
            resources.ApplyResources(this.tpKnowledgebase, "tpKnowledgebase");
            this.tpKnowledgebase.BackgroundImage = null;
            this.tpKnowledgebase.Controls.Add(this.gbLanguage);
            this.tpKnowledgebase.Controls.Add(this.gbShortcutWord);
            this.tpKnowledgebase.Controls.Add(this.gbShortcutKeys);
            this.tpKnowledgebase.Controls.Add(this.gbSearch);
            this.tpKnowledgebase.Controls.Add(this.gbPublic);
            this.tpKnowledgebase.Font = null;
            this.tpKnowledgebase.Name = "tpKnowledgebase";
            this.tpKnowledgebase.UseVisualStyleBackColor = true;
            // 
            // gbLanguage
            // 
            this.gbLanguage.AccessibleDescription = null;
            this.gbLanguage.AccessibleName = null;
            resources.ApplyResources(this.gbLanguage, "gbLanguage");
            this.gbLanguage.BackgroundImage = null;
            this.gbLanguage.Controls.Add(this.lbLanguage);
            this.gbLanguage.Controls.Add(this.tbLanguages);
            this.gbLanguage.Font = null;
            this.gbLanguage.Name = "gbLanguage";
            this.gbLanguage.TabStop = false;
            // 
            // lbLanguage
            // 
            this.lbLanguage.AccessibleDescription = null;
            this.lbLanguage.AccessibleName = null;
            resources.ApplyResources(this.lbLanguage, "lbLanguage");
            this.lbLanguage.Font = null;
            this.lbLanguage.ForeColor = SystemColors.ControlDarkDark;
            this.lbLanguage.Name = "lbLanguage";
            // 
            // tbLanguages
            // 
            this.tbLanguages.AccessibleDescription = null;
            this.tbLanguages.AccessibleName = null;
            resources.ApplyResources(this.tbLanguages, "tbLanguages");
            this.tbLanguages.BackgroundImage = null;
            this.tbLanguages.Font = null;
            this.tbLanguages.Name = "tbLanguages";
            // 
            // gbShortcutWord
            // 
            this.gbShortcutWord.AccessibleDescription = null;
            this.gbShortcutWord.AccessibleName = null;
            resources.ApplyResources(this.gbShortcutWord, "gbShortcutWord");
            this.gbShortcutWord.BackgroundImage = null;
            this.gbShortcutWord.Controls.Add(this.lbShortCutExample);
            this.gbShortcutWord.Controls.Add(this.tbShortcutWord);
            this.gbShortcutWord.Controls.Add(this.tbShortcutStarter);
            this.gbShortcutWord.Font = null;
            this.gbShortcutWord.Name = "gbShortcutWord";
            this.gbShortcutWord.TabStop = false;
            // 
            // lbShortCutExample
            // 
            this.lbShortCutExample.AccessibleDescription = null;
            this.lbShortCutExample.AccessibleName = null;
            resources.ApplyResources(this.lbShortCutExample, "lbShortCutExample");
            this.lbShortCutExample.Font = null;
            this.lbShortCutExample.Name = "lbShortCutExample";
            // 
            // tbShortcutWord
            // 
            this.tbShortcutWord.AccessibleDescription = null;
            this.tbShortcutWord.AccessibleName = null;
            resources.ApplyResources(this.tbShortcutWord, "tbShortcutWord");
            this.tbShortcutWord.BackgroundImage = null;
            this.tbShortcutWord.Font = null;
            this.tbShortcutWord.Name = "tbShortcutWord";
            // 
            // tbShortcutStarter
            // 
            this.tbShortcutStarter.AccessibleDescription = null;
            this.tbShortcutStarter.AccessibleName = null;
            resources.ApplyResources(this.tbShortcutStarter, "tbShortcutStarter");
            this.tbShortcutStarter.BackgroundImage = null;
            this.tbShortcutStarter.Font = null;
            this.tbShortcutStarter.Name = "tbShortcutStarter";
            this.tbShortcutStarter.ReadOnly = true;
            // 
            // gbShortcutKeys
            // 
            this.gbShortcutKeys.AccessibleDescription = null;
            this.gbShortcutKeys.AccessibleName = null;
            resources.ApplyResources(this.gbShortcutKeys, "gbShortcutKeys");
            this.gbShortcutKeys.BackgroundImage = null;
            this.gbShortcutKeys.Controls.Add(this.cbCloseChat);
            this.gbShortcutKeys.Controls.Add(this.cbShortcut);
            this.gbShortcutKeys.Font = null;
            this.gbShortcutKeys.Name = "gbShortcutKeys";
            this.gbShortcutKeys.TabStop = false;
            // 
            // cbCloseChat
            // 
            this.cbCloseChat.AccessibleDescription = null;
            this.cbCloseChat.AccessibleName = null;
            resources.ApplyResources(this.cbCloseChat, "cbCloseChat");
            this.cbCloseChat.BackgroundImage = null;
            this.cbCloseChat.Font = null;
            this.cbCloseChat.Name = "cbCloseChat";
            this.cbCloseChat.UseVisualStyleBackColor = true;
            // 
            // cbShortcut
            // 
            this.cbShortcut.AccessibleDescription = null;
            this.cbShortcut.AccessibleName = null;
            resources.ApplyResources(this.cbShortcut, "cbShortcut");
            this.cbShortcut.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("cbShortcut.AutoCompleteCustomSource"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource1"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource2"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource3"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource4"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource5"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource6"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource7"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource8"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource9"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource10"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource11"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource12"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource13"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource14"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource15"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource16"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource17"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource18"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource19"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource20"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource21"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource22"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource23"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource24"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource25"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource26"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource27"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource28"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource29"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource30"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource31"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource32"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource33"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource34"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource35"),
            resources.GetString("cbShortcut.AutoCompleteCustomSource36")});
            this.cbShortcut.BackgroundImage = null;
            this.cbShortcut.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbShortcut.Font = null;
            this.cbShortcut.FormattingEnabled = true;
            this.cbShortcut.Items.AddRange(new object[] {
            resources.GetString("cbShortcut.Items"),
            resources.GetString("cbShortcut.Items1"),
            resources.GetString("cbShortcut.Items2"),
            resources.GetString("cbShortcut.Items3"),
            resources.GetString("cbShortcut.Items4"),
            resources.GetString("cbShortcut.Items5"),
            resources.GetString("cbShortcut.Items6"),
            resources.GetString("cbShortcut.Items7"),
            resources.GetString("cbShortcut.Items8"),
            resources.GetString("cbShortcut.Items9"),
            resources.GetString("cbShortcut.Items10"),
            resources.GetString("cbShortcut.Items11"),
            resources.GetString("cbShortcut.Items12"),
            resources.GetString("cbShortcut.Items13"),
            resources.GetString("cbShortcut.Items14"),
            resources.GetString("cbShortcut.Items15"),
            resources.GetString("cbShortcut.Items16"),
            resources.GetString("cbShortcut.Items17"),
            resources.GetString("cbShortcut.Items18"),
            resources.GetString("cbShortcut.Items19"),
            resources.GetString("cbShortcut.Items20"),
            resources.GetString("cbShortcut.Items21"),
            resources.GetString("cbShortcut.Items22"),
            resources.GetString("cbShortcut.Items23"),
            resources.GetString("cbShortcut.Items24"),
            resources.GetString("cbShortcut.Items25"),
            resources.GetString("cbShortcut.Items26"),
            resources.GetString("cbShortcut.Items27"),
            resources.GetString("cbShortcut.Items28"),
            resources.GetString("cbShortcut.Items29"),
            resources.GetString("cbShortcut.Items30"),
            resources.GetString("cbShortcut.Items31"),
            resources.GetString("cbShortcut.Items32"),
            resources.GetString("cbShortcut.Items33"),
            resources.GetString("cbShortcut.Items34"),
            resources.GetString("cbShortcut.Items35"),
            resources.GetString("cbShortcut.Items36")});
            this.cbShortcut.Name = "cbShortcut";
            // 
            // gbSearch
            // 
            this.gbSearch.AccessibleDescription = null;
            this.gbSearch.AccessibleName = null;
            resources.ApplyResources(this.gbSearch, "gbSearch");
            this.gbSearch.BackgroundImage = null;
            this.gbSearch.Controls.Add(this.cbFulltext);
            this.gbSearch.Font = null;
            this.gbSearch.Name = "gbSearch";
            this.gbSearch.TabStop = false;
            // 
            // cbFulltext
            // 
            this.cbFulltext.AccessibleDescription = null;
            this.cbFulltext.AccessibleName = null;
            resources.ApplyResources(this.cbFulltext, "cbFulltext");
            this.cbFulltext.BackgroundImage = null;
            this.cbFulltext.Font = null;
            this.cbFulltext.Name = "cbFulltext";
            this.cbFulltext.UseVisualStyleBackColor = true;
            // 
            // gbPublic
            // 
            this.gbPublic.AccessibleDescription = null;
            this.gbPublic.AccessibleName = null;
            resources.ApplyResources(this.gbPublic, "gbPublic");
            this.gbPublic.BackgroundImage = null;
            this.gbPublic.Controls.Add(this.cbBot);
            this.gbPublic.Controls.Add(this.cbPublic);
            this.gbPublic.Font = null;
            this.gbPublic.Name = "gbPublic";
            this.gbPublic.TabStop = false;
            // 
            // cbBot
            // 
            this.cbBot.AccessibleDescription = null;
            this.cbBot.AccessibleName = null;
            resources.ApplyResources(this.cbBot, "cbBot");
            this.cbBot.BackgroundImage = null;
            this.cbBot.Font = null;
            this.cbBot.Name = "cbBot";
            this.cbBot.UseVisualStyleBackColor = true;
            // 
            // cbPublic
            // 
            this.cbPublic.AccessibleDescription = null;
            this.cbPublic.AccessibleName = null;
            resources.ApplyResources(this.cbPublic, "cbPublic");
            this.cbPublic.BackgroundImage = null;
            this.cbPublic.Font = null;
            this.cbPublic.Name = "cbPublic";
            this.cbPublic.UseVisualStyleBackColor = true;
            // 
            // tpTags
            // 
            this.tpTags.AccessibleDescription = null;
            this.tpTags.AccessibleName = null;
            resources.ApplyResources(this.tpTags, "tpTags");
            this.tpTags.BackgroundImage = null;
            this.tpTags.Controls.Add(this.gbTags);
            this.tpTags.Font = null;
            this.tpTags.Name = "tpTags";
            this.tpTags.UseVisualStyleBackColor = true;
            // 
            // gbTags
            // 
            this.gbTags.AccessibleDescription = null;
            this.gbTags.AccessibleName = null;
            resources.ApplyResources(this.gbTags, "gbTags");
            this.gbTags.BackgroundImage = null;
            this.gbTags.Controls.Add(this.tbTags);
            this.gbTags.Font = null;
            this.gbTags.Name = "gbTags";
            this.gbTags.TabStop = false;
            // 
            // tbTags
            // 
            this.tbTags.AccessibleDescription = null;
            this.tbTags.AccessibleName = null;
            resources.ApplyResources(this.tbTags, "tbTags");
            this.tbTags.BackgroundImage = null;
            this.tbTags.Font = null;
            this.tbTags.Name = "tbTags";
            // 
            // tpInfo
            // 
            this.tpInfo.AccessibleDescription = null;
            this.tpInfo.AccessibleName = null;
            resources.ApplyResources(this.tpInfo, "tpInfo");
            this.tpInfo.BackgroundImage = null;
            this.tpInfo.Controls.Add(this.tbId);
            this.tpInfo.Controls.Add(this.lbTitleId);
            this.tpInfo.Controls.Add(this.llURLCopy);
            this.tpInfo.Controls.Add(this.tbURL);
            this.tpInfo.Controls.Add(this.lbTitlePublicURL);
            this.tpInfo.Controls.Add(this.pbIcon);
            this.tpInfo.Controls.Add(this.lbSize);
            this.tpInfo.Controls.Add(this.lbTitleSize);
            this.tpInfo.Controls.Add(this.lbEdited);
            this.tpInfo.Controls.Add(this.lbOwner);
            this.tpInfo.Controls.Add(this.lbTitleEdited);
            this.tpInfo.Controls.Add(this.lbTitleOwner);
            this.tpInfo.Font = null;
            this.tpInfo.Name = "tpInfo";
            this.tpInfo.UseVisualStyleBackColor = true;
            // 
            // tbId
            // 
            this.tbId.AccessibleDescription = null;
            this.tbId.AccessibleName = null;
            resources.ApplyResources(this.tbId, "tbId");
            this.tbId.BackgroundImage = null;
            this.tbId.Font = null;
            this.tbId.Name = "tbId";
            this.tbId.ReadOnly = true;
            // 
            // lbTitleId
            // 
            this.lbTitleId.AccessibleDescription = null;
            this.lbTitleId.AccessibleName = null;
            resources.ApplyResources(this.lbTitleId, "lbTitleId");
            this.lbTitleId.Font = null;
            this.lbTitleId.Name = "lbTitleId";
            // 
            // llURLCopy
            // 
            this.llURLCopy.AccessibleDescription = null;
            this.llURLCopy.AccessibleName = null;
            resources.ApplyResources(this.llURLCopy, "llURLCopy");
            this.llURLCopy.Font = null;
            this.llURLCopy.LinkColor = Color.DodgerBlue;
            this.llURLCopy.Name = "llURLCopy";
            this.llURLCopy.TabStop = true;
            this.llURLCopy.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llURLCopy_LinkClicked);
            // 
            // tbURL
            // 
            this.tbURL.AccessibleDescription = null;
            this.tbURL.AccessibleName = null;
            resources.ApplyResources(this.tbURL, "tbURL");
            this.tbURL.BackgroundImage = null;
            this.tbURL.Font = null;
            this.tbURL.Name = "tbURL";
            this.tbURL.ReadOnly = true;
            // 
            // lbTitlePublicURL
            // 
            this.lbTitlePublicURL.AccessibleDescription = null;
            this.lbTitlePublicURL.AccessibleName = null;
            resources.ApplyResources(this.lbTitlePublicURL, "lbTitlePublicURL");
            this.lbTitlePublicURL.Font = null;
            this.lbTitlePublicURL.Name = "lbTitlePublicURL";
            // 
            // pbIcon
            // 
            this.pbIcon.AccessibleDescription = null;
            this.pbIcon.AccessibleName = null;
            resources.ApplyResources(this.pbIcon, "pbIcon");
            this.pbIcon.BackgroundImage = null;
            this.pbIcon.Font = null;
            this.pbIcon.ImageLocation = null;
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.TabStop = false;
            // 
            // lbSize
            // 
            this.lbSize.AccessibleDescription = null;
            this.lbSize.AccessibleName = null;
            resources.ApplyResources(this.lbSize, "lbSize");
            this.lbSize.Font = null;
            this.lbSize.Name = "lbSize";
            // 
            // lbTitleSize
            // 
            this.lbTitleSize.AccessibleDescription = null;
            this.lbTitleSize.AccessibleName = null;
            resources.ApplyResources(this.lbTitleSize, "lbTitleSize");
            this.lbTitleSize.Font = null;
            this.lbTitleSize.Name = "lbTitleSize";
            // 
            // lbEdited
            // 
            this.lbEdited.AccessibleDescription = null;
            this.lbEdited.AccessibleName = null;
            resources.ApplyResources(this.lbEdited, "lbEdited");
            this.lbEdited.Font = null;
            this.lbEdited.Name = "lbEdited";
            // 
            // lbOwner
            // 
            this.lbOwner.AccessibleDescription = null;
            this.lbOwner.AccessibleName = null;
            resources.ApplyResources(this.lbOwner, "lbOwner");
            this.lbOwner.Font = null;
            this.lbOwner.Name = "lbOwner";
            // 
            // lbTitleEdited
            // 
            this.lbTitleEdited.AccessibleDescription = null;
            this.lbTitleEdited.AccessibleName = null;
            resources.ApplyResources(this.lbTitleEdited, "lbTitleEdited");
            this.lbTitleEdited.Font = null;
            this.lbTitleEdited.Name = "lbTitleEdited";
            // 
            // lbTitleOwner
            // 
            this.lbTitleOwner.AccessibleDescription = null;
            this.lbTitleOwner.AccessibleName = null;
            resources.ApplyResources(this.lbTitleOwner, "lbTitleOwner");
            this.lbTitleOwner.Font = null;
            this.lbTitleOwner.Name = "lbTitleOwner";
            // 
            // btOk
            // 
            this.btOk.AccessibleDescription = null;
            this.btOk.AccessibleName = null;
            resources.ApplyResources(this.btOk, "btOk");
            this.btOk.BackgroundImage = null;
            this.btOk.DialogResult = DialogResult.OK;
            this.btOk.Font = null;
            this.btOk.Name = "btOk";
            this.btOk.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            this.btCancel.AccessibleDescription = null;
            this.btCancel.AccessibleName = null;
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.BackgroundImage = null;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Font = null;
            this.btCancel.Name = "btCancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // EditKnowledgebaseSettings
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.tcMain);
            this.Font = null;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditKnowledgebaseSettings";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Shown += new EventHandler(this.KnowledgebaseSettings_Shown);
            this.tcMain.ResumeLayout(false);
            this.tpKnowledgebase.ResumeLayout(false);
            this.gbLanguage.ResumeLayout(false);
            this.gbLanguage.PerformLayout();
            this.gbShortcutWord.ResumeLayout(false);
            this.gbShortcutWord.PerformLayout();
            this.gbShortcutKeys.ResumeLayout(false);
            this.gbShortcutKeys.PerformLayout();
            this.gbSearch.ResumeLayout(false);
            this.gbSearch.PerformLayout();
            this.gbPublic.ResumeLayout(false);
            this.gbPublic.PerformLayout();
            this.tpTags.ResumeLayout(false);
            this.gbTags.ResumeLayout(false);
            this.gbTags.PerformLayout();
            this.tpInfo.ResumeLayout(false);
            this.tpInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
