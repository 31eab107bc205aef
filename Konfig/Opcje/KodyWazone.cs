namespace Konfig.Opcje
{
    using SyteTor;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Weighed codes: the prefixes that mark them and where the prefix, the index and the weight
    /// stand in the code; the terminal gets them through WyslijOpcje.
    /// </summary>
    public class KodyWazone : form
    {
        private CheckBox cbWlaczKodyWazone;
        private TextBox tbListaPrefiksow;
        private myTextBox tbStartPrefiksu;
        private myTextBox tbDlugoscPrefiksu;
        private myTextBox tbStartIndeksu;
        private myTextBox tbDlugoscIndeksu;
        private myTextBox tbStartWagi;
        private myTextBox tbDlugoscWagi;
        private myTextBox tbStartWagiUlamki;
        private myTextBox tbDlugoscWagiUlamki;
        private Button btZapisz;
        private Button btAnuluj;

        public KodyWazone()
        {
            this.InitializeComponent();
            base.SetColor(this);
        }

        /// <summary>
        /// Fills from Options.Settings as last loaded; Schematy reloads them when the active schema
        /// changes.
        /// </summary>
        private void KodyWazone_Load(object sender, EventArgs e)
        {
            this.cbWlaczKodyWazone.Checked = Options.Settings.wlaczKodyWazone;
            this.tbListaPrefiksow.Text = Options.Settings.listaPrefiksow;
            this.tbStartPrefiksu.Set(Options.Settings.startPrefiksu);
            this.tbDlugoscPrefiksu.Set(Options.Settings.dlugoscPrefiksu);
            this.tbStartIndeksu.Set(Options.Settings.startIndeksu);
            this.tbDlugoscIndeksu.Set(Options.Settings.dlugoscIndeksu);
            this.tbStartWagi.Set(Options.Settings.startWagi);
            this.tbDlugoscWagi.Set(Options.Settings.dlugoscWagi);
            this.tbStartWagiUlamki.Set(Options.Settings.startWagiUlamki);
            this.tbDlugoscWagiUlamki.Set(Options.Settings.dlugoscWagiUlamki);
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            // Each setting is saved by itself, as a one-member anonymous object named after the
            // property.
            Options.Settings.wlaczKodyWazone = this.cbWlaczKodyWazone.Checked;
            Options.Save(new { Options.Settings.wlaczKodyWazone });
            // The prefix list is stored as typed; the label asks for commas between prefixes.
            Options.Settings.listaPrefiksow = this.tbListaPrefiksow.Text;
            Options.Save(new { Options.Settings.listaPrefiksow });
            // Each part is a start and a length. The weight is split into whole and fraction
            // parts, each with its own pair.
            Options.Settings.startPrefiksu = this.tbStartPrefiksu.ToInt();
            Options.Save(new { Options.Settings.startPrefiksu });
            Options.Settings.dlugoscPrefiksu = this.tbDlugoscPrefiksu.ToInt();
            Options.Save(new { Options.Settings.dlugoscPrefiksu });
            Options.Settings.startIndeksu = this.tbStartIndeksu.ToInt();
            Options.Save(new { Options.Settings.startIndeksu });
            Options.Settings.dlugoscIndeksu = this.tbDlugoscIndeksu.ToInt();
            Options.Save(new { Options.Settings.dlugoscIndeksu });
            Options.Settings.startWagi = this.tbStartWagi.ToInt();
            Options.Save(new { Options.Settings.startWagi });
            Options.Settings.dlugoscWagi = this.tbDlugoscWagi.ToInt();
            Options.Save(new { Options.Settings.dlugoscWagi });
            Options.Settings.startWagiUlamki = this.tbStartWagiUlamki.ToInt();
            Options.Save(new { Options.Settings.startWagiUlamki });
            Options.Settings.dlugoscWagiUlamki = this.tbDlugoscWagiUlamki.ToInt();
            Options.Save(new { Options.Settings.dlugoscWagiUlamki });
            base.Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            // Options.Settings change only in btZapisz_Click, so this discards the edits.
            base.Close();
        }

        private void InitializeComponent()
        {
            this.cbWlaczKodyWazone = new CheckBox { Name = "cbWlaczKodyWazone", Text = "Włącz kody ważone", AutoSize = true, Location = new Point(12, 12), TabIndex = 0 };
            this.tbListaPrefiksow = new TextBox { Name = "tbListaPrefiksow", Location = new Point(160, 40), Size = new Size(150, 20), TabIndex = 1 };
            this.tbStartPrefiksu = new myTextBox { Name = "tbStartPrefiksu", myOnlyDigit = true, Location = new Point(160, 92), Size = new Size(60, 20), TabIndex = 2 };
            this.tbDlugoscPrefiksu = new myTextBox { Name = "tbDlugoscPrefiksu", myOnlyDigit = true, Location = new Point(250, 92), Size = new Size(60, 20), TabIndex = 3 };
            this.tbStartIndeksu = new myTextBox { Name = "tbStartIndeksu", myOnlyDigit = true, Location = new Point(160, 118), Size = new Size(60, 20), TabIndex = 4 };
            this.tbDlugoscIndeksu = new myTextBox { Name = "tbDlugoscIndeksu", myOnlyDigit = true, Location = new Point(250, 118), Size = new Size(60, 20), TabIndex = 5 };
            this.tbStartWagi = new myTextBox { Name = "tbStartWagi", myOnlyDigit = true, Location = new Point(160, 144), Size = new Size(60, 20), TabIndex = 6 };
            this.tbDlugoscWagi = new myTextBox { Name = "tbDlugoscWagi", myOnlyDigit = true, Location = new Point(250, 144), Size = new Size(60, 20), TabIndex = 7 };
            this.tbStartWagiUlamki = new myTextBox { Name = "tbStartWagiUlamki", myOnlyDigit = true, Location = new Point(160, 170), Size = new Size(60, 20), TabIndex = 8 };
            this.tbDlugoscWagiUlamki = new myTextBox { Name = "tbDlugoscWagiUlamki", myOnlyDigit = true, Location = new Point(250, 170), Size = new Size(60, 20), TabIndex = 9 };
            this.btAnuluj = new Button { Name = "btAnuluj", Text = "Anuluj", FlatStyle = FlatStyle.Flat, Location = new Point(154, 206), Size = new Size(75, 23), TabIndex = 11 };
            this.btZapisz = new Button { Name = "btZapisz", Text = "Zapisz", FlatStyle = FlatStyle.Flat, Location = new Point(235, 206), Size = new Size(75, 23), TabIndex = 10 };
            this.btAnuluj.Click += new EventHandler(this.btAnuluj_Click);
            this.btZapisz.Click += new EventHandler(this.btZapisz_Click);
            this.SuspendLayout();
            this.Controls.AddRange(new Control[] {
                this.cbWlaczKodyWazone, this.tbListaPrefiksow, this.tbStartPrefiksu, this.tbDlugoscPrefiksu, this.tbStartIndeksu, this.tbDlugoscIndeksu,
                this.tbStartWagi, this.tbDlugoscWagi, this.tbStartWagiUlamki, this.tbDlugoscWagiUlamki, this.btZapisz, this.btAnuluj,
                new Label { Text = "Prefiksy (po przecinku):", AutoSize = true, Location = new Point(12, 43) },
                new Label { Text = "Początek", AutoSize = true, Location = new Point(160, 72) },
                new Label { Text = "Długość", AutoSize = true, Location = new Point(250, 72) },
                new Label { Text = "Prefiks:", AutoSize = true, Location = new Point(12, 95) },
                new Label { Text = "Indeks towaru:", AutoSize = true, Location = new Point(12, 121) },
                new Label { Text = "Waga (całości):", AutoSize = true, Location = new Point(12, 147) },
                new Label { Text = "Waga (ułamki):", AutoSize = true, Location = new Point(12, 173) } });
            base.Okno("Kody ważone", 324, 241);
            this.Load += new EventHandler(this.KodyWazone_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
