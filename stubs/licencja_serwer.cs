// Stand-in for the vendor's licence server, which cannot be had here.
// It always refuses: every lookup answers the six licence fields
// (info, nip, login, pass, enid, logo) empty.
namespace LORMERIA
{
    class licencja_serwer
    {
        public static string[] pobierz(string processorId, string nip, string haslo)
        {
            return new string[] { "", "", "", "", "", "" };
        }
    }
}
