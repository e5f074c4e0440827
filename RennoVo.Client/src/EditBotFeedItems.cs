/*
 * A dialog for editing a bot's feed entries: the list box holds the BotFeed objects themselves,
 * seeded from an existing list, and the Add, Edit, Remove and Clear buttons change that list
 * directly, with EditBotFeedItem as the per-entry editor. The Enabled state of the Apply button
 * serves as a flag for unapplied changes: each change sets it and applying clears it. Applying
 * builds a new BotFeedList from the list box, stores it on the registered user for the system id
 * and enqueues it in DataBox.PostData.BotFeeds.
 */
namespace RennoVo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class EditBotFeedItems : BaseForm
    {
        private GroupBox gpDocuments;
        private IContainer components;
        private Button items_btnRemove;
        private Button items_btnAdd;
        private Button items_btnClear;
        private ListBox items_lbDocuments;
        private Button btnCancel;
        private Button btnOK;
        /// <summary>
        /// Besides being a button, its Enabled state is the form's only record of pending changes,
        /// and btnOK_Click reads it.
        /// </summary>
        private Button btnApply;
        private Button items_btnEdit;
        /// <summary>
        /// Key into DataBox.RegisteredUsers, also written as the BotId of each list that is
        /// applied.
        /// </summary>
        private string _systemId;

        public EditBotFeedItems(BotFeedList _existing, string _systemId)
        {
            this.InitializeComponent();
            this.m_HowToFind = "s01010109";
            this._systemId = _systemId;
            // Entries are added in the enumeration order of _existing.Values.
            foreach (BotFeed item in _existing.Values)
            {
                this.items_lbDocuments.Items.Add(item);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditBotFeedItems));
            this.gpDocuments = new GroupBox();
            this.items_btnClear = new Button();
            this.items_btnAdd = new Button();
            this.items_lbDocuments = new ListBox();
            this.items_btnRemove = new Button();
            this.items_btnEdit = new Button();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.btnApply = new Button();
            this.gpDocuments.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.gpDocuments, "gpDocuments");
            this.gpDocuments.Controls.Add(this.items_btnClear);
            this.gpDocuments.Controls.Add(this.items_btnAdd);
            this.gpDocuments.Controls.Add(this.items_lbDocuments);
            this.gpDocuments.Controls.Add(this.items_btnRemove);
            this.gpDocuments.Controls.Add(this.items_btnEdit);
            this.gpDocuments.Name = "gpDocuments";
            this.gpDocuments.TabStop = false;
            resources.ApplyResources(this.items_btnClear, "items_btnClear");
            this.items_btnClear.Name = "items_btnClear";
            this.items_btnClear.UseVisualStyleBackColor = true;
            this.items_btnClear.Click += new EventHandler(this.items_btnClear_Click);
            resources.ApplyResources(this.items_btnAdd, "items_btnAdd");
            this.items_btnAdd.Name = "items_btnAdd";
            this.items_btnAdd.UseVisualStyleBackColor = true;
            this.items_btnAdd.Click += new EventHandler(this.btnAdd_Click);
            resources.ApplyResources(this.items_lbDocuments, "items_lbDocuments");
            this.items_lbDocuments.FormattingEnabled = true;
            this.items_lbDocuments.Name = "items_lbDocuments";
            this.items_lbDocuments.DoubleClick += new EventHandler(this.items_lbDocuments_DoubleClick);
            resources.ApplyResources(this.items_btnRemove, "items_btnRemove");
            this.items_btnRemove.Name = "items_btnRemove";
            this.items_btnRemove.UseVisualStyleBackColor = true;
            this.items_btnRemove.Click += new EventHandler(this.btnRemove_Click);
            resources.ApplyResources(this.items_btnEdit, "items_btnEdit");
            this.items_btnEdit.Name = "items_btnEdit";
            this.items_btnEdit.UseVisualStyleBackColor = true;
            this.items_btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnOK.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new EventHandler(this.apply_Click);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gpDocuments);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "EditBotFeedItems";
            this.gpDocuments.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The Id is a fresh GUID in "N" format, 32 hex digits with no hyphens, and it becomes
            // the entry's key in the BotFeedList getter. If the editor is cancelled, the feed is
            // dropped and nothing changes.
            BotFeed feed = new BotFeed
            {
                Id = Guid.NewGuid().ToString("N")
            };
            EditBotFeedItem editor = new EditBotFeedItem(string.Empty, string.Empty, BotFeedSearchType.Exactly, string.Empty, false, string.Empty);
            if (editor.ShowDialog(this) == DialogResult.OK)
            {
                feed.ResourceId = editor.ResourceId;
                feed.AnswerText = editor.AnswerText;
                feed.SearchType = editor.SearchType;
                feed.Tags = editor.Tags;
                feed.Languages = editor.Languages;
                feed.NewWindow = editor.NewWindow;
                this.items_lbDocuments.Items.Add(feed);
                this.btnApply.Enabled = true;
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Exactly one entry must be selected; with zero or several selected, a message is
            // shown instead.
            if (this.items_lbDocuments.SelectedItems.Count == 1)
            {
                BotFeed selectedItem = (BotFeed)this.items_lbDocuments.SelectedItems[0];
                EditBotFeedItem editor = new EditBotFeedItem(selectedItem.Tags, selectedItem.ResourceId, selectedItem.SearchType, selectedItem.AnswerText, selectedItem.NewWindow, selectedItem.Languages);
                if (editor.ShowDialog(this) == DialogResult.OK)
                {
                    // The entry is removed and added again so that the list box shows its new
                    // text, since it does not re-read an item's text when fields change. As a
                    // result, the edited entry moves to the end of the list.
                    this.items_lbDocuments.Items.Remove(selectedItem);
                    selectedItem.ResourceId = editor.ResourceId;
                    selectedItem.AnswerText = editor.AnswerText;
                    selectedItem.NewWindow = editor.NewWindow;
                    selectedItem.Tags = editor.Tags;
                    selectedItem.Languages = editor.Languages;
                    selectedItem.SearchType = editor.SearchType;
                    this.items_lbDocuments.Items.Add(selectedItem);
                    this.btnApply.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show(GlobalResources.Language.GetString("s010321") + " ", GlobalResources.Language.GetString("s01032101"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (this.items_lbDocuments.SelectedItems.Count == 1)
            {
                this.items_lbDocuments.Items.Remove(this.items_lbDocuments.SelectedItems[0]);
                this.btnApply.Enabled = true;
            }
            else
            {
                MessageBox.Show(GlobalResources.Language.GetString("s010521") + " ", GlobalResources.Language.GetString("s01012001"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void apply_Click(object sender, EventArgs e)
        {
            // Apply is disabled before the logon check, so after the early return OK does not try
            // to apply again.
            this.btnApply.Enabled = false;
            if (GlobalClass.Status != LogonStatus.LoggedOn)
            {
                MessageBox.Show(null, GlobalResources.Language.GetString("s01031107") + " ", GlobalResources.Language.GetString("s01032401"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // If the system id is not registered, nothing is stored or queued and no message is
            // shown.
            if (DataBox.RegisteredUsers.ContainsKey(this._systemId))
            {
                // Each read of the getter builds a new list; BotId is then set on that stored
                // instance, and the same instance is enqueued.
                DataBox.RegisteredUsers[this._systemId].BotFeedList = this.BotFeedList;
                DataBox.RegisteredUsers[this._systemId].BotFeedList.BotId = this._systemId;
                DataBox.PostData.BotFeeds.Enqueue(DataBox.RegisteredUsers[this._systemId].BotFeedList);
                DataBox.SetActivity(true);
            }
        }

        private void items_btnClear_Click(object sender, EventArgs e)
        {
            this.items_lbDocuments.Items.Clear();
            this.btnApply.Enabled = true;
        }

        private void items_lbDocuments_DoubleClick(object sender, EventArgs e)
        {
            // The edit handler ignores its arguments, so null is passed for both.
            this.btnEdit_Click(null, null);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // OK applies what was not applied yet.
            if (this.btnApply.Enabled)
                this.apply_Click(sender, e);
        }

        public BotFeedList BotFeedList
        {
            get
            {
                // Keys are each feed's Id, added in the order the list box shows them.
                BotFeedList list = new BotFeedList();
                foreach (BotFeed feed in this.items_lbDocuments.Items)
                {
                    list.Add(feed.Id, feed);
                }
                return list;
            }
        }
    }
}
