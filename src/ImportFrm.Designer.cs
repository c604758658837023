using System;
using System.Drawing;

namespace Bravafen
{
    public partial class ImportFrm : System.Windows.Forms.Form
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
            this.ImportBtn = new System.Windows.Forms.Button();
            this.ZamknijBtn = new System.Windows.Forms.Button();
            this.lblZaznaczono = new System.Windows.Forms.Label();
            this.lblKategoria = new System.Windows.Forms.Label();
            this.grpZrodlo = new System.Windows.Forms.GroupBox();
            this.rbDefProdukty = new System.Windows.Forms.RadioButton();
            this.rbInstZywZyw = new System.Windows.Forms.RadioButton();
            this.lblFiltr = new System.Windows.Forms.Label();
            this.txtFiltr = new System.Windows.Forms.TextBox();
            this.lstProdukty = new System.Windows.Forms.ListView();
            this.colNazwa = new System.Windows.Forms.ColumnHeader();
            this.colKalorie = new System.Windows.Forms.ColumnHeader();
            this.colBialka = new System.Windows.Forms.ColumnHeader();
            this.colTluszcze = new System.Windows.Forms.ColumnHeader();
            this.colWeglowodany = new System.Windows.Forms.ColumnHeader();
            this.colKategoria = new System.Windows.Forms.ColumnHeader();

            this.panel1.SuspendLayout();
            this.grpZrodlo.SuspendLayout();
            this.SuspendLayout();

            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lblZaznaczono);
            this.panel1.Controls.Add(this.ImportBtn);
            this.panel1.Controls.Add(this.ZamknijBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 495);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(820, 65);
            this.panel1.TabIndex = 10;

            this.lblZaznaczono.AutoSize = true;
            this.lblZaznaczono.Location = new System.Drawing.Point(12, 23);
            this.lblZaznaczono.Name = "lblZaznaczono";
            this.lblZaznaczono.Size = new System.Drawing.Size(110, 18);
            this.lblZaznaczono.TabIndex = 2;
            this.lblZaznaczono.Text = "Zaznaczono: 0";

            this.ImportBtn.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.ImportBtn.BackColor = System.Drawing.SystemColors.Control;
            this.ImportBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ImportBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons7;
            this.ImportBtn.ImageAlign = ContentAlignment.MiddleLeft;
            this.ImportBtn.Location = new System.Drawing.Point(580, 17);
            this.ImportBtn.Name = "ImportBtn";
            this.ImportBtn.Size = new System.Drawing.Size(110, 30);
            this.ImportBtn.TabIndex = 0;
            this.ImportBtn.TabStop = false;
            this.ImportBtn.Text = "Importuj";
            this.ImportBtn.TextAlign = ContentAlignment.MiddleRight;
            this.ImportBtn.UseVisualStyleBackColor = false;
            this.ImportBtn.Click += new System.EventHandler(this.ImportBtn_Click);

            this.ZamknijBtn.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.ZamknijBtn.BackColor = System.Drawing.SystemColors.Control;
            this.ZamknijBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ZamknijBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ZamknijBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons2;
            this.ZamknijBtn.ImageAlign = ContentAlignment.MiddleLeft;
            this.ZamknijBtn.Location = new System.Drawing.Point(705, 17);
            this.ZamknijBtn.Name = "ZamknijBtn";
            this.ZamknijBtn.Size = new System.Drawing.Size(92, 30);
            this.ZamknijBtn.TabIndex = 1;
            this.ZamknijBtn.TabStop = false;
            this.ZamknijBtn.Text = "Zamknij";
            this.ZamknijBtn.TextAlign = ContentAlignment.MiddleRight;
            this.ZamknijBtn.UseVisualStyleBackColor = false;
            this.ZamknijBtn.Click += new System.EventHandler(this.ZamknijBtn_Click);

            this.lblKategoria.AutoSize = true;
            this.lblKategoria.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblKategoria.Location = new System.Drawing.Point(12, 12);
            this.lblKategoria.Name = "lblKategoria";
            this.lblKategoria.Size = new System.Drawing.Size(160, 18);
            this.lblKategoria.TabIndex = 11;
            this.lblKategoria.Text = "Import do kategorii:";

            this.grpZrodlo.Controls.Add(this.rbDefProdukty);
            this.grpZrodlo.Controls.Add(this.rbInstZywZyw);
            this.grpZrodlo.Location = new System.Drawing.Point(12, 38);
            this.grpZrodlo.Name = "grpZrodlo";
            this.grpZrodlo.Size = new System.Drawing.Size(796, 55);
            this.grpZrodlo.TabIndex = 2;
            this.grpZrodlo.TabStop = false;
            this.grpZrodlo.Text = "Źródło";

            this.rbDefProdukty.AutoSize = true;
            this.rbDefProdukty.Checked = true;
            this.rbDefProdukty.Location = new System.Drawing.Point(15, 22);
            this.rbDefProdukty.Name = "rbDefProdukty";
            this.rbDefProdukty.Size = new System.Drawing.Size(220, 22);
            this.rbDefProdukty.TabIndex = 0;
            this.rbDefProdukty.TabStop = true;
            this.rbDefProdukty.Text = "Baza produktów wzorcowych";
            this.rbDefProdukty.UseVisualStyleBackColor = true;
            this.rbDefProdukty.CheckedChanged += new System.EventHandler(this.rbZrodlo_CheckedChanged);

            this.rbInstZywZyw.AutoSize = true;
            this.rbInstZywZyw.Location = new System.Drawing.Point(330, 22);
            this.rbInstZywZyw.Name = "rbInstZywZyw";
            this.rbInstZywZyw.Size = new System.Drawing.Size(300, 22);
            this.rbInstZywZyw.TabIndex = 1;
            this.rbInstZywZyw.Text = "Baza Instytutu Żywności i Żywienia";
            this.rbInstZywZyw.UseVisualStyleBackColor = true;
            this.rbInstZywZyw.CheckedChanged += new System.EventHandler(this.rbZrodlo_CheckedChanged);

            this.lblFiltr.AutoSize = true;
            this.lblFiltr.Location = new System.Drawing.Point(12, 105);
            this.lblFiltr.Name = "lblFiltr";
            this.lblFiltr.Size = new System.Drawing.Size(110, 18);
            this.lblFiltr.TabIndex = 12;
            this.lblFiltr.Text = "Nazwa zawiera";

            this.txtFiltr.Location = new System.Drawing.Point(135, 102);
            this.txtFiltr.MaxLength = 100;
            this.txtFiltr.Name = "txtFiltr";
            this.txtFiltr.Size = new System.Drawing.Size(300, 24);
            this.txtFiltr.TabIndex = 3;
            this.txtFiltr.TextChanged += new System.EventHandler(this.txtFiltr_TextChanged);

            this.lstProdukty.CheckBoxes = true;
            this.lstProdukty.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNazwa,
            this.colKalorie,
            this.colBialka,
            this.colTluszcze,
            this.colWeglowodany,
            this.colKategoria});
            this.lstProdukty.FullRowSelect = true;
            this.lstProdukty.HideSelection = false;
            this.lstProdukty.Location = new System.Drawing.Point(12, 135);
            this.lstProdukty.Name = "lstProdukty";
            this.lstProdukty.Size = new System.Drawing.Size(796, 350);
            this.lstProdukty.TabIndex = 4;
            this.lstProdukty.UseCompatibleStateImageBehavior = false;
            this.lstProdukty.View = System.Windows.Forms.View.Details;
            this.lstProdukty.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lstProdukty_ItemChecked);

            this.colNazwa.Text = "Nazwa";
            this.colNazwa.Width = 360;

            this.colKalorie.Text = "Kalorie";
            this.colKalorie.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colKalorie.Width = 70;

            this.colBialka.Text = "Białko";
            this.colBialka.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colBialka.Width = 70;

            this.colTluszcze.Text = "Tłuszcze";
            this.colTluszcze.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colTluszcze.Width = 75;

            this.colWeglowodany.Text = "Węglowodany";
            this.colWeglowodany.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.colWeglowodany.Width = 100;

            this.colKategoria.Text = "Kategoria";
            this.colKategoria.Width = 95;

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ZamknijBtn;
            this.ClientSize = new System.Drawing.Size(820, 560);
            this.Controls.Add(this.lstProdukty);
            this.Controls.Add(this.txtFiltr);
            this.Controls.Add(this.lblFiltr);
            this.Controls.Add(this.grpZrodlo);
            this.Controls.Add(this.lblKategoria);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ImportFrm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Import produktów";
            Load += new System.EventHandler(this.ImportFrm_Load);

            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grpZrodlo.ResumeLayout(false);
            this.grpZrodlo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		#region Pola

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.Button ImportBtn;
		public System.Windows.Forms.Button ZamknijBtn;
		public System.Windows.Forms.Label lblZaznaczono;
		public System.Windows.Forms.Label lblKategoria;
		public System.Windows.Forms.GroupBox grpZrodlo;
		private System.Windows.Forms.RadioButton rbDefProdukty;
		private System.Windows.Forms.RadioButton rbInstZywZyw;
		public System.Windows.Forms.Label lblFiltr;
		private System.Windows.Forms.TextBox txtFiltr;
		private System.Windows.Forms.ListView lstProdukty;
		private System.Windows.Forms.ColumnHeader colNazwa;
		private System.Windows.Forms.ColumnHeader colKalorie;
		private System.Windows.Forms.ColumnHeader colBialka;
		private System.Windows.Forms.ColumnHeader colTluszcze;
		private System.Windows.Forms.ColumnHeader colWeglowodany;
		private System.Windows.Forms.ColumnHeader colKategoria;
		#endregion
	}
}
