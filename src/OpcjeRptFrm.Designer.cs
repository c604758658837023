using System;
using System.Drawing;

namespace Bravafen
{
    internal partial class OpcjeRptFrm : System.Windows.Forms.Form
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
            this.lblProdukt = new System.Windows.Forms.Label();
            this.cbxProdukt = new System.Windows.Forms.ComboBox();
            this.lblDataOd = new System.Windows.Forms.Label();
            this.datDataOd = new System.Windows.Forms.DateTimePicker();
            this.lblDataDo = new System.Windows.Forms.Label();
            this.datDataDo = new System.Windows.Forms.DateTimePicker();
            this.lblGrupa = new System.Windows.Forms.Label();
            this.cbxGrupa = new System.Windows.Forms.ComboBox();
            this.cbxOpcja = new System.Windows.Forms.CheckBox();

            this.panel1.SuspendLayout();
            this.SuspendLayout();

            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.OkBtn);
            this.panel1.Controls.Add(this.ZamknijBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 190);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 65);
            this.panel1.TabIndex = 10;

            this.OkBtn.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.OkBtn.BackColor = System.Drawing.SystemColors.Control;
            this.OkBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.OkBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons7;
            this.OkBtn.ImageAlign = ContentAlignment.MiddleLeft;
            this.OkBtn.Location = new System.Drawing.Point(375, 17);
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

            this.lblProdukt.AutoSize = true;
            this.lblProdukt.Location = new System.Drawing.Point(12, 17);
            this.lblProdukt.Name = "lblProdukt";
            this.lblProdukt.Size = new System.Drawing.Size(59, 18);
            this.lblProdukt.TabIndex = 11;
            this.lblProdukt.Text = "Produkt";

            this.cbxProdukt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxProdukt.FormattingEnabled = true;
            this.cbxProdukt.Location = new System.Drawing.Point(150, 14);
            this.cbxProdukt.MaxDropDownItems = 20;
            this.cbxProdukt.Name = "cbxProdukt";
            this.cbxProdukt.Size = new System.Drawing.Size(430, 26);
            this.cbxProdukt.TabIndex = 2;

            this.lblDataOd.AutoSize = true;
            this.lblDataOd.Location = new System.Drawing.Point(12, 53);
            this.lblDataOd.Name = "lblDataOd";
            this.lblDataOd.Size = new System.Drawing.Size(58, 18);
            this.lblDataOd.TabIndex = 12;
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
            this.lblDataDo.TabIndex = 13;
            this.lblDataDo.Text = "Data do";

            this.datDataDo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datDataDo.Location = new System.Drawing.Point(150, 86);
            this.datDataDo.Name = "datDataDo";
            this.datDataDo.Size = new System.Drawing.Size(130, 24);
            this.datDataDo.TabIndex = 4;

            this.lblGrupa.AutoSize = true;
            this.lblGrupa.Location = new System.Drawing.Point(12, 125);
            this.lblGrupa.Name = "lblGrupa";
            this.lblGrupa.Size = new System.Drawing.Size(116, 18);
            this.lblGrupa.TabIndex = 14;
            this.lblGrupa.Text = "Grupa posiłków";

            this.cbxGrupa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxGrupa.FormattingEnabled = true;
            this.cbxGrupa.Location = new System.Drawing.Point(150, 122);
            this.cbxGrupa.Name = "cbxGrupa";
            this.cbxGrupa.Size = new System.Drawing.Size(430, 26);
            this.cbxGrupa.TabIndex = 5;

            this.cbxOpcja.AutoSize = true;
            this.cbxOpcja.Location = new System.Drawing.Point(150, 158);
            this.cbxOpcja.Name = "cbxOpcja";
            this.cbxOpcja.Size = new System.Drawing.Size(330, 22);
            this.cbxOpcja.TabIndex = 6;
            this.cbxOpcja.Text = "Grupowanie wg 3 pierwszych znaków kodu CPV";
            this.cbxOpcja.UseVisualStyleBackColor = true;

            this.AcceptButton = this.OkBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ZamknijBtn;
            this.ClientSize = new System.Drawing.Size(600, 255);
            this.Controls.Add(this.cbxOpcja);
            this.Controls.Add(this.cbxGrupa);
            this.Controls.Add(this.lblGrupa);
            this.Controls.Add(this.datDataDo);
            this.Controls.Add(this.lblDataDo);
            this.Controls.Add(this.datDataOd);
            this.Controls.Add(this.lblDataOd);
            this.Controls.Add(this.cbxProdukt);
            this.Controls.Add(this.lblProdukt);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpcjeRptFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Opcje raportu";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OpcjeRptFrm_FormClosed);
            this.Load += new System.EventHandler(this.OpcjeRptFrm_Load);

            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Pola

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button OkBtn;
        public System.Windows.Forms.Button ZamknijBtn;
        private System.Windows.Forms.Label lblProdukt;
        private System.Windows.Forms.ComboBox cbxProdukt;
        private System.Windows.Forms.Label lblDataOd;
        private System.Windows.Forms.DateTimePicker datDataOd;
        private System.Windows.Forms.Label lblDataDo;
        private System.Windows.Forms.DateTimePicker datDataDo;
        private System.Windows.Forms.Label lblGrupa;
        private System.Windows.Forms.ComboBox cbxGrupa;
        private System.Windows.Forms.CheckBox cbxOpcja;
        #endregion
    }
}
