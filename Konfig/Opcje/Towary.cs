namespace Konfig.Opcje
{
    using SyteTor;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// How the terminal finds and names goods, and per company the three prices, the four extra
    /// fields and the three own fields it gets. The prices and own fields to choose from are the
    /// ones the gateway stored at the company's last login (sql.Ceny, sql.FlagiPolaWlasne).
    /// </summary>
    public class Towary : form
    {
        private CheckBox cbKodJakoSymbol;
        private CheckBox cbKod_dostawcy;
        private CheckBox cbSzukajPoEan;
        private CheckBox cbSzukajPoSymbol;
        private CheckBox cbSzukajPoPole1;
        private CheckBox cbSzukajPoPole2;
        private CheckBox cbSzukajPoPole3;
        private CheckBox cbSzukajPoPole4;
        private myTextBox tbKodyObce;
        private TextBox tbDomyslnaNazwa;
        private ComboBox cbPodmiot;
        private ComboBox cbCena1;
        private ComboBox cbCena2;
        private ComboBox cbCena3;
        private ComboBox cbIdPole1;
        private ComboBox cbIdPole2;
        private ComboBox cbIdPole3;
        private ComboBox cbIdPole4;
        private ComboBox cbPole1;
        private ComboBox cbPole2;
        private ComboBox cbPole3;
        private Button btZapisz;
        private Button btAnuluj;

        public Towary()
        {
            this.InitializeComponent();
            base.SetColor(this);
        }

        private void Towary_Load(object sender, EventArgs e)
        {
            this.cbKodJakoSymbol.Checked = Options.Settings.kodJakoSymbol;
            this.cbKod_dostawcy.Checked = Options.Settings.kod_dostawcy;
            this.cbSzukajPoEan.Checked = Options.Settings.szukajPoEan;
            this.cbSzukajPoSymbol.Checked = Options.Settings.szukajPoSymbol;
            this.cbSzukajPoPole1.Checked = Options.Settings.szukajPoPole1;
            this.cbSzukajPoPole2.Checked = Options.Settings.szukajPoPole2;
            this.cbSzukajPoPole3.Checked = Options.Settings.szukajPoPole3;
            this.cbSzukajPoPole4.Checked = Options.Settings.szukajPoPole4;
            this.tbKodyObce.Set(Options.Settings.kodyObce);
            this.tbDomyslnaNazwa.Text = Options.Settings.domyslnaNazwa;
            DataTable podmioty = new sql.Ceny().Fill();
            if (podmioty != null)
                foreach (DataRow row in podmioty.Rows)
                    this.cbPodmiot.Items.Add(row["podmiot"].ToString());
            if (!string.IsNullOrEmpty(Options.Settings.ostatniPodmiot) && !this.cbPodmiot.Items.Contains(Options.Settings.ostatniPodmiot))
                this.cbPodmiot.Items.Add(Options.Settings.ostatniPodmiot);
            // Fires cbPodmiot_SelectedIndexChanged, which loads the company's values.
            if (this.cbPodmiot.Items.Count > 0)
                this.cbPodmiot.SelectedIndex = Math.Max(0, this.cbPodmiot.Items.IndexOf(Options.Settings.ostatniPodmiot ?? ""));
        }

        private void cbPodmiot_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.WczytajPodmiot(this.cbPodmiot.Text);
        }

        private void WczytajPodmiot(string podmiot)
        {
            szablony.Load(podmiot);
            var ceny = new Dictionary<int, string> { { -1, "" } };
            DataTable dt = new sql.Ceny().Fill(podmiot);
            if (dt != null)
                foreach (DataRow row in dt.Rows)
                    ceny[Convert.ToInt32(row["id"])] = row["nazwa"].ToString();
            Dictionary<int, string> pola = Program.jakiGM == LogStart.JakiGM.Optima ? opOrders.polaDodatkowe
                : Program.jakiGM == LogStart.JakiGM.Nexo ? nxOrders.polaDodatkowe : suOrders.polaDodatkowe;
            var polaWlasne = new Dictionary<string, string>();
            foreach (var p in new sql.FlagiPolaWlasne().Fill(sql.FlagiPolaWlasne.Typ.PoleWlasne, podmiot, true))
                polaWlasne[p.nazwa] = p.nazwa;
            Wypelnij(this.cbCena1, ceny, szablony.TemplateValues.id_cena1);
            Wypelnij(this.cbCena2, ceny, szablony.TemplateValues.id_cena2);
            Wypelnij(this.cbCena3, ceny, szablony.TemplateValues.id_cena3);
            Wypelnij(this.cbIdPole1, pola, szablony.TemplateValues.id_pole1);
            Wypelnij(this.cbIdPole2, pola, szablony.TemplateValues.id_pole2);
            Wypelnij(this.cbIdPole3, pola, szablony.TemplateValues.id_pole3);
            Wypelnij(this.cbIdPole4, pola, szablony.TemplateValues.id_pole4);
            Wypelnij(this.cbPole1, polaWlasne, szablony.TemplateValues.pole1 ?? "");
            Wypelnij(this.cbPole2, polaWlasne, szablony.TemplateValues.pole2 ?? "");
            Wypelnij(this.cbPole3, polaWlasne, szablony.TemplateValues.pole3 ?? "");
        }

        /// <summary>
        /// Lists the choices and selects the saved one; a saved value that is not among them (the
        /// company's list not read yet) is kept as a choice of its own.
        /// </summary>
        private static void Wypelnij<T>(ComboBox cb, Dictionary<T, string> wybor, T zapisany)
        {
            cb.Items.Clear();
            foreach (var w in wybor)
                cb.Items.Add(w);
            if (!wybor.ContainsKey(zapisany))
                cb.Items.Add(new KeyValuePair<T, string>(zapisany, zapisany.ToString()));
            cb.SelectedIndex = cb.Items.Cast<KeyValuePair<T, string>>().ToList().FindIndex(w => w.Key.Equals(zapisany));
        }

        private static T Wybrany<T>(ComboBox cb)
        {
            return ((KeyValuePair<T, string>)cb.SelectedItem).Key;
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            Options.Settings.kodJakoSymbol = this.cbKodJakoSymbol.Checked;
            Options.Save(new { Options.Settings.kodJakoSymbol });
            Options.Settings.kod_dostawcy = this.cbKod_dostawcy.Checked;
            Options.Save(new { Options.Settings.kod_dostawcy });
            Options.Settings.szukajPoEan = this.cbSzukajPoEan.Checked;
            Options.Save(new { Options.Settings.szukajPoEan });
            Options.Settings.szukajPoSymbol = this.cbSzukajPoSymbol.Checked;
            Options.Save(new { Options.Settings.szukajPoSymbol });
            Options.Settings.szukajPoPole1 = this.cbSzukajPoPole1.Checked;
            Options.Save(new { Options.Settings.szukajPoPole1 });
            Options.Settings.szukajPoPole2 = this.cbSzukajPoPole2.Checked;
            Options.Save(new { Options.Settings.szukajPoPole2 });
            Options.Settings.szukajPoPole3 = this.cbSzukajPoPole3.Checked;
            Options.Save(new { Options.Settings.szukajPoPole3 });
            Options.Settings.szukajPoPole4 = this.cbSzukajPoPole4.Checked;
            Options.Save(new { Options.Settings.szukajPoPole4 });
            Options.Settings.kodyObce = this.tbKodyObce.ToInt();
            Options.Save(new { Options.Settings.kodyObce });
            Options.Settings.domyslnaNazwa = this.tbDomyslnaNazwa.Text;
            Options.Save(new { Options.Settings.domyslnaNazwa });
            // The per-company values are saved only for a company the gateway has met.
            string podmiot = this.cbPodmiot.Text;
            if (podmiot != "")
            {
                Options.Settings.ostatniPodmiot = podmiot;
                Options.Save(new { Options.Settings.ostatniPodmiot });
                szablony.TemplateValues.id_cena1 = Wybrany<int>(this.cbCena1);
                szablony.Save(new { szablony.TemplateValues.id_cena1 }, podmiot);
                szablony.TemplateValues.id_cena2 = Wybrany<int>(this.cbCena2);
                szablony.Save(new { szablony.TemplateValues.id_cena2 }, podmiot);
                szablony.TemplateValues.id_cena3 = Wybrany<int>(this.cbCena3);
                szablony.Save(new { szablony.TemplateValues.id_cena3 }, podmiot);
                szablony.TemplateValues.id_pole1 = Wybrany<int>(this.cbIdPole1);
                szablony.Save(new { szablony.TemplateValues.id_pole1 }, podmiot);
                szablony.TemplateValues.id_pole2 = Wybrany<int>(this.cbIdPole2);
                szablony.Save(new { szablony.TemplateValues.id_pole2 }, podmiot);
                szablony.TemplateValues.id_pole3 = Wybrany<int>(this.cbIdPole3);
                szablony.Save(new { szablony.TemplateValues.id_pole3 }, podmiot);
                szablony.TemplateValues.id_pole4 = Wybrany<int>(this.cbIdPole4);
                szablony.Save(new { szablony.TemplateValues.id_pole4 }, podmiot);
                szablony.TemplateValues.pole1 = Wybrany<string>(this.cbPole1);
                szablony.Save(new { szablony.TemplateValues.pole1 }, podmiot);
                szablony.TemplateValues.pole2 = Wybrany<string>(this.cbPole2);
                szablony.Save(new { szablony.TemplateValues.pole2 }, podmiot);
                szablony.TemplateValues.pole3 = Wybrany<string>(this.cbPole3);
                szablony.Save(new { szablony.TemplateValues.pole3 }, podmiot);
            }
            base.Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private ComboBox Lista(string nazwa, int x, int y, int tab)
        {
            return new ComboBox { Name = nazwa, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Value", Location = new Point(x, y), Size = new Size(150, 21), TabIndex = tab };
        }

        private void InitializeComponent()
        {
            this.cbKodJakoSymbol = new CheckBox { Name = "cbKodJakoSymbol", Text = "Kod jako symbol", AutoSize = true, Location = new Point(12, 12), TabIndex = 0 };
            this.cbKod_dostawcy = new CheckBox { Name = "cbKod_dostawcy", Text = "Kod dostawcy", AutoSize = true, Location = new Point(12, 35), TabIndex = 1 };
            this.cbSzukajPoEan = new CheckBox { Name = "cbSzukajPoEan", Text = "Szukaj po kodzie EAN", AutoSize = true, Location = new Point(12, 58), TabIndex = 2 };
            this.cbSzukajPoSymbol = new CheckBox { Name = "cbSzukajPoSymbol", Text = "Szukaj po symbolu", AutoSize = true, Location = new Point(12, 81), TabIndex = 3 };
            this.cbSzukajPoPole1 = new CheckBox { Name = "cbSzukajPoPole1", Text = "Szukaj po polu 1", AutoSize = true, Location = new Point(12, 104), TabIndex = 4 };
            this.cbSzukajPoPole2 = new CheckBox { Name = "cbSzukajPoPole2", Text = "Szukaj po polu 2", AutoSize = true, Location = new Point(12, 127), TabIndex = 5 };
            this.cbSzukajPoPole3 = new CheckBox { Name = "cbSzukajPoPole3", Text = "Szukaj po polu 3", AutoSize = true, Location = new Point(12, 150), TabIndex = 6 };
            this.cbSzukajPoPole4 = new CheckBox { Name = "cbSzukajPoPole4", Text = "Szukaj po polu 4", AutoSize = true, Location = new Point(12, 173), TabIndex = 7 };
            this.tbKodyObce = new myTextBox { Name = "tbKodyObce", myOnlyDigit = true, Location = new Point(120, 200), Size = new Size(60, 20), TabIndex = 8 };
            this.tbDomyslnaNazwa = new TextBox { Name = "tbDomyslnaNazwa", Location = new Point(120, 226), Size = new Size(150, 20), TabIndex = 9 };
            this.cbPodmiot = this.Lista("cbPodmiot", 390, 12, 10);
            this.cbCena1 = this.Lista("cbCena1", 390, 44, 11);
            this.cbCena2 = this.Lista("cbCena2", 390, 70, 12);
            this.cbCena3 = this.Lista("cbCena3", 390, 96, 13);
            this.cbIdPole1 = this.Lista("cbIdPole1", 390, 128, 14);
            this.cbIdPole2 = this.Lista("cbIdPole2", 390, 154, 15);
            this.cbIdPole3 = this.Lista("cbIdPole3", 390, 180, 16);
            this.cbIdPole4 = this.Lista("cbIdPole4", 390, 206, 17);
            this.cbPole1 = this.Lista("cbPole1", 390, 238, 18);
            this.cbPole2 = this.Lista("cbPole2", 390, 264, 19);
            this.cbPole3 = this.Lista("cbPole3", 390, 290, 20);
            this.cbPodmiot.DisplayMember = "";
            this.cbPodmiot.SelectedIndexChanged += new EventHandler(this.cbPodmiot_SelectedIndexChanged);
            this.btAnuluj = new Button { Name = "btAnuluj", Text = "Anuluj", FlatStyle = FlatStyle.Flat, Location = new Point(384, 326), Size = new Size(75, 23), TabIndex = 22 };
            this.btZapisz = new Button { Name = "btZapisz", Text = "Zapisz", FlatStyle = FlatStyle.Flat, Location = new Point(465, 326), Size = new Size(75, 23), TabIndex = 21 };
            this.btAnuluj.Click += new EventHandler(this.btAnuluj_Click);
            this.btZapisz.Click += new EventHandler(this.btZapisz_Click);
            this.SuspendLayout();
            this.Controls.AddRange(new Control[] {
                this.cbKodJakoSymbol, this.cbKod_dostawcy, this.cbSzukajPoEan, this.cbSzukajPoSymbol, this.cbSzukajPoPole1, this.cbSzukajPoPole2,
                this.cbSzukajPoPole3, this.cbSzukajPoPole4, this.tbKodyObce, this.tbDomyslnaNazwa, this.cbPodmiot, this.cbCena1, this.cbCena2, this.cbCena3,
                this.cbIdPole1, this.cbIdPole2, this.cbIdPole3, this.cbIdPole4, this.cbPole1, this.cbPole2, this.cbPole3, this.btZapisz, this.btAnuluj,
                new Label { Text = "Kody obce:", AutoSize = true, Location = new Point(12, 203) },
                new Label { Text = "Domyślna nazwa:", AutoSize = true, Location = new Point(12, 229) },
                new Label { Text = "Podmiot:", AutoSize = true, Location = new Point(290, 15) },
                new Label { Text = "Cena 1:", AutoSize = true, Location = new Point(290, 47) },
                new Label { Text = "Cena 2:", AutoSize = true, Location = new Point(290, 73) },
                new Label { Text = "Cena 3:", AutoSize = true, Location = new Point(290, 99) },
                new Label { Text = "Pole 1:", AutoSize = true, Location = new Point(290, 131) },
                new Label { Text = "Pole 2:", AutoSize = true, Location = new Point(290, 157) },
                new Label { Text = "Pole 3:", AutoSize = true, Location = new Point(290, 183) },
                new Label { Text = "Pole 4:", AutoSize = true, Location = new Point(290, 209) },
                new Label { Text = "Pole własne 1:", AutoSize = true, Location = new Point(290, 241) },
                new Label { Text = "Pole własne 2:", AutoSize = true, Location = new Point(290, 267) },
                new Label { Text = "Pole własne 3:", AutoSize = true, Location = new Point(290, 293) } });
            base.Okno("Towary", 552, 361);
            this.Load += new EventHandler(this.Towary_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
