namespace Bravafen
{
	partial class BazaProduktowFrm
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BazaProduktowFrm));
			this.BazaTree = new System.Windows.Forms.TreeView();
			this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
			this.BazaProg = new System.Windows.Forms.ProgressBar();
			this.MainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.mnuBazaProd = new System.Windows.Forms.MenuItem();
			this.mnuSzczegoly = new System.Windows.Forms.MenuItem();
			this.mnuUsun = new System.Windows.Forms.MenuItem();
			this.mnuKopia = new System.Windows.Forms.MenuItem();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.ZmienBtn = new System.Windows.Forms.Button();
			this.UsunBtn = new System.Windows.Forms.Button();
			this.DodajBtn = new System.Windows.Forms.Button();
			this.KopiaBtn = new System.Windows.Forms.Button();
			this.ZamknijBtn = new System.Windows.Forms.Button();
			this.btnImport = new System.Windows.Forms.Button();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// BazaTree
			// 
			this.BazaTree.BackColor = System.Drawing.SystemColors.Window;
			this.BazaTree.ForeColor = System.Drawing.SystemColors.WindowText;
			this.BazaTree.HideSelection = false;
			this.BazaTree.HotTracking = true;
			this.BazaTree.ImageIndex = 0;
			this.BazaTree.ImageList = this.ImageList1;
			this.BazaTree.Location = new System.Drawing.Point(3, 0);
			this.BazaTree.Name = "BazaTree";
			this.BazaTree.SelectedImageIndex = 0;
			this.BazaTree.Size = new System.Drawing.Size(597, 427);
			this.BazaTree.TabIndex = 8;
			this.BazaTree.DoubleClick += new System.EventHandler(this.BazaTree_DoubleClick);
			// 
			// ImageList1
			// 
			this.ImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList1.ImageStream")));
			this.ImageList1.TransparentColor = System.Drawing.Color.FromArgb(192, 192, 192);
			this.ImageList1.Images.SetKeyName(0, "PustaIcona.bmp");
			this.ImageList1.Images.SetKeyName(1, "zlozony");
			// 
			// BazaProg
			// 
			this.BazaProg.Location = new System.Drawing.Point(3, 433);
			this.BazaProg.Name = "BazaProg";
			this.BazaProg.Size = new System.Drawing.Size(596, 10);
			this.BazaProg.TabIndex = 11;
			// 
			// MainMenu1
			// 
			this.MainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.mnuBazaProd,
			this.menuItem1});
			// 
			// mnuBazaProd
			// 
			this.mnuBazaProd.Index = 0;
			this.mnuBazaProd.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.mnuSzczegoly,
			this.mnuUsun,
			this.mnuKopia});
			this.mnuBazaProd.Text = "Akcje";
			// 
			// mnuSzczegoly
			// 
			this.mnuSzczegoly.Index = 0;
			this.mnuSzczegoly.Text = "Szczegóły";
			this.mnuSzczegoly.Click += new System.EventHandler(this.mnuSzczegoly_Click);
			// 
			// mnuUsun
			// 
			this.mnuUsun.Index = 1;
			this.mnuUsun.Text = "Usuń";
			this.mnuUsun.Click += new System.EventHandler(this.mnuUsun_Click);
			// 
			// mnuKopia
			// 
			this.mnuKopia.Index = 2;
			this.mnuKopia.Text = "Kopia";
			this.mnuKopia.Click += new System.EventHandler(this.mnuKopia_Click);
			// 
			// ZmienBtn
			// 
			this.ZmienBtn.BackColor = System.Drawing.SystemColors.Control;
			this.ZmienBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.ZmienBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ZmienBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons3;
			this.ZmienBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ZmienBtn.Location = new System.Drawing.Point(180, 453);
			this.ZmienBtn.Name = "ZmienBtn";
			this.ZmienBtn.Size = new System.Drawing.Size(81, 31);
			this.ZmienBtn.TabIndex = 13;
			this.ZmienBtn.TabStop = false;
			this.ZmienBtn.Text = "Edycja";
			this.ZmienBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.ZmienBtn, "Pokaż szczegóły");
			this.ZmienBtn.UseVisualStyleBackColor = false;
			this.ZmienBtn.Click += new System.EventHandler(this.ZmienBtn_Click);
			// 
			// UsunBtn
			// 
			this.UsunBtn.BackColor = System.Drawing.SystemColors.Control;
			this.UsunBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.UsunBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.UsunBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons1;
			this.UsunBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.UsunBtn.Location = new System.Drawing.Point(105, 453);
			this.UsunBtn.Name = "UsunBtn";
			this.UsunBtn.Size = new System.Drawing.Size(69, 31);
			this.UsunBtn.TabIndex = 10;
			this.UsunBtn.TabStop = false;
			this.UsunBtn.Text = "Usuń";
			this.UsunBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.UsunBtn, "Usuń");
			this.UsunBtn.UseVisualStyleBackColor = false;
			this.UsunBtn.Click += new System.EventHandler(this.UsunBtn_Click);
			// 
			// DodajBtn
			// 
			this.DodajBtn.BackColor = System.Drawing.SystemColors.Control;
			this.DodajBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.DodajBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.DodajBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons0;
			this.DodajBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.DodajBtn.Location = new System.Drawing.Point(11, 452);
			this.DodajBtn.Name = "DodajBtn";
			this.DodajBtn.Size = new System.Drawing.Size(88, 31);
			this.DodajBtn.TabIndex = 9;
			this.DodajBtn.TabStop = false;
			this.DodajBtn.Text = "Dopisz";
			this.DodajBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.DodajBtn, "Dodaj");
			this.DodajBtn.UseVisualStyleBackColor = false;
			this.DodajBtn.Click += new System.EventHandler(this.DodajBtn_Click);
			// 
			// KopiaBtn
			// 
			this.KopiaBtn.BackColor = System.Drawing.SystemColors.Control;
			this.KopiaBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.KopiaBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.KopiaBtn.Image = global::Bravafen.Properties.Resources.copy;
			this.KopiaBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.KopiaBtn.Location = new System.Drawing.Point(267, 453);
			this.KopiaBtn.Name = "KopiaBtn";
			this.KopiaBtn.Size = new System.Drawing.Size(141, 30);
			this.KopiaBtn.TabIndex = 14;
			this.KopiaBtn.TabStop = false;
			this.KopiaBtn.Text = "Kopia produktu";
			this.KopiaBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.KopiaBtn.UseVisualStyleBackColor = false;
			this.KopiaBtn.Click += new System.EventHandler(this.KopiaBtn_Click);
			// 
			// ZamknijBtn
			// 
			this.ZamknijBtn.BackColor = System.Drawing.SystemColors.Control;
			this.ZamknijBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.ZamknijBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ZamknijBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons2;
			this.ZamknijBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ZamknijBtn.Location = new System.Drawing.Point(509, 452);
			this.ZamknijBtn.Name = "ZamknijBtn";
			this.ZamknijBtn.Size = new System.Drawing.Size(91, 31);
			this.ZamknijBtn.TabIndex = 12;
			this.ZamknijBtn.TabStop = false;
			this.ZamknijBtn.Text = "Zamknij";
			this.ZamknijBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ZamknijBtn.UseVisualStyleBackColor = false;
			this.ZamknijBtn.Click += new System.EventHandler(this.ZamknijBtn_Click);
			// 
			// btnImport
			// 
			this.btnImport.BackColor = System.Drawing.SystemColors.Control;
			this.btnImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btnImport.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnImport.Location = new System.Drawing.Point(414, 452);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(89, 30);
			this.btnImport.TabIndex = 15;
			this.btnImport.TabStop = false;
			this.btnImport.Text = "Import";
			this.btnImport.UseVisualStyleBackColor = false;
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.Text = "Szukaj";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// BazaProduktowFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(607, 487);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.KopiaBtn);
			this.Controls.Add(this.BazaTree);
			this.Controls.Add(this.ZmienBtn);
			this.Controls.Add(this.ZamknijBtn);
			this.Controls.Add(this.BazaProg);
			this.Controls.Add(this.UsunBtn);
			this.Controls.Add(this.DodajBtn);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Menu = this.MainMenu1;
			this.MinimizeBox = false;
			this.Name = "BazaProduktowFrm";
			this.ShowIcon = false;
			this.Text = "Baza produktów";
			this.Load += new System.EventHandler(this.BazaProduktowFrm_Load);
			this.Shown += new System.EventHandler(this.BazaProduktowFrm_Shown);
			this.ResumeLayout(false);
		}

		public System.Windows.Forms.Button KopiaBtn;
		public System.Windows.Forms.TreeView BazaTree;
		public System.Windows.Forms.ImageList ImageList1;
		public System.Windows.Forms.Button ZmienBtn;
		private System.Windows.Forms.ToolTip ToolTip1;
		public System.Windows.Forms.Button ZamknijBtn;
		public System.Windows.Forms.ProgressBar BazaProg;
		public System.Windows.Forms.Button UsunBtn;
		public System.Windows.Forms.Button DodajBtn;
		private System.Windows.Forms.MainMenu MainMenu1;
		public System.Windows.Forms.MenuItem mnuBazaProd;
		public System.Windows.Forms.MenuItem mnuSzczegoly;
		public System.Windows.Forms.MenuItem mnuUsun;
		public System.Windows.Forms.MenuItem mnuKopia;
		public System.Windows.Forms.Button btnImport;
		private System.Windows.Forms.MenuItem menuItem1;
	}
}
