namespace Konfig.Opcje
{
    using SyteTor;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using TV = SyteTor.szablony.TemplateValues;

    /// <summary>
    /// Document settings: the documents made along with others, own flags and the packaging
    /// fields; per company (the last one chosen, Options.Settings.ostatniPodmiot) the document
    /// price and flags; and per document type the price the terminal gets (WyslijUstawieniaDokumentow).
    /// </summary>
    public class Dokumenty : form
    {
        /// <summary>
        /// numerCol 2 is the cena column, third after id_typ and typ. If the columns are reordered,
        /// this number must move with them.
        /// </summary>
        private readonly List<Options.PodParametry> kolumny = new List<Options.PodParametry> { new Options.PodParametry { numerCol = 2, nazwaPar = "cena" } };
        private CheckBox cbPZdoFZ, cbFZdoPZ, cbWZdoFS, cbFSdoWZ, cbPZdoZD, cbWZdoZK, cbZDdoZK, cbFlagiWlasne, cbNowePola123;
        private TextBox tbOpak1, tbOpak2, tbOpak3, tbAtrybutGotowosciWysylki;
        private ComboBox cbPodmiot, cbCenaDok, cbFlaga1, cbFlaga2, cbFlaga3, cbFlaga4;
        private TextBox tbKomentarz1, tbKomentarz2, tbKomentarz3, tbKomentarz4;
        private CheckBox cbCenaDokBrutto, cbNieRobFlagi3, cbPominBuforDlaWZ, cbZerujStanyRWPW, cbStanyNaMinus, cbJednoczesnyDostepDoIS;
        private DataGridView dgUstawieniaDokumentow;
        private DataGridViewComboBoxColumn cena;
        private Button btZapisz;
        private Button btAnuluj;

        public Dokumenty()
        {
            this.InitializeComponent();
            base.SetColor(this);
        }

        private void Dokumenty_Load(object sender, EventArgs e)
        {
            this.cbPZdoFZ.Checked = Options.Settings.PZdoFZ;
            this.cbFZdoPZ.Checked = Options.Settings.FZdoPZ;
            this.cbWZdoFS.Checked = Options.Settings.WZdoFS;
            this.cbFSdoWZ.Checked = Options.Settings.FSdoWZ;
            this.cbPZdoZD.Checked = Options.Settings.PZdoZD;
            this.cbWZdoZK.Checked = Options.Settings.WZdoZK;
            this.cbZDdoZK.Checked = Options.Settings.ZDdoZK;
            this.cbFlagiWlasne.Checked = Options.Settings.FlagiWlasne;
            this.cbNowePola123.Checked = Options.Settings.nowePola123;
            this.tbOpak1.Text = Options.Settings.opak1;
            this.tbOpak2.Text = Options.Settings.opak2;
            this.tbOpak3.Text = Options.Settings.opak3;
            this.tbAtrybutGotowosciWysylki.Text = Options.Settings.atrybutGotowosciWysylki;
            foreach (var d in new uprawnienia("", "", Program.jakiGM).DajDokumenty().lista)
                this.dgUstawieniaDokumentow.Rows.Add(d.id, d.typ.Trim(), null);
            this.cbPodmiot.DisplayMember = "podmiot";
            new sql.CenyDokumenty().Fill(this.cbPodmiot);
            try
            {
                // A stored type this program's list lacks is skipped.
                Options.UpdateGrid(this.dgUstawieniaDokumentow, "id_typ", this.kolumny);
            }
            catch { }
            Konfig.system.SetColorGrid(this.dgUstawieniaDokumentow);
        }

        /// <summary>
        /// Shows the chosen company's values; prices and flags come from its tables.
        /// </summary>
        private void cbPodmiot_SelectedIndexChanged(object sender, EventArgs e)
        {
            string podmiot = this.cbPodmiot.Text;
            // This loads the company's values into the static TV fields, so it must run before any
            // TV read below.
            szablony.Load(podmiot);
            DataTable ceny = new sql.CenyDokumenty().Fill(podmiot);
            this.cbCenaDok.DataSource = ceny;
            // With no row for the stored id, FirstOrDefault gives null, IndexOf returns -1 and
            // nothing is selected. Zapisz then keeps the stored id.
            this.cbCenaDok.SelectedIndex = ceny.Rows.IndexOf(ceny.Select("id = " + TV.id_ceny_dok).FirstOrDefault());
            this.cena.DataSource = ceny.Rows.Cast<DataRow>().Select(r => new { id = r["id"].ToString(), nazwa = r["nazwa"].ToString() }).ToList();
            object[] flagi = new sql.FlagiPolaWlasne().Fill(sql.FlagiPolaWlasne.Typ.FlagaWlasna, podmiot, true).Select(f => f.nazwa).ToArray();
            ComboBox[] cb = { this.cbFlaga1, this.cbFlaga2, this.cbFlaga3, this.cbFlaga4 };
            string[] wartosci = { TV.flaga1, TV.flaga2, TV.flaga3, TV.flaga4 };
            for (int i = 0; i < cb.Length; i++)
            {
                cb[i].Items.Clear();
                cb[i].Items.AddRange(flagi);
                // These combos are editable, so a stored flag missing from the list still shows as
                // text.
                cb[i].Text = wartosci[i];
            }
            this.tbKomentarz1.Text = TV.komentarz1;
            this.tbKomentarz2.Text = TV.komentarz2;
            this.tbKomentarz3.Text = TV.komentarz3;
            this.tbKomentarz4.Text = TV.komentarz4;
            // The brutto option is stored as 1 or 0.
            this.cbCenaDokBrutto.Checked = TV.cena_dok_brutto == 1;
            this.cbNieRobFlagi3.Checked = TV.nieRobFlagi3;
            this.cbPominBuforDlaWZ.Checked = TV.pominBuforDlaWZ;
            this.cbZerujStanyRWPW.Checked = TV.zeruj_stany_RWPW;
            this.cbStanyNaMinus.Checked = TV.stanyNaMinus;
            this.cbJednoczesnyDostepDoIS.Checked = TV.jednoczesnyDostepDoIS;
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            Options.Settings.PZdoFZ = this.cbPZdoFZ.Checked;
            Options.Save(new { Options.Settings.PZdoFZ });
            Options.Settings.FZdoPZ = this.cbFZdoPZ.Checked;
            Options.Save(new { Options.Settings.FZdoPZ });
            Options.Settings.WZdoFS = this.cbWZdoFS.Checked;
            Options.Save(new { Options.Settings.WZdoFS });
            Options.Settings.FSdoWZ = this.cbFSdoWZ.Checked;
            Options.Save(new { Options.Settings.FSdoWZ });
            Options.Settings.PZdoZD = this.cbPZdoZD.Checked;
            Options.Save(new { Options.Settings.PZdoZD });
            Options.Settings.WZdoZK = this.cbWZdoZK.Checked;
            Options.Save(new { Options.Settings.WZdoZK });
            Options.Settings.ZDdoZK = this.cbZDdoZK.Checked;
            Options.Save(new { Options.Settings.ZDdoZK });
            Options.Settings.FlagiWlasne = this.cbFlagiWlasne.Checked;
            Options.Save(new { Options.Settings.FlagiWlasne });
            Options.Settings.nowePola123 = this.cbNowePola123.Checked;
            Options.Save(new { Options.Settings.nowePola123 });
            Options.Settings.opak1 = this.tbOpak1.Text;
            Options.Save(new { Options.Settings.opak1 });
            Options.Settings.opak2 = this.tbOpak2.Text;
            Options.Save(new { Options.Settings.opak2 });
            Options.Settings.opak3 = this.tbOpak3.Text;
            Options.Save(new { Options.Settings.opak3 });
            Options.Settings.atrybutGotowosciWysylki = this.tbAtrybutGotowosciWysylki.Text;
            Options.Save(new { Options.Settings.atrybutGotowosciWysylki });
            // Commits the cell still being edited, or SaveGrid would miss its last change.
            this.dgUstawieniaDokumentow.EndEdit();
            Options.SaveGrid(this.dgUstawieniaDokumentow, "id_typ", this.kolumny);

            string podmiot = this.cbPodmiot.Text;
            // With no company chosen, only the settings above are saved and the company values are
            // skipped.
            if (podmiot != "")
            {
                Options.Settings.ostatniPodmiot = podmiot;
                Options.Save(new { Options.Settings.ostatniPodmiot });
                // With no price chosen, the stored id_ceny_dok is left as it is.
                if (this.cbCenaDok.SelectedIndex >= 0)
                {
                    TV.id_ceny_dok = Convert.ToInt32(this.cbCenaDok.SelectedValue);
                    szablony.Save(new { TV.id_ceny_dok }, podmiot);
                }
                TV.cena_dok_brutto = this.cbCenaDokBrutto.Checked ? 1 : 0;
                szablony.Save(new { TV.cena_dok_brutto }, podmiot);
                TV.flaga1 = Flaga(this.cbFlaga1);
                szablony.Save(new { TV.flaga1 }, podmiot);
                TV.flaga2 = Flaga(this.cbFlaga2);
                szablony.Save(new { TV.flaga2 }, podmiot);
                TV.flaga3 = Flaga(this.cbFlaga3);
                szablony.Save(new { TV.flaga3 }, podmiot);
                TV.flaga4 = Flaga(this.cbFlaga4);
                szablony.Save(new { TV.flaga4 }, podmiot);
                TV.komentarz1 = this.tbKomentarz1.Text;
                szablony.Save(new { TV.komentarz1 }, podmiot);
                TV.komentarz2 = this.tbKomentarz2.Text;
                szablony.Save(new { TV.komentarz2 }, podmiot);
                TV.komentarz3 = this.tbKomentarz3.Text;
                szablony.Save(new { TV.komentarz3 }, podmiot);
                TV.komentarz4 = this.tbKomentarz4.Text;
                szablony.Save(new { TV.komentarz4 }, podmiot);
                TV.nieRobFlagi3 = this.cbNieRobFlagi3.Checked;
                szablony.Save(new { TV.nieRobFlagi3 }, podmiot);
                TV.pominBuforDlaWZ = this.cbPominBuforDlaWZ.Checked;
                szablony.Save(new { TV.pominBuforDlaWZ }, podmiot);
                TV.zeruj_stany_RWPW = this.cbZerujStanyRWPW.Checked;
                szablony.Save(new { TV.zeruj_stany_RWPW }, podmiot);
                TV.stanyNaMinus = this.cbStanyNaMinus.Checked;
                szablony.Save(new { TV.stanyNaMinus }, podmiot);
                TV.jednoczesnyDostepDoIS = this.cbJednoczesnyDostepDoIS.Checked;
                szablony.Save(new { TV.jednoczesnyDostepDoIS }, podmiot);
            }
            base.Close();
        }

        /// <summary>
        /// An empty flag stays unset: the gateways act on any flag that is not null, and
        /// szablony.Save skips a null.
        /// </summary>
        private static string Flaga(ComboBox cb)
        {
            return cb.Text == "" ? null : cb.Text;
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Places c with an optional label. The label goes at (x, y + 3) and the control 160 px to
        /// its right, and szer 0 keeps the control's own width. Example: "Podmiot:" at x 390 puts
        /// its combo at x 550.
        /// </summary>
        private T Dodaj<T>(T c, string tekst, int x, int y, int szer) where T : Control
        {
            if (tekst != null)
                this.Controls.Add(new Label { Text = tekst, AutoSize = true, Location = new Point(x, y + 3) });
            c.Location = new Point(tekst == null ? x : x + 160, y);
            if (szer > 0)
                c.Width = szer;
            this.Controls.Add(c);
            return c;
        }

        private CheckBox Zaznacz(string tekst, int x, int y)
        {
            return this.Dodaj(new CheckBox { Text = tekst, AutoSize = true }, null, x, y, 0);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Controls.Add(new Label { Text = "Dokumenty tworzone razem z innymi:", AutoSize = true, Location = new Point(12, 12) });
            this.cbPZdoFZ = this.Zaznacz("PZ do FZ", 12, 34);
            this.cbFZdoPZ = this.Zaznacz("FZ do PZ", 12, 56);
            this.cbWZdoFS = this.Zaznacz("WZ do FS", 12, 78);
            this.cbFSdoWZ = this.Zaznacz("FS do WZ", 12, 100);
            this.cbPZdoZD = this.Zaznacz("PZ do ZD", 12, 122);
            this.cbWZdoZK = this.Zaznacz("WZ do ZK", 12, 144);
            this.cbZDdoZK = this.Zaznacz("ZD do ZK", 12, 166);
            this.cbFlagiWlasne = this.Zaznacz("Flagi własne", 12, 198);
            this.cbNowePola123 = this.Zaznacz("Nowe pola 1-3", 12, 220);
            this.tbOpak1 = this.Dodaj(new TextBox(), "Opakowanie 1:", 12, 250, 190);
            this.tbOpak2 = this.Dodaj(new TextBox(), "Opakowanie 2:", 12, 276, 190);
            this.tbOpak3 = this.Dodaj(new TextBox(), "Opakowanie 3:", 12, 302, 190);
            this.tbAtrybutGotowosciWysylki = this.Dodaj(new TextBox(), "Atrybut gotowości wysyłki:", 12, 328, 190);

            this.cbPodmiot = this.Dodaj(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "Podmiot:", 390, 12, 200);
            this.cbPodmiot.SelectedIndexChanged += new EventHandler(this.cbPodmiot_SelectedIndexChanged);
            this.cbCenaDok = this.Dodaj(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "nazwa", ValueMember = "id" }, "Cena na dokumencie:", 390, 38, 200);
            this.cbCenaDokBrutto = this.Zaznacz("Ceny dokumentów brutto", 390, 64);
            this.cbFlaga1 = this.Dodaj(new ComboBox(), "Flaga 1 / komentarz:", 390, 92, 95);
            this.cbFlaga2 = this.Dodaj(new ComboBox(), "Flaga 2 / komentarz:", 390, 118, 95);
            this.cbFlaga3 = this.Dodaj(new ComboBox(), "Flaga 3 / komentarz:", 390, 144, 95);
            this.cbFlaga4 = this.Dodaj(new ComboBox(), "Flaga 4 / komentarz:", 390, 170, 95);
            this.tbKomentarz1 = this.Dodaj(new TextBox(), null, 655, 92, 95);
            this.tbKomentarz2 = this.Dodaj(new TextBox(), null, 655, 118, 95);
            this.tbKomentarz3 = this.Dodaj(new TextBox(), null, 655, 144, 95);
            this.tbKomentarz4 = this.Dodaj(new TextBox(), null, 655, 170, 95);
            this.cbNieRobFlagi3 = this.Zaznacz("Bez dokumentu braków przy fladze 3", 390, 198);
            this.cbPominBuforDlaWZ = this.Zaznacz("Pomiń bufor dla WZ", 390, 220);
            this.cbZerujStanyRWPW = this.Zaznacz("Zeruj stany RW/PW", 390, 242);
            this.cbStanyNaMinus = this.Zaznacz("Stany na minus", 390, 264);
            this.cbJednoczesnyDostepDoIS = this.Zaznacz("Jednoczesny dostęp do IS", 390, 286);

            this.dgUstawieniaDokumentow = this.Dodaj(new DataGridView { Name = "dgUstawieniaDokumentow", AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, Height = 190 }, null, 12, 362, 738);
            this.dgUstawieniaDokumentow.Columns.Add("id_typ", "Id");
            this.dgUstawieniaDokumentow.Columns.Add("typ", "Typ dokumentu");
            this.dgUstawieniaDokumentow.Columns[0].ReadOnly = this.dgUstawieniaDokumentow.Columns[1].ReadOnly = true;
            this.cena = new DataGridViewComboBoxColumn { Name = "cena", HeaderText = "Cena", DisplayMember = "nazwa", ValueMember = "id", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill };
            this.dgUstawieniaDokumentow.Columns.Add(this.cena);
            // A stored price the company's list lacks stays as it is instead of raising a message.
            this.dgUstawieniaDokumentow.DataError += (s, e) => { };
            this.btAnuluj = this.Dodaj(new Button { Text = "Anuluj", FlatStyle = FlatStyle.Flat, Size = new Size(75, 23) }, null, 594, 564, 0);
            this.btZapisz = this.Dodaj(new Button { Text = "Zapisz", FlatStyle = FlatStyle.Flat, Size = new Size(75, 23) }, null, 675, 564, 0);
            this.btAnuluj.Click += new EventHandler(this.btAnuluj_Click);
            this.btZapisz.Click += new EventHandler(this.btZapisz_Click);
            base.Okno("Dokumenty", 762, 599);
            this.Load += new EventHandler(this.Dokumenty_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
