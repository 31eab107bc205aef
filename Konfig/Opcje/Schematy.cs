namespace Konfig.Opcje
{
    using SyteTor;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// The settings schemas (sql.Schematy). A schema's number is its position in the list, as
    /// the terminals get it (DajSchematy); the active one is the template the other forms edit.
    /// </summary>
    public class Schematy : form
    {
        private DataGridView dgSchematy;
        private TextBox tbNazwa;
        private ComboBox cbAktywny;
        private Button btDodaj;
        private Button btUsun;
        private Button btZapisz;
        private Button btAnuluj;

        public Schematy()
        {
            this.InitializeComponent();
            base.SetColor(this);
        }

        private void Odswiez()
        {
            DataTable dt = new sql.Schematy().Fill();
            this.dgSchematy.DataSource = dt;
            Konfig.system.SetColorGrid(this.dgSchematy);
            this.cbAktywny.Items.Clear();
            this.cbAktywny.Items.AddRange(dt.Rows.Cast<DataRow>().Select(r => r["nazwa"]).ToArray());
            // nr_szablonu is 1-based; if it points past the list, nothing is selected.
            if (Options.nr_szablonu <= this.cbAktywny.Items.Count)
                this.cbAktywny.SelectedIndex = Options.nr_szablonu - 1;
        }

        private void btDodaj_Click(object sender, EventArgs e)
        {
            // Blank names are ignored; the stored name is trimmed.
            if (this.tbNazwa.Text.Trim() == "")
                return;
            new sql.Schematy { nazwa = this.tbNazwa.Text.Trim() }.Insert();
            this.tbNazwa.Text = "";
            this.Odswiez();
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            // Commits a pending checkbox edit so the last tick counts.
            this.dgSchematy.EndEdit();
            foreach (DataGridViewRow r in this.dgSchematy.Rows)
                if (Convert.ToBoolean(r.Cells["check1"].Value))
                    new sql.Schematy().Delete(Convert.ToInt32(((DataRowView)r.DataBoundItem)["pid"]));
            this.Odswiez();
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            if (this.cbAktywny.SelectedIndex >= 0)
            {
                // Back to the 1-based number. Since it is a position, deleting an earlier schema
                // shifts which schema it means.
                Options.nr_szablonu = this.cbAktywny.SelectedIndex + 1;
                Options.ZapiszNrSzablonu();
                // Reload so Options.Settings hold the newly active schema before other forms read
                // them.
                Options.Load();
            }
            base.Close();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            this.dgSchematy = new DataGridView { Name = "dgSchematy", AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, Location = new Point(12, 12), Size = new Size(300, 200), TabIndex = 0 };
            this.dgSchematy.Columns.Add(new DataGridViewCheckBoxColumn { Name = "check1", DataPropertyName = "check1", HeaderText = "", TrueValue = 1L, FalseValue = 0L, Width = 30 });
            DataGridViewColumn c = this.dgSchematy.Columns[this.dgSchematy.Columns.Add("nazwa", "Nazwa")];
            c.DataPropertyName = "nazwa";
            c.ReadOnly = true;
            c.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.tbNazwa = new TextBox { Name = "tbNazwa", Location = new Point(12, 224), Size = new Size(170, 20), TabIndex = 1 };
            this.btDodaj = new Button { Name = "btDodaj", Text = "Dodaj", FlatStyle = FlatStyle.Flat, Location = new Point(188, 222), Size = new Size(60, 23), TabIndex = 2 };
            this.btUsun = new Button { Name = "btUsun", Text = "Usuń", FlatStyle = FlatStyle.Flat, Location = new Point(252, 222), Size = new Size(60, 23), TabIndex = 3 };
            this.cbAktywny = new ComboBox { Name = "cbAktywny", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(112, 258), Size = new Size(200, 21), TabIndex = 4 };
            this.btAnuluj = new Button { Name = "btAnuluj", Text = "Anuluj", FlatStyle = FlatStyle.Flat, Location = new Point(156, 292), Size = new Size(75, 23), TabIndex = 6 };
            this.btZapisz = new Button { Name = "btZapisz", Text = "Zapisz", FlatStyle = FlatStyle.Flat, Location = new Point(237, 292), Size = new Size(75, 23), TabIndex = 5 };
            this.btDodaj.Click += new EventHandler(this.btDodaj_Click);
            this.btUsun.Click += new EventHandler(this.btUsun_Click);
            this.btZapisz.Click += new EventHandler(this.btZapisz_Click);
            this.btAnuluj.Click += new EventHandler(this.btAnuluj_Click);
            this.SuspendLayout();
            this.Controls.AddRange(new Control[] { this.dgSchematy, this.tbNazwa, this.btDodaj, this.btUsun, this.cbAktywny, this.btZapisz, this.btAnuluj,
                new Label { Text = "Aktywny schemat:", AutoSize = true, Location = new Point(12, 261) } });
            base.Okno("Schematy ustawień", 324, 327);
            this.Load += (s, e) => this.Odswiez();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
