/*
 * Builds a modal error dialog from an exception plus optional extra text, writes the same text to
 * the log and sets the process exit code to 201. The constructor fills the read-only details box.
 * The user can then post that text to a report server, close the dialog, or toggle the details
 * area. Close and the window's closing handler both call Application.Exit. Because
 * Application.Exit closes this form and so runs the closing handler again, that handler checks the
 * close reason so it does not start the exit a second time.
 */
using System.Windows.Forms;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Resources;
using System.Text;
using System.Runtime.CompilerServices;

namespace RennoVo
{
    public class ErrorForm : Form
    {
        /// <summary>
        /// Created in InitializeComponent and released in Dispose only when disposing is true.
        /// </summary>
        private IContainer components;
        private PictureBox pbLogo;
        private Button btSend;
        private Button btClose;
        private Button btRetry;
        private TextBox lbMain;
        private GroupBox gbError;
        private RichTextBox tbError;
        private LinkLabel llSwitch;
        private GroupBox gbHeader;
        private Label lbPoweredBy;
        private RichTextBox tbBackground;
        /// <summary>
        /// Supplies the localized main line and the send result messages, and is also handed to
        /// Helper.SwitchLayout.
        /// </summary>
        private ResourceManager m_ResMan;
        private static int FORM_HEIGHT_EXPANDED;
        private static int FORM_HEIGHT_COLLAPSED;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorForm(Exception _exception, ResourceManager _resMan, string _addition)
        {
            this.InitializeComponent();
            this.m_ResMan = _resMan;
            // With a null exception both boxes stay empty, nothing is logged and the exit code is
            // left as it was.
            if (_exception != null)
            {
                StringBuilder stringBuilder = new StringBuilder();
                try
                {
                    // The exit code is set before any text is built, so even if building the
                    // message fails the process still reports 201; callers that set their own code
                    // earlier are overwritten here.
                    Environment.ExitCode = 201;
                    // Exception.ToString gives the type, message, inner exceptions and stack
                    // trace, so the details box carries the whole chain.
                    stringBuilder.Append(_exception.ToString());
                    if (_addition != null)
                    {
                        stringBuilder.Append("\r\n" + _addition);
                    }
                    // The logo switches only when the running process name matches, compared
                    // without regard to case or culture.
                    if (Process.GetCurrentProcess().ProcessName.Equals("maildaemon", StringComparison.InvariantCultureIgnoreCase))
                    {
                        this.pbLogo.Image = (Image)Properties.Resources.ResourceManager.GetObject("MailDaemonLogo");
                    }
                }
                catch (OutOfMemoryException)
                {
                }
                catch (Exception e)
                {
                    // A failure while gathering details is added to the shown text rather than
                    // thrown, so the dialog never fails to appear because of its own diagnostics.
                    stringBuilder.Append("\r\n" + e);
                }
                // Set after the try block, so the main line appears even when gathering the
                // details failed or ran out of memory.
                this.lbMain.Text = this.m_ResMan.GetString("ProtocolErrorMain");
                this.tbError.Text = stringBuilder.ToString();
                // The same text shown in the box is written to the log, framed by blank lines and
                // a dotted separator so entries stay apart.
                Helper.WriteLog(string.Concat(new string[]
                {
                    "ERROR",
                    Environment.NewLine,
                    Environment.NewLine,
                    stringBuilder.ToString(),
                    Environment.NewLine,
                    Environment.NewLine,
                    ". . . .",
                    Environment.NewLine
                }));
            }
        }

        /// <summary>
        /// Heights used when the details area is toggled; 401 shows the error group, 188 hides it.
        /// </summary>
        static ErrorForm()
        {
            ErrorForm.FORM_HEIGHT_EXPANDED = 401;
            ErrorForm.FORM_HEIGHT_COLLAPSED = 188;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions are fixed pixels at 6x13 font scaling. The client height of 401 equals
        /// FORM_HEIGHT_EXPANDED, so the form opens with the error group shown. FormClosing is wired
        /// to btCloseApplication_Click, so every way of closing the window ends in that handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ErrorForm));
            this.btRetry = new Button();
            this.pbLogo = new PictureBox();
            this.btSend = new Button();
            this.btClose = new Button();
            this.lbMain = new TextBox();
            this.gbError = new GroupBox();
            this.tbError = new RichTextBox();
            this.llSwitch = new LinkLabel();
            this.gbHeader = new GroupBox();
            this.lbPoweredBy = new Label();
            this.tbBackground = new RichTextBox();
            ((ISupportInitialize)this.pbLogo).BeginInit();
            this.gbError.SuspendLayout();
            this.gbHeader.SuspendLayout();
            base.SuspendLayout();
            this.btRetry.DialogResult = DialogResult.No;
            this.btRetry.Location = new Point(321, 160);
            this.btRetry.Name = "btRetry";
            this.btRetry.Size = new Size(110, 22);
            this.btRetry.TabIndex = 55;
            this.btRetry.Text = "Retry";
            this.pbLogo.BackColor = Color.Transparent;
            this.pbLogo.Image = (Image)Properties.Resources.ResourceManager.GetObject("ProductLogo");
            this.pbLogo.Location = new Point(4, 6);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new Size(147, 75);
            this.pbLogo.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbLogo.TabIndex = 53;
            this.pbLogo.TabStop = false;
            this.btSend.Location = new Point(431, 160);
            this.btSend.Name = "btSend";
            this.btSend.Size = new Size(130, 22);
            this.btSend.TabIndex = 47;
            this.btSend.Text = "Send & Close";
            this.btSend.Click += this.btSend_Click;
            this.btClose.Location = new Point(190, 378);
            this.btClose.Name = "btClose";
            this.btClose.Size = new Size(130, 22);
            this.btClose.TabIndex = 54;
            this.btClose.Text = "Close";
            this.btClose.Click += this.btClose_Click;
            this.lbMain.Location = new Point(8, 112);
            this.lbMain.Multiline = true;
            this.lbMain.Name = "lbMain";
            this.lbMain.Size = new Size(553, 32);
            this.lbMain.TabIndex = 56;
            this.gbError.BackColor = Color.Transparent;
            this.gbError.Controls.Add(this.btRetry);
            this.gbError.Controls.Add(this.btSend);
            this.gbError.Controls.Add(this.tbError);
            this.gbError.Location = new Point(5, 209);
            this.gbError.Name = "gbError";
            this.gbError.Size = new Size(560, 192);
            this.gbError.TabIndex = 58;
            this.gbError.TabStop = false;
            this.tbError.Location = new Point(7, 16);
            this.tbError.Name = "tbError";
            this.tbError.ReadOnly = true;
            this.tbError.Size = new Size(546, 134);
            this.tbError.TabIndex = 48;
            this.tbError.Text = "";
            this.llSwitch.AutoSize = true;
            this.llSwitch.Location = new Point(7, 383);
            this.llSwitch.Name = "llSwitch";
            this.llSwitch.Size = new Size(24, 13);
            this.llSwitch.TabIndex = 60;
            this.llSwitch.TabStop = true;
            this.llSwitch.Text = "           ";
            this.llSwitch.LinkClicked += this.llSwitch_LinkClicked;
            this.gbHeader.BackColor = Color.White;
            this.gbHeader.Controls.Add(this.lbPoweredBy);
            this.gbHeader.Controls.Add(this.pbLogo);
            this.gbHeader.Location = new Point(0, 0);
            this.gbHeader.Name = "gbHeader";
            this.gbHeader.Size = new Size(571, 100);
            this.gbHeader.TabIndex = 61;
            this.gbHeader.TabStop = false;
            this.lbPoweredBy.AutoSize = true;
            this.lbPoweredBy.Location = new Point(3, 88);
            this.lbPoweredBy.Name = "lbPoweredBy";
            this.lbPoweredBy.Size = new Size(122, 13);
            this.lbPoweredBy.TabIndex = 54;
            this.lbPoweredBy.Text = "Powered by RennoVo.example";
            this.tbBackground.Location = new Point(0, 129);
            this.tbBackground.Name = "tbBackground";
            this.tbBackground.ReadOnly = true;
            this.tbBackground.Size = new Size(571, 100);
            this.tbBackground.TabStop = false;
            this.tbBackground.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(575, 401);
            base.Controls.Add(this.lbMain);
            base.Controls.Add(this.btClose);
            base.Controls.Add(this.tbBackground);
            base.Controls.Add(this.gbHeader);
            base.Controls.Add(this.llSwitch);
            base.Controls.Add(this.gbError);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.Name = "ErrorForm";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "RennoVo - Error encountered";
            base.FormClosing += this.btCloseApplication_Click;
            ((ISupportInitialize)this.pbLogo).EndInit();
            this.gbError.ResumeLayout(false);
            this.gbHeader.ResumeLayout(false);
            this.gbHeader.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Only reveals the Retry button. Because that button's DialogResult is No, clicking it
        /// closes the modal form and so runs btCloseApplication_Click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildError()
        {
            this.btRetry.Visible = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btCloseApplication_Click(object sender, EventArgs e)
        {
            // Closed by Application.Exit, which this handler and the buttons call: the caller
            // ends the process once all windows are closed (under Mono a second call here recursed).
            FormClosingEventArgs closing = e as FormClosingEventArgs;
            if (closing != null && closing.CloseReason == CloseReason.ApplicationExitCall)
                return;
            // Closing by the title bar, Alt+F4 or Retry reaches this point. The process then ends
            // with 0xc9, which is 201, the same code the constructor set.
            base.DialogResult = DialogResult.Cancel;
            Application.Exit();
            // Environment.Exit runs after Application.Exit so the process stops even if message
            // loops or foreground threads would keep it alive.
            Environment.Exit(0xc9);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btAddition_Click(object sender, EventArgs e)
        {
            this.BuildError();
        }

        /// <summary>
        /// Sends the error's text to the maker's report service; the reply goes to
        /// webConnection_UploadValuesCompleted.
        /// </summary>
        private void btSend_Click(object sender, EventArgs e)
        {
            // Disabled so another click cannot start a second upload while this one runs; the
            // completion handler enables it again.
            this.btSend.Enabled = false;
            WebClient webConnection = new WebClient();
            webConnection.UploadValuesCompleted += this.webConnection_UploadValuesCompleted;
            NameValueCollection values = new NameValueCollection();
            values.Add("error", this.tbError.Text);
            // UploadValuesAsync returns at once and the form stays usable. The outcome, including
            // cancellation and network errors, arrives in webConnection_UploadValuesCompleted.
            webConnection.UploadValuesAsync(new Uri(Configuration.ErrorReportServer), "POST", values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void webConnection_UploadValuesCompleted(object sender, UploadValuesCompletedEventArgs e)
        {
            // The send is over: after a failure it can be tried again.
            this.btSend.Enabled = true;
            // Cancellation and transport errors show the same failure message as a nonzero reply
            // code.
            if (e.Cancelled || e.Error != null)
            {
                MessageBox.Show(this.m_ResMan.GetString("ErrorSendInformationText"), this.m_ResMan.GetString("ErrorSendInformationCaption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // Only the first byte of the server reply is read; zero means success, any other
                // value is treated as a failed send.
                int replyCode = e.Result[0];
                if (replyCode == 0)
                {
                    MessageBox.Show(this.m_ResMan.GetString("ErrorSendInformationSuccessText"), this.m_ResMan.GetString("ErrorSendInformationSuccessCaption"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Application.Exit closes this form with reason ApplicationExitCall, so the
                    // closing handler returns early. Environment.Exit is never called on this
                    // path, and the process keeps the exit code set by the constructor.
                    base.DialogResult = DialogResult.OK;
                    Application.Exit();
                }
                else
                {
                    MessageBox.Show(this.m_ResMan.GetString("ErrorSendInformationText"), this.m_ResMan.GetString("ErrorSendInformationCaption"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btClose_Click(object sender, EventArgs e)
        {
            // Unlike the closing handler, this leaves DialogResult as No. Application.Exit then
            // closes the form, whose closing handler returns early, and Environment.Exit ends the
            // process.
            base.DialogResult = DialogResult.No;
            Application.Exit();
            Environment.Exit(0xc9);
        }

        /// <summary>
        /// pbLogo and llSwitch are passed by reference, so SwitchLayout may replace either field
        /// and not only change its properties; both colour arguments are white.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void llSwitch_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The layout is toggled around the Close button position, switching between the
            // expanded and collapsed heights.
            Helper.SwitchLayout(ref this.pbLogo, this.btClose.Location, this.btClose.Height, this.btClose.Width, ErrorForm.FORM_HEIGHT_EXPANDED, ErrorForm.FORM_HEIGHT_COLLAPSED, this.m_ResMan, ref this.llSwitch, false, Color.White, Color.White);
        }
    }
}
