/*
 * Windows Forms dialog holding a panel, three buttons, a rich text box and four labels, built by
 * InitializeComponent in the constructor.
 */
using System.ComponentModel;
using System.Windows.Forms;
namespace RennoVo.ProductManager
{
	public partial class LicenseAgreement : Form
	{
		private IContainer components;
		private Panel panel;
		private Button button1;
		private RichTextBox richTextBox;
		private Button button2;
		private Button button3;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		public LicenseAgreement()
		{
			InitializeComponent();
		}
		protected override void Dispose(bool disposing)
		{
			// Frees the component container only on explicit disposal and only when it exists.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
