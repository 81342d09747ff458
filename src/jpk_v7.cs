using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml.Linq;

namespace LORMERIA
{
    /// <summary>
    /// The JPK_V7M / JPK_V7K window: the readers, the merge and the JPK_V7 writer of jpk_v3, for a
    /// month (okres "M") or a quarter ("K"), in the variant of 2020-2021 (wersja "21") or of 2022
    /// and later ("22"), with its VAT-7 or VAT-7K declaration. The company, the tax office and the
    /// output folder come from all_jpk, as the main window read them.
    /// </summary>
    public class jpk_v7 : jpk_v3
    {
        private string okres = "M";
        private zmienne_jpk all_jpk = null;
        private string dekl_kod = "VAT-7";
        private string dekl_wariant = "22";

        public jpk_v7(string prg, string wer, string okres, string file_pth, zmienne_jpk all_jpk, string wersja) : base(prg, wer)
        {
            this.okres = okres;
            this.all_jpk = all_jpk;
            get_cfg();

            bool w22 = (wersja == "22");
            if (w22) v7_ns = "http://crd.gov.pl/wzor/2021/12/27/" + (okres == "K" ? "11149" : "11148") + "/";
            else v7_ns = "http://crd.gov.pl/wzor/2020/05/08/" + (okres == "K" ? "9394" : "9393") + "/";
            v7_kod = "JPK_V7" + okres + (w22 ? " (2)" : " (1)");
            v7_wersja = (w22 ? "1-0E" : "1-2E");
            v7_wariant = (w22 ? "2" : "1");
            dekl_kod = (okres == "K" ? "VAT-7K" : "VAT-7");
            dekl_wariant = (okres == "K" ? (w22 ? "16" : "15") : (w22 ? "22" : "21"));

            this.Text = v7_kod + " z deklaracją " + dekl_kod + " (" + dekl_wariant + ")";
            bt_save7.Text = "Zapisz wynikowy plik JPK_V7" + okres;
            bt_save.Visible = false;
            rt_p7.Bounds = rt_p3.Bounds;
            rt_p7.Anchor = rt_p3.Anchor;
            rt_p3.Visible = false;
            rt_p7.Visible = true;

            if (okres == "K")
            {
                DataTable tk = new DataTable();
                tk.Columns.Add("miesiac", typeof(string));
                tk.Columns.Add("opis", typeof(string));
                tk.Rows.Add("00-0000", "Wybierz kwartał");
                for (int i = 0; i < 4; i++)
                {
                    tk.Rows.Add("K" + kwar[i, 0].ToString() + "-" + kwar[i, 1].ToString("0000"), "Kwartał " + kwar[i, 0].ToString() + "-" + kwar[i, 1].ToString("0000"));
                }
                cb0_mies.DataSource = tk;
                cb0_mies.DisplayMember = "opis";
                cb0_mies.ValueMember = "miesiac";
            }

            if (file_pth.Length > 0)
            {
                string ext = Path.GetExtension(file_pth).ToLower();
                cb_format.SelectedValue = (ext == ".txt" ? "KRL" : (ext == ".csv" ? "PRO" : "JPK"));
                tab_plk.SelectedIndex = 0;
                rt_p1.Text = File.ReadAllText(file_pth, Encoding.UTF8);
                tab_plk.SelectedIndex = 2;
                ref_tab();
            }
        }

        /// <summary>
        /// The company data come from all_jpk, not from JPK.config; the base constructor calls this
        /// before all_jpk is set, and then it does nothing.
        /// </summary>
        protected override void get_cfg()
        {
            if (all_jpk == null) return;
            jpk_adr1 = all_jpk.jpk_adr1;
            jpk_adr2 = all_jpk.jpk_adr2;
            jpk_adr3 = all_jpk.jpk_adr3;
            jpk_nip = all_jpk.jpk_nip;
            jpk_krs = all_jpk.jpk_krs;
            jpk_kodkraju = all_jpk.jpk_kodkraju;
            jpk_regon = all_jpk.jpk_regon;
            jpk_urzad = all_jpk.jpk_urzad;
            jpk_wojewodztwo = all_jpk.jpk_wojewodztwo;
            jpk_powiat = all_jpk.jpk_powiat;
            jpk_gmina = all_jpk.jpk_gmina;
            jpk_ulica = all_jpk.jpk_ulica;
            jpk_nrdomu = all_jpk.jpk_nrdomu;
            jpk_nrlokalu = all_jpk.jpk_nrlokalu;
            jpk_miasto = all_jpk.jpk_miasto;
            jpk_kod_pocz = all_jpk.jpk_kod_pocz;
            jpk_poczta = all_jpk.jpk_poczta;
            jpk_email = all_jpk.jpk_email;
            jpk_telefon = all_jpk.jpk_telefon;
            jpk_pkd = all_jpk.jpk_pkd;
            jpk_folder_out = all_jpk.jpk_folder_out;
            jpk_xls = all_jpk.jpk_xls;
            jpk_podmiot = all_jpk.jpk_podmiot;
            jpk_imie = all_jpk.jpk_imie;
            jpk_nazwisko = all_jpk.jpk_nazwisko;
            jpk_data_ur = all_jpk.jpk_data_ur;

            lab_nip.Text = jpk_nip;
            lab_naz.Text = jpk_adr1;
            lab_em.Text = jpk_email;
            lab_adr.Text = jpk_adr1 + " " + jpk_adr2 + " " + jpk_adr3 + ", NIP: " + jpk_nip;
            lab_ver.Text = "v." + prog_wer;
        }

        /// <summary>
        /// Rok and Miesiac of the header are the period's last month, for a quarter its third.
        /// </summary>
        protected override DateTime mies_V7(DateTime dtod, DateTime dtdo)
        {
            return dtdo;
        }

        /// <summary>
        /// Writes the JPK_V7 file of jpk_v3 and puts the declaration between Podmiot1 and
        /// Ewidencja. Its boxes are whole złoty: P_10 to P_36 and P_40 to P_47 sum the K_ boxes of
        /// the same number in the rows, and P_37, P_38, P_48, P_51, P_53 and P_62 follow from them.
        /// </summary>
        protected override void gen_JPK(DataTable tbh, DataTable tbp, DataTable tbs, DataTable tbz)
        {
            base.gen_JPK(tbh, tbp, tbs, tbz);

            decimal[] p = new decimal[63];
            foreach (XElement el in XDocument.Parse(plik_wynikowy7).Descendants())
            {
                string nam = el.Name.LocalName;
                if (nam.StartsWith("K_")) p[Convert.ToInt32(nam.Substring(2))] += Convert.ToDecimal(el.Value, CultureInfo.InvariantCulture);
            }
            for (int i = 10; i <= 47; i++) p[i] = Math.Round(p[i], 0, MidpointRounding.AwayFromZero);

            p[37] = p[10] + p[11] + p[13] + p[15] + p[17] + p[19] + p[21] + p[22] + p[23] + p[25] + p[27] + p[29] + p[31];
            p[38] = p[16] + p[18] + p[20] + p[24] + p[26] + p[28] + p[30] + p[32] + p[33] + p[34] - p[35] - p[36];
            p[48] = p[39] + p[41] + p[43] + p[44] + p[45] + p[46] + p[47];
            p[51] = Math.Max(p[38] - p[48], 0);
            p[53] = Math.Max(p[48] - p[38], 0);
            p[62] = p[53];

            List<int> poz = new List<int>();
            for (int i = 10; i <= 47; i++)
            {
                if (p[i] != 0 && i != 37 && i != 38) poz.Add(i);
                if (i == 36) { poz.Add(37); poz.Add(38); }
            }
            poz.Add(48);
            poz.Add(51);
            if (p[53] > 0) { poz.Add(53); poz.Add(62); }

            string ls = "\r\n";
            StringBuilder sb = new StringBuilder();
            sb.Append("\t").Append("<tns:Deklaracja>").Append(ls);
            sb.Append("\t\t").Append("<tns:Naglowek>").Append(ls);
            sb.Append("\t\t\t").Append("<tns:KodFormularzaDekl kodSystemowy=\"" + dekl_kod + " (" + dekl_wariant + ")\" kodPodatku=\"VAT\" rodzajZobowiazania=\"Z\" wersjaSchemy=\"" + v7_wersja + "\">" + dekl_kod + "</tns:KodFormularzaDekl>").Append(ls);
            sb.Append("\t\t\t").Append("<tns:WariantFormularzaDekl>" + dekl_wariant + "</tns:WariantFormularzaDekl>").Append(ls);
            sb.Append("\t\t").Append("</tns:Naglowek>").Append(ls);
            sb.Append("\t\t").Append("<tns:PozycjeSzczegolowe>").Append(ls);
            foreach (int i in poz)
            {
                sb.Append("\t\t\t").Append("<tns:P_" + i.ToString() + ">" + p[i].ToString("0", CultureInfo.InvariantCulture) + "</tns:P_" + i.ToString() + ">").Append(ls);
            }
            sb.Append("\t\t").Append("</tns:PozycjeSzczegolowe>").Append(ls);
            sb.Append("\t\t").Append("<tns:Pouczenia>1</tns:Pouczenia>").Append(ls);
            sb.Append("\t").Append("</tns:Deklaracja>").Append(ls);

            plik_wynikowy7 = plik_wynikowy7.Replace("\t<tns:Ewidencja>", sb.ToString() + "\t<tns:Ewidencja>");
            rt_p7.Text = plik_wynikowy7;
        }
    }
}
