/*
 * A fixed-size dialog that shows a caption and four trimmed text lines and, on Send, passes an
 * address, subject and body to SystemFunctions.PrepareEmail. The constructor seeds the caption,
 * subject, body and address. The Subject and Body setters can replace those values afterwards, and
 * Send reads whatever they hold at click time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace RennoVo
{
	public class SendMail : BaseForm
	{
        private string m_Body = string.Empty;
        private string m_Subject = string.Empty;
        private string m_Email;
        private Label lbTextLineB_2;
        private Label lbTextLineA_2;
        private Label lbTextLineB_1;
        private Label lbTextLineA_1;
        private Label lbText;
        private Button btSend;
        private Button btCancel;
        private GroupBox gbHint;
        private GroupBox gbInfos;
        private Container components = null;

        public SendMail(User _sender, User _receiver, string _text, string _subject, string _body)
		{
			InitializeComponent();
            lbText.Text = _text;
			m_Subject = _subject;
			m_Body = _body;
            // A receiver with a null or empty Email gets the localized "EnterEmail" string as the
            // address instead; a null receiver throws here.
            m_Email = string.IsNullOrEmpty(_receiver.Email) ? GlobalResources.Language.GetString("EnterEmail") : _receiver.Email;
		}

		/// <summary>
		/// Each setter trims its value, so passing null throws a NullReferenceException.
		/// </summary>
		public string TextFieldMailA1
		{
            set { lbTextLineA_1.Text = value.Trim(); }
		}

		public string TextFieldMailA2
		{
            set { lbTextLineA_2.Text = value.Trim(); }
		}

		public string TextFieldMailB1
		{
            set { lbTextLineB_1.Text = value.Trim(); }
		}

		public string TextFieldMailB2
		{
            set { lbTextLineB_2.Text = value.Trim(); }
		}

		public string Subject
		{
			set{m_Subject=value.Trim();}
		}

		public string Body
		{
			set{m_Body=value.Trim();}
		}

        private void btSend_Click(object sender, EventArgs e)
        {
            SystemFunctions.PrepareEmail(m_Email, m_Subject, m_Body, true);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only on an explicit dispose; base.Dispose runs
            // in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendMail));
            this.btCancel = new System.Windows.Forms.Button();
            this.btSend = new System.Windows.Forms.Button();
            this.lbTextLineA_1 = new System.Windows.Forms.Label();
            this.lbText = new System.Windows.Forms.Label();
            this.lbTextLineB_2 = new System.Windows.Forms.Label();
            this.lbTextLineA_2 = new System.Windows.Forms.Label();
            this.lbTextLineB_1 = new System.Windows.Forms.Label();
            this.gbHint = new System.Windows.Forms.GroupBox();
            this.gbInfos = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Name = "btCancel";
            // 
            // btSend
            // 
            resources.ApplyResources(this.btSend, "btSend");
            this.btSend.Name = "btSend";
            this.btSend.Click += new System.EventHandler(this.btSend_Click);
            // 
            // lbTextLineA_1
            // 
            this.lbTextLineA_1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lbTextLineA_1, "lbTextLineA_1");
            this.lbTextLineA_1.Name = "lbTextLineA_1";
            // 
            // lbText
            // 
            this.lbText.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lbText, "lbText");
            this.lbText.Name = "lbText";
            // 
            // lbTextLineB_2
            // 
            this.lbTextLineB_2.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lbTextLineB_2, "lbTextLineB_2");
            this.lbTextLineB_2.Name = "lbTextLineB_2";
            // 
            // lbTextLineA_2
            // 
            this.lbTextLineA_2.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lbTextLineA_2, "lbTextLineA_2");
            this.lbTextLineA_2.Name = "lbTextLineA_2";
            // 
            // lbTextLineB_1
            // 
            this.lbTextLineB_1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lbTextLineB_1, "lbTextLineB_1");
            this.lbTextLineB_1.Name = "lbTextLineB_1";
            // 
            // gbHint
            // 
            resources.ApplyResources(this.gbHint, "gbHint");
            this.gbHint.Name = "gbHint";
            this.gbHint.TabStop = false;
            // 
            // gbInfos
            // 
            resources.ApplyResources(this.gbInfos, "gbInfos");
            this.gbInfos.Name = "gbInfos";
            this.gbInfos.TabStop = false;
            // 
            // SendMail
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lbTextLineB_2);
            this.Controls.Add(this.lbTextLineA_2);
            this.Controls.Add(this.lbTextLineB_1);
            this.Controls.Add(this.lbTextLineA_1);
            this.Controls.Add(this.lbText);
            this.Controls.Add(this.btSend);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.gbHint);
            this.Controls.Add(this.gbInfos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SendMail";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ResumeLayout(false);
        }
        #endregion
	}
}
