namespace Konfig.Opcje
{
    using SyteTor;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The terminal's reader: its sound and vibration, and which part of a read code is the EAN
    /// (from poczatekEAN to koniecEAN, or up to the end mark).
    /// </summary>
    public class Czytnik : form
    {
        private CheckBox cbDzwiek;
        private CheckBox cbWibracje;
        private myTextBox tbPoczatekEAN;
        private myTextBox tbKoniecEAN;
        private TextBox tbZnacznikKoncaEAN;
        private Button btZapisz;
        private Button btAnuluj;

        public Czytnik()
        {
            this.InitializeComponent();
            base.SetColor(this);
        }

        private void Czytnik_Load(object sender, EventArgs e)
        {
            this.cbDzwiek.Checked = Options.Settings.dzwiek;
            this.cbWibracje.Checked = Options.Settings.wibracje;
            this.tbPoczatekEAN.Set(Options.Settings.poczatekEAN);
            this.tbKoniecEAN.Set(Options.Settings.koniecEAN);
            this.tbZnacznikKoncaEAN.Text = Options.Settings.znacznikKoncaEAN;
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            Options.Settings.dzwiek = this.cbDzwiek.Checked;
            // Each value is saved as soon as it is set. The anonymous object names its member
            // after the field, so renaming a field changes the name Save receives.
            Options.Save(new { Options.Settings.dzwiek });
            Options.Settings.wibracje = this.cbWibracje.Checked;
            Options.Save(new { Options.Settings.wibracje });
            Options.Settings.poczatekEAN = this.tbPoczatekEAN.ToInt();
            Options.Save(new { Options.Settings.poczatekEAN });
            Options.Settings.koniecEAN = this.tbKoniecEAN.ToInt();
            Options.Save(new { Options.Settings.koniecEAN });
            Options.Settings.znacznikKoncaEAN = this.tbZnacznikKoncaEAN.Text;
            Options.Save(new { Options.Settings.znacznikKoncaEAN });
            base.Close();
        }

        /// <summary>
        /// Nothing is written before Zapisz, so closing here leaves Options.Settings as it was.
        /// </summary>
        private void btAnuluj_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            this.cbDzwiek = new CheckBox { Name = "cbDzwiek", Text = "Dźwięk", AutoSize = true, Location = new Point(12, 12), TabIndex = 0 };
            this.cbWibracje = new CheckBox { Name = "cbWibracje", Text = "Wibracje", AutoSize = true, Location = new Point(12, 35), TabIndex = 1 };
            this.tbPoczatekEAN = new myTextBox { Name = "tbPoczatekEAN", myOnlyDigit = true, Location = new Point(160, 64), Size = new Size(80, 20), TabIndex = 2 };
            this.tbKoniecEAN = new myTextBox { Name = "tbKoniecEAN", myOnlyDigit = true, Location = new Point(160, 90), Size = new Size(80, 20), TabIndex = 3 };
            this.tbZnacznikKoncaEAN = new TextBox { Name = "tbZnacznikKoncaEAN", Location = new Point(160, 116), Size = new Size(80, 20), TabIndex = 4 };
            this.btAnuluj = new Button { Name = "btAnuluj", Text = "Anuluj", FlatStyle = FlatStyle.Flat, Location = new Point(84, 150), Size = new Size(75, 23), TabIndex = 6 };
            this.btZapisz = new Button { Name = "btZapisz", Text = "Zapisz", FlatStyle = FlatStyle.Flat, Location = new Point(165, 150), Size = new Size(75, 23), TabIndex = 5 };
            this.btAnuluj.Click += new EventHandler(this.btAnuluj_Click);
            this.btZapisz.Click += new EventHandler(this.btZapisz_Click);
            this.SuspendLayout();
            this.Controls.AddRange(new Control[] {
                this.cbDzwiek, this.cbWibracje, this.tbPoczatekEAN, this.tbKoniecEAN, this.tbZnacznikKoncaEAN, this.btZapisz, this.btAnuluj,
                new Label { Text = "Początek kodu EAN:", AutoSize = true, Location = new Point(12, 67) },
                new Label { Text = "Koniec kodu EAN:", AutoSize = true, Location = new Point(12, 93) },
                new Label { Text = "Znacznik końca EAN:", AutoSize = true, Location = new Point(12, 119) } });
            base.Okno("Czytnik", 254, 185);
            this.Load += new EventHandler(this.Czytnik_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
