using System;
using System.Drawing;

namespace Bravafen
{
    public partial class UmowyRamoweDMFrm : System.Windows.Forms.Form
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.ZapiszBtn = new System.Windows.Forms.Button();
            this.ZamknijBtn = new System.Windows.Forms.Button();
            this.lblIdUmowy = new System.Windows.Forms.Label();
            this.txtIdUmowy = new System.Windows.Forms.TextBox();
            this.lblNazwaSkr = new System.Windows.Forms.Label();
            this.txtNazwaSkr = new System.Windows.Forms.TextBox();
            this.lblOpis = new System.Windows.Forms.Label();
            this.txtOpis = new System.Windows.Forms.TextBox();
            this.lblWartBrutto = new System.Windows.Forms.Label();
            this.txtWartBrutto = new System.Windows.Forms.TextBox();
            this.lblDataOd = new System.Windows.Forms.Label();
            this.datOd = new System.Windows.Forms.DateTimePicker();
            this.lblDataDo = new System.Windows.Forms.Label();
            this.datDo = new System.Windows.Forms.DateTimePicker();
            this.lblLiczbaDni = new System.Windows.Forms.Label();
            this.numLiczbaDni = new System.Windows.Forms.NumericUpDown();

            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLiczbaDni)).BeginInit();
            this.SuspendLayout();

            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.ZapiszBtn);
            this.panel1.Controls.Add(this.ZamknijBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 300);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 65);
            this.panel1.TabIndex = 20;

            this.ZapiszBtn.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.ZapiszBtn.BackColor = System.Drawing.SystemColors.Control;
            this.ZapiszBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ZapiszBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons7;
            this.ZapiszBtn.ImageAlign = ContentAlignment.MiddleLeft;
            this.ZapiszBtn.Location = new System.Drawing.Point(375, 17);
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
            this.ZamknijBtn.Location = new System.Drawing.Point(480, 17);
            this.ZamknijBtn.Name = "ZamknijBtn";
            this.ZamknijBtn.Size = new System.Drawing.Size(92, 30);
            this.ZamknijBtn.TabIndex = 1;
            this.ZamknijBtn.TabStop = false;
            this.ZamknijBtn.Text = "Zamknij";
            this.ZamknijBtn.TextAlign = ContentAlignment.MiddleRight;
            this.ZamknijBtn.UseVisualStyleBackColor = false;
            this.ZamknijBtn.Click += new System.EventHandler(this.ZamknijBtn_Click);

            this.lblIdUmowy.AutoSize = true;
            this.lblIdUmowy.Location = new System.Drawing.Point(12, 15);
            this.lblIdUmowy.Name = "lblIdUmowy";
            this.lblIdUmowy.Size = new System.Drawing.Size(100, 18);
            this.lblIdUmowy.TabIndex = 21;
            this.lblIdUmowy.Text = "Numer umowy";

            this.txtIdUmowy.Location = new System.Drawing.Point(150, 12);
            this.txtIdUmowy.MaxLength = 25;
            this.txtIdUmowy.Name = "txtIdUmowy";
            this.txtIdUmowy.Size = new System.Drawing.Size(230, 24);
            this.txtIdUmowy.TabIndex = 2;

            this.lblNazwaSkr.AutoSize = true;
            this.lblNazwaSkr.Location = new System.Drawing.Point(12, 45);
            this.lblNazwaSkr.Name = "lblNazwaSkr";
            this.lblNazwaSkr.Size = new System.Drawing.Size(110, 18);
            this.lblNazwaSkr.TabIndex = 22;
            this.lblNazwaSkr.Text = "Nazwa skrócona";

            this.txtNazwaSkr.Location = new System.Drawing.Point(150, 42);
            this.txtNazwaSkr.MaxLength = 50;
            this.txtNazwaSkr.Name = "txtNazwaSkr";
            this.txtNazwaSkr.Size = new System.Drawing.Size(430, 24);
            this.txtNazwaSkr.TabIndex = 3;

            this.lblOpis.AutoSize = true;
            this.lblOpis.Location = new System.Drawing.Point(12, 75);
            this.lblOpis.Name = "lblOpis";
            this.lblOpis.Size = new System.Drawing.Size(38, 18);
            this.lblOpis.TabIndex = 23;
            this.lblOpis.Text = "Opis";

            this.txtOpis.Location = new System.Drawing.Point(150, 72);
            this.txtOpis.MaxLength = 250;
            this.txtOpis.Multiline = true;
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOpis.Size = new System.Drawing.Size(430, 90);
            this.txtOpis.TabIndex = 4;

            this.lblWartBrutto.AutoSize = true;
            this.lblWartBrutto.Location = new System.Drawing.Point(12, 175);
            this.lblWartBrutto.Name = "lblWartBrutto";
            this.lblWartBrutto.Size = new System.Drawing.Size(110, 18);
            this.lblWartBrutto.TabIndex = 24;
            this.lblWartBrutto.Text = "Wartość brutto";

            this.txtWartBrutto.Location = new System.Drawing.Point(150, 172);
            this.txtWartBrutto.MaxLength = 20;
            this.txtWartBrutto.Name = "txtWartBrutto";
            this.txtWartBrutto.Size = new System.Drawing.Size(150, 24);
            this.txtWartBrutto.TabIndex = 5;
            this.txtWartBrutto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.lblDataOd.AutoSize = true;
            this.lblDataOd.Location = new System.Drawing.Point(12, 207);
            this.lblDataOd.Name = "lblDataOd";
            this.lblDataOd.Size = new System.Drawing.Size(110, 18);
            this.lblDataOd.TabIndex = 25;
            this.lblDataOd.Text = "Obowiązuje od";

            this.datOd.Location = new System.Drawing.Point(150, 204);
            this.datOd.Margin = new System.Windows.Forms.Padding(4);
            this.datOd.Name = "datOd";
            this.datOd.Size = new System.Drawing.Size(184, 24);
            this.datOd.TabIndex = 6;

            this.lblDataDo.AutoSize = true;
            this.lblDataDo.Location = new System.Drawing.Point(12, 239);
            this.lblDataDo.Name = "lblDataDo";
            this.lblDataDo.Size = new System.Drawing.Size(110, 18);
            this.lblDataDo.TabIndex = 26;
            this.lblDataDo.Text = "Obowiązuje do";

            this.datDo.Location = new System.Drawing.Point(150, 236);
            this.datDo.Margin = new System.Windows.Forms.Padding(4);
            this.datDo.Name = "datDo";
            this.datDo.Size = new System.Drawing.Size(184, 24);
            this.datDo.TabIndex = 7;

            this.lblLiczbaDni.AutoSize = true;
            this.lblLiczbaDni.Location = new System.Drawing.Point(12, 271);
            this.lblLiczbaDni.Name = "lblLiczbaDni";
            this.lblLiczbaDni.Size = new System.Drawing.Size(130, 18);
            this.lblLiczbaDni.TabIndex = 27;
            this.lblLiczbaDni.Text = "Liczba dni żywienia";

            this.numLiczbaDni.Location = new System.Drawing.Point(150, 268);
            this.numLiczbaDni.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.numLiczbaDni.Name = "numLiczbaDni";
            this.numLiczbaDni.Size = new System.Drawing.Size(90, 24);
            this.numLiczbaDni.TabIndex = 8;

            this.AcceptButton = this.ZapiszBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ZamknijBtn;
            this.ClientSize = new System.Drawing.Size(600, 365);
            this.Controls.Add(this.numLiczbaDni);
            this.Controls.Add(this.lblLiczbaDni);
            this.Controls.Add(this.datDo);
            this.Controls.Add(this.lblDataDo);
            this.Controls.Add(this.datOd);
            this.Controls.Add(this.lblDataOd);
            this.Controls.Add(this.txtWartBrutto);
            this.Controls.Add(this.lblWartBrutto);
            this.Controls.Add(this.txtOpis);
            this.Controls.Add(this.lblOpis);
            this.Controls.Add(this.txtNazwaSkr);
            this.Controls.Add(this.lblNazwaSkr);
            this.Controls.Add(this.txtIdUmowy);
            this.Controls.Add(this.lblIdUmowy);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "UmowyRamoweDMFrm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Umowa ramowa";
            Load += new System.EventHandler(this.UmowyRamoweDMFrm_Load);

            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numLiczbaDni)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		#region Pola

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.Button ZapiszBtn;
		public System.Windows.Forms.Button ZamknijBtn;
		public System.Windows.Forms.Label lblIdUmowy;
		private System.Windows.Forms.TextBox txtIdUmowy;
		public System.Windows.Forms.Label lblNazwaSkr;
		private System.Windows.Forms.TextBox txtNazwaSkr;
		public System.Windows.Forms.Label lblOpis;
		private System.Windows.Forms.TextBox txtOpis;
		public System.Windows.Forms.Label lblWartBrutto;
		private System.Windows.Forms.TextBox txtWartBrutto;
		public System.Windows.Forms.Label lblDataOd;
		private System.Windows.Forms.DateTimePicker datOd;
		public System.Windows.Forms.Label lblDataDo;
		private System.Windows.Forms.DateTimePicker datDo;
		public System.Windows.Forms.Label lblLiczbaDni;
		private System.Windows.Forms.NumericUpDown numLiczbaDni;
		#endregion
	}
}
