using System;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// The start of the operator client.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ApplicationBaseClass.SetConfigFolder();
            GlobalClass.Config = new ClientConfiguration(GlobalClass.ConfigFile);
            ApplicationBaseClass.LoadServerProfiles();
            MainForm mainForm = new MainForm();
            GlobalClass.MainWindow = mainForm;
            Application.Run(mainForm);
        }
    }
}
