/*
 * These tests cover the jpk_v3 window: reading JPK, KRL and PRO sources, merging two of them, and
 * the JPK_VAT and JPK_V7M files and workbooks it saves. Open fixes the period at June 2020, and
 * Load puts text on tab 1 or 2 with a chosen format. Selecting tab 3 then builds the results,
 * which are read from rt_p3 or from the plik_wynikowy7 field. Each test first sets the config
 * through Ui.Config, which affects the office code, the subject type, the output folder and
 * whether workbooks are written. The tests also check that parsing does not depend on the thread
 * culture, and that a failed save is reported as a problem.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace LORMERIA.Tests
{
    public class VatTests
    {
        static string Data(string name)
        {
            return File.ReadAllText(Path.Combine(Ui.Dir, "data", name));
        }

        /// <summary>Loads source text into tab 1 or 2 in the given format, as "Pobierz plik" does.</summary>
        static void Load(jpk_v3 f, int tab, string format, string text)
        {
            // The tab is chosen before the format and text are set, so the text is read as the
            // source for that tab.
            Ui.Get<TabControl>(f, "tab_plk").SelectedIndex = tab - 1;
            Ui.Get<ComboBox>(f, "cb_format").SelectedValue = format;
            Ui.Get<RichTextBox>(f, tab == 1 ? "rt_p1" : "rt_p2").Text = text;
        }

        static jpk_v3 Open()
        {
            jpk_v3 f = new jpk_v3("LORMERIA", "7.42");
            f.Show();
            // Fixing the start on 1 June 2020 gives the dates 20200601_20200630 in the saved file
            // names.
            Ui.Get<DateTimePicker>(f, "dtp_od").Value = new DateTime(2020, 6, 1);
            return f;
        }

        /// <summary>
        /// Each generated file declares the prefix "tns", so its namespace is taken from the
        /// document itself and is not hard-coded per variant.
        /// </summary>
        static XNamespace Tns(XDocument x) { return x.Root.GetNamespaceOfPrefix("tns"); }

        [Fact]
        public void Vat3_merges_jpk_and_krl_and_saves_both_files_and_workbooks()
        {
            Ui.Config("jpk_xls", "TAK");
            Ui.CleanOut();
            using (jpk_v3 f = Open())
            {
                Load(f, 1, "JPK", Data("jpk_zrodlo.xml"));
                Load(f, 2, "KRL", Data("krl.txt"));
                Ui.Get<TabControl>(f, "tab_plk").SelectedIndex = 2;
                Ui.Modal(() => Ui.Click(f, "bt_save_Click"));
                Ui.Modal(() => Ui.Click(f, "bt_save7_Click"));
            }
            XDocument v3 = XDocument.Load(Path.Combine(Ui.OutDir(), "JPK_VAT_PLN_1111111111_20200601_20200630.xml"));
            XNamespace t = Tns(v3);
            Assert.Equal("http://jpk.mf.gov.pl/wzor/2017/11/13/1113/", t.NamespaceName);
            // Three sales rows come from the JPK source and one from KRL. Output tax rises from
            // 339.03 to 393.03, so the KRL row adds 54.00.
            Assert.Equal(4, v3.Descendants(t + "SprzedazWiersz").Count());
            Assert.Equal("4", v3.Descendants(t + "LiczbaWierszySprzedazy").Single().Value);
            Assert.Equal("393.03", v3.Descendants(t + "PodatekNalezny").Single().Value);
            Assert.Equal("322.00", v3.Descendants(t + "PodatekNaliczony").Single().Value);
            Assert.Equal("1111111111", v3.Descendants(t + "NIP").Single().Value);

            XDocument v7 = XDocument.Load(Path.Combine(Ui.OutDir(), "JPK_V7M_PLN_1111111111_20200601_20200630.xml"));
            t = Tns(v7);
            Assert.Equal("http://crd.gov.pl/wzor/2020/05/08/9393/", t.NamespaceName);
            Assert.Equal("JPK_V7M (1)", v7.Descendants(t + "KodFormularza").Single().Attribute("kodSystemowy").Value);
            Assert.Equal("2020", v7.Descendants(t + "Rok").Single().Value);
            Assert.Equal("6", v7.Descendants(t + "Miesiac").Single().Value);
            Assert.Equal("1471", v7.Descendants(t + "KodUrzedu").Single().Value);
            Assert.Equal("393.03", v7.Descendants(t + "PodatekNalezny").Single().Value);
            // purchase boxes renumbered into the V7 layout, the foreign supplier keeps its country
            Assert.Equal(new[] { "K_42", "K_43", "K_40", "K_41" }, v7.Descendants(t + "ZakupWiersz").SelectMany(z => z.Elements()).Select(e => e.Name.LocalName).Where(n => n.StartsWith("K_")));
            Assert.Equal(new[] { "PL", "DE" }, v7.Descendants(t + "KodKrajuNadaniaTIN").Select(e => e.Value));

            foreach (string x in new[] { "JPK_VAT_sprzedaz_20200601_20200630.xlsx", "JPK_VAT_zakupy_20200601_20200630.xlsx" })
            {
                using (ZipArchive z = ZipFile.OpenRead(Path.Combine(Ui.OutDir(), x)))
                {
                    // An xlsx file is a zip archive. Text cells are stored in sharedStrings.xml,
                    // and numbers appear in sheet1.xml as <x:v> values.
                    string sheet = new StreamReader(z.GetEntry("xl/worksheets/sheet1.xml").Open()).ReadToEnd();
                    string shared = new StreamReader(z.GetEntry("xl/sharedStrings.xml").Open()).ReadToEnd();
                    Assert.Contains(x.Contains("sprzedaz") ? "NazwaKontrahenta" : "NazwaDostawcy", shared);
                    Assert.Contains(x.Contains("sprzedaz") ? "Klient K" : "Lieferant", shared);
                    Assert.Contains("<x:v>" + (x.Contains("sprzedaz") ? "1000" : "400") + "</x:v>", sheet);
                }
            }
        }

        [Fact]
        public void Pro_source_gives_rows_and_sums_and_keeps_the_exempt_amount()
        {
            Ui.Config();
            using (jpk_v3 f = Open())
            {
                Load(f, 1, "PRO", Data("pro.csv"));
                // The info box on tab 1 reports how many records were read from the PRO file.
                Assert.Contains("Ilość rekordów: 1", Ui.Get<RichTextBox>(f, "rt_i1").Text);
                Ui.Get<TabControl>(f, "tab_plk").SelectedIndex = 2;
                XDocument v3 = XDocument.Parse(Ui.Get<RichTextBox>(f, "rt_p3").Text);
                XNamespace t = Tns(v3);
                XElement w = v3.Descendants(t + "SprzedazWiersz").Single();
                Assert.Equal("FA/7/06", w.Element(t + "DowodSprzedazy").Value);
                Assert.Equal("5556667788", w.Element(t + "NrKontrahenta").Value);
                Assert.Equal("50.00", w.Element(t + "K_10").Value);
                // Both K_10 (50.00) and K_19 (100.00) stay on the row, while output tax is just
                // the 23.00.
                Assert.Equal("100.00", w.Element(t + "K_19").Value);
                Assert.Equal("23.00", v3.Descendants(t + "PodatekNalezny").Single().Value);
            }
        }

        [Fact]
        public void Natural_person_from_config_goes_into_the_v7_file()
        {
            // Pairs of key and value: subject type F, plus the first name, surname and date of
            // birth that the OsobaFizyczna block must carry.
            Ui.Config("jpk_podmiot", "F", "jpk_imie", "Jan", "jpk_nazwisko", "Kowalski", "jpk_data_ur", "1980-02-03");
            using (jpk_v3 f = Open())
            {
                Load(f, 1, "JPK", Data("jpk_zrodlo.xml"));
                Ui.Get<TabControl>(f, "tab_plk").SelectedIndex = 2;
                XDocument v7 = XDocument.Parse(Ui.Get<string>(f, "plik_wynikowy7"));
                XNamespace etd = v7.Root.GetNamespaceOfPrefix("etd");
                // The block itself is in the tns namespace, while its child fields use the etd
                // namespace declared in the same file.
                XElement os = v7.Descendants(Tns(v7) + "OsobaFizyczna").Single();
                Assert.Equal("Jan", os.Element(etd + "ImiePierwsze").Value);
                Assert.Equal("Kowalski", os.Element(etd + "Nazwisko").Value);
                Assert.Equal("1980-02-03", os.Element(etd + "DataUrodzenia").Value);
            }
        }

        [Fact]
        public void Sources_read_alike_under_a_dot_culture_empty_krl_rates_and_a_supplier_without_number()
        {
            Ui.Config();
            var pl = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // The clone is made writable so its date pattern can be changed. With a dot as the
                // decimal separator, the test checks that amounts still parse to 339.03.
                var en = (System.Globalization.CultureInfo)new System.Globalization.CultureInfo("en-US").Clone();
                en.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
                System.Threading.Thread.CurrentThread.CurrentCulture = en;
                using (jpk_v3 f = Open())
                {
                    Load(f, 1, "JPK", Data("jpk_zrodlo.xml"));
                    Ui.Get<TabControl>(f, "tab_plk").SelectedIndex = 2;
                    XDocument v3 = XDocument.Parse(Ui.Get<RichTextBox>(f, "rt_p3").Text);
                    Assert.Equal("339.03", v3.Descendants(Tns(v3) + "PodatekNalezny").Single().Value);
                }
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = pl; }

            using (jpk_v3 f = Open())
            {
                Load(f, 1, "JPK", Data("jpk_zrodlo.xml").Replace("<tns:NrDostawcy>1111111111</tns:NrDostawcy>", "<tns:NrDostawcy></tns:NrDostawcy>"));
                // A KRL line whose rate fields after the amounts are all empty. It must still
                // count as one record.
                Load(f, 2, "KRL", "FK/2;2020-06-11;2020-06-11;Klient L;Krótka 2;00-002;Warszawa;111-222-33-44;123.00;PLN;23;23.00;100.00;;;;;;;;;;;;");
                Assert.Contains("Ilość rekordów: 1", Ui.Get<RichTextBox>(f, "rt_i2").Text);
                Ui.Get<TabControl>(f, "tab_plk").SelectedIndex = 2;
                XDocument v7 = XDocument.Parse(Ui.Get<string>(f, "plik_wynikowy7"));
                // Unlike the full source, where the countries are PL and DE, the supplier whose
                // number was blanked gets no country element.
                Assert.Equal(new[] { "DE" }, v7.Descendants(Tns(v7) + "KodKrajuNadaniaTIN").Select(e => e.Value));
            }
        }

        [Fact]
        public void Save_into_a_folder_that_cannot_be_made_is_not_reported_as_saved()
        {
            Ui.CleanOut();
            string blocker = Path.Combine(Ui.OutDir(), "plik");
            // A file named "plik" takes the place of the folder, so the output path below it
            // cannot be created.
            File.WriteAllText(blocker, "");
            Ui.Config("jpk_folder_out", Path.Combine(blocker, "raporty"));
            using (jpk_v3 f = Open())
            {
                Load(f, 1, "JPK", Data("jpk_zrodlo.xml"));
                Ui.Get<TabControl>(f, "tab_plk").SelectedIndex = 2;
                // Collects the dialog texts shown by both save buttons.
                string[] seen = Ui.Modal(() => Ui.Click(f, "bt_save_Click")).Concat(Ui.Modal(() => Ui.Click(f, "bt_save7_Click"))).ToArray();
                // Without this check, Assert.All would pass on an empty list even if no message
                // had been shown.
                Assert.NotEmpty(seen);
                Assert.All(seen, t => Assert.StartsWith("Problem z zapisem...", t));
            }
        }
    }
}
