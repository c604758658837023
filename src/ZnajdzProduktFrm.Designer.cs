using System;
using System.Drawing;

namespace Bravafen
{
    public partial class ZnajdzProduktFrm : System.Windows.Forms.Form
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
            this.SzukajBtn = new System.Windows.Forms.Button();
            this.ZamknijBtn = new System.Windows.Forms.Button();
            this.lblSzukaj = new System.Windows.Forms.Label();
            this.txtSzukaj = new System.Windows.Forms.TextBox();

            this.panel1.SuspendLayout();
            this.SuspendLayout();

            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.SzukajBtn);
            this.panel1.Controls.Add(this.ZamknijBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 55);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(430, 65);
            this.panel1.TabIndex = 2;

            this.SzukajBtn.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.SzukajBtn.BackColor = System.Drawing.SystemColors.Control;
            this.SzukajBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SzukajBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons7;
            this.SzukajBtn.ImageAlign = ContentAlignment.MiddleLeft;
            this.SzukajBtn.Location = new System.Drawing.Point(205, 17);
            this.SzukajBtn.Name = "SzukajBtn";
            this.SzukajBtn.Size = new System.Drawing.Size(86, 30);
            this.SzukajBtn.TabIndex = 0;
            this.SzukajBtn.TabStop = false;
            this.SzukajBtn.Text = "Szukaj";
            this.SzukajBtn.TextAlign = ContentAlignment.MiddleRight;
            this.SzukajBtn.UseVisualStyleBackColor = false;
            this.SzukajBtn.Click += new System.EventHandler(this.SzukajBtn_Click);

            this.ZamknijBtn.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.ZamknijBtn.BackColor = System.Drawing.SystemColors.Control;
            this.ZamknijBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ZamknijBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ZamknijBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons2;
            this.ZamknijBtn.ImageAlign = ContentAlignment.MiddleLeft;
            this.ZamknijBtn.Location = new System.Drawing.Point(310, 17);
            this.ZamknijBtn.Name = "ZamknijBtn";
            this.ZamknijBtn.Size = new System.Drawing.Size(92, 30);
            this.ZamknijBtn.TabIndex = 1;
            this.ZamknijBtn.TabStop = false;
            this.ZamknijBtn.Text = "Zamknij";
            this.ZamknijBtn.TextAlign = ContentAlignment.MiddleRight;
            this.ZamknijBtn.UseVisualStyleBackColor = false;
            this.ZamknijBtn.Click += new System.EventHandler(this.ZamknijBtn_Click);

            this.lblSzukaj.AutoSize = true;
            this.lblSzukaj.Location = new System.Drawing.Point(12, 18);
            this.lblSzukaj.Name = "lblSzukaj";
            this.lblSzukaj.Size = new System.Drawing.Size(50, 18);
            this.lblSzukaj.TabIndex = 3;
            this.lblSzukaj.Text = "Nazwa";

            this.txtSzukaj.Location = new System.Drawing.Point(80, 15);
            this.txtSzukaj.MaxLength = 100;
            this.txtSzukaj.Name = "txtSzukaj";
            this.txtSzukaj.Size = new System.Drawing.Size(330, 24);
            this.txtSzukaj.TabIndex = 0;

            this.AcceptButton = this.SzukajBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ZamknijBtn;
            this.ClientSize = new System.Drawing.Size(430, 120);
            this.Controls.Add(this.txtSzukaj);
            this.Controls.Add(this.lblSzukaj);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ZnajdzProduktFrm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Szukaj produktu";

            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		#region Pola

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.Button SzukajBtn;
		public System.Windows.Forms.Button ZamknijBtn;
		public System.Windows.Forms.Label lblSzukaj;
		private System.Windows.Forms.TextBox txtSzukaj;
		#endregion
	}
}
