using System;
using System.Drawing;

namespace Bravafen
{
	public partial class PytanieONowaWersjeFrm : System.Windows.Forms.Form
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
			this.TakBtn = new System.Windows.Forms.Button();
			this.NieBtn = new System.Windows.Forms.Button();
			this.lblKomunikat = new System.Windows.Forms.Label();
			this.lblPytanie = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.TakBtn);
			this.panel1.Controls.Add(this.NieBtn);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 115);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(480, 60);
			this.panel1.TabIndex = 2;
			// 
			// TakBtn
			// 
			this.TakBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.TakBtn.BackColor = System.Drawing.SystemColors.Control;
			this.TakBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.TakBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons7;
			this.TakBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.TakBtn.Location = new System.Drawing.Point(270, 14);
			this.TakBtn.Name = "TakBtn";
			this.TakBtn.Size = new System.Drawing.Size(86, 30);
			this.TakBtn.TabIndex = 0;
			this.TakBtn.Text = "Tak";
			this.TakBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.TakBtn.UseVisualStyleBackColor = false;
			this.TakBtn.Click += new System.EventHandler(this.TakBtn_Click);
			// 
			// NieBtn
			// 
			this.NieBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.NieBtn.BackColor = System.Drawing.SystemColors.Control;
			this.NieBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.NieBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.NieBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons2;
			this.NieBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.NieBtn.Location = new System.Drawing.Point(366, 14);
			this.NieBtn.Name = "NieBtn";
			this.NieBtn.Size = new System.Drawing.Size(92, 30);
			this.NieBtn.TabIndex = 1;
			this.NieBtn.Text = "Nie";
			this.NieBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.NieBtn.UseVisualStyleBackColor = false;
			this.NieBtn.Click += new System.EventHandler(this.NieBtn_Click);
			// 
			// lblKomunikat
			// 
			this.lblKomunikat.Location = new System.Drawing.Point(12, 12);
			this.lblKomunikat.Name = "lblKomunikat";
			this.lblKomunikat.Size = new System.Drawing.Size(456, 60);
			this.lblKomunikat.TabIndex = 3;
			this.lblKomunikat.Text = "";
			// 
			// lblPytanie
			// 
			this.lblPytanie.AutoSize = true;
			this.lblPytanie.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblPytanie.Location = new System.Drawing.Point(12, 80);
			this.lblPytanie.Name = "lblPytanie";
			this.lblPytanie.Size = new System.Drawing.Size(260, 18);
			this.lblPytanie.TabIndex = 4;
			this.lblPytanie.Text = "Czy pobrać nową wersję programu teraz?";
			// 
			// PytanieONowaWersjeFrm
			// 
			this.AcceptButton = this.TakBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.NieBtn;
			this.ClientSize = new System.Drawing.Size(480, 175);
			this.Controls.Add(this.lblPytanie);
			this.Controls.Add(this.lblKomunikat);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PytanieONowaWersjeFrm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Nowa wersja programu";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#region Pola

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.Button TakBtn;
		public System.Windows.Forms.Button NieBtn;
		private System.Windows.Forms.Label lblKomunikat;
		public System.Windows.Forms.Label lblPytanie;
		#endregion
	}
}
