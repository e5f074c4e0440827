using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// Lists the placeholders a mail subject may hold.
    /// </summary>
    public class EmailSubjectPlaceholders : AdminDialog
    {
        public EmailSubjectPlaceholders()
        {
            AddField("%name%", new Label { Text = "visitor's name" });
            AddField("%email%", new Label { Text = "visitor's email" });
            AddField("%id%", new Label { Text = "ticket id" });
        }
    }
}
