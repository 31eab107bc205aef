using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SyteTor;
using Xunit;

namespace Tests
{
    static class KonfigDb
    {
        /// <summary>
        /// Otwiera konfig.db programu tak jak start.Start; nowa baza (bez verDB) ma wersję 0.
        /// </summary>
        public static void Otworz()
        {
            new DB().OpenDB();
            // verDB is reset before Load, so a new database without a verDB row is read as version
            // 0.
            Options.Settings.verDB = 0;
            Options.Load();
            DB.db.Convert();
        }
    }

    /// <summary>
    /// Serwer (bez kiosku) uruchomiony raz przez klasę start programu, na wolnym porcie zapisanym w tabeli konfig.
    /// Pierwszy takt zegara serwera (10 s po starcie) sprawdza aktualizacje, więc testy muszą być krótkie.
    /// </summary>
    public class SerwerNaPorcie : IDisposable
    {
        public readonly int port;
        readonly int dawnyPort, dawnyKiosk;
        readonly start serwer = new start();

        public SerwerNaPorcie()
        {
            KonfigDb.Otworz();
            (dawnyPort, dawnyKiosk) = (Options.Settings.port, Options.Settings.infokioskPort);
            // Port 0 makes the system pick a free port. The listener is stopped again so the
            // server can bind the port itself.
            var wolny = new TcpListener(IPAddress.Loopback, 0);
            wolny.Start();
            port = ((IPEndPoint)wolny.LocalEndpoint).Port;
            wolny.Stop();
            Zapisz(port, 0);
            // Saved to konfig but zeroed in memory, so the server's start has to read the port
            // from the table.
            Options.Settings.port = 0;

            // Logi serwera (garrenix_serwer.txt, LOG) trafiają do bieżącego katalogu.
            string katalog = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "garrenix-testy")).FullName;
            LogStart.jakiGM = LogStart.JakiGM.Subiekt;
            // stop is a static flag. It is cleared here before the server thread starts.
            rootServer.stop = false;
            // A background thread, so a server left running does not keep the test process alive.
            new Thread(serwer.Start) { IsBackground = true }.Start();
            // Polls at most 50 times, 100 ms apart, which is about 5 s, until ServerAlive is
            // answered. Wyslij gives null while the connection is refused.
            for (int i = 0; i < 50 && Wyslij(new orders.Login { order = "ServerAlive" }) == null; i++)
                Thread.Sleep(100);
            Environment.CurrentDirectory = katalog;
        }

        public SyteTor.socket Polacz()
        {
            return new SyteTor.socket(new TcpClient("127.0.0.1", port));
        }

        /// <summary>
        /// Returns null only on SocketException. Any other failure is thrown to the test.
        /// </summary>
        public threadServer.Err Wyslij(orders.Login login)
        {
            try
            {
                SyteTor.socket sc = Polacz();
                sc.Send(login);
                threadServer.Err err = sc.Receive<threadServer.Err>();
                sc.Close();
                return err;
            }
            catch (SocketException)
            {
                return null;
            }
        }

        public void Dispose()
        {
            // Stops the server and writes back the port and kiosk port it found, since the test
            // saved over both.
            serwer.Stop();
            Zapisz(dawnyPort, dawnyKiosk);
        }

        static void Zapisz(int port, int kiosk)
        {
            (Options.Settings.port, Options.Settings.infokioskPort) = (port, kiosk);
            Options.Save(new { Options.Settings.port });
            Options.Save(new { Options.Settings.infokioskPort });
        }
    }

    public class ServerTests : IClassFixture<SerwerNaPorcie>
    {
        readonly SerwerNaPorcie s;

        public ServerTests(SerwerNaPorcie s)
        {
            this.s = s;
        }

        [Fact]
        public void ServerAlive_NaPorcieZKonfigu_Odpowiada()
        {
            Assert.Equal(s.port, Options.Settings.port);
            threadServer.Err err = s.Wyslij(new orders.Login { order = "ServerAlive" });
            Assert.NotNull(err);
            Assert.Equal(0, err.err);
        }

        [Theory]
        [InlineData(1, 18)]
        [InlineData(-1, 19)]
        public void Logowanie_InnaWersjaProtokolu_Blad(int roznica, int blad)
        {
            // A protocol one version newer gives error 18, and one version older gives 19.
            threadServer.Err err = s.Wyslij(new orders.Login { order = "WyslijTowary", device_id = "TEST-PROT", ver_protocol = orders.DajWersjeProtokolu() + roznica });
            Assert.Equal(blad, err.err);
        }

        /// <summary>No login comes before it: no gateway has an ERP session whose NIP it could read.
        /// Optima's apk carries one more part in its name (ftp.GetVersionFromFile).</summary>
        [Theory]
        [InlineData(LogStart.JakiGM.Subiekt, "garrenix_v9.8.7.apk")]
        [InlineData(LogStart.JakiGM.Optima, "garrenix_optima_v9.8.7.apk")]
        public void WyslijInstalator_WysylaPlikApk(LogStart.JakiGM gm, string nazwa)
        {
            LogStart.jakiGM = gm;
            ftp f = new ftp("garrenix", "apk", null);
            // The apk goes where ftp looks for it. Its version is read from the file name, and the
            // payload is 5000 bytes of 0..255 repeating.
            string plik = Path.Combine(Directory.CreateDirectory(f.GetDir()).FullName, nazwa);
            byte[] dane = Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray();
            File.WriteAllBytes(plik, dane);
            try
            {
                SyteTor.socket sc = s.Polacz();
                sc.Send(new orders.Login { order = "WyslijInstalator", device_id = "TEST-INST" });
                Assert.Equal(0, sc.Receive<threadServer.Err>().err);
                orders.Instalator instalator = sc.Receive<orders.Instalator>();
                sc.Close();
                Assert.Equal("9.8.7", instalator.ver);
                Assert.Equal(dane, instalator.instalator);
            }
            finally
            {
                File.Delete(plik);
                // jakiGM is static, so the next test gets Subiekt again.
                LogStart.jakiGM = LogStart.JakiGM.Subiekt;
            }
        }

        [Fact]
        public void Logowanie_BezERP_BladBramkiIRozlaczenie()
        {
            SyteTor.socket sc = s.Polacz();
            sc.Send(new orders.Login { order = "LogujTylko", podmiot = "Firma", uzytkownik = "Jan", device_id = "TEST-LOG", nazwa_terminala = "T1", ver_protocol = orders.DajWersjeProtokolu() });
            threadServer.Err err = sc.Receive<threadServer.Err>();
            Assert.Equal(1, err.err);
            Assert.Contains("not installed", err.errMsg);
            // After the gateway error the server drops the connection, so the next read gives
            // null.
            Assert.Null(sc.Receive<threadServer.Err>());
        }

        [Fact]
        public void PierwszyKomunikatBezRozkazu_RozkazyBezLogowaniaOdrzucone()
        {
            SyteTor.socket sc = s.Polacz();
            sc.Send(new orders.Login { device_id = "TEST-BEZ" });
            sc.Send(new orders.Login { order = "WyslijWersje", device_id = "TEST-BEZ", ver_protocol = orders.DajWersjeProtokolu() });
            // A first message without an order makes the server close the connection, so the later
            // order is never answered.
            Assert.Null(sc.Receive<threadServer.Err>());
        }
    }

    public class ServerRulesTests
    {
        [Theory]
        [InlineData("")]
        [InlineData("KLUCZ-TESTOWY")]
        public void Licencja_BezTokenaLubTestowaBezDni_Odmowa(string ak)
        {
            KonfigDb.Otworz();
            const string nip = "1234567890", device = "TESTLICENCJA";
            // A starter with zero days, so a test key gets no grace period.
            new sql.Startery { ilosc_dni = 0 }.InsertOrUpdate(nip);
            new sql.Terminale { device_id = device, nip = nip, nazwa = "T", ver = "1", token = "", ak = ak, licencja = "" }.InsertOrUpdateAll(0);
            sql.Terminale t = new sql.Terminale();
            try
            {
                // An empty key and the test key both come out as no licence.
                Assert.Equal(sql.Terminale.JakaLicencja.Brak, t.Licencja(device, nip));
            }
            finally
            {
                // The row's pid is only known by looking it up again by device and NIP.
                t.Fill(device, nip);
                t.Delete(t.pid);
            }
        }

        [Fact]
        public void Convert_NowaBaza_Wersja10ZeWszystkimiTabelami()
        {
            const string plik = "konfig_test.db";
            // A separate file, so deleting it leaves the program's konfig.db alone.
            string sciezka = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\elzab_soft\GARRENIX\" + plik;
            File.Delete(sciezka);
            try
            {
                new DB().OpenDBNieUzywac(plik);
                Options.Settings.verDB = 0;
                // Convert runs from version 0 through to 10 on an empty database.
                DB.db.Convert();
                var tabele = DB.db.GetDTFromDB("SELECT name FROM sqlite_master WHERE type = 'table'").Rows.Cast<DataRow>().Select(r => r["name"].ToString());
                Assert.Subset(tabele.ToHashSet(), new[] { "konfig", "szablony", "terminale", "startery", "info", "schematy", "ceny", "ceny_dokumenty", "loginy",
                    "flagi_pola_wlasne", "zuzycie_zamowienia", "wlasne_wydruki", "atrybuty_towaru", "uprawnienia", "hresult", "kiosk" }.ToHashSet());
                // The komentarz and id_grupy columns must exist after a full upgrade.
                Assert.NotNull(DB.db.GetDTFromDB("SELECT komentarz, id_grupy FROM flagi_pola_wlasne"));
                Assert.Equal("10", DB.db.GetValueSQL("SELECT wartosc FROM konfig WHERE nazwa = 'verDB'"));
            }
            finally
            {
                DB.db.CloseConnectionDB();
                File.Delete(sciezka);
                // DB.db is static; the program's konfig.db is reopened for the tests that follow.
                KonfigDb.Otworz();
            }
        }

        [Fact]
        public void Options_SaveLoad_ZachowujeWartosc()
        {
            KonfigDb.Otworz();
            string dawna = Options.Settings.domyslnaNazwa;
            string nowa = "Test " + Guid.NewGuid();
            Options.Settings.domyslnaNazwa = nowa;
            Options.Save(new { Options.Settings.domyslnaNazwa });
            Options.Settings.domyslnaNazwa = "";
            Options.Load();
            Assert.Equal(nowa, Options.Settings.domyslnaNazwa);
            Options.Settings.domyslnaNazwa = dawna;
            // The old name is saved back, since Save changes the shared konfig.db.
            Options.Save(new { Options.Settings.domyslnaNazwa });
        }

        [Theory]
        [InlineData("1.9.0", "1.10.0", true)]
        [InlineData("1.10.0", "1.9.0", false)]
        public void Ftp_CompareStr_PorownujeNumerami(string p1, string p2, bool drugaNowsza)
        {
            // Parts are compared as numbers, so 10 is newer than 9 although "1.10.0" sorts before
            // "1.9.0" as text.
            Assert.Equal(drugaNowsza, new ftp("garrenix", "apk", null).CompareStr(p1, p2));
        }

        [Theory]
        [InlineData("A1B23", "A1B24")]
        [InlineData("NR99999999999", "NR100000000000")]
        public void AlfanumericInc_ZwiekszaLiczbeNaKoncu(string v, string nastepna)
        {
            Assert.Equal(nastepna, new GM().AlfanumericInc(v));
        }

        [Fact]
        public void OpenDB_BrakFolderu_False()
        {
            try
            {
                // A missing folder gives false rather than an exception.
                Assert.False(new DB().OpenDBNieUzywac(@"brak_folderu\konfig.db"));
            }
            finally
            {
                KonfigDb.Otworz();
            }
        }

        [Fact]
        public void UpdateGrid_WierszeSiatkiTylkoTejSiatki()
        {
            KonfigDb.Otworz();
            string nazwa = "dgTest" + Guid.NewGuid().ToString("N");
            var dg = new System.Windows.Forms.DataGridView { Name = nazwa };
            dg.Columns.Add("id", "id");
            dg.Columns.Add("cena", "cena");
            dg.Rows.Add("1", null);
            try
            {
                // Three rows: id 2, id 1, and id 1 of a grid whose name only starts with this one.
                // Only "A" may reach the grid's single row.
                foreach (var (klucz, wartosc) in new[] { (nazwa + ":id:2", "cena:B;"), (nazwa + ":id:1", "cena:A;"), (nazwa + "X:id:1", "cena:C;") })
                    DB.db.SQLCmdParams("INSERT INTO konfig (nazwa, wartosc, nr_szablonu) VALUES(@n, @w, 1)",
                        new System.Data.SQLite.SQLiteParameter("@n", klucz), new System.Data.SQLite.SQLiteParameter("@w", wartosc));
                Options.UpdateGrid(dg, "id", new System.Collections.Generic.List<Options.PodParametry> { new Options.PodParametry { numerCol = 1, nazwaPar = "cena" } });
                Assert.Equal("A", dg.Rows[0].Cells[1].Value);
            }
            finally
            {
                // The prefix match also removes the row of the longer "X" name.
                DB.db.SQLCmdParams("DELETE FROM konfig WHERE nazwa LIKE @n || '%'", new System.Data.SQLite.SQLiteParameter("@n", nazwa));
            }
        }
    }
}
