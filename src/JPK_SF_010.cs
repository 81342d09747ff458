/*
 * Holds the state of a balance-entry form and the row type that builds its editable lines. Each
 * linia_bilansu takes a poz_bil, lays out one row of text boxes inside its own panel, and adds
 * that panel to a parent panel. Any edit to an amount box calls ref_all on the owning jpk_sf,
 * passing the parent panel's name and the box's name, both upper-cased. rz_line and zalacznik are
 * plain data holders.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Management;
using System.Security.Cryptography.X509Certificates;
using System.Drawing;
using System.Drawing.Imaging;
using System.Web.Security;
using System.Net.Mail;
using System.Timers;

namespace LORMERIA
{
    public partial class jpk_sf : Form
    {
        /// <summary>
        /// These fields are static, so every jpk_sf instance shares the same tables, row list and
        /// counters, and the values persist when the form is opened again.
        /// </summary>
        private static DataTable tb_A = new DataTable();
        private static DataTable tb_P = new DataTable();
        private static DataTable tb_RZ = new DataTable();
        private static DataTable tb_ZK = new DataTable();
        private static DataTable tb_RP = new DataTable();
        private static string title = "";
        private static List<linia_bilansu> lista = new List<linia_bilansu>();
        private static int start_rek = 0;
        private static int strona = 0;
        private static DateTime dat_akt = DateTime.MinValue;
        private static DateTime dat_old = DateTime.MinValue;
        private static int baz_lines = 7;
        private static int lineWrite = 7;

        /// <summary>
        /// Shared drawing pens: black at widths 0.1, 1 and 2, and light gray at widths 1 and 2.
        /// </summary>
        public static Pen pn0 = new Pen(Brushes.Black, 0.1f);
        public static Pen pn1 = new Pen(Brushes.Black, 1.0f);
        public static Pen pn2 = new Pen(Brushes.Black, 2.0f);
        public static Pen pg1 = new Pen(Brushes.LightGray, 1.0f);
        public static Pen pg2 = new Pen(Brushes.LightGray, 2.0f);
    }

        /// <summary>
        /// Describes one balance position. kolumna is a comma-separated code whose part count sets
        /// the nesting level. status and elementy decide whether the row's amounts can be edited.
        /// </summary>
        public class poz_bil
        {
            public string kolumna = "";
            public string opis = "";
            public string[] elementy = new string[] { };
            public string status = "";
        }

        /// <summary>
        /// Three decimal amounts plus a single text tag.
        /// </summary>
        public class rz_line
        {
            public decimal kwota_A;
            public decimal kwota_B;
            public decimal kwota_C;
            public string letter = "";
        }

        /// <summary>
        /// One visual row of the balance. It is created with create and then lives inside pn_baza,
        /// which create adds to the parent panel.
        /// </summary>
        public class linia_bilansu
        {
            public jpk_sf akt_frm;
            public Panel akt_panel;
            public poz_bil akt_poz;
            /// <summary>
            /// tp is 0 here, so every box sits at the top of pn_baza and the panel is one text box
            /// tall.
            /// </summary>
            private int tp;
            public TextBox tb_kolumna = new TextBox();
            public TextBox tb_opis = new TextBox();
            public TextBox tb_kwota_A = new TextBox();
            public TextBox tb_kwota_B = new TextBox();
            public TextBox tb_kwota_C = new TextBox();
            public Panel pn_baza = new Panel();
            public string[] ar_elementy = new string[] { };
            private int akt_lev = 0;
            private int lt = 2;
            /// <summary>
            /// Defaults to read-only. A position with an empty status but a non-empty elementy list
            /// keeps this value, because neither branch in create changes it.
            /// </summary>
            private bool ro = true;
            private int kol_wd = 60;
            private int ops_wd = 150;

            public void create(jpk_sf frm, Panel akt, poz_bil aks)
            {
                akt_frm = frm;
                akt_panel = akt;
                akt_poz = aks;
                ar_elementy = aks.elementy;
                // A status other than BASE or SUB, for example "X", locks the amounts. BASE, SUB
                // or an empty elementy list unlocks them. An empty status with elements falls
                // through and stays read-only.
                if (akt_poz.status.Length > 0 && akt_poz.status != "BASE" && akt_poz.status != "SUB") { ro = true; }
                else if (ar_elementy.Length == 0 || akt_poz.status == "BASE" || akt_poz.status == "SUB") { ro = false; }

                // The level is the number of commas. "A,I,1" splits into three parts, giving level
                // 2. An empty kolumna still yields one part, giving level 0.
                string[] elem = aks.kolumna.Split(',');
                akt_lev = elem.Length - 1;

                pn_baza.Controls.Add(tb_kolumna);
                tb_kolumna.Top = tp;
                // Each level shifts the code box right by 10 pixels. Level 2 starts at Left 20.
                tb_kolumna.Left = akt_lev * 10;
                tb_kolumna.Width = kol_wd;
                tb_kolumna.ReadOnly = true;
                tb_kolumna.Visible = true;
                tb_kolumna.TabStop = false;
                tb_kolumna.Text = aks.kolumna;
                switch (akt_lev)
                {
                    case 0: tb_kolumna.BackColor = Color.Tomato; break;
                    case 1: tb_kolumna.BackColor = Color.Lime; break;
                    case 2: tb_kolumna.BackColor = Color.SkyBlue; break;
                    case 3: tb_kolumna.BackColor = Color.LightPink; break;
                    default: tb_kolumna.BackColor = Color.GreenYellow; break;
                }

                pn_baza.Controls.Add(tb_opis);
                tb_opis.Top = tp;
                // The description starts 10 pixels further right for each level and narrows by the
                // same amount. Its right edge therefore stays at 212 for every level: 62 + 10·lev
                // + 150 − 10·lev.
                tb_opis.Left = kol_wd + lt + akt_lev * 10;
                tb_opis.Width = ops_wd - akt_lev * 10;
                tb_opis.ReadOnly = true;
                tb_opis.Visible = true;
                tb_opis.TabStop = false;
                tb_opis.Text = aks.opis;
                if (akt_poz.status == "SUB") { tb_opis.BackColor = Color.DarkGray; }

                int wd_kwot = 70;
                pn_baza.Controls.Add(tb_kwota_A);
                tb_kwota_A.Top = tp;
                // The amount columns start after a fixed code-plus-description width. A is at 214,
                // B at 286 and C at 358, each 70 wide with a 2-pixel gap.
                tb_kwota_A.Left = kol_wd + ops_wd + 2 * lt;
                tb_kwota_A.Width = wd_kwot;
                tb_kwota_A.TextAlign = HorizontalAlignment.Right;
                tb_kwota_A.ReadOnly = ro;
                tb_kwota_A.TabStop = false;
                // The initial "0" is set before TextChanged is subscribed, so building the row
                // does not trigger ref_all.
                tb_kwota_A.Text = "0";
                // Only editable boxes get the yellow background, tab stops and handlers. Read-only
                // rows never call ref_all.
                if (!ro)
                { 
                    tb_kwota_A.BackColor = Color.Yellow; 
                    tb_kwota_A.TabStop = true;
                    tb_kwota_A.TextChanged += new EventHandler(tb_kwota_TextChanged);
                    tb_kwota_A.KeyDown += new KeyEventHandler(tb_kwota_KeyDown);
                    tb_kwota_A.GotFocus += new EventHandler(tb_kwota_GotFocus);
                    tb_kwota_A.LostFocus += new EventHandler(tb_kwota_LostFocus);
                }
                tb_kwota_A.Visible = true;
                // The name goes to ref_all upper-cased ("POLE_AKT", "POLE_OLD", "POLE_DIF") and
                // tells it which of the three amounts changed.
                tb_kwota_A.Name = "pole_AKT";

                pn_baza.Controls.Add(tb_kwota_B);
                tb_kwota_B.Top = tp;
                tb_kwota_B.Left = kol_wd + ops_wd + tb_kwota_A.Width + 3 * lt;
                tb_kwota_B.Width = wd_kwot;
                tb_kwota_B.TextAlign = HorizontalAlignment.Right;
                tb_kwota_B.ReadOnly = ro;
                tb_kwota_B.TabStop = false;
                tb_kwota_B.Text = "0";
                if (!ro) 
                { 
                    tb_kwota_B.BackColor = Color.Yellow; 
                    tb_kwota_B.TabStop = true;
                    tb_kwota_B.TextChanged += new EventHandler(tb_kwota_TextChanged);
                    tb_kwota_B.KeyDown += new KeyEventHandler(tb_kwota_KeyDown);
                    tb_kwota_B.GotFocus += new EventHandler(tb_kwota_GotFocus);
                    tb_kwota_B.LostFocus += new EventHandler(tb_kwota_LostFocus);
                }
                tb_kwota_B.Visible = true;
                tb_kwota_B.Name = "pole_OLD";

                pn_baza.Controls.Add(tb_kwota_C);
                tb_kwota_C.Top = tp;
                tb_kwota_C.Left = kol_wd + ops_wd + tb_kwota_A.Width + tb_kwota_B.Width + 4 * lt;
                tb_kwota_C.Width = wd_kwot;
                tb_kwota_C.TextAlign = HorizontalAlignment.Right;
                tb_kwota_C.ReadOnly = ro;
                tb_kwota_C.TabStop = false;
                tb_kwota_C.Text = "0";
                if (!ro) 
                { 
                    tb_kwota_C.BackColor = Color.Yellow; 
                    tb_kwota_C.TabStop = true;
                    tb_kwota_C.TextChanged += new EventHandler(tb_kwota_TextChanged);
                    tb_kwota_C.KeyDown += new KeyEventHandler(tb_kwota_KeyDown);
                    tb_kwota_C.GotFocus += new EventHandler(tb_kwota_GotFocus);
                    tb_kwota_C.LostFocus += new EventHandler(tb_kwota_LostFocus);
                }
                tb_kwota_C.Visible = true;
                tb_kwota_C.Name = "pole_DIF";

                pn_baza.BorderStyle = BorderStyle.None;
                pn_baza.Height = tp + tb_kolumna.Height;
                // Width is 60 + 150 + 3·70 + 5·2 = 430. This leaves a 2-pixel margin after column
                // C, which ends at 428.
                pn_baza.Width = kol_wd + ops_wd + 3 * wd_kwot + 5*lt;
                pn_baza.BackColor = Color.WhiteSmoke;
                pn_baza.Visible = true;

                akt_panel.Controls.Add(pn_baza);

                // The anchors are set after sizing, so they hold the distances measured at width
                // 430. If the panel is resized, the description stretches and the amounts stay
                // pinned to the right edge.
                tb_kolumna.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
                tb_opis.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
                tb_kwota_A.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                tb_kwota_B.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                tb_kwota_C.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            }

            /// <summary>
            /// Only editable amount boxes use this handler. Selecting all lets a typed value
            /// replace the current one.
            /// </summary>
            void tb_kwota_GotFocus(object sender, EventArgs e)
            {
                TextBox tb = (TextBox)sender;
                tb.BackColor = Color.White;
                tb.SelectAll();
            }
            /// <summary>
            /// Restores the yellow background that marks an editable amount.
            /// </summary>
            void tb_kwota_LostFocus(object sender, EventArgs e)
            {
                TextBox tb = (TextBox)sender;
                tb.BackColor = Color.Yellow;
            }
            void tb_kwota_KeyDown(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Enter acts as Tab. Because only editable amounts have TabStop set, focus
                    // moves on to the next editable amount on the form.
                    SendKeys.Send("{TAB}");
                }
            }
            void tb_kwota_TextChanged(object sender, EventArgs e)
            {
                TextBox tb = (TextBox)sender;
                // Fires on every keystroke, so ref_all runs once for each character typed.
                akt_frm.ref_all(akt_panel.Name.ToUpper(), tb.Name.ToUpper());
            }
        }

        /// <summary>
        /// A file name, its content as a string, and a link label for showing it.
        /// </summary>
        public class zalacznik
        {
            public string nazwa_pliku = "";
            public string tresc_pliku = "";
            public LinkLabel zal_link = new LinkLabel();
        }
}
