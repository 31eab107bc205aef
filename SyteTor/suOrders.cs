/*
 * Holds Subiekt-specific constants for the order code: a protocol number and display names for
 * extra product fields and extra document-line fields. The enums fix the numeric ids, and the
 * dictionary and list pair each id with the label shown for it.
 */
using System.Collections.Generic;

namespace SyteTor
{
    public class suOrders : orders
    {
        static public int verProtocol = 23;

        /// <summary>
        /// Keys are the enum values cast to int, e.g. Pole1 is 6 and Masa is 14; the -1 Zadne entry
        /// maps to an empty label.
        /// </summary>
        static public Dictionary<int,string> polaDodatkowe = new Dictionary<int, string>()
        {
            {(int) PolaDodatkowe.Zadne, ""},
            {(int) PolaDodatkowe.PKWiU, "PKWiU" },
            {(int) PolaDodatkowe.Opis, "Opis" },
            {(int) PolaDodatkowe.Podstawowy_dostawca, "Podstawowy dostawca" },
            {(int) PolaDodatkowe.Symbol_towaru_u_dostawcy, "Symbol towaru u dostawcy" },
            {(int) PolaDodatkowe.Uwagi, "Uwagi" },
            {(int) PolaDodatkowe.Ostatnia_cena_zakupu, "Ostatnia cena zakupu" },
            {(int) PolaDodatkowe.Pole1, "Pole1" },
            {(int) PolaDodatkowe.Pole2, "Pole2" },
            {(int) PolaDodatkowe.Pole3, "Pole3" },
            {(int) PolaDodatkowe.Pole4, "Pole4" },
            {(int) PolaDodatkowe.Pole5, "Pole5" },
            {(int) PolaDodatkowe.Pole6, "Pole6" },
            {(int) PolaDodatkowe.Pole7, "Pole7" },
            {(int) PolaDodatkowe.Pole8, "Pole8" },
            {(int) PolaDodatkowe.Masa, "Masa" }
        };

        /// <summary>
        /// Descriptors for extra document-line fields. Entries whose enum comment says "tylko W"
        /// carry rodzaj 'W', the rest carry 'R', and typ is one of S, D or N2.
        /// </summary>
        static public List<PolaDodatkowePozDok> polaDodatkowePozDok = new List<PolaDodatkowePozDok>()
        {
            new PolaDodatkowePozDok(){jakie= PolaDodatkPozDok.Zadne, nazwa="", typ="", rodzaj='R' },
            new PolaDodatkowePozDok(){jakie= PolaDodatkPozDok.Symbol_towaru_u_dostawcy, nazwa="Symbol towaru u dostawcy", typ="S", rodzaj='R' },
            new PolaDodatkowePozDok(){jakie= PolaDodatkPozDok.PKWiU, nazwa="PKWiU", typ="S", rodzaj='R'  },
            new PolaDodatkowePozDok(){jakie= PolaDodatkPozDok.Opis_towaru_z_kartoteki, nazwa="Opis towaru z kartoteki", typ="S", rodzaj='R'  },
            new PolaDodatkowePozDok(){jakie= PolaDodatkPozDok.Opis_dostawy, nazwa="Opis dostawy", typ="S", rodzaj='W'  },
            new PolaDodatkowePozDok(){jakie= PolaDodatkPozDok.Termin_waznosci, nazwa="Termin ważności", typ="D", rodzaj='W'  },
            new PolaDodatkowePozDok(){jakie= PolaDodatkPozDok.Cena_mag, nazwa="Cena mag.", typ="N2", rodzaj='W'  },
            new PolaDodatkowePozDok(){jakie= PolaDodatkPozDok.Kod_dostawy, nazwa="Kod dostawy", typ="S", rodzaj='W'  }
        };

        /// <summary>
        /// Each entry holds the field id, its label, a type code and a one-character kind.
        /// </summary>
        public class PolaDodatkowePozDok
        {
            public PolaDodatkPozDok jakie;
            public string nazwa;
            public string typ;
            public char rodzaj;
        }

        /// <summary>
        /// Zadne is -1, so the remaining members number from 0: Symbol_towaru_u_dostawcy is 0 and
        /// Kod_dostawy is 6.
        /// </summary>
        public enum PolaDodatkPozDok
        {
            Zadne = -1,                 //pusta
            Symbol_towaru_u_dostawcy,

            PKWiU,
            Opis_towaru_z_kartoteki,    // [..] i "Opis towaru z kartoteki" (tylko r)
            Opis_dostawy,               //tylko W

            Termin_waznosci,            //tylko W

            Cena_mag,                   //tylko W
            Kod_dostawy                 //tylko W
        }

        /// <summary>
        /// These values serve as int keys in the dictionary above, so inserting a member in the
        /// middle renumbers every later field.
        /// </summary>
        public enum PolaDodatkowe
        {
            
            Zadne = -1,
            PKWiU,
            Opis,
            Podstawowy_dostawca,
            Symbol_towaru_u_dostawcy,
            Uwagi,
            Ostatnia_cena_zakupu,
            Pole1,
            Pole2,
            Pole3,
            Pole4,
            Pole5,
            Pole6,
            Pole7,
            Pole8,
            Masa
        }
    }
}
