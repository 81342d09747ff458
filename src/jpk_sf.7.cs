/*
 * Loads an XML report file back into the jpk_sf form and handles the attachment links on the form.
 * get_file_data reads the file at akt_plk with LINQ to XML and walks the root's sections. The zakr
 * argument decides how much it restores: an empty string restores everything, "B" restores only
 * the Bilans amounts and "R" only the RZiS amounts. Amount leaves reach the grid rows through
 * one_bil_element or one_rzs_element and then fill_one_field, while the tax amounts go through
 * one_kw_dod. The invert field, set at the start of get_file_data, is read inside fill_one_field
 * during that recursion. The name and address fields under P_1 are copied into shared jpk_ fields
 * and saved to the application configuration. The link handlers keep up to ten attachments as
 * base64 text in three index-aligned control lists, and they load a PDF into a slot, clear a slot,
 * or write a slot's bytes to a temp folder and start them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml.Linq;

using System.Security;
using System.Security.Principal;
using System.Diagnostics;
using System.Globalization;

namespace LORMERIA
{
    public partial class jpk_sf : Form
    {
        /// <summary>
        /// Copies the file at akt_plk into the form's controls and fields. Any zakr other than "",
        /// "B" or "R" reads none of the sections. It still sets the radio buttons from rt_test and
        /// clears ch_pol and ch_okres. Amounts are written into existing rows, so rows that the
        /// file doesn't name keep what they held. A date or number that can't be parsed throws out
        /// of the method partway, and the controls already set keep their new values.
        /// </summary>
        private void get_file_data(string zakr)
        {
            // For "B" and "R", fill_one_field puts each KwotaA into the B column and drops all
            // other amounts; a full load reads the columns as they are.
            invert = (zakr == "B" || zakr == "R");

            // The radio buttons below are chosen from the text in rt_test, while the values come
            // from the file at akt_plk. The two only agree when rt_test holds the text of that
            // same file.
            string xt = rt_test.Text;
            // kodsys is whatever get_key_value returns for the kodSystemowy marker. Only the exact
            // codes in the two tests below are matched, and anything else, including an empty
            // result, takes the default branches.
            string kodsys = get_key_value(xt, "kodSystemowy=\"", 6);
            string jpk_firma = get_key_value(xt, "NazwaFirmy", 999999);

            // Selects one of three radio buttons from the code. For example, SFJMAT selects rbr_2,
            // while SFJINZ, which is in neither case list, falls to the default and selects rbr_3.
            switch (kodsys)
            {
                case "SFJMIZ":
                case "SFJMIT":
                    rbr_1.Checked = true;
                    break;
                case "SFJMAZ":
                case "SFJMAT":
                    rbr_2.Checked = true;
                    break;
                default:
                    rbr_3.Checked = true;
                    break;
            }

            // This test is independent of the switch above. The three listed codes select rbk_Z,
            // and every other code, including an unknown one, selects rbk_T. For example, SFJINZ
            // gives rbr_3 with rbk_Z, and SFJMIT gives rbr_1 with rbk_T.
            if (kodsys == "SFJMIZ" || kodsys == "SFJMAZ" || kodsys == "SFJINZ")
            {
                this.rbk_Z.Checked = true;
            }
            else
            {
                this.rbk_T.Checked = true;
            }

            // This is a plain substring test on the whole text. When both markers appear, RZiSPor
            // wins because it is tested first. When neither appears, both buttons keep their
            // earlier state.
            if (this.rt_test.Text.Contains("RZiSPor"))
            {
                this.rbzs_P.Checked = true;
            }
            else if (this.rt_test.Text.Contains("RZiSKalk"))
            {
                this.rbzs_K.Checked = true;
            }

            // Both boxes are cleared on every call, whatever zakr is. Only P_6 and P_2 in a full
            // load turn them back on, so a "B" or "R" load leaves them unchecked.
            this.ch_pol.Checked = false;
            this.ch_okres.Checked = false;
            string jpk_strona;
            string jpk_element;
            string jpk_el_war;
            // The whole file is loaded into memory. A missing file or malformed XML throws here
            // before any value is read, though the radio buttons above are already set.
            XDocument doc_pl = XDocument.Load(akt_plk);
            // Only the root's direct children are examined. A section is recognised solely by the
            // name el_naz returns for it, and sections with unlisted names are skipped.
            foreach (XElement xx in doc_pl.Root.Elements())
            {
                jpk_element = el_naz(xx);
                // jpk_strona and jpk_el_war are reused as scratch at every nesting level below.
                // Each loop sets them again before its own switch reads them.
                jpk_strona = "";
                jpk_el_war = "";
                switch (jpk_element)
                {
                    case "Naglowek":

                        // Header dates are restored only on a full load.
                        if (zakr == "")
                        {
                            foreach (XElement xx2 in xx.Elements())
                            {
                                jpk_strona = el_naz(xx2);
                                jpk_el_war = xx2.Value;
                                switch (jpk_strona)
                                {
                                    case "OkresOd":
                                        // Convert.ToDateTime parses with the current culture, and
                                        // .Date drops any time part. Text it can't parse throws
                                        // and stops the load at this element.
                                        dtp_rap_od.Value = Convert.ToDateTime(jpk_el_war).Date;
                                        break;
                                    case "OkresDo":
                                        dtp_rap_do.Value = Convert.ToDateTime(jpk_el_war).Date;
                                        break;
                                    case "DataSporzadzenia":
                                        dtp_data.Value = Convert.ToDateTime(jpk_el_war).Date;
                                        break;
                                    // These two header elements are recognised but nothing is done
                                    // with their values.
                                    case "KodSprawozdania":
                                        break;
                                    case "WariantSprawozdania":
                                        break;
                                }
                            }
                        }
                        break;
                    // Either of these two section names is read by the same code.
                    case "WprowadzenieDoSprawozdaniaFinansowego":
                    case "InformacjeOgolneJednostkaMikro":

                        if (zakr == "")
                        {
                            foreach (XElement xx2 in xx.Elements())
                            {
                                jpk_strona = el_naz(xx2);
                                jpk_el_war = xx2.Value;
                                switch (jpk_strona)
                                {
                                    // P_1 fills the shared jpk_ fields, and the configuration
                                    // write after its loop saves them.
                                    case "P_1":
                                        foreach (XElement xx3 in xx2.Elements())
                                        {
                                            jpk_strona = el_naz(xx3);
                                            jpk_el_war = xx3.Value;
                                            switch (jpk_strona)
                                            {
                                                case "P_1A":
                                                    foreach (XElement xx3a in xx3.Elements())
                                                    {
                                                        jpk_strona = el_naz(xx3a);
                                                        jpk_el_war = xx3a.Value;
                                                        switch (jpk_strona)
                                                        {
                                                            // Only the name is taken from P_1A. Siedziba is
                                                            // matched and ignored.
                                                            case "NazwaFirmy":
                                                                jpk_adr1 = jpk_el_war;
                                                                break;
                                                            case "Siedziba":
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                // Only an Adres child of P_1B is descended into.
                                                // Each recognised address element overwrites its
                                                // field, and address fields with no element in the
                                                // file keep their earlier values.
                                                case "P_1B":
                                                    foreach (XElement xx3a in xx3.Elements())
                                                    {
                                                        jpk_strona = el_naz(xx3a);
                                                        jpk_el_war = xx3a.Value;
                                                        if (jpk_strona == "Adres")
                                                        {
                                                            foreach (XElement xx3a2 in xx3a.Elements())
                                                            {
                                                                jpk_strona = el_naz(xx3a2);
                                                                jpk_el_war = xx3a2.Value;
                                                                switch (jpk_strona)
                                                                {
                                                                    case "KodKraju":
                                                                        jpk_kodkraju= jpk_el_war;
                                                                        break;
                                                                    case "Wojewodztwo":
                                                                        jpk_wojewodztwo = jpk_el_war;
                                                                        break;
                                                                    case "Powiat":
                                                                        jpk_powiat = jpk_el_war;
                                                                        break;
                                                                    case "Gmina":
                                                                        jpk_gmina = jpk_el_war;
                                                                        break;
                                                                    case "Ulica":
                                                                        jpk_ulica = jpk_el_war;
                                                                        break;
                                                                    case "NrDomu":
                                                                        jpk_nrdomu = jpk_el_war;
                                                                        break;
                                                                    case "NrLokalu":
                                                                        jpk_nrlokalu = jpk_el_war;
                                                                        break;
                                                                    case "Miejscowosc":
                                                                        jpk_miasto = jpk_el_war;
                                                                        break;
                                                                    case "KodPocztowy":
                                                                        jpk_kod_pocz = jpk_el_war;
                                                                        break;
                                                                    case "Poczta":
                                                                        jpk_poczta = jpk_el_war;
                                                                        break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case "P_1C":
                                                    // The list is reset first so that codes from an
                                                    // earlier load don't remain. Each KodPKD is then
                                                    // appended after a comma: X1 then X2 gives "X1,X2",
                                                    // and a P_1C with no KodPKD leaves the list empty.
                                                    jpk_pkd="";
                                                    foreach (XElement xx3a in xx3.Elements())
                                                    {
                                                        jpk_strona = el_naz(xx3a);
                                                        jpk_el_war = xx3a.Value;
                                                        if (jpk_strona == "KodPKD")
                                                        {
                                                            if (jpk_pkd.Length == 0)
                                                            {
                                                                jpk_pkd = jpk_el_war;
                                                            }
                                                            else
                                                            {
                                                                jpk_pkd += "," + jpk_el_war;
                                                            }
                                                        }
                                                    }
                                                    break;
                                                case "P_1D":
                                                    // The NIP is reset because the file may lack it, and
                                                    // an old value must not survive. KRS is not reset,
                                                    // so it keeps its earlier value when absent. P_1D
                                                    // holds the NIP as its text, or NIP or KRS elements.
                                                    jpk_nip = "";
                                                    // A P_1D with no child elements has its own text
                                                    // taken as the NIP. When it has children, only NIP
                                                    // and KRS children are read.
                                                    if (!xx3.HasElements) jpk_nip = xx3.Value;
                                                    foreach (XElement xx3a in xx3.Elements())
                                                    {
                                                        jpk_strona = el_naz(xx3a);
                                                        jpk_el_war = xx3a.Value;
                                                        switch (jpk_strona)
                                                        {
                                                            case "KRS":
                                                                jpk_krs = jpk_el_war;
                                                                break;
                                                            case "NIP":
                                                                jpk_nip = jpk_el_war;
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case "P_1E":
                                                    // P_1E is read as its whole text value, which
                                                    // includes the text of any nested elements. It
                                                    // overwrites a KRS taken from an earlier P_1D.
                                                    jpk_krs = jpk_el_war;
                                                    break;
                                            }
                                        }

                                        // Once the P_1 children are read, every listed setting is
                                        // overwritten from the current field. That includes
                                        // settings this method never reads, such as jpk_adr2,
                                        // jpk_regon or jpk_folder_out, which are written back with
                                        // whatever the form held. Each key has to exist in
                                        // AppSettings, because its entry is looked up and then its
                                        // Value is assigned.
                                        config.AppSettings.Settings["jpk_adr1"].Value = jpk_adr1;
                                        config.AppSettings.Settings["jpk_adr2"].Value = jpk_adr2;
                                        config.AppSettings.Settings["jpk_adr3"].Value = jpk_adr3;
                                        config.AppSettings.Settings["jpk_nip"].Value = jpk_nip;
                                        config.AppSettings.Settings["jpk_krs"].Value = jpk_krs;
                                        config.AppSettings.Settings["jpk_regon"].Value = jpk_regon;
                                        config.AppSettings.Settings["jpk_urzad"].Value = jpk_urzad;

                                        config.AppSettings.Settings["jpk_wojewodztwo"].Value = jpk_wojewodztwo;
                                        config.AppSettings.Settings["jpk_powiat"].Value = jpk_powiat;
                                        config.AppSettings.Settings["jpk_gmina"].Value = jpk_gmina;
                                        config.AppSettings.Settings["jpk_ulica"].Value = jpk_ulica;
                                        config.AppSettings.Settings["jpk_nrdomu"].Value = jpk_nrdomu;
                                        config.AppSettings.Settings["jpk_nrlokalu"].Value = jpk_nrlokalu;
                                        config.AppSettings.Settings["jpk_miasto"].Value = jpk_miasto;
                                        config.AppSettings.Settings["jpk_kod_pocz"].Value = jpk_kod_pocz;
                                        config.AppSettings.Settings["jpk_poczta"].Value = jpk_poczta;
                                        config.AppSettings.Settings["jpk_kodkraju"].Value = jpk_kodkraju;
                                        config.AppSettings.Settings["jpk_email"].Value = jpk_email;
                                        config.AppSettings.Settings["jpk_pkd"].Value = jpk_pkd;
                                        config.AppSettings.Settings["jpk_folder_out"].Value = jpk_folder_out;
                                        config.AppSettings.Settings["jpk_xls"].Value = jpk_xls;

                                        // config.Save writes the settings file, so a full load
                                        // changes the stored company data without any further step
                                        // by the user. It runs once for each P_1 element and not
                                        // at all when the file has none.
                                        config.Save();
                                        break;
                                    // P_2 fills the optional period controls, and the existing
                                    // comments below say how ch_okres is set.
                                    case "P_2":
                                        foreach (XElement xx3 in xx2.Elements())
                                        {
                                            jpk_strona = el_naz(xx3);
                                            jpk_el_war = xx3.Value;
                                            switch (jpk_strona)
                                            {
                                                case "DataOd":
                                                    dtp_okres_od.Value = Convert.ToDateTime(jpk_el_war).Date;
                                                    // The explicit period is turned on by any one of
                                                    // DataOd, DataDo or DataDoOpis.
                                                    ch_okres.Checked = true;
                                                    break;
                                                case "DataDo":
                                                    dtp_okres_do.Value = Convert.ToDateTime(jpk_el_war).Date;
                                                    ch_okres.Checked = true;
                                                    break;
                                                case "DataDoOpis":
                                                    // DataDoOpis is free text and goes into rt_okres
                                                    // unchanged.
                                                    this.rt_okres.Text = jpk_el_war;
                                                    ch_okres.Checked = true;
                                                    break;
                                            }
                                        }
                                        break;
                                    // P_3 writes the same pickers as OkresOd and OkresDo in
                                    // Naglowek. Whichever of the two comes later in document order
                                    // is what the pickers show.
                                    case "P_3":
                                        foreach (XElement xx3 in xx2.Elements())
                                        {
                                            jpk_strona = el_naz(xx3);
                                            jpk_el_war = xx3.Value;
                                            switch (jpk_strona)
                                            {
                                                case "DataOd":
                                                    dtp_rap_od.Value = Convert.ToDateTime(jpk_el_war).Date;
                                                    break;
                                                case "DataDo":
                                                    dtp_rap_do.Value = Convert.ToDateTime(jpk_el_war).Date;
                                                    break;
                                            }
                                        }
                                        break;
                                    case "P_4":
                                        // jpk_el_war is the whole text of P_4 here. Only the exact
                                        // lowercase string "true" selects rbsum_T, and any other
                                        // text, such as "1" or "True", selects rbsum_N.
                                        if (jpk_el_war == "true")
                                        {
                                            this.rbsum_T.Checked = true;
                                        }
                                        else
                                        {
                                            this.rbsum_N.Checked = true;
                                        }
                                        break;
                                    case "P_5":
                                        foreach (XElement xx3 in xx2.Elements())
                                        {
                                            jpk_strona = el_naz(xx3);
                                            jpk_el_war = xx3.Value;
                                            switch (jpk_strona)
                                            {
                                                case "P_5A":
                                                    // This follows the same exact-match rule as P_4:
                                                    // anything but "true" selects the N button. P_5B
                                                    // below is read the same way.
                                                    if (jpk_el_war == "true")
                                                    {
                                                        this.rbko_T.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        this.rbko_N.Checked = true;
                                                    }
                                                    break;
                                                case "P_5B":
                                                    if (jpk_el_war == "true")
                                                    {
                                                        this.rbzag_T.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        this.rbzag_N.Checked = true;
                                                    }
                                                    break;
                                                case "P_5C":
                                                    // The P_5C text goes into rt_zag unchanged, whatever
                                                    // P_5B said.
                                                    this.rt_zag.Text = jpk_el_war;
                                                    break;
                                            }
                                        }
                                        break;
                                    case "P_6":

                                        foreach (XElement xx3 in xx2.Elements())
                                        {
                                            jpk_strona = el_naz(xx3);
                                            jpk_el_war = xx3.Value;
                                            switch (jpk_strona)
                                            {
                                                case "P_6A":
                                                    // The presence of P_6A or P_6B alone checks ch_pol.
                                                    // P_6A then selects rb_pol_po for "true" and
                                                    // rb_pol_przed for any other text.
                                                    ch_pol.Checked = true;
                                                    if (jpk_el_war == "true")
                                                    {
                                                        this.rb_pol_po.Checked = true;
                                                    }
                                                    else
                                                    {
                                                        this.rb_pol_przed.Checked = true;
                                                    }
                                                    break;
                                                case "P_6B":
                                                    ch_pol.Checked = true;
                                                    this.rt_pol.Text = jpk_el_war;
                                                    break;
                                            }
                                        }
                                        break;
                                    case "P_7":

                                        // Each of the four P_7 texts is copied as it stands. An
                                        // absent element leaves its box as it was.
                                        foreach (XElement xx3 in xx2.Elements())
                                        {
                                            jpk_strona = el_naz(xx3);
                                            jpk_el_war = xx3.Value;
                                            switch (jpk_strona)
                                            {
                                                case "P_7A":
                                                    this.rt_pol_A.Text = jpk_el_war;
                                                    break;
                                                case "P_7B":
                                                    this.rt_pol_B.Text = jpk_el_war;
                                                    break;
                                                case "P_7C":
                                                    this.rt_pol_C.Text = jpk_el_war;
                                                    break;
                                                case "P_7D":
                                                    this.rt_pol_D.Text = jpk_el_war;
                                                    break;
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                        break;
                    case "Bilans":
                    case "BilansJednostkaMikro":
                    case "BilansJednostkaInna":

                        // The three balance section names share one handler, which runs on a full
                        // load and on a "B" load.
                        if (zakr == "" || zakr == "B")
                        {
                            foreach (XElement xx2 in xx.Elements())
                            {
                                jpk_strona = el_naz(xx2);
                                jpk_el_war = xx2.Value;
                                switch (jpk_strona)
                                {
                                    case "Aktywa":
                                        // An empty parent name starts the recursion at the Aktywa
                                        // or Pasywa element itself. That element's name then
                                        // becomes the prefix that one_bil_element strips from each
                                        // row key.
                                        one_bil_element("", "Aktywa", xx2);
                                        break;
                                    case "Pasywa":
                                        one_bil_element("", "Pasywa", xx2);
                                        break;
                                }
                            }
                        }
                        break;
                    case "RZiS":
                    case "RZiSJednostkaMikro":
                    case "RZiSJednostkaInna":
                    case "RZiSJednostkaMala":

                        // The four result section names share one handler, which runs on a full
                        // load and on an "R" load.
                        if (zakr == "" || zakr == "R")
                        {
                            foreach (XElement xx2 in xx.Elements())
                            {
                                jpk_strona = el_naz(xx2);
                                jpk_el_war = xx2.Value;
                                switch (jpk_strona)
                                {
                                    case "RZiSPor":
                                        // Only RZiSPor and RZiSKalk children are read. Their names
                                        // become the zakres that fill_one_field uses to choose the
                                        // rzis rows.
                                        one_rzs_element("", "RZiSPor", xx2);
                                        break;
                                    case "RZiSKalk":
                                        one_rzs_element("", "RZiSKalk", xx2);
                                        break;
                                }
                            }
                        }
                        break;
                    case "DodatkoweInformacjeIObjasnieniaJednostkaInna":
                    case "DodatkoweInformacjeIObjasnieniaJednstkaInna":
                    // Small and micro entities write the same section under their own names.
                    case "DodatkoweInformacjeIObjasnieniaJednostkaMala":
                    case "InformacjeUzupelniajaceDoBilansuJednostkaMikro":

                        // Attachments and tax amounts are restored only on a full load.
                        if (zakr == "")
                        {
                            // The three arrays line up by index, so slot n is made of three boxes:
                            // the tb_zal box for base64 content, the rt_inf_dod box for the
                            // description and the tb_naz box for the file name, each numbered n+1.
                            // The link handlers below build the same lists.
                            RichTextBox[] rtb_inf_dod = { tb_zal1, tb_zal2, tb_zal3, tb_zal4, tb_zal5, tb_zal6, tb_zal7, tb_zal8, tb_zal9, tb_zal10 };
                            RichTextBox[] rt_zal_opis = {rt_inf_dod1, rt_inf_dod2, rt_inf_dod3, rt_inf_dod4, 
                                                      rt_inf_dod5, rt_inf_dod6, rt_inf_dod7, rt_inf_dod8, 
                                                      rt_inf_dod9, rt_inf_dod10};
                            TextBox[] tb_zal_naz = {tb_naz1, tb_naz2, tb_naz3, tb_naz4, 
                                                  tb_naz5, tb_naz6, tb_naz7, tb_naz8, 
                                                  tb_naz9, tb_naz10 };
                            // All ten slots are cleared first, so attachments from an earlier load
                            // or edit don't mix with the file's entries.
                            for (int ii = 0; ii < rtb_inf_dod.Length; ii++)
                            {
                                rtb_inf_dod[ii].Text = "";
                                rt_zal_opis[ii].Text = "";
                                tb_zal_naz[ii].Text = "";
                            }
                            // zal_nr is the next free slot. It moves on only after an entry that
                            // held some text.
                            int zal_nr = 0;

                            foreach (XElement xx2 in xx.Elements())
                            {
                                jpk_strona = el_naz(xx2);
                                jpk_el_war = xx2.Value;
                                switch (jpk_strona)
                                {
                                    case "DodatkoweInformacjeIObjasnienia":
                                    case "InformacjeUzupelniajaceDoBilansu":
                                        // za records whether the entry had any non-empty text.
                                        // Plik's own Value already contains its children's text,
                                        // so a non-empty Nazwa or Zawartosc sets za at the Plik
                                        // level too.
                                        bool za = false;
                                        // Once ten slots are filled, further entries are skipped,
                                        // because there are no boxes left to write into.
                                        if (zal_nr < 10)
                                        {
                                            foreach (XElement xx3 in xx2.Elements())
                                            {
                                                jpk_strona = el_naz(xx3);
                                                jpk_el_war = xx3.Value;
                                                // Text is checked before the name switch, so text in
                                                // any child counts towards za, even a child not
                                                // named Opis or Plik.
                                                if (jpk_el_war.Length > 0) za = true;
                                                switch (jpk_strona)
                                                {

                                                    case "Opis":
                                                        // Opis goes into the description box of the current
                                                        // slot.
                                                        rt_zal_opis[zal_nr].Text = jpk_el_war;
                                                        break;
                                                    case "Plik":
                                                        foreach (XElement xx3a in xx3.Elements())
                                                        {
                                                            jpk_strona = el_naz(xx3a);
                                                            jpk_el_war = xx3a.Value;
                                                            if (jpk_el_war.Length > 0) za = true;
                                                            switch (jpk_strona)
                                                            {
                                                                case "Nazwa":
                                                                    tb_zal_naz[zal_nr].Text = jpk_el_war;
                                                                    break;
                                                                case "Zawartosc":
                                                                    // Zawartosc is stored as text, unchanged. The show
                                                                    // handler below later decodes that text as base64.
                                                                    rtb_inf_dod[zal_nr].Text = jpk_el_war;
                                                                    break;
                                                            }
                                                        }
                                                        break;
                                                }
                                            }
                                            // An entry with only empty text doesn't use up a slot,
                                            // so the next entry writes into the same index. For
                                            // example, three entries with text, empty and text
                                            // fill slots 0 and 1.
                                            if (za) zal_nr++;
                                        }
                                        break;
                                    // In the tax section, P_ID_1, P_ID_10 and P_ID_11 each hold
                                    // single RB and RP amounts that go into the A boxes. P_ID_2 to
                                    // P_ID_9 each hold three amounts per side, which one_kw_dod
                                    // reads.
                                    case "InformacjaDodatkowaDotyczacaPodatkuDochodowego":

                                        foreach (XElement xx3 in xx2.Elements())
                                        {
                                            jpk_strona = el_naz(xx3);
                                            jpk_el_war = xx3.Value;
                                            switch (jpk_strona)
                                            {
                                                case "P_ID_1":                                                    
                                                    foreach (XElement xx3a in xx3.Elements())
                                                    {
                                                        jpk_strona = el_naz(xx3a);
                                                        jpk_el_war = xx3a.Value;
                                                        // A comma is changed to a dot and the amount is
                                                        // parsed with the invariant culture, so "1234.50"
                                                        // reads the same on any machine.
                                                        decimal val = Convert.ToDecimal(jpk_el_war.ToString().Replace(',', '.'), CultureInfo.InvariantCulture);
                                                        // The value was parsed before this name test, so
                                                        // every child of P_ID_1 must hold a number, even a
                                                        // child that is neither RB nor RP. Empty text throws
                                                        // a FormatException.
                                                        switch (jpk_strona)
                                                        {
                                                            case "RB":
                                                                // decimal.ToString uses the current culture and
                                                                // keeps the file's scale. The file's "1234.50" shows
                                                                // as "1234,50" where the comma is the decimal
                                                                // separator.
                                                                tb_pid1BA.Text = val.ToString();
                                                                break;
                                                            case "RP":
                                                                tb_pid1PA.Text = val.ToString();
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case "P_ID_2":     
                                                    // one_kw_dod takes the three B boxes and then the
                                                    // three P boxes, each in A, B, C order. Each array
                                                    // needs three entries because indexes 0 to 2 are
                                                    // written.
                                                    one_kw_dod(xx3, new TextBox[] { tb_pid2BA, tb_pid2BB, tb_pid2BC }, new TextBox[] { tb_pid2PA, tb_pid2PB, tb_pid2PC });
                                                    break;
                                                case "P_ID_3":
                                                    one_kw_dod(xx3, new TextBox[] { tb_pid3BA, tb_pid3BB, tb_pid3BC }, new TextBox[] { tb_pid3PA, tb_pid3PB, tb_pid3PC });
                                                    break;
                                                case "P_ID_4":
                                                    one_kw_dod(xx3, new TextBox[] { tb_pid4BA, tb_pid4BB, tb_pid4BC }, new TextBox[] { tb_pid4PA, tb_pid4PB, tb_pid4PC });
                                                    break;
                                                case "P_ID_5":
                                                    one_kw_dod(xx3, new TextBox[] { tb_pid5BA, tb_pid5BB, tb_pid5BC }, new TextBox[] { tb_pid5PA, tb_pid5PB, tb_pid5PC });
                                                    break;
                                                case "P_ID_6":
                                                    one_kw_dod(xx3, new TextBox[] { tb_pid6BA, tb_pid6BB, tb_pid6BC }, new TextBox[] { tb_pid6PA, tb_pid6PB, tb_pid6PC });
                                                    break;
                                                case "P_ID_7":
                                                    one_kw_dod(xx3, new TextBox[] { tb_pid7BA, tb_pid7BB, tb_pid7BC }, new TextBox[] { tb_pid7PA, tb_pid7PB, tb_pid7PC });
                                                    break;
                                                case "P_ID_8":
                                                    one_kw_dod(xx3, new TextBox[] { tb_pid8BA, tb_pid8BB, tb_pid8BC }, new TextBox[] { tb_pid8PA, tb_pid8PB, tb_pid8PC });
                                                    break;
                                                case "P_ID_9":
                                                    one_kw_dod(xx3, new TextBox[] { tb_pid9BA, tb_pid9BB, tb_pid9BC }, new TextBox[] { tb_pid9PA, tb_pid9PB, tb_pid9PC });
                                                    break;
                                                case "P_ID_10":
                                                    // P_ID_10 and P_ID_11 are read the same way as
                                                    // P_ID_1, with the same rule that the number is
                                                    // parsed before the name is tested.
                                                    foreach (XElement xx3a in xx3.Elements())
                                                    {
                                                        jpk_strona = el_naz(xx3a);
                                                        jpk_el_war = xx3a.Value;
                                                        decimal val = Convert.ToDecimal(jpk_el_war.ToString().Replace(',', '.'), CultureInfo.InvariantCulture);
                                                        switch (jpk_strona)
                                                        {
                                                            case "RB":
                                                                tb_pid10BA.Text = val.ToString();
                                                                break;
                                                            case "RP":
                                                                tb_pid10PA.Text = val.ToString();
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case "P_ID_11":
                                                    foreach (XElement xx3a in xx3.Elements())
                                                    {
                                                        jpk_strona = el_naz(xx3a);
                                                        jpk_el_war = xx3a.Value;
                                                        decimal val = Convert.ToDecimal(jpk_el_war.ToString().Replace(',', '.'), CultureInfo.InvariantCulture);
                                                        switch (jpk_strona)
                                                        {
                                                            case "RB":
                                                                tb_pid11BA.Text = val.ToString();
                                                                break;
                                                            case "RP":
                                                                tb_pid11PA.Text = val.ToString();
                                                                break;
                                                        }
                                                    }
                                                    break;
                                            }
                                        }
                                        break;
                                }
                            }
                        }

                        break;
                }
            }

            // Only a full load switches to tabSPF2 and shows the closing message. Partial loads
            // return without a message.
            if ( zakr == "")
            {
                this.tabSP.SelectedTab = tabSPF2;
                MessageBox.Show("Gotowe - ustaw w 'opcje' NIP firmy...");
            }
        }

        /// <summary>
        /// Walks a balance element depth first, passing each element's name down as the parent name
        /// of its children. Only leaves write anything. A leaf is sent to fill_one_field when its
        /// parent's name starts with tp_bil but is not tp_bil itself. The key is the parent's name
        /// with the prefix and the separator after it removed, and underscores turned into commas.
        /// For example, parent Aktywa_A_II_1 with leaf KwotaB holding 250,5 gives key "A,II,1",
        /// column KwotaB and amount 250.5.
        /// </summary>
        private void one_bil_element(string spar,string tp_bil, XElement elem)
        {
            string name = el_naz(elem);
            if (elem.HasElements)
            {
                foreach (XElement xx in elem.Elements())
                    one_bil_element(name,tp_bil, xx);
            }
            else
            {
                string val = elem.Value;
                // The prefix test compares the first tp_bil.Length characters of the parent's
                // name. A parent named exactly tp_bil is excluded, so leaves directly under Aktywa
                // or Pasywa reach no row.
                if (spar.Substring(0,tp_bil.Length) == tp_bil && spar != tp_bil)
                {
                    // Substring skips the prefix plus one more character, the separator after it.
                    // With "Aktywa" (six letters), "Aktywa_B_I" becomes "B_I".
                    string sk = spar.Substring(tp_bil.Length+1);
                    // Commas become dots before an invariant-culture parse, so "12,34" and "12.34"
                    // both read as 12.34. Empty or non-numeric text throws a FormatException.
                    decimal val2 = Convert.ToDecimal(val.Replace(",", "."), CultureInfo.InvariantCulture);
                    fill_one_field(tp_bil, sk.Replace("_", ","), name, val2);
                }
            }
        }

        /// <summary>
        /// Uses the same depth-first walk as one_bil_element, but the whole parent name becomes the
        /// row key, with no prefix removed. Parent A_II with leaf KwotaA gives key "A,II". Leaves
        /// whose parent is the RZiSPor or RZiSKalk element itself are skipped.
        /// </summary>
        private void one_rzs_element(string spar, string tp_bil, XElement elem)
        {
            string name = el_naz(elem);
            if (elem.HasElements)
            {
                foreach (XElement xx in elem.Elements())
                    one_rzs_element(name, tp_bil, xx);
            }
            else
            {
                string val = elem.Value;
                if (spar != tp_bil)
                {
                    string sk = spar;
                    decimal val2 = Convert.ToDecimal(val.Replace(",", "."), CultureInfo.InvariantCulture);
                    fill_one_field(tp_bil, sk.Replace("_", ","), name, val2);
                }
            }
        }
        /// <summary>
        /// Chooses aktywa, pasywa or rzis by zakres. It finds the first row whose tb_kolumna text
        /// equals pole exactly and writes kwota into one of that row's three amount boxes. A pole
        /// that matches no row, or a zakres outside the accepted names, writes nothing. Matching is
        /// case-sensitive and stops at the first hit, so when two rows share a key only the first
        /// gets the amount.
        /// </summary>
        private void fill_one_field(string zakres, string pole, string pole_kwota, decimal kwota)
        {
            int ii;
            if (zakres == "Aktywa")
            {
                for (ii = 0; ii < aktywa.Count; ii++)
                {
                    linia_bilansu lb = aktywa[ii];
                    if (lb.tb_kolumna.Text == pole)
                    {
                        // invert is the field that get_file_data sets. In that mode the matched
                        // row returns without column A or C being touched. For example, KwotaA 100
                        // writes "100" into B, and KwotaB 80 is dropped.
                        if (invert)
                        {
                            if (pole_kwota == "KwotaA" && invert)
                            {
                                lb.tb_kwota_B.Text = kwota.ToString();
                                return;
                            }
                            return;
                        }
                        // The amount is shown with kwota.ToString, so it uses the current
                        // culture's decimal separator.
                        switch (pole_kwota)
                        {
                            case "KwotaA":
                                lb.tb_kwota_A.Text = kwota.ToString();
                                break;
                            case "KwotaB":
                                lb.tb_kwota_B.Text = kwota.ToString();
                                break;
                            // Any amount name other than KwotaA or KwotaB lands in column C, not
                            // only KwotaC.
                            default:
                                lb.tb_kwota_C.Text = kwota.ToString();
                                break;
                        }
                        return;
                    }
                }
            }
            else if (zakres == "Pasywa")
            {

                // This is the same first-match search over the pasywa rows.
                for (ii = 0; ii < pasywa.Count; ii++)
                {
                    linia_bilansu lp = pasywa[ii];
                    if (lp.tb_kolumna.Text == pole)
                    {
                        if (invert)
                        {
                            if (pole_kwota == "KwotaA" && invert)
                            {
                                lp.tb_kwota_B.Text = kwota.ToString();
                                return;
                            }
                            return;
                        }
                        switch (pole_kwota)
                        {
                            case "KwotaA":
                                lp.tb_kwota_A.Text = kwota.ToString();
                                break;
                            case "KwotaB":
                                lp.tb_kwota_B.Text = kwota.ToString();
                                break;
                            default:
                                lp.tb_kwota_C.Text = kwota.ToString();
                                break;
                        }
                        return;
                    }
                }
            }
            else if ( (zakres == "RZiSPor" || zakres == "RZiSKalk") || zakres  == "RZiSJednostkaMikro")
            {
                for (ii = 0; ii < rzis.Count; ii++)
                {
                    linia_bilansu rl = rzis[ii];
                    if (rl.tb_kolumna.Text == pole)
                    {
                        if (invert)
                        {
                            if (pole_kwota == "KwotaA" && invert)
                            {
                                rl.tb_kwota_B.Text = kwota.ToString();
                                // break leaves the for loop, and nothing follows the loop, so this
                                // ends the call just as the returns in the other branches do.
                                break;
                            }
                            return;
                        }
                        switch (pole_kwota)
                        {
                            case "KwotaA":
                                rl.tb_kwota_A.Text = kwota.ToString();
                                break;
                            case "KwotaB":
                                rl.tb_kwota_B.Text = kwota.ToString();
                                break;
                            default:
                                rl.tb_kwota_C.Text = kwota.ToString();
                                break;
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Reads a P_ID_n element laid out as Kwota, then RB or RP, then KwotaA, KwotaB and KwotaC.
        /// RB amounts go into tB and RP amounts into tP at positions 0, 1 and 2. Other children are
        /// ignored, and a missing amount leaves its box as it was, since nothing clears these boxes
        /// first.
        /// </summary>
        private void one_kw_dod(XElement one_dod, TextBox[] tB,TextBox[] tP)
        {
            string cname;
            string cvalue;
            foreach (XElement xx in one_dod.Elements())
            {
                cname = el_naz(xx);
                cvalue = xx.Value;
                if (cname == "Kwota")
                {
                    foreach (XElement xx2 in xx.Elements())
                    {
                        cname = el_naz(xx2);
                        cvalue = xx2.Value;
                        switch (cname)
                        {
                            case "RB":
                                foreach (XElement xx3 in xx2.Elements())
                                {
                                    cname = el_naz(xx3);
                                    // Each child of RB is parsed before its name is tested. Any
                                    // child with empty or non-numeric text throws a
                                    // FormatException, even one not named KwotaA to KwotaC. The RP
                                    // branch below works the same way.
                                    decimal val = Convert.ToDecimal(xx3.Value.ToString().Replace(',', '.'), CultureInfo.InvariantCulture);
                                    switch (cname)
                                    {
                                        case "KwotaA":
                                            tB[0].Text = val.ToString();
                                            break;
                                        case "KwotaB":
                                            tB[1].Text = val.ToString();
                                            break;
                                        case "KwotaC":
                                            tB[2].Text = val.ToString();
                                            break;
                                    }
                                }
                                break;
                            case "RP":
                                foreach (XElement xx3 in xx2.Elements())
                                {
                                    cname = el_naz(xx3);
                                    decimal val = Convert.ToDecimal(xx3.Value.ToString().Replace(',', '.'), CultureInfo.InvariantCulture);
                                    switch (cname)
                                    {
                                        case "KwotaA":
                                            tP[0].Text = val.ToString();
                                            break;
                                        case "KwotaB":
                                            tP[1].Text = val.ToString();
                                            break;
                                        case "KwotaC":
                                            tP[2].Text = val.ToString();
                                            break;
                                    }
                                }
                                break;
                        }
                    }
                }
            }
        }

        private void rt_test_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking rt_test copies its whole text to the clipboard.
            Clipboard.SetText(this.rt_test.Text);
        }

        /// <summary>
        /// Attaches a file to the slot named by the link's Tag. Characters 2 and 3 of the Tag are
        /// parsed as the zero-based slot index, so a Tag "xx03" picks slot 3, the fourth. The Tag
        /// must have at least four characters and give a number from 0 to 9, or this throws.
        /// </summary>
        private void lb_get_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int ii = Convert.ToInt32(((LinkLabel)sender).Tag.ToString().Substring(2, 2));
            RichTextBox[] tb_inf_dod = { tb_zal1, tb_zal2, tb_zal3, tb_zal4, tb_zal5, tb_zal6, tb_zal7, tb_zal8, tb_zal9, tb_zal10 };
            RichTextBox[] rt_zal_opis = {rt_inf_dod1, rt_inf_dod2, rt_inf_dod3, rt_inf_dod4, 
                                      rt_inf_dod5, rt_inf_dod6, rt_inf_dod7, rt_inf_dod8, 
                                      rt_inf_dod9, rt_inf_dod10};
            TextBox[] tb_zal_naz = {tb_naz1, tb_naz2, tb_naz3, tb_naz4, 
                                  tb_naz5, tb_naz6, tb_naz7, tb_naz8, 
                                  tb_naz9, tb_naz10 };

            // The dialog filter lists only .pdf files. Whatever file is chosen, its bytes are
            // stored unchanged.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Pliki typu PDF|*.pdf";
            string xs = ofd.Filter;
            ofd.Title = "Znajdź plik";
            
            if (ofd.ShowDialog() == DialogResult.OK)
            {

                string file_path_name = ofd.FileName;
                string fname = Path.GetFileNameWithoutExtension(file_path_name);
                // The file name without its extension may use only ASCII letters, digits and
                // underscore. is_pl returns the first other character, the message quotes it, and
                // nothing is stored.
                string p_zn = is_pl(fname);
                if (p_zn.Length > 0)
                {
                    MessageBox.Show("Nazwa pliku zawiera niedopuszczalne znaki (" + p_zn + ")...", "Nic z tego...");
                    return;
                }

                string str1 = "";
                byte[] forreading = null;
                try
                {
                    // The whole file is read into memory. A read failure shows the path and error
                    // and leaves the slot unchanged.
                    forreading = File.ReadAllBytes(file_path_name);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Nie mogę odczytać pliku: " + file_path_name + Environment.NewLine + ex.Message, "Nic z tego...");
                    return;
                }

                try
                {
                    str1 = Convert.ToBase64String(forreading);
                }
                catch
                {
                }

                // An empty file leaves the text empty, so the slot stores only the name, with no
                // content. An unreadable one is refused above.
                if (forreading != null && forreading.Length != 0)
                {
                    str1 = Convert.ToBase64String(forreading);
                }

                // The base64 content goes into the slot's tb_zal box and the name with its
                // extension into tb_naz. The slot's description box is left as it was.
                tb_inf_dod[ii].Text = str1;
                tb_zal_naz[ii].Text = Path.GetFileName(file_path_name);
            }
        }

        /// <summary>
        /// Scans naz from left to right and returns the first character not in p_ok. It returns an
        /// empty string when every character is allowed, including for an empty name. For example,
        /// "raport_7-1" returns "-", and "plik ą" returns " ".
        /// </summary>
        private string is_pl(string naz)
        {
            string p_ok = "qwertyuiopasdfghjklzxcvbnm1234567890_QWERTYUIOPASDFGHJKLZXCVBNM";
            string p_zn = "";
            for(int ip=0;ip < naz.Length; ip++)
            {
                // The check is a case-sensitive membership test of a one-character string, which
                // is why both letter cases are listed in p_ok.
                if(!p_ok.Contains(naz.Substring(ip,1)))
                {
                    p_zn = naz.Substring(ip,1);
                    break;
                }
            }
            return p_zn;
        }

        /// <summary>
        /// Clears the content and file name of the slot read from the Tag, after a Yes/No question
        /// whose default button is No. The slot index comes from the Tag as in lb_get_LinkClicked.
        /// The slot's description box is kept. The message numbers slots from 1, so index 0 is
        /// shown as 1.
        /// </summary>
        private void lb_del_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int ii = Convert.ToInt32(((LinkLabel)sender).Tag.ToString().Substring(2, 2));
            TextBox[] tb_zal_naz = {tb_naz1, tb_naz2, tb_naz3, tb_naz4, 
                                  tb_naz5, tb_naz6, tb_naz7, tb_naz8, 
                                  tb_naz9, tb_naz10 };
            RichTextBox[] tb_inf_dod = { tb_zal1, tb_zal2, tb_zal3, tb_zal4, tb_zal5, tb_zal6, tb_zal7, tb_zal8, tb_zal9, tb_zal10 };
            DialogResult dr = MessageBox.Show("Usunąć załącznik nr: " + (ii + 1).ToString(), "Na pewno?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dr == DialogResult.Yes)
            {
                tb_inf_dod[ii].Text = "";
                tb_zal_naz[ii].Text = "";
            }
        }

        /// <summary>
        /// Decodes the slot's base64 text and opens it. An empty slot does nothing, and text that
        /// isn't valid base64 shows an error and stops before anything is written.
        /// </summary>
        private void lb_show_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            int ii = Convert.ToInt32(((LinkLabel)sender).Tag.ToString().Substring(2, 2));
            RichTextBox[] tb_inf_dod = { tb_zal1, tb_zal2, tb_zal3, tb_zal4, tb_zal5, tb_zal6, tb_zal7, tb_zal8, tb_zal9, tb_zal10 };
            byte[] forreading = null;
            string b64 = tb_inf_dod[ii].Text;
            if (b64.Length > 0)
            {
                try
                {
                    forreading = Convert.FromBase64String(b64);
                }
                catch
                {
                    MessageBox.Show("Zawartość załącznika jest uszkodzona...", "Nic z tego...");
                    return;
                }

                // The extension is always pdf, whatever the bytes are.
                string ftyp = "pdf";
                // Files go to a temp_cv\temps folder under the user's temp path, which is created
                // on first use.
                string ftemp = Path.Combine(Path.GetTempPath(), "temp_cv", "temps");
                if (!Directory.Exists(ftemp)) Directory.CreateDirectory(ftemp);

                // The file is named by the 1-based slot number, so slot 0 becomes test_1.pdf.
                // File.Create overwrites an earlier copy, and the file is not deleted anywhere in
                // this file.
                string wf = Path.Combine(ftemp, "test_" + (ii+1).ToString() + "." + ftyp);
                try
                {
                    using (Stream stream = File.Create(wf))
                    {
                        stream.Write(forreading, 0, forreading.Length);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Nie udało się: " + ex.Message.ToString(), "Hm...");
                    return;
                }

                // The process is started with the document path as FileName. If the start fails,
                // only a message is shown and the written file stays.
                Process p = new Process();
                p.StartInfo.FileName = wf;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;

                try
                {
                    p.Start();
                }
                catch
                {
                    MessageBox.Show("Nie udało się uruchomić skojarzonego programu...");
                }

            }
        }

        /// <summary>
        /// Opens an attachment whose data travels entirely in the link's Tag rather than in a slot
        /// box. The bytes are decoded, written under the temp folder with the name taken from the
        /// Tag, and then started.
        /// </summary>
        private void lb_zshow_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string stag = ((LinkLabel)sender).Tag.ToString();
            // This parse runs on every Tag, so the first three characters must be digits even when
            // the Tag has no @OBVAVAN@ parts. Otherwise it throws before the split.
            int ii = Convert.ToInt32(stag.Substring(0, 3));

            // The split keeps empty parts, so an empty base64 part still gives three parts, and
            // the length check below stops it.
            string[] comVar = stag.Split(new string[] { "@OBVAVAN@" }, StringSplitOptions.None);

            // The Tag holds the index, a relative file name and the base64 content, split by
            // @OBVAVAN@, as dod_zal and add_zal join it. Any other number of parts does nothing.
            if (comVar.Length == 3)
            {
                // The first part must be a whole number on its own, such as "007". Otherwise this
                // parse throws.
                ii = Convert.ToInt32(comVar[0]);
                // fpath may include subfolders, and it is joined to the temp folder below.
                string fpath = comVar[1];
                string sval = comVar[2];

                byte[] forreading = null;
                string b64 = sval;
                if (b64.Length > 0)
                {
                    try
                    {
                        forreading = Convert.FromBase64String(b64);
                    }
                    catch
                    {
                        MessageBox.Show("Zawartość załącznika jest uszkodzona...", "Nic z tego...");
                        return;
                    }
                    string ftyp = Path.GetExtension(fpath);

                    string ftemp = Path.Combine(Path.GetTempPath(), "temp_cv", "temps");
                    if (!Directory.Exists(ftemp)) Directory.CreateDirectory(ftemp);

                    // GetFullPath resolves any ".." parts, and the write goes ahead only when the
                    // result lies inside the temp folder. A rooted fpath replaces the folder in
                    // Path.Combine and so fails the test unless it points inside. The trailing
                    // separator keeps a sibling such as ...\temps2\a.pdf out, since that path
                    // starts with ...\temps but not with ...\temps\. A path that resolves
                    // elsewhere returns with no message.
                    string path_of_file = Path.GetFullPath(Path.Combine(ftemp, fpath));
                    string base_dir = Path.GetFullPath(ftemp).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                    if (!path_of_file.StartsWith(base_dir, StringComparison.OrdinalIgnoreCase))
                    {
                        return;
                    }

                    try
                    {
                        // A subfolder in fpath that doesn't exist under the temp folder makes
                        // File.Create throw. The catch below turns that into a message.
                        using (Stream stream = File.Create(path_of_file))
                        {
                            stream.Write(forreading, 0, forreading.Length);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Nie udało się: " + ex.Message.ToString(), "Hm...");
                        return;
                    }

                    Process p = new Process();
                    p.StartInfo.FileName = path_of_file;
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;

                    try
                    {
                        p.Start();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Nie udało się: " + ex.Message.ToString(), "Hm...");
                    }
                }
            }
        }

        private void lb_opcje_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The dialog gets the same config object that get_file_data writes and saves.
            JPK_opcje jo = new JPK_opcje(config);
            jo.ShowDialog();
            // When the dialog's Tag reads "C", this form is closed. get_cfg still runs afterwards
            // in either case, because Close doesn't end the method.
            if (jo.Tag.ToString() == "C")
                this.Close();
            get_cfg();
        }
    }
}
