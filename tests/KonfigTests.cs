using Konfig;
using Konfig.Opcje;
using SyteTor;
using System;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>konfig.exe's windows under Xvfb, on konfig.db in the data folder as srvGARRENIX makes it.</summary>
    public class KonfigTests
    {
        /// <summary>
        /// Key for the terminale and startery rows this class inserts. Every test deletes them by
        /// it before and after use.
        /// </summary>
        const string Nip = "5550001123";

        /// <summary>
        /// Shared set-up for every test. The data folder must exist before OpenDB opens konfig.db
        /// in it. jakiGM is set to Subiekt first because the tray text checked below starts with
        /// "Serwer GARRENIX-Subiekt". Convert brings the schema up to date so tables such as
        /// schematy, startery and uprawnienia exist.
        /// </summary>
        public KonfigTests()
        {
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/elzab_soft/GARRENIX");
            LogStart.jakiGM = LogStart.JakiGM.Subiekt;
            new DB().OpenDB();
            Options.Load();
            DB.db.Convert();
        }

        /// <summary>
        /// Reads a private instance field by name. GetField returns null for a wrong name, so a
        /// typo fails here with a NullReferenceException, not as a failed assert.
        /// </summary>
        static object Pole(object o, string nazwa)
        {
            return o.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        static void Wywolaj(object o, string metoda, params object[] args)
        {
            o.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        /// <summary>
        /// Calls a handler with a null sender, so handlers driven this way must not rely on sender.
        /// </summary>
        static void Klik(object o, string metoda)
        {
            Wywolaj(o, metoda, null, EventArgs.Empty);
        }

        static int Sql(string polecenie, string wartosc)
        {
            return DB.db.SQLCmdParams(polecenie, new SQLiteParameter("@w", wartosc));
        }

        [Fact]
        public void MainLoadMakesDefaultSchemaAndTimerTicks()
        {
            // With schematy emptied, Main's load has to create the "Domyślny" row itself.
            DB.db.SQLCmd("DELETE FROM schematy");
            var main = new Main();
            try
            {
                main.Show();
                Assert.Equal("Domyślny", new sql.Schematy().Fill().Rows[0]["nazwa"]);
                Klik(main, "timer1_Tick");
                Assert.True(((Timer)Pole(main, "timer1")).Enabled);
                Assert.StartsWith("Serwer GARRENIX-Subiekt", ((NotifyIcon)Pole(main, "notifyIcon1")).Text);
            }
            finally
            {
                // Closed through the exit menu handler in finally, so the form and its timer never
                // outlive a failed assert.
                Klik(main, "zakończToolStripMenuItem_Click");
            }
        }

        [Fact]
        public void PrawyKlikIkonyOtwieraMenu()
        {
            var main = new Main();
            try
            {
                main.Show();
                Wywolaj(main, "notifyIcon1_MouseClick", null, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                var menu = (ContextMenuStrip)Pole(main, "cmMenu");
                Assert.Same(menu, ((NotifyIcon)Pole(main, "notifyIcon1")).ContextMenuStrip);
                Assert.True(menu.Visible);
                menu.Close();
            }
            finally
            {
                Klik(main, "zakończToolStripMenuItem_Click");
            }
        }

        [Fact]
        public void LicencjaStartowaZerujeDniPrzyNiewaznychDatach()
        {
            Sql("DELETE FROM terminale WHERE nip = @w", Nip);
            Sql("DELETE FROM startery WHERE nip = @w", Nip);
            Sql("INSERT INTO terminale (device_id, nazwa, nip) VALUES ('konfig-test', 'konfig-test', @w)", Nip);
            // Every date field and ilosc_dni hold 'x', text that is not a valid value.
            // LicencjaStartowa has to turn this into zero days.
            Sql("INSERT INTO startery (data_instalacji, ostatnia_data, data_z_serwera, ilosc_dni, nip) VALUES ('x', 'x', 0, 'x', @w)", Nip);
            try
            {
                using (var main = new Main())
                    Wywolaj(main, "LicencjaStartowa");
                var st = new sql.Startery();
                Assert.True(st.Fill(Nip));
                Assert.Equal(0, st.ilosc_dni);
                // Checks the stored column too, not only that Fill reads it as 0, so the bad text
                // must have been written over.
                Assert.NotEqual("x", DB.db.GetDTFromDBParams("SELECT ilosc_dni FROM startery WHERE nip = @w", new SQLiteParameter("@w", Nip)).Rows[0][0]);
            }
            finally
            {
                Sql("DELETE FROM terminale WHERE nip = @w", Nip);
                Sql("DELETE FROM startery WHERE nip = @w", Nip);
            }
        }

        [Fact]
        public void SerwerZapisujePortISerwerIZatrzymujeUsluge()
        {
            int port = Options.Settings.port;
            string serwer = Options.Settings.serwerSQL, katalog = Environment.CurrentDirectory;
            // btZapisz checks and writes garrenix_stop by relative path, so the test runs in an
            // empty temp folder. The old folder, port and server are restored in finally.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            try
            {
                var s = new Serwer();
                s.Show();
                ((TextBox)Pole(s, "tbPort")).Text = (port + 1).ToString();
                ((ComboBox)Pole(s, "cbSerwerSQL")).Text = "konfig-test";
                Klik(s, "btZapisz_Click");
                // Saving a changed port or SQL server leaves a garrenix_stop file behind.
                Assert.True(File.Exists("garrenix_stop"));

                File.Delete("garrenix_stop");
                // In-memory values are cleared so the reopened form can only show what Load read
                // back from konfig.
                Options.Settings.port = 0;
                Options.Settings.serwerSQL = "";
                Options.Load();
                s = new Serwer();
                s.Show();
                Assert.Equal((port + 1).ToString(), ((TextBox)Pole(s, "tbPort")).Text);
                Assert.Equal("konfig-test", ((ComboBox)Pole(s, "cbSerwerSQL")).Text);
                Klik(s, "btZapisz_Click");
                // Saving the same values again leaves no stop file.
                Assert.False(File.Exists("garrenix_stop"));
            }
            finally
            {
                Environment.CurrentDirectory = katalog;
                Options.Settings.port = port;
                Options.Settings.serwerSQL = serwer;
                // Save stores the properties of the object it is given, so each setting is written
                // back by its own call.
                Options.Save(new { Options.Settings.port });
                Options.Save(new { Options.Settings.serwerSQL });
            }
        }

        [Fact]
        public void MyTextBoxZmieniaWpisanaLitereIZglaszaWyczyszczenie()
        {
            using (var f = new Form())
            {
                var duze = new myTextBox { myUpper = true };
                var cyfry = new myTextBox { myOnlyDigit = true };
                f.Controls.AddRange(new Control[] { duze, cyfry });
                f.Show();
                // The key 'a' as the window gets it (WM_CHAR).
                var m = Message.Create(duze.Handle, 0x0102, (IntPtr)'a', IntPtr.Zero);
                // Invoking TextBox.WndProc through reflection still dispatches virtually, so
                // myTextBox's override handles the key.
                typeof(TextBox).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(duze, new object[] { m });
                Assert.Equal("A", duze.Text);

                int zmiany = 0;
                cyfry.myTextChanged += (s, e) => zmiany++;
                cyfry.Text = "5";
                cyfry.Text = "";
                // Both setting "5" and clearing to "" raise myTextChanged, so the count is 2.
                Assert.Equal(2, zmiany);
            }
        }

        [Fact]
        public void UprawnieniaZapisujeIOdczytujePrawa()
        {
            const string podmiot = "konfig-test", uzytkownik = "konfig-test";
            // Rights left by earlier runs are removed, so the form opens blank.
            DB.db.SQLCmd("DELETE FROM uprawnienia WHERE uzytkownik = 'konfig-test'");
            var f = new Uprawnienia(podmiot, uzytkownik);
            f.Show();
            ((RadioButton)Pole(f, "rbWybraneDok")).Checked = true;
            ((RadioButton)Pole(f, "rbWybraneTow")).Checked = true;
            ((CheckBox)Pole(f, "cbCena2")).Checked = true;
            // A click on a row's type ticks all its rights.
            Wywolaj(f, "dgDokumenty_CellClick", null, new DataGridViewCellEventArgs(0, 0));
            Klik(f, "btZapisz_Click");

            var prawa = new sql.Uprawnienia(podmiot, uzytkownik);
            prawa.Fill();
            // Only the stored string's start and end are pinned: the ticked PZ row and the chosen
            // product and price options.
            Assert.StartsWith("MAG1:;DOK0:PZ 1111111,PZv0000011,", prawa.prawa);
            Assert.EndsWith(";TOW0:0,0,0,1,0,0,1,0;KON1:0,0;", prawa.prawa);

            f = new Uprawnienia(podmiot, uzytkownik);
            f.Show();
            Assert.True(((RadioButton)Pole(f, "rbWybraneTow")).Checked);
            Assert.True(((CheckBox)Pole(f, "cbCena2")).Checked);
            Assert.False(((CheckBox)Pole(f, "cbCena1")).Checked);
            var dg = (DataGridView)Pole(f, "dgDokumenty");
            // Only row 0 was clicked, so its "e" is ticked after reload and row 1's is not.
            Assert.True((bool)dg["e", 0].Value);
            Assert.False((bool)dg["e", 1].Value);
            f.Close();
        }
    }
}
