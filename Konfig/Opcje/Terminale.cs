namespace Konfig.Opcje
{
    using SyteTor;
    using System;
    using System.Data;
    using System.Data.SQLite;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// The terminals the service has seen (sql.Terminale), deleting the checked ones, and their
    /// trial or licence key, which only the licence server gives.
    /// </summary>
    public class Terminale : form
    {
        private DataGridView dgTerminale;
        private Button btUsun;
        private Button btWersjaTestowa;
        private Button btAktywuj;
        private Button btAnuluj;

        public Terminale()
        {
            this.InitializeComponent();
            base.SetColor(this);
        }

        private void Odswiez()
        {
            this.dgTerminale.DataSource = new sql.Terminale().Fill(true);
            Konfig.system.SetColorGrid(this.dgTerminale);
        }

        private DataRow[] Zaznaczone()
        {
            // Commits a check box that is still being edited, so a tick given just before the
            // click is counted.
            this.dgTerminale.EndEdit();
            // The check column stores 1L and 0L, and Convert.ToBoolean turns any non-zero value
            // into true.
            return this.dgTerminale.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToBoolean(r.Cells["check1"].Value))
                .Select(r => ((DataRowView)r.DataBoundItem).Row).ToArray();
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            // Each ticked terminal is deleted by its pid. The grid is reloaded once, after all
            // deletions.
            foreach (DataRow row in this.Zaznaczone())
                new sql.Terminale().Delete(Convert.ToInt32(row["pid"]));
            this.Odswiez();
        }

        /// <summary>
        /// One trial key per NIP, from the licence server once; the NIP's terminals without a
        /// licence take it.
        /// </summary>
        private void btWersjaTestowa_Click(object sender, EventArgs e)
        {
            // Distinct means that ticking several terminals of one NIP still asks the server only
            // once.
            foreach (string nip in this.Zaznaczone().Select(r => r["nip"].ToString()).Distinct())
            {
                // A trial key already stored for the NIP is reused without calling the server.
                DataRow start = new sql.Terminale().GetStartAK(nip);
                string ak = start?["ak"].ToString();
                if (start == null)
                {
                    http h = new http(Program.jakiGM);
                    // On failure the NIP is skipped without a message, and its terminals keep
                    // their key.
                    if (h.Get<http.ActiveStartKey>("GetStartActiveKey/" + nip, false) != http.GetResult.Ok)
                        continue;
                    // Starter days for a server installed 12 days ago: 30 - 12 = 18. After 40 days
                    // the result is 0. The int cast cuts off partial days.
                    ak = h.ask.response.ActiveKey;
                    // As rootServer counts them: 30 days from the server's install date; a stored starter is kept.
                    if (!new sql.Startery().Fill(nip))
                        new sql.Startery { data_instalacji = h.ask.response.data_instalacji, ostatnia_data = DateTime.Today,
                            ilosc_dni = Math.Max(0, 30 - (int)(DateTime.Today - h.ask.response.data_instalacji).TotalDays) }.InsertOrUpdate(nip);
                }
                // Every terminal of the NIP with an empty token gets the key, whether ticked or
                // not. Licensed terminals keep their own key.
                DB.db.SQLCmdParams("UPDATE terminale SET ak = @ak WHERE nip = @nip AND token = ''", new SQLiteParameter("@ak", ak), new SQLiteParameter("@nip", nip));
            }
            this.Odswiez();
        }

        private void btAktywuj_Click(object sender, EventArgs e)
        {
            license l = new license();
            foreach (DataRow row in this.Zaznaczone())
            {
                // A failing terminal shows its own message, and the rest are still tried.
                http h = new http(Program.jakiGM);
                http.GetResult res = h.Get<http.ActiveKey>(string.Format("GetActiveKey/{0}/{1}", row["nip"], row["device_id"]), false);
                if (res != http.GetResult.Ok)
                {
                    MessageBox.Show(string.Format("{0}: {1}", row["device_id"], res == http.GetResult.Przeterminowana ? "licencja wygasła"
                        : res == http.GetResult.BrakTokena ? "brak licencji" : "brak połączenia z serwerem licencji"), "GARRENIX");
                    continue;
                }
                // The token ties the key to the terminal: the key's own token, or the expiry date of a yearly licence.
                string token, nip, device;
                if (l.LicencjaRoczna()) l.DecodeActiveKey2(h.ak, out token, out nip, out device);
                else l.DecodeActiveKey(h.ak, out token, out nip, out device);
                // Only the ticked row, found by pid, gets the key and token. The trial key, by
                // contrast, is written per NIP.
                DB.db.SQLCmdParams("UPDATE terminale SET ak = @ak, token = @token WHERE pid = @pid",
                    new SQLiteParameter("@ak", h.ak), new SQLiteParameter("@token", token), new SQLiteParameter("@pid", row["pid"]));
            }
            this.Odswiez();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            this.dgTerminale = new DataGridView { Name = "dgTerminale", AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, Location = new Point(12, 12), Size = new Size(760, 300), TabIndex = 0 };
            this.dgTerminale.Columns.Add(new DataGridViewCheckBoxColumn { Name = "check1", DataPropertyName = "check1", HeaderText = "", TrueValue = 1L, FalseValue = 0L, Width = 30 });
            foreach (string k in new[] { "device_id:Numer urządzenia", "nip:NIP", "token:Licencja", "nazwa:Nazwa", "ver:Wersja", "zalogowany2:Zalogowany", "blokada2:Blokada", "czas:Ostatnio" })
            {
                string[] p = k.Split(':');
                DataGridViewColumn c = this.dgTerminale.Columns[this.dgTerminale.Columns.Add(p[0], p[1])];
                c.DataPropertyName = p[0];
                c.ReadOnly = true;
            }
            this.btUsun = new Button { Name = "btUsun", Text = "Usuń zaznaczone", FlatStyle = FlatStyle.Flat, Location = new Point(12, 324), Size = new Size(120, 23), TabIndex = 1 };
            this.btWersjaTestowa = new Button { Name = "btWersjaTestowa", Text = "Aktywuj wersję testową", FlatStyle = FlatStyle.Flat, Location = new Point(140, 324), Size = new Size(150, 23), TabIndex = 2 };
            this.btAktywuj = new Button { Name = "btAktywuj", Text = "Aktywuj licencję", FlatStyle = FlatStyle.Flat, Location = new Point(298, 324), Size = new Size(120, 23), TabIndex = 3 };
            this.btAnuluj = new Button { Name = "btAnuluj", Text = "Zamknij", FlatStyle = FlatStyle.Flat, Location = new Point(697, 324), Size = new Size(75, 23), TabIndex = 4 };
            this.btUsun.Click += new EventHandler(this.btUsun_Click);
            this.btWersjaTestowa.Click += new EventHandler(this.btWersjaTestowa_Click);
            this.btAktywuj.Click += new EventHandler(this.btAktywuj_Click);
            this.btAnuluj.Click += new EventHandler(this.btAnuluj_Click);
            this.SuspendLayout();
            this.Controls.AddRange(new Control[] { this.dgTerminale, this.btUsun, this.btWersjaTestowa, this.btAktywuj, this.btAnuluj });
            base.Okno("Terminale", 784, 359);
            this.Load += (s, e) => this.Odswiez();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
