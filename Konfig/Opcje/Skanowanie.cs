namespace Konfig.Opcje
{
    using SyteTor;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// How the terminal scans into documents and orders: stock checks, merging, repeated codes,
    /// the default quantity and what completing an order allows.
    /// </summary>
    public class Skanowanie : form
    {
        private CheckBox cbSprawdzStany;
        private CheckBox cbSzybkieSkanowanie;
        private CheckBox cbScalajTowary;
        private CheckBox cbBlokujPowtorzeniaEAN;
        private CheckBox cbZamowieniaRoznicowe;
        private CheckBox cbNowePozycjeKompletacja;
        private CheckBox cbNadmiaroweIlosciKompletacja;
        private CheckBox cbKompletneKompletacje;
        private myTextBox tbDomyslnaIlosc;
        private Button btZapisz;
        private Button btAnuluj;

        public Skanowanie()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, so every control it may touch already exists.
            base.SetColor(this);
        }

        /// <summary>
        /// Shows the values held in Options.Settings. Nothing is reread from storage when the form
        /// opens.
        /// </summary>
        private void Skanowanie_Load(object sender, EventArgs e)
        {
            this.cbSprawdzStany.Checked = Options.Settings.sprawdzStany;
            this.cbSzybkieSkanowanie.Checked = Options.Settings.szybkieSkanowanie;
            this.cbScalajTowary.Checked = Options.Settings.scalajTowary;
            this.cbBlokujPowtorzeniaEAN.Checked = Options.Settings.blokujPowtorzeniaEAN;
            this.cbZamowieniaRoznicowe.Checked = Options.Settings.zamowieniaRoznicowe;
            this.cbNowePozycjeKompletacja.Checked = Options.Settings.nowePozycjeKompletacja;
            this.cbNadmiaroweIlosciKompletacja.Checked = Options.Settings.nadmiaroweIlosciKompletacja;
            this.cbKompletneKompletacje.Checked = Options.Settings.KompletneKompletacje;
            this.tbDomyslnaIlosc.Set(Options.Settings.domyslnaIlosc);
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            Options.Settings.sprawdzStany = this.cbSprawdzStany.Checked;
            // Each field is set and then saved on its own. The anonymous object's only property
            // takes the field's name, so renaming a setting changes what Save receives.
            Options.Save(new { Options.Settings.sprawdzStany });
            Options.Settings.szybkieSkanowanie = this.cbSzybkieSkanowanie.Checked;
            Options.Save(new { Options.Settings.szybkieSkanowanie });
            Options.Settings.scalajTowary = this.cbScalajTowary.Checked;
            Options.Save(new { Options.Settings.scalajTowary });
            Options.Settings.blokujPowtorzeniaEAN = this.cbBlokujPowtorzeniaEAN.Checked;
            Options.Save(new { Options.Settings.blokujPowtorzeniaEAN });
            Options.Settings.zamowieniaRoznicowe = this.cbZamowieniaRoznicowe.Checked;
            Options.Save(new { Options.Settings.zamowieniaRoznicowe });
            Options.Settings.nowePozycjeKompletacja = this.cbNowePozycjeKompletacja.Checked;
            Options.Save(new { Options.Settings.nowePozycjeKompletacja });
            Options.Settings.nadmiaroweIlosciKompletacja = this.cbNadmiaroweIlosciKompletacja.Checked;
            Options.Save(new { Options.Settings.nadmiaroweIlosciKompletacja });
            Options.Settings.KompletneKompletacje = this.cbKompletneKompletacje.Checked;
            Options.Save(new { Options.Settings.KompletneKompletacje });
            // The default quantity is read as a decimal, not a whole number. It is written last,
            // and Close runs only after every value has been saved.
            Options.Settings.domyslnaIlosc = this.tbDomyslnaIlosc.ToDecimal();
            Options.Save(new { Options.Settings.domyslnaIlosc });
            base.Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            // Closes without touching Options.Settings, so any ticks made here are dropped.
            base.Close();
        }

        private void InitializeComponent()
        {
            this.cbSprawdzStany = new CheckBox { Name = "cbSprawdzStany", Text = "Sprawdzaj stany magazynowe", AutoSize = true, Location = new Point(12, 12), TabIndex = 0 };
            this.cbSzybkieSkanowanie = new CheckBox { Name = "cbSzybkieSkanowanie", Text = "Szybkie skanowanie", AutoSize = true, Location = new Point(12, 35), TabIndex = 1 };
            this.cbScalajTowary = new CheckBox { Name = "cbScalajTowary", Text = "Scalaj pozycje tego samego towaru", AutoSize = true, Location = new Point(12, 58), TabIndex = 2 };
            this.cbBlokujPowtorzeniaEAN = new CheckBox { Name = "cbBlokujPowtorzeniaEAN", Text = "Blokuj powtórzenia kodu EAN", AutoSize = true, Location = new Point(12, 81), TabIndex = 3 };
            this.cbZamowieniaRoznicowe = new CheckBox { Name = "cbZamowieniaRoznicowe", Text = "Zamówienia różnicowe", AutoSize = true, Location = new Point(12, 104), TabIndex = 4 };
            this.cbNowePozycjeKompletacja = new CheckBox { Name = "cbNowePozycjeKompletacja", Text = "Nowe pozycje przy kompletacji", AutoSize = true, Location = new Point(12, 127), TabIndex = 5 };
            this.cbNadmiaroweIlosciKompletacja = new CheckBox { Name = "cbNadmiaroweIlosciKompletacja", Text = "Nadmiarowe ilości przy kompletacji", AutoSize = true, Location = new Point(12, 150), TabIndex = 6 };
            this.cbKompletneKompletacje = new CheckBox { Name = "cbKompletneKompletacje", Text = "Tylko kompletne kompletacje", AutoSize = true, Location = new Point(12, 173), TabIndex = 7 };
            this.tbDomyslnaIlosc = new myTextBox { Name = "tbDomyslnaIlosc", myOnlyDigit = true, myCommaAllowed = true, myAfterComma = 3, Location = new Point(120, 202), Size = new Size(80, 20), TabIndex = 8 };
            this.btAnuluj = new Button { Name = "btAnuluj", Text = "Anuluj", FlatStyle = FlatStyle.Flat, Location = new Point(124, 236), Size = new Size(75, 23), TabIndex = 10 };
            this.btZapisz = new Button { Name = "btZapisz", Text = "Zapisz", FlatStyle = FlatStyle.Flat, Location = new Point(205, 236), Size = new Size(75, 23), TabIndex = 9 };
            this.btAnuluj.Click += new EventHandler(this.btAnuluj_Click);
            this.btZapisz.Click += new EventHandler(this.btZapisz_Click);
            this.SuspendLayout();
            this.Controls.AddRange(new Control[] {
                this.cbSprawdzStany, this.cbSzybkieSkanowanie, this.cbScalajTowary, this.cbBlokujPowtorzeniaEAN, this.cbZamowieniaRoznicowe,
                this.cbNowePozycjeKompletacja, this.cbNadmiaroweIlosciKompletacja, this.cbKompletneKompletacje, this.tbDomyslnaIlosc, this.btZapisz, this.btAnuluj,
                new Label { Text = "Domyślna ilość:", AutoSize = true, Location = new Point(12, 205) } });
            base.Okno("Skanowanie", 294, 271);
            this.Load += new EventHandler(this.Skanowanie_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
