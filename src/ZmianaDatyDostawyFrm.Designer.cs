using System;
using System.Drawing;

namespace Bravafen
{
    public partial class ZmianaDatyDostawyFrm : System.Windows.Forms.Form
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
            this.Label4 = new System.Windows.Forms.Label();
            this.lblDostawca = new System.Windows.Forms.Label();
            this.tbxDostawca = new System.Windows.Forms.TextBox();
            this.tbxFaktura = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.datDataDostawy = new System.Windows.Forms.DateTimePicker();

            this.panel1.SuspendLayout();
            this.SuspendLayout();

            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.ZapiszBtn);
            this.panel1.Controls.Add(this.ZamknijBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 140);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(530, 65);
            this.panel1.TabIndex = 4;

            this.ZapiszBtn.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.ZapiszBtn.BackColor = System.Drawing.SystemColors.Control;
            this.ZapiszBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ZapiszBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons7;
            this.ZapiszBtn.ImageAlign = ContentAlignment.MiddleLeft;            
            this.ZapiszBtn.Location = new System.Drawing.Point(305, 17);
            this.ZapiszBtn.Name = "ZapiszBtn";
            this.ZapiszBtn.Size = new System.Drawing.Size(86, 30);
            this.ZapiszBtn.TabIndex = 4;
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
            this.ZamknijBtn.TabIndex = 5;
            this.ZamknijBtn.TabStop = false;
            this.ZamknijBtn.Text = "Zamknij";
			this.ZamknijBtn.TextAlign = ContentAlignment.MiddleRight;
            this.ZamknijBtn.UseVisualStyleBackColor = false;
            this.ZamknijBtn.Click += new System.EventHandler(this.ZamknijBtn_Click);

            this.Label4.AutoSize = true;
            this.Label4.BackColor = System.Drawing.SystemColors.Control;
            this.Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular,	System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label4.Location = new System.Drawing.Point(12, 42);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(58, 18);
            this.Label4.TabIndex = 11;
            this.Label4.Text = "Faktura";

            this.lblDostawca.AutoSize = true;
            this.lblDostawca.BackColor = System.Drawing.SystemColors.Control;
            this.lblDostawca.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular,	System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDostawca.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDostawca.Location = new System.Drawing.Point(12, 14);
            this.lblDostawca.Name = "lblDostawca";
            this.lblDostawca.Size = new System.Drawing.Size(75, 18);
            this.lblDostawca.TabIndex = 10;
            this.lblDostawca.Text = "Dostawca";

            this.tbxDostawca.Location = new System.Drawing.Point(93, 14);
            this.tbxDostawca.Name = "tbxDostawca";
            this.tbxDostawca.ReadOnly = true;
            this.tbxDostawca.Size = new System.Drawing.Size(404, 24);
            this.tbxDostawca.TabIndex = 12;
            this.tbxDostawca.TabStop = false;

            this.tbxFaktura.Location = new System.Drawing.Point(93, 44);
            this.tbxFaktura.Name = "tbxFaktura";
            this.tbxFaktura.ReadOnly = true;
            this.tbxFaktura.Size = new System.Drawing.Size(404, 24);
            this.tbxFaktura.TabIndex = 13;
            this.tbxFaktura.TabStop = false;

            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular,	System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(12, 94);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 18);
            this.label1.TabIndex = 14;
            this.label1.Text = "Data dostawy";

            this.datDataDostawy.Location = new System.Drawing.Point(117, 92);
            this.datDataDostawy.Margin = new System.Windows.Forms.Padding(4);
            this.datDataDostawy.Name = "datDataDostawy";
            this.datDataDostawy.Size = new System.Drawing.Size(184, 24);
            this.datDataDostawy.TabIndex = 29;

            this.AcceptButton = this.ZapiszBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ZamknijBtn;
            this.ClientSize = new System.Drawing.Size(530, 205);
            this.Controls.Add(this.datDataDostawy);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxFaktura);
            this.Controls.Add(this.tbxDostawca);
            this.Controls.Add(this.Label4);
            this.Controls.Add(this.lblDostawca);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(238)));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ZmianaDatyDostawyFrm";
            Text = "Zmiana daty dostawy";
            Shown += new System.EventHandler(this.ZmianaDatyDostawyFrm_Shown);

            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		#region Pola

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.Button ZapiszBtn;
		public System.Windows.Forms.Button ZamknijBtn;
		public System.Windows.Forms.Label Label4;
		public System.Windows.Forms.Label lblDostawca;
		private System.Windows.Forms.TextBox tbxDostawca;
		private System.Windows.Forms.TextBox tbxFaktura;
		public System.Windows.Forms.Label label1;
		private System.Windows.Forms.DateTimePicker datDataDostawy;
		#endregion
	}
}
