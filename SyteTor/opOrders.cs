/*
 * Declares the static extra-field catalogue for this orders variant at protocol version 20.
 * PolaDodatkowe numbers the product extra fields 0 to 6, and polaDodatkowe maps each code, plus
 * Zadne as -1, to its display label. The document-position enum has only Zadne, and its descriptor
 * list starts empty.
 */
using System;
using System.Collections.Generic;
using ICDNHlmn;
using InsERT;
using ICDNHeal;
using ICDNHeal2;
using Interop.InsERT;

namespace SyteTor {
    public class opOrders : orders {
        public static int verProtocol = 20;
        public enum PolaDodatkowe {
            Zadne = -1,

            Nr_katalogowy = 0,
            Kategoria_sprzedazy = 1,
            Kategoria_zakupu = 2,
            PkwiuCode = 3,
            Opis = 4,
            Kod_towaru_u_dostawcy = 5,
            Kod_producenta = 6
        }

        /// <summary>
        /// Each key is an enum value cast to int, so a lookup by field code returns its label here.
        /// </summary>
        public static Dictionary<int, string> polaDodatkowe = new Dictionary<int, string>()
        {
            {(int)PolaDodatkowe.Zadne, "" },
            {(int)PolaDodatkowe.Nr_katalogowy, "Nr katalogowy" },
            {(int)PolaDodatkowe.Kategoria_sprzedazy, "Kategoria sprzedaży" },
            {(int)PolaDodatkowe.Kategoria_zakupu, "Kategoria zakupu" },
            {(int)PolaDodatkowe.PkwiuCode, "PKWiU" },
            {(int)PolaDodatkowe.Opis, "Opis" },
            {(int)PolaDodatkowe.Kod_towaru_u_dostawcy, "Kod towaru u dostawcy" },
            {(int)PolaDodatkowe.Kod_producenta, "Kod producenta" }
        };

        public enum PolaDodatkPozDok {
            Zadne = -1
        }

        public class PolaDodatkowePozDok {
            public PolaDodatkPozDok jakie;
            public string Name;
            public string Type;
            public char Code;
        }

        /// <summary>
        /// Starts empty, unlike the nxOrders list, so there is no placeholder entry.
        /// </summary>
        public static List<PolaDodatkowePozDok> polaDodatkowePozDok = new List<PolaDodatkowePozDok>();
    }
}
