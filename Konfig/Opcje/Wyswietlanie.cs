namespace Konfig.Opcje
{
    using SyteTor;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The number of the terminal's colour theme.
    /// </summary>
    public class Wyswietlanie : form
    {
        private myTextBox tbMotyw;
        private Button btZapisz;
        private Button btAnuluj;

        public Wyswietlanie()
        {
            this.InitializeComponent();
            base.SetColor(this);
        }

        private void Wyswietlanie_Load(object sender, EventArgs e)
        {
            this.tbMotyw.Set(Options.Settings.motyw);
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            // ToInt gives 0 for an empty box or text that does not parse, so saving then stores
            // theme 0.
            Options.Settings.motyw = this.tbMotyw.ToInt();
            // Save receives an anonymous object holding only motyw.
            Options.Save(new { Options.Settings.motyw });
            base.Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            this.tbMotyw = new myTextBox { Name = "tbMotyw", myOnlyDigit = true, Location = new Point(80, 12), Size = new Size(60, 20), TabIndex = 0 };
            this.btAnuluj = new Button { Name = "btAnuluj", Text = "Anuluj", FlatStyle = FlatStyle.Flat, Location = new Point(12, 46), Size = new Size(75, 23), TabIndex = 2 };
            this.btZapisz = new Button { Name = "btZapisz", Text = "Zapisz", FlatStyle = FlatStyle.Flat, Location = new Point(93, 46), Size = new Size(75, 23), TabIndex = 1 };
            this.btAnuluj.Click += new EventHandler(this.btAnuluj_Click);
            this.btZapisz.Click += new EventHandler(this.btZapisz_Click);
            this.SuspendLayout();
            this.Controls.AddRange(new Control[] { this.tbMotyw, this.btZapisz, this.btAnuluj,
                new Label { Text = "Motyw:", AutoSize = true, Location = new Point(12, 15) } });
            base.Okno("Wyświetlanie", 182, 81);
            this.Load += new EventHandler(this.Wyswietlanie_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
