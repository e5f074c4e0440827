using System;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// The start of the server administration: the wizard on the route the first argument names
    /// (a WizardRoute), by default the one that sets up a new server. The wizard runs as a dialog:
    /// its close button (DialogResult.Cancel) ends it, as its own Close does.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ApplicationBaseClass.SetConfigFolder();
            // the logons kept with the logon page's check box (serverlogons.csv)
            GlobalClass.BuildConfig(false, false, true);
            new AdminWizard(args.Length > 0 ? (WizardRoute)Enum.Parse(typeof(WizardRoute), args[0]) : WizardRoute.CreateNewServer).ShowDialog();
        }
    }
}
