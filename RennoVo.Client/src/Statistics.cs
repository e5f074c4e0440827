using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// The statistics of the bottom panel, kept in their own database per server profile.
    /// </summary>
    public class Statistics : DatabaseControl
    {
        /// <summary>
        /// Opens the statistics' database; with _reload the shown figures are built anew.
        /// </summary>
        public void ApplyDataControl(bool _reload)
        {
            this.ApplyDataControl();
            if (_reload)
                this.Build(1);
        }
    }
}
