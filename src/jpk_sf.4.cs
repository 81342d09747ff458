/*
 * Recomputes the amounts shown in one panel of the statement form and keeps its reporting-period
 * pickers and date labels in step. ref_all picks the line list and column for a panel. It has
 * przelicz roll child amounts up from the root key into parent boxes, then evaluates
 * sign-and-letter formulas for single-letter lines through licz_rzis, which reads only results
 * gathered earlier in the same pass. A changed main date moves the period start, and a changed
 * start moves the period end, each handler refreshing its own labels.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Xml.Serialization;

using System.Data.SqlClient;

namespace LORMERIA
{
    public partial class jpk_sf : Form
    {
         public void ref_all (string spanel, string spole)
         {
             string sp = "";
             // A panel name not listed here leaves sp empty, which falls through to the przeplywy
             // list below.
             switch(spanel)
             {
                 case "PANEL_A":
                     sp = "A";
                     break;
                 case "PANEL_P":
                     sp = "P";
                     break;
                 case "PANEL_RZ":
                     sp = "R";
                     break;
                 case "PANEL_ZK":
                     sp = "ZK";
                     break;
                 case "PANEL_RP":
                     sp = "RP";
                     break;
             }
             string rk="";
             // Any column name other than POLE_AKT or POLE_OLD selects the DIF column.
             if (spole == "POLE_AKT") rk = "AKT"; 
             else if (spole == "POLE_OLD") rk = "OLD";
             else rk = "DIF";
             List<linia_bilansu> lv = sp == "A" ? aktywa : sp == "P" ? pasywa : sp == "R" ? rzis : sp == "ZK" ? kapital : przeplywy;
             // Every panel other than A is given a tb_p box; for R the box is chosen but never
             // written, because of the sp != "R" check at the end.
             TextBox sf = sp == "A" ?  rk == "AKT" ? tb_aA : rk == "OLD" ? tb_aB : tb_aC :
                                       rk == "AKT" ? tb_pA : rk == "OLD" ? tb_pB : tb_pC ;
             decimal sfl = 0;
             List<rz_line> lrz = new List<rz_line>(); 
             // The total comes from the line whose kolumna text is empty, the root; with no such
             // line przelicz returns 0.
             sfl = przelicz("", lv,rk);
             for (int i=0;i<lv.Count;i++)
             {   
                 linia_bilansu l = lv[i];
                 string skl = l.tb_kolumna.Text;
                 string st = l.akt_poz.status.ToString();
                 // Only single-character keys become formula operands, and each is added to lrz
                 // after it is resolved. A formula can therefore use only letters of lines above
                 // it; a letter further down adds nothing.
                 if (skl.Length==1)
                 {
                    rz_line r = new rz_line();
                    r.letter = skl;
                     // A status other than empty, BASE or SUB is treated as a formula; e.g. "A-B"
                     // with A at 100.00 and B at 30.00 writes 70.00.
                     if (st.Length>0 && st!="BASE" && st!="SUB")
                     {
                         r = licz_rzis(skl, lrz, st);

                         l.tb_kwota_A.Text = r.kwota_A.ToString("#0.00");
                         l.tb_kwota_B.Text = r.kwota_B.ToString("#0.00");
                         l.tb_kwota_C.Text = r.kwota_C.ToString("#0.00");
                     }
                     else
                     {
                         // An amount that fails to parse keeps the rz_line default instead of
                         // stopping the pass.
                         try
                         {
                             r.kwota_A = Convert.ToDecimal(l.tb_kwota_A.Text);
                         }
                         catch { }
                         try
                         {
                             r.kwota_B = Convert.ToDecimal(l.tb_kwota_B.Text);
                         }
                         catch { }
                         try
                         {
                             r.kwota_C = Convert.ToDecimal(l.tb_kwota_C.Text);
                         }
                         catch { }
                     }
                     
                     
                     lrz.Add(r);
                 }
             }
             if (sp != "R")
             {
                 sf.Text = sfl.ToString("#0.00");
             }
        }

         /// <summary>
         /// Finds the first line keyed klucz and returns its amount in column pl. A leaf or BASE
         /// line yields its parsed box, or 0 if unparsable. A SUB leaf, or a parent with a status,
         /// yields 0. A parent without a status sums its child keys recursively, and an unmatched
         /// key gives 0.
         /// </summary>
         private static decimal przelicz(string klucz, List<linia_bilansu> lista, string pl)
         {
             decimal sf = 0;
             for (int i=0;i<lista.Count;i++)
             {
                 linia_bilansu l = lista[i];
                 string[] ar = l.ar_elementy;
                 string skl = l.tb_kolumna.Text;
                 string st = l.akt_poz.status.ToString();
                 TextBox tb = pl == "AKT" ? l.tb_kwota_A : pl == "OLD" ? l.tb_kwota_B :l.tb_kwota_C; 
                 if (skl == klucz)
                 {
                     // && binds tighter than ||, so a BASE line is read as typed even when it
                     // lists child keys.
                     if (ar.Length == 0 && st != "SUB" || st == "BASE")
                    {
                        try
                        {
                            sf = Convert.ToDecimal(tb.Text);
                        }
                        catch{
                        }
                    }
                    else if (ar.Length == 0 || st.Length>0)
                    {
                        sf = 0;
                    }
                    else
                    {
                        for (int j = 0; j < ar.Length; j++)
                        {
                            sf += przelicz(ar[j], lista,pl);
                        }
                    }
                     // Computed parents get the result written back so their boxes show subtotals;
                     // e.g. children at 10.00 and 5.50 put 15.50 in the parent box.
                     if (ar.Length>0 && st != "BASE")
                     {
                     tb.Text = sf.ToString("#0.00");
                     }
                    break;
                }
            }
            return sf;
         }

         /// <summary>
         /// Reads stt one character at a time, and the sign holds until the next + or -, so "A-BC"
         /// means A minus B minus C. Each other character adds the first lista entry with that
         /// letter; a letter not in lista adds nothing.
         /// </summary>
         private static  rz_line licz_rzis(string let, List<rz_line> lista, string stt)
         {
             rz_line r = new rz_line();
            int m = 1;
            r.letter = let;
             for(int i = 0; i < stt.Length; i++)
             {
                 if (stt.Substring(i, 1) == "+")
                 {
                     m = 1;
                 }
                 else if (stt.Substring(i, 1) == "-")
                 { m = -1; }
                 else
                 {
                     string lit = stt.Substring(i, 1);
                     for (int j = 0; j < lista.Count; j++)
                     {
                         if (lista[j].letter == lit)
                         {
                            r.kwota_A += lista[j].kwota_A * m;
                            r.kwota_B += lista[j].kwota_B * m;
                            r.kwota_C += lista[j].kwota_C * m;
                             break;
                         }
                     }
                 }
             }
             return r;
         }

         private void dtp_data_ValueChanged(object sender, EventArgs e)
         {
             DateTime d = dtp_data.Value.Date;
             // Selects the whole calendar year before the picked date. Assigning the start also
             // runs dtp_rap_od_ValueChanged when the value actually changes.
             dtp_rap_od.Value = new DateTime(d.Year-1,1,1);
             dtp_rap_do.Value = new DateTime(d.Year-1, 12, 31);
         }

         private void dtp_rap_od_ValueChanged(object sender, EventArgs e)
         {
             DateTime d = dtp_rap_od.Value.Date;
             // The end is pinned to 31 December of the start's year.
             dtp_rap_do.Value = new DateTime(d.Year, 12, 31);
             // The comparison column is dated the day before the period start; e.g. a start of 1
             // January of year Y shows 31 December of Y-1, and the fetch labels name year Y-1.
             lb_A_old.Text = dtp_rap_od.Value.Date.AddDays(-1).ToShortDateString();
             lb_P_old.Text = dtp_rap_od.Value.Date.AddDays(-1).ToShortDateString();
             lb_R_old.Text = dtp_rap_od.Value.Date.AddDays(-1).ToShortDateString();
             lb_ZK_old.Text = dtp_rap_od.Value.Date.AddDays(-1).ToShortDateString();
             lb_RP_old.Text = dtp_rap_od.Value.Date.AddDays(-1).ToShortDateString();
             int n = dtp_rap_od.Value.Date.AddDays(-1).Year;
             lb_lastB.Text = "pobierz rok " + n.ToString();
             lb_lastR.Text = "pobierz rok " + n.ToString();
         }

         private void dtp_rap_do_ValueChanged(object sender, EventArgs e)
         {
             lb_A_akt.Text = dtp_rap_do.Value.Date.ToShortDateString();
             lb_P_akt.Text = dtp_rap_do.Value.Date.ToShortDateString();
             lb_R_akt.Text = dtp_rap_do.Value.Date.ToShortDateString();
             lb_ZK_akt.Text = dtp_rap_do.Value.Date.ToShortDateString();
             lb_RP_akt.Text = dtp_rap_do.Value.Date.ToShortDateString();
             // The fetch labels follow the start date, not the end, so they stay equal to the ones
             // set in dtp_rap_od_ValueChanged.
             int n = dtp_rap_od.Value.Date.AddDays(-1).Year;
             lb_lastB.Text = "pobierz rok " + n.ToString();
             lb_lastR.Text = "pobierz rok " + n.ToString();

         }
    }
}
