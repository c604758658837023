namespace Bravafen
{
	partial class ImpBazyInstZywZywFrm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImpBazyInstZywZywFrm));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cbxOswiadczenie = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlDane = new System.Windows.Forms.Panel();
			this.rbnWydanie4 = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.ZapiszBtn = new System.Windows.Forms.Button();
			this.ZamknijBtn = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnPlik = new System.Windows.Forms.Button();
			this.tbxPlik = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.pbPostep = new System.Windows.Forms.ProgressBar();
			this.groupBox1.SuspendLayout();
			this.pnlDane.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.cbxOswiadczenie);
			this.groupBox1.Location = new System.Drawing.Point(15, 5);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(747, 221);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Oświadczenie";
			// 
			// cbxOswiadczenie
			// 
			this.cbxOswiadczenie.AutoSize = true;
			this.cbxOswiadczenie.Location = new System.Drawing.Point(7, 24);
			this.cbxOswiadczenie.Name = "cbxOswiadczenie";
			this.cbxOswiadczenie.Size = new System.Drawing.Size(334, 22);
			this.cbxOswiadczenie.TabIndex = 0;
			this.cbxOswiadczenie.Text = "Użytkownik programu Bravafen oświadcza, że:";
			this.cbxOswiadczenie.UseVisualStyleBackColor = true;
			this.cbxOswiadczenie.CheckedChanged += new System.EventHandler(this.cbxOswiadczenie_CheckedChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 53);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(723, 80);
			this.label2.TabIndex = 3;
			this.label2.Text = resources.GetString("label2.Text");
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label1.Location = new System.Drawing.Point(33, 136);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(700, 74);
			this.label1.TabIndex = 2;
			this.label1.Text = resources.GetString("label1.Text");
			// 
			// pnlDane
			// 
			this.pnlDane.Controls.Add(this.pbPostep);
			this.pnlDane.Controls.Add(this.btnPlik);
			this.pnlDane.Controls.Add(this.tbxPlik);
			this.pnlDane.Controls.Add(this.label4);
			this.pnlDane.Controls.Add(this.panel1);
			this.pnlDane.Controls.Add(this.label3);
			this.pnlDane.Controls.Add(this.rbnWydanie4);
			this.pnlDane.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlDane.Enabled = false;
			this.pnlDane.Location = new System.Drawing.Point(0, 232);
			this.pnlDane.Name = "pnlDane";
			this.pnlDane.Size = new System.Drawing.Size(774, 241);
			this.pnlDane.TabIndex = 3;
			// 
			// rbnWydanie4
			// 
			this.rbnWydanie4.AutoSize = true;
			this.rbnWydanie4.Checked = true;
			this.rbnWydanie4.Location = new System.Drawing.Point(247, 36);
			this.rbnWydanie4.Name = "rbnWydanie4";
			this.rbnWydanie4.Size = new System.Drawing.Size(181, 22);
			this.rbnWydanie4.TabIndex = 0;
			this.rbnWydanie4.TabStop = true;
			this.rbnWydanie4.Text = "Wydanie IV z 2017 roku";
			this.rbnWydanie4.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(4, 4);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(232, 18);
			this.label3.TabIndex = 1;
			this.label3.Text = "Wersja wczytywanej bazy danych:";
			// 
			// ZapiszBtn
			// 
			this.ZapiszBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ZapiszBtn.BackColor = System.Drawing.SystemColors.Control;
			this.ZapiszBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ZapiszBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons7;
			this.ZapiszBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ZapiszBtn.Location = new System.Drawing.Point(528, 15);
			this.ZapiszBtn.Name = "ZapiszBtn";
			this.ZapiszBtn.Size = new System.Drawing.Size(95, 30);
			this.ZapiszBtn.TabIndex = 7;
			this.ZapiszBtn.TabStop = false;
			this.ZapiszBtn.Text = "Importuj";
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
			this.ZamknijBtn.Location = new System.Drawing.Point(629, 15);
			this.ZamknijBtn.Name = "ZamknijBtn";
			this.ZamknijBtn.Size = new System.Drawing.Size(98, 30);
			this.ZamknijBtn.TabIndex = 6;
			this.ZamknijBtn.TabStop = false;
			this.ZamknijBtn.Text = "Zamknij";
			this.ZamknijBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ZamknijBtn.UseVisualStyleBackColor = false;
			this.ZamknijBtn.Click += new System.EventHandler(this.ZamknijBtn_Click);
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.ZapiszBtn);
			this.panel1.Controls.Add(this.ZamknijBtn);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 176);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(774, 65);
			this.panel1.TabIndex = 2;
			// 
			// btnPlik
			// 
			this.btnPlik.Location = new System.Drawing.Point(730, 139);
			this.btnPlik.Name = "btnPlik";
			this.btnPlik.Size = new System.Drawing.Size(32, 23);
			this.btnPlik.TabIndex = 6;
			this.btnPlik.Text = "...";
			this.btnPlik.UseVisualStyleBackColor = true;
			this.btnPlik.Click += new System.EventHandler(this.btnPlik_Click);
			// 
			// tbxPlik
			// 
			this.tbxPlik.Location = new System.Drawing.Point(39, 138);
			this.tbxPlik.Name = "tbxPlik";
			this.tbxPlik.Size = new System.Drawing.Size(685, 24);
			this.tbxPlik.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(27, 117);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(252, 18);
			this.label4.TabIndex = 4;
			this.label4.Text = "Lokalizacja pliku .xlsx z bazą danych:";
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "xlsx";
			this.openFileDialog.Filter = "Pliki .xlsx|*.xlsx";
			// 
			// pbPostep
			// 
			this.pbPostep.Location = new System.Drawing.Point(39, 163);
			this.pbPostep.Name = "pbPostep";
			this.pbPostep.Size = new System.Drawing.Size(685, 10);
			this.pbPostep.TabIndex = 8;
			this.pbPostep.Visible = false;
			// 
			// ImpBazyInstZywZywFrm
			// 
			this.AcceptButton = this.ZapiszBtn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.ZamknijBtn;
			this.ClientSize = new System.Drawing.Size(774, 473);
			this.Controls.Add(this.pnlDane);
			this.Controls.Add(this.groupBox1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImpBazyInstZywZywFrm";
			this.Text = "Import bazy Instytutu Żywności i Żywienia";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.pnlDane.ResumeLayout(false);
			this.pnlDane.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox cbxOswiadczenie;
		private System.Windows.Forms.Panel pnlDane;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.RadioButton rbnWydanie4;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.Button ZapiszBtn;
		public System.Windows.Forms.Button ZamknijBtn;
		private System.Windows.Forms.Button btnPlik;
		private System.Windows.Forms.TextBox tbxPlik;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.ProgressBar pbPostep;
	}
}
