using System;
using System.Drawing;

namespace Bravafen
{
    public partial class CPVkatFrm : System.Windows.Forms.Form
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
            this.lblNrCPV = new System.Windows.Forms.Label();
            this.txtNrCPV = new System.Windows.Forms.TextBox();
            this.lblNazwa = new System.Windows.Forms.Label();
            this.txtNazwa = new System.Windows.Forms.TextBox();
            this.lblPoziom = new System.Windows.Forms.Label();
            this.numPoziom = new System.Windows.Forms.NumericUpDown();
            this.lblOpis = new System.Windows.Forms.Label();
            this.txtOpis = new System.Windows.Forms.TextBox();
            this.btnSzukajKodu = new System.Windows.Forms.Button();
            this.lblKody = new System.Windows.Forms.Label();
            this.lstKody = new System.Windows.Forms.ListBox();

            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPoziom)).BeginInit();
            this.SuspendLayout();

            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.ZapiszBtn);
            this.panel1.Controls.Add(this.ZamknijBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 330);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 65);
            this.panel1.TabIndex = 10;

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

            this.lblNrCPV.AutoSize = true;
            this.lblNrCPV.Location = new System.Drawing.Point(12, 15);
            this.lblNrCPV.Name = "lblNrCPV";
            this.lblNrCPV.Size = new System.Drawing.Size(70, 18);
            this.lblNrCPV.TabIndex = 11;
            this.lblNrCPV.Text = "Kod CPV";

            this.txtNrCPV.Location = new System.Drawing.Point(110, 12);
            this.txtNrCPV.MaxLength = 50;
            this.txtNrCPV.Name = "txtNrCPV";
            this.txtNrCPV.Size = new System.Drawing.Size(160, 24);
            this.txtNrCPV.TabIndex = 2;

            this.btnSzukajKodu.Location = new System.Drawing.Point(280, 10);
            this.btnSzukajKodu.Name = "btnSzukajKodu";
            this.btnSzukajKodu.Size = new System.Drawing.Size(120, 28);
            this.btnSzukajKodu.TabIndex = 6;
            this.btnSzukajKodu.TabStop = false;
            this.btnSzukajKodu.Text = "Szukaj kodu";
            this.btnSzukajKodu.UseVisualStyleBackColor = true;
            this.btnSzukajKodu.Click += new System.EventHandler(this.btnSzukajKodu_Click);

            this.lblNazwa.AutoSize = true;
            this.lblNazwa.Location = new System.Drawing.Point(12, 45);
            this.lblNazwa.Name = "lblNazwa";
            this.lblNazwa.Size = new System.Drawing.Size(52, 18);
            this.lblNazwa.TabIndex = 12;
            this.lblNazwa.Text = "Nazwa";

            this.txtNazwa.Location = new System.Drawing.Point(110, 42);
            this.txtNazwa.MaxLength = 64;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Size = new System.Drawing.Size(470, 24);
            this.txtNazwa.TabIndex = 3;

            this.lblPoziom.AutoSize = true;
            this.lblPoziom.Location = new System.Drawing.Point(12, 75);
            this.lblPoziom.Name = "lblPoziom";
            this.lblPoziom.Size = new System.Drawing.Size(57, 18);
            this.lblPoziom.TabIndex = 13;
            this.lblPoziom.Text = "Poziom";

            this.numPoziom.Location = new System.Drawing.Point(110, 72);
            this.numPoziom.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
            this.numPoziom.Name = "numPoziom";
            this.numPoziom.Size = new System.Drawing.Size(60, 24);
            this.numPoziom.TabIndex = 4;
            this.numPoziom.Value = new decimal(new int[] { 1, 0, 0, 0 });

            this.lblOpis.AutoSize = true;
            this.lblOpis.Location = new System.Drawing.Point(12, 105);
            this.lblOpis.Name = "lblOpis";
            this.lblOpis.Size = new System.Drawing.Size(38, 18);
            this.lblOpis.TabIndex = 14;
            this.lblOpis.Text = "Opis";

            this.txtOpis.Location = new System.Drawing.Point(110, 102);
            this.txtOpis.MaxLength = 255;
            this.txtOpis.Multiline = true;
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOpis.Size = new System.Drawing.Size(470, 95);
            this.txtOpis.TabIndex = 5;

            this.lblKody.AutoSize = true;
            this.lblKody.Location = new System.Drawing.Point(12, 207);
            this.lblKody.Name = "lblKody";
            this.lblKody.Size = new System.Drawing.Size(88, 18);
            this.lblKody.TabIndex = 15;
            this.lblKody.Text = "Znalezione";

            this.lstKody.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lstKody.HorizontalScrollbar = true;
            this.lstKody.ItemHeight = 16;
            this.lstKody.Location = new System.Drawing.Point(110, 207);
            this.lstKody.Name = "lstKody";
            this.lstKody.Size = new System.Drawing.Size(470, 116);
            this.lstKody.TabIndex = 7;
            this.lstKody.DoubleClick += new System.EventHandler(this.lstKody_DoubleClick);

            this.AcceptButton = this.ZapiszBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ZamknijBtn;
            this.ClientSize = new System.Drawing.Size(600, 395);
            this.Controls.Add(this.lstKody);
            this.Controls.Add(this.lblKody);
            this.Controls.Add(this.btnSzukajKodu);
            this.Controls.Add(this.txtOpis);
            this.Controls.Add(this.lblOpis);
            this.Controls.Add(this.numPoziom);
            this.Controls.Add(this.lblPoziom);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.lblNazwa);
            this.Controls.Add(this.txtNrCPV);
            this.Controls.Add(this.lblNrCPV);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CPVkatFrm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Kategoria CPV";
            Load += new System.EventHandler(this.CPVkatFrm_Load);

            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numPoziom)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		#region Pola

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.Button ZapiszBtn;
		public System.Windows.Forms.Button ZamknijBtn;
		public System.Windows.Forms.Label lblNrCPV;
		private System.Windows.Forms.TextBox txtNrCPV;
		public System.Windows.Forms.Label lblNazwa;
		private System.Windows.Forms.TextBox txtNazwa;
		public System.Windows.Forms.Label lblPoziom;
		private System.Windows.Forms.NumericUpDown numPoziom;
		public System.Windows.Forms.Label lblOpis;
		private System.Windows.Forms.TextBox txtOpis;
		private System.Windows.Forms.Button btnSzukajKodu;
		public System.Windows.Forms.Label lblKody;
		private System.Windows.Forms.ListBox lstKody;
		#endregion
	}
}
