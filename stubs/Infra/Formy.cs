// Stands in for the maker's form controls (Infra.Formy in the in-house library): the grid and numeric
// box built on the C1 stand-ins, the password box, the month/year choice and the picker of the
// database connection (here MariaDB through MySqlConnector instead of SQL Server).
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using MySqlConnector;

namespace Infra.Formy
{
    /// <summary>Browsing grid: the current record and moving to a record by column values.</summary>
    public class InfraFlexGrid : C1FlexGrid
    {
        /// <summary>The data row (typed row for typed DataSets) of the current grid row, null with none.</summary>
        public object _BiezacyRekord
        {
            get
            {
                object el = BiezacyElement;
                return el is DataRowView drv ? drv.Row : el;
            }
        }

        /// <summary>Index of the current row among the data rows, -1 with none.</summary>
        public int _BiezacyRekordIndeks
        {
            get { return IndeksBiezacego; }
        }

        /// <summary>The filter of the bound list before the user narrows it (kept for the caller).</summary>
        [DefaultValue("")]
        public string OriginalFilter { get; set; } = "";

        /// <summary>Column left out of the user's filtering (kept for the caller).</summary>
        [DefaultValue(null)]
        public object FiltrIgnorujKolumne { get; set; }

        /// <summary>
        /// Moves to the first row whose columns hold the given values: pairs column name, value, e.g.
        /// { "idNormy", "5" }. The values are compared as text (the column value's ToString()). With no
        /// such row the current row stays.
        /// </summary>
        public void _UstawNaWierszu(string[] kolumnaWartosc)
        {
            if (kolumnaWartosc == null || kolumnaWartosc.Length < 2) return;
            CurrencyManager cm = Menedzer;
            if (cm == null) return;
            for (int i = 0; i < cm.List.Count; i++)
            {
                DataRow row = (cm.List[i] as DataRowView)?.Row ?? cm.List[i] as DataRow;
                if (row == null) continue;
                bool zgodny = true;
                for (int k = 0; k + 1 < kolumnaWartosc.Length && zgodny; k += 2)
                {
                    if (!row.Table.Columns.Contains(kolumnaWartosc[k]))
                        return;
                    zgodny = row[kolumnaWartosc[k]].ToString() == (kolumnaWartosc[k + 1] ?? "");
                }
                if (zgodny)
                {
                    UstawBiezacy(i);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Numeric box with the maker's checks on leaving it (an empty box is refused already by
    /// C1NumericEdit; _Wymagane is kept): _KontrolujDlugosc allows at most _CyfrPrzedPrzecinkiem
    /// digits before the decimal separator (0 = no limit), MinimalnaWartosc is the smallest value allowed.
    /// </summary>
    public class InfraNumericEdit : C1NumericEdit
    {
        [DefaultValue(typeof(uint), "0")]
        public uint _CyfrPrzedPrzecinkiem { get; set; }

        [DefaultValue(false)]
        public bool _KontrolujDlugosc { get; set; }

        [DefaultValue(false)]
        public bool _Wymagane { get; set; }

        public decimal MinimalnaWartosc { get; set; } = decimal.MinValue;

        protected override string Sprawdz(decimal d)
        {
            if (_KontrolujDlugosc && _CyfrPrzedPrzecinkiem > 0)
            {
                decimal calosc = Math.Truncate(Math.Abs(d));
                int cyfr = calosc == 0 ? 1 : calosc.ToString(CultureInfo.InvariantCulture).Length;
                if (cyfr > _CyfrPrzedPrzecinkiem)
                    return "Liczba może mieć najwyżej " + _CyfrPrzedPrzecinkiem + " cyfr przed przecinkiem.";
            }
            if (d < MinimalnaWartosc)
                return "Wartość nie może być mniejsza niż " + MinimalnaWartosc.ToString(CultureInfo.CurrentCulture) + ".";
            return null;
        }
    }

    /// <summary>Text box showing '*' for each character typed.</summary>
    public class PasswordBox : TextBox
    {
        public PasswordBox()
        {
            PasswordChar = '*';
        }
    }

    /// <summary>Choice of a month (list of Polish month names) and a year.</summary>
    public class MiesiacRok : UserControl
    {
        private ComboBox cbxMiesiac;
        private NumericUpDown nudRok;

        public MiesiacRok()
        {
            InitializeComponent();
            cbxMiesiac.Items.AddRange(new object[] {
                "styczeń", "luty", "marzec", "kwiecień", "maj", "czerwiec",
                "lipiec", "sierpień", "wrzesień", "październik", "listopad", "grudzień" });
            cbxMiesiac.SelectedIndex = DateTime.Today.Month - 1;
            nudRok.Value = DateTime.Today.Year;
        }

        /// <summary>Month 1..12.</summary>
        public int Miesiac
        {
            get { return cbxMiesiac.SelectedIndex + 1; }
            set
            {
                if (value < 1 || value > 12) throw new ArgumentOutOfRangeException(nameof(value));
                cbxMiesiac.SelectedIndex = value - 1;
            }
        }

        public int Rok
        {
            get { return (int)nudRok.Value; }
            set { nudRok.Value = Math.Max(nudRok.Minimum, Math.Min(nudRok.Maximum, value)); }
        }

        /// <summary>Where an error of the choice is reported (kept for the caller).</summary>
        [DefaultValue(null)]
        public object Blad { get; set; }

        private void InitializeComponent()
        {
            this.cbxMiesiac = new ComboBox();
            this.nudRok = new NumericUpDown();
            ((ISupportInitialize)(this.nudRok)).BeginInit();
            this.SuspendLayout();
            // 
            // cbxMiesiac
            // 
            this.cbxMiesiac.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxMiesiac.Location = new Point(0, 0);
            this.cbxMiesiac.Name = "cbxMiesiac";
            this.cbxMiesiac.Size = new Size(130, 21);
            this.cbxMiesiac.TabIndex = 0;
            // 
            // nudRok
            // 
            this.nudRok.Location = new Point(136, 0);
            this.nudRok.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudRok.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudRok.Name = "nudRok";
            this.nudRok.Size = new Size(70, 20);
            this.nudRok.TabIndex = 1;
            // 
            // MiesiacRok
            // 
            this.Controls.Add(this.nudRok);
            this.Controls.Add(this.cbxMiesiac);
            this.Name = "MiesiacRok";
            this.Size = new Size(208, 24);
            ((ISupportInitialize)(this.nudRok)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Connection to a MariaDB/MySQL database: server, port, user, password and database name, a test
    /// of the connection and creation of the database. ConnectionString is a MySqlConnector string
    /// "Server=..;Port=..;User ID=..;Password=..;Database=.."; setting it fills the boxes (SQL Server
    /// names such as Data Source and Initial Catalog are read too; options MySqlConnector does not know
    /// are dropped).
    /// </summary>
    public class SQLConnectionStringPicker : UserControl
    {
        private GroupBox grpSerwer;
        private Label lblSerwer;
        private TextBox tbxSerwer;
        private Label lblPort;
        private TextBox tbxPort;
        private Label lblUzytkownik;
        private TextBox tbxUzytkownik;
        private Label lblHaslo;
        private PasswordBox tbxHaslo;
        private Label lblBaza;
        private TextBox tbxBaza;
        private Button btnTest;
        private Button btnTworz;
        private Label lblOpis;

        // Options of the set string other than the five boxes, kept as they were.
        private string inneOpcje = "";

        public SQLConnectionStringPicker()
        {
            InitializeComponent();
        }

        /// <summary>Folder for database files (kept; MariaDB places its files itself).</summary>
        [DefaultValue(null)]
        public string DBFilePath { get; set; }

        public string ConnectionString
        {
            get { return Zbuduj(true); }
            set
            {
                var wej = new DbConnectionStringBuilder();
                try
                {
                    wej.ConnectionString = value ?? "";
                }
                catch (ArgumentException)
                {
                    wej.Clear();
                }
                var inne = new MySqlConnectionStringBuilder();
                string serwer = "", port = "", uzytkownik = "", haslo = "", baza = "";
                foreach (string klucz in wej.Keys)
                {
                    string w = Convert.ToString(wej[klucz], CultureInfo.InvariantCulture);
                    switch (klucz.ToLowerInvariant())
                    {
                        case "server": case "data source": case "datasource": case "host": case "address": case "addr":
                            serwer = w; break;
                        case "port":
                            port = w; break;
                        case "user id": case "userid": case "uid": case "user": case "username": case "user name":
                            uzytkownik = w; break;
                        case "password": case "pwd":
                            haslo = w; break;
                        case "database": case "initial catalog":
                            baza = w; break;
                        default:
                            try { inne[klucz] = wej[klucz]; }
                            catch (Exception) { }
                            break;
                    }
                }
                // A SQL Server "host,port" server name carries the port after the comma.
                int przecinek = serwer.IndexOf(',');
                if (przecinek >= 0)
                {
                    if (port.Length == 0) port = serwer.Substring(przecinek + 1).Trim();
                    serwer = serwer.Substring(0, przecinek).Trim();
                }
                tbxSerwer.Text = serwer.Length > 0 ? serwer : "127.0.0.1";
                tbxPort.Text = port.Length > 0 ? port : "3306";
                tbxUzytkownik.Text = uzytkownik;
                tbxHaslo.Text = haslo;
                tbxBaza.Text = baza;
                inneOpcje = inne.ConnectionString;
            }
        }

        /// <summary>Whether a connection to the database of ConnectionString opens.</summary>
        public bool IsConnectionStringValid()
        {
            return Polacz(true) == null;
        }

        /// <summary>The connection string from the boxes, with or without the database.</summary>
        private string Zbuduj(bool zBaza)
        {
            var b = new MySqlConnectionStringBuilder();
            b.Server = tbxSerwer.Text.Trim();
            if (uint.TryParse(tbxPort.Text.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out uint port))
                b.Port = port;
            if (tbxUzytkownik.Text.Trim().Length > 0) b.UserID = tbxUzytkownik.Text.Trim();
            if (tbxHaslo.Text.Length > 0) b.Password = tbxHaslo.Text;
            if (zBaza && tbxBaza.Text.Trim().Length > 0) b.Database = tbxBaza.Text.Trim();
            string wynik = b.ConnectionString;
            if (inneOpcje.Length > 0) wynik += ";" + inneOpcje;
            return wynik;
        }

        /// <summary>Opens and closes a connection; returns null when it worked, else the error text.</summary>
        private string Polacz(bool zBaza)
        {
            if (zBaza && tbxBaza.Text.Trim().Length == 0) return "Nie podano nazwy bazy danych.";
            try
            {
                var b = new MySqlConnectionStringBuilder(Zbuduj(zBaza)) { ConnectionTimeout = 5 };
                using (var pol = new MySqlConnection(b.ConnectionString))
                    pol.Open();
                return null;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            string blad = Polacz(true);
            Cursor = Cursors.Default;
            if (blad == null)
                MessageBox.Show(FindForm(), "Połączenie z bazą danych działa.", "Test połączenia", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(FindForm(), "Nie można połączyć się z bazą danych:" + Environment.NewLine + blad, "Test połączenia", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void btnTworz_Click(object sender, EventArgs e)
        {
            string nazwa = tbxBaza.Text.Trim();
            if (nazwa.Length == 0)
            {
                MessageBox.Show(FindForm(), "Podaj nazwę bazy danych.", "Twórz bazę danych", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                tbxBaza.Focus();
                return;
            }
            Cursor = Cursors.WaitCursor;
            string blad = null;
            try
            {
                var b = new MySqlConnectionStringBuilder(Zbuduj(false)) { ConnectionTimeout = 5 };
                using (var pol = new MySqlConnection(b.ConnectionString))
                {
                    pol.Open();
                    using (var cmd = pol.CreateCommand())
                    {
                        cmd.CommandText = "CREATE DATABASE IF NOT EXISTS `" + nazwa.Replace("`", "``")
                            + "` CHARACTER SET utf8mb4 COLLATE utf8mb4_polish_ci";
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                blad = ex.Message;
            }
            Cursor = Cursors.Default;
            if (blad == null)
                MessageBox.Show(FindForm(), "Baza danych \"" + nazwa + "\" jest gotowa.", "Twórz bazę danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(FindForm(), "Nie można utworzyć bazy danych:" + Environment.NewLine + blad, "Twórz bazę danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void InitializeComponent()
        {
            this.grpSerwer = new GroupBox();
            this.lblSerwer = new Label();
            this.tbxSerwer = new TextBox();
            this.lblPort = new Label();
            this.tbxPort = new TextBox();
            this.lblUzytkownik = new Label();
            this.tbxUzytkownik = new TextBox();
            this.lblHaslo = new Label();
            this.tbxHaslo = new PasswordBox();
            this.lblBaza = new Label();
            this.tbxBaza = new TextBox();
            this.btnTest = new Button();
            this.btnTworz = new Button();
            this.lblOpis = new Label();
            this.grpSerwer.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSerwer
            // 
            this.grpSerwer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpSerwer.Controls.Add(this.lblSerwer);
            this.grpSerwer.Controls.Add(this.tbxSerwer);
            this.grpSerwer.Controls.Add(this.lblPort);
            this.grpSerwer.Controls.Add(this.tbxPort);
            this.grpSerwer.Controls.Add(this.lblUzytkownik);
            this.grpSerwer.Controls.Add(this.tbxUzytkownik);
            this.grpSerwer.Controls.Add(this.lblHaslo);
            this.grpSerwer.Controls.Add(this.tbxHaslo);
            this.grpSerwer.Controls.Add(this.lblBaza);
            this.grpSerwer.Controls.Add(this.tbxBaza);
            this.grpSerwer.Location = new Point(8, 8);
            this.grpSerwer.Name = "grpSerwer";
            this.grpSerwer.Size = new Size(430, 200);
            this.grpSerwer.TabIndex = 0;
            this.grpSerwer.TabStop = false;
            this.grpSerwer.Text = "Serwer bazy danych (MariaDB / MySQL)";
            // 
            // lblSerwer
            // 
            this.lblSerwer.AutoSize = true;
            this.lblSerwer.Location = new Point(12, 29);
            this.lblSerwer.Name = "lblSerwer";
            this.lblSerwer.Size = new Size(47, 15);
            this.lblSerwer.TabIndex = 0;
            this.lblSerwer.Text = "Serwer:";
            // 
            // tbxSerwer
            // 
            this.tbxSerwer.Location = new Point(130, 26);
            this.tbxSerwer.Name = "tbxSerwer";
            this.tbxSerwer.Size = new Size(280, 21);
            this.tbxSerwer.TabIndex = 1;
            this.tbxSerwer.Text = "127.0.0.1";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new Point(12, 62);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new Size(32, 15);
            this.lblPort.TabIndex = 2;
            this.lblPort.Text = "Port:";
            // 
            // tbxPort
            // 
            this.tbxPort.Location = new Point(130, 59);
            this.tbxPort.Name = "tbxPort";
            this.tbxPort.Size = new Size(80, 21);
            this.tbxPort.TabIndex = 3;
            this.tbxPort.Text = "3306";
            // 
            // lblUzytkownik
            // 
            this.lblUzytkownik.AutoSize = true;
            this.lblUzytkownik.Location = new Point(12, 95);
            this.lblUzytkownik.Name = "lblUzytkownik";
            this.lblUzytkownik.Size = new Size(71, 15);
            this.lblUzytkownik.TabIndex = 4;
            this.lblUzytkownik.Text = "Użytkownik:";
            // 
            // tbxUzytkownik
            // 
            this.tbxUzytkownik.Location = new Point(130, 92);
            this.tbxUzytkownik.Name = "tbxUzytkownik";
            this.tbxUzytkownik.Size = new Size(200, 21);
            this.tbxUzytkownik.TabIndex = 5;
            // 
            // lblHaslo
            // 
            this.lblHaslo.AutoSize = true;
            this.lblHaslo.Location = new Point(12, 128);
            this.lblHaslo.Name = "lblHaslo";
            this.lblHaslo.Size = new Size(40, 15);
            this.lblHaslo.TabIndex = 6;
            this.lblHaslo.Text = "Hasło:";
            // 
            // tbxHaslo
            // 
            this.tbxHaslo.Location = new Point(130, 125);
            this.tbxHaslo.Name = "tbxHaslo";
            this.tbxHaslo.Size = new Size(200, 21);
            this.tbxHaslo.TabIndex = 7;
            // 
            // lblBaza
            // 
            this.lblBaza.AutoSize = true;
            this.lblBaza.Location = new Point(12, 161);
            this.lblBaza.Name = "lblBaza";
            this.lblBaza.Size = new Size(78, 15);
            this.lblBaza.TabIndex = 8;
            this.lblBaza.Text = "Baza danych:";
            // 
            // tbxBaza
            // 
            this.tbxBaza.Location = new Point(130, 158);
            this.tbxBaza.Name = "tbxBaza";
            this.tbxBaza.Size = new Size(200, 21);
            this.tbxBaza.TabIndex = 9;
            // 
            // btnTest
            // 
            this.btnTest.Location = new Point(8, 222);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new Size(150, 30);
            this.btnTest.TabIndex = 1;
            this.btnTest.Text = "Test połączenia";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new EventHandler(this.btnTest_Click);
            // 
            // btnTworz
            // 
            this.btnTworz.Location = new Point(168, 222);
            this.btnTworz.Name = "btnTworz";
            this.btnTworz.Size = new Size(150, 30);
            this.btnTworz.TabIndex = 2;
            this.btnTworz.Text = "Twórz bazę danych";
            this.btnTworz.UseVisualStyleBackColor = true;
            this.btnTworz.Click += new EventHandler(this.btnTworz_Click);
            // 
            // lblOpis
            // 
            this.lblOpis.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblOpis.Location = new Point(8, 266);
            this.lblOpis.Name = "lblOpis";
            this.lblOpis.Size = new Size(430, 60);
            this.lblOpis.TabIndex = 3;
            this.lblOpis.Text = "\"Twórz bazę danych\" zakłada podaną bazę na serwerze (jeśli jej jeszcze nie ma), "
                + "łącząc się jako podany użytkownik bez wskazania bazy.";
            // 
            // SQLConnectionStringPicker
            // 
            this.Controls.Add(this.grpSerwer);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnTworz);
            this.Controls.Add(this.lblOpis);
            this.MinimumSize = new Size(450, 338);
            this.Name = "SQLConnectionStringPicker";
            this.Size = new Size(450, 338);
            this.grpSerwer.ResumeLayout(false);
            this.grpSerwer.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
