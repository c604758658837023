using System;
using System.Drawing;

namespace Bravafen
{
    public partial class CPVProduktyFrm : System.Windows.Forms.Form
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
            this.PrzydzielBtn = new System.Windows.Forms.Button();
            this.ZamknijBtn = new System.Windows.Forms.Button();
            this.lblKategoria = new System.Windows.Forms.Label();
            this.txtKategoria = new System.Windows.Forms.TextBox();
            this.chkWszystkie = new System.Windows.Forms.CheckBox();
            this.lstProdukty = new System.Windows.Forms.ListView();
            this.colNazwa = new System.Windows.Forms.ColumnHeader();
            this.colKodCPV = new System.Windows.Forms.ColumnHeader();

            this.panel1.SuspendLayout();
            this.SuspendLayout();

            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.PrzydzielBtn);
            this.panel1.Controls.Add(this.ZamknijBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 455);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(640, 65);
            this.panel1.TabIndex = 10;

            this.PrzydzielBtn.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.PrzydzielBtn.BackColor = System.Drawing.SystemColors.Control;
            this.PrzydzielBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PrzydzielBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons7;
            this.PrzydzielBtn.ImageAlign = ContentAlignment.MiddleLeft;
            this.PrzydzielBtn.Location = new System.Drawing.Point(400, 17);
            this.PrzydzielBtn.Name = "PrzydzielBtn";
            this.PrzydzielBtn.Size = new System.Drawing.Size(110, 30);
            this.PrzydzielBtn.TabIndex = 0;
            this.PrzydzielBtn.TabStop = false;
            this.PrzydzielBtn.Text = "Przydziel";
            this.PrzydzielBtn.TextAlign = ContentAlignment.MiddleRight;
            this.PrzydzielBtn.UseVisualStyleBackColor = false;
            this.PrzydzielBtn.Click += new System.EventHandler(this.PrzydzielBtn_Click);

            this.ZamknijBtn.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.ZamknijBtn.BackColor = System.Drawing.SystemColors.Control;
            this.ZamknijBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ZamknijBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ZamknijBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons2;
            this.ZamknijBtn.ImageAlign = ContentAlignment.MiddleLeft;
            this.ZamknijBtn.Location = new System.Drawing.Point(525, 17);
            this.ZamknijBtn.Name = "ZamknijBtn";
            this.ZamknijBtn.Size = new System.Drawing.Size(92, 30);
            this.ZamknijBtn.TabIndex = 1;
            this.ZamknijBtn.TabStop = false;
            this.ZamknijBtn.Text = "Zamknij";
            this.ZamknijBtn.TextAlign = ContentAlignment.MiddleRight;
            this.ZamknijBtn.UseVisualStyleBackColor = false;
            this.ZamknijBtn.Click += new System.EventHandler(this.ZamknijBtn_Click);

            this.lblKategoria.AutoSize = true;
            this.lblKategoria.Location = new System.Drawing.Point(12, 15);
            this.lblKategoria.Name = "lblKategoria";
            this.lblKategoria.Size = new System.Drawing.Size(72, 18);
            this.lblKategoria.TabIndex = 11;
            this.lblKategoria.Text = "Kategoria";

            this.txtKategoria.Location = new System.Drawing.Point(100, 12);
            this.txtKategoria.Name = "txtKategoria";
            this.txtKategoria.ReadOnly = true;
            this.txtKategoria.Size = new System.Drawing.Size(528, 24);
            this.txtKategoria.TabIndex = 12;
            this.txtKategoria.TabStop = false;

            this.chkWszystkie.AutoSize = true;
            this.chkWszystkie.Location = new System.Drawing.Point(12, 45);
            this.chkWszystkie.Name = "chkWszystkie";
            this.chkWszystkie.Size = new System.Drawing.Size(380, 22);
            this.chkWszystkie.TabIndex = 2;
            this.chkWszystkie.Text = "Wszystkie produkty (także z innym kodem CPV)";
            this.chkWszystkie.UseVisualStyleBackColor = true;
            this.chkWszystkie.CheckedChanged += new System.EventHandler(this.chkWszystkie_CheckedChanged);

            this.lstProdukty.CheckBoxes = true;
            this.lstProdukty.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNazwa,
            this.colKodCPV});
            this.lstProdukty.FullRowSelect = true;
            this.lstProdukty.HideSelection = false;
            this.lstProdukty.Location = new System.Drawing.Point(12, 75);
            this.lstProdukty.Name = "lstProdukty";
            this.lstProdukty.Size = new System.Drawing.Size(616, 370);
            this.lstProdukty.TabIndex = 3;
            this.lstProdukty.UseCompatibleStateImageBehavior = false;
            this.lstProdukty.View = System.Windows.Forms.View.Details;

            this.colNazwa.Text = "Produkt";
            this.colNazwa.Width = 430;

            this.colKodCPV.Text = "Obecny kod CPV";
            this.colKodCPV.Width = 160;

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ZamknijBtn;
            this.ClientSize = new System.Drawing.Size(640, 520);
            this.Controls.Add(this.lstProdukty);
            this.Controls.Add(this.chkWszystkie);
            this.Controls.Add(this.txtKategoria);
            this.Controls.Add(this.lblKategoria);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CPVProduktyFrm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Przydział produktów do kategorii CPV";
            Load += new System.EventHandler(this.CPVProduktyFrm_Load);

            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		#region Pola

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.Button PrzydzielBtn;
		public System.Windows.Forms.Button ZamknijBtn;
		public System.Windows.Forms.Label lblKategoria;
		private System.Windows.Forms.TextBox txtKategoria;
		private System.Windows.Forms.CheckBox chkWszystkie;
		private System.Windows.Forms.ListView lstProdukty;
		private System.Windows.Forms.ColumnHeader colNazwa;
		private System.Windows.Forms.ColumnHeader colKodCPV;
		#endregion
	}
}
