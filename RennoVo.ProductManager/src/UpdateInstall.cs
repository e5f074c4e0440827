/*
 * A user control that tells the current Windows user that an update is ready and lets them start
 * its installation. The host calls SetApplicationName to fill the labels and details text with the
 * product name. A click on the install label locks the control and raises OnInstallClicked, which
 * is how the host learns it should begin installing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security.Principal;
using System.Windows.Forms;

namespace RennoVo.ProductManager
{
    public partial class UpdateInstall : UserControl
    {
        private IContainer components;
        private Label greetingLabel;
        private Label hintLabel;
        private Label introLabel;
        private Label sourceLabel;
        private TextBox detailsTextBox;
        private Label headerLabel;
        private Label installLabel;
        private LinkLabel sourceLinkLabel;

        public event MethodInvoker OnInstallClicked;

        public UpdateInstall()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The label is greyed, disabled and the hint hidden before the event is raised, so the
        /// install action cannot be clicked twice; with no subscriber the click only changes the
        /// look.
        /// </summary>
        private void InstallLabelClick(object sender, EventArgs e)
        {
            this.installLabel.ForeColor = Color.Gray;
            this.installLabel.Enabled = false;
            this.hintLabel.Visible = false;
            if (this.OnInstallClicked == null)
                return;
            this.OnInstallClicked();
        }

        public void SetApplicationName(string _name)
        {
            // Uses the part of the account name after the first backslash, so a "DOMAIN\name"
            // identity is greeted by name only.
            this.greetingLabel.Text = "Hi " + WindowsIdentity.GetCurrent().Name.Split('\\')[1] + ",";
            // The product name is joined into fixed English wording; the introLabel text ends in a
            // colon because the source link shown beside it completes the sentence.
            this.introLabel.Text = "a recent update for " + _name + " is available and ready for download from:";
            this.detailsTextBox.Text = "The update of " + _name + " requires to uninstall your current version, persisting data and settings will be stored, before automatically installing the new version.\r\n\r\nSince you are recommended to update your product now, it is required to have Administrator Rights. As soon as the update service starts please authorize or enter the credentials of a user account with Administrator Permissions. The update will then proceed automatically.\r\n\r\nPlease restart your program manually after the update. If you run into any errors or if you need assistence do not hesitate to contact us.\r\n\r\nThank you very much.\r\nRennoVo GmbH";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
    }
}
