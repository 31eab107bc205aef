using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Konfig;
using SyteTor;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Konfig's forms Terminale, Info, Schematy, Dokumenty and Oprogramie, each opened through
    /// Main's own handler, changed through its controls and saved into konfig.db.
    /// </summary>
    public class KonfigFormsATests
    {
        public KonfigFormsATests()
        {
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/elzab_soft/GARRENIX");
            // DB.db is static and shared by all tests, so it is opened only once; Options.Load and
            // Convert run for every test.
            if (DB.db == null)
                new DB().OpenDB();
            Options.Load();
            DB.db.Convert();
        }

        /// <summary>
        /// Calls Main's private handler with a null sender and reads the private field where it
        /// keeps the form it opened.
        /// </summary>
        static Form Otworz(string handler, string pole, EventArgs e = null)
        {
            var main = new Main();
            typeof(Main).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, e ?? EventArgs.Empty });
            return (Form)typeof(Main).GetField(pole, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
        }

        static T Pole<T>(Form f, string nazwa)
        {
            return (T)f.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        static int Pid(DataGridViewRow r)
        {
            return Convert.ToInt32(((DataRowView)r.DataBoundItem)["pid"]);
        }

        [Fact]
        public void TerminaleDeletesOnlyTheCheckedTerminal()
        {
            string nip = "5550001122";
            // Cleared before and after, so rows left by a failed run don't change the result.
            DB.db.SQLCmdParams("DELETE FROM terminale WHERE nip = @n", new SQLiteParameter("@n", nip));
            foreach (string d in new[] { "H11A1", "H11A2" })
                new sql.Terminale { device_id = d, nazwa = d, ver = "1", nip = nip }.InsertOrUpdateAll(0);
            var f = Otworz("terminaleToolStripMenuItem_Click", "terminale");
            var grid = Pole<DataGridView>(f, "dgTerminale");
            grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["device_id"].Value.ToString() == "H11A1").Cells["check1"].Value = true;
            Pole<Button>(f, "btUsun").PerformClick();
            Assert.Equal(new[] { "H11A2" }, new sql.Terminale().Fill(nip, true).Rows.Cast<DataRow>().Select(r => r["device_id"].ToString()));
            Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => r.Cells["device_id"].Value.ToString() == "H11A1");
            DB.db.SQLCmdParams("DELETE FROM terminale WHERE nip = @n", new SQLiteParameter("@n", nip));
            f.Close();
        }

        [Fact]
        public void InfoShowsNewestFirstAndDeletesIt()
        {
            new sql.Info { t1 = "H11a", t3 = "x", info2 = "H11a", lp = -102, id_web = -1 }.Insert();
            int pid = Convert.ToInt32(DB.db.GetValueSQL("SELECT MAX(pid) FROM info"));
            // Info opens from a left click on the tray icon, so this handler is given
            // MouseEventArgs.
            var f = Otworz("notifyIcon1_MouseClick", "info", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            var grid = Pole<DataGridView>(f, "dgInfo");
            Assert.Equal(pid, Pid(grid.Rows[0]));
            grid.CurrentCell = grid.Rows[0].Cells[0];
            Pole<Button>(f, "btUsun").PerformClick();
            // Usun sets lp to -1000 instead of removing the row, so the test removes it itself
            // afterwards.
            Assert.Equal(-1000, Convert.ToInt32(DB.db.GetDTFromDBParams("SELECT lp FROM info WHERE pid = @p", new SQLiteParameter("@p", pid)).Rows[0][0]));
            Assert.DoesNotContain(grid.Rows.Cast<DataGridViewRow>(), r => Pid(r) == pid);
            DB.db.SQLCmdParams("DELETE FROM info WHERE pid = @p", new SQLiteParameter("@p", pid));
            f.Close();
        }

        [Fact]
        public void SchematyAddsActivatesAndDeletesASchema()
        {
            // Makes sure at least one schema exists before the new one is added.
            if (new sql.Schematy().Fill().Rows.Count == 0)
                new sql.Schematy { nazwa = "Domyślny" }.Insert();
            var f = Otworz("schematyUstawieńToolStripMenuItem_Click", "schematy");
            Pole<TextBox>(f, "tbNazwa").Text = "H11a";
            Pole<Button>(f, "btDodaj").PerformClick();
            var aktywny = Pole<ComboBox>(f, "cbAktywny");
            int nr = aktywny.Items.Count;
            Assert.Equal("H11a", aktywny.Items[nr - 1]);
            aktywny.SelectedIndex = nr - 1;
            Pole<Button>(f, "btZapisz").PerformClick();
            // Reset first, so the assert only passes if Load reads the saved number.
            Options.nr_szablonu = 0;
            Options.Load();
            // The number saved is the selected index plus one: with one schema before, the new one
            // sits at index 1 and is saved as 2.
            Assert.Equal(nr, Options.nr_szablonu);

            f = Otworz("schematyUstawieńToolStripMenuItem_Click", "schematy");
            // Relies on the grid listing schemas in the same order as cbAktywny.
            Pole<DataGridView>(f, "dgSchematy").Rows[nr - 1].Cells["check1"].Value = true;
            Pole<Button>(f, "btUsun").PerformClick();
            Assert.DoesNotContain(new sql.Schematy().Fill().Rows.Cast<DataRow>(), r => r["nazwa"].ToString() == "H11a");
            Pole<ComboBox>(f, "cbAktywny").SelectedIndex = 0;
            Pole<Button>(f, "btZapisz").PerformClick();
            Options.Load();
            Assert.Equal(1, Options.nr_szablonu);
        }

        [Fact]
        public void DokumentySavesSettingCompanyPriceAndTypePrice()
        {
            DB.db.SQLCmdParams("DELETE FROM szablony WHERE podmiot = @p", new SQLiteParameter("@p", "H11a"));
            new sql.CenyDokumenty { nazwa = "Cena domyślna", podmiot = "H11a" }.InsertOrUpdate(20);
            new sql.CenyDokumenty { nazwa = "Cena z kolektora", podmiot = "H11a" }.InsertOrUpdate(21);
            var f = Otworz("dokumentyToolStripMenuItem_Click", "dokumenty");
            bool nowa = !Options.Settings.PZdoFZ;
            Pole<CheckBox>(f, "cbPZdoFZ").Checked = nowa;
            var podmiot = Pole<ComboBox>(f, "cbPodmiot");
            podmiot.SelectedIndex = podmiot.FindStringExact("H11a");
            var cena = Pole<ComboBox>(f, "cbCenaDok");
            cena.SelectedIndex = cena.FindStringExact("Cena domyślna");
            var grid = Pole<DataGridView>(f, "dgUstawieniaDokumentow");
            string idTyp = grid.Rows[0].Cells["id_typ"].Value.ToString();
            // 21 is the id given to "Cena z kolektora"; 20, for "Cena domyślna", is the company
            // price expected below.
            grid.Rows[0].Cells["cena"].Value = "21";
            Pole<Button>(f, "btZapisz").PerformClick();

            // Each value is set away from what was saved, so the asserts below pass only if Load
            // and szablony.Load read konfig.db.
            Options.Settings.PZdoFZ = !nowa;
            Options.Settings.ostatniPodmiot = null;
            szablony.TemplateValues.id_ceny_dok = 0;
            Options.Load();
            szablony.Load(Options.Settings.ostatniPodmiot);
            Assert.Equal(nowa, Options.Settings.PZdoFZ);
            Assert.Equal("H11a", Options.Settings.ostatniPodmiot);
            Assert.Equal(20, szablony.TemplateValues.id_ceny_dok);
            Assert.Empty(DB.db.GetDTFromDBParams("SELECT * FROM szablony WHERE podmiot = @p AND nazwa = 'flaga3'", new SQLiteParameter("@p", "H11a")).Rows);
            // What GM.WyslijUstawieniaDokumentow sends the terminal.
            DataTable typy = Options.LoadTable("dgUstawieniaDokumentow", new List<string> { "cena" });
            Assert.Equal("21", typy.Select("id_typ = '" + idTyp + "'")[0]["cena"]);
        }

        [Fact]
        public void OprogramieShowsNameAndVersion()
        {
            var f = Otworz("toolStripMenuItem3_Click", "oprogramie");
            Assert.StartsWith("Serwer GARRENIX-", Pole<Label>(f, "lbNazwa").Text);
            Assert.Matches(@"^Wersja: \d+\.\d+", Pole<Label>(f, "lbWersja").Text);
            f.Close();
        }
    }
}
