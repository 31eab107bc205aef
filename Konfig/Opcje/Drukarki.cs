namespace Konfig.Opcje
{
    using SyteTor;
    using System;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// The terminal's label printer and the own label templates (wlasne_wydruki) that
    /// WyslijWzorceWydrukow sends to it.
    /// </summary>
    public class Drukarki : form
    {
        private metki metki = new metki();
        private myTextBox tbTypDruk;
        private myTextBox tbTypLacza;
        private myTextBox tbWielkoscEtykiety;
        private myTextBox tbRozdzielczosc;
        private TextBox tbIp;
        private TextBox tbMac;
        private myTextBox tbPortDruk;
        private CheckBox cbWlasneWydruki;
        private DataGridView dgWydruki;
        private Button btDodaj;
        private Button btZmien;
        private Button btUsun;
        private Button btZapisz;
        private Button btAnuluj;

        public Drukarki()
        {
            this.InitializeComponent();
            base.SetColor(this);
        }

        private void Drukarki_Load(object sender, EventArgs e)
        {
            this.tbTypDruk.Set(Options.Settings.typDruk);
            this.tbTypLacza.Set(Options.Settings.typLacza);
            this.tbWielkoscEtykiety.Set(Options.Settings.wielkoscEtykiety);
            this.tbRozdzielczosc.Set(Options.Settings.rozdzielczosc);
            this.tbIp.Text = Options.Settings.ip;
            this.tbMac.Text = Options.Settings.mac;
            this.tbPortDruk.Set(Options.Settings.portDruk);
            this.cbWlasneWydruki.Checked = Options.Settings.wlasneWydruki;
            this.Odswiez();
        }

        /// <summary>
        /// Unbound grid: rows are rebuilt by hand, with pid kept in a hidden column. A null table
        /// leaves the list empty.
        /// </summary>
        private void Odswiez()
        {
            this.dgWydruki.Rows.Clear();
            DataTable dt = new sql.WlasneWydruki().Fill();
            if (dt != null)
                foreach (DataRow row in dt.Rows)
                    this.dgWydruki.Rows.Add(false, row["nazwa"].ToString(), Convert.ToInt32(row["pid"]));
        }

        /// <summary>
        /// The chosen template file, or null when none is chosen or its tags are not all known.
        /// </summary>
        private byte[] WczytajWzor(out string nazwa)
        {
            // nazwa stays null on every path that returns null.
            nazwa = null;
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() != DialogResult.OK)
                return null;
            byte[] plik = File.ReadAllBytes(dialog.FileName);
            // Encoding.Default is used only to check the tags; the bytes stored are the file
            // exactly as read.
            string blad = this.metki.SprawdzSkladnieTagow(Encoding.Default.GetString(plik));
            if (blad != null)
            {
                MessageBox.Show(blad, "garrenix");
                return null;
            }
            // The template's name is the file name without its extension.
            nazwa = Path.GetFileNameWithoutExtension(dialog.FileName);
            return plik;
        }

        private void btDodaj_Click(object sender, EventArgs e)
        {
            byte[] plik = this.WczytajWzor(out string nazwa);
            if (plik == null)
                return;
            this.metki.ZapiszMetke(nazwa, plik);
            this.Odswiez();
        }

        private void btZmien_Click(object sender, EventArgs e)
        {
            // Zmień needs a selected row; without one no file dialog opens.
            if (this.dgWydruki.CurrentRow == null)
                return;
            // Only the file contents change; the row keeps its existing name.
            byte[] plik = this.WczytajWzor(out _);
            if (plik == null)
                return;
            this.metki.ZmienMetke(Convert.ToInt32(this.dgWydruki.CurrentRow.Cells["pid"].Value), plik);
            this.Odswiez();
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            // Commits a pending checkbox edit, so a box ticked just before clicking counts.
            this.dgWydruki.EndEdit();
            foreach (DataGridViewRow row in this.dgWydruki.Rows)
                if (Convert.ToBoolean(row.Cells["cb"].Value))
                    this.metki.UsunMetke(Convert.ToInt32(row.Cells["pid"].Value));
            // Odswiez rebuilds the rows, so all ticks are cleared afterwards.
            this.Odswiez();
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            // Each setting goes to Save as a one-member anonymous object, so it is written under
            // its own property name.
            Options.Settings.typDruk = this.tbTypDruk.ToInt();
            Options.Save(new { Options.Settings.typDruk });
            Options.Settings.typLacza = this.tbTypLacza.ToInt();
            Options.Save(new { Options.Settings.typLacza });
            Options.Settings.wielkoscEtykiety = this.tbWielkoscEtykiety.ToInt();
            Options.Save(new { Options.Settings.wielkoscEtykiety });
            Options.Settings.rozdzielczosc = this.tbRozdzielczosc.ToInt();
            Options.Save(new { Options.Settings.rozdzielczosc });
            Options.Settings.ip = this.tbIp.Text;
            Options.Save(new { Options.Settings.ip });
            Options.Settings.mac = this.tbMac.Text;
            Options.Save(new { Options.Settings.mac });
            Options.Settings.portDruk = this.tbPortDruk.ToInt();
            Options.Save(new { Options.Settings.portDruk });
            Options.Settings.wlasneWydruki = this.cbWlasneWydruki.Checked;
            Options.Save(new { Options.Settings.wlasneWydruki });
            base.Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            // Options.Settings change only in btZapisz_Click, so closing here discards the edits.
            base.Close();
        }

        private void InitializeComponent()
        {
            this.tbTypDruk = new myTextBox { Name = "tbTypDruk", myOnlyDigit = true, Location = new Point(120, 12), Size = new Size(60, 20), TabIndex = 0 };
            this.tbTypLacza = new myTextBox { Name = "tbTypLacza", myOnlyDigit = true, Location = new Point(120, 38), Size = new Size(60, 20), TabIndex = 1 };
            this.tbWielkoscEtykiety = new myTextBox { Name = "tbWielkoscEtykiety", myOnlyDigit = true, Location = new Point(120, 64), Size = new Size(60, 20), TabIndex = 2 };
            this.tbRozdzielczosc = new myTextBox { Name = "tbRozdzielczosc", myOnlyDigit = true, Location = new Point(120, 90), Size = new Size(60, 20), TabIndex = 3 };
            this.tbIp = new TextBox { Name = "tbIp", Location = new Point(120, 116), Size = new Size(120, 20), TabIndex = 4 };
            this.tbMac = new TextBox { Name = "tbMac", Location = new Point(120, 142), Size = new Size(120, 20), TabIndex = 5 };
            this.tbPortDruk = new myTextBox { Name = "tbPortDruk", myOnlyDigit = true, Location = new Point(120, 168), Size = new Size(60, 20), TabIndex = 6 };
            this.cbWlasneWydruki = new CheckBox { Name = "cbWlasneWydruki", Text = "Własne wzory etykiet", AutoSize = true, Location = new Point(12, 198), TabIndex = 7 };
            this.dgWydruki = new DataGridView { Name = "dgWydruki", Location = new Point(12, 222), Size = new Size(300, 120), TabIndex = 8,
                AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            this.dgWydruki.Columns.Add(new DataGridViewCheckBoxColumn { Name = "cb", HeaderText = "", FillWeight = 15 });
            this.dgWydruki.Columns.Add(new DataGridViewTextBoxColumn { Name = "nazwa", HeaderText = "Wzór etykiety", ReadOnly = true });
            this.dgWydruki.Columns.Add(new DataGridViewTextBoxColumn { Name = "pid", Visible = false });
            this.btDodaj = new Button { Name = "btDodaj", Text = "Dodaj", FlatStyle = FlatStyle.Flat, Location = new Point(318, 222), Size = new Size(75, 23), TabIndex = 9 };
            this.btZmien = new Button { Name = "btZmien", Text = "Zmień plik", FlatStyle = FlatStyle.Flat, Location = new Point(318, 251), Size = new Size(75, 23), TabIndex = 10 };
            this.btUsun = new Button { Name = "btUsun", Text = "Usuń", FlatStyle = FlatStyle.Flat, Location = new Point(318, 280), Size = new Size(75, 23), TabIndex = 11 };
            this.btAnuluj = new Button { Name = "btAnuluj", Text = "Anuluj", FlatStyle = FlatStyle.Flat, Location = new Point(237, 354), Size = new Size(75, 23), TabIndex = 13 };
            this.btZapisz = new Button { Name = "btZapisz", Text = "Zapisz", FlatStyle = FlatStyle.Flat, Location = new Point(318, 354), Size = new Size(75, 23), TabIndex = 12 };
            this.btDodaj.Click += new EventHandler(this.btDodaj_Click);
            this.btZmien.Click += new EventHandler(this.btZmien_Click);
            this.btUsun.Click += new EventHandler(this.btUsun_Click);
            this.btAnuluj.Click += new EventHandler(this.btAnuluj_Click);
            this.btZapisz.Click += new EventHandler(this.btZapisz_Click);
            this.SuspendLayout();
            this.Controls.AddRange(new Control[] {
                this.tbTypDruk, this.tbTypLacza, this.tbWielkoscEtykiety, this.tbRozdzielczosc, this.tbIp, this.tbMac, this.tbPortDruk, this.cbWlasneWydruki,
                this.dgWydruki, this.btDodaj, this.btZmien, this.btUsun, this.btZapisz, this.btAnuluj,
                new Label { Text = "Typ drukarki:", AutoSize = true, Location = new Point(12, 15) },
                new Label { Text = "Typ łącza:", AutoSize = true, Location = new Point(12, 41) },
                new Label { Text = "Wielkość etykiety:", AutoSize = true, Location = new Point(12, 67) },
                new Label { Text = "Rozdzielczość:", AutoSize = true, Location = new Point(12, 93) },
                new Label { Text = "Adres IP:", AutoSize = true, Location = new Point(12, 119) },
                new Label { Text = "Adres MAC:", AutoSize = true, Location = new Point(12, 145) },
                new Label { Text = "Port:", AutoSize = true, Location = new Point(12, 171) } });
            base.Okno("Wydruk etykiet", 405, 389);
            this.Load += new EventHandler(this.Drukarki_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
