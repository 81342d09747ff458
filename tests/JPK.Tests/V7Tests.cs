/*
 * These xUnit tests drive the jpk_v7 window the way a user would and check the JPK_V7 XML it
 * builds from one shared source file. Each test opens the form, sets the period, fills tab 1 with
 * source text and switches to tab 3, which is what produces the result string read back from the
 * form. Tests then parse that string, or the saved file, and check the namespace, form codes,
 * header data and declaration boxes that match the variant and period chosen. The last test starts
 * JPK_main from command-line arguments and takes the company data from a config file in the given
 * folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace LORMERIA.Tests
{
    public class V7Tests
    {
        /// <summary>
        /// Every test reads this same source, so its expected sums (three sales rows, 339.03 output
        /// tax, two purchase rows, 322.00 input tax) recur throughout.
        /// </summary>
        static string Source = File.ReadAllText(Path.Combine(Ui.Dir, "data", "jpk_zrodlo.xml"));

        static zmienne_jpk Firma()
        {
            // The NIP is given with hyphens; the tests expect "5260001246" in the output, so the
            // hyphens are stripped.
            return new zmienne_jpk { jpk_adr1 = "Firma V7", jpk_nip = "526-000-12-46", jpk_urzad = "0202", jpk_email = "v7@firma.pl", jpk_folder_out = Ui.OutDir(), jpk_podmiot = "P" };
        }

        /// <summary>The window as JPK_main opens it, the source on tab 1, the result on tab 3.</summary>
        static XDocument Generate(jpk_v7 f, string source)
        {
            // The form must be shown before tabs are switched. Writing the source while tab 1 is
            // selected and then selecting tab 3 is the sequence that fills plik_wynikowy7, so
            // setting the period must happen before this call.
            f.Show();
            Ui.Get<TabControl>(f, "tab_plk").SelectedIndex = 0;
            Ui.Get<RichTextBox>(f, "rt_p1").Text = source;
            Ui.Get<TabControl>(f, "tab_plk").SelectedIndex = 2;
            return XDocument.Parse(Ui.Get<string>(f, "plik_wynikowy7"));
        }

        static string V(XDocument x, string name)
        {
            // Matches on local name only, so callers need no namespace. Single throws when the
            // element is missing or repeated, which makes a stray duplicate fail the test.
            return x.Descendants().Single(e => e.Name.LocalName == name).Value;
        }

        static bool Has(XDocument x, string name)
        {
            return x.Descendants().Any(e => e.Name.LocalName == name);
        }

        [Fact]
        public void Monthly_2022_writes_v7m2_with_vat7_22_declaration_and_saves()
        {
            Ui.CleanOut();
            using (jpk_v7 f = new jpk_v7("LORMERIA", "7.42", "M", "", Firma(), "22"))
            {
                Ui.Get<DateTimePicker>(f, "dtp_od").Value = new DateTime(2022, 3, 1);
                XDocument x = Generate(f, Source);
                XNamespace t = "http://crd.gov.pl/wzor/2021/12/27/11148/";
                Assert.Equal(t, x.Root.Name.Namespace);
                XElement kod = x.Descendants(t + "KodFormularza").Single();
                Assert.Equal("JPK_V7M (2)", kod.Attribute("kodSystemowy").Value);
                Assert.Equal("1-0E", kod.Attribute("wersjaSchemy").Value);
                Assert.Equal("2", V(x, "WariantFormularza"));
                Assert.Equal("2022", V(x, "Rok"));
                Assert.Equal("3", V(x, "Miesiac"));
                Assert.Equal("0202", V(x, "KodUrzedu"));
                Assert.Equal("5260001246", V(x, "NIP"));
                Assert.Equal("Firma V7", V(x, "PelnaNazwa"));

                XElement dekl = x.Root.Element(t + "Deklaracja");
                // Checks that Deklaracja sits between Podmiot1 and Ewidencja in the root, not just
                // that it exists.
                Assert.Equal(new[] { "Naglowek", "Podmiot1", "Deklaracja", "Ewidencja" }, x.Root.Elements().Select(e => e.Name.LocalName));
                XElement kd = dekl.Descendants(t + "KodFormularzaDekl").Single();
                Assert.Equal("VAT-7", kd.Value);
                Assert.Equal("VAT-7 (22)", kd.Attribute("kodSystemowy").Value);
                Assert.Equal("1-0E", kd.Attribute("wersjaSchemy").Value);
                Assert.Equal("Z", kd.Attribute("rodzajZobowiazania").Value);
                Assert.Equal("22", V(x, "WariantFormularzaDekl"));
                Assert.Equal("1", V(x, "Pouczenia"));
                // Each box is flattened to "name=value", so one comparison checks which boxes
                // exist, their order and their values. The figures agree with each other: P_51 =
                // P_38 − P_48 = 339 − 322 = 17.
                string[] p = dekl.Element(t + "PozycjeSzczegolowe").Elements().Select(e => e.Name.LocalName + "=" + e.Value).ToArray();
                Assert.Equal(new[] { "P_10=200", "P_17=500", "P_18=40", "P_19=1300", "P_20=299", "P_37=2000", "P_38=339",
                    "P_40=1000", "P_41=230", "P_42=400", "P_43=92", "P_48=322", "P_51=17" }, p);

                Assert.Equal(3, x.Descendants(t + "SprzedazWiersz").Count());
                Assert.Equal("3", V(x, "LiczbaWierszySprzedazy"));
                // The ledger totals keep two decimals (339.03), while the declaration box P_38
                // holds the whole-number 339.
                Assert.Equal("339.03", V(x, "PodatekNalezny"));
                Assert.Equal("2", V(x, "LiczbaWierszyZakupow"));
                Assert.Equal("322.00", V(x, "PodatekNaliczony"));

                Ui.Modal(() => Ui.Click(f, "bt_save7_Click"));
            }
            // The name is built from the variant, currency, NIP and the month's first and last
            // day, 2022-03-01 to 2022-03-31.
            string saved = Path.Combine(Ui.OutDir(), "JPK_V7M_PLN_5260001246_20220301_20220331.xml");
            byte[] b = File.ReadAllBytes(saved);
            // A first byte of '<' means the file begins directly with the XML declaration and
            // carries no byte order mark.
            Assert.Equal((byte)'<', b[0]);
            Assert.Equal("VAT-7", V(XDocument.Load(saved), "KodFormularzaDekl"));
        }

        [Fact]
        public void Quarterly_2022_writes_v7k2_for_the_last_month_of_the_chosen_quarter()
        {
            using (jpk_v7 f = new jpk_v7("LORMERIA", "7.42", "K", "", Firma(), "22"))
            {
                ComboBox cb = Ui.Get<ComboBox>(f, "cb0_mies");
                cb.SelectedIndex = 2;
                string q = cb.SelectedValue.ToString();
                // The quarter value has the form "K<n>-<year>". For example, "K3-2022" gives last
                // = 3 × 3 = 9, Rok "2022" from Substring(3), a period from July through 30
                // September, and Miesiac 9.
                Assert.Matches("^K[1-4]-20[0-9][0-9]$", q);
                int last = Convert.ToInt32(q.Substring(1, 1)) * 3;
                XDocument x = Generate(f, Source);
                Assert.Equal("http://crd.gov.pl/wzor/2021/12/27/11149/", x.Root.Name.NamespaceName);
                Assert.Equal("JPK_V7K (2)", x.Descendants().Single(e => e.Name.LocalName == "KodFormularza").Attribute("kodSystemowy").Value);
                Assert.Equal(q.Substring(3), V(x, "Rok"));
                Assert.Equal(last.ToString(), V(x, "Miesiac"));
                Assert.Equal("VAT-7K", V(x, "KodFormularzaDekl"));
                Assert.Equal("VAT-7K (16)", x.Descendants().Single(e => e.Name.LocalName == "KodFormularzaDekl").Attribute("kodSystemowy").Value);
                Assert.Equal("16", V(x, "WariantFormularzaDekl"));
                DateTime od = Ui.Get<DateTimePicker>(f, "dtp_od").Value;
                Assert.Equal(last - 2, od.Month);
                Assert.Equal(new DateTime(od.Year, last, DateTime.DaysInMonth(od.Year, last)), Ui.Get<DateTimePicker>(f, "dtp_do").Value.Date);
            }
        }

        [Fact]
        public void Declaration_with_more_input_than_output_tax_shows_the_excess()
        {
            // Removes every sales row and the sales control block, so the source keeps only
            // purchases and the declaration has no output tax.
            string zakupy = Regex.Replace(Source, "<tns:SprzedazWiersz>.*?</tns:SprzedazWiersz>|<tns:SprzedazCtrl>.*?</tns:SprzedazCtrl>", "", RegexOptions.Singleline);
            using (jpk_v7 f = new jpk_v7("LORMERIA", "7.42", "M", "", Firma(), "21"))
            {
                XDocument x = Generate(f, zakupy);
                Assert.Equal("http://crd.gov.pl/wzor/2020/05/08/9393/", x.Root.Name.NamespaceName);
                Assert.Equal("VAT-7 (21)", x.Descendants().Single(e => e.Name.LocalName == "KodFormularzaDekl").Attribute("kodSystemowy").Value);
                // With no sales, P_38 and P_51 are 0, and the 322 of input tax shows up in P_48,
                // P_53 and P_62.
                Assert.Equal("0", V(x, "P_38"));
                Assert.Equal("322", V(x, "P_48"));
                Assert.Equal("0", V(x, "P_51"));
                Assert.Equal("322", V(x, "P_53"));
                Assert.Equal("322", V(x, "P_62"));
            }
        }

        [Fact]
        public void Command_line_ksh_dec_k21_opens_the_window_with_the_file_and_that_folders_company()
        {
            string folder = Path.Combine(Ui.Dir, "firma_ksh");
            Directory.CreateDirectory(folder);
            // The folder's own config sets the company name, NIP and tax office, and leaves
            // jpk_telefon with no value. The final assertions check that these fields come from
            // this file and that no Telefon element is written.
            File.WriteAllText(Path.Combine(folder, "JPK.config"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n  <appSettings>\n"
                + "    <add key=\"jpk_adr1\" value=\"Biuro KSH\" />\n    <add key=\"jpk_nip\" value=\"7770001112\" />\n    <add key=\"jpk_urzad\" value=\"3010\" />\n"
                + "    <add key=\"jpk_podmiot\" value=\"P\" />\n    <add key=\"jpk_telefon\" />\n    <add key=\"jpk_folder_out\" value=\"" + Ui.OutDir() + "\" />\n  </appSettings>\n</configuration>\n");
            string file = Path.Combine(folder, "zrodlo.xml");
            File.WriteAllText(file, Source);
            // Called after the config file is written so that it is the settings the main window
            // starts with.
            Ui.Config();
            string v7 = null;
            using (JPK_main m = new JPK_main(new[] { "KSH_DEC_K21", folder, file }))
            using (var stop = new System.Windows.Forms.Timer { Interval = 30000 })
            {
                // a start that never opens the window fails instead of waiting for ever
                stop.Tick += (s, e) => m.Close();
                stop.Start();
                // The callback runs for windows that open while the main dialog is modal. When the
                // jpk_v7 window appears, its result is copied and both windows are closed, which
                // ends ShowDialog.
                Ui.Modal(() => m.ShowDialog(), w =>
                {
                    if (w is jpk_v7)
                    {
                        v7 = Ui.Get<string>(w, "plik_wynikowy7");
                        w.Close();
                        m.Close();
                    }
                    return true;
                });
            }
            // Stays null if the jpk_v7 window never opened before the timer closed the main
            // window.
            Assert.NotNull(v7);
            XDocument x = XDocument.Parse(v7);
            // The KSH_DEC_K21 argument selects the 2020 quarterly layout with declaration variant
            // 15.
            Assert.Equal("http://crd.gov.pl/wzor/2020/05/08/9394/", x.Root.Name.NamespaceName);
            Assert.Equal("VAT-7K (15)", x.Descendants().Single(e => e.Name.LocalName == "KodFormularzaDekl").Attribute("kodSystemowy").Value);
            Assert.Equal("7770001112", V(x, "NIP"));
            Assert.Equal("Biuro KSH", V(x, "PelnaNazwa"));
            Assert.Equal("3010", V(x, "KodUrzedu"));
            Assert.Equal(3, x.Descendants().Count(e => e.Name.LocalName == "SprzedazWiersz"));
            Assert.DoesNotContain(x.Descendants(), e => e.Name.LocalName == "Telefon");
        }
    }
}
