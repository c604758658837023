using System;
using System.Drawing;

namespace Bravafen
{
    internal partial class FrmPrzychodyZaOkres : System.Windows.Forms.Form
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
            this.PokazBtn = new System.Windows.Forms.Button();
            this.ZamknijBtn = new System.Windows.Forms.Button();
            this.lblDataOd = new System.Windows.Forms.Label();
            this.datDataOd = new System.Windows.Forms.DateTimePicker();
            this.lblDataDo = new System.Windows.Forms.Label();
            this.datDataDo = new System.Windows.Forms.DateTimePicker();

            this.panel1.SuspendLayout();
            this.SuspendLayout();

            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.PokazBtn);
            this.panel1.Controls.Add(this.ZamknijBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 95);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(460, 65);
            this.panel1.TabIndex = 20;

            this.PokazBtn.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.PokazBtn.BackColor = System.Drawing.SystemColors.Control;
            this.PokazBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PokazBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons7;
            this.PokazBtn.ImageAlign = ContentAlignment.MiddleLeft;
            this.PokazBtn.Location = new System.Drawing.Point(241, 17);
            this.PokazBtn.Name = "PokazBtn";
            this.PokazBtn.Size = new System.Drawing.Size(86, 30);
            this.PokazBtn.TabIndex = 0;
            this.PokazBtn.Text = "Pokaż";
            this.PokazBtn.TextAlign = ContentAlignment.MiddleRight;
            this.PokazBtn.UseVisualStyleBackColor = false;
            this.PokazBtn.Click += new System.EventHandler(this.PokazBtn_Click);

            this.ZamknijBtn.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.ZamknijBtn.BackColor = System.Drawing.SystemColors.Control;
            this.ZamknijBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ZamknijBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ZamknijBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons2;
            this.ZamknijBtn.ImageAlign = ContentAlignment.MiddleLeft;
            this.ZamknijBtn.Location = new System.Drawing.Point(340, 17);
            this.ZamknijBtn.Name = "ZamknijBtn";
            this.ZamknijBtn.Size = new System.Drawing.Size(92, 30);
            this.ZamknijBtn.TabIndex = 1;
            this.ZamknijBtn.Text = "Zamknij";
            this.ZamknijBtn.TextAlign = ContentAlignment.MiddleRight;
            this.ZamknijBtn.UseVisualStyleBackColor = false;
            this.ZamknijBtn.Click += new System.EventHandler(this.ZamknijBtn_Click);

            this.lblDataOd.AutoSize = true;
            this.lblDataOd.Location = new System.Drawing.Point(12, 17);
            this.lblDataOd.Name = "lblDataOd";
            this.lblDataOd.Size = new System.Drawing.Size(58, 18);
            this.lblDataOd.TabIndex = 10;
            this.lblDataOd.Text = "Data od";

            this.datDataOd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datDataOd.Location = new System.Drawing.Point(150, 14);
            this.datDataOd.Name = "datDataOd";
            this.datDataOd.Size = new System.Drawing.Size(130, 24);
            this.datDataOd.TabIndex = 2;

            this.lblDataDo.AutoSize = true;
            this.lblDataDo.Location = new System.Drawing.Point(12, 53);
            this.lblDataDo.Name = "lblDataDo";
            this.lblDataDo.Size = new System.Drawing.Size(58, 18);
            this.lblDataDo.TabIndex = 11;
            this.lblDataDo.Text = "Data do";

            this.datDataDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datDataDo.Location = new System.Drawing.Point(150, 50);
            this.datDataDo.Name = "datDataDo";
            this.datDataDo.Size = new System.Drawing.Size(130, 24);
            this.datDataDo.TabIndex = 3;

            this.AcceptButton = this.PokazBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ZamknijBtn;
            this.ClientSize = new System.Drawing.Size(460, 160);
            this.Controls.Add(this.datDataDo);
            this.Controls.Add(this.lblDataDo);
            this.Controls.Add(this.datDataOd);
            this.Controls.Add(this.lblDataOd);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPrzychodyZaOkres";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dokumenty przychodu PZ za okres";
            this.Load += new System.EventHandler(this.FrmPrzychodyZaOkres_Load);

            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Pola

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button PokazBtn;
        public System.Windows.Forms.Button ZamknijBtn;
        private System.Windows.Forms.Label lblDataOd;
        private System.Windows.Forms.DateTimePicker datDataOd;
        private System.Windows.Forms.Label lblDataDo;
        private System.Windows.Forms.DateTimePicker datDataDo;
        #endregion
    }
}
