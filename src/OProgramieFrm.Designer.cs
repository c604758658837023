using System;
using System.Drawing;

namespace Bravafen
{
	public partial class OProgramieFrm : System.Windows.Forms.Form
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
			this.OkBtn = new System.Windows.Forms.Button();
			this.lblNazwa = new System.Windows.Forms.Label();
			this.lblWersja = new System.Windows.Forms.Label();
			this.lblBaza = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.OkBtn);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 130);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(400, 60);
			this.panel1.TabIndex = 0;
			// 
			// OkBtn
			// 
			this.OkBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.OkBtn.BackColor = System.Drawing.SystemColors.Control;
			this.OkBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.OkBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.OkBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons7;
			this.OkBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.OkBtn.Location = new System.Drawing.Point(292, 14);
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Size = new System.Drawing.Size(86, 30);
			this.OkBtn.TabIndex = 0;
			this.OkBtn.Text = "OK";
			this.OkBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.OkBtn.UseVisualStyleBackColor = false;
			this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
			// 
			// lblNazwa
			// 
			this.lblNazwa.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblNazwa.Location = new System.Drawing.Point(12, 12);
			this.lblNazwa.Name = "lblNazwa";
			this.lblNazwa.Size = new System.Drawing.Size(376, 36);
			this.lblNazwa.TabIndex = 1;
			this.lblNazwa.Text = "Bravafen";
			this.lblNazwa.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblWersja
			// 
			this.lblWersja.Location = new System.Drawing.Point(12, 58);
			this.lblWersja.Name = "lblWersja";
			this.lblWersja.Size = new System.Drawing.Size(376, 22);
			this.lblWersja.TabIndex = 2;
			this.lblWersja.Text = "Wersja";
			this.lblWersja.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblBaza
			// 
			this.lblBaza.Location = new System.Drawing.Point(12, 90);
			this.lblBaza.Name = "lblBaza";
			this.lblBaza.Size = new System.Drawing.Size(376, 22);
			this.lblBaza.TabIndex = 3;
			this.lblBaza.Text = "Baza danych:";
			this.lblBaza.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// OProgramieFrm
			// 
			this.AcceptButton = this.OkBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.OkBtn;
			this.ClientSize = new System.Drawing.Size(400, 190);
			this.Controls.Add(this.lblBaza);
			this.Controls.Add(this.lblWersja);
			this.Controls.Add(this.lblNazwa);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OProgramieFrm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "O programie";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#region Pola

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.Button OkBtn;
		public System.Windows.Forms.Label lblNazwa;
		private System.Windows.Forms.Label lblWersja;
		private System.Windows.Forms.Label lblBaza;
		#endregion
	}
}
