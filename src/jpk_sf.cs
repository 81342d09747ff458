/*
 * Windows Forms window whose constructor stores the program name and version, builds the designer
 * controls, sets the title and ch_old visibility from the v_24 flag, and then calls init. init
 * opens the JPK.config file beside the executing assembly into the config field, calls get_cfg,
 * then init_spf("APRKW"), and finally wires ten matching get, delete and show links to three
 * shared handlers. Working state lives in fields for the form's lifetime: five lists of
 * linia_bilansu, four note texts, identification strings, a DataTable and a list of zalacznik.
 * Pressing Escape closes the window.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Management;

namespace LORMERIA
{
  public partial class jpk_sf : Form
  {
    /// <summary>
    /// prog_name and prog_wer are copied from the constructor's first two arguments before
    /// InitializeComponent runs. prog_wer later becomes the lab_ver text with "v." in front of it.
    /// </summary>
    string prog_name = "";
    string prog_wer = "";
    /// <summary>
    /// Set to true only when the constructor receives v_24 true. The constructor never assigns
    /// false, so this default is the value used in the other case. It also decides the title suffix
    /// and whether ch_old stays visible.
    /// </summary>
    bool to_24 = false;
    /// <summary>
    /// Null until init opens JPK.config. get_cfg is called only after this assignment, so any
    /// member that reads config has to run after init.
    /// </summary>
    Configuration config;
    bool invert;
    /// <summary>
    /// Five separate line lists. Each one starts empty when the form is created and is not shared
    /// with any other instance.
    /// </summary>
    List<linia_bilansu> aktywa = new List<linia_bilansu>();
    List<linia_bilansu> pasywa = new List<linia_bilansu>();
    List<linia_bilansu> rzis = new List<linia_bilansu>();
    List<linia_bilansu> kapital = new List<linia_bilansu>();
    List<linia_bilansu> przeplywy = new List<linia_bilansu>();
    string akt_plk = "";
    /// <summary>
    /// p7a, p7b and p7c are fixed Polish paragraphs built by concatenating string pieces. The
    /// pieces carry their own trailing spaces, so joining them needs no separator.
    /// </summary>
    string p7a = "Aktywa i pasywa wyceniono według zasad określonych ustawą o rachunkowości, z tym że: " +
        "1.Do amortyzacji środków trwałych oraz wartości niematerialnych i prawnych powyżej 10.000 zł jednostka stosuje " +
        " stawki amortyzacji z wykazu stawek amortyzacyjnych ustalonych w prawie podatkowym. " +
        "Metoda amortyzacji – liniowa. " +
        "2.Stany i rozchody, objęte ewidencją ilościowo-wartościową materiałów i towarów, wycenia się: " +
        "a)towary – zgodnie z art.17 ust.2 pkt.4 ustawy o rachunkowości wg cen zakupu netto, " +
        "b)materiały – zgodnie z art.17 ust.2 pkt.4 ustawy o rachunkowości, " +
        "c)wg cen zakupu netto. " +
        "3.Należności i zobowiązania: " +
        "Należności wykazuje się w kwocie wymaganej zapłaty, z zachowaniem ostrożnej wyceny. " +
        "Zobowiązania ujmuje się w kwocie wymaganej zapłaty, przy czym zobowiązania finansowe, " +
        "których uregulowanie zgodnie z umową następuje drogą wydania aktywów finansowych innych niż środki pieniężne lub wymiany na instrumenty finansowe, " +
        "według wartości godziwej.";
    string p7b = "Ustalenie wyniku finansowego za rok obrotowy przebiega według następującego schematu księgowego. " +
        "1. Na koniec roku obrotowego zamyka się konta wynikowe i na konto `wynik finansowy` następuje przeniesienie (przeksięgowanie) wszystkich zrealizowanych lub należnych przychodów oraz kosztów związanych z tymi przychodami oraz strat i zysków nadzwyczajnych, a także podatku dochodowego i innych obowiązkowych obciążeń wpływających na wynik. " +
        "2.Jeżeli konto `wynik finansowy` wykazuje saldo Ma, wtedy występuje zysk netto firmy za rok obrotowy. Saldo Wn konta `wynik finansowy` jest informacją o stracie netto. " +
        "3.Saldo Wn lub Ma wykazujemy w pasywach bilansu firmy, w pozycji - zysk(strata) netto - odpowiednio, jako wielkość dodatnia(zysk) lub wielkość ujemna(strata). " +
        "4.Kwota zysku lub straty wykazana w tej pozycji bilansu musi odpowiadać kwocie zysku (straty)netto wykazanego w rachunku zysków i strat.";
    string p7c = "Zgodnie z zasadą ciągłości, przyjęte zasady rachunkowości  stosowane są w sposób ciągły, dokonując w kolejnych latach obrotowych jednakowego grupowania operacji gospodarczych, wyceny aktywów i pasywów, w tym także dokonywania odpisów amortyzacyjnych lub umorzeniowych, ustalania wyniku finansowego i sporządzania sprawozdań finansowych, tak aby za kolejne lata informacje z nich wynikające były porównywalne. " +
        "Wykazywane w księgach rachunkowych na dzień ich zamknięcia stany aktywów i pasywów  ujmowane są w tej samej wysokości, w otwartych na następny rok obrotowy księgach rachunkowych. " +
        "Zasada kontynuacji  czyli stosowanie przyjętych zasad rachunkowości przy założeniu, że jednostka będzie kontynuowała w dającej się przewidzieć przyszłości działalność w niezmniejszonym zakresie, bez postawienia jej w stan likwidacji lub upadłości, chyba że jest to niezgodne ze stanem faktycznym lub prawnym. " +
        "W myśl zasady memoriału, w księgach rachunkowych jednostki  ujmuje sie wszystkie osiągnięte, przypadające na jej rzecz przychody i obciążające ją koszty związane z tymi przychodami, dotyczące roku obrotowego, niezależnie od terminu ich zapłaty. " +
        "Dla zapewnienia współmierności przychodów i związanych z nimi kosztów do aktywów lub pasywów danego okresu sprawozdawczego zalicza się koszty lub przychody dotyczące przyszłych okresów oraz przypadające na ten okres sprawozdawczy koszty, które jeszcze nie zostały poniesione. " +
        "Z kolej zasada ostrożności polega na tym, że w wyniku finansowym, bez względu na jego wysokość, uwzględnia się: " +
        "- zmniejszenia wartości użytkowej lub handlowej składników aktywów, w tym również dokonywane w postaci odpisów amortyzacyjnych lub umorzeniowych, " +
        "- wyłącznie niewątpliwe pozostałe przychody operacyjne i zyski nadzwyczajne, " +
        "- wszystkie poniesione pozostałe koszty operacyjne i straty nadzwyczajne, " +
        "- rezerwy na znane jednostce ryzyko, grożące straty oraz skutki innych zdarzeń. " +
        "Natomiast zgodnie z zasadą indywidualnej wyceny, wartość poszczególnych składników aktywów i pasywów, przychodów i związanych z nimi kosztów, jak też zysków i strat nadzwyczajnych ustala się oddzielnie.";
    /// <summary>
    /// Unlike p7a to p7c, p7d starts with no text.
    /// </summary>
    string p7d = "";

    /// <summary>
    /// Public field, so code outside the form can read or change it. Every new form starts with
    /// "START".
    /// </summary>
    public string state = "START";
    private MenuStrip menuMain = new MenuStrip();
    /// <summary>
    /// Public and empty at creation. Neither the constructor nor init assigns it.
    /// </summary>
    public string spec_start = "";

    /// <summary>
    /// Identification fields for the entity, declared with these initial values. The constructor
    /// does not change any of them.
    /// </summary>
    string jpk_adr1 = "demo";
    string jpk_adr2 = "demo";
    string jpk_adr3 = "demo";
    string jpk_nip = "1111111111";
    string jpk_krs = "0000111111";
    string jpk_kodkraju = "PL";
    string jpk_regon = "123456789";
    string jpk_urzad = "1111";
    string jpk_wojewodztwo = "";
    string jpk_powiat = "";
    string jpk_gmina = "";
    string jpk_ulica = "";
    string jpk_nrdomu = "";
    string jpk_nrlokalu = "";
    string jpk_miasto = "Kacze Doły";
    string jpk_kod_pocz = "";
    string jpk_poczta = "";
    string jpk_email = "";
    string jpk_pkd = "";
    /// <summary>
    /// In this C# literal each doubled backslash stands for one path separator.
    /// </summary>
    string jpk_folder_out = "c:\\temp_cv";
    /// <summary>
    /// Held as the text "NIE" rather than a bool, so any comparison has to match the exact string.
    /// </summary>
    string jpk_xls = "NIE";
    DataTable tab_podm0 = new DataTable();
    int subl = 5;
    /// <summary>
    /// Starts empty. Each of the ten attachment tabs below pairs a name box and a content box with
    /// get, delete and show links.
    /// </summary>
    List<zalacznik> zals = new List<zalacznik>();

    private IContainer components;
    private Panel panel_zs;
    private RadioButton rbzs_P;
    private RadioButton rbzs_K;
    private Label lb_zs;
    private Panel panel23;
    private Label label82;
    private RadioButton rb_NIP;
    private RadioButton rb_KRS;
    private LinkLabel lb_read;
    private Panel panel5;
    private RadioButton rbr_3;
    private Label label59;
    private RadioButton rbr_2;
    private RadioButton rbr_1;
    private Panel panel4;
    private RadioButton rbk_Z;
    private RadioButton rbk_T;
    private Label label54;
    private Button bt_spf;
    private TabControl tabSP;
    private TabPage tabSPF1;
    private Panel panel6;
    private SplitContainer spc_pol;
    private SplitContainer spc_pol_AB;
    private Panel pn_7A;
    private LinkLabel lb_7A;
    private Label label78;
    private RichTextBox rt_pol_A;
    private Panel pn_7B;
    private LinkLabel lb_7B;
    private Label label79;
    private RichTextBox rt_pol_B;
    private SplitContainer spc_pol_CD;
    private Panel pn_7C;
    private LinkLabel lb_7C;
    private Label label80;
    private RichTextBox rt_pol_C;
    private Panel pn_7D;
    private LinkLabel lb_7D;
    private Label label81;
    private RichTextBox rt_pol_D;
    private Panel panel17;
    private Label label94;
    private CheckBox ch_okres;
    private RichTextBox rt_okres;
    private DateTimePicker dtp_okres_od;
    private Label label65;
    private Label label64;
    private DateTimePicker dtp_okres_do;
    private Panel panel16;
    private Label label97;
    private Label label77;
    private Label label76;
    private Label label75;
    private RichTextBox rt_pol;
    private Label label74;
    private Panel panel18;
    private RadioButton rb_pol_przed;
    private RadioButton rb_pol_po;
    private CheckBox ch_pol;
    private Panel panel15;
    private Label label95;
    private Label label68;
    private Label label66;
    private Panel panel7;
    private RadioButton rbsum_N;
    private RadioButton rbsum_T;
    private Label label70;
    private Panel panel14;
    private Label label96;
    private RichTextBox rt_zag;
    private Label label67;
    private Label label73;
    private Panel panel12;
    private RadioButton rbko_N;
    private RadioButton rbko_T;
    private Label label72;
    private Label label69;
    private Panel panel13;
    private RadioButton rbzag_N;
    private RadioButton rbzag_T;
    private Label label71;
    private TabPage tabSPF2;
    private SplitContainer splitContainer1;
    private LinkLabel lb_A_dr;
    private Label label62;
    private Label lb_A_old;
    private Label lb_A_akt;
    private TextBox tb_aC;
    private Panel panel_A;
    private TextBox tb_aB;
    private TextBox tb_aA;
    private Label label60;
    private LinkLabel lb_P_dr;
    private Label label63;
    private Label lb_P_old;
    private Label lb_P_akt;
    private TextBox tb_pC;
    private TextBox tb_pB;
    private Panel panel_P;
    private TextBox tb_pA;
    private Label label61;
    private TabPage tabSPF3;
    private Panel panel8;
    private Label lb_R_old;
    private LinkLabel lb_R_dr;
    private Label lb_R_akt;
    private Label label83;
    private Panel panel_RZ;
    private TabPage tabSPF4;
    private Panel panel9;
    private TabPage tabSPF5;
    private Panel panel10;
    private TabPage tabSPF6;
    private Panel panel11;
    private TabControl tabZAL;
    /// <summary>
    /// tabZal1 to tabZal10 repeat one layout: tb_nazN, tb_zalN, lb_showN, lb_delN, lb_getN and
    /// rt_inf_dodN. init needs the get, delete and show links of all ten numbers to exist, because
    /// it puts them into arrays and dereferences each one.
    /// </summary>
    private TabPage tabZal1;
    private Panel pn_inf_dod;
    private TextBox tb_naz1;
    private RichTextBox tb_zal1;
    private LinkLabel lb_show1;
    private Label label98;
    private LinkLabel lb_del1;
    private LinkLabel lb_get1;
    private Label label84;
    private RichTextBox rt_inf_dod1;
    private TabPage tabZal2;
    private Panel panel19;
    private TextBox tb_naz2;
    private RichTextBox tb_zal2;
    private LinkLabel lb_show2;
    private Label label99;
    private LinkLabel lb_del2;
    private LinkLabel lb_get2;
    private Label label100;
    private RichTextBox rt_inf_dod2;
    private TabPage tabZal3;
    private Panel panel20;
    private TextBox tb_naz3;
    private RichTextBox tb_zal3;
    private LinkLabel lb_show3;
    private Label label101;
    private LinkLabel lb_del3;
    private LinkLabel lb_get3;
    private Label label102;
    private RichTextBox rt_inf_dod3;
    private TabPage tabZal4;
    private Panel panel21;
    private TextBox tb_naz4;
    private RichTextBox tb_zal4;
    private LinkLabel lb_show4;
    private Label label103;
    private LinkLabel lb_del4;
    private LinkLabel lb_get4;
    private Label label104;
    private RichTextBox rt_inf_dod4;
    private TabPage tabZal5;
    private Panel panel22;
    private TextBox tb_naz5;
    private RichTextBox tb_zal5;
    private LinkLabel lb_show5;
    private Label label105;
    private LinkLabel lb_del5;
    private LinkLabel lb_get5;
    private Label label106;
    private RichTextBox rt_inf_dod5;
    private TabPage tabZal6;
    private Panel panel24;
    private TextBox tb_naz6;
    private RichTextBox tb_zal6;
    private LinkLabel lb_show6;
    private Label label107;
    private LinkLabel lb_del6;
    private LinkLabel lb_get6;
    private Label label108;
    private RichTextBox rt_inf_dod6;
    private TabPage tabZal7;
    private Panel panel25;
    private TextBox tb_naz7;
    private RichTextBox tb_zal7;
    private LinkLabel lb_show7;
    private Label label109;
    private LinkLabel lb_del7;
    private LinkLabel lb_get7;
    private Label label110;
    private RichTextBox rt_inf_dod7;
    private TabPage tabZal8;
    private Panel panel26;
    private TextBox tb_naz8;
    private RichTextBox tb_zal8;
    private LinkLabel lb_show8;
    private Label label111;
    private LinkLabel lb_del8;
    private LinkLabel lb_get8;
    private Label label112;
    private RichTextBox rt_inf_dod8;
    private TabPage tabZal9;
    private Panel panel27;
    private TextBox tb_naz9;
    private RichTextBox tb_zal9;
    private LinkLabel lb_show9;
    private Label label113;
    private LinkLabel lb_del9;
    private LinkLabel lb_get9;
    private Label label114;
    private RichTextBox rt_inf_dod9;
    private TabPage tabZal10;
    private Panel panel28;
    private TextBox tb_naz10;
    private RichTextBox tb_zal10;
    private LinkLabel lb_show10;
    private Label label115;
    private LinkLabel lb_del10;
    private LinkLabel lb_get10;
    private Label label116;
    private RichTextBox rt_inf_dod10;
    /// <summary>
    /// The tb_pid boxes form a grid of eleven numbered rows with columns BA, BB, BC, PA, PB and PC.
    /// The textBoxN fields sit among them but do not follow that naming.
    /// </summary>
    private Panel pn_inf_pod;
    private Label label91;
    private Label label92;
    private Label label93;
    private Label label90;
    private Label label89;
    private Label label88;
    private TextBox tb_pid11PC;
    private TextBox tb_pid10PC;
    private TextBox tb_pid9PC;
    private TextBox tb_pid8PC;
    private TextBox tb_pid7PC;
    private TextBox tb_pid6PC;
    private TextBox tb_pid5PC;
    private TextBox tb_pid4PC;
    private TextBox tb_pid3PC;
    private TextBox tb_pid2PC;
    private TextBox tb_pid1PC;
    private TextBox tb_pid11PB;
    private TextBox tb_pid10PB;
    private TextBox tb_pid9PB;
    private TextBox tb_pid8PB;
    private TextBox tb_pid7PB;
    private TextBox tb_pid6PB;
    private TextBox tb_pid5PB;
    private TextBox tb_pid4PB;
    private TextBox tb_pid3PB;
    private TextBox tb_pid2PB;
    private TextBox tb_pid1PB;
    private TextBox tb_pid11BC;
    private TextBox tb_pid10BC;
    private TextBox tb_pid9BC;
    private TextBox tb_pid8BC;
    private TextBox tb_pid7BC;
    private TextBox tb_pid6BC;
    private TextBox tb_pid5BC;
    private TextBox tb_pid4BC;
    private TextBox tb_pid3BC;
    private TextBox tb_pid2BC;
    private TextBox tb_pid1BC;
    private TextBox tb_pid11BB;
    private TextBox tb_pid10BB;
    private TextBox tb_pid9BB;
    private TextBox tb_pid8BB;
    private TextBox tb_pid7BB;
    private TextBox tb_pid6BB;
    private TextBox tb_pid5BB;
    private TextBox tb_pid4BB;
    private TextBox tb_pid3BB;
    private TextBox tb_pid2BB;
    private TextBox tb_pid1BB;
    private TextBox textBox51;
    private TextBox textBox52;
    private TextBox tb_pid11PA;
    private TextBox tb_pid11BA;
    private TextBox textBox46;
    private TextBox textBox47;
    private TextBox tb_pid10PA;
    private TextBox tb_pid10BA;
    private TextBox textBox41;
    private TextBox textBox42;
    private TextBox tb_pid9PA;
    private TextBox tb_pid9BA;
    private TextBox textBox36;
    private TextBox textBox37;
    private TextBox tb_pid8PA;
    private TextBox tb_pid8BA;
    private TextBox textBox31;
    private TextBox textBox32;
    private TextBox tb_pid7PA;
    private TextBox tb_pid7BA;
    private TextBox textBox26;
    private TextBox textBox27;
    private TextBox tb_pid6PA;
    private TextBox tb_pid6BA;
    private TextBox textBox21;
    private TextBox textBox22;
    private TextBox tb_pid5PA;
    private TextBox tb_pid5BA;
    private TextBox textBox16;
    private TextBox textBox17;
    private TextBox tb_pid4PA;
    private TextBox tb_pid4BA;
    private TextBox textBox11;
    private TextBox textBox12;
    private TextBox tb_pid3PA;
    private TextBox tb_pid3BA;
    private TextBox textBox6;
    private TextBox textBox7;
    private TextBox tb_pid2PA;
    private TextBox tb_pid2BA;
    private Label label87;
    private Label label86;
    private TextBox textBox5;
    private TextBox textBox4;
    private TextBox tb_pid1PA;
    private TextBox tb_pid1BA;
    private Label label85;
    private TabPage tabXML;
    private Label label117;
    private Panel pn_zals;
    private LinkLabel lb_get_data;
    private SplitContainer spc_wynik;
    private RichTextBox rt_xml;
    private RichTextBox rt_test;
    private Label label58;
    private Label label57;
    private DateTimePicker dtp_data;
    private DateTimePicker dtp_rap_do;
    private Label label55;
    private DateTimePicker dtp_rap_od;
    private LinkLabel lb_opcje;
    private Panel panel1;
    private Label lab_adr;
    private Label lab_ver;
    /// <summary>
    /// Hidden by the constructor when v_24 is true, and left at its designer visibility otherwise.
    /// </summary>
    private CheckBox ch_old;
    private LinkLabel lb_lastB;
    private LinkLabel lb_lastR;
    private Label label1;
    /// <summary>
    /// panel_ZK and panel_RP are both hidden at the end of the constructor, after init has run.
    /// </summary>
    private Panel panel_ZK;
    private Label label2;
    private Panel panel_RP;
    private Label lb_ZK_old;
    private Label lb_ZK_akt;
    private Label lb_RP_old;
    private Label lb_RP_akt;

    /// <summary>
    /// The order of steps matters. The arguments are stored first, and every control access comes
    /// after InitializeComponent, because the control fields are null until the designer code
    /// creates them.
    /// </summary>
    public jpk_sf(string prg, string wer, bool v_24)
    {
      prog_name = prg;
      prog_wer = wer;
      InitializeComponent();
      // With v_24 false, to_24 keeps its false default and ch_old keeps the visibility the
      // designer gave it.
      if (v_24)
      {
        to_24 = true;
        ch_old.Visible = false;
      }
      lab_ver.Text = "v." + prog_wer;
      // Worked example: v_24 true gives "Sprawozdanie finansowe  (rok 2024 i wyżej)". v_24 false
      // leaves an empty pair of parentheses after the title text.
      this.Text = "Sprawozdanie finansowe  (" + (to_24 ? "rok 2024 i wyżej" : "") + ")";

      // Each of the four note panels is set to fill its parent, so it takes up the whole pane of
      // its split container whatever size the designer gave it.
      pn_7A.Dock = DockStyle.Fill;
      pn_7B.Dock = DockStyle.Fill;
      pn_7C.Dock = DockStyle.Fill;
      pn_7D.Dock = DockStyle.Fill;

      // init runs only after all the control setup above. That way the configuration load and the
      // link wiring find every control already created.
      init();
      // These two panels are hidden after init returns, so they start hidden whatever init or
      // get_cfg did to their visibility.
      panel_ZK.Visible = false;
      panel_RP.Visible = false;
    }
    /// <summary>
    /// Character code 27 is Escape. Any other key is left alone, and e.Handled is not set, so other
    /// handling of that key is unaffected.
    /// </summary>
    private void jpk_sf_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == 27)
      { this.Close(); }
    }
    /// <summary>
    /// Loads the configuration, prepares the form through init_spf and wires the attachment links.
    /// The configuration has to be open before get_cfg is called, which is why these steps come in
    /// this order.
    /// </summary>
    private void init()
    {
      // The path is built from the directory of the executing assembly, not the current working
      // directory. JPK.config is therefore looked for next to the program no matter where it was
      // started from.
      string exeConfigPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "JPK.config");
      ExeConfigurationFileMap configFileMap = new ExeConfigurationFileMap();
      configFileMap.ExeConfigFilename = exeConfigPath;
      // ConfigurationUserLevel.None opens the mapped file as a plain application configuration
      // rather than a per-user one.
      config = ConfigurationManager.OpenMappedExeConfiguration(configFileMap, ConfigurationUserLevel.None);
      // Called right after config is assigned and before init_spf. init_spf therefore runs with
      // whatever settings get_cfg has already applied to the form's fields.
      get_cfg();

      init_spf("APRKW");

      // The three arrays are index-aligned: position jj in each array holds the links of
      // attachment slot jj+1. For example, lb_get3, lb_del3 and lb_show3 all sit at index 2.
      LinkLabel[] tz3 = { lb_get1, lb_get2, lb_get3, lb_get4, lb_get5, lb_get6, lb_get7, lb_get8, lb_get9, lb_get10 };
      LinkLabel[] tz4 = { lb_del1, lb_del2, lb_del3, lb_del4, lb_del5, lb_del6, lb_del7, lb_del8, lb_del9, lb_del10 };
      LinkLabel[] tz5 = { lb_show1, lb_show2, lb_show3, lb_show4, lb_show5, lb_show6, lb_show7, lb_show8, lb_show9, lb_show10 };
      // The loop bound comes from tz3 alone, so tz4 and tz5 must be at least as long as tz3.
      // Adding an eleventh slot means extending all three arrays together.
      for (int jj = 0;jj < tz3.Length;jj++)
      {
        // Handlers are attached with +=. Each further call of init would attach the same handler
        // again, and one click would then run it once per call.
        tz3[jj].LinkClicked += lb_get_LinkClicked;
        // Each tag joins an action letter (G, D or S) with a two-digit index. jj 0 gives "G-00"
        // and jj 9 gives "G-09", so every tag has the same five-character length. Because one
        // handler serves all ten links of an action, the tag is what gives it the slot number.
        tz3[jj].Tag = "G-" + jj.ToString("00");
        tz4[jj].LinkClicked += lb_del_LinkClicked;
        tz4[jj].Tag = "D-" + jj.ToString("00");
        tz5[jj].LinkClicked += lb_show_LinkClicked;
        tz5[jj].Tag = "S-" + jj.ToString("00");
      }
    }
  }
}
