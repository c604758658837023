namespace Bravafen {
    partial class JPKMagazynFrm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.ZapiszBtn = new System.Windows.Forms.Button();
            this.ZamknijBtn = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.miesiacRok = new Infra.Formy.MiesiacRok();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxPlik = new System.Windows.Forms.TextBox();
            this.btnPlik = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ZapiszBtn
            // 
            this.ZapiszBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ZapiszBtn.BackColor = System.Drawing.SystemColors.Control;
            this.ZapiszBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ZapiszBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons7;
            this.ZapiszBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ZapiszBtn.Location = new System.Drawing.Point(380, 16);
            this.ZapiszBtn.Name = "ZapiszBtn";
            this.ZapiszBtn.Size = new System.Drawing.Size(85, 30);
            this.ZapiszBtn.TabIndex = 25;
            this.ZapiszBtn.TabStop = false;
            this.ZapiszBtn.Text = "Zapisz";
            this.ZapiszBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ZapiszBtn.UseVisualStyleBackColor = false;
            this.ZapiszBtn.Click += new System.EventHandler(this.ZapiszBtn_Click);
            // 
            // ZamknijBtn
            // 
            this.ZamknijBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ZamknijBtn.BackColor = System.Drawing.SystemColors.Control;
            this.ZamknijBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ZamknijBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ZamknijBtn.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons2;
            this.ZamknijBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ZamknijBtn.Location = new System.Drawing.Point(484, 16);
            this.ZamknijBtn.Name = "ZamknijBtn";
            this.ZamknijBtn.Size = new System.Drawing.Size(95, 30);
            this.ZamknijBtn.TabIndex = 26;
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
            this.panel1.Location = new System.Drawing.Point(0, 158);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(604, 60);
            this.panel1.TabIndex = 54;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(282, 18);
            this.label1.TabIndex = 55;
            this.label1.Text = "Utwórz JPK_Magazyn za okres m-c / rok";
            // 
            // miesiacRok
            // 
            this.miesiacRok.Blad = null;
            this.miesiacRok.Location = new System.Drawing.Point(335, 34);
            this.miesiacRok.Miesiac = 1;
            this.miesiacRok.Name = "miesiacRok";
            this.miesiacRok.Rok = 0;
            this.miesiacRok.Size = new System.Drawing.Size(208, 24);
            this.miesiacRok.TabIndex = 56;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(132, 18);
            this.label2.TabIndex = 57;
            this.label2.Text = "Plik JPK_Magazyn";
            // 
            // tbxPlik
            // 
            this.tbxPlik.Location = new System.Drawing.Point(178, 70);
            this.tbxPlik.Name = "tbxPlik";
            this.tbxPlik.Size = new System.Drawing.Size(348, 24);
            this.tbxPlik.TabIndex = 58;
            // 
            // btnPlik
            // 
            this.btnPlik.Location = new System.Drawing.Point(535, 70);
            this.btnPlik.Name = "btnPlik";
            this.btnPlik.Size = new System.Drawing.Size(33, 24);
            this.btnPlik.TabIndex = 59;
            this.btnPlik.Text = "...";
            this.btnPlik.UseVisualStyleBackColor = true;
            this.btnPlik.Click += new System.EventHandler(this.btnPlik_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.CheckFileExists = false;
            this.openFileDialog.CheckPathExists = false;
            this.openFileDialog.DefaultExt = "xml";
            this.openFileDialog.FileName = "JPK_Magazyn.xml";
            this.openFileDialog.Filter = "pliki XML (*.xml)|*.xml|Wszystkie pliki (*.*)|*.*";
            // 
            // JPKMagazynFrm
            // 
            this.AcceptButton = this.ZapiszBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.ZamknijBtn;
            this.ClientSize = new System.Drawing.Size(604, 218);
            this.Controls.Add(this.btnPlik);
            this.Controls.Add(this.tbxPlik);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.miesiacRok);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JPKMagazynFrm";
            this.ShowIcon = false;
            this.Text = "JPK Magazyn";
            this.Shown += new System.EventHandler(this.JPKMagazynFrm_Shown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Button ZapiszBtn;
        public System.Windows.Forms.Button ZamknijBtn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.MiesiacRok miesiacRok;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbxPlik;
        private System.Windows.Forms.Button btnPlik;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
    }
}
