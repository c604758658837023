using System;
using System.Drawing;

namespace Bravafen
{
    internal partial class FrmOpcjeNiezafakturowaneDostawy : System.Windows.Forms.Form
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
            this.ZamknijBtn = new System.Windows.Forms.Button();
            this.lblDostawca = new System.Windows.Forms.Label();
            this.cbxDostawca = new System.Windows.Forms.ComboBox();
            this.lblDataOd = new System.Windows.Forms.Label();
            this.datDataOd = new System.Windows.Forms.DateTimePicker();
            this.lblDataDo = new System.Windows.Forms.Label();
            this.datDataDo = new System.Windows.Forms.DateTimePicker();
            this.cbxBezDokumentu = new System.Windows.Forms.CheckBox();
            this.cbxDokWZ = new System.Windows.Forms.CheckBox();
            this.cbxBezDatyWystawienia = new System.Windows.Forms.CheckBox();

            this.panel1.SuspendLayout();
            this.SuspendLayout();

            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.OkBtn);
            this.panel1.Controls.Add(this.ZamknijBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 200);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 65);
            this.panel1.TabIndex = 20;

            this.OkBtn.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.OkBtn.BackColor = System.Drawing.SystemColors.Control;
            this.OkBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.OkBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons7;
            this.OkBtn.ImageAlign = ContentAlignment.MiddleLeft;
            this.OkBtn.Location = new System.Drawing.Point(381, 17);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(86, 30);
            this.OkBtn.TabIndex = 0;
            this.OkBtn.Text = "OK";
            this.OkBtn.TextAlign = ContentAlignment.MiddleRight;
            this.OkBtn.UseVisualStyleBackColor = false;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);

            this.ZamknijBtn.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.ZamknijBtn.BackColor = System.Drawing.SystemColors.Control;
            this.ZamknijBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ZamknijBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ZamknijBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons2;
            this.ZamknijBtn.ImageAlign = ContentAlignment.MiddleLeft;
            this.ZamknijBtn.Location = new System.Drawing.Point(480, 17);
            this.ZamknijBtn.Name = "ZamknijBtn";
            this.ZamknijBtn.Size = new System.Drawing.Size(92, 30);
            this.ZamknijBtn.TabIndex = 1;
            this.ZamknijBtn.Text = "Zamknij";
            this.ZamknijBtn.TextAlign = ContentAlignment.MiddleRight;
            this.ZamknijBtn.UseVisualStyleBackColor = false;
            this.ZamknijBtn.Click += new System.EventHandler(this.ZamknijBtn_Click);

            this.lblDostawca.AutoSize = true;
            this.lblDostawca.Location = new System.Drawing.Point(12, 17);
            this.lblDostawca.Name = "lblDostawca";
            this.lblDostawca.Size = new System.Drawing.Size(75, 18);
            this.lblDostawca.TabIndex = 10;
            this.lblDostawca.Text = "Dostawca";

            this.cbxDostawca.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDostawca.FormattingEnabled = true;
            this.cbxDostawca.Location = new System.Drawing.Point(150, 14);
            this.cbxDostawca.MaxDropDownItems = 20;
            this.cbxDostawca.Name = "cbxDostawca";
            this.cbxDostawca.Size = new System.Drawing.Size(430, 26);
            this.cbxDostawca.TabIndex = 2;

            this.lblDataOd.AutoSize = true;
            this.lblDataOd.Location = new System.Drawing.Point(12, 53);
            this.lblDataOd.Name = "lblDataOd";
            this.lblDataOd.Size = new System.Drawing.Size(58, 18);
            this.lblDataOd.TabIndex = 11;
            this.lblDataOd.Text = "Data od";

            this.datDataOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datDataOd.Location = new System.Drawing.Point(150, 50);
            this.datDataOd.Name = "datDataOd";
            this.datDataOd.Size = new System.Drawing.Size(130, 24);
            this.datDataOd.TabIndex = 3;

            this.lblDataDo.AutoSize = true;
            this.lblDataDo.Location = new System.Drawing.Point(12, 89);
            this.lblDataDo.Name = "lblDataDo";
            this.lblDataDo.Size = new System.Drawing.Size(58, 18);
            this.lblDataDo.TabIndex = 12;
            this.lblDataDo.Text = "Data do";

            this.datDataDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datDataDo.Location = new System.Drawing.Point(150, 86);
            this.datDataDo.Name = "datDataDo";
            this.datDataDo.Size = new System.Drawing.Size(130, 24);
            this.datDataDo.TabIndex = 4;

            this.cbxBezDokumentu.AutoSize = true;
            this.cbxBezDokumentu.Location = new System.Drawing.Point(150, 122);
            this.cbxBezDokumentu.Name = "cbxBezDokumentu";
            this.cbxBezDokumentu.Size = new System.Drawing.Size(290, 22);
            this.cbxBezDokumentu.TabIndex = 5;
            this.cbxBezDokumentu.Text = "Dostawy bez dokumentu (0BRAK, BRAK)";
            this.cbxBezDokumentu.UseVisualStyleBackColor = true;

            this.cbxDokWZ.AutoSize = true;
            this.cbxDokWZ.Location = new System.Drawing.Point(150, 146);
            this.cbxDokWZ.Name = "cbxDokWZ";
            this.cbxDokWZ.Size = new System.Drawing.Size(220, 22);
            this.cbxDokWZ.TabIndex = 6;
            this.cbxDokWZ.Text = "Dostawy na dokumentach WZ";
            this.cbxDokWZ.UseVisualStyleBackColor = true;

            this.cbxBezDatyWystawienia.AutoSize = true;
            this.cbxBezDatyWystawienia.Location = new System.Drawing.Point(150, 170);
            this.cbxBezDatyWystawienia.Name = "cbxBezDatyWystawienia";
            this.cbxBezDatyWystawienia.Size = new System.Drawing.Size(250, 22);
            this.cbxBezDatyWystawienia.TabIndex = 7;
            this.cbxBezDatyWystawienia.Text = "Dokumenty bez daty wystawienia";
            this.cbxBezDatyWystawienia.UseVisualStyleBackColor = true;

            this.AcceptButton = this.OkBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ZamknijBtn;
            this.ClientSize = new System.Drawing.Size(600, 265);
            this.Controls.Add(this.cbxBezDatyWystawienia);
            this.Controls.Add(this.cbxDokWZ);
            this.Controls.Add(this.cbxBezDokumentu);
            this.Controls.Add(this.datDataDo);
            this.Controls.Add(this.lblDataDo);
            this.Controls.Add(this.datDataOd);
            this.Controls.Add(this.lblDataOd);
            this.Controls.Add(this.cbxDostawca);
            this.Controls.Add(this.lblDostawca);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOpcjeNiezafakturowaneDostawy";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Niezafakturowane dostawy - opcje";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmOpcjeNiezafakturowaneDostawy_FormClosed);
            this.Load += new System.EventHandler(this.FrmOpcjeNiezafakturowaneDostawy_Load);

            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Pola

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button OkBtn;
        public System.Windows.Forms.Button ZamknijBtn;
        private System.Windows.Forms.Label lblDostawca;
        private System.Windows.Forms.ComboBox cbxDostawca;
        private System.Windows.Forms.Label lblDataOd;
        private System.Windows.Forms.DateTimePicker datDataOd;
        private System.Windows.Forms.Label lblDataDo;
        private System.Windows.Forms.DateTimePicker datDataDo;
        private System.Windows.Forms.CheckBox cbxBezDokumentu;
        private System.Windows.Forms.CheckBox cbxDokWZ;
        private System.Windows.Forms.CheckBox cbxBezDatyWystawienia;
        #endregion
    }
}
