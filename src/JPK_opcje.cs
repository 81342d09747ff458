/*
 * Copies each jpk_ setting of the given Configuration into its box when the window opens and, on
 * save, writes every box back and saves the file; cancel and Escape close without writing.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace LORMERIA
{
    /// <summary>
    /// Shows the company data and settings of JPK.config and saves them into the Configuration
    /// the caller handed in. Tag stays "0" unless "Zakończ program" sets "C", which closes the
    /// caller too.
    /// </summary>
    public partial class JPK_opcje : Form
    {
        private Configuration config;
        /// <summary>
        /// Parallel to pola: the key at index i belongs to the control at the same index, so both
        /// lists must keep the same order and length.
        /// </summary>
        private string[] klucze = { "jpk_adr1", "jpk_adr2", "jpk_adr3", "jpk_nip", "jpk_krs", "jpk_regon", "jpk_kodkraju", "jpk_urzad", "jpk_wojewodztwo", "jpk_powiat", "jpk_gmina", "jpk_ulica", "jpk_nrdomu", "jpk_nrlokalu", "jpk_miasto", "jpk_kod_pocz", "jpk_poczta", "jpk_email", "jpk_telefon", "jpk_pkd", "jpk_folder_out", "jpk_xls", "jpk_podmiot", "jpk_imie", "jpk_nazwisko", "jpk_data_ur" };
        private Control[] pola;

        public JPK_opcje(Configuration cfg)
        {
            InitializeComponent();
            config = cfg;
            this.Tag = "0";
            // Built after InitializeComponent, which creates these controls; the combo boxes take
            // their Text like the text boxes.
            pola = new Control[] { tb_adr1, tb_adr2, tb_adr3, tb_nip, tb_krs, tb_regon, tb_kodkraju, tb_urzad, tb_wojewodztwo, tb_powiat, tb_gmina, tb_ulica, tb_nrdomu, tb_nrlokalu, tb_miasto, tb_kod_pocz, tb_poczta, tb_email, tb_telefon, tb_pkd, tb_folder_out, cb_xls, cb_podmiot, tb_imie, tb_nazwisko, tb_data_ur };
            for (int i = 0; i < klucze.Length; i++)
            {
                KeyValueConfigurationElement el = config.AppSettings.Settings[klucze[i]];
                // A key absent from the file shows as an empty box.
                pola[i].Text = (el == null ? "" : el.Value);
            }
        }

        private void bt_save_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < klucze.Length; i++)
            {
                // Removing first leaves the key with just the trimmed new value, and adds keys the
                // file lacked.
                config.AppSettings.Settings.Remove(klucze[i]);
                config.AppSettings.Settings.Add(klucze[i], pola[i].Text.Trim());
            }
            config.Save();
            this.Close();
        }

        private void bt_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bt_end_Click(object sender, EventArgs e)
        {
            this.Tag = "C";
            this.Close();
        }

        private void JPK_opcje_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27) this.Close();
        }
    }
}
