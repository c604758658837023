/*
 * Lets the user choose, test or create the SQL Server connection and the folder for new database
 * files, then saves both to the registry under "Bravafen". The constructor loads saved values, or
 * builds a default folder, and pushes the folder into the picker control. The folder box, the
 * browse button and leaving the box all keep selectedPath and the picker's DBFilePath in step.
 * Saving asks for confirmation when the connection string differs from the stored one, and it
 * refuses connection strings the picker rejects. zmienionoBaze tells the caller whether anything
 * was saved.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;

using Infra.Formy;
using Infra.Narzedzia;

namespace Bravafen
{
    /// <summary>
    /// Picks, tests or creates the SQL connection and stores the connection string and database
    /// folder in the registry under "Bravafen".
    /// </summary>
    public class UtworzBazeSQL : Form
    {
        private Panel panel1;
        private Button btnAnuluj;
        private Button btnOK;
        private Label label1;
        private TextBox tbxFolder;
        private Label label2;
        private Button btnDajPath;
        private FolderBrowserDialog folderBrowserDialog;
        private SQLConnectionStringPicker sqlConnectionStringPicker;
        private IContainer components = null;

        public UtworzBazeSQL()
        {
            InitializeComponent();
            string lCStr = ObslugaRejestru.DajWartoscKlucza("Bravafen", "ConnStr");
            if (!String.IsNullOrEmpty(lCStr))
                sqlConnectionStringPicker.ConnectionString = lCStr;
            selectedPath = ObslugaRejestru.DajWartoscKlucza("Bravafen", "DBPath");
            // Default folder is a "Bazy" subfolder of the working directory with the
            // "\AplikacjaBiez" segment removed: "C:\Prog\AplikacjaBiez\Bazy" becomes
            // "C:\Prog\Bazy", since 14 is that segment's length.
            if (String.IsNullOrWhiteSpace(selectedPath))
            {
                string s = Directory.GetCurrentDirectory() + @"\Bazy";
                // A match at index 0 is treated like no match and leaves the path unchanged.
                if (s.IndexOf(@"\AplikacjaBiez") > 0)
                {
                    s = s.Substring(0, s.IndexOf(@"\AplikacjaBiez")) + s.Substring(s.IndexOf(@"\AplikacjaBiez") + 14);
                }
                selectedPath = s;
            }
            tbxFolder.Text = selectedPath;
            sqlConnectionStringPicker.DBFilePath = selectedPath;
        }

        /// <summary>
        /// Set only after a successful save, so the caller can tell Save from Cancel.
        /// </summary>
        public bool zmienionoBaze = false;
        private string selectedPath = "";

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The confirmation appears only when the picker's connection string differs from the
            // saved one; an unchanged string goes straight to validation.
            if (sqlConnectionStringPicker.ConnectionString != ObslugaRejestru.DajWartoscKlucza("Bravafen", "ConnStr"))
                if (MessageBox.Show("Wprowadzono nową bazę danych. Jesteś pewien, że chcesz zmienić bazę i że posiadasz klucze licencyjne do jej zarejestrowania?" + Environment.NewLine + "Jeśli nie to wybierz 'Nie' a następnie 'Anuluj'", "UWAGA", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    return;

            if (!sqlConnectionStringPicker.IsConnectionStringValid())
            {
                MessageBox.Show(this, "Błędne dane - użyj przycisku 'Twórz bazę danych' lub 'Test połaczenia'", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            zmienionoBaze = true;
            string lCStr = sqlConnectionStringPicker.ConnectionString;

            ObslugaRejestru.ZapiszWartoscKlucza("Bravafen", "ConnStr", lCStr);
            // The box is read here: Enter in it presses this button without leaving the box.
            ObslugaRejestru.ZapiszWartoscKlucza("Bravafen", "DBPath", tbxFolder.Text);

            Close();
        }

        private void btnDajPath_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.SelectedPath = selectedPath;
            // If the dialog is cancelled, SelectedPath keeps the value set just above, so the
            // folder stays unchanged.
            folderBrowserDialog.ShowDialog();
            tbxFolder.Text = folderBrowserDialog.SelectedPath;
            selectedPath = tbxFolder.Text;
            sqlConnectionStringPicker.DBFilePath = selectedPath;
        }

        private void tbxFolder_Leave(object sender, EventArgs e)
        {
            selectedPath = tbxFolder.Text;
            // Keeps the picker's file location matched to the typed folder, which the picker may
            // use when it creates a database.
            sqlConnectionStringPicker.DBFilePath = selectedPath;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.btnAnuluj = new Button();
            this.btnOK = new Button();
            this.label1 = new Label();
            this.tbxFolder = new TextBox();
            this.label2 = new Label();
            this.btnDajPath = new Button();
            this.folderBrowserDialog = new FolderBrowserDialog();
            this.sqlConnectionStringPicker = new SQLConnectionStringPicker();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.LemonChiffon;
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 547);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(764, 61);
            this.panel1.TabIndex = 0;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = DialogResult.Cancel;
            this.btnAnuluj.Image = Properties.Resources.GlownaFrm_imgButtons6;
            this.btnAnuluj.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnAnuluj.Location = new Point(397, 17);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new Size(84, 30);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.TextAlign = ContentAlignment.MiddleRight;
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new EventHandler(this.btnAnuluj_Click);
            // 
            // btnOK
            // 
            this.btnOK.Image = Properties.Resources.GlownaFrm_imgButtons7;
            this.btnOK.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnOK.Location = new Point(305, 17);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(86, 30);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&Zapisz";
            this.btnOK.TextAlign = ContentAlignment.MiddleRight;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(35, 4);
            this.label1.Name = "label1";
            this.label1.Size = new Size(259, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Folder dla plików nowotworzonej bazy danych:";
            // 
            // tbxFolder
            // 
            this.tbxFolder.Location = new Point(53, 25);
            this.tbxFolder.Name = "tbxFolder";
            this.tbxFolder.Size = new Size(653, 21);
            this.tbxFolder.TabIndex = 3;
            this.tbxFolder.Leave += new EventHandler(this.tbxFolder_Leave);
            // 
            // label2
            // 
            this.label2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new Point(103, 52);
            this.label2.Name = "label2";
            this.label2.Size = new Size(603, 40);
            this.label2.TabIndex = 4;
            this.label2.Text = "Wartość pusta = domyślna lokalizacja.\r\nParametr ma znaczenie tylko gdy tworzymy nową bazę - niezarestrowaną w SQL serwerze.\r\n";
            // 
            // btnDajPath
            // 
            this.btnDajPath.Location = new Point(710, 25);
            this.btnDajPath.Name = "btnDajPath";
            this.btnDajPath.Size = new Size(29, 23);
            this.btnDajPath.TabIndex = 5;
            this.btnDajPath.Text = "...";
            this.btnDajPath.UseVisualStyleBackColor = true;
            this.btnDajPath.Click += new EventHandler(this.btnDajPath_Click);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "Podaj lokalizację dla pliku bazy danych";
            this.folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
            // 
            // sqlConnectionStringPicker
            // 
            this.sqlConnectionStringPicker.ConnectionString = "Data Source=;Initial Catalog=;Integrated Security=True";
            this.sqlConnectionStringPicker.Location = new Point(23, 88);
            this.sqlConnectionStringPicker.Margin = new Padding(4);
            this.sqlConnectionStringPicker.MinimumSize = new Size(450, 338);
            this.sqlConnectionStringPicker.Name = "sqlConnectionStringPicker";
            this.sqlConnectionStringPicker.Size = new Size(716, 435);
            this.sqlConnectionStringPicker.TabIndex = 6;
            // 
            // UtworzBazeSQL
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new Size(764, 608);
            this.Controls.Add(this.sqlConnectionStringPicker);
            this.Controls.Add(this.btnDajPath);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxFolder);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UtworzBazeSQL";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Baza danych";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
