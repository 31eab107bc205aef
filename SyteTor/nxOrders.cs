/*
 * Holds the static extra-field catalogue for this orders variant at protocol version 23. The
 * PolaDodatkowe enum gives each extra product field a numeric code, and polaDodatkowe maps those
 * codes to display labels, with Zadne as the empty choice. Document-position fields use the
 * PolaDodatkowePozDok descriptor, and their list holds a single Zadne placeholder.
 */
using System;
using System.Collections.Generic;
using ICDNHlmn;
using InsERT;
using ICDNHeal;
using ICDNHeal2;
using Interop.InsERT;

namespace SyteTor {
    public class nxOrders : orders {
        public static int verProtocol = 23;
        public enum PolaDodatkowe {
            Zadne = -1,
            PkwiuCode = 0,
            Opis = 1,
            /// <summary>
            /// Codes are not contiguous: 2, 3, 5 and 14 are unassigned, and Pole1 to Pole8 take 6
            /// to 13.
            /// </summary>
            Remarks = 4,
            Charakterystyka = 15,
            NazwaGrupy = 16,
            Pole1 = 6,
            Pole2 = 7,
            Pole3 = 8,
            Pole4 = 9,
            Pole5 = 10,
            Pole6 = 11,
            Pole7 = 12,
            Pole8 = 13,
        }

        /// <summary>
        /// Keys come from the enum casts, so two members sharing a value would make this
        /// initializer throw.
        /// </summary>
        public static Dictionary<int, string> polaDodatkowe = new Dictionary<int, string>() {
         {(int)PolaDodatkowe.Zadne,""},
         {(int)PolaDodatkowe.PkwiuCode,"PKWiU"},
         {(int)PolaDodatkowe.Opis,"Opis"},
         {(int)PolaDodatkowe.Charakterystyka,"Charakterystyka"},
         {(int)PolaDodatkowe.Remarks,"Uwagi"},
         {(int)PolaDodatkowe.NazwaGrupy,"Nazwa Grupy"},
         {(int)PolaDodatkowe.Pole1,"Pole1"},
         {(int)PolaDodatkowe.Pole2,"Pole2"},
         {(int)PolaDodatkowe.Pole3,"Pole3"},
         {(int)PolaDodatkowe.Pole4,"Pole4"},
         {(int)PolaDodatkowe.Pole5,"Pole5"},
         {(int)PolaDodatkowe.Pole6,"Pole6"},
         {(int)PolaDodatkowe.Pole7,"Pole7"},
         {(int)PolaDodatkowe.Pole8,"Pole8"}
        };

        public enum PolaDodatkPozDok {
            Zadne = -1,
            /// <summary>
            /// Implicitly 0, one above Zadne.
            /// </summary>
            OpisPozycjiDokumentu
        };

        public class PolaDodatkowePozDok {
            public PolaDodatkPozDok jakie;
            public string Name;
            public string Type;
            public char Code;
        }

        public static List<PolaDodatkowePozDok> polaDodatkowePozDok = new List<PolaDodatkowePozDok> {
            new PolaDodatkowePozDok {
                jakie= PolaDodatkPozDok.Zadne,
                Name="",
                Type="",
                Code='R'
            }
        };
    }
}
