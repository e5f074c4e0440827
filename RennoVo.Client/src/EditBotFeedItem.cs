using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Web;
using RennoVo.Lib.Qrd;

namespace RennoVo
{
	/// <summary>
	/// Modal dialog for one bot feed entry. The caller reads the public properties after ShowDialog
	/// returns OK.
	/// </summary>
	public class EditBotFeedItem : BaseForm
    {
        #region INIT

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	    private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditBotFeedItem));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnInfo = new System.Windows.Forms.Button();
            this.tcContent = new System.Windows.Forms.TabControl();
            this.tpTags = new System.Windows.Forms.TabPage();
            this.lblExample = new System.Windows.Forms.Label();
            this.cbHowToFind = new System.Windows.Forms.ComboBox();
            this.lblHowToFind = new System.Windows.Forms.Label();
            this.lblInformation = new System.Windows.Forms.Label();
            this.tbTags = new System.Windows.Forms.TextBox();
            this.tpAnswer = new System.Windows.Forms.TabPage();
            this.rbUseResource = new System.Windows.Forms.RadioButton();
            this.rbUseTextAsAnswer = new System.Windows.Forms.RadioButton();
            this.gbAnswerText = new System.Windows.Forms.GroupBox();
            this.tbAnswer = new System.Windows.Forms.TextBox();
            this.gbResource = new System.Windows.Forms.GroupBox();
            this.cbNewWindow = new System.Windows.Forms.CheckBox();
            this.tbResource = new System.Windows.Forms.TextBox();
            this.lblResource = new System.Windows.Forms.Label();
            this.btnResource = new System.Windows.Forms.Button();
            this.tpLanguages = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.lbLanguages = new System.Windows.Forms.Label();
            this.tbLanguages = new System.Windows.Forms.TextBox();
            this.tcContent.SuspendLayout();
            this.tpTags.SuspendLayout();
            this.tpAnswer.SuspendLayout();
            this.gbAnswerText.SuspendLayout();
            this.gbResource.SuspendLayout();
            this.tpLanguages.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.OnBtnOk);
            // 
            // btnInfo
            // 
            resources.ApplyResources(this.btnInfo, "btnInfo");
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.UseVisualStyleBackColor = true;
            this.btnInfo.Click += new System.EventHandler(this.OnBtnInfo);
            // 
            // tcContent
            // 
            this.tcContent.Controls.Add(this.tpTags);
            this.tcContent.Controls.Add(this.tpAnswer);
            this.tcContent.Controls.Add(this.tpLanguages);
            resources.ApplyResources(this.tcContent, "tcContent");
            this.tcContent.Name = "tcContent";
            this.tcContent.SelectedIndex = 0;
            // 
            // tpTags
            // 
            this.tpTags.Controls.Add(this.lblExample);
            this.tpTags.Controls.Add(this.cbHowToFind);
            this.tpTags.Controls.Add(this.lblHowToFind);
            this.tpTags.Controls.Add(this.lblInformation);
            this.tpTags.Controls.Add(this.tbTags);
            resources.ApplyResources(this.tpTags, "tpTags");
            this.tpTags.Name = "tpTags";
            this.tpTags.UseVisualStyleBackColor = true;
            // 
            // lblExample
            // 
            resources.ApplyResources(this.lblExample, "lblExample");
            this.lblExample.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblExample.Name = "lblExample";
            // 
            // cbHowToFind
            // 
            this.cbHowToFind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHowToFind.FormattingEnabled = true;
            this.cbHowToFind.Items.AddRange(new object[] {
            resources.GetString("cbHowToFind.Items"),
            resources.GetString("cbHowToFind.Items1"),
            resources.GetString("cbHowToFind.Items2"),
            resources.GetString("cbHowToFind.Items3"),
            resources.GetString("cbHowToFind.Items4"),
            resources.GetString("cbHowToFind.Items5")});
            resources.ApplyResources(this.cbHowToFind, "cbHowToFind");
            this.cbHowToFind.Name = "cbHowToFind";
            this.cbHowToFind.SelectionChangeCommitted += new System.EventHandler(this.cbHowToFind_SelectionChangeCommitted);
            // 
            // lblHowToFind
            // 
            resources.ApplyResources(this.lblHowToFind, "lblHowToFind");
            this.lblHowToFind.Name = "lblHowToFind";
            // 
            // lblInformation
            // 
            resources.ApplyResources(this.lblInformation, "lblInformation");
            this.lblInformation.Name = "lblInformation";
            // 
            // tbTags
            // 
            resources.ApplyResources(this.tbTags, "tbTags");
            this.tbTags.Name = "tbTags";
            // 
            // tpAnswer
            // 
            this.tpAnswer.Controls.Add(this.rbUseResource);
            this.tpAnswer.Controls.Add(this.rbUseTextAsAnswer);
            this.tpAnswer.Controls.Add(this.gbAnswerText);
            this.tpAnswer.Controls.Add(this.gbResource);
            resources.ApplyResources(this.tpAnswer, "tpAnswer");
            this.tpAnswer.Name = "tpAnswer";
            this.tpAnswer.UseVisualStyleBackColor = true;
            // 
            // rbUseResource
            // 
            resources.ApplyResources(this.rbUseResource, "rbUseResource");
            this.rbUseResource.Name = "rbUseResource";
            this.rbUseResource.UseVisualStyleBackColor = true;
            this.rbUseResource.CheckedChanged += new System.EventHandler(this.OnUseResourceCheckedChanged);
            // 
            // rbUseTextAsAnswer
            // 
            resources.ApplyResources(this.rbUseTextAsAnswer, "rbUseTextAsAnswer");
            this.rbUseTextAsAnswer.Checked = true;
            this.rbUseTextAsAnswer.Name = "rbUseTextAsAnswer";
            this.rbUseTextAsAnswer.TabStop = true;
            this.rbUseTextAsAnswer.UseVisualStyleBackColor = true;
            // 
            // gbAnswerText
            // 
            this.gbAnswerText.Controls.Add(this.tbAnswer);
            resources.ApplyResources(this.gbAnswerText, "gbAnswerText");
            this.gbAnswerText.Name = "gbAnswerText";
            this.gbAnswerText.TabStop = false;
            // 
            // tbAnswer
            // 
            resources.ApplyResources(this.tbAnswer, "tbAnswer");
            this.tbAnswer.Name = "tbAnswer";
            // 
            // gbResource
            // 
            this.gbResource.Controls.Add(this.cbNewWindow);
            this.gbResource.Controls.Add(this.tbResource);
            this.gbResource.Controls.Add(this.lblResource);
            this.gbResource.Controls.Add(this.btnResource);
            resources.ApplyResources(this.gbResource, "gbResource");
            this.gbResource.Name = "gbResource";
            this.gbResource.TabStop = false;
            // 
            // cbNewWindow
            // 
            resources.ApplyResources(this.cbNewWindow, "cbNewWindow");
            this.cbNewWindow.Name = "cbNewWindow";
            this.cbNewWindow.UseVisualStyleBackColor = true;
            // 
            // tbResource
            // 
            resources.ApplyResources(this.tbResource, "tbResource");
            this.tbResource.Name = "tbResource";
            this.tbResource.ReadOnly = true;
            // 
            // lblResource
            // 
            resources.ApplyResources(this.lblResource, "lblResource");
            this.lblResource.Name = "lblResource";
            // 
            // btnResource
            // 
            resources.ApplyResources(this.btnResource, "btnResource");
            this.btnResource.Name = "btnResource";
            this.btnResource.UseVisualStyleBackColor = true;
            this.btnResource.Click += new System.EventHandler(this.OnBtnResource);
            // 
            // tpLanguages
            // 
            this.tpLanguages.Controls.Add(this.label1);
            this.tpLanguages.Controls.Add(this.lbLanguages);
            this.tpLanguages.Controls.Add(this.tbLanguages);
            resources.ApplyResources(this.tpLanguages, "tpLanguages");
            this.tpLanguages.Name = "tpLanguages";
            this.tpLanguages.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lbLanguages
            // 
            resources.ApplyResources(this.lbLanguages, "lbLanguages");
            this.lbLanguages.Name = "lbLanguages";
            // 
            // tbLanguages
            // 
            resources.ApplyResources(this.tbLanguages, "tbLanguages");
            this.tbLanguages.Name = "tbLanguages";
            // 
            // EditBotFeedItem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcContent);
            this.Controls.Add(this.btnInfo);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "EditBotFeedItem";
            this.tcContent.ResumeLayout(false);
            this.tpTags.ResumeLayout(false);
            this.tpTags.PerformLayout();
            this.tpAnswer.ResumeLayout(false);
            this.tpAnswer.PerformLayout();
            this.gbAnswerText.ResumeLayout(false);
            this.gbAnswerText.PerformLayout();
            this.gbResource.ResumeLayout(false);
            this.gbResource.PerformLayout();
            this.tpLanguages.ResumeLayout(false);
            this.tpLanguages.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnInfo;
        private System.Windows.Forms.TabControl tcContent;
        private System.Windows.Forms.TabPage tpTags;
        private System.Windows.Forms.Label lblExample;
        private System.Windows.Forms.ComboBox cbHowToFind;
        private System.Windows.Forms.Label lblHowToFind;
        private System.Windows.Forms.Label lblInformation;
        private System.Windows.Forms.TextBox tbTags;
        private System.Windows.Forms.TabPage tpAnswer;
        private System.Windows.Forms.RadioButton rbUseResource;
        private System.Windows.Forms.RadioButton rbUseTextAsAnswer;
        private System.Windows.Forms.GroupBox gbAnswerText;
        private System.Windows.Forms.TextBox tbAnswer;
        private System.Windows.Forms.GroupBox gbResource;
        private System.Windows.Forms.CheckBox cbNewWindow;
        private System.Windows.Forms.TextBox tbResource;
        private System.Windows.Forms.Label lblResource;
        private System.Windows.Forms.Button btnResource;
        private System.Windows.Forms.TabPage tpLanguages;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbLanguages;
        private System.Windows.Forms.TextBox tbLanguages;

        public string Tags
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Line breaks are removed with no separator, so "Hello" and "World" on two lines
                // become "helloworld".
                return tbTags.Text.ToLower().Replace(Environment.NewLine, string.Empty);
            }
		}

        public string ResourceId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Tag holds the resource id. OnBtnOk sets it to an empty string when the text
                // answer is chosen. When Tag was never set, the text holds the raw id.
                return tbResource.Tag != null ? tbResource.Tag.ToString() : tbResource.Text;
            }
		}

        public string AnswerText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tbAnswer.Text;
            }
        }

        public string Languages
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Leading and trailing whitespace is dropped. Inner spacing is kept.
                return tbLanguages.Text.Trim();
            }
        }

        public bool NewWindow
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return cbNewWindow.Checked;
            }
        }

        public BotFeedSearchType SearchType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // This is the reverse of the index mapping used in the constructor.
                return (BotFeedSearchType)cbHowToFind.SelectedIndex;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EditBotFeedItem(string _tags, string _resourcId, BotFeedSearchType _type, string _answerText, bool _newWindow, string _languages)
        {
            InitializeComponent();

            m_HowToFind = "BOT_SEARCH_";
            
            tbTags.Text = _tags;
            tbLanguages.Text = _languages;
            tbAnswer.Text = _answerText;
            cbNewWindow.Checked = _newWindow;

            if(!string.IsNullOrEmpty(_resourcId))
            {
                var item = GlobalClass.MainWindow.RightControl.Qrd.GetItemById(_resourcId);
                if(item != null)
                {
                    tbResource.Text = item.Title;
                    tbResource.Tag = item.Id;
                }
                else
                {
                    // The id no longer resolves to an item, so the raw id is shown and Tag is not
                    // set.
                    tbResource.Text = _resourcId;
                }
                // Setting Checked raises CheckedChanged, which enables the resource group and
                // disables the answer text group. The designer checks the text option by default.
                rbUseResource.Checked = true;
            }

            // The enum value is used directly as the list index. The combo holds six items, so the
            // BotFeedSearchType values must run from 0 to 5 in the same order as the items.
            cbHowToFind.SelectedIndex = (int) _type;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnBtnResource(object sender, EventArgs e)
        {
            // Only image, media, text and file items are offered. The selector is stored on
            // MainForm, so each click replaces the previous instance.
            MainForm.BotFeedQRDSelector = new QRDResourceSelector(new List<RennoVo.Lib.Qrd.QrdItemType>() { RennoVo.Lib.Qrd.QrdItemType.Image, RennoVo.Lib.Qrd.QrdItemType.Media, RennoVo.Lib.Qrd.QrdItemType.Text, RennoVo.Lib.Qrd.QrdItemType.File }, null, QRDResourceRequestorType.BotFeed, false, false);
            // Preselects the current resource so the selector opens on it.
            if(tbResource.Tag != null) MainForm.BotFeedQRDSelector.SelectItem(tbResource.Tag.ToString(), null);

            if(MainForm.BotFeedQRDSelector.ShowDialog(this) == DialogResult.OK)
            {
                tbResource.Tag = MainForm.BotFeedQRDSelector.SelectedItem.Id;
                tbResource.Text = MainForm.BotFeedQRDSelector.SelectedItem.Title;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnBtnOk(object sender, EventArgs e)
        {
            // The check looks at the displayed Text, not the Tag. An id that could not be resolved
            // still counts as filled in, because the constructor shows the raw id as the text.
            if (String.IsNullOrEmpty(tbResource.Text) && rbUseResource.Checked)
            {
                // Each message ends with a newline, and the title marks the input as incomplete.
                MessageBox.Show(null, GlobalResources.Language.GetString("MESSAGE_ENTER_RESOURCE") + Environment.NewLine, GlobalResources.Language.GetString("TITLE_INPUT_INCOMPLETE"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (rbUseResource.Checked)
            {
                // Clears the text so an entry answered by a resource carries no leftover answer
                // text. This runs after the resource check so that a refused OK leaves the typed
                // text in place.
                tbAnswer.Text = string.Empty;
            }
            if (String.IsNullOrEmpty(tbAnswer.Text) && rbUseTextAsAnswer.Checked)
            {
                MessageBox.Show(null, GlobalResources.Language.GetString("MESSAGE_ENTER_ANSWER_TEXT") + Environment.NewLine, GlobalResources.Language.GetString("TITLE_INPUT_INCOMPLETE"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (rbUseTextAsAnswer.Checked)
            {
                // The chained assignment sets Text to empty and Tag to that same empty string, so
                // ResourceId returns "" and carries no id left over from an earlier resource
                // choice.
                tbResource.Tag = tbResource.Text = string.Empty;
            }
            if (String.IsNullOrEmpty(tbTags.Text))
            {
                MessageBox.Show(null, GlobalResources.Language.GetString("MESSAGE_ENTER_TAGS") + Environment.NewLine, GlobalResources.Language.GetString("TITLE_INPUT_INCOMPLETE"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Setting DialogResult closes the modal form. Each early return above keeps the dialog
            // open for correction.
            DialogResult = DialogResult.OK;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnUseResourceCheckedChanged(object sender, EventArgs e)
        {
            // The two group boxes are always in opposite states, so only the chosen answer kind
            // can be edited.
            gbResource.Enabled = rbUseResource.Checked;
            gbAnswerText.Enabled = !rbUseResource.Checked;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnBtnInfo(object sender, EventArgs e)
        {
            SystemFunctions.OpenWebsite(Configuration.Faq + "using-bot-feeds");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void cbHowToFind_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }
    }
}
