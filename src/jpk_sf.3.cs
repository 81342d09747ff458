/*
 * Lays out, row by row, the skeleton of one financial statement and returns the table that holds
 * it. The tpb argument picks the statement and which of five DataTable fields of the form receives
 * the rows. The size argument picks how detailed the layout is for the "A", "P" and "R"
 * statements. For "R", the rbzs_K check box and the to_24 flag also pick a variant and some
 * wording. Each row carries one poz_bil in its "linia" column, and no amounts are read or computed
 * here.
 */
using System.Windows.Forms;
using System.Data;

namespace LORMERIA {
    public partial class jpk_sf : System.Windows.Forms.Form {

        /// <summary>
        /// Fills and returns one table. tpb "A", "P", "R", "W" and "K" each write to and return
        /// their own field. Any other tpb, including null, adds nothing and returns a new DataTable
        /// with no columns. size is read only for "A", "P" and "R": "MI" and "MA" pick the shorter
        /// layouts, and any other value falls to the fullest one. That includes null, "" and
        /// lowercase "mi", because a string switch compares exactly and case-sensitively. Rows are
        /// appended to what the table already holds, so the caller must clear it first if it wants
        /// a single set.
        /// </summary>
        DataTable tab_bil(string size, string tpb) {

            #region elementy_bilansu

            // One DataRow variable is reused for every line. Each time, NewRow is called on the
            // target table so the row has that table's columns, then it is filled and added. It
            // starts as null because the branch for an unknown tpb never assigns it.
            DataRow wiersz = null;

            // The poz_bil variable is also reused, but a new object is built before any field is
            // set. This matters because the row keeps a reference to the object it was given.
            // Setting fields on the previous object instead would silently change a line already
            // added to the table.
            poz_bil poz = null;

            // This switch only fills a table; the table to return is chosen by the second switch
            // at the end. A new statement code needs a case in both switches. With only this one,
            // its rows land in a table the method never returns; with only the other, the returned
            // table is never filled.
            switch (tpb) {
                // The "A" statement is written to tb_A. The descriptions are asset headings, and
                // the root line's text is "Aktywa RAZEM". Three layouts follow, chosen by size.
                // All three share the same root row and the same top-level keys A to D, so only
                // the depth below those keys differs.
                case "A":
                    // size is compared as an exact string. Any value other than "MI" or "MA"
                    // reaches the default branch and gets the most detailed layout rather than an
                    // error or an empty table.
                    switch (size) {
                        // The "MI" layout adds 7 rows. Only B has children, and they are tagged
                        // with the BASE/SUB status pair. A, C and D are leaves.
                        case "MI":

                            // The root line comes first and has the empty string as its key. Its
                            // elementy list holds the top-level keys rather than full paths, and
                            // its status is never assigned, so it keeps whatever default poz_bil
                            // gives that field. The same pattern opens every statement built here.
                            poz = new poz_bil(); poz.kolumna = ""; poz.opis = "Aktywa RAZEM"; poz.elementy = new string[] { "A", "B", "C", "D" };
                            // These three statements repeat for every line. If tb_A has no "linia"
                            // column, the DataRow string indexer throws ArgumentException. If the
                            // column's DataType cannot hold a poz_bil, the assignment throws as
                            // well. The value is set before Rows.Add, so the row joins the table
                            // already filled.
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // Leaves get an empty array rather than null. Code that walks a line's
                            // children can then loop over elementy without a null check, and a
                            // zero-length array means the line has no children.
                            poz = new poz_bil(); poz.kolumna = "A"; poz.opis = "Aktywa trwałe, w tym środki trwałe"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // B lists two children and is tagged BASE. The two rows right after it
                            // are tagged SUB. Its description ends with "w tym", so the SUB rows
                            // are itemised "of which" parts of B. The status strings are the only
                            // marker of this; the keys look the same as for a plain breakdown.
                            poz = new poz_bil(); poz.kolumna = "B"; poz.opis = "Aktywa obrotowe, w tym"; poz.elementy = new string[] { "B,1", "B,2" }; poz.status = "BASE";
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // A child's key is its parent's key plus a comma and one more segment.
                            // The number of commas gives the depth below the top level; "B,1" has
                            // one comma, so depth 1. The text before the last comma, "B", is the
                            // parent's key.
                            poz = new poz_bil(); poz.kolumna = "B,1"; poz.opis = "- zapasy"; poz.elementy = new string[] { }; poz.status = "SUB";
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // The second SUB child is added straight after the first. Rows enter
                            // the table in the same order as the keys in the parent's elementy,
                            // here "B,1" then "B,2".
                            poz = new poz_bil(); poz.kolumna = "B,2"; poz.opis = "- należności krótkoterminowe"; poz.elementy = new string[] { }; poz.status = "SUB";
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // C comes only after all of B's descendants. Rows are laid out
                            // depth-first: a parent, then its whole subtree, then its next
                            // sibling. So the table order is the order in which the statement
                            // reads from top to bottom.
                            poz = new poz_bil(); poz.kolumna = "C"; poz.opis = "Należne wpłaty na kapitał (fundusz) podstawowy"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // D is the last top-level key listed by the root, so the layout ends
                            // with it. Adding a line after it without listing it in some elementy
                            // would leave a row no parent points to.
                            poz = new poz_bil(); poz.kolumna = "D"; poz.opis = "Udziały (akcje) własne"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // This break leaves the size switch only. The break after it, marked
                            // "aktywa", leaves the "A" case of the outer switch.
                            break;

                        // The "MA" layout adds 23 rows. A and B split into Roman-numeral groups,
                        // and four of those groups carry BASE/SUB "of which" children. It also
                        // shows that a SUB row can have SUB children of its own.
                        case "MA":

                            // The root line is identical to the one in "MI", so a reader that
                            // starts from the empty key and its list A, B, C, D works the same
                            // whichever asset layout was built.
                            poz = new poz_bil(); poz.kolumna = ""; poz.opis = "Aktywa RAZEM"; poz.elementy = new string[] { "A", "B", "C", "D" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A"; poz.opis = "Aktywa trwałe"; poz.elementy = new string[] { "A,I", "A,II", "A,III", "A,IV", "A,V" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,I"; poz.opis = "Wartości niematerialne i prawne"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // Here the BASE tag sits one level down, on A,II, while in "MI" it sat
                            // on top-level B. BASE can appear at any depth; what matters is the
                            // tag on the row itself.
                            poz = new poz_bil(); poz.kolumna = "A,II"; poz.opis = "Rzeczowe aktywa trwałe, w tym:"; poz.elementy = new string[] { "A,II,1", "A,II,2" }; poz.status = "BASE";
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // This SUB line and the next one are the two keys that A,II lists, so
                            // each has one comma more than its parent.
                            poz = new poz_bil(); poz.kolumna = "A,II,1"; poz.opis = "- środki trwałe"; poz.elementy = new string[] { }; poz.status = "SUB";
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,II,2"; poz.opis = "-  środki trwałe w budowie"; poz.elementy = new string[] { }; poz.status = "SUB";
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // A,III has no status and no children, which makes it a plain leaf
                            // between two BASE groups. Status is set row by row; a tag on one
                            // sibling says nothing about the next.
                            poz = new poz_bil(); poz.kolumna = "A,III"; poz.opis = "Należności długoterminowe"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // A,IV repeats the A,II pattern: a BASE parent with two SUB leaves
                            // added right after it.
                            poz = new poz_bil(); poz.kolumna = "A,IV"; poz.opis = "Inwestycje długoterminowe, w tym:"; poz.elementy = new string[] { "A,IV,1", "A,IV,2" }; poz.status = "BASE";
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,IV,1"; poz.opis = "- nieruchomości"; poz.elementy = new string[] { }; poz.status = "SUB";
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,IV,2"; poz.opis = "- długoterminowe aktywa finansowe"; poz.elementy = new string[] { }; poz.status = "SUB";
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // A,V is the last of the five keys A lists, so the A subtree ends here
                            // and B follows.
                            poz = new poz_bil(); poz.kolumna = "A,V"; poz.opis = "Długoterminowe rozliczenia międzyokresowe"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B"; poz.opis = "Aktywa obrotowe"; poz.elementy = new string[] { "B,I", "B,II", "B,III", "B,IV" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,I"; poz.opis = "Zapasy"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // This starts a three-level chain. B,II is BASE and lists only B,II,A.
                            // B,II,A is SUB and lists two more SUB rows. A SUB row can therefore
                            // be both an item of its parent and a parent of further items.
                            poz = new poz_bil(); poz.kolumna = "B,II"; poz.opis = "Należności krótkoterminowe, w tym:"; poz.elementy = new string[] { "B,II,A" }; poz.status = "BASE";
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // B,II,A has status SUB and a non-empty elementy list. Code that
                            // treats every SUB row as a leaf would skip its two children.
                            poz = new poz_bil(); poz.kolumna = "B,II,A"; poz.opis = "- Z tytułu dostaw i usług, w tym:"; poz.elementy = new string[] { "B,II,A,1", "B,II,A,2" }; poz.status = "SUB";
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // The key "B,II,A,1" has three commas, so it sits at depth 3.
                            // Stripping the last segment twice leads back to "B,II", the BASE row
                            // that opens the chain.
                            poz = new poz_bil(); poz.kolumna = "B,II,A,1"; poz.opis = "- do 12 miesięcy"; poz.elementy = new string[] { }; poz.status = "SUB";
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,II,A,2"; poz.opis = "- powyżej 12 miesięcy"; poz.elementy = new string[] { }; poz.status = "SUB";
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // B,III repeats the chain shape: a BASE parent, one SUB child, and one
                            // SUB grandchild with an empty elementy.
                            poz = new poz_bil(); poz.kolumna = "B,III"; poz.opis = "Inwestycje krótkoterminowe, w tym:"; poz.elementy = new string[] { "B,III,A" }; poz.status = "BASE";
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // The single SUB child of B,III is itself a parent. Its one-element
                            // list points to the row added next.
                            poz = new poz_bil(); poz.kolumna = "B,III,A"; poz.opis = "- Krótkoterminowe aktywa finansowe, w tym:"; poz.elementy = new string[] { "B,III,A,1" }; poz.status = "SUB";
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // This SUB leaf ends the B,III chain. B,IV follows as the next sibling
                            // listed by B.
                            poz = new poz_bil(); poz.kolumna = "B,III,A,1"; poz.opis = "- środki pieniężne w kasie i na rachunkach"; poz.elementy = new string[] { }; poz.status = "SUB";
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // B,IV is the last key B lists, so B's subtree ends here.
                            poz = new poz_bil(); poz.kolumna = "B,IV"; poz.opis = "Krótkoterminowe rozliczenia międzyokresowe"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // C and D are plain leaves with the same keys and text in all three
                            // asset layouts. A lookup of "C" or "D" in tb_A finds a leaf whichever
                            // size was used.
                            poz = new poz_bil(); poz.kolumna = "C"; poz.opis = "Należne wpłaty na kapitał (fundusz) podstawowy"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "D"; poz.opis = "Udziały (akcje) własne"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // This break ends the "MA" layout, so control leaves the size switch
                            // without running the default branch.
                            break;

                        // The default layout adds 88 rows. The deepest keys have five segments,
                        // such as "A,IV,3,A,1". Most of its hierarchy is plain parent and child
                        // with status unset; none of its rows gets BASE or SUB. Both alphabets
                        // appear as segments: Roman numerals, digits and capital letters.
                        default:

                            // The root again lists A to D, so the top level is the same for all
                            // three sizes. Only the depth below changes.
                            poz = new poz_bil(); poz.kolumna = ""; poz.opis = "Aktywa RAZEM"; poz.elementy = new string[] { "A", "B", "C", "D" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // A's five children keep the same keys as in "MA", but several of them
                            // gain children of their own below.
                            poz = new poz_bil(); poz.kolumna = "A"; poz.opis = "Aktywa trwałe"; poz.elementy = new string[] { "A,I", "A,II", "A,III", "A,IV", "A,V" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,I"; poz.opis = "Wartości niematerialne i prawne"; poz.elementy = new string[] { "A,I,1", "A,I,2", "A,I,3", "A,I,4" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // The first child of A,I. Its key adds the digit segment "1" to "A,I",
                            // and the next three rows follow in the same order as A,I's list.
                            poz = new poz_bil(); poz.kolumna = "A,I,1"; poz.opis = "Koszty zakończonych prac rozwojowych"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,I,2"; poz.opis = "Wartość firmy"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,I,3"; poz.opis = "Inne wartości niematerialne i prawne"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,I,4"; poz.opis = "Zaliczki na wartości niematerialne i prawne"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // A,II lists three children. The first, A,II,1, has five children of
                            // its own, so 6 rows come before A,II,2.
                            poz = new poz_bil(); poz.kolumna = "A,II"; poz.opis = "Rzeczowe aktywa trwałe"; poz.elementy = new string[] { "A,II,1", "A,II,2", "A,II,3" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // The fourth-level segments here are letters A to E. Keys are compared
                            // as whole text, so "A,II,1,A" never clashes with the top-level key
                            // "A".
                            poz = new poz_bil(); poz.kolumna = "A,II,1"; poz.opis = "Środki trwałe"; poz.elementy = new string[] { "A,II,1,A", "A,II,1,B", "A,II,1,C", "A,II,1,D", "A,II,1,E" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // A leaf at depth 3: the key has three commas and an empty elementy
                            // array.
                            poz = new poz_bil(); poz.kolumna = "A,II,1,A"; poz.opis = "grunty (w tym prawo użytkowania wieczystego gruntu)"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,II,1,B"; poz.opis = "budynki, lokale, prawa do lokali i obiekty inżynierii lądowej i wodnej"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,II,1,C"; poz.opis = "urządzenia techniczne i maszyny"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,II,1,D"; poz.opis = "środki transportu"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,II,1,E"; poz.opis = "inne środki trwałe"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // A,II,2 and A,II,3 are leaves. They come after all of A,II,1's
                            // descendants, as the depth-first order requires.
                            poz = new poz_bil(); poz.kolumna = "A,II,2"; poz.opis = "Środki trwałe w budowie"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,II,3"; poz.opis = "Zaliczki na środki trwałe w budowie"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // A,III lists three leaves. Its descriptions name kinds of
                            // counterparty, and the same three appear again under receivables and
                            // investments below.
                            poz = new poz_bil(); poz.kolumna = "A,III"; poz.opis = "Należności długoterminowe"; poz.elementy = new string[] { "A,III,1", "A,III,2", "A,III,3" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,III,1"; poz.opis = "Od jednostek powiązanych"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,III,2"; poz.opis = "Od pozostałych jednostek, w których jednostka posiada zaangażowanie w kapitale"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,III,3"; poz.opis = "Od pozostałych jednostek"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // A,IV lists four children. Only A,IV,3 opens a further subtree, and
                            // it holds 15 rows: A,IV,3 itself, three groups and twelve leaves.
                            poz = new poz_bil(); poz.kolumna = "A,IV"; poz.opis = "Inwestycje długoterminowe"; poz.elementy = new string[] { "A,IV,1", "A,IV,2", "A,IV,3", "A,IV,4" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // A,IV,1 is a leaf at depth 2.
                            poz = new poz_bil(); poz.kolumna = "A,IV,1"; poz.opis = "Nieruchomości"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // The text on this line is the same as A,I's. Descriptions repeat
                            // within a layout, so a line is identified by its key and never by
                            // opis.
                            poz = new poz_bil(); poz.kolumna = "A,IV,2"; poz.opis = "Wartości niematerialne i prawne"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // A,IV,3 splits into three groups, A, B and C, each with four leaves.
                            // The rows of group A all come before group B, and so on.
                            poz = new poz_bil(); poz.kolumna = "A,IV,3"; poz.opis = "Długoterminowe aktywa finansowe"; poz.elementy = new string[] { "A,IV,3,A", "A,IV,3,B", "A,IV,3,C" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // Tracing the path: A, then A,IV, then A,IV,3, then A,IV,3,A, then
                            // A,IV,3,A,1. That is four levels below the root, and four commas in
                            // the leaf's key.
                            poz = new poz_bil(); poz.kolumna = "A,IV,3,A"; poz.opis = "w jednostkach powiązanych"; poz.elementy = new string[] { "A,IV,3,A,1", "A,IV,3,A,2", "A,IV,3,A,3", "A,IV,3,A,4" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // This description appears under all three groups. The group segment,
                            // A, B or C, is what tells the leaves apart.
                            poz = new poz_bil(); poz.kolumna = "A,IV,3,A,1"; poz.opis = "- udziały lub akcje"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,IV,3,A,2"; poz.opis = "- inne papiery wartościowe"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,IV,3,A,3"; poz.opis = "- udzielone pożyczki"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,IV,3,A,4"; poz.opis = "- inne długoterminowe aktywa finansowe"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // The second group has the same four-leaf shape as the first. Only the
                            // fourth segment of each key changes.
                            poz = new poz_bil(); poz.kolumna = "A,IV,3,B"; poz.opis = "w pozostałych jednostkach, w których jednostka posiada zaangażowanie w kapitale"; poz.elementy = new string[] { "A,IV,3,B,1", "A,IV,3,B,2", "A,IV,3,B,3", "A,IV,3,B,4" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,IV,3,B,1"; poz.opis = "- udziały lub akcje"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,IV,3,B,2"; poz.opis = "- inne papiery wartościowe"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,IV,3,B,3"; poz.opis = "- udzielone pożyczki"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,IV,3,B,4"; poz.opis = "- inne długoterminowe aktywa finansowe"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // The third and last group. Its four leaves close the A,IV,3 subtree,
                            // and A,IV,4 follows as a sibling.
                            poz = new poz_bil(); poz.kolumna = "A,IV,3,C"; poz.opis = "w pozostałych jednostkach"; poz.elementy = new string[] { "A,IV,3,C,1", "A,IV,3,C,2", "A,IV,3,C,3", "A,IV,3,C,4" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,IV,3,C,1"; poz.opis = "- udziały lub akcje"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,IV,3,C,2"; poz.opis = "- inne papiery wartościowe"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,IV,3,C,3"; poz.opis = "- udzielone pożyczki"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,IV,3,C,4"; poz.opis = "- inne długoterminowe aktywa finansowe"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // A,IV,4 is the last of A,IV's four keys and a leaf.
                            poz = new poz_bil(); poz.kolumna = "A,IV,4"; poz.opis = "Inne inwestycje długoterminowe"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // A,V lists two leaves. They are the last rows of the A subtree before
                            // B begins.
                            poz = new poz_bil(); poz.kolumna = "A,V"; poz.opis = "Długoterminowe rozliczenia międzyokresowe"; poz.elementy = new string[] { "A,V,1", "A,V,2" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // A leaf under A,V. After A,V,2, the next row is top-level B.
                            poz = new poz_bil(); poz.kolumna = "A,V,1"; poz.opis = "Aktywa z tytułu odroczonego podatku dochodowego"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,V,2"; poz.opis = "Inne rozliczenia międzyokresowe"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // B lists the same four groups as in "MA", but with a deeper breakdown
                            // below.
                            poz = new poz_bil(); poz.kolumna = "B"; poz.opis = "Aktywa obrotowe"; poz.elementy = new string[] { "B,I", "B,II", "B,III", "B,IV" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,I"; poz.opis = "Zapasy"; poz.elementy = new string[] { "B,I,1", "B,I,2", "B,I,3", "B,I,4", "B,I,5" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,I,1"; poz.opis = "Materiały"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,I,2"; poz.opis = "Półprodukty i  produkty w toku"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,I,3"; poz.opis = "Produkty gotowe"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,I,4"; poz.opis = "Towary"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,I,5"; poz.opis = "Zaliczki na dostawy i usługi"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // B,II lists three counterparty groups. The first two each split into
                            // a trade part with two maturity leaves and an "inne" leaf. The third
                            // has four children.
                            poz = new poz_bil(); poz.kolumna = "B,II"; poz.opis = "Należności krótkoterminowe"; poz.elementy = new string[] { "B,II,1", "B,II,2", "B,II,3" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // B,II,1 is a plain parent whose first child, B,II,1,A, is itself a
                            // parent.
                            poz = new poz_bil(); poz.kolumna = "B,II,1"; poz.opis = "Należności od jednostek powiązanych"; poz.elementy = new string[] { "B,II,1,A", "B,II,1,B" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // B,II,1,A lists two maturity leaves. The description "- do 12
                            // miesięcy" recurs under several parents in this layout, each time
                            // under a different key.
                            poz = new poz_bil(); poz.kolumna = "B,II,1,A"; poz.opis = "z tytułu dostaw i usług o okresie spłaty"; poz.elementy = new string[] { "B,II,1,A,1", "B,II,1,A,2" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // A five-segment key at depth 4. Its parent is "B,II,1,A", found by
                            // dropping the last segment.
                            poz = new poz_bil(); poz.kolumna = "B,II,1,A,1"; poz.opis = "- do 12 miesięcy"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,II,1,A,2"; poz.opis = "- powyżej 12 miesięcy"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // The "inne" leaf comes after both maturity leaves of B,II,1,A,
                            // keeping the depth-first order.
                            poz = new poz_bil(); poz.kolumna = "B,II,1,B"; poz.opis = "inne"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // B,II,2 has the same shape as B,II,1. Only the third segment of each
                            // key changes.
                            poz = new poz_bil(); poz.kolumna = "B,II,2"; poz.opis = "Należności od pozostałych jednostek, w których jednostka posiada zaangażowanie w kapitale"; poz.elementy = new string[] { "B,II,2,A", "B,II,2,B" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,II,2,A"; poz.opis = "z tytułu dostaw i usług o okresie spłaty"; poz.elementy = new string[] { "B,II,2,A,1", "B,II,2,A,2" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,II,2,A,1"; poz.opis = "- do 12 miesięcy"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,II,2,A,2"; poz.opis = "- powyżej 12 miesięcy"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,II,2,B"; poz.opis = "inne"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // B,II,3 lists four children. Only the first splits further, into two
                            // maturity leaves.
                            poz = new poz_bil(); poz.kolumna = "B,II,3"; poz.opis = "Należności od pozostałych jednostek"; poz.elementy = new string[] { "B,II,3,A", "B,II,3,B", "B,II,3,C", "B,II,3,D" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,II,3,A"; poz.opis = "z tytułu dostaw i usług o okresie spłaty"; poz.elementy = new string[] { "B,II,3,A,1", "B,II,3,A,2" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,II,3,A,1"; poz.opis = "- do 12 miesięcy"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,II,3,A,2"; poz.opis = "- powyżej 12 miesięcy"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // A leaf between the trade group and "inne". The position of its key
                            // in the parent's list sets where it prints.
                            poz = new poz_bil(); poz.kolumna = "B,II,3,B"; poz.opis = "z tytułu podatków, dotacji, ceł, ubezpieczeń społecznych i zdrowotnych oraz innych tytułów publicznoprawnych"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,II,3,C"; poz.opis = "inne"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // The last of B,II,3's four children. B,III follows.
                            poz = new poz_bil(); poz.kolumna = "B,II,3,D"; poz.opis = "dochodzone na drodze sądowej"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // B,III lists two children. B,III,1 alone holds three groups and their
                            // leaves.
                            poz = new poz_bil(); poz.kolumna = "B,III"; poz.opis = "Inwestycje krótkoterminowe"; poz.elementy = new string[] { "B,III,1", "B,III,2" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // B,III,1 lists groups A, B and C. A and B each have four leaves, and
                            // C has three cash leaves.
                            poz = new poz_bil(); poz.kolumna = "B,III,1"; poz.opis = "Krótkoterminowe aktywa finansowe"; poz.elementy = new string[] { "B,III,1,A", "B,III,1,B", "B,III,1,C" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // The same four-leaf pattern as under long-term investments, here
                            // inside the short-term branch.
                            poz = new poz_bil(); poz.kolumna = "B,III,1,A"; poz.opis = "w jednostkach powiązanych"; poz.elementy = new string[] { "B,III,1,A,1", "B,III,1,A,2", "B,III,1,A,3", "B,III,1,A,4" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,1,A,1"; poz.opis = "- udziały lub akcje"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,1,A,2"; poz.opis = "- inne papiery wartościowe"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,1,A,3"; poz.opis = "- udzielone pożyczki"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,1,A,4"; poz.opis = "- inne krótkoterminowe aktywa finansowe"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // The second group. Its leaves repeat group A's descriptions under
                            // keys with segment B.
                            poz = new poz_bil(); poz.kolumna = "B,III,1,B"; poz.opis = "w pozostałych jednostkach"; poz.elementy = new string[] { "B,III,1,B,1", "B,III,1,B,2", "B,III,1,B,3", "B,III,1,B,4" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,1,B,1"; poz.opis = "- udziały lub akcje"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,1,B,2"; poz.opis = "- inne papiery wartościowe"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,1,B,3"; poz.opis = "- udzielone pożyczki"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,1,B,4"; poz.opis = "- inne krótkoterminowe aktywa finansowe"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // The cash group has three leaves. The first shares its text with the
                            // single cash leaf of the "MA" layout but has a different key.
                            poz = new poz_bil(); poz.kolumna = "B,III,1,C"; poz.opis = "środki pieniężne i inne aktywa pieniężne"; poz.elementy = new string[] { "B,III,1,C,1", "B,III,1,C,2", "B,III,1,C,3" };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,1,C,1"; poz.opis = "- środki pieniężne w kasie i na rachunkach"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,1,C,2"; poz.opis = "- inne środki pieniężne"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,1,C,3"; poz.opis = "- inne aktywa pieniężne"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // B,III,2 is the second key of B,III and a leaf. It comes after the
                            // whole B,III,1 subtree.
                            poz = new poz_bil(); poz.kolumna = "B,III,2"; poz.opis = "Inne inwestycje krótkoterminowe"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // B,IV is a leaf in the default layout, while in "MA" it also had no
                            // children.
                            poz = new poz_bil(); poz.kolumna = "B,IV"; poz.opis = "Krótkoterminowe rozliczenia międzyokresowe"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // C and D close the layout with the same keys and text as in the other
                            // two sizes.
                            poz = new poz_bil(); poz.kolumna = "C"; poz.opis = "Należne wpłaty na kapitał (fundusz) podstawowy"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "D"; poz.opis = "Udziały (akcje) własne"; poz.elementy = new string[] { };
                            wiersz = tb_A.NewRow(); wiersz["linia"] = poz; tb_A.Rows.Add(wiersz);

                            // This break ends the default layout. It is the last branch of the
                            // size switch for assets.
                            break;

                    }

                    break; // aktywa

                // The "P" statement is written to tb_P. The root line's text is "Pasywa RAZEM",
                // and the root lists only A and B at the top level. Three layouts follow, chosen
                // by size.
                case "P":
                    // The same exact-string choice as for assets. Anything other than "MI" or "MA"
                    // gets the default layout.
                    switch (size) {
                        // The "MI" layout adds 6 rows. Both top-level lines are BASE: A with one
                        // SUB child and B with two.
                        case "MI":


                            // The root has the empty key and lists two top-level keys. This is the
                            // same shape as the asset root, with a shorter list.
                            poz = new poz_bil(); poz.kolumna = ""; poz.opis = "Pasywa RAZEM"; poz.elementy = new string[] { "A", "B" };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // Here BASE sits on a top-level key, as on asset B in "MI".
                            poz = new poz_bil(); poz.kolumna = "A"; poz.opis = "Kapitał (fundusz) własny"; poz.elementy = new string[] { "A,1" }; poz.status = "BASE";
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // The only child of A. The status pair shows it is an "of which" item.
                            poz = new poz_bil(); poz.kolumna = "A,1"; poz.opis = "- kapitał (fundusz) podstawowy"; poz.elementy = new string[] { }; poz.status = "SUB";
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // B lists two SUB children, added next in the same order.
                            poz = new poz_bil(); poz.kolumna = "B"; poz.opis = "Zobowiązania i rezerwy na zobowiązania"; poz.elementy = new string[] { "B,1", "B,2" }; poz.status = "BASE";
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,1"; poz.opis = "- rezerwy na zobowiązania"; poz.elementy = new string[] { }; poz.status = "SUB";
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,2"; poz.opis = "- zobowiązania z tytułu kredytów i pożyczek"; poz.elementy = new string[] { }; poz.status = "SUB";
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);
                        
                            // This break ends the "MI" layout.
                            break;


                        // The "MA" layout adds 23 rows. A has seven Roman-numeral children; A,II
                        // and A,III are each BASE with one SUB child. B has four groups, three of
                        // them BASE.
                        case "MA":

                            // The root text and list are the same as in "MI".
                            poz = new poz_bil(); poz.kolumna = ""; poz.opis = "Pasywa RAZEM"; poz.elementy = new string[] { "A", "B" };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A"; poz.opis = "Kapitał (fundusz) własny"; poz.elementy = new string[] { "A,I", "A,II", "A,III", "A,IV", "A,V", "A,VI", "A,VII" };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,I"; poz.opis = "Kapitał (fundusz) podstawowy"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // A,II is tagged BASE even though its text has no "w tym". The status,
                            // not the wording, marks which lines have "of which" items.
                            poz = new poz_bil(); poz.kolumna = "A,II"; poz.opis = "Kapitał (fundusz) zapasowy"; poz.elementy = new string[] { "A,II,1" }; poz.status = "BASE";
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,II,1"; poz.opis = "- kapitał (fundusz) zapasowy"; poz.elementy = new string[] { }; poz.status = "SUB";
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // Another single-child BASE group. Its SUB child is added next.
                            poz = new poz_bil(); poz.kolumna = "A,III"; poz.opis = "Kapitał (fundusz) z aktualizacji wyceny"; poz.elementy = new string[] { "A,III,1" }; poz.status = "BASE";
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,III,1"; poz.opis = "- z tytułu aktualizacji wartości godziwej"; poz.elementy = new string[] { }; poz.status = "SUB";
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // A,IV to A,VII are plain leaves with status unset.
                            poz = new poz_bil(); poz.kolumna = "A,IV"; poz.opis = "Pozostałe kapitały (fundusze) rezerwowe"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // A leaf. A,VI and A,VII follow it, in the same order as A's list.
                            poz = new poz_bil(); poz.kolumna = "A,V"; poz.opis = "Zysk (strata) z lat ubiegłych"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,VI"; poz.opis = "Zysk (strata) netto"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // A,VII is the last key A lists. B follows.
                            poz = new poz_bil(); poz.kolumna = "A,VII"; poz.opis = "Odpisy z zysku netto w ciągu roku obrotowego (wielkość ujemna)"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // B lists four groups. B,I, B,II and B,III are BASE; B,IV is a leaf.
                            poz = new poz_bil(); poz.kolumna = "B"; poz.opis = "Zobowiązania i rezerwy na zobowiązania"; poz.elementy = new string[] { "B,I", "B,II", "B,III", "B,IV" };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // A single SUB child follows this BASE row.
                            poz = new poz_bil(); poz.kolumna = "B,I"; poz.opis = "Rezerwy na zobowiązania, w tym:"; poz.elementy = new string[] { "B,I,1" }; poz.status = "BASE";
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,I,1"; poz.opis = "- rezerwa na świadczenia emerytalne i podobne"; poz.elementy = new string[] { }; poz.status = "SUB";
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // The same shape as B,I: a BASE row with one SUB leaf.
                            poz = new poz_bil(); poz.kolumna = "B,II"; poz.opis = "Zobowiązania długoterminowe, w tym"; poz.elementy = new string[] { "B,II,1" }; poz.status = "BASE";
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // Here status is set before elementy, unlike the lines around it. The
                            // order makes no difference, because nothing reads these fields until
                            // the row is stored.
                            poz = new poz_bil(); poz.kolumna = "B,II,1"; poz.opis = "- z tytułu kredytów i pożyczek"; poz.status = "SUB"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // B,III lists three children. The second, B,III,B, is SUB and also has
                            // two SUB leaves of its own.
                            poz = new poz_bil(); poz.kolumna = "B,III"; poz.opis = "Zobowiązania krótkoterminowe, w tym:"; poz.elementy = new string[] { "B,III,A", "B,III,B", "B,III,C" }; poz.status = "BASE";
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,A"; poz.opis = "- z tytułu kredytów i pożyczek"; poz.elementy = new string[] { }; poz.status = "SUB";
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // A SUB row with a non-empty elementy list, like asset line B,II,A in
                            // "MA".
                            poz = new poz_bil(); poz.kolumna = "B,III,B"; poz.opis = "- z tytułu dostaw i usług, w tym:"; poz.elementy = new string[] { "B,III,B,1", "B,III,B,2" }; poz.status = "SUB";
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,B,1"; poz.opis = "- do 12 miesięcy"; poz.elementy = new string[] { }; poz.status = "SUB";
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,B,2"; poz.opis = "- powyżej 12 miesięcy"; poz.elementy = new string[] { }; poz.status = "SUB";
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,C"; poz.opis = "fundusze specjalne"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // B,IV is a leaf and the last key B lists.
                            poz = new poz_bil(); poz.kolumna = "B,IV"; poz.opis = "Rozliczenia międzyokresowe"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // This break ends the "MA" layout.
                            break;

                        // The default layout adds 60 rows. Under A, the "of which" lines use
                        // BASE/SUB. Under B, the whole breakdown is plain parent and child with
                        // status unset.
                        default:

                            // The same root as the other two liability layouts.
                            poz = new poz_bil(); poz.kolumna = ""; poz.opis = "Pasywa RAZEM"; poz.elementy = new string[] { "A", "B" };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // The same seven children of A as in "MA". Some of them gain more SUB
                            // items below.
                            poz = new poz_bil(); poz.kolumna = "A"; poz.opis = "Kapitał (fundusz) własny"; poz.elementy = new string[] { "A,I", "A,II", "A,III", "A,IV", "A,V", "A,VI", "A,VII" };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,I"; poz.opis = "Kapitał (fundusz) podstawowy"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // A,II is BASE with one SUB child. Its child's text starts with an en
                            // dash, while the "MA" text starts with a hyphen. Code that compares
                            // descriptions would treat these as different strings.
                            poz = new poz_bil(); poz.kolumna = "A,II"; poz.opis = "Kapitał (fundusz) zapasowy, w tym"; poz.elementy = new string[] { "A,II,1" }; poz.status = "BASE";
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // The single "of which" item under A,II.
                            poz = new poz_bil(); poz.kolumna = "A,II,1"; poz.opis = "– nadwyżka wartości sprzedaży (wartości emisyjnej) nad wartością nominalną udziałów (akcji)"; poz.elementy = new string[] { }; poz.status = "SUB";
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,III"; poz.opis = "Kapitał (fundusz) z aktualizacji wyceny"; poz.elementy = new string[] { "A,III,1" }; poz.status = "BASE";
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,III,1"; poz.opis = "– z tytułu aktualizacji wartości godziwej"; poz.elementy = new string[] { }; poz.status = "SUB";
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // A,IV is BASE with two SUB children, while in "MA" it was a plain
                            // leaf.
                            poz = new poz_bil(); poz.kolumna = "A,IV"; poz.opis = "Pozostałe kapitały (fundusze) rezerwowe, w tym"; poz.elementy = new string[] { "A,IV,1", "A,IV,2" }; poz.status = "BASE";
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,IV,1"; poz.opis = "– tworzone zgodnie z umową (statutem) spółki"; poz.elementy = new string[] { }; poz.status = "SUB";
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,IV,2"; poz.opis = "– na udziały (akcje) własne"; poz.elementy = new string[] { }; poz.status = "SUB";
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // A,V to A,VII are leaves, as in "MA".
                            poz = new poz_bil(); poz.kolumna = "A,V"; poz.opis = "Zysk (strata) z lat ubiegłych"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,VI"; poz.opis = "Zysk (strata) netto"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "A,VII"; poz.opis = "Odpisy z zysku netto w ciągu roku obrotowego (wielkość ujemna)"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // B lists four groups. None of them is tagged in this layout, and each
                            // breaks down through plain nesting.
                            poz = new poz_bil(); poz.kolumna = "B"; poz.opis = "Zobowiązania i rezerwy na zobowiązania"; poz.elementy = new string[] { "B,I", "B,II", "B,III", "B,IV" };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,I"; poz.opis = "Rezerwy na zobowiązania"; poz.elementy = new string[] { "B,I,1", "B,I,2", "B,I,3" };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,I,1"; poz.opis = "Rezerwa z tytułu odroczonego podatku dochodowego"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // B,I,2 is a plain parent. Its two leaves follow before B,I,3.
                            poz = new poz_bil(); poz.kolumna = "B,I,2"; poz.opis = "Rezerwa na świadczenia emerytalne i podobne"; poz.elementy = new string[] { "B,I,2,1", "B,I,2,2" };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,I,2,1"; poz.opis = "Długoterminowa"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,I,2,2"; poz.opis = "Krótkoterminowa"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // B,I,3 has the same two-leaf split as B,I,2.
                            poz = new poz_bil(); poz.kolumna = "B,I,3"; poz.opis = "Pozostałe rezerwy"; poz.elementy = new string[] { "B,I,3,1", "B,I,3,2" };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,I,3,1"; poz.opis = "- długoterminowe"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,I,3,2"; poz.opis = "- krótkoterminowe"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // B,II lists three counterparty groups. Only the third breaks down
                            // further.
                            poz = new poz_bil(); poz.kolumna = "B,II"; poz.opis = "Zobowiązania długoterminowe"; poz.elementy = new string[] { "B,II,1", "B,II,2", "B,II,3" };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,II,1"; poz.opis = "Wobec jednostek powiązanych"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,II,2"; poz.opis = "Wobec pozostałych jednostek, w których jednostka posiada zaangażowanie w kapitale"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // The list is written without spaces after the commas. Spacing inside
                            // the initializer has no effect on the string values.
                            poz = new poz_bil(); poz.kolumna = "B,II,3"; poz.opis = "Wobec pozostałych jednostek"; poz.elementy = new string[]{"B,II,3,A","B,II,3,B","B,II,3,C","B,II,3,D","B,II,3,E"};
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,II,3,A"; poz.opis = "kredyty i pożyczki"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,II,3,B"; poz.opis = "z tytułu emisji dłużnych papierów wartościowych"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,II,3,C"; poz.opis = "inne zobowiązania finansowe"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,II,3,D"; poz.opis = "zobowiązania wekslowe"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,II,3,E"; poz.opis = "inne"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // B,III lists four children. B,III,1 and B,III,2 have small subtrees,
                            // and B,III,3 is the largest.
                            poz = new poz_bil(); poz.kolumna = "B,III"; poz.opis = "Zobowiązania krótkoterminowe"; poz.elementy = new string[] { "B,III,1", "B,III,2", "B,III,3", "B,III,4" };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // B,III,1 splits into a trade part with two maturity leaves and an
                            // "inne" leaf.
                            poz = new poz_bil(); poz.kolumna = "B,III,1"; poz.opis = "Zobowiązania wobec jednostek powiązanych"; poz.elementy = new string[] { "B,III,1,A", "B,III,1,B" };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // The trade part lists two maturity leaves. They are added before
                            // B,III,1,B.
                            poz = new poz_bil(); poz.kolumna = "B,III,1,A"; poz.opis = "z tytułu dostaw i usług o okresie wymagalności"; poz.elementy = new string[] { "B,III,1,A,1", "B,III,1,A,2" };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,1,A,1"; poz.opis = "- do 12 miesięcy"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,1,A,2"; poz.opis = "- powyżej 12 miesięcy"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,1,B"; poz.opis = "inne"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // B,III,2 has the same shape as B,III,1, with segment 2 in place of 1.
                            poz = new poz_bil(); poz.kolumna = "B,III,2"; poz.opis = "Zobowiązania wobec jednostek, w których jednostka posiada zaangażowanie w kapitale"; poz.elementy = new string[] { "B,III,2,A", "B,III,2,B" };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,2,A"; poz.opis = "z tytułu dostaw i usług, o okresie wymagalności:"; poz.elementy = new string[] { "B,III,2,A,1", "B,III,2,A,2" };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,2,A,1"; poz.opis = "- do 12 miesięcy"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,2,A,2"; poz.opis = "- powyżej 12 miesięcy"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,2,B"; poz.opis = "inne"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // B,III,3 lists nine keys, A to I. D has two maturity leaves, so 11
                            // rows follow before B,III,4.
                            poz = new poz_bil(); poz.kolumna = "B,III,3"; poz.opis = "Zobowiązania wobec jednostek pzostałych"; poz.elementy = new string[]{ "B,III,3,A","B,III,3,B", "B,III,3,C","B,III,3,D", "B,III,3,E", "B,III,3,F","B,III,3,G", "B,III,3,H", "B,III,3,I" };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,3,A"; poz.opis = "kredyty i pożyczki"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,3,B"; poz.opis = "z tytułu emisji dłużnych papierów wartościowych"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,3,C"; poz.opis = "inne zobowiązania finansowe"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // The only child of B,III,3 that has children. The list of two keys
                            // points to the two rows right after.
                            poz = new poz_bil(); poz.kolumna = "B,III,3,D"; poz.opis = "z tytułu dostaw i usług o okresie wymagalności"; poz.elementy = new string[] { "B,III,3,D,1", "B,III,3,D,2" };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,3,D,1"; poz.opis = "- do 12 miesięcy"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,3,D,2"; poz.opis = "- powyżej 12 miesięcy"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,3,E"; poz.opis = "zaliczki otrzymane na dostawy i usługi"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,3,F"; poz.opis = "zobowiązania wekslowe"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,3,G"; poz.opis = "z tytułu podatków, dotacji, ceł, ubezpieczeń społecznych i zdrowotnych oraz innych tytułów publicznoprawnych"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,3,H"; poz.opis = "z tytułu wynagrodzeń"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,3,I"; poz.opis = "inne"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III,4"; poz.opis = "Fundusze specjalne"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // B,IV has two children. The second, B,IV,2, has two leaves, which are
                            // the last rows of the layout.
                            poz = new poz_bil(); poz.kolumna = "B,IV"; poz.opis = "Rozliczenia międzyokresowe"; poz.elementy = new string[] { "B,IV,1","B,IV,2" };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,IV,1"; poz.opis = "Ujemna wartość firmy"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            // B,IV,2 splits into long-term and short-term leaves.
                            poz = new poz_bil(); poz.kolumna = "B,IV,2"; poz.opis = "Inne rozliczenia międzyokresowe"; poz.elementy = new string[] { "B,IV,2,1", "B,IV,2,2" };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,IV,2,1"; poz.opis = "długoterminowe"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,IV,2,2"; poz.opis = "krótkoterminowe"; poz.elementy = new string[] { };
                            wiersz = tb_P.NewRow(); wiersz["linia"] = poz; tb_P.Rows.Add(wiersz);
                           
                            // This break ends the default liability layout.
                            break;

                    }

                    break; // pasywa

                // The "R" statement is written to tb_RZ. "MI" has one fixed layout. "MA" and the
                // default size each have two variants, chosen by rbzs_K.Checked at the time of the
                // call. This is the only case that reads that control or to_24.
                case "R":

                    // The same exact-string choice of size as for the balance sheet tables.
                    switch (size) {
                        // The "MI" layout adds 17 rows under seven top-level keys, A to G. Two of
                        // its top-level lines carry a formula string in status.
                        case "MI":

                            // The root lists keys A to G. Its text names the layout but does not
                            // affect any key.
                            poz = new poz_bil(); poz.kolumna = ""; poz.opis = "Rachunek zysków i strat jednostki mikro"; poz.elementy = new string[] { "A", "B", "C", "D", "E", "F", "G" };
                            wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                            // A is BASE with one SUB child, the "of which" change-in-products
                            // line.
                            poz = new poz_bil(); poz.kolumna = "A"; poz.opis = "Przychody podstawowej działalności operacyjnej i zrównane z nimi, w tym:"; poz.elementy = new string[] { "A,1" }; poz.status = "BASE";
                            wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                            // The SUB child's text says it can be positive or negative. Its sign
                            // is a property of the amount, and nothing here constrains it.
                            poz = new poz_bil(); poz.kolumna = "A,1"; poz.opis = "- zmiana stanu produktów (zwiększenie - wartość dodatnia, zmniejszenie - wartość ujemna)"; poz.elementy = new string[] { }; poz.status = "SUB";
                            wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                            // B lists four leaves with status unset, so B is a plain parent.
                            poz = new poz_bil(); poz.kolumna = "B"; poz.opis = "Koszty podstawowej działalności operacyjnej"; poz.elementy = new string[] { "B,I", "B,II", "B,III", "B,IV" };
                            wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,I"; poz.opis = "Amortyzacja"; poz.elementy = new string[] { };
                            wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,II"; poz.opis = "Zużycie materiałów i energii"; poz.elementy = new string[] { };
                            wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,III"; poz.opis = "Wynagrodzenia, ubezpieczenia społeczne i inne świadczenia"; poz.elementy = new string[] { };
                            wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "B,IV"; poz.opis = "Pozostałe koszty"; poz.elementy = new string[] { };
                            wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                            // C and D each follow the BASE and single-SUB pattern of A.
                            poz = new poz_bil(); poz.kolumna = "C"; poz.opis = "Pozostałe przychody i zyski, w tym:"; poz.elementy = new string[] { "C,1" }; poz.status = "BASE";
                            wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "C,1"; poz.opis = "- aktualizacja wartości aktywów"; poz.elementy = new string[] { }; poz.status = "SUB";
                            wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "D"; poz.opis = "Pozostałe koszty i straty, w tym:"; poz.elementy = new string[] { "D,1" }; poz.status = "BASE";
                            wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "D,1"; poz.opis = "- aktualizacja wartości aktywów"; poz.elementy = new string[] { }; poz.status = "SUB";
                            wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                            // E is a plain leaf. It is the last input to the formulas on F and G.
                            poz = new poz_bil(); poz.kolumna = "E"; poz.opis = "Podatek dochodowy"; poz.elementy = new string[] { };
                            wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                            // F's status holds an expression over top-level keys, the same one its
                            // text prints. Status therefore takes three kinds of value: unset,
                            // BASE/SUB, or a formula. Taking A=100, B=60, C=10, D=5 and E=8, the
                            // expression gives 100-60+10-5-8 = 37.
                            poz = new poz_bil(); poz.kolumna = "F"; poz.opis = "Zysk/strata netto (A-B+C-D-E) (dla jednostek mikro, o których mowa w art. 3 ust. 1a pkt 1, 3 i 4 oraz ust. 1b ustawy)"; poz.elementy = new string[] { }; poz.status = "A-B+C-D-E";
                            wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                            // G carries the same formula as F and also lists two SUB children. A
                            // formula row can have children, and here its status is the formula
                            // rather than BASE.
                            poz = new poz_bil(); poz.kolumna = "G"; poz.opis = "Wynik finansowy netto ogółem (A-B+C-D-E), w tym: (dla jednostek mikro, o których mowa w art. 3 ust. 1a pkt 2 ustawy)."; poz.elementy = new string[] { "G,I", "G,II" }; poz.status = "A-B+C-D-E";
                            wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "G,I"; poz.opis = "Nadwyżka przychodów nad kosztami (wartość dodatnia)"; poz.elementy = new string[] { }; poz.status = "SUB";
                            wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                            poz = new poz_bil(); poz.kolumna = "G,II"; poz.opis = "Nadwyżka kosztów nad przychodami (wartość ujemna)"; poz.elementy = new string[] { }; poz.status = "SUB";
                            wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                            // This break ends the "MI" layout.
                            break;

                        // The "MA" layout branches on rbzs_K.Checked, read once when the call
                        // runs. Rows already added do not change if the check box changes later; a
                        // different variant needs another call on a cleared table.
                        case "MA":

                            // Checked gives 27 rows with keys A to L at the top level; unchecked
                            // gives 37 rows with keys A to J. The same letter means different
                            // lines in the two variants. "G", for example, is other operating
                            // costs when checked and finance costs when unchecked, so a key only
                            // has meaning together with the variant.
                            if (rbzs_K.Checked) {

                                // The root lists twelve top-level keys, A to L. Its text names the
                                // variant, which is the only place in the table that records which
                                // branch ran.
                                poz = new poz_bil(); poz.kolumna = ""; poz.opis = "Rachunek zysków i strat (wariant kalkulacyjny)"; poz.elementy = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L" };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // The text is set first and replaced when to_24 is true. Key,
                                // elementy and status are the same either way, so only the wording
                                // depends on the flag.
                                poz = new poz_bil(); poz.kolumna = "A"; poz.opis = "Przychody netto ze sprzedaży produktów, towarów i materiałów"; if (to_24) { poz.opis = "Przychody netto ze sprzedaży produktów i towarów"; } poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // B, C and D are plain leaves. They are the three amounts
                                // subtracted in E's formula.
                                poz = new poz_bil(); poz.kolumna = "B"; poz.opis = "Koszty sprzedanych produktów, towarów i materiałów"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "C"; poz.opis = "Koszty sprzedaży"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "D"; poz.opis = "Koszty ogólnego zarządu"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // E subtracts B, C and D from A. With A=500, B=300, C=50 and D=40,
                                // that gives 110.
                                poz = new poz_bil(); poz.kolumna = "E"; poz.opis = "Zysk (strata) ze sprzedaży (A - B - C - D)"; poz.elementy = new string[] { }; poz.status = "A-B-C-D";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // F and G each hold one "of which" SUB line. They enter J's
                                // formula as a whole.
                                poz = new poz_bil(); poz.kolumna = "F"; poz.opis = "Pozostałe przychody operacyjne, w tym:"; poz.elementy = new string[] { "F,1" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "F,1"; poz.opis = "– aktualizacja wartości aktywów niefinansowych"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "G"; poz.opis = "Pozostałe koszty operacyjne, w tym:"; poz.elementy = new string[] { "G,1" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "G,1"; poz.opis = "– aktualizacja wartości aktywów niefinansowych"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // H has status unset and four children. Three of them are BASE
                                // with one SUB each. An "of which" pair can sit under a plain
                                // parent, because status is set row by row.
                                poz = new poz_bil(); poz.kolumna = "H"; poz.opis = "Przychody finansowe, w tym:"; poz.elementy = new string[] { "H,I", "H,II", "H,III", "H,IV" };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // A BASE row at depth 1. Its SUB child is added next.
                                poz = new poz_bil(); poz.kolumna = "H,I"; poz.opis = "Dywidendy i udziały w zyskach od jednostek, w których jednostka posiada zaangażowanie w kapitale, w tym:"; poz.elementy = new string[] { "H,I,1" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "H,I,1"; poz.opis = "– od jednostek powiązanych, w których jednostka posiada zaangażowanie w kapitale"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "H,II"; poz.opis = "Odsetki, w tym:"; poz.elementy = new string[] { "H,II,1" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "H,II,1"; poz.opis = "– od jednostek powiązanych"; poz.status = "SUB"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "H,III"; poz.opis = "Zysk z tytułu rozchodu aktywów finansowych, w tym:"; poz.elementy = new string[] { "H,III,1" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "H,III,1"; poz.opis = "– od jednostek powiązanych"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // H,IV is a leaf and the last key H lists.
                                poz = new poz_bil(); poz.kolumna = "H,IV"; poz.opis = "Aktualizacja wartości aktywów finansowych"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "I"; poz.opis = "Koszty finansowe, w tym:"; poz.elementy = new string[] { "I,I", "I,II", "I,III" };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "I,I"; poz.opis = "Odsetki, w tym:"; poz.elementy = new string[] { "I,I,1" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "I,I,1"; poz.opis = "– dla jednostek powiązanych"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "I,II"; poz.opis = "Strata z tytułu rozchodu aktywów finansowych, w tym:"; poz.elementy = new string[] { "I,II,1" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "I,II,1"; poz.opis = "– w jednostkach powiązanych"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "I,III"; poz.opis = "Aktualizacja wartości aktywów finansowych"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // J's formula uses E, which is itself a formula row, so the
                                // formulas chain. E comes earlier in the table than J. With E=110,
                                // F=20, G=15, H=30 and I=25, J is 110+20-15+30-25 = 120.
                                poz = new poz_bil(); poz.kolumna = "J"; poz.opis = "Zysk (strata) brutto (E + F - G + H - I)"; poz.elementy = new string[] { }; poz.status = "E+F-G+H-I";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // K is a leaf that enters L's formula.
                                poz = new poz_bil(); poz.kolumna = "K"; poz.opis = "Podatek dochodowy"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // L ends the chain from E through J. With J=120 and K=23, L is 97.
                                poz = new poz_bil(); poz.kolumna = "L"; poz.opis = "Zysk (strata) netto (J - K)"; poz.elementy = new string[] { }; poz.status = "J-K";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                            } else {

                                // The unchecked variant lists ten top-level keys, A to J.
                                poz = new poz_bil(); poz.kolumna = ""; poz.opis = "Rachunek zysków i strat (wariant porównawczy)"; poz.elementy = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J" };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // A lists four plain leaves. None of them is tagged, unlike the
                                // "of which" lines elsewhere in this variant.
                                poz = new poz_bil(); poz.kolumna = "A"; poz.opis = "Przychody netto ze sprzedaży i zrównane z nimi"; poz.elementy = new string[] { "A,I", "A,II", "A,III", "A,IV" };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // Only A,I's text depends on to_24 here. A,IV keeps its text in
                                // both cases.
                                poz = new poz_bil(); poz.kolumna = "A,I"; poz.opis = "Przychody netto ze sprzedaży"; if (to_24) { poz.opis = "Przychody netto ze sprzedaży produktów"; } poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // A leaf whose text says its amount may be positive or negative.
                                poz = new poz_bil(); poz.kolumna = "A,II"; poz.opis = "Zmiana stanu produktów (zwiększenie – wartość dodatnia, zmniejszenie – wartość ujemna)"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "A,III"; poz.opis = "Koszt wytworzenia produktów na własne potrzeby jednostki"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // A,IV is the last key A lists. B follows.
                                poz = new poz_bil(); poz.kolumna = "A,IV"; poz.opis = "Przychody netto ze sprzedaży towarów"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // B lists six children. B,V and B,VI are BASE with one SUB child
                                // each; the other four are leaves.
                                poz = new poz_bil(); poz.kolumna = "B"; poz.opis = "Koszty działalności operacyjnej"; poz.elementy = new string[] { "B,I", "B,II", "B,III", "B,IV", "B,V", "B,VI" };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "B,I"; poz.opis = "Amortyzacja"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "B,II"; poz.opis = "Zużycie materiałów i energii"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "B,III"; poz.opis = "Usługi obce"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "B,IV"; poz.opis = "Wynagrodzenia"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // One of the two BASE groups under B. Its SUB child follows it.
                                poz = new poz_bil(); poz.kolumna = "B,V"; poz.opis = "Ubezpieczenia społeczne i inne świadczenia, w tym:"; poz.elementy = new string[] { "B,V,1" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "B,V,1"; poz.opis = "– emerytalne"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "B,VI"; poz.opis = "Pozostałe koszty, w tym:"; poz.elementy = new string[] { "B,VI,1" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "B,VI,1"; poz.opis = "– wartość sprzedanych towarów i materiałów"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // C subtracts B from A. With A=800 and B=650, C is 150.
                                poz = new poz_bil(); poz.kolumna = "C"; poz.opis = "Zysk (strata) ze sprzedaży (A - B)"; poz.elementy = new string[] { }; poz.status = "A-B";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // D and E each hold one "of which" line. They enter H's formula as
                                // a whole.
                                poz = new poz_bil(); poz.kolumna = "D"; poz.opis = "Pozostałe przychody operacyjne, w tym:"; poz.elementy = new string[] { "D,1" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "D,1"; poz.opis = "– aktualizacja wartości aktywów niefinansowych"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "E"; poz.opis = "Pozostałe koszty operacyjne, w tym:"; poz.elementy = new string[] { "E,1" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "E,1"; poz.opis = " aktualizacja wartości aktywów niefinansowych"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // F has the same shape as H in the checked variant: four children,
                                // three of them BASE with one SUB each.
                                poz = new poz_bil(); poz.kolumna = "F"; poz.opis = "Przychody finansowe, w tym:"; poz.elementy = new string[] { "F,I", "F,II", "F,III", "F,IV" };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "F,I"; poz.opis = "Dywidendy i udziały w zyskach od jednostek, w których jednostka posiada zaangażowanie w kapitale, w tym:"; poz.elementy = new string[] { "F,I,1" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "F,I,1"; poz.opis = "– od jednostek powiązanych, w których jednostka posiada zaangażowanie w kapitale"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "F,II"; poz.opis = "Odsetki, w tym:"; poz.elementy = new string[] { "F,II,1" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "F,II,1"; poz.opis = "– od jednostek powiązanych"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "F,III"; poz.opis = "Zysk z tytułu rozchodu aktywów finansowych, w tym:"; poz.elementy = new string[] { "F,III,1" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "F,III,1"; poz.opis = "– w jednostkach powiązanych"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "F,IV"; poz.opis = "Aktualizacja wartości aktywów finansowych"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // Its children are finance-cost lines, and H subtracts G as a
                                // cost.
                                poz = new poz_bil(); poz.kolumna = "G"; poz.opis = "Koszty finansowe, w tym:"; poz.elementy = new string[] { "G,I", "G,II", "G,III" };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // A BASE row under G. Its SUB child follows.
                                poz = new poz_bil(); poz.kolumna = "G,I"; poz.opis = "Odsetki, w tym:"; poz.elementy = new string[] { "G,I,1" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "G,I,1"; poz.opis = "– dla jednostek powiązanych"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "G,II"; poz.opis = "Strata z tytułu rozchodu aktywów finansowych, w tym:"; poz.elementy = new string[] { "G,II,1" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "G,II,1"; poz.opis = "– w jednostkach powiązanych"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "G,III"; poz.opis = "Aktualizacja wartości aktywów finansowych"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // H's formula starts from C, another formula row. With C=150,
                                // D=10, E=5, F=20 and G=30, H is 150+10-5+20-30 = 145.
                                poz = new poz_bil(); poz.kolumna = "H"; poz.opis = "Zysk (strata) brutto (C + D - E + F - G)"; poz.elementy = new string[] { }; poz.status = "C+D-E+F-G";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "I"; poz.opis = "Podatek dochodowy"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // J ends the chain from C through H. With H=145 and I=29, J is
                                // 116.
                                poz = new poz_bil(); poz.kolumna = "J"; poz.opis = "Zysk (strata) netto (H - I)"; poz.elementy = new string[] { }; poz.status = "H-I";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);
                            }

                            // This break ends the "MA" layout. Only one of the two variants has
                            // added rows by this point.
                            break;

                        // The default size also branches on rbzs_K.Checked. Checked gives 46 rows
                        // under fifteen top-level keys, A to O; unchecked gives 52 rows under
                        // twelve, A to L.
                        default:

                            // The same control state decides the variant as in "MA", read once
                            // during the call.
                            if (rbzs_K.Checked) {

                                // The root lists fifteen keys, A to O.
                                poz = new poz_bil(); poz.kolumna = ""; poz.opis = "Rachunek zysków i strat (wariant kalkulacyjny)"; poz.elementy = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O" };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // A's list starts with "A,J", in the same order as the rows below.
                                // The segment J here is a sub-key, unrelated to top-level J,
                                // because keys are compared as whole paths. The to_24 override
                                // changes only the text.
                                poz = new poz_bil(); poz.kolumna = "A"; poz.opis = "Przychody netto ze sprzedaży produktów, towarów i materiałów, w tym:"; if (to_24) { poz.opis = "Przychody netto ze sprzedaży produktów i towarów, w tym:"; } poz.elementy = new string[] { "A,J", "A,I", "A,II" };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "A,J"; poz.opis = "– od jednostek powiązanych"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "A,I"; poz.opis = "Przychody netto ze sprzedaży produktów"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // A,II's text has its own to_24 variant, replaced after the
                                // default wording.
                                poz = new poz_bil(); poz.kolumna = "A,II"; poz.opis = "Przychody netto ze sprzedaży towarów i materiałów"; if (to_24) { poz.opis = "Przychody netto ze sprzedaży towarów"; } poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // B mirrors A. B,J is first and SUB, then two plain leaves, and
                                // the to_24 flag selects the wording.
                                poz = new poz_bil(); poz.kolumna = "B"; poz.opis = "Koszty sprzedanych produktów, towarów i materiałów, w tym:"; if (to_24) { poz.opis = "Koszty sprzedanych produktów i towarów, w tym:"; } poz.elementy = new string[] { "B,J", "B,I", "B,II" };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // The SUB "of which" child of B.
                                poz = new poz_bil(); poz.kolumna = "B,J"; poz.opis = "– jednostkom powiązanym"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "B,I"; poz.opis = "Koszt wytworzenia sprzedanych produktów"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "B,II"; poz.opis = "Wartość sprzedanych towarów i materiałów"; if (to_24) { poz.opis = "Wartość sprzedanych towarów"; } poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // C is the first formula in this variant, A minus B.
                                poz = new poz_bil(); poz.kolumna = "C"; poz.opis = "Zysk (strata) brutto ze sprzedaży (A–B)"; poz.elementy = new string[] { }; poz.status = "A-B";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // D and E are leaves that are subtracted in F's formula.
                                poz = new poz_bil(); poz.kolumna = "D"; poz.opis = "Koszty sprzedaży"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "E"; poz.opis = "Koszty ogólnego zarządu"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // With C=200, D=30 and E=40, F is 200-30-40 = 130.
                                poz = new poz_bil(); poz.kolumna = "F"; poz.opis = "Zysk (strata) ze sprzedaży (C–D–E)"; poz.elementy = new string[] { }; poz.status = "C-D-E";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // G lists four plain leaves. None of them is tagged.
                                poz = new poz_bil(); poz.kolumna = "G"; poz.opis = "Pozostałe przychody operacyjne"; poz.elementy = new string[] { "G,I", "G,II", "G,III", "G,IV" };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "G,I"; poz.opis = "Zysk z tytułu rozchodu niefinansowych aktywów trwałych"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "G,II"; poz.opis = "Dotacje"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "G,III"; poz.opis = "Aktualizacja wartości aktywów niefinansowych"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "G,IV"; poz.opis = "Inne przychody operacyjne"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // H lists three plain leaves, mirroring G on the cost side.
                                poz = new poz_bil(); poz.kolumna = "H"; poz.opis = "Pozostałe koszty operacyjne"; poz.elementy = new string[] { "H,I", "H,II", "H,III" };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "H,I"; poz.opis = "Strata z tytułu rozchodu niefinansowych aktywów trwałych"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "H,II"; poz.opis = "Aktualizacja wartości aktywów niefinansowych"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "H,III"; poz.opis = "Inne koszty operacyjn"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "I"; poz.opis = "Zysk (strata) z działalności operacyjnej (F+G–H)"; poz.elementy = new string[] { }; poz.status = "F+G-H";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "J"; poz.opis = "Przychody finansowe"; poz.elementy = new string[] { "J,I", "J,II", "J,III", "J,IV", "J,V" };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "J,I"; poz.opis = "Dywidendy i udziały w zyskach, w tym:"; poz.elementy = new string[] { "J,I,A", "J,I,B" };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // A BASE row at depth 2 with a one-element list.
                                poz = new poz_bil(); poz.kolumna = "J,I,A"; poz.opis = "od jednostek powiązanych, w tym:"; poz.elementy = new string[] { "J,I,A,1" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "J,I,A,1"; poz.opis = "– w których jednostka posiada zaangażowanie w kapitale"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "J,I,B"; poz.opis = "od jednostek pozostałych, w tym:"; poz.elementy = new string[] { "J,I,B,1" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "J,I,B,1"; poz.opis = "– w których jednostka posiada zaangażowanie w kapitale"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // The child key "J,II,J" repeats J. The first J is the top-level
                                // key and the last is a sub-item, and splitting on commas gives
                                // the three segments "J", "II" and "J".
                                poz = new poz_bil(); poz.kolumna = "J,II"; poz.opis = "Odsetki, w tym:"; poz.elementy = new string[] { "J,II,J" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // A SUB leaf at depth 2. Its parent is "J,II", found by dropping
                                // the last segment.
                                poz = new poz_bil(); poz.kolumna = "J,II,J"; poz.opis = "– od jednostek powiązanych"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "J,III"; poz.opis = "Zysk z tytułu rozchodu aktywów finansowych, w tym:"; poz.elementy = new string[] { "J,III,J" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "J,III,J"; poz.opis = "– w jednostkach powiązanych"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "J,IV"; poz.opis = "Aktualizacja wartości aktywów finansowych"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "J,V"; poz.opis = "Inne"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // K lists four children. Two of them are BASE with one SUB child
                                // each.
                                poz = new poz_bil(); poz.kolumna = "K"; poz.opis = "Koszty finansowe"; poz.elementy = new string[] { "K,I", "K,II", "K,III", "K,IV" };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // A BASE row with the same shape as J,II, under K.
                                poz = new poz_bil(); poz.kolumna = "K,I"; poz.opis = "Odsetki, w tym:"; poz.elementy = new string[] { "K,I,J" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "K,I,J"; poz.opis = "– dla jednostek powiązanych"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "K,II"; poz.opis = "Strata z tytułu rozchodu aktywów finansowych, w tym:"; poz.elementy = new string[] { "K,II,J" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "K,II,J"; poz.opis = "– w jednostkach powiązanych"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "K,III"; poz.opis = "Aktualizacja wartości aktywów finansowych"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "K,IV"; poz.opis = "Inne"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // L combines the operating result with the financial lines. With
                                // I=135, J=25 and K=40, L is 120.
                                poz = new poz_bil(); poz.kolumna = "L"; poz.opis = "Zysk (strata) brutto (I+J–K)"; poz.elementy = new string[] { }; poz.status = "I+J-K";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // M and N are leaves, and both are subtracted in O's formula.
                                poz = new poz_bil(); poz.kolumna = "M"; poz.opis = "Podatek dochodowy"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // N sits between tax and net result and enters O's formula.
                                poz = new poz_bil(); poz.kolumna = "N"; poz.opis = "Pozostałe obowiązkowe zmniejszenia zysku (zwiększenia straty)"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "O"; poz.opis = "Zysk (strata) netto (L–M–N)"; poz.elementy = new string[] { }; poz.status = "L-M-N";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                            } else {

                                // The unchecked default variant lists twelve top-level keys, A to
                                // L.
                                poz = new poz_bil(); poz.kolumna = ""; poz.opis = "Rachunek zysków i strat (wariant porównawczy)"; poz.elementy = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L" };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // A lists five children. A,J is first and SUB; the others are
                                // plain leaves.
                                poz = new poz_bil(); poz.kolumna = "A"; poz.opis = "Przychody netto ze sprzedaży i zrównane z nimi, w tym:"; poz.elementy = new string[] { "A,J", "A,I", "A,II", "A,III", "A,IV" };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // A SUB "of which" line placed before the full breakdown of A.
                                poz = new poz_bil(); poz.kolumna = "A,J"; poz.opis = "– od jednostek powiązanych"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "A,I"; poz.opis = "Przychody netto ze sprzedaży produktów"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "A,II"; poz.opis = "Zmiana stanu produktów (zwiększenie – wartość dodatnia, zmniejszenie – wartość ujemna)"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "A,III"; poz.opis = "Koszt wytworzenia produktów na własne potrzeby jednostki"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // Only A,IV's text depends on to_24 among A's children.
                                poz = new poz_bil(); poz.kolumna = "A,IV"; poz.opis = "Przychody netto ze sprzedaży towarów i materiałów"; if (to_24) { poz.opis = "Przychody netto ze sprzedaży towarów"; } poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // B lists eight children. B,IV and B,VI are BASE with one SUB
                                // child each, so B's subtree holds 11 rows counting B itself.
                                poz = new poz_bil(); poz.kolumna = "B"; poz.opis = "Koszty działalności operacyjnej"; poz.elementy = new string[] { "B,I", "B,II", "B,III", "B,IV", "B,V", "B,VI", "B,VII", "B,VIII" };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "B,I"; poz.opis = "Amortyzacja"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "B,II"; poz.opis = "Zużycie materiałów i energii"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "B,III"; poz.opis = "Usługi obce"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // This list is written without spaces, which does not change the
                                // value. It names the one SUB row that follows.
                                poz = new poz_bil(); poz.kolumna = "B,IV"; poz.opis = "Podatki i opłaty, w tym"; poz.elementy = new string[]{"B,IV,1"}; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "B,IV,1"; poz.opis = "- podatek akcyzowy"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "B,V"; poz.opis = "Wynagrodzenia"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "B,VI"; poz.opis = "Ubezpieczenia społeczne i inne świadczenia, w tym:"; poz.elementy = new string[] { "B,VI,1" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "B,VI,1"; poz.opis = "– emerytalne"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "B,VII"; poz.opis = "Pozostałe koszty rodzajowe"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // The last child of B. Its text has a to_24 variant.
                                poz = new poz_bil(); poz.kolumna = "B,VIII"; poz.opis = "Wartość sprzedanych towarów i materiałów"; if (to_24) { poz.opis = "Wartość sprzedanych towarów"; } poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // C is the first formula of this variant, A minus B.
                                poz = new poz_bil(); poz.kolumna = "C"; poz.opis = "Zysk (strata) ze sprzedaży (A–B)"; poz.elementy = new string[] { }; poz.status = "A-B";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // D lists four plain leaves.
                                poz = new poz_bil(); poz.kolumna = "D"; poz.opis = "Pozostałe przychody operacyjne"; poz.elementy = new string[] { "D,I", "D,II", "D,III", "D,IV" };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "D,I"; poz.opis = "Zysk z tytułu rozchodu niefinansowych aktywów trwałych"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "D,II"; poz.opis = "Dotacje"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "D,III"; poz.opis = "Aktualizacja wartości aktywów niefinansowych"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "D,IV"; poz.opis = "Inne przychody operacyjne"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // E lists three plain leaves.
                                poz = new poz_bil(); poz.kolumna = "E"; poz.opis = "Pozostałe koszty operacyjne"; poz.elementy = new string[] { "E,I", "E,II", "E,III" };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "E,I"; poz.opis = "Strata z tytułu rozchodu niefinansowych aktywów trwałych"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "E,II"; poz.opis = "Aktualizacja wartości aktywów niefinansowych"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "E,III"; poz.opis = "Inne koszty operacyjne"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // With C=150, D=20 and E=10, F is 160.
                                poz = new poz_bil(); poz.kolumna = "F"; poz.opis = "Zysk (strata) z działalności operacyjnej (C+D–E)"; poz.elementy = new string[] { }; poz.status = "C+D-E";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // G has the same shape as J in the checked default variant: five
                                // children, with a plain J,I-like parent holding two BASE groups.
                                poz = new poz_bil(); poz.kolumna = "G"; poz.opis = "Przychody finansowe"; poz.elementy = new string[] { "G,I", "G,II", "G,III", "G,IV", "G,V" };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "G,I"; poz.opis = "Dywidendy i udziały w zyskach, w tym:"; poz.elementy = new string[] { "G,I,A", "G,I,B" };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "G,I,A"; poz.opis = "Od jednostek powiązanych, w tym:"; poz.elementy = new string[] { "G,I,A,1" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "G,I,A,1"; poz.opis = "– w których jednostka posiada zaangażowanie w kapitale"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "G,I,B"; poz.opis = "Od jednostek pozostałych, w tym:"; poz.elementy = new string[] { "G,I,B,1" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "G,I,B,1"; poz.opis = "– w których jednostka posiada zaangażowanie w kapitale"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // The child key "G,II,J" uses the segment J inside G's subtree. It
                                // is unrelated to the top-level J, which here is income tax.
                                poz = new poz_bil(); poz.kolumna = "G,II"; poz.opis = "Odsetki, w tym:"; poz.elementy = new string[] { "G,II,J" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "G,II,J"; poz.opis = "– od jednostek powiązanych"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "G,III"; poz.opis = "Zysk z tytułu rozchodu aktywów finansowych, w tym:"; poz.elementy = new string[] { "G,III,J" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "G,III,J"; poz.opis = "– w jednostkach powiązanych"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "G,IV"; poz.opis = "Aktualizacja wartości aktywów finansowych"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "G,V"; poz.opis = "Inne"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // H lists four children. Two of them are BASE with one SUB child
                                // each.
                                poz = new poz_bil(); poz.kolumna = "H"; poz.opis = "Koszty finansowe"; poz.elementy = new string[] { "H,I", "H,II", "H,III", "H,IV" };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "H,I"; poz.opis = "Odsetki, w tym:"; poz.elementy = new string[] { "H,I,J" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "H,I,J"; poz.opis = "– dla jednostek powiązanych"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "H,II"; poz.opis = "Strata z tytułu rozchodu aktywów finansowych, w tym:"; poz.elementy = new string[] { "H,II,J" }; poz.status = "BASE";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "H,II,J"; poz.opis = "– w jednostkach powiązanych"; poz.elementy = new string[] { }; poz.status = "SUB";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "H,III"; poz.opis = "Aktualizacja wartości aktywów finansowych"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "H,IV"; poz.opis = "Inne"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                poz = new poz_bil(); poz.kolumna = "I"; poz.opis = "Zysk (strata) brutto (F+G–H)"; poz.elementy = new string[] { }; poz.status = "F+G-H";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // J and K are leaves, and both are subtracted in L's formula.
                                poz = new poz_bil(); poz.kolumna = "J"; poz.opis = "Podatek dochodowy"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // K sits between tax and net result, like N in the checked
                                // variant.
                                poz = new poz_bil(); poz.kolumna = "K"; poz.opis = "Pozostałe obowiązkowe zmniejszenia zysku (zwiększenia straty)"; poz.elementy = new string[] { };
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                                // L ends the chain. With I=300, J=57 and K=3, L is 240.
                                poz = new poz_bil(); poz.kolumna = "L"; poz.opis = "Zysk (strata) netto (I–J–K)"; poz.elementy = new string[] { }; poz.status = "I-J-K";
                                wiersz = tb_RZ.NewRow(); wiersz["linia"] = poz; tb_RZ.Rows.Add(wiersz);

                            }

                            // This break ends the default size for "R". Exactly one variant has
                            // added rows.
                            break;

                    }

                    break; // rzis

                // The "W" statement is written to tb_RP. It does not read size, rbzs_K or to_24,
                // so every call builds the same 15 rows. None of these rows gets a status. The
                // keys use underscore segments that repeat their ancestors, as in "A,A_II,A_II_1",
                // while the comma still separates levels.
                case "W":

                    // The root keeps the empty key, as in every other statement built here.
                    poz = new poz_bil(); poz.kolumna = ""; poz.opis = "Rachunek przepływów pieniężnych (metoda pośrednia)"; poz.elementy = new string[] { "A", "B", "C", "D", "E", "F", "G" };
                    wiersz = tb_RP.NewRow(); wiersz["linia"] = poz; tb_RP.Rows.Add(wiersz);

                    // A lists three children. The middle one, A,A_II, holds ten leaves.
                    poz = new poz_bil(); poz.kolumna = "A"; poz.opis = "Przepływy środków pieniężnych z działalności operacyjnej"; poz.elementy = new string[] { "A,A_I", "A,A_II", "A,A_III" };
                    wiersz = tb_RP.NewRow(); wiersz["linia"] = poz; tb_RP.Rows.Add(wiersz);

                    // A leaf at depth 1. Its parent is "A", found by dropping the last segment.
                    poz = new poz_bil(); poz.kolumna = "A,A_I"; poz.opis = "Zysk (strata) netto"; poz.elementy = new string[] { };
                    wiersz = tb_RP.NewRow(); wiersz["linia"] = poz; tb_RP.Rows.Add(wiersz);

                    // The ten child keys are numbered 1 to 10 as text. A string sort would put
                    // "A_II_10" right after "A_II_1", but the table keeps insertion order, which
                    // matches this list.
                    poz = new poz_bil(); poz.kolumna = "A,A_II"; poz.opis = "Korekty razem"; poz.elementy = new string[] { "A,A_II,A_II_1", "A,A_II,A_II_2", "A,A_II,A_II_3", "A,A_II,A_II_4", "A,A_II,A_II_5", "A,A_II,A_II_6", "A,A_II,A_II_7", "A,A_II,A_II_8", "A,A_II,A_II_9", "A,A_II,A_II_10" };
                    wiersz = tb_RP.NewRow(); wiersz["linia"] = poz; tb_RP.Rows.Add(wiersz);

                    // The first of the ten leaves. Each one has two commas, so depth 2.
                    poz = new poz_bil(); poz.kolumna = "A,A_II,A_II_1"; poz.opis = "Amortyzacja"; poz.elementy = new string[] { };
                    wiersz = tb_RP.NewRow(); wiersz["linia"] = poz; tb_RP.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "A,A_II,A_II_2"; poz.opis = "Zyski (straty) z tytułu różnic kursowych"; poz.elementy = new string[] { };
                    wiersz = tb_RP.NewRow(); wiersz["linia"] = poz; tb_RP.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "A,A_II,A_II_3"; poz.opis = "Odsetki i udziały w zyskach (dywidendy)"; poz.elementy = new string[] { };
                    wiersz = tb_RP.NewRow(); wiersz["linia"] = poz; tb_RP.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "A,A_II,A_II_4"; poz.opis = "Zysk (strata) z działalności inwestycyjnej"; poz.elementy = new string[] { };
                    wiersz = tb_RP.NewRow(); wiersz["linia"] = poz; tb_RP.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "A,A_II,A_II_5"; poz.opis = "Zmiana stanu rezerw"; poz.elementy = new string[] { };
                    wiersz = tb_RP.NewRow(); wiersz["linia"] = poz; tb_RP.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "A,A_II,A_II_6"; poz.opis = "Zmiana stanu zapasów"; poz.elementy = new string[] { };
                    wiersz = tb_RP.NewRow(); wiersz["linia"] = poz; tb_RP.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "A,A_II,A_II_7"; poz.opis = "Zmiana stanu należności"; poz.elementy = new string[] { };
                    wiersz = tb_RP.NewRow(); wiersz["linia"] = poz; tb_RP.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "A,A_II,A_II_8"; poz.opis = "Zmiana stanu zobowiązań krótkoterminowych, z wyjątkiem pożyczek i kredytów"; poz.elementy = new string[] { };
                    wiersz = tb_RP.NewRow(); wiersz["linia"] = poz; tb_RP.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "A,A_II,A_II_9"; poz.opis = "Zmiana stanu rozliczeń międzyokresowych"; poz.elementy = new string[] { };
                    wiersz = tb_RP.NewRow(); wiersz["linia"] = poz; tb_RP.Rows.Add(wiersz);

                    // The tenth leaf, added last of the ten, although as text its key sorts
                    // second.
                    poz = new poz_bil(); poz.kolumna = "A,A_II,A_II_10"; poz.opis = "Inne korekty"; poz.elementy = new string[] { };
                    wiersz = tb_RP.NewRow(); wiersz["linia"] = poz; tb_RP.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "A,A_III"; poz.opis = "Przepływy pieniężne netto z działalności operacyjnej (I±II)"; poz.elementy = new string[] { };
                    wiersz = tb_RP.NewRow(); wiersz["linia"] = poz; tb_RP.Rows.Add(wiersz);

                    // This break ends the "W" case.
                    break;

                // The "K" statement is written to tb_ZK. It does not read size, so every call
                // builds the same 54 rows. The root lists I, IA, II and III. Every row below a
                // BASE row in this case is tagged SUB, down to keys with five segments.
                case "K":

                    // The root lists four top-level keys. "IA" is a separate two-letter key, not a
                    // child of "I", because parents are found by commas and not by prefix letters.
                    poz = new poz_bil(); poz.kolumna = ""; poz.opis = "Zestawienie zmian w kapitale"; poz.elementy = new string[] { "I", "IA", "II", "III" };
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "I"; poz.opis = "Kapitał (fundusz) własny na początek okresu (BO)"; poz.elementy = new string[] { "I,I_1", "I,I_2" }; poz.status = "BASE";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "I,I_1"; poz.opis = "– zmiany przyjętych zasad (polityki) rachunkowości"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "I,I_2"; poz.opis = "– korekty błędów"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    // IA has status unset. Each of its six children is BASE and opens its own SUB
                    // tree.
                    poz = new poz_bil(); poz.kolumna = "IA"; poz.opis = "Kapitał (fundusz) własny na początek okresu (BO), po korektach"; poz.elementy = new string[] { "IA,IA_1", "IA,IA_2", "IA,IA_3", "IA,IA_4", "IA,IA_5", "IA,IA_6" };
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    // The IA_1 subtree is a chain four levels deep. IA_1 is BASE, then IA_1_1 is
                    // SUB, then the increase and decrease rows are SUB, and each has one SUB leaf.
                    poz = new poz_bil(); poz.kolumna = "IA,IA_1"; poz.opis = "Kapitał (fundusz) podstawowy na początek okresu"; poz.elementy = new string[] { "IA,IA_1,IA_1_1" }; poz.status = "BASE";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    // The key has two commas and its parent is "IA,IA_1". It is SUB and also has
                    // two children.
                    poz = new poz_bil(); poz.kolumna = "IA,IA_1,IA_1_1"; poz.opis = "Zmiany kapitału (funduszu) podstawowego"; poz.elementy = new string[] { "IA,IA_1,IA_1_1,IA_1_1_A", "IA,IA_1,IA_1_1,IA_1_1_B" }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    // A SUB parent at depth 3. Its one leaf is the next row added.
                    poz = new poz_bil(); poz.kolumna = "IA,IA_1,IA_1_1,IA_1_1_A"; poz.opis = "zwiększenie (z tytułu)"; poz.elementy = new string[] { "IA,IA_1,IA_1_1,IA_1_1_A,IA_1_1_A_1" }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_1,IA_1_1,IA_1_1_A,IA_1_1_A_1"; poz.opis = "– wydania udziałów (emisji akcji)"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_1,IA_1_1,IA_1_1_B"; poz.opis = "zmniejszenie (z tytułu)"; poz.elementy = new string[] { "IA,IA_1,IA_1_1,IA_1_1_B,IA_1_1_B_1" }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_1,IA_1_1,IA_1_1_B,IA_1_1_B_1"; poz.opis = "– umorzenia udziałów (akcji)"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    // IA_2 lists a changes subtree and an end-of-period leaf. The subtree is added
                    // first, as in the list.
                    poz = new poz_bil(); poz.kolumna = "IA,IA_2"; poz.opis = "Kapitał (fundusz) zapasowy na początek okresu"; poz.elementy = new string[] { "IA,IA_2,IA_2_1", "IA,IA_2,IA_2_2" }; poz.status = "BASE";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_2,IA_2_1"; poz.opis = "Zmiany kapitału (funduszu) zapasowego"; poz.elementy = new string[] { "IA,IA_2,IA_2_1,IA_2_1_A", "IA,IA_2,IA_2_1,IA_2_1_B" }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    // The increase row has three SUB leaves. They are the only ones under it and
                    // are added straight after it.
                    poz = new poz_bil(); poz.kolumna = "IA,IA_2,IA_2_1,IA_2_1_A"; poz.opis = "zwiększenie (z tytułu)"; poz.elementy = new string[] { "IA,IA_2,IA_2_1,IA_2_1_A,IA_2_1_A_1", "IA,IA_2,IA_2_1,IA_2_1_A,IA_2_1_A_2", "IA,IA_2,IA_2_1,IA_2_1_A,IA_2_1_A_3" }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_2,IA_2_1,IA_2_1_A,IA_2_1_A_1"; poz.opis = "– emisji akcji powyżej wartości nominalnej"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_2,IA_2_1,IA_2_1_A,IA_2_1_A_2"; poz.opis = "– podziału zysku (ustawowo)"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_2,IA_2_1,IA_2_1_A,IA_2_1_A_3"; poz.opis = "– podziału zysku (ponad wymaganą ustawowo minimalną wartość)"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_2,IA_2_1,IA_2_1_B"; poz.opis = "zmniejszenie (z tytułu)"; poz.elementy = new string[] { "IA,IA_2,IA_2_1,IA_2_1_B,IA_2_1_B_1" }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_2,IA_2_1,IA_2_1_B,IA_2_1_B_1"; poz.opis = "– pokrycia straty"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    // The end-of-period leaf comes after the whole changes subtree, as IA_2's list
                    // orders them.
                    poz = new poz_bil(); poz.kolumna = "IA,IA_2,IA_2_2"; poz.opis = "Stan kapitału (funduszu) zapasowego na koniec okresu"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    // IA_3 has the same shape as IA_2: a changes subtree, then an end-of-period
                    // leaf.
                    poz = new poz_bil(); poz.kolumna = "IA,IA_3"; poz.opis = "Kapitał (fundusz) z aktualizacji wyceny na początek okresu – zmiany przyjętych zasad (polityki) rachunkowości"; poz.elementy = new string[] { "IA,IA_3,IA_3_1", "IA,IA_3,IA_3_2" }; poz.status = "BASE";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    // The changes row lists an increase row and a decrease row. Only the decrease
                    // row has a leaf.
                    poz = new poz_bil(); poz.kolumna = "IA,IA_3,IA_3_1"; poz.opis = "Zmiany kapitału (funduszu) z aktualizacji wyceny"; poz.elementy = new string[] { "IA,IA_3,IA_3_1,IA_3_1_A", "IA,IA_3,IA_3_1,IA_3_1_B" }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    // This line and the next are both children of "IA_3_1".
                    poz = new poz_bil(); poz.kolumna = "IA,IA_3,IA_3_1,IA_3_1_A"; poz.opis = "zwiększenie (z tytułu)"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_3,IA_3_1,IA_3_1_B"; poz.opis = "zmniejszenie (z tytułu)"; poz.elementy = new string[] { "IA,IA_3,IA_3_1,IA_3_1_B,IA_3_1_B_1" }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_3,IA_3_1,IA_3_1_B,IA_3_1_B_1"; poz.opis = "– zbycia środków trwałych"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_3,IA_3_2"; poz.opis = "Kapitał (fundusz) z aktualizacji wyceny na koniec okresu"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    // IA_4 has the same shape, but its increase and decrease rows have no
                    // children.
                    poz = new poz_bil(); poz.kolumna = "IA,IA_4"; poz.opis = "Pozostałe kapitały (fundusze) rezerwowe na początek okresu"; poz.elementy = new string[] { "IA,IA_4,IA_4_1", "IA,IA_4,IA_4_2" }; poz.status = "BASE";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_4,IA_4_1"; poz.opis = "Zmiany pozostałych kapitałów (funduszy) rezerwowych"; poz.elementy = new string[] { "IA,IA_4,IA_4_1,IA_4_1_A", "IA,IA_4,IA_4_1,IA_4_1_B" }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_4,IA_4_1,IA_4_1_A"; poz.opis = "zwiększenie (z tytułu)"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_4,IA_4_1,IA_4_1_B"; poz.opis = "zmniejszenie (z tytułu)"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_4,IA_4_2"; poz.opis = "Pozostałe kapitały (fundusze) rezerwowe na koniec okresu"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    // IA_5 lists seven children in a fixed order: three profit lines, three loss
                    // lines, then the combined end-of-period line.
                    poz = new poz_bil(); poz.kolumna = "IA,IA_5"; poz.opis = "Zysk (strata) z lat ubiegłych na początek okresu"; poz.elementy = new string[] { "IA,IA_5,IA_5_1", "IA,IA_5,IA_5_2", "IA,IA_5,IA_5_3", "IA,IA_5,IA_5_4", "IA,IA_5,IA_5_5", "IA,IA_5,IA_5_6", "IA,IA_5,IA_5_7" }; poz.status = "BASE";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    // This row lists two adjustment leaves, added next.
                    poz = new poz_bil(); poz.kolumna = "IA,IA_5,IA_5_1"; poz.opis = "Zysk z lat ubiegłych na początek okresu"; poz.elementy = new string[] { "IA,IA_5,IA_5_1,IA_5_1_1", "IA,IA_5,IA_5_1,IA_5_1_2" }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_5,IA_5_1,IA_5_1_1"; poz.opis = "– zmiany przyjętych zasad (polityki) rachunkowości"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_5,IA_5_1,IA_5_1_2"; poz.opis = "– korekty błędów"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    // This row is SUB and lists an increase row and a decrease row.
                    poz = new poz_bil(); poz.kolumna = "IA,IA_5,IA_5_2"; poz.opis = "Zysk z lat ubiegłych na początek okresu, po korektach"; poz.elementy = new string[] { "IA,IA_5,IA_5_2,IA_5_2_A", "IA,IA_5,IA_5_2,IA_5_2_B" }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_5,IA_5_2,IA_5_2_A"; poz.opis = "zwiększenie (z tytułu)"; poz.elementy = new string[] { "IA,IA_5,IA_5_2,IA_5_2_A,IA_5_2_A_1" }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_5,IA_5_2,IA_5_2_B"; poz.opis = "zmniejszenie (z tytułu)"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    // The profit part ends with its end-of-period leaf. The loss side follows.
                    poz = new poz_bil(); poz.kolumna = "IA,IA_5,IA_5_3"; poz.opis = "Zysk z lat ubiegłych na koniec okresu"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    // The loss side has the same shape as the profit side, starting with its own
                    // two adjustment leaves.
                    poz = new poz_bil(); poz.kolumna = "IA,IA_5,IA_5_4"; poz.opis = "Strata z lat ubiegłych na początek okresu"; poz.elementy = new string[] { "IA,IA_5,IA_5_4,IA_5_4_1", "IA,IA_5,IA_5_4,IA_5_4_2" }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_5,IA_5_4,IA_5_4_1"; poz.opis = "– zmiany przyjętych zasad (polityki) rachunkowości"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_5,IA_5_4,IA_5_4_2"; poz.opis = "– korekty błędów"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_5,IA_5_5"; poz.opis = "Strata z lat ubiegłych na początek okresu, po korektach"; poz.elementy = new string[] { "IA,IA_5,IA_5_5,IA_5_5_A", "IA,IA_5,IA_5_5,IA_5_5_B" }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_5,IA_5_5,IA_5_5_A"; poz.opis = "zwiększenie (z tytułu)"; poz.elementy = new string[] { "IA,IA_5,IA_5_5,IA_5_5_A,IA_5_5_A_1" }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_5,IA_5_5,IA_5_5_A,IA_5_5_A_1"; poz.opis = "– przeniesienia straty z lat ubiegłych do pokrycia"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_5,IA_5_5,IA_5_5_B"; poz.opis = "zmniejszenie (z tytułu)"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_5,IA_5_6"; poz.opis = "Strata z lat ubiegłych na koniec okresu"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    // The seventh child of IA_5 and its last row before IA_6.
                    poz = new poz_bil(); poz.kolumna = "IA,IA_5,IA_5_7"; poz.opis = "Zysk (strata) z lat ubiegłych na koniec okresu"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    // IA_6 is BASE with three SUB leaves.
                    poz = new poz_bil(); poz.kolumna = "IA,IA_6"; poz.opis = "Wynik netto"; poz.elementy = new string[] { "IA,IA_6,IA_6_A", "IA,IA_6,IA_6_B", "IA,IA_6,IA_6_C" }; poz.status = "BASE";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_6,IA_6_A"; poz.opis = "zysk netto"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_6,IA_6_B"; poz.opis = "strata netto"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    poz = new poz_bil(); poz.kolumna = "IA,IA_6,IA_6_C"; poz.opis = "odpisy z zysku"; poz.elementy = new string[] { }; poz.status = "SUB";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    // II and III are BASE but have empty elementy. A BASE tag does not guarantee
                    // children, so code that reads BASE rows must handle a list of zero items.
                    poz = new poz_bil(); poz.kolumna = "II"; poz.opis = "Kapitał (fundusz) własny na koniec okresu (BZ)"; poz.elementy = new string[] { }; poz.status = "BASE";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    // III is the last key the root lists, and the last row of this statement.
                    poz = new poz_bil(); poz.kolumna = "III"; poz.opis = "Kapitał (fundusz) własny, po uwzględnieniu proponowanego podziału zysku (pokrycia straty)"; poz.elementy = new string[] { }; poz.status = "BASE";
                    wiersz = tb_ZK.NewRow(); wiersz["linia"] = poz; tb_ZK.Rows.Add(wiersz);

                    break; // zk

                // An unknown tpb adds no rows to any table. poz and wiersz stay null, and the
                // second switch returns an empty table.
                default: break;

            }

            // The field itself is returned, not a copy. Changes the caller makes to the result
            // affect the form's field, and the next call for the same tpb appends to those rows.
            switch (tpb) {
                // The same tb_A comes back whatever size was passed. Which layout it holds can
                // only be told from its rows.
                case "A": return tb_A;
                case "P": return tb_P;
                // tb_RZ is returned for both variants. The variant built shows only in the root
                // row's text and in which top-level keys exist.
                case "R": return tb_RZ;
                case "W": return tb_RP;
                case "K": return tb_ZK;
                // For an unknown code, a new table with no columns and no rows is made on each
                // call. It is not stored in any field.
                default: return new DataTable();
            }

            #endregion

        }
    }
}
