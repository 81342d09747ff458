/*
 * Builds report XML fragments from balance-sheet and RZiS lines, prints those lines page by page,
 * exports them to a semicolon-separated file, and loads an existing report XML for inspection.
 * add_key_bil walks the linia_bilansu list recursively by column key. aktywa_dr and aktywa_plk set
 * the title, lista, date and line-counter fields that the pd_PrintBil page handler reads, so those
 * fields must be set before printing starts. Loading runs lb_read_LinkClicked → xml_convert →
 * show_one: the tree is dumped as indented text into rt_test, attachments are registered through
 * dod_zal, and get_key_value scrapes that dump for the system code and company name before
 * get_file_data is called. The akt_plk field is shared: xml_convert loads the file it names, and
 * the CSV export overwrites it with the path just written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Management;
using System.Drawing;
using System.Drawing.Printing;

namespace LORMERIA
{
    public partial class jpk_sf : Form
    {
        #region zmienne...
        #endregion
        #region <<< GENERATE SPRAWOZDANIE
        /// <summary>
        /// Returns the XML text for every entry in lista whose column key equals klucz, each
        /// followed recursively by the entries named in its ar_elementy, so one call with a
        /// top-level key emits a whole subtree. zed is the namespace prefix and beg the
        /// element-name root. The whole list is scanned for each key, so a key present twice is
        /// emitted twice, and the child keys must form a tree because nothing else stops the
        /// recursion.
        /// </summary>
        private string add_key_bil(string zed, string beg, string klucz, List<linia_bilansu> lista)
        {
            string dv = "\r\n"; string wc = "   ";
            // With rbk_T checked, amounts are written as whole numbers ("#0"), otherwise with two
            // decimals; e.g. 1234.56 becomes "1235" or "1234.56".
            bool kalk_b = rbk_T.Checked;
            string kp = "#0.00";
            if (kalk_b) kp = "#0"; 
            StringBuilder sb = new StringBuilder();

            // For the three RZiS variants, the entry at index 0 of lista is written without
            // KwotaA/KwotaB (see the condition further down).
            bool rzis_exp = beg == "RZiSPor" || beg == "RZiSKalk" || beg == "RZiSJednostkaMikro";

            for (int e = 0; e < lista.Count; e++)
            {
                linia_bilansu lb = (linia_bilansu)lista[e];
                string[] ele = lb.ar_elementy;
                string klucza = lb.tb_kolumna.Text;
                // The element name and indentation come from the key parts: key "A,I,1" gives
                // beg_t = beg + "_A_I_1" and ele_sp of 12 spaces, so its tags sit 15 spaces in.
                // Empty parts, e.g. from a trailing comma, are ignored.
                string[] ele_c = lb.tb_kolumna.Text.Split(',');
                string ele_sp = wc;
                string beg_t = beg;

                for (int pl = 0; pl < ele_c.Length; pl++)
                {
                    if (ele_c[pl].Length > 0)
                    {
                        beg_t += "_" + ele_c[pl];
                        ele_sp += wc;
                    }
                }
                
                // Only entries with exactly this key produce output; for all others the name built
                // above is discarded.
                if (klucza == klucz)
                {
                    // An empty or unparsable amount box counts as 0; Convert.ToDecimal reads it
                    // with the current culture.
                    decimal ka = 0;
                    try
                    {
                        ka = Convert.ToDecimal(lb.tb_kwota_A.Text);
                    }
                    catch { }
                    decimal kb = 0;
                    try
                    {
                        kb = Convert.ToDecimal(lb.tb_kwota_B.Text);
                    }
                    catch { }
                    decimal kb1 = 0;
                    try
                    {
                        kb1 = Convert.ToDecimal(lb.tb_kwota_C.Text);
                    }
                    catch { }
                    // skrócenie nazw niektórych elementów RZiS...
                    if (beg_t.PadRight(18).Substring(0, 18) == "RZiSJednostkaMikro" && beg_t.Length > 18)
                        beg_t = beg_t.Substring(19);
                    // RZiS element names drop the root and its underscore: beg "RZiSPor" with key
                    // "A,II" gives "RZiSPor_A_II", which becomes "A_II". The Length checks leave a
                    // bare root unchanged.
                    if (beg_t.PadRight(7).Substring(0, 7) == "RZiSPor" && beg_t.Length > 7)
                        beg_t = beg_t.Substring(8);
                    if (beg_t.PadRight(8).Substring(0, 8) == "RZiSKalk" && beg_t.Length > 8)
                        beg_t = beg_t.Substring(9);
                    // After shortening, the name equals the bare "RZiSJednostkaMikro" only for an
                    // entry whose key has no non-empty parts. Such an entry writes no tags and no
                    // amounts, but its children are still emitted at this level.
                    bool jed_mik = beg_t == "RZiSJednostkaMikro" ? true : false;

                    if (!jed_mik)
                        sb.Append(ele_sp + wc).Append("<" +zed + ":" + beg_t + ">").Append(dv);

                    // dodaj dane do elementu
                    if (!(rzis_exp && e == 0 || jed_mik))
                    {
                        // The culture's comma is replaced so amounts always use a dot. KwotaB1 is
                        // written only when non-zero, so a zero third amount leaves that element
                        // out.
                        sb.Append(ele_sp + wc + wc).Append("<dtsf:KwotaA>" + ka.ToString(kp).Replace(",", ".") + "</dtsf:KwotaA>").Append(dv);
                        sb.Append(ele_sp + wc + wc).Append("<dtsf:KwotaB>" + kb.ToString(kp).Replace(",", ".") + "</dtsf:KwotaB>").Append(dv);
                        if (kb1 != 0)
                            sb.Append(ele_sp + wc + wc).Append("<dtsf:KwotaB1>" + kb1.ToString(kp).Replace(",", ".") + "</dtsf:KwotaB1>").Append(dv);
                    }
                    // cykl dalej...
                    if (ele.Length > 0)
                    {
                        for (int sr = 0; sr < ele.Length; sr++)
                        {
                            // Children are looked up with the original beg, not beg_t, because
                            // each child's name is rebuilt from its own full key.
                            sb.Append(add_key_bil(zed, beg, ele[sr], lista));
                        }
                    }
                    // dodaj zamykający element
                    if (!jed_mik)
                        sb.Append(ele_sp + wc).Append("</" + zed + ":" + beg_t + ">").Append(dv);
                }
            }
            return sb.ToString();
        }
        #endregion
        /// <summary>
        /// Each report-type handler acts only when its button becomes checked, because
        /// CheckedChanged also fires on the button being unchecked. All three reinitialise with
        /// "APR" and differ only in which of panel_zs and pn_7C are shown.
        /// </summary>
        private void rbr_1_CheckedChanged(object sender, EventArgs e)
        {
            if (rbr_1.Checked)
            {
                init_spf("APR");
                panel_zs.Visible = false;
                pn_7C.Visible = false;
            }
        }

        private void rbr_2_CheckedChanged(object sender, EventArgs e)
        {
            if (rbr_2.Checked)
            {
                init_spf("APR");
                panel_zs.Visible = true;
                pn_7C.Visible = false;
            }
        }

        private void rbr_3_CheckedChanged(object sender, EventArgs e)
        {
            if (rbr_3.Checked)
            {
                init_spf("APR");
                panel_zs.Visible = true;
                pn_7C.Visible = true;
            }
        }

        /// <summary>
        /// The two zs options only reinitialise with "R" and leave panel visibility as the report
        /// type set it.
        /// </summary>
        private void rbzs_P_CheckedChanged(object sender, EventArgs e)
        {
            if (rbzs_P.Checked)
            {
                init_spf("R");
            }

        }

        private void rbzs_K_CheckedChanged(object sender, EventArgs e)
        {
            if (rbzs_K.Checked)
            {
                init_spf("R");
            }

        }
        #region Wydruk bzs i plk...
        /// <summary>
        /// Each link prints the list and then writes its CSV export; the title passed to both
        /// selects the headings and the file name.
        /// </summary>
        private void lb_A_dr_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            aktywa_dr("AKTYWA", aktywa);
            aktywa_plk("AKTYWA", aktywa);
        }

        private void lb_P_dr_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            aktywa_dr("PASYWA", pasywa);
            aktywa_plk("PASYWA", pasywa);
        }

        private void lb_R_dr_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            aktywa_dr("RZIS", rzis);
            aktywa_plk("RZIS", rzis);
        }



        /// <summary>
        /// Sets the fields pd_PrintBil reads between pages; start_rek and strona must be zeroed
        /// here because the page handler resumes from them. The comparison date is the day before
        /// the period start, so a start on the 1st gives the last day of the previous month.
        /// </summary>
        private void aktywa_dr(string ops, List<linia_bilansu> lbi)
        {
            title = ops; lista = lbi; start_rek = 0; strona = 0;
            dat_akt = dtp_rap_do.Value.Date;
            dat_old = dtp_rap_od.Value.Date.AddDays(-1);
            lineWrite = baz_lines;
            PrintDocument pd = new PrintDocument();
            PrintDialog pdlg = new PrintDialog();
            if (pdlg.ShowDialog() == DialogResult.OK)
            {
                pd.PrintPage += new PrintPageEventHandler(pd_PrintBil);
                pd.PrinterSettings = pdlg.PrinterSettings;
                // Landscape leaves room for the amount columns, which are fixed at x = 800, 950
                // and 1100.
                pd.DefaultPageSettings.Landscape = true;
                pd.Print();
            }
        }

        private void pd_PrintBil(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            float pos_Y = 0; // bieżąca pozycja...
            StringFormat sf = new StringFormat(); sf.Alignment = StringAlignment.Far;
            Pen bla2 = new Pen(Brushes.Black, 2); Pen bla1 = new Pen(Brushes.Black, 1); Pen bla01 = new Pen(Brushes.Black, 0.1f);
            Font arv6 = new Font("Arial", 6); Font arv8 = new Font("Arial", 8); Font arv10 = new Font("Arial", 10, FontStyle.Bold);
            float il_wy_tx6 = arv6.GetHeight(g); float il_wy_tx8 = arv8.GetHeight(g); float il_wy_tx10 = arv10.GetHeight(g);
            // Page capacity is counted in Arial 8 line heights inside the margins, minus two.
            // lineWrite starts from baz_lines, and the page ends once lineWrite passes this value.
            int lineCAPA = (int)((e.MarginBounds.Bottom - e.MarginBounds.Top) / il_wy_tx8);
            lineCAPA -= 2;
            float wys_str = e.PageBounds.Bottom - e.PageBounds.Top; // największa wysokość strony
            float pc_no_X_L = e.PageBounds.Right - e.PageBounds.Left - 40; // szerokość brutto strony
            float pc_no_Y_T = e.PageBounds.Top + 5; // górna pozycja poziomej pustej kreski na nagłowku..., powyżej jest hn_tx * 2
            float pc_no_X_L0 = e.PageBounds.Left; // szerokość brutto strony
            float pc_do_Y_T = e.PageBounds.Bottom; // max pionowa pozycja strony...
            int grs_prost = 2;
             
            // Header box with a drop shadow. Text below is drawn twice, grey offset by grs_prost
            // and then black, for the same shadow effect.
            draw_rec(g, (int)pc_no_X_L0, (int)pc_no_Y_T, (int)pc_no_X_L, (int)il_wy_tx10 + 10, grs_prost);
            pos_Y += 10;
            // linijka adresu...
            g.DrawString(jpk_adr1 + " " + jpk_adr2 + " " + jpk_adr3, arv10, Brushes.LightGray, new PointF(5 + grs_prost, pos_Y + grs_prost));
            g.DrawString(jpk_adr1 + " " + jpk_adr2 + " " + jpk_adr3, arv10, Brushes.Black, new PointF(5, pos_Y));
            // linijka adresu...
            // linijka opisu
            if (title != "RZIS")
            {
                g.DrawString("BILANS - " + title, arv10, Brushes.LightGray, new PointF(pc_no_X_L - 10 + grs_prost, pos_Y + grs_prost), sf);
                g.DrawString("BILANS - " + title, arv10, Brushes.Black, new PointF(pc_no_X_L - 10, pos_Y), sf);
            }
            else
            {
                g.DrawString("Rachunek zysków i strat", arv10, Brushes.LightGray, new PointF(pc_no_X_L - 10 + grs_prost, pos_Y + grs_prost), sf);
                g.DrawString("Rachunek zysków i strat", arv10, Brushes.Black, new PointF(pc_no_X_L - 10, pos_Y), sf);
            }
            // linijka opisu
            pos_Y += il_wy_tx10 + 10;
            // strona is incremented before drawing, so the first page shows 1.
            g.DrawString("Strona: " + (++strona).ToString(), arv6, Brushes.Black, new PointF(5, pos_Y));
            g.DrawString("Okres bieżący", arv6, Brushes.Black, new PointF(800, pos_Y), sf);
            g.DrawString("Okres poprzedni", arv6, Brushes.Black, new PointF(950, pos_Y), sf);
            pos_Y += il_wy_tx6 + 2;
            g.DrawLine(bla1, pc_no_X_L0, pos_Y, pc_no_X_L0 + pc_no_X_L, pos_Y);
            pos_Y += 2;
            g.DrawString("Wyszczególnienie", arv6, Brushes.Black, new PointF(5, pos_Y + 3));
            g.DrawString(dat_akt.ToShortDateString(), arv10, Brushes.Black, new PointF(800, pos_Y), sf);
            g.DrawString(dat_old.ToShortDateString(), arv10, Brushes.Black, new PointF(950, pos_Y), sf);
            g.DrawString("Dane przekształcone (" + dat_old.ToShortDateString() + ")", arv6, Brushes.Black, new PointF(1100, pos_Y), sf);
            // linijka na nagłówek...
            pos_Y += il_wy_tx10;
            g.DrawLine(bla1, pc_no_X_L0, pos_Y, pc_no_X_L0 + pc_no_X_L, pos_Y);
            pos_Y += 2;
            // Rows resume at start_rek, which the page break below sets to the first row not yet
            // printed.
            for (int im = start_rek; im < lista.Count; im++)
            {
                if (im > lista.Count - 1)
                {
                    e.HasMorePages = false; break;
                }
                linia_bilansu lb = (linia_bilansu)lista[im];
                string klucz = lb.tb_kolumna.Text;
                string org_opis = lb.tb_opis.Text;
                decimal ka = 0; try { ka = Convert.ToDecimal(lb.tb_kwota_A.Text); } catch { };
                decimal kb = 0; try { kb = Convert.ToDecimal(lb.tb_kwota_B.Text); } catch { }
                decimal kb1 = 0; try { kb1 = Convert.ToDecimal(lb.tb_kwota_C.Text); } catch { }
                string[] ele = klucz.Split(',');
                #region pogrubienia
                bool pogr_blank = false;
                // An entry with an empty key is a heading, and its description is drawn in bold 10
                // pt. In RZIS such entries are not drawn at all, but they still count toward the
                // page capacity below.
                if (klucz.Length == 0) pogr_blank = true;

                if (title != "RZIS" || klucz.Length > 0)
                {
                    // Key and description are indented 10 units per comma part; an empty key still
                    // splits into one part, so the indent is at least 10.
                    g.DrawString(klucz, arv8, Brushes.Black, new PointF(10 * ele.Length, pos_Y + 2));
                    g.DrawString(org_opis, pogr_blank ? arv10 : arv8, Brushes.Black, new PointF(10 * ele.Length + 80, pos_Y + (pogr_blank ? 0 : 2)));
                    // Zero amounts are printed in small 6 pt so non-zero values stand out;
                    // non-zero values in the third column use 8 pt.
                    bool pog = true; if (ka != 0) pog = false;
                    g.DrawString(ka.ToString("#0.00"), pog ? arv6 : arv10, Brushes.Black, new PointF(800, pos_Y + (pog ? 3 : 0)), sf);
                    bool pog1 = true; if (kb != 0) pog1 = false;
                    g.DrawString(kb.ToString("#0.00"), pog1 ? arv6 : arv10, Brushes.Black, new PointF(950, pos_Y + (pog1 ? 3 : 0)), sf);
                    bool pog2 = true; if (kb1 != 0) pog2 = false;
                    g.DrawString(kb1.ToString("#0.00"), pog2 ? arv6 : arv8, Brushes.Black, new PointF(1100, pos_Y + (pog2 ? 3 : 2)), sf);
                    pos_Y += il_wy_tx10;
                    g.DrawLine(bla01, pc_no_X_L0, pos_Y, pc_no_X_L0 + pc_no_X_L, pos_Y);
                    pos_Y += 1;
                }
                #endregion         
                #region NOWA STRONA...
                // When the counter passes capacity, the next page starts at the following row. If
                // the loop ends without reaching this, HasMorePages stays false and printing
                // stops.
                if (++lineWrite > lineCAPA)
                {
                    lineWrite = baz_lines;
                    start_rek = im + 1;
                    e.HasMorePages = true;
                    break;
                }
                #endregion
            }
            g.DrawLine(bla1, pc_no_X_L0, pos_Y, pc_no_X_L0 + pc_no_X_L, pos_Y);
            // A dash marks a page that continues; only the last page carries the program, version
            // and time stamp near the bottom edge.
            if (e.HasMorePages)
            {
                g.DrawString("-", arv8, Brushes.Black, new PointF(0, pos_Y));
            }
            else
            {
                string wyd = "Wydruk: " + prog_name + " v." + prog_wer + ", " + DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                using (Font arv5 = new Font("Arial", 5, FontStyle.Italic))
                    g.DrawString(wyd, arv5, Brushes.Black, new PointF(pc_no_X_L - 5, pc_do_Y_T - 50), sf);
            }
            sf.Dispose(); bla2.Dispose(); bla1.Dispose(); bla01.Dispose(); arv6.Dispose(); arv8.Dispose(); arv10.Dispose();
        }

        /// <summary>
        /// Draws a box of width wd and height hg at (x, y) with a shadow grs units down and to the
        /// right. The outline is shrunk by grs, the right and bottom edges are redrawn with pn2,
        /// and pg2 lines offset by grs form the shadow. Uses the shared static pens pn0, pn2 and
        /// pg2.
        /// </summary>
        public static void draw_rec(Graphics g, int x, int y, int wd, int hg, int grs)
        {
            g.DrawRectangle(pn0, x, y, wd - grs, hg - grs);
            g.DrawLine(pg2, x + grs, y + hg - 1 + grs, x + wd, y + hg - 1 + grs);
            g.DrawLine(pn2, x, y + hg - 1, x + wd - grs, y + hg - 1);
            g.DrawLine(pg2, x + wd, y + grs, x + wd, y + hg + grs);
            g.DrawLine(pn2, x + wd - grs, y, x + wd - grs, y + hg);
        }

        /// <summary>
        /// Writes the same rows as the printout to a semicolon-separated file: a heading row with
        /// the two dates, then key, description and three amounts per entry. Each key and
        /// description is prefixed with three spaces per comma part.
        /// </summary>
        private void aktywa_plk(string opsx, List<linia_bilansu> lbi)
        {
            title = opsx; lista = lbi;
            DateTime do_d; DateTime od_d; string naglowki;
            do_d = dtp_rap_do.Value.Date; od_d = dtp_rap_od.Value.Date;
            dat_akt = dtp_rap_do.Value.Date;
            dat_old = dtp_rap_od.Value.Date.AddDays(-1);
            lineWrite = baz_lines;
            naglowki = "KOLUMNA;OPIS;KWOTA_A_" + dat_akt.ToShortDateString() + ";KWOTA_B_" + dat_old.ToShortDateString() + ";KWOTA_C" + Environment.NewLine;
            for (int im = 0; im < lista.Count; im++)
            {
                linia_bilansu lb = (linia_bilansu)lista[im];
                string klucz = lb.tb_kolumna.Text.Trim();
                string opis = lb.tb_opis.Text.Trim();
                if (opis.Length > 0)
                {
                    // zamień myślnik na początku na półpauzę...
                    if (opis.Substring(0, 1) == "-" || opis.Substring(0, 1) == "–")
                        opis = "–" + opis.Substring(1);
                }
                decimal ka = 0; try { ka = Convert.ToDecimal(lb.tb_kwota_A.Text); } catch { };
                decimal kb = 0; try { kb = Convert.ToDecimal(lb.tb_kwota_B.Text); } catch { }
                decimal kb1 = 0; try { kb1 = Convert.ToDecimal(lb.tb_kwota_C.Text); } catch { }
                string[] ele = klucz.Split(',');
                string wcx = "";
                for (int pc = 0; pc < ele.Length; pc++)
                {
                    wcx += "   ";
                }
                #region pogrubienia
                if (title != "RZIS" || klucz.Length > 0)
                {
                    // Amounts here use "#0.00" in the current culture, so unlike the XML output
                    // the decimal separator is not forced to a dot.
                    naglowki += wcx + klucz + ";";
                    naglowki += wcx + opis + ";";
                    naglowki += ka.ToString("#0.00") + ";";
                    naglowki += kb.ToString("#0.00") + ";";
                    naglowki += kb1.ToString("#0.00");
                }
                #endregion     
                // The newline is appended even for skipped RZIS entries, so each list entry yields
                // exactly one line, which is blank for RZIS headings.
                naglowki += Environment.NewLine;  
            }
            // The NIP is normalised by cv_proc.cnv_nip; if the result is empty, nothing is
            // written.
            jpk_nip = cv_proc.cnv_nip(jpk_nip);
            if (jpk_nip.Length > 0)
            {
                string folder_raport = jpk_folder_out;
                // The file name joins the title, the NIP without spaces, and the period start and
                // end as yyyyMMdd, separated by underscores.
                string full_path_r = opsx + "_" + jpk_nip.Replace(" ", "") + "_" + od_d.ToString("yyyyMMdd") + "_" + do_d.ToString("yyyyMMdd") + ".csv";

                if (!Directory.Exists(folder_raport))
                {
                    // A failed folder creation is only reported; the write below then fails and
                    // reports again.
                    try { Directory.CreateDirectory(folder_raport); }
                    catch { MessageBox.Show("Nie mogę utworzyć foldera raportów: " + folder_raport, "Problem z zapisem..."); }
                }
                Encoding enc = System.Text.Encoding.GetEncoding("Windows-1250");
                // Slashes become backslashes and GetFileName keeps only the last segment, so the
                // file always lands directly in folder_raport.
                string plk_path = Path.Combine(folder_raport, Path.GetFileName(full_path_r.Replace("/", "\\")));
                bool ok = false;
                if (File.Exists(plk_path))
                {
                    if (MessageBox.Show("Taki plik już istnieje, nadpisać?", plk_path, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        ok = true;
                }
                else ok = true;
                if (ok)
                {
                    try { File.WriteAllText(plk_path, naglowki, enc); }
                    catch (Exception ex) { MessageBox.Show("Nie mogę zapisać pliku: " + plk_path + Environment.NewLine + ex.Message, "Problem z zapisem..."); return; }
                    // On success akt_plk holds the CSV path, which is the same field xml_convert
                    // loads as XML.
                    MessageBox.Show(plk_path);
                    akt_plk = plk_path;
                }
                else MessageBox.Show("Plik nie został zapisany...", plk_path);
            }
            else MessageBox.Show("Najpierw potwierdź w 'opcje' NIP firmy...");



        }
        #endregion
        #region XML testowanie
        private void lb_read_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // akt_plk is cleared first, so a cancelled dialog leaves no file name behind.
            akt_plk = "";
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Pliki typu (XML)|*.xml";
            string filter = dlg.Filter;
            dlg.Title = "Wskaż plik sprawozdania";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                akt_plk = dlg.FileName;
                string plk_nazwa = Path.GetFileNameWithoutExtension(akt_plk);
                // The lines are re-joined only to show the file in rt_xml; xml_convert reads the
                // file again from akt_plk with its own reader.
                string[] plk_linie = File.ReadAllLines(akt_plk, Encoding.UTF8);
                string xml = "";
                for (int l = 0; l < plk_linie.Length; l++)
                {
                    xml += plk_linie[l] + Environment.NewLine;
                }
                rt_xml.Text = xml;
                // get true with an empty last means the import is offered behind a confirmation
                // question.
                xml_convert(true, "","");
                tabSP.SelectedTab = tabXML;
            }
        }
        /// <summary>
        /// Renders one element and its subtree as indented text: the name without namespace, "
        /// &gt;", any attributes, "&gt;&gt; ", then either the value and a newline or the children
        /// indented by subl more. A leaf NazwaFirmy with no attributes becomes "NazwaFirmy
        /// &gt;&gt;&gt; value", the layout get_key_value relies on. " ".PadRight(lev) always yields
        /// at least one space.
        /// </summary>
        private string show_one(XElement element, int lev)
        {
            string dv = Environment.NewLine;
            // name
            string nam = el_naz(element);
            string ret = " ".PadRight(lev) + nam + " >";
            // atrybuty elementu
            if (element.HasAttributes)
            {
                ret += " ";
                foreach (XAttribute xat in element.Attributes())
                {
                    ret += xat.ToString() + " ";
                }
            }
            ret += ">> ";
            // wartość lub kolejne elementy
            if (!element.HasElements)
            {
                string junk = element.Name.ToString();
                ret += element.Value.ToString() + dv;
            }
            else
            {
                ret += dv;
                foreach (XElement ele in element.Elements())
                {
                    ret += show_one(ele, lev + subl);
                }
                // dodaj załączniki do listy załączników
                if (nam == "Plik" || nam == "Zalacznik")
                {
                    dod_zal(element);
                }
            }
            return ret;
        }
        private void add_zal(string zal_tx)
        {
            // Numbering follows zals.Count, so links stack 20 px apart from y = 10 in the order
            // they are added. xml_convert empties zals and pn_zals before each load.
            int numer = zals.Count + 1;
            LinkLabel lb = new LinkLabel();
            lb.Name = "L_ZAL_" + numer.ToString();
            lb.Left = 0; lb.Top = (numer - 1) * 20 + 10; lb.AutoSize = true;
            lb.Visible = true;
            lb.Text = "Załącznik nr:" + numer.ToString();
            lb.LinkClicked += new LinkLabelLinkClickedEventHandler(lb_zshow_LinkClicked);
            lb.Tag = numer.ToString("000") + zal_tx;
            pn_zals.Controls.Add(lb);
            zalacznik nz_old = new zalacznik();
            nz_old.nazwa_pliku = "Załącznik: " + numer.ToString();
            nz_old.tresc_pliku = zal_tx;
            nz_old.zal_link = lb;
            zals.Add(nz_old);
            lb.Tag = numer.ToString("000") + "@OBVAVAN@test.pdf@OBVAVAN@" + zal_tx;
        }
        /// <summary>
        /// Builds an attachment from a Plik or Zalacznik element. The name comes from the
        /// nazwaPliku attribute, or else from the first non-empty Nazwa child. The content is the
        /// value of the last Zawartosc or DaneZalacznika child. When nothing matches, a link with
        /// empty text and empty content is still added.
        /// </summary>
        private void dod_zal(XElement element)
        {
            string nzw = el_naz(element);
            // jeśli załącznik, pobierz dane..., jeżeli nie, też...
            List<string> attr = new List<string>();
            List<string> attv = new List<string>();
            string naz = "";
            if (element.HasAttributes)
            {
                foreach (XAttribute xat in element.Attributes())
                {
                    attr.Add(xat.Name.ToString());
                    attv.Add(xat.Value);
                    if (xat.Name.ToString() == "nazwaPliku") naz = xat.Value;
                }
            }
            string dane = "";
            foreach (XElement ele in element.Elements())
            {
                string nzx = el_naz(ele);
                string va = ele.Value;
                if (nzx == "Nazwa" && naz.Length == 0) naz = va;
                if (nzx == "Zawartosc" || nzx == "DaneZalacznika") 
                    {
                        dane = va;
                    }
                
            }
                    int numer = zals.Count + 1;
            LinkLabel lb = new LinkLabel();
            lb.Name = "L_ZAL_" + numer.ToString();
            lb.Left = 0; lb.Top = (numer - 1) * 20 + 10; lb.AutoSize = true;
            lb.Visible = true;
            lb.Text = naz;
            lb.LinkClicked += new LinkLabelLinkClickedEventHandler(lb_zshow_LinkClicked);
            // Same Tag layout as add_zal: number, separator, name, separator, content.
            lb.Tag = numer.ToString("000") + "@OBVAVAN@" + naz + "@OBVAVAN@" + dane;
            pn_zals.Controls.Add(lb);
            zalacznik nz = new zalacznik();
            nz.nazwa_pliku = naz;
            nz.tresc_pliku = dane;
            nz.zal_link = lb;
            zals.Add(nz);
        }
        /// <summary>
        /// Reloads akt_plk into the rt_test dump and rebuilds the attachment links. get allows the
        /// import, last "LAST" skips the confirmation, and zakr is passed on to get_file_data.
        /// </summary>
        private void xml_convert(bool get, string last, string zakr)
        {
            zals = new List<zalacznik>();
            // Disposing a control removes it from pn_zals.Controls, so the loop runs backwards to
            // keep the indices valid.
            for (int i = pn_zals.Controls.Count - 1; i >= 0; i--) pn_zals.Controls[i].Dispose();
            pn_zals.Controls.Clear();
            string dv = Environment.NewLine;
            // Clearing rt_test collapses the result panel through rt_test_TextChanged.
            rt_test.Text = "";
            lb_get_data.Enabled = false;
            string exn = "";
            if (File.Exists(akt_plk))
            {
                XDocument xmlDoc = null;
                try
                {
                    XmlReaderSettings xrs = new XmlReaderSettings();
                    // DTDs are prohibited and no resolver is set, so a file with a DOCTYPE fails
                    // to load and is reported like any other parse error.
                    xrs.DtdProcessing = DtdProcessing.Prohibit;
                    xrs.XmlResolver = null;
                    using (XmlReader xr = XmlReader.Create(akt_plk, xrs))
                    {
                        xmlDoc = XDocument.Load(xr);
                    }
                }
                catch (Exception ex) { exn = ex.Message.ToString(); }
                if (exn.Length > 0)
                {
                    MessageBox.Show("Plik zawiera błędy - nie można go wczytać..." + Environment.NewLine + exn, "Nic z tego...");
                    return;
                }
                // Only the root's children and their subtrees are dumped; the root name itself is
                // left out. Each += raises rt_test_TextChanged again.
                foreach (var school in xmlDoc.Root.Elements())
                {
                    rt_test.Text += el_naz(school) + dv;
                    foreach (var el1 in school.Elements())
                    {
                        rt_test.Text += show_one(el1, subl);
                    }
                }
                string a1 = rt_test.Text;
                if (a1.Contains("kodSystemowy="))
                {
                    // The six characters after kodSystemowy=" are taken as the form code and
                    // matched by substring against the comma-joined list. A code outside the list
                    // turns off the import even when get was true, but the dump stays visible.
                    string kk = get_key_value(a1, "kodSystemowy=\"", 6);
                    if ("SFJINZ,SFJINT,SFJMAZ,SFJMAT,SFJMIZ,SFJMIT".Contains(kk))
                    {
                        lb_get_data.Enabled = true;
                    }
                    else get = false;
                    if (get)
                    {
                        if (last == "LAST" || MessageBox.Show("Czy przenieść dane z pliku do formularzy programu?", "Plik pobrany...", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            get_file_data(zakr);
                        }
                    }
                }
                
            }

        }
        /// <summary>
        /// Strips the "{namespace}" part of an expanded name: "{ns}Naglowek" becomes "Naglowek",
        /// and unqualified names pass unchanged.
        /// </summary>
        private string el_naz(XElement el)
        {
            string ele_n = el.Name.ToString();
            int klm = ele_n.IndexOf('}');
            if (klm > 0)
                ele_n = ele_n.Substring(klm + 1);
            return ele_n;
        }
        #endregion
        #region TESTY... XML
        /// <summary>
        /// The result panel is shown only while rt_test has text, and filling it switches to the
        /// XML tab.
        /// </summary>
        private void rt_test_TextChanged(object sender, EventArgs e)
        {
            if (rt_test.Text.Length == 0)
            {
                spc_wynik.Panel2Collapsed = true;
                return;
            }
            else
            {
                spc_wynik.Panel2Collapsed = false;
                tabSP.SelectedTab = tabXML;
            }
        }
        /// <summary>
        /// Returns the text after the first occurrence of key: dlg characters when dlg is below
        /// 999999, otherwise the rest of that line up to '\n'. A leading " &gt;&gt;&gt; " from the
        /// show_one layout is dropped, so "NazwaFirmy &gt;&gt;&gt; X" yields "X". The key must
        /// occur in tx, with at least dlg characters after it.
        /// </summary>
        private string get_key_value(string tx, string key, int dlg)
        {
            string kv = ""; int pos = 0;
            pos = tx.IndexOf(key) + key.Length;
            if (dlg < 999999)
            {
                kv = tx.Substring(pos, dlg);
            }
            else
            {
                kv = tx.Substring(pos).Split('\n')[0];
            }
            // usuń kolorki...
            if (kv.Length >= 5 && kv.Substring(0, 5) == " >>> ") { kv = kv.Substring(5); }
            return kv;
        }
        #endregion
        #region pobranie danych z przekazanego XML..., tylko 7C....
        /// <summary>
        /// Reads the code and company name back from the dump only to build the confirmation
        /// caption; get_file_data("") then does the import. The link is enabled only after
        /// xml_convert has found an accepted code.
        /// </summary>
        private void lb_get_data_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string dane = rt_test.Text;
            string kk = get_key_value(dane, "kodSystemowy=\"", 6);
            string nf = get_key_value(dane, "NazwaFirmy", 999999);
            if (MessageBox.Show("Czy rzeczywiście przenieść dane z pliku XML do formularzy programu?", kk + ", Firma: " + nf, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                get_file_data("");
            }

        }
        #endregion
    }
}
