using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using SyteTor;
using Xunit;

namespace Tests
{
    /// <summary>srvGARRENIX started with infokioskPort set (port 0, the ERP's SQL Server on this machine, not running), with a Kiosk folder in its working folder.</summary>
    public class KioskFixture : IDisposable
    {
        /// <summary>
        /// A fresh folder for each fixture; it is the server's working folder, so its Kiosk folder
        /// is the one the server takes in.
        /// </summary>
        public readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        public readonly string Id = Guid.NewGuid().ToString("N");
        public int Port;
        readonly int portBefore, kioskBefore;
        readonly string serwerBefore;
        readonly Process srv;

        public KioskFixture()
        {
            KonfigDb.Otworz();
            (portBefore, kioskBefore, serwerBefore) = (Options.Settings.port, Options.Settings.infokioskPort, Options.Settings.serwerSQL);
            // Port 0 makes the OS pick a free port; the listener is stopped at once so the server
            // can bind it.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            Zapisz(0, Port, "localhost");
            Directory.CreateDirectory(Dir + "/Kiosk/kiosk");
            File.WriteAllText(Dir + "/Kiosk/kiosk/index.html", "<p>" + Id + "</p>");
            // Bytes 80, 78, 71 are ASCII "PNG", which FilesOfKioskFolderAreMovedToDbAndServed
            // expects the answer to end with.
            File.WriteAllBytes(Dir + "/Kiosk/kiosk/logo.png", new byte[] { 137, 80, 78, 71 });
            Directory.CreateDirectory(Dir + "/Kiosk/konfig");
            File.WriteAllText(Dir + "/Kiosk/konfig/app.js", "var id='" + Id + "';");
            // Standard input is redirected so that Dispose can write the line it sends before
            // waiting for exit.
            srv = Process.Start(new ProcessStartInfo("mono", typeof(start).Assembly.Location) { WorkingDirectory = Dir, UseShellExecute = false, RedirectStandardInput = true });
            // Up to 100 tries 200 ms apart, about 20 s; if the port never opens, the constructor
            // still returns and the tests fail on connect.
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", Port).Close(); break; }
                catch (SocketException) { System.Threading.Thread.Sleep(200); }
            }
        }

        /// <summary>
        /// Settings are changed in memory and then saved one by one, each anonymous object carrying
        /// a member named after its setting.
        /// </summary>
        static void Zapisz(int port, int kiosk, string serwer)
        {
            (Options.Settings.port, Options.Settings.infokioskPort, Options.Settings.serwerSQL) = (port, kiosk, serwer);
            Options.Save(new { Options.Settings.port });
            Options.Save(new { Options.Settings.infokioskPort });
            Options.Save(new { Options.Settings.serwerSQL });
        }

        /// <summary>The whole answer, head and body, as text; with split, the request goes in two writes half a second apart.</summary>
        public string Http(string method, string url, string body = null, int split = 0)
        {
            using (var c = new TcpClient("127.0.0.1", Port))
            {
                // Content-Length counts UTF-8 bytes, not characters: "Treść" is 5 characters but 7
                // bytes.
                var req = $"{method} /{url} HTTP/1.1\r\nHost: 127.0.0.1\r\n" + (body == null ? "" : $"Content-Length: {Encoding.UTF8.GetByteCount(body)}\r\n") + "\r\n" + body;
                var b = Encoding.UTF8.GetBytes(req);
                // With split 0 the first write sends nothing and there is no pause, so the request
                // goes whole.
                c.GetStream().Write(b, 0, split);
                System.Threading.Thread.Sleep(split > 0 ? 500 : 0);
                c.GetStream().Write(b, split, b.Length - split);
                // ReadToEnd returns only once the server closes the connection.
                return new StreamReader(c.GetStream(), Encoding.UTF8).ReadToEnd();
            }
        }

        public JToken Json(string method, string url, string body = null)
        {
            var r = Http(method, url, body);
            // Expects the head to end in a bare "\n\n"; if it is absent, IndexOf gives -1 and
            // parsing starts at the second character.
            return JToken.Parse(r.Substring(r.IndexOf("\n\n") + 2));
        }

        public void Dispose()
        {
            srv.StandardInput.WriteLine();
            // Gives the server 10 s to exit after the line on its input, then kills it.
            if (!srv.WaitForExit(10000)) srv.Kill();
            Directory.Delete(Dir, true);
            // Only rows whose path holds Id, such as the 32 MiB image of
            // ClientLeavingDuringImageLeavesServerRunning.
            DB.db.SQLCmdParams("DELETE FROM kiosk WHERE sciezka LIKE @w", new System.Data.SQLite.SQLiteParameter("@w", "%" + Id + "%"));
            // Settings are restored only after the server has stopped.
            Zapisz(portBefore, kioskBefore, serwerBefore);
        }
    }

    public class KioskTests : IClassFixture<KioskFixture>
    {
        readonly KioskFixture k;
        public KioskTests(KioskFixture k) { this.k = k; }

        [Fact]
        public void FilesOfKioskFolderAreMovedToDbAndServed()
        {
            // The server took the folder in at start, so it is already gone.
            Assert.False(Directory.Exists(k.Dir + "/Kiosk"));
            var html = k.Http("GET", "kiosk/");
            Assert.Contains("Content-Type: text/html", html);
            Assert.EndsWith("<p>" + k.Id + "</p>", html);
            var png = k.Http("GET", "kiosk/logo.png");
            Assert.Contains("Content-Type: image/png", png);
            Assert.EndsWith("PNG", png);
            var js = k.Http("GET", "konfig/app.js");
            Assert.Contains("Content-Type: application/javascript", js);
            Assert.EndsWith("var id='" + k.Id + "';", js);
        }

        [Fact]
        public void SavedSchemaIsListedAndRead()
        {
            k.Http("POST", "zapiszszablon", new JObject { ["id"] = 0, ["nazwa"] = "S" + k.Id, ["wartosc"] = "{\"tlo\":1}" }.ToString());
            var s = (JObject)Assert.Single(k.Json("GET", "czytajschematy"), t => (string)t["nazwa"] == "S" + k.Id);
            var schemat = k.Json("GET", "czytajschemat/" + s["id"]);
            Assert.Equal("{\"tlo\":1}", (string)schemat["wartosc"]);
            Assert.Equal("S" + k.Id, (string)schemat["nazwa"]);
        }

        [Fact]
        public void SavedKonfigAndKioskAreReadBySn()
        {
            k.Http("POST", "zapiszkiosk", new JObject { ["sn"] = k.Id, ["nazwa"] = "Kiosk 1" }.ToString());
            k.Http("POST", "zapiszkonfig", new JObject { ["idSchemat"] = 7, ["podmiot"] = "P", ["snKiosk"] = k.Id }.ToString());
            var konfig = Assert.Single(k.Json("GET", "czytajkonfigi/" + k.Id));
            Assert.Equal(7, (int)konfig["idSchemat"]);
            Assert.Equal("P", (string)konfig["podmiot"]);
            Assert.Equal("Kiosk 1", (string)k.Json("GET", "czytajkiosk/" + k.Id)["nazwa"]);
            Assert.Single(k.Json("GET", "czytajkioski"), t => (string)t["sn"] == k.Id && (string)t["nazwa"] == "Kiosk 1");
        }

        [Fact]
        public void SerwerFormLoadsAndSavesInfokioskPort()
        {
            const BindingFlags f = BindingFlags.NonPublic | BindingFlags.Instance;
            using (var s = new Konfig.Opcje.Serwer())
            {
                s.Show();
                var tb = (TextBox)typeof(Konfig.Opcje.Serwer).GetField("tbInfokioskPort", f).GetValue(s);
                Assert.Equal(k.Port.ToString(), tb.Text);
                tb.Text = "0";
                typeof(Konfig.Opcje.Serwer).GetMethod("btZapisz_Click", f).Invoke(s, new object[] { null, EventArgs.Empty });
            }
            Assert.Equal("0", DB.db.GetValueSQL("SELECT wartosc FROM konfig WHERE nazwa = 'infokioskPort' AND nr_szablonu = " + Options.nr_szablonu));
        }

        [Fact]
        public void OptionsGetsCorsAnswer()
        {
            var r = k.Http("OPTIONS", "dajtowary");
            Assert.StartsWith("HTTP/1.0 200 OK", r);
            Assert.Contains("Access-Control-Allow-Methods: GET, POST, OPTIONS", r);
            Assert.Contains("Access-Control-Allow-Headers: Content-Type, Authorization", r);
        }

        [Fact]
        public void RequestArrivingInPiecesIsReadWhole()
        {
            // The request line is 28 bytes and the Host line ends at byte 45, so 40 splits inside
            // the head; 110 splits past the blank line, inside the body.
            k.Http("POST", "zapiszkiosk", new JObject { ["sn"] = "H" + k.Id, ["nazwa"] = "Nagłówek" }.ToString(), 40);
            k.Http("POST", "zapiszkiosk", new JObject { ["sn"] = "B" + k.Id, ["nazwa"] = "Treść" }.ToString(), 110);
            Assert.Equal("Nagłówek", (string)k.Json("GET", "czytajkiosk/H" + k.Id)["nazwa"]);
            Assert.Equal("Treść", (string)k.Json("GET", "czytajkiosk/B" + k.Id)["nazwa"]);
        }

        [Fact]
        public void FailedSaveAnswersErrorStatus()
        {
            // Without "wartosc" the save fails, and the answer must carry status 500.
            Assert.StartsWith("HTTP/1.0 500", k.Http("POST", "zapiszszablon", new JObject { ["id"] = 0, ["nazwa"] = "S" + k.Id }.ToString()));
        }

        [Fact]
        public void ClientLeavingDuringImageLeavesServerRunning()
        {
            // 32 << 20 is 33,554,432 bytes, so the server is still sending when the client leaves.
            new sql.Kiosk { sciezka = "kiosk\\kiosk\\" + k.Id + ".png", wartosc = new byte[32 << 20] }.Insert();
            using (var c = new TcpClient("127.0.0.1", k.Port))
            {
                var b = Encoding.ASCII.GetBytes("GET /kiosk/" + k.Id + ".png HTTP/1.0\r\n\r\n");
                c.GetStream().Write(b, 0, b.Length);
                // Reads only the first 100 bytes, leaving the server mid-answer.
                c.GetStream().Read(new byte[100], 0, 100);
                // Lingering with a zero timeout makes Close reset the connection instead of
                // closing it gently, so the server's next write fails.
                c.LingerState = new LingerOption(true, 0);
            }
            System.Threading.Thread.Sleep(500);
            Assert.EndsWith("<p>" + k.Id + "</p>", k.Http("GET", "kiosk/"));
        }

        /// <summary>All on the database master, as czytajpodmioty reads it, so that the SQL client waits out its timeout once.</summary>
        [Fact]
        public void ErpRoutesAnswerWhenSqlServerIsUnreachable()
        {
            var towary = k.Json("POST", "dajtowary", "{\"wzorzec\":\"abc\",\"podmiot\":\"master\"}");
            Assert.Equal("Błąd otwarcia bazy SQL: Serwer: localhost, podmiot: master", (string)towary["errMsg"]);
            var login = k.Json("POST", "logowanie", "{\"nazwaKiosku\":\"K\",\"snKiosku\":\"" + k.Id + "\",\"podmiot\":\"master\"}");
            Assert.Equal("Błąd otwarcia bazy SQL. Odczyt NIP. Serwer: localhost, podmiot: master", (string)login["errMsg"]);
            // An unreachable server gives empty lists, not an error.
            Assert.Empty(k.Json("GET", "czytajpodmioty")["podmioty"]);
            Assert.Empty(k.Json("GET", "czytajpodmiotyschemat/" + k.Id)["podmiotySchemat"]);
        }
    }
}
