/*
 * Builds a financial statement XML document from form controls, the company row in tab_podm0 and
 * the balance and income data, writes it as UTF-8 without a BOM into jpk_folder_out, and shows it
 * in the preview tab. The handler picks the root element and namespaces from four inputs: the
 * entity size (rbr_3, rbr_2, otherwise the micro branch), the złoty or thousands mode, to_24, and
 * ch_old. It then appends the header, the introduction P_1 to P_7, the balance and income
 * statement returned by add_key_bil, the supplementary items with attachments, the income-tax
 * table, and the matching end tag. Everything is collected in one StringBuilder, so bad PKD codes,
 * an unparsable amount or an empty NIP stop the handler before anything touches disk. It reads the
 * fields to_24, jpk_nip and jpk_folder_out, and it sets jpk_nip and akt_plk.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Web;

namespace LORMERIA
{
  public partial class jpk_sf : Form
  {
    #region XsiPrefix
    private void bt_spf_Click(object sender, EventArgs e)
    {
      // get_cfg and init_podmiot run on every click, before any control or company value is read.
      // k_podm below is row 0 of tab_podm0, so if that table has no rows the indexer throws before
      // any XML is built.
      get_cfg();
      init_podmiot();
      // Only the Date part of each picker is kept. The header dates and the yyyyMMdd parts of the
      // file name therefore ignore any time of day.
      DateTime
        data_od = dtp_rap_od.Value.Date,
        data_do = dtp_rap_do.Value.Date,
        data_sporz = dtp_data.Value.Date;
      DataRow k_podm = tab_podm0.Rows[0];
      // xsi_prefix is true unless ch_old is checked. Together with to_24 it picks the root
      // attributes, the schema version string, the prefix of the address elements in P_1B, the
      // layout of P_1D and the name of the supplementary-information element. These choices always
      // move together.
      bool xsi_prefix = true;
      if(ch_old.Checked) { xsi_prefix = false; }

      // The three arrays are parallel. The supplementary-information loop walks tb_uzupB by index
      // and reads the same index from rt_uzupI and tb_plikB, so all three must keep ten entries in
      // the same slot order.
      RichTextBox[] tb_uzupB = {
                       tb_zal1, tb_zal2, tb_zal3, tb_zal4, tb_zal5,
                       tb_zal6, tb_zal7, tb_zal8, tb_zal9, tb_zal10 };
      RichTextBox[] rt_uzupI = {
                       rt_inf_dod1, rt_inf_dod2, rt_inf_dod3, rt_inf_dod4, rt_inf_dod5,
                       rt_inf_dod6, rt_inf_dod7, rt_inf_dod8, rt_inf_dod9, rt_inf_dod10 };
      TextBox[] tb_plikB = {
                       tb_naz1, tb_naz2, tb_naz3, tb_naz4, tb_naz5,
                       tb_naz6, tb_naz7, tb_naz8, tb_naz9, tb_naz10 };

      // ls ends the lines of the income-tax block, while every other line ends with X_spac1. Both
      // only separate elements and do not change any element value.
      string
        ls = Environment.NewLine;
      // s_thou selects the thousands variant everywhere: the WTys root element, the system codes
      // ending in T, and whole-number formatting of the tax amounts. s_thre and s_two choose the
      // entity size, and when neither is set the micro (jmis) branches are taken.
      bool
        s_thou = rbk_T.Checked,
        s_one = rbr_1.Checked,
        s_two = rbr_2.Checked,
        s_thre = rbr_3.Checked;

      //------------------------------------------- utworz XML i naglowek
      string X_spac1 = "\r\n";
      // raport holds the namespace prefix used for KodSprawozdania and WariantSprawozdania and is
      // passed to add_key_bil. It must therefore be one of the prefixes declared on the root
      // element chosen below.
      string raport = "";
      // The whole document is built in this one StringBuilder and written to disk only at the end.
      // Every early return below therefore leaves no new file and any existing file untouched.
      StringBuilder zawart = new StringBuilder();

      // SF2_ver is both the base of kodSystemowy and the first part of the output file name, and
      // SF1_sys is the text of KodSprawozdania. nag is one indentation step of three spaces,
      // repeated once per nesting level.
      string 
        SF1_sys = "", SF2_ver = "",
        nag = "   ";
      // The declaration names UTF-8, which matches the BOM-less UTF8Encoding used when the file is
      // written.
      zawart.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?> ").Append(X_spac1);
      if(s_thre)
      {
        raport = "jins";
        // With to_24 set, the jins root carries its own xsi declaration, its schemaLocation and
        // the full set of ns prefixes. For this reason the xmlns:xsi appended after the branches
        // is skipped in this case.
        if(to_24)
        {
          if(!s_thou)
          {
            // The last attribute in this list has no trailing space, because the start tag is
            // closed right after the branches and nothing more is added when to_24 is set.
            zawart.Append("<tns:JednostkaInna ");
            zawart.Append("xsi:schemaLocation=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2025/01/01/JednostkaInnaWZlotych ");
            zawart.Append("https://www.gov.pl/documents/2034621/2182793/JednostkaInnaWZlotych(1)_v1-3.xsd\" ");
            zawart.Append("xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" ");
            zawart.Append("xmlns:ns20=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2025/01/01/JednostkaMikroWZlotych\" ");
            zawart.Append("xmlns:ns24=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2025/01/01/JednostkaMalaWZlotych\" ");
            zawart.Append("xmlns:ns23=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2025/01/01/JednostkaInnaWTysiacach\" ");
            zawart.Append("xmlns:ns22=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2025/01/01/JednostkaMikroWTysiacach\" ");
            zawart.Append("xmlns:ns21=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2025/01/01/JednostkaMalaWTysiacach\" ");
            zawart.Append("xmlns:ns17=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2025/01/01/JednostkaMalaStruktury\" ");
            zawart.Append("xmlns:ns27=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2025/01/01/JednostkaOrganizacjiPozarzadowejWTysiacach\" ");
            zawart.Append("xmlns:ns16=\"http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/\" ");
            zawart.Append("xmlns:ns26=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2025/01/01/JednostkaOrganizacjiPozarzadowejWZlotych\" ");
            zawart.Append("xmlns:ns15=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2025/01/01/JednostkaOpStruktury\" ");
            zawart.Append("xmlns:tns=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2025/01/01/JednostkaInnaWZlotych\" ");
            zawart.Append("xmlns:dtsf=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/DefinicjeTypySprawozdaniaFinansowe/\" ");
            zawart.Append("xmlns:jins=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2025/01/01/JednostkaInnaStruktury\" ");
            zawart.Append("xmlns:ns18=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2025/01/01/JednostkaMikroStruktury\"");
          }
          else
          {
            // The thousands root differs from the złoty one in the element name, the
            // schemaLocation target and the namespace bound to tns. Here the złoty namespace is
            // bound to ns25 instead.
            zawart.Append("<tns:JednostkaInnaWTys ");
            zawart.Append("xsi:schemaLocation=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2025/01/01/JednostkaInnaWTysiacach ");
            zawart.Append("https://www.gov.pl/documents/2034621/2182793/JednostkaInnaWTysiacach(1)_v1-3.xsd\" ");
            zawart.Append("xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" ");
            zawart.Append("xmlns:ns20=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2025/01/01/JednostkaMikroWZlotych\" ");
            zawart.Append("xmlns:ns24=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2025/01/01/JednostkaMalaWZlotych\" ");
            zawart.Append("xmlns:tns=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2025/01/01/JednostkaInnaWTysiacach\" ");
            zawart.Append("xmlns:ns22=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2025/01/01/JednostkaMikroWTysiacach\" ");
            zawart.Append("xmlns:ns21=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2025/01/01/JednostkaMalaWTysiacach\" ");
            zawart.Append("xmlns:ns17=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2025/01/01/JednostkaMalaStruktury\" ");
            zawart.Append("xmlns:ns27=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2025/01/01/JednostkaOrganizacjiPozarzadowejWTysiacach\" ");
            zawart.Append("xmlns:ns16=\"http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/\" ");
            zawart.Append("xmlns:ns26=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2025/01/01/JednostkaOrganizacjiPozarzadowejWZlotych\" ");
            zawart.Append("xmlns:ns15=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2025/01/01/JednostkaOpStruktury\" ");
            zawart.Append("xmlns:ns25=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2025/01/01/JednostkaInnaWZlotych\" ");
            zawart.Append("xmlns:dtsf=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/DefinicjeTypySprawozdaniaFinansowe/\" ");
            zawart.Append("xmlns:jins=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2025/01/01/JednostkaInnaStruktury\" ");
            zawart.Append("xmlns:ns18=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2025/01/01/JednostkaMikroStruktury\"");
          }
        }
        else
        if(xsi_prefix)
        {
          // Default form (ch_old unchecked, to_24 not set): only tns, dtsf and jins are declared,
          // with no xsi namespace and no schemaLocation. xsi:schemaLocation is written only by the
          // to_24 and ch_old branches.
          if(!s_thou)
          {
            zawart.Append("<tns:JednostkaInna ");
            zawart.Append("xmlns:tns=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/JednostkaInnaWZlotych\" ");
          }
          else
          {
            zawart.Append("<tns:JednostkaInnaWTys ");
            zawart.Append("xmlns:tns=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/JednostkaInnaWTysiacach\" ");
          }
          zawart.Append("xmlns:dtsf=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/DefinicjeTypySprawozdaniaFinansowe/\" ");
          zawart.Append("xmlns:jins=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/JednostkaInnaStruktury\" ");
        }
        else
        {
          // ch_old form: schemaLocation is written here and etd is declared. The xmlns:xsi it
          // needs is appended once, after all branches, by the common check below.
          if(!s_thou)
          {
            zawart.Append("<tns:JednostkaInna ");
            zawart.Append("xsi:schemaLocation=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/JednostkaInnaWZlotych ");
            zawart.Append("https://www.mf.gov.pl/documents/764034/6464789/JednostkaInnaWZlotych(1)_v1-0.xsd\" ");
            zawart.Append("xmlns:etd=\"http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/\" ");
            zawart.Append("xmlns:tns=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/JednostkaInnaWZlotych\" ");
          }
          else
          {
            zawart.Append("<tns:JednostkaInnaWTys ");
            zawart.Append("xsi:schemaLocation=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/JednostkaInnaWTysiacach ");
            zawart.Append("https://www.mf.gov.pl/documents/764034/6464789/JednostkaInnaWTysiacach(1)_v1-0.xsd\" ");
            zawart.Append("xmlns:etd=\"http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/\" ");
            zawart.Append("xmlns:tns=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/JednostkaInnaWTysiacach\" ");
          }
          zawart.Append("xmlns:dtsf=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/DefinicjeTypySprawozdaniaFinansowe/\" ");
          zawart.Append("xmlns:jins=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/JednostkaInnaStruktury\" ");
        }
      }
      else
      if(s_two)
      {
        // The small and micro roots carry no schemaLocation in any mode. Their namespaces do not
        // change with to_24 or ch_old; only the version string and the xsi declaration added after
        // the branches do.
        raport = "jmas";
        if(!s_thou)
        {
          zawart.Append("<tns:JednostkaMala ");
          zawart.Append("xmlns:etd=\"http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/\" ");
          zawart.Append("xmlns:dtsf=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/DefinicjeTypySprawozdaniaFinansowe/\" ");
          zawart.Append("xmlns:jins=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/JednostkaInnaStruktury\" ");
          zawart.Append("xmlns:jmas=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/JednostkaMalaStruktury\" ");
          zawart.Append("xmlns:tns=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/JednostkaMalaWZlotych\" ");
        }
        else
        {
          zawart.Append("<tns:JednostkaMalaWTys ");
          zawart.Append("xmlns:etd=\"http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/\" ");
          zawart.Append("xmlns:dtsf=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/DefinicjeTypySprawozdaniaFinansowe/\" ");
          zawart.Append("xmlns:jins=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/JednostkaInnaStruktury\" ");
          zawart.Append("xmlns:jmas=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/JednostkaMalaStruktury\" ");
          zawart.Append("xmlns:tns=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/JednostkaMalaWTysiacach\" ");
        }
      }
      else
      {
        // Micro is the fallback, taken whenever neither s_thre nor s_two is set. It also declares
        // the jmis prefix that raport names.
        raport = "jmis";
        if(!s_thou)
        {
          zawart.Append("<tns:JednostkaMikro ");
          zawart.Append("xmlns:etd=\"http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/\" ");
          zawart.Append("xmlns:dtsf=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/DefinicjeTypySprawozdaniaFinansowe/\" ");
          zawart.Append("xmlns:jins=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/JednostkaInnaStruktury\" ");
          zawart.Append("xmlns:jmas=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/JednostkaMalaStruktury\" ");
          zawart.Append("xmlns:jmis=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/JednostkaMikroStruktury\" ");
          zawart.Append("xmlns:tns=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/JednostkaMikroWZlotych\" ");
        }
        else
        {
          zawart.Append("<tns:JednostkaMikroWTys ");
          zawart.Append("xmlns:etd=\"http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/\" ");
          zawart.Append("xmlns:dtsf=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/DefinicjeTypySprawozdaniaFinansowe/\" ");
          zawart.Append("xmlns:jins=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/JednostkaInnaStruktury\" ");
          zawart.Append("xmlns:jmas=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/JednostkaMalaStruktury\" ");
          zawart.Append("xmlns:jmis=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/JednostkaMikroStruktury\" ");
          zawart.Append("xmlns:tns=\"http://www.mf.gov.pl/schematy/SF/DefinicjeTypySprawozdaniaFinansowe/2018/07/09/JednostkaMikroWTysiacach\" ");
        }
      }
      // xmlns:xsi is added only when ch_old is checked and to_24 is not set, and then for every
      // entity size. Each earlier attribute ends with a space, so this one is separated correctly.
      if(!xsi_prefix && !to_24)
      {
        zawart.Append("xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"");
      }
      // The start tag is closed here after whichever attribute set was chosen. The end tag near
      // the bottom repeats the same s_thre, s_two and s_thou tests.
      zawart.Append(">").Append(X_spac1);

      zawart.Append(nag).Append("<tns:Naglowek>").Append(X_spac1);
      // ToShortDateString follows the thread's short date pattern, which JPK_main sets to
      // yyyy-MM-dd, so these elements get the schema's date form on any machine.
      zawart.Append(nag + nag).Append("<dtsf:OkresOd>" + data_od.ToShortDateString() + @"</dtsf:OkresOd>").Append(X_spac1);
      zawart.Append(nag + nag).Append("<dtsf:OkresDo>" + data_do.ToShortDateString() + @"</dtsf:OkresDo>").Append(X_spac1);
      zawart.Append(nag + nag).Append("<dtsf:DataSporzadzenia>" + data_sporz.ToShortDateString() + @"</dtsf:DataSporzadzenia>").Append(X_spac1);
      if(s_thre)
      {
        // Example: s_thre in złoty mode gives SF2_ver SFJINZ and SF1_sys
        // SprFinJednostkaInnaWZlotych.
        SF2_ver = s_thou ? @"SFJINT" : @"SFJINZ";
        SF1_sys = s_thou ? @"SprFinJednostkaInnaWTysiacach" : @"SprFinJednostkaInnaWZlotych";
      }
      else
      if(s_two)
      {
        SF2_ver = s_thou ? @"SFJMAT" : @"SFJMAZ";
        SF1_sys = s_thou ? @"SprFinJednostkaMalaWTysiacach" : @"SprFinJednostkaMalaWZlotych";
      }
      else
      {
        SF2_ver = s_thou ? @"SFJMIT" : @"SFJMIZ";
        SF1_sys = s_thou ? @"SprFinJednostkaMikroWTysiacach" : @"SprFinJednostkaMikroWZlotych";
      }
      // Schema version: to_24 takes precedence and gives 1-3. Otherwise the default form gives
      // 1-2, and the ch_old form keeps 1-0E.
      string ver = "1-0E";
      if(to_24) { ver = "1-3"; }
      else
      if(xsi_prefix) { ver = "1-2"; }
      // Example for a small entity in thousands, default form: element jmas:KodSprawozdania with
      // kodSystemowy "SFJMAT (1)", wersjaSchemy "1-2" and text SprFinJednostkaMalaWTysiacach.
      zawart.Append(nag + nag).Append("<" + raport + @":KodSprawozdania kodSystemowy=""" + SF2_ver + @" (1)"" wersjaSchemy=""" + ver + @""">" + SF1_sys + @"</" + raport + @":KodSprawozdania>").Append(X_spac1);
      zawart.Append(nag + nag).Append("<" + raport + @":WariantSprawozdania>1</" + raport + @":WariantSprawozdania>").Append(X_spac1);
      zawart.Append(nag).Append("</tns:Naglowek>").Append(X_spac1);
      //------------------------------------------- filer
      string xml_info = "WprowadzenieDoSprawozdaniaFinansowego";
      // The introduction element name reads rbr_1 and rbr_2 directly, and the default name covers
      // the other-entity case. The same xml_info string closes the element after P_6 or P_7.
      if(rbr_1.Checked) { xml_info = "InformacjeOgolneJednostkaMikro"; }
      else if(rbr_2.Checked) { xml_info = "WprowadzenieDoSprawozdaniaFinansowegoJednostkaMala"; }
      zawart.Append(nag).Append("<tns:" + xml_info + ">").Append(X_spac1);
      zawart.Append(nag + nag).Append("<tns:P_1>").Append(X_spac1);

      zawart.Append(nag + nag + nag).Append("<tns:P_1A>").Append(X_spac1);
      // Every free-text company field goes through HttpUtility.HtmlEncode, which escapes
      // characters such as ampersand, angle brackets and quotes so that the values cannot break
      // the markup. Wojewodztwo, powiat, gmina and miejscowosc appear twice: once in Siedziba here
      // and again in the address below.
      zawart.Append(nag + nag + nag + nag).Append("<dtsf:NazwaFirmy>" + HttpUtility.HtmlEncode(k_podm["PelnaNazwa"].ToString()) + "</dtsf:NazwaFirmy>").Append(X_spac1);
      zawart.Append(nag + nag + nag + nag).Append("<dtsf:Siedziba>").Append(X_spac1);
      zawart.Append(nag + nag + nag + nag + nag).Append("<dtsf:Wojewodztwo>" + HttpUtility.HtmlEncode(k_podm["Wojewodztwo"].ToString()) + "</dtsf:Wojewodztwo>").Append(X_spac1);
      zawart.Append(nag + nag + nag + nag + nag).Append("<dtsf:Powiat>" + HttpUtility.HtmlEncode(k_podm["powiat"].ToString()) + "</dtsf:Powiat>").Append(X_spac1);
      zawart.Append(nag + nag + nag + nag + nag).Append("<dtsf:Gmina>" + HttpUtility.HtmlEncode(k_podm["gmina"].ToString()) + "</dtsf:Gmina>").Append(X_spac1);
      zawart.Append(nag + nag + nag + nag + nag).Append("<dtsf:Miejscowosc>" + HttpUtility.HtmlEncode(k_podm["miejscowosc"].ToString()) + "</dtsf:Miejscowosc>").Append(X_spac1);
      zawart.Append(nag + nag + nag + nag).Append("</dtsf:Siedziba>").Append(X_spac1);
      zawart.Append(nag + nag + nag).Append("</tns:P_1A>").Append(X_spac1);

      // ety is dtsf in the default form and etd otherwise, including when to_24 is set. It changes
      // only the prefix of the address child elements; dtsf:Adres itself is fixed.
      string ety = "etd";
      if(xsi_prefix) { ety = "dtsf"; }
      zawart.Append(nag + nag + nag).Append("<tns:P_1B>").Append(X_spac1);
      zawart.Append(nag + nag + nag + nag).Append("<dtsf:Adres>").Append(X_spac1);
      zawart.Append(nag + nag + nag + nag + nag).Append("<" + ety + ":KodKraju>" + HttpUtility.HtmlEncode(k_podm["kodkraju"].ToString()) + "</" + ety + ":KodKraju>").Append(X_spac1);
      zawart.Append(nag + nag + nag + nag + nag).Append("<" + ety + ":Wojewodztwo>" + HttpUtility.HtmlEncode(k_podm["Wojewodztwo"].ToString()) + "</" + ety + ":Wojewodztwo>").Append(X_spac1);
      zawart.Append(nag + nag + nag + nag + nag).Append("<" + ety + ":Powiat>" + HttpUtility.HtmlEncode(k_podm["powiat"].ToString()) + "</" + ety + ":Powiat>").Append(X_spac1);
      zawart.Append(nag + nag + nag + nag + nag).Append("<" + ety + ":Gmina>" + HttpUtility.HtmlEncode(k_podm["gmina"].ToString()) + "</" + ety + ":Gmina>").Append(X_spac1);
      zawart.Append(nag + nag + nag + nag + nag).Append("<" + ety + ":Ulica>" + HttpUtility.HtmlEncode(k_podm["ulica"].ToString()) + "</" + ety + ":Ulica>").Append(X_spac1);
      zawart.Append(nag + nag + nag + nag + nag).Append("<" + ety + ":NrDomu>" + HttpUtility.HtmlEncode(k_podm["nrdomu"].ToString()) + "</" + ety + ":NrDomu>").Append(X_spac1);
      // NrLokalu is written only when the column is non-empty, so an empty value omits the element
      // rather than writing an empty one.
      if(k_podm["nrlokalu"].ToString().Length > 0)
      {
        zawart.Append(nag + nag + nag + nag + nag).Append("<" + ety + ":NrLokalu>" + HttpUtility.HtmlEncode(k_podm["nrlokalu"].ToString()) + "</" + ety + ":NrLokalu>").Append(X_spac1);
      }
      zawart.Append(nag + nag + nag + nag + nag).Append("<" + ety + ":Miejscowosc>" + HttpUtility.HtmlEncode(k_podm["miejscowosc"].ToString()) + "</" + ety + ":Miejscowosc>").Append(X_spac1);
      zawart.Append(nag + nag + nag + nag + nag).Append("<" + ety + ":KodPocztowy>" + HttpUtility.HtmlEncode(k_podm["kodpocztowy"].ToString()) + "</" + ety + ":KodPocztowy>").Append(X_spac1);
      zawart.Append(nag + nag + nag + nag + nag).Append("<" + ety + ":Poczta>" + HttpUtility.HtmlEncode(k_podm["poczta"].ToString()) + "</" + ety + ":Poczta>").Append(X_spac1);
      zawart.Append(nag + nag + nag + nag).Append("</dtsf:Adres>").Append(X_spac1);
      zawart.Append(nag + nag + nag).Append("</tns:P_1B>").Append(X_spac1);

			// kody PKD
      bool pkd_ok = false;
      zawart.Append(nag + nag + nag).Append("<tns:P_1C>").Append(X_spac1);
      // The pkd column is a comma-separated list. Each entry is trimmed and its dots are removed,
      // and only results of exactly five characters are written. For example, '62.01.Z' becomes
      // '6201Z' and is kept, while '62.01' becomes '6201' and is dropped without notice.
      foreach(string pkdstr in k_podm["pkd"].ToString().Split(','))
      {
        string pkd = pkdstr.Trim().Replace(".", "");
        if(pkd.Length == 5)
        {
          zawart.Append(nag + nag + nag + nag).Append("<dtsf:KodPKD>" + HttpUtility.HtmlEncode(pkd) + "</dtsf:KodPKD>").Append(X_spac1);
          pkd_ok = true;
        }
      }
      zawart.Append(nag + nag + nag).Append("</tns:P_1C>").Append(X_spac1);
      // If no entry survived, the user is sent to the options and the handler stops. The P_1C
      // element already appended is discarded together with the builder.
      if (!pkd_ok)
      {
        MessageBox.Show("Błędnie zdefiniowane numery PKD", "Popraw w 'opcje'...");
        return;
      }

			// NIP
			if (xsi_prefix || to_24)
			{
				// In the default and to_24 forms, P_1D holds the NIP text directly, as returned by
				// cv_proc.cnv_nip. P_1E follows only when the KRS column is non-empty.
				zawart.Append(nag + nag + nag).Append("<tns:P_1D>" + cv_proc.cnv_nip(k_podm["NIP"].ToString()) + "</tns:P_1D>").Append(X_spac1);
				if (k_podm["KRS"].ToString().Length > 0)
				{
					zawart.Append(nag + nag + nag).Append("<tns:P_1E>" + k_podm["KRS"].ToString() + "</tns:P_1E>").Append(X_spac1);
				}
			}
			else
			{
				// In the ch_old form, P_1D is a wrapper holding exactly one of dtsf:KRS or
				// dtsf:NIP, chosen by rb_KRS. The KRS element is written whenever that button is
				// checked, even if the column is empty.
				zawart.Append(nag + nag + nag).Append("<tns:P_1D>").Append(X_spac1);
				if (rb_KRS.Checked)
				{
					zawart.Append(nag + nag + nag + nag).Append("<dtsf:KRS>" + k_podm["KRS"].ToString() + "</dtsf:KRS>").Append(X_spac1);
				}
				else
				{
					zawart.Append(nag + nag + nag + nag).Append("<dtsf:NIP>" + cv_proc.cnv_nip(k_podm["NIP"].ToString()) + "</dtsf:NIP>").Append(X_spac1);
				}
				zawart.Append(nag + nag + nag).Append("</tns:P_1D>").Append(X_spac1);
			}
      zawart.Append(nag + nag).Append("</tns:P_1>").Append(X_spac1);
      //--------------------------------------------
      if(ch_okres.Checked)
      {
        // P_2 is written only when ch_okres is checked; otherwise the element is omitted entirely.
        zawart.Append(nag + nag).Append("<tns:P_2>").Append(X_spac1);
        // The comparison uses the full picker values, including time of day. Only a strictly later
        // end gives DataOd plus DataDo. An equal or earlier end writes DataOd with the rt_okres
        // text as DataDoOpis; for example, both pickers on the same day and time give the
        // description form.
        if(dtp_okres_do.Value > dtp_okres_od.Value)
        {
          zawart.Append(nag + nag + nag).Append("<dtsf:DataOd>" + dtp_okres_od.Value.ToShortDateString() + "</dtsf:DataOd>").Append(X_spac1);
          zawart.Append(nag + nag + nag).Append("<dtsf:DataDo>" + dtp_okres_do.Value.ToShortDateString() + "</dtsf:DataDo>").Append(X_spac1);
        }
        else
        {
          zawart.Append(nag + nag + nag).Append("<dtsf:DataOd>" + dtp_okres_od.Value.ToShortDateString() + "</dtsf:DataOd>").Append(X_spac1);
          zawart.Append(nag + nag + nag).Append("<dtsf:DataDoOpis>" + HttpUtility.HtmlEncode(rt_okres.Text) + "</dtsf:DataDoOpis>").Append(X_spac1);
        }
        zawart.Append(nag + nag).Append("</tns:P_2>").Append(X_spac1);
      }
      //----------------------------------------- okres
      zawart.Append(nag + nag).Append("<tns:P_3>").Append(X_spac1);
      // P_3 repeats the reporting period from dtp_rap_od and dtp_rap_do, the same dates as OkresOd
      // and OkresDo in the header.
      zawart.Append(nag + nag + nag).Append("<dtsf:DataOd>" + dtp_rap_od.Value.Date.ToShortDateString() + "</dtsf:DataOd>").Append(X_spac1);
      zawart.Append(nag + nag + nag).Append("<dtsf:DataDo>" + dtp_rap_do.Value.Date.ToShortDateString() + "</dtsf:DataDo>").Append(X_spac1);
      zawart.Append(nag + nag).Append("</tns:P_3>").Append(X_spac1);
      //------------------------------------------
      zawart.Append(nag + nag).Append("<tns:P_4>" + ( rbsum_T.Checked ? "true" : "false" ) + "</tns:P_4>").Append(X_spac1);
      // P_4 and the P_5A and P_5B flags are written as the literals true or false, taken from the
      // corresponding T radio buttons.
      zawart.Append(nag + nag).Append("<tns:P_5>").Append(X_spac1);
      // 5_A
      zawart.Append(nag + nag + nag).Append("<tns:P_5A>" + ( rbko_T.Checked ? "true" : "false" ) + "</tns:P_5A>").Append(X_spac1);
      // 5_B, 5_C
      zawart.Append(nag + nag + nag).Append("<tns:P_5B>" + ( rbzag_T.Checked ? "true" : "false" ) + "</tns:P_5B>").Append(X_spac1);
      // P_5C, the free-text explanation from rt_zag, appears only when rbzag_N is checked.
      if(rbzag_N.Checked)
      {
        zawart.Append(nag + nag + nag).Append("<tns:P_5C>" + HttpUtility.HtmlEncode(rt_zag.Text) + "</tns:P_5C>").Append(X_spac1);
      }
      zawart.Append(nag + nag).Append("</tns:P_5>").Append(X_spac1);
      // 6_A, 6_B, 6_C, 6_D
      if(rbr_1.Checked || rbr_2.Checked)
      {
        // Each tab, CR and LF is replaced separately with '; ', so a CR LF pair yields two
        // separators: 'a\r\nb' becomes 'a; ; b'.
        string r_info = Regex.Replace(rt_pol_A.Text, @"\t|\n|\r", "; ");
        string r_ksiega = Regex.Replace(rt_pol_B.Text, @"\t|\n|\r", "; ");
        string r_style = Regex.Replace(rt_pol_D.Text, @"\t|\n|\r", "; ");

        // For micro and small entities, P_6 always carries three encoded text parts, and P_6C is
        // filled from rt_pol_D.
        zawart.Append(nag + nag).Append("<tns:P_6>").Append(X_spac1);
        zawart.Append(nag + nag + nag).Append("<tns:P_6A>" + HttpUtility.HtmlEncode(r_info) + "</tns:P_6A>").Append(X_spac1);
        zawart.Append(nag + nag + nag).Append("<tns:P_6B>" + HttpUtility.HtmlEncode(r_ksiega) + "</tns:P_6B>").Append(X_spac1);
        zawart.Append(nag + nag + nag).Append("<tns:P_6C>" + HttpUtility.HtmlEncode(r_style) + "</tns:P_6C>").Append(X_spac1);
        zawart.Append(nag + nag).Append("</tns:P_6>").Append(X_spac1);
      }
      else // -------------------------- inne typy SF
      {
        // For other entities P_6 is optional and controlled by ch_pol. P_6A is a true or false
        // flag from rb_pol_po, and P_6B is the text from rt_pol.
        if(ch_pol.Checked) // czy jest polityka
        {
          zawart.Append(nag + nag).Append("<tns:P_6>").Append(X_spac1);
          zawart.Append(nag + nag + nag).Append("<tns:P_6A>" + ( rb_pol_po.Checked ? "true" : "false" ) + "</tns:P_6A>").Append(X_spac1);
          zawart.Append(nag + nag + nag).Append("<tns:P_6B>" + HttpUtility.HtmlEncode(rt_pol.Text) + "</tns:P_6B>").Append(X_spac1);
          zawart.Append(nag + nag).Append("</tns:P_6>").Append(X_spac1);
        }

        string r_info = Regex.Replace(rt_pol_A.Text, @"\t|\n|\r", "; ");
        string r_ksiega = Regex.Replace(rt_pol_B.Text, @"\t|\n|\r", "; ");
        string r_zal = Regex.Replace(rt_pol_C.Text, @"\t|\n|\r", "; ");
        string r_styl = Regex.Replace(rt_pol_D.Text, @"\t|\n|\r", "; ");

        // P_7 is always written for other entities. P_7A to P_7C appear even when empty, while
        // P_7D is omitted when rt_pol_D is empty after the line-break replacement.
        zawart.Append(nag + nag).Append("<tns:P_7>").Append(X_spac1);
        zawart.Append(nag + nag + nag).Append("<tns:P_7A>" + HttpUtility.HtmlEncode(r_info) + "</tns:P_7A>").Append(X_spac1);
        zawart.Append(nag + nag + nag).Append("<tns:P_7B>" + HttpUtility.HtmlEncode(r_ksiega) + "</tns:P_7B>").Append(X_spac1);
        zawart.Append(nag + nag + nag).Append("<tns:P_7C>" + HttpUtility.HtmlEncode(r_zal) + "</tns:P_7C>").Append(X_spac1);
        if(r_styl.Length > 0)
        {
          zawart.Append(nag + nag + nag).Append("<tns:P_7D>" + HttpUtility.HtmlEncode(r_styl) + "</tns:P_7D>").Append(X_spac1);
        }
        zawart.Append(nag + nag).Append("</tns:P_7>").Append(X_spac1);
      }
      //-----------
      zawart.Append(nag).Append("</tns:" + xml_info + ">").Append(X_spac1);
      //-------------------------------------> bilans
      string s_bil = "Bilans";
      // The balance wrapper name depends on entity size. add_key_bil is called with raport as
      // prefix, first for Aktywa and then for Pasywa, and each returned text is appended between
      // the wrapper tags in that order.
      if(rbr_1.Checked) { s_bil = @"BilansJednostkaMikro"; }
      else if(rbr_2.Checked) { s_bil = @"BilansJednostkaInna"; }
      zawart.Append(nag).Append("<tns:" + s_bil + ">").Append(X_spac1);
      zawart.Append(add_key_bil(raport, "Aktywa", "", aktywa));
      zawart.Append(add_key_bil(raport, "Pasywa", "", pasywa));
      zawart.Append(nag).Append("</tns:" + s_bil + ">").Append(X_spac1);
      //-------------------------------------> rzis
      string s_rzis = "RZiS";
      if(rbr_1.Checked) { s_rzis = @"RZiSJednostkaMikro"; }
      else if(rbr_2.Checked) { s_rzis = @"RZiSJednostkaInna"; }
      zawart.Append(nag).Append("<tns:" + s_rzis + ">").Append(X_spac1);
      // The income statement root key is RZiSJednostkaMikro for micro entities. Otherwise rbzs_P
      // picks RZiSPor and any other state picks RZiSKalk, all built from the same rzis data.
      if(rbr_1.Checked) { zawart.Append(add_key_bil(raport, "RZiSJednostkaMikro", "", rzis)); }
      else if(rbzs_P.Checked) { zawart.Append(add_key_bil(raport, "RZiSPor", "", rzis)); }
      else { zawart.Append(add_key_bil(raport, "RZiSKalk", "", rzis)); }
      zawart.Append(nag).Append("</tns:" + s_rzis + ">").Append(X_spac1);
      //-------------------------------------> dodatki
      if(rbr_1.Checked || rbr_2.Checked || rbr_3.Checked)
      {
        // This section is skipped when no size button is checked. For other entities the element
        // name is DodatkoweInformacjeIObjasnieniaJednstkaInna in the ch_old form and
        // DodatkoweInformacjeIObjasnieniaJednostkaInna in the default and to_24 forms; micro and
        // small override both.
        string s_dod = "DodatkoweInformacjeIObjasnieniaJednstkaInna";
        if(xsi_prefix || to_24) { s_dod = "DodatkoweInformacjeIObjasnieniaJednostkaInna"; }
        if(rbr_1.Checked) { s_dod = @"InformacjeUzupelniajaceDoBilansuJednostkaMikro"; }
        else if(rbr_2.Checked) { s_dod = @"DodatkoweInformacjeIObjasnieniaJednostkaMala"; }
        zawart.Append(nag).Append("<tns:" + s_dod + ">").Append(X_spac1);

        // Slot 0 is always written, and an empty description there becomes '...'. Any other slot
        // is written when it has a description or content, and a slot with content but no
        // description also gets '...'. For example, a slot with only a description writes Opis
        // without Plik, and a slot with neither is skipped.
        for(int i = 0; i < tb_uzupB.Length; i++)
        {
          string opis = Regex.Replace(rt_uzupI[i].Text, @"\t|\n|\r", "; ");
          string zawarto = tb_uzupB[i].Text;
          string plik = tb_plikB[i].Text;
          if(i == 0 || zawarto.Length > 0)
          {
            if(opis.Length == 0) { opis = "..."; } // takie wymaganie w schemie
          }
          if(opis.Length > 0 || zawarto.Length > 0)
          {
            string s_info_uz = "DodatkoweInformacjeIObjasnienia";
            // Micro entities use InformacjeUzupelniajaceDoBilansu for each item; all other sizes
            // use DodatkoweInformacjeIObjasnienia.
            if(rbr_1.Checked) { s_info_uz = @"InformacjeUzupelniajaceDoBilansu"; }
            zawart.Append(nag + nag).Append("<tns:" + s_info_uz + ">").Append(X_spac1);
            zawart.Append(nag + nag + nag).Append("<dtsf:Opis>" + HttpUtility.HtmlEncode(opis) + "</dtsf:Opis>").Append(X_spac1);
            // Plik is written only when the slot has content. The file name is encoded, but the
            // content is appended as it stands, so it must already be text that is valid inside an
            // XML element.
            if(zawarto.Length > 0)
            {
              zawart.Append(nag + nag + nag).Append("<dtsf:Plik>").Append(X_spac1);
              zawart.Append(nag + nag + nag + nag).Append("<dtsf:Nazwa>" + HttpUtility.HtmlEncode(plik) + "</dtsf:Nazwa>").Append(X_spac1);
              zawart.Append(nag + nag + nag + nag).Append("<dtsf:Zawartosc>" + zawarto + "</dtsf:Zawartosc>").Append(X_spac1);
              zawart.Append(nag + nag + nag).Append("</dtsf:Plik>").Append(X_spac1);
            }
            zawart.Append(nag + nag).Append("</tns:" + s_info_uz + ">").Append(X_spac1);
          }
        }
        //----------------------------
        string[] esP = { "P_ID_1", "P_ID_2", "P_ID_3", "P_ID_4", "P_ID_5", "P_ID_6", "P_ID_7", "P_ID_8", "P_ID_9",  "P_ID_10",  "P_ID_11"  };
        // Each key has six boxes. B and P select the RB and RP groups, and A, B and C select the
        // KwotaA, KwotaB and KwotaC amounts. All six arrays are indexed in step with esP, so each
        // must list eleven boxes in the same key order.
        TextBox[] tbBA = { tb_pid1BA, tb_pid2BA, tb_pid3BA, tb_pid4BA, tb_pid5BA, tb_pid6BA, tb_pid7BA, tb_pid8BA, tb_pid9BA, tb_pid10BA, tb_pid11BA };
        TextBox[] tbPA = { tb_pid1PA, tb_pid2PA, tb_pid3PA, tb_pid4PA, tb_pid5PA, tb_pid6PA, tb_pid7PA, tb_pid8PA, tb_pid9PA, tb_pid10PA, tb_pid11PA };
        TextBox[] tbBB = { tb_pid1BB, tb_pid2BB, tb_pid3BB, tb_pid4BB, tb_pid5BB, tb_pid6BB, tb_pid7BB, tb_pid8BB, tb_pid9BB, tb_pid10BB, tb_pid11BB };
        TextBox[] tbPB = { tb_pid1PB, tb_pid2PB, tb_pid3PB, tb_pid4PB, tb_pid5PB, tb_pid6PB, tb_pid7PB, tb_pid8PB, tb_pid9PB, tb_pid10PB, tb_pid11PB };
        TextBox[] tbBC = { tb_pid1BC, tb_pid2BC, tb_pid3BC, tb_pid4BC, tb_pid5BC, tb_pid6BC, tb_pid7BC, tb_pid8BC, tb_pid9BC, tb_pid10BC, tb_pid11BC };
        TextBox[] tbPC = { tb_pid1PC, tb_pid2PC, tb_pid3PC, tb_pid4PC, tb_pid5PC, tb_pid6PC, tb_pid7PC, tb_pid8PC, tb_pid9PC, tb_pid10PC, tb_pid11PC };
        //--
        zawart.Append(nag + nag).Append("<tns:InformacjaDodatkowaDotyczacaPodatkuDochodowego>").Append(X_spac1);
        for(int i = 0; i < esP.Length; i++)
        {
          string ekey = esP[i];

          // Amounts get two decimals in złoty mode and are whole numbers in thousands mode.
          // Rounding to that precision happens here at formatting, not when the text is parsed.
          string fmt = "#0.00";
          if(s_thou) { fmt = "#0"; }
          // Convert.ToDecimal parses with the current culture. Empty text counts as 0; text that
          // does not parse is reported and no file is written.
          decimal r1 = 0; try{ r1 = Convert.ToDecimal(tbBA[i].Text); } catch{ if(tbBA[i].Text.Trim().Length > 0) { MessageBox.Show("Błędna kwota: " + tbBA[i].Text, ekey); return; } }
          // ToString uses the current culture, so a decimal comma is turned into a dot. The
          // pattern has no group separator, so no other commas appear. Example in złoty mode under
          // a comma culture: 1234.5 gives '1234,50' and then '1234.50'.
          string BAs = r1.ToString( fmt ).Replace(",", ".");
          decimal r2 = 0; try{ r2 = Convert.ToDecimal(tbBB[i].Text); } catch{ if(tbBB[i].Text.Trim().Length > 0) { MessageBox.Show("Błędna kwota: " + tbBB[i].Text, ekey); return; } }
          string BBs = r2.ToString( fmt ).Replace(",", ".");
          decimal r3 = 0; try{ r3 = Convert.ToDecimal(tbBC[i].Text); } catch{ if(tbBC[i].Text.Trim().Length > 0) { MessageBox.Show("Błędna kwota: " + tbBC[i].Text, ekey); return; } }
          string BCs = r3.ToString( fmt ).Replace(",", ".");
          decimal r4 = 0; try{ r4 = Convert.ToDecimal(tbPA[i].Text); } catch{ if(tbPA[i].Text.Trim().Length > 0) { MessageBox.Show("Błędna kwota: " + tbPA[i].Text, ekey); return; } }
          string PAs = r4.ToString( fmt ).Replace(",", ".");
          decimal r5 = 0; try{ r5 = Convert.ToDecimal(tbPB[i].Text); } catch{ if(tbPB[i].Text.Trim().Length > 0) { MessageBox.Show("Błędna kwota: " + tbPB[i].Text, ekey); return; } }
          string PBs = r5.ToString( fmt ).Replace(",", ".");
          decimal r6 = 0; try{ r6 = Convert.ToDecimal(tbPC[i].Text); } catch{ if(tbPC[i].Text.Trim().Length > 0) { MessageBox.Show("Błędna kwota: " + tbPC[i].Text, ekey); return; } }
          string PCs = r6.ToString( fmt ).Replace(",", ".");

          zawart.Append(nag + nag + nag).Append("<dtsf:" + ekey + @">").Append(ls);
          // deka is the formatted zero for the active mode and marks amounts to omit. Example in
          // thousands mode: 0.4 formats as '0', equals deka, and is left out just like an empty
          // box.
          string deka = "0.00"; if(s_thou) { deka = "0"; }
          // P_ID_1, P_ID_10 and P_ID_11 take a single pair of amounts. RB, from the A box of the B
          // column, is always written; RP, from the A box of the P column, is written only when
          // non-zero. Their B and C boxes are parsed but not written.
          if(ekey == @"P_ID_1" || ekey == @"P_ID_10" || ekey == @"P_ID_11")
          {
            zawart.Append(nag + nag + nag + nag).Append("<dtsf:RB>" + BAs + "</dtsf:RB>").Append(ls);
            if(PAs != deka)
            {
              zawart.Append(nag + nag + nag + nag).Append("<dtsf:RP>" + PAs + "</dtsf:RP>").Append(ls);
            }
          }
          else
          {
            // All other keys wrap their amounts in Kwota. RB always has KwotaA, even when zero,
            // and adds KwotaB and KwotaC only when they are non-zero.
            zawart.Append(nag + nag + nag + nag).Append("<dtsf:Kwota>").Append(ls);
            zawart.Append(nag + nag + nag + nag + nag).Append("<dtsf:RB>").Append(ls);
            zawart.Append(nag + nag + nag + nag + nag + nag).Append("<dtsf:KwotaA>" + BAs + "</dtsf:KwotaA>").Append(ls);
            if(BBs != deka)
            {
              zawart.Append(nag + nag + nag + nag + nag + nag).Append("<dtsf:KwotaB>" + BBs + "</dtsf:KwotaB>").Append(ls);
            }
            if(BCs != deka)
            {
              zawart.Append(nag + nag + nag + nag + nag + nag).Append("<dtsf:KwotaC>" + BCs + "</dtsf:KwotaC>").Append(ls);
            }
            zawart.Append(nag + nag + nag + nag + nag).Append("</dtsf:RB>").Append(ls);
            // The RP group appears when any of its three amounts is non-zero, and it then always
            // starts with KwotaA, even if that amount is zero. Example in złoty mode: PA 0 and PB
            // 5 give RP with KwotaA 0.00 and KwotaB 5.00.
            if(PAs != deka || PBs != deka || PCs != deka)
            {
              zawart.Append(nag + nag + nag + nag + nag).Append("<dtsf:RP>").Append(ls);
              zawart.Append(nag + nag + nag + nag + nag + nag).Append("<dtsf:KwotaA>" + PAs + "</dtsf:KwotaA>").Append(ls);
              if(PBs != deka)
              {
                zawart.Append(nag + nag + nag + nag + nag + nag).Append("<dtsf:KwotaB>" + PBs + "</dtsf:KwotaB>").Append(ls);
              }
              if(PCs != deka)
              {
                zawart.Append(nag + nag + nag + nag + nag + nag).Append("<dtsf:KwotaC>" + PCs + "</dtsf:KwotaC>").Append(ls);
              }
              zawart.Append(nag + nag + nag + nag + nag).Append("</dtsf:RP>").Append(ls);
            }
            zawart.Append(nag + nag + nag + nag).Append("</dtsf:Kwota>").Append(ls);
          }
          zawart.Append(nag + nag + nag).Append("</dtsf:" + ekey + @">").Append(ls);
        }
        zawart.Append(nag + nag).Append("</tns:InformacjaDodatkowaDotyczacaPodatkuDochodowego>").Append(X_spac1);
        zawart.Append(nag).Append("</tns:" + s_dod + ">").Append(X_spac1);
      }

			// The end tag repeats the start tag's s_thre, s_two and s_thou tests, so both places
			// must change together whenever a root name changes.
			if (s_thre)
			{
				if (!s_thou)
				{
					zawart.Append("</tns:JednostkaInna>");
				}
				else
				{
					zawart.Append("</tns:JednostkaInnaWTys>");
				}
			}
			else
			if (s_two)
			{
				if (!s_thou)
				{
					zawart.Append("</tns:JednostkaMala>");
				}
				else
				{
					zawart.Append("</tns:JednostkaMalaWTys>");
				}
			}
			else
			{
				if (!s_thou)
				{
					zawart.Append("</tns:JednostkaMikro>");
				}
				else
				{
					zawart.Append("</tns:JednostkaMikroWTys>");
				}
			}

			// jpk_nip is overwritten with the output of cv_proc.cnv_nip. An empty result means no
			// file is written and the user is asked to confirm the NIP in the options.
			jpk_nip = cv_proc.cnv_nip(jpk_nip);
      if(jpk_nip.Length > 0)
      {
        string sw = zawart.ToString();
        string filename, fol = jpk_folder_out;
        // The file name is the system code, the NIP with spaces removed, and the period start and
        // end dates. Example: SFJMIZ_1234567890_20240101_20241231.xml for a micro złoty report
        // covering one calendar year.
        string plk = SF2_ver + "_" + jpk_nip.Replace(" ", "") + "_" + data_od.ToString("yyyyMMdd") + "_" + data_do.ToString("yyyyMMdd") + ".xml";

        // If the folder cannot be created, the user is told but the method continues. The later
        // write then fails inside its own try, which says so and stops.
        if(!Directory.Exists(fol))
        {
          try
          {
            Directory.CreateDirectory( fol );
          }
          catch
          {
            MessageBox.Show("Nie mogę utworzyć foldera raportów: " + fol, "Problem z zapisem...");
          }
        }
        // No byte order mark is written, so the file begins directly with the XML declaration.
        Encoding bez_bom = new UTF8Encoding(false);

        // Forward slashes become backslashes, and Path.GetFileName keeps only the part after the
        // last separator, so the file is always placed directly in fol.
        filename = Path.Combine( fol, Path.GetFileName(plk.Replace(@"/", @"\")) );

        // czy becomes true when the file is new or when the user confirms overwriting. Answering
        // No leaves the existing file as it is and only reports that nothing was saved.
        bool czy = false;
        if(!File.Exists(filename))
        {
          czy = true;
        }
        else
        if(MessageBox.Show("Taki plik już istnieje, nadpisać?",
          filename, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)
            == DialogResult.Yes) { czy = true; }
        if(czy)
        {
          try
          {
            // A write error is shown and ends here: nothing is previewed, akt_plk keeps its old
            // path and xml_convert does not run.
            File.WriteAllText( filename, sw , bez_bom);
          }
          catch(Exception ex)
          {
            MessageBox.Show("Nie mogę zapisać pliku: " + filename + Environment.NewLine + ex.Message, "Problem z zapisem...");
            return;
          }
          // After a successful write, the preview shows the current time, a blank line and the
          // exact text written, and the XML tab is brought to the front.
          rt_xml.Text = DateTime.Now.ToString() + Environment.NewLine + Environment.NewLine + sw;
          tabSP.SelectedTab = tabXML;
          MessageBox.Show(filename);

          // akt_plk changes only after a successful write, and it is set before xml_convert(false,
          // "", "") runs.
          akt_plk = filename;
          xml_convert(false, "", "");
        }
        else
        {
          MessageBox.Show("Plik nie został zapisany...", @filename);
        }
      }
      else
      {
        MessageBox.Show("Najpierw potwierdź w 'opcje' NIP firmy...");
      }
    }
    #endregion XsiPrefix
  }
}
