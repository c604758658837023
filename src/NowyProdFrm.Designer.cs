using System;
using System.Drawing;

namespace Bravafen
{
    public partial class NowyProdFrm : System.Windows.Forms.Form
    {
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ZapiszBtn = new System.Windows.Forms.Button();
            this.ZamknijBtn = new System.Windows.Forms.Button();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.lblNazwa = new System.Windows.Forms.Label();
            this.txtNazwa = new System.Windows.Forms.TextBox();
            this.lblJedn = new System.Windows.Forms.Label();
            this.cmbJedn = new System.Windows.Forms.ComboBox();
            this.lblPrzelicz = new System.Windows.Forms.Label();
            this.txtPrzelicz = new System.Windows.Forms.TextBox();
            this.lblOdpad = new System.Windows.Forms.Label();
            this.txtOdpad = new System.Windows.Forms.TextBox();
            this.chkZlozony = new System.Windows.Forms.CheckBox();
            this.lblVAT = new System.Windows.Forms.Label();
            this.cmbVAT = new System.Windows.Forms.ComboBox();
            this.lblCenaUmowna = new System.Windows.Forms.Label();
            this.txtCenaUmowna = new System.Windows.Forms.TextBox();
            this.lblCPV = new System.Windows.Forms.Label();
            this.cmbCPV = new System.Windows.Forms.ComboBox();
            this.lblIdCPVWZZ = new System.Windows.Forms.Label();
            this.txtIdCPVWZZ = new System.Windows.Forms.TextBox();
            this.lblKalorie = new System.Windows.Forms.Label();
            this.txtKalorie = new System.Windows.Forms.TextBox();
            this.lblBialkaR = new System.Windows.Forms.Label();
            this.txtBialkaR = new System.Windows.Forms.TextBox();
            this.lblBialkaZw = new System.Windows.Forms.Label();
            this.txtBialkaZw = new System.Windows.Forms.TextBox();
            this.lblBialkaRosl = new System.Windows.Forms.Label();
            this.txtBialkaRosl = new System.Windows.Forms.TextBox();
            this.lblTluszcze = new System.Windows.Forms.Label();
            this.txtTluszcze = new System.Windows.Forms.TextBox();
            this.lblTluszczeNasycone = new System.Windows.Forms.Label();
            this.txtTluszczeNasycone = new System.Windows.Forms.TextBox();
            this.lblWeglowodany = new System.Windows.Forms.Label();
            this.txtWeglowodany = new System.Windows.Forms.TextBox();
            this.lblWeglowodanyCukry = new System.Windows.Forms.Label();
            this.txtWeglowodanyCukry = new System.Windows.Forms.TextBox();
            this.lblSol = new System.Windows.Forms.Label();
            this.txtSol = new System.Windows.Forms.TextBox();
            this.lblBlonnik = new System.Windows.Forms.Label();
            this.txtBlonnik = new System.Windows.Forms.TextBox();
            this.lblCa = new System.Windows.Forms.Label();
            this.txtCa = new System.Windows.Forms.TextBox();
            this.lblP = new System.Windows.Forms.Label();
            this.txtP = new System.Windows.Forms.TextBox();
            this.lblFe = new System.Windows.Forms.Label();
            this.txtFe = new System.Windows.Forms.TextBox();
            this.lblMg = new System.Windows.Forms.Label();
            this.txtMg = new System.Windows.Forms.TextBox();
            this.lblWitA = new System.Windows.Forms.Label();
            this.txtWitA = new System.Windows.Forms.TextBox();
            this.lblWitB1 = new System.Windows.Forms.Label();
            this.txtWitB1 = new System.Windows.Forms.TextBox();
            this.lblWitB2 = new System.Windows.Forms.Label();
            this.txtWitB2 = new System.Windows.Forms.TextBox();
            this.lblWitC = new System.Windows.Forms.Label();
            this.txtWitC = new System.Windows.Forms.TextBox();
            this.grpSkladniki = new System.Windows.Forms.GroupBox();
            this.grpKategorie = new System.Windows.Forms.GroupBox();
            this.gridKategorie = new System.Windows.Forms.DataGridView();
            this.colWybor = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colKategoria = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUdzial = new System.Windows.Forms.DataGridViewTextBoxColumn();

            this.panel1.SuspendLayout();
            this.grpSkladniki.SuspendLayout();
            this.grpKategorie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridKategorie)).BeginInit();
            this.SuspendLayout();

            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.ZapiszBtn);
            this.panel1.Controls.Add(this.ZamknijBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 575);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 65);
            this.panel1.TabIndex = 100;

            this.ZapiszBtn.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.ZapiszBtn.BackColor = System.Drawing.SystemColors.Control;
            this.ZapiszBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ZapiszBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons7;
            this.ZapiszBtn.ImageAlign = ContentAlignment.MiddleLeft;
            this.ZapiszBtn.Location = new System.Drawing.Point(675, 17);
            this.ZapiszBtn.Name = "ZapiszBtn";
            this.ZapiszBtn.Size = new System.Drawing.Size(86, 30);
            this.ZapiszBtn.TabIndex = 0;
            this.ZapiszBtn.TabStop = false;
            this.ZapiszBtn.Text = "Zapisz";
            this.ZapiszBtn.TextAlign = ContentAlignment.MiddleRight;
            this.ZapiszBtn.UseVisualStyleBackColor = false;
            this.ZapiszBtn.Click += new System.EventHandler(this.ZapiszBtn_Click);

            this.ZamknijBtn.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.ZamknijBtn.BackColor = System.Drawing.SystemColors.Control;
            this.ZamknijBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ZamknijBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ZamknijBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons2;
            this.ZamknijBtn.ImageAlign = ContentAlignment.MiddleLeft;
            this.ZamknijBtn.Location = new System.Drawing.Point(780, 17);
            this.ZamknijBtn.Name = "ZamknijBtn";
            this.ZamknijBtn.Size = new System.Drawing.Size(92, 30);
            this.ZamknijBtn.TabIndex = 1;
            this.ZamknijBtn.TabStop = false;
            this.ZamknijBtn.Text = "Zamknij";
            this.ZamknijBtn.TextAlign = ContentAlignment.MiddleRight;
            this.ZamknijBtn.UseVisualStyleBackColor = false;
            this.ZamknijBtn.Click += new System.EventHandler(this.ZamknijBtn_Click);

            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(12, 15);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(56, 18);
            this.lblSymbol.TabIndex = 101;
            this.lblSymbol.Text = "Symbol";

            this.txtSymbol.Location = new System.Drawing.Point(150, 12);
            this.txtSymbol.MaxLength = 50;
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(200, 24);
            this.txtSymbol.TabIndex = 3;

            this.lblNazwa.AutoSize = true;
            this.lblNazwa.Location = new System.Drawing.Point(12, 45);
            this.lblNazwa.Name = "lblNazwa";
            this.lblNazwa.Size = new System.Drawing.Size(52, 18);
            this.lblNazwa.TabIndex = 102;
            this.lblNazwa.Text = "Nazwa";

            this.txtNazwa.Location = new System.Drawing.Point(150, 42);
            this.txtNazwa.MaxLength = 100;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Size = new System.Drawing.Size(560, 24);
            this.txtNazwa.TabIndex = 4;

            this.lblJedn.AutoSize = true;
            this.lblJedn.Location = new System.Drawing.Point(12, 75);
            this.lblJedn.Name = "lblJedn";
            this.lblJedn.Size = new System.Drawing.Size(74, 18);
            this.lblJedn.TabIndex = 103;
            this.lblJedn.Text = "Jednostka";

            this.cmbJedn.Items.AddRange(new object[] {
            "kg",
            "l",
            "szt",
            "opak"});
            this.cmbJedn.Location = new System.Drawing.Point(150, 72);
            this.cmbJedn.MaxLength = 50;
            this.cmbJedn.Name = "cmbJedn";
            this.cmbJedn.Size = new System.Drawing.Size(100, 26);
            this.cmbJedn.TabIndex = 5;

            this.lblPrzelicz.AutoSize = true;
            this.lblPrzelicz.Location = new System.Drawing.Point(300, 75);
            this.lblPrzelicz.Name = "lblPrzelicz";
            this.lblPrzelicz.Size = new System.Drawing.Size(130, 18);
            this.lblPrzelicz.TabIndex = 104;
            this.lblPrzelicz.Text = "Przelicznik na kg";

            this.txtPrzelicz.Location = new System.Drawing.Point(450, 72);
            this.txtPrzelicz.MaxLength = 12;
            this.txtPrzelicz.Name = "txtPrzelicz";
            this.txtPrzelicz.Size = new System.Drawing.Size(100, 24);
            this.txtPrzelicz.TabIndex = 6;
            this.txtPrzelicz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.lblOdpad.AutoSize = true;
            this.lblOdpad.Location = new System.Drawing.Point(12, 105);
            this.lblOdpad.Name = "lblOdpad";
            this.lblOdpad.Size = new System.Drawing.Size(78, 18);
            this.lblOdpad.TabIndex = 105;
            this.lblOdpad.Text = "Odpad [%]";

            this.txtOdpad.Location = new System.Drawing.Point(150, 102);
            this.txtOdpad.MaxLength = 8;
            this.txtOdpad.Name = "txtOdpad";
            this.txtOdpad.Size = new System.Drawing.Size(100, 24);
            this.txtOdpad.TabIndex = 7;
            this.txtOdpad.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.chkZlozony.AutoSize = true;
            this.chkZlozony.Location = new System.Drawing.Point(300, 104);
            this.chkZlozony.Name = "chkZlozony";
            this.chkZlozony.Size = new System.Drawing.Size(140, 22);
            this.chkZlozony.TabIndex = 8;
            this.chkZlozony.Text = "Produkt złożony";
            this.chkZlozony.UseVisualStyleBackColor = true;

            this.lblVAT.AutoSize = true;
            this.lblVAT.Location = new System.Drawing.Point(12, 135);
            this.lblVAT.Name = "lblVAT";
            this.lblVAT.Size = new System.Drawing.Size(86, 18);
            this.lblVAT.TabIndex = 106;
            this.lblVAT.Text = "Stawka VAT";

            this.cmbVAT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVAT.Location = new System.Drawing.Point(150, 132);
            this.cmbVAT.Name = "cmbVAT";
            this.cmbVAT.Size = new System.Drawing.Size(100, 26);
            this.cmbVAT.TabIndex = 9;

            this.lblCenaUmowna.AutoSize = true;
            this.lblCenaUmowna.Location = new System.Drawing.Point(300, 135);
            this.lblCenaUmowna.Name = "lblCenaUmowna";
            this.lblCenaUmowna.Size = new System.Drawing.Size(100, 18);
            this.lblCenaUmowna.TabIndex = 107;
            this.lblCenaUmowna.Text = "Cena umowna";

            this.txtCenaUmowna.Location = new System.Drawing.Point(450, 132);
            this.txtCenaUmowna.MaxLength = 18;
            this.txtCenaUmowna.Name = "txtCenaUmowna";
            this.txtCenaUmowna.Size = new System.Drawing.Size(100, 24);
            this.txtCenaUmowna.TabIndex = 10;
            this.txtCenaUmowna.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.lblCPV.AutoSize = true;
            this.lblCPV.Location = new System.Drawing.Point(12, 165);
            this.lblCPV.Name = "lblCPV";
            this.lblCPV.Size = new System.Drawing.Size(65, 18);
            this.lblCPV.TabIndex = 108;
            this.lblCPV.Text = "Kod CPV";

            this.cmbCPV.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCPV.Location = new System.Drawing.Point(150, 162);
            this.cmbCPV.Name = "cmbCPV";
            this.cmbCPV.Size = new System.Drawing.Size(560, 26);
            this.cmbCPV.TabIndex = 11;

            this.lblIdCPVWZZ.AutoSize = true;
            this.lblIdCPVWZZ.Location = new System.Drawing.Point(12, 195);
            this.lblIdCPVWZZ.Name = "lblIdCPVWZZ";
            this.lblIdCPVWZZ.Size = new System.Drawing.Size(88, 18);
            this.lblIdCPVWZZ.TabIndex = 109;
            this.lblIdCPVWZZ.Text = "Id CPV WZZ";

            this.txtIdCPVWZZ.Location = new System.Drawing.Point(150, 192);
            this.txtIdCPVWZZ.MaxLength = 11;
            this.txtIdCPVWZZ.Name = "txtIdCPVWZZ";
            this.txtIdCPVWZZ.Size = new System.Drawing.Size(120, 24);
            this.txtIdCPVWZZ.TabIndex = 12;

            this.grpSkladniki.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblKalorie,
            this.txtKalorie,
            this.lblBialkaR,
            this.txtBialkaR,
            this.lblBialkaZw,
            this.txtBialkaZw,
            this.lblBialkaRosl,
            this.txtBialkaRosl,
            this.lblTluszcze,
            this.txtTluszcze,
            this.lblTluszczeNasycone,
            this.txtTluszczeNasycone,
            this.lblWeglowodany,
            this.txtWeglowodany,
            this.lblWeglowodanyCukry,
            this.txtWeglowodanyCukry,
            this.lblSol,
            this.txtSol,
            this.lblBlonnik,
            this.txtBlonnik,
            this.lblCa,
            this.txtCa,
            this.lblP,
            this.txtP,
            this.lblFe,
            this.txtFe,
            this.lblMg,
            this.txtMg,
            this.lblWitA,
            this.txtWitA,
            this.lblWitB1,
            this.txtWitB1,
            this.lblWitB2,
            this.txtWitB2,
            this.lblWitC,
            this.txtWitC});
            this.grpSkladniki.Location = new System.Drawing.Point(12, 230);
            this.grpSkladniki.Name = "grpSkladniki";
            this.grpSkladniki.Size = new System.Drawing.Size(480, 335);
            this.grpSkladniki.TabIndex = 30;
            this.grpSkladniki.TabStop = false;
            this.grpSkladniki.Text = "Wartości odżywcze w 100 g";

            this.lblKalorie.AutoSize = true;
            this.lblKalorie.Location = new System.Drawing.Point(10, 30);
            this.lblKalorie.Name = "lblKalorie";
            this.lblKalorie.Size = new System.Drawing.Size(140, 18);
            this.lblKalorie.TabIndex = 110;
            this.lblKalorie.Text = "Kalorie [kcal]";

            this.txtKalorie.Location = new System.Drawing.Point(168, 27);
            this.txtKalorie.MaxLength = 12;
            this.txtKalorie.Name = "txtKalorie";
            this.txtKalorie.Size = new System.Drawing.Size(70, 24);
            this.txtKalorie.TabIndex = 13;
            this.txtKalorie.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.lblBialkaR.AutoSize = true;
            this.lblBialkaR.Location = new System.Drawing.Point(10, 60);
            this.lblBialkaR.Name = "lblBialkaR";
            this.lblBialkaR.Size = new System.Drawing.Size(140, 18);
            this.lblBialkaR.TabIndex = 111;
            this.lblBialkaR.Text = "Białko ogółem [g]";

            this.txtBialkaR.Location = new System.Drawing.Point(168, 57);
            this.txtBialkaR.MaxLength = 12;
            this.txtBialkaR.Name = "txtBialkaR";
            this.txtBialkaR.Size = new System.Drawing.Size(70, 24);
            this.txtBialkaR.TabIndex = 14;
            this.txtBialkaR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.lblBialkaZw.AutoSize = true;
            this.lblBialkaZw.Location = new System.Drawing.Point(10, 90);
            this.lblBialkaZw.Name = "lblBialkaZw";
            this.lblBialkaZw.Size = new System.Drawing.Size(140, 18);
            this.lblBialkaZw.TabIndex = 112;
            this.lblBialkaZw.Text = "Białko zwierzęce [g]";

            this.txtBialkaZw.Location = new System.Drawing.Point(168, 87);
            this.txtBialkaZw.MaxLength = 12;
            this.txtBialkaZw.Name = "txtBialkaZw";
            this.txtBialkaZw.Size = new System.Drawing.Size(70, 24);
            this.txtBialkaZw.TabIndex = 15;
            this.txtBialkaZw.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.lblBialkaRosl.AutoSize = true;
            this.lblBialkaRosl.Location = new System.Drawing.Point(10, 120);
            this.lblBialkaRosl.Name = "lblBialkaRosl";
            this.lblBialkaRosl.Size = new System.Drawing.Size(140, 18);
            this.lblBialkaRosl.TabIndex = 113;
            this.lblBialkaRosl.Text = "Białko roślinne [g]";

            this.txtBialkaRosl.Location = new System.Drawing.Point(168, 117);
            this.txtBialkaRosl.MaxLength = 12;
            this.txtBialkaRosl.Name = "txtBialkaRosl";
            this.txtBialkaRosl.Size = new System.Drawing.Size(70, 24);
            this.txtBialkaRosl.TabIndex = 16;
            this.txtBialkaRosl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.lblTluszcze.AutoSize = true;
            this.lblTluszcze.Location = new System.Drawing.Point(10, 150);
            this.lblTluszcze.Name = "lblTluszcze";
            this.lblTluszcze.Size = new System.Drawing.Size(140, 18);
            this.lblTluszcze.TabIndex = 114;
            this.lblTluszcze.Text = "Tłuszcze [g]";

            this.txtTluszcze.Location = new System.Drawing.Point(168, 147);
            this.txtTluszcze.MaxLength = 12;
            this.txtTluszcze.Name = "txtTluszcze";
            this.txtTluszcze.Size = new System.Drawing.Size(70, 24);
            this.txtTluszcze.TabIndex = 17;
            this.txtTluszcze.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.lblTluszczeNasycone.AutoSize = true;
            this.lblTluszczeNasycone.Location = new System.Drawing.Point(10, 180);
            this.lblTluszczeNasycone.Name = "lblTluszczeNasycone";
            this.lblTluszczeNasycone.Size = new System.Drawing.Size(140, 18);
            this.lblTluszczeNasycone.TabIndex = 115;
            this.lblTluszczeNasycone.Text = "Kw. tł. nasycone [g]";

            this.txtTluszczeNasycone.Location = new System.Drawing.Point(168, 177);
            this.txtTluszczeNasycone.MaxLength = 12;
            this.txtTluszczeNasycone.Name = "txtTluszczeNasycone";
            this.txtTluszczeNasycone.Size = new System.Drawing.Size(70, 24);
            this.txtTluszczeNasycone.TabIndex = 18;
            this.txtTluszczeNasycone.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.lblWeglowodany.AutoSize = true;
            this.lblWeglowodany.Location = new System.Drawing.Point(10, 210);
            this.lblWeglowodany.Name = "lblWeglowodany";
            this.lblWeglowodany.Size = new System.Drawing.Size(140, 18);
            this.lblWeglowodany.TabIndex = 116;
            this.lblWeglowodany.Text = "Węglowodany [g]";

            this.txtWeglowodany.Location = new System.Drawing.Point(168, 207);
            this.txtWeglowodany.MaxLength = 12;
            this.txtWeglowodany.Name = "txtWeglowodany";
            this.txtWeglowodany.Size = new System.Drawing.Size(70, 24);
            this.txtWeglowodany.TabIndex = 19;
            this.txtWeglowodany.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.lblWeglowodanyCukry.AutoSize = true;
            this.lblWeglowodanyCukry.Location = new System.Drawing.Point(10, 240);
            this.lblWeglowodanyCukry.Name = "lblWeglowodanyCukry";
            this.lblWeglowodanyCukry.Size = new System.Drawing.Size(140, 18);
            this.lblWeglowodanyCukry.TabIndex = 117;
            this.lblWeglowodanyCukry.Text = "w tym cukry [g]";

            this.txtWeglowodanyCukry.Location = new System.Drawing.Point(168, 237);
            this.txtWeglowodanyCukry.MaxLength = 12;
            this.txtWeglowodanyCukry.Name = "txtWeglowodanyCukry";
            this.txtWeglowodanyCukry.Size = new System.Drawing.Size(70, 24);
            this.txtWeglowodanyCukry.TabIndex = 20;
            this.txtWeglowodanyCukry.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.lblSol.AutoSize = true;
            this.lblSol.Location = new System.Drawing.Point(10, 270);
            this.lblSol.Name = "lblSol";
            this.lblSol.Size = new System.Drawing.Size(140, 18);
            this.lblSol.TabIndex = 118;
            this.lblSol.Text = "Sól [g]";

            this.txtSol.Location = new System.Drawing.Point(168, 267);
            this.txtSol.MaxLength = 12;
            this.txtSol.Name = "txtSol";
            this.txtSol.Size = new System.Drawing.Size(70, 24);
            this.txtSol.TabIndex = 21;
            this.txtSol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.lblBlonnik.AutoSize = true;
            this.lblBlonnik.Location = new System.Drawing.Point(10, 300);
            this.lblBlonnik.Name = "lblBlonnik";
            this.lblBlonnik.Size = new System.Drawing.Size(140, 18);
            this.lblBlonnik.TabIndex = 119;
            this.lblBlonnik.Text = "Błonnik [g]";

            this.txtBlonnik.Location = new System.Drawing.Point(168, 297);
            this.txtBlonnik.MaxLength = 12;
            this.txtBlonnik.Name = "txtBlonnik";
            this.txtBlonnik.Size = new System.Drawing.Size(70, 24);
            this.txtBlonnik.TabIndex = 22;
            this.txtBlonnik.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.lblCa.AutoSize = true;
            this.lblCa.Location = new System.Drawing.Point(255, 30);
            this.lblCa.Name = "lblCa";
            this.lblCa.Size = new System.Drawing.Size(130, 18);
            this.lblCa.TabIndex = 120;
            this.lblCa.Text = "Wapń Ca [mg]";

            this.txtCa.Location = new System.Drawing.Point(398, 27);
            this.txtCa.MaxLength = 12;
            this.txtCa.Name = "txtCa";
            this.txtCa.Size = new System.Drawing.Size(70, 24);
            this.txtCa.TabIndex = 23;
            this.txtCa.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.lblP.AutoSize = true;
            this.lblP.Location = new System.Drawing.Point(255, 60);
            this.lblP.Name = "lblP";
            this.lblP.Size = new System.Drawing.Size(130, 18);
            this.lblP.TabIndex = 121;
            this.lblP.Text = "Fosfor P [mg]";

            this.txtP.Location = new System.Drawing.Point(398, 57);
            this.txtP.MaxLength = 12;
            this.txtP.Name = "txtP";
            this.txtP.Size = new System.Drawing.Size(70, 24);
            this.txtP.TabIndex = 24;
            this.txtP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.lblFe.AutoSize = true;
            this.lblFe.Location = new System.Drawing.Point(255, 90);
            this.lblFe.Name = "lblFe";
            this.lblFe.Size = new System.Drawing.Size(130, 18);
            this.lblFe.TabIndex = 122;
            this.lblFe.Text = "Żelazo Fe [mg]";

            this.txtFe.Location = new System.Drawing.Point(398, 87);
            this.txtFe.MaxLength = 12;
            this.txtFe.Name = "txtFe";
            this.txtFe.Size = new System.Drawing.Size(70, 24);
            this.txtFe.TabIndex = 25;
            this.txtFe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.lblMg.AutoSize = true;
            this.lblMg.Location = new System.Drawing.Point(255, 120);
            this.lblMg.Name = "lblMg";
            this.lblMg.Size = new System.Drawing.Size(130, 18);
            this.lblMg.TabIndex = 123;
            this.lblMg.Text = "Magnez Mg [mg]";

            this.txtMg.Location = new System.Drawing.Point(398, 117);
            this.txtMg.MaxLength = 12;
            this.txtMg.Name = "txtMg";
            this.txtMg.Size = new System.Drawing.Size(70, 24);
            this.txtMg.TabIndex = 26;
            this.txtMg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.lblWitA.AutoSize = true;
            this.lblWitA.Location = new System.Drawing.Point(255, 150);
            this.lblWitA.Name = "lblWitA";
            this.lblWitA.Size = new System.Drawing.Size(130, 18);
            this.lblWitA.TabIndex = 124;
            this.lblWitA.Text = "Witamina A [µg]";

            this.txtWitA.Location = new System.Drawing.Point(398, 147);
            this.txtWitA.MaxLength = 12;
            this.txtWitA.Name = "txtWitA";
            this.txtWitA.Size = new System.Drawing.Size(70, 24);
            this.txtWitA.TabIndex = 27;
            this.txtWitA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.lblWitB1.AutoSize = true;
            this.lblWitB1.Location = new System.Drawing.Point(255, 180);
            this.lblWitB1.Name = "lblWitB1";
            this.lblWitB1.Size = new System.Drawing.Size(130, 18);
            this.lblWitB1.TabIndex = 125;
            this.lblWitB1.Text = "Witamina B1 [µg]";

            this.txtWitB1.Location = new System.Drawing.Point(398, 177);
            this.txtWitB1.MaxLength = 12;
            this.txtWitB1.Name = "txtWitB1";
            this.txtWitB1.Size = new System.Drawing.Size(70, 24);
            this.txtWitB1.TabIndex = 28;
            this.txtWitB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.lblWitB2.AutoSize = true;
            this.lblWitB2.Location = new System.Drawing.Point(255, 210);
            this.lblWitB2.Name = "lblWitB2";
            this.lblWitB2.Size = new System.Drawing.Size(130, 18);
            this.lblWitB2.TabIndex = 126;
            this.lblWitB2.Text = "Witamina B2 [µg]";

            this.txtWitB2.Location = new System.Drawing.Point(398, 207);
            this.txtWitB2.MaxLength = 12;
            this.txtWitB2.Name = "txtWitB2";
            this.txtWitB2.Size = new System.Drawing.Size(70, 24);
            this.txtWitB2.TabIndex = 29;
            this.txtWitB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.lblWitC.AutoSize = true;
            this.lblWitC.Location = new System.Drawing.Point(255, 240);
            this.lblWitC.Name = "lblWitC";
            this.lblWitC.Size = new System.Drawing.Size(130, 18);
            this.lblWitC.TabIndex = 127;
            this.lblWitC.Text = "Witamina C [µg]";

            this.txtWitC.Location = new System.Drawing.Point(398, 237);
            this.txtWitC.MaxLength = 12;
            this.txtWitC.Name = "txtWitC";
            this.txtWitC.Size = new System.Drawing.Size(70, 24);
            this.txtWitC.TabIndex = 30;
            this.txtWitC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.grpKategorie.Controls.Add(this.gridKategorie);
            this.grpKategorie.Location = new System.Drawing.Point(500, 230);
            this.grpKategorie.Name = "grpKategorie";
            this.grpKategorie.Size = new System.Drawing.Size(388, 335);
            this.grpKategorie.TabIndex = 70;
            this.grpKategorie.TabStop = false;
            this.grpKategorie.Text = "Kategorie (udział: 1 = 100%)";

            this.gridKategorie.AllowUserToAddRows = false;
            this.gridKategorie.AllowUserToDeleteRows = false;
            this.gridKategorie.AllowUserToResizeRows = false;
            this.gridKategorie.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridKategorie.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridKategorie.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colWybor,
            this.colKategoria,
            this.colUdzial});
            this.gridKategorie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridKategorie.Location = new System.Drawing.Point(3, 20);
            this.gridKategorie.MultiSelect = false;
            this.gridKategorie.Name = "gridKategorie";
            this.gridKategorie.RowHeadersVisible = false;
            this.gridKategorie.Size = new System.Drawing.Size(382, 312);
            this.gridKategorie.TabIndex = 71;

            this.colWybor.HeaderText = "";
            this.colWybor.Name = "colWybor";
            this.colWybor.Width = 30;

            this.colKategoria.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colKategoria.HeaderText = "Kategoria";
            this.colKategoria.Name = "colKategoria";
            this.colKategoria.ReadOnly = true;

            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colUdzial.DefaultCellStyle = dataGridViewCellStyle1;
            this.colUdzial.HeaderText = "Udział";
            this.colUdzial.MaxInputLength = 7;
            this.colUdzial.Name = "colUdzial";
            this.colUdzial.Width = 70;

            this.AcceptButton = this.ZapiszBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ZamknijBtn;
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.grpKategorie);
            this.Controls.Add(this.grpSkladniki);
            this.Controls.Add(this.txtIdCPVWZZ);
            this.Controls.Add(this.lblIdCPVWZZ);
            this.Controls.Add(this.cmbCPV);
            this.Controls.Add(this.lblCPV);
            this.Controls.Add(this.txtCenaUmowna);
            this.Controls.Add(this.lblCenaUmowna);
            this.Controls.Add(this.cmbVAT);
            this.Controls.Add(this.lblVAT);
            this.Controls.Add(this.chkZlozony);
            this.Controls.Add(this.txtOdpad);
            this.Controls.Add(this.lblOdpad);
            this.Controls.Add(this.txtPrzelicz);
            this.Controls.Add(this.lblPrzelicz);
            this.Controls.Add(this.cmbJedn);
            this.Controls.Add(this.lblJedn);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.lblNazwa);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NowyProdFrm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Produkt";
            Load += new System.EventHandler(this.NowyProdFrm_Load);

            this.panel1.ResumeLayout(false);
            this.grpSkladniki.ResumeLayout(false);
            this.grpSkladniki.PerformLayout();
            this.grpKategorie.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridKategorie)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		#region Pola

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.Button ZapiszBtn;
		public System.Windows.Forms.Button ZamknijBtn;
		public System.Windows.Forms.Label lblSymbol;
		private System.Windows.Forms.TextBox txtSymbol;
		public System.Windows.Forms.Label lblNazwa;
		private System.Windows.Forms.TextBox txtNazwa;
		public System.Windows.Forms.Label lblJedn;
		private System.Windows.Forms.ComboBox cmbJedn;
		public System.Windows.Forms.Label lblPrzelicz;
		private System.Windows.Forms.TextBox txtPrzelicz;
		public System.Windows.Forms.Label lblOdpad;
		private System.Windows.Forms.TextBox txtOdpad;
		private System.Windows.Forms.CheckBox chkZlozony;
		public System.Windows.Forms.Label lblVAT;
		private System.Windows.Forms.ComboBox cmbVAT;
		public System.Windows.Forms.Label lblCenaUmowna;
		private System.Windows.Forms.TextBox txtCenaUmowna;
		public System.Windows.Forms.Label lblCPV;
		private System.Windows.Forms.ComboBox cmbCPV;
		public System.Windows.Forms.Label lblIdCPVWZZ;
		private System.Windows.Forms.TextBox txtIdCPVWZZ;
		public System.Windows.Forms.Label lblKalorie;
		private System.Windows.Forms.TextBox txtKalorie;
		public System.Windows.Forms.Label lblBialkaR;
		private System.Windows.Forms.TextBox txtBialkaR;
		public System.Windows.Forms.Label lblBialkaZw;
		private System.Windows.Forms.TextBox txtBialkaZw;
		public System.Windows.Forms.Label lblBialkaRosl;
		private System.Windows.Forms.TextBox txtBialkaRosl;
		public System.Windows.Forms.Label lblTluszcze;
		private System.Windows.Forms.TextBox txtTluszcze;
		public System.Windows.Forms.Label lblTluszczeNasycone;
		private System.Windows.Forms.TextBox txtTluszczeNasycone;
		public System.Windows.Forms.Label lblWeglowodany;
		private System.Windows.Forms.TextBox txtWeglowodany;
		public System.Windows.Forms.Label lblWeglowodanyCukry;
		private System.Windows.Forms.TextBox txtWeglowodanyCukry;
		public System.Windows.Forms.Label lblSol;
		private System.Windows.Forms.TextBox txtSol;
		public System.Windows.Forms.Label lblBlonnik;
		private System.Windows.Forms.TextBox txtBlonnik;
		public System.Windows.Forms.Label lblCa;
		private System.Windows.Forms.TextBox txtCa;
		public System.Windows.Forms.Label lblP;
		private System.Windows.Forms.TextBox txtP;
		public System.Windows.Forms.Label lblFe;
		private System.Windows.Forms.TextBox txtFe;
		public System.Windows.Forms.Label lblMg;
		private System.Windows.Forms.TextBox txtMg;
		public System.Windows.Forms.Label lblWitA;
		private System.Windows.Forms.TextBox txtWitA;
		public System.Windows.Forms.Label lblWitB1;
		private System.Windows.Forms.TextBox txtWitB1;
		public System.Windows.Forms.Label lblWitB2;
		private System.Windows.Forms.TextBox txtWitB2;
		public System.Windows.Forms.Label lblWitC;
		private System.Windows.Forms.TextBox txtWitC;
		public System.Windows.Forms.GroupBox grpSkladniki;
		public System.Windows.Forms.GroupBox grpKategorie;
		private System.Windows.Forms.DataGridView gridKategorie;
		private System.Windows.Forms.DataGridViewCheckBoxColumn colWybor;
		private System.Windows.Forms.DataGridViewTextBoxColumn colKategoria;
		private System.Windows.Forms.DataGridViewTextBoxColumn colUdzial;
		#endregion
	}
}
