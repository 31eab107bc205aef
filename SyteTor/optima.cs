/*
 * Connects the GM interface to the CALREBEX database. Reads go two ways: SQL text is run over
 * optimaStatic.Sesja.Connection, mostly through towary.DajSlownik, and contractors, documents and
 * pictures are written through business objects created from that session. Login must run first,
 * because it stores the login that later logging, helper constructors and template loading read.
 * Most generic methods build a concrete list and hand it back through Convert.ChangeType, so T
 * must be exactly that list type; many of them wrap the work in a catch that returns default(T).
 * The company NIP is read once and cached in a field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Runtime.Remoting;
using System.Text;

namespace SyteTor
{
    public class optima : GM
    {
        /// <summary>
        /// Cached digits-only NIP. It is set only after a non-empty value is read, so an empty
        /// result makes every later call query the database again.
        /// </summary>
        private string nip;

        /// <summary>
        /// The login is stored before delegating, so it is kept even when optimaStatic.Login
        /// reports an error. Every other method passes it on or reads nazwa_terminala and podmiot
        /// from it.
        /// </summary>
        public override threadServer.Err Login(orders.Login login)
        {
            this.login = login;
            return optimaStatic.Login(login);
        }

        public override void Logout()
        {
            optimaStatic.Logout();
        }

        /// <summary>
        /// Lists the active databases by name from the configuration catalog, each as a Podmiot
        /// with typ 3. It uses its own SqlConnection built from Options.Settings rather than the
        /// session, so it can run before a session exists. A connection or query failure is only
        /// logged, and it leaves the table empty, so the result is an empty list rather than an
        /// exception.
        /// </summary>
        public override T WyslijPodmioty<T>()
        {
            DataTable table = new DataTable();
            List<orders.Podmiot> podmioty = new List<orders.Podmiot>();

            try
            {
                SqlConnectionStringBuilder sql = new SqlConnectionStringBuilder();
                sql.DataSource = Options.Settings.serwerSQL;
                sql.UserID = Options.Settings.userSQL;
                sql.Password = Options.Settings.hasloSQL;
                sql.InitialCatalog = Options.Settings.calrebex_konfig;
                // With IntegratedSecurity set to true, SqlClient signs in with the Windows account
                // and does not use the UserID and Password set above.
                sql.IntegratedSecurity = Options.Settings.autentykacja;
                using (SqlConnection sqlConn = new SqlConnection(sql.ConnectionString))
                {
                    sqlConn.Open();
                    StringBuilder sb = new StringBuilder();
                    string zapytanie = "SELECT Baz_Nazwa FROM CALREBEX.Bazy WHERE Baz_Nieaktywna=0";
                    sb.Append(zapytanie);
                    using (SqlCommand sqlComm = new SqlCommand(sb.ToString(), sqlConn))
                    {
                        using (SqlDataAdapter da = new SqlDataAdapter(sqlComm))
                        {
                            da.Fill(table);
                        }
                    }
                    sqlConn.Close();
                }
            }
            catch (Exception ex)
            {
#pragma warning disable CS0618 // Typ lub składowa jest przestarzała
                // Logging needs the terminal name from login, so a failure before Login has been
                // called is swallowed without a log entry.
                if (login != null)
                    LogStart.WriteLogGT(login.nazwa_terminala, $"Błąd logowania do MSSQL server: {Options.Settings.serwerSQL}, user: {Options.Settings.userSQL}, auten: {Options.Settings.autentykacja}, CND_Konfig: {Options.Settings.calrebex_konfig}", ex.Message);
#pragma warning restore CS0618 // Typ lub składowa jest przestarzała
            }

            // The table is still empty here when the query failed, so no rows are added.
            foreach (DataRow row in table.Rows)
                podmioty.Add(new orders.Podmiot() { nazwa = row["Baz_Nazwa"].ToString(), typ = 3 });

            // Convert.ChangeType returns a non-IConvertible object unchanged only when T is its
            // exact type, List<orders.Podmiot>. Any other T throws, and nothing here catches it.
            dynamic p = Convert.ChangeType(podmioty, typeof(T));
            return p;
        }

        /// <summary>
        /// Returns the cached NIP first. With no session it returns an empty string without caching
        /// it. Otherwise it reads the row of the current stamp, where PC_Aktualna=1.
        /// </summary>
        public override string GetNIP()
        {
            if (!string.IsNullOrEmpty(nip))
                return nip;
            if (optimaStatic.Sesja == null)
                return "";

            ADODB.Recordset rs = new ADODB.RecordsetClass();
            string sql = "SELECT * FROM CALREBEX.Pieczatki WHERE PC_Aktualna=1";
            rs.Open(sql, optimaStatic.Sesja.Connection, ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockReadOnly, (int)ADODB.CommandTypeEnum.adCmdText);
            System.Data.OleDb.OleDbDataAdapter da = new System.Data.OleDb.OleDbDataAdapter();
            DataTable dt = new DataTable();
            // OleDbDataAdapter.Fill copies the ADODB recordset into the DataTable, which is why
            // the recordset can be closed right afterwards.
            da.Fill(dt, rs);
            rs.Close();

            // Both a missing stamp row and an empty PC_NipE are logged and give an empty string,
            // which leaves the cache unset.
            if (dt.Rows.Count == 0 || dt.Rows[0]["PC_NipE"].ToString() == "")
            {
                LogStart.WriteLogGT(login.nazwa_terminala, "Brak nipu w Optimie", null);
                return "";
            }

            nip = dt.Rows[0]["PC_NipE"].ToString();
            // Keeps only digits, so a value written as "123-456-78-90" is cached as "1234567890".
            nip = System.Text.RegularExpressions.Regex.Replace(nip, "[^0-9]", "");

            return nip;
        }

        /// <summary>
        /// opTowary builds the SQL for the Calosc variant, with this instance passed in. A towary
        /// helper bound to the session connection runs it and shapes the result. The next four
        /// methods follow the same steps and differ only in the JakieZapytanieTowary value and the
        /// towary method they call. Any exception, including a null session, gives default(T).
        /// </summary>
        public override T WyslijTowaryCalosc<T>(orders.ParamTowary pt)
        {
            try
            {
                opTowary op = new opTowary();
                string sql = op.SqlPobierzTowary(pt, towary.JakieZapytanieTowary.Calosc, this);
                towary t = new towary(login, optimaStatic.Sesja.Connection);
                dynamic res = t.WyslijTowaryCalosc<T>(sql, optimaStatic.Sesja.Connection);
                return res;
            }
            catch
            {
                return default(T);
            }
        }

        public override T WyslijTowary<T>(orders.ParamTowary pt)
        {
            try
            {
                opTowary op = new opTowary();
                string sql = op.SqlPobierzTowary(pt, towary.JakieZapytanieTowary.tylkoTowary, this);
                towary t = new towary(login, optimaStatic.Sesja.Connection);
                dynamic res = t.WyslijTowary<T>(sql, optimaStatic.Sesja.Connection);
                return res;
            }
            catch
            {
                return default(T);
            }
        }

        public override T WyslijCeny<T>(orders.ParamTowary pt)
        {
            try
            {
                opTowary op = new opTowary();
                string sql = op.SqlPobierzTowary(pt, towary.JakieZapytanieTowary.tylkoCeny, this);
                towary t = new towary(login, optimaStatic.Sesja.Connection);
                dynamic res = t.WyslijCeny<T>(sql, optimaStatic.Sesja.Connection);
                return res;
            }
            catch
            {
                return default(T);
            }
        }

        public override T WyslijJMDodatkowe<T>(orders.ParamTowary pt)
        {
            try
            {
                opTowary op = new opTowary();
                string sql = op.SqlPobierzTowary(pt, towary.JakieZapytanieTowary.tylkoJMDodatkowe, this);
                towary t = new towary(login, optimaStatic.Sesja.Connection);
                dynamic res = t.WyslijJMDodatkowe<T>(sql, optimaStatic.Sesja.Connection);
                return res;
            }
            catch
            {
                return default(T);
            }
        }

        public override T WyslijWielokody<T>(orders.ParamTowary pt)
        {
            try
            {
                opTowary op = new opTowary();
                string sql = op.SqlPobierzTowary(pt, towary.JakieZapytanieTowary.tylkoWielokody, this);
                towary t = new towary(login, optimaStatic.Sesja.Connection);
                dynamic res = t.WyslijWielokody<T>(sql, optimaStatic.Sesja.Connection);
                return res;
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// This method has no catch, so exceptions from opTowary.ZalozTowary reach the caller.
        /// </summary>
        public override T ZalozTowary<T>(List<orders.Towar> towary)
        {
            dynamic res = new opTowary().ZalozTowary<T>(towary, login);
            return res;
        }

        /// <summary>
        /// The VAT list is a fixed table built inside the SQL statement, so no database table is
        /// read. The ids are 1, 2, 3, 4 and 7, and both 0% and ZW carry a rate of 0.0.
        /// </summary>
        public override T WyslijVAT<T>()
        {
            try
            {
                towary t = new towary(login, optimaStatic.Sesja.Connection);
                string sql = "SELECT 1 AS vat_Id, 23.0AS vat_Stawka, '23%' AS vat_Symbol " +
                    "UNION SELECT 2 AS vat_Id, 8.0 AS vat_Stawka, '8%' AS vat_Symbol " +
                    "UNION SELECT 3 AS vat_Id, 5.0 AS vat_Stawka, '5%' AS vat_Symbol " +
                    "UNION SELECT 4 AS vat_Id, 0.0 AS vat_Stawka, '0%' AS vat_Symbol " +
                    "UNION SELECT 7 AS vat_Id, 0.0 AS vat_Stawka, 'ZW' AS vat_Symbol ORDER BY vat_Id";
                // DajSlownik maps the result by this column list.
                string columns = "vat_Id, vat_Stawka, vat_Symbol";
                List<orders.VAT> vats = t.DajSlownik<orders.VAT>(sql, optimaStatic.Sesja.Connection, columns);
                dynamic res = Convert.ChangeType(vats, typeof(T));
                return res;
            }
            catch
            {
                return default(T);
            }
        }

        public override T WyslijGrupy<T>()
        {
            try
            {
                towary t = new towary(login, optimaStatic.Sesja.Connection);
                // Only product groups with TwG_GIDTyp -16 are read, ordered by TwG_TwGID. That
                // column is not part of the mapped list.
                string sql = "SELECT TwG_GIDNumer, TwG_Kod FROM CALREBEX.TwrGrupy WHERE TwG_GIDTyp = -16 ORDER BY TwG_TwGID";
                string columns = "TwG_GIDNumer,TwG_Kod";
                List<orders.Grupy> grupy = t.DajSlownik<orders.Grupy>(sql, optimaStatic.Sesja.Connection, columns);
                dynamic res = Convert.ChangeType(grupy, typeof(T));
                return res;
            }
            catch
            {
                return default(T);
            }
        }

        public override T WyslijJM<T>()
        {
            try
            {
                towary t = new towary(login, optimaStatic.Sesja.Connection);
                string sql = "SELECT Gru_GruId,Gru_Nazwa FROM CALREBEX.Grupy WHERE Gru_Typ=32 ORDER BY Gru_GruId";
                // The query also selects Gru_GruId, but only Gru_Nazwa is passed as a mapped
                // column.
                string columns = "Gru_Nazwa";
                List<orders.JM> jm = t.DajSlownik<orders.JM>(sql, optimaStatic.Sesja.Connection, columns);
                dynamic res = Convert.ChangeType(jm, typeof(T));
                return res;
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// Builds one NazwyCenPol record. It holds the names of up to three price types chosen in
        /// the podmiot's template, four field numbers, two completion options from settings, and
        /// the newest product timestamp, product count and newest contractor change. Each piece
        /// sits behind its own catch, so a failure leaves only that piece at its default or
        /// fallback value, and the record is always returned.
        /// </summary>
        public override T WyslijNazwyCenPol<T>()
        {
            orders.NazwyCenPol np = new orders.NazwyCenPol();

            try
            {
                opCeny op = new opCeny();
                // The price table is matched below by its pid column, and the name is taken from
                // its "string" column.
                DataTable ceny = op.CenyGM(null, true);

                // szablony.Load must run before TemplateValues is read. WyslijPolaDodatkowe relies
                // on the values loaded here, since it does not call Load itself.
                szablony.Load(login.podmiot);

                //cena1
                try
                {
                    // A template id of -1 means no price is chosen. A pid with no matching row
                    // makes First() throw, and the empty catch leaves that name unset.
                    if (szablony.TemplateValues.id_cena1 > -1)
                        np.cena1 = ceny.Select($"pid = {szablony.TemplateValues.id_cena1}").First()["string"].ToString();
                }
                catch { }

                //cena2
                try
                {
                    if (szablony.TemplateValues.id_cena2 > -1)
                        np.cena2 = ceny.Select($"pid = {szablony.TemplateValues.id_cena2}").First()["string"].ToString();
                }
                catch { }

                //cena3
                try
                {
                    if (szablony.TemplateValues.id_cena3 > -1)
                        np.cena3 = ceny.Select($"pid = {szablony.TemplateValues.id_cena3}").First()["string"].ToString();
                }
                catch { }

                // Template field ids count from 0 and are sent counting from 1. For example,
                // id_pole1 = 0 becomes pole1 = 1, while -1 leaves pole1 untouched.
                if (szablony.TemplateValues.id_pole1 > -1)
                    np.pole1 = szablony.TemplateValues.id_pole1 + 1;
                if (szablony.TemplateValues.id_pole2 > -1)
                    np.pole2 = szablony.TemplateValues.id_pole2 + 1;
                if (szablony.TemplateValues.id_pole3 > -1)
                    np.pole3 = szablony.TemplateValues.id_pole3 + 1;
                if (szablony.TemplateValues.id_pole4 > -1)
                    np.pole4 = szablony.TemplateValues.id_pole4 + 1;

                //data i ilość
                ADODB.Recordset rs = new ADODB.RecordsetClass();
                try
                {
                    np.onlyNumericEAN = true;
                    np.nowePozycjeKompletacji = Options.Settings.nowePozycjeKompletacja;
                    np.nadmiaroweIlosciKompletacji = Options.Settings.nadmiaroweIlosciKompletacja;
                    rs.Open("SELECT MAX(Twr_Ts_Mod) AS data FROM CALREBEX.Towary", optimaStatic.Sesja.Connection, ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockReadOnly, (int)ADODB.CommandTypeEnum.adCmdText);
                    try
                    {
                        // On an empty Towary table MAX returns NULL. The DateTime cast then
                        // throws, and the catch falls back to the fixed timestamp.
                        DateTime date = (DateTime)rs.Fields["data"].Value;
                        // The "yyyy-MM-dd HH:mm:ss.fff" format matches the fallback string's
                        // shape, so clients always get one layout.
                        np.dataMaxTowar = date.ToString("yyyy-MM-dd HH:mm:ss.fff");
                        if (string.IsNullOrEmpty(np.dataMaxTowar))
                            throw new System.Exception();
                    }
                    catch { np.dataMaxTowar = "2000-01-01 00:00:00.000"; }
                    finally { rs.Close(); }

                    rs.Open("SELECT COUNT(Twr_TwrId) AS ile FROM CALREBEX.Towary", optimaStatic.Sesja.Connection, ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockReadOnly, (int)ADODB.CommandTypeEnum.adCmdText);
                    // If the cast fails, ileTowarow keeps its default value.
                    try { np.ileTowarow = (int)rs.Fields["ile"].Value; } catch { }
                    finally { rs.Close(); }

                    // The inner union gives the latest creation time and the latest modification
                    // time, and the outer MAX keeps the later of the two. The placeholder
                    // contractor '!NIEOKREŚLONY!' is excluded, as it is in WyslijKontrahentow.
                    string sql = "SELECT MAX(K.d1) as dataMax FROM (SELECT MAX(Knt_TS_Zal) as d1 FROM CALREBEX.Kontrahenci WHERE Knt_Kod <> '!NIEOKREŚLONY!' " +
                        "UNION SELECT MAX(Knt_TS_Mod) as d1 FROM CALREBEX.Kontrahenci WHERE Knt_Kod <> '!NIEOKREŚLONY!' ) as K ";
                    rs.Open(sql, optimaStatic.Sesja.Connection, ADODB.CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockReadOnly, (int)ADODB.CommandTypeEnum.adCmdText);
                    try
                    {
                        DateTime date = (DateTime)rs.Fields["dataMax"].Value;
                        np.dataMaxKontr = date.ToString("yyyy-MM-dd HH:mm:ss.fff");
                        if (string.IsNullOrEmpty(np.dataMaxKontr))
                            throw new System.Exception();
                    }
                    catch { np.dataMaxKontr = "2000-01-01 00:00:00.000"; }
                    finally { rs.Close(); }
                }
                catch
                { }
            }
            catch
            {
                // Reached only when the price or template step throws. In that case only
                // dataMaxTowar gets the fallback, and the other fields stay as already set.
                np.dataMaxTowar = "2000-01-01 00:00:00.000";
            }

            dynamic res = Convert.ChangeType(np, typeof(T));
            return res;
        }

        /// <summary>
        /// Always builds an empty list, so a matching T yields no features. The overload that takes
        /// ParamTowary and WyslijSkladniki do the same.
        /// </summary>
        public override T WyslijCechy<T>()
        {
            try
            {
                List<orders.Cecha> cechy = new List<orders.Cecha>();
                dynamic res = Convert.ChangeType(cechy, typeof(T));
                return res;
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// Loads the product whose Twr_TwrId equals pt.id_towaru_dla_zdjecia through the session's
        /// Towary collection, which is indexed by a filter string. For each attachment link, it
        /// loads the binary record by DABID and takes its bytes from recordset field 6. Any
        /// failure, such as a missing product or a field that is not a byte array, drops the whole
        /// result to default(T).
        /// </summary>
        public override T WyslijZdjecia<T>(orders.ParamTowary pt)
        {
            try
            {
                List<orders.Zdjecie> zdjecia = new List<orders.Zdjecie>();
                CALREBEXTwrb1.Towary towary = (CALREBEXTwrb1.Towary)optimaStatic.Sesja.CreateObject("CALREBEX.Towary", null);
                CALREBEXTwrb1.ITowar t = (CALREBEXTwrb1.ITowar)towary[$"Twr_TwrId={pt.id_towaru_dla_zdjecia}"];

                foreach (CALREBEXTwrb1.DaneBinarneLinkClass link in t.Zalaczniki)
                {
                    CALREBEXTwrb1.DaneBinarne db = (CALREBEXTwrb1.DaneBinarne)optimaStatic.Sesja.CreateObject("CALREBEX.DaneBinarne", null);
                    CALREBEXTwrb1.DanaBinarnaClass dbc = (CALREBEXTwrb1.DanaBinarnaClass)db[$"DAB_DABID={link.DABID}"];
                    byte[] zdj = (byte[])dbc.Recordset.Fields[6].Value;
                    zdjecia.Add(new orders.Zdjecie { zdjecie = zdj });
                }

                dynamic res = Convert.ChangeType(zdjecia, typeof(T));
                return res;
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// Stores one picture as a new binary record named after the file type found in its bytes.
        /// The session is saved once before the attachment link is created on the product, and the
        /// link takes its DABID from dbc.ID. A second save then stores the link. Errors are
        /// reported through err, with err set to 4 and the message copied, instead of being thrown.
        /// </summary>
        public override void WczytajZdjecie(orders.Zdjecie z, threadServer.Err err)
        {
            try
            {
                CALREBEXTwrb1.Towary towary = (CALREBEXTwrb1.Towary)optimaStatic.Sesja.CreateObject("CALREBEX.Towary", null);
                CALREBEXTwrb1.ITowar t = (CALREBEXTwrb1.ITowar)towary[$"Twr_TwrId={z.id_towaru}"];

                CALREBEXTwrb1.DaneBinarne db = (CALREBEXTwrb1.DaneBinarne)optimaStatic.Sesja.CreateObject("CALREBEX.DaneBinarne", null);
                CALREBEXTwrb1.DanaBinarnaClass dbc = (CALREBEXTwrb1.DanaBinarnaClass)db.AddNew(Type.Missing);
                // The extension is lowercased, so the file name always ends in a lowercase suffix.
                string ext = DajTypPlikuGraficznego(z.zdjecie).ToLower();
                dbc.Nazwa = dbc.NazwaPliku = $"GARRENIX_fotka.{ext}";
                dbc.Recordset.Fields[6].Value = z.zdjecie;
                dbc.Rozmiar = 0;

                optimaStatic.Sesja.Save();

                CALREBEXTwrb1.DaneBinarneLinkClass link = (CALREBEXTwrb1.DaneBinarneLinkClass)t.Zalaczniki.AddNew(Type.Missing);
                link.DABID = dbc.ID;
                link.NazwaPliku = $"GARRENIX_fotka.{ext}";
                link.Typ = 4; //typ grafiki
                link.WBazie = 1; //plik w bazie
                link.FileMode = 2;

                optimaStatic.Sesja.Save();
            }
            catch (Exception e)
            {
                err.err = 4;
                err.errMsg = e.Message;
            }
        }

        public override T WyslijCechy<T>(orders.ParamTowary pt)
        {
            try
            {
                List<orders.CechaTowar> cechy = new List<orders.CechaTowar>();
                dynamic res = Convert.ChangeType(cechy, typeof(T));
                return res;
            }
            catch
            {
                return default(T);
            }
        }

        public override T WyslijSkladniki<T>(orders.ParamTowary pt)
        {
            try
            {
                List<orders.Component> skladniki = new List<orders.Component>();
                dynamic res = Convert.ChangeType(skladniki, typeof(T));
                return res;
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// For each product and warehouse pair, the subquery picks the latest TwI_Data on or before
        /// today. Stock is TwI_Ilosc minus TwI_Braki, and only rows with positive stock or
        /// reservations are kept. Today's date is formatted as dd.MM.yyyy, and the server must read
        /// it in that form.
        /// </summary>
        public override T WyslijStany<T>(orders.ParamStany ps)
        {
            string stany = "SELECT TwI_TwrId, TwI_MagId, (TwI_Ilosc-TwI_Braki) AS stan, TwI_Rezerwacje AS rezerwacja FROM CALREBEX.TwrIlosci X ";
            stany += "WHERE ((TwI_Ilosc-TwI_Braki) > 0 OR TwI_Rezerwacje > 0) AND TwI_MagId IS NOT NULL ";
            stany += "AND TwI_Data IN (SELECT MAX(TwI_Data) FROM CALREBEX.TwrIlosci WHERE TwI_TwrId=X.TwI_TwrId AND TwI_MagId = X.TwI_MagId AND ";
            stany += $"TwI_Data <= '{DateTime.Today.ToString("dd.MM.yyyy")}' GROUP BY TwI_MagId)";

            // Optional filters are joined with AND, and only ids above zero take part. For
            // example, id_magazynu = 2 and id_towaru = 0 append "AND TwI_MagId = 2", while two
            // zeros append nothing and return every warehouse.
            if (ps.id_magazynu > 0 || ps.id_towaru > 0)
            {
                stany += "AND ";
                if (ps.id_magazynu > 0)
                    stany += $"TwI_MagId = {ps.id_magazynu}";
                if (ps.id_magazynu > 0 && ps.id_towaru > 0)
                    stany += " AND ";
                if (ps.id_towaru > 0)
                    stany += $"TwI_TwrId = {ps.id_towaru}";
            }

            try
            {
                towary t = new towary(login, optimaStatic.Sesja.Connection);
                List<orders.Stan> s = t.DajSlownik<orders.Stan>(stany, optimaStatic.Sesja.Connection, "TwI_MagId, stan, TwI_TwrId, rezerwacja");
                dynamic res = Convert.ChangeType(s, typeof(T));
                return res;
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// Gives stock and reservations per product for the listed ids, summed across warehouses.
        /// When id_magazynu is set, only that warehouse is counted. Each warehouse still
        /// contributes only its latest row dated on or before today.
        /// </summary>
        public override T WyslijListeStanow<T>(orders.ParamListaStanow lps)
        {
            string twrl = "TwI_TwrId IN (";
            string g = "";
            foreach (int id in lps.id_towarow)
            {
                // The text still equal to the bare prefix marks the first id, which gets no comma.
                // For example, ids {5, 9} give "TwI_TwrId IN (5,9) ".
                if (twrl != "TwI_TwrId IN (")
                    twrl += ",";
                twrl += id.ToString();
            }
            twrl += ") ";
            if (lps.id_magazynu > 0)
            {
                twrl += $"AND TwI_MagId={lps.id_magazynu} ";
                g += ", TwI_TwrId ";
            }
            string stany = "SELECT TwI_TwrId, SUM(TwI_Ilosc-TwI_Braki) AS stan, SUM(TwI_Rezerwacje) AS rezerwacja FROM CALREBEX.TwrIlosci X ";
            stany += $"WHERE {twrl} ";
            stany += "AND TwI_Data IN (SELECT MAX(TwI_Data) FROM CALREBEX.TwrIlosci WHERE TwI_TwrId=X.TwI_TwrId AND TwI_MagId = X.TwI_MagId ";
            stany += $"AND TwI_Data <= '{DateTime.Today.ToString("dd.MM.yyyy")}' GROUP BY TwI_MagId) ";
            stany += $"GROUP BY TwI_TwrId {g}";

            try
            {
                towary t = new towary(login, optimaStatic.Sesja.Connection);
                List<orders.Stan2> s = t.DajSlownik<orders.Stan2>(stany, optimaStatic.Sesja.Connection, "stan, TwI_TwrId, rezerwacja");
                dynamic res = Convert.ChangeType(s, typeof(T));
                return res;
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// Only active warehouses are read. The mapped columns are named by name, so their order
        /// here differs from the SELECT.
        /// </summary>
        public override T WyslijMagazyny<T>()
        {
            try
            {
                string mag = "SELECT Mag_MagId, Mag_Symbol, Mag_Nazwa FROM CALREBEX.Magazyny WHERE Mag_NieAktywny=0 ORDER BY Mag_MagId";
                towary t = new towary(login, optimaStatic.Sesja.Connection);
                List<orders.Magazyny> m = t.DajSlownik<orders.Magazyny>(mag, optimaStatic.Sesja.Connection, " Mag_MagId, Mag_Nazwa, Mag_Symbol");
                dynamic res = Convert.ChangeType(m, typeof(T));
                return res;
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// With id 0, this returns only contractors created or modified after pk.dataMax, and a
        /// missing value falls back to the fixed start timestamp. With id above 0, it returns that
        /// one contractor whatever its dates. The placeholder code '!NIEOKREŚLONY!' is always
        /// excluded.
        /// </summary>
        public override T WyslijKontrahentow<T>(orders.ParamKontrahenci pk)
        {
            if (string.IsNullOrEmpty(pk.dataMax))
                pk.dataMax = "2000-01-01 00:00:00.000";

            // Single quotes are doubled so the value can sit inside a SQL string literal.
            string dataMax = pk.dataMax.Replace("'", "''");
            string dateMax = "";
            if (pk.id == 0)
                dateMax = $"AND (CONVERT(varchar(19),Knt_TS_Zal,120) > '{dataMax}' OR CONVERT(varchar(19),Knt_TS_Mod,120) > '{dataMax}')";

            // rodzaj codes the contractor's roles: 0 for both buyer and supplier, 1 for supplier
            // only, and 2 for buyer only. A contractor with neither role gets NULL.
            string k = "SELECT Knt_KntId, Knt_Nazwa1, Knt_Kod, Knt_NipE, " +
                "CASE WHEN Knt_Rodzaj_Odbiorca=1 AND Knt_Rodzaj_Dostawca=1 THEN 0 WHEN Knt_Rodzaj_Odbiorca=0 AND Knt_Rodzaj_Dostawca=1 THEN 1 " +
                "WHEN Knt_Rodzaj_Odbiorca=1 AND Knt_Rodzaj_Dostawca=0 THEN 2 END AS rodzaj, Knt_Ulica, Knt_Miasto, Knt_KodPocztowy FROM CALREBEX.Kontrahenci " +
                $"WHERE Knt_Kod <> '!NIEOKREŚLONY!' {dateMax} ";
            if (pk.id > 0)
                k += $" AND Knt_KntId = {pk.id}";
            try
            {
                towary t = new towary(login, optimaStatic.Sesja.Connection);
                List<orders.Kontrahent> ls = t.DajSlownik<orders.Kontrahent>(k, optimaStatic.Sesja.Connection, "Knt_KntId, Knt_Nazwa1, Knt_Kod, Knt_NipE,rodzaj,Knt_Ulica, Knt_Miasto, Knt_KodPocztowy", new[] { 4 });
                dynamic res = Convert.ChangeType(ls, typeof(T));
                return res;
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// Logs out, waits one second and logs in again with the stored login, so the contractors
        /// are added through a fresh session. Each contractor is saved on its own. A failure is
        /// logged and recorded with err 21, and the loop moves on to the next one. The result list
        /// holds one Err per input contractor, in the same order, and carries the new ID on
        /// success.
        /// </summary>
        public override T ZalozKontrahentow<T>(List<orders.Kontrahent> kontrahenci)
        {
            optimaStatic.Logout();
            System.Threading.Thread.Sleep(1000);
            optimaStatic.Login(login);

            List<threadServer.Err> errs = new List<threadServer.Err>();
            CALREBEXHeal.Kontrahenci kbo = (CALREBEXHeal.Kontrahenci)optimaStatic.Sesja.CreateObject("CALREBEX.Kontrahenci", null);

            foreach (orders.Kontrahent k in kontrahenci)
            {
                try
                {
                    CALREBEXHeal.IKontrahent krn = (CALREBEXHeal.IKontrahent)kbo.AddNew(null);
                    krn.Akronim = k.symbol;
                    krn.Nazwa1 = k.nazwa;
                    krn.NipE = k.nip;

                    krn.Adres.Miasto = k.miasto;
                    krn.Adres.KodPocztowy = k.kod;
                    krn.Adres.Ulica = k.adres;

                    // jaki uses the same codes that WyslijKontrahentow sends as rodzaj. For
                    // example, jaki = 1 sets Dostawca to 1 and Odbiorca to 0, while jaki = 0 sets
                    // both to 1.
                    krn.Rodzaj_Dostawca = (k.jaki == 0 || k.jaki == 1) ? 1 : 0;
                    krn.Rodzaj_Odbiorca = (k.jaki == 0 || k.jaki == 2) ? 1 : 0;
                    optimaStatic.Sesja.Save();
                    errs.Add(new threadServer.Err() { id = krn.ID });
                }
                catch (Exception ex)
                {
                    LogStart.WriteLogGT(login.nazwa_terminala, "Błąd zakładania nowego kontrahenta", ex.Message);
                    errs.Add(new threadServer.Err() { err = 21, errMsg = ex.Message });
                }
            }

            dynamic res = Convert.ChangeType(errs, typeof(T));
            return res;
        }

        /// <summary>
        /// Returns one entry per document, in input order. An AIP document with an id above zero
        /// does nothing and adds a null entry.
        /// </summary>
        public override List<threadServer.Err> ZalozDokumenty<T>(List<orders.Dokument> dokumenty)
        {
            List<threadServer.Err> errs = new List<threadServer.Err>();
            opDokument o = new opDokument(login);

            foreach (orders.Dokument d in dokumenty)
            {
                threadServer.Err err = null;
                switch (d.id_typ)
                {
                    case (int)NormalniDokumenty.AIP:
                        if (d.id <= 0)
                            err = o.AIP(d, login.nazwa_terminala);
                        break;

                    default:
                        if (d.id <= 0)
                        {
                            // A new document is created, and its number is copied back into
                            // nr_oryginalny before the companion document is made. That way the
                            // companion is built from a document that already carries the number.
                            err = o.ZrobDokumnet(d, login.nazwa_terminala);
                            d.nr_oryginalny = err.numerDok;
                            ZrobAutomatycznyDok(d, o);
                        }
                        else
                        {
                            // A document that already has an id is not created again; it goes to
                            // Kompletuj instead.
                            err = o.Kompletuj(d, login.nazwa_terminala);
                        }
                        break;
                }
                errs.Add(err);
            }

            return errs;
        }

        public override T WyslijListeDokumenty<T>(orders.ParamDokumenty pd)
        {
            opDokument o = new opDokument(login);
            dynamic res = Convert.ChangeType(o.PobierzListeDokumentow(pd), typeof(T));
            return res;
        }

        public override T WyslijDokumenty<T>(List<orders.Dokument> lista)
        {
            dynamic res = Convert.ChangeType(new opDokument(login).PobierzDokumenty(lista), typeof(T));
            return res;
        }

        /// <summary>
        /// Creates at most one companion document, depending on the type and the matching setting;
        /// for example, a PZ with FZdoPZ set also produces an FZ. The type is read once before any
        /// change, so a changed id_typ cannot trigger a second branch. The passed document is left
        /// carrying the companion's type, and that creation's result is discarded.
        /// </summary>
        private void ZrobAutomatycznyDok(orders.Dokument dokument, opDokument o)
        {
            string typ = DajTypDokzID(dokument.id_typ);
            if (typ == "PZ" && Options.Settings.FZdoPZ)
            {
                dokument.id_typ = DajTypDokzStr("FZ");
                o.ZrobDokumnet(dokument, login.nazwa_terminala);                
            }

            if (typ == "FZ" && Options.Settings.PZdoFZ)
            {
                dokument.id_typ = DajTypDokzStr("PZ");
                o.ZrobDokumnet(dokument, login.nazwa_terminala);
            }

            if (typ == "WZ" && Options.Settings.FSdoWZ)
            {
                dokument.id_typ = DajTypDokzStr("FS");
                o.ZrobDokumnet(dokument, login.nazwa_terminala);
            }

            if (typ == "FS" && Options.Settings.WZdoFS)
            {
                dokument.id_typ = DajTypDokzStr("WZ");
                o.ZrobDokumnet(dokument, login.nazwa_terminala);
            }

            if (typ == "ZD" && Options.Settings.PZdoZD)
            {
                dokument.id_typ = DajTypDokzStr("PZ");
                o.ZrobDokumnet(dokument, login.nazwa_terminala);
            }

            if (typ == "RO" && Options.Settings.WZdoZK)
            {
                dokument.id_typ = DajTypDokzStr("WZ");
                o.ZrobDokumnet(dokument, login.nazwa_terminala);
            }
        }

        /// <summary>
        /// Maps a NormalniDokumenty value to its code, and an unknown id gives an empty string,
        /// which matches no branch in ZrobAutomatycznyDok. DajTypDokzStr is its inverse for the
        /// same twelve codes and returns 0 for an unknown code.
        /// </summary>
        private string DajTypDokzID(int id)
        {
            switch (id)
            {
                case (int)NormalniDokumenty.AI:
                    return "AI";
                case (int)NormalniDokumenty.BOM:
                    return "BOM";
                case (int)NormalniDokumenty.FS:
                    return "FS";
                case (int)NormalniDokumenty.FZ:
                    return "FZ";
                case (int)NormalniDokumenty.MM:
                    return "MM";
                case (int)NormalniDokumenty.PA:
                    return "PA";
                case (int)NormalniDokumenty.PW:
                    return "PW";
                case (int)NormalniDokumenty.PZ:
                    return "PZ";
                case (int)NormalniDokumenty.RO:
                    return "RO";
                case (int)NormalniDokumenty.RW:
                    return "RW";
                case (int)NormalniDokumenty.WZ:
                    return "WZ";
                case (int)NormalniDokumenty.ZD:
                    return "ZD";
            }

            return "";
        }

        private int DajTypDokzStr(string typ)
        {
            switch (typ)
            {
                case "AI":
                    return (int)NormalniDokumenty.AI;
                case "BOM":
                    return (int)NormalniDokumenty.BOM;
                case "FS":
                    return (int)NormalniDokumenty.FS;
                case "FZ":
                    return (int)NormalniDokumenty.FZ;
                case "MM":
                    return (int)NormalniDokumenty.MM;
                case "PA":
                    return (int)NormalniDokumenty.PA;
                case "PW":
                    return (int)NormalniDokumenty.PW;
                case "PZ":
                    return (int)NormalniDokumenty.PZ;
                case "RO":
                    return (int)NormalniDokumenty.RO;
                case "RW":
                    return (int)NormalniDokumenty.RW;
                case "WZ":
                    return (int)NormalniDokumenty.WZ;
                case "ZD":
                    return (int)NormalniDokumenty.ZD;
            }

            return 0;
        }

        /// <summary>
        /// Builds the list of extra fields from three sources. The first is the built-in product
        /// fields from opOrders.polaDodatkowe, skipping Zadne and numbered as key plus one. The
        /// second, only when FlagiWlasne is set, is the user header fields whose names match the
        /// template's pole1 to pole3. The third is the stored product attributes, numbered as id
        /// plus one. Ids are numbered separately within each typ, so header fields start again at
        /// 1.
        /// </summary>
        public override T WyslijPolaDodatkowe<T>()
        {

            List<orders.SlownikiPolDodatkowych> pola = new List<orders.SlownikiPolDodatkowych>();            

            foreach (KeyValuePair<int, string> pole in opOrders.polaDodatkowe)
            {
                if (pole.Key == (int)opOrders.PolaDodatkowe.Zadne)
                    continue;
                int id = pole.Key + 1;
                orders.SlownikiPolDodatkowych vel = new orders.SlownikiPolDodatkowych();
                vel.typ = orders.TypPolDodatkowych.poleZeBazyTowarowej;
                vel.typ_pola = orders.TypyZmiennych.tekst;
                vel.id = id;
                vel.nazwa = pole.Value;
                // Only the sales and purchase category fields are marked read-only.
                vel.tylko_odczyt = (pole.Key == (int)opOrders.PolaDodatkowe.Kategoria_sprzedazy || pole.Key == (int)opOrders.PolaDodatkowe.Kategoria_zakupu);
                pola.Add(vel);
            }

            if (Options.Settings.FlagiWlasne)
            {
                sql.FlagiPolaWlasne fpw = new sql.FlagiPolaWlasne();
                // OrderBy sorts stably and the last call sets the main key, with false before
                // true. For distinct names, the result runs pole1, then pole2, then pole3. GroupBy
                // keeps the order in which names first appear, so ids 1, 2 and 3 follow that
                // order. A name that appears more than once becomes one entry, typed from its
                // first idGrupy.
                var jedyneDostepne = fpw.Fill(sql.FlagiPolaWlasne.Typ.PoleWlasne, login.podmiot)
                                        .Where(b => b.nazwa == szablony.TemplateValues.pole1 || b.nazwa == szablony.TemplateValues.pole2 || b.nazwa == szablony.TemplateValues.pole3)
                                        .OrderBy(b => b.nazwa == szablony.TemplateValues.pole1)
                                        .OrderBy(b => b.nazwa == szablony.TemplateValues.pole2)
                                        .OrderBy(b => b.nazwa == szablony.TemplateValues.pole3)
                                        .GroupBy(b => b.nazwa, b => b.idGrupy, (nazwa, idGrupy) => new { nazwa, idGrupy });
                int i = 1;
                foreach (var dostepne in jedyneDostepne)
                {
                    orders.SlownikiPolDodatkowych baz = new orders.SlownikiPolDodatkowych();
                    baz.typ = orders.TypPolDodatkowych.poleZeNaglowkaDok;
                    baz.typ_pola = (orders.TypyZmiennych)dostepne.idGrupy.ElementAt(0);
                    baz.nazwa = dostepne.nazwa;
                    baz.tylko_odczyt = false;
                    baz.id = i++;
                    pola.Add(baz);
                }
            }

            List<sql.AtrybutyTowaru> atrybuty = new List<sql.AtrybutyTowaru>();
            sql.AtrybutyTowaru sat = new sql.AtrybutyTowaru();
            atrybuty = sat.Fill();
            foreach (sql.AtrybutyTowaru a in atrybuty)
            {
                pola.Add(new orders.SlownikiPolDodatkowych { id = a.id + 1, nazwa = a.nazwa, tylko_odczyt = false, typ = orders.TypPolDodatkowych.poleZeBazyTowarowej, typ_pola = orders.TypyZmiennych.tekst });
            }

            dynamic res = Convert.ChangeType(pola, typeof(T));
            return res;
        }

        /// <summary>
        /// Replaces the stored product attributes with the current ones from
        /// opTowary.DajAtrybutyTowaru. All rows are deleted first, then one reused object is
        /// refilled and inserted for each pair. WyslijPolaDodatkowe reads this store back with
        /// Fill.
        /// </summary>
        public override void PobierzPolaDodatkowe()
        {
            sql.AtrybutyTowaru sat = new sql.AtrybutyTowaru();
            sat.Delete();
            Dictionary<int, string> atrybuty = new opTowary().DajAtrybutyTowaru();
            foreach (KeyValuePair<int, string> atrybut in atrybuty)
            {
                sat.id = atrybut.Key;
                sat.nazwa = atrybut.Value;
                sat.Insert();
            }
        }
    }
}
