namespace RennoVo.ProductManager
{
    using System;
    using System.Windows.Forms;

    public partial class UpdateFailure
    {
        /// <summary>
        /// Closes the window that hosts the panel; a panel not on a form is left as it is.
        /// </summary>
        private void _WarningPanelClose_Click(object sender, EventArgs e)
        {
            Form form = this.FindForm();
            if (form != null)
                form.Close();
        }
    }
}
