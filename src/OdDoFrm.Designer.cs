using System;
using System.Drawing;

namespace Bravafen
{
	public partial class OdDoFrm : System.Windows.Forms.Form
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
			this.AnulujBtn = new System.Windows.Forms.Button();
			this.lblOd = new System.Windows.Forms.Label();
			this.lblDo = new System.Windows.Forms.Label();
			this.datOd = new System.Windows.Forms.DateTimePicker();
			this.datDo = new System.Windows.Forms.DateTimePicker();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.OkBtn);
			this.panel1.Controls.Add(this.AnulujBtn);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 100);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(330, 60);
			this.panel1.TabIndex = 2;
			// 
			// OkBtn
			// 
			this.OkBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.OkBtn.BackColor = System.Drawing.SystemColors.Control;
			this.OkBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.OkBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons7;
			this.OkBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.OkBtn.Location = new System.Drawing.Point(120, 14);
			this.OkBtn.Name = "OkBtn";
			this.OkBtn.Size = new System.Drawing.Size(86, 30);
			this.OkBtn.TabIndex = 0;
			this.OkBtn.Text = "OK";
			this.OkBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.OkBtn.UseVisualStyleBackColor = false;
			this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
			// 
			// AnulujBtn
			// 
			this.AnulujBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.AnulujBtn.BackColor = System.Drawing.SystemColors.Control;
			this.AnulujBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.AnulujBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.AnulujBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons2;
			this.AnulujBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.AnulujBtn.Location = new System.Drawing.Point(216, 14);
			this.AnulujBtn.Name = "AnulujBtn";
			this.AnulujBtn.Size = new System.Drawing.Size(92, 30);
			this.AnulujBtn.TabIndex = 1;
			this.AnulujBtn.Text = "Anuluj";
			this.AnulujBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.AnulujBtn.UseVisualStyleBackColor = false;
			this.AnulujBtn.Click += new System.EventHandler(this.AnulujBtn_Click);
			// 
			// lblOd
			// 
			this.lblOd.AutoSize = true;
			this.lblOd.Location = new System.Drawing.Point(12, 19);
			this.lblOd.Name = "lblOd";
			this.lblOd.Size = new System.Drawing.Size(61, 18);
			this.lblOd.TabIndex = 3;
			this.lblOd.Text = "Od dnia";
			// 
			// lblDo
			// 
			this.lblDo.AutoSize = true;
			this.lblDo.Location = new System.Drawing.Point(12, 57);
			this.lblDo.Name = "lblDo";
			this.lblDo.Size = new System.Drawing.Size(62, 18);
			this.lblDo.TabIndex = 4;
			this.lblDo.Text = "Do dnia";
			// 
			// datOd
			// 
			this.datOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.datOd.Location = new System.Drawing.Point(100, 15);
			this.datOd.Name = "datOd";
			this.datOd.Size = new System.Drawing.Size(208, 24);
			this.datOd.TabIndex = 0;
			// 
			// datDo
			// 
			this.datDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.datDo.Location = new System.Drawing.Point(100, 53);
			this.datDo.Name = "datDo";
			this.datDo.Size = new System.Drawing.Size(208, 24);
			this.datDo.TabIndex = 1;
			// 
			// OdDoFrm
			// 
			this.AcceptButton = this.OkBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.AnulujBtn;
			this.ClientSize = new System.Drawing.Size(330, 160);
			this.Controls.Add(this.datDo);
			this.Controls.Add(this.datOd);
			this.Controls.Add(this.lblDo);
			this.Controls.Add(this.lblOd);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OdDoFrm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Wybór okresu";
			this.Load += new System.EventHandler(this.OdDoFrm_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#region Pola

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.Button OkBtn;
		public System.Windows.Forms.Button AnulujBtn;
		public System.Windows.Forms.Label lblOd;
		public System.Windows.Forms.Label lblDo;
		private System.Windows.Forms.DateTimePicker datOd;
		private System.Windows.Forms.DateTimePicker datDo;
		#endregion
	}
}
