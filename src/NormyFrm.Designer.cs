namespace Bravafen {
  partial class NormyFrm {
    private System.Windows.Forms.ToolTip ToolTip1;
    private System.Windows.Forms.Panel panel1;
    public System.Windows.Forms.GroupBox Frame1;
    public System.Windows.Forms.TextBox fe;
    public System.Windows.Forms.TextBox p;
    public System.Windows.Forms.TextBox ca;
    public System.Windows.Forms.TextBox mg;
    public System.Windows.Forms.Label Label25;
    public System.Windows.Forms.Label Label26;
    public System.Windows.Forms.Label Label27;
    public System.Windows.Forms.Label Label28;
    public System.Windows.Forms.Label Label11;
    public System.Windows.Forms.Label Label10;
    public System.Windows.Forms.Label Label9;
    public System.Windows.Forms.Label Label8;
    public System.Windows.Forms.Button UsunKatBtn;
    public System.Windows.Forms.Button ZamknijBtn;
    public System.Windows.Forms.Button ZmienBtn;
    public System.Windows.Forms.GroupBox Frame2;
    public System.Windows.Forms.TextBox c;
    public System.Windows.Forms.TextBox b1;
    public System.Windows.Forms.TextBox a;
    public System.Windows.Forms.TextBox b2;
    public System.Windows.Forms.Label Label29;
    public System.Windows.Forms.Label Label30;
    public System.Windows.Forms.Label Label31;
    public System.Windows.Forms.Label Label32;
    public System.Windows.Forms.Label Label33;
    public System.Windows.Forms.Label Label34;
    public System.Windows.Forms.Label Label35;
    public System.Windows.Forms.Label Label36;
    public System.Windows.Forms.Label Label15;
    public System.Windows.Forms.Label Label14;
    public System.Windows.Forms.Label Label13;
    public System.Windows.Forms.Label Label12;
    public System.Windows.Forms.Label Label22;
    public System.Windows.Forms.TextBox OdpTalTxt;
    public System.Windows.Forms.TextBox ProcentWykTxt;
    public System.Windows.Forms.Button DodajKatBtn;
    public System.Windows.Forms.Button ZmienKatBtn;
    public System.Windows.Forms.GroupBox Frame3;
    public System.Windows.Forms.TextBox weglowodany;
    public System.Windows.Forms.TextBox tluszcze;
    public System.Windows.Forms.TextBox bialkaR;
    public System.Windows.Forms.TextBox kalorie;
    public System.Windows.Forms.Label Label7;
    public System.Windows.Forms.Label Label6;
    public System.Windows.Forms.Label Label5;
    public System.Windows.Forms.Label Label3;
    public System.Windows.Forms.Label Label1;
    public System.Windows.Forms.Label Label2;
    public System.Windows.Forms.Label Label17;
    public System.Windows.Forms.Label Label18;
    public System.Windows.Forms.Label Label21;
    public System.Windows.Forms.Label Label20;
    public System.Windows.Forms.Label Label19;
    private Infra.Formy.InfraFlexGrid gridNormy;
    private DSNormy dsNormy;
    private System.Windows.Forms.BindingSource bsNormy;
    private System.Windows.Forms.Panel panel2;
    public System.Windows.Forms.Label label47;
    public System.Windows.Forms.Label label48;
    public System.Windows.Forms.TextBox tbxBlonnik;
    public System.Windows.Forms.Label label45;
    public System.Windows.Forms.Label label46;
    public System.Windows.Forms.TextBox tbxSol;
    public System.Windows.Forms.Label label43;
    public System.Windows.Forms.Label label44;
    public System.Windows.Forms.TextBox tbxWeglowodanyCukry;
    public System.Windows.Forms.Label label41;
    public System.Windows.Forms.Label label42;
    public System.Windows.Forms.TextBox tbxTluszczeNasycone;
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if( disposing && (components != null) ) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NormyFrm));
      this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.UsunKatBtn = new System.Windows.Forms.Button();
      this.ZamknijBtn = new System.Windows.Forms.Button();
      this.ZmienBtn = new System.Windows.Forms.Button();
      this.DodajKatBtn = new System.Windows.Forms.Button();
      this.ZmienKatBtn = new System.Windows.Forms.Button();
      this.panel1 = new System.Windows.Forms.Panel();
      this.panel2 = new System.Windows.Forms.Panel();
      this.Frame1 = new System.Windows.Forms.GroupBox();
      this.fe = new System.Windows.Forms.TextBox();
      this.p = new System.Windows.Forms.TextBox();
      this.ca = new System.Windows.Forms.TextBox();
      this.mg = new System.Windows.Forms.TextBox();
      this.Label25 = new System.Windows.Forms.Label();
      this.Label26 = new System.Windows.Forms.Label();
      this.Label27 = new System.Windows.Forms.Label();
      this.Label28 = new System.Windows.Forms.Label();
      this.Label11 = new System.Windows.Forms.Label();
      this.Label10 = new System.Windows.Forms.Label();
      this.Label9 = new System.Windows.Forms.Label();
      this.Label8 = new System.Windows.Forms.Label();
      this.Frame2 = new System.Windows.Forms.GroupBox();
      this.Label15 = new System.Windows.Forms.Label();
      this.Label14 = new System.Windows.Forms.Label();
      this.Label13 = new System.Windows.Forms.Label();
      this.Label12 = new System.Windows.Forms.Label();
      this.c = new System.Windows.Forms.TextBox();
      this.b1 = new System.Windows.Forms.TextBox();
      this.a = new System.Windows.Forms.TextBox();
      this.b2 = new System.Windows.Forms.TextBox();
      this.Label29 = new System.Windows.Forms.Label();
      this.Label30 = new System.Windows.Forms.Label();
      this.Label31 = new System.Windows.Forms.Label();
      this.Label32 = new System.Windows.Forms.Label();
      this.Label33 = new System.Windows.Forms.Label();
      this.Label34 = new System.Windows.Forms.Label();
      this.Label35 = new System.Windows.Forms.Label();
      this.Label36 = new System.Windows.Forms.Label();
      this.Label22 = new System.Windows.Forms.Label();
      this.OdpTalTxt = new System.Windows.Forms.TextBox();
      this.ProcentWykTxt = new System.Windows.Forms.TextBox();
      this.Frame3 = new System.Windows.Forms.GroupBox();
      this.label41 = new System.Windows.Forms.Label();
      this.label42 = new System.Windows.Forms.Label();
      this.tbxTluszczeNasycone = new System.Windows.Forms.TextBox();
      this.label47 = new System.Windows.Forms.Label();
      this.label48 = new System.Windows.Forms.Label();
      this.tbxBlonnik = new System.Windows.Forms.TextBox();
      this.label45 = new System.Windows.Forms.Label();
      this.label46 = new System.Windows.Forms.Label();
      this.tbxSol = new System.Windows.Forms.TextBox();
      this.label43 = new System.Windows.Forms.Label();
      this.label44 = new System.Windows.Forms.Label();
      this.tbxWeglowodanyCukry = new System.Windows.Forms.TextBox();
      this.weglowodany = new System.Windows.Forms.TextBox();
      this.tluszcze = new System.Windows.Forms.TextBox();
      this.bialkaR = new System.Windows.Forms.TextBox();
      this.kalorie = new System.Windows.Forms.TextBox();
      this.Label7 = new System.Windows.Forms.Label();
      this.Label6 = new System.Windows.Forms.Label();
      this.Label5 = new System.Windows.Forms.Label();
      this.Label3 = new System.Windows.Forms.Label();
      this.Label1 = new System.Windows.Forms.Label();
      this.Label2 = new System.Windows.Forms.Label();
      this.Label17 = new System.Windows.Forms.Label();
      this.Label18 = new System.Windows.Forms.Label();
      this.Label21 = new System.Windows.Forms.Label();
      this.Label20 = new System.Windows.Forms.Label();
      this.Label19 = new System.Windows.Forms.Label();
      this.gridNormy = new Infra.Formy.InfraFlexGrid();
      this.bsNormy = new System.Windows.Forms.BindingSource(this.components);
      this.dsNormy = new DSNormy();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.Frame1.SuspendLayout();
      this.Frame2.SuspendLayout();
      this.Frame3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridNormy)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsNormy)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsNormy)).BeginInit();
      this.SuspendLayout();
      // 
      // UsunKatBtn
      // 
      this.UsunKatBtn.BackColor = System.Drawing.SystemColors.Control;
      this.UsunKatBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.UsunKatBtn.ForeColor = System.Drawing.SystemColors.ControlText;
      this.UsunKatBtn.Image = ((System.Drawing.Image)(resources.GetObject("UsunKatBtn.Image")));
      this.UsunKatBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.UsunKatBtn.Location = new System.Drawing.Point(328, 13);
      this.UsunKatBtn.Name = "UsunKatBtn";
      this.UsunKatBtn.Size = new System.Drawing.Size(140, 30);
      this.UsunKatBtn.TabIndex = 75;
      this.UsunKatBtn.TabStop = false;
      this.UsunKatBtn.Text = "Usuń kategorię";
      this.UsunKatBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.ToolTip1.SetToolTip(this.UsunKatBtn, "Usuń kategorię");
      this.UsunKatBtn.UseVisualStyleBackColor = false;
      this.UsunKatBtn.Click += new System.EventHandler(this.UsunKatBtn_Click);
      // 
      // ZamknijBtn
      // 
      this.ZamknijBtn.BackColor = System.Drawing.SystemColors.Control;
      this.ZamknijBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.ZamknijBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.ZamknijBtn.ForeColor = System.Drawing.SystemColors.ControlText;
      this.ZamknijBtn.Image = ((System.Drawing.Image)(resources.GetObject("ZamknijBtn.Image")));
      this.ZamknijBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ZamknijBtn.Location = new System.Drawing.Point(652, 13);
      this.ZamknijBtn.Name = "ZamknijBtn";
      this.ZamknijBtn.Size = new System.Drawing.Size(90, 30);
      this.ZamknijBtn.TabIndex = 67;
      this.ZamknijBtn.TabStop = false;
      this.ZamknijBtn.Text = "Zamknij";
      this.ZamknijBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.ToolTip1.SetToolTip(this.ZamknijBtn, "Zamknij");
      this.ZamknijBtn.UseVisualStyleBackColor = false;
      this.ZamknijBtn.Click += new System.EventHandler(this.ZamknijBtn_Click);
      // 
      // ZmienBtn
      // 
      this.ZmienBtn.BackColor = System.Drawing.SystemColors.Control;
      this.ZmienBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.ZmienBtn.ForeColor = System.Drawing.SystemColors.ControlText;
      this.ZmienBtn.Image = ((System.Drawing.Image)(resources.GetObject("ZmienBtn.Image")));
      this.ZmienBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ZmienBtn.Location = new System.Drawing.Point(523, 13);
      this.ZmienBtn.Name = "ZmienBtn";
      this.ZmienBtn.Size = new System.Drawing.Size(123, 30);
      this.ZmienBtn.TabIndex = 64;
      this.ZmienBtn.TabStop = false;
      this.ZmienBtn.Text = "Zmień normy";
      this.ZmienBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.ToolTip1.SetToolTip(this.ZmienBtn, "Zmień normy");
      this.ZmienBtn.UseVisualStyleBackColor = false;
      this.ZmienBtn.Click += new System.EventHandler(this.ZmienBtn_Click);
      // 
      // DodajKatBtn
      // 
      this.DodajKatBtn.BackColor = System.Drawing.SystemColors.Control;
      this.DodajKatBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.DodajKatBtn.ForeColor = System.Drawing.SystemColors.ControlText;
      this.DodajKatBtn.Image = ((System.Drawing.Image)(resources.GetObject("DodajKatBtn.Image")));
      this.DodajKatBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.DodajKatBtn.Location = new System.Drawing.Point(26, 13);
      this.DodajKatBtn.Name = "DodajKatBtn";
      this.DodajKatBtn.Size = new System.Drawing.Size(141, 30);
      this.DodajKatBtn.TabIndex = 70;
      this.DodajKatBtn.TabStop = false;
      this.DodajKatBtn.Text = "Dodaj kategorię";
      this.DodajKatBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.ToolTip1.SetToolTip(this.DodajKatBtn, "Dodaj kategorię");
      this.DodajKatBtn.UseVisualStyleBackColor = false;
      this.DodajKatBtn.Click += new System.EventHandler(this.DodajKatBtn_Click);
      // 
      // ZmienKatBtn
      // 
      this.ZmienKatBtn.BackColor = System.Drawing.SystemColors.Control;
      this.ZmienKatBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.ZmienKatBtn.ForeColor = System.Drawing.SystemColors.ControlText;
      this.ZmienKatBtn.Image = ((System.Drawing.Image)(resources.GetObject("ZmienKatBtn.Image")));
      this.ZmienKatBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.ZmienKatBtn.Location = new System.Drawing.Point(173, 13);
      this.ZmienKatBtn.Name = "ZmienKatBtn";
      this.ZmienKatBtn.Size = new System.Drawing.Size(149, 30);
      this.ZmienKatBtn.TabIndex = 69;
      this.ZmienKatBtn.TabStop = false;
      this.ZmienKatBtn.Text = "Zmień kategorię";
      this.ZmienKatBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.ToolTip1.SetToolTip(this.ZmienKatBtn, "Zmień kategorię");
      this.ZmienKatBtn.UseVisualStyleBackColor = false;
      this.ZmienKatBtn.Click += new System.EventHandler(this.ZmienKatBtn_Click);
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.panel2);
      this.panel1.Controls.Add(this.Frame1);
      this.panel1.Controls.Add(this.Frame2);
      this.panel1.Controls.Add(this.Label22);
      this.panel1.Controls.Add(this.OdpTalTxt);
      this.panel1.Controls.Add(this.ProcentWykTxt);
      this.panel1.Controls.Add(this.Frame3);
      this.panel1.Controls.Add(this.Label21);
      this.panel1.Controls.Add(this.Label20);
      this.panel1.Controls.Add(this.Label19);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 259);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(756, 352);
      this.panel1.TabIndex = 0;
      // 
      // panel2
      // 
      this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel2.Controls.Add(this.ZmienBtn);
      this.panel2.Controls.Add(this.ZamknijBtn);
      this.panel2.Controls.Add(this.UsunKatBtn);
      this.panel2.Controls.Add(this.ZmienKatBtn);
      this.panel2.Controls.Add(this.DodajKatBtn);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel2.Location = new System.Drawing.Point(0, 270);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(756, 82);
      this.panel2.TabIndex = 76;
      // 
      // Frame1
      // 
      this.Frame1.BackColor = System.Drawing.SystemColors.Control;
      this.Frame1.Controls.Add(this.fe);
      this.Frame1.Controls.Add(this.p);
      this.Frame1.Controls.Add(this.ca);
      this.Frame1.Controls.Add(this.mg);
      this.Frame1.Controls.Add(this.Label25);
      this.Frame1.Controls.Add(this.Label26);
      this.Frame1.Controls.Add(this.Label27);
      this.Frame1.Controls.Add(this.Label28);
      this.Frame1.Controls.Add(this.Label11);
      this.Frame1.Controls.Add(this.Label10);
      this.Frame1.Controls.Add(this.Label9);
      this.Frame1.Controls.Add(this.Label8);
      this.Frame1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Frame1.ForeColor = System.Drawing.Color.FromArgb(0, 128, 0);
      this.Frame1.Location = new System.Drawing.Point(326, 9);
      this.Frame1.Name = "Frame1";
      this.Frame1.Size = new System.Drawing.Size(183, 144);
      this.Frame1.TabIndex = 63;
      this.Frame1.TabStop = false;
      this.Frame1.Text = "Składniki mineralne";
      // 
      // fe
      // 
      this.fe.BackColor = System.Drawing.SystemColors.Window;
      this.fe.ForeColor = System.Drawing.SystemColors.WindowText;
      this.fe.Location = new System.Drawing.Point(53, 78);
      this.fe.Name = "fe";
      this.fe.ReadOnly = true;
      this.fe.Size = new System.Drawing.Size(80, 24);
      this.fe.TabIndex = 48;
      this.fe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // p
      // 
      this.p.BackColor = System.Drawing.SystemColors.Window;
      this.p.ForeColor = System.Drawing.SystemColors.WindowText;
      this.p.Location = new System.Drawing.Point(53, 51);
      this.p.Name = "p";
      this.p.ReadOnly = true;
      this.p.Size = new System.Drawing.Size(80, 24);
      this.p.TabIndex = 47;
      this.p.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // ca
      // 
      this.ca.BackColor = System.Drawing.SystemColors.Window;
      this.ca.ForeColor = System.Drawing.SystemColors.WindowText;
      this.ca.Location = new System.Drawing.Point(53, 24);
      this.ca.Name = "ca";
      this.ca.ReadOnly = true;
      this.ca.Size = new System.Drawing.Size(80, 24);
      this.ca.TabIndex = 46;
      this.ca.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // mg
      // 
      this.mg.BackColor = System.Drawing.SystemColors.Window;
      this.mg.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.mg.ForeColor = System.Drawing.SystemColors.WindowText;
      this.mg.Location = new System.Drawing.Point(53, 105);
      this.mg.Name = "mg";
      this.mg.ReadOnly = true;
      this.mg.Size = new System.Drawing.Size(80, 24);
      this.mg.TabIndex = 49;
      this.mg.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // Label25
      // 
      this.Label25.BackColor = System.Drawing.SystemColors.Control;
      this.Label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Label25.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label25.Location = new System.Drawing.Point(137, 27);
      this.Label25.Name = "Label25";
      this.Label25.Size = new System.Drawing.Size(31, 20);
      this.Label25.TabIndex = 27;
      this.Label25.Text = "mg";
      // 
      // Label26
      // 
      this.Label26.BackColor = System.Drawing.SystemColors.Control;
      this.Label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Label26.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label26.Location = new System.Drawing.Point(137, 54);
      this.Label26.Name = "Label26";
      this.Label26.Size = new System.Drawing.Size(31, 20);
      this.Label26.TabIndex = 26;
      this.Label26.Text = "mg";
      // 
      // Label27
      // 
      this.Label27.BackColor = System.Drawing.SystemColors.Control;
      this.Label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Label27.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label27.Location = new System.Drawing.Point(137, 85);
      this.Label27.Name = "Label27";
      this.Label27.Size = new System.Drawing.Size(31, 20);
      this.Label27.TabIndex = 25;
      this.Label27.Text = "mg";
      // 
      // Label28
      // 
      this.Label28.BackColor = System.Drawing.SystemColors.Control;
      this.Label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Label28.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label28.Location = new System.Drawing.Point(137, 108);
      this.Label28.Name = "Label28";
      this.Label28.Size = new System.Drawing.Size(31, 20);
      this.Label28.TabIndex = 24;
      this.Label28.Text = "mg";
      this.Label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // Label11
      // 
      this.Label11.BackColor = System.Drawing.SystemColors.Control;
      this.Label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Label11.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label11.Location = new System.Drawing.Point(6, 108);
      this.Label11.Name = "Label11";
      this.Label11.Size = new System.Drawing.Size(45, 19);
      this.Label11.TabIndex = 19;
      this.Label11.Text = "Mg =";
      this.Label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // Label10
      // 
      this.Label10.BackColor = System.Drawing.SystemColors.Control;
      this.Label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Label10.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label10.Location = new System.Drawing.Point(6, 81);
      this.Label10.Name = "Label10";
      this.Label10.Size = new System.Drawing.Size(45, 19);
      this.Label10.TabIndex = 18;
      this.Label10.Text = "Fe =";
      this.Label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // Label9
      // 
      this.Label9.BackColor = System.Drawing.SystemColors.Control;
      this.Label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Label9.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label9.Location = new System.Drawing.Point(6, 54);
      this.Label9.Name = "Label9";
      this.Label9.Size = new System.Drawing.Size(45, 19);
      this.Label9.TabIndex = 17;
      this.Label9.Text = "P=";
      this.Label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // Label8
      // 
      this.Label8.BackColor = System.Drawing.SystemColors.Control;
      this.Label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Label8.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label8.Location = new System.Drawing.Point(6, 27);
      this.Label8.Name = "Label8";
      this.Label8.Size = new System.Drawing.Size(45, 19);
      this.Label8.TabIndex = 16;
      this.Label8.Text = "Ca=";
      this.Label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // Frame2
      // 
      this.Frame2.BackColor = System.Drawing.SystemColors.Control;
      this.Frame2.Controls.Add(this.Label15);
      this.Frame2.Controls.Add(this.Label14);
      this.Frame2.Controls.Add(this.Label13);
      this.Frame2.Controls.Add(this.Label12);
      this.Frame2.Controls.Add(this.c);
      this.Frame2.Controls.Add(this.b1);
      this.Frame2.Controls.Add(this.a);
      this.Frame2.Controls.Add(this.b2);
      this.Frame2.Controls.Add(this.Label29);
      this.Frame2.Controls.Add(this.Label30);
      this.Frame2.Controls.Add(this.Label31);
      this.Frame2.Controls.Add(this.Label32);
      this.Frame2.Controls.Add(this.Label33);
      this.Frame2.Controls.Add(this.Label34);
      this.Frame2.Controls.Add(this.Label35);
      this.Frame2.Controls.Add(this.Label36);
      this.Frame2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Frame2.ForeColor = System.Drawing.Color.FromArgb(0, 128, 0);
      this.Frame2.Location = new System.Drawing.Point(537, 9);
      this.Frame2.Name = "Frame2";
      this.Frame2.Size = new System.Drawing.Size(192, 144);
      this.Frame2.TabIndex = 60;
      this.Frame2.TabStop = false;
      this.Frame2.Text = "Witaminy";
      // 
      // Label15
      // 
      this.Label15.BackColor = System.Drawing.SystemColors.Control;
      this.Label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Label15.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label15.Location = new System.Drawing.Point(11, 108);
      this.Label15.Name = "Label15";
      this.Label15.Size = new System.Drawing.Size(40, 19);
      this.Label15.TabIndex = 14;
      this.Label15.Text = "C =";
      this.Label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // Label14
      // 
      this.Label14.BackColor = System.Drawing.SystemColors.Control;
      this.Label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Label14.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label14.Location = new System.Drawing.Point(11, 81);
      this.Label14.Name = "Label14";
      this.Label14.Size = new System.Drawing.Size(40, 19);
      this.Label14.TabIndex = 13;
      this.Label14.Text = "B2 =";
      this.Label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // Label13
      // 
      this.Label13.BackColor = System.Drawing.SystemColors.Control;
      this.Label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Label13.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label13.Location = new System.Drawing.Point(11, 54);
      this.Label13.Name = "Label13";
      this.Label13.Size = new System.Drawing.Size(40, 19);
      this.Label13.TabIndex = 12;
      this.Label13.Text = "B1 =";
      this.Label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // Label12
      // 
      this.Label12.BackColor = System.Drawing.SystemColors.Control;
      this.Label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Label12.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label12.Location = new System.Drawing.Point(11, 27);
      this.Label12.Name = "Label12";
      this.Label12.Size = new System.Drawing.Size(40, 19);
      this.Label12.TabIndex = 11;
      this.Label12.Text = "A =";
      this.Label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // c
      // 
      this.c.BackColor = System.Drawing.SystemColors.Window;
      this.c.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.c.ForeColor = System.Drawing.SystemColors.WindowText;
      this.c.Location = new System.Drawing.Point(55, 105);
      this.c.Name = "c";
      this.c.ReadOnly = true;
      this.c.Size = new System.Drawing.Size(80, 24);
      this.c.TabIndex = 53;
      this.c.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // b1
      // 
      this.b1.BackColor = System.Drawing.SystemColors.Window;
      this.b1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.b1.ForeColor = System.Drawing.SystemColors.WindowText;
      this.b1.Location = new System.Drawing.Point(55, 51);
      this.b1.Name = "b1";
      this.b1.ReadOnly = true;
      this.b1.Size = new System.Drawing.Size(80, 24);
      this.b1.TabIndex = 51;
      this.b1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // a
      // 
      this.a.BackColor = System.Drawing.SystemColors.Window;
      this.a.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.a.ForeColor = System.Drawing.SystemColors.WindowText;
      this.a.Location = new System.Drawing.Point(55, 24);
      this.a.Name = "a";
      this.a.ReadOnly = true;
      this.a.Size = new System.Drawing.Size(80, 24);
      this.a.TabIndex = 50;
      this.a.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // b2
      // 
      this.b2.BackColor = System.Drawing.SystemColors.Window;
      this.b2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.b2.ForeColor = System.Drawing.SystemColors.WindowText;
      this.b2.Location = new System.Drawing.Point(55, 78);
      this.b2.Name = "b2";
      this.b2.ReadOnly = true;
      this.b2.Size = new System.Drawing.Size(80, 24);
      this.b2.TabIndex = 52;
      this.b2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // Label29
      // 
      this.Label29.BackColor = System.Drawing.SystemColors.Control;
      this.Label29.Font = new System.Drawing.Font("Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
      this.Label29.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label29.Location = new System.Drawing.Point(143, 25);
      this.Label29.Name = "Label29";
      this.Label29.Size = new System.Drawing.Size(11, 15);
      this.Label29.TabIndex = 35;
      this.Label29.Text = "m";
      // 
      // Label30
      // 
      this.Label30.BackColor = System.Drawing.SystemColors.Control;
      this.Label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Label30.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label30.Location = new System.Drawing.Point(153, 27);
      this.Label30.Name = "Label30";
      this.Label30.Size = new System.Drawing.Size(29, 22);
      this.Label30.TabIndex = 34;
      this.Label30.Text = "g";
      // 
      // Label31
      // 
      this.Label31.BackColor = System.Drawing.SystemColors.Control;
      this.Label31.Font = new System.Drawing.Font("Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
      this.Label31.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label31.Location = new System.Drawing.Point(143, 51);
      this.Label31.Name = "Label31";
      this.Label31.Size = new System.Drawing.Size(11, 15);
      this.Label31.TabIndex = 33;
      this.Label31.Text = "m";
      // 
      // Label32
      // 
      this.Label32.BackColor = System.Drawing.SystemColors.Control;
      this.Label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Label32.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label32.Location = new System.Drawing.Point(153, 54);
      this.Label32.Name = "Label32";
      this.Label32.Size = new System.Drawing.Size(23, 22);
      this.Label32.TabIndex = 32;
      this.Label32.Text = "g";
      // 
      // Label33
      // 
      this.Label33.BackColor = System.Drawing.SystemColors.Control;
      this.Label33.Font = new System.Drawing.Font("Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
      this.Label33.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label33.Location = new System.Drawing.Point(143, 78);
      this.Label33.Name = "Label33";
      this.Label33.Size = new System.Drawing.Size(11, 15);
      this.Label33.TabIndex = 31;
      this.Label33.Text = "m";
      // 
      // Label34
      // 
      this.Label34.BackColor = System.Drawing.SystemColors.Control;
      this.Label34.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label34.Location = new System.Drawing.Point(153, 80);
      this.Label34.Name = "Label34";
      this.Label34.Size = new System.Drawing.Size(31, 20);
      this.Label34.TabIndex = 30;
      this.Label34.Text = "g";
      // 
      // Label35
      // 
      this.Label35.BackColor = System.Drawing.SystemColors.Control;
      this.Label35.Font = new System.Drawing.Font("Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
      this.Label35.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label35.Location = new System.Drawing.Point(141, 107);
      this.Label35.Name = "Label35";
      this.Label35.Size = new System.Drawing.Size(11, 15);
      this.Label35.TabIndex = 29;
      this.Label35.Text = "m";
      // 
      // Label36
      // 
      this.Label36.BackColor = System.Drawing.SystemColors.Control;
      this.Label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Label36.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label36.Location = new System.Drawing.Point(151, 109);
      this.Label36.Name = "Label36";
      this.Label36.Size = new System.Drawing.Size(31, 22);
      this.Label36.TabIndex = 28;
      this.Label36.Text = "g";
      // 
      // Label22
      // 
      this.Label22.BackColor = System.Drawing.SystemColors.Control;
      this.Label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Label22.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label22.Location = new System.Drawing.Point(542, 165);
      this.Label22.Name = "Label22";
      this.Label22.Size = new System.Drawing.Size(65, 18);
      this.Label22.TabIndex = 74;
      this.Label22.Text = "Odpad talerzowy=";
      // 
      // OdpTalTxt
      // 
      this.OdpTalTxt.BackColor = System.Drawing.SystemColors.Window;
      this.OdpTalTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.OdpTalTxt.ForeColor = System.Drawing.SystemColors.WindowText;
      this.OdpTalTxt.Location = new System.Drawing.Point(627, 162);
      this.OdpTalTxt.Name = "OdpTalTxt";
      this.OdpTalTxt.ReadOnly = true;
      this.OdpTalTxt.Size = new System.Drawing.Size(36, 24);
      this.OdpTalTxt.TabIndex = 55;
      this.OdpTalTxt.Text = "10";
      this.OdpTalTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // ProcentWykTxt
      // 
      this.ProcentWykTxt.BackColor = System.Drawing.SystemColors.Window;
      this.ProcentWykTxt.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.ProcentWykTxt.ForeColor = System.Drawing.SystemColors.WindowText;
      this.ProcentWykTxt.Location = new System.Drawing.Point(459, 162);
      this.ProcentWykTxt.Name = "ProcentWykTxt";
      this.ProcentWykTxt.ReadOnly = true;
      this.ProcentWykTxt.Size = new System.Drawing.Size(36, 24);
      this.ProcentWykTxt.TabIndex = 54;
      this.ProcentWykTxt.Text = "100";
      this.ProcentWykTxt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // Frame3
      // 
      this.Frame3.BackColor = System.Drawing.SystemColors.Control;
      this.Frame3.Controls.Add(this.label41);
      this.Frame3.Controls.Add(this.label42);
      this.Frame3.Controls.Add(this.tbxTluszczeNasycone);
      this.Frame3.Controls.Add(this.label47);
      this.Frame3.Controls.Add(this.label48);
      this.Frame3.Controls.Add(this.tbxBlonnik);
      this.Frame3.Controls.Add(this.label45);
      this.Frame3.Controls.Add(this.label46);
      this.Frame3.Controls.Add(this.tbxSol);
      this.Frame3.Controls.Add(this.label43);
      this.Frame3.Controls.Add(this.label44);
      this.Frame3.Controls.Add(this.tbxWeglowodanyCukry);
      this.Frame3.Controls.Add(this.weglowodany);
      this.Frame3.Controls.Add(this.tluszcze);
      this.Frame3.Controls.Add(this.bialkaR);
      this.Frame3.Controls.Add(this.kalorie);
      this.Frame3.Controls.Add(this.Label7);
      this.Frame3.Controls.Add(this.Label6);
      this.Frame3.Controls.Add(this.Label5);
      this.Frame3.Controls.Add(this.Label3);
      this.Frame3.Controls.Add(this.Label1);
      this.Frame3.Controls.Add(this.Label2);
      this.Frame3.Controls.Add(this.Label17);
      this.Frame3.Controls.Add(this.Label18);
      this.Frame3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Frame3.ForeColor = System.Drawing.Color.FromArgb(0, 128, 0);
      this.Frame3.Location = new System.Drawing.Point(12, 9);
      this.Frame3.Name = "Frame3";
      this.Frame3.Size = new System.Drawing.Size(282, 260);
      this.Frame3.TabIndex = 68;
      this.Frame3.TabStop = false;
      this.Frame3.Text = "Składniki podstawowe";
      // 
      // label41
      // 
      this.label41.AutoSize = true;
      this.label41.BackColor = System.Drawing.SystemColors.Control;
      this.label41.ForeColor = System.Drawing.SystemColors.ControlText;
      this.label41.Location = new System.Drawing.Point(25, 114);
      this.label41.Name = "label41";
      this.label41.Size = new System.Drawing.Size(132, 18);
      this.label41.TabIndex = 90;
      this.label41.Text = "w tym kw.tł. nasyc.";
      this.label41.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // label42
      // 
      this.label42.AutoSize = true;
      this.label42.BackColor = System.Drawing.SystemColors.Control;
      this.label42.ForeColor = System.Drawing.SystemColors.ControlText;
      this.label42.Location = new System.Drawing.Point(238, 114);
      this.label42.Name = "label42";
      this.label42.Size = new System.Drawing.Size(16, 18);
      this.label42.TabIndex = 91;
      this.label42.Text = "g";
      // 
      // tbxTluszczeNasycone
      // 
      this.tbxTluszczeNasycone.BackColor = System.Drawing.SystemColors.Window;
      this.tbxTluszczeNasycone.ForeColor = System.Drawing.SystemColors.WindowText;
      this.tbxTluszczeNasycone.Location = new System.Drawing.Point(164, 111);
      this.tbxTluszczeNasycone.Name = "tbxTluszczeNasycone";
      this.tbxTluszczeNasycone.ReadOnly = true;
      this.tbxTluszczeNasycone.Size = new System.Drawing.Size(65, 24);
      this.tbxTluszczeNasycone.TabIndex = 41;
      this.tbxTluszczeNasycone.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // label47
      // 
      this.label47.AutoSize = true;
      this.label47.BackColor = System.Drawing.SystemColors.Control;
      this.label47.ForeColor = System.Drawing.SystemColors.ControlText;
      this.label47.Location = new System.Drawing.Point(11, 234);
      this.label47.Name = "label47";
      this.label47.Size = new System.Drawing.Size(57, 18);
      this.label47.TabIndex = 87;
      this.label47.Text = "Błonnik";
      this.label47.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // label48
      // 
      this.label48.AutoSize = true;
      this.label48.BackColor = System.Drawing.SystemColors.Control;
      this.label48.ForeColor = System.Drawing.SystemColors.ControlText;
      this.label48.Location = new System.Drawing.Point(238, 234);
      this.label48.Name = "label48";
      this.label48.Size = new System.Drawing.Size(16, 18);
      this.label48.TabIndex = 88;
      this.label48.Text = "g";
      // 
      // tbxBlonnik
      // 
      this.tbxBlonnik.BackColor = System.Drawing.SystemColors.Window;
      this.tbxBlonnik.ForeColor = System.Drawing.SystemColors.WindowText;
      this.tbxBlonnik.Location = new System.Drawing.Point(164, 231);
      this.tbxBlonnik.Name = "tbxBlonnik";
      this.tbxBlonnik.ReadOnly = true;
      this.tbxBlonnik.Size = new System.Drawing.Size(65, 24);
      this.tbxBlonnik.TabIndex = 45;
      this.tbxBlonnik.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // label45
      // 
      this.label45.AutoSize = true;
      this.label45.BackColor = System.Drawing.SystemColors.Control;
      this.label45.ForeColor = System.Drawing.SystemColors.ControlText;
      this.label45.Location = new System.Drawing.Point(11, 204);
      this.label45.Name = "label45";
      this.label45.Size = new System.Drawing.Size(30, 18);
      this.label45.TabIndex = 85;
      this.label45.Text = "Sól";
      this.label45.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // label46
      // 
      this.label46.AutoSize = true;
      this.label46.BackColor = System.Drawing.SystemColors.Control;
      this.label46.ForeColor = System.Drawing.SystemColors.ControlText;
      this.label46.Location = new System.Drawing.Point(238, 204);
      this.label46.Name = "label46";
      this.label46.Size = new System.Drawing.Size(16, 18);
      this.label46.TabIndex = 86;
      this.label46.Text = "g";
      // 
      // tbxSol
      // 
      this.tbxSol.BackColor = System.Drawing.SystemColors.Window;
      this.tbxSol.ForeColor = System.Drawing.SystemColors.WindowText;
      this.tbxSol.Location = new System.Drawing.Point(164, 201);
      this.tbxSol.Name = "tbxSol";
      this.tbxSol.ReadOnly = true;
      this.tbxSol.Size = new System.Drawing.Size(65, 24);
      this.tbxSol.TabIndex = 44;
      this.tbxSol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // label43
      // 
      this.label43.AutoSize = true;
      this.label43.BackColor = System.Drawing.SystemColors.Control;
      this.label43.ForeColor = System.Drawing.SystemColors.ControlText;
      this.label43.Location = new System.Drawing.Point(25, 174);
      this.label43.Name = "label43";
      this.label43.Size = new System.Drawing.Size(87, 18);
      this.label43.TabIndex = 83;
      this.label43.Text = "w tym cukry";
      this.label43.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // label44
      // 
      this.label44.AutoSize = true;
      this.label44.BackColor = System.Drawing.SystemColors.Control;
      this.label44.ForeColor = System.Drawing.SystemColors.ControlText;
      this.label44.Location = new System.Drawing.Point(238, 174);
      this.label44.Name = "label44";
      this.label44.Size = new System.Drawing.Size(16, 18);
      this.label44.TabIndex = 84;
      this.label44.Text = "g";
      // 
      // tbxWeglowodanyCukry
      // 
      this.tbxWeglowodanyCukry.BackColor = System.Drawing.SystemColors.Window;
      this.tbxWeglowodanyCukry.ForeColor = System.Drawing.SystemColors.WindowText;
      this.tbxWeglowodanyCukry.Location = new System.Drawing.Point(164, 171);
      this.tbxWeglowodanyCukry.Name = "tbxWeglowodanyCukry";
      this.tbxWeglowodanyCukry.ReadOnly = true;
      this.tbxWeglowodanyCukry.Size = new System.Drawing.Size(65, 24);
      this.tbxWeglowodanyCukry.TabIndex = 43;
      this.tbxWeglowodanyCukry.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // weglowodany
      // 
      this.weglowodany.BackColor = System.Drawing.SystemColors.Window;
      this.weglowodany.ForeColor = System.Drawing.SystemColors.WindowText;
      this.weglowodany.Location = new System.Drawing.Point(164, 141);
      this.weglowodany.Name = "weglowodany";
      this.weglowodany.ReadOnly = true;
      this.weglowodany.Size = new System.Drawing.Size(65, 24);
      this.weglowodany.TabIndex = 42;
      this.weglowodany.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // tluszcze
      // 
      this.tluszcze.BackColor = System.Drawing.SystemColors.Window;
      this.tluszcze.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.tluszcze.ForeColor = System.Drawing.SystemColors.WindowText;
      this.tluszcze.Location = new System.Drawing.Point(164, 81);
      this.tluszcze.Name = "tluszcze";
      this.tluszcze.ReadOnly = true;
      this.tluszcze.Size = new System.Drawing.Size(65, 24);
      this.tluszcze.TabIndex = 40;
      this.tluszcze.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // bialkaR
      // 
      this.bialkaR.BackColor = System.Drawing.SystemColors.Window;
      this.bialkaR.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.bialkaR.ForeColor = System.Drawing.SystemColors.WindowText;
      this.bialkaR.Location = new System.Drawing.Point(164, 51);
      this.bialkaR.Name = "bialkaR";
      this.bialkaR.ReadOnly = true;
      this.bialkaR.Size = new System.Drawing.Size(65, 24);
      this.bialkaR.TabIndex = 38;
      this.bialkaR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // kalorie
      // 
      this.kalorie.BackColor = System.Drawing.SystemColors.Window;
      this.kalorie.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.kalorie.ForeColor = System.Drawing.SystemColors.WindowText;
      this.kalorie.Location = new System.Drawing.Point(164, 24);
      this.kalorie.Name = "kalorie";
      this.kalorie.ReadOnly = true;
      this.kalorie.Size = new System.Drawing.Size(65, 24);
      this.kalorie.TabIndex = 37;
      this.kalorie.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // Label7
      // 
      this.Label7.AutoSize = true;
      this.Label7.BackColor = System.Drawing.SystemColors.Control;
      this.Label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Label7.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label7.Location = new System.Drawing.Point(11, 144);
      this.Label7.Name = "Label7";
      this.Label7.Size = new System.Drawing.Size(102, 18);
      this.Label7.TabIndex = 51;
      this.Label7.Text = "Węglowodany";
      this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // Label6
      // 
      this.Label6.AutoSize = true;
      this.Label6.BackColor = System.Drawing.SystemColors.Control;
      this.Label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Label6.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label6.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.Label6.Location = new System.Drawing.Point(11, 84);
      this.Label6.Name = "Label6";
      this.Label6.Size = new System.Drawing.Size(72, 18);
      this.Label6.TabIndex = 50;
      this.Label6.Text = "Tłuszcze ";
      this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // Label5
      // 
      this.Label5.AutoSize = true;
      this.Label5.BackColor = System.Drawing.SystemColors.Control;
      this.Label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Label5.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label5.Location = new System.Drawing.Point(11, 54);
      this.Label5.Name = "Label5";
      this.Label5.Size = new System.Drawing.Size(48, 18);
      this.Label5.TabIndex = 49;
      this.Label5.Text = "Białka";
      this.Label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // Label3
      // 
      this.Label3.AutoSize = true;
      this.Label3.BackColor = System.Drawing.SystemColors.Control;
      this.Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label3.Location = new System.Drawing.Point(11, 27);
      this.Label3.Name = "Label3";
      this.Label3.Size = new System.Drawing.Size(54, 18);
      this.Label3.TabIndex = 47;
      this.Label3.Text = "Kalorie";
      this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // Label1
      // 
      this.Label1.AutoSize = true;
      this.Label1.BackColor = System.Drawing.SystemColors.Control;
      this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label1.Location = new System.Drawing.Point(238, 27);
      this.Label1.Name = "Label1";
      this.Label1.Size = new System.Drawing.Size(35, 18);
      this.Label1.TabIndex = 46;
      this.Label1.Text = "kcal";
      // 
      // Label2
      // 
      this.Label2.AutoSize = true;
      this.Label2.BackColor = System.Drawing.SystemColors.Control;
      this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label2.Location = new System.Drawing.Point(238, 54);
      this.Label2.Name = "Label2";
      this.Label2.Size = new System.Drawing.Size(16, 18);
      this.Label2.TabIndex = 45;
      this.Label2.Text = "g";
      // 
      // Label17
      // 
      this.Label17.AutoSize = true;
      this.Label17.BackColor = System.Drawing.SystemColors.Control;
      this.Label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Label17.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label17.Location = new System.Drawing.Point(238, 84);
      this.Label17.Name = "Label17";
      this.Label17.Size = new System.Drawing.Size(16, 18);
      this.Label17.TabIndex = 43;
      this.Label17.Text = "g";
      this.Label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // Label18
      // 
      this.Label18.AutoSize = true;
      this.Label18.BackColor = System.Drawing.SystemColors.Control;
      this.Label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Label18.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label18.Location = new System.Drawing.Point(238, 144);
      this.Label18.Name = "Label18";
      this.Label18.Size = new System.Drawing.Size(16, 18);
      this.Label18.TabIndex = 42;
      this.Label18.Text = "g";
      // 
      // Label21
      // 
      this.Label21.BackColor = System.Drawing.SystemColors.Control;
      this.Label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Label21.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label21.Location = new System.Drawing.Point(669, 165);
      this.Label21.Name = "Label21";
      this.Label21.Size = new System.Drawing.Size(27, 20);
      this.Label21.TabIndex = 73;
      this.Label21.Text = "%";
      // 
      // Label20
      // 
      this.Label20.BackColor = System.Drawing.SystemColors.Control;
      this.Label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Label20.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label20.Location = new System.Drawing.Point(501, 165);
      this.Label20.Name = "Label20";
      this.Label20.Size = new System.Drawing.Size(27, 20);
      this.Label20.TabIndex = 72;
      this.Label20.Text = "%";
      // 
      // Label19
      // 
      this.Label19.BackColor = System.Drawing.SystemColors.Control;
      this.Label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Label19.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Label19.Location = new System.Drawing.Point(323, 165);
      this.Label19.Name = "Label19";
      this.Label19.Size = new System.Drawing.Size(116, 18);
      this.Label19.TabIndex = 71;
      this.Label19.Text = "Do wykonania=";
      // 
      // gridNormy
      // 
      this.gridNormy.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
      this.gridNormy.AutoSearchDelay = 5D;
      this.gridNormy.ColumnInfo = resources.GetString("gridNormy.ColumnInfo");
      this.gridNormy.DataSource = this.bsNormy;
      this.gridNormy.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridNormy.FiltrIgnorujKolumne = null;
      this.gridNormy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.gridNormy.Location = new System.Drawing.Point(0, 0);
      this.gridNormy.Name = "gridNormy";
      this.gridNormy.OriginalFilter = "";
      this.gridNormy.Rows.Count = 2;
      this.gridNormy.Rows.DefaultSize = 19;
      this.gridNormy.Rows.Fixed = 2;
      this.gridNormy.Size = new System.Drawing.Size(756, 259);
      this.gridNormy.StyleInfo = resources.GetString("gridNormy.StyleInfo");
      this.gridNormy.TabIndex = 1;
      this.gridNormy.SelChange += new System.EventHandler(this.gridNormy_SelChange);
      this.gridNormy.AfterDataRefresh += new System.ComponentModel.ListChangedEventHandler(this.gridNormy_AfterDataRefresh);
      this.gridNormy.DoubleClick += new System.EventHandler(this.gridNormy_DoubleClick);
      // 
      // bsNormy
      // 
      this.bsNormy.DataMember = "Normy";
      this.bsNormy.DataSource = this.dsNormy;
      this.bsNormy.Filter = "";
      this.bsNormy.Sort = "";
      // 
      // dsNormy
      // 
      this.dsNormy.DataSetName = "DSNormy";
      this.dsNormy.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // NormyFrm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.CancelButton = this.ZamknijBtn;
      this.ClientSize = new System.Drawing.Size(756, 611);
      this.Controls.Add(this.gridNormy);
      this.Controls.Add(this.panel1);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Margin = new System.Windows.Forms.Padding(4);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(772, 650);
      this.Name = "NormyFrm";
      this.Text = "Normy dzienne na 1 osobę";
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.Frame1.ResumeLayout(false);
      this.Frame1.PerformLayout();
      this.Frame2.ResumeLayout(false);
      this.Frame2.PerformLayout();
      this.Frame3.ResumeLayout(false);
      this.Frame3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridNormy)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsNormy)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dsNormy)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
