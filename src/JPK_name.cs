/*
 * Windows Forms dialog that gathers a NIP and password, asks the licence server for licence data
 * tied to this machine's processor ID, and writes the answer into the executable's appSettings.
 * The processor ID is read when the form is built; the OK handler normalises the inputs, calls the
 * server, rewrites six settings, saves and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Management;
namespace LORMERIA
{
    public partial class JPK_name : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox ch_plik;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lab_wait;
        private System.Windows.Forms.Button bt_ok;
        private System.Windows.Forms.Button bt_end;
        private System.Windows.Forms.TextBox tb_pass;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_nip;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private string prog_name = "";
        private string sp_10 = "";
        /// <summary>
        /// Queried through WMI once, when the form is constructed, and reused on every OK click.
        /// </summary>
        private string strProcessorId = JPK_proc.getManagementInfo("Win32_Processor", "ProcessorId");

        public JPK_name(string prgn)
        {
            InitializeComponent();
            prog_name = prgn;
            // Builds ten spaces, used to pad the NIP to a fixed width.
            for (int i = 1; i <= 10; i++) sp_10 += " ";
            tb_nip.Text = "000-00-00-000";
            this.Tag = "0";
        }
        private void bt_end_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bt_ok_Click(object sender, EventArgs e)
        {
            bt_ok.Visible = false;
            lab_wait.Text = "pobieram informację licencyjną - czekaj...";
            lab_wait.Visible = true;
            // Forces the wait text to paint now, since the server call below blocks the UI thread.
            lab_wait.Refresh();

            string sb_nip = tb_nip.Text.Trim();
            string nip = "";
            // Keeps only digits, so "123-45-67-890" becomes "1234567890".
            for (int i = 0; i < sb_nip.Length; i++) nip += ("0123456789".Contains(sb_nip.Substring(i, 1)) ? sb_nip.Substring(i, 1) : "");
            // Pads or cuts to exactly ten characters: "123" gains seven trailing spaces, and a
            // twelfth digit is dropped.
            nip = (nip + sp_10).Substring(0, 10);
            string passs = tb_pass.Text.Trim().ToUpper();
            string[] dane = new string[] { "", "", "", "", "", "" };

            dane = dane_z_pliku(strProcessorId, nip, passs);

            // Needs at least six entries in the server's order, or indexing throws.
            string user_info = dane[0].Trim();
            string user_nip = dane[1].Trim();
            string user_login = dane[2].Trim();
            string user_pass = dane[3].Trim();
            string user_enid = dane[4].Trim();
            string user_logo = dane[5].Trim();

            var configFile = System.Configuration.ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath);
            // Removing before adding makes each key hold only the new value instead of gaining a
            // second one.
            configFile.AppSettings.Settings.Remove("user_info");
            configFile.AppSettings.Settings.Remove("user_nip");
            configFile.AppSettings.Settings.Remove("user_login");
            configFile.AppSettings.Settings.Remove("user_pass");
            configFile.AppSettings.Settings.Remove("user_enid");
            configFile.AppSettings.Settings.Remove("user_logo");
            configFile.AppSettings.Settings.Add("user_info", user_info);
            // Stores the NIP as typed, not the server's user_nip.
            configFile.AppSettings.Settings.Add("user_nip", sb_nip);
            configFile.AppSettings.Settings.Add("user_login", user_login);
            configFile.AppSettings.Settings.Add("user_pass", user_pass);
            configFile.AppSettings.Settings.Add("user_enid", user_enid);
            configFile.AppSettings.Settings.Add("user_logo", user_logo);
            configFile.Save();
            // Closes only after the save succeeds.
            this.Close();
        }

        /// <summary>
        /// The six licence fields (info, nip, login, pass, enid, logo) for this processor, NIP and
        /// password, as the licence server answers them.
        /// </summary>
        private string[] dane_z_pliku(string processorId, string nip, string pass)
        {
            return licencja_serwer.pobierz(processorId, nip, pass);
        }
    }
    
}
