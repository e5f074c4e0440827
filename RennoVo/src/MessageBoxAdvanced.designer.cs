using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace RennoVo
{
    public class MessageBoxAdvanced : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.CheckBox cbCheckBox;
        private System.Windows.Forms.Label lbHint;
        private System.Windows.Forms.PictureBox pbMain;
        private System.Windows.Forms.PictureBox btYes;
        private System.Windows.Forms.PictureBox btNo;

        public MessageBoxAdvanced(string _mainText, string _checkText, string _title, MessageBoxAdvancedType _type)
        {
            
        }

        public bool Checked
        {
            get
            {
                return true;
            }
        }

        private void btOk_Click(object sender, EventArgs e)
        {

        }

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
