using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// Picks which of a server's licences to deactivate; the key comes back in Tag.
    /// </summary>
    public class DeactivateLicenseSelect : AdminDialog
    {
        public DeactivateLicenseSelect(PHPServerConfiguration _configuration)
        {
            ComboBox keys = AddField("Licence", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            foreach (string key in _configuration.Licenses.Keys)
                keys.Items.Add(key);
            Tag = string.Empty;
            keys.SelectedIndexChanged += (s, e) => Tag = keys.SelectedItem.ToString();
        }
    }
}
