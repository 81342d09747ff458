/*
 * Loads company identity settings from the application configuration, copies them into a one-row
 * subject table, and builds the editable rows of each financial-statement section inside its
 * panel. get_cfg reads each jpk_* key into its field, adds any key it cannot read using the
 * field's current value, and saves the configuration once at the end if anything was added.
 * init_spf calls init_podmiot first, which copies those fields, so get_cfg must run before it for
 * the table to hold the stored values. For each section letter in zkr, init_spf then fetches rows
 * from tab_bil, creates a linia_bilansu per row and stacks their panels vertically.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO.Compression;
using System.Web;
using System.Data.OleDb;

namespace LORMERIA
{
    public partial class jpk_sf : Form
    {
        #region inicjalizacja

        /// <summary>
        /// Every key follows the same pattern: read the value and trim it into the field. The
        /// indexer returns null for a key that is not present, so .Value throws, and the bare catch
        /// then adds the key with the field's current value. Whatever the field held before this
        /// call becomes the stored default.
        /// </summary>
        private void get_cfg()
        {
            // Set when at least one key was added, so the configuration is written once at the end
            // rather than after each addition.
            bool e = false;
            try
            {
                jpk_adr1 = config.AppSettings.Settings["jpk_adr1"].Value.ToString().Trim();
            }
            catch
            {
                // The value added is the untrimmed current field value, and the field itself is
                // left unchanged.
                config.AppSettings.Settings.Add("jpk_adr1", jpk_adr1);
                e = true;
            };
            try
            {
                jpk_adr2 = config.AppSettings.Settings["jpk_adr2"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_adr2", jpk_adr2);
                e = true;
            };
            try
            {
                jpk_adr3 = config.AppSettings.Settings["jpk_adr3"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_adr3", jpk_adr3);
                e = true;
            };
            try
            {
                jpk_nip = config.AppSettings.Settings["jpk_nip"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_nip", jpk_nip);
                e = true;
            };
            try
            {
                jpk_krs = config.AppSettings.Settings["jpk_krs"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_krs", jpk_krs);
                e = true;
            };
            try
            {
                jpk_kodkraju = config.AppSettings.Settings["jpk_kodkraju"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_kodkraju", jpk_kodkraju);
                e = true;
            };
            try
            {
                jpk_regon = config.AppSettings.Settings["jpk_regon"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_regon", jpk_regon);
                e = true;
            };
            try
            {
                jpk_urzad = config.AppSettings.Settings["jpk_urzad"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_urzad", jpk_urzad);
                e = true;
            };
            try
            {
                jpk_wojewodztwo = config.AppSettings.Settings["jpk_wojewodztwo"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_wojewodztwo", jpk_wojewodztwo);
                e = true;
            };
            try
            {
                jpk_powiat = config.AppSettings.Settings["jpk_powiat"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_powiat", jpk_powiat);
                e = true;
            };
            try
            {
                jpk_gmina = config.AppSettings.Settings["jpk_gmina"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_gmina", jpk_gmina);
                e = true;
            };
            try
            {
                jpk_ulica = config.AppSettings.Settings["jpk_ulica"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_ulica", jpk_ulica);
                e = true;
            };
            try
            {
                jpk_nrdomu = config.AppSettings.Settings["jpk_nrdomu"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_nrdomu", jpk_nrdomu);
                e = true;
            };
            try
            {
                jpk_nrlokalu = config.AppSettings.Settings["jpk_nrlokalu"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_nrlokalu", jpk_nrlokalu);
                e = true;
            };
            try
            {
                jpk_miasto = config.AppSettings.Settings["jpk_miasto"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_miasto", jpk_miasto);
                e = true;
            };
            try
            {
                jpk_kod_pocz = config.AppSettings.Settings["jpk_kod_pocz"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_kod_pocz", jpk_kod_pocz);
                e = true;
            };
            try
            {
                jpk_poczta = config.AppSettings.Settings["jpk_poczta"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_poczta", jpk_poczta);
                e = true;
            };
            try
            {
                jpk_email = config.AppSettings.Settings["jpk_email"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_email", jpk_email);
                e = true;
            };
            try
            {
                jpk_folder_out = config.AppSettings.Settings["jpk_folder_out"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_folder_out", jpk_folder_out);
                e = true;
            };
            try
            {
                jpk_pkd = config.AppSettings.Settings["jpk_pkd"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_pkd", jpk_pkd);
                e = true;
            };
            try
            {
                jpk_xls = config.AppSettings.Settings["jpk_xls"].Value.ToString().Trim();
            }
            catch
            {
                config.AppSettings.Settings.Add("jpk_xls", jpk_xls);
                e = true;
            };
            // Saves only when a key was added; when every key was already present, nothing is
            // written.
            if (e) { config.Save(); }
            // Header text made of the three address lines and the NIP, e.g. "X Y Z, NIP: 123",
            // with single spaces even when an address part is empty.
            lab_adr.Text = jpk_adr1 + " " + jpk_adr2 + " " + jpk_adr3 + ", NIP: " + jpk_nip;

        }

        #endregion
        #region dodatkowe opisy

        /// <summary>
        /// Replaces whatever is in rt_pol_A with the text held in p7a, discarding the user's edits
        /// in that box; the three handlers below do the same for B, C and D.
        /// </summary>
        private void lb_7A_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.rt_pol_A.Text = this.p7a;
        }

        /// <summary>
        /// Same as the A handler, for p7b into rt_pol_B.
        /// </summary>
        private void lb_7B_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.rt_pol_B.Text = this.p7b;
        }

        /// <summary>
        /// Same as the A handler, for p7c into rt_pol_C.
        /// </summary>
        private void lb_7C_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.rt_pol_C.Text = this.p7c;
        }

        /// <summary>
        /// Same as the A handler, for p7d into rt_pol_D.
        /// </summary>
        private void lb_7D_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.rt_pol_D.Text = this.p7d;
        }

        /// <summary>
        /// Each call creates a new tab_podm0, replacing any earlier table, and fills it with
        /// exactly one row copied from the jpk_* fields.
        /// </summary>
        void init_podmiot()
        {
            this.tab_podm0 = new DataTable();
            this.tab_podm0.Columns.Add("NIP");
            this.tab_podm0.Columns.Add("KRS");
            this.tab_podm0.Columns.Add("PelnaNazwa");
            this.tab_podm0.Columns.Add("REGON");
            this.tab_podm0.Columns.Add("KodKraju");
            this.tab_podm0.Columns.Add("Wojewodztwo");
            this.tab_podm0.Columns.Add("Powiat");
            this.tab_podm0.Columns.Add("Gmina");
            this.tab_podm0.Columns.Add("Ulica");
            this.tab_podm0.Columns.Add("NrDomu");
            this.tab_podm0.Columns.Add("NrLokalu");
            this.tab_podm0.Columns.Add("Miejscowosc");
            this.tab_podm0.Columns.Add("KodPocztowy");
            this.tab_podm0.Columns.Add("Poczta");
            this.tab_podm0.Columns.Add("PKD");
            this.tab_podm0.Columns.Add("Email");

            // Columns were added without a type, so every cell holds a string copied from the
            // matching field.
            DataRow dr = this.tab_podm0.NewRow();
            dr["NIP"] = jpk_nip;
            // Only the two literal forms shown are replaced, and only in the table row; jpk_nip
            // keeps its value, and any other spelling passes through as is.
            if (jpk_nip == "0000000000" || jpk_nip == "000-00-00-000") dr["NIP"] = "1111111111";
            dr["PelnaNazwa"] = jpk_adr1;
            dr["REGON"] = jpk_regon;
            dr["KRS"] = jpk_krs;
            dr["KodKraju"] = jpk_kodkraju;
            dr["Wojewodztwo"] = jpk_wojewodztwo;
            dr["Powiat"] = jpk_powiat;
            dr["Gmina"] = jpk_gmina;
            dr["Ulica"] = jpk_ulica;
            dr["NrDomu"] = jpk_nrdomu;
            dr["NrLokalu"] = jpk_nrlokalu;
            dr["Miejscowosc"] = jpk_miasto;
            dr["KodPocztowy"] = jpk_kod_pocz;
            dr["Poczta"] = jpk_poczta;
            dr["Email"] = jpk_email;
            dr["PKD"] = jpk_pkd;
            this.tab_podm0.Rows.Add(dr);

            // Each box receives its text only when empty, so repeated calls keep what the user
            // typed. Trim only strips the ends, so the inner line break stays, and box D is left
            // blank.
            if (this.rt_pol_A.Text.Length == 0) this.rt_pol_A.Text = "Natenczas Wojski chwycił na taśmie przypięty\r\nSwój róg bawoli, długi, cętkowany, kręty".Trim();
            if (this.rt_pol_B.Text.Length == 0) this.rt_pol_B.Text = "Jak wąż boa, oburącz do ust go przycisnął,\r\nWzdął policzki jak banię, w oczach krwią zabłysnął,".Trim();
            if (this.rt_pol_C.Text.Length == 0) this.rt_pol_C.Text = "Zasunął wpół powieki, wciągnął w głąb pół brzucha\r\nI do płuc wysłał z niego cały zapas ducha, i zagrał...".Trim();
            if (this.rt_pol_D.Text.Length == 0) this.rt_pol_D.Text = "";

        }

        /// <summary>
        /// zkr selects sections by letter: A, P, R, K and W each rebuild one panel. Contains is
        /// case-sensitive, other letters are ignored, and an empty string rebuilds only the subject
        /// table and the date.
        /// </summary>
        void init_spf(string zkr)
        {
            init_podmiot();

            int top = 20;

            // Resets the date picker to today's date, with the time cut off, on every call.
            this.dtp_data.Value= DateTime.Now.Date;

            // Variant code passed to tab_bil: "MI" when rbr_1 is checked, otherwise "MA" when
            // rbr_2 is checked, otherwise "IN".
            string par = this.rbr_1.Checked ? "MI" : this.rbr_2.Checked ? "MA" : "IN";

            // AKTYWA

            if (zkr.Contains("A"))
            {


                // The table created here is replaced by tab_bil's result four lines down. Rows are
                // read from its "linia" column and cast to poz_bil, so tab_bil's table must carry
                // that column with poz_bil values or the cast throws.
                tb_A = new DataTable();
                tb_A.Columns.Add("linia", typeof(poz_bil));
                // Stacking starts 20 pixels down; each row is placed at top, then top grows by its
                // height plus a 2-pixel gap. With 25-pixel rows, the tops are 20, 47, 74 and so
                // on.
                top = 20;
                // The panel stays hidden while its controls are cleared and re-added and is shown
                // again once the loop ends.
                this.panel_A.Visible = false;
                tb_A = tab_bil(par, "A");
                this.panel_A.Controls.Clear();

                // Holds one linia_bilansu per table row, in table order, replacing the previous
                // list.
                this.aktywa = new List<linia_bilansu>();

                for (int i = 0; i < tb_A.Rows.Count; i++)
                {
                    poz_bil lia = ((poz_bil)(tb_A.Rows[i]["linia"]));

                    linia_bilansu lb = new linia_bilansu();
                    // create receives the form, the target panel and the row data; the row's
                    // pn_baza is then positioned and added here.
                    lb.create(this, this.panel_A, lia);

                    lb.pn_baza.Top = top;
                    lb.pn_baza.Left = 2;
                    this.panel_A.Controls.Add(lb.pn_baza);
                    // Width is set after the panel is added, so it matches the panel's width at
                    // this moment; the anchor then keeps it stretching when the panel is resized.
                    lb.pn_baza.Width = this.panel_A.Width;
                    lb.pn_baza.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
                    top = top + lb.pn_baza.Height + 2;

                    this.aktywa.Add(lb);
                }

                this.panel_A.Visible = true;

            }


            // PASYWA

            if (zkr.Contains("P"))
            {


                // Same layout as the asset section, using section code "P", panel_P and the pasywa
                // list; unlike R, K and W, every row keeps its amount boxes.
                tb_P = new DataTable();
                tb_P.Columns.Add("linia", typeof(poz_bil));
                top = 20;
                this.panel_P.Visible = false;
                tb_P = tab_bil(par, "P");
                this.panel_P.Controls.Clear();

                this.pasywa = new List<linia_bilansu>();

                for (int i = 0; i < tb_P.Rows.Count; i++)
                {
                    poz_bil lia = ((poz_bil)(tb_P.Rows[i]["linia"]));

                    linia_bilansu lb = new linia_bilansu();
                    lb.create(this, this.panel_P, lia);

                    lb.pn_baza.Top = top;
                    lb.pn_baza.Left = 2;
                    this.panel_P.Controls.Add(lb.pn_baza);
                    lb.pn_baza.Width = this.panel_P.Width;
                    lb.pn_baza.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
                    top = top + lb.pn_baza.Height + 2;

                    this.pasywa.Add(lb);

                }

                this.panel_P.Visible = true;

            }


            // RZiS

            if (zkr.Contains("R"))
            {


                // Same layout, using section code "R", panel_RZ and the rzis list.
                tb_RZ = new DataTable();
                tb_RZ.Columns.Add("linia", typeof(poz_bil));
                top = 20;
                this.panel_RZ.Visible = false;
                tb_RZ = tab_bil(par, "R");
                this.panel_RZ.Controls.Clear();

                this.rzis = new List<linia_bilansu>();

                for (int i = 0; i < tb_RZ.Rows.Count; i++)
                {
                    poz_bil lia = ((poz_bil)(tb_RZ.Rows[i]["linia"]));

                    linia_bilansu lb = new linia_bilansu();
                    lb.create(this, this.panel_RZ, lia);

                    lb.pn_baza.Top = top;
                    lb.pn_baza.Left = 2;
                    this.panel_RZ.Controls.Add(lb.pn_baza);
                    lb.pn_baza.Width = this.panel_RZ.Width;
                    lb.pn_baza.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
                    top = top + lb.pn_baza.Height + 2;

                    // Only the first row (index 0) of this section has its three amount boxes
                    // hidden; the A and P sections keep them on every row.
                    if (i == 0)
                    {
                        lb.tb_kwota_A.Visible = false;
                        lb.tb_kwota_B.Visible = false;
                        lb.tb_kwota_C.Visible = false;
                    }

                    // The hidden-box row is still added, so rzis indexes match the table rows one
                    // to one.
                    this.rzis.Add(lb);

                }

                this.panel_RZ.Visible = true;

            }


            // KAPITAŁ

            if (zkr.Contains("K"))
            {


                // Same layout as R, using section code "K", panel_ZK and the kapital list,
                // including hiding the amount boxes of row 0.
                tb_ZK = new DataTable();
                tb_ZK.Columns.Add("linia", typeof(poz_bil));
                top = 20;
                this.panel_ZK.Visible = false;
                tb_ZK = tab_bil(par, "K");
                this.panel_ZK.Controls.Clear();

                this.kapital = new List<linia_bilansu>();

                for (int i = 0; i < tb_ZK.Rows.Count; i++)
                {
                    poz_bil lia = ((poz_bil)(tb_ZK.Rows[i]["linia"]));

                    linia_bilansu lb = new linia_bilansu();
                    lb.create(this, this.panel_ZK, lia);

                    lb.pn_baza.Top = top;
                    lb.pn_baza.Left = 2;
                    this.panel_ZK.Controls.Add(lb.pn_baza);
                    lb.pn_baza.Width = this.panel_ZK.Width;
                    lb.pn_baza.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
                    top = top + lb.pn_baza.Height + 2;
                    // As in the R section, only index 0 loses its three amount boxes; every later
                    // row keeps them.
                    if (i == 0)
                    {
                        lb.tb_kwota_A.Visible = false;
                        lb.tb_kwota_B.Visible = false;
                        lb.tb_kwota_C.Visible = false;
                    }

                    this.kapital.Add(lb);

                }

                this.panel_ZK.Visible = true;

            }


            // PRZEPŁYWY

            if (zkr.Contains("W"))
            {


                // Same layout as R, using section code "W", panel_RP and the przeplywy list, again
                // hiding the amount boxes of row 0.
                tb_RP = new DataTable();
                tb_RP.Columns.Add("linia", typeof(poz_bil));
                top = 20;
                this.panel_RP.Visible = false;
                tb_RP = tab_bil(par, "W");
                this.panel_RP.Controls.Clear();

                this.przeplywy = new List<linia_bilansu>();

                for (int i = 0; i < tb_RP.Rows.Count; i++)
                {
                    poz_bil lia = ((poz_bil)(tb_RP.Rows[i]["linia"]));

                    linia_bilansu lb = new linia_bilansu();
                    lb.create(this, this.panel_RP, lia);

                    lb.pn_baza.Top = top;
                    lb.pn_baza.Left = 2;
                    this.panel_RP.Controls.Add(lb.pn_baza);
                    lb.pn_baza.Width = this.panel_RP.Width;
                    lb.pn_baza.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
                    top = top + lb.pn_baza.Height + 2;

                    // Same first-row rule as R and K; an empty table from tab_bil skips the loop,
                    // leaving the panel empty but visible.
                    if (i == 0)
                    {
                        lb.tb_kwota_A.Visible = false;
                        lb.tb_kwota_B.Visible = false;
                        lb.tb_kwota_C.Visible = false;
                    }

                    this.przeplywy.Add(lb);

                }

                this.panel_RP.Visible = true;

            }


        }

        #endregion

    }
}
