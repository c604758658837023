using System;
using System.Drawing;

namespace Bravafen
{
    internal partial class FrmOpcjeRptDziennySzczegolowy : System.Windows.Forms.Form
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
            this.lblData = new System.Windows.Forms.Label();
            this.datData = new System.Windows.Forms.DateTimePicker();
            this.lblGrupa = new System.Windows.Forms.Label();
            this.cbxGrupa = new System.Windows.Forms.ComboBox();

            this.panel1.SuspendLayout();
            this.SuspendLayout();

            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.OkBtn);
            this.panel1.Controls.Add(this.ZamknijBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 95);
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

            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(12, 17);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(42, 18);
            this.lblData.TabIndex = 10;
            this.lblData.Text = "Dzień";

            this.datData.Enabled = false;
            this.datData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datData.Location = new System.Drawing.Point(150, 14);
            this.datData.Name = "datData";
            this.datData.Size = new System.Drawing.Size(130, 24);
            this.datData.TabIndex = 2;

            this.lblGrupa.AutoSize = true;
            this.lblGrupa.Location = new System.Drawing.Point(12, 53);
            this.lblGrupa.Name = "lblGrupa";
            this.lblGrupa.Size = new System.Drawing.Size(116, 18);
            this.lblGrupa.TabIndex = 11;
            this.lblGrupa.Text = "Grupa posiłków";

            this.cbxGrupa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxGrupa.FormattingEnabled = true;
            this.cbxGrupa.Location = new System.Drawing.Point(150, 50);
            this.cbxGrupa.MaxDropDownItems = 20;
            this.cbxGrupa.Name = "cbxGrupa";
            this.cbxGrupa.Size = new System.Drawing.Size(430, 26);
            this.cbxGrupa.TabIndex = 3;

            this.AcceptButton = this.OkBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ZamknijBtn;
            this.ClientSize = new System.Drawing.Size(600, 160);
            this.Controls.Add(this.cbxGrupa);
            this.Controls.Add(this.lblGrupa);
            this.Controls.Add(this.datData);
            this.Controls.Add(this.lblData);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOpcjeRptDziennySzczegolowy";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Raport dzienny";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmOpcjeRptDziennySzczegolowy_FormClosed);
            this.Load += new System.EventHandler(this.FrmOpcjeRptDziennySzczegolowy_Load);

            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Pola

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button OkBtn;
        public System.Windows.Forms.Button ZamknijBtn;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.DateTimePicker datData;
        private System.Windows.Forms.Label lblGrupa;
        private System.Windows.Forms.ComboBox cbxGrupa;
        #endregion
    }
}
