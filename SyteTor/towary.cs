/*
 * Turns SQL query results into lists of transfer objects from the orders namespace: items, prices,
 * extra units, features, extra codes and set components. Each export method runs its query through
 * ZrobZapytanie, copies the ADODB recordset into a DataTable with OleDbDataAdapter, maps the rows
 * one by one, logs a failing row through LogStart.WriteLogGT and goes on, then casts the list to
 * the caller's T. The item and price exports first call szablony.Load for the login's podmiot,
 * because TemplateValues decides which cena and p columns are read. DajSlownik builds any type
 * from a field list through its constructor, and SqlWhere appends filter conditions to a query
 * text.
 */
using ADODB;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Data.OleDb;
using System.ServiceProcess;
using System.Windows.Forms;
using InsERT;
using static SyteTor.szablony;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;

namespace SyteTor
{
    public class towary
    {
        /// <summary>
        /// Supplies szablony.Load with its podmiot and the error log lines with the terminal name.
        /// </summary>
        orders.Login login;
        Connection conn;

        public enum JakieZapytanieTowary
        {
            Calosc,
            tylkoTowary,
            tylkoCeny,
            tylkoWielokody,
            tylkoJMDodatkowe,
            tylkoCechy,
            OnlyComponents
        }

        public towary(orders.Login login, Connection conn)
        {
            this.login = login;
            this.conn = conn;
        }

        /// <summary>
        /// Expects one row per item and joined extra code, unit or feature, sorted by ascending id:
        /// a row whose id is above lastId starts a new item, and any other row is merged into the
        /// item built last. Example: rows with ids 5, 5, 7 give two items, and the second row 5
        /// only adds its code, unit or feature to item 5.
        /// </summary>
        public T WyslijTowaryCalosc<T>(string sql, Connection conn) where T : class
        {
            List<orders.Towar> l = new List<orders.Towar>();
            ADODB.Recordset rst = ZrobZapytanie(sql, conn);
            // A failed query gives an empty list, not null. Convert.ChangeType returns the list
            // itself only when T is exactly List<orders.Towar>; any other T throws
            // InvalidCastException.
            if (rst == null) return (T)Convert.ChangeType(l, typeof(T));

            int lastId = 0;
            orders.Towar towar = null;

            //Pobranie ustawień szablonu
            szablony.Load(login.podmiot);

            OleDbDataAdapter da = new OleDbDataAdapter();
            DataTable dt = new DataTable();
            da.Fill(dt, rst);
            // The rows are copied and the recordset closed first, so rst can be reopened below for
            // each set's components.
            rst.Close();

            int licznik = 0;
            foreach (DataRow row in dt.Rows)
            {
                // The counter is checked before it is increased, so progress is logged at 5000,
                // 10000 and so on; DoEvents lets the window process its messages during long
                // exports.
                if (licznik % 5000 == 0 && licznik > 0)
                {
                    Application.DoEvents();
                    LogStart.WriteLogGT("", $"Wysłałem {licznik} towarów ...","");
                }

                licznik++;
                try
                {
                    if ((int)row["id"] > lastId)
                    {
                        towar = new orders.Towar();

                        towar.id = (int)row["id"];
                        towar.symbol = row["symbol"].ToString();
                        towar.nazwa = row["nazwa"].ToString();
                        towar.ean = row["ean"].ToString();

                        // These columns are optional: a missing column or a failed conversion
                        // leaves the default, except id_vat and rodzaj, which fall back to 1.
                        try { towar.jm = row["jm"].ToString(); } catch { }
                        try { towar.id_grupy = (int)row["id_grupy"]; } catch { }
                        try { towar.id_vat = Convert.ToInt32(row["id_vat"]); } catch { towar.id_vat = 1; }
                        try { towar.rodzaj = Convert.ToInt32(row["rodzaj"]); } catch { towar.rodzaj = 1; }
                        try { towar.jmZakup = row["jmZakup"].ToString(); } catch { }
                        try { towar.jmSprzedaz = row["jmSprzedaz"].ToString(); } catch { }

                        #region Komplety
                        // For rodzaj 8 the components come from a separate tw_Komplet query per
                        // item, reusing rst and the adapter. A failure here goes to the row's
                        // catch, so the item is not added and lastId keeps its previous value.
                        if (towar.rodzaj == 8)
                        {
                            rst.Open("SELECT * FROM tw_Komplet WHERE kpl_IdKomplet = " + towar.id, conn, CursorTypeEnum.adOpenStatic, LockTypeEnum.adLockOptimistic, (int)CommandTypeEnum.adCmdText);

                            DataTable dtkpl = new DataTable();
                            da.Fill(dtkpl, rst);
                            rst.Close();
                            towar.skladniki = new List<orders.Component>();
                            foreach (DataRow item in dtkpl.Rows)
                            {
                                towar.skladniki.Add(new orders.Component()
                                {
                                    ilosc = Convert.ToDouble(item["kpl_Liczba"]),
                                    pid = (int)item["kpl_Id"],
                                    pid_skladnika = (int)item["kpl_IdSkladnik"]
                                });
                            }
                        }
                        #endregion

                        // A template index of 0 or more picks the price column by name, e.g.
                        // id_cena1 = 2 reads column cena2; a negative index leaves that price
                        // unset.
                        if (szablony.TemplateValues.id_cena1 >= 0)
                            towar.ceny.cena1 = Convert.ToDouble(row["cena" + szablony.TemplateValues.id_cena1]);
                        if (szablony.TemplateValues.id_cena2 >= 0)
                            towar.ceny.cena2 = Convert.ToDouble(row["cena" + szablony.TemplateValues.id_cena2]);
                        if (szablony.TemplateValues.id_cena3 >= 0)
                            towar.ceny.cena3 = Convert.ToDouble(row["cena" + szablony.TemplateValues.id_cena3]);

                        // The p1 to p4 columns are read only when the matching template field is 0
                        // or more, so a query without a disabled field's column still works.
                        if (szablony.TemplateValues.id_pole1 >= 0)
                            towar.pole1 = row["p1"].ToString();
                        if (szablony.TemplateValues.id_pole2 >= 0)
                            towar.pole2 = row["p2"].ToString();
                        if (szablony.TemplateValues.id_pole3 >= 0)
                            towar.pole3 = row["p3"].ToString();
                        if (szablony.TemplateValues.id_pole4 >= 0)
                            towar.pole4 = row["p4"].ToString();

                        l.Add(towar);
                        // lastId moves only after the item is added, and the next rows with this
                        // id are merged into it.
                        lastId = towar.id;

                        //podkody
                        if (!string.IsNullOrEmpty(row["ean_dod"].ToString()))
                            ZrobPodKody(row["ean_dod"].ToString(), row["ean_przelicznik"], (int)row["id"], (int)row["kk_id"], row["ean_jm"].ToString(), towar);

                        //podjm
                        if (!string.IsNullOrEmpty(row["jm_nazwa"].ToString()))
                            CreateAdditionalUnits(row["jm_przelicznik"], row["jm_nazwa"].ToString(), (int)row["jm_id"], towar);

                        //cechy
                        try
                        {
                            // Feature columns may be missing from the query, so errors reading
                            // them are ignored and do not fail the item.
                            if (!string.IsNullOrEmpty(row["cht_Id"].ToString()))
                                ZrobPodCechy((int)row["cht_Id"], (int)row["cht_IdCecha"], towar);
                        }
                        catch { }

                    }
                    else
                    {
                        //sprawdź do którego pasuje
                        if (towar.kody_dodatkowe != null)
                        {
                            // Later rows add to a list only if the item's first row started it.
                            // The helpers skip duplicates, so a code that the join repeats across
                            // rows is stored once.
                            ZrobPodKody(row["ean_dod"].ToString(), row["ean_przelicznik"], (int)row["id"], (int)row["kk_id"], row["ean_jm"].ToString(), towar);
                        }

                        if (towar.jm_dodatkowe != null)
                        {
                            CreateAdditionalUnits(row["jm_przelicznik"], row["jm_nazwa"].ToString(), (int)row["jm_id"], towar);
                        }

                        if (towar.cechy != null)
                        {
                            ZrobPodCechy((int)row["cht_Id"], (int)row["cht_IdCecha"], towar);
                        }
                    }
                }
                catch (Exception e)
                {
                    // A failing row, also the first one before any item exists, is logged and the
                    // export goes on with the next row.
                    LogStart.WriteLogGT(login.nazwa_terminala, "Błąd wysłania towaru: " + towar?.symbol, e.Message);
                }
            }

            return (T)Convert.ChangeType(l, typeof(T));
        }

        /// <summary>
        /// Makes one item per row, without prices, extra codes, units or features; of the template
        /// fields, only p1 to p4 are read.
        /// </summary>
        public T WyslijTowary<T>(string sql, Connection conn) where T : class
        {
            List<orders.Towar> l = new List<orders.Towar>();
            ADODB.Recordset rst = ZrobZapytanie(sql, conn);
            if (rst == null) return (T)Convert.ChangeType(l, typeof(T));

            //Pobranie ustawień szablonu
            szablony.Load(login.podmiot);

            OleDbDataAdapter da = new OleDbDataAdapter();
            DataTable dt = new DataTable();

            da.Fill(dt, rst);

            int i = 0;
            foreach (DataRow row in dt.Rows)
            {
                try
                {
                    orders.Towar towar = new orders.Towar();

                    towar.id = (int)row["id"];
                    towar.symbol = row["symbol"].ToString();
                    towar.nazwa = row["nazwa"].ToString();
                    towar.ean = row["ean"].ToString();

                    try { towar.jm = row["jm"].ToString(); } catch { }
                    try { towar.id_grupy = (int)row["id_grupy"]; } catch { }
                    // These direct casts need the column to hold an int; any other type, or
                    // DBNull, falls back to 1.
                    try { towar.id_vat = (int)row["id_vat"]; } catch { towar.id_vat = 1; }
                    try { towar.rodzaj = (int)row["rodzaj"]; } catch { towar.rodzaj = 1; }
                    try { towar.jmZakup = row["jmZakup"].ToString(); } catch { }
                    try { towar.jmSprzedaz = row["jmSprzedaz"].ToString(); } catch { }

                    if (szablony.TemplateValues.id_pole1 >= 0)
                        towar.pole1 = row["p1"].ToString();
                    if (szablony.TemplateValues.id_pole2 >= 0)
                        towar.pole2 = row["p2"].ToString();
                    if (szablony.TemplateValues.id_pole3 >= 0)
                        towar.pole3 = row["p3"].ToString();
                    if (szablony.TemplateValues.id_pole4 >= 0)
                        towar.pole4 = row["p4"].ToString();

                    l.Add(towar);

                    // Progress counts only rows that succeeded, since i grows inside the try; the
                    // log line appears once i reaches 5000, 10000 and so on.
                    if (i % 5000 == 0 && i > 0)
                    {
                        Application.DoEvents();
                        LogStart.WriteLogGT("", $"Wysłałem {i} towarów ...", "");
                    }

                    i++;
                }
                catch (Exception e)
                {
                    // A failed item is left out of the list, and the message reads the row's
                    // symbol again.
                    LogStart.WriteLogGT(login.nazwa_terminala, "Błąd wysłania towaru: " + row["symbol"].ToString(), e.Message);
                }
            }
            rst.Close();

            return (T)Convert.ChangeType(l, typeof(T));
        }

        /// <summary>
        /// Unlike the other exports, a failure outside the row loop, including in the final cast,
        /// is logged and returns null instead of a list.
        /// </summary>
        public T WyslijCeny<T>(string sql, ADODB.Connection conn) where T : class
        {
            try
            {
                List<orders.Cena> l = new List<orders.Cena>();
                ADODB.Recordset rst = ZrobZapytanie(sql, conn);
                if (rst == null) return (T)Convert.ChangeType(l, typeof(T));

                //Pobranie ustawień szablonu
                szablony.Load(login.podmiot);

                OleDbDataAdapter da = new OleDbDataAdapter();
                DataTable dt = new DataTable();
                da.Fill(dt, rst);
                rst.Close();

                int i = 0;
                foreach (DataRow row in dt.Rows)
                {
                    try
                    {
                        orders.Cena cena = new orders.Cena();
                        cena.id_towaru = (int)row["id"];

                        // The template rule is the same as for items: an index above -1 names the
                        // cena column, e.g. 3 reads cena3.
                        if (szablony.TemplateValues.id_cena1 > -1) cena.cena1 = Convert.ToDouble(row["cena" + szablony.TemplateValues.id_cena1]);
                        if (szablony.TemplateValues.id_cena2 > -1) cena.cena2 = Convert.ToDouble(row["cena" + szablony.TemplateValues.id_cena2]);
                        if (szablony.TemplateValues.id_cena3 > -1) cena.cena3 = Convert.ToDouble(row["cena" + szablony.TemplateValues.id_cena3]);

                        l.Add(cena);
                    }
                    catch (Exception e)
                    {
                        LogStart.WriteLogGT(login.nazwa_terminala, "Błąd wysłania cen: ", e.Message);
                    }

                    // DoEvents runs on rows 0, 1000, 2000 and so on, and failed rows count as
                    // well.
                    if (i % 1000 == 0) Application.DoEvents();
                    i++;
                }

                return (T)Convert.ChangeType(l, typeof(T));
            }
            catch (Exception ee)
            {
                LogStart.WriteLogGT(login.nazwa_terminala, "Błąd wysłania cen2: ", ee.Message);
                return null;
            }
        }

        /// <summary>
        /// Loads no template; each row needs the columns id, przelicznik, nazwa and jm_id.
        /// </summary>
        public T WyslijJMDodatkowe<T>(string sql, ADODB.Connection conn) where T : class
        {
            List<orders.JMDodatkowa> l = new List<orders.JMDodatkowa>();
            ADODB.Recordset rst = ZrobZapytanie(sql, conn);
            if (rst == null) return (T)Convert.ChangeType(l, typeof(T));

            OleDbDataAdapter da = new OleDbDataAdapter();
            DataTable dt = new DataTable();
            da.Fill(dt, rst);
            foreach (DataRow row in dt.Rows)
            {
                try
                {
                    orders.JMDodatkowa jm = new orders.JMDodatkowa();

                    jm.id_towaru = Convert.ToInt32(row["id"]);

                    // The factor defaults to 1: DBNull gives an empty string and takes the else
                    // branch, and text that is not a number falls into the inner catch.
                    if (row["przelicznik"] != null && row["przelicznik"].ToString() != "")
                    {
                        try
                        {
                            jm.przelicznik = Convert.ToDouble(row["przelicznik"]);
                        }
                        catch
                        {
                            jm.przelicznik = 1;
                        }
                    }
                    else
                    {
                        jm.przelicznik = 1;
                    }

                    jm.nazwa = row["nazwa"].ToString();
                    // A jm_id that is not an int throws here, so that unit is logged and skipped.
                    jm.id = (int)row["jm_id"];

                    l.Add(jm);
                }
                catch (Exception e)
                {
                    LogStart.WriteLogGT(login.nazwa_terminala, "Błąd wysłania JM dodatkowych: ", e.Message);
                }
            }
            rst.Close();

            return (T)Convert.ChangeType(l, typeof(T));
        }

        /// <summary>
        /// Maps each row's id, id_towaru and id_cechy to a CechaTowar; a row that fails conversion
        /// is logged and left out.
        /// </summary>
        public T WyslijCechy<T>(string sql, ADODB.Connection conn) where T : class
        {
            List<orders.CechaTowar> l = new List<orders.CechaTowar>();
            ADODB.Recordset rst = ZrobZapytanie(sql, conn);
            if (rst == null) return (T)Convert.ChangeType(l, typeof(T));

            OleDbDataAdapter da = new OleDbDataAdapter();
            DataTable dt = new DataTable();
            da.Fill(dt, rst);
            foreach (DataRow row in dt.Rows)
            {
                try
                {
                    orders.CechaTowar cha = new orders.CechaTowar();

                    cha.id = Convert.ToInt32(row["id"]);
                    cha.id_towaru = Convert.ToInt32(row["id_towaru"]);
                    cha.id_cechy = Convert.ToInt32(row["id_cechy"]);

                    l.Add(cha);
                }
                catch (Exception e)
                {
                    LogStart.WriteLogGT(login.nazwa_terminala, "Błąd wysłania cech: ", e.Message);
                }
            }
            rst.Close();

            return (T)Convert.ChangeType(l, typeof(T));
        }

        public T WyslijWielokody<T>(string sql, ADODB.Connection conn) where T : class
        {
            List<orders.Wielokod> l = new List<orders.Wielokod>();
            ADODB.Recordset rst = ZrobZapytanie(sql, conn);
            if (rst == null) return (T)Convert.ChangeType(l, typeof(T));

            OleDbDataAdapter da = new OleDbDataAdapter();
            DataTable dt = new DataTable();
            da.Fill(dt, rst);

            int i = 0;
            foreach (DataRow row in dt.Rows)
            {
                try
                {
                    orders.Wielokod wk = new orders.Wielokod();

                    wk.ean_dod = row["ean_dod"].ToString();

                    // The same default applies as for extra units: an empty value or one that does
                    // not convert gives a factor of 1.
                    if (row["przelicznik"] != null && row["przelicznik"].ToString() != "")
                    {
                        try
                        {
                            wk.przelicznik = Convert.ToDouble(row["przelicznik"]);
                        }
                        catch
                        {
                            wk.przelicznik = 1;
                        }
                    }
                    else
                    {
                        wk.przelicznik = 1;
                    }

                    wk.id_towaru = (int)row["id"];

                    wk.id = (int)row["kk_id"];

                    // jm_nazwa is optional: if the column is missing, jm stays unset and the code
                    // is still added.
                    try
                    {
                        wk.jm = row["jm_nazwa"].ToString();
                    }
                    catch
                    {
                    }

                    l.Add(wk);
                }
                catch (Exception e)
                {
                    LogStart.WriteLogGT(login.nazwa_terminala, "Bład wysłania wielokodu: " + row["ean_dod"].ToString(), e.Message);
                }

                if (i % 1000 == 0) Application.DoEvents();
                i++;
            }
            rst.Close();

            return (T)Convert.ChangeType(l, typeof(T));
        }

        /// <summary>
        /// Reads the columns ilosc, pid, pid_kompletu and pid_skladnika, the same aliases the set
        /// query in testy produces.
        /// </summary>
        public T SendComponents<T>(string sql, ADODB.Connection conn) where T : class
        {
            List<orders.Component> l = new List<orders.Component>();
            ADODB.Recordset rst = ZrobZapytanie(sql, conn);
            if (rst == null) return (T)Convert.ChangeType(l, typeof(T));

            OleDbDataAdapter da = new OleDbDataAdapter();
            DataTable dt = new DataTable();
            da.Fill(dt, rst);

            int i = 0;
            foreach (DataRow row in dt.Rows)
            {
                try
                {
                    orders.Component sk = new orders.Component();

                    sk.ilosc = Convert.ToDouble(row["ilosc"]);
                    sk.pid = Convert.ToInt32(row["pid"]);
                    sk.pid_kompletu = Convert.ToInt32(row["pid_kompletu"]);
                    sk.pid_skladnika = Convert.ToInt32(row["pid_skladnika"]);

                    l.Add(sk);
                }
                catch (Exception e)
                {
                    LogStart.WriteLogGT(login.nazwa_terminala, "Błąd wysłania skladnika: ", e.Message);
                }

                if (i % 1000 == 0) Application.DoEvents();
                i++;
            }
            rst.Close();

            return (T)Convert.ChangeType(l, typeof(T));
        }

        #region inne   

        /// <summary>
        /// Adds one extra code to the item and creates the list on first use. An empty code, or one
        /// already stored for the item, adds nothing, so a repeated code keeps the first row's
        /// factor.
        /// </summary>
        public void ZrobPodKody(string eanDod, object przelicznik, int idTowaru, int id, string eanJM, orders.Towar t)
        {
            if (eanDod != "")
            {
                if (t.kody_dodatkowe == null)
                {
                    t.kody_dodatkowe = new List<orders.Wielokod>();
                }
                else
                {
                    if (t.kody_dodatkowe.Where(q => q.ean_dod == eanDod).Count() > 0) return;
                }

                double p = 1;
                // A factor that does not convert, such as DBNull, stays 1.
                try { p = Convert.ToDouble(przelicznik); } catch { }

                t.kody_dodatkowe.Add(new orders.Wielokod(eanDod, p, idTowaru, id, eanJM));
            }
        }

        /// <summary>
        /// Follows the same pattern as ZrobPodKody, keyed by unit name: an empty name adds nothing,
        /// and a name already in jm_dodatkowe is skipped, so the first row's factor and id are
        /// kept.
        /// </summary>
        public void CreateAdditionalUnits(object przelicznik, string nazwa, int id, orders.Towar t)
        {
            if (nazwa != "")
            {
                if (t.jm_dodatkowe == null)
                {
                    t.jm_dodatkowe = new List<orders.JMDodatkowa>();
                }
                else
                {
                    if (t.jm_dodatkowe.Where(q => q.nazwa == nazwa).Count() > 0) return;
                }

                double p = 1;
                try { p = Convert.ToDouble(przelicznik); } catch { }

                t.jm_dodatkowe.Add(new orders.JMDodatkowa(p, nazwa, id));
            }
        }

        /// <summary>
        /// Skips a feature whose id is already in cechy; unlike the two helpers above, it has no
        /// check for an empty value.
        /// </summary>
        public void ZrobPodCechy(int id, int id_cechy, orders.Towar t)
        {
            if (t.cechy == null)
            {
                t.cechy = new List<orders.CechaTowar>();
            }
            else
            {
                if (t.cechy.Where(q => q.id == id).Count() > 0) return;
            }

            t.cechy.Add(new orders.CechaTowar() { id = id, id_cechy = id_cechy });
        }

        #endregion

        #region Metody map SQLowe        

        /// <summary>
        /// Opens a static recordset with optimistic locking for a text command. On failure it logs
        /// the message without a terminal name and returns null, which the export methods turn into
        /// an empty list; on success the caller closes the recordset.
        /// </summary>
        public ADODB.Recordset ZrobZapytanie(string sql, Connection conn)
        {
            ADODB.Recordset rst = new Recordset();
            try
            {
                rst.Open(sql, conn, CursorTypeEnum.adOpenStatic, LockTypeEnum.adLockOptimistic, (int)CommandTypeEnum.adCmdText);

                return rst;
            }
            catch (Exception e)
            {
                LogStart.WriteLogGT(null, "Błąd zapytania SQL", e.Message);
                return null;
            }
        }

        /// <summary>
        /// Same as the full overload, with no field replaced by 0 when it is empty.
        /// </summary>
        public List<T> DajSlownik<T>(string sql, Connection conn, string pola) where T : class
        {
            return DajSlownik<T>(sql, conn, pola, null);
        }

        /// <summary>
        /// Builds one T per row by passing the named fields, in the order given in pola, to a T
        /// constructor, so T needs a public constructor whose parameters match that order and the
        /// field types. Example: pola "id, nazwa" calls new T(idValue, nazwaValue). A failed query
        /// returns null, and a failed row is logged and skipped.
        /// </summary>
        public List<T> DajSlownik<T>(string sql, Connection conn, string pola, int[] ktoreInt) where T : class
        {
            ADODB.Recordset rst = new Recordset();
            List<T> list = new List<T>();
            try
            {
                rst.Open(sql, conn, CursorTypeEnum.adOpenStatic, LockTypeEnum.adLockOptimistic, (int)CommandTypeEnum.adCmdText);
            }
            catch
            {
                return null;
            }

            // The names are split on commas and trimmed, so "id, nazwa" and "id,nazwa" read the
            // same fields.
            string[] nazwyPol = pola.Split(',');
            int ile = nazwyPol.Length;

            int licznik = 0;
            while (!rst.EOF)
            {
                try
                {
                    object[] parametry = new object[ile];

                    for (int i = 0; i < ile; i++)
                    {
                        parametry[i] = rst.Fields[nazwyPol[i].Trim()].Value;

                        // An index listed in ktoreInt turns an empty value, such as DBNull, into 0
                        // so an int parameter can take it; e.g. ktoreInt {1} with a NULL second
                        // field passes 0.
                        if (ktoreInt != null)
                            if (parametry[i].ToString() == "")
                                if (ktoreInt.Where(p => p == i).Any())
                                    parametry[i] = 0;
                    }

                    // If no constructor matches the values, Activator throws and the row goes to
                    // the catch below.
                    T t = (T)Activator.CreateInstance(typeof(T), parametry);

                    list.Add(t);
                }
                catch (Exception e)
                {
                    LogStart.WriteLogGT(null, "Błąd przesyłania kontrahenta", e.Message);
                }

                // MoveNext sits outside the try, so a failing row is still passed over and not
                // read again forever.
                rst.MoveNext();

                if (licznik % 1000 == 0) Application.DoEvents();
                licznik++;
            }
            rst.Close();


            return list;
        }

        /// <summary>
        /// Appends a condition, opening the clause with WHERE or joining it with AND. Example:
        /// "SELECT * FROM t" with "a=1" gives "SELECT * FROM t WHERE a=1", and a second call with
        /// "b=2" adds " AND b=2". The check is a case-sensitive search for WHERE anywhere in the
        /// text.
        /// </summary>
        public static void SqlWhere(ref string sql, string where)
        {
            if (!sql.Contains("WHERE"))
            {
                sql += " WHERE ";
            }
            else
            {
                sql += " AND ";
            }

            sql += where;
        }

        #endregion
    }
}
