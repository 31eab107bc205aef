/*
 * Defines the messages one side of a protobuf-net protocol reads and writes: string command names,
 * and [ProtoContract] classes for requests, results and settings. DajWersjeProtokolu reports the
 * protocol version for whichever backend LogStart.jakiGM currently selects. Each class's wire
 * layout is fixed by its ProtoMember tag numbers, not by field names or declaration order. Fields
 * with no ProtoMember attribute never leave the process and come back at their default after a
 * round trip. The classes hold no shared state and carry no logic beyond constructors that fill
 * fields and convert decimals to double.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SyteTor
{
	public class orders
	{
		
		/// <summary>
		/// Reads LogStart.jakiGM at each call, so the result follows the backend selected at that
		/// moment. For example, Nexo yields nxOrders.verProtocol. The result comes from the
		/// matching class's verProtocol rather than from anything in this class.
		/// </summary>
		public static int DajWersjeProtokolu()
		{
			switch (LogStart.jakiGM)
			{
				case LogStart.JakiGM.Subiekt:
					return suOrders.verProtocol;
				case LogStart.JakiGM.Optima:
					return opOrders.verProtocol;
				case LogStart.JakiGM.Nexo:
					return nxOrders.verProtocol;
				// Any jakiGM value other than the three listed, including an enum value added
				// later, reports version 0 rather than throwing.
				default:
					return 0;
			}
			
		}
        #region PR4D
        /// <summary>
        /// These constants are the command strings, and only their values matter to a peer:
        /// matching is on the exact, case-sensitive literal. Renaming a constant is harmless, but
        /// editing its value changes the protocol.
        /// </summary>
        public const string orCzytajTowary = "CzytajTowary";
        public const string orCzytajDokumenty = "CzytajDokumenty";
        public const string orWyslijTowary = "WyslijTowary";
        public const string orWyslijTowary2 = "WyslijTowary2";
        public const string orWyslijCeny = "WyslijCeny";
        public const string orWyslijCeny2 = "WyslijCeny2";
        public const string orWyslijWielokody = "WyslijWielokody";
        public const string orWyslijWielokody2 = "WyslijWielokody2";
        public const string orWyslijJMDodatkowe = "WyslijJMDodatkowe";
        public const string orWyslijJMDodatkowe2 = "WyslijJMDodatkowe2";
        public const string orWyslijGrupy = "WyslijGrupySlownik";
        public const string orWyslijVAT = "WyslijVATSlownik";
        public const string orWyslijJM = "WyslijJMSlownik";
        public const string orWyslijTowarZagniezdzony = "WyslijTowarZagniezdzony";
        public const string orWyslijTowarZagniezdzony2 = "WyslijTowarZagniezdzony2";
        public const string orWyslijDokumenty = "WyslijDokumenty";
        public const string orWyslijSN = "WyslijSN";
        public const string orWyslijSN2 = "WyslijSN2";
        public const string orWyslijStany = "WyslijStany";
        public const string orWyslijStany2 = "WyslijStany2";
        public const string orWyslijMagazyny = "WyslijMagazyny";
        public const string orWyslijKontrahentow = "WyslijKontrahentow";
        public const string orWyslijKontrahentow2 = "WyslijKontrahentow2";
        public const string orWyslijTypy = "WyslijTypy";
        public const string orWyslijUzytkownikow = "WyslijUzytkownikow";
        public const string orLogujTylko = "LogujTylko";
        public const string orWyslijNazwyCenPol = "WyslijNazwyCenPol";
        public const string orWyloguj = "Wyloguj";
        public const string orWyslijPodmioty = "WyslijPodmioty";
        public const string orWyslijKodyWagowe = "WyslijKodyWagowe";
        public const string orWyslijOpcje = "WyslijOpcje";
        public const string orWyslijSchematy = "WyslijSchematy";
        public const string orServerAlive = "ServerAlive";
        public const string orZyje = "Zyje";
        public const string orWyslijWersje = "WyslijWersje";
        public const string orWyslijInstalator = "WyslijInstalator";
        public const string orCzytajLog = "CzytajLog";
        public const string orCzytajKontrahentow = "CzytajKontrahentow";
        public const string orWyslijDokumentyZaznaczone = "WyslijDokumentyZaznaczone";
        public const string orWyslijCechy = "WyslijCechy";
        public const string orWyslijCechy2 = "WyslijCechy2";
        public const string orWyslijSlownikCech = "WyslijSlownikCech";
        /// <summary>
        /// The value here is the literal with the "or" prefix included, unlike its neighbours, and
        /// a peer must send exactly that text.
        /// </summary>
        public const string orWyslijZdjecia = "orWyslijZdjecia";
        public const string orWyslijSkladniki = "WyslijSkladniki";
        public const string orWyslijSkladniki2 = "WyslijSkladniki2";
        public const string orWczytajZdjecie = "WczytajZdjecie";
        /// <summary>
        /// The constant's name and its value differ. Code that compares against this constant is
        /// matching the text WyslijKryteriaDokumentow.
        /// </summary>
        public const string orWyslijStatusyDokumentow = "WyslijKryteriaDokumentow";
        public const string orWyslijKategorie = "WyslijKategorie";
        public const string orWyslijListeStanow = "WyslijListeStanow";
        public const string orWyslijSlownikPolDodatkowych = "WyslijSlownikPolDodatkowych";
        public const string orWyslijWzorceEtykiet = "WyslijWzorceEtykiet";
        public const string orWyslijUprawnienia = "WyslijUprawnienia";
        public const string orWyslijUstawieniaDokumentow = "WyslijUstawieniaDokumentow";
        public const string orWyslijRozbicieTowaruNaPartie = "WyslijRozbicieTowaruNaPartie";
        #endregion PR4D
        /// <summary>
        /// Tag numbers 1 to 13 are the wire contract. Renumbering, reusing or retyping a tag breaks
        /// exchange with any peer built against the current layout, while adding a new unused tag
        /// stays compatible.
        /// </summary>
        [ProtoContract]
        public class Login
        {
            [ProtoMember(1)]
            public string order;
            [ProtoMember(2)]
            public string serwer;
            [ProtoMember(3)]
            public string podmiot;
            [ProtoMember(4)]
            public string uzytkownik;
            [ProtoMember(5)]
            public string uzytkownikHaslo;
            [ProtoMember(6)]
            public string uzytkownikSQL;
            [ProtoMember(7)]
            public string uzytkownikSQLHaslo;
            [ProtoMember(8)]
            public bool autentykacja;
            [ProtoMember(9)]
            public string nazwa_terminala;
            [ProtoMember(10)]
            public string device_id;
            [ProtoMember(11)]
            public string ver;
            [ProtoMember(12)]
            public int ver_id;
            [ProtoMember(13)]
            public int ver_protocol;
            /// <summary>
            /// No ProtoMember, so nip is never serialized. A Login that is received always has nip
            /// null, whatever the sender set.
            /// </summary>
            public string nip;
        }
        [ProtoContract]
        public class Uzytkownik
        {
            [ProtoMember(1)]
            public string nazwa;
            [ProtoMember(2)]
            public int id_magazynu;
            [ProtoMember(3)]
            public int id;
            /// <summary>
            /// No ProtoMember here either, so pelnaNazwa travels nowhere and must be filled locally
            /// after deserialization if it is needed.
            /// </summary>
            public string pelnaNazwa;
            /// <summary>
            /// protobuf-net builds instances through a parameterless constructor by default. This
            /// empty constructor keeps deserialization working now that a constructor with
            /// parameters exists.
            /// </summary>
            public Uzytkownik() { }
            /// <summary>
            /// Sets the three serialized fields only, and pelnaNazwa stays null.
            /// </summary>
            public Uzytkownik(string nazwa, int id_magazynu, int id)
            {
                this.nazwa = nazwa;
                this.id_magazynu = id_magazynu;
                this.id = id;
            }
        }
        [ProtoContract]
        public class ParamUzytkownik
        {
            [ProtoMember(1)]
            public string podmiot;
        }
        [ProtoContract]
        public class Podmiot
        {
            [ProtoMember(1)]
            public string nazwa;
            [ProtoMember(2)]
            public int typ;
        }
        [ProtoContract]
        public class Wersja
        {
            [ProtoMember(1)]
            public int verProtocol;
            [ProtoMember(2)]
            public string wersja;
        }
        [ProtoContract]
        public class Instalator
        {
            [ProtoMember(1)]
            public byte[] instalator;
            [ProtoMember(2)]
            public string ver;
        }
        [ProtoContract]
        public class Log
        {
            [ProtoMember(1)]
            public byte[] log;
            [ProtoMember(2)]
            public string nazwaPliku;
        }
        [ProtoContract]
        public class Towar
        {
            [ProtoMember(1)]
            public int id;
            [ProtoMember(2)]
            public string ean;
            [ProtoMember(3)]
            public string nazwa;
            [ProtoMember(4)]
            public string symbol;
            /// <summary>
            /// protobuf-net writes nothing for a null or empty list. A receiver therefore sees
            /// null, not an empty list, when there are no extra codes, and the same holds for the
            /// other list fields here.
            /// </summary>
            [ProtoMember(5)]
            public List<Wielokod> kody_dodatkowe;
            [ProtoMember(6)]
            public String pole1;
            [ProtoMember(7)]
            public String pole2;
            [ProtoMember(8)]
            public String pole3;
            [ProtoMember(9)]
            public String pole4;
            [ProtoMember(10)]
            public string jm;
            [ProtoMember(11)]
            public int id_vat;
            /// <summary>
            /// The initializer runs in the parameterless constructor, which protobuf-net also uses.
            /// A Towar whose sender omitted tag 12 therefore still has a non-null Cena with all
            /// prices 0.
            /// </summary>
            [ProtoMember(12)]
            public Cena ceny = new Cena();
            [ProtoMember(13)]
            public List<JMDodatkowa> jm_dodatkowe;
			[ProtoMember(14)]
			public int id_grupy;
            [ProtoMember(15)]
            public List<CechaTowar> cechy;
            [ProtoMember(16)]
            public List<orders.Zdjecie> zdjecia;
			[ProtoMember(17)]
			public int rodzaj;
            [ProtoMember(18)]
            public List<Component> skladniki;
            [ProtoMember(19)]
            public string jmZakup;
            [ProtoMember(20)]
            public string jmSprzedaz;
        }
        [ProtoContract]
        public class Component
        {
            [ProtoMember(1)]
            public int pid_skladnika;
            [ProtoMember(2)]
            public double ilosc;
            [ProtoMember(3)]
            public int pid_kompletu;
            [ProtoMember(4)]
            public int pid;
        }
        [ProtoContract]
        public class Cena
        {
            [ProtoMember(1)]
            public double cena1;
            [ProtoMember(2)]
            public double cena2;
            [ProtoMember(3)]
            public double cena3;
            [ProtoMember(4)]
            public int id_towaru;
        }
        [ProtoContract]
        public class JMDodatkowa
        {
            [ProtoMember(1)]
            public double przelicznik;
            [ProtoMember(2)]
            public string nazwa;
            [ProtoMember(3)]
            public int id_towaru;
            [ProtoMember(4)]
            public int id;
            /// <summary>
            /// Required by protobuf-net to create instances while reading.
            /// </summary>
            public JMDodatkowa()
            {
            }
            /// <summary>
            /// id_towaru is not a parameter and stays 0. protobuf-net skips zero-valued ints, so a
            /// JMDodatkowa built this way carries no tag 3 on the wire.
            /// </summary>
            public JMDodatkowa(double przelicznik, string nazwa, int id)
            {
                this.przelicznik = przelicznik;
                this.nazwa = nazwa;
                this.id = id;
            }
        }
        [ProtoContract]
        public class JM
        {
            [ProtoMember(1)]
            public string nazwa;
            public JM()
            {
            }
            public JM(string nazwa)
            {
                this.nazwa = nazwa;
            }
        }
        [ProtoContract]
        public class CechaTowar
        {
            [ProtoMember(1)]
            public int id;
            [ProtoMember(2)]
            public int id_towaru;
            [ProtoMember(3)]
            public int id_cechy;
        }
        [ProtoContract]
        public class Cecha
        {
            [ProtoMember(1)]
            public int id_cechy;
            [ProtoMember(2)]
            public string nazwa;
            public Cecha()
            {
            }
            /// <summary>
            /// The id parameter lands in id_cechy, since this class has no separate id field.
            /// </summary>
            public Cecha(int id, string nazwa)
            {
                this.id_cechy = id;
                this.nazwa = nazwa;
            }
        }
        [ProtoContract]
        public class VAT
        {
            [ProtoMember(1)]
            public int id;
            [ProtoMember(2)]
            public double wartosc;
            [ProtoMember(3)]
            public string symbol;
            public VAT()
            {
            }
            /// <summary>
            /// The decimal rate is converted to double for the wire. A rate such as 23m becomes
            /// 23.0, but a decimal with more significant digits than a double can hold is rounded
            /// to the nearest double.
            /// </summary>
            public VAT(int id, decimal wartosc, string symbol)
            {
                this.id = id;
                this.wartosc = Convert.ToDouble(wartosc);
                this.symbol = symbol;
            }
        }
        [ProtoContract]
        public class Grupy
        {
            [ProtoMember(1)]
            public int id;
            [ProtoMember(2)]
            public string nazwa;
            public Grupy()
            {
            }
            public Grupy(int id, string nazwa)
            {
                this.id = id;
                this.nazwa = nazwa;
            }
        }
        [ProtoContract]
        public class Wielokod
        {
            [ProtoMember(1)]
            public string ean_dod;
            [ProtoMember(2)]
            public double przelicznik;
            [ProtoMember(3)]
            public int id_towaru;
            [ProtoMember(4)]
            public int id;
            [ProtoMember(5)]
            public string jm;
            public Wielokod()
            {
            }
            /// <summary>
            /// The last parameter, eanJM, is stored in jm (tag 5), and the parameter order matches
            /// the tag order 1 to 5.
            /// </summary>
            public Wielokod(string ean_dod, double przelicznik, int id_towaru, int id, string eanJM)
            {
                this.ean_dod = ean_dod;
                this.przelicznik = przelicznik;
                this.id_towaru = id_towaru;
                this.id = id;
                this.jm = eanJM;
            }
        }
        [ProtoContract]
        public class ParamTowary
        {
            [ProtoMember(1)]
            public int id_tryb_szukania;
            [ProtoMember(2)]
            public string nazwa;
            [ProtoMember(3)]
            public string ean;
            [ProtoMember(4)]
            public string symbol;
            [ProtoMember(5)]
            public int id_grupy;
            [ProtoMember(6)]
            public int id;
            [ProtoMember(7)]
            public string data;
            [ProtoMember(8)]
            public int id_towaru_dla_zdjecia;
            [ProtoMember(9)]
            public string pole1;
            [ProtoMember(10)]
            public string pole2;
            [ProtoMember(11)]
            public string pole3;
            [ProtoMember(12)]
            public string pole4;
        }
        [ProtoContract]
        public class Zdjecie
        {
            [ProtoMember(1)]
            public byte[] zdjecie;
            [ProtoMember(2)]
            public int id_towaru;
        }
        [ProtoContract]
        public class NazwyCen
        {
            [ProtoMember(1)]
            public string nazwa;
            [ProtoMember(2)]
            public int id;
        }
        [ProtoContract]
        public class NazwyCenPol
        {
            [ProtoMember(1)]
            public string cena1;
            [ProtoMember(2)]
            public string cena2;
            [ProtoMember(3)]
            public string cena3;
            [ProtoMember(4)]
            public int pole1;
            [ProtoMember(5)]
            public int pole2;
            [ProtoMember(6)]
            public int pole3;
            [ProtoMember(7)]
            public int pole4;
            [ProtoMember(8)]
            public bool onlyNumericEAN;
            [ProtoMember(9)]
            public bool nowePozycjeKompletacji;
            [ProtoMember(10)]
            public string dataMaxTowar;
            [ProtoMember(11)]
            public int ileTowarow;
            [ProtoMember(12)]
            public int poleDodatkowePozDok1;
            [ProtoMember(13)]
            public string opakowanie1;
            [ProtoMember(14)]
            public string opakowanie2;
            [ProtoMember(15)]
            public string opakowanie3;
            [ProtoMember(16)]
            public bool nadmiaroweIlosciKompletacji;
            [ProtoMember(17)]
            public string dataMaxKontr;
        }
        [ProtoContract]
        public class SN
        {
            [ProtoMember(1)]
            public string sn;
            [ProtoMember(2)]
            public int id_towaru;
            [ProtoMember(3)]
            public int id;
            [ProtoMember(4)]
            public int id_mag;
            public SN()
            {
            }
            /// <summary>
            /// The argument order is sn, id_towaru, id_mag, id, while the tags run id=3 and
            /// id_mag=4. Callers must pass by position as declared here rather than by tag number.
            /// </summary>
            public SN(string sn, int id_towaru, int id_mag, int id)
            {
                this.sn = sn;
                this.id_towaru = id_towaru;
                this.id_mag = id_mag;
                this.id = id;
            }
        }
        [ProtoContract]
        public class ParamSN
        {
            [ProtoMember(1)]
            public int id_magazynu;
            [ProtoMember(2)]
            public string sn;
        }
        [ProtoContract]
        public class Magazyny
        {
            [ProtoMember(1)]
            public int id;
            [ProtoMember(2)]
            public string nazwa;
            [ProtoMember(3)]
            public string symbol;
            public Magazyny()
            {
            }
            public Magazyny(int id, string nazwa, string symbol)
            {
                this.id = id;
                this.nazwa = nazwa;
                this.symbol = symbol;
            }
        }
        [ProtoContract]
        public class ParamListaStanow
        {
            [ProtoMember(1)]
            public int id_magazynu;
            [ProtoMember(2)]
            public List<int> id_towarow;
        }
        [ProtoContract]
        public class ParamStany
        {
            [ProtoMember(1)]
            public int id_magazynu;
            [ProtoMember(2)]
            public int id_towaru;
        }
        [ProtoContract]
        public class Stan
        {
            [ProtoMember(1)]
            public int id_magazyn;
            [ProtoMember(2)]
            public int id_towaru;
            [ProtoMember(3)]
            public double stan;
            [ProtoMember(4)]
            public double rezerwacja;
            public Stan()
            {
            }

            public Stan(int id_magazyn, decimal stan, int id_towaru, decimal rezerwacja)
            {
                this.id_magazyn = id_magazyn;
                this.stan = Convert.ToDouble(stan);
                this.id_towaru = id_towaru;
                this.rezerwacja = Convert.ToDouble(rezerwacja);
            }
        }
        /// <summary>
        /// Has the same quantity fields as Stan but no warehouse id, and uses its own tag numbers.
        /// Messages of the two classes cannot be read as each other.
        /// </summary>
        [ProtoContract]
        public class Stan2
        {
            [ProtoMember(1)]
            public int id_towaru;
            [ProtoMember(2)]
            public double stan;
            [ProtoMember(3)]
            public double rezerwacja;
            public Stan2()
            {

            }

            /// <summary>
            /// Like Stan's constructor minus the warehouse, with the same decimal-to-double
            /// conversion and the same mismatch between argument order and tag order.
            /// </summary>
            public Stan2(decimal stan, int id_towaru, decimal rezerwacja)
            {
                this.stan = Convert.ToDouble(stan);
                this.id_towaru = id_towaru;
                this.rezerwacja = Convert.ToDouble(rezerwacja);
            }
        }
        [ProtoContract]
        public class Dokument
        {
            [ProtoMember(1)]
            public int id;
            [ProtoMember(2)]
            public string data;
            [ProtoMember(3)]
            public int id_typ;
            [ProtoMember(4)]
            public string nr;
            [ProtoMember(5)]
            public int id_magazynu;
            [ProtoMember(6)]
            public int id_kontrahenta;
            [ProtoMember(7)]
            public List<DocumentLine> pozycje;
            [ProtoMember(8)]
            public int id_magazynu_do;
            [ProtoMember(9)]
            public string uwagi;
            [ProtoMember(10)]
            public string nr_oryginalny;
            [ProtoMember(11)]
            public int typ_id_docelowy;
            [ProtoMember(12)]
            public string data_oryginalnego;
            [ProtoMember(13)]
            public int id_powiazanego;
            [ProtoMember(14)]
            public int blokuj;
            [ProtoMember(15)]
            public bool skutekMagazynowy;
            [ProtoMember(16)]
            public List<PolaWlasneDokumentu> pola_wlasne;
            [ProtoMember(17)]
            public int id_kategorii;
            [ProtoMember(18)]
            public string data_zamowienia;
            [ProtoMember(19)]
            public string ktoOdebral;
            
            /// <summary>
            /// flaga has no ProtoMember, so it is local to each side and is lost in transit.
            /// </summary>
            public string flaga;
        }
        [ProtoContract]
        public class PolaWlasneDokumentu
        {
            [ProtoMember(1)]
            public string nazwa;
            [ProtoMember(2)]
            public string wartosc;
            /// <summary>
            /// Written as the enum's integer value, for example num2 goes out as 2.
            /// </summary>
            [ProtoMember(3)]
            public TypyZmiennych typ;
        }
        [ProtoContract]
        public class DocumentLine
        {
            [ProtoMember(1)]
            public int id;
            [ProtoMember(2)]
            public int id_towaru;
            [ProtoMember(3)]
            public double ilosc_su;
            [ProtoMember(4)]
            public double ilosc;
            [ProtoMember(5)]
            public double cena;
            [ProtoMember(6)]
            public string sn;
            [ProtoMember(7)]
            public int id_vat;
            [ProtoMember(8)]
            public string nazwa;
            [ProtoMember(9)]
            public string jm;
            [ProtoMember(10)]
            public string pole1;
            [ProtoMember(11)]
            public string opis;

            /// <summary>
            /// One entry per sn string with its own quantity. As with every list here, no entries
            /// means the receiver gets null.
            /// </summary>
            [ProtoMember(12)]
            public List<RozbicieKodDostawcySN> kodyDostawSN;
        }
        [ProtoContract]
        public class RozbicieKodDostawcySN
        {
            [ProtoMember(1)]
            public string sn;
            [ProtoMember(2)]
            public double ilosc;
        }

        [ProtoContract]
        public class RozbicieDostawTowaruNaPartie
        {
            [ProtoMember(1)]
            public string nazwa;
            [ProtoMember(2)]
            public string data;
            [ProtoMember(3)]
            public string nrDokumentu;
            [ProtoMember(4)]
            public string sn;
            /// <summary>
            /// Unlike the double quantities elsewhere, dostepne is decimal. protobuf-net encodes
            /// decimal in its own bcl.Decimal layout rather than as a plain protobuf scalar, so a
            /// peer must decode that layout.
            /// </summary>
            [ProtoMember(5)]
            public Decimal dostepne;
            [ProtoMember(6)]
            public string jm;
            [ProtoMember(7)]
            public int idTowaru;
        }
        [ProtoContract]
        public class ParamRozbiciaDostawTowaruNaPartie
        {
            [ProtoMember(1)]
            public string sn;
            [ProtoMember(2)]
            public int idTowaru;
            [ProtoMember(3)]
            public int idMag;
        }
        [ProtoContract]
        public class TypyDokUstawienia
        {
            [ProtoMember(1)]
            public int id_typ;
            [ProtoMember(2)]
            public string cena;
            /// <summary>
            /// Parameterless constructor kept for protobuf-net deserialization.
            /// </summary>
            public TypyDokUstawienia() { }
            public TypyDokUstawienia(int id_typ, string cena)
            {
                this.id_typ = id_typ;
                this.cena = cena;
            }
        }
        [ProtoContract]
        public class ParamDokumenty
        {
            [ProtoMember(1)]
            public string data_od;
            [ProtoMember(2)]
            public int id_typ;
            [ProtoMember(3)]
            public int id_magazynu;
            [ProtoMember(4)]
            public int id_kontrahenta;
            [ProtoMember(5)]
            public int nr;
            [ProtoMember(6)]
            public string data_do;
            [ProtoMember(7)]
            public string statusy;
            [ProtoMember(8)]
            public string zablokowany;
			[ProtoMember(9)]
			public string numerDok;
		}
        [ProtoContract]
        public class StatusDokumentu
        {
            [ProtoMember(1)]
            public string status;
            [ProtoMember(2)]
            public string nazwa;
            public StatusDokumentu()
            {

            }
        }
        [ProtoContract]
        public class KryteriaDokumentu
        {
            [ProtoMember(1)]
            public List<StatusDokumentu> statusy;
            public KryteriaDokumentu()
            {

            }
        }
        [ProtoContract]
        public class TypDokumentu
        {
            [ProtoMember(1)]
            public int typ;
		}
        [ProtoContract]
        public class Kategoria
        {
            [ProtoMember(1)]
            public int id;
            [ProtoMember(2)]
            public string nazwa;
            [ProtoMember(3)]
            public int id_typ_dok;
            public Kategoria()
            {

            }
            /// <summary>
            /// Fills all three serialized fields in tag order.
            /// </summary>
            public Kategoria(int id, string nazwa, int id_typ_dok)
            {
                this.id = id;
                this.nazwa = nazwa;
                this.id_typ_dok = id_typ_dok;
            }
        }
        [ProtoContract]
        public class Kontrahent
        {
            [ProtoMember(1)]
            public int id;
            [ProtoMember(2)]
            public string nazwa;
            [ProtoMember(3)]
            public string symbol;
            [ProtoMember(4)]
            public string nip;
            [ProtoMember(5)]
            public int jaki;
            [ProtoMember(6)]
            public string miasto;
            [ProtoMember(7)]
            public string adres;
            [ProtoMember(8)]
            public string kod;
            public Kontrahent()
            {
            }
            /// <summary>
            /// The argument order puts adres before miasto, while the tags are miasto=6 and
            /// adres=7. Positional callers must follow this signature, not the tag order.
            /// </summary>
            public Kontrahent(int id, string nazwa, string symbol, string nip, int jaki, string adres, string miasto, string kod)
            {
                this.id = id;
                this.nazwa = nazwa;
                this.symbol = symbol;
                this.nip = nip;
                try
                {
                    this.jaki = jaki;
                }
                catch { }
                this.adres = adres;
                this.miasto = miasto;
                this.kod = kod;
            }
        }
        [ProtoContract]
        public class ParamKontrahenci
        {
            [ProtoMember(1)]
            public int id;
            [ProtoMember(2)]
            public string dataMax;
        }
        [ProtoContract]
        public class Opcje
        {
            /// <summary>
            /// Initialized so that the list is never null on an instance, even when a received
            /// message carried no prefixes.
            /// </summary>
            [ProtoMember(1)]
            public List<string> prefiksy = new List<string>();
            [ProtoMember(2)]
            public int dlugoscPrefiksu;
            [ProtoMember(3)]
            public int startPrefiksu;
            [ProtoMember(4)]
            public int dlugoscIndeksu;
            [ProtoMember(5)]
            public int startIndeksu;
            [ProtoMember(6)]
            public int dlugoscWagi;
            [ProtoMember(7)]
            public int startWagi;
            [ProtoMember(8)]
            public int dlugoscWagiUlamki;
            [ProtoMember(9)]
            public int startWagiUlamki;
            /// <summary>
            /// These initializers give settings built locally their starting values, for example
            /// the range poczatekEAN=1 to koniecEAN=1000. protobuf-net runs the parameterless
            /// constructor before applying fields, so any tag that is present on the wire
            /// overwrites them.
            /// </summary>
            [ProtoMember(10)]
            public bool dzwiek = true;
            [ProtoMember(11)]
            public bool wibracje = true;
            [ProtoMember(12)]
            public int poczatekEAN = 1;
            [ProtoMember(13)]
            public int koniecEAN = 1000;
            /// <summary>
            /// The default is the empty string, not null, so code reading the field on a locally
            /// built instance never meets null.
            /// </summary>
            [ProtoMember(14)]
            public string znacznikKoncaEAN = "";
            [ProtoMember(15)]
            public int typDruk;
            [ProtoMember(16)]
            public int typLacza;
            [ProtoMember(17)]
            public int wielkoscEtykiety;
            [ProtoMember(18)]
            public int rozdzielczosc;
            [ProtoMember(19)]
            public string ip;
            [ProtoMember(20)]
            public string mac;
            [ProtoMember(21)]
            public bool kod_dostawcy = false;
            [ProtoMember(22)]
            public string domyslnaNazwa = "";
            [ProtoMember(23)]
            public int motyw;
            [ProtoMember(24)]
            public int portDruk;
            [ProtoMember(25)]
            public bool sprawdzStany;
            [ProtoMember(26)]
            public bool szybkieSkanowanie;
            [ProtoMember(27)]
            public bool scalajTowary;
            [ProtoMember(28)]
            public bool blokujPowtorzeniaEAN;
            [ProtoMember(29)]
            public double domyslnaIlosc;
            [ProtoMember(30)]
            public int kodyObce;
            [ProtoMember(31)]
            public bool kodJakoSymbol;
            [ProtoMember(32)]
            public bool wlaczKodyWazone;
            [ProtoMember(33)]
            public bool szukajEAN;
            [ProtoMember(34)]
            public bool szukajSymbol;
            [ProtoMember(35)]
            public bool szukajPole1;
            [ProtoMember(36)]
            public bool szukajPole2;
            [ProtoMember(37)]
            public bool szukajPole3;
            [ProtoMember(38)]
            public bool szukajPole4;

        }
        [ProtoContract]
        public class Schemat
        {
            [ProtoMember(1)]
            public int id;
            [ProtoMember(2)]
            public string nazwa;
        }
        [ProtoContract]
        public class ParamOpcje
        {
            [ProtoMember(1)]
            public int id;
        }
        [ProtoContract]
        public class SlownikiPolDodatkowych
        {
            [ProtoMember(1)]
            public TypPolDodatkowych typ;
            [ProtoMember(2)]
            public int id;
            [ProtoMember(3)]
            public TypyZmiennych typ_pola;
            [ProtoMember(4)]
            public bool tylko_odczyt;
            [ProtoMember(5)]
            public string nazwa;
        }
        [ProtoContract]
        public class WzorzecEtykiety
        {
            [ProtoMember(1)]
            public byte[] plik;
            [ProtoMember(2)]
            public string nazwa;
        }
        [ProtoContract]
        public class Uprawnienia
        {
            [ProtoMember(1)]
            public string uzytkownik;
            [ProtoMember(2)]
            public List<int> magazyny;
            [ProtoMember(3)]
            public List<UprTypDok> typyDok;
            [ProtoMember(4)]
            public bool noweTowary;
            [ProtoMember(5)]
            public bool nowiKontrahenci;
            [ProtoMember(6)]
            public bool przegladKontrahentow;
            [ProtoMember(7)]
            public bool edycjaTowarow;
            [ProtoMember(8)]
            public bool cena1;
            [ProtoMember(9)]
            public bool cena2;
            [ProtoMember(10)]
            public bool cena3;
            [ProtoMember(11)]
            public bool pokazCene1;
            [ProtoMember(12)]
            public bool pokazCene2;
            [ProtoMember(13)]
            public bool pokazCene3;
        }
        [ProtoContract]
        public class UprTypDok
        {
            [ProtoMember(1)]
            public int id;
            [ProtoMember(2)]
            public bool tworzenie;
            [ProtoMember(3)]
            public bool kompletacja;
            [ProtoMember(4)]
            public bool nadmiaroweIlosci;
            [ProtoMember(5)]
            public bool dodawaniePozycji;
            [ProtoMember(6)]
            public bool stanyWidoczne;
            /// <summary>
            /// IsRequired makes protobuf-net write this bool even when it is false, whereas tags 2
            /// to 6 are left out when false. The receiver gets an explicit value for tags 7 and 8
            /// in every message.
            /// </summary>
            [ProtoMember(7, IsRequired = true)]
            public bool edycjaIlosci;
            [ProtoMember(8, IsRequired = true)]
            public bool niekompletneKompletacje;
        }
        /// <summary>
        /// Serialized as the underlying integers 1 to 3. Changing these numbers changes the wire
        /// meaning of SlownikiPolDodatkowych.typ.
        /// </summary>
        public enum TypPolDodatkowych { poleZeBazyTowarowej = 1, poleZePozycjiDok = 2, poleZeNaglowkaDok = 3 };
        /// <summary>
        /// No member has value 0, and protobuf-net leaves a zero enum field off the wire. A field
        /// of this type that was never set therefore reads back as 0, which matches no named
        /// member, while none is 100.
        /// </summary>
        public enum TypyZmiennych { tekst = 1, num2 = 2, num3 = 3, data = 4, num0 = 5, none = 100 };
    }
}
