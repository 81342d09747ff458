/*
 * Runs a form that loads up to two VAT register files into tabs 1 and 2, merges them on tab 3, and
 * writes the merge both as JPK_VAT (3) XML and as a JPK_V7 document. Loading a file only sets the
 * tab's text box. Its TextChanged event calls ref_tab, as do tab, radio and format changes.
 * ref_tab clears that tab's DataTables and parses the text again with read_xml, read_krl or
 * read_pro, and show_tab sums the result into the k_ boxes on the right. Selecting tab 3 merges
 * the tables of tabs 1 and 2, fills the header and subject from the JPK.config settings, and lets
 * gen_JPK build both XML texts. The save buttons write those texts to the configured folder, but
 * only while the shared field nr_pliku says tab 3 was the last one refreshed.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Configuration;
using System.Reflection;
using System.Xml;

namespace LORMERIA
{
    public partial class jpk_v3 : Form
    {
        public DataRow rek_par = null;

        private string prog_name = "";
        protected string prog_wer = "";
        private DataTable tab_par = new DataTable();
        private DataTable tab_firms = new DataTable();
        private ToolTip _toolTip = new ToolTip();

        private bool czy_close = false;

        /// <summary>
        /// Sales box names in column order. Index i here matches pola_spr[i] in the constructor,
        /// and show_tab relies on that to add column i into text box i. The same names are the
        /// decimal k_ columns of every sales table.
        /// </summary>
        private string[] pola_tabs = { "k_10", "k_11", "k_12", "k_13", "k_14", "k_15", "k_16", "k_17", "k_18", "k_19", 
                                        "k_20", "k_21", "k_22", "k_23", "k_24", "k_25", "k_26", "k_27", "k_28", "k_29", 
                                        "k_30", "k_31", "k_32", "k_33", "k_34", "k_35", "k_36", "k_37", "k_38", "k_39" };

        /// <summary>
        /// Sales boxes that hold output VAT. gen_JPK adds these to the PodatekNalezny total, and
        /// sends every other box of a row to the net total instead.
        /// </summary>
        private string[] pola_tabsvp = {"k_16","k_18","k_20","k_24","k_26","k_28","k_30","k_33","k_35","k_36","k_37"};
        /// <summary>
        /// Sales boxes that gen_JPK subtracts from the VAT total. show_tab negates tb_38 and tb_39
        /// by name to match.
        /// </summary>
        private string[] pola_tabsvm = {"k_38", "k_39"};


        /// <summary>
        /// Text boxes for pola_tabs in the same order, built in the constructor. show_tab keeps
        /// each column's running total in them as formatted text.
        /// </summary>
        private TextBox[] pola_spr;
        /// <summary>
        /// The VAT boxes among pola_spr. They are painted yellow, and show_tab adds their texts
        /// into tb_s_vat.
        /// </summary>
        private TextBox[] pola_sprv;

        private string[] pola_zeros = {"K_15,K_16", "K_17,K_18", "K_19,K_20", "K_23,K_24", "K_25,K_26", "K_27,K_28", "K_29,K_30", "K_32,K_33", "K_34,K_35"};

        /// <summary>
        /// Purchase box names. They are also the decimal k_ columns of the purchase tables, in the
        /// same order as pola_zak.
        /// </summary>
        private string[] pola_tabz = { "k_43", "k_44", "k_45", "k_46", "k_47", "k_48", "k_49", "k_50" };

        /// <summary>
        /// Purchase boxes holding input VAT, which gen_JPK sums into PodatekNaliczony. The other
        /// two, k_43 and k_45, go to the net total.
        /// </summary>
        private string[] pola_tabzvp = { "k_44", "k_46", "k_47", "k_48", "k_49", "k_50" };

        private string[] pola_zeroz = {             "K_43,K_44", "K_45,K_46"};

        /// <summary>
        /// Purchase text boxes matching pola_tabz index by index.
        /// </summary>
        private TextBox[] pola_zak;

        /// <summary>
        /// The VAT boxes among pola_zak. show_tab adds their texts into tb_z_vat.
        /// </summary>
        private TextBox[] pola_zakv;

        /// <summary>
        /// JPK_VAT (3) text from the last gen_JPK run. bt_save writes it unchanged.
        /// </summary>
        private string plik_wynikowy = "";
        /// <summary>
        /// JPK_V7 text from the last gen_JPK run. bt_save7 writes it unchanged.
        /// </summary>
        protected string plik_wynikowy7 = "";
        /// <summary>
        /// The tab last handled: 1 or 2 for the source files, 3 for the merged result, 0 for none.
        /// The parsers use it to pick the info box they write to. read_xml uses it to decide
        /// whether to move the date pickers, and both save buttons require it to be 3.
        /// </summary>
        private int nr_pliku = 0;

        /// <summary>
        /// The period that gen_JPK copies from the header row. The save buttons put it into the
        /// file names as yyyyMMdd.
        /// </summary>
        private DateTime data_od = DateTime.MinValue;
        private DateTime data_do = DateTime.MinValue;

        /// <summary>
        /// Opened by init from JPK.config next to the executable. get_cfg reads it and adds missing
        /// keys, and the options dialog receives the same object.
        /// </summary>
        protected Configuration config;

        // The JPK_V7 header that gen_JPK writes: namespace, kodSystemowy, wersjaSchemy and
        // WariantFormularza; JPK_V7M (1) here, the variants set their own.
        protected string v7_ns = "http://crd.gov.pl/wzor/2020/05/08/9393/";
        protected string v7_kod = "JPK_V7M (1)";
        protected string v7_wersja = "1-2E";
        protected string v7_wariant = "1";
        /// <summary>
        /// Four rows of {quarter number, year}, built by init from the current month.
        /// </summary>
        protected int[,] kwar;

        /// <summary>
        /// Index 0 is the prompt row; indexes 1 to 12 are month names, looked up by month number in
        /// init.
        /// </summary>
        string[] mss = {"Wybierz miesiąc", "Styczeń", "Luty", "Marzec", "Kwiecień", "Maj", 
                        "Czerwiec", "Lipiec", "Sierpień", "Wrzesień", "Październik", "Listopad", "Grudzień" };

        public string state = "START";
        private MenuStrip menuMain = new MenuStrip();
        public string spec_start = "";


        /// <summary>
        /// Takes the program name and the version text. The version shows in the status line and is
        /// written into NazwaSystemu of both XML outputs.
        /// </summary>
        public jpk_v3( string prg, string wer )
        {
            prog_name = prg;
            prog_wer = wer;

            this.Opacity = 50;
            // The box arrays below can only be filled after this call has created the controls.
            InitializeComponent();
            this.Opacity = 100;

            // The order must follow pola_tabs, tb_10 to tb_39, one box per column, because
            // show_tab pairs them by index.
            pola_spr = new TextBox[] {tb_10, tb_11, tb_12, tb_13, tb_14, tb_15, tb_16, tb_17, tb_18, tb_19,
                                        tb_20, tb_21, tb_22, tb_23, tb_24, tb_25, tb_26, tb_27, tb_28, tb_29,
                                        tb_30, tb_31, tb_32, tb_33, tb_34, tb_35, tb_36, tb_37, tb_38, tb_39};

            // tb_38 and tb_39 are listed here as well, so they are painted yellow and show_tab
            // subtracts them from the sales VAT sum.
            pola_sprv = new TextBox[] { tb_16, tb_18, tb_20, tb_24, tb_26, tb_28, tb_30, tb_33, tb_35, tb_36, tb_37, tb_38, tb_39 };

            pola_zak = new TextBox[] { tb_43, tb_44, tb_45, tb_46, tb_47, tb_48, tb_49, tb_50 };

            pola_zakv = new TextBox[] { tb_44, tb_46, tb_47, tb_48, tb_49, tb_50 };

            for (int i = 0; i < pola_sprv.Length; i++)
            {
                pola_sprv[i].BackColor = Color.Yellow;
            }

            for (int i = 0; i < pola_zakv.Length; i++)
            {
                pola_zakv[i].BackColor = Color.Yellow;
            }

            // Sales table schema: four text columns, two date columns, then one decimal column per
            // pola_tabs name.
            tab_xml3s.Columns.Add("NrKontrahenta", typeof(string));
            tab_xml3s.Columns.Add("NazwaKontrahenta", typeof(string));
            tab_xml3s.Columns.Add("AdresKontrahenta", typeof(string));
            tab_xml3s.Columns.Add("DowodSprzedazy", typeof(string));
            tab_xml3s.Columns.Add("DataWystawienia", typeof(DateTime));
            tab_xml3s.Columns.Add("DataSprzedazy", typeof(DateTime));
            for (int i = 0; i < pola_tabs.Length; i++)
            {
                tab_xml3s.Columns.Add(pola_tabs[i], typeof(decimal));
            }
            // Clone copies the columns without the rows. The tables for tabs 1, 2 and 3 therefore
            // share one schema, which the Merge calls in ref_tab need so rows can be appended
            // column for column.
            tab_xml1s = tab_xml3s.Clone();
            tab_xml2s = tab_xml3s.Clone();

            // Purchase schema, built the same way: supplier text columns, purchase and receipt
            // dates, then one decimal column per pola_tabz name.
            tab_xml3z.Columns.Add("NrDostawcy", typeof(string));
            tab_xml3z.Columns.Add("NazwaDostawcy", typeof(string));
            tab_xml3z.Columns.Add("AdresDostawcy", typeof(string));
            tab_xml3z.Columns.Add("DowodZakupu", typeof(string));
            tab_xml3z.Columns.Add("DataZakupu", typeof(DateTime));
			tab_xml3z.Columns.Add("DataWplywu", typeof(DateTime));
			for (int i = 0; i < pola_tabz.Length; i++)
            {
                tab_xml3z.Columns.Add(pola_tabz[i], typeof(decimal));
            }
            tab_xml1z = tab_xml3z.Clone();
            tab_xml2z = tab_xml3z.Clone();

            // Header schema. read_xml adds one row per Naglowek element, and ref_tab creates a row
            // when none exists.
            tab_head3.Columns.Add("KodFormularza", typeof(string));
            tab_head3.Columns.Add("WariantFormularza", typeof(string));
            tab_head3.Columns.Add("CelZlozenia", typeof(string));
            tab_head3.Columns.Add("DataWytworzeniaJPK", typeof(DateTime));
            tab_head3.Columns.Add("DataOd", typeof(DateTime));
            tab_head3.Columns.Add("DataDo", typeof(DateTime));
            tab_head3.Columns.Add("DomyslnyKodWaluty", typeof(string));
            tab_head3.Columns.Add("KodUrzedu", typeof(string));
            tab_head1 = tab_head3.Clone();
            tab_head2 = tab_head3.Clone();
            
			// Subject schema. On tab 3, ref_tab overwrites row 0 from the settings, and gen_JPK
			// reads it for both outputs.
			tab_podm3.Columns.Add("NIP", typeof(string));
            tab_podm3.Columns.Add("KRS", typeof(string));
            tab_podm3.Columns.Add("PelnaNazwa", typeof(string));
            tab_podm3.Columns.Add("REGON", typeof(string));
            tab_podm3.Columns.Add("KodKraju", typeof(string));
            tab_podm3.Columns.Add("Wojewodztwo", typeof(string));
            tab_podm3.Columns.Add("Powiat", typeof(string));
            tab_podm3.Columns.Add("Gmina", typeof(string));
            tab_podm3.Columns.Add("Ulica", typeof(string));
            tab_podm3.Columns.Add("NrDomu", typeof(string));
            tab_podm3.Columns.Add("NrLokalu", typeof(string));
            tab_podm3.Columns.Add("Miejscowosc", typeof(string));
            tab_podm3.Columns.Add("KodPocztowy", typeof(string));
            tab_podm3.Columns.Add("Poczta", typeof(string));
            tab_podm3.Columns.Add("PKD", typeof(string));
            tab_podm3.Columns.Add("Email", typeof(string));
            tab_podm3.Columns.Add("Telefon", typeof(string));
            tab_podm3.Columns.Add("Podmiot", typeof(string));
            tab_podm3.Columns.Add("ImiePierwsze", typeof(string));
	        tab_podm3.Columns.Add("Nazwisko", typeof(string));
	        tab_podm3.Columns.Add("DataUrodzenia", typeof(string));

	        tab_podm0 = tab_podm3.Clone();
            tab_podm1 = tab_podm3.Clone();
            tab_podm2 = tab_podm3.Clone();

            // Starts on the first day of last month. Setting the value fires dtp_od_ValueChanged,
            // which moves dtp_do to that month's last day and sets the year label. In January,
            // AddMonths(-1) crosses into December of the previous year.
            dtp_od.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(-1);
            rt_p3.ContextMenu = new ContextMenu();

            // Must come after the table schemas exist: init binds the combo boxes, and that
            // binding can raise events that reach ref_tab.
            init();
        }

        private void jpk_v3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is on, so Escape (char 27) pressed in any control closes the form.
            if (e.KeyChar == 27) this.Close();
        }

        private void cb0_mies_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Values are "MM-YYYY" from init's month table, or "Kq-YYYY" for a quarter. Anything
            // that is not 7 characters long is ignored.
            string w = cb0_mies.SelectedValue.ToString();
            if (w.Length != 7) return;
            DateTime dtp_od0 = DateTime.MinValue;
            DateTime dtp_do0 = DateTime.MaxValue;
            int dd1 = 0;
            int dd2 = 0;
            // Quarter: the digit after K picks the first and last month. For example, "K3-YYYY"
            // gives 1 July to 30 September of that year. Any digit other than 2, 3 or 4 falls back
            // to months 1 to 3.
            if (w.Substring(0, 1) == "K")
            {
                dd1 = Convert.ToInt16(w.Substring(1, 1));
                dd2 = Convert.ToInt16(w.Substring(3, 4));
                int d1 = 1; int d2 = 3;
                if (dd1 == 2) { d1 = 4; d2 = 6; }
                if (dd1 == 3) { d1 = 7; d2 = 9; }
                if (dd1 == 4) { d1 = 10; d2 = 12; }
                dtp_od0 = new DateTime(dd2, d1, 1);
                dtp_do0 = new DateTime(dd2, d2, DateTime.DaysInMonth(dd2, d2));
            }
            else
            {
                // Month: "05-YYYY" gives 1 May to 31 May. "00", the prompt row, returns without
                // touching the pickers.
                dd1 = Convert.ToInt16(w.Substring(0, 2));
                if (dd1 > 0)
                {
                    dd2 = Convert.ToInt16(w.Substring(3, 4));
                    dtp_od0 = new DateTime(dd2, dd1, 1);
                    dtp_do0 = new DateTime(dd2, dd1, DateTime.DaysInMonth(dd2, dd1));
                }
                else return;
            }
            // dtp_od is set first because its ValueChanged handler resets dtp_do to the end of
            // that month. Setting dtp_do afterwards keeps a quarter's final month as the end.
            dtp_od.Value = dtp_od0.Date;
            dtp_do.Value = dtp_do0.Date;
        }

        private void init()
        {

            // The mapped configuration points at JPK.config beside the executable rather than at
            // the program's own config file.
            string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string path_conf = Path.Combine(exePath, "JPK.config");
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            map.ExeConfigFilename = path_conf;
            config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);

            // Needs config, which was opened just above. It fills the jpk_ fields and the labels
            // before the combo boxes are bound.
            get_cfg();

            // Source formats for cb_format. The value (JPK, KRL or PRO) sets the file filter in
            // get_file and picks the parser in ref_tab.
            DataTable tf = new DataTable();
            tf.Columns.Add("format", typeof(string));
            tf.Columns.Add("opis", typeof(string));
            
            DataRow rf = tf.NewRow();
            rf["format"] = "JPK";
            rf["opis"] = "JPK - format JPK_VAT";
            tf.Rows.Add(rf);

            rf = tf.NewRow();
            rf["format"] = "KRL";
            rf["opis"] = "KRL - format KRL";
            tf.Rows.Add(rf);

            rf = tf.NewRow();
            rf["format"] = "PRO";
            rf["opis"] = "PRO - format PRO";
            tf.Rows.Add(rf);

            cb_format.DataSource = tf;
            cb_format.DisplayMember = "opis";
            cb_format.ValueMember = "format";
            // Index 0 makes JPK the starting format.
            cb_format.SelectedIndex = 0;

            int mm = DateTime.Now.Month;
            int yy = DateTime.Now.Year;
            kwar = new int[,] { { 1, yy }, { 2, yy }, { 3, yy }, { 4, yy } };
            // These checks run from the highest threshold down, so the last matching one wins. For
            // example, with mm = 5 the quarters become Q3 and Q4 of last year and Q1 and Q2 of
            // this year. The quarterly window offers these quarters.
            if (mm < 10) kwar = new int[,] { { 4, yy - 1 }, { 1, yy }, { 2, yy }, { 3, yy } };
            if (mm < 7) kwar = new int[,] { { 3, yy - 1 }, { 4, yy - 1 }, { 1, yy }, { 2, yy } };
            if (mm < 4) kwar = new int[,] { { 2, yy - 1 }, { 3, yy - 1 }, { 4, yy - 1 }, { 1, yy } };

            DataTable tm = new DataTable();
            tm.Columns.Add("miesiac", typeof(string));
            tm.Columns.Add("opis", typeof(string));
            
            DataRow m = null;
            int mmax = 12;

            for (int i = 0; i <= mmax; i++)
            {
                m = tm.NewRow();
                // A month up to one past the current one gets this year; later months get last
                // year. For example, with mm = 5, rows 1 to 6 carry this year and rows 7 to 12
                // carry last year. The list covers the past twelve months plus next month.
                m["miesiac"] = i.ToString("00") + "-" + (i < mm + 2 ? yy : yy - 1).ToString("0000");
                m["opis"] = mss[i] + (i > 0 ? "-" + (i < mm + 2 ? yy : yy - 1).ToString("0000") : "");
                tm.Rows.Add(m);
            }

            // Row 0 has the value "00-YYYY", which cb0_mies_SelectedIndexChanged returns on, so
            // the prompt row leaves the pickers alone.
            cb0_mies.DataSource = tm;
            cb0_mies.DisplayMember = "opis";
            cb0_mies.ValueMember = "miesiac";

        }


        /// <summary>
        /// Reads each jpk_ setting into its field. A missing key makes the indexer yield null, so
        /// .Value throws and the catch adds the key with the field's current value. The method is
        /// virtual, and it runs on every Activated, before each save and after the options dialog,
        /// so edits to the file are picked up without a restart.
        /// </summary>
        protected virtual void get_cfg()
        {
            bool cs = false;
            try
            {
                jpk_adr1 = config.AppSettings.Settings["jpk_adr1"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_adr1", jpk_adr1);
                cs = true;
            }

            try
            {
                jpk_adr2 = config.AppSettings.Settings["jpk_adr2"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_adr2", jpk_adr2);
                cs = true;
            }

            try
            {
                jpk_adr3 = config.AppSettings.Settings["jpk_adr3"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_adr3", jpk_adr3);
                cs = true;
            }

            try
            {
                jpk_nip = config.AppSettings.Settings["jpk_nip"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_nip", jpk_nip);
                cs = true;
            }

            try
            {
                jpk_krs = config.AppSettings.Settings["jpk_krs"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_krs", jpk_krs);
                cs = true;
            }

            try
            {
                jpk_kodkraju = config.AppSettings.Settings["jpk_kodkraju"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_kodkraju", jpk_kodkraju);
                cs = true;
            }

            try
            {
                jpk_regon = config.AppSettings.Settings["jpk_regon"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_regon", jpk_regon);
                cs = true;
            }

            try
            {
                jpk_urzad = config.AppSettings.Settings["jpk_urzad"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_urzad", jpk_urzad);
                cs = true;
            }

            try
            {
                jpk_wojewodztwo = config.AppSettings.Settings["jpk_wojewodztwo"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_wojewodztwo", jpk_wojewodztwo);
                cs = true;
            }

            try
            {
                jpk_powiat = config.AppSettings.Settings["jpk_powiat"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_powiat", jpk_powiat);
                cs = true;
            }

            try
            {
                jpk_gmina = config.AppSettings.Settings["jpk_gmina"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_gmina", jpk_gmina);
                cs = true;
            }

            try
            {
                jpk_ulica = config.AppSettings.Settings["jpk_ulica"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_ulica", jpk_ulica);
                cs = true;
            }

            try
            {
                jpk_nrdomu = config.AppSettings.Settings["jpk_nrdomu"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_nrdomu", jpk_nrdomu);
                cs = true;
            }

            try
            {
                jpk_nrlokalu = config.AppSettings.Settings["jpk_nrlokalu"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_nrlokalu", jpk_nrlokalu);
                cs = true;
            }

            try
            {
                jpk_miasto = config.AppSettings.Settings["jpk_miasto"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_miasto", jpk_miasto);
                cs = true;
            }

            try
            {
                jpk_kod_pocz = config.AppSettings.Settings["jpk_kod_pocz"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_kod_pocz", jpk_kod_pocz);
                cs = true;
            }

            try
            {
                jpk_poczta = config.AppSettings.Settings["jpk_poczta"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_poczta", jpk_poczta);
                cs = true;
            }

            try
            {
                jpk_email = config.AppSettings.Settings["jpk_email"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_email", jpk_email);
                cs = true;
            }

            try
            {
                jpk_telefon = config.AppSettings.Settings["jpk_telefon"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_telefon", jpk_telefon);
                cs = true;
            }

            try
            {
                jpk_folder_out = config.AppSettings.Settings["jpk_folder_out"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_folder_out", jpk_folder_out);
                cs = true;
            }

            try
            {
                jpk_pkd = config.AppSettings.Settings["jpk_pkd"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_pkd", jpk_pkd);
                cs = true;
            }

            try
            {
                jpk_xls = config.AppSettings.Settings["jpk_xls"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_xls", jpk_xls);
                cs = true;
            }

            try
            {
                jpk_podmiot = config.AppSettings.Settings["jpk_podmiot"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_podmiot", jpk_podmiot);
                cs = true;
            }

            try
            {
                jpk_imie = config.AppSettings.Settings["jpk_imie"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_imie", jpk_imie);
                cs = true;
            }

            try
            {
                jpk_nazwisko = config.AppSettings.Settings["jpk_nazwisko"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_nazwisko", jpk_nazwisko);
                cs = true;
            }

            try
            {
                jpk_data_ur = config.AppSettings.Settings["jpk_data_ur"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_data_ur", jpk_data_ur);
                cs = true;
            }

            // Saves only when a key was added. On the first run this writes every default into
            // JPK.config.
            if (cs) config.Save();

            // lab_naz shows jpk_adr1, the same value ref_tab writes as PelnaNazwa.
            lab_nip.Text = jpk_nip;
            lab_naz.Text = jpk_adr1;
            lab_em.Text = jpk_email;

            lab_adr.Text = jpk_adr1 + " " + jpk_adr2 + " " + jpk_adr3 + ", NIP: " + jpk_nip;
            lab_ver.Text = "v." + prog_wer;
        }
        /// <summary>
        /// Defaults used when JPK.config lacks a key; get_cfg then writes them into the file. A
        /// jpk_podmiot of "F" switches gen_JPK's V7 subject to the person form. A jpk_xls of "TAK"
        /// makes bt_save also export the merged tables.
        /// </summary>
        protected string jpk_adr1 = "demo";
        protected string jpk_adr2 = "demo";
        protected string jpk_adr3 = "demo";
        protected string jpk_nip = "1111111111";
        protected string jpk_krs = "0000111111";
        protected string jpk_kodkraju = "PL";
        protected string jpk_regon = "123456789";
        protected string jpk_urzad = "1111";
        protected string jpk_wojewodztwo = "";
        protected string jpk_powiat = "";
        protected string jpk_gmina = "";
        protected string jpk_ulica = "";
        protected string jpk_nrdomu = "";
        protected string jpk_nrlokalu = "";
        protected string jpk_miasto = "Kacze Doły";
        protected string jpk_kod_pocz = "";
        protected string jpk_poczta = "";
        protected string jpk_email = "";
        protected string jpk_telefon = "";
        protected string jpk_pkd = "";
        protected string jpk_folder_out = "c:\\temp_cv";
        protected string jpk_xls = "NIE";
        protected string jpk_podmiot = "P";
        protected string jpk_imie = "";
        protected string jpk_nazwisko = "";
        protected string jpk_data_ur = "";

        /// <summary>
        /// Empties the tables and texts of all three tabs. Setting rt_p1 and rt_p2 to empty raises
        /// TextChanged when they held text, so ref_tab runs on the current tab and resets the total
        /// boxes.
        /// </summary>
        private void bt_clear_Click(object sender, EventArgs e)
        {
            tab_head1.Rows.Clear();
            tab_podm1.Rows.Clear();
            tab_xml1s.Rows.Clear();
            tab_xml1z.Rows.Clear();

            tab_head2.Rows.Clear();
            tab_podm2.Rows.Clear();
            tab_xml2s.Rows.Clear();
            tab_xml2z.Rows.Clear();

            tab_head3.Rows.Clear();
            tab_podm3.Rows.Clear();
            tab_xml3s.Rows.Clear();
            tab_xml3z.Rows.Clear();


            rt_p1.Text = "";
            rt_i1.Text = "";

            rt_p2.Text = "";
            rt_i2.Text = "";

            rt_p3.Text = "";
            rt_i3.Text = "";
        }

        /// <summary>
        /// Loads a source file into the text box of tab 1 or 2. The method ends by setting that
        /// box's Text. Its TextChanged handler calls ref_tab, which does the actual parsing.
        /// </summary>
        private void get_file()
        {
            string form_typ = cb_format.SelectedValue.ToString();

            nr_pliku = 0;

            // Tab 3 leaves nr_pliku at 0 and is rejected, because it only holds generated output.
            if (tab_plk.SelectedTab == tab_plk.TabPages[0]) nr_pliku = 1;
            if (tab_plk.SelectedTab == tab_plk.TabPages[1]) nr_pliku = 2;

            if (nr_pliku == 0)
            {
                MessageBox.Show("Musisz wybrać zakładkę 1 lub 2 - wskazać numer pobieranego pliku...", "Nic z tego...");
                return;
            }

            OpenFileDialog odi = new OpenFileDialog();
            odi.Filter = "Pliki typu (XML)|*.xml";
            
            // The format only changes the dialog filter. The parser is chosen later in ref_tab
            // from the same combo value.
            if (form_typ == "KRL") odi.Filter = "Pliki tekstowe typu KRL|*.txt";
            if (form_typ == "PRO") odi.Filter = "Pliki tekstowe typu PRO|*.csv";
            odi.Title = "Wskaż plik" + (form_typ == "JPK" ? "JPK" : "");
            if (odi.ShowDialog() != DialogResult.OK)
            {
                // Cancelling empties the current tab's text. Through TextChanged, that also clears
                // its tables and totals.
                if (nr_pliku == 1) rt_p1.Text = "";
                else rt_p2.Text = "";
                return;
            }

            string file_in = odi.FileName;
            string filex = Path.GetFileNameWithoutExtension(file_in);

            // Read as UTF-8 and joined back with Environment.NewLine. The KRL and PRO parsers
            // later split this text on '\n'.
            string[] lines = File.ReadAllLines(file_in, Encoding.UTF8);

            string text_par = "";
            for (int i = 0; i < lines.Length; i++)
            {
                text_par += lines[i] + Environment.NewLine;
            }

            if (nr_pliku == 1) rt_p1.Text = text_par;
            else rt_p2.Text = text_par;
        }

        private void rt_p1_TextChanged(object sender, EventArgs e)
        {
            // Every edit of the text parses the whole file again, replacing tab 1's rows.
            ref_tab();
        }

        private void rt_p3_TextChanged(object sender, EventArgs e)
        {
            
        }

        private void rt_p2_TextChanged(object sender, EventArgs e)
        {
            ref_tab();
        }

        private void tab_plk_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching tabs rebuilds the data shown. Switching to tab 3 also generates both
            // output files again.
            ref_tab();
        }

        /// <summary>
        /// The central refresh. It finds the tab from the selected page, clears that tab's four
        /// tables and all total boxes, and parses the tab's text again. On tab 3 it first merges
        /// tabs 1 and 2, stamps the header and subject from the settings, and runs gen_JPK to put
        /// the XML into rt_p3. read_xml then reads that XML back, so tab 3's tables and totals show
        /// exactly what was generated.
        /// </summary>
        protected void ref_tab()
        {
            if (tab_plk.SelectedTab == tab_plk.TabPages[0])
            {
                nr_pliku = 1;

                tab_head1.Rows.Clear();
                tab_podm1.Rows.Clear();
                tab_xml1s.Rows.Clear();
                tab_xml1z.Rows.Clear();
            }
            else
            {
                if (tab_plk.SelectedTab == tab_plk.TabPages[1])
                {
                    nr_pliku = 2;

                    tab_head2.Rows.Clear();
                    tab_podm2.Rows.Clear();
                    tab_xml2s.Rows.Clear();
                    tab_xml2z.Rows.Clear();
                }
                else
                {
                    if (tab_plk.SelectedTab == tab_plk.TabPages[2])
                    {
                        nr_pliku = 3;

                        tab_head3.Rows.Clear();
                        tab_podm3.Rows.Clear();
                        tab_xml3s.Rows.Clear();
                        tab_xml3z.Rows.Clear();
                    }
                    else
                    {
                        // A page other than the three known ones leaves nothing selected, and
                        // nothing is parsed.
                        nr_pliku = 0;
                        return;
                    }
                }
            }

            // Tab 3 always holds JPK_VAT XML produced by gen_JPK, so it is parsed as JPK whatever
            // format is selected.
            string form_typ = cb_format.SelectedValue.ToString();
            if (nr_pliku == 3) form_typ = "JPK";
            
            // Boxes are reset to "0" so show_tab's running sums start from zero, and a tab with no
            // text shows zeros.
            for (int i = 0; i < pola_spr.Length; i++) pola_spr[i].Text = "0";
            for (int i = 0; i < pola_zak.Length; i++) pola_zak[i].Text = "0";
            tb_s_lp.Text = "0";
            tb_s_vat.Text = "0";
            tb_z_lp.Text = "0";
            tb_z_vat.Text = "0";
            tb_vat.Text = "0";

            if (nr_pliku > 0)
            {
                DataTable tbh = null;
                DataTable tbp = null;
                DataTable tbs = null;
                DataTable tbz = null;

                string txx = "";

                if (nr_pliku == 3)
                {
                    // The pale background marks the totals as coming from the merged result.
                    panel_info.BackColor = Color.FromKnownColor(KnownColor.Info);

                    tab_head3.Rows.Clear();
                    // Merge on tables without a primary key appends rows, so tab 3 gets file 1's
                    // rows followed by file 2's. Two loaded JPK files give two header rows and two
                    // subject rows; only row 0 is used below.
                    tab_head3.Merge(tab_head1);
                    tab_head3.Merge(tab_head2);

                    tab_podm3.Rows.Clear();
                    tab_podm3.Merge(tab_podm1);
                    tab_podm3.Merge(tab_podm2);


                    tab_xml3s.Rows.Clear();
                    tab_xml3s.Merge(tab_xml1s);
                    tab_xml3s.Merge(tab_xml2s);

                    tab_xml3z.Rows.Clear();
                    tab_xml3z.Merge(tab_xml1z);
                    tab_xml3z.Merge(tab_xml2z);

                    DataRow rh = null;
                    // With only KRL or PRO files there is no header or subject row, so one is
                    // created for gen_JPK to read.
                    if (tab_head3.Rows.Count == 0)
                    {
                        rh = tab_head3.NewRow();
                        tab_head3.Rows.Add(rh);
                    }

                    DataRow rp = null;
                    if (tab_podm3.Rows.Count == 0)
                    {
                        rp = tab_podm3.NewRow();
                        tab_podm3.Rows.Add(rp);
                    }

                    rh = tab_head3.Rows[0];
                    // The period comes from the pickers, not from the files. read_xml has already
                    // moved the pickers while reading files 1 and 2.
                    rh["DataOd"] = dtp_od.Value.Date;
                    rh["DataDo"] = dtp_do.Value.Date;
                    int rokx = dtp_od.Value.Year;

                    // rokx_2018 is fixed at 1, so the else branch runs: variant 3, and CelZlozenia
                    // "0" for a first filing or "1" for a correction. gen_JPK writes the number
                    // from tb_kor into the XML rather than this column.
                    int rokx_2018 = 1;

                    rh["KodFormularza"] = "JPK_VAT";
                    if (rokx_2018 == 0)
                    {
                        rh["WariantFormularza"] = "2";
                        rh["CelZlozenia"] = (rb_1.Checked ? "1" : "2");
                    }
                    else
                    {
                        rh["WariantFormularza"] = "3";
                        rh["CelZlozenia"] = (rb_1.Checked ? "0" : "1");
                    }

                    rh["DataWytworzeniaJPK"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
                    
                    rh["DomyslnyKodWaluty"] = "PLN";
                    rh["KodUrzedu"] = jpk_urzad;

                    // Subject data always comes from the settings, replacing whatever the loaded
                    // files held.
                    rp = tab_podm3.Rows[0];
                    rp["NIP"] = jpk_nip;
                    if (jpk_nip == "0000000000" || jpk_nip == "000-00-00-000") rp["NIP"] = "1111111111";
                    rp["KRS"] = jpk_krs;
                    rp["PelnaNazwa"] = jpk_adr1;
                    rp["REGON"] = jpk_regon;
                    rp["KodKraju"] = jpk_kodkraju;
                    rp["Wojewodztwo"] = jpk_wojewodztwo;
                    rp["Powiat"] = jpk_powiat;
                    rp["Gmina"] = jpk_gmina;
                    rp["Ulica"] = jpk_ulica;
                    rp["NrDomu"] = jpk_nrdomu;
                    rp["NrLokalu"] = jpk_nrlokalu;
                    rp["Miejscowosc"] = jpk_miasto;
                    rp["KodPocztowy"] = jpk_kod_pocz;
                    rp["Poczta"] = jpk_poczta;
                    rp["Email"] = jpk_email;
                    rp["Telefon"] = jpk_telefon;
                    rp["Podmiot"] = jpk_podmiot;
                    rp["ImiePierwsze"] = jpk_imie;
                    rp["Nazwisko"] = jpk_nazwisko;
                    rp["DataUrodzenia"] = jpk_data_ur;

                    // gen_JPK sets rt_p3.Text, rt_i3.Text and both output strings. Setting
                    // rt_p3.Text raises its TextChanged, whose handler does nothing.
                    gen_JPK(tab_head3, tab_podm3, tab_xml3s, tab_xml3z);

                    // Shows the merged totals at once. The read_xml pass below computes the same
                    // totals again from the regenerated XML.
                    show_tab(tab_xml3s, tab_xml3z);
                }
                else panel_info.BackColor = Color.White;

                // From here tab 3 follows the same path as tabs 1 and 2, with the XML just
                // generated as its source text.
                tbh = null;
                tbp = null;
                tbs = null;
                tbz = null;
                txx = "";

                if (nr_pliku == 1)
                {
                    txx = rt_p1.Text;
                    tbs = tab_xml1s;
                    tbz = tab_xml1z;
                    tbh = tab_head1;
                    tbp = tab_podm1;
                }
                else
                {
                    if (nr_pliku == 2)
                    {
                        txx = rt_p2.Text;
                        tbs = tab_xml2s;
                        tbz = tab_xml2z;
                        tbh = tab_head2;
                        tbp = tab_podm2;
                    }
                    else
                    {
                        if (nr_pliku == 3)
                        {
                            txx = rt_p3.Text;
                            tbs = tab_xml3s;
                            tbz = tab_xml3z;
                            tbh = tab_head3;
                            tbp = tab_podm3;
                        }
                        else
                        {
                        }
                    }
                }
                // KRL and PRO fill only sales rows. The header, subject and purchase tables stay
                // empty for such tabs.
                if (form_typ == "JPK") read_xml(txx, tbh, tbp, tbs, tbz);
                else
                {
                    if (form_typ == "KRL") read_krl(txx, tbs, tbz);
                    if (form_typ == "PRO") read_pro(txx, tbs, tbz);
                }
            }
        }

        /// <summary>
        /// Per-tab data: suffixes 1 and 2 are the source files, 3 is the merge. The s tables hold
        /// sales rows, the z tables purchase rows.
        /// </summary>
        private DataTable tab_xml1s = new DataTable();
        private DataTable tab_xml2s = new DataTable();
        private DataTable tab_xml3s = new DataTable();

        private DataTable tab_xml1z = new DataTable();
        private DataTable tab_xml2z = new DataTable();
        private DataTable tab_xml3z = new DataTable();

        /// <summary>
        /// Header rows, one per Naglowek read or one created in ref_tab. gen_JPK uses only row 0.
        /// </summary>
        private DataTable tab_head1 = new DataTable();
        private DataTable tab_head2 = new DataTable();
        private DataTable tab_head3 = new DataTable();
        private DataTable tab_podm0 = new DataTable();
        private DataTable tab_podm1 = new DataTable();
        private DataTable tab_podm2 = new DataTable();
        private DataTable tab_podm3 = new DataTable();

        /// <summary>
        /// Parses JPK_VAT XML text into the given tables and writes a text report to the tab's info
        /// box. Elements are found by GetElementsByTagName, first with the tns: prefix and then
        /// without it. Children are matched by substring on their upper-cased names, so files with
        /// and without the prefix are both read.
        /// </summary>
        private void read_xml(string txx, DataTable tbh, DataTable tbp, DataTable tbs, DataTable tbz)
        {
            // Empty text only clears the info box; ref_tab has already cleared the tables.
            if (txx.Length == 0)
            {
                if (nr_pliku == 1) rt_i1.Text = "";
                else
                {
                    if (nr_pliku == 2) rt_i2.Text = "";
                    else rt_i3.Text = "";
                }
                return;
            }
            bool cs = true;
            // Only sales and purchases are cleared here. Header and subject rows are appended, and
            // ref_tab clears those before the call.
            tbs.Rows.Clear();
            tbz.Rows.Clear();

            XmlDocument xml = new XmlDocument();
            // Any XML parse error leaves cs false, and only the error message is shown. The sales
            // and purchase tables stay empty.
            try { xml.LoadXml(txx); }
            catch { cs = false; }

            if (cs == false)
            {
                if (nr_pliku == 1) { rt_i1.Text = "Błąd analizy XML..."; return; }
                else
                {
                    if (nr_pliku == 2) { rt_i2.Text = "Błąd analizy XML..."; return; }
                    else { rt_i3.Text = "Błąd analizy XML..."; return; }
                }
            }
            string w = "";
            XmlElement root = xml.DocumentElement;

            XmlNodeList nl = null;

                w += "NAGŁÓWEK: ";
                nl = root.GetElementsByTagName("tns:Naglowek");
                if (nl.Count == 0) nl = root.GetElementsByTagName("Naglowek");

                for (int k = 0; k < nl.Count; k++)
                {
                    XmlNodeList nodes = nl[k].ChildNodes;
                    DataRow rr = tbh.NewRow();

                    foreach (XmlNode node in nodes)
                    {
                        string nams = node.Name.ToUpper();
                        string vals = node.InnerText.Trim();

                        if (nams.Contains("KODFORMULARZA"))
                        {
                            w += vals + ", ";
                            rr["KodFormularza"] = vals;

                            string isSys = "";
                            try
                            {
                                // PadRight(7).Substring(0, 7) keeps the first seven characters, so
                                // kodSystemowy "JPK_VAT (3)" becomes "JPK_VAT". A missing
                                // attribute throws inside the try and leaves isSys empty, which
                                // fails the check below.
                                isSys = node.Attributes["kodSystemowy"].Value.ToString().PadRight(7).Substring(0, 7);
                            }
                            catch { }

                            // The element text must be exactly JPK_VAT, and the attribute must
                            // start with it. On failure the method returns in the middle of the
                            // header, so no header row is added and the row tables stay empty.
                            if ((vals.PadRight(7) == "JPK_VAT" && isSys == "JPK_VAT") == false)
                            {
                                
                                string s1x = "Błąd analizy XML - dopuszczalne wyłącznie pliki JPK_VAT (3)... a nie: (" + vals + ") " + isSys;
                                if (nr_pliku == 1) rt_i1.Text = s1x;
                                else
                                {
                                    if (nr_pliku == 2) rt_i2.Text = s1x;
                                    else rt_i3.Text = s1x;
                                }
                                return;
                            }

                            continue;
                        }
                        else
                        {
                            if (nams.Contains("WARIANTFORMULARZA")) rr["WariantFormularza"] = vals;
                            else
                            {
                                if (nams.Contains("CELZLOZENIA")) rr["CelZlozenia"] = vals;
                                else
                                {
                                    if (nams.Contains("DATAWYTWORZENIAJPK"))
                                    {
                                        DateTime dt1 = DateTime.MinValue;
                                        // An unparsable creation date stays DateTime.MinValue
                                        // instead of failing the load.
                                        try { dt1 = Convert.ToDateTime(vals); }
                                        catch { }
                                        w += dt1.ToString();
                                        rr["DataWytworzeniaJPK"] = dt1;
                                    }
                                    else
                                    {
                                        if (nams.Contains("DATAOD"))
                                        {
                                            DateTime dt1 = DateTime.MinValue;
                                            try { dt1 = Convert.ToDateTime(vals); }
                                            catch { }
                                            // For source files, a later DataOd moves dtp_od
                                            // forward; an earlier one never moves it back. Moving
                                            // dtp_od fires its handler, which sets dtp_do to the
                                            // end of that month before DataDo is compared below.
                                            // Tab 3 leaves the pickers alone, because its XML was
                                            // built from them.
                                            if (nr_pliku == 1 || nr_pliku == 2)
                                            {
                                                if (dt1.Date > dtp_od.Value.Date) dtp_od.Value = dt1;
                                            }
                                            
                                            rr["DataOd"] = dt1;
                                        }
                                        else
                                        {
                                            if (nams.Contains("DATADO"))
                                            {
                                                DateTime dt1 = DateTime.MinValue;
                                                try { dt1 = Convert.ToDateTime(vals); }
                                                catch { }
                                                if (nr_pliku == 1 || nr_pliku == 2)
                                                {
                                                    // DataDo also moves dtp_do only forward. For
                                                    // example, with the pickers on one month and a file
                                                    // whose DataDo lies in the next month, dtp_do
                                                    // extends to that date.
                                                    if (dt1.Date > dtp_do.Value.Date) dtp_do.Value = dt1;
                                                }
                                                rr["DataDo"] = dt1;
                                            }
                                            else
                                            {
                                                if (nams.Contains("DOMYSLNYKODWALUTY")) rr["DomyslnyKodWaluty"] = vals;
                                                else
                                                {
                                                    if (nams.Contains("KODURZEDU")) rr["KodUrzedu"] = vals;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                    tbh.Rows.Add(rr);
                }
                w += Environment.NewLine;

                w = w + "PODMIOT: " + Environment.NewLine;
                nl = root.GetElementsByTagName("tns:Podmiot1");
                if (nl.Count == 0) nl = root.GetElementsByTagName("Podmiot1");

                for (int k = 0; k < nl.Count; k++)
                {
                    XmlNodeList nodes = nl[k].ChildNodes;
                    DataRow rr = tbp.NewRow();
                    {
                        foreach (XmlNode node in nodes)
                        {
                            string nams = node.Name.ToUpper();
                            // Names of two characters or fewer are skipped. For each remaining
                            // child, the values of its own child nodes go into the report. For a
                            // plain element such as tns:NIP that is its single text node; for a
                            // nested one, each sub-element. Only report text is built: the row
                            // added to tbp below carries no values.
                            if (nams.Length > 2)
                            {
                                foreach (XmlNode node2 in node.ChildNodes)
                                {
                                    string names2 = node2.Name.ToUpper();
                                    string vals2 = node2.InnerText.Trim();
                                    if (nams.Contains("NIP"))
                                        w = w + "NIP: " + vals2 + Environment.NewLine;
                                    else
                                    {
                                        if (nams.Contains("PELNANAZWA"))
                                            w = w + "Nazwa: " + vals2 + Environment.NewLine;
                                        else
                                        {
                                            if (nams.Contains("EMAIL"))
                                                w = w + "Email: " + vals2 + Environment.NewLine;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    tbp.Rows.Add(rr);
                }
                w += Environment.NewLine;

                w += "SPRZEDAŻ: ";
                nl = root.GetElementsByTagName("tns:SprzedazWiersz");
                if (nl.Count == 0) nl = root.GetElementsByTagName("SprzedazWiersz");
                
                for (int k = 0; k < nl.Count; k++)
                {
                    XmlNodeList nodes = nl[k].ChildNodes;
                    DataRow rr = tbs.NewRow();

                    // Every box starts at 0, so boxes missing from the file read as 0 rather than
                    // DBNull. gen_JPK and show_tab convert these cells with Convert.ToDecimal.
                    for (int i = 0; i < pola_tabs.Length; i++)
                    {
                        rr[pola_tabs[i]] = 0;
                    }

                    DateTime dtw = DateTime.MinValue;
                    DateTime dtsp = DateTime.MinValue;
                    foreach (XmlNode node in nodes)
                    {

                        string nams = node.Name.ToUpper();
                        string vals = node.InnerText.Trim();
                        // The file's own row number is ignored, because gen_JPK numbers the rows
                        // anew.
                        if (!nams.Contains("LPSPRZEDAZY"))
                        {
                            if (nams.Contains("NRKONTRAHENTA")) rr["NrKontrahenta"] = vals;
                            else
                            {
                                if (nams.Contains("NAZWAKONTRAHENTA")) rr["NazwaKontrahenta"] = vals;
                                else
                                {
                                    if (nams.Contains("ADRESKONTRAHENTA")) rr["AdresKontrahenta"] = vals;
                                    else
                                    {
                                        if (nams.Contains("DOWODSPRZEDAZY")) rr["DowodSprzedazy"] = vals;
                                        else
                                        {
                                            if (nams.Contains("DATAWYSTAWIENIA"))
                                            {
                                                dtw = DateTime.MinValue;
                                                try { dtw = Convert.ToDateTime(vals); }
                                                catch { }
                                                rr["DataWystawienia"] = dtw;
                                            }
                                            else
                                            {
                                                if (nams.Contains("DATASPRZEDAZY"))
                                                {
                                                    dtsp = DateTime.MinValue;
                                                    // An empty sale date falls back to the issue date
                                                    // read earlier in the same row. A non-empty one is
                                                    // converted without a try, so an invalid date throws
                                                    // out of read_xml.
                                                    if (vals.Length > 0) dtsp = Convert.ToDateTime(vals);
                                                    else dtsp = dtw;
                                                    rr["DataSprzedazy"] = dtsp;
                                                }
                                                else
                                                {
                                                    if (nams.Contains("K_"))
                                                    {
                                                        // The box name is cut to start at K_, dropping any
                                                        // prefix: "TNS:K_19" gives "K_19". The DataRow
                                                        // indexer finds column k_19 because column lookup
                                                        // ignores case when there is no exact match.
                                                        int ii = nams.IndexOf("K_");
                                                        string kk = nams.Substring(ii);
                                                        decimal netv = 0;
                                                        // Commas are replaced with dots and the amount is
                                                        // parsed with the invariant culture, so "12.50" and
                                                        // "12,50" read alike on any machine. Any failure
                                                        // leaves the box at 0.
                                                        try { netv = Convert.ToDecimal(vals.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture); }
                                                        catch { }
                                                        rr[kk] = netv;
                                                    }
                                                    else
                                                    {
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    tbs.Rows.Add(rr);
                }
                // tbs was cleared at the start, so this count is the number of SprzedazWiersz
                // elements read.
                int ilsp = tbs.Rows.Count;
                w = w + "Ilość wierszy: " + ilsp.ToString() + Environment.NewLine;

                w += "SUMA KONTROLNA: ";
                // The control totals are only copied into the report; they are not compared with
                // the rows.
                nl = root.GetElementsByTagName("tns:SprzedazCtrl");
                if (nl.Count == 0) nl = root.GetElementsByTagName("SprzedazCtrl");
                for (int k = 0; k < nl.Count; k++)
                {
                    XmlNodeList nodes = nl[k].ChildNodes;
                    foreach (XmlNode node in nodes)
                    {
                        string nams = node.Name.ToUpper();
                        string vals = node.InnerText.Trim();
                        if (nams.Contains("LICZBAWIERSZYSPRZEDAZY")) w = w + "Liczba wierszy: " + vals;
                        else
                        {
                            if (nams.Contains("PODATEKNALEZNY")) w = w + ", Podatek należny: " + vals;
                        }
                    }
                }
                w += Environment.NewLine;

                w += "ZAKUPY: ";

                nl = root.GetElementsByTagName("tns:ZakupWiersz");
                if (nl.Count == 0) nl = root.GetElementsByTagName("ZakupWiersz");
                for (int k = 0; k < nl.Count; k++)
                {
                    XmlNodeList nodes = nl[k].ChildNodes;
                    // Purchase rows are read like sales rows: every box starts at 0, and the
                    // file's row number is skipped.
                    DataRow rr = tbz.NewRow();

                    for (int i = 0; i < pola_tabz.Length; i++)
                    {
                        rr[pola_tabz[i]] = 0;
                    }

                    DateTime dtw = DateTime.MinValue;
                    DateTime dtsp = DateTime.MinValue;
                    foreach (XmlNode node in nodes)
                    {
                        string nams = node.Name.ToUpper();
                        string vals = node.InnerText.Trim();
                        if (!nams.Contains("LPZAKUPU"))
                        {
                            if (nams.Contains("NRDOSTAWCY")) rr["NrDostawcy"] = vals;
                            else
                            {
                                if (nams.Contains("NAZWADOSTAWCY")) rr["NazwaDostawcy"] = vals;
                                else
                                {
                                    if (nams.Contains("ADRESDOSTAWCY")) rr["AdresDostawcy"] = vals;
                                    else
                                    {
                                        if (nams.Contains("DOWODZAKUPU")) rr["DowodZakupu"] = vals;
                                        else
                                        {
                                            if (nams.Contains("DATAZAKUPU"))
                                            {
                                                dtw = DateTime.MinValue;
                                                try { dtw = Convert.ToDateTime(vals); }
                                                catch { }
                                                rr["DataZakupu"] = dtw;
                                            }
                                            else
                                            {
                                                if (nams.Contains("DATAWPLYWU"))
                                                {
                                                    dtsp = DateTime.MinValue;
                                                    // An empty receipt date falls back to DataZakupu
                                                    // from the same row. A non-empty value is converted
                                                    // without a try.
                                                    if (vals.Length > 0) dtsp = Convert.ToDateTime(vals);
                                                    else dtsp = dtw;
                                                    rr["DataWplywu"] = dtsp;
                                                }
                                                else
                                                {
                                                    if (nams.Contains("K_"))
                                                    {
                                                        int ii = nams.IndexOf("K_");
                                                        string kk = nams.Substring(ii);
                                                        decimal netv = 0;
                                                        try { netv = Convert.ToDecimal(vals.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture); }
                                                        catch { }
                                                        rr[kk] = netv;
                                                    }
                                                    else
                                                    {
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    tbz.Rows.Add(rr);
                }
                // The count of ZakupWiersz elements read, since tbz was cleared at the start.
                int ilzp = tbz.Rows.Count;
                w = w + "Ilość wierszy: " + ilzp.ToString() + Environment.NewLine;

                w += "SUMA KONTROLNA: ";
                nl = root.GetElementsByTagName("tns:ZakupCtrl");
                if (nl.Count == 0) nl = root.GetElementsByTagName("ZakupCtrl");
                // As for sales, the purchase control totals only go into the report.
                for (int k = 0; k < nl.Count; k++)
                {
                    XmlNodeList nodes = nl[k].ChildNodes;
                    foreach (XmlNode node in nodes)
                    {
                        string nams = node.Name.ToUpper();
                        string vals = node.InnerText.Trim();
                        if (nams.Contains("LICZBAWIERSZYZAKUPOW")) w = w + "Liczba wierszy: " + vals;
                        else
                        {
                            if (nams.Contains("PODATEKNALICZONY")) w = w + ", Podatek naliczony: " + vals;
                        }
                    }
                }
                w += Environment.NewLine;

                // Refreshes the total boxes from the tables just filled.
                show_tab(tbs, tbz);

                // Tab 3 appends with +=, keeping the totals line that gen_JPK put into rt_i3 just
                // before this read.
                if (nr_pliku == 1) rt_i1.Text = w;
                else
                {
                    if (nr_pliku == 2) rt_i2.Text = w;
                    else rt_i3.Text += w;
                }
        }

        /// <summary>
        /// Reads a semicolon-separated KRL sales register. Each line becomes a row of the
        /// all-string table tu, field by position. Every row with a net amount at 23% then becomes
        /// one sales row in the k_10, k_13 and k_15 to k_20 boxes. Purchases are not read; tbz is
        /// only passed on to show_tab.
        /// </summary>
        private void read_krl(string txx, DataTable tbs, DataTable tbz)
        {
            if (txx.Length == 0)
            {
                if (nr_pliku == 1) rt_i1.Text = "";
                else
                {
                    if (nr_pliku == 2) rt_i2.Text = "";
                    else rt_i3.Text = "";
                }
                return;
            }

            DataTable tu = new DataTable();
            tu.Columns.Add("numer", typeof(string));
            tu.Columns.Add("data", typeof(string));
            tu.Columns.Add("datas", typeof(string));
            tu.Columns.Add("nazwa", typeof(string));
            tu.Columns.Add("ulica", typeof(string));
            tu.Columns.Add("kod", typeof(string));
            tu.Columns.Add("miasto", typeof(string));
            tu.Columns.Add("nip", typeof(string));
            tu.Columns.Add("brutto", typeof(string));
            tu.Columns.Add("waluta", typeof(string));

            tu.Columns.Add("VAT23", typeof(string));
            tu.Columns.Add("vat_23", typeof(string));
            tu.Columns.Add("netto_23", typeof(string));

            tu.Columns.Add("VAT8", typeof(string));
            tu.Columns.Add("vat_8", typeof(string));
            tu.Columns.Add("netto_8", typeof(string));

            tu.Columns.Add("VAT5", typeof(string));
            tu.Columns.Add("vat_5", typeof(string));
            tu.Columns.Add("netto_5", typeof(string));

            tu.Columns.Add("VAT0", typeof(string));
            tu.Columns.Add("vat_0", typeof(string));
            tu.Columns.Add("netto_0", typeof(string));

            tu.Columns.Add("VATZW", typeof(string));
            tu.Columns.Add("vat_zw", typeof(string));
            tu.Columns.Add("netto_zw", typeof(string));

            // Fields are copied by position into tu's 25 columns. Extra fields are dropped, and
            // missing ones stay DBNull, which later read back as empty strings.
            string[] lines = txx.Split('\n');
            foreach (string s2 in lines)
            {
                string[] yy = s2.Split(';');
                DataRow rx = tu.NewRow();
                for (int i = 0; i < Math.Min(yy.Length, tu.Columns.Count); i++)
                {
                    rx[i] = yy[i];
                }
                tu.Rows.Add(rx);
            }

            decimal netto = 0; decimal vat = 0;
            for (int i = 0; i < tu.Rows.Count; i++)
            {
                DataRow r = tu.Rows[i];
                string numerk = r["numer"].ToString();
                string dataok = r["data"].ToString();
                string datask = r["datas"].ToString();
                string nazwak = r["nazwa"].ToString().Trim();
                string ulica = r["ulica"].ToString().Trim();
                string kod = r["kod"].ToString().Trim();
                string miasto = r["miasto"].ToString().Trim();
                string nip = r["nip"].ToString().Trim();
                string netto_23 = r["netto_23"].ToString();
                string vat_23 = r["vat_23"].ToString();
                string netto_8 = r["netto_8"].ToString();
                string vat_8 = r["vat_8"].ToString();
                string netto_5 = r["netto_5"].ToString();
                string vat_5 = r["vat_5"].ToString();
                string netto_0 = r["netto_0"].ToString();
                string netto_zw = r["netto_zw"].ToString();

                DateTime dtw = DateTime.MinValue;
                try
                {
                    // An unparsable date leaves DateTime.MinValue, which gen_JPK then writes as
                    // the issue or sale date.
                    dtw = Convert.ToDateTime(dataok);
                }
                catch { }

                DateTime dtw2 = DateTime.MinValue;
                try
                {
                    dtw2 = Convert.ToDateTime(datask);
                }
                catch { }

                // A row without a net amount at 23% is skipped. Any other empty or invalid amount
                // in the row counts as 0.
                if (netto_23.Length > 0)
                {
                    // Dots become commas, and Convert.ToDecimal parses with the current culture.
                    decimal nt23 = 0; try { nt23 = Convert.ToDecimal(netto_23.Replace(".", ",")); } catch { }
                    decimal vt23 = 0; try { vt23 = Convert.ToDecimal(vat_23.Replace(".", ",")); } catch { }
                    decimal nt8 = 0; try { nt8 = Convert.ToDecimal(netto_8.Replace(".", ",")); } catch { }
                    decimal vt8 = 0; try { vt8 = Convert.ToDecimal(vat_8.Replace(".", ",")); } catch { }
                    decimal nt5 = 0; try { nt5 = Convert.ToDecimal(netto_5.Replace(".", ",")); } catch { }
                    decimal vt5 = 0; try { vt5 = Convert.ToDecimal(vat_5.Replace(".", ",")); } catch { }
                    decimal nt0 = 0; try { nt0 = Convert.ToDecimal(netto_0.Replace(".", ",")); } catch { }
                    decimal ntzw = 0; try { ntzw = Convert.ToDecimal(netto_zw.Replace(".", ",")); } catch { }

                    DataRow r2 = tbs.NewRow();
                    // ktr_nip strips dashes and spaces, and turns anything under 10 characters
                    // into "brak".
                    r2["NrKontrahenta"] = ktr_nip(nip);
                    r2["NazwaKontrahenta"] = nazwak;
                    r2["AdresKontrahenta"] = kod + " " + miasto + " " + ulica;
                    r2["DowodSprzedazy"] = numerk;
                    r2["DataWystawienia"] = dtw;
                    r2["DataSprzedazy"] = dtw2;

                    for (int k = 0; k < pola_tabs.Length; k++)
                    {
                        r2[pola_tabs[k]] = 0;
                    }

                    // Rate mapping: exempt to k_10, 0% to k_13, 5% to k_15/k_16, 8% to k_17/k_18,
                    // 23% to k_19/k_20. For example, netto_23 of 100 and vat_23 of 23 put 100 in
                    // k_19 and 23 in k_20. They also add 100 to netto and 23 to vat for the
                    // report.
                    r2["k_10"] = ntzw;
                    r2["k_13"] = nt0;
                    r2["k_15"] = nt5;
                    r2["k_16"] = vt5;
                    r2["k_17"] = nt8;
                    r2["k_18"] = vt8;
                    r2["k_19"] = nt23;
                    r2["k_20"] = vt23;

                    tbs.Rows.Add(r2);

                    netto = netto + ntzw + nt0 + nt5 + nt8 + nt23;
                    vat = vat + vt5 + vt8 + vt23;
                }
            }
            show_tab(tbs, tbz);

            string w = "ANALIZA PLIKU KRL" + Environment.NewLine;
            w = w + "Ilość rekordów: " + tbs.Rows.Count.ToString() + Environment.NewLine;
            w = w + "Suma netto: " + netto.ToString("#0.00") + Environment.NewLine;
            w = w + "Suma VAT: " + vat.ToString("#0.00") + Environment.NewLine;

            // Tab 3 never reaches this point, because ref_tab always reads it as JPK.
            if (nr_pliku == 1) rt_i1.Text = w;
            else
            {
                if (nr_pliku == 2) rt_i2.Text = w;
            }

        }

        /// <summary>
        /// Reads a semicolon-separated PRO export. Only rows whose gr_dok is PA or FA count, and
        /// each yields at most one sales row built from its ten rate slots. Purchases are not read.
        /// </summary>
        private void read_pro(string txx, DataTable tbs, DataTable tbz)
        {
            if (txx.Length == 0)
            {
                if (nr_pliku == 1) rt_i1.Text = "";
                else
                {
                    if (nr_pliku == 2) rt_i2.Text = "";
                    else rt_i3.Text = "";
                }
                return;
            }

            DataTable tu = new DataTable();
            tu.Columns.Add("symbol", typeof(string));
            tu.Columns.Add("sm_ktr", typeof(string));
            tu.Columns.Add("sm_ktr2", typeof(string));
            tu.Columns.Add("gr_dok", typeof(string));
            tu.Columns.Add("rodzaj", typeof(string));
            tu.Columns.Add("numer", typeof(string));
            tu.Columns.Add("dok2", typeof(string));
            tu.Columns.Add("data_oper", typeof(string));
            tu.Columns.Add("data_dok", typeof(string));
            tu.Columns.Add("data_wplywu", typeof(string));
            tu.Columns.Add("data_zapl", typeof(string));
            tu.Columns.Add("spos_zapl", typeof(string));
            tu.Columns.Add("VAT1", typeof(string));
            tu.Columns.Add("zak_n_1", typeof(string));
            tu.Columns.Add("zak_v_1", typeof(string));
            tu.Columns.Add("spr_b_1", typeof(string));
            tu.Columns.Add("spr_v_1", typeof(string));
            tu.Columns.Add("VAT2", typeof(string));
            tu.Columns.Add("zak_n_2", typeof(string));
            tu.Columns.Add("zak_v_2", typeof(string));
            tu.Columns.Add("spr_b_2", typeof(string));
            tu.Columns.Add("spr_v_2", typeof(string));
            tu.Columns.Add("VAT3", typeof(string));
            tu.Columns.Add("zak_n_3", typeof(string));
            tu.Columns.Add("zak_v_3", typeof(string));
            tu.Columns.Add("spr_b_3", typeof(string));
            tu.Columns.Add("spr_v_3", typeof(string));
            tu.Columns.Add("VAT4", typeof(string));
            tu.Columns.Add("zak_n_4", typeof(string));
            tu.Columns.Add("zak_v_4", typeof(string));
            tu.Columns.Add("spr_b_4", typeof(string));
            tu.Columns.Add("spr_v_4", typeof(string));
            tu.Columns.Add("VAT5", typeof(string));
            tu.Columns.Add("zak_n_5", typeof(string));
            tu.Columns.Add("zak_v_5", typeof(string));
            tu.Columns.Add("spr_b_5", typeof(string));
            tu.Columns.Add("spr_v_5", typeof(string));
            tu.Columns.Add("VAT6", typeof(string));
            tu.Columns.Add("zak_n_6", typeof(string));
            tu.Columns.Add("zak_v_6", typeof(string));
            tu.Columns.Add("spr_b_6", typeof(string));
            tu.Columns.Add("spr_v_6", typeof(string));
            tu.Columns.Add("VAT7", typeof(string));
            tu.Columns.Add("zak_n_7", typeof(string));
            tu.Columns.Add("zak_v_7", typeof(string));
            tu.Columns.Add("spr_b_7", typeof(string));
            tu.Columns.Add("spr_v_7", typeof(string));
            tu.Columns.Add("VAT8", typeof(string));
            tu.Columns.Add("zak_n_8", typeof(string));
            tu.Columns.Add("zak_v_8", typeof(string));
            tu.Columns.Add("spr_b_8", typeof(string));
            tu.Columns.Add("spr_v_8", typeof(string));
            tu.Columns.Add("VAT9", typeof(string));
            tu.Columns.Add("zak_n_9", typeof(string));
            tu.Columns.Add("zak_v_9", typeof(string));
            tu.Columns.Add("spr_b_9", typeof(string));
            tu.Columns.Add("spr_v_9", typeof(string));
            tu.Columns.Add("VAT10", typeof(string));
            tu.Columns.Add("zak_n_10", typeof(string));
            tu.Columns.Add("zak_v_10", typeof(string));
            tu.Columns.Add("spr_b_10", typeof(string));
            tu.Columns.Add("spr_v_10", typeof(string));
            tu.Columns.Add("baza", typeof(string));
            tu.Columns.Add("baza_v", typeof(string));
            tu.Columns.Add("upust", typeof(string));
            tu.Columns.Add("zakup_brt", typeof(string));
            tu.Columns.Add("sprzed_brt", typeof(string));
            tu.Columns.Add("nip", typeof(string));
            tu.Columns.Add("nazwa", typeof(string));
            tu.Columns.Add("uwagi", typeof(string));
            tu.Columns.Add("id_dok", typeof(string));
            tu.Columns.Add("ulica", typeof(string));
            tu.Columns.Add("miasto", typeof(string));
            tu.Columns.Add("id_ktr", typeof(string));

            // Same positional copy as in read_krl, into the 75 columns above.
            string[] lines = txx.Split('\n');
            foreach (string s2 in lines)
            {
                string[] yy = s2.Split(';');
                DataRow rx = tu.NewRow();
                for (int i = 0; i < Math.Min(yy.Length, tu.Columns.Count); i++)
                {
                    rx[i] = yy[i];
                }
                tu.Rows.Add(rx);
            }

            decimal netto = 0; decimal vat = 0;
            // The bar tracks rows processed. Value stays below Maximum because i is less than the
            // row count.
            pgb1.Visible = true;
            pgb1.Minimum = 0;
            pgb1.Maximum = tu.Rows.Count;

            for (int i = 0; i < tu.Rows.Count; i++)
            {
                pgb1.Value = i;
                DataRow r = tu.Rows[i];
                string grd = r["gr_dok"].ToString();

                // Rows of any other document group are skipped entirely.
                if (grd == "PA" || grd == "FA")
                {


                        string numerk = r["numer"].ToString();
                        string dataok = r["data_dok"].ToString();
                        string datask = r["data_oper"].ToString();
                        string nazwak = r["nazwa"].ToString().Trim();
                        string ulica = r["ulica"].ToString().Trim();
                        string kod = "";
                        string miasto = r["miasto"].ToString().Trim();
                        string nip = r["nip"].ToString().Trim();

                        string stvat = "";

                        decimal netto_23 = 0;
                decimal vat_23 = 0;
                decimal netto_8 = 0;
                decimal vat_8 = 0;
                decimal netto_5 = 0;
                decimal vat_5 = 0;
                decimal netto_0 = 0;
                decimal netto_zw = 0;

                        string stnetto = "";
                        // Each of the ten slots names a rate in VATn, with the gross in spr_b_n
                        // and the VAT in spr_v_n; net is gross minus VAT. For example, VAT1 "23",
                        // spr_b_1 123.00 and spr_v_1 23.00 give netto_23 100 and vat_23 23. A
                        // later slot with the same rate replaces the earlier one rather than
                        // adding to it.
                        for (int j = 1; j < 11; j++)
                        {
                            stvat = r["VAT" + j.ToString()].ToString();

                            stnetto = r["spr_b_" + j.ToString()].ToString().Replace(".", ",");
                            decimal vatbrt = 0;
                            if (stnetto.Length > 0)
                            {
                                try { vatbrt = Convert.ToDecimal(stnetto); }
                                catch { }
                            }

                            string stvat2 = r["spr_v_" + j.ToString()].ToString().Replace(".", ",");
                            decimal vat1 = 0;
                            if (stvat2.Length > 0)
                            {
                                try { vat1 = Convert.ToDecimal(stvat2); }
                                catch { }
                            }

                            // Rate "0" keeps the gross as the net. An empty rate skips the slot.
                            // Any other text counts as exempt and lands in k_10.
                            switch (stvat)
                            {
                                case "23":
                                    netto_23 = vatbrt - vat1;
                                    vat_23 = vat1;
                                    break;
                                case "8":
                                    netto_8 = vatbrt - vat1;
                                    vat_8 = vat1;
                                    break;
                                case "5":
                                    netto_5 = vatbrt - vat1;
                                    vat_5 = vat1;
                                    break;
                                case "0":
                                    netto_0 = vatbrt;
                                    break;
                                case "":
                                    break;
                                default:
                                    netto_zw = vatbrt;
                                    break;
                            }
                        }

                    DateTime dtw = DateTime.MinValue;
                    try
                    {
                        // Dates come as yyyyMMdd text and are rebuilt as yyyy-MM-dd for Convert; a
                        // short or invalid value leaves DateTime.MinValue. data_dok becomes the
                        // issue date and data_oper the sale date.
                        dtw = Convert.ToDateTime(dataok.Substring(0, 4) + "-" + dataok.Substring(4, 2) + "-" + dataok.Substring(6, 2));
                    }
                    catch { }

                    DateTime dtw2 = DateTime.MinValue;
                    try
                    {
                        dtw2 = Convert.ToDateTime(datask.Substring(0, 4) + "-" + datask.Substring(4, 2) + "-" + datask.Substring(6, 2));
                    }
                    catch { }

                    // A document with VAT but no nonzero net amount produces no row.
                    if (netto_23 != 0 || netto_8 != 0 || netto_5 != 0 || netto_0 != 0 || netto_zw != 0)
                    {
                        DataRow r2 = tbs.NewRow();
                        r2["NrKontrahenta"] = ktr_nip(nip);
                        r2["NazwaKontrahenta"] = nazwak;
                        r2["AdresKontrahenta"] = kod + " " + miasto + " " + ulica;
                        r2["DowodSprzedazy"] = numerk;
                        r2["DataWystawienia"] = dtw;
                        r2["DataSprzedazy"] = dtw2;

                        for (int k = 0; k < pola_tabs.Length; k++)
                        {
                            r2[pola_tabs[k]] = 0;
                        }

                        r2["k_10"] = netto_zw;
                        r2["k_13"] = netto_0;
                        r2["k_15"] = netto_5;
                        r2["k_16"] = vat_5;
                        r2["k_17"] = netto_8;
                        r2["k_18"] = vat_8;
                        r2["k_19"] = netto_23;
                        r2["k_20"] = vat_23;

                        tbs.Rows.Add(r2);

                        // Running totals for the report only, not for the tables.
                        netto = netto + netto_23 + netto_8 + netto_5 + netto_0 + netto_zw;
                        vat = vat + vat_23 + vat_8 + vat_5;
                    }
                }
            }
            pgb1.Visible = false;

            show_tab(tbs, tbz);

            string w = "ANALIZA PLIKU PRO" + Environment.NewLine;
            w = w + "Ilość rekordów: " + tbs.Rows.Count.ToString() + Environment.NewLine;
            w = w + "Suma netto: " + netto.ToString("#0.00") + Environment.NewLine;
            w = w + "Suma VAT: " + vat.ToString("#0.00") + Environment.NewLine;

            if (nr_pliku == 1) rt_i1.Text = w;
            else
            {
                if (nr_pliku == 2) rt_i2.Text = w;
            }

        }

        /// <summary>
        /// Recomputes every total box from the given sales and purchase tables. Each box keeps its
        /// running total as text: the text is parsed back, the row's value is added, and the result
        /// is formatted again. Each parse therefore depends on the previous format.
        /// </summary>
        private void show_tab(DataTable tbs, DataTable tbz)
        {
            for( int k = 0; k < pola_spr.Length; k++)
            {
                pola_spr[k].Text = "0";
            }

            decimal nsuma = 0;
            int lps = tbs.Rows.Count;
            tb_s_lp.Text = lps.ToString();
            pgb1.Minimum = 0;
            pgb1.Maximum = lps;
            pgb1.Visible = true;
            for (int j = 0; j < tbs.Rows.Count; j++)
            {
                pgb1.Value = j;
                DataRow r = tbs.Rows[j];
                for (int i = 0; i < pola_tabs.Length; i++)
                {
                    // Spaces from the "### ### ##0.00" format are stripped before parsing. The
                    // decimal separator follows the current culture in both directions.
                    decimal dsd = Convert.ToDecimal(pola_spr[i].Text.Replace(" ","")); 
                    decimal dtw = 0;
                    if (r[ pola_tabs[i]] != null) dtw = Convert.ToDecimal(r[pola_tabs[i]]);
                    pola_spr[i].Text = (dsd + dtw).ToString("### ### ##0.00");
                    pola_spr[i].Refresh();
                }
            }
            pgb1.Visible = false;

            for (int i = 0; i < pola_sprv.Length; i++)
            {
                decimal dsd = 0;
                try { dsd = Convert.ToDecimal(pola_sprv[i].Text.Replace(" ", "")); }
                catch { }

                // tb_38 and tb_39 are subtracted, matching pola_tabsvm in gen_JPK. For example,
                // tb_20 at 23.00 and tb_38 at 5.00 give tb_s_vat 18.00.
                if (pola_sprv[i].Name == "tb_38" || pola_sprv[i].Name == "tb_39") dsd = -dsd;
                nsuma += dsd;
            }
            tb_s_vat.Text = nsuma.ToString("#0.00");

            for (int k = 0; k < pola_zak.Length; k++)
            {
                pola_zak[k].Text = "0";
            }

            decimal vsuma = 0;
            int lpz = tbz.Rows.Count;
            tb_z_lp.Text = lpz.ToString();
            pgb1.Minimum = 0;
            pgb1.Maximum = lpz;
            pgb1.Visible = true;
            for (int j = 0; j < tbz.Rows.Count; j++)
            {
                pgb1.Value = j;
                DataRow r = tbz.Rows[j];
                for (int i = 0; i < pola_tabz.Length; i++)
                {
                    // Purchase boxes are accumulated the same way as sales boxes.
                    decimal dsd = Convert.ToDecimal(pola_zak[i].Text.Replace(" ", ""));
                    decimal dtw = 0;
                    if (r[pola_tabz[i]] != null) dtw = Convert.ToDecimal(r[pola_tabz[i]]);
                    pola_zak[i].Text = (dsd + dtw).ToString("### ### ##0.00");
                    pola_zak[i].Refresh();
                }
            }
            pgb1.Visible = false;

            for (int i = 0; i < pola_zakv.Length; i++)
            {
                decimal dsd = 0;
                try { dsd = Convert.ToDecimal(pola_zakv[i].Text.Replace(" ", "")); }
                catch { }
                vsuma += dsd;
            }
            tb_z_vat.Text = vsuma.ToString("#0.00");

            // The result is output VAT minus input VAT. For example, 18.00 - 10.00 shows 8.00; a
            // negative value means more input VAT.
            tb_vat.Text = (nsuma - vsuma).ToString("#0.00");
        }

        /// <summary>
        /// Builds two XML texts from the same tables. The first is JPK_VAT (3), stored in rt_p3 and
        /// plik_wynikowy. The second is JPK_V7 with the v7_ fields, stored in rt_p7 and
        /// plik_wynikowy7. The tables must hold a header row and a subject row, which ref_tab
        /// ensures, and every k_ cell must be a number. The XML is built as text: names and
        /// addresses pass through HtmlEncode, and amounts get two decimals and a dot.
        /// </summary>
        protected virtual void gen_JPK(DataTable tbh, DataTable tbp, DataTable tbs, DataTable tbz)
        {
            DataRow rh = tbh.Rows[0];
            DateTime dtod = Convert.ToDateTime(rh["DataOd"]);
            DateTime dtdo = Convert.ToDateTime(rh["DataDo"]);
            lab_od.Text = dtod.ToShortDateString();
            lab_do.Text = dtdo.ToShortDateString();

            // Kept for the file names built in bt_save and bt_save7.
            data_od = dtod;
            data_do = dtdo;

            int icelzlo = 0;
            try
            {
                // tb_kor holds 0 for a first filing or the correction number. Text that is not a
                // number leaves 0.
                icelzlo = Convert.ToInt32(tb_kor.Text);
            }
            catch { }

            string crlf = Environment.NewLine;

            string nam1 = "";
            string nam2 = "";
            string adr1 = "";
            string adr2 = "";

            decimal sumn = 0;
            decimal sumv = 0;

            DateTime dts = DateTime.Now.Date;
            DateTime dtsp = DateTime.Now.Date;
            string ls = "\r\n";
            
            StringBuilder sb = null;

            int ile = 0;
            int ile2 = 0;
            DataRow r1 = null;

            // These net/VAT pairs are always written, even at zero; other boxes only when nonzero.
            // The same applies to cePoz45 for purchases.
            string cePoz = "K_15,K_16,K_17,K_18,K_19,K_20,K_23,K_24,K_25,K_26,K_27,K_28,K_29,K_30,K_32,K_33,K_34,K_35";
            string cePoz45 = "K_43,K_44,K_45,K_46";

            sb = new System.Text.StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>").Append(ls);
            sb.Append("<tns:JPK xmlns:etd=\"http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/\" ");
            sb.Append("xmlns:tns=\"http://jpk.mf.gov.pl/wzor/2017/11/13/1113/\" ");
            sb.Append("xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">").Append(ls);

            sb.Append("\t").Append("<tns:Naglowek>").Append(ls);
            sb.Append("\t\t").Append("<tns:KodFormularza kodSystemowy=\"JPK_VAT (3)\" wersjaSchemy=\"1-1\">" + rh["KodFormularza"].ToString() + "</tns:KodFormularza>").Append(ls);
            sb.Append("\t\t").Append("<tns:WariantFormularza>" + rh["WariantFormularza"].ToString() + "</tns:WariantFormularza>").Append(ls);
            // The header's CelZlozenia comes from tb_kor, not from the header row.
            sb.Append("\t\t").Append("<tns:CelZlozenia>" + icelzlo.ToString() + "</tns:CelZlozenia>").Append(ls);
            sb.Append("\t\t").Append("<tns:DataWytworzeniaJPK>" + Convert.ToDateTime(rh["DataWytworzeniaJPK"]).ToString("yyyy-MM-ddTHH:mm:ss") + "</tns:DataWytworzeniaJPK>").Append(ls);
            sb.Append("\t\t").Append("<tns:DataOd>" + dtod.ToShortDateString() + "</tns:DataOd>").Append(ls);
            sb.Append("\t\t").Append("<tns:DataDo>" + dtdo.ToShortDateString() + "</tns:DataDo>").Append(ls);
            sb.Append("\t\t").Append("<tns:NazwaSystemu>LORMERIA " + prog_wer + "</tns:NazwaSystemu>").Append(ls);
            sb.Append("\t").Append("</tns:Naglowek>").Append(ls);
            
            r1 = tbp.Rows[0];

            sb.Append("\t").Append("<tns:Podmiot1>").Append(ls);
            string nipk = ktr_nip(r1["NIP"].ToString());
            sb.Append("\t\t").Append("<tns:NIP>" + nipk + "</tns:NIP>").Append(ls);
            sb.Append("\t\t").Append("<tns:PelnaNazwa>" + System.Web.HttpUtility.HtmlEncode(r1["PelnaNazwa"].ToString()) + "</tns:PelnaNazwa>").Append(ls);
            // Email is optional in this document and is left out when empty.
            if( r1["Email"].ToString().Length > 0)
            {
                sb.Append("\t\t").Append("<tns:Email>" + System.Web.HttpUtility.HtmlEncode(r1["Email"].ToString()) + "</tns:Email>").Append(ls);
            }
            sb.Append("\t").Append("</tns:Podmiot1>").Append(ls);
            ile = 0;
            sumn = 0;
            sumv = 0;
            dts = DateTime.Now.Date;
            dtsp = DateTime.Now.Date;

            pgb1.Minimum = 0;
            pgb1.Maximum = tbs.Rows.Count;
            pgb1.Visible = true;
            for (int i = 0; i < tbs.Rows.Count; i++)
            {
                pgb1.Value = i;
                DataRow rs = tbs.Rows[i];
                sb.Append("\t").Append("<tns:SprzedazWiersz>").Append(ls);
                ile++;

                // Rows are numbered 1, 2, 3 in table order, whatever numbers the source files had.
                sb.Append("\t\t").Append("<tns:LpSprzedazy>" + ile.ToString() + "</tns:LpSprzedazy>").Append(ls);
                sb.Append("\t\t").Append("<tns:NrKontrahenta>" + ktr_nip(rs["NrKontrahenta"].ToString()) + "</tns:NrKontrahenta>").Append(ls);
                nam1 = System.Web.HttpUtility.HtmlEncode(rs["NazwaKontrahenta"].ToString()); 
                // An empty name, address or document number is written as "brak".
                sb.Append("\t\t").Append("<tns:NazwaKontrahenta>" + (nam1.Trim().Length > 0 ? nam1 : "brak") + "</tns:NazwaKontrahenta>").Append(ls);
                adr1 = System.Web.HttpUtility.HtmlEncode(rs["AdresKontrahenta"].ToString()); 
                sb.Append("\t\t").Append("<tns:AdresKontrahenta>" + (adr1.Trim().Length > 0 ? adr1 : "brak") + "</tns:AdresKontrahenta>").Append(ls);
                nam2 = System.Web.HttpUtility.HtmlEncode(rs["DowodSprzedazy"].ToString());    
                sb.Append("\t\t").Append("<tns:DowodSprzedazy>" + (nam2.Trim().Length > 0 ? nam2 : "brak") + "</tns:DowodSprzedazy>").Append(ls);
                bool cs = true;
                try
                {
                    dts = Convert.ToDateTime(rs["DataWystawienia"]);
                }
                catch { cs = false; }
                // A row whose issue date cannot be converted gets neither date element.
                // DataSprzedazy is written only when it differs from the issue date.
                if (cs)
                {
                    sb.Append("\t\t").Append("<tns:DataWystawienia>" + dts.ToShortDateString() + "</tns:DataWystawienia>").Append(ls);
                    try
                    {
                        dtsp = Convert.ToDateTime(rs["DataSprzedazy"]);
                    }
                    catch { dtsp = dts; }

                    if (dts.Date != dtsp.Date)
                    {
                        sb.Append("\t\t").Append("<tns:DataSprzedazy>" + dtsp.ToShortDateString() + "</tns:DataSprzedazy>").Append(ls);
                    }
                }
                for (int k = 0; k < pola_tabs.Length; k++)
                {
                    string nms = pola_tabs[k];
                    bool tsc = false;
                    bool tsd = false;
                    // The box is sorted into a sum: VAT boxes raise sumv, k_38 and k_39 lower it,
                    // and all others add to the net sum sumn. For example, k_19 of 100 and k_20 of
                    // 23 give sumn 100 and sumv 23.
                    int isx = Array.IndexOf(pola_tabsvp, nms);
                    if (isx > -1) tsc = true;

                    isx = Array.IndexOf(pola_tabsvm, nms);
                    if (isx > -1) tsd = true;

                    decimal nett = @Convert.ToDecimal(rs[nms]);
                    if (tsc) sumv = sumv + nett;
                    else
                    {
                        if (tsd) sumv = sumv - nett;
                        else sumn = sumn + nett;
                    }
                    string sk = nms.ToUpper();
                    if (nett != 0 || cePoz.Contains(sk))
                    {
                        // ToString("#0.00") uses the current culture, and replacing ',' with '.'
                        // turns "23,00" into "23.00".
                        sb.Append("\t\t").Append("<tns:" + sk + ">" + nett.ToString("#0.00").Replace(",", ".") + "</tns:" + sk + ">").Append(ls);
                    }
                }
                sb.Append("\t").Append("</tns:SprzedazWiersz>").Append(ls);
            }
            pgb1.Visible = false;

            // The control block is written only when there was at least one row.
            if (ile > 0)
            {
                sb.Append("\t").Append("<tns:SprzedazCtrl>").Append(ls);
                sb.Append("\t\t").Append("<tns:LiczbaWierszySprzedazy>" + ile.ToString() + "</tns:LiczbaWierszySprzedazy>").Append(ls);
                sb.Append("\t\t").Append("<tns:PodatekNalezny>" + sumv.ToString("#0.00").Replace(",", ".") + "</tns:PodatekNalezny>").Append(ls);
                sb.Append("\t").Append("</tns:SprzedazCtrl>").Append(ls);
            }

            ile2 = 0;
            decimal sumn2 = 0;
            decimal sumv2 = 0;
            pgb1.Minimum = 0;
            pgb1.Maximum = tbz.Rows.Count;
            pgb1.Visible = true;
            for (int i = 0; i < tbz.Rows.Count; i++)
            {
                pgb1.Value = i;
                DataRow rs = tbz.Rows[i];
                sb.Append("\t").Append("<tns:ZakupWiersz>").Append(ls);
                ile2++;
                sb.Append("\t\t").Append("<tns:LpZakupu>" + ile2.ToString() + "</tns:LpZakupu>").Append(ls);
                sb.Append("\t\t").Append("<tns:NrDostawcy>" + ktr_nip(rs["NrDostawcy"].ToString()) + "</tns:NrDostawcy>").Append(ls);
                nam1 = System.Web.HttpUtility.HtmlEncode(rs["NazwaDostawcy"].ToString());                
                sb.Append("\t\t").Append("<tns:NazwaDostawcy>" + (nam1.Trim().Length > 0 ? nam1 : "brak") + "</tns:NazwaDostawcy>").Append(ls);
                adr1 = System.Web.HttpUtility.HtmlEncode(rs["AdresDostawcy"].ToString());                
                sb.Append("\t\t").Append("<tns:AdresDostawcy>" + (adr1.Trim().Length > 0 ? adr1 : "brak") + "</tns:AdresDostawcy>").Append(ls);
                nam2 = System.Web.HttpUtility.HtmlEncode(rs["DowodZakupu"].ToString());                
                sb.Append("\t\t").Append("<tns:DowodZakupu>" + (nam2.Trim().Length > 0 ? nam2 : "brak") + "</tns:DowodZakupu>").Append(ls);
                // Unlike the sales dates, the purchase date is converted without a try, so every
                // purchase row needs a DataZakupu value.
                dts = Convert.ToDateTime(rs["DataZakupu"]);                
                sb.Append("\t\t").Append("<tns:DataZakupu>" + dts.ToShortDateString() + "</tns:DataZakupu>").Append(ls);
                try
                {
                    dtsp = Convert.ToDateTime(rs["DataWplywu"]);
                }
                catch { dtsp = dts; }

                if (dts.Date != dtsp.Date)
                {
                    sb.Append("\t\t").Append("<tns:DataWplywu>" + dtsp.ToShortDateString() + "</tns:DataWplywu>").Append(ls);
                }
                for (int k = 0; k < pola_tabz.Length; k++)
                {
                    string nms = pola_tabz[k];
                    bool tsc = false;
                    int isx = Array.IndexOf(pola_tabzvp, nms);
                    if (isx > -1) tsc = true;

                    decimal nett = @Convert.ToDecimal(rs[nms]);
                    if (tsc) sumv2 = sumv2 + nett;
                    else sumn2 = sumn2 + nett;
                    string sk = nms.ToUpper();
                    if (nett != 0 || cePoz45.Contains(sk))
                    {
                        sb.Append("\t\t").Append("<tns:" + sk + ">" + nett.ToString("#0.00").Replace(",", ".") + "</tns:" + sk + ">").Append(ls);
                    }
                }
                sb.Append("\t").Append("</tns:ZakupWiersz>").Append(ls);
            }
            pgb1.Visible = false;

            if (ile2 > 0)
            {
                sb.Append("\t").Append("<tns:ZakupCtrl>").Append(ls);
                sb.Append("\t\t").Append("<tns:LiczbaWierszyZakupow>" + ile2.ToString() + "</tns:LiczbaWierszyZakupow>").Append(ls);
                sb.Append("\t\t").Append("<tns:PodatekNaliczony>" + sumv2.ToString("#0.00").Replace(",", ".") + "</tns:PodatekNaliczony>").Append(ls);
                sb.Append("\t").Append("</tns:ZakupCtrl>").Append(ls);
            }

            sb.Append("</tns:JPK>").Append(ls);

            string dane_wyns = sb.ToString();


            rt_p3.Text = dane_wyns;

            // rt_i3 shows the JPK_VAT (3) totals, and read_xml appends its report later.
            rt_i3.Text = "Wartość faktur sprzedaży netto: " + sumn.ToString("#0.00") + ", VAT: " + sumv.ToString("#0.00") + Environment.NewLine;
            rt_i3.Text += "Wartość faktur zakupu netto: " + sumn2.ToString("#0.00") + ", VAT: " + sumv2.ToString("#0.00") + Environment.NewLine + Environment.NewLine;

            plik_wynikowy = dane_wyns;

            sb = new System.Text.StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>").Append(ls);
            // Second document: the JPK_V7 header and subject, with Ewidencja wrapping the sales
            // and purchase rows.
            sb.Append("<tns:JPK xmlns:etd=\"http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2020/03/11/eD/DefinicjeTypy/\" ");
            sb.Append("xmlns:tns=\"" + v7_ns + "\" ");
            sb.Append("xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">").Append(ls);

            // V7 encodes the purpose as 1 for a first filing and 2 for any correction number:
            // tb_kor 0 gives 1, and tb_kor 3 gives 2.
            if (icelzlo == 0) icelzlo = 1;
            else icelzlo = 2;

            sb.Append("\t").Append("<tns:Naglowek>").Append(ls);
            sb.Append("\t\t").Append("<tns:KodFormularza kodSystemowy=\"" + v7_kod + "\" wersjaSchemy=\"" + v7_wersja + "\">JPK_VAT</tns:KodFormularza>").Append(ls);
            sb.Append("\t\t").Append("<tns:WariantFormularza>" + v7_wariant + "</tns:WariantFormularza>").Append(ls);
            sb.Append("\t\t").Append("<tns:DataWytworzeniaJPK>" + (DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")) + "</tns:DataWytworzeniaJPK>").Append(ls);
            sb.Append("\t\t").Append("<tns:NazwaSystemu>LORMERIA " + prog_wer + "</tns:NazwaSystemu>").Append(ls);
            sb.Append("\t\t").Append("<tns:CelZlozenia poz=\"P_7\">" + icelzlo.ToString() + "</tns:CelZlozenia>").Append(ls);
            sb.Append("\t\t").Append("<tns:KodUrzedu>" + jpk_urzad + "</tns:KodUrzedu>").Append(ls);
            // Rok and Miesiac come from mies_V7, which derived forms may override. Here it is the
            // start of the period.
            sb.Append("\t\t").Append("<tns:Rok>" + mies_V7(dtod, dtdo).Year.ToString() + "</tns:Rok>").Append(ls);
            sb.Append("\t\t").Append("<tns:Miesiac>" + mies_V7(dtod, dtdo).Month.ToString() + "</tns:Miesiac>").Append(ls);
            sb.Append("\t").Append("</tns:Naglowek>").Append(ls);

            r1 = tbp.Rows[0];

            sb.Append("\t").Append("<tns:Podmiot1 rola=\"Podatnik\">").Append(ls);
            nipk = ktr_nip(r1["NIP"].ToString());
            // Any jpk_podmiot other than "F" writes the company form. "F" writes the person form,
            // with first name, surname and birth date as etd elements.
            if (r1["Podmiot"].ToString().Trim() != "F")
            {
                // osoba niefizyczna
                sb.Append("\t\t").Append("<tns:OsobaNiefizyczna>").Append(ls);
                sb.Append("\t\t\t").Append("<tns:NIP>" + nipk + "</tns:NIP>").Append(ls);
                sb.Append("\t\t\t").Append("<tns:PelnaNazwa>" + System.Web.HttpUtility.HtmlEncode(r1["PelnaNazwa"].ToString()) + "</tns:PelnaNazwa>").Append(ls);
                // An empty Email is overwritten in the subject row itself with a fixed text,
                // because this form always writes the element.
                if (r1["Email"].ToString().Length == 0) r1["Email"] = "brak@adresu.pl";
                sb.Append("\t\t\t").Append("<tns:Email>" + System.Web.HttpUtility.HtmlEncode(r1["Email"].ToString()) + "</tns:Email>").Append(ls);
                if( r1["Telefon"].ToString().Length > 0)
                {
                    sb.Append("\t\t\t").Append("<tns:Telefon>" + System.Web.HttpUtility.HtmlEncode(r1["Telefon"].ToString()) + "</tns:Telefon>").Append(ls);
                }
                sb.Append("\t\t").Append("</tns:OsobaNiefizyczna>").Append(ls);
            }
            else
            {
                // osoba FIZYCZNA
                sb.Append("\t\t").Append("<tns:OsobaFizyczna>").Append(ls);
                sb.Append("\t\t\t").Append("<etd:NIP>" + nipk + "</etd:NIP>").Append(ls);
                sb.Append("\t\t\t").Append("<etd:ImiePierwsze>" + System.Web.HttpUtility.HtmlEncode(r1["ImiePierwsze"].ToString()) + "</etd:ImiePierwsze>").Append(ls);
                sb.Append("\t\t\t").Append("<etd:Nazwisko>" + System.Web.HttpUtility.HtmlEncode(r1["Nazwisko"].ToString()) + "</etd:Nazwisko>").Append(ls);
                sb.Append("\t\t\t").Append("<etd:DataUrodzenia>" + System.Web.HttpUtility.HtmlEncode(r1["DataUrodzenia"].ToString()) + "</etd:DataUrodzenia>").Append(ls);
                if (r1["Email"].ToString().Length == 0) r1["Email"] = "brak@adresu.pl";
                sb.Append("\t\t\t").Append("<tns:Email>" + System.Web.HttpUtility.HtmlEncode(r1["Email"].ToString()) + "</tns:Email>").Append(ls);
                if( r1["Telefon"].ToString().Length > 0)
                {
                    sb.Append("\t\t\t").Append("<tns:Telefon>" + System.Web.HttpUtility.HtmlEncode(r1["Telefon"].ToString()) + "</tns:Telefon>").Append(ls);
                }
                sb.Append("\t\t").Append("</tns:OsobaFizyczna>").Append(ls);
            }
            sb.Append("\t").Append("</tns:Podmiot1>").Append(ls);

            sb.Append("\t").Append("<tns:Ewidencja>").Append(ls);
            ile = 0;
            sumn = 0;
            sumv = 0;
            dts = DateTime.Now.Date;
            dtsp = DateTime.Now.Date;

            pgb1.Minimum = 0;
            pgb1.Maximum = tbs.Rows.Count;
            pgb1.Visible = true;
            for (int i = 0; i < tbs.Rows.Count; i++)
            {
                pgb1.Value = i;

                DataRow rs = tbs.Rows[i];
                sb.Append("\t").Append("<tns:SprzedazWiersz>").Append(ls);
                ile++;

                sb.Append("\t\t").Append("<tns:LpSprzedazy>" + ile.ToString() + "</tns:LpSprzedazy>").Append(ls);
                sb.Append("\t\t").Append("<tns:NrKontrahenta>" + ktr_nip(rs["NrKontrahenta"].ToString()) + "</tns:NrKontrahenta>").Append(ls);
                nam1 = System.Web.HttpUtility.HtmlEncode(rs["NazwaKontrahenta"].ToString()); 
                sb.Append("\t\t").Append("<tns:NazwaKontrahenta>" + (nam1.Trim().Length > 0 ? nam1 : "brak") + "</tns:NazwaKontrahenta>").Append(ls);
                adr1 = System.Web.HttpUtility.HtmlEncode(rs["AdresKontrahenta"].ToString()); 
                sb.Append("\t\t").Append("<tns:AdresKontrahenta>" + (adr1.Trim().Length > 0 ? adr1 : "brak") + "</tns:AdresKontrahenta>").Append(ls);
                nam2 = System.Web.HttpUtility.HtmlEncode(rs["DowodSprzedazy"].ToString());    
                sb.Append("\t\t").Append("<tns:DowodSprzedazy>" + (nam2.Trim().Length > 0 ? nam2 : "brak") + "</tns:DowodSprzedazy>").Append(ls);
                bool cs = true;
                try
                {
                    dts = Convert.ToDateTime(rs["DataWystawienia"]);
                }
                catch { cs = false; }
                if (cs)
                {
                    sb.Append("\t\t").Append("<tns:DataWystawienia>" + dts.ToShortDateString() + "</tns:DataWystawienia>").Append(ls);
                    try
                    {
                        dtsp = Convert.ToDateTime(rs["DataSprzedazy"]);
                    }
                    catch { dtsp = dts; }

                    if (dts.Date != dtsp.Date)
                    {
                        sb.Append("\t\t").Append("<tns:DataSprzedazy>" + dtsp.ToShortDateString() + "</tns:DataSprzedazy>").Append(ls);
                    }
                }
                // When ch_FP is ticked, every sales row is marked with document type FP.
                if (ch_FP.Checked)
                {
                    sb.Append("\t\t").Append("<tns:TypDokumentu>FP</tns:TypDokumentu>").Append(ls);
                }

                // Boxes K_31, K_34 and K_35 are skipped entirely in V7: they are neither written
                // nor summed. K_35 is in pola_tabsvp, so a nonzero K_35 makes V7's PodatekNalezny
                // differ from the JPK_VAT (3) one.
                string cesv = "K_31,K_34,K_35";
                for (int k = 0; k < pola_tabs.Length; k++)
                {
                    string nms = pola_tabs[k].ToUpper();
                    bool tsc = false;
                    bool tsd = false;
                    int isx = Array.IndexOf(pola_tabsvp, nms.ToLower());
                    if (isx > -1) tsc = true;

                    isx = Array.IndexOf(pola_tabsvm, nms.ToLower());
                    if (isx > -1) tsd = true;

                    // rs[nms] uses the upper-case name; column lookup ignores case, so "K_19"
                    // finds k_19.
                    decimal nett = @Convert.ToDecimal(rs[nms]);
                    if (cesv.Contains(nms))
                    {
                    }
                    else
                    {
                        if (tsc) sumv = sumv + nett;
                        else
                        {
                            if (tsd) sumv = sumv - nett;
                            else sumn = sumn + nett;
                        }

                        nms = nms.ToUpper();

                        // The remaining boxes are renumbered for V7: K_32 to K_31, K_33 to K_32,
                        // K_36 to K_33, K_37 to K_34, K_38 to K_35, K_39 to K_36. K_10 to K_30
                        // keep their numbers. For example, K_38 at 5.00 lowers sumv by 5 and is
                        // written as K_35.
                        switch (nms)
                        {
                            case "K_32":
                                nms = "K_31";
                                break;                            
                            case "K_33":
                                nms = "K_32";
                                break;
                            case "K_36":
                                nms = "K_33";
                                break;
                            case "K_37":
                                nms = "K_34";
                                break;
                            case "K_38":
                                nms = "K_35";
                                break;
                            case "K_39":
                                nms = "K_36";
                                break;
                            default: break;
                        }

                        // V7 writes only nonzero boxes; there is no list of always-written boxes
                        // here.
                        if (nett != 0)
                        {
                            sb.Append("\t\t").Append("<tns:" + nms + ">" + nett.ToString("#0.00").Replace(",", ".") + "</tns:" + nms + ">").Append(ls);
                        }
                    }

                }
                sb.Append("\t").Append("</tns:SprzedazWiersz>").Append(ls);
            }
            pgb1.Visible = false;

            if (ile > 0)
            {
                sb.Append("\t").Append("<tns:SprzedazCtrl>").Append(ls);
                sb.Append("\t\t").Append("<tns:LiczbaWierszySprzedazy>" + ile.ToString() + "</tns:LiczbaWierszySprzedazy>").Append(ls);
                sb.Append("\t\t").Append("<tns:PodatekNalezny>" + sumv.ToString("#0.00").Replace(",", ".") + "</tns:PodatekNalezny>").Append(ls);
                sb.Append("\t").Append("</tns:SprzedazCtrl>").Append(ls);
            }

            ile2 = 0;
            sumn2 = 0;
            sumv2 = 0;

            pgb1.Minimum = 0;
            pgb1.Maximum = tbz.Rows.Count;
            pgb1.Visible = true;
            for (int i = 0; i < tbz.Rows.Count; i++)
            {
                pgb1.Value = i;
                DataRow rs = tbz.Rows[i];
                sb.Append("\t").Append("<tns:ZakupWiersz>").Append(ls);
                ile2++;
                sb.Append("\t\t").Append("<tns:LpZakupu>" + ile2.ToString() + "</tns:LpZakupu>").Append(ls);
                string ktr_nipx = ktr_nip(rs["NrDostawcy"].ToString());
                // The first two characters of the supplier number decide the country code. If they
                // parse as a positive integer the number is treated as Polish. ktr_nip returns at
                // least 10 characters or "brak", so Substring(0, 2) cannot go out of range. A
                // supplier with no number ("brak") gets no country code.
                string ktr_kraj = ktr_nipx.Substring(0, 2);
                int iss = 0;
                try { iss = Convert.ToInt32(ktr_kraj); }
                catch { }
                if (iss > 0) ktr_kraj = "PL";
                // A number treated as Polish goes through cv_proc.cnv_nip before it is written.
                if (ktr_kraj == "PL") ktr_nipx = cv_proc.cnv_nip(ktr_nipx);

                if (ktr_nipx != "brak")
                    sb.Append("\t\t").Append("<tns:KodKrajuNadaniaTIN>" + ktr_kraj + "</tns:KodKrajuNadaniaTIN>").Append(ls);
                sb.Append("\t\t").Append("<tns:NrDostawcy>" + ktr_nipx + "</tns:NrDostawcy>").Append(ls);
                nam1 = System.Web.HttpUtility.HtmlEncode(rs["NazwaDostawcy"].ToString()); 
                sb.Append("\t\t").Append("<tns:NazwaDostawcy>" + (nam1.Trim().Length > 0 ? nam1 : "brak") + "</tns:NazwaDostawcy>").Append(ls);
                adr1 = System.Web.HttpUtility.HtmlEncode(rs["AdresDostawcy"].ToString()); 
                sb.Append("\t\t").Append("<tns:AdresDostawcy>" + (adr1.Trim().Length > 0 ? adr1 : "brak") + "</tns:AdresDostawcy>").Append(ls);
                nam2 = System.Web.HttpUtility.HtmlEncode(rs["DowodZakupu"].ToString());    
                sb.Append("\t\t").Append("<tns:DowodZakupu>" + (nam2.Trim().Length > 0 ? nam2 : "brak") + "</tns:DowodZakupu>").Append(ls);
                dts = Convert.ToDateTime(rs["DataZakupu"]);
                sb.Append("\t\t").Append("<tns:DataZakupu>" + dts.ToShortDateString() + "</tns:DataZakupu>").Append(ls);
                try
                {
                    dtsp = Convert.ToDateTime(rs["DataWplywu"]);
                }
                catch { dtsp = dts; }

                if (dts.Date != dtsp.Date)
                {
                    sb.Append("\t\t").Append("<tns:DataWplywu>" + dtsp.ToShortDateString() + "</tns:DataWplywu>").Append(ls);
                }
                string nam3 = "";
                if( nam3.Length > 0)
                {
                    sb.Append("\t\t").Append("<tns:DokumentZakupu>" + nam3 + "</tns:DokumentZakupu>").Append(ls);
                }

                for (int k = 0; k < pola_tabz.Length; k++)
                {
                    string nms = pola_tabz[k];
                    bool tsc = false;
                    int isx = Array.IndexOf(pola_tabzvp, nms);
                    if (isx > -1) tsc = true;

                    decimal nett = @Convert.ToDecimal(rs[nms]);
                    if (tsc) sumv2 = sumv2 + nett;
                    else sumn2 = sumn2 + nett;

                    nms = nms.ToUpper();

                    // Purchase boxes move down by three: K_43 to K_50 become K_40 to K_47. For
                    // example, input VAT in K_44 is written as K_41 and added to sumv2.
                    switch( nms)
                    {
                        case "K_43":
                            nms = "K_40";
                            break;
                        case "K_44":
                            nms = "K_41";
                            break;
                        case "K_45":
                            nms = "K_42";
                            break;
                        case "K_46":
                            nms = "K_43";
                            break;
                        case "K_47":
                            nms = "K_44";
                            break;
                        case "K_48":
                            nms = "K_45";
                            break;
                        case "K_49":
                            nms = "K_46";
                            break;
                        case "K_50":
                            nms = "K_47";
                            break;
                        default: break;
                    }

                    if (nett != 0)
                    {
                        sb.Append("\t\t").Append("<tns:" + nms + ">" + nett.ToString("#0.00").Replace(",", ".") + "</tns:" + nms + ">").Append(ls);
                    }
                }
                sb.Append("\t").Append("</tns:ZakupWiersz>").Append(ls);
            }
            pgb1.Visible = false;

            if (ile2 > 0)
            {
                sb.Append("\t").Append("<tns:ZakupCtrl>").Append(ls);
                sb.Append("\t\t").Append("<tns:LiczbaWierszyZakupow>" + ile2.ToString() + "</tns:LiczbaWierszyZakupow>").Append(ls);
                sb.Append("\t\t").Append("<tns:PodatekNaliczony>" + sumv2.ToString("#0.00").Replace(",", ".") + "</tns:PodatekNaliczony>").Append(ls);
                sb.Append("\t").Append("</tns:ZakupCtrl>").Append(ls);
            }

            sb.Append("\t").Append("</tns:Ewidencja>").Append(ls);


            sb.Append("</tns:JPK>").Append(ls);

            dane_wyns = sb.ToString();


            // rt_p7 is hidden, so the V7 text only leaves the form through bt_save7.
            rt_p7.Text = dane_wyns;

            plik_wynikowy7 = dane_wyns;

        }

        /// <summary>
        /// The month of the JPK_V7 header (Rok, Miesiac): the first month of the period here.
        /// </summary>
        protected virtual DateTime mies_V7(DateTime dtod, DateTime dtdo)
        {
            return dtod;
        }

        /// <summary>
        /// Normalises a tax number: dashes and spaces are removed and the result is trimmed.
        /// Anything shorter than 10 characters becomes "brak". For example, "123-456-78-90" gives
        /// "1234567890" and "" gives "brak". Longer values, such as ones with a country prefix,
        /// pass through unchanged.
        /// </summary>
        private string ktr_nip(string np)
        {
            string s = np.Replace("-", "").Replace(" ", "").Trim();
            if (s.Length < 10) s = "brak";
            return s;
        }

        private void bt_plik_Click(object sender, EventArgs e)
        {
            get_file();
        }

        /// <summary>
        /// Writes plik_wynikowy only if tab 3 was the last tab refreshed (nr_pliku 3) and gen_JPK
        /// produced text. get_cfg runs first, so the current output folder and NIP are used.
        /// </summary>
        private void bt_save_Click(object sender, EventArgs e)
        {
            get_cfg();

            string dane_wyns = plik_wynikowy;

            if (nr_pliku == 3 && dane_wyns.Length > 0)
            {
                string waluta = "PLN";

                string nip = ktr_nip(jpk_nip);

                string path_file = jpk_folder_out;
                // For example, NIP 1234567890 gives JPK_VAT_PLN_1234567890_<start>_<end>.xml, with
                // both dates as yyyyMMdd.
                string nazwa_plik = "JPK_VAT_" + waluta + "_" + nip + "_" + data_od.ToString("yyyyMMdd") + "_" + data_do.ToString("yyyyMMdd") + ".xml";
                if (!Directory.Exists(path_file))
                {
                    try
                    {
                        // If the folder cannot be created, a message is shown and the write below
                        // still runs, then reports its own failure.
                        Directory.CreateDirectory(path_file);
                    }
                    catch { MessageBox.Show("Nie mogę utworzyć foldera raportów: " + path_file, "Problem z zapisem..."); }
                }
                // UTF-8 without a byte-order mark.
                UTF8Encoding utf8noBOM = new UTF8Encoding(false);
                // '/' is turned into '\' and Path.GetFileName keeps only the last part, so the
                // file always lands directly in the output folder.
                string file_out = Path.Combine(path_file, Path.GetFileName(nazwa_plik.Replace("/", "\\")));
                
                try
                {
                    File.WriteAllText(file_out, dane_wyns, utf8noBOM);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Nie mogę zapisać pliku: " + file_out + Environment.NewLine + ex.Message, "Problem z zapisem...");
                    return;
                }
                 

                // With jpk_xls set to "TAK", the merged sales and purchase tables are also
                // exported next to the XML; an empty table is skipped. file_out ends up holding
                // the purchase export path, and that path is what the message below shows.
                if (jpk_xls == "TAK")
                {
                    nazwa_plik = "JPK_VAT_sprzedaz_" + data_od.ToString("yyyyMMdd") + "_" + data_do.ToString("yyyyMMdd");
                    file_out = Path.Combine(path_file, Path.GetFileName(nazwa_plik.Replace("/", "\\")));
                    if (tab_xml3s.Rows.Count > 0)
                    {
                        tab_xml3s.ExportToExcel(file_out, true);
                    }

                    nazwa_plik = "JPK_VAT_zakupy_" + data_od.ToString("yyyyMMdd") + "_" + data_do.ToString("yyyyMMdd");
                    file_out = Path.Combine(path_file, Path.GetFileName(nazwa_plik.Replace("/", "\\")));
                    if (tab_xml3z.Rows.Count > 0)
                    {
                        tab_xml3z.ExportToExcel(file_out, true);
                    }
                }

                MessageBox.Show("Zapisałem: " + file_out, "GOTOWE...");
                return;
            }
            else
            {
                MessageBox.Show("Nie ma nic do zapisania...", "Nic z tego...");
            }
        }

        private void bt_save7_Click(object sender, EventArgs e)
        {
            get_cfg();

            string dane_wyns = plik_wynikowy7;

            if (nr_pliku == 3 && dane_wyns.Length > 0)
            {
                string waluta = "PLN";

                string nip = ktr_nip(jpk_nip);

                string path_file = jpk_folder_out;
                // The first seven characters of v7_kod start the name: "JPK_V7M (1)" gives
                // JPK_V7M_PLN_<nip>_<start>_<end>.xml. v7_kod must therefore be at least seven
                // characters long.
                string nazwa_plik = v7_kod.Substring(0, 7) + "_" + waluta + "_" + nip + "_" + data_od.ToString("yyyyMMdd") + "_" + data_do.ToString("yyyyMMdd") + ".xml";
                if (!Directory.Exists(path_file))
                {
                    try
                    {
                        Directory.CreateDirectory(path_file);
                    }
                    catch { MessageBox.Show("Nie mogę utworzyć foldera raportów: " + path_file, "Problem z zapisem..."); }
                }
                UTF8Encoding utf8noBOM = new UTF8Encoding(false);
                string file_out = Path.Combine(path_file, Path.GetFileName(nazwa_plik.Replace("/", "\\")));

                try
                {
                    // Written as UTF-8 without a byte-order mark, the same as the JPK_VAT (3)
                    // file.
                    File.WriteAllText(file_out, dane_wyns, utf8noBOM);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Nie mogę zapisać pliku: " + file_out + Environment.NewLine + ex.Message, "Problem z zapisem...");
                    return;
                }

                MessageBox.Show("Zapisałem: " + file_out, "GOTOWE...");
                return;
            }
            else
            {
                MessageBox.Show("Nie ma nic do zapisania...", "Nic z tego...");
            }

        }

        private void rb_1_CheckedChanged(object sender, EventArgs e)
        {
            // Switching the radios fires CheckedChanged on both buttons, so ref_tab runs twice.
            // tb_kor is reset to 0 or 1 and can then be edited, but an edit alone does not
            // regenerate the output.
            if (rb_1.Checked) tb_kor.Text = "0";
            ref_tab();
        }

        private void rb_2_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_2.Checked) tb_kor.Text = "1";
            ref_tab();
        }

        private void cb_format_TextChanged(object sender, EventArgs e)
        {
            // A format change parses the current tab's text again with the new parser.
            ref_tab();
        }

        private void dtp_od_ValueChanged(object sender, EventArgs e)
        {
            // Any start date pins the end to the last day of the same month; for example, a start
            // in February of a leap year gives an end on the 29th. Code that sets dtp_do after
            // dtp_od, as cb0_mies_SelectedIndexChanged does, keeps a longer period.
            int ry = dtp_od.Value.Year;
            int rm = dtp_od.Value.Month;

            lab_rok.Text = ry.ToString();

            dtp_do.Value = new DateTime(ry, rm, DateTime.DaysInMonth(ry, rm));
        }

        private void lb_opcje_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The options dialog edits the same config object. A Tag of "C" closes this form;
            // otherwise the settings are read again.
            JPK_opcje zo = new JPK_opcje(config);
            zo.ShowDialog();
            if (zo.Tag.ToString() == "C") this.Close();
            get_cfg();
        }

        private void jpk_v3_Activated(object sender, EventArgs e)
        {
            // Reads the settings again each time the form is activated, so the labels and jpk_
            // fields follow the file.
            get_cfg();
        }

        private void cb_format_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
