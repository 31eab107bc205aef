namespace SyteTor
{
    /// <summary>
    /// Typy dokumentów Subiekta wysyłane przez terminal (id_typ), jak w uprawnienia.DajDokumentyGM.
    /// </summary>
    public class subiektEnums
    {
        /// <summary>
        /// These values go out as int id_typ. All are negative except SpisInwentaryzacyjny, and
        /// renumbering them changes what the terminal sends.
        /// </summary>
        public enum Dokumenty
        {
            FakturaZakupu = -1,
            FakturaSprzedazy = -2,
            PrzyjecieZewnetrzne = -3,
            WydanieZewnetrzne = -4,
            PrzyjecieWewnetrzne = -5,
            Rozchod = -6,
            ZamowienieDoDostawcy = -7,
            ZamowienieOdKlienta = -8,
            Paragon = -9,
            ParagonImienny = -16,
            Inwentaryzacja = -25,
            PrzesuniecieMiedzymagazynowe = -27,
            ZwrotWydania = -31,
            PrzyjecieZewnetrzneVAT = -43,
            WydanieZewnetrzneVAT = -45,
            SpisInwentaryzacyjny = 1
        }
    }
}
