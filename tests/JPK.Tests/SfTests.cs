/*
 * Drives the financial statement window jpk_sf: fills amount boxes, saves, reads the written XML
 * and loads it back into a fresh window, for both schema variants. Box finds a line's amount box
 * by its code, Generate writes a sample statement, and Load reads a file back answering Yes to its
 * question. Further cases cover the previous-year load into column B, the small-entity variant,
 * and saves that must fail.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace LORMERIA.Tests
{
    public class SfTests
    {
        /// <summary>
        /// Later pairs overwrite the demo values and these defaults, since Ui.Config assigns them
        /// in order; the output folder is then emptied so each test starts with no earlier
        /// statements.
        /// </summary>
        static void SfConfig(params string[] more)
        {
            Ui.Config(new[] { "jpk_nip", "526-000-12-46", "jpk_krs", "0000123456", "jpk_pkd", "62.01.Z", "jpk_adr1", "Spółka SF", "jpk_miasto", "Kraków" }.Concat(more).ToArray());
            Ui.CleanOut();
        }

        /// <summary>The amount box of a statement line, found by its code in a section list.</summary>
        static TextBox Box(jpk_sf f, string list, string code, char col = 'A')
        {
            // Each item of the list carries akt_poz, whose kolumna is the line code such as
            // "A,I,1"; an unknown code throws, naming it.
            foreach (object l in Ui.Get<IList>(f, list))
            {
                object poz = Ui.Get<object>(l, "akt_poz");
                if (Ui.Get<string>(poz, "kolumna") == code) return Ui.Get<TextBox>(l, "tb_kwota_" + col);
            }
            throw new ArgumentException(code);
        }

        /// <summary>Answers Yes to the question that a load asks.</summary>
        static bool Yes(Form w)
        {
            // Matches by DialogResult or by the caption; a window with neither returns false, so
            // Modal closes it.
            Button b = w.Controls.OfType<Button>().FirstOrDefault(x => x.DialogResult == DialogResult.Yes || x.Text == "Yes");
            if (b == null) return false;
            b.PerformClick();
            return true;
        }

        static string Generate(bool nowe)
        {
            using (jpk_sf f = new jpk_sf("LORMERIA", "7.42", nowe))
            {
                f.Show();
                // Column A gets 1000 and column B 800 for the same asset line.
                Box(f, "aktywa", "A,I,1").Text = "1000";
                Box(f, "aktywa", "A,I,1", 'B').Text = "800";
                // 750 plus 250 make the liabilities side total the same 1000 as assets.
                Box(f, "pasywa", "A,I").Text = "750";
                Box(f, "pasywa", "B,III,2,B").Text = "250";
                // The test later expects G to stay 100, so the 77 of the sub-line is not added on
                // top.
                Box(f, "rzis", "G,I,B").Text = "100";
                Box(f, "rzis", "G,I,B,1").Text = "77";
                Ui.Get<CheckBox>(f, "ch_okres").Checked = true;
                Ui.Get<DateTimePicker>(f, "dtp_okres_od").Value = new DateTime(2025, 1, 1);
                Ui.Get<DateTimePicker>(f, "dtp_okres_do").Value = new DateTime(2025, 1, 1);
                Ui.Get<RichTextBox>(f, "rt_okres").Text = "do dnia likwidacji";
                // The attachment is stored as Base64 of this text and is read back as a written
                // file below.
                Ui.Get<RichTextBox>(f, "tb_zal1").Text = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("%PDF zalacznik"));
                Ui.Get<TextBox>(f, "tb_naz1").Text = "zalacznik_1.pdf";
                Ui.Get<RichTextBox>(f, "rt_inf_dod1").Text = "Informacja dodatkowa";
                // Modal closes whatever message the save shows.
                Ui.Modal(() => Ui.Click(f, "bt_spf_Click"));
                return Ui.Get<string>(f, "akt_plk");
            }
        }

        /// <summary>Loads a written statement as "wczytaj zapisany plik" does, answering Yes.</summary>
        static jpk_sf Load(bool nowe, string file, string mode = "", string zakr = "", jpk_sf f = null)
        {
            if (f == null) { f = new jpk_sf("LORMERIA", "7.42", nowe); f.Show(); }
            Ui.Set(f, "akt_plk", file);
            Ui.Modal(() => Ui.Call(f, "xml_convert", true, mode, zakr), Yes);
            return f;
        }

        static string Kwota(XDocument d, string element, string kwota = "KwotaA")
        {
            return d.Descendants().Single(e => e.Name.LocalName == element).Elements().First(e => e.Name.LocalName == kwota).Value;
        }

        /// <summary>
        /// nowe selects the schema: true gives the 2025 namespace, false the 2018 one.
        /// </summary>
        [Theory]
        [InlineData(true, "2025/01/01/JednostkaInnaWZlotych")]
        [InlineData(false, "2018/07/09/JednostkaInnaWZlotych")]
        public void Statement_is_generated_with_amounts_and_sums_and_reads_back(bool nowe, string schema)
        {
            SfConfig();
            string file = Generate(nowe);
            // The name uses the NIP without dashes, while SfConfig wrote it with them.
            Assert.Equal(Path.Combine(Ui.OutDir(), "SFJINZ_5260001246_20250101_20251231.xml"), file);
            XDocument d = XDocument.Load(file);
            Assert.EndsWith(schema, d.Root.GetNamespaceOfPrefix("tns").NamespaceName);
            // The file writes amounts with a dot and two decimals; the reloaded boxes below show a
            // comma.
            Assert.Equal("1000.00", Kwota(d, "Aktywa_A_I_1"));
            Assert.Equal("800.00", Kwota(d, "Aktywa_A_I_1", "KwotaB"));
            Assert.Equal("1000.00", Kwota(d, "Aktywa"));
            Assert.Equal("250.00", Kwota(d, "Pasywa_B_III_2_B"));
            Assert.Equal("1000.00", Kwota(d, "Pasywa"));
            Assert.Equal("77.00", Kwota(d, "G_I_B_1"));
            Assert.Equal("100.00", Kwota(d, "G"));

            using (jpk_sf f = Load(nowe, file))
            {
                Assert.Equal("1000,00", Box(f, "aktywa", "A,I,1").Text);
                Assert.Equal("800,00", Box(f, "aktywa", "A,I,1", 'B').Text);
                Assert.Equal("250,00", Box(f, "pasywa", "B,III,2,B").Text);
                Assert.Equal("77,00", Box(f, "rzis", "G,I,B,1").Text);
                Assert.Equal("do dnia likwidacji", Ui.Get<RichTextBox>(f, "rt_okres").Text);
                Assert.Equal("0000123456", Ui.Get<string>(f, "jpk_krs"));

                // the attachment listed on the result tab is written out when clicked
                LinkLabel zal = Ui.Get<Panel>(f, "pn_zals").Controls.OfType<LinkLabel>().Single();
                // Deleted first, so an old copy cannot make the assertion pass.
                string written = Path.Combine(Path.GetTempPath(), "temp_cv", "temps", "zalacznik_1.pdf");
                if (File.Exists(written)) File.Delete(written);
                Ui.Modal(() => Ui.Call(f, "lb_zshow_LinkClicked", zal, null));
                Assert.Equal("%PDF zalacznik", File.ReadAllText(written));
            }
            // By the end the NIP in JPK.config has lost its dashes.
            Assert.Contains("<add key=\"jpk_nip\" value=\"5260001246\" />", File.ReadAllText(Path.Combine(Ui.Dir, "JPK.config")));
        }

        [Fact]
        public void Last_year_balance_goes_to_column_B_and_a_full_load_after_it_fills_column_A()
        {
            SfConfig();
            string file = Generate(true);
            using (jpk_sf f = new jpk_sf("LORMERIA", "7.42", true))
            {
                f.Show();
                Ui.Get<DateTimePicker>(f, "dtp_rap_od").Value = new DateTime(2026, 1, 1);
                Ui.Get<DateTimePicker>(f, "dtp_rap_do").Value = new DateTime(2026, 12, 31);
                // For a 2026 report the link searches the 2025 statements, shown by the pattern in
                // the message it raises.
                string[] seen = Ui.Modal(() => Ui.Call(f, "lb_lastB_LinkClicked", null, null));
                Assert.Contains(seen, t => t.Contains("SFJINZ_5260001246_2025????_2025????*.xml"));

                // Mode "LAST" with zakr "B" puts the file's column A into column B and leaves
                // column A at 0; the plain load after it fills both columns as written.
                Load(true, file, "LAST", "B", f);
                Assert.Equal("1000,00", Box(f, "aktywa", "A,I,1", 'B').Text);
                Assert.Equal("0", Box(f, "aktywa", "A,I,1").Text);
                Load(true, file, "", "", f);
                Assert.Equal("1000,00", Box(f, "aktywa", "A,I,1").Text);
                Assert.Equal("800,00", Box(f, "aktywa", "A,I,1", 'B').Text);
            }
        }

        [Fact]
        public void Small_entity_statement_keeps_its_additional_information_and_counts_goods_sales_in_revenue()
        {
            SfConfig();
            string file;
            using (jpk_sf f = new jpk_sf("LORMERIA", "7.42", true))
            {
                f.Show();
                // rbr_2 selects the variant whose additional information lands in
                // DodatkoweInformacjeIObjasnieniaJednostkaMala.
                Ui.Get<RadioButton>(f, "rbr_2").Checked = true;
                // The A,IV box alone makes the revenue total A equal 100.
                Box(f, "rzis", "A,IV").Text = "100";
                // Written as the first child of P_ID_1, 5.00.
                Ui.Get<TextBox>(f, "tb_pid1BA").Text = "5";
                Ui.Get<RichTextBox>(f, "rt_inf_dod1").Text = "Informacja mała";
                Ui.Modal(() => Ui.Click(f, "bt_spf_Click"));
                file = Ui.Get<string>(f, "akt_plk");
            }
            XDocument d = XDocument.Load(file);
            Assert.Equal("100.00", Kwota(d, "A"));
            XElement dod = d.Descendants().Single(e => e.Name.LocalName == "DodatkoweInformacjeIObjasnieniaJednostkaMala");
            Assert.Equal("5.00", dod.Descendants().Single(e => e.Name.LocalName == "P_ID_1").Elements().First().Value);
            using (jpk_sf f = Load(true, file))
            {
                Assert.Equal("Informacja mała", Ui.Get<RichTextBox>(f, "rt_inf_dod1").Text);
                Assert.Equal("5,00", Ui.Get<TextBox>(f, "tb_pid1BA").Text);
            }
        }

        [Fact]
        public void Statement_with_a_bad_tax_amount_or_an_unwritable_folder_is_not_reported_as_saved()
        {
            // A plain file named plik makes the folder under it impossible to create; it is
            // written after SfConfig because that empties the output folder.
            string blocker = Path.Combine(Ui.OutDir(), "plik");
            SfConfig("jpk_folder_out", Path.Combine(blocker, "raporty"));
            File.WriteAllText(blocker, "");
            using (jpk_sf f = new jpk_sf("LORMERIA", "7.42", true))
            {
                f.Show();
                // Not a number, so saving stops with a message whose title starts with P_ID_2.
                Ui.Get<TextBox>(f, "tb_pid2BA").Text = "12,5x";
                Assert.Contains(Ui.Modal(() => Ui.Click(f, "bt_spf_Click")), t => t.StartsWith("P_ID_2"));
                Ui.Get<TextBox>(f, "tb_pid2BA").Text = "";

                // Both the full save and the assets section save report the failed write, and no
                // file name is kept.
                string[] seen = Ui.Modal(() => Ui.Click(f, "bt_spf_Click"))
                    .Concat(Ui.Modal(() => Ui.Call(f, "aktywa_plk", "AKTYWA", Ui.Get<object>(f, "aktywa")))).ToArray();
                Assert.NotEmpty(seen);
                Assert.All(seen, t => Assert.StartsWith("Problem z zapisem...", t));
                Assert.Equal("", Ui.Get<string>(f, "akt_plk"));
            }
        }
    }
}
