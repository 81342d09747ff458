/*
 * Mutable record holding a status number, a code string and a description.
 */
namespace LORMERIA
{
    class kat_spr
    {
        public int status = 0;
        public string kod_spr = "";
        public string opis = "";
       
        
    }
}
