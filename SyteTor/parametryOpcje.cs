/*
 * Serves configuration data to a client. It refreshes the price lists and custom flags and fields
 * kept in the local database from whichever accounting system LogStart.jakiGM names. It hands back
 * options, schemas, version and installer as objects cast to a caller-chosen type, and it stores
 * uploaded log files. The GM passed to the constructor supplies the login's podmiot and the insert
 * connection used by the Subiekt queries, so the methods that use it need that object already
 * connected. Local tables are cleared for the podmiot before being refilled, so each refresh
 * replaces the stored data rather than merging with it.
 */
using ADODB;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using static SyteTor.orders;
using static SyteTor.threadServer;


namespace SyteTor
{
    public class parametryOpcje
    {
        /// <summary>
        /// The GM is kept for the price, flag and extra-field methods, which read its login and its
        /// connection.
        /// </summary>
        public parametryOpcje(GM gm)
        {
            this.gm = gm;
        }

        public void PobierzCeny()
        {
            sql.Ceny ceny = new sql.Ceny();
            ceny gm_Ceny = null;

            // The price provider is picked per accounting system; each returns rows with "pid" and
            // "string" columns, which are copied as price id and name.
            switch (LogStart.jakiGM)
            {
                case LogStart.JakiGM.Subiekt: gm_Ceny = new suCeny(); break;
                case LogStart.JakiGM.Optima: gm_Ceny = new opCeny(); break;
                case LogStart.JakiGM.Nexo: gm_Ceny = new nxCeny(); break;
            }

            // Passing true asks for the template variant of the list; for Subiekt this adds a
            // blank row with pid -1 and separate brutto and netto entries.
            DataTable dt = gm_Ceny.CenyGM(gm.insert, true);

            // A null table leaves the stored prices untouched; only a non-null result clears and
            // rewrites them.
            if (dt == null) return;

            // Existing prices for the podmiot are deleted first, so names removed in the
            // accounting system also disappear locally.
            ceny.Delete(gm.login.podmiot);

            foreach (DataRow dr in dt.Rows)
            {
                ceny.nazwa = dr["string"].ToString();
                ceny.podmiot = gm.login.podmiot;
                ceny.InsertOrUpdate((int)dr["pid"]);
            }

            // The second list holds prices that can be applied on a document, and it is stored
            // separately from the template list above.
            DataTable dt2 = gm_Ceny.WszystkieCenyNaDokument(gm.insert, gm.login.podmiot);

            if (dt2 != null)
            {
                sql.CenyDokumenty cenyDok = new sql.CenyDokumenty();
                cenyDok.Delete(gm.login.podmiot);

                foreach (DataRow dr in dt2.Rows)
                {
                    cenyDok.nazwa = dr["string"].ToString();
                    cenyDok.podmiot = gm.login.podmiot;
                    cenyDok.InsertOrUpdate((int)dr["pid"]);
                }
            }
            else
            {
                // When the provider returns null, the document list is still cleared and a single
                // entry with id 1 is written, with only podmiot set on the object.
                sql.CenyDokumenty cenyDok = new sql.CenyDokumenty();
                cenyDok.Delete(gm.login.podmiot);
                cenyDok.podmiot = gm.login.podmiot;
                cenyDok.InsertOrUpdate(1);
            }
        }

        /// <summary>
        /// Loads the option set identified by param.id into Options.Settings and copies it into a
        /// new Opcje. Convert.ChangeType passes through an object that is not IConvertible only
        /// when T is that object's own type.
        /// </summary>
        public T DajOpcje<T>(ParamOpcje param) where T : class
        {
            // Load must run first, because every assignment below reads the settings it fills.
            Options.Load(param.id);

            var mem = new Opcje();
            mem.dlugoscIndeksu = Options.Settings.dlugoscIndeksu;
            mem.dlugoscPrefiksu = Options.Settings.dlugoscPrefiksu;
            mem.dlugoscWagi = Options.Settings.dlugoscWagi;
            mem.dlugoscWagiUlamki = Options.Settings.dlugoscWagiUlamki;
            mem.startIndeksu = Options.Settings.startIndeksu;
            mem.startPrefiksu = Options.Settings.startPrefiksu;
            mem.startWagi = Options.Settings.startWagi;
            mem.startWagiUlamki = Options.Settings.startWagiUlamki;
            mem.wlaczKodyWazone = Options.Settings.wlaczKodyWazone;

            // The comma-separated prefix list is split as is, so "20,21" gives two prefixes and an
            // empty setting gives one empty prefix.
            string[] prefiksy = Options.Settings.listaPrefiksow.Split(',');

            foreach (string prefix in prefiksy)
            {
                mem.prefiksy.Add(prefix);
            }

            mem.dzwiek = Options.Settings.dzwiek;
            mem.wibracje = Options.Settings.wibracje;
            mem.znacznikKoncaEAN = Options.Settings.znacznikKoncaEAN;
            mem.koniecEAN = Options.Settings.koniecEAN;
            mem.poczatekEAN = Options.Settings.poczatekEAN;
            mem.typDruk = Options.Settings.typDruk;
            mem.typLacza = Options.Settings.typLacza;
            mem.rozdzielczosc = Options.Settings.rozdzielczosc;
            mem.wielkoscEtykiety = Options.Settings.wielkoscEtykiety;
            mem.ip = Options.Settings.ip;
            mem.mac = Options.Settings.mac;
            mem.domyslnaNazwa = Options.Settings.domyslnaNazwa;
            mem.kod_dostawcy = Options.Settings.kod_dostawcy;
            mem.motyw = Options.Settings.motyw;
            mem.portDruk = Options.Settings.portDruk;

            mem.sprawdzStany = Options.Settings.sprawdzStany;
            mem.szybkieSkanowanie = Options.Settings.szybkieSkanowanie;
            mem.scalajTowary = Options.Settings.scalajTowary;
            mem.blokujPowtorzeniaEAN = Options.Settings.blokujPowtorzeniaEAN;
            mem.domyslnaIlosc = Convert.ToDouble(Options.Settings.domyslnaIlosc);
            mem.kodyObce = Options.Settings.kodyObce;
            mem.kodJakoSymbol = Options.Settings.kodJakoSymbol;
            mem.szukajEAN = Options.Settings.szukajPoEan;
            mem.szukajSymbol = Options.Settings.szukajPoSymbol;
            mem.szukajPole1 = Options.Settings.szukajPoPole1;
            mem.szukajPole2 = Options.Settings.szukajPoPole2;
            mem.szukajPole3 = Options.Settings.szukajPoPole3;
            mem.szukajPole4 = Options.Settings.szukajPoPole4;

            return (T)Convert.ChangeType(mem, typeof(T));
        }

        /// <summary>
        /// Reads all rows of the local Schematy table. The ids are 1-based row positions, not
        /// database keys, so the first row gets id 1 and ids shift if earlier rows are removed.
        /// </summary>
        public T DajSchematy<T>() where T : class
        {
            List<Schemat> p = new List<Schemat>();
            var dt = new sql.Schematy().Fill();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                p.Add(new Schemat() { id = i + 1, nazwa = dt.Rows[i]["nazwa"].ToString() });
            }

            // The List<Schemat> goes through Convert.ChangeType, so T has to be List<Schemat>.
            return (T)Convert.ChangeType(p, typeof(T));
        }

        /// <summary>
        /// Reports the protocol version together with the version read from the name of the first
        /// garrenix*.apk file; with no such file the version stays unset.
        /// </summary>
        public T DajWersje<T>() where T : class
        {
            var wersja = new Wersja();
            wersja.verProtocol = DajWersjeProtokolu();

            // The ftp helper is used only to find the directory holding the package and to parse
            // the version from its file name.
            ftp ftp = new ftp("garrenix", "apk", null);
            string[] files = Directory.GetFiles(ftp.GetDir(), "garrenix*.apk");

            if (files.Length != 0)
            {
                wersja.wersja = ftp.GetVersionFromFile(Path.GetFileName(files[0]));
            }

            return (T)Convert.ChangeType(wersja, typeof(T));
        }

        /// <summary>
        /// Builds an Instalator from the first garrenix*.apk in the same directory DajWersje
        /// searches, holding its version and full bytes. Without a matching file, both fields stay
        /// unset.
        /// </summary>
        public T PobierzInstalator<T>() where T : class
        {
            var instal = new Instalator();

            ftp ftp = new ftp("garrenix", "apk", null);
            string[] files = Directory.GetFiles(ftp.GetDir(), "garrenix*.apk");

            if (files.Length != 0)
            {
                instal.ver = ftp.GetVersionFromFile(Path.GetFileName(files[0]));

                // The whole package is read into one byte array, which the returned object holds.
                using (FileStream fs = File.OpenRead(files[0]))
                {
                    byte[] buf = new byte[fs.Length];
                    fs.Read(buf, 0, (int)fs.Length);
                    instal.instalator = buf;
                    fs.Close();
                }
            }



            return (T)Convert.ChangeType(instal, typeof(T));
        }

        /// <summary>
        /// Writes the uploaded log bytes under log.nazwaPliku inside the log folder. Failures are
        /// reported through err rather than thrown.
        /// </summary>
        public void PobierzLog(Log log, Err err)
        {
            string sciezka = "";

            // Nexo keeps logs under the common application data folder. The other systems use a
            // relative LOG folder, resolved against the process's current directory.
            if (LogStart.jakiGM == LogStart.JakiGM.Nexo) sciezka = string.Format("{0}\\telnelix_soft\\garrenix\\LOG\\", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
            else sciezka = "LOG\\";

            try
            {
                string katalog = Path.GetFullPath(sciezka);
                string plik = Path.GetFullPath(sciezka + log.nazwaPliku);
                // Both paths are made absolute and compared. A name such as "..\x.txt" that
                // resolves outside the log folder is dropped silently, and err is left unchanged.
                if (!plik.StartsWith(katalog, StringComparison.OrdinalIgnoreCase)) return;
                // The folder is not created here, so if it is missing WriteAllBytes throws and the
                // catch reports code 4. An existing file of the same name is overwritten.
                File.WriteAllBytes(plik, log.log);
            }
            catch (Exception e)
            {
                err.err = 4;
                err.errMsg = e.Message;
            }
        }

        /// <summary>
        /// Returns the SQL password from the loaded settings, or an empty string if reading it
        /// throws.
        /// </summary>
        public string DajHaslo()
        {
            try
            {
                return Options.Settings.hasloSQL;
            }
            catch { return ""; }
        }

        /// <summary>
        /// Rebuilds the podmiot's lists of custom flags and custom fields from the accounting
        /// system, then seeds empty template comments from the first flags. A single
        /// FlagiPolaWlasne object is reused throughout: its fields are set before each Insert, and
        /// Fill reads back what has been stored.
        /// </summary>
        public void PobierzFlagiPolaWlasne(Login login)
        {
            ADODB.RecordsetClass rs = new ADODB.RecordsetClass();
            sql.FlagiPolaWlasne fpw = new sql.FlagiPolaWlasne();

            // Flags are deleted for every system up front; only the Subiekt and Nexo branches
            // below insert new ones before the template comments are seeded.
            fpw.Delete(login.podmiot, sql.FlagiPolaWlasne.Typ.FlagaWlasna);

            if (LogStart.jakiGM == LogStart.JakiGM.Subiekt)
            {
                try
                {
                    // Grouping by text and default comment merges flags that share both across
                    // groups, keeping the highest group id for each.
                    rs.Open(string.Format("SELECT flg_Text, flg_DomyslnyKomentarz, MAX(flg_IdGrupy) " +
                    "FROM fl__Flagi GROUP BY flg_Text, flg_DomyslnyKomentarz"), gm.insert.Polaczenie, CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockReadOnly, (int)CommandTypeEnum.adCmdText);


                    while (!rs.EOF)
                    {
                        fpw.nazwa = rs.Fields[0].Value.ToString();
                        fpw.podmiot = login.podmiot;
                        fpw.komentarz = rs.Fields[1].Value.ToString();
                        fpw.typ = (int)sql.FlagiPolaWlasne.Typ.FlagaWlasna;
                        fpw.idGrupy = Convert.ToInt32(rs.Fields[2].Value);
                        fpw.Insert();
                        rs.MoveNext();
                    }

                    rs.Close();
                }
                catch (Exception e)
                {
                    // The recordset is reused for the custom fields below, so it is closed here
                    // too; Close throws when the Open itself failed.
                    try { rs.Close(); } catch { }
                    LogStart.WriteLogGT("", "Błąd zakładania flag własnych: ", e.Message);
                }

            }

            if (LogStart.jakiGM == LogStart.JakiGM.Nexo)
            {
                Nexo n = new Nexo();
                DataTable dt = n.DajFlagiWlasne();

                foreach (DataRow dr in dt.Rows)
                {
                    // The stored list is re-read for each row, so names inserted earlier in this
                    // loop are matched too; a Nexo flag whose name already exists is skipped.
                    List<sql.FlagiPolaWlasne> fpw2 = fpw.Fill(sql.FlagiPolaWlasne.Typ.FlagaWlasna, login.podmiot);
                    if (fpw2.Where(q => q.nazwa == dr["Nazwa"].ToString()).Any()) continue;
                    fpw.nazwa = dr["Nazwa"].ToString();
                    fpw.podmiot = login.podmiot;
                    fpw.komentarz = "";
                    fpw.typ = (int)sql.FlagiPolaWlasne.Typ.FlagaWlasna;
                    fpw.Insert();
                }

            }

            // Templates are loaded first so that only comments still empty in the stored template
            // get filled.
            szablony.Load(login.podmiot);

            List<sql.FlagiPolaWlasne> flgi = fpw.Fill(sql.FlagiPolaWlasne.Typ.FlagaWlasna, login.podmiot);

            if (flgi.Count > 0)
            {
                // Only the first four flags, in the order Fill returns them, are used: flag i
                // supplies komentarz(i+1), so the third flag fills komentarz3.
                for (int i = 0; i < flgi.Count; ++i)
                {
                    switch (i)
                    {
                        case 0:
                            if (String.IsNullOrEmpty(szablony.TemplateValues.komentarz1))
                            {
                                szablony.TemplateValues.komentarz1 = flgi[i].komentarz;
                                // Save takes the field name from the anonymous object's property
                                // and the value from TemplateValues, which is why the field is
                                // assigned just before.
                                szablony.Save(new { komentarz1 = szablony.TemplateValues.komentarz1 }, login.podmiot);
                            }
                            break;

                        case 1:
                            if (String.IsNullOrEmpty(szablony.TemplateValues.komentarz2))
                            {
                                szablony.TemplateValues.komentarz2 = flgi[i].komentarz;
                                szablony.Save(new { komentarz2 = szablony.TemplateValues.komentarz2 }, login.podmiot);
                            }
                            break;

                        case 2:
                            if (String.IsNullOrEmpty(szablony.TemplateValues.komentarz3))
                            {
                                szablony.TemplateValues.komentarz3 = flgi[i].komentarz;
                                szablony.Save(new { komentarz3 = szablony.TemplateValues.komentarz3 }, login.podmiot);
                            }
                            break;

                        case 3:
                            if (String.IsNullOrEmpty(szablony.TemplateValues.komentarz4))
                            {
                                szablony.TemplateValues.komentarz4 = flgi[i].komentarz;
                                szablony.Save(new { komentarz4 = szablony.TemplateValues.komentarz4 }, login.podmiot);
                            }
                            break;
                    }
                }
            }


            if (LogStart.jakiGM == LogStart.JakiGM.Subiekt)
            {
                try
                {
                    // The custom fields are cleared inside the try, so a failed delete leaves the
                    // old list and skips the query.
                    fpw.Delete(login.podmiot, sql.FlagiPolaWlasne.Typ.PoleWlasne);

                    // DISTINCT applies to the name-and-type pair, so a name used with two types
                    // yields two entries.
                    rs.Open(string.Format("SELECT DISTINCT(pwp_Nazwa), pwp_typ FROM pw_Pole"), gm.insert.Polaczenie, CursorTypeEnum.adOpenStatic, ADODB.LockTypeEnum.adLockReadOnly, (int)CommandTypeEnum.adCmdText);

                    while (!rs.EOF)
                    {
                        fpw.nazwa = rs.Fields[0].Value.ToString();
                        fpw.podmiot = login.podmiot;
                        fpw.typ = (int)sql.FlagiPolaWlasne.Typ.PoleWlasne;
                        // For custom fields, idGrupy holds the variable type produced by
                        // subiekt.KonwertujTypy rather than a group id.
                        fpw.idGrupy = (int)subiekt.KonwertujTypy((int)rs.Fields[1].Value);
                        fpw.Insert();
                        rs.MoveNext();
                    }

                    rs.Close();
                }
                catch (Exception e)
                {
                    try { rs.Close(); } catch { }
                    LogStart.WriteLogGT("", "Błąd zakładania pól własnych: ", e.Message);
                }


            }

            if (LogStart.jakiGM == LogStart.JakiGM.Nexo)
            {
                try
                {
                    fpw.Delete(login.podmiot, sql.FlagiPolaWlasne.Typ.PoleWlasne);
                    // The query admits only TypeId values 1, 3, 4, 5 and 7, and each of these has
                    // a case in the switch below.
                    string zapytanie = string.Format("SELECT * FROM [ModelDanychContainer].[ExtensionProperties] WHERE EntityId IN {0} AND ", "(-4, -5, -7, -8, -11, -12, -15, -16)") +
                        string.Format("TypeId IN {0}", "(1,3,4,5,7)");
                    DataTable dt = new Nexo().SelectSQL(zapytanie);

                    foreach (DataRow dr in dt.Rows)
                    {
                        fpw.nazwa = dr["Name"].ToString();
                        fpw.podmiot = login.podmiot;
                        // komentarz holds the header document type that
                        // Nexo.DajTypPolaWlasnegoDoNaglowkaDok returns for the EntityId.
                        fpw.komentarz = Nexo.DajTypPolaWlasnegoDoNaglowkaDok((int)dr["EntityId"]);
                        fpw.typ = (int)sql.FlagiPolaWlasne.Typ.PoleWlasne;
                        orders.TypyZmiennych tzm = orders.TypyZmiennych.tekst;

                        string oznDod = "S";
                        // Each TypeId sets the stored variable type and a one-letter marker; 7 and
                        // 3 both store text but get different letters.
                        switch ((int)dr["TypeId"])
                        {
                            case 1:
                                tzm = orders.TypyZmiennych.num0;
                                oznDod = "I";
                                break;
                            case 7:
                                tzm = orders.TypyZmiennych.tekst;
                                oznDod = "L";
                                break;
                            case 3:
                                tzm = orders.TypyZmiennych.tekst;
                                oznDod = "S";
                                break;
                            case 4:
                                tzm = orders.TypyZmiennych.num2;
                                oznDod = "D";
                                break;
                            case 5:
                                tzm = orders.TypyZmiennych.data;
                                oznDod = "T";
                                break;
                        }
                        fpw.idGrupy = (int)tzm;
                        // The marker and placeholder index are appended to the name, e.g. TypeId 4
                        // with PlaceholderIndex 2 turns "Rabat" into "Rabat (D2)".
                        fpw.nazwa += string.Format(" ({0}{1})", oznDod, dr["PlaceholderIndex"]);
                        fpw.Insert();
                    }

                }
                catch (Exception e) { LogStart.WriteLogGT("", "Błąd zakładania pól własnych: ", e.Message); }
            }


            // For Optima, opDokument fills the custom fields itself and receives the shared fpw
            // object to do so.
            if (LogStart.jakiGM == LogStart.JakiGM.Optima)
            {
                var dok = new opDokument(login);
                dok.PolaWlasneNaglowkaDok(login.podmiot, fpw);
            }
        }

        /// <summary>
        /// Forwards to the GM held since construction.
        /// </summary>
        public void PobierzPolaDodatkowe()
        {
            gm.PobierzPolaDodatkowe();
        }

        private GM gm;
        DateTime dt1 = DateTime.Now;

    }
}
