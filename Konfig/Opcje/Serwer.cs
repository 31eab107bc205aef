/*
 * Lets the user view and change the service's listening ports and its SQL Server connection
 * settings, test that connection, and save every value back to SyteTor.Options. Serwer_Load fills
 * the controls from Options.Settings and arranges them by Program.jakiGM and Program.navireo
 * through UlozPola and logika. In Subiekt mode two radio buttons choose between an XML file path
 * and a hand-typed server and user. When the user switches between them, logika keeps the hidden
 * side's text in pathxml, sqlserver and sqluser so it can be restored. The server combo box is
 * filled the first time it is dropped down: SQL instances are enumerated on a worker thread, and
 * control changes are marshalled back through Invoke.
 */
namespace Konfig.Opcje
{
    using SyteTor;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Sql;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.IO;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// Settings form for the service's listening port and its database connection. In the Subiekt
    /// mode the connection comes either from an XML settings file or from a server and user typed
    /// by hand, and only one of the two is kept filled.
    /// </summary>
    public class Serwer : form
    {
        /// <summary>
        /// Port as loaded in Serwer_Load. btZapisz_Click compares the new value against it to
        /// decide whether to write the garrenix_stop file.
        /// </summary>
        private int port;
        /// <summary>
        /// Holds the XML path while the hand-entered side is shown; logika stores it and puts it
        /// back when the radio buttons swap.
        /// </summary>
        private string pathxml = "";
        /// <summary>
        /// Server name held while the XML side is shown; logika(false) restores it into cbSerwerSQL
        /// when radioButton2 is selected again.
        /// </summary>
        private string sqlserver = "";
        private string sqluser = "";
        /// <summary>
        /// Set only at the end of a successful fill_combobox run, so a run that throws earlier
        /// leaves it false and the next drop-down tries again.
        /// </summary>
        private bool function_used = false;
        /// <summary>
        /// Result of SqlDataSourceEnumerator.GetDataSources. Column 0 holds the server name and
        /// column 1 the instance name.
        /// </summary>
        private System.Data.DataTable instances;
        private Label label9;
        private myTextBox tbPort;
        private myTextBox tbInfokioskPort;
        private Label lbInfokioskPort;
        private Label label6;
        private Button btAnuluj;
        private Button btZapisz;
        private Label lbIP1;
        private Label lbIP2;
        private Label lb2;
        private Label lbIP3;
        private Label lb3;
        private Label lbPath;
        private Button btSciezka;
        private TextBox tbHaslo;
        private Label lbHaslo;
        private CheckBox cbAutentykacja;
        private Label lbSerwer;
        private TextBox tbUserSql;
        private Label lbUser;
        private TextBox tbCALREBEX_Konfig;
        private Label lbCALREBEX_Konfig;
        private Button btTest;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private RadioButton radioButton2;
        private RadioButton radioButton1;
        private Label label1;
        private ToolTip toolTip1;
        private ComboBox cbSerwerSQL;
        private TextBox tbPathXML;
        private Label lbWczytywanie;
        private CheckBox cbPokazHaslo;
        private IContainer components = null;

        public Serwer()
        {
            this.InitializeComponent();
            base.SetColor(this);
        }

        /// <summary>
        /// Adds "server\instance" to the autocomplete list for each row with a non-empty instance
        /// name. For example, row ("SRV01", "SQLEXPRESS") gives "SRV01\SQLEXPRESS", and rows with
        /// an empty instance name are skipped. Any exception, such as instances still being null,
        /// is swallowed and leaves the collection as filled so far.
        /// </summary>
        private void additems(AutoCompleteStringCollection col)
        {
            try
            {
                for (int i = 0; i < this.instances.Rows.Count; i++)
                {
                    if (!string.IsNullOrEmpty(this.instances.Rows[i][1].ToString()))
                    {
                        col.Add(this.instances.Rows[i][0].ToString() + @"\" + this.instances.Rows[i][1].ToString());
                    }
                }
            }
            catch { }
        }
        

        private void btAnuluj_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btSciezka_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog {
                Filter = "(*.xml)|*.xml"
            };
            if (dialog.ShowDialog() == DialogResult.Cancel)
            {
                // The dialog can change the process's current directory. btZapisz_Click writes
                // garrenix_stop through a relative path, so the directory is put back on both
                // outcomes.
                System.IO.Directory.SetCurrentDirectory(System.Windows.Forms.Application.StartupPath);
            }
            else
            {
                System.IO.Directory.SetCurrentDirectory(System.Windows.Forms.Application.StartupPath);
                this.tbPathXML.Text = dialog.FileName;
                // Re-applies the rule that a non-empty XML path disables the server and user
                // fields.
                this.tbPathXML_Leave(null, null);
            }
        }

        /// <summary>
        /// Builds a connection string from either the XML file or the visible fields, opens and
        /// closes one connection, and reports the result in a single message box built up in
        /// komunikat.
        /// </summary>
        private void btTest_Click(object sender, EventArgs e)
        {
            string komunikat = "";
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder {
                IntegratedSecurity = this.cbAutentykacja.Checked
            };
            // The XML file is used only in Subiekt mode with a non-empty path. Otherwise the
            // hand-entered server and user are used.
            if (((Program.jakiGM == LogStart.JakiGM.Subiekt) && !string.IsNullOrEmpty(this.tbPathXML.Text)))
            {
                try
                {
                    using XmlReader reader = XmlReader.Create(this.tbPathXML.Text);
                    // XmlReader only moves forward, so sql_login is found only if it comes after
                    // sql_server in the file. A missing element makes ReadElementString throw, and
                    // the catch below handles it.
                    reader.ReadToFollowing("sql_server");
                    builder.DataSource = reader.ReadElementString();
                    reader.ReadToFollowing("sql_login");
                    // Keeps only the text before the first backslash. "abc\def" gives "abc", and a
                    // value without a backslash is used whole.
                    builder.UserID = reader.ReadElementString().Split(new char[] { '\\' })[0];
                    builder.Password = this.tbHaslo.Text;
                }
                catch
                {
                    // The test still goes on to connect with whatever the builder holds, so this
                    // error can be followed by a connection message in the same box.
                    komunikat = komunikat + "Błędna ścieżka do pliku .xml: " + this.tbPathXML.Text + "\n";
                }
            }
            else
            {
                builder.DataSource = this.cbSerwerSQL.Text;
                builder.UserID = this.tbUserSql.Text;
                builder.Password = this.tbHaslo.Text;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                builder.Password = this.tbHaslo.Text;
                using (SqlConnection connection = new SqlConnection(builder.ConnectionString))
                {
                    connection.Open();
                    komunikat = komunikat + "Prawidłowo połączono z bazą danych \n";
                }
                Cursor.Current = Cursors.Default;
            }
            catch (SqlException exception)
            {
                Cursor.Current = Cursors.Default;
                // Only two error numbers get their own text. Any other SQL error's message is used
                // only when komunikat is still empty, so an earlier XML error is kept instead.
                if (exception.Number == -1)
                {
                    komunikat = komunikat + "Błędny adres serwera SQL. Sprawdź jego poprawność: " + this.cbSerwerSQL.Text + "\n";
                }
                else if (exception.Number == 0x4818)
                {
                    komunikat = komunikat + "Błędne logowanie dla użytkownika: " + this.tbUserSql.Text + "\n\nWprowadź poprawną nazwę użytkownika i hasło.\n";
                }
                else if (string.IsNullOrEmpty(komunikat))
                {
                    komunikat = exception.Message;
                }
            }
            MessageBox.Show(komunikat, "garrenix");
        }

        private void btZapisz_Click(object sender, EventArgs e)
        {
            // Each setting is assigned and then saved on its own. The anonymous object takes its
            // property name from the member, so new { Settings.port } has one property named port.
            SyteTor.Options.Settings.port = Convert.ToInt32(this.tbPort.Text);
            SyteTor.Options.Settings.infokioskPort = Convert.ToInt32(this.tbInfokioskPort.Text);
            SyteTor.Options.Save(new { SyteTor.Options.Settings.port });
            SyteTor.Options.Save(new { SyteTor.Options.Settings.infokioskPort });
            SyteTor.Options.Settings.pathXML = this.tbPathXML.Text;
            SyteTor.Options.Save(new { SyteTor.Options.Settings.pathXML });
            SyteTor.Options.Settings.autentykacja = this.cbAutentykacja.Checked;
            SyteTor.Options.Save(new { SyteTor.Options.Settings.autentykacja });
            SyteTor.Options.Settings.serwerSQL = this.cbSerwerSQL.Text;
            SyteTor.Options.Save(new { SyteTor.Options.Settings.serwerSQL });
            SyteTor.Options.Settings.userSQL = this.tbUserSql.Text;
            SyteTor.Options.Save(new { SyteTor.Options.Settings.userSQL });
            SyteTor.Options.Settings.calrebex_konfig = this.tbCALREBEX_Konfig.Text;
            SyteTor.Options.Save(new { SyteTor.Options.Settings.calrebex_konfig });
            license license = new license();
            SyteTor.Options.Settings.hasloSQL = this.tbHaslo.Text;
            SyteTor.Options.Save(new { SyteTor.Options.Settings.hasloSQL });
            // Writes an empty garrenix_stop file in the current directory, and only when the port
            // differs from the one loaded.
            if (SyteTor.Options.Settings.port != this.port)
            {
                StreamWriter writer = new StreamWriter("garrenix_stop");
                writer.Close();
            }
            base.Close();
        }

        /// <summary>
        /// Passes true so only visibility and layout are refreshed, without swapping the stored
        /// server, user and path values.
        /// </summary>
        private void cbAutentykacja_CheckedChanged(object sender, EventArgs e)
        {
            this.logika(true);
        }

        /// <summary>
        /// Runs only until a fill succeeds. Esc closes the list that was just opened, and after a
        /// 100 ms pause the form is disabled while MojMessageBox is shown. fill_combobox runs on a
        /// worker thread, the box is closed, and the form is re-enabled.
        /// </summary>
        private async void cbSerwerSQL_DropDown(object sender, EventArgs e)
        {
            if (!this.function_used)
            {
                Form message = new MojMessageBox();
                cbSerwerSQL.Focus();
                SendKeys.Send("{esc}");
                await Task.Delay(100);
                this.Enabled = false;
                try
                {
                    // Form.ActiveForm can be null. The resulting exception is swallowed, and the
                    // message box keeps its own start position.
                    message.StartPosition = Form.ActiveForm.StartPosition;
                }
                catch { }
                message.Show();
                message.Focus();
                try
                {
                    await Task.Run(() => fill_combobox());
                }
                catch { }
                try
                {
                    message.Invoke((MethodInvoker)delegate {
                        message.Close();
                    });
                }
                catch { }
                this.Enabled = true;
                Activate();
            }
        }

        /// <summary>
        /// Mirror of tbPathXML_Leave for Subiekt without navireo: a non-blank server name disables
        /// the XML path widgets, and clearing it enables them again.
        /// </summary>
        private void cbSerwerSQL_TextChanged(object sender, EventArgs e)
        {
            if (!Program.navireo && Program.jakiGM == LogStart.JakiGM.Subiekt)
            {
                if (this.cbSerwerSQL.Text.Trim() == "")
                {
                    lbPath.Enabled = tbPathXML.Enabled = btSciezka.Enabled = true;
                }
                else
                {
                    lbPath.Enabled = tbPathXML.Enabled = btSciezka.Enabled = false;
                }
            }
        }

        /// <summary>
        /// UseSystemPasswordChar overrides PasswordChar, so both are set: '\0' plus false shows
        /// plain text, and the other pair masks it.
        /// </summary>
        private void cbPokazHaslo_CheckedChanged(object sender, EventArgs e)
        {
            switch (this.cbPokazHaslo.CheckState)
            {
                case CheckState.Checked:
                    this.tbHaslo.PasswordChar = '\0';
                    this.tbHaslo.UseSystemPasswordChar = false;
                    break;

                default:
                    this.tbHaslo.PasswordChar = '●';
                    this.tbHaslo.UseSystemPasswordChar = true;
                    break;
            }
        }

        /// <summary>
        /// Runs on a worker thread from cbSerwerSQL_DropDown. The enumeration and table building
        /// happen there, and every change to cbSerwerSQL goes through Invoke onto the UI thread.
        /// </summary>
        private void fill_combobox()
        {
            this.instances = SqlDataSourceEnumerator.Instance.GetDataSources();
            System.Data.DataSet dataSet = new System.Data.DataSet();
            System.Data.DataTable table = new System.Data.DataTable("instances_formated");
            table.Columns.Add(new DataColumn("instance", typeof(string)));
            for (int i = 0; i < this.instances.Rows.Count; i++)
            {
                DataRow row = table.NewRow();
                // Rows with an empty instance name get a new row object that is never added to the
                // table.
                if (!string.IsNullOrEmpty(this.instances.Rows[i][1].ToString()))
                {
                    row["instance"] = this.instances.Rows[i][0].ToString() + @"\" + this.instances.Rows[i][1].ToString();
                    table.Rows.Add(row);
                }
            }
            dataSet.Tables.Add(table);
            this.cbSerwerSQL.Invoke((MethodInvoker)delegate {
                this.cbSerwerSQL.DataSource = dataSet.Tables["instances_formated"].DefaultView;
            });
            this.cbSerwerSQL.Invoke((MethodInvoker)delegate {
                this.cbSerwerSQL.DisplayMember = "instance";
            });
            this.cbSerwerSQL.Invoke((MethodInvoker)delegate {
                this.cbSerwerSQL.BindingContext = this.BindingContext;
            });
            this.cbSerwerSQL.Invoke((MethodInvoker)delegate {
                this.cbSerwerSQL.AutoCompleteMode = AutoCompleteMode.Suggest;
            });
            this.cbSerwerSQL.Invoke((MethodInvoker)delegate {
                this.cbSerwerSQL.AutoCompleteSource = AutoCompleteSource.CustomSource;
            });
            AutoCompleteStringCollection DataCol = new AutoCompleteStringCollection();
            // Runs on the worker thread and reads the instances table assigned at the top of this
            // method.
            this.additems(DataCol);
            this.cbSerwerSQL.Invoke((MethodInvoker)delegate {
                this.cbSerwerSQL.AutoCompleteCustomSource = DataCol;
            });
            function_used = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Creates and places the controls and wires their events. tbPathXML.TextChanged is wired
        /// to tbPathXML_Leave, so every path edit re-evaluates which fields are enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Konfig.Opcje.Serwer));
            this.label9 = new System.Windows.Forms.Label();
            this.tbPort = new Konfig.myTextBox();
            this.tbInfokioskPort = new Konfig.myTextBox();
            this.lbInfokioskPort = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btAnuluj = new System.Windows.Forms.Button();
            this.btZapisz = new System.Windows.Forms.Button();
            this.lbIP1 = new System.Windows.Forms.Label();
            this.lbIP2 = new System.Windows.Forms.Label();
            this.lb2 = new System.Windows.Forms.Label();
            this.lbIP3 = new System.Windows.Forms.Label();
            this.lb3 = new System.Windows.Forms.Label();
            this.lbPath = new System.Windows.Forms.Label();
            this.btSciezka = new System.Windows.Forms.Button();
            this.tbHaslo = new System.Windows.Forms.TextBox();
            this.lbHaslo = new System.Windows.Forms.Label();
            this.cbAutentykacja = new System.Windows.Forms.CheckBox();
            this.lbSerwer = new System.Windows.Forms.Label();
            this.tbUserSql = new System.Windows.Forms.TextBox();
            this.lbUser = new System.Windows.Forms.Label();
            this.tbCALREBEX_Konfig = new System.Windows.Forms.TextBox();
            this.lbCALREBEX_Konfig = new System.Windows.Forms.Label();
            this.btTest = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbPokazHaslo = new System.Windows.Forms.CheckBox();
            this.cbSerwerSQL = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.tbPathXML = new System.Windows.Forms.TextBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.lbWczytywanie = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(20, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "IP:";
            // 
            // tbPort
            // 
            this.tbPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbPort.Location = new System.Drawing.Point(307, 14);
            this.tbPort.Multiline = true;
            this.tbPort.myAfterComma = 0;
            this.tbPort.myCommaAllowed = false;
            this.tbPort.myEnterNotAllowed = false;
            this.tbPort.myIpFormat = false;
            this.tbPort.myLeftZeroAllowed = false;
            this.tbPort.myNegativeAllowed = false;
            this.tbPort.myOnlyDigit = true;
            this.tbPort.myUpper = false;
            this.tbPort.Name = "tbPort";
            this.tbPort.Size = new System.Drawing.Size(120, 15);
            this.tbPort.sizeable = false;
            this.tbPort.TabIndex = 1;
            // 
            // tbInfokioskPort
            // 
            this.tbInfokioskPort.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbInfokioskPort.Font = this.tbPort.Font;
            this.tbInfokioskPort.Location = new System.Drawing.Point(307, 34);
            this.tbInfokioskPort.Multiline = true;
            this.tbInfokioskPort.myOnlyDigit = true;
            this.tbInfokioskPort.Name = "tbInfokioskPort";
            this.tbInfokioskPort.Size = new System.Drawing.Size(120, 15);
            this.tbInfokioskPort.TabIndex = 2;
            // 
            // lbInfokioskPort
            // 
            this.lbInfokioskPort.AutoSize = true;
            this.lbInfokioskPort.Location = new System.Drawing.Point(236, 36);
            this.lbInfokioskPort.Name = "lbInfokioskPort";
            this.lbInfokioskPort.Text = "Port kiosku:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(272, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Port:";
            // 
            // btAnuluj
            // 
            this.btAnuluj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btAnuluj.Location = new System.Drawing.Point(269, 348);
            this.btAnuluj.Name = "btAnuluj";
            this.btAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btAnuluj.TabIndex = 9;
            this.btAnuluj.Text = "Anuluj";
            this.btAnuluj.UseVisualStyleBackColor = true;
            this.btAnuluj.Click += new System.EventHandler(this.btAnuluj_Click);
            // 
            // btZapisz
            // 
            this.btZapisz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btZapisz.Location = new System.Drawing.Point(363, 348);
            this.btZapisz.Name = "btZapisz";
            this.btZapisz.Size = new System.Drawing.Size(75, 23);
            this.btZapisz.TabIndex = 8;
            this.btZapisz.Text = "Zapisz";
            this.btZapisz.UseVisualStyleBackColor = true;
            this.btZapisz.Click += new System.EventHandler(this.btZapisz_Click);
            // 
            // lbIP1
            // 
            this.lbIP1.AutoSize = true;
            this.lbIP1.Location = new System.Drawing.Point(32, 16);
            this.lbIP1.Name = "lbIP1";
            this.lbIP1.Size = new System.Drawing.Size(52, 13);
            this.lbIP1.TabIndex = 10;
            this.lbIP1.Text = "10.0.1.69";
            // 
            // lbIP2
            // 
            this.lbIP2.AutoSize = true;
            this.lbIP2.Location = new System.Drawing.Point(32, 36);
            this.lbIP2.Name = "lbIP2";
            this.lbIP2.Size = new System.Drawing.Size(52, 13);
            this.lbIP2.TabIndex = 12;
            this.lbIP2.Text = "10.0.1.69";
            this.lbIP2.Visible = false;
            // 
            // lb2
            // 
            this.lb2.AutoSize = true;
            this.lb2.Location = new System.Drawing.Point(6, 36);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(20, 13);
            this.lb2.TabIndex = 11;
            this.lb2.Text = "IP:";
            this.lb2.Visible = false;
            // 
            // lbIP3
            // 
            this.lbIP3.AutoSize = true;
            this.lbIP3.Location = new System.Drawing.Point(32, 56);
            this.lbIP3.Name = "lbIP3";
            this.lbIP3.Size = new System.Drawing.Size(52, 13);
            this.lbIP3.TabIndex = 14;
            this.lbIP3.Text = "10.0.1.69";
            this.lbIP3.Visible = false;
            // 
            // lb3
            // 
            this.lb3.AutoSize = true;
            this.lb3.Location = new System.Drawing.Point(6, 56);
            this.lb3.Name = "lb3";
            this.lb3.Size = new System.Drawing.Size(20, 13);
            this.lb3.TabIndex = 13;
            this.lb3.Text = "IP:";
            this.lb3.Visible = false;
            // 
            // lbPath
            // 
            this.lbPath.AutoSize = true;
            this.lbPath.Location = new System.Drawing.Point(6, 98);
            this.lbPath.Name = "lbPath";
            this.lbPath.Size = new System.Drawing.Size(158, 13);
            this.lbPath.TabIndex = 15;
            this.lbPath.Text = "Ścieżka do pliku XML Subiekta:";
            // 
            // btSciezka
            // 
            this.btSciezka.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSciezka.Location = new System.Drawing.Point(410, 114);
            this.btSciezka.Name = "btSciezka";
            this.btSciezka.Size = new System.Drawing.Size(17, 17);
            this.btSciezka.TabIndex = 17;
            this.btSciezka.Text = "..";
            this.btSciezka.UseVisualStyleBackColor = true;
            this.btSciezka.Click += new System.EventHandler(this.btSciezka_Click);
            // 
            // tbHaslo
            // 
            this.tbHaslo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbHaslo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbHaslo.Location = new System.Drawing.Point(9, 151);
            this.tbHaslo.Name = "tbHaslo";
            this.tbHaslo.Size = new System.Drawing.Size(88, 14);
            this.tbHaslo.TabIndex = 18;
            this.tbHaslo.UseSystemPasswordChar = true;
            // 
            // lbHaslo
            // 
            this.lbHaslo.AutoSize = true;
            this.lbHaslo.Location = new System.Drawing.Point(6, 135);
            this.lbHaslo.Name = "lbHaslo";
            this.lbHaslo.Size = new System.Drawing.Size(78, 13);
            this.lbHaslo.TabIndex = 19;
            this.lbHaslo.Text = "Hasło do SQL:";
            // 
            // cbAutentykacja
            // 
            this.cbAutentykacja.AutoSize = true;
            this.cbAutentykacja.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbAutentykacja.Location = new System.Drawing.Point(6, 19);
            this.cbAutentykacja.Name = "cbAutentykacja";
            this.cbAutentykacja.Size = new System.Drawing.Size(132, 17);
            this.cbAutentykacja.TabIndex = 20;
            this.cbAutentykacja.Text = "Autentykacja windows";
            this.cbAutentykacja.UseVisualStyleBackColor = true;
            this.cbAutentykacja.CheckedChanged += new System.EventHandler(this.cbAutentykacja_CheckedChanged);
            // 
            // lbSerwer
            // 
            this.lbSerwer.AutoSize = true;
            this.lbSerwer.Location = new System.Drawing.Point(6, 171);
            this.lbSerwer.Name = "lbSerwer";
            this.lbSerwer.Size = new System.Drawing.Size(95, 13);
            this.lbSerwer.TabIndex = 21;
            this.lbSerwer.Text = "Adres serwer SQL:";
            // 
            // tbUserSql
            // 
            this.tbUserSql.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbUserSql.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbUserSql.Location = new System.Drawing.Point(9, 223);
            this.tbUserSql.Multiline = true;
            this.tbUserSql.Name = "tbUserSql";
            this.tbUserSql.Size = new System.Drawing.Size(338, 17);
            this.tbUserSql.TabIndex = 24;
            // 
            // lbUser
            // 
            this.lbUser.AutoSize = true;
            this.lbUser.Location = new System.Drawing.Point(6, 207);
            this.lbUser.Name = "lbUser";
            this.lbUser.Size = new System.Drawing.Size(89, 13);
            this.lbUser.TabIndex = 23;
            this.lbUser.Text = "Użytkownik SQL:";
            // 
            // tbCALREBEX_Konfig
            // 
            this.tbCALREBEX_Konfig.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbCALREBEX_Konfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbCALREBEX_Konfig.Location = new System.Drawing.Point(238, 19);
            this.tbCALREBEX_Konfig.Multiline = true;
            this.tbCALREBEX_Konfig.Name = "tbCALREBEX_Konfig";
            this.tbCALREBEX_Konfig.Size = new System.Drawing.Size(174, 17);
            this.tbCALREBEX_Konfig.TabIndex = 26;
            this.tbCALREBEX_Konfig.Text = "CALREBEX_KNF_Konfiguracja";
            this.tbCALREBEX_Konfig.Visible = false;
            // 
            // lbCALREBEX_Konfig
            // 
            this.lbCALREBEX_Konfig.AutoSize = true;
            this.lbCALREBEX_Konfig.Location = new System.Drawing.Point(144, 20);
            this.lbCALREBEX_Konfig.Name = "lbCALREBEX_Konfig";
            this.lbCALREBEX_Konfig.Size = new System.Drawing.Size(91, 13);
            this.lbCALREBEX_Konfig.TabIndex = 25;
            this.lbCALREBEX_Konfig.Text = "Baza konfiguracji:";
            this.lbCALREBEX_Konfig.Visible = false;
            // 
            // btTest
            // 
            this.btTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btTest.Location = new System.Drawing.Point(351, 184);
            this.btTest.Name = "btTest";
            this.btTest.Size = new System.Drawing.Size(74, 56);
            this.btTest.TabIndex = 27;
            this.btTest.Text = "Testuj połączenie";
            this.btTest.UseVisualStyleBackColor = true;
            this.btTest.Click += new System.EventHandler(this.btTest_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbIP1);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.lb2);
            this.groupBox1.Controls.Add(this.lbIP2);
            this.groupBox1.Controls.Add(this.lb3);
            this.groupBox1.Controls.Add(this.lbIP3);
            this.groupBox1.Controls.Add(this.tbPort);
            this.groupBox1.Controls.Add(this.tbInfokioskPort);
            this.groupBox1.Controls.Add(this.lbInfokioskPort);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(433, 76);
            this.groupBox1.TabIndex = 28;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Serwer GARRENIX";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbPokazHaslo);
            this.groupBox2.Controls.Add(this.cbSerwerSQL);
            this.groupBox2.Controls.Add(this.btTest);
            this.groupBox2.Controls.Add(this.tbCALREBEX_Konfig);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.radioButton2);
            this.groupBox2.Controls.Add(this.cbAutentykacja);
            this.groupBox2.Controls.Add(this.lbUser);
            this.groupBox2.Controls.Add(this.tbUserSql);
            this.groupBox2.Controls.Add(this.btSciezka);
            this.groupBox2.Controls.Add(this.tbPathXML);
            this.groupBox2.Controls.Add(this.lbSerwer);
            this.groupBox2.Controls.Add(this.radioButton1);
            this.groupBox2.Controls.Add(this.lbHaslo);
            this.groupBox2.Controls.Add(this.lbPath);
            this.groupBox2.Controls.Add(this.tbHaslo);
            this.groupBox2.Controls.Add(this.lbCALREBEX_Konfig);
            this.groupBox2.Location = new System.Drawing.Point(12, 94);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(433, 248);
            this.groupBox2.TabIndex = 29;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Serwer Subiekt";
            // 
            // cbPokazHaslo
            // 
            this.cbPokazHaslo.AutoSize = true;
            this.cbPokazHaslo.Location = new System.Drawing.Point(117, 152);
            this.cbPokazHaslo.Name = "cbPokazHaslo";
            this.cbPokazHaslo.Size = new System.Drawing.Size(86, 17);
            this.cbPokazHaslo.TabIndex = 31;
            this.cbPokazHaslo.Text = "Pokaż hasło";
            this.cbPokazHaslo.UseVisualStyleBackColor = true;
            this.cbPokazHaslo.CheckedChanged += new System.EventHandler(this.cbPokazHaslo_CheckedChanged);
            // 
            // cbSerwerSQL
            // 
            this.cbSerwerSQL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.cbSerwerSQL.FormattingEnabled = true;
            this.cbSerwerSQL.Location = new System.Drawing.Point(8, 184);
            this.cbSerwerSQL.Name = "cbSerwerSQL";
            this.cbSerwerSQL.Size = new System.Drawing.Size(338, 23);
            this.cbSerwerSQL.TabIndex = 30;
            this.cbSerwerSQL.DropDown += new System.EventHandler(this.cbSerwerSQL_DropDown);
            this.cbSerwerSQL.TextChanged += new System.EventHandler(this.cbSerwerSQL_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(174, 13);
            this.label1.TabIndex = 23;
            this.label1.Text = "Sposób połączenia z bazą danych:";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(9, 78);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(179, 17);
            this.radioButton2.TabIndex = 22;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Zdefiniowane przez użytkownika";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // tbPathXML
            // 
            this.tbPathXML.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPathXML.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbPathXML.Location = new System.Drawing.Point(9, 114);
            this.tbPathXML.Multiline = true;
            this.tbPathXML.Name = "tbPathXML";
            this.tbPathXML.Size = new System.Drawing.Size(395, 17);
            this.tbPathXML.TabIndex = 16;
            this.tbPathXML.TextChanged += new System.EventHandler(this.tbPathXML_Leave);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(8, 55);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(67, 17);
            this.radioButton1.TabIndex = 21;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Plik XML";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // lbWczytywanie
            // 
            this.lbWczytywanie.AutoSize = true;
            this.lbWczytywanie.Location = new System.Drawing.Point(9, 353);
            this.lbWczytywanie.Name = "lbWczytywanie";
            this.lbWczytywanie.Size = new System.Drawing.Size(252, 13);
            this.lbWczytywanie.TabIndex = 31;
            this.lbWczytywanie.Text = "Wczytywanie adresów serwerów sql, proszę czekać";
            this.lbWczytywanie.Visible = false;
            // 
            // Serwer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 383);
            this.Controls.Add(this.lbWczytywanie);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btAnuluj);
            this.Controls.Add(this.btZapisz);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Serwer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ustawienia GARRENIX";
            this.Load += new System.EventHandler(this.Serwer_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Shows the XML side when radioButton1 is checked and the hand-entered side otherwise,
        /// then applies product layout and the authentication rule. With check false it also swaps
        /// values. For example, when switching to XML with server "SRV\A", "SRV\A" goes into
        /// sqlserver, the combo is cleared and pathxml returns to tbPathXML, and switching back
        /// reverses this.
        /// </summary>
        private void logika(bool check)
        {
            if (this.radioButton1.Checked)
            {
                this.lbPath.Visible = true;
                this.tbPathXML.Visible = true;
                this.btSciezka.Visible = true;
                this.lbSerwer.Visible = false;
                this.cbSerwerSQL.Visible = false;
                this.lbUser.Visible = false;
                this.tbUserSql.Visible = false;
                if (!check)
                {
                    this.sqlserver = this.cbSerwerSQL.Text;
                    this.cbSerwerSQL.Text = "";
                    this.sqluser = this.tbUserSql.Text;
                    this.tbUserSql.Text = "";
                    this.tbPathXML.Text = this.pathxml;
                }
                this.lbHaslo.Location = new Point(6, 135);
                this.tbHaslo.Location = new Point(9, 151);
                this.btTest.Location = new Point(352, 150);
            }
            else
            {
                this.lbSerwer.Visible = true;
                this.cbSerwerSQL.Visible = true;
                this.lbUser.Visible = true;
                this.tbUserSql.Visible = true;
                this.lbPath.Visible = false;
                this.tbPathXML.Visible = false;
                this.btSciezka.Visible = false;
                if (!check)
                {
                    this.pathxml = this.tbPathXML.Text;
                    this.tbPathXML.Text = "";
                    this.cbSerwerSQL.Text = this.sqlserver;
                    this.tbUserSql.Text = this.sqluser;
                }
                this.lbSerwer.Location = new Point(6, 98);
                this.cbSerwerSQL.Location = new Point(9, 112);
                this.lbUser.Location = new Point(6, 135);
                this.tbUserSql.Location = new Point(9, 151);
                this.lbHaslo.Location = new Point(6, 171);
                this.tbHaslo.Location = new Point(9, 187);
                this.cbPokazHaslo.Location = new Point(115, 187);
                this.btTest.Location = new Point(351, 112);
            }
            // For the other products, UlozPola() then overrides the positions set above.
            if (Program.jakiGM != LogStart.JakiGM.Subiekt)
            {
                this.UlozPola();
            }
            // The authentication block runs last. It hides the user and password fields under
            // Windows authentication. Its else branch re-shows only the password controls, so the
            // user fields keep the visibility set by the radio branch above.
            if (this.cbAutentykacja.Checked)
            {
                this.lbUser.Visible = false;
                this.tbUserSql.Visible = false;
                this.lbHaslo.Visible = false;
                this.tbHaslo.Visible = false;
                this.cbPokazHaslo.Visible = false;
            }
            else
            {
                this.lbHaslo.Visible = true;
                this.tbHaslo.Visible = true;
                this.cbPokazHaslo.Visible = true;
            }
        }

        /// <summary>
        /// Fires both when radioButton1 is checked and when it is unchecked. radioButton2 has no
        /// handler of its own, but checking it unchecks radioButton1, so both directions reach
        /// logika(false).
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            this.logika(false);
        }

        /// <summary>
        /// Steps run in order: product-specific layout, local IP labels, loading settings, keeping
        /// only one connection source, storing the start values, then choosing the radio button.
        /// </summary>
        private void Serwer_Load(object sender, EventArgs e)
        {
            if (Program.navireo)
            {
                this.btSciezka.Visible = this.tbPathXML.Visible = this.lbPath.Visible = this.radioButton1.Visible = this.radioButton2.Visible = this.label1.Visible = false;
                this.UlozPola();
            }
            if (Program.jakiGM == SyteTor.LogStart.JakiGM.Optima)
            {
                this.groupBox2.Text = "Serwer Optima";
                this.btSciezka.Visible = this.tbPathXML.Visible = this.lbPath.Visible = this.radioButton1.Visible = this.radioButton2.Visible = this.label1.Visible = false;
                this.lbCALREBEX_Konfig.Visible = this.tbCALREBEX_Konfig.Visible = true;
                this.UlozPola();
            }
            if (Program.jakiGM == SyteTor.LogStart.JakiGM.Nexo)
            {
                this.groupBox2.Text = "Serwer Nexo";
                this.btSciezka.Visible = this.tbPathXML.Visible = this.lbPath.Visible = this.radioButton1.Visible = this.radioButton2.Visible = this.label1.Visible = false;
                this.UlozPola();
            }
            // Only the first three addresses are shown. Extra ones are ignored, and the second and
            // third labels stay hidden unless that many exist.
            List<string> ip = system.GetIP();
            for (int i = 0; i < ip.Count; i++)
            {
                switch (i)
                {
                    case 0:
                        this.lbIP1.Text = ip[0];
                        break;

                    case 1:
                        this.lbIP2.Text = ip[1];
                        this.lb2.Visible = this.lbIP2.Visible = true;
                        break;

                    case 2:
                        this.lbIP3.Text = ip[2];
                        this.lb3.Visible = this.lbIP3.Visible = true;
                        break;
                }
            }
            this.port = Options.Settings.port;
            this.tbPort.Text = Options.Settings.port.ToString();
            this.tbInfokioskPort.Text = Options.Settings.infokioskPort.ToString();
            this.tbPort.SelectionLength = this.tbPort.SelectionStart = 0;
            // With navireo the XML path is never loaded, so it stays empty.
            if (!Program.navireo)
                this.tbPathXML.Text = Options.Settings.pathXML;
            this.cbAutentykacja.Checked = Options.Settings.autentykacja;
            this.cbSerwerSQL.Text = Options.Settings.serwerSQL;
            this.tbCALREBEX_Konfig.Text = Options.Settings.calrebex_konfig;
            this.tbHaslo.Text = Options.Settings.hasloSQL;
            this.tbUserSql.Text = Options.Settings.userSQL;
            // When both a server and an XML path are stored, the path is cleared. For example,
            // server "SRV" with path "a.xml" leaves only "SRV".
            if ((this.cbSerwerSQL.Text.Trim() != "") && (this.tbPathXML.Text.Trim() != ""))
            {
                this.tbPathXML.Text = "";
            }
            // Called directly because TextChanged does not fire when the text was empty and stays
            // empty.
            this.tbPathXML_Leave(null, null);
            // These values are stored before logika(false) runs below, which uses them to refill
            // the fields.
            this.pathxml = this.tbPathXML.Text;
            this.sqlserver = this.cbSerwerSQL.Text;
            this.sqluser = this.tbUserSql.Text;
            if (Program.jakiGM == LogStart.JakiGM.Subiekt)
            {
                // radioButton1 starts unchecked, so checking it raises CheckedChanged and runs
                // logika(false). Checking radioButton2 raises no event on radioButton1, which is
                // why logika is called explicitly in that branch.
                if (this.tbPathXML.Text != "")
                {
                    this.radioButton1.Checked = true;
                }
                else
                {
                    this.radioButton2.Checked = true;
                    this.logika(false);
                }
            }
            // Gives the combo box the same colours as the password box.
            cbSerwerSQL.BackColor = tbHaslo.BackColor;
            cbSerwerSQL.ForeColor = tbHaslo.ForeColor;
        }

        /// <summary>
        /// Wired to tbPathXML.TextChanged and also called directly. Outside Subiekt without navireo
        /// it changes nothing.
        /// </summary>
        private void tbPathXML_Leave(object sender, EventArgs e)
        {
            if (!Program.navireo && (Program.jakiGM == LogStart.JakiGM.Subiekt))
            {
                if (this.tbPathXML.Text.Trim() == "")
                {
                    lbSerwer.Enabled = cbSerwerSQL.Enabled = lbUser.Enabled = tbUserSql.Enabled = true;
                }
                else
                {
                    lbSerwer.Enabled = cbSerwerSQL.Enabled = lbUser.Enabled = tbUserSql.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Fixed coordinates per product. The Nexo layout leaves no room for the configuration
        /// database fields. Every other product places lbCALREBEX_Konfig and tbCALREBEX_Konfig
        /// between the server and user fields; their visibility is set in Serwer_Load.
        /// </summary>
        private void UlozPola()
        {
            if (Program.jakiGM == SyteTor.LogStart.JakiGM.Nexo)
            {
                this.lbHaslo.Location = new Point(6, 111);
                this.tbHaslo.Location = new Point(9, 127);
                this.cbPokazHaslo.Location = new Point(115, 127);
                this.lbSerwer.Location = new Point(6, 39);
                this.cbSerwerSQL.Location = new Point(9, 53);
                this.lbUser.Location = new Point(6, 75);
                this.tbUserSql.Location = new Point(9, 91);
                this.btTest.Location = new Point(352, 53);
            }
            else
            {
                this.lbHaslo.Location = new Point(6, 146);
                this.tbHaslo.Location = new Point(9, 163);
                this.cbPokazHaslo.Location = new Point(115, 163);
                this.lbSerwer.Location = new Point(6, 39);
                this.cbSerwerSQL.Location = new Point(9, 53);
                this.lbUser.Location = new Point(6, 113);
                this.tbUserSql.Location = new Point(9, 130);
                this.btTest.Location = new Point(352, 53);
                this.lbCALREBEX_Konfig.Location = new Point(6, 76);
                this.tbCALREBEX_Konfig.Location = new Point(9, 93);
            }
        }
    }
}
