/*
 * Keeps one SQLite connection to a configuration database and offers helpers to run commands, read
 * one value or fill a DataTable. The constructor puts the instance in the static db field, so
 * other code reaches it as DB.db. OpenDB must succeed before any helper runs, because every helper
 * uses ConnectionToDB. Write helpers turn failures into return codes (-1 for unique-constraint
 * errors, 0 otherwise), read helpers return null, and each successful call updates LastTimeOk.
 * Convert brings the schema up to verDB by running numbered steps, then stores the new version
 * through Options.
 */
using System;
using System.Data.SQLite;
using System.Data;
using System.Windows.Forms;

namespace SyteTor
{
    public class DB
    {
        /// <summary>
        /// Holds the most recently constructed DB; building a second instance replaces it.
        /// </summary>
        public static DB db;

        /// <summary>
        /// Every helper uses this connection. It is null until OpenDB or OpenDBNieUzywac runs, and
        /// each of those calls assigns a new one.
        /// </summary>
        private SQLiteConnection ConnectionToDB;

        /// <summary>
        /// Target schema version for Convert: each step numbered up to this value runs while
        /// Options.Settings.verDB is below its number.
        /// </summary>
        int verDB = 10;

        /// <summary>
        /// Both table readers share this one adapter, and each call sets its own SelectCommand on
        /// it, so the two readers must not run at the same time.
        /// </summary>
        SQLiteDataAdapter SQA = new SQLiteDataAdapter();

        /// <summary>
        /// Starts at construction time and is refreshed after each successful command or read.
        /// </summary>
        private DateTime LastTimeOk = DateTime.Now;

        public DB()
        {
            db = this;
        }

        public bool OpenDB()
        {
            // The file name konfig.db is fixed; the folder comes from CommonApplicationData.
            string pathDB = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\elzab_soft\GARRENIX\konfig.db";

            try
            {
                // version=3 in the connection string selects the SQLite 3 file format.
                ConnectionToDB = new SQLiteConnection(string.Format("Data Source={0};version={1};", pathDB, 3));
                ConnectionToDB.Open();

            }
            catch (Exception ex)
            {
                // A failed open is logged and returns false.
                LogStart.WriteLogGT("", "Błąd otwarcia bazy: " + pathDB, ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs a non-query and returns the number of affected rows. Exceptions are swallowed: if
        /// the message contains "unique" in any case, the result is -1, otherwise 0. A caller
        /// therefore cannot tell a failed statement from an update that matched no rows.
        /// </summary>
        public int SQLCmd(string Command)
        {
            try
            {
                using var cmd = new SQLiteCommand(Command, ConnectionToDB);
                int ret = cmd.ExecuteNonQuery();
                // LastTimeOk is refreshed after every successful call, so it holds the time of
                // the last success.
                LastTimeOk = DateTime.Now;
                return ret;

            }
            catch (Exception e)
            {
                if (e.Message.ToLower().Contains("unique"))
                    return -1;

                return 0;
            }
        }

        /// <summary>
        /// Works like SQLCmd but binds the given parameters. Options.Save relies on a 0 result here
        /// to fall back from UPDATE to INSERT.
        /// </summary>
        public int SQLCmdParams(string Command, params SQLiteParameter[] parameters)
        {
            try
            {
                using var cmd = new SQLiteCommand(Command, ConnectionToDB);
                cmd.Parameters.AddRange(parameters);

                int ret = cmd.ExecuteNonQuery();
                LastTimeOk = DateTime.Now;
                return ret;
            }
            catch (Exception e)
            {
                if (e.Message.ToLower().Contains("unique"))
                    return -1;

                return 0;
            }
        }

        /// <summary>
        /// Returns the first column of the first row. A query with no rows gives null from
        /// ExecuteScalar, a NULL column gives DBNull.Value, and any exception also gives null.
        /// </summary>
        public object GetValueSQL(string Command)
        {
            using SQLiteCommand cmd = new SQLiteCommand(Command, ConnectionToDB);
            try
            {
                var value = cmd.ExecuteScalar();
                LastTimeOk = DateTime.Now;
                return value;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Fills a new DataTable through the shared adapter. On failure the message is logged and
        /// null is returned, so a caller that reads Rows directly will throw.
        /// </summary>
        public DataTable GetDTFromDB(string SQLCommand)
        {
            var dtbl = new DataTable();
            try
            {
                SQA.SelectCommand = new SQLiteCommand(SQLCommand, ConnectionToDB);
                SQA.Fill(dtbl);
                LastTimeOk = DateTime.Now;
                return dtbl;
            }
            catch(Exception e)
            {
                LogStart.WriteLogGT("", "DB-Error", e.Message);
            }
            return null;
        }

        /// <summary>
        /// Works like GetDTFromDB, but the parameters are attached to the new SelectCommand before
        /// Fill runs.
        /// </summary>
        public DataTable GetDTFromDBParams(string SQLCommand, params SQLiteParameter[] parameters)
        {
            var dtbl = new DataTable();
            try
            {
                SQA.SelectCommand = new SQLiteCommand(SQLCommand, ConnectionToDB);
                SQA.SelectCommand.Parameters.AddRange(parameters);
                SQA.Fill(dtbl);
                LastTimeOk = DateTime.Now;
                return dtbl;
            }
            catch (Exception e)
            {
                LogStart.WriteLogGT("", "DB-Error", e.Message);
            }
            return null;
        }

        /// <summary>
        /// Does nothing when no open was ever attempted.
        /// </summary>
        public void CloseConnectionDB()
        {
            if (ConnectionToDB != null)
                ConnectionToDB.Close();
        }


        /// <summary>
        /// Transactions are plain SQL statements sent through SQLCmd, so their errors are swallowed
        /// too. BeginTransaction must be paired with EndTransaction or Rollback on the same
        /// connection.
        /// </summary>
        public void BeginTransaction()
        {
            SQLCmd("BEGIN;");
        }

        public void EndTransaction()
        {
            SQLCmd("COMMIT;");
        }

        public void Rollback()
        {
            SQLCmd("ROLLBACK;");
        }


        /// <summary>
        /// VACUUM rebuilds the database file to reclaim space. Unlike the other helpers, a failure
        /// here shows a message box and returns false.
        /// </summary>
        public bool Vacuum()
        {
            using (var cmd = new SQLiteCommand(ConnectionToDB))
            {
                cmd.CommandText = "vacuum;";
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    MessageBox.Show("Błąd pakowania\n\n" + e.Message);
                    return false;
                }
            }
            return true;
        }

        public int SQLCmd(string Command, byte[] blob)
        {
            try
            {
                using var cmd = new SQLiteCommand(Command, ConnectionToDB);

                SQLiteParameter par = cmd.Parameters.Add("@blob", DbType.Binary);
                par.Value = blob;

                int ret = cmd.ExecuteNonQuery();
                LastTimeOk = DateTime.Now;
                return ret;

            }
            catch (Exception e)
            {
                if (e.Message.ToLower().Contains("unique"))
                    return -1;

                return 0;
            }
        }

        /// <summary>
        /// Each step runs only while the stored version is below its number, so a database at
        /// version 4 runs steps 5 to 10. The version is written once, at the end, so an interrupted
        /// run repeats every step next time. A repeated step whose table or column already exists
        /// just returns 0 from SQLCmd.
        /// </summary>
        public void Convert()
        {
            if (Options.Settings.verDB < verDB)
            {
                // 0: tabele podstawowe nowej bazy
                if (Options.Settings.verDB < 1)
                {
                    // On a fresh database (stored version 0), the embedded resource konfig.sql is
                    // sent to SQLCmd as one command string.
                    using (var sr = new System.IO.StreamReader(typeof(DB).Assembly.GetManifestResourceStream("konfig.sql")))
                        SQLCmd(sr.ReadToEnd());
                }

                // 1

                if (Options.Settings.verDB < 1)
                {
                    String sql = "CREATE TABLE flagi_pola_wlasne ( ";
                    sql = sql + "[nazwa] varchar(100), ";
                    sql = sql + "[typ] int, ";
                    sql = sql + "[podmiot] varchar(100), ";
                    sql = sql + "[pid] integer PRIMARY KEY AUTOINCREMENT NOT NULL";
                    sql = sql + ");";

                    SQLCmd(sql);
                }
                // 2
                if (Options.Settings.verDB < 2)
                {
                    String sql = "CREATE TABLE zuzycie_zamowienia ( ";
                    sql = sql + "[typ_dok] varchar(2), ";
                    sql = sql + "[ilosc] numeric(18,3), ";
                    sql = sql + "[id] int, ";
                    sql = sql + "[pid] integer PRIMARY KEY AUTOINCREMENT NOT NULL";
                    sql = sql + ");";

                    SQLCmd(sql);
                }

                if (Options.Settings.verDB < 3)
                {
                    String sql = "ALTER TABLE flagi_pola_wlasne ADD COLUMN ";
                    sql = sql + "[komentarz] varchar(100)";

                    SQLCmd(sql);
                }

                // 4
                if (Options.Settings.verDB < 4)
                {
                    String sql = "CREATE TABLE wlasne_wydruki ( ";
                    sql = sql + "[nazwa] varchar(100), ";
                    sql = sql + "[plik] blob, ";
                    sql = sql + "[pid] integer PRIMARY KEY AUTOINCREMENT NOT NULL";
                    sql = sql + ");";

                    SQLCmd(sql);
                }

                // 5
                if (Options.Settings.verDB < 5)
                {
                    String sql = "CREATE TABLE atrybuty_towaru ( ";
                    sql = sql + "[id] int, ";
                    sql = sql + "[nazwa] varchar(100), ";
                    sql = sql + "[pid] integer PRIMARY KEY AUTOINCREMENT NOT NULL";
                    sql = sql + ");";

                    SQLCmd(sql);
                }

                // 6
                if (Options.Settings.verDB < 6)
                {
                    String sql = "ALTER TABLE flagi_pola_wlasne ADD COLUMN ";
                    sql = sql + "[komentarz] varchar(100)";

                    SQLCmd(sql);
                }

                // 7
                if (Options.Settings.verDB < 7)
                {
                    String sql = "ALTER TABLE flagi_pola_wlasne ADD COLUMN ";
                    sql = sql + "[id_grupy] int DEFAULT 0";

                    SQLCmd(sql);
                }

                // 8
                if (Options.Settings.verDB < 8)
                {
                    String sql = "CREATE TABLE uprawnienia ( ";
                    sql = sql + "[podmiot] varchar(100), ";
                    sql = sql + "[uzytkownik] varchar(50), ";
                    sql = sql + "[prawa] varchar(500), ";
                    sql = sql + "[pid] integer PRIMARY KEY AUTOINCREMENT NOT NULL";
                    sql = sql + ");";

                    SQLCmd(sql);
                }

                // 9
                if (Options.Settings.verDB < 9)
                {
                    String sql = "CREATE TABLE hresult ( ";
                    sql = sql + "[hresult] varchar(20), ";
                    sql = sql + "[opis] varchar(500), ";
                    sql = sql + "[opis2] varchar(200), ";
                    sql = sql + "[pid] integer PRIMARY KEY AUTOINCREMENT NOT NULL";
                    sql = sql + ");";

                    SQLCmd(sql);
                }
                // 10
                if (Options.Settings.verDB < 10)
                {
                    String sql = "CREATE TABLE kiosk ( ";
                    sql = sql + "[sciezka] varchar(200), ";
                    sql = sql + "[wartosc] blob, ";
                    sql = sql + "[pid] integer PRIMARY KEY AUTOINCREMENT NOT NULL";
                    sql = sql + ");";

                    SQLCmd(sql);
                }

                // Saved only after all steps have run; Save stores it under the current
                // Options.nr_szablonu.
                Options.Settings.verDB = verDB;
                Options.Save(new { Options.Settings.verDB });
            }
        }

        /// <summary>
        /// Opens any file from the same folder; a failure is logged and returns false.
        /// </summary>
        public bool OpenDBNieUzywac(string file)
        {
            // The file name is inserted into the path as given, and the new connection replaces
            // ConnectionToDB.
            string pathDB = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + string.Format(@"\elzab_soft\GARRENIX\{0}", file);

            try
            {
                ConnectionToDB = new SQLiteConnection(string.Format("Data Source={0};version={1};", pathDB, 3));
                ConnectionToDB.Open();
            }
            catch (Exception ex)
            {
                LogStart.WriteLogGT("", "Błąd otwarcia bazy: " + pathDB, ex.Message);
                return false;
            }

            return true;
        }
    }
}
