/*
 * Holds a flat set of public, mutable text fields that other code fills and reads; nothing here
 * checks, formats or links their values.
 */
namespace LORMERIA
{
    public class zmienne_jpk
    {

        /// <summary>
        /// Every field starts as an empty string instead of null, so code that reads one before it
        /// is set gets empty text.
        /// </summary>
        public string jpk_regon = "";
        public string jpk_urzad = "";
        public string jpk_wojewodztwo = "";
        public string jpk_powiat = "";
        public string jpk_gmina = "";
        public string jpk_ulica = "";
        public string jpk_nrdomu = "";
        public string jpk_nrlokalu = "";
        public string jpk_miasto = "";
        public string jpk_kod_pocz = "";
        public string jpk_poczta = "";
        /// <summary>
        /// These path-like fields are plain strings too, with no check that they exist.
        /// </summary>
        public string jpk_folder_out = "";
        public string jpk_ksh_dir = "";
        public string jpk_xls = "";
        public string jpk_adr1 = "";
        public string jpk_adr2 = "";
        public string jpk_adr3 = "";
        public string jpk_nip = "";
        public string jpk_email = "";
        public string jpk_pkd = "";
        public string jpk_krs = "";
        public string jpk_kodkraju = "";
        public string jpk_telefon = "";
        public string jpk_podmiot = "";
        public string jpk_imie = "";
        public string jpk_nazwisko = "";
        public string jpk_data_ur = "";
    }
}
