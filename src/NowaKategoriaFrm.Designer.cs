using System;
using System.Drawing;

namespace Bravafen
{
    public partial class NowaKategoriaFrm : System.Windows.Forms.Form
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
            this.lblNr = new System.Windows.Forms.Label();
            this.numNr = new System.Windows.Forms.NumericUpDown();
            this.lblNazwa = new System.Windows.Forms.Label();
            this.txtNazwa = new System.Windows.Forms.TextBox();
            this.lblNorma = new System.Windows.Forms.Label();
            this.txtNorma = new System.Windows.Forms.TextBox();
            this.lblProcentNormy = new System.Windows.Forms.Label();
            this.txtProcentNormy = new System.Windows.Forms.TextBox();
            this.lblProcentInfo = new System.Windows.Forms.Label();
            this.lblOpis = new System.Windows.Forms.Label();
            this.txtOpis = new System.Windows.Forms.TextBox();

            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNr)).BeginInit();
            this.SuspendLayout();

            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.ZapiszBtn);
            this.panel1.Controls.Add(this.ZamknijBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 245);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(530, 65);
            this.panel1.TabIndex = 10;

            this.ZapiszBtn.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.ZapiszBtn.BackColor = System.Drawing.SystemColors.Control;
            this.ZapiszBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ZapiszBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons7;
            this.ZapiszBtn.ImageAlign = ContentAlignment.MiddleLeft;
            this.ZapiszBtn.Location = new System.Drawing.Point(305, 17);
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
            this.ZamknijBtn.Location = new System.Drawing.Point(410, 17);
            this.ZamknijBtn.Name = "ZamknijBtn";
            this.ZamknijBtn.Size = new System.Drawing.Size(92, 30);
            this.ZamknijBtn.TabIndex = 1;
            this.ZamknijBtn.TabStop = false;
            this.ZamknijBtn.Text = "Zamknij";
            this.ZamknijBtn.TextAlign = ContentAlignment.MiddleRight;
            this.ZamknijBtn.UseVisualStyleBackColor = false;
            this.ZamknijBtn.Click += new System.EventHandler(this.ZamknijBtn_Click);

            this.lblNr.AutoSize = true;
            this.lblNr.Location = new System.Drawing.Point(12, 15);
            this.lblNr.Name = "lblNr";
            this.lblNr.Size = new System.Drawing.Size(26, 18);
            this.lblNr.TabIndex = 11;
            this.lblNr.Text = "Nr";

            this.numNr.Location = new System.Drawing.Point(150, 12);
            this.numNr.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.numNr.Name = "numNr";
            this.numNr.Size = new System.Drawing.Size(70, 24);
            this.numNr.TabIndex = 2;

            this.lblNazwa.AutoSize = true;
            this.lblNazwa.Location = new System.Drawing.Point(12, 45);
            this.lblNazwa.Name = "lblNazwa";
            this.lblNazwa.Size = new System.Drawing.Size(52, 18);
            this.lblNazwa.TabIndex = 12;
            this.lblNazwa.Text = "Nazwa";

            this.txtNazwa.Location = new System.Drawing.Point(150, 42);
            this.txtNazwa.MaxLength = 50;
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Size = new System.Drawing.Size(360, 24);
            this.txtNazwa.TabIndex = 3;

            this.lblNorma.AutoSize = true;
            this.lblNorma.Location = new System.Drawing.Point(12, 75);
            this.lblNorma.Name = "lblNorma";
            this.lblNorma.Size = new System.Drawing.Size(77, 18);
            this.lblNorma.TabIndex = 13;
            this.lblNorma.Text = "Norma [g]";

            this.txtNorma.Location = new System.Drawing.Point(150, 72);
            this.txtNorma.MaxLength = 10;
            this.txtNorma.Name = "txtNorma";
            this.txtNorma.Size = new System.Drawing.Size(100, 24);
            this.txtNorma.TabIndex = 4;
            this.txtNorma.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.lblProcentNormy.AutoSize = true;
            this.lblProcentNormy.Location = new System.Drawing.Point(12, 105);
            this.lblProcentNormy.Name = "lblProcentNormy";
            this.lblProcentNormy.Size = new System.Drawing.Size(110, 18);
            this.lblProcentNormy.TabIndex = 14;
            this.lblProcentNormy.Text = "Procent normy";

            this.txtProcentNormy.Location = new System.Drawing.Point(150, 102);
            this.txtProcentNormy.MaxLength = 6;
            this.txtProcentNormy.Name = "txtProcentNormy";
            this.txtProcentNormy.Size = new System.Drawing.Size(100, 24);
            this.txtProcentNormy.TabIndex = 5;
            this.txtProcentNormy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.lblProcentInfo.AutoSize = true;
            this.lblProcentInfo.Location = new System.Drawing.Point(260, 105);
            this.lblProcentInfo.Name = "lblProcentInfo";
            this.lblProcentInfo.Size = new System.Drawing.Size(180, 18);
            this.lblProcentInfo.TabIndex = 15;
            this.lblProcentInfo.Text = "(ułamek: 1 = 100%)";

            this.lblOpis.AutoSize = true;
            this.lblOpis.Location = new System.Drawing.Point(12, 135);
            this.lblOpis.Name = "lblOpis";
            this.lblOpis.Size = new System.Drawing.Size(38, 18);
            this.lblOpis.TabIndex = 16;
            this.lblOpis.Text = "Opis";

            this.txtOpis.Location = new System.Drawing.Point(150, 132);
            this.txtOpis.MaxLength = 2048;
            this.txtOpis.Multiline = true;
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOpis.Size = new System.Drawing.Size(360, 100);
            this.txtOpis.TabIndex = 6;

            this.AcceptButton = this.ZapiszBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ZamknijBtn;
            this.ClientSize = new System.Drawing.Size(530, 310);
            this.Controls.Add(this.txtOpis);
            this.Controls.Add(this.lblOpis);
            this.Controls.Add(this.lblProcentInfo);
            this.Controls.Add(this.txtProcentNormy);
            this.Controls.Add(this.lblProcentNormy);
            this.Controls.Add(this.txtNorma);
            this.Controls.Add(this.lblNorma);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.lblNazwa);
            this.Controls.Add(this.numNr);
            this.Controls.Add(this.lblNr);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NowaKategoriaFrm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Kategoria";
            Load += new System.EventHandler(this.NowaKategoriaFrm_Load);

            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numNr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		#region Pola

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.Button ZapiszBtn;
		public System.Windows.Forms.Button ZamknijBtn;
		public System.Windows.Forms.Label lblNr;
		private System.Windows.Forms.NumericUpDown numNr;
		public System.Windows.Forms.Label lblNazwa;
		private System.Windows.Forms.TextBox txtNazwa;
		public System.Windows.Forms.Label lblNorma;
		private System.Windows.Forms.TextBox txtNorma;
		public System.Windows.Forms.Label lblProcentNormy;
		private System.Windows.Forms.TextBox txtProcentNormy;
		public System.Windows.Forms.Label lblProcentInfo;
		public System.Windows.Forms.Label lblOpis;
		private System.Windows.Forms.TextBox txtOpis;
		#endregion
	}
}
