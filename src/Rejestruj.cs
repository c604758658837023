/*
 * Shows a registration dialog that collects a facility symbol, a password and a registration key,
 * checks them, and stores the result through Parametry. The constructor fills the read-only fields
 * from Module1 and from stored parameters, and decides which password boxes to show. ok_Click then
 * checks the key length, the password and the key in that order, calling SprawdzKlucz. On success
 * it writes the registration parameters and sets Module1 state before closing. Cancel closes
 * without writing anything.
 */
using Infra;
using System;
using System.Windows.Forms;

namespace Bravafen
{
    public class Rejestruj : Form
    {
        public TextBox symbolPlacowki;
        public Button ok;
        public Label Label1;
        public PictureBox Image1;
        public Label HasloLbl;
        public Label label111;
        public Label lblProductName;
        private TextBox identyfikator;
        private Label label2;
        private Label label3;
        private Infra.Formy.PasswordBox HasloTxt;
        private TextBox RegTxt;
        private Label label4;
        private Label haslo2Label;
        /// <summary>
        /// Visible only when no password is stored and Module1.INFRA is off, so a new password must
        /// be typed twice.
        /// </summary>
        private Infra.Formy.PasswordBox haslo2Txt;
        private MonthCalendar DzisiajDat;
        private Button btnAnuluj;
        private TextBox tbxBaza;
        public Label label5;
        private System.ComponentModel.IContainer components = null;

        public Rejestruj()
        {
            InitializeComponent();
            lblProductName.Text = "Bravafen 4.2.117";
            identyfikator.Text = Module1.ID_VOL.ToUpper();
            tbxBaza.Text = Module1.db.DajNazweBazy();
            string dajParametr = Parametry.DajParametr("Użytkownik");
            // A blank stored user leaves the symbol box empty for the user to fill in.
            if (dajParametr.Trim().Length > 0)
            {
                symbolPlacowki.Text = dajParametr;
            }
            string dajParametr2 = Parametry.DajParametr("Hasło");
            HasloLbl.Visible = !Module1.INFRA;
            HasloTxt.Visible = !Module1.INFRA;
            // With INFRA set, both password boxes stay hidden and ok_Click skips every password
            // check.
            if (dajParametr2.Trim().Length != 0 || Module1.INFRA)
            {
                return;
            }
            haslo2Label.Visible = true;
            haslo2Txt.Visible = true;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            // This check must run first, because SprawdzKlucz reads up to index 22 with Substring
            // and would throw on a shorter key.
            if (RegTxt.Text.Length != 23)
            {
                MessageBox.Show("Błędny klucz rejestracyjny - spróbuj jeszcze raz", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // A visible repeat box means a new password is being set, so only the two entries are
            // compared; otherwise the entry must equal the stored password.
            if (haslo2Txt.Visible)
            {
                if (HasloTxt.Text != haslo2Txt.Text)
                {
                    MessageBox.Show("Haslo nie równa się hasłu powtórzonemu - spróbuj jeszcze raz", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            else if (HasloTxt.Visible && Parametry.DajParametr("Hasło") != HasloTxt.Text)
            {
                MessageBox.Show("Błędne hasło - spróbuj jeszcze raz", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // When the key fails, both SprawdzKlucz's message and this one are shown.
            if (!SprawdzKlucz())
            {
                MessageBox.Show("Błędny klucz rejestracyjny!\nProszę bardzo dokładnie przepisać symbol placówki i klucz rejestracyjny", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            int num = Bezpieczenstwo.WyliczKod(symbolPlacowki.Text);
            Parametry.ZapiszWartoscParametru("KodUżytkownika", num.ToString());
            Parametry.ZapiszWartoscParametru("Użytkownik", symbolPlacowki.Text);
            Parametry.ZapiszWartoscParametru("Klucz", RegTxt.Text);
            Parametry.ZapiszWartoscParametru("IdVol", Bezpieczenstwo.IDVOL());
            Parametry.ZapiszWartoscParametru("Hasło", HasloTxt.Text);
            Parametry.ZapiszWartoscParametru("IdProd", "4.2");
            // The registration date and the expiry 365 days ahead are written only while their
            // stored values are empty, so re-registering keeps them. The version date is
            // overwritten each time.
            if (Parametry.DajParametr("DataRej") == "")
            {
                Parametry.ZapiszWartoscParametru("DataRej", DateTime.Today.ToString("yyyy-MM-dd"));
            }
            Parametry.ZapiszWartoscParametru("DataWersji", DateTime.Today.ToString("yyyy-MM-dd"));
            if (Parametry.DajParametr("Termin") == "")
            {
                Parametry.ZapiszWartoscParametru("Termin", DateTime.Today.AddDays(365.0).ToString("yyyy-MM-dd"));
            }
            Module1.NrPrzedszkola = symbolPlacowki.Text;
            Module1.Rejestracja = 2;
            MessageBox.Show("Baza zarejestrowana!", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Close();
        }

        private bool SprawdzKlucz()
        {
            string text = "";
            // Joins four five-character groups and drops the characters at positions 5, 11 and 17
            // without checking them. For example, "abcde-fghij-klmno-pqrst" becomes
            // "abcdefghijklmnopqrst" before lower-casing.
            text = RegTxt.Text.Substring(0, 5) + RegTxt.Text.Substring(6, 5) + RegTxt.Text.Substring(12, 5) + RegTxt.Text.Substring(18, 5);
            text = text.ToLower();
            int num = Bezpieczenstwo.WyliczKod(symbolPlacowki.Text);
            if (!Bezpieczenstwo.SprawdzKlucz(text))
            {
                MessageBox.Show("Niepoprawny klucz rejestracyjny! Nie można uruchomić programu!", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The button is 1×1 pixels and is the form's CancelButton, so it is reached through
        /// Escape.
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton is ok, so Enter starts registration even though that button has no tab
        /// stop.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Rejestruj));
            symbolPlacowki = new TextBox();
            ok = new Button();
            Label1 = new Label();
            Image1 = new PictureBox();
            HasloLbl = new Label();
            label111 = new Label();
            lblProductName = new Label();
            identyfikator = new TextBox();
            label2 = new Label();
            label3 = new Label();
            RegTxt = new TextBox();
            label4 = new Label();
            haslo2Label = new Label();
            haslo2Txt = new Infra.Formy.PasswordBox();
            HasloTxt = new Infra.Formy.PasswordBox();
            DzisiajDat = new MonthCalendar();
            btnAnuluj = new Button();
            tbxBaza = new TextBox();
            label5 = new Label();
            ((System.ComponentModel.ISupportInitialize)Image1).BeginInit();
            SuspendLayout();
            // 
            // symbolPlacowki
            // 
            symbolPlacowki.BackColor = System.Drawing.SystemColors.Window;
            symbolPlacowki.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            symbolPlacowki.ForeColor = System.Drawing.SystemColors.WindowText;
            symbolPlacowki.Location = new System.Drawing.Point(188, 428);
            symbolPlacowki.Margin = new Padding(5, 4, 5, 4);
            symbolPlacowki.Name = "symbolPlacowki";
            symbolPlacowki.Size = new System.Drawing.Size(342, 22);
            symbolPlacowki.TabIndex = 2;
            // 
            // ok
            // 
            ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ok.BackColor = System.Drawing.SystemColors.Control;
            ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            ok.ForeColor = System.Drawing.SystemColors.ControlText;
            ok.Location = new System.Drawing.Point(541, 527);
            ok.Margin = new Padding(5, 4, 5, 4);
            ok.Name = "ok";
            ok.Size = new System.Drawing.Size(139, 35);
            ok.TabIndex = 6;
            ok.TabStop = false;
            ok.Text = "Rejestruj";
            ok.UseVisualStyleBackColor = false;
            ok.Click += new EventHandler(ok_Click);
            // 
            // Label1
            // 
            Label1.BackColor = System.Drawing.SystemColors.Control;
            Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            Label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            Label1.Location = new System.Drawing.Point(31, 431);
            Label1.Margin = new Padding(5, 0, 5, 0);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(131, 20);
            Label1.TabIndex = 34;
            Label1.Text = "Symbol placówki:";
            Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Image1
            // 
            Image1.BackColor = System.Drawing.SystemColors.Control;
            Image1.Image = (System.Drawing.Image)resources.GetObject("Image1.Image");
            Image1.Location = new System.Drawing.Point(396, 58);
            Image1.Margin = new Padding(5, 4, 5, 4);
            Image1.Name = "Image1";
            Image1.Size = new System.Drawing.Size(197, 162);
            Image1.SizeMode = PictureBoxSizeMode.StretchImage;
            Image1.TabIndex = 36;
            Image1.TabStop = false;
            // 
            // HasloLbl
            // 
            HasloLbl.BackColor = System.Drawing.SystemColors.Control;
            HasloLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            HasloLbl.ForeColor = System.Drawing.SystemColors.ControlText;
            HasloLbl.Location = new System.Drawing.Point(31, 464);
            HasloLbl.Margin = new Padding(5, 0, 5, 0);
            HasloLbl.Name = "HasloLbl";
            HasloLbl.Size = new System.Drawing.Size(121, 20);
            HasloLbl.TabIndex = 31;
            HasloLbl.Text = "Hasło:";
            HasloLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label111
            // 
            label111.BackColor = System.Drawing.SystemColors.Control;
            label111.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            label111.ForeColor = System.Drawing.SystemColors.ControlText;
            label111.Location = new System.Drawing.Point(31, 396);
            label111.Margin = new Padding(5, 0, 5, 0);
            label111.Name = "label111";
            label111.Size = new System.Drawing.Size(121, 20);
            label111.TabIndex = 29;
            label111.Text = "Identyfikator:";
            label111.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblProductName
            // 
            lblProductName.BackColor = System.Drawing.SystemColors.Control;
            lblProductName.Font = new System.Drawing.Font("Arial", 20.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblProductName.ForeColor = System.Drawing.SystemColors.ControlText;
            lblProductName.Location = new System.Drawing.Point(34, 13);
            lblProductName.Margin = new Padding(5, 0, 5, 0);
            lblProductName.Name = "lblProductName";
            lblProductName.Size = new System.Drawing.Size(559, 32);
            lblProductName.TabIndex = 27;
            lblProductName.Text = "Product";
            lblProductName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // identyfikator
            // 
            identyfikator.Location = new System.Drawing.Point(188, 395);
            identyfikator.Margin = new Padding(4);
            identyfikator.Name = "identyfikator";
            identyfikator.ReadOnly = true;
            identyfikator.Size = new System.Drawing.Size(345, 24);
            identyfikator.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            label2.Location = new System.Drawing.Point(31, 256);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(60, 16);
            label2.TabIndex = 40;
            label2.Text = "Uwaga:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(105, 256);
            label3.Margin = new Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(528, 90);
            label3.TabIndex = 41;
            label3.Text = resources.GetString("label3.Text");
            // 
            // RegTxt
            // 
            RegTxt.Location = new System.Drawing.Point(188, 525);
            RegTxt.Margin = new Padding(4);
            RegTxt.Name = "RegTxt";
            RegTxt.Size = new System.Drawing.Size(341, 24);
            RegTxt.TabIndex = 5;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(31, 530);
            label4.Margin = new Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(152, 18);
            label4.TabIndex = 44;
            label4.Text = "Kod zabezpieczający:";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // haslo2Label
            // 
            haslo2Label.AutoSize = true;
            haslo2Label.Location = new System.Drawing.Point(6, 498);
            haslo2Label.Margin = new Padding(4, 0, 4, 0);
            haslo2Label.Name = "haslo2Label";
            haslo2Label.Size = new System.Drawing.Size(173, 18);
            haslo2Label.TabIndex = 45;
            haslo2Label.Text = "Proszę powtórzyć hasło:";
            haslo2Label.Visible = false;
            // 
            // haslo2Txt
            // 
            haslo2Txt.Location = new System.Drawing.Point(188, 494);
            haslo2Txt.Margin = new Padding(4);
            haslo2Txt.Name = "haslo2Txt";
            haslo2Txt.Size = new System.Drawing.Size(341, 24);
            haslo2Txt.TabIndex = 4;
            haslo2Txt.Visible = false;
            // 
            // HasloTxt
            // 
            HasloTxt.Location = new System.Drawing.Point(188, 462);
            HasloTxt.Margin = new Padding(4);
            HasloTxt.Name = "HasloTxt";
            HasloTxt.Size = new System.Drawing.Size(341, 24);
            HasloTxt.TabIndex = 3;
            // 
            // DzisiajDat
            // 
            DzisiajDat.BackColor = System.Drawing.SystemColors.Control;
            DzisiajDat.Enabled = false;
            DzisiajDat.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            DzisiajDat.Location = new System.Drawing.Point(34, 58);
            DzisiajDat.Name = "DzisiajDat";
            DzisiajDat.TabIndex = 47;
            DzisiajDat.TabStop = false;
            DzisiajDat.TitleForeColor = System.Drawing.Color.Red;
            // 
            // btnAnuluj
            // 
            btnAnuluj.DialogResult = DialogResult.Cancel;
            btnAnuluj.Location = new System.Drawing.Point(557, 484);
            btnAnuluj.Name = "btnAnuluj";
            btnAnuluj.Size = new System.Drawing.Size(1, 1);
            btnAnuluj.TabIndex = 48;
            btnAnuluj.UseVisualStyleBackColor = true;
            btnAnuluj.Click += new EventHandler(btnAnuluj_Click);
            // 
            // tbxBaza
            // 
            tbxBaza.Location = new System.Drawing.Point(188, 363);
            tbxBaza.Margin = new Padding(4);
            tbxBaza.Name = "tbxBaza";
            tbxBaza.ReadOnly = true;
            tbxBaza.Size = new System.Drawing.Size(345, 24);
            tbxBaza.TabIndex = 49;
            // 
            // label5
            // 
            label5.BackColor = System.Drawing.SystemColors.Control;
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            label5.ForeColor = System.Drawing.SystemColors.ControlText;
            label5.Location = new System.Drawing.Point(31, 364);
            label5.Margin = new Padding(5, 0, 5, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(121, 20);
            label5.TabIndex = 50;
            label5.Text = "Baza danych:";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Rejestruj
            // 
            AcceptButton = ok;
            AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = btnAnuluj;
            ClientSize = new System.Drawing.Size(694, 577);
            Controls.Add(tbxBaza);
            Controls.Add(label5);
            Controls.Add(btnAnuluj);
            Controls.Add(DzisiajDat);
            Controls.Add(haslo2Txt);
            Controls.Add(haslo2Label);
            Controls.Add(label4);
            Controls.Add(RegTxt);
            Controls.Add(HasloTxt);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(identyfikator);
            Controls.Add(symbolPlacowki);
            Controls.Add(ok);
            Controls.Add(Label1);
            Controls.Add(Image1);
            Controls.Add(HasloLbl);
            Controls.Add(label111);
            Controls.Add(lblProductName);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            Margin = new Padding(5, 4, 5, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Rejestruj";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Rejestracja programu bravafen";
            ((System.ComponentModel.ISupportInitialize)Image1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
