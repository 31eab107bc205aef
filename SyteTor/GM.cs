using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SyteTor
{
    public class GM
    {
        /// <summary>
        /// Klasa z funkjcami na zewnątrz 
        /// </summary>
        public orders.Login login;
        public insert insert = new insert();
        #region Login

        /// <summary>
        /// Loguje do programu GT
        /// </summary>
        public virtual threadServer.Err Login(orders.Login login)
        {
            return null;
        }

        /// <summary>
        /// Wylogowuje z programu GT
        /// </summary>
        public virtual void Logout()
        {
        }

        /// <summary>
        /// Wysyła użytkowników
        /// </summary>
        /// <returns>Zwraca uzytkownikowLista</returns>
        public virtual T WyslijUzytkownikow<T>(orders.ParamUzytkownik podmiot)
        {
            var lu = new List<orders.Uzytkownik>();
            mssql ms = new mssql();
            ms.SetServerPath();
            ms.podmiot = podmiot.podmiot;
            DataTable dt = ms.GetUsers();
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    orders.Uzytkownik uz = new orders.Uzytkownik();
                    uz.id_magazynu = (int)dr["id_mag"];
                    uz.nazwa = dr["nazwa"].ToString().Trim();
                    uz.id = (int)dr["id"];
                    try
                    {
                        uz.pelnaNazwa = dr["pelnaNazwa"].ToString();
                    }
                    catch { }
                    lu.Add(uz);
                }
            }
            return (T)Convert.ChangeType(lu, typeof(T));
        }

        public virtual T WyslijUzytkownikow<T>()
        {
            return WyslijUzytkownikow<T>(new orders.ParamUzytkownik
            {
                podmiot = this.login.podmiot
            });
        }

        #endregion Login

        #region Definicje
        public virtual string GetNIP()
        {
            return null;
        }
        #endregion Definicje



        /// <summary>
        /// Wysyła listę podmiotów na komputer
        /// </summary>
        /// <returns>Magazyny</returns>
        public virtual T WyslijPodmioty<T>()
        {
            int typy = 0;
            switch (LogStart.jakiGM)
            {
                case LogStart.JakiGM.Subiekt: typy = 0; break;
                case LogStart.JakiGM.Nexo: typy = 2; break;
                case LogStart.JakiGM.Optima: typy = 3; break;
                case LogStart.JakiGM.Market: typy = 4; break;
            }
            if (LogStart.navireo) typy = 1;
            mssql ms = new mssql();
            ms.SetServerPath();
            var dt = ms.GetListOfDB();
            var pod = new List<orders.Podmiot>();
            if (dt == null) return (T)Convert.ChangeType(pod, typeof(T));
            foreach (DataRow dr in dt.Rows)
            {
                var name = dr["database_name"].ToString();
                if (name == "master" || name == "tempdb" || name == "model" || name == "msdb" || name == "InsERT_Launcher") continue;
                switch (LogStart.jakiGM)
                {
                    case LogStart.JakiGM.Subiekt:
                        try
                        {
                            if (name.Substring(0, 4).ToUpper() == "NEXO") continue;
                        }
                        catch
                        {
                        }
                        break;
                    case LogStart.JakiGM.Nexo:
                        try
                        {
                            if (name.Substring(0, 4).ToUpper() != "NEXO") continue;
                        }
                        catch
                        {
                            continue;
                        }
                        break;
                }
                pod.Add(new orders.Podmiot { nazwa = name, typ = typy });
            }
            return (T)Convert.ChangeType(pod, typeof(T));
        }

        #region Towary

        /// <summary>
        /// Wysyła towary na serwer. Lista towarów symbole.txt (zwraca listę obiektów typu Model.towarGARRENIX_v2)
        /// </summary>
        public virtual T ZalozTowary<T>(List<orders.Towar> towary) where T : class
        {
            return null;
        }

        public virtual T WyslijTowaryCalosc<T>(orders.ParamTowary pt) where T : class
        {
            return null;
        }


        #endregion Towary

        #region Ceny

        /// <summary>
        /// Wysyła ceny z mapowaniem. Lista cen w pliku cennik.txt (zwraca listę obiektów CenyOut)
        /// </summary>
        public virtual T WyslijTowary<T>(orders.ParamTowary pt) where T : class
        {
            return null;
        }

        /// <summary>
        /// Wysyła ceny z mapowaniem. Lista cen w pliku cennik.txt (zwraca listę obiektów CenyOut)
        /// </summary>
        public virtual T WyslijCeny<T>(orders.ParamTowary pt) where T : class
        {
            return null;
        }

        #endregion Ceny

        /// <summary>
        /// jednostki miary dodatkowe i wielokrotne na kody kreskowe
        /// </summary>
        public virtual T WyslijJMDodatkowe<T>(orders.ParamTowary pt) where T : class
        {
            return null;
        }


        /// <summary>
        /// Wysyła listę cech przypisanych do towarów jako id mapowań z słownika cech
        /// </summary>
        public virtual T WyslijCechy<T>(orders.ParamTowary pt) where T : class
        {
            return null;
        }

        /// <summary>
        /// Wysyła kody kreskowe powiązane ze stanami/cenami towarów
        /// </summary>
        public virtual T WyslijWielokody<T>(orders.ParamTowary pt) where T : class
        {
            return null;
        }



        #region TowDef

        /// <summary>
        /// Wysyła liste stawek VAT.
        /// </summary>
        public virtual T WyslijVAT<T>() where T : class
        {
            return null;
        }

        /// <summary>
        /// Lista grup towarów
        /// </summary>
        public virtual T WyslijGrupy<T>() where T : class
        {
            return null;
        }

        /// <summary>
        /// Wysyła liste jednostek miary
        /// </summary>
        public virtual T WyslijJM<T>() where T : class
        {
            return null;
        }

        /// <summary>
        /// Wysyła liste nazwy cen z bramki używane w konwerterze
        /// </summary>
        public virtual T WyslijNazwyCen<T>() where T : class
        {
            return null;
        }

        /// <summary>
        /// Wysyła liste wszystkich możliwych nazw cen z programu GT
        /// </summary>
        public virtual T WyslijNazwyCenWszystkie<T>() where T : class
        {
            return null;
        }

        /// <summary>
        /// Wysyła liste nazw cen polskich
        /// </summary>
        public virtual T WyslijNazwyCenPol<T>() where T : class
        {
            return null;
        }

        /// <summary>
        /// Wysyła liste cech
        /// </summary>
        public virtual T WyslijCechy<T>() where T : class
        {
            return null;
        }

        #endregion TowDef

        #region Zdjecia

        /// <summary>
        /// Wysyła listę zdjęćzdjecieGARRENIX_v2 (znajdują się w katalogu \correct\images_correct jeżeli jakieś nie zostaną przesłanę do programu zapisze je do swojego katalogu z istniejącymi zdjęciami)
        /// </summary>
        public virtual T WyslijZdjecia<T>(orders.ParamTowary pt) where T : class
        {
            return null;
        }

        /// <summary>
        /// Wczytuje asynchroniczne zdjęcie z programu
        /// </summary>
        public virtual void WczytajZdjecie(orders.Zdjecie z, threadServer.Err err)
        {
        }

        #endregion Zdjecia

        #region Receptury

        /// <summary>
        /// Wysyła skladniki z receptury
        /// </summary>
        public virtual T WyslijSkladniki<T>(orders.ParamTowary pt) where T : class
        {
            return null;
        }

        #endregion Receptury

        #region Dokumenty

        /// <summary>
        /// Przyjmuje liste dokumentów i zwraca błędy np: null - brak błedów, inny tekst z błedem
        /// </summary>
        public virtual List<threadServer.Err> ZalozDokumenty<T>(List<orders.Dokument> dokumenty)
        {
            return null;
        }

        /// <summary>
        /// Wysyła listę dokumentów
        /// </summary>
        public virtual T WyslijListeDokumenty<T>(orders.ParamDokumenty pd) where T : class
        {
            return null;
        }

        /// <summary>
        /// Wysyła dokumenty
        /// </summary>
        public virtual T WyslijDokumenty<T>(List<orders.Dokument> lista) where T : class
        {
            return null;
        }

        /// <summary>
        /// Wysyła liste statusów dokumentów
        /// </summary>
        public virtual T WyslijStatusyDokumentow<T>(orders.TypDokumentu typ) where T : class
        {
            return null;
        }

        /// <summary>
        /// Wysyła liste kategorii dokumentów
        /// </summary>
        public virtual T WyslijKategorie<T>() where T : class
        {
            return null;
        }

        /// <summary>
        /// Wysyła ustawienia dokumentów
        /// </summary>
        public T WyslijUstawieniaDokumentow<T>()
        {
            List<orders.TypyDokUstawienia> lista = new List<orders.TypyDokUstawienia>();
            DataTable dt = Options.LoadTable("dgUstawieniaDokumentow", new List<string> { "cena" });
            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows) lista.Add(new orders.TypyDokUstawienia
                {
                    id_typ = Convert.ToInt32(dr[0]),
                    cena = dr[1].ToString()
                });
            }
            return (T)Convert.ChangeType(lista, typeof(T));
        }

        #endregion Dokumenty



        public virtual T WyslijRozbicieTowaruNaPartie<T>(orders.ParamRozbiciaDostawTowaruNaPartie param) where T : class
        {
            return null;
        }

        public virtual T WyslijSN<T>(orders.ParamSN ps) where T : class
        {
            return null;
        }


        /// <summary>
        /// Wysyła magazyny
        /// </summary>
        public virtual T WyslijMagazyny<T>() where T : class
        {
            return null;
        }

        /// <summary>
        /// Wysyła stany
        /// </summary>
        public virtual T WyslijStany<T>(orders.ParamStany ps) where T : class
        {
            return null;
        }

        /// <summary>
        /// lista stanów
        /// </summary>
        public virtual T WyslijListeStanow<T>(orders.ParamListaStanow lps) where T : class
        {
            return null;
        }

        /// <summary>
        /// Należności i zobowiązania stron
        /// </summary>
        public virtual T WyslijKontrahentow<T>(orders.ParamKontrahenci pk) where T : class
        {
            return null;
        }

        /// <summary>
        /// Należności i zobowiązania stron
        /// </summary>
        public virtual T ZalozKontrahentow<T>(List<orders.Kontrahent> kontrahenci) where T : class
        {
            return null;
        }


        /// <summary>
        /// Pobiera uprawnienia
        /// </summary>
        public T WyslijUprawnienia<T>()
        {
            orders.Uprawnienia up = new uprawnienia(login.podmiot, login.uzytkownik, LogStart.jakiGM).DajUprawnienia();

            return (T)Convert.ChangeType(up, typeof(T));
        }

        /// <summary>
        /// Wysyła wzorce wydrukow
        /// </summary>
        public T WyslijWzorceWydrukow<T>()
        {
            List<orders.WzorzecEtykiety> lista = new List<orders.WzorzecEtykiety>();
            try
            {
                var tab = new sql.WlasneWydruki().Fill();
                foreach (DataRow dr in tab.Rows)
                {
                    lista.Add(new orders.WzorzecEtykiety
                    {
                        nazwa = dr["nazwa"].ToString(),
                        plik = (byte[])dr["plik"]
                    });
                }
            }
            catch
            {
                // Null tells the caller the templates could not be read.
                lista = null;
            }
            return (T)Convert.ChangeType(lista, typeof(T));
        }

        #region Pola dodatkowe

        public virtual T WyslijPolaDodatkowe<T>() where T : class
        {
            return null;
        }

        public virtual void PobierzPolaDodatkowe()
        {

        }

        /// <summary>
        /// Nazwy cen szablonu (cena1..3) z tabeli pid/string, pola szablonu jako id pól (klucz + 1,
        /// jak w WyslijPolaDodatkowe) i ustawienia kompletacji.
        /// </summary>
        protected orders.NazwyCenPol NazwyCenPol(DataTable ceny)
        {
            szablony.Load(login.podmiot);
            Func<int, string> cena = pid => pid < 0 ? null : ceny.Select("pid = " + pid).Select(r => r["string"].ToString()).FirstOrDefault();
            Func<int, int> pole = id => id > -1 ? id + 1 : 0;
            return new orders.NazwyCenPol
            {
                cena1 = cena(szablony.TemplateValues.id_cena1), cena2 = cena(szablony.TemplateValues.id_cena2), cena3 = cena(szablony.TemplateValues.id_cena3),
                pole1 = pole(szablony.TemplateValues.id_pole1), pole2 = pole(szablony.TemplateValues.id_pole2), pole3 = pole(szablony.TemplateValues.id_pole3), pole4 = pole(szablony.TemplateValues.id_pole4),
                nowePozycjeKompletacji = Options.Settings.nowePozycjeKompletacja,
                nadmiaroweIlosciKompletacji = Options.Settings.nadmiaroweIlosciKompletacja
            };
        }

        /// <summary>
        /// Pola bazy towarowej ze słownika pól (bez klucza -1), każde pod kluczem + 1.
        /// </summary>
        protected static List<orders.SlownikiPolDodatkowych> PolaBazyTowarowej(Dictionary<int, string> pola, params int[] tylkoOdczyt)
        {
            return pola.Where(p => p.Key != -1).Select(p => new orders.SlownikiPolDodatkowych { id = p.Key + 1, nazwa = p.Value, typ = orders.TypPolDodatkowych.poleZeBazyTowarowej,
                typ_pola = orders.TypyZmiennych.tekst, tylko_odczyt = tylkoOdczyt.Contains(p.Key) }).ToList();
        }

        /// <summary>
        /// Zapisuje atrybuty towarów (id, nazwa) w miejsce dotychczasowych.
        /// </summary>
        protected static void ZapiszAtrybutyTowaru(Dictionary<int, string> atrybuty)
        {
            sql.AtrybutyTowaru sat = new sql.AtrybutyTowaru();
            sat.Delete();
            foreach (KeyValuePair<int, string> atrybut in atrybuty)
            {
                sat.id = atrybut.Key;
                sat.nazwa = atrybut.Value;
                sat.Insert();
            }
        }

        #endregion Pola dodatkowe
        /// <summary>
        /// Zwiększa liczbę na końcu wartości alfanumerycznej
        /// np: 129 -> 130, sds123 -> sds124
        /// </summary>
        public string AlfanumericInc(string v)
        {
            if (v == "") return "1";
            int i = v.Length;
            for (; i > 0; i--)
            {
                if (!Char.IsDigit(v[i - 1]))
                {
                    break;
                }
            }
            try
            {
                decimal dig = Convert.ToDecimal(v.Substring(i));
                dig++;
                return v.Substring(0, i) + dig;
            }
            catch
            {
                return v.Substring(0, i) + "1";
            }
        }

        public string DajTypPlikuGraficznego(byte[] buf)
        {
            string jpg = "FFD8";
            string png = "89504E470D0A1A0A";
            string gif = "474946383961";
            string bmp = "424D";
            var hexSignature = BitConverter.ToString(buf).Replace("-", "");
            if (hexSignature.StartsWith(jpg))
            {
                return "JPG";
            }
            else if (hexSignature.StartsWith(png))
            {
                return "PNG";
            }
            else if (hexSignature.StartsWith(gif))
            {
                return "GIF";
            }
            else if (hexSignature.StartsWith(bmp))
            {
                return "BMP";
            }
            else
            {
                return "PNG";
            }
        }
    }
}
