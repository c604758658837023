using System;
using System.Drawing;

namespace Bravafen
{
	public partial class DownLoadWersjaFrm : System.Windows.Forms.Form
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
			this.lblInfo = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// lblInfo
			// 
			this.lblInfo.Location = new System.Drawing.Point(12, 14);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(436, 22);
			this.lblInfo.TabIndex = 0;
			this.lblInfo.Text = "Pobieranie nowej wersji programu Bravafen...";
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(12, 46);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(436, 24);
			this.progressBar.TabIndex = 1;
			// 
			// DownLoadWersjaFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(460, 90);
			this.ControlBox = false;
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.lblInfo);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DownLoadWersjaFrm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Pobieranie nowej wersji";
			this.Shown += new System.EventHandler(this.DownLoadWersjaFrm_Shown);
			this.ResumeLayout(false);
		}

		#region Pola

		private System.ComponentModel.IContainer components = null;
		public System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.ProgressBar progressBar;
		#endregion
	}
}
