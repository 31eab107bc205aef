namespace Konfig.Opcje
{
    using SyteTor;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The messages of sql.Info (licence server news, trial and licence notices), newest first;
    /// a deleted one is only marked (lp -1000) and no longer shown.
    /// </summary>
    public class Info : form
    {
        private DataGridView dgInfo;
        private Button btUsun;
        private Button btAnuluj;

        public Info()
        {
            this.InitializeComponent();
            base.SetColor(this);
        }

        private void Odswiez()
        {
            // Rows marked deleted (lp -1000) are hidden. Rows with the same date fall back to pid,
            // newest first.
            this.dgInfo.DataSource = DB.db.GetDTFromDB("SELECT * FROM info WHERE lp <> -1000 ORDER BY data DESC, pid DESC");
            Konfig.system.SetColorGrid(this.dgInfo);
        }

        private void btUsun_Click(object sender, EventArgs e)
        {
            if (this.dgInfo.CurrentRow == null)
                return;
            // pid is not a grid column, so it is read from the bound row.
            new sql.Info().Delete(Convert.ToInt32(((DataRowView)this.dgInfo.CurrentRow.DataBoundItem)["pid"]));
            this.Odswiez();
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void InitializeComponent()
        {
            this.dgInfo = new DataGridView { Name = "dgInfo", AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, Location = new Point(12, 12), Size = new Size(660, 300), TabIndex = 0 };
            foreach (string k in new[] { "data:Data", "t1:Temat", "info2:Treść", "link:Link" })
            {
                string[] p = k.Split(':');
                this.dgInfo.Columns[this.dgInfo.Columns.Add(p[0], p[1])].DataPropertyName = p[0];
            }
            this.dgInfo.Columns["info2"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.btUsun = new Button { Name = "btUsun", Text = "Usuń", FlatStyle = FlatStyle.Flat, Location = new Point(12, 324), Size = new Size(75, 23), TabIndex = 1 };
            this.btAnuluj = new Button { Name = "btAnuluj", Text = "Zamknij", FlatStyle = FlatStyle.Flat, Location = new Point(597, 324), Size = new Size(75, 23), TabIndex = 2 };
            this.btUsun.Click += new EventHandler(this.btUsun_Click);
            this.btAnuluj.Click += new EventHandler(this.btAnuluj_Click);
            this.SuspendLayout();
            this.Controls.AddRange(new Control[] { this.dgInfo, this.btUsun, this.btAnuluj });
            base.Okno("Informacje", 684, 359);
            this.Load += (s, e) => this.Odswiez();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
