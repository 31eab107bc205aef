/*
 * Keeps application settings as public static fields of Options.Settings and stores them in the
 * konfig table as text rows of name and value, grouped by template number. Load first picks the
 * template: the row under nr_szablonu 0 holds the chosen number and the row under 1000 holds the
 * alert flag. It then copies each stored value into the field of the same name by reflection, and
 * Save writes one field back by name. DB.db must be open before any of these methods run. The grid
 * helpers store DataGridView cells under keys "gridName:column:rowKey" with values like
 * "sub:value;sub:value;".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Data.SQLite;
using System.IO;
using System.Linq;

namespace SyteTor
{
    public class Options
    {
        /// <summary>
        /// The active template. Numbers 0 and 1000 are used for the stored choice and the alert
        /// flag, and Load turns a stored 0 into 1.
        /// </summary>
        public static int nr_szablonu = 1;
        public static bool allert = false;

        /// <summary>
        /// Runs only once: at the end zainicjowany is saved as true, and later calls do nothing. It
        /// looks up a local SQL Server instance by a name chosen from jaki; for an unmatched jaki
        /// the name stays empty.
        /// </summary>
        public static void SetDefault(LogStart.JakiGM jaki)
        {
            if (!Settings.zainicjowany)
            {
                var nameSerwer = "";
                var nameInstance = "";

                switch (jaki)
                {
                    case LogStart.JakiGM.Optima:
                        nameInstance = "OPTIMA";
                        break;
                    case LogStart.JakiGM.Nexo:
                        nameInstance = "INSERTNEXO";
                        break;
                }

                try
                {
                    // SqlDataSourceEnumerator searches the network for SQL Server instances and
                    // can take some seconds.
                    SqlDataSourceEnumerator instance = SqlDataSourceEnumerator.Instance;
                    DataTable dataSources = instance.GetDataSources();

                    // The filter text is built from a fixed instance name. If no instance matches,
                    // rows[0] throws and nameSerwer stays empty.
                    DataRow[] rows=dataSources.Select(string.Format("InstanceName='{0}'", nameInstance));

                    // The result has the form "SERVER\INSTANCE".
                    nameSerwer = string.Format(@"{0}\{1}", rows[0]["ServerName"].ToString(), rows[0]["InstanceName"].ToString());

                }
                catch
                {

                }
                // Each setting is assigned before its Save call, because Save reads the current
                // field value rather than the value it is given.
                switch (jaki)
                {
                    case LogStart.JakiGM.Optima:
                        Settings.hasloSQL = "<SQL_SA_PASSWORD>";
                        Settings.serwerSQL = nameSerwer;
                        Settings.userSQL = "sa";
                        Save(new { Settings.hasloSQL });
                        Save(new { Settings.serwerSQL });
                        Save(new { Settings.userSQL });
                        break;

                    case LogStart.JakiGM.Nexo:
                        Settings.serwerSQL = nameSerwer;
                        Settings.userSQL = "sa";
                        Save(new { Settings.serwerSQL });
                        Save(new { Settings.userSQL });
                        break;
                }

                Settings.zainicjowany = true;
                Save(new { Settings.zainicjowany });
            }
        }

        /// <summary>
        /// Each public static field is one setting, and Load and Save find it by its exact field
        /// name, so renaming a field leaves its stored row unread. Load handles string, bool, int,
        /// decimal and DateTime fields; a field of any other type keeps its initializer.
        /// </summary>
        public class Settings
        {
            public static string ostatniPodmiot;
            public static int infokioskPort;
            public static int port = 8080;
            public static bool logTCP = false;
            public static bool SubiektGTXML = true;
            public static string calrebex_konfig = "CALREBEX_KNF_Konfiguracja";
            public static int sposobLogowaniaGT = 2;
            public static bool wlaczKodyWazone = false;

            public static string hasloSQL;
            public static string pathXML;
            public static bool autentykacja;
            public static string serwerSQL;
            public static string userSQL;

            public static int rfid;

            public static bool wlasneWydruki;
            public static int motyw;

            public static string listaPrefiksow = "27";
            public static int dlugoscPrefiksu = 2;
            public static int startPrefiksu = 1;

            public static int dlugoscIndeksu = 4;
            public static int startIndeksu = 3;

            public static int dlugoscWagi = 2;
            public static int startWagi = 8;

            public static int dlugoscWagiUlamki = 3;
            public static int startWagiUlamki = 10;

            public static bool dzwiek = true;
            public static bool wibracje = true;

            public static int poczatekEAN = 1;
            public static int koniecEAN = 1000;
            public static string znacznikKoncaEAN = "";

            public static bool szukajPoPole1;
            public static bool szukajPoPole2;
            public static bool szukajPoPole3;
            public static bool szukajPoPole4;

            public static int typDruk = 0;
            public static int typLacza = 0;
            public static int wielkoscEtykiety = 0;
            public static int rozdzielczosc = 0;
            public static string ip = "";
            public static string mac = "";
            public static int portDruk = 9100;

            public static bool sprawdzStany = true;
            public static bool szybkieSkanowanie = false;
            public static bool scalajTowary = true;
            public static bool blokujPowtorzeniaEAN = false;
            public static decimal domyslnaIlosc = 1;
            public static bool zamowieniaRoznicowe = false;
            public static bool nowePozycjeKompletacja = false;

            public static bool KompletneKompletacje;

            public static int kodyObce = 0;
            public static bool kodJakoSymbol = false;

            public static bool kod_dostawcy = false;

            public static string domyslnaNazwa = "";

            public static bool szukajPoEan = true;
            public static bool szukajPoSymbol = true;

            public static bool FlagiWlasne;

            /// <summary>
            /// The schema version that DB.Convert reads and raises; 0 means a fresh database.
            /// </summary>
            public static int verDB = 0;

            public static bool PZdoFZ = false;
            public static bool FZdoPZ = false;

            public static bool WZdoFS = false;
            public static bool FSdoWZ = false;

            public static bool PZdoZD = false;

            public static bool WZdoZK = false;
            public static bool ZDdoZK = false;

            public static string atrybutGotowosciWysylki;
            public static bool nowePola123 = false;
            public static string opak1;
            public static string opak2;
            public static string opak3;

            public static bool nadmiaroweIlosciKompletacja = true;

            public static bool zainicjowany = false;
        }

        public static void Load()
        {
            Load(0);
        }

        
        /// <summary>
        /// A nrSzablonu of 0 reads the stored template number. Any other value is used directly and
        /// is not saved.
        /// </summary>
        public static void Load(int nrSzablonu)
        {
            if(nrSzablonu==0)
            {
                try
                {
                    // A missing row makes GetValueSQL return null, and Convert.ToInt32(null) gives
                    // 0, so the template falls back to 1.
                    nr_szablonu = Convert.ToInt32(DB.db.GetValueSQL("SELECT wartosc FROM konfig WHERE nr_szablonu = 0"));
                    if (nr_szablonu == 0)
                        nr_szablonu = 1;
                }
                catch
                {
                }
            }
            else
            {
                nr_szablonu = nrSzablonu;
            }

            try
            {
                // A missing row gives false, because Convert.ToBoolean(null) is false.
                allert = Convert.ToBoolean(DB.db.GetValueSQL("SELECT wartosc FROM konfig WHERE nr_szablonu = 1000"));
            }
            catch
            {
            }

            // If this read fails, dtbl is null: every lookup below then throws into its catch, and
            // all settings keep their current values.
            var dtbl = DB.db.GetDTFromDB(string.Format("SELECT nazwa, wartosc FROM konfig WHERE nr_szablonu = {0}", nr_szablonu));
            var t = typeof(Settings);
            var flds = t.GetFields();

            foreach (var fld in flds)
            {
                try
                {
                    // A field with no row makes First() throw, and the catch leaves that field
                    // unchanged.
                    object value = dtbl.Select("nazwa = '" + fld.Name + "'").First()["wartosc"];
                    // Type names are compared as strings, and at most one branch matches each
                    // field.
                    if (fld.FieldType.Name == "DateTime")
                        fld.SetValue(null, Convert.ToDateTime(value));
                    if (fld.FieldType.Name == "String")
                        fld.SetValue(null, value.ToString());
                    if (fld.FieldType.Name == "Boolean")
                        fld.SetValue(null, Convert.ToBoolean(value));
                    if (fld.FieldType.Name == "Int32")
                        fld.SetValue(null, Convert.ToInt32(value));
                    if (fld.FieldType.Name == "Decimal")
                        fld.SetValue(null, Convert.ToDecimal(value));
                }
                catch
                {
                    // Writes the current value back, so the field stays as it was.
                    fld.SetValue(null, fld.GetValue(null));
                }
            }

           
           // Runs only for the first enum kind, when pathXML is empty and navireo is false. The
           // XML file is looked for first under the common and then under the per-user
           // application-data folder, and the first path that exists is saved. If neither exists,
           // pathXML stays empty.
           if (LogStart.jakiGM==LogStart.JakiGM.Optima && string.IsNullOrEmpty(Settings.pathXML) && !LogStart.navireo)
           {
                string sciezka = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                sciezka += @"\Insert\Insert GT\subiekt.xml";

                if (!File.Exists(sciezka))
                {
                    sciezka = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    sciezka += @"\Insert\Insert GT\subiekt.xml";

                    if (!File.Exists(sciezka))
                    {
                         return;
                    }
                }

                Settings.pathXML = sciezka;
                Save(new { Settings.pathXML });
            }
        }

        /// <summary>
        /// Takes an anonymous object such as new { Settings.port } only to learn the field name
        /// from its first property ("port"); the value written is read from Settings itself. It
        /// tries an UPDATE for the current template and INSERTs when no row matched, so port 8080
        /// is stored as the text "8080". A field whose value is null throws in ToString, and the
        /// catch means it is not saved.
        /// </summary>
        public static void Save<T>(T v)
        {
            try
            {
                var nazwaPola = typeof(T).GetProperties()[0].Name;

                var t = typeof(Settings);
                var wartosc = t.GetField(nazwaPola).GetValue(null).ToString();

                if (DB.db.SQLCmdParams("UPDATE konfig SET wartosc = @wartosc WHERE nazwa = @nazwa AND nr_szablonu = @nr_szablonu",
                    new SQLiteParameter("@wartosc", wartosc), new SQLiteParameter("@nazwa", nazwaPola), new SQLiteParameter("@nr_szablonu", nr_szablonu)) == 0)
                {
                    DB.db.SQLCmdParams("INSERT INTO konfig (wartosc, nazwa, nr_szablonu) VALUES(@wartosc, @nazwa, @nr_szablonu)",
                        new SQLiteParameter("@wartosc", wartosc), new SQLiteParameter("@nazwa", nazwaPola), new SQLiteParameter("@nr_szablonu", nr_szablonu));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the template-0 row with the current nr_szablonu, which Load(0) reads back.
        /// </summary>
        public static void ZapiszNrSzablonu()
        {
            DB.db.SQLCmd(string.Format("DELETE FROM konfig WHERE nr_szablonu = 0"));
            DB.db.SQLCmd(string.Format("INSERT INTO konfig (wartosc, nazwa, nr_szablonu) VALUES('{0}', '{1}', {2})", nr_szablonu, "nr_szablonu", 0));
        }

        /// <summary>
        /// Stores b as "True" or "False", which Convert.ToBoolean in Load can parse.
        /// </summary>
        public static void ZapiszAllert(bool b)
        {
            DB.db.SQLCmd(string.Format("DELETE FROM konfig WHERE nr_szablonu = 1000"));
            DB.db.SQLCmd(string.Format("INSERT INTO konfig (wartosc, nazwa, nr_szablonu) VALUES('{0}', '{1}', {2})", b, "allert", 1000));
        }

        /// <summary>
        /// One stored sub-value: the grid column index to read or write, and the name it is saved
        /// under.
        /// </summary>
        public class PodParametry
        {
            public int numerCol;
            public string nazwaPar;
        }

        /// <summary>
        /// For each grid row, the key is "gridName:par:cellValue" and the value joins "name:value;"
        /// pairs. For example, grid dgv with par "kod", row key "A1" and pp {(2,"ilosc")} where
        /// cell 2 holds 5 gives key "dgv:kod:A1" with value "ilosc:5;". The UPDATE matches the key
        /// across all templates, and a new key is inserted under template 1.
        /// </summary>
        public static void SaveGrid(System.Windows.Forms.DataGridView dg, string par, List<PodParametry> pp)
        {
            foreach (System.Windows.Forms.DataGridViewRow row in dg.Rows)
            {
                string s = string.Format("{0}:{1}:{2}", dg.Name, par, row.Cells[par].Value);
                string c = "";
                foreach(var p in pp)
                {
                    c += string.Format("{0}:{1};", p.nazwaPar, row.Cells[p.numerCol].Value);
                }

                if (DB.db.SQLCmdParams("UPDATE konfig SET wartosc = @wartosc WHERE nazwa = @nazwa",
                    new SQLiteParameter("@wartosc", c), new SQLiteParameter("@nazwa", s)) == 0)
                {
                    DB.db.SQLCmdParams("INSERT INTO konfig (nazwa, wartosc, nr_szablonu) VALUES(@nazwa, @wartosc, 1)",
                        new SQLiteParameter("@nazwa", s), new SQLiteParameter("@wartosc", c));
                }
            }
        }

        public static void UpdateGrid(System.Windows.Forms.DataGridView dg, string par, List<PodParametry> pp)
        {
            // Reads every row whose key starts with the grid name and a colon, then writes each
            // sub-value found into the grid row whose par cell text equals the key's third part.
            var dtbl = DB.db.GetDTFromDBParams("SELECT * FROM konfig WHERE nazwa LIKE @name || ':%'", new SQLiteParameter("@name", dg.Name));
            foreach (DataRow row in dtbl.Rows)
            {
                foreach (var p in pp)
                {
                    var wartosc = DajWartoscPodparametru(row.Field<string>("wartosc"), p.nazwaPar);
                    if (string.IsNullOrEmpty(wartosc))
                        continue;

                    // The third part of the key chooses the grid row; a key with no row is skipped.
                    var wiersz = dg.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Where(q => q.Cells[par].Value?.ToString() == row["nazwa"].ToString().Split(':')[2]).FirstOrDefault();
                    if (wiersz != null)
                        wiersz.Cells[p.numerCol].Value = wartosc;
                }
            }
        }

        /// <summary>
        /// Matches keys of the form "name:anything:glownyPar" and reads one sub-value from the
        /// first match. It returns "" when no key matches and null when the sub-value is absent.
        /// </summary>
        public static string GetValueFromTable(string name, string glownyPar, string podParametr)
        {
            var dtbl = DB.db.GetDTFromDBParams("SELECT * FROM konfig WHERE nazwa LIKE @name || ':%:' || @glownyPar",
                new SQLiteParameter("@name", name ?? ""), new SQLiteParameter("@glownyPar", glownyPar ?? ""));
            if (dtbl.Rows.Count == 0)
                return "";

            string par = dtbl.Rows[0]["wartosc"].ToString();
            return DajWartoscPodparametru(par, podParametr);
        }

        /// <summary>
        /// Builds a table of strings. The first column is named after the middle part of the first
        /// row's key, followed by one column per sub-parameter name, and each stored row becomes
        /// one table row keyed by its third part. Missing sub-values are left as DBNull, and the
        /// result is null when no key matches.
        /// </summary>
        public static DataTable LoadTable(string name, List<string> podparametry)
        {
            var dtbl = DB.db.GetDTFromDBParams("SELECT * FROM konfig WHERE nazwa LIKE @name || ':%'", new SQLiteParameter("@name", name));

            if (dtbl.Rows.Count == 0)
                return null;

            DataRow row = dtbl.Rows[0];
            String nazwaParametru = row["nazwa"].ToString().Split(':')[1];

            var dt = new DataTable();
            dt.Columns.Add(nazwaParametru, typeof(string));

            foreach (var p in podparametry)
            {
                dt.Columns.Add(p, typeof(string));
            }

            foreach (DataRow row2 in dtbl.Rows)
            {
                var dr = dt.NewRow();
                dr[nazwaParametru] = row2["nazwa"].ToString().Split(':')[2];

                foreach (var p in podparametry)
                {
                    var wartosc = DajWartoscPodparametru(row2["wartosc"].ToString(), p);

                    if (wartosc == null)
                        continue;

                    dr[p] = wartosc;
                }

                dt.Rows.Add(dr);
            }

            return dt;

        }

        /// <summary>
        /// Finds the value of the whole name in "name:value;name:value;": "a" in "ba:1;a:2;" returns
        /// "2". If the name or a separator is missing, the result is null.
        /// </summary>
        private static string DajWartoscPodparametru(string podparametry, string nazwaPodParametru)
        {
            // Prepending ";" lets the first pair match and stops ";a:" from matching inside "ba:".
            // Because of the extra character, the index found points at the name itself in the
            // original string: for "ba:1;a:2;" it is 5.
            int index1 = (";" + podparametry).IndexOf(";" + nazwaPodParametru + ":");
            if (index1 < 0)
                return null;

            index1 = podparametry.IndexOf(":", index1);
            if(index1 < 0)
                return null;

            int index2 = podparametry.IndexOf(";", index1);
            if (index2 < 0)
                return null;

            // Takes the text between that colon and the next semicolon; in the example the colon
            // is at 6 and the semicolon at 8, giving "2". A last pair with no ";" after it gives
            // null.
            return podparametry.Substring(index1+1, index2 - index1-1);
        }
    }
}
