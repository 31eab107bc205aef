namespace Konfig.Opcje
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The program's name and the file version of konfig, the one the service compares with an
    /// update (rootServer.Ftp).
    /// </summary>
    public class Oprogramie : form
    {
        private Label lbNazwa;
        private Label lbWersja;
        private Button btAnuluj;

        public Oprogramie()
        {
            this.InitializeComponent();
            base.SetColor(this);
        }

        private void Oprogramie_Load(object sender, EventArgs e)
        {
            // navireo wins over jakiGM when both are set.
            this.lbNazwa.Text = "Serwer GARRENIX-" + (Program.navireo ? "Navireo" : Program.jakiGM.ToString());
            // FileVersion comes from the file's version resource, which can differ from the
            // assembly version.
            this.lbWersja.Text = "Wersja: " + FileVersionInfo.GetVersionInfo(typeof(Oprogramie).Assembly.Location).FileVersion;
        }

        private void InitializeComponent()
        {
            this.lbNazwa = new Label { Name = "lbNazwa", AutoSize = true, Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold), Location = new Point(12, 12) };
            this.lbWersja = new Label { Name = "lbWersja", AutoSize = true, Location = new Point(12, 44) };
            this.btAnuluj = new Button { Name = "btAnuluj", Text = "Zamknij", FlatStyle = FlatStyle.Flat, Location = new Point(177, 72), Size = new Size(75, 23), TabIndex = 0 };
            this.btAnuluj.Click += (s, e) => this.Close();
            this.SuspendLayout();
            this.Controls.AddRange(new Control[] { this.lbNazwa, this.lbWersja, this.btAnuluj });
            base.Okno("O programie", 264, 107);
            this.Load += new EventHandler(this.Oprogramie_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
