using System;
using System.Drawing;

namespace Bravafen
{
	public partial class ParametryFrm : System.Windows.Forms.Form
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
			this.lblInfo = new System.Windows.Forms.Label();
			this.ZapiszBtn = new System.Windows.Forms.Button();
			this.ZamknijBtn = new System.Windows.Forms.Button();
			this.gridParametry = new System.Windows.Forms.DataGridView();
			this.colSymbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colWartosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridParametry)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.lblInfo);
			this.panel1.Controls.Add(this.ZapiszBtn);
			this.panel1.Controls.Add(this.ZamknijBtn);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 395);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(640, 65);
			this.panel1.TabIndex = 1;
			// 
			// lblInfo
			// 
			this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lblInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblInfo.Location = new System.Drawing.Point(8, 8);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(410, 45);
			this.lblInfo.TabIndex = 2;
			this.lblInfo.Text = "Adres, nazwy posiłków, domyślne liczby jedzących i wartości CPV zaczną obowiązywać po ponownym uruchomieniu programu.";
			// 
			// ZapiszBtn
			// 
			this.ZapiszBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ZapiszBtn.BackColor = System.Drawing.SystemColors.Control;
			this.ZapiszBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ZapiszBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons7;
			this.ZapiszBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ZapiszBtn.Location = new System.Drawing.Point(430, 17);
			this.ZapiszBtn.Name = "ZapiszBtn";
			this.ZapiszBtn.Size = new System.Drawing.Size(86, 30);
			this.ZapiszBtn.TabIndex = 0;
			this.ZapiszBtn.TabStop = false;
			this.ZapiszBtn.Text = "Zapisz";
			this.ZapiszBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ZapiszBtn.UseVisualStyleBackColor = false;
			this.ZapiszBtn.Click += new System.EventHandler(this.ZapiszBtn_Click);
			// 
			// ZamknijBtn
			// 
			this.ZamknijBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ZamknijBtn.BackColor = System.Drawing.SystemColors.Control;
			this.ZamknijBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ZamknijBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ZamknijBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons2;
			this.ZamknijBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ZamknijBtn.Location = new System.Drawing.Point(528, 17);
			this.ZamknijBtn.Name = "ZamknijBtn";
			this.ZamknijBtn.Size = new System.Drawing.Size(92, 30);
			this.ZamknijBtn.TabIndex = 1;
			this.ZamknijBtn.TabStop = false;
			this.ZamknijBtn.Text = "Zamknij";
			this.ZamknijBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ZamknijBtn.UseVisualStyleBackColor = false;
			this.ZamknijBtn.Click += new System.EventHandler(this.ZamknijBtn_Click);
			// 
			// gridParametry
			// 
			this.gridParametry.AllowUserToDeleteRows = false;
			this.gridParametry.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
			this.gridParametry.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridParametry.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colSymbol,
			this.colWartosc});
			this.gridParametry.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridParametry.Location = new System.Drawing.Point(0, 0);
			this.gridParametry.MultiSelect = false;
			this.gridParametry.Name = "gridParametry";
			this.gridParametry.RowHeadersWidth = 25;
			this.gridParametry.Size = new System.Drawing.Size(640, 395);
			this.gridParametry.TabIndex = 0;
			// 
			// colSymbol
			// 
			this.colSymbol.HeaderText = "Symbol";
			this.colSymbol.MaxInputLength = 50;
			this.colSymbol.Name = "colSymbol";
			this.colSymbol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colSymbol.Width = 220;
			// 
			// colWartosc
			// 
			this.colWartosc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colWartosc.HeaderText = "Wartość";
			this.colWartosc.MaxInputLength = 255;
			this.colWartosc.Name = "colWartosc";
			this.colWartosc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// ParametryFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.ZamknijBtn;
			this.ClientSize = new System.Drawing.Size(640, 460);
			this.Controls.Add(this.gridParametry);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.MinimizeBox = false;
			this.Name = "ParametryFrm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Parametry Administratora";
			this.Load += new System.EventHandler(this.ParametryFrm_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridParametry)).EndInit();
			this.ResumeLayout(false);
		}

		#region Pola

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblInfo;
		public System.Windows.Forms.Button ZapiszBtn;
		public System.Windows.Forms.Button ZamknijBtn;
		private System.Windows.Forms.DataGridView gridParametry;
		private System.Windows.Forms.DataGridViewTextBoxColumn colSymbol;
		private System.Windows.Forms.DataGridViewTextBoxColumn colWartosc;
		#endregion
	}
}
