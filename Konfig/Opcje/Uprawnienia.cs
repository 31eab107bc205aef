/*
 * Edits one user's permissions within one podmiot: warehouses and document types in two grids,
 * plus product and contractor options in checkbox groups. The Load handler builds a uprawnienia
 * object from podmiot, uzytkownik and Program.jakiGM and fills each section from its Daj* result.
 * Each "Wszystkie" radio button disables its grid or checkboxes. Saving reads every grid row and
 * checkbox back into Magazyny, Dokumenty and Pozostale objects and passes all three to Zapisz in
 * one call. Kopiuj copies another user's permissions through PrzepiszUprawnienia and then reruns
 * the Load handler.
 */
using SyteTor;
using static SyteTor.uprawnienia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Konfig.Opcje
{
    public class Uprawnienia : form
    {
        private const int iloscKolumn = 5;

        /// <summary>
        /// Assigned in Uprawnienia_Load and replaced by a new instance whenever that handler runs
        /// again. Every read, save and copy in the form goes through it, so none of them may run
        /// before Load.
        /// </summary>
        uprawnienia u;
        string podmiot;
        string uzytkownik;

        private RadioButton rbWybraneMag;
        private RadioButton rbWszystkieMag;
        private Button btAnuluj;
        private Button btZapisz;
        private GroupBox gbMagazyny;
        private DataGridView dgMagazyny;
        private DataGridViewCheckBoxColumn prawo;
        private DataGridViewTextBoxColumn nazwa;
        private DataGridViewTextBoxColumn id;
        private GroupBox gbDokumenty;
        private RadioButton rbWybraneDok;
        private DataGridView dgDokumenty;
        private RadioButton rbWszystkieDok;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private CheckBox cbNoweTow;
        private CheckBox cbEdycjaTow;
        private CheckBox cbNoweKon;
        private CheckBox cbPrzegladKon;
        private RadioButton rbWybraneTow;
        private RadioButton rbWszystkieTow;
        private RadioButton rbWybraneKon;
        private RadioButton rbWszystkieKon;
        private Button btWczytaj;
        private DataGridViewTextBoxColumn typ;
        private DataGridViewCheckBoxColumn a;
        private DataGridViewCheckBoxColumn b;
        private DataGridViewCheckBoxColumn c;
        private DataGridViewCheckBoxColumn d;
        private DataGridViewCheckBoxColumn e;
        private DataGridViewTextBoxColumn id2;
        private CheckBox cbCena2;
        private CheckBox cbCena3;
        private CheckBox cbCena1;
        private System.ComponentModel.IContainer components = null;

        public Uprawnienia(string podmiot, string uzytkownik)
        {
            InitializeComponent();
            this.podmiot = podmiot;
            this.uzytkownik = uzytkownik;
        }

        /// <summary>
        /// Order matters here: u must exist before the Laduj* calls, because setting radio buttons
        /// inside them fires CheckedChanged handlers that call u again. This handler is also called
        /// directly, with null arguments, after a copy.
        /// </summary>
        private void Uprawnienia_Load(object sender, EventArgs e)
        {
            SetColor(this);
            u = new uprawnienia(podmiot, uzytkownik, Program.jakiGM);
            LadujGridMag(true);
            LadujGridDok(true);
            LadujPozostale();
            Text = string.Format("Uprawnienia dla: {0}", uzytkownik);
        }

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each grid is read row by row whatever its radio button says. If "Wszystkie" stayed
        /// selected since loading, the grid was never filled and its list is saved empty.
        /// </summary>
        private void btZapisz_Click(object sender, EventArgs e)
        {
            Magazyny m = new Magazyny();
            m.lista = new List<Magazyn>();
            m.wszystkie = rbWszystkieMag.Checked;
            foreach (DataGridViewRow dr in dgMagazyny.Rows)
                m.lista.Add(new Magazyn() { id = Convert.ToInt32(dr.Cells["id"].Value), nazwa = dr.Cells["nazwa"].Value.ToString(), prawo = Convert.ToBoolean(dr.Cells["prawo"].Value) });
            uprawnienia.Dokumenty dok = new uprawnienia.Dokumenty();
            dok.lista = new List<Dokument>();
            dok.wszystkie = rbWszystkieDok.Checked;
            // The columns map as a to CanCreate, b to CanComplete, c to AllowExcessQuantities, d
            // to CanAddPositions and e to StocksVisible. LadujGridDok uses the same mapping, so
            // the two must change together.
            foreach (DataGridViewRow dr in dgDokumenty.Rows)
                dok.lista.Add(new Dokument() { id = Convert.ToInt32(dr.Cells["id2"].Value), typ = dr.Cells["typ"].Value.ToString(), CanCreate = Convert.ToBoolean(dr.Cells["a"].Value), CanComplete = Convert.ToBoolean(dr.Cells["b"].Value), AllowExcessQuantities = Convert.ToBoolean(dr.Cells["c"].Value), CanAddPositions = Convert.ToBoolean(dr.Cells["d"].Value), StocksVisible = Convert.ToBoolean(dr.Cells["e"].Value) });
            Pozostale p = new Pozostale();
            p.towar = new Pozostale.Towar();
            p.kontrahent = new Pozostale.Kontahent();
            p.towar.wszystkie = rbWszystkieTow.Checked;
            p.kontrahent.wszystkie = rbWszystkieKon.Checked;
            p.towar.nowe = cbNoweTow.Checked;
            p.towar.edycja = cbEdycjaTow.Checked;
            // One checkbox per price sets both the edit flag and the show flag. LadujPozostale
            // reads back only edycjaCenyN, so a stored edycjaCeny2 = false with pokazCene2 = true
            // shows unchecked and is saved with both false.
            p.towar.edycjaCeny1 = p.towar.pokazCene1 = cbCena1.Checked;
            p.towar.edycjaCeny2 = p.towar.pokazCene2 = cbCena2.Checked;
            p.towar.edycjaCeny3 = p.towar.pokazCene3 = cbCena3.Checked;
            p.kontrahent.nowi = cbNoweKon.Checked;
            p.kontrahent.podglad = cbPrzegladKon.Checked;
            u.Zapisz(m, dok, p);
            Close();
        }

        private void btWczytaj_Click(object sender, EventArgs e)
        {
            using Uzytkownicy okno = new Uzytkownicy();
            // After the dialog closes, its podmiot and uzytkownik properties hold the selection.
            // They are read here before the using declaration disposes the dialog at the end of
            // the method.
            okno.kopiowaniePraw = true;
            okno.podmiot = podmiot;
            okno.ShowDialog();
            if (podmiot == okno.podmiot && uzytkownik == okno.uzytkownik)
            {
                MessageBox.Show("Nie można kopiować uprawnień z tego samego użytkowanika!");
                return;
            }
            if (string.IsNullOrEmpty(okno.uzytkownik)) return;
            if (MessageBox.Show(string.Format("Czy przekopiować uprawnienia z wybranego użytkownika: {0}", okno.uzytkownik), "", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            u.PrzepiszUprawnienia(okno.uzytkownik);
            // Rebuilds u and reloads every section with start = true. This resets the radio
            // buttons too, so edits made in the form before copying are replaced by the copied
            // permissions.
            Uprawnienia_Load(null, null);
        }

        #region Magazyny

        /// <summary>
        /// With start = true the radio buttons come from stored data; with false the user's current
        /// choice is kept and only the grid is refreshed. Setting the radios here can fire
        /// rbWszystkieMag_CheckedChanged, which calls back with false, so the grid may be bound
        /// twice on first load.
        /// </summary>
        private void LadujGridMag(bool start)
        {
            Magazyny m = u.DajMagazyny();
            if (start)
            {
                rbWszystkieMag.Checked = m.wszystkie;
                rbWybraneMag.Checked = !m.wszystkie;
            }
            if (rbWybraneMag.Checked)
            {
                dgMagazyny.Enabled = true;
                // Only nazwa and id are bound, so prawo values are written per row by matching the
                // row's id in the same list. First always finds a match because the ids came from
                // that list; with duplicate ids, each of those rows gets the first entry's flag.
                dgMagazyny.DataSource = m.lista.Select(q => new { nazwa = q.nazwa, id = q.id }).ToList();
                foreach (DataGridViewRow dr in dgMagazyny.Rows)
                    dr.Cells["prawo"].Value = m.lista.Where(q => q.id == (int)dr.Cells["id"].Value).First().prawo;
            }
            else
            {
                dgMagazyny.Enabled = false;
            }
            system.SetColorGrid(dgMagazyny);
        }

        private void ZmianaMagazynow()
        {
            if (rbWybraneMag.Checked)
            {
                dgMagazyny.Enabled = true;
                // Reloads from u each time "Wybrane" is chosen, so ticks changed before switching
                // away and back are replaced by the stored values.
                LadujGridMag(false);
            }
            else
            {
                dgMagazyny.Enabled = false;
            }
            system.SetColorGrid(dgMagazyny);
        }

        /// <summary>
        /// Radio buttons in one group raise CheckedChanged on "Wszystkie" both when it becomes
        /// checked and when it becomes unchecked, so this one handler covers both buttons.
        /// </summary>
        private void rbWszystkieMag_CheckedChanged(object sender, EventArgs e)
        {
            ZmianaMagazynow();
        }

        #endregion

        #region Dokumenty

        private void LadujGridDok(bool start)
        {
            uprawnienia.Dokumenty dok = u.DajDokumenty();
            if (start)
            {
                rbWszystkieDok.Checked = dok.wszystkie;
                rbWybraneDok.Checked = !dok.wszystkie;
            }
            if (rbWybraneDok.Checked)
            {
                dgDokumenty.Enabled = true;
                dgDokumenty.DataSource = dok.lista.Select(q => new { typ = q.typ, id = q.id }).ToList();
                foreach (DataGridViewRow dr in dgDokumenty.Rows)
                {
                    dr.Cells["a"].Value = dok.lista.Where(q => q.id == (int)dr.Cells["id2"].Value).First().CanCreate;
                    dr.Cells["b"].Value = dok.lista.Where(q => q.id == (int)dr.Cells["id2"].Value).First().CanComplete;
                    dr.Cells["c"].Value = dok.lista.Where(q => q.id == (int)dr.Cells["id2"].Value).First().AllowExcessQuantities;
                    dr.Cells["d"].Value = dok.lista.Where(q => q.id == (int)dr.Cells["id2"].Value).First().CanAddPositions;
                    dr.Cells["e"].Value = dok.lista.Where(q => q.id == (int)dr.Cells["id2"].Value).First().StocksVisible;
                    dr.Cells["typ"].ToolTipText = "kliknij aby zaznaczyć wszystkie kolumny";
                }
            }
            else
            {
                dgDokumenty.Enabled = false;
            }
            system.SetColorGrid(dgDokumenty);
        }

        private void ZmianaDokumentow()
        {
            if (rbWybraneDok.Checked)
            {
                dgDokumenty.Enabled = true;
                LadujGridDok(false);
            }
            else
            {
                dgDokumenty.Enabled = false;
            }
            system.SetColorGrid(dgDokumenty);
        }

        private void rbWszystkieDok_CheckedChanged(object sender, EventArgs e)
        {
            ZmianaDokumentow();
        }

        /// <summary>
        /// RowIndex -1 is the header. Clicking the typ header inverts every checkbox cell in every
        /// row, a typ cell inverts its own row, and any other column's header inverts that column
        /// in every row. Each cell flips on its own, so a row with Nowe ticked and Kompletacja
        /// clear becomes Nowe clear and Kompletacja ticked.
        /// </summary>
        private void dgDokumenty_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == typ.Index)
            {
                if (e.RowIndex == -1)
                {
                    foreach (DataGridViewRow dr in dgDokumenty.Rows)
                        foreach (DataGridViewColumn dc in dgDokumenty.Columns)
                        {
                            if (dc is DataGridViewCheckBoxColumn)
                                dgDokumenty[dc.Index, dr.Index].Value = !(bool)dgDokumenty[dc.Index, dr.Index].Value;
                        }
                }
                else
                {
                    foreach (DataGridViewColumn dc in dgDokumenty.Columns)
                    {
                        if (dc is DataGridViewCheckBoxColumn)
                            dgDokumenty[dc.Index, e.RowIndex].Value = !(bool)dgDokumenty[dc.Index, e.RowIndex].Value;
                    }
                }
            }
            else
            {
                if (e.RowIndex == -1)
                {
                    foreach (DataGridViewRow dr in dgDokumenty.Rows)
                        dr.Cells[e.ColumnIndex].Value = !(bool)dr.Cells[e.ColumnIndex].Value;
                }
            }
        }
        #endregion

        #region Pozostale

        /// <summary>
        /// Setting the radio buttons first fires their handlers, which enable or disable the
        /// checkboxes. The checkboxes are filled either way, so disabled ones still carry the
        /// stored flags into a later save.
        /// </summary>
        private void LadujPozostale()
        {
            Pozostale p = u.DajPozostale();
            rbWszystkieTow.Checked = p.towar.wszystkie;
            rbWybraneTow.Checked = !p.towar.wszystkie;
            rbWszystkieKon.Checked = p.kontrahent.wszystkie;
            rbWybraneKon.Checked = !p.kontrahent.wszystkie;
            cbNoweTow.Checked = p.towar.nowe;
            cbCena1.Checked = p.towar.edycjaCeny1;
            cbCena2.Checked = p.towar.edycjaCeny2;
            cbCena3.Checked = p.towar.edycjaCeny3;
            cbEdycjaTow.Checked = p.towar.edycja;
            cbNoweKon.Checked = p.kontrahent.nowi;
            cbPrzegladKon.Checked = p.kontrahent.podglad;
        }

        /// <summary>
        /// The checkboxes are only disabled, not cleared, so btZapisz_Click still saves their
        /// values while "Wszystkie" is selected.
        /// </summary>
        private void rbWszystkieTow_CheckedChanged(object sender, EventArgs e)
        {
            if (rbWszystkieTow.Checked)
            {
                cbEdycjaTow.Enabled = cbNoweTow.Enabled = cbCena1.Enabled = cbCena2.Enabled = cbCena3.Enabled = false;
            }
            else
            {
                cbEdycjaTow.Enabled = cbNoweTow.Enabled = cbCena1.Enabled = cbCena2.Enabled = cbCena3.Enabled = true;
            }
        }

        private void rbWszystkieKon_CheckedChanged(object sender, EventArgs e)
        {
            if (rbWszystkieKon.Checked)
            {
                cbNoweKon.Enabled = cbPrzegladKon.Enabled = false;
            }
            else
            {
                cbNoweKon.Enabled = cbPrzegladKon.Enabled = true;
            }
        }
        #endregion

        #region Sam kod do formatki

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Code elsewhere finds columns by Name, not DataPropertyName. That is why id2 binds to the
        /// source's id property but is read as "id2". Columns id and id2 are hidden. rbWszystkieMag
        /// and rbWszystkieDok start checked, and only the four "Wszystkie" radio buttons have
        /// CheckedChanged handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Uprawnienia));
            this.rbWybraneMag = new System.Windows.Forms.RadioButton();
            this.rbWszystkieMag = new System.Windows.Forms.RadioButton();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.btZapisz = new System.Windows.Forms.Button();
            this.gbMagazyny = new System.Windows.Forms.GroupBox();
            this.dgMagazyny = new System.Windows.Forms.DataGridView();
            this.prawo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbDokumenty = new System.Windows.Forms.GroupBox();
            this.rbWybraneDok = new System.Windows.Forms.RadioButton();
            this.dgDokumenty = new System.Windows.Forms.DataGridView();
            this.rbWszystkieDok = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbWybraneTow = new System.Windows.Forms.RadioButton();
            this.rbWszystkieTow = new System.Windows.Forms.RadioButton();
            this.cbEdycjaTow = new System.Windows.Forms.CheckBox();
            this.cbNoweTow = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbWybraneKon = new System.Windows.Forms.RadioButton();
            this.rbWszystkieKon = new System.Windows.Forms.RadioButton();
            this.cbPrzegladKon = new System.Windows.Forms.CheckBox();
            this.cbNoweKon = new System.Windows.Forms.CheckBox();
            this.btWczytaj = new System.Windows.Forms.Button();
            this.typ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.a = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.b = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.c = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.d = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.e = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.id2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbCena1 = new System.Windows.Forms.CheckBox();
            this.cbCena3 = new System.Windows.Forms.CheckBox();
            this.cbCena2 = new System.Windows.Forms.CheckBox();
            this.gbMagazyny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMagazyny)).BeginInit();
            this.gbDokumenty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDokumenty)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbWybraneMag
            // 
            this.rbWybraneMag.AutoSize = true;
            this.rbWybraneMag.Location = new System.Drawing.Point(127, 24);
            this.rbWybraneMag.Name = "rbWybraneMag";
            this.rbWybraneMag.Size = new System.Drawing.Size(68, 17);
            this.rbWybraneMag.TabIndex = 2;
            this.rbWybraneMag.Text = "Wybrane";
            this.rbWybraneMag.UseVisualStyleBackColor = true;
            // 
            // rbWszystkieMag
            // 
            this.rbWszystkieMag.AutoSize = true;
            this.rbWszystkieMag.Checked = true;
            this.rbWszystkieMag.Location = new System.Drawing.Point(43, 24);
            this.rbWszystkieMag.Name = "rbWszystkieMag";
            this.rbWszystkieMag.Size = new System.Drawing.Size(73, 17);
            this.rbWszystkieMag.TabIndex = 1;
            this.rbWszystkieMag.TabStop = true;
            this.rbWszystkieMag.Text = "Wszystkie";
            this.rbWszystkieMag.UseVisualStyleBackColor = true;
            this.rbWszystkieMag.CheckedChanged += new System.EventHandler(this.rbWszystkieMag_CheckedChanged);
            // 
            // btAnuluj
            // 
            this.btAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btAnuluj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAnuluj.Location = new System.Drawing.Point(708, 577);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(94, 23);
            this.btAnuluj.TabIndex = 19;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.UseVisualStyleBackColor = true;
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // btZapisz
            // 
            this.btZapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btZapisz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btZapisz.Location = new System.Drawing.Point(708, 541);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(94, 23);
            this.btZapisz.TabIndex = 18;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.UseVisualStyleBackColor = true;
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // gbMagazyny
            // 
            this.gbMagazyny.Controls.Add(this.rbWybraneMag);
            this.gbMagazyny.Controls.Add(this.dgMagazyny);
            this.gbMagazyny.Controls.Add(this.rbWszystkieMag);
            this.gbMagazyny.Location = new System.Drawing.Point(22, 28);
            this.gbMagazyny.Name = "gbMagazyny";
            this.gbMagazyny.Size = new System.Drawing.Size(224, 464);
            this.gbMagazyny.TabIndex = 5;
            this.gbMagazyny.TabStop = false;
            this.gbMagazyny.Text = " Magazyny ";
            // 
            // dgMagazyny
            // 
            this.dgMagazyny.AllowUserToAddRows = false;
            this.dgMagazyny.AllowUserToDeleteRows = false;
            this.dgMagazyny.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgMagazyny.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgMagazyny.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.prawo,
            this.nazwa,
            this.id});
            this.dgMagazyny.Location = new System.Drawing.Point(12, 52);
            this.dgMagazyny.MultiSelect = false;
            this.dgMagazyny.Name = "dgMagazyny";
            this.dgMagazyny.RowHeadersVisible = false;
            this.dgMagazyny.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgMagazyny.Size = new System.Drawing.Size(202, 396);
            this.dgMagazyny.TabIndex = 26;
            // 
            // prawo
            // 
            this.prawo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.prawo.DataPropertyName = "prawo";
            this.prawo.FalseValue = "false";
            this.prawo.HeaderText = "";
            this.prawo.Name = "prawo";
            this.prawo.TrueValue = "true";
            this.prawo.Width = 35;
            // 
            // nazwa
            // 
            this.nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nazwa.DataPropertyName = "nazwa";
            this.nazwa.HeaderText = "Magazyn";
            this.nazwa.Name = "nazwa";
            this.nazwa.ReadOnly = true;
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "id";
            this.id.Name = "id";
            this.id.Visible = false;
            // 
            // gbDokumenty
            // 
            this.gbDokumenty.Controls.Add(this.rbWybraneDok);
            this.gbDokumenty.Controls.Add(this.dgDokumenty);
            this.gbDokumenty.Controls.Add(this.rbWszystkieDok);
            this.gbDokumenty.Location = new System.Drawing.Point(261, 28);
            this.gbDokumenty.Name = "gbDokumenty";
            this.gbDokumenty.Size = new System.Drawing.Size(545, 464);
            this.gbDokumenty.TabIndex = 27;
            this.gbDokumenty.TabStop = false;
            this.gbDokumenty.Text = " Dokumenty ";
            // 
            // rbWybraneDok
            // 
            this.rbWybraneDok.AutoSize = true;
            this.rbWybraneDok.Location = new System.Drawing.Point(259, 24);
            this.rbWybraneDok.Name = "rbWybraneDok";
            this.rbWybraneDok.Size = new System.Drawing.Size(68, 17);
            this.rbWybraneDok.TabIndex = 2;
            this.rbWybraneDok.Text = "Wybrane";
            this.rbWybraneDok.UseVisualStyleBackColor = true;
            // 
            // dgDokumenty
            // 
            this.dgDokumenty.AllowUserToAddRows = false;
            this.dgDokumenty.AllowUserToDeleteRows = false;
            this.dgDokumenty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgDokumenty.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgDokumenty.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.typ,
            this.a,
            this.b,
            this.c,
            this.d,
            this.e,
            this.id2});
            this.dgDokumenty.Location = new System.Drawing.Point(12, 52);
            this.dgDokumenty.MultiSelect = false;
            this.dgDokumenty.Name = "dgDokumenty";
            this.dgDokumenty.RowHeadersVisible = false;
            this.dgDokumenty.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgDokumenty.Size = new System.Drawing.Size(523, 396);
            this.dgDokumenty.TabIndex = 26;
            this.dgDokumenty.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgDokumenty_CellClick);
            // 
            // rbWszystkieDok
            // 
            this.rbWszystkieDok.AutoSize = true;
            this.rbWszystkieDok.Checked = true;
            this.rbWszystkieDok.Location = new System.Drawing.Point(181, 24);
            this.rbWszystkieDok.Name = "rbWszystkieDok";
            this.rbWszystkieDok.Size = new System.Drawing.Size(73, 17);
            this.rbWszystkieDok.TabIndex = 1;
            this.rbWszystkieDok.TabStop = true;
            this.rbWszystkieDok.Text = "Wszystkie";
            this.rbWszystkieDok.UseVisualStyleBackColor = true;
            this.rbWszystkieDok.CheckedChanged += new System.EventHandler(this.rbWszystkieDok_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.cbCena2);
            this.groupBox1.Controls.Add(this.cbCena3);
            this.groupBox1.Controls.Add(this.cbCena1);
            this.groupBox1.Controls.Add(this.rbWybraneTow);
            this.groupBox1.Controls.Add(this.rbWszystkieTow);
            this.groupBox1.Controls.Add(this.cbEdycjaTow);
            this.groupBox1.Controls.Add(this.cbNoweTow);
            this.groupBox1.Location = new System.Drawing.Point(22, 498);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(314, 103);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Towary ";
            // 
            // rbWybraneTow
            // 
            this.rbWybraneTow.AutoSize = true;
            this.rbWybraneTow.Location = new System.Drawing.Point(123, 24);
            this.rbWybraneTow.Name = "rbWybraneTow";
            this.rbWybraneTow.Size = new System.Drawing.Size(68, 17);
            this.rbWybraneTow.TabIndex = 28;
            this.rbWybraneTow.TabStop = true;
            this.rbWybraneTow.Text = "Wybrane";
            this.rbWybraneTow.UseVisualStyleBackColor = true;
            // 
            // rbWszystkieTow
            // 
            this.rbWszystkieTow.AutoSize = true;
            this.rbWszystkieTow.Location = new System.Drawing.Point(39, 24);
            this.rbWszystkieTow.Name = "rbWszystkieTow";
            this.rbWszystkieTow.Size = new System.Drawing.Size(73, 17);
            this.rbWszystkieTow.TabIndex = 27;
            this.rbWszystkieTow.TabStop = true;
            this.rbWszystkieTow.Text = "Wszystkie";
            this.rbWszystkieTow.UseVisualStyleBackColor = true;
            this.rbWszystkieTow.CheckedChanged += new System.EventHandler(this.rbWszystkieTow_CheckedChanged);
            // 
            // cbEdycjaTow
            // 
            this.cbEdycjaTow.AutoSize = true;
            this.cbEdycjaTow.Location = new System.Drawing.Point(30, 75);
            this.cbEdycjaTow.Name = "cbEdycjaTow";
            this.cbEdycjaTow.Size = new System.Drawing.Size(116, 17);
            this.cbEdycjaTow.TabIndex = 20;
            this.cbEdycjaTow.Text = "Edycja istniejących";
            this.cbEdycjaTow.UseVisualStyleBackColor = true;
            // 
            // cbNoweTow
            // 
            this.cbNoweTow.AutoSize = true;
            this.cbNoweTow.Location = new System.Drawing.Point(30, 52);
            this.cbNoweTow.Name = "cbNoweTow";
            this.cbNoweTow.Size = new System.Drawing.Size(121, 17);
            this.cbNoweTow.TabIndex = 19;
            this.cbNoweTow.Text = "Zakładanie nowych";
            this.cbNoweTow.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.rbWybraneKon);
            this.groupBox2.Controls.Add(this.rbWszystkieKon);
            this.groupBox2.Controls.Add(this.cbPrzegladKon);
            this.groupBox2.Controls.Add(this.cbNoweKon);
            this.groupBox2.Location = new System.Drawing.Point(442, 498);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(224, 103);
            this.groupBox2.TabIndex = 28;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " Kontrahenci ";
            // 
            // rbWybraneKon
            // 
            this.rbWybraneKon.AutoSize = true;
            this.rbWybraneKon.Location = new System.Drawing.Point(122, 24);
            this.rbWybraneKon.Name = "rbWybraneKon";
            this.rbWybraneKon.Size = new System.Drawing.Size(68, 17);
            this.rbWybraneKon.TabIndex = 24;
            this.rbWybraneKon.TabStop = true;
            this.rbWybraneKon.Text = "Wybrane";
            this.rbWybraneKon.UseVisualStyleBackColor = true;
            // 
            // rbWszystkieKon
            // 
            this.rbWszystkieKon.AutoSize = true;
            this.rbWszystkieKon.Location = new System.Drawing.Point(38, 24);
            this.rbWszystkieKon.Name = "rbWszystkieKon";
            this.rbWszystkieKon.Size = new System.Drawing.Size(73, 17);
            this.rbWszystkieKon.TabIndex = 23;
            this.rbWszystkieKon.TabStop = true;
            this.rbWszystkieKon.Text = "Wszystkie";
            this.rbWszystkieKon.UseVisualStyleBackColor = true;
            this.rbWszystkieKon.CheckedChanged += new System.EventHandler(this.rbWszystkieKon_CheckedChanged);
            // 
            // cbPrzegladKon
            // 
            this.cbPrzegladKon.AutoSize = true;
            this.cbPrzegladKon.Location = new System.Drawing.Point(65, 75);
            this.cbPrzegladKon.Name = "cbPrzegladKon";
            this.cbPrzegladKon.Size = new System.Drawing.Size(125, 17);
            this.cbPrzegladKon.TabIndex = 22;
            this.cbPrzegladKon.Text = "Przegląd istniejących";
            this.cbPrzegladKon.UseVisualStyleBackColor = true;
            // 
            // cbNoweKon
            // 
            this.cbNoweKon.AutoSize = true;
            this.cbNoweKon.Location = new System.Drawing.Point(65, 52);
            this.cbNoweKon.Name = "cbNoweKon";
            this.cbNoweKon.Size = new System.Drawing.Size(121, 17);
            this.cbNoweKon.TabIndex = 21;
            this.cbNoweKon.Text = "Zakładanie nowych";
            this.cbNoweKon.UseVisualStyleBackColor = true;
            // 
            // btWczytaj
            // 
            this.btWczytaj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btWczytaj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btWczytaj.Location = new System.Drawing.Point(708, 505);
            this.btWczytaj.Name = "btWczytaj";
            this.btWczytaj.Size = new System.Drawing.Size(94, 23);
            this.btWczytaj.TabIndex = 29;
            this.btWczytaj.Text = "Kopiuj ";
            this.btWczytaj.UseVisualStyleBackColor = true;
            this.btWczytaj.Click += new System.EventHandler(this.btWczytaj_Click);
            // 
            // typ
            // 
            this.typ.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.typ.DataPropertyName = "typ";
            this.typ.HeaderText = "Typ";
            this.typ.Name = "typ";
            this.typ.ReadOnly = true;
            this.typ.ToolTipText = "Kliknij aby zaznaczyć wszystkie komórki";
            this.typ.Width = 50;
            // 
            // a
            // 
            this.a.DataPropertyName = "a";
            this.a.HeaderText = "Nowe";
            this.a.Name = "a";
            this.a.ToolTipText = "Kliknij aby zaznaczyć wszystkie wiersze";
            this.a.Width = 50;
            // 
            // b
            // 
            this.b.DataPropertyName = "b";
            this.b.HeaderText = "Kompletacja";
            this.b.Name = "b";
            this.b.ToolTipText = "Kliknij aby zaznaczyć wszystkie wiersze";
            this.b.Width = 80;
            // 
            // c
            // 
            this.c.DataPropertyName = "c";
            this.c.HeaderText = "Nadmiarowe ilości na kompl.";
            this.c.Name = "c";
            this.c.ToolTipText = "Kliknij aby zaznaczyć wszystkie wiersze";
            this.c.Width = 110;
            // 
            // d
            // 
            this.d.DataPropertyName = "d";
            this.d.HeaderText = "Nowe poz. na kompletacji";
            this.d.Name = "d";
            this.d.ToolTipText = "Kliknij aby zaznaczyć wszystkie wiersze";
            // 
            // e
            // 
            this.e.DataPropertyName = "e";
            this.e.HeaderText = "Stany magazynowe";
            this.e.Name = "e";
            this.e.ToolTipText = "Kliknij aby zaznaczyć wszystkie wiersze";
            this.e.Width = 90;
            // 
            // id2
            // 
            this.id2.DataPropertyName = "id";
            this.id2.HeaderText = "id";
            this.id2.Name = "id2";
            this.id2.Visible = false;
            // 
            // cbCena1
            // 
            this.cbCena1.AutoSize = true;
            this.cbCena1.Location = new System.Drawing.Point(157, 52);
            this.cbCena1.Name = "cbCena1";
            this.cbCena1.Size = new System.Drawing.Size(57, 17);
            this.cbCena1.TabIndex = 29;
            this.cbCena1.Text = "Cena1";
            this.cbCena1.UseVisualStyleBackColor = true;
            // 
            // cbCena3
            // 
            this.cbCena3.AutoSize = true;
            this.cbCena3.Location = new System.Drawing.Point(157, 75);
            this.cbCena3.Name = "cbCena3";
            this.cbCena3.Size = new System.Drawing.Size(57, 17);
            this.cbCena3.TabIndex = 30;
            this.cbCena3.Text = "Cena3";
            this.cbCena3.UseVisualStyleBackColor = true;
            // 
            // cbCena2
            // 
            this.cbCena2.AutoSize = true;
            this.cbCena2.Location = new System.Drawing.Point(220, 52);
            this.cbCena2.Name = "cbCena2";
            this.cbCena2.Size = new System.Drawing.Size(57, 17);
            this.cbCena2.TabIndex = 31;
            this.cbCena2.Text = "Cena2";
            this.cbCena2.UseVisualStyleBackColor = true;
            // 
            // Uprawnienia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(814, 613);
            this.Controls.Add(this.btWczytaj);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbDokumenty);
            this.Controls.Add(this.gbMagazyny);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btZapisz);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Uprawnienia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Uprawnienia";
            this.Load += new System.EventHandler(this.Uprawnienia_Load);
            this.gbMagazyny.ResumeLayout(false);
            this.gbMagazyny.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMagazyny)).EndInit();
            this.gbDokumenty.ResumeLayout(false);
            this.gbDokumenty.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDokumenty)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
