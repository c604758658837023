namespace Bravafen
{
    partial class BravafenGlowna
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
            this.components = new System.ComponentModel.Container();
            this.menuGlowne = new System.Windows.Forms.MenuStrip();
            this.mnuPlik = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBazaDanych = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuKopiaBiezaca = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOdzyskajZKopii = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportStarejBazy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportIZZ = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPoprawZaokraglenia = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuKoniec = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuKartoteki = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBazaProduktow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNormy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuKategorieCPV = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUmowyRamowe = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDostawcy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFaktury = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuJPK = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRaporty = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpcje = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuParametryAdm = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuParametryKopii = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRejestracja = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAlfabet = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPomoc = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOProgramie = new System.Windows.Forms.ToolStripMenuItem();
            this.panelGora = new System.Windows.Forms.Panel();
            this.lblData = new System.Windows.Forms.Label();
            this.dtpData = new System.Windows.Forms.DateTimePicker();
            this.lblPosilek = new System.Windows.Forms.Label();
            this.cbxPosilek = new System.Windows.Forms.ComboBox();
            this.btnUtworzPosilek = new System.Windows.Forms.Button();
            this.lblTryb = new System.Windows.Forms.Label();
            this.treeMagazyn = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelPrawy = new System.Windows.Forms.Panel();
            this.lblProdukt = new System.Windows.Forms.Label();
            this.lblIlosc = new System.Windows.Forms.Label();
            this.txtIlosc = new System.Windows.Forms.TextBox();
            this.lblOdpad = new System.Windows.Forms.Label();
            this.txtOdpad = new System.Windows.Forms.TextBox();
            this.btnWydaj = new System.Windows.Forms.Button();
            this.gridDostawy = new System.Windows.Forms.DataGridView();
            this.lblPosilekDnia = new System.Windows.Forms.Label();
            this.gridSkladniki = new System.Windows.Forms.DataGridView();
            this.gridKategorie = new System.Windows.Forms.DataGridView();
            this.lblSlad = new System.Windows.Forms.Label();
            this.menuGlowne.SuspendLayout();
            this.panelGora.SuspendLayout();
            this.panelPrawy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDostawy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSkladniki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKategorie)).BeginInit();
            this.SuspendLayout();
            // 
            // menuGlowne
            // 
            this.menuGlowne.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPlik,
            this.mnuKartoteki,
            this.mnuRaporty,
            this.mnuJPK,
            this.mnuOpcje,
            this.mnuPomoc});
            this.menuGlowne.Location = new System.Drawing.Point(0, 0);
            this.menuGlowne.Name = "menuGlowne";
            this.menuGlowne.Size = new System.Drawing.Size(1000, 24);
            this.menuGlowne.TabIndex = 0;
            // 
            // mnuPlik
            // 
            this.mnuPlik.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBazaDanych,
            this.mnuKopiaBiezaca,
            this.mnuOdzyskajZKopii,
            new System.Windows.Forms.ToolStripSeparator(),
            this.mnuImportStarejBazy,
            this.mnuImportIZZ,
            this.mnuPoprawZaokraglenia,
            new System.Windows.Forms.ToolStripSeparator(),
            this.mnuKoniec});
            this.mnuPlik.Name = "mnuPlik";
            this.mnuPlik.Text = "&Plik";
            this.mnuBazaDanych.Name = "mnuBazaDanych";
            this.mnuBazaDanych.Text = "Baza danych...";
            this.mnuBazaDanych.Click += new System.EventHandler(this.mnuBazaDanych_Click);
            this.mnuKopiaBiezaca.Name = "mnuKopiaBiezaca";
            this.mnuKopiaBiezaca.Text = "Kopia bieżąca bazy danych";
            this.mnuKopiaBiezaca.Click += new System.EventHandler(this.mnuKopiaBiezaca_Click);
            this.mnuOdzyskajZKopii.Name = "mnuOdzyskajZKopii";
            this.mnuOdzyskajZKopii.Text = "Odzyskaj bazę z kopii";
            this.mnuOdzyskajZKopii.Click += new System.EventHandler(this.mnuOdzyskajZKopii_Click);
            this.mnuImportStarejBazy.Name = "mnuImportStarejBazy";
            this.mnuImportStarejBazy.Text = "Import starej bazy danych";
            this.mnuImportStarejBazy.Click += new System.EventHandler(this.mnuImportStarejBazy_Click);
            this.mnuImportIZZ.Name = "mnuImportIZZ";
            this.mnuImportIZZ.Text = "Import tabeli składu produktów IŻŻ";
            this.mnuImportIZZ.Click += new System.EventHandler(this.mnuImportIZZ_Click);
            this.mnuPoprawZaokraglenia.Name = "mnuPoprawZaokraglenia";
            this.mnuPoprawZaokraglenia.Text = "Popraw zaokrąglenia wartości wydań";
            this.mnuPoprawZaokraglenia.Click += new System.EventHandler(this.mnuPoprawZaokraglenia_Click);
            this.mnuKoniec.Name = "mnuKoniec";
            this.mnuKoniec.Text = "Koniec";
            this.mnuKoniec.Click += new System.EventHandler(this.mnuKoniec_Click);
            // 
            // mnuKartoteki
            // 
            this.mnuKartoteki.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBazaProduktow,
            this.mnuNormy,
            this.mnuKategorieCPV,
            this.mnuUmowyRamowe,
            this.mnuDostawcy,
            this.mnuFaktury});
            this.mnuKartoteki.Name = "mnuKartoteki";
            this.mnuKartoteki.Text = "&Kartoteki";
            this.mnuBazaProduktow.Name = "mnuBazaProduktow";
            this.mnuBazaProduktow.Text = "Baza produktów";
            this.mnuBazaProduktow.Click += new System.EventHandler(this.mnuBazaProduktow_Click);
            this.mnuNormy.Name = "mnuNormy";
            this.mnuNormy.Text = "Normy żywieniowe";
            this.mnuNormy.Click += new System.EventHandler(this.mnuNormy_Click);
            this.mnuKategorieCPV.Name = "mnuKategorieCPV";
            this.mnuKategorieCPV.Text = "Kategorie CPV";
            this.mnuKategorieCPV.Click += new System.EventHandler(this.mnuKategorieCPV_Click);
            this.mnuUmowyRamowe.Name = "mnuUmowyRamowe";
            this.mnuUmowyRamowe.Text = "Umowy ramowe";
            this.mnuUmowyRamowe.Click += new System.EventHandler(this.mnuUmowyRamowe_Click);
            this.mnuDostawcy.Name = "mnuDostawcy";
            this.mnuDostawcy.Text = "Dostawcy";
            this.mnuDostawcy.Click += new System.EventHandler(this.mnuDostawcy_Click);
            this.mnuFaktury.Name = "mnuFaktury";
            this.mnuFaktury.Text = "Faktury i dokumenty dostawców";
            this.mnuFaktury.Click += new System.EventHandler(this.mnuFaktury_Click);
            // 
            // mnuRaporty
            // 
            this.mnuRaporty.Name = "mnuRaporty";
            this.mnuRaporty.Text = "&Raporty";
            // 
            // mnuJPK
            // 
            this.mnuJPK.Name = "mnuJPK";
            this.mnuJPK.Text = "JPK_MAG";
            this.mnuJPK.Click += new System.EventHandler(this.mnuJPK_Click);
            // 
            // mnuOpcje
            // 
            this.mnuOpcje.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuParametryAdm,
            this.mnuParametryKopii,
            this.mnuRejestracja,
            new System.Windows.Forms.ToolStripSeparator(),
            this.mnuAlfabet});
            this.mnuOpcje.Name = "mnuOpcje";
            this.mnuOpcje.Text = "&Opcje";
            this.mnuParametryAdm.Name = "mnuParametryAdm";
            this.mnuParametryAdm.Text = "Parametry Administratora";
            this.mnuParametryAdm.Click += new System.EventHandler(this.mnuParametryAdm_Click);
            this.mnuParametryKopii.Name = "mnuParametryKopii";
            this.mnuParametryKopii.Text = "Parametry kopii";
            this.mnuParametryKopii.Click += new System.EventHandler(this.mnuParametryKopii_Click);
            this.mnuRejestracja.Name = "mnuRejestracja";
            this.mnuRejestracja.Text = "Rejestracja";
            this.mnuRejestracja.Click += new System.EventHandler(this.mnuRejestracja_Click);
            this.mnuAlfabet.CheckOnClick = true;
            this.mnuAlfabet.Name = "mnuAlfabet";
            this.mnuAlfabet.Text = "Produkty alfabetycznie";
            this.mnuAlfabet.Click += new System.EventHandler(this.mnuAlfabet_Click);
            // 
            // mnuPomoc
            // 
            this.mnuPomoc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOProgramie});
            this.mnuPomoc.Name = "mnuPomoc";
            this.mnuPomoc.Text = "Po&moc";
            this.mnuOProgramie.Name = "mnuOProgramie";
            this.mnuOProgramie.Text = "O programie";
            this.mnuOProgramie.Click += new System.EventHandler(this.mnuOProgramie_Click);
            // 
            // panelGora
            // 
            this.panelGora.Controls.Add(this.lblData);
            this.panelGora.Controls.Add(this.dtpData);
            this.panelGora.Controls.Add(this.lblPosilek);
            this.panelGora.Controls.Add(this.cbxPosilek);
            this.panelGora.Controls.Add(this.btnUtworzPosilek);
            this.panelGora.Controls.Add(this.lblTryb);
            this.panelGora.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGora.Location = new System.Drawing.Point(0, 24);
            this.panelGora.Name = "panelGora";
            this.panelGora.Size = new System.Drawing.Size(1000, 40);
            this.panelGora.TabIndex = 1;
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(8, 12);
            this.lblData.Name = "lblData";
            this.lblData.Text = "Data:";
            this.dtpData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpData.Location = new System.Drawing.Point(50, 8);
            this.dtpData.Name = "dtpData";
            this.dtpData.Size = new System.Drawing.Size(110, 20);
            this.dtpData.TabIndex = 0;
            this.dtpData.ValueChanged += new System.EventHandler(this.dtpData_ValueChanged);
            this.lblPosilek.AutoSize = true;
            this.lblPosilek.Location = new System.Drawing.Point(175, 12);
            this.lblPosilek.Name = "lblPosilek";
            this.lblPosilek.Text = "Posiłek:";
            this.cbxPosilek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPosilek.Location = new System.Drawing.Point(230, 8);
            this.cbxPosilek.Name = "cbxPosilek";
            this.cbxPosilek.Size = new System.Drawing.Size(180, 21);
            this.cbxPosilek.TabIndex = 1;
            this.cbxPosilek.SelectedIndexChanged += new System.EventHandler(this.cbxPosilek_SelectedIndexChanged);
            this.btnUtworzPosilek.Location = new System.Drawing.Point(420, 6);
            this.btnUtworzPosilek.Name = "btnUtworzPosilek";
            this.btnUtworzPosilek.Size = new System.Drawing.Size(120, 25);
            this.btnUtworzPosilek.TabIndex = 2;
            this.btnUtworzPosilek.Text = "Utwórz posiłek";
            this.btnUtworzPosilek.Click += new System.EventHandler(this.btnUtworzPosilek_Click);
            this.lblTryb.AutoSize = true;
            this.lblTryb.ForeColor = System.Drawing.Color.Red;
            this.lblTryb.Location = new System.Drawing.Point(560, 12);
            this.lblTryb.Name = "lblTryb";
            this.lblTryb.Text = "";
            // 
            // treeMagazyn
            // 
            this.treeMagazyn.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeMagazyn.HideSelection = false;
            this.treeMagazyn.ImageList = this.imageList1;
            this.treeMagazyn.Location = new System.Drawing.Point(0, 64);
            this.treeMagazyn.Name = "treeMagazyn";
            this.treeMagazyn.Size = new System.Drawing.Size(380, 560);
            this.treeMagazyn.TabIndex = 2;
            this.treeMagazyn.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeMagazyn_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.Images.Add("PustaIcona.bmp", global::Bravafen.Properties.Resources.GlownaFrm_imgButtons0);
            this.imageList1.Images.Add("kategoria", global::Bravafen.Properties.Resources.GlownaFrm_imgButtons1);
            this.imageList1.Images.Add("produkt", global::Bravafen.Properties.Resources.GlownaFrm_imgButtons2);
            this.imageList1.Images.Add("wybrany", global::Bravafen.Properties.Resources.GlownaFrm_imgButtons3);
            this.imageList1.Images.Add("zlozony", global::Bravafen.Properties.Resources.copy);
            // 
            // panelPrawy
            // 
            this.panelPrawy.Controls.Add(this.lblProdukt);
            this.panelPrawy.Controls.Add(this.lblIlosc);
            this.panelPrawy.Controls.Add(this.txtIlosc);
            this.panelPrawy.Controls.Add(this.lblOdpad);
            this.panelPrawy.Controls.Add(this.txtOdpad);
            this.panelPrawy.Controls.Add(this.btnWydaj);
            this.panelPrawy.Controls.Add(this.gridDostawy);
            this.panelPrawy.Controls.Add(this.lblPosilekDnia);
            this.panelPrawy.Controls.Add(this.gridSkladniki);
            this.panelPrawy.Controls.Add(this.gridKategorie);
            this.panelPrawy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPrawy.Location = new System.Drawing.Point(380, 64);
            this.panelPrawy.Name = "panelPrawy";
            this.panelPrawy.Size = new System.Drawing.Size(620, 560);
            this.panelPrawy.TabIndex = 3;
            this.lblProdukt.Location = new System.Drawing.Point(8, 6);
            this.lblProdukt.Name = "lblProdukt";
            this.lblProdukt.Size = new System.Drawing.Size(600, 18);
            this.lblProdukt.Text = "Wybierz produkt w drzewie magazynu";
            this.lblIlosc.AutoSize = true;
            this.lblIlosc.Location = new System.Drawing.Point(8, 32);
            this.lblIlosc.Name = "lblIlosc";
            this.lblIlosc.Text = "Ilość:";
            this.txtIlosc.Location = new System.Drawing.Point(50, 28);
            this.txtIlosc.Name = "txtIlosc";
            this.txtIlosc.Size = new System.Drawing.Size(80, 20);
            this.txtIlosc.TabIndex = 0;
            this.lblOdpad.AutoSize = true;
            this.lblOdpad.Location = new System.Drawing.Point(145, 32);
            this.lblOdpad.Name = "lblOdpad";
            this.lblOdpad.Text = "Odpad %:";
            this.txtOdpad.Location = new System.Drawing.Point(205, 28);
            this.txtOdpad.Name = "txtOdpad";
            this.txtOdpad.Size = new System.Drawing.Size(60, 20);
            this.txtOdpad.TabIndex = 1;
            this.txtOdpad.Text = "0";
            this.btnWydaj.Location = new System.Drawing.Point(280, 26);
            this.btnWydaj.Name = "btnWydaj";
            this.btnWydaj.Size = new System.Drawing.Size(120, 25);
            this.btnWydaj.TabIndex = 2;
            this.btnWydaj.Text = "Wydaj z magazynu";
            this.btnWydaj.Click += new System.EventHandler(this.btnWydaj_Click);
            this.gridDostawy.AllowUserToAddRows = false;
            this.gridDostawy.AllowUserToDeleteRows = false;
            this.gridDostawy.Location = new System.Drawing.Point(8, 56);
            this.gridDostawy.Name = "gridDostawy";
            this.gridDostawy.Size = new System.Drawing.Size(600, 130);
            this.gridDostawy.TabIndex = 3;
            this.lblPosilekDnia.Location = new System.Drawing.Point(8, 192);
            this.lblPosilekDnia.Name = "lblPosilekDnia";
            this.lblPosilekDnia.Size = new System.Drawing.Size(600, 18);
            this.gridSkladniki.AllowUserToAddRows = false;
            this.gridSkladniki.Location = new System.Drawing.Point(8, 212);
            this.gridSkladniki.Name = "gridSkladniki";
            this.gridSkladniki.ReadOnly = true;
            this.gridSkladniki.Size = new System.Drawing.Size(600, 170);
            this.gridSkladniki.TabIndex = 4;
            this.gridKategorie.AllowUserToAddRows = false;
            this.gridKategorie.Location = new System.Drawing.Point(8, 388);
            this.gridKategorie.Name = "gridKategorie";
            this.gridKategorie.ReadOnly = true;
            this.gridKategorie.Size = new System.Drawing.Size(600, 165);
            this.gridKategorie.TabIndex = 5;
            // 
            // lblSlad
            // 
            this.lblSlad.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblSlad.Location = new System.Drawing.Point(0, 624);
            this.lblSlad.Name = "lblSlad";
            this.lblSlad.Size = new System.Drawing.Size(1000, 18);
            // 
            // BravafenGlowna
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 642);
            this.Controls.Add(this.panelPrawy);
            this.Controls.Add(this.treeMagazyn);
            this.Controls.Add(this.panelGora);
            this.Controls.Add(this.lblSlad);
            this.Controls.Add(this.menuGlowne);
            this.MainMenuStrip = this.menuGlowne;
            this.Name = "BravafenGlowna";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bravafen";
            this.Load += new System.EventHandler(this.BravafenGlowna_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BravafenGlowna_FormClosing);
            this.menuGlowne.ResumeLayout(false);
            this.menuGlowne.PerformLayout();
            this.panelGora.ResumeLayout(false);
            this.panelGora.PerformLayout();
            this.panelPrawy.ResumeLayout(false);
            this.panelPrawy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDostawy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSkladniki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridKategorie)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuGlowne;
        private System.Windows.Forms.ToolStripMenuItem mnuPlik;
        private System.Windows.Forms.ToolStripMenuItem mnuBazaDanych;
        private System.Windows.Forms.ToolStripMenuItem mnuKopiaBiezaca;
        private System.Windows.Forms.ToolStripMenuItem mnuOdzyskajZKopii;
        private System.Windows.Forms.ToolStripMenuItem mnuImportStarejBazy;
        private System.Windows.Forms.ToolStripMenuItem mnuImportIZZ;
        private System.Windows.Forms.ToolStripMenuItem mnuPoprawZaokraglenia;
        private System.Windows.Forms.ToolStripMenuItem mnuKoniec;
        private System.Windows.Forms.ToolStripMenuItem mnuKartoteki;
        private System.Windows.Forms.ToolStripMenuItem mnuBazaProduktow;
        private System.Windows.Forms.ToolStripMenuItem mnuNormy;
        private System.Windows.Forms.ToolStripMenuItem mnuKategorieCPV;
        private System.Windows.Forms.ToolStripMenuItem mnuUmowyRamowe;
        private System.Windows.Forms.ToolStripMenuItem mnuDostawcy;
        private System.Windows.Forms.ToolStripMenuItem mnuFaktury;
        private System.Windows.Forms.ToolStripMenuItem mnuJPK;
        private System.Windows.Forms.ToolStripMenuItem mnuRaporty;
        private System.Windows.Forms.ToolStripMenuItem mnuOpcje;
        private System.Windows.Forms.ToolStripMenuItem mnuParametryAdm;
        private System.Windows.Forms.ToolStripMenuItem mnuParametryKopii;
        private System.Windows.Forms.ToolStripMenuItem mnuRejestracja;
        private System.Windows.Forms.ToolStripMenuItem mnuAlfabet;
        private System.Windows.Forms.ToolStripMenuItem mnuPomoc;
        private System.Windows.Forms.ToolStripMenuItem mnuOProgramie;
        private System.Windows.Forms.Panel panelGora;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.DateTimePicker dtpData;
        private System.Windows.Forms.Label lblPosilek;
        private System.Windows.Forms.ComboBox cbxPosilek;
        private System.Windows.Forms.Button btnUtworzPosilek;
        private System.Windows.Forms.Label lblTryb;
        private System.Windows.Forms.TreeView treeMagazyn;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panelPrawy;
        private System.Windows.Forms.Label lblProdukt;
        private System.Windows.Forms.Label lblIlosc;
        private System.Windows.Forms.TextBox txtIlosc;
        private System.Windows.Forms.Label lblOdpad;
        private System.Windows.Forms.TextBox txtOdpad;
        private System.Windows.Forms.Button btnWydaj;
        private System.Windows.Forms.DataGridView gridDostawy;
        private System.Windows.Forms.Label lblPosilekDnia;
        private System.Windows.Forms.DataGridView gridSkladniki;
        private System.Windows.Forms.DataGridView gridKategorie;
        private System.Windows.Forms.Label lblSlad;
    }
}
