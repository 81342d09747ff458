/*
 * Checks the main window's company label and version and that the licence window stores its answer
 * in the program's own settings.
 */
using System.Configuration;
using System.Windows.Forms;
using Xunit;

namespace LORMERIA.Tests
{
    public class StartTests
    {
        [Fact]
        public void Main_window_shows_company_from_config_and_version()
        {
            Ui.Config("jpk_adr1", "Firma", "jpk_adr2", "Sp. z o.o.", "jpk_adr3", "Kraków", "jpk_nip", "5260001246");
            using (JPK_main f = new JPK_main(new string[0]))
            {
                // adr1, adr2 and adr3 joined by spaces, then the NIP.
                Assert.Equal("Firma Sp. z o.o. Kraków, NIP: 5260001246", Ui.Get<Label>(f, "lab_adr").Text);
                Assert.Equal("v.7.42", Ui.Get<Label>(f, "lab_ver").Text);
            }
        }

        [Fact]
        public void Licence_ok_stores_the_refused_empty_answer_and_closes()
        {
            using (JPK_name f = new JPK_name("LORMERIA"))
            {
                f.Show();
                // The NIP is stored as typed, dashes kept, unlike jpk_nip in JPK.config.
                Ui.Get<TextBox>(f, "tb_nip").Text = "526-000-12-46";
                Ui.Get<TextBox>(f, "tb_pass").Text = "tajne";
                Ui.Click(f, "bt_ok_Click");
                Assert.False(f.Visible);
            }
            // Read from the program's own configuration, not from JPK.config; the licence lookup
            // answered every field empty.
            var cfg = ConfigurationManager.OpenExeConfiguration(Application.ExecutablePath).AppSettings.Settings;
            Assert.Equal("526-000-12-46", cfg["user_nip"].Value);
            foreach (string k in new[] { "user_info", "user_login", "user_pass", "user_enid", "user_logo" })
                Assert.Equal("", cfg[k].Value);
        }
    }
}
