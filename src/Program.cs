using System;
using System.Configuration;
using System.Windows.Forms;

namespace LORMERIA
{
    static class Program
    {
        /// <summary>
        /// On the first start, while the program's own settings hold no user_nip, the licence
        /// window asks for it; then the main window runs with the command-line arguments.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Configuration cfg = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
            if (cfg.AppSettings.Settings["user_nip"] == null)
            {
                JPK_name fn = new JPK_name("LORMERIA");
                fn.ShowDialog();
            }
            Application.Run(new JPK_main(args));
        }
    }
}
