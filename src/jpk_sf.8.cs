/*
 * Builds the accounting-policy text blocks and loads the prior-year statement for a form that
 * prepares a financial statement as XML. The checkbox handler rewrites the four shared text fields
 * p7a to p7d, either as four paragraphs or as three with the last one empty. Two link handlers
 * build a file-name pattern from the selected statement variant, the tax number and the reporting
 * period moved back one year, then pass it to get_last with a scope code of "B" or "R". get_last
 * lets the user pick a matching file, stores its path in akt_plk and hands control to xml_convert
 * with that code. Dispose releases the form's designer components.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Management;
using System.Windows.Forms;
using System.Drawing.Text;
using System.IO;
using System.Security.Cryptography;
using LORMERIA;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace LORMERIA
{
    public partial class jpk_sf : Form
    {
        #region "CheckBox"
        /// <summary>
        /// Runs every time the checkbox flips, so the four fields always match its current state;
        /// nothing else in this code resets them, so whatever reads p7a to p7d sees the set written
        /// last.
        /// </summary>
        private void ch_old_CheckedChanged(object sender, EventArgs e)
        {
            // Checked gives four paragraphs: the p7a text, a long text on valuing fixed assets and
            // other items, the procedure for the financial result, and the accounting principles.
            if (ch_old.Checked)
            {
                // The p7a text is word for word the same in both branches, so only p7b to p7d
                // depend on the checkbox.
                p7a = "Aktywa i pasywa wyceniono według zasad określonych ustawą o rachunkowości, z tym że: 1.Do amortyzacji środków trwałych oraz wartości niematerialnych i prawnych powyżej 10.000 zł jednostka stosuje  stawki amortyzacji z wykazu stawek amortyzacyjnych ustalonych w prawie podatkowym. Metoda amortyzacji – liniowa. 2.Stany i rozchody, objęte ewidencją ilościowo-wartościową materiałów i towarów, wycenia się: a)towary – zgodnie z art.17 ust.2 pkt.4 ustawy o rachunkowości wg cen zakupu netto, b)materiały – zgodnie z art.17 ust.2 pkt.4 ustawy o rachunkowości, c)wg cen zakupu netto. 3.Należności i zobowiązania: Należności wykazuje się w kwocie wymaganej zapłaty, z zachowaniem ostrożnej wyceny. Zobowiązania ujmuje się w kwocie wymaganej zapłaty, przy czym zobowiązania finansowe, których uregulowanie zgodnie z umową następuje drogą wydania aktywów finansowych innych niż środki pieniężne lub wymiany na instrumenty finansowe, według wartości godziwej.";
                // This valuation paragraph exists only in the checked set; when unchecked it is
                // dropped and the later paragraphs each move up one field.
                p7b = "Środki trwałe pochodzące z zakupu wycenia się w cenie nabycia, na którą składa się cena zakupu powiększona o koszty zakupu (koszty transportu, załadunku, wyładunku, ubezpieczenia, opłat notarialnych) oraz koszty związane z przystosowaniem składnika majątku do używania. Cenę zakupu stanowi cena należna dostawcy za dany składnik aktywów, bez naliczonego VAT, jeżeli podlega on zwrotowi lub odliczeniu od VAT należnego. Cenę nabycia pomniejszają udzielone przez dostawcę rabaty lub opusty. Z kolei otrzymane w darowiźnie środki trwałe wycenia się według wartości rynkowej z dnia nabycia, z uwzględnieniem stopnia dotychczasowego zużycia lub w wartości niższej, określonej w umowie darowizny lub w umowie o nieodpłatnym przekazaniu. Środki trwałe wytworzone we własnym zakresie wycenia się, uwzględniając koszty bezpośrednie i pośrednie poniesione od momentu podjęcia inwestycji aż do czasu przyjęcia środka trwałego do używania. Ujawnione w toku inwentaryzacji środki trwałe wycenia się w wartości wynikającej z posiadanych dokumentów, a w przypadku ich braku - według wyceny eksperta. Środki trwałe na dzień bilansowy wycenia się w wartości początkowej pomniejszonej o dokonane odpisy amortyzacyjne i umorzeniowe, jak również o odpisy z tytułu trwałej utraty ich wartości. Pozostałe środki trwałe ewidencjonuje się w cenie nabycia lub koszcie wytworzenia, a otrzymane od innej jednostki - w wartości określonej w decyzji właściwego organu. Pozostałe środki trwałe otrzymane w formie darowizny wycenia się w wartości ustalonej na poziomie aktualnych cen nabycia, chyba że umowa darowizny określa tę wartość w niższej wysokości. Wycena należności: Należności wycenia się na dzień bilansowy w kwocie wymaganej zapłaty z zachowaniem zasady ostrożności. Środki trwałe w budowie: Cena nabycia lub koszt wytworzenia środków trwałych w budowie, środków trwałych oraz wartości niematerialnych i prawnych obejmuje ogół ich kosztów poniesionych przez jednostkę za okres budowy, montażu, przystosowania lub ulepszenia, do dnia bilansowego lub przyjęcia do używania. Ewidencja zapasów: Zakupione materiały i towary ujmuje się w ewidencji według rzeczywistych cen ich nabycia. Zobowiązania: Zobowiązania oraz inne składniki pasywów wyrażone w walutach obcych wycenia się nie później niż na koniec kwartału, według zasad obowiązujących na dzień bilansowy. Środki pieniężne: Krajowe środki pieniężne ujmuje się w księgach rachunkowych w wartości nominalnej. Środki pieniężne wyrażone w walutach obcych w ciągu roku ujmuje się w ewidencji księgowej w wartości nominalnej przeliczonej na złote polskie według kursu zakupu lub kursu sprzedaży dla danej waluty na dzień przeprowadzenia operacji, ustalonego przez bank, z którego usług korzysta jednostka.";
                p7c = "Ustalenie wyniku finansowego za rok obrotowy przebiega według następującego schematu księgowego. 1. Na koniec roku obrotowego zamyka się konta wynikowe i na konto `wynik finansowy` następuje przeniesienie (przeksięgowanie) wszystkich zrealizowanych lub należnych przychodów oraz kosztów związanych z tymi przychodami oraz strat i zysków nadzwyczajnych, a także podatku dochodowego i innych obowiązkowych obciążeń wpływających na wynik. 2.Jeżeli konto `wynik finansowy` wykazuje saldo Ma, wtedy występuje zysk netto firmy za rok obrotowy. Saldo Wn konta `wynik finansowy` jest informacją o stracie netto. 3.Saldo Wn lub Ma wykazujemy w pasywach bilansu firmy, w pozycji - zysk(strata) netto - odpowiednio, jako wielkość dodatnia(zysk) lub wielkość ujemna(strata). 4.Kwota zysku lub straty wykazana w tej pozycji bilansu musi odpowiadać kwocie zysku (straty)netto wykazanego w rachunku zysków i strat.";
                p7d = "Zgodnie z zasadą ciągłości, przyjęte zasady rachunkowości  stosowane są w sposób ciągły, dokonując w kolejnych latach obrotowych jednakowego grupowania operacji gospodarczych, wyceny aktywów i pasywów, w tym także dokonywania odpisów amortyzacyjnych lub umorzeniowych, ustalania wyniku finansowego i sporządzania sprawozdań finansowych, tak aby za kolejne lata informacje z nich wynikające były porównywalne. Wykazywane w księgach rachunkowych na dzień ich zamknięcia stany aktywów i pasywów  ujmowane są w tej samej wysokości, w otwartych na następny rok obrotowy księgach rachunkowych. Zasada kontynuacji  czyli stosowanie przyjętych zasad rachunkowości przy założeniu, że jednostka będzie kontynuowała w dającej się przewidzieć przyszłości działalność w niezmniejszonym zakresie, bez postawienia jej w stan likwidacji lub upadłości, chyba że jest to niezgodne ze stanem faktycznym lub prawnym. W myśl zasady memoriału, w księgach rachunkowych jednostki  ujmuje sie wszystkie osiągnięte, przypadające na jej rzecz przychody i obciążające ją koszty związane z tymi przychodami, dotyczące roku obrotowego, niezależnie od terminu ich zapłaty. Dla zapewnienia współmierności przychodów i związanych z nimi kosztów do aktywów lub pasywów danego okresu sprawozdawczego zalicza się koszty lub przychody dotyczące przyszłych okresów oraz przypadające na ten okres sprawozdawczy koszty, które jeszcze nie zostały poniesione. Z kolej zasada ostrożności polega na tym, że w wyniku finansowym, bez względu na jego wysokość, uwzględnia się: - zmniejszenia wartości użytkowej lub handlowej składników aktywów, w tym również dokonywane w postaci odpisów amortyzacyjnych lub umorzeniowych, - wyłącznie niewątpliwe pozostałe przychody operacyjne i zyski nadzwyczajne, - wszystkie poniesione pozostałe koszty operacyjne i straty nadzwyczajne, - rezerwy na znane jednostce ryzyko, grożące straty oraz skutki innych zdarzeń. Natomiast zgodnie z zasadą indywidualnej wyceny, wartość poszczególnych składników aktywów i pasywów, przychodów i związanych z nimi kosztów, jak też zysków i strat nadzwyczajnych ustala się oddzielnie.";
            }
            else
            {
                // Unchecked keeps the same p7a but puts the financial result text into p7b and the
                // principles text into p7c.
                p7a = "Aktywa i pasywa wyceniono według zasad określonych ustawą o rachunkowości, z tym że: 1.Do amortyzacji środków trwałych oraz wartości niematerialnych i prawnych powyżej 10.000 zł jednostka stosuje  stawki amortyzacji z wykazu stawek amortyzacyjnych ustalonych w prawie podatkowym. Metoda amortyzacji – liniowa. 2.Stany i rozchody, objęte ewidencją ilościowo-wartościową materiałów i towarów, wycenia się: a)towary – zgodnie z art.17 ust.2 pkt.4 ustawy o rachunkowości wg cen zakupu netto, b)materiały – zgodnie z art.17 ust.2 pkt.4 ustawy o rachunkowości, c)wg cen zakupu netto. 3.Należności i zobowiązania: Należności wykazuje się w kwocie wymaganej zapłaty, z zachowaniem ostrożnej wyceny. Zobowiązania ujmuje się w kwocie wymaganej zapłaty, przy czym zobowiązania finansowe, których uregulowanie zgodnie z umową następuje drogą wydania aktywów finansowych innych niż środki pieniężne lub wymiany na instrumenty finansowe, według wartości godziwej.";
                p7b = "Ustalenie wyniku finansowego za rok obrotowy przebiega według następującego schematu księgowego. 1. Na koniec roku obrotowego zamyka się konta wynikowe i na konto `wynik finansowy` następuje przeniesienie (przeksięgowanie) wszystkich zrealizowanych lub należnych przychodów oraz kosztów związanych z tymi przychodami oraz strat i zysków nadzwyczajnych, a także podatku dochodowego i innych obowiązkowych obciążeń wpływających na wynik. 2.Jeżeli konto `wynik finansowy` wykazuje saldo Ma, wtedy występuje zysk netto firmy za rok obrotowy. Saldo Wn konta `wynik finansowy` jest informacją o stracie netto. 3.Saldo Wn lub Ma wykazujemy w pasywach bilansu firmy, w pozycji - zysk(strata) netto - odpowiednio, jako wielkość dodatnia(zysk) lub wielkość ujemna(strata). 4.Kwota zysku lub straty wykazana w tej pozycji bilansu musi odpowiadać kwocie zysku (straty)netto wykazanego w rachunku zysków i strat.";
                p7c = "Zgodnie z zasadą ciągłości, przyjęte zasady rachunkowości  stosowane są w sposób ciągły, dokonując w kolejnych latach obrotowych jednakowego grupowania operacji gospodarczych, wyceny aktywów i pasywów, w tym także dokonywania odpisów amortyzacyjnych lub umorzeniowych, ustalania wyniku finansowego i sporządzania sprawozdań finansowych, tak aby za kolejne lata informacje z nich wynikające były porównywalne. Wykazywane w księgach rachunkowych na dzień ich zamknięcia stany aktywów i pasywów  ujmowane są w tej samej wysokości, w otwartych na następny rok obrotowy księgach rachunkowych. Zasada kontynuacji  czyli stosowanie przyjętych zasad rachunkowości przy założeniu, że jednostka będzie kontynuowała w dającej się przewidzieć przyszłości działalność w niezmniejszonym zakresie, bez postawienia jej w stan likwidacji lub upadłości, chyba że jest to niezgodne ze stanem faktycznym lub prawnym. W myśl zasady memoriału, w księgach rachunkowych jednostki  ujmuje sie wszystkie osiągnięte, przypadające na jej rzecz przychody i obciążające ją koszty związane z tymi przychodami, dotyczące roku obrotowego, niezależnie od terminu ich zapłaty. Dla zapewnienia współmierności przychodów i związanych z nimi kosztów do aktywów lub pasywów danego okresu sprawozdawczego zalicza się koszty lub przychody dotyczące przyszłych okresów oraz przypadające na ten okres sprawozdawczy koszty, które jeszcze nie zostały poniesione. Z kolej zasada ostrożności polega na tym, że w wyniku finansowym, bez względu na jego wysokość, uwzględnia się: - zmniejszenia wartości użytkowej lub handlowej składników aktywów, w tym również dokonywane w postaci odpisów amortyzacyjnych lub umorzeniowych, - wyłącznie niewątpliwe pozostałe przychody operacyjne i zyski nadzwyczajne, - wszystkie poniesione pozostałe koszty operacyjne i straty nadzwyczajne, - rezerwy na znane jednostce ryzyko, grożące straty oraz skutki innych zdarzeń. Natomiast zgodnie z zasadą indywidualnej wyceny, wartość poszczególnych składników aktywów i pasywów, przychodów i związanych z nimi kosztów, jak też zysków i strat nadzwyczajnych ustala się oddzielnie.";
                // p7d is set to an empty string rather than left alone, so switching from checked
                // to unchecked does not leave the old fourth paragraph behind.
                p7d = "";
            }
        }
        /// <summary>
        /// Builds a pattern for last year's statement from the current form settings and opens the
        /// picker with scope code "B"; it differs from lb_lastR_LinkClicked only in that code.
        /// </summary>
        private void lb_lastB_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DateTime last, last1;
            bool tt = rbk_T.Checked;
            bool t1 = rbr_1.Checked;
            bool t2 = rbr_2.Checked;
            bool t3 = rbr_3.Checked;
            DateTime tmpDate;
            string tv = "";
            string plik;
            // Both period bounds are moved back exactly one year, and only their years reach the
            // pattern because month and day are matched by wildcards. A period inside one year
            // gives the same year twice, while one that crosses a year end gives two years, e.g.
            // start year N and end year N+1 become N-1 and N.
            tmpDate = dtp_rap_od.Value.Date;
            last = tmpDate.AddYears(-1);
            tmpDate = dtp_rap_do.Value.Date;
            last1 = tmpDate.AddYears(-1);
            // The radio buttons are tested from rbr_3 down; if neither rbr_3 nor rbr_2 is checked,
            // the last prefix pair is used whatever rbr_1 shows.
            if (t3)
            {
                // In each pair, rbk_T being checked picks the first prefix and unchecked picks the
                // second.
                tv = tt ? "SFJINT" : "SFJINZ";
            }
            else if (t2)
            {
                tv = tt ? "SFJMAT" : "SFJMAZ";
            }
            else
            {
                tv = tt ? "SFJMIT" : "SFJMIZ";
            }
            // The tax number keeps only its digits, as in the file names the statement is saved
            // under, so formatted input still matches them. Each "????" stands for the month and day after the
            // year, and "*" allows a suffix before the extension.
            plik = tv + "_" + cv_proc.cnv_nip(jpk_nip) + "_" + last.ToString("yyyy") + "????_" +
            		last1.ToString("yyyy") + "????*.xml";
            // rr receives the earlier of the two shifted years, and "B" is passed on unchanged as
            // the scope for xml_convert.
            get_last(plik, last.Year, "B");
        }
        /// <summary>
        /// Same pattern building as lb_lastB_LinkClicked, reading the radio buttons in the same
        /// order; only the scope code "R" handed to get_last differs.
        /// </summary>
        private void lb_lastR_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DateTime last, last1;
            bool tt = rbk_T.Checked;
            bool t1 = rbr_1.Checked;
            bool t2 = rbr_2.Checked;
            bool t3 = rbr_3.Checked;
            DateTime tmpDate;
            string tv = "";
            string plik;
            tmpDate = dtp_rap_od.Value.Date;
            last = tmpDate.AddYears(-1);
            tmpDate = dtp_rap_do.Value.Date;
            last1 = tmpDate.AddYears(-1);
            if (t3)
                tv = tt ? "SFJINT" : "SFJINZ";
            else if (t2)
                tv = tt ? "SFJMAT" : "SFJMAZ";
            else
                tv = tt ? "SFJMIT" : "SFJMIZ";
            // Identical to the pattern in the B handler, so both links offer the same set of
            // candidate files.
            plik = tv + "_" + cv_proc.cnv_nip(jpk_nip) + "_" + last.ToString("yyyy") + "????_" + last1.ToString("yyyy") + "????*.xml";
            get_last(plik, last.Year, "R");

        }
        /// <summary>
        /// Asks the user for the prior-year statement file and, if confirmed, records its path and
        /// calls xml_convert(true, "LAST", zakr). The file argument is used both as the dialog
        /// filter and in the title, so the user sees the expected name shape. On cancel nothing is
        /// loaded.
        /// </summary>
        private void get_last(string file, int rr, string zakr)
        {
            // Cleared first, so after a cancelled dialog akt_plk is empty rather than still
            // holding the path from an earlier pick.
            akt_plk = "";
            OpenFileDialog fh = new OpenFileDialog();
            // The filter string has the form description|pattern, and the ? and * wildcards in the
            // pattern limit the listing to file names of the matching shape.
            fh.Filter = "Plik XML|" + file;
            string srt = fh.Filter;
            fh.Title = "Wskaż sprawozdanie za poprzedni rok (plik: " + file + ")";
            // Only an OK result goes further; any other result leaves akt_plk empty and skips the
            // conversion.
            if (fh.ShowDialog() == DialogResult.OK)
            {
                // akt_plk is set before xml_convert is called, so the shared field already holds
                // the chosen path while that call runs.
                akt_plk = fh.FileName;
                string n1 = Path.GetFileNameWithoutExtension(akt_plk);
                // The file is read as UTF-8 into an array of lines; if the file is missing or
                // locked, File.ReadAllLines throws and the exception leaves this method and the
                // click handler that called it.
                string[] zaw = File.ReadAllLines(akt_plk, Encoding.UTF8);
                string sb = "";
                for (int i = 0; i < zaw.Length; i++)
                    sb = sb + zaw[i] + System.Environment.NewLine;
                // The first two arguments are fixed on this path; only the scope code changes
                // between the two links.
                xml_convert(true, "LAST",zakr);
            }
        }
        #endregion
        #region "dispose"
        /// <summary>
        /// Follows the usual Form disposal pattern: the designer components are released only when
        /// disposing is true, meaning an explicit Dispose call, and not when the finalizer runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components can be null when the form created no designer components, which is why it
            // is checked before use.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called last on both the disposing and finalizer paths, so the base Form always gets
            // to release its own window handle and controls.
            base.Dispose(disposing);
        }
        #endregion
    }
}
