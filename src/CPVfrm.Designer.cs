using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bravafen
{
	partial class CPVFrm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Declarations
		private System.Windows.Forms.ToolTip ToolTip1;

		#endregion
		#region Metody generowane przez Windows Form Designer

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CPVFrm));
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btnZamknij = new System.Windows.Forms.Button();
			this.btnZmien = new System.Windows.Forms.Button();
			this.btnDodaj = new System.Windows.Forms.Button();
			this.btnUsun = new System.Windows.Forms.Button();
			this.btnPrzydziel = new System.Windows.Forms.Button();
			this.btnUsunPrzydzial = new System.Windows.Forms.Button();
			this.prgLaduj = new System.Windows.Forms.ProgressBar();
			this.treeCPV = new System.Windows.Forms.TreeView();
			this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
			this.Label1 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.datDO = new System.Windows.Forms.DateTimePicker();
			this.datOD = new System.Windows.Forms.DateTimePicker();
			this.Frame2 = new System.Windows.Forms.GroupBox();
			this.Frame1 = new System.Windows.Forms.GroupBox();
			this.chNetto = new System.Windows.Forms.CheckBox();
			this.panel1.SuspendLayout();
			this.Frame2.SuspendLayout();
			this.Frame1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnZamknij
			// 
			this.btnZamknij.BackColor = System.Drawing.SystemColors.Control;
			this.btnZamknij.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btnZamknij.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnZamknij.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons2;
			this.btnZamknij.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnZamknij.Location = new System.Drawing.Point(750, 58);
			this.btnZamknij.Name = "btnZamknij";
			this.btnZamknij.Size = new System.Drawing.Size(100, 30);
			this.btnZamknij.TabIndex = 14;
			this.btnZamknij.Text = "Zamknij";
			this.btnZamknij.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.btnZamknij, "Zamknij okno");
			this.btnZamknij.UseVisualStyleBackColor = false;
			this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
			// 
			// btnZmien
			// 
			this.btnZmien.BackColor = System.Drawing.SystemColors.Control;
			this.btnZmien.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btnZmien.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnZmien.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons3;
			this.btnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnZmien.Location = new System.Drawing.Point(107, 55);
			this.btnZmien.Name = "btnZmien";
			this.btnZmien.Size = new System.Drawing.Size(106, 31);
			this.btnZmien.TabIndex = 10;
			this.btnZmien.Text = "Edytuj";
			this.btnZmien.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.btnZmien, "Zmień kategorię");
			this.btnZmien.UseVisualStyleBackColor = false;
			this.btnZmien.Click += new System.EventHandler(this.btnZmien_Click);
			// 
			// btnDodaj
			// 
			this.btnDodaj.BackColor = System.Drawing.SystemColors.Control;
			this.btnDodaj.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btnDodaj.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnDodaj.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons0;
			this.btnDodaj.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDodaj.Location = new System.Drawing.Point(20, 19);
			this.btnDodaj.Name = "btnDodaj";
			this.btnDodaj.Size = new System.Drawing.Size(81, 30);
			this.btnDodaj.TabIndex = 9;
			this.btnDodaj.Text = "Dodaj";
			this.btnDodaj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.btnDodaj, "Dodaj kategorię");
			this.btnDodaj.UseVisualStyleBackColor = false;
			this.btnDodaj.Click += new System.EventHandler(this.btnDodaj_Click);
			// 
			// btnUsun
			// 
			this.btnUsun.BackColor = System.Drawing.SystemColors.Control;
			this.btnUsun.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btnUsun.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnUsun.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons1;
			this.btnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnUsun.Location = new System.Drawing.Point(20, 55);
			this.btnUsun.Name = "btnUsun";
			this.btnUsun.Size = new System.Drawing.Size(81, 31);
			this.btnUsun.TabIndex = 8;
			this.btnUsun.Text = "Usuń";
			this.btnUsun.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.btnUsun, "Usuń kategorię");
			this.btnUsun.UseVisualStyleBackColor = false;
			this.btnUsun.Click += new System.EventHandler(this.btnUsun_Click);
			// 
			// btnPrzydziel
			// 
			this.btnPrzydziel.BackColor = System.Drawing.SystemColors.Control;
			this.btnPrzydziel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btnPrzydziel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnPrzydziel.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons0;
			this.btnPrzydziel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnPrzydziel.Location = new System.Drawing.Point(43, 19);
			this.btnPrzydziel.Name = "btnPrzydziel";
			this.btnPrzydziel.Size = new System.Drawing.Size(156, 30);
			this.btnPrzydziel.TabIndex = 13;
			this.btnPrzydziel.Text = "Przydziel        ";
			this.btnPrzydziel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.btnPrzydziel, "Przydziel do kategorii");
			this.btnPrzydziel.UseVisualStyleBackColor = false;
			this.btnPrzydziel.Click += new System.EventHandler(this.btnPrzydziel_Click);
			// 
			// btnUsunPrzydzial
			// 
			this.btnUsunPrzydzial.BackColor = System.Drawing.SystemColors.Control;
			this.btnUsunPrzydzial.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btnUsunPrzydzial.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnUsunPrzydzial.Image = global::Bravafen.Properties.Resources.GlownaFrm_imgButtons1;
			this.btnUsunPrzydzial.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnUsunPrzydzial.Location = new System.Drawing.Point(43, 55);
			this.btnUsunPrzydzial.Name = "btnUsunPrzydzial";
			this.btnUsunPrzydzial.Size = new System.Drawing.Size(156, 30);
			this.btnUsunPrzydzial.TabIndex = 12;
			this.btnUsunPrzydzial.Text = "Usuń przydział";
			this.btnUsunPrzydzial.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.btnUsunPrzydzial, "Usnuń wybrane przydziały");
			this.btnUsunPrzydzial.UseVisualStyleBackColor = false;
			this.btnUsunPrzydzial.Click += new System.EventHandler(this.btnUsunPrzydzial_Click);
			// 
			// prgLaduj
			// 
			this.prgLaduj.Location = new System.Drawing.Point(0, 543);
			this.prgLaduj.Name = "prgLaduj";
			this.prgLaduj.Size = new System.Drawing.Size(868, 10);
			this.prgLaduj.TabIndex = 13;
			this.prgLaduj.Visible = false;
			// 
			// treeCPV
			// 
			this.treeCPV.BackColor = System.Drawing.SystemColors.Window;
			this.treeCPV.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.treeCPV.ForeColor = System.Drawing.SystemColors.WindowText;
			this.treeCPV.FullRowSelect = true;
			this.treeCPV.HideSelection = false;
			this.treeCPV.HotTracking = true;
			this.treeCPV.ImageIndex = 0;
			this.treeCPV.ImageList = this.ImageList1;
			this.treeCPV.Location = new System.Drawing.Point(0, 2);
			this.treeCPV.Name = "treeCPV";
			this.treeCPV.SelectedImageIndex = 0;
			this.treeCPV.Size = new System.Drawing.Size(870, 545);
			this.treeCPV.TabIndex = 12;
			this.treeCPV.DoubleClick += new System.EventHandler(this.treeCPV_DoubleClick);
			// 
			// ImageList1
			// 
			this.ImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList1.ImageStream")));
			this.ImageList1.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.ImageList1.Images.SetKeyName(0, "PustaIcona");
			this.ImageList1.Images.SetKeyName(1, "chck");
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.BackColor = System.Drawing.SystemColors.Control;
			this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label1.Location = new System.Drawing.Point(260, 28);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(32, 18);
			this.Label1.TabIndex = 18;
			this.Label1.Text = "Od:";
			this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.BackColor = System.Drawing.SystemColors.Control;
			this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label2.Location = new System.Drawing.Point(260, 64);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(32, 18);
			this.Label2.TabIndex = 17;
			this.Label2.Text = "Do:";
			this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.datDO);
			this.panel1.Controls.Add(this.datOD);
			this.panel1.Controls.Add(this.Frame2);
			this.panel1.Controls.Add(this.btnZamknij);
			this.panel1.Controls.Add(this.Frame1);
			this.panel1.Controls.Add(this.Label1);
			this.panel1.Controls.Add(this.Label2);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 553);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(870, 100);
			this.panel1.TabIndex = 21;
			// 
			// datDO
			// 
			this.datDO.Location = new System.Drawing.Point(299, 59);
			this.datDO.Margin = new System.Windows.Forms.Padding(4);
			this.datDO.Name = "datDO";
			this.datDO.Size = new System.Drawing.Size(184, 24);
			this.datDO.TabIndex = 25;
			this.datDO.ValueChanged += new System.EventHandler(this.datDO_ValueChanged);
			// 
			// datOD
			// 
			this.datOD.Location = new System.Drawing.Point(300, 23);
			this.datOD.Margin = new System.Windows.Forms.Padding(4);
			this.datOD.Name = "datOD";
			this.datOD.Size = new System.Drawing.Size(184, 24);
			this.datOD.TabIndex = 24;
			this.datOD.ValueChanged += new System.EventHandler(this.datOD_ValueChanged);
			// 
			// Frame2
			// 
			this.Frame2.BackColor = System.Drawing.SystemColors.Control;
			this.Frame2.Controls.Add(this.btnPrzydziel);
			this.Frame2.Controls.Add(this.btnUsunPrzydzial);
			this.Frame2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Frame2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame2.Location = new System.Drawing.Point(511, 3);
			this.Frame2.Name = "Frame2";
			this.Frame2.Size = new System.Drawing.Size(216, 90);
			this.Frame2.TabIndex = 23;
			this.Frame2.TabStop = false;
			this.Frame2.Text = "Przydział do kategorii";
			// 
			// Frame1
			// 
			this.Frame1.BackColor = System.Drawing.SystemColors.Control;
			this.Frame1.Controls.Add(this.chNetto);
			this.Frame1.Controls.Add(this.btnZmien);
			this.Frame1.Controls.Add(this.btnDodaj);
			this.Frame1.Controls.Add(this.btnUsun);
			this.Frame1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Frame1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Frame1.Location = new System.Drawing.Point(4, 3);
			this.Frame1.Name = "Frame1";
			this.Frame1.Size = new System.Drawing.Size(234, 90);
			this.Frame1.TabIndex = 20;
			this.Frame1.TabStop = false;
			this.Frame1.Text = "Kategorie CPV";
			// 
			// chNetto
			// 
			this.chNetto.AutoSize = true;
			this.chNetto.BackColor = System.Drawing.SystemColors.Control;
			this.chNetto.Checked = true;
			this.chNetto.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chNetto.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.chNetto.ForeColor = System.Drawing.SystemColors.ControlText;
			this.chNetto.Location = new System.Drawing.Point(108, 24);
			this.chNetto.Name = "chNetto";
			this.chNetto.Size = new System.Drawing.Size(109, 22);
			this.chNetto.TabIndex = 14;
			this.chNetto.Text = "Obroty netto";
			this.chNetto.UseVisualStyleBackColor = false;
			this.chNetto.CheckedChanged += new System.EventHandler(this.chNetto_CheckedChanged);
			// 
			// CPVFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(870, 653);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.prgLaduj);
			this.Controls.Add(this.treeCPV);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CPVFrm";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Kategorie CPV";
			this.Load += new System.EventHandler(this.CPVFrm_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.Frame2.ResumeLayout(false);
			this.Frame1.ResumeLayout(false);
			this.Frame1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		#region Declarations1

		public Button btnZamknij;
		public ProgressBar prgLaduj;
		public TreeView treeCPV;
		public ImageList ImageList1;
		public Label Label1;
		public Label Label2;
		private Panel panel1;
		public GroupBox Frame2;
		public Button btnPrzydziel;
		public Button btnUsunPrzydzial;
		public GroupBox Frame1;
		public CheckBox chNetto;
		public Button btnZmien;
		public Button btnDodaj;
		public Button btnUsun;
		private DateTimePicker datOD;
		private DateTimePicker datDO;

		#endregion

	}
}
