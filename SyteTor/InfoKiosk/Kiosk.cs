/*
 * Serves the kiosk web app and its settings from one table reached through sql.Kiosk, whose rows
 * pair a text key (sciezka) with bytes (wartosc). The key's form decides the row's role. Files sit
 * under 'kiosk\\...', kiosk names under 'sn;', and configurations under 'sn;podmiot' holding an
 * int schema id. Any other key is a schema with UTF-8 text. InitKiosk imports a local Kiosk folder
 * into the table, the Czytaj methods answer GET paths with JSON, and the Zapisz methods store JSON
 * posts. Most methods go through the shared kiosk field, so each must set the fields it needs
 * first.
 */
using SyteTor.InfoKiosk;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SyteTor.InfoKiosk
{
    public class Kiosk : infoKiosk
    {
        const string Dir = "Kiosk";
        /// <summary>
        /// Shared row object whose id, sciezka and wartosc are overwritten by each save or read, so
        /// values left by one call remain visible to the next.
        /// </summary>
        private sql.Kiosk kiosk = new sql.Kiosk();

        public class Schemat
        {
            public int id;
            public string nazwa;
            public string wartosc;
        }
        /// <summary>
        /// Ties a kiosk serial and an entity name to a schema id. ZapiszKonfig stores it under key
        /// 'sn;podmiot' with the id as four bytes.
        /// </summary>
        public class Konfig
        {
            public int idSchemat;
            public string podmiot;
            public string snKiosk;
        }
        public class InfoKiosk
        {
            public string sn;
            public string nazwa;
        }
        public class PodmiotSchemat
        {
            public string podmiot;
            public int idSchematu;
        }
        /// <summary>
        /// Reply sent to a kiosk: the schema text to display plus every entity that has a
        /// configuration on that kiosk.
        /// </summary>
        public class PodmiotySchemat
        {
            public string schemat;
            public List<PodmiotSchemat> podmiotySchemat = new List<PodmiotSchemat>();
        }
        public class Podmioty
        {
            public List<string> podmioty = new List<string>();
        }
        public class LoginRequest
        {
            public string nazwaKiosku;
            public string snKiosku;
            public string podmiot;
        }

        public class Err
        {
            public string errMsg;
        }

        /// <summary>
        /// Runs only when a Kiosk folder exists in the current directory. Its files are copied into
        /// the table and deleted, then the emptied folder is removed, so a later start skips the
        /// import.
        /// </summary>
        public void InitKiosk()
        {
            if (!Directory.Exists(Dir)) return;

            Listuj(Dir);
            Directory.Delete(Dir);
        }

        private void ZapiszPliki(string[] files)
        {
            foreach(string file in files)
            {
                // Keys are lowercase with backslash separators, the same form DajPlik builds. For
                // example, 'Kiosk/css/a.css' becomes 'kiosk\\css\\a.css'.
                string plik = file.ToLower().Replace(Path.DirectorySeparatorChar, '\\');
                kiosk.Delete(plik);
                kiosk.sciezka = plik;
                kiosk.wartosc = File.ReadAllBytes(file);
                kiosk.Insert();
                File.Delete(file);
            }
        }

        /// <summary>
        /// Depth-first: a folder's files are stored before its subfolders are visited, and each
        /// subfolder is deleted only after its own contents have been removed.
        /// </summary>
        private void Listuj(string initDir)
        {
            ZapiszPliki(Directory.GetFiles(initDir));
            string[] dirs = Directory.GetDirectories(initDir);
            foreach (string dir in dirs)
            {
                Listuj(dir);
                Directory.Delete(dir);
            }
        }

        /// <summary>
        /// Turns a URL path into a stored key by prefixing 'kiosk' to its segments:
        /// 'kiosk/css/a.css' becomes 'kiosk\\kiosk\\css\\a.css'. A trailing slash leaves an empty
        /// last segment, and for the two app roots this is completed with index.html. Returns null
        /// when Fill finds nothing.
        /// </summary>
        public byte[] DajPlik(string get)
        {
            string scieżka = "kiosk";
            string[] s = get.Split('/');
            foreach (string ds in s)
            {
                scieżka += "\\" + ds.ToLower();
            }
            if (scieżka == "kiosk\\kiosk\\") scieżka += "index.html";
            if (scieżka == "kiosk\\konfig\\") scieżka += "index.html";

            sql.Kiosk plik = new sql.Kiosk().Fill(scieżka);
            if (plik == null) return null;
            return plik.wartosc;
        }

        /// <summary>
        /// An id of zero inserts a new schema row. Any other id updates that row with the posted
        /// name and text.
        /// </summary>
        public void ZapiszSchemat(string post)
        {
            Schemat schemat = new json2().Deserialize<Schemat>(post);
            kiosk.id = schemat.id;
            kiosk.sciezka = schemat.nazwa;
            kiosk.wartosc = System.Text.Encoding.UTF8.GetBytes(schemat.wartosc);
            if (schemat.id == 0)
            {
                kiosk.Insert();
            }
            else
            {
                kiosk.Update();
            }
        }

        public void ZapiszKonfig(string post)
        {
            Konfig konfig = new json2().Deserialize<Konfig>(post);
            // The schema id is stored as BitConverter bytes, which DajKonfigi reads back with
            // BitConverter.ToInt32.
            kiosk.sciezka = string.Format("{0};{1}", konfig.snKiosk, konfig.podmiot);
            kiosk.wartosc = BitConverter.GetBytes(konfig.idSchemat);
            kiosk.InsertOrUpdate();
        }

        public void ZapiszKiosk(string post)
        {
            InfoKiosk info = new json2().Deserialize<InfoKiosk>(post);
            // Name rows have an empty entity part after the semicolon. CzytajKioski finds them
            // with '%;', and CzytajSchematy skips them.
            kiosk.sciezka = string.Format("{0};", info.sn);
            kiosk.wartosc = System.Text.Encoding.UTF8.GetBytes(info.nazwa);
            kiosk.InsertOrUpdate();
        }

        /// <summary>
        /// Expects a path such as 'x/sn', with the serial as the second segment. An unknown serial
        /// gives '{}'. If decoding throws, for instance on a null value, the name becomes empty.
        /// </summary>
        public string CzytajKiosk(string get)
        {
            string sn = get.Split('/')[1];
            kiosk.sciezka = string.Format("{0};", sn);
            sql.Kiosk info = kiosk.Fill();
            if (info == null) return "{}";
            InfoKiosk i = new InfoKiosk();
            try
            {
                i.nazwa = System.Text.Encoding.UTF8.GetString(info.wartosc);
            }
            catch
            {
                i.nazwa = "";
            }
            i.sn = sn;
            return new json2().Serialize(i);
        }

        public string CzytajKioski()
        {
            // '%;' matches keys ending in a semicolon, the form ZapiszKiosk uses for kiosk names.
            List<sql.Kiosk> tKiosk = kiosk.Fills("%;");
            List<InfoKiosk> tInfoKiosk = new List<InfoKiosk>();
            foreach (var kiosk in tKiosk)
            {
                InfoKiosk i = new InfoKiosk();
                try
                {
                    i.nazwa = System.Text.Encoding.UTF8.GetString(kiosk.wartosc);
                }
                catch
                {
                    i.nazwa = "";
                }
                // Drops the trailing semicolon, so 'AB12;' gives serial 'AB12'.
                i.sn = kiosk.sciezka.Substring(0, kiosk.sciezka.Length - 1);
                tInfoKiosk.Add(i);
            }
            return new json2().Serialize(tInfoKiosk);
        }

        public string CzytajPodmioty()
        {
            List<orders.Podmiot> podmioty = Backend.CzytajPodmioty<List<orders.Podmiot>>();
            Podmioty p = new Podmioty();
            foreach (var podmiot in podmioty)
            {
                p.podmioty.Add(podmiot.nazwa);
            }
            return new json2().Serialize(p);
        }

        public string CzytajKonfigi(string get)
        {
            // The key pattern becomes 'sn;_%'. Read as a LIKE pattern, this needs at least one
            // character after the semicolon, which leaves out the kiosk's own name row.
            return new json2().Serialize(DajKonfigi(get.Split('/')[1], "_%"));
        }

        /// <summary>
        /// A schema is any row that is neither a stored file, nor a kiosk name, nor a
        /// configuration. A key that splits on ';' into exactly two parts with non-empty text
        /// before the semicolon is skipped. So 'a;b' is hidden, while ';x' and 'a;b;c' are listed.
        /// </summary>
        public string CzytajSchematy()
        {
            List<Schemat> schematy = new List<Schemat>();
            List<sql.Kiosk> kiosk = this.kiosk.Fills("%");
            foreach (var r in kiosk)
            {
                if (r.sciezka.Contains("kiosk\\kiosk\\")) continue;
                if (r.sciezka.Contains("kiosk\\konfig\\")) continue;
                string[] k = r.sciezka.Split(';');
                if ((k.Length == 2) && (k[0].Length > 0)) continue;
                schematy.Add(new Schemat { id = r.id, nazwa = r.sciezka });
            }
            return new json2().Serialize(schematy);
        }

        public string CzytajSchemat(string get)
        {
            // Path such as 'x/5' reads schema 5. Empty or undecodable text is answered with '{}'.
            int id = Convert.ToInt32(get.Split('/')[1]);
            Schemat schemat = DajSchemat(id);
            if (schemat.wartosc == "") return "{}";
            return new json2().Serialize(schemat);
        }

        /// <summary>
        /// For each entity in list order, the first configuration this kiosk has for it is listed.
        /// The schema shown is that of the first listed configuration with a non-zero id. If no
        /// such id exists, the row keyed 'Schemat Domyślny' is used. If that row is also missing,
        /// schema stays null.
        /// </summary>
        public string CzytajPodmiotySchemat(string get)
        {
            string snKiosku = get.Split('/')[1];
            PodmiotySchemat pk = new PodmiotySchemat();
            List<orders.Podmiot> podmioty;
            // Calls the KioskBackend version on this object rather than the selected Backend,
            // unlike CzytajPodmioty above.
            podmioty = this.CzytajPodmioty<List<orders.Podmiot>>();
            int pIdSchematu = 0;
            for (int i = 0; i < podmioty.Count; i++)
            {
                Konfig k = DajKonfigi(snKiosku, podmioty[i].nazwa).FirstOrDefault();
                if (k != null)
                {
                    pk.podmiotySchemat.Add(new PodmiotSchemat { podmiot = podmioty[i].nazwa, idSchematu = k.idSchemat });
                    if (pIdSchematu == 0) pIdSchematu = k.idSchemat;
                }
            }
            if (pIdSchematu > 0)
            {
                Schemat s = DajSchemat(pIdSchematu);
                pk.schemat = s.wartosc;
            }
            else  // jezeli nie ma konfiguracji kiosku to odczytujemy schemat domyslny
            {
                System.Data.DataTable sSchemat = kiosk.DajZeSQL("SELECT * FROM kiosk WHERE sciezka='Schemat Domyślny'");
                if (sSchemat.Rows.Count > 0) pk.schemat = System.Text.Encoding.UTF8.GetString((byte[])sSchemat.Rows[0]["wartosc"]);
            }
            return new json2().Serialize(pk);
        }

        /// <summary>
        /// The entity's NIP must come back as exactly ten digits. Otherwise the returned text,
        /// which is the backend's error message, is sent back as errMsg. On success the terminal is
        /// registered, the entity's prices are saved, the kiosk name is stored under its serial,
        /// and an Err with no message is returned.
        /// </summary>
        public string Logowanie(string post)
        {
            LoginRequest logowanie;
            logowanie = new json2().Deserialize<LoginRequest>(post);

            string NIP = Backend.DajNIP(logowanie.podmiot);
            if (!Regex.IsMatch(NIP, "^[0-9]{10}$"))
            {
                return new json2().Serialize(new Err() { errMsg = NIP });
            }

            new threadServer().AppendToTerminals(new orders.Login() { nazwa_terminala = logowanie.nazwaKiosku, podmiot = logowanie.podmiot,
                device_id = logowanie.snKiosku, nip = NIP, ver = "1.00" });
            Backend.ZapiszCenyDoDB(logowanie.podmiot);
            this.ZapiszKiosk(new json2().Serialize(new InfoKiosk() { nazwa = logowanie.nazwaKiosku, sn = logowanie.snKiosku }));

            return new json2().Serialize(new Err());
        }

        /// <summary>
        /// Reads the shared kiosk object after FillByID. Text that cannot be decoded, such as a
        /// null value, becomes empty, which CzytajSchemat answers with '{}'.
        /// </summary>
        private Schemat DajSchemat(int id)
        {
            Schemat s = new Schemat();
            kiosk.id = id;
            kiosk.FillByID();
            s.id = kiosk.id;
            s.nazwa = kiosk.sciezka;
            try
            {
                s.wartosc = System.Text.Encoding.UTF8.GetString(kiosk.wartosc);
            }
            catch
            {
                s.wartosc = "";
            }
            return s;
        }

        /// <summary>
        /// Each matching row's first four value bytes give the schema id written by ZapiszKonfig.
        /// The key halves around ';' give the serial and the entity.
        /// </summary>
        private List<Konfig> DajKonfigi(string snKiosk, string podmiot)
        {
            List<Konfig> konfigi = new List<Konfig>();
            List<sql.Kiosk> kiosk = this.kiosk.Fills(string.Format("{0};{1}", snKiosk, podmiot));
            foreach (var r in kiosk)
            {
                konfigi.Add(new Konfig()
                {
                    idSchemat = BitConverter.ToInt32(r.wartosc, 0),
                    snKiosk = r.sciezka.Split(';')[0],
                    podmiot = r.sciezka.Split(';')[1],
                });
            }
            return konfigi;
        }

    }
}
