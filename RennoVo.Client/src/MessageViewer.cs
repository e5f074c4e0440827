/*
 * Shows one offline message in a read-only form and lets the user reply by email or change the
 * message's status. Build must run before either status button is clicked, because it stores the
 * message in Tag and the click handlers cast Tag back for ChangeMessageStatus.
 */
using System;
using ZALVATRA.NativeApi;
using System.Windows.Forms;

namespace RennoVo
{
	public partial class MessageViewer : BaseForm
	{
		public MessageViewer()
		{
			InitializeComponent();
			// Pressing Enter triggers Close rather than a status change.
			AcceptButton = btClose;
		}

        public void Build(OfflineMessage _message)
        {
			tbComment.Text = _message.MailText;
			lbGroup.Text = _message.ColumnGroup;
			lbDate.Text = _message.Created.BaseTime.ToLongDateString() + " / " + _message.Created.BaseTime.ToShortTimeString();
            tbCompany.Text = _message.ColumnCompany;
			tbEmail.Text = _message.ColumnEmail;
			tbFullname.Text = _message.Creator.Fullname;
            Tag = _message;
            // Accept is offered for Open or InProgress messages, InProgress only for Open ones.
            btAccept.Enabled = _message.Status == TicketStatus.Open || _message.Status == TicketStatus.InProgress;
            btInProgress.Enabled = _message.Status == TicketStatus.Open;
        }

		private void OnBtEmailClick(object sender, EventArgs e)
		{
            string subject;
            // A configured subject of "%SUBJECT%" means the localized default subject is used
            // instead.
            if (GlobalClass.Config.OMRSubject == "%SUBJECT%")
                subject = GlobalResources.Language.GetString("YourMessage");
            else
                subject = GlobalClass.Config.OMRSubject;

            string body = GlobalClass.Config.OMRText.Replace("%QUOTE%", tbComment.Text).Replace("%NAME%",tbFullname.Text);
            SystemFunctions.PrepareEmail(tbEmail.Text, subject, body, GlobalClass.Config.EscapeMailto);
		}
		
		private void OnBtCloseClick(object sender, EventArgs e)
		{
			Close();
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			btClose.Focus();
		}
        private void OnBtAcceptClick(object sender, EventArgs e)
        {
            // A true result disables both buttons; a false result enables both, whatever their
            // earlier state.
            btAccept.Enabled = btInProgress.Enabled = !OfflineMessages.ChangeMessageStatus(new System.Collections.Generic.List<OfflineMessage>(new OfflineMessage[] { (OfflineMessage)Tag }), TicketStatus.Closed);
        }

        private void OnBtInProgressClick(object sender, EventArgs e)
        {
            btInProgress.Enabled = !OfflineMessages.ChangeMessageStatus(new System.Collections.Generic.List<OfflineMessage>(new OfflineMessage[] { (OfflineMessage)Tag }), TicketStatus.InProgress);
        }
	}
}
