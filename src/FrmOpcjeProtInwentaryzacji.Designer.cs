using System;
using System.Drawing;

namespace Bravafen
{
    internal partial class FrmOpcjeProtInwentaryzacji : System.Windows.Forms.Form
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
            this.lblNrProtokolu = new System.Windows.Forms.Label();
            this.tbxNrProtokolu = new System.Windows.Forms.TextBox();
            this.lblPrzewodniczacy = new System.Windows.Forms.Label();
            this.tbxPrzewodniczacy = new System.Windows.Forms.TextBox();
            this.lblCzlonkowie = new System.Windows.Forms.Label();
            this.tbxCzlonkowie = new System.Windows.Forms.TextBox();
            this.lblOdpowiedzialny = new System.Windows.Forms.Label();
            this.tbxOdpowiedzialny = new System.Windows.Forms.TextBox();

            this.panel1.SuspendLayout();
            this.SuspendLayout();

            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.OkBtn);
            this.panel1.Controls.Add(this.ZamknijBtn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 200);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(660, 65);
            this.panel1.TabIndex = 20;

            this.OkBtn.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.OkBtn.BackColor = System.Drawing.SystemColors.Control;
            this.OkBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.OkBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons7;
            this.OkBtn.ImageAlign = ContentAlignment.MiddleLeft;
            this.OkBtn.Location = new System.Drawing.Point(441, 17);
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
            this.ZamknijBtn.Location = new System.Drawing.Point(540, 17);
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
            this.lblData.Size = new System.Drawing.Size(102, 18);
            this.lblData.TabIndex = 10;
            this.lblData.Text = "Stan na dzień";

            this.datData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datData.Location = new System.Drawing.Point(290, 14);
            this.datData.Name = "datData";
            this.datData.Size = new System.Drawing.Size(130, 24);
            this.datData.TabIndex = 2;

            this.lblNrProtokolu.AutoSize = true;
            this.lblNrProtokolu.Location = new System.Drawing.Point(12, 53);
            this.lblNrProtokolu.Name = "lblNrProtokolu";
            this.lblNrProtokolu.Size = new System.Drawing.Size(123, 18);
            this.lblNrProtokolu.TabIndex = 11;
            this.lblNrProtokolu.Text = "Numer protokołu";

            this.tbxNrProtokolu.Location = new System.Drawing.Point(290, 50);
            this.tbxNrProtokolu.MaxLength = 50;
            this.tbxNrProtokolu.Name = "tbxNrProtokolu";
            this.tbxNrProtokolu.Size = new System.Drawing.Size(200, 24);
            this.tbxNrProtokolu.TabIndex = 3;

            this.lblPrzewodniczacy.AutoSize = true;
            this.lblPrzewodniczacy.Location = new System.Drawing.Point(12, 89);
            this.lblPrzewodniczacy.Name = "lblPrzewodniczacy";
            this.lblPrzewodniczacy.Size = new System.Drawing.Size(170, 18);
            this.lblPrzewodniczacy.TabIndex = 12;
            this.lblPrzewodniczacy.Text = "Przewodniczący komisji";

            this.tbxPrzewodniczacy.Location = new System.Drawing.Point(290, 86);
            this.tbxPrzewodniczacy.MaxLength = 100;
            this.tbxPrzewodniczacy.Name = "tbxPrzewodniczacy";
            this.tbxPrzewodniczacy.Size = new System.Drawing.Size(350, 24);
            this.tbxPrzewodniczacy.TabIndex = 4;

            this.lblCzlonkowie.AutoSize = true;
            this.lblCzlonkowie.Location = new System.Drawing.Point(12, 125);
            this.lblCzlonkowie.Name = "lblCzlonkowie";
            this.lblCzlonkowie.Size = new System.Drawing.Size(137, 18);
            this.lblCzlonkowie.TabIndex = 13;
            this.lblCzlonkowie.Text = "Członkowie komisji";

            this.tbxCzlonkowie.Location = new System.Drawing.Point(290, 122);
            this.tbxCzlonkowie.MaxLength = 200;
            this.tbxCzlonkowie.Name = "tbxCzlonkowie";
            this.tbxCzlonkowie.Size = new System.Drawing.Size(350, 24);
            this.tbxCzlonkowie.TabIndex = 5;

            this.lblOdpowiedzialny.AutoSize = true;
            this.lblOdpowiedzialny.Location = new System.Drawing.Point(12, 161);
            this.lblOdpowiedzialny.Name = "lblOdpowiedzialny";
            this.lblOdpowiedzialny.Size = new System.Drawing.Size(240, 18);
            this.lblOdpowiedzialny.TabIndex = 14;
            this.lblOdpowiedzialny.Text = "Osoba materialnie odpowiedzialna";

            this.tbxOdpowiedzialny.Location = new System.Drawing.Point(290, 158);
            this.tbxOdpowiedzialny.MaxLength = 100;
            this.tbxOdpowiedzialny.Name = "tbxOdpowiedzialny";
            this.tbxOdpowiedzialny.Size = new System.Drawing.Size(350, 24);
            this.tbxOdpowiedzialny.TabIndex = 6;

            this.AcceptButton = this.OkBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ZamknijBtn;
            this.ClientSize = new System.Drawing.Size(660, 265);
            this.Controls.Add(this.tbxOdpowiedzialny);
            this.Controls.Add(this.lblOdpowiedzialny);
            this.Controls.Add(this.tbxCzlonkowie);
            this.Controls.Add(this.lblCzlonkowie);
            this.Controls.Add(this.tbxPrzewodniczacy);
            this.Controls.Add(this.lblPrzewodniczacy);
            this.Controls.Add(this.tbxNrProtokolu);
            this.Controls.Add(this.lblNrProtokolu);
            this.Controls.Add(this.datData);
            this.Controls.Add(this.lblData);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOpcjeProtInwentaryzacji";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Protokół inwentaryzacji - opcje";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmOpcjeProtInwentaryzacji_FormClosed);
            this.Load += new System.EventHandler(this.FrmOpcjeProtInwentaryzacji_Load);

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
        private System.Windows.Forms.Label lblNrProtokolu;
        private System.Windows.Forms.TextBox tbxNrProtokolu;
        private System.Windows.Forms.Label lblPrzewodniczacy;
        private System.Windows.Forms.TextBox tbxPrzewodniczacy;
        private System.Windows.Forms.Label lblCzlonkowie;
        private System.Windows.Forms.TextBox tbxCzlonkowie;
        private System.Windows.Forms.Label lblOdpowiedzialny;
        private System.Windows.Forms.TextBox tbxOdpowiedzialny;
        #endregion
    }
}
