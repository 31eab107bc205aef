using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SyteTor
{
    /// <summary>
    /// Bramka Subiekta (i Navireo z -navireo): łączy insert, suTowary, towary, suCeny i suDokument.
    /// </summary>
    public class subiekt : GM
    {
        /// <summary>
        /// Holds the digits-only NIP once it is found. An empty result is not kept, so each call
        /// tries again.
        /// </summary>
        private string nip;

        public override threadServer.Err Login(orders.Login login)
        {
            // The login is stored before connecting, so GetNIP and logging have the terminal name
            // even when connecting fails.
            this.login = login;
            try
            {
                // With navireo, insert.Login does the whole login and SubiektConnector is not
                // used.
                if (LogStart.navireo)
                    return insert.Login(login);

                insert.InitSubiekt(new SubiektConnector().Logowanie(login));
                return new threadServer.Err();
            }
            catch (Exception ex)
            {
                // Any exception becomes error code 1, with its message translated through the
                // hresult table.
                return new threadServer.Err(ObsluzHResult(ex.Message), 1);
            }
        }

        public override void Logout()
        {
            // Errors from Logout are swallowed, so logging out never throws.
            try { insert.Logout(); }
            catch { }
        }

        public override string GetNIP()
        {
            if (!string.IsNullOrEmpty(nip))
                return nip;
            // Without an open connection this returns an empty string and caches nothing.
            if (!insert.Otwarta)
                return "";

            nip = insert.DanePodmiotu.NIP;

            if (string.IsNullOrEmpty(nip))
            {
                LogStart.WriteLogGT(login?.nazwa_terminala, "Brak nipu w Subiekcie", null);
                return "";
            }

            // Keeps digits only, so "123-456-32-18" becomes "1234563218".
            nip = Regex.Replace(nip, "[^0-9]", "");
            return nip;
        }

        /// <summary>
        /// Zapytanie z suTowary.SqlPobierzTowary mapowane przez towary na połączeniu insert;
        /// każdy błąd (też brak zalogowania) daje default(T).
        /// </summary>
        private T Towary<T>(orders.ParamTowary pt, towary.JakieZapytanieTowary jakie, Func<towary, string, ADODB.Connection, T> wyslij) where T : class
        {
            try
            {
                // Errors in building the SQL and in mapping the results end in the same catch.
                string sql = new suTowary().SqlPobierzTowary(pt, jakie, this);
                return wyslij(new towary(login, insert.Polaczenie), sql, insert.Polaczenie);
            }
            catch
            {
                return default(T);
            }
        }

        public override T WyslijTowaryCalosc<T>(orders.ParamTowary pt) => Towary(pt, towary.JakieZapytanieTowary.Calosc, (t, s, c) => t.WyslijTowaryCalosc<T>(s, c));

        public override T WyslijTowary<T>(orders.ParamTowary pt) => Towary(pt, towary.JakieZapytanieTowary.tylkoTowary, (t, s, c) => t.WyslijTowary<T>(s, c));

        public override T WyslijCeny<T>(orders.ParamTowary pt) => Towary(pt, towary.JakieZapytanieTowary.tylkoCeny, (t, s, c) => t.WyslijCeny<T>(s, c));

        public override T WyslijJMDodatkowe<T>(orders.ParamTowary pt) => Towary(pt, towary.JakieZapytanieTowary.tylkoJMDodatkowe, (t, s, c) => t.WyslijJMDodatkowe<T>(s, c));

        public override T WyslijWielokody<T>(orders.ParamTowary pt) => Towary(pt, towary.JakieZapytanieTowary.tylkoWielokody, (t, s, c) => t.WyslijWielokody<T>(s, c));

        public override T WyslijCechy<T>(orders.ParamTowary pt) => Towary(pt, towary.JakieZapytanieTowary.tylkoCechy, (t, s, c) => t.WyslijCechy<T>(s, c));

        /// <summary>
        /// Components are the only case where the towary method has a different name,
        /// SendComponents.
        /// </summary>
        public override T WyslijSkladniki<T>(orders.ParamTowary pt) => Towary(pt, towary.JakieZapytanieTowary.OnlyComponents, (t, s, c) => t.SendComponents<T>(s, c));

        /// <summary>
        /// Zapytanie na połączeniu insert jako tabela; błąd (też brak zalogowania) jest wyjątkiem.
        /// </summary>
        private DataTable Tabela(string sql)
        {
            DataTable dt = new DataTable();
            // Tabela has no catch, so every caller must handle its exceptions.
            new OleDbDataAdapter().Fill(dt, new towary(login, insert.Polaczenie).ZrobZapytanie(sql, insert.Polaczenie));
            return dt;
        }

        /// <summary>
        /// Stany z zapytania suTowary mapowane przez towary.DajSlownik (pola to parametry
        /// konstruktora S); każdy błąd, też brak zalogowania, daje default(T).
        /// </summary>
        private T Stany<S, T>(Func<suTowary, string> sql, string pola) where S : class where T : class
        {
            try
            {
                // ChangeType throws unless the result already is T or can convert to it, and that
                // exception also gives default(T).
                return (T)Convert.ChangeType(new towary(login, insert.Polaczenie).DajSlownik<S>(sql(new suTowary()), insert.Polaczenie, pola), typeof(T));
            }
            catch
            {
                return default(T);
            }
        }

        public override T WyslijStany<T>(orders.ParamStany ps) => Stany<orders.Stan, T>(st => st.SqlStany(ps), "st_MagId, stan, st_TowId, rezerwacja");

        public override T WyslijListeStanow<T>(orders.ParamListaStanow lps) => Stany<orders.Stan2, T>(st => st.SqlStany(lps), "stan, st_TowId, rezerwacja");

        /// <summary>
        /// Magazyny zapytaniem z uprawnienia.DajMagazynyGM.
        /// </summary>
        public override T WyslijMagazyny<T>()
        {
            try
            {
                // Tabela is passed in, so DajMagazynyGM queries on this login's connection.
                return (T)Convert.ChangeType(uprawnienia.DajMagazynyGM(LogStart.JakiGM.Subiekt, Tabela), typeof(T));
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// Wszystkie zdjęcia towaru z tw_ZdjecieTw (kiosk bierze z niej główne, zd_Glowne = 1).
        /// </summary>
        public override T WyslijZdjecia<T>(orders.ParamTowary pt)
        {
            try
            {
                List<orders.Zdjecie> zdjecia = new List<orders.Zdjecie>();
                // A product with no photos gives an empty list, not default(T). A DBNull photo or
                // id makes the cast throw, and the whole list is dropped.
                foreach (DataRow r in Tabela($"SELECT zd_IdTowar, zd_Zdjecie FROM tw_ZdjecieTw WHERE zd_IdTowar = {pt.id_towaru_dla_zdjecia}").Rows)
                    zdjecia.Add(new orders.Zdjecie { zdjecie = (byte[])r["zd_Zdjecie"], id_towaru = (int)r["zd_IdTowar"] });
                return (T)Convert.ChangeType(zdjecia, typeof(T));
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// Jeden wynik na towar, w kolejności listy: id nowego towaru albo błąd 4.
        /// </summary>
        public override T ZalozTowary<T>(List<orders.Towar> towary)
        {
            List<threadServer.Err> errs = new List<threadServer.Err>();
            suTowary st = new suTowary();
            // The template is reloaded on every call, so the current podmiot's saved mapping is
            // used.
            szablony.Load(login.podmiot);
            // Position i maps to cena(i+1). A negative id skips that price. With the defaults,
            // only cena1 (id 0) is written.
            int[] idCen = { szablony.TemplateValues.id_cena1, szablony.TemplateValues.id_cena2, szablony.TemplateValues.id_cena3 };
            int[] idPol = { szablony.TemplateValues.id_pole1, szablony.TemplateValues.id_pole2, szablony.TemplateValues.id_pole3, szablony.TemplateValues.id_pole4 };

            foreach (orders.Towar t in towary)
            {
                threadServer.Err err = new threadServer.Err();
                InsERT.Towar nT = null;
                try
                {
                    nT = insert.TowaryManager.DodajTowar();
                    nT.Symbol = t.symbol;
                    nT.Nazwa = t.nazwa;
                    if (!string.IsNullOrEmpty(t.ean)) nT.KodKreskowy = t.ean;

                    double[] ceny = { t.ceny.cena1, t.ceny.cena2, t.ceny.cena3 };
                    for (int i = 0; i < idCen.Length; i++)
                        if (idCen[i] >= 0) st.ZapiszCene(idCen[i], nT, ceny[i], err);

                    string[] pola = { t.pole1, t.pole2, t.pole3, t.pole4 };
                    // A field is written only when it is mapped (id >= 0) and its value is not
                    // null. An empty string is still written.
                    for (int i = 0; i < idPol.Length; i++)
                        if (idPol[i] >= 0 && pola[i] != null)
                        {
                            st.UstawPole(idPol[i], nT, pola[i]);
                            st.UstawPola1_8(idPol[i], nT, pola[i]);
                        }

                    // Identyfikator is read only after Zapisz. The unit is set afterwards by
                    // symbol, so if that step fails, err carries both the new id and error 4.
                    nT.Zapisz();
                    err.id = nT.Identyfikator;
                    st.NadajJMPodstawowa(t.symbol, t.jm, insert, new ADODB.Recordset());
                }
                catch (Exception e)
                {
                    err.err = 4;
                    err.errMsg = ObsluzHResult(e.Message);
                    LogStart.WriteLogGT(login.nazwa_terminala, "Błąd zakładania towaru: " + t.symbol, e.Message);
                }
                finally
                {
                    // The product is always released. A failing Zamknij is ignored, so Zwolnij
                    // still runs.
                    if (nT != null)
                    {
                        try { nT.Zamknij(); } catch { }
                        insert.Zwolnij(nT);
                    }
                }
                // Each product adds exactly one result, so results match the input list by index.
                errs.Add(err);
            }

            dynamic res = Convert.ChangeType(errs, typeof(T));
            return res;
        }

        public override List<threadServer.Err> ZalozDokumenty<T>(List<orders.Dokument> dokumenty)
        {
            List<threadServer.Err> errs = new List<threadServer.Err>();
            suDokument sd = new suDokument();

            foreach (orders.Dokument d in dokumenty)
            {
                // Each document gets its own Err, and results stay in input order.
                threadServer.Err err = new threadServer.Err();
                sd.ZrobDokument(d, this, err);
                errs.Add(err);
            }

            return errs;
        }

        /// <summary>
        /// Nazwy cen z suCeny dla pól cena1..3 szablonu. Bez nazw cen (np. bez połączenia) nic nie
        /// wysyła; data ostatniej zmiany towaru i ich liczba mają wartości zastępcze jak w optima.
        /// </summary>
        public override T WyslijNazwyCenPol<T>()
        {
            orders.NazwyCenPol np;
            try
            {
                // If the price names cannot be read, nothing is sent at all.
                np = NazwyCenPol(new suCeny().CenyGM(insert, true));
            }
            catch
            {
                return default(T);
            }

            ADODB.Recordset rs = new ADODB.Recordset();
            try
            {
                rs.Open("SELECT MAX(twz_CzasModyf) AS data FROM tw_ZmianaTw", insert.Polaczenie, ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockReadOnly, (int)ADODB.CommandTypeEnum.adCmdText);
                // With an empty tw_ZmianaTw, MAX returns DBNull and the cast throws. The count
                // query is then skipped, and ileTowarow keeps the value NazwyCenPol gave it.
                np.dataMaxTowar = ((DateTime)rs.Fields["data"].Value).ToString("yyyy-MM-dd HH:mm:ss.fff");
                rs.Close();
                rs.Open("SELECT COUNT(tw_Id) AS ile FROM tw__Towar", insert.Polaczenie, ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockReadOnly, (int)ADODB.CommandTypeEnum.adCmdText);
                np.ileTowarow = Convert.ToInt32(rs.Fields["ile"].Value);
                rs.Close();
            }
            catch
            {
                // The fallback date is used only when no date was read. If the date was read but
                // the count failed, the date is kept.
                if (np.dataMaxTowar == null) np.dataMaxTowar = "2000-01-01 00:00:00.000";
            }

            dynamic res = Convert.ChangeType(np, typeof(T));
            return res;
        }

        /// <summary>
        /// Klucze suOrders.polaDodatkowe + 1, jak pole1..4 w WyslijNazwyCenPol. Tylko do odczytu są
        /// pola, których suTowary.UstawPole/UstawPola1_8 nie zapisują.
        /// </summary>
        public override T WyslijPolaDodatkowe<T>()
        {
            dynamic res = Convert.ChangeType(PolaBazyTowarowej(suOrders.polaDodatkowe, (int)suOrders.PolaDodatkowe.Podstawowy_dostawca, (int)suOrders.PolaDodatkowe.Ostatnia_cena_zakupu), typeof(T));
            return res;
        }

        /// <summary>
        /// Nazwy pól Pole1..8 z Subiekta zapisuje do atrybuty_towaru i do suOrders.polaDodatkowe.
        /// </summary>
        public override void PobierzPolaDodatkowe()
        {
            suTowary st = new suTowary();
            ZapiszAtrybutyTowaru(st.DajAtrybutyTowaru(this));
            st.UstawNazwyPolOd1Do8();
        }

        #region hresult

        /// <summary>
        /// Captures eight hex digits starting with 8, with or without 0x, but not inside a longer
        /// word. For example, "kod 0x80040154" gives "80040154".
        /// </summary>
        static readonly Regex kodHResult = new Regex("(?<![0-9A-Za-z])(?:0x)?(8[0-9A-Fa-f]{7})(?![0-9A-Za-z])");

        /// <summary>
        /// Zamienia komunikat z kodem HRESULT na opis z tabeli hresult; bez kodu lub opisu zwraca
        /// komunikat bez zmian.
        /// </summary>
        public static string ObsluzHResult(string komunikat)
        {
            try
            {
                // A null or empty message, or no local database, returns the message as is.
                if (String.IsNullOrEmpty(komunikat) || DB.db == null) return komunikat;
                Match m = kodHResult.Match(komunikat);
                if (!m.Success) return komunikat;

                // The code is uppercased and the lookup compares UPPER(hresult), so stored codes
                // match in any case, with or without a 0x prefix.
                string kod = m.Groups[1].Value.ToUpper();
                DataTable dt = DB.db.GetDTFromDBParams("SELECT opis, opis2 FROM hresult WHERE UPPER(hresult) IN (@kod, @kod0x)",
                    new SQLiteParameter("@kod", kod), new SQLiteParameter("@kod0x", "0X" + kod));
                if (dt == null || dt.Rows.Count == 0 || dt.Rows[0]["opis"].ToString() == "") return komunikat;

                // opis2 follows opis after a space. Trim drops that space when opis2 is empty.
                return (dt.Rows[0]["opis"] + " " + dt.Rows[0]["opis2"]).Trim();
            }
            catch
            {
                // Any failure falls back to the original message, so translation never throws.
                return komunikat;
            }
        }

        /// <summary>
        /// Wypełnia tabelę hresult z pliku hresult.txt obok programu (kod, opis, opis2 rozdzielone
        /// tabulatorem).
        /// </summary>
        public static void ImportHResult(DB db)
        {
            string plik = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "hresult.txt");
            if (db == null || !File.Exists(plik)) return;

            // The table is emptied and refilled inside one transaction.
            db.BeginTransaction();
            db.SQLCmd("DELETE FROM hresult");
            foreach (string linia in File.ReadAllLines(plik, Encoding.UTF8))
            {
                string[] p = linia.Split('\t');
                // Lines with fewer than two columns or an empty code are skipped. A missing third
                // column is stored as "".
                if (p.Length < 2 || p[0].Trim() == "") continue;
                db.SQLCmdParams("INSERT INTO hresult (hresult, opis, opis2) VALUES (@hresult, @opis, @opis2)",
                    new SQLiteParameter("@hresult", p[0].Trim()), new SQLiteParameter("@opis", p[1].Trim()),
                    new SQLiteParameter("@opis2", p.Length > 2 ? p[2].Trim() : ""));
            }
            db.EndTransaction();
        }

        /// <summary>
        /// Typ pola własnego Subiekta (pw_Pole.pwp_typ) jako orders.TypyZmiennych; nieznany typ to tekst.
        /// </summary>
        public static orders.TypyZmiennych KonwertujTypy(int typ)
        {
            // Any int that TypyZmiennych does not define becomes tekst.
            return Enum.IsDefined(typeof(orders.TypyZmiennych), typ) ? (orders.TypyZmiennych)typ : orders.TypyZmiennych.tekst;
        }

        #endregion hresult
    }
}
