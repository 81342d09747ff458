/*
 * Opens the options window from the main window and from jpk_v3, and checks that saving reaches
 * both JPK.config and the caller's address label, that cancel leaves the file unchanged, and that
 * the end button hides the caller.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LORMERIA.Tests
{
    public class OpcjeTests
    {
        static string ConfigText()
        {
            return File.ReadAllText(Path.Combine(Ui.Dir, "JPK.config"));
        }

        [Fact]
        public void Options_saved_reach_the_config_file_and_the_main_window()
        {
            Ui.Config();
            using (JPK_main m = new JPK_main(new string[0]))
            {
                m.Show();
                Ui.Modal(() => Ui.Click(m, "bt_opc_Click"), w =>
                {
                    // Ui.Config wrote the demo NIP, so the window starts from it.
                    Assert.Equal("1111111111", Ui.Get<TextBox>(w, "tb_nip").Text);
                    Ui.Get<ComboBox>(w, "cb_xls").Text = "TAK";
                    Ui.Get<TextBox>(w, "tb_adr1").Text = "Nowa Firma";
                    Ui.Get<TextBox>(w, "tb_nip").Text = "9990001111";
                    Ui.Click(w, "bt_save_Click");
                    return true;
                });
                // The label joins the new adr1, the untouched demo adr2 and adr3, and the new NIP.
                Assert.Equal("Nowa Firma demo demo, NIP: 9990001111", Ui.Get<Label>(m, "lab_adr").Text);
                Assert.True(m.Visible);
            }
            string cfg = ConfigText();
            // The saved file holds the trimmed new values, including the combo box text.
            Assert.Contains("<add key=\"jpk_adr1\" value=\"Nowa Firma\" />", cfg);
            Assert.Contains("<add key=\"jpk_nip\" value=\"9990001111\" />", cfg);
            Assert.Contains("<add key=\"jpk_xls\" value=\"TAK\" />", cfg);
        }

        [Fact]
        public void Cancel_changes_nothing_and_the_end_button_closes_the_caller()
        {
            Ui.Config();
            using (jpk_v3 f = new jpk_v3("LORMERIA", "7.42"))
            {
                f.Show();
                // Read before the window opens, so any write made by cancel would show in the
                // comparison.
                string before = ConfigText();
                Ui.Modal(() => Ui.Call(f, "lb_opcje_LinkClicked", null, null), w =>
                {
                    Ui.Get<TextBox>(w, "tb_nip").Text = "123";
                    Ui.Click(w, "bt_cancel_Click");
                    return true;
                });
                Assert.Equal(before, ConfigText());
                Assert.True(f.Visible);
                Ui.Modal(() => Ui.Call(f, "lb_opcje_LinkClicked", null, null), w =>
                {
                    // Sets Tag to "C", after which the calling window is no longer visible.
                    Ui.Click(w, "bt_end_Click");
                    return true;
                });
                Assert.False(f.Visible);
            }
        }
    }
}
