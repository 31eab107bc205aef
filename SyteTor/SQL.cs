/*
 * Maps program objects onto rows of a local database through DB.db: each nested class holds one
 * row's fields, and its Fill, Insert, Update and Delete methods build query text with
 * String.Format and run it through GetDTFromDB, GetValueSQL or SQLCmd. Most text values pass
 * through Esc, while device and tax identifiers are cut down to digits and uppercase letters
 * before use. Terminale decides a terminal's license state by decoding its activation key with
 * license. For a key without a token it asks Startery how many starter days remain, and Startery
 * stores its dates and day counts encoded with that same license class. Several upserts run one
 * statement and fall back to another depending on the value SQLCmd returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using InsERT.Moria.Sfera;

namespace SyteTor
{
    /// <summary>
    /// Has no state of its own. Shared helpers such as Esc are used by all nested table classes.
    /// </summary>
    public class sql
    {
        // podwaja apostrofy w wartościach wklejanych do zapytań
        private static string Esc(string s)
        {
            // A null input stays null, and String.Format then renders it as an empty string
            // between the quotes.
            if (s == null) return null;
            // Example: O'Neil becomes O''Neil, which the database reads back as a single
            // apostrophe.
            return s.Replace("'", "''");
        }

        /// <summary>
        /// One instance carries the fields of a single terminale row. Fill(int) and Fill(device_id,
        /// nip) load them, InsertOrUpdateAll writes them back by pid, and Licencja reads a row to
        /// judge its license.
        /// </summary>
        public class Terminale
        {
            /// <summary>
            /// Results of Licencja. NowaRoczna comes only from its catch path in yearly mode, and
            /// KonczySie only when the yearly expiry date is today or fewer than 14 days ahead.
            /// </summary>
            public enum JakaLicencja { Brak, Startowa, Pelna, CzasowaSkonczona, Przeterminowana, KonczySie, NowaRoczna };

            public string device_id;
            public string nazwa;
            public string ver;
            public int ver_id;
            public string token;
            public string ak;
            public string licencja;
            public bool zalogowany;
            public string nip;
            public int pid;
            // wartość 1 - oznacza, że terminal ma zablokowany dostęp do aplikacji
            public int blokada;

            /// <summary>
            /// Set by Fill(bool) and kept for later Fill(int) calls on the same instance. When
            /// true, rows with a key but no token show a text label in the token column.
            /// </summary>
            bool stringWersjaTestowa = false;

            /// <summary>
            /// Returns the first row for this nip that has an activation key but no token, or null
            /// when no such row exists or the query throws.
            /// </summary>
            public DataRow GetStartAK(string nip)
            {
                // Only 0-9 and A-Z remain, so no apostrophe is left and Esc is not applied; for
                // example "pl 123-45" becomes PL12345. A null nip throws here, outside the try.
                nip = Regex.Replace(nip.ToUpper(), @"[^0-9A-Z]", "");
                try
                {
                    return DB.db.GetDTFromDB(String.Format("SELECT * FROM terminale WHERE token = '' AND ak <> '' AND nip = '{0}'", nip)).Rows[0];
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// set and where are raw SQL fragments used exactly as given. With ustawCzas the
            /// current local time is appended after a comma, so set must hold at least one
            /// assignment.
            /// </summary>
            public void Update(String set, String where, bool ustawCzas)
            {
                if (ustawCzas)
                {
                    String czas = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    set += String.Format(" ,czas = '{0}'", czas);
                }
                DB.db.SQLCmd(String.Format("UPDATE terminale SET {0} WHERE {1}", set, where));
            }
            /// <summary>
            /// fields and values must list matching columns and literals. czas is appended to both
            /// after a comma, so neither list may be empty.
            /// </summary>
            public void Insert(String fields, String values)
            {
                String czas = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                fields += " ,czas";
                values += String.Format(" ,'{0}'", czas);
                DB.db.SQLCmd(String.Format("INSERT INTO terminale ({0}) VALUES({1})", fields, values));
            }
            /// <summary>
            /// The pid argument, not the pid field, chooses between updating that row and inserting
            /// a new one. Nothing is written when nip is empty.
            /// </summary>
            public void InsertOrUpdateAll(int pid)
            {
                // The cleaned value is stored back into the field, so device_id stays normalized
                // after the call; a null device_id throws.
                device_id = Regex.Replace(device_id.ToUpper(), @"[^0-9A-Z]", "");
                String czas = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                if (pid > 0)
                {
                    if (String.IsNullOrEmpty(nip)) return;
                    // Writes every column, with the bool stored as 1 or 0. device_id and czas
                    // carry no apostrophes after normalizing or formatting, so they skip Esc.
                    DB.db.SQLCmd(String.Format("UPDATE terminale SET device_id = '{0}', nazwa = '{1}', ver = '{2}', ver_id = {3}, token = '{4}', ak = '{5}', licencja = '{6}', zalogowany = {7}, czas ='{8}', nip = '{9}', blokada = {10} WHERE pid = {11}",
                        device_id, Esc(nazwa), Esc(ver), ver_id, Esc(token), Esc(ak), Esc(licencja), zalogowany ? 1 : 0, czas, Esc(nip), blokada, pid));
                }
                else
                {
                    if (String.IsNullOrEmpty(nip)) return;
                    czas = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    // The zalogowany and blokada fields are ignored here: a new terminal is always
                    // written as logged in (1) and not blocked (0), and pid is assigned by the
                    // table.
                    DB.db.SQLCmd(String.Format("INSERT INTO terminale (device_id, nazwa, ver, ver_id, token, ak, licencja, zalogowany, czas, nip, blokada) VALUES ('{0}', '{1}', '{2}', {3}, '{4}', '{5}', '{6}', {7}, '{8}','{9}', 0)",
                        device_id, Esc(nazwa), Esc(ver), ver_id, Esc(token), Esc(ak), Esc(licencja), 1, czas, Esc(nip)));
                }
            }
            public void Delete(int pid)
            {
                DB.db.SQLCmd(String.Format("DELETE FROM terminale WHERE pid={0}", pid));
            }
            /// <summary>
            /// Looks up the pid for the normalized device_id and nip pair, then loads that row
            /// through Fill(int). Any exception during the lookup is swallowed.
            /// </summary>
            public void Fill(String device_id, String nip)
            {
                device_id = Regex.Replace(device_id.ToUpper(), @"[^0-9A-Z]", "");

                try
                {
                    // GetValueSQL yields the single pid, and Convert.ToInt32 turns it into the key
                    // passed to Fill(int).
                    int pid = Convert.ToInt32(DB.db.GetValueSQL(String.Format("SELECT pid FROM terminale WHERE device_id = '{0}' AND nip = '{1}'", device_id, Esc(nip))));
                    this.Fill(pid);
                }
                catch { }
            }
            /// <summary>
            /// The bool only picks this overload and is never read. Returns every terminal for one
            /// normalized nip.
            /// </summary>
            public DataTable Fill(String nip, bool nic)
            {
                nip = Regex.Replace(nip.ToUpper(), @"[^0-9A-Z]", "");
                return DB.db.GetDTFromDB(String.Format("SELECT * FROM terminale WHERE nip = '{0}'", nip));
            }
            public DataTable Fill()
            {
                return this.Fill(0);
            }
            /// <summary>
            /// Sets the shared flag before loading all rows, so the label also applies to later
            /// Fill calls on this instance.
            /// </summary>
            public DataTable Fill(bool stringWersjaTestowa)
            {
                this.stringWersjaTestowa = stringWersjaTestowa;
                return this.Fill(0);
            }
            /// <summary>
            /// pid &gt; 0 limits the result to that row and copies it into the fields. pid &lt;= 0
            /// returns every row ordered by pid and leaves the fields untouched.
            /// </summary>
            public DataTable Fill(int pid)
            {
                String where = "";
                if (pid > 0) where = "WHERE pid = " + pid;
                DataTable dt;
                // This local string shares its name with the bool field; the
                // this.stringWersjaTestowa test below reads the field.
                String stringWersjaTestowa = "token ";
                if (this.stringWersjaTestowa)
                    stringWersjaTestowa = "CASE WHEN token = '' AND ak <> '' THEN 'Wersja testowa' ELSE token END AS token ";
                // check1 is a constant 0 column. zalogowany2 and blokada2 turn the 1/0 flags into
                // a character or an empty string, and the raw flags are still returned in
                // zalogowany and blokada.
                dt = DB.db.GetDTFromDB(String.Format("SELECT 0 AS check1, device_id, nip, " + stringWersjaTestowa + ", ak, ver, nazwa, CASE WHEN zalogowany = 1 THEN CHAR(10003) ELSE '' END AS zalogowany2, CASE WHEN blokada = 1 THEN CHAR(10008) ELSE '' END AS blokada2, ver_id, licencja, zalogowany, blokada, pid, czas FROM terminale {0} ORDER BY pid", where));
                if (pid > 0)
                {
                    try
                    {
                        // pid is stored before the row is read, so it changes even when no row
                        // matches and the catch leaves the other fields as they were.
                        this.pid = pid;
                        DataRow row = dt.Rows[0];
                        device_id = row["device_id"].ToString();
                        nazwa = row["nazwa"].ToString();
                        ver = row["ver"].ToString();
                        // The direct int casts need these columns to come back as Int32. Any other
                        // type throws and stops the copy part-way, leaving the fields above
                        // already updated.
                        ver_id = (int)row["ver_id"];
                        // With the label flag on, this copies the label rather than the stored
                        // token.
                        token = row["token"].ToString();
                        ak = row["ak"].ToString();
                        licencja = row["licencja"].ToString();
                        zalogowany = (int)row["zalogowany"] == 1;
                        nip = row["nip"].ToString();
                        blokada = (int)row["blokada"];

                    }
                    catch { }
                }
                return dt;
            }
            /// <summary>
            /// Sets zalogowany to the given value and refreshes czas for the row matching the
            /// normalized device and the nip.
            /// </summary>
            public void SetLoginStatus(int zalogowany, String device_id, String nip)
            {
                device_id = Regex.Replace(device_id.ToUpper(), @"[^0-9A-Z]", "");
                Update(String.Format("zalogowany = {0}", zalogowany), String.Format("device_id = '{0}' AND nip = '{1}'", device_id, Esc(nip)), true);
            }
            /// <summary>
            /// Overload for callers that do not need the expiry text.
            /// </summary>
            public JakaLicencja Licencja(String device_id, String nip)
            {
                String data;
                return Licencja(device_id, nip, out data);
            }

            /// <summary>
            /// data returns the expiry text decoded from a yearly key and otherwise stays empty.
            /// The normalized device_id is also stored in the field.
            /// </summary>
            public JakaLicencja Licencja(String device_id, String nip, out String data)
            {
                data = "";
                // In dev mode the database is not touched and every terminal counts as fully
                // licensed.
                if (LogStart.dev) return JakaLicencja.Pelna;
                device_id = this.device_id = Regex.Replace(device_id.ToUpper(), @"[^0-9A-Z]", "");
                // This single license object both decides yearly mode through LicencjaRoczna and
                // decodes the key for all checks below.
                license l = new license();

                try
                {
                    // With no matching row, Rows[0] throws into the catch, which gives NowaRoczna
                    // in yearly mode and Brak otherwise.
                    DataRow row = DB.db.GetDTFromDB(String.Format("SELECT * FROM terminale WHERE device_id = '{0}' AND nip = '{1}'", device_id, Esc(nip))).Rows[0];
                    if (row["token"].ToString() == "" && row["ak"].ToString() == "")
                        return JakaLicencja.Brak;
                    String device_id1;

                    string tokenZBazy = "";
                    string nipZAk;
                    // In yearly mode with a token, DecodeActiveKey2 returns the expiry text as its
                    // first output; otherwise the first output is the token embedded in the key.
                    // tokenZBazy therefore stays empty in yearly mode, which is why the yearly
                    // check below does not compare tokens.
                    if (l.LicencjaRoczna() && row["token"].ToString() != "")
                    {
                        l.DecodeActiveKey2(row["ak"].ToString(), out data, out nipZAk, out device_id1);
                    }
                    else
                    {
                        l.DecodeActiveKey(row["ak"].ToString(), out tokenZBazy, out nipZAk, out device_id1);
                    }

                    // dodany sprawdzenie AK bez tokena
                    if (row["token"].ToString() == "" && row["ak"].ToString() != "")
                    {
                        // nip is the raw argument, not normalized, so it must equal the decoded
                        // nip exactly.
                        if (nipZAk != nip) // AK musi być inny na innego klienta
                            return JakaLicencja.Brak;
                        // A starter period counts only when Startery finds a row for this nip and
                        // its decoded day count is above 0. A missing or undecodable row leaves
                        // ilosc_dni at 0.
                        Startery startery = new Startery();
                        startery.Fill(row["nip"].ToString());

                        if (startery.ilosc_dni > 0)
                        {
                            return JakaLicencja.Startowa;
                        }
                        // This literal nip is treated as a starter license whatever the remaining
                        // day count.
                        if (nip == "1111111111")
                        {
                            return JakaLicencja.Startowa;
                        }
                        return JakaLicencja.CzasowaSkonczona;
                    }

                    // Tworzenie sprawdzania z datami i licencjami
                    if (row["token"].ToString() != "" && row["ak"].ToString() != "")
                    {
                        // In yearly mode the key must carry the same nip and device. Otherwise it
                        // must also carry the token stored in the row.
                        if (l.LicencjaRoczna())
                        {
                            if (nipZAk != nip || device_id1 != device_id)
                                return JakaLicencja.Brak; // wiązanie AK z TOKEN-em
                        }
                        else
                        {
                            if (tokenZBazy != row["token"].ToString() || nipZAk != nip || device_id1 != device_id)
                                return JakaLicencja.Brak; // wiązanie AK z TOKEN-em
                        }

                        // A blocked terminal gets no license even when its keys match.
                        if ((int)row["blokada"] == 1)
                            return JakaLicencja.Brak;

                        if (l.LicencjaRoczna())
                        {
                            // Convert.ToDateTime parses with the current culture. Text it cannot
                            // read throws into the catch, which gives NowaRoczna in yearly mode.
                            if (DateTime.Today > Convert.ToDateTime(data))
                                return JakaLicencja.Przeterminowana;

                            // Example: an expiry 10 days ahead gives KonczySie and one 20 days
                            // ahead gives Pelna. An expiry equal to today is not yet past, so it
                            // gives KonczySie.
                            if (DateTime.Today.AddDays(14) > Convert.ToDateTime(data))
                                return JakaLicencja.KonczySie;
                        }

                        return JakaLicencja.Pelna;
                    }
                    // Reached when the row has a token but an empty key.
                    return JakaLicencja.Brak;
                }
                catch
                {
                    // Any exception in the try ends here, not only a missing row.
                    if (l.LicencjaRoczna())
                        return JakaLicencja.NowaRoczna;
                    return JakaLicencja.Brak;
                }
            }
        }

        /// <summary>
        /// Keeps one stored login in table loginy, mirrored in the login object.
        /// </summary>
        public class Login
        {
            public orders.Login login = new orders.Login();

            /// <summary>
            /// Empties the table before inserting, so afterwards it holds only this login.
            /// autentykacja is stored as 1 or 0 in the uwiezytelnienie column.
            /// </summary>
            public void DeleteAndInsert()
            {
                DB.db.SQLCmd("DELETE FROM loginy");
                DB.db.SQLCmd(String.Format("INSERT INTO loginy (podmiot, uzytkownik, haslo, uzytkownik_sql, haslo_sql, serwer, uwiezytelnienie) VALUES ('{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}')",
                    Esc(login.podmiot),
                    Esc(login.uzytkownik),
                    Esc(login.uzytkownikHaslo),
                    Esc(login.uzytkownikSQL),
                    Esc(login.uzytkownikSQLHaslo),
                    Esc(login.serwer),
                    login.autentykacja ? 1 : 0));
            }

            /// <summary>
            /// Copies the first loginy row into login. Returns false when the table is empty or
            /// reading the row throws, for example when uwiezytelnienie is not an Int32.
            /// </summary>
            public bool Fill()
            {
                try
                {
                    DataRow row = DB.db.GetDTFromDB(String.Format("SELECT * FROM loginy")).Rows[0];
                    login.autentykacja = (int)row["uwiezytelnienie"] == 1 ? true : false;
                    login.podmiot = row["podmiot"].ToString();
                    login.uzytkownik = row["uzytkownik"].ToString();
                    login.uzytkownikHaslo = row["haslo"].ToString();
                    login.uzytkownikSQL = row["uzytkownik_sql"].ToString();
                    login.uzytkownikSQLHaslo = row["haslo_sql"].ToString();
                    login.serwer = row["serwer"].ToString();
                    return true;
                }
                catch { return false; }
            }
        }

        public class Schematy
        {
            public string nazwa;

            public DataTable Fill()
            {
                // Returns nazwa and pid preceded by two constant 0 columns, c1 and check1.
                return DB.db.GetDTFromDB(String.Format("SELECT 0 as c1, nazwa, 0 AS check1, pid FROM schematy ORDER BY pid"));
            }
            /// <summary>
            /// Only nazwa is written; pid comes from the table.
            /// </summary>
            public void Insert()
            {
                DB.db.SQLCmd(String.Format("INSERT INTO schematy (nazwa) VALUES('{0}')", Esc(nazwa)));
            }
            public void Delete(int pid)
            {
                DB.db.SQLCmd(String.Format("DELETE FROM schematy WHERE pid = {0}", pid));
            }
        }


        // Klasa dla info
        public class Info
        {
            public string t1;
            public string t2;
            public string t3;
            public string t4;
            public string info2;
            public string link;

            /// <summary>
            /// Insert stores 0 as NULL, and ZapiszInfo always writes -1.
            /// </summary>
            public int id_web;
            /// <summary>
            /// Besides ordering rows, lp marks special rows: Update(string) changes only rows with
            /// lp = -200, and Delete(int) moves a row's lp to -1000.
            /// </summary>
            public int lp;
            public string nip;

            // 0 - można pokazać
            // 1 - został pokazany
            public int pokazany_balon;

            /// <summary>
            /// MinValue means unset. Insert and ZapiszInfo replace it with today's date on the
            /// instance before writing.
            /// </summary>
            public DateTime data = DateTime.MinValue;

            /// <summary>
            /// Loads only the text fields and data for this pid; id_web, lp, nip and pokazany_balon
            /// keep their values.
            /// </summary>
            public void Fill(int pid)
            {
                try
                {
                    DataRow row = DB.db.GetDTFromDB(String.Format("SELECT * FROM info WHERE pid  = {0} ORDER BY lp, id_web DESC", pid)).Rows[0];
                    t1 = row["t1"].ToString();
                    t2 = row["t2"].ToString();
                    t3 = row["t3"].ToString();
                    t4 = row["t4"].ToString();
                    info2 = row["info2"].ToString();
                    link = row["link"].ToString();
                    data = Convert.ToDateTime(row["data"]);
                }
                catch
                {
                    // On failure the listed text fields are cleared, but t4 and data keep their
                    // previous values.
                    link = info2 = t3 = t2 = t1 = "";
                }
            }

            /// <summary>
            /// The bool only picks this overload and is never read. Returns every row with a
            /// non-empty nip.
            /// </summary>
            public DataTable Fill(bool nip)
            {
                return DB.db.GetDTFromDB(String.Format("SELECT * FROM info WHERE nip <> ''"));
            }
            /// <summary>
            /// Returns whatever SQLCmd returns. data is written as a yyyy-MM-dd date.
            /// </summary>
            public int Insert()
            {
                if (data == DateTime.MinValue) data = DateTime.Today;
                string dt = data.ToString("yyyy-MM-dd");
                return DB.db.SQLCmd(String.Format("INSERT INTO info (t1, t2, t3, info2, link, id_web, lp, nip, pokazany_balon, data, t4) VALUES('{0}', '{1}', '{2}', '{3}', '{4}', {5}, {6}, '{7}', {8}, '{9}', '{10}')",
                     Esc(t1), Esc(t2), Esc(t3), Esc(info2), Esc(link), id_web == 0 ? "NULL" : id_web.ToString(), lp, Esc(nip), pokazany_balon, dt, Esc(t4)));
            }

            /// <summary>
            /// Inserts the info argument as t1, with id_web -1 and the given lp. The remaining
            /// columns come from the instance fields, as in Insert.
            /// </summary>
            public void ZapiszInfo(string info, int lp)
            {
                if (data == DateTime.MinValue) data = DateTime.Today;
                string dt = data.ToString("yyyy-MM-dd");
                DB.db.SQLCmd(String.Format("INSERT INTO info (t1, t2, t3, info2, link, id_web, lp, nip, pokazany_balon, data, t4) VALUES('{0}', '{1}', '{2}', '{3}', '{4}', {5}, {6}, '{7}', {8}, '{9}', '{10}')",
                     Esc(info), Esc(t2), Esc(t3), Esc(info2), Esc(link), -1, lp, Esc(nip), pokazany_balon, dt, Esc(t4)));
            }

            /// <summary>
            /// Removes every row with this lp, not just one.
            /// </summary>
            public void UsunInfo(int lp)
            {
                DB.db.SQLCmd(String.Format("DELETE FROM info WHERE lp = {0}", lp));
            }

            /// <summary>
            /// Changes t2 and data only in the lp = -200 row for this nip. Unlike Insert, it does
            /// not default an unset data to today.
            /// </summary>
            public void Update(string nip)
            {
                string dt = data.ToString("yyyy-MM-dd");
                DB.db.SQLCmd(String.Format("UPDATE info SET t2 = '{0}', data = '{2}' WHERE nip = '{1}' AND lp = -200", Esc(t2), Esc(nip), dt));
            }
            public void Delete(string nip)
            {
                DB.db.SQLCmd(String.Format("DELETE FROM info WHERE nip = '{0}'", Esc(nip)));
            }
            /// <summary>
            /// The row is not removed; only its lp changes.
            /// </summary>
            public void Delete(int pid)
            {
                DB.db.SQLCmd(String.Format("UPDATE info SET lp = -1000 WHERE pid = {0}", pid)); // to są zablokowane info
            }
            /// <summary>
            /// Returns the not-yet-shown row with the highest pid, or null when there is none. Once
            /// Update(int) marks that row, the next call returns an older one.
            /// </summary>
            public DataRow GetLastInfo()
            {
                try
                {
                    return DB.db.GetDTFromDB("SELECT * FROM info WHERE pokazany_balon = 0 ORDER BY pid DESC LIMIT 1").Rows[0];
                }
                catch
                {
                    return null; // nie znaleziono wiersza
                }
            }

            // update pokazany_balon = 1
            public void Update(int pid)
            {
                DB.db.SQLCmd(String.Format("UPDATE info SET pokazany_balon = 1 WHERE pid = {0}", pid));
            }

        }

        public class Startery
        {
            //  startowa data instalacji , w postaci YYYYMMDD zakodowana na RRRRRRRRRP
            //  ostatnia data uruchomienia programu
            public DateTime data_instalacji;
            public DateTime ostatnia_data;

            /// <summary>
            /// Read back as a plain int and written without encoding. InsertOrUpdate keeps the
            /// first stored value once a row exists.
            /// </summary>
            public int data_z_serwera;

            // ile dni pozostało do startera RRRRRRRRRP
            public int ilosc_dni;

            /// <summary>
            /// Decodes the encoded columns of the row for this nip. Returns false when no row
            /// exists or the data_z_serwera cast throws.
            /// </summary>
            public bool Fill(string nip)
            {
                try
                {
                    DataRow row = DB.db.GetDTFromDB(String.Format("SELECT * FROM startery WHERE nip = '{0}'", Esc(nip))).Rows[0];
                    data_instalacji = GetDate(row["data_instalacji"].ToString());
                    ostatnia_data = GetDate(row["ostatnia_data"].ToString());
                    data_z_serwera = (int)row["data_z_serwera"];
                    ilosc_dni = GetNumDays(row["ilosc_dni"].ToString());
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            /// <summary>
            /// Only when the insert returns -1 does it update, and then only ostatnia_data and
            /// ilosc_dni, so data_instalacji and data_z_serwera keep their first stored values.
            /// </summary>
            public void InsertOrUpdate(string nip)
            {
                // Nie nadpisuj danych klienta w tabeli Startery !!!
                if (DB.db.SQLCmd(String.Format("INSERT INTO startery (data_instalacji, ostatnia_data, data_z_serwera, ilosc_dni, nip) VALUES('{0}','{1}','{2}','{3}','{4}')",
                    GetStrDate(data_instalacji), GetStrDate(ostatnia_data), data_z_serwera, GetStrNumDays(ilosc_dni), Esc(nip))) == -1)
                {
                    DB.db.SQLCmd(String.Format("UPDATE startery SET ostatnia_data = '{0}', ilosc_dni = '{1}' WHERE nip = '{2}'",
                        GetStrDate(ostatnia_data), GetStrNumDays(ilosc_dni), Esc(nip)));
                }
            }

            private string GetStrDate(DateTime dt)
            {
                license l = new license();
                // The yyyyMMdd text is encoded with NewActiveKey and fixed arguments, and GetDate
                // reads it back with the same format.
                String s = dt.ToString("yyyyMMdd");
                return l.NewActiveKey("HG4F61903D", "1739013468", s);
            }
            private string GetStrNumDays(int ile)
            {
                license l = new license();
                // Pads to three digits before encoding, so 7 becomes 007, and GetNumDays turns 007
                // back into 7. PadLeft does not shorten counts above 999.
                return l.NewActiveKey("7G8C61193A", "0275307350", ile.ToString().PadLeft(3, '0'));
            }
            private DateTime GetDate(string s)
            {
                String id;
                String inn;
                String dt;
                license l = new license();
                try
                {
                    // Text that fails CheckActiveKey gives MinValue instead of throwing.
                    if (l.CheckActiveKey(s))
                    {
                        l.DecodeActiveKey(s, out id, out inn, out dt);
                        // Only the third decoded output carries the date; the first two are
                        // ignored.
                        return DateTime.ParseExact(dt, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    else
                        return DateTime.MinValue;
                }
                catch
                {
                    return DateTime.MinValue;
                }
            }
            private int GetNumDays(string s)
            {
                try
                {
                    String id;
                    String inn;
                    String ile;
                    license l = new license();
                    // Invalid or undecodable text counts as 0 days, which Licencja treats as no
                    // starter period left.
                    if (l.CheckActiveKey(s))
                    {
                        l.DecodeActiveKey(s, out id, out inn, out ile);
                        return Convert.ToInt32(ile);
                    }
                    else
                        return 0;
                }
                catch
                {
                    return 0;
                }

            }
        }

        public class Ceny
        {
            public int id;
            public string nazwa;
            public string podmiot;
            /// <summary>
            /// Uses the id argument, not the id field. When the insert does not return 1, it
            /// renames the existing row with the same id and podmiot.
            /// </summary>
            public void InsertOrUpdate(int id)
            {
                if (DB.db.SQLCmd(String.Format("INSERT INTO ceny (id, nazwa, podmiot) VALUES('{0}', '{1}','{2}')",
                    id, Esc(nazwa), Esc(podmiot))) != 1)
                {
                    DB.db.SQLCmd(String.Format("UPDATE ceny SET nazwa = '{0}' WHERE id = {1} AND podmiot = '{2}'",
                         Esc(nazwa), id, Esc(podmiot)));
                }
            }
            // Po podmiotach
            public DataTable Fill()
            {
                // One row per distinct podmiot.
                return DB.db.GetDTFromDB(String.Format("SELECT DISTINCT podmiot FROM ceny"));
            }
            // Po id i nazwie
            public DataTable Fill(string podmiot)
            {
                return DB.db.GetDTFromDB(String.Format("SELECT id, nazwa FROM ceny WHERE podmiot = '{0}'", Esc(podmiot)));
            }
            public void Delete(string podmiot)
            {
                DB.db.SQLCmd(String.Format("DELETE FROM ceny WHERE podmiot = '{0}'", Esc(podmiot)));
            }
        }

        public class CenyDokumenty
        {
            public int id;
            public string nazwa;
            public string podmiot;
            /// <summary>
            /// Same insert-then-update pattern as Ceny, on table ceny_dokumenty.
            /// </summary>
            public void InsertOrUpdate(int id)
            {
                if (DB.db.SQLCmd(String.Format("INSERT INTO ceny_dokumenty (id, nazwa, podmiot) VALUES('{0}', '{1}','{2}')",
                    id, Esc(nazwa), Esc(podmiot))) != 1)
                {
                    DB.db.SQLCmd(String.Format("UPDATE ceny_dokumenty SET nazwa = '{0}' WHERE id = {1} AND podmiot = '{2}'",
                         Esc(nazwa), id, Esc(podmiot)));
                }
            }
            /// <summary>
            /// Binds the distinct podmiot values to the combo box, then preselects the last used
            /// podmiot from settings. Any error in that step is ignored and the default selection
            /// stays.
            /// </summary>
            public void Fill(System.Windows.Forms.ComboBox cb)
            {
                cb.DataSource = DB.db.GetDTFromDB(String.Format("SELECT DISTINCT podmiot FROM ceny_dokumenty"));
                try
                {
                    if (!String.IsNullOrEmpty(Options.Settings.ostatniPodmiot))
                        cb.Text = Options.Settings.ostatniPodmiot;
                }
                catch { }
            }
            // Po id i nazwie
            public DataTable Fill(string podmiot)
            {
                return DB.db.GetDTFromDB(String.Format("SELECT id, nazwa FROM ceny_dokumenty WHERE podmiot = '{0}'", Esc(podmiot)));
            }
            public void Delete(string podmiot)
            {
                DB.db.SQLCmd(String.Format("DELETE FROM ceny_dokumenty WHERE podmiot = '{0}'", Esc(podmiot)));
            }
        }

        public class FlagiPolaWlasne
        {
            /// <summary>
            /// These numbers are what the typ column holds; Delete and Fill cast the enum to int.
            /// </summary>
            public enum Typ { FlagaWlasna = 1, PoleWlasne = 2 }
            public int typ;
            public string nazwa;
            public string podmiot;
            public string komentarz;
            public int idGrupy;
            public int pid;
            public void Insert()
            {
                // nazwa is trimmed on insert, so a null nazwa throws here. Update writes it
                // untrimmed.
                DB.db.SQLCmd(String.Format("INSERT INTO flagi_pola_wlasne (typ, nazwa, podmiot,komentarz,id_grupy) VALUES({0}, '{1}', '{2}','{3}',{4})", typ, Esc(nazwa.Trim()), Esc(podmiot), Esc(komentarz), idGrupy));
            }
            public void Update()
            {
                DB.db.SQLCmd(String.Format("UPDATE flagi_pola_wlasne SET nazwa='{0}',komentarz='{1}',id_grupy={2} WHERE pid={3}", Esc(nazwa), Esc(komentarz), idGrupy, pid));
            }

            public void Delete(string podmiot, Typ typ)
            {
                DB.db.SQLCmd(String.Format("DELETE FROM flagi_pola_wlasne WHERE podmiot = '{0}' AND typ = {1}", Esc(podmiot), (int)typ));
            }
            public List<FlagiPolaWlasne> Fill(Typ typ, string podmiot)
            {
                return Fill(typ, podmiot, false);
            }
            /// <summary>
            /// With dodajPustyRekord, a blank entry with pid 0 and typ 0 is added to the list.
            /// UNION also drops duplicate rows from the combined result.
            /// </summary>
            public List<FlagiPolaWlasne> Fill(Typ typ, string podmiot, bool dodajPustyRekord)
            {
                string sql = String.Format("SELECT pid,nazwa,id_grupy,komentarz,podmiot,typ FROM flagi_pola_wlasne WHERE podmiot = '{0}' AND typ = {1} ", Esc(podmiot), (int)typ);
                if (dodajPustyRekord)
                    sql += " UNION SELECT 0 AS pid,'' AS nazwa,0 AS id_grupy,'' AS komentarz,'' AS podmiot,0 AS typ ";
                DataTable dt = DB.db.GetDTFromDB(sql);
                List<FlagiPolaWlasne> l = new List<FlagiPolaWlasne>();
                foreach (DataRow dr in dt.Rows)
                {
                    l.Add(new FlagiPolaWlasne()
                    {
                        komentarz = dr["komentarz"].ToString(),
                        nazwa = dr["nazwa"].ToString(),
                        pid = Convert.ToInt32(dr["pid"]),
                        podmiot = dr["podmiot"].ToString(),
                        typ = Convert.ToInt32(dr["typ"]),
                        idGrupy = Convert.ToInt32(dr["id_grupy"]),
                    });
                }
                return l;
            }
        }

        public class AtrybutyTowaru
        {
            /// <summary>
            /// id is written by Insert, while pid is the table key that Update and Delete(int) use.
            /// </summary>
            public int id;
            public string nazwa;
            public int pid;
            public void Insert()
            {
                DB.db.SQLCmd(String.Format("INSERT INTO atrybuty_towaru (id, nazwa) VALUES({0}, '{1}')", id, Esc(nazwa)));
            }
            public void Update()
            {
                DB.db.SQLCmd(String.Format("UPDATE atrybuty_towaru SET nazwa='{0}' WHERE pid={1}", Esc(nazwa), pid));
            }
            public void Delete(int pid)
            {
                DB.db.SQLCmd(String.Format("DELETE FROM atrybuty_towaru WHERE pid={0}", pid));
            }
            /// <summary>
            /// Removes every attribute row.
            /// </summary>
            public void Delete()
            {
                DB.db.SQLCmd(String.Format("DELETE FROM atrybuty_towaru"));
            }

            public List<AtrybutyTowaru> Fill()
            {
                DataTable dt = DB.db.GetDTFromDB("SELECT * FROM atrybuty_towaru");
                List<AtrybutyTowaru> l = new List<AtrybutyTowaru>();
                foreach (DataRow dr in dt.Rows)
                {
                    l.Add(new AtrybutyTowaru()
                    {
                        id = Convert.ToInt32(dr["id"]),
                        nazwa = dr["nazwa"].ToString(),
                        pid = Convert.ToInt32(dr["pid"])
                    });
                }
                return l;
            }
        }
        
        public class ZuzyteZamowienia
        {
            /// <summary>
            /// Adds ilosc to the running total for the typ and id pair, and inserts a first total
            /// when the update changes no row. Example: two calls of 2.5 on a new pair give 5.0.
            /// </summary>
            public void Zuzyj(String typ, int id, Decimal ilosc)
            {
                // Decimal.ToString follows the current culture, and replacing the comma gives a
                // dot decimal, e.g. 2,5 becomes 2.5.
                int i = DB.db.SQLCmd(String.Format("UPDATE zuzycie_zamowienia SET ilosc = ilosc + {0} WHERE typ_dok='{1}' AND id={2}", ilosc.ToString().Replace(',', '.'), Esc(typ), id));
                if (i == 0)
                    DB.db.SQLCmd(String.Format("INSERT INTO zuzycie_zamowienia (typ_dok, id, ilosc) VALUES('{0}', {1}, {2} )", Esc(typ), id, ilosc.ToString().Replace(',', '.')));
            }

            /// <summary>
            /// Returns the stored total. It returns 0 when no row matches or the value is not a
            /// boxed Decimal, because the unboxing cast then throws.
            /// </summary>
            public Decimal PodajZuzycie(String typ, int id)
            {
                try
                {
                    return (Decimal)DB.db.GetValueSQL(String.Format("SELECT ilosc FROM zuzycie_zamowienia WHERE typ_dok='{0}' AND id={1}", Esc(typ), id));
                }
                catch
                {
                    return 0;
                }
            }
        }

        public class WlasneWydruki
        {
            public int id;
            public string nazwa;
            /// <summary>
            /// Hex text of the file contents. It is written inside an X'...' literal, so it must
            /// consist of hex digits.
            /// </summary>
            public string plik;

            public void InsertOrUpdate()
            {
                InsertOrUpdate(0);
            }
            /// <summary>
            /// id 0 inserts a new row, and any other id updates the row with that pid. The id field
            /// is not used.
            /// </summary>
            public void InsertOrUpdate(int id)
            {
                if (id == 0)
                {
                    DB.db.SQLCmd(String.Format("INSERT INTO wlasne_wydruki (nazwa, plik) VALUES('{0}', X'{1}')",
                        Esc(nazwa), Esc(plik)));
                }
                else
                    DB.db.SQLCmd(String.Format("UPDATE wlasne_wydruki SET nazwa = '{0}', plik = X'{2}' WHERE pid = {1}", Esc(nazwa), id, Esc(plik)));
            }
            public DataTable Fill()
            {
                return Fill(0);
            }
            /// <summary>
            /// id 0 returns all rows with a constant cb column. Any other id only copies nazwa into
            /// the field and returns null, and it throws when no row has that pid.
            /// </summary>
            public DataTable Fill(int id)
            {
                if (id == 0)
                {
                    return DB.db.GetDTFromDB(String.Format("SELECT 0 AS cb, nazwa, plik, pid FROM wlasne_wydruki"));
                }
                else
                {
                    DataRow row = DB.db.GetDTFromDB(String.Format("SELECT nazwa, plik, pid FROM wlasne_wydruki WHERE pid={0}",
                        id)).Rows[0];
                    nazwa = row["nazwa"].ToString();
                }
                return null;
            }
            public void Delete(int id)
            {
                DB.db.SQLCmd(String.Format("DELETE FROM wlasne_wydruki WHERE pid = '{0}'", id));
            }
        }

        // uprawnienia
        public class Uprawnienia
        {
            /// <summary>
            /// Fixed by the constructor, podmiot and uzytkownik form the key for both Fill and
            /// InsertOrUpdate.
            /// </summary>
            private String podmiot;
            private String uzytkownik;
            public String prawa;
            public Uprawnienia(string podmiot, string uzytkownik)
            {
                this.podmiot = podmiot;
                this.uzytkownik = uzytkownik;
            }
            /// <summary>
            /// Sets prawa and returns the row, or returns null when no row exists and leaves prawa
            /// unchanged.
            /// </summary>
            public DataRow Fill()
            {
                try
                {
                    DataRow row = DB.db.GetDTFromDB(String.Format("SELECT prawa FROM uprawnienia WHERE podmiot='{0}' AND uzytkownik='{1}'",
                        Esc(podmiot), Esc(uzytkownik))).Rows[0];
                    prawa = row["prawa"].ToString();
                    return row;
                }
                catch
                {
                    return null;
                }
            }
            /// <summary>
            /// Updates first, and when SQLCmd does not return 1, inserts a row with the same key.
            /// </summary>
            public void InsertOrUpdate()
            {
                if (DB.db.SQLCmd(String.Format("UPDATE uprawnienia SET prawa='{0}' WHERE podmiot='{1}' AND uzytkownik='{2}'",
                    Esc(prawa), Esc(podmiot), Esc(uzytkownik))) != 1)
                {
                    DB.db.SQLCmd(String.Format("INSERT INTO uprawnienia (prawa,podmiot,uzytkownik) VALUES('{0}','{1}','{2}')",
                        Esc(prawa), Esc(podmiot), Esc(uzytkownik)));
                }
            }
        }

        // kiosk
        public class Kiosk
        {
            public int id;
            public string sciezka;
            public byte[] wartosc;

            public Kiosk Fill()
            {
                return Fill(null);
            }
            /// <summary>
            /// An empty argument falls back to the sciezka field. Returns this instance filled from
            /// the first matching row, or null when none matches or wartosc is not a byte array.
            /// </summary>
            public Kiosk Fill(string sciezka)
            {
                try
                {
                    if (String.IsNullOrEmpty(sciezka)) sciezka = this.sciezka;
                    DataRow row = DB.db.GetDTFromDB(String.Format("SELECT * FROM kiosk WHERE sciezka='{0}'", Esc(sciezka))).Rows[0];
                    this.sciezka = row["sciezka"].ToString();
                    this.wartosc = (byte[])row["wartosc"];
                    id = Convert.ToInt32(row["pid"]);
                    return this;
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// Same as Fill, but looks the row up by the id field, which holds pid.
            /// </summary>
            public Kiosk FillByID()
            {
                try
                {
                    DataRow row = DB.db.GetDTFromDB(String.Format("SELECT * FROM kiosk WHERE pid={0}", id)).Rows[0];
                    sciezka = row["sciezka"].ToString();
                    wartosc = (byte[])row["wartosc"];
                    id = Convert.ToInt32(row["pid"]);
                    return this;
                }
                catch
                {
                    return null;
                }
            }

            /// <summary>
            /// A '%' in the path switches to LIKE, so docs/% matches every path starting with
            /// docs/; without it only an exact match counts. Any error returns null rather than a
            /// partial list.
            /// </summary>
            public List<Kiosk> Fills(string sciezka)
            {
                try
                {
                    if (String.IsNullOrEmpty(sciezka))
                        sciezka = this.sciezka;
                    DataTable dt;
                    if (sciezka.Contains('%'))
                    {
                        dt = DB.db.GetDTFromDB(String.Format("SELECT * FROM kiosk WHERE sciezka LIKE '{0}'", Esc(sciezka)));
                    }
                    else
                    {
                        dt = DB.db.GetDTFromDB(String.Format("SELECT * FROM kiosk WHERE sciezka='{0}'", Esc(sciezka)));
                    }
                    
                    List<Kiosk> k = new List<Kiosk>();
                    foreach (DataRow row in dt.Rows)
                    {
                        k.Add(new Kiosk() { sciezka = row["sciezka"].ToString(), wartosc = (byte[])row["wartosc"], id = Convert.ToInt32(row["pid"]) });
                    }
                    return k;
                }
                catch
                {
                    return null;
                }
            }

            public void Delete(String sciezka)
            {
                DB.db.SQLCmd(String.Format("DELETE FROM kiosk WHERE sciezka='{0}'", Esc(sciezka)));
            }
            /// <summary>
            /// folder and wzor are joined into one LIKE pattern, so a % in either acts as a
            /// wildcard.
            /// </summary>
            public void Delete(String folder, String wzor)
            {
                DB.db.SQLCmd(String.Format("DELETE FROM kiosk WHERE sciezka LIKE '{0}{1}'", Esc(folder), Esc(wzor)));
            }

            public void Insert()
            {
                DB.db.SQLCmd(String.Format("INSERT INTO kiosk (sciezka, wartosc) VALUES('{0}', @blob)",
                    Esc(sciezka)), wartosc);
            }

            /// <summary>
            /// Updates by path first, and when that does not change exactly one row, inserts a new
            /// one.
            /// </summary>
            public void InsertOrUpdate()
            {
                if (DB.db.SQLCmd(String.Format("UPDATE kiosk SET wartosc=@blob WHERE sciezka='{0}'",
                    Esc(sciezka)), wartosc) != 1)
                {
                    DB.db.SQLCmd(String.Format("INSERT INTO kiosk (sciezka, wartosc) VALUES('{0}', @blob)",
                        Esc(sciezka)), wartosc);
                }
            }
            /// <summary>
            /// Finds the row by id and can change both its path and its value.
            /// </summary>
            public void Update()
            {
                DB.db.SQLCmd(String.Format("UPDATE kiosk SET wartosc=@blob, sciezka='{0}' WHERE pid={1}",
                    Esc(sciezka), id), wartosc);
            }

            /// <summary>
            /// Runs the given query text unchanged and returns the resulting table.
            /// </summary>
            public DataTable DajZeSQL(String SQLCommand)
            {
                return DB.db.GetDTFromDB(SQLCommand);
            }
        }
    }
}
