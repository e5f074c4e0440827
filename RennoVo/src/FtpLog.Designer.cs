namespace RennoVo
{
    partial class FtpLog
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ListView lvMain;
        private System.Windows.Forms.ColumnHeader chMain;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            
        }
    }
}
