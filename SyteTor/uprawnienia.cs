/*
 * Reads, edits and saves one user's rights within one company (podmiot), which are kept as one
 * text in four sections: warehouses (MAG), document types (DOK), goods (TOW) and contractors
 * (KON). The constructor loads that text into the shared sql record. The Daj methods parse it with
 * DajElementy into editable objects, merged with the ERP's warehouse and document lists, and
 * Zapisz writes those objects back in the same format. DajUprawnienia rereads the text from the
 * database, puts it into the same record and flattens every section into an orders.Uprawnienia. An
 * empty text or a missing section means full access to that section.
 */
using InsERT;
using System;
using System.ServiceProcess;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using InsERT.Mox.ObjectModel;
using InsERT.VirtualTables.Rewriting;
using InsERT.VirtualTables.Integration;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Data.SQLite;
using Newtonsoft.Json;

namespace SyteTor
{
    public class uprawnienia
    {
        /// <summary>
        /// Record for this company and user; its prawa text is the state every Daj method parses
        /// and that Zapisz, PrzepiszUprawnienia and DajUprawnienia overwrite.
        /// </summary>
        sql.Uprawnienia sql;
        string podmiot, uzytkownik;
        LogStart.JakiGM jakiGM;
        /// <summary>
        /// Fill runs here, so the Daj methods can be called on a new instance without any further
        /// setup.
        /// </summary>
        public uprawnienia(string podmiot, string uzytkownik, LogStart.JakiGM jakiGM)
        {
            this.podmiot = podmiot;
            this.uzytkownik = uzytkownik;
            this.jakiGM = jakiGM;
            sql = new sql.Uprawnienia(podmiot, uzytkownik);
            sql.Fill();
        }

        /// <summary>
        /// Warehouse rights: wszystkie grants every warehouse, otherwise only entries with prawo
        /// set count, and Zapisz writes only the ids of those.
        /// </summary>
        public class Magazyny
        {
            public bool wszystkie;
            public List<Magazyn> lista;
        }
        public class Magazyn
        {
            public bool prawo;
            public string nazwa;
            public int id;
        }
        /// <summary>
        /// Marks each ERP warehouse as allowed when its id, as text, is among the MAG entries; with
        /// 'MAG0:1,3;' warehouses 1 and 3 get prawo and the rest do not. If the ERP returns no
        /// warehouses, the result is full access with an empty list, whatever the stored text says.
        /// </summary>
        public Magazyny DajMagazyny()
        {
            Magazyny m = new Magazyny();
            m.lista = new List<Magazyn>();
            List<orders.Magazyny> magsGM = DajMagazynyGM();
            if (magsGM == null || magsGM.Count == 0)
            {
                m.wszystkie = true;
                return m;
            }
            List<string> prawaMag = DajElementy("MAG", sql.prawa, out m.wszystkie);
            foreach (var mag in magsGM)
                m.lista.Add(new Magazyn() { nazwa = mag.nazwa, id= mag.id, prawo = prawaMag.Contains(mag.id.ToString()) });
            return m;
        }
        /// <summary>
        /// Runs the query on the company database through a new mssql helper, scoped to podmiot.
        /// </summary>
        List<orders.Magazyny> DajMagazynyGM()
        {
            mssql ms = new mssql();
            ms.SetServerPath();
            return DajMagazynyGM(jakiGM, zap => ms.SQLCmd(podmiot, zap));
        }

        /// <summary>
        /// The ERP's warehouses through sqlCmd, which runs a query and gives its table or null:
        /// here on the company database, in the subiekt and NexoGM gateways on their own session.
        /// </summary>
        public static List<orders.Magazyny> DajMagazynyGM(LogStart.JakiGM jakiGM, Func<string, DataTable> sqlCmd)
        {
            List<orders.Magazyny> mags = new List<orders.Magazyny>();
            // ERP kinds without a case below pass this empty query on to sqlCmd.
            string zap = ""; 
            switch (jakiGM)
            {
                case LogStart.JakiGM.Subiekt:
                    zap = "SELECT mag_Id AS id, mag_Nazwa AS nazwa FROM sl_Magazyn ORDER BY mag_Id ";
                    break;
                case LogStart.JakiGM.Nexo:
                    zap = "SELECT Id AS id, Nazwa AS nazwa FROM ModelDanychContainer.Magazyny ORDER BY Id ";
                    break;
                case LogStart.JakiGM.Optima:
                    // Only the Optima query leaves out inactive warehouses.
                    zap = "SELECT Mag_MagId AS id, Mag_Nazwa AS nazwa FROM CALREBEX.Magazyny WHERE Mag_NieAktywny=0 ORDER BY Mag_MagId ";
                    break;
            }
            DataTable dt = sqlCmd(zap);
            if (dt == null)
                return mags;
            foreach (DataRow r in dt.Rows)
            {
                // The id column must come back as a 32-bit integer, or the cast throws.
                mags.Add(new orders.Magazyny() { id = (int)r["id"], nazwa = r["nazwa"].ToString() });
            }
            return mags;
        }

        public class Dokumenty
        {
            public bool wszystkie;
            public List<Dokument> lista;
        }
        /// <summary>
        /// One document type with its seven flags; the last two start as true, so they stay allowed
        /// when no stored entry matches the type or the entry is too short to hold them.
        /// </summary>
        public class Dokument
        {
            public int id;
            public string typ;
            public bool CanCreate, CanComplete, AllowExcessQuantities, CanAddPositions, StocksVisible, CanEditQuantities = true, AllowIncompleteCompletions = true;
        }
        /// <summary>
        /// Combines the fixed type list for this ERP with the DOK entries, setting each flag from
        /// the entry whose first three characters equal the type.
        /// </summary>
        public Dokumenty DajDokumenty()
        {
            Dokumenty d = new Dokumenty();
            d.lista = DajDokumentyGM();

            List<string> prawaDok = DajElementy("DOK", sql.prawa, out d.wszystkie);
            if (prawaDok.Count > 0)
            {
                foreach (var dd in d.lista)
                {
                    try
                    {
                        // An entry is the three-character type followed by flags at positions 3 to
                        // 9 in Zapisz order, e.g. 'WZ 1011010' gives CanCreate true, CanComplete
                        // false, AllowExcessQuantities true and so on. With no matching entry
                        // First throws, and a short entry throws on its index; the catch then
                        // leaves the field at its default.
                        dd.CanCreate = prawaDok.Where(q => q.Substring(0, 3) == dd.typ).First()[3] == '1';
                    }
                    catch { }
                    try
                    {
                        dd.CanComplete = prawaDok.Where(q => q.Substring(0, 3) == dd.typ).First()[4] == '1';
                    }
                    catch { }
                    try
                    {
                        dd.AllowExcessQuantities = prawaDok.Where(q => q.Substring(0, 3) == dd.typ).First()[5] == '1';
                    }
                    catch { }
                    try
                    {
                        dd.CanAddPositions = prawaDok.Where(q => q.Substring(0, 3) == dd.typ).First()[6] == '1';
                    }
                    catch { }
                    try
                    {
                        dd.StocksVisible = prawaDok.Where(q => q.Substring(0, 3) == dd.typ).First()[7] == '1';
                    }
                    catch { }
                    try
                    {
                        dd.CanEditQuantities = prawaDok.Where(q => q.Substring(0, 3) == dd.typ).First()[8] == '1';
                    }
                    catch { }
                    try
                    {
                        dd.AllowIncompleteCompletions = prawaDok.Where(q => q.Substring(0, 3) == dd.typ).First()[9] == '1';
                    }
                    catch { }
                }
            }
            else
                foreach (var dd in d.lista)
                {
                    dd.CanEditQuantities = false;
                    dd.AllowIncompleteCompletions = false;
                }
            return d;
        }
        /// <summary>
        /// Fixed type lists: Subiekt and Nexo share one, Optima has its own, and any other ERP kind
        /// gets none. Types are padded to three characters to match the entry prefix DajDokumenty
        /// compares.
        /// </summary>
        List<Dokument> DajDokumentyGM()
        {
            List<Dokument> dok = new List<Dokument>();

            if (jakiGM == LogStart.JakiGM.Subiekt || jakiGM == LogStart.JakiGM.Nexo)
            {
                dok.Add(new Dokument() { id = -3, typ = "PZ " });
                dok.Add(new Dokument() { id = -43, typ = "PZv" });
                dok.Add(new Dokument() { id = -4, typ = "WZ " });
                dok.Add(new Dokument() { id = -45, typ = "WZv" });
                dok.Add(new Dokument() { id = -31, typ = "ZW " });
                dok.Add(new Dokument() { id = -5, typ = "PW " });
                dok.Add(new Dokument() { id = -6, typ = "RW " });
                dok.Add(new Dokument() { id = -27, typ = "MM " });
                dok.Add(new Dokument() { id = -2, typ = "FS " });
                dok.Add(new Dokument() { id = -1, typ = "FZ " });
                dok.Add(new Dokument() { id = -9, typ = "PA " });
                dok.Add(new Dokument() { id = -16, typ = "PAi" });
                dok.Add(new Dokument() { id = -7, typ = "ZD " });
                dok.Add(new Dokument() { id = -8, typ = "ZK " });
                dok.Add(new Dokument() { id = -25, typ = "IW " });
                dok.Add(new Dokument() { id = 1, typ = "IS " });
            }
            if (jakiGM == LogStart.JakiGM.Optima)
            {
                dok.Add(new Dokument() { id = 307, typ = "PZ " });
                dok.Add(new Dokument() { id = 306, typ = "WZ " });
                dok.Add(new Dokument() { id = 304, typ = "RW " });
                dok.Add(new Dokument() { id = 303, typ = "PW " });
                dok.Add(new Dokument() { id = 312, typ = "MM " });
                dok.Add(new Dokument() { id = 301, typ = "FZ " });
                dok.Add(new Dokument() { id = 302, typ = "FS " });
                dok.Add(new Dokument() { id = 305, typ = "PA " });
                dok.Add(new Dokument() { id = 320, typ = "FPF" });
                dok.Add(new Dokument() { id = 309, typ = "ZD " });
                dok.Add(new Dokument() { id = 308, typ = "RO " });
                dok.Add(new Dokument() { id = 311, typ = "AI " });
                dok.Add(new Dokument() { id = 310, typ = "BOM" });
                dok.Add(new Dokument() { id = 100000, typ = "AIP" });
            }
            return dok;
        }

        /// <summary>
        /// Goods and contractor rights, each with its own all flag.
        /// </summary>
        public class Pozostale
        {
            public Towar towar;
            public Kontahent kontrahent;

            public class Towar
            {
                public bool wszystkie;
                public bool nowe;
                public bool edycja;
                public bool edycjaCeny1;
                public bool edycjaCeny2;
                public bool edycjaCeny3;
                public bool pokazCene1;
                public bool pokazCene2;
                public bool pokazCene3;
            }
            public class Kontahent
            {
                public bool wszystkie;
                public bool nowi;
                public bool podglad;
            }
        }
        /// <summary>
        /// TOW entries are positional: 0 new goods, 1 editing, 2 to 4 price edits, 5 to 7 price
        /// display; KON entries are 0 new contractors and 1 browsing. A missing position throws on
        /// the index and is caught.
        /// </summary>
        public Pozostale DajPozostale()
        {
            Pozostale poz = new Pozostale();
            poz.towar = new Pozostale.Towar();
            poz.kontrahent = new Pozostale.Kontahent();

            List<string> prawaTow = DajElementy("TOW", sql.prawa, out poz.towar.wszystkie);
            try
            {
                poz.towar.nowe = prawaTow[0] == "1";
            }
            catch { }
            try
            {
                poz.towar.edycja = prawaTow[1] == "1";
            }
            catch { }
            // Price flags are read only for restricted users; with full access they stay false
            // here, and DajUprawnienia turns them all on.
            if (!poz.towar.wszystkie)
            {
                try
                {
                    poz.towar.edycjaCeny1 = prawaTow[2] == "1";
                }
                catch { poz.towar.edycjaCeny1 = true; }
                try
                {
                    poz.towar.edycjaCeny2 = prawaTow[3] == "1";
                }
                catch { poz.towar.edycjaCeny2 = true; }
                try
                {
                    poz.towar.edycjaCeny3 = prawaTow[4] == "1";
                }
                catch { poz.towar.edycjaCeny3 = true; }
                try
                {
                    poz.towar.pokazCene1 = prawaTow[5] == "1";
                }
                catch { if (poz.towar.edycjaCeny1) poz.towar.pokazCene1 = true; }
                try
                {
                    poz.towar.pokazCene2 = prawaTow[6] == "1";
                }
                catch { if (poz.towar.edycjaCeny2) poz.towar.pokazCene2 = true; }
                try
                {
                    poz.towar.pokazCene3 = prawaTow[7] == "1";
                }
                catch { if (poz.towar.edycjaCeny3) poz.towar.pokazCene3 = true; }
            }
            List<string> prawaKon = DajElementy("KON", sql.prawa, out poz.kontrahent.wszystkie);
            try
            {
                poz.kontrahent.nowi = prawaKon[0] == "1";
            }
            catch { }
            try
            {
                poz.kontrahent.podglad = prawaKon[1] == "1";
            }
            catch { }
            return poz;
        }

        /// <summary>
        /// Serialises the three objects into the text DajElementy parses, e.g. 'MAG0:1,3;DOK0:PZ
        /// 1100011,...;TOW0:1,0,1,1,1,1,1,1;KON1:1,1;', and saves it. A section with no entries is
        /// written as, for example, 'MAG0:;'.
        /// </summary>
        public void Zapisz(Magazyny magi, Dokumenty doki, Pozostale pozo)
        {
            string pp = "MAG";
            if (magi.wszystkie)
                pp += "1";
            else
                pp += "0";
            pp += ":";
            // A comma goes before every id except the first, which is detected by the text still
            // ending in ':'.
            foreach (var m in magi.lista.Where(q => q.prawo))
            {
                if (pp.Last() != ':')
                    pp += ",";
                pp += m.id;
            }
            pp += ";";

            pp += "DOK";
            if (doki.wszystkie)
                pp += "1";
            else
                pp += "0";
            pp += ":";
            // Every document type is written, allowed or not, as its three-character type plus
            // seven digits in the positions DajDokumenty reads.
            foreach (var d in doki.lista)
            {
                if (pp.Last() != ':')
                    pp += ",";
                pp += d.typ;
                pp += d.CanCreate ? "1" : "0";
                pp += d.CanComplete ? "1" : "0";
                pp += d.AllowExcessQuantities ? "1" : "0";
                pp += d.CanAddPositions ? "1" : "0";
                pp += d.StocksVisible ? "1" : "0";
                pp += d.CanEditQuantities ? "1" : "0";
                pp += d.AllowIncompleteCompletions ? "1" : "0";
            }
            pp += ";";

            pp += "TOW";
            if (pozo.towar.wszystkie)
                pp += "1";
            else
                pp += "0";
            pp += ":";
            pp += pozo.towar.nowe ? "1" : "0";
            pp += pozo.towar.edycja ? ",1" : ",0";
            pp += pozo.towar.edycjaCeny1 ? ",1" : ",0";
            pp += pozo.towar.edycjaCeny2 ? ",1" : ",0";
            pp += pozo.towar.edycjaCeny3 ? ",1" : ",0";
            pp += pozo.towar.pokazCene1 ? ",1" : ",0";
            pp += pozo.towar.pokazCene2 ? ",1" : ",0";
            pp += pozo.towar.pokazCene3 ? ",1" : ",0";
            pp += ";";

            pp += "KON";
            if (pozo.kontrahent.wszystkie)
                pp += "1";
            else
                pp += "0";
            pp += ":";
            pp += pozo.kontrahent.nowi ? "1" : "0";
            pp += pozo.kontrahent.podglad ? ",1" : ",0";
            pp += ";";

            // Replaces the whole text, so all four sections come from the arguments.
            sql.prawa = pp;
            sql.InsertOrUpdate();
        }
        /// <summary>
        /// Copies another user's stored text in the same company onto this instance's user. The
        /// parameter only picks the source, and the target stays the user given to the constructor.
        /// </summary>
        public void PrzepiszUprawnienia(string uzytkownik)
        {
            sql.Uprawnienia zrodlo = new sql.Uprawnienia(podmiot, uzytkownik);
            zrodlo.Fill();
            sql.prawa = zrodlo.prawa;
            sql.InsertOrUpdate();
        }
        /// <summary>
        /// Overload for callers that ignore the all flag.
        /// </summary>
        List<string> DajElementy(string sekcja, string prawa)
        {
            bool b;
            return DajElementy(sekcja, prawa, out b);
        }
        /// <summary>
        /// Returns the comma-separated entries of one section and its all flag. The section is
        /// found at its first occurrence, the character after its name is the flag, and entries
        /// start two characters past it, after ':'. For 'MAG0:3,7;' the flag '0' gives false, i=5
        /// opens '3', the ',' at 6 closes it, and '7' is closed by the ';' at 8, giving ["3","7"].
        /// </summary>
        List<string> DajElementy(string sekcja, string prawa, out bool wszystkie)
        {
            List<string> lista = new List<string>();
            if (String.IsNullOrEmpty(prawa))
            {
                wszystkie = true;
                return lista;
            }
            int len = sekcja.Length;
            int pozycja = prawa.IndexOf(sekcja);
            if (pozycja == -1)
            {
                wszystkie = true;
                return lista;
            }
            if (prawa[pozycja + len] == '1')
                wszystkie = true;
            else
                wszystkie = false;
            // An empty section such as 'MAG0:;' yields no entries.
            if (prawa[pozycja + len + 2] == ';')
                return lista;
            int start = 0, stop = 0;
            for (int i = pozycja + len + 2; ; i++)
            {
                // A start of zero marks no open entry; real positions are never zero here, because
                // the section name comes first.
                if (start == 0)
                    start = i;
                if (prawa[i] == ',' || prawa[i] == ';')
                    stop = i;
                if (start > 0 && stop > 0)
                {
                    lista.Add(prawa.Substring(start, stop - start));
                    if (prawa[i] == ';')
                        return lista;
                    else
                        start = stop = 0;
                }
            }
        }
        /// <summary>
        /// Flattens the stored rights into orders.Uprawnienia, with an empty warehouse or document
        /// list meaning every warehouse or type.
        /// </summary>
        public orders.Uprawnienia DajUprawnienia()
        {
            orders.Uprawnienia uo = new orders.Uprawnienia();
            uo.uzytkownik = uzytkownik;
            uo.magazyny = new List<int>();
            uo.typyDok = new List<orders.UprTypDok>();

            // A user with no stored row has full access; a failed read gives no rights at all, and
            // the caller reports an error.
            DataTable dt = DB.db.GetDTFromDBParams("SELECT prawa FROM uprawnienia WHERE podmiot=@podmiot AND uzytkownik=@uzytkownik",
                new SQLiteParameter("@podmiot", podmiot), new SQLiteParameter("@uzytkownik", uzytkownik));
            if (dt == null)
                return null;
            string prawa = sql.prawa = dt.Rows.Count > 0 ? dt.Rows[0]["prawa"].ToString() : "";

            bool wszystkie;
            List<string> mm = DajElementy("MAG", prawa, out wszystkie);
            // A restricted user with no chosen warehouses gets the single id -1, so an empty list
            // keeps meaning all warehouses.
            if (!wszystkie)
            {
                if (mm.Count > 0)
                {
                    foreach (var m1 in mm)
                        uo.magazyny.Add(Convert.ToInt32(m1));
                }
                else
                    uo.magazyny.Add(-1);
            }

            // Document and other rights use the text read just above too.
            var dd = DajDokumenty();
            if (!dd.wszystkie)
            {
                // When the ERP kind has no document list, one default entry likewise keeps the
                // list from reading as unrestricted.
                if (dd.lista.Count > 0)
                {
                    foreach (var d1 in dd.lista)
                    {
                        uo.typyDok.Add(new orders.UprTypDok()
                        {
                            id = d1.id,
                            tworzenie = d1.CanCreate,
                            kompletacja = d1.CanComplete,
                            nadmiaroweIlosci = d1.AllowExcessQuantities,
                            dodawaniePozycji = d1.CanAddPositions,
                            stanyWidoczne = d1.StocksVisible,
                            edycjaIlosci = d1.CanEditQuantities,
                            niekompletneKompletacje = d1.AllowIncompleteCompletions
                        });
                    }
                }
                else
                    uo.typyDok.Add(new orders.UprTypDok());
            }

            var pp = DajPozostale();
            // Full goods access switches on every goods right, including the prices DajPozostale
            // left false.
            if (pp.towar.wszystkie)
                uo.noweTowary = uo.edycjaTowarow = uo.cena1 = uo.cena2 = uo.cena3 = uo.pokazCene1
                = uo.pokazCene2 = uo.pokazCene3 = true;
            else
            {
                uo.noweTowary = pp.towar.nowe;
                uo.edycjaTowarow = pp.towar.edycja;
                uo.cena1 = pp.towar.edycjaCeny1;
                uo.cena2 = pp.towar.edycjaCeny2;
                uo.cena3 = pp.towar.edycjaCeny3;
                uo.pokazCene1 = pp.towar.pokazCene1;
                uo.pokazCene2 = pp.towar.pokazCene2;
                uo.pokazCene3 = pp.towar.pokazCene3;
            }
            // Full contractor access grants both browsing and adding contractors.
            if (pp.kontrahent.wszystkie)
                uo.przegladKontrahentow = uo.nowiKontrahenci = true;
            else
            {
                uo.nowiKontrahenci = pp.kontrahent.nowi;
                uo.przegladKontrahentow = pp.kontrahent.podglad;
            }

            return uo;
        }
    }
}
