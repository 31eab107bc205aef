using System;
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
    /// Konfig's forms Towary, KodyWazone, Skanowanie, Czytnik, Drukarki and Wyswietlanie, each
    /// opened through Main's menu handler, changed through its controls and saved into konfig.db.
    /// </summary>
    public class KonfigFormsBTests
    {
        /// <summary>
        /// Same setup as KonfigFormsATests' constructor, but called from Otworz and from the tests
        /// that insert rows before opening a form.
        /// </summary>
        static void Baza()
        {
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "/elzab_soft/GARRENIX");
            if (DB.db == null)
                new DB().OpenDB();
            Options.Load();
            DB.db.Convert();
        }

        static Form Otworz(string handler, string pole)
        {
            Baza();
            var main = new Main();
            typeof(Main).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, EventArgs.Empty });
            return (Form)typeof(Main).GetField(pole, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
        }

        /// <summary>
        /// Searches child controls too; a name that is not found throws at [0].
        /// </summary>
        static T K<T>(Form f, string nazwa) where T : Control => (T)f.Controls.Find(nazwa, true)[0];

        static void Zapisz(Form f)
        {
            K<Button>(f, "btZapisz").PerformClick();
            // A successful save closes and disposes the form.
            Assert.True(f.IsDisposed);
        }

        [Fact]
        public void KodyWazoneSavesStartWagi()
        {
            var f = Otworz("kodyWażoneToolStripMenuItem_Click", "kodyWazone");
            // One more than the current value, so a save that changes nothing fails the assert.
            int nowa = Options.Settings.startWagi + 1;
            K<TextBox>(f, "tbStartWagi").Text = nowa.ToString();
            Zapisz(f);
            Options.Settings.startWagi = 0;
            Options.Load();
            Assert.Equal(nowa, Options.Settings.startWagi);
        }

        [Fact]
        public void CzytnikSavesWibracje()
        {
            var f = Otworz("toolStripMenuItem2_Click", "czytnik");
            bool nowa = !Options.Settings.wibracje;
            K<CheckBox>(f, "cbWibracje").Checked = nowa;
            Zapisz(f);
            Options.Settings.wibracje = !nowa;
            Options.Load();
            Assert.Equal(nowa, Options.Settings.wibracje);
        }

        [Fact]
        public void SkanowanieSavesDomyslnaIloscTypedWithPoint()
        {
            var f = Otworz("skanowanieToolStripMenuItem_Click", "skanowanie");
            // Always ends in .5, so a point gets typed: 2.3 rounds to 2 and becomes 3.5.
            decimal nowa = Math.Round(Options.Settings.domyslnaIlosc) + 1.5m;
            var tb = K<TextBox>(f, "tbDomyslnaIlosc");
            tb.Text = "";
            // Typed key by key, as a user does: myTextBox turns the point into the comma.
            foreach (char c in nowa.ToString(System.Globalization.CultureInfo.InvariantCulture))
                tb.Text += c;
            Zapisz(f);
            Options.Settings.domyslnaIlosc = 0;
            Options.Load();
            Assert.Equal(nowa, Options.Settings.domyslnaIlosc);
        }

        [Fact]
        public void WyswietlanieSavesMotyw()
        {
            var f = Otworz("wyświetlanieToolStripMenuItem_Click", "wyswietlanie");
            int nowa = Options.Settings.motyw + 1;
            K<TextBox>(f, "tbMotyw").Text = nowa.ToString();
            Zapisz(f);
            Options.Settings.motyw = 0;
            Options.Load();
            Assert.Equal(nowa, Options.Settings.motyw);
        }

        [Fact]
        public void DrukarkiDeletesCheckedTemplateAndSavesPort()
        {
            Baza();
            new sql.WlasneWydruki { nazwa = "H11b", plik = "3c4e415a57413e" }.InsertOrUpdate();
            var f = Otworz("wydrukEtykietToolStripMenuItem_Click", "drukarki");
            var grid = K<DataGridView>(f, "dgWydruki");
            // Every row of that name is checked, in case an earlier run left more than one.
            foreach (var r in grid.Rows.Cast<DataGridViewRow>().Where(r => (string)r.Cells["nazwa"].Value == "H11b"))
                r.Cells["cb"].Value = true;
            K<Button>(f, "btUsun").PerformClick();
            Assert.DoesNotContain(new sql.WlasneWydruki().Fill().Rows.Cast<DataRow>(), r => r["nazwa"].ToString() == "H11b");
            int nowa = Options.Settings.portDruk + 1;
            K<TextBox>(f, "tbPortDruk").Text = nowa.ToString();
            Zapisz(f);
            Options.Settings.portDruk = 0;
            Options.Load();
            Assert.Equal(nowa, Options.Settings.portDruk);
        }

        [Fact]
        public void TowarySavesCompanyPrice()
        {
            Baza();
            DB.db.SQLCmdParams("DELETE FROM szablony WHERE podmiot = @p", new SQLiteParameter("@p", "H11b"));
            new sql.Ceny { nazwa = "Detaliczna", podmiot = "H11b" }.InsertOrUpdate(2);
            new sql.Ceny { nazwa = "Hurtowa", podmiot = "H11b" }.InsertOrUpdate(3);
            var f = Otworz("towaryToolStripMenuItem_Click", "towary");
            K<ComboBox>(f, "cbPodmiot").SelectedItem = "H11b";
            var cena2 = K<ComboBox>(f, "cbCena2");
            // Items are matched by their shown text, as GetItemText gives it, not by the item
            // itself.
            cena2.SelectedIndex = cena2.Items.Cast<object>().ToList().FindIndex(i => cena2.GetItemText(i) == "Hurtowa");
            Zapisz(f);
            Options.Settings.ostatniPodmiot = null;
            // -1 is neither price id, so reading 3 back proves the saved value was loaded.
            szablony.TemplateValues.id_cena2 = -1;
            Options.Load();
            szablony.Load(Options.Settings.ostatniPodmiot);
            Assert.Equal("H11b", Options.Settings.ostatniPodmiot);
            Assert.Equal(3, szablony.TemplateValues.id_cena2);
        }
    }
}
