/*
 * Edits one category record held in a Normy object (age range, mass, and two list choices), either
 * for a new record or for an existing one. The constructor fills both drop-down lists and, in edit
 * mode, copies the record's values into the controls. The save handler parses and checks the
 * inputs, writes them into the same Normy object, and asks Normy whether the category collides
 * with a stored one. Only then does it call Dopisz or Modyfikuj and close the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Bravafen
{
	public class NormyKategoriaFrm : System.Windows.Forms.Form
	{
		
		#region  Kod generowany przez Projektanta formularzy systemu Windows 
		
		/// <summary>
		/// ptrybNowy chooses between adding (true) and editing (false); pNorma is the object the
		/// form reads and writes, not a copy.
		/// </summary>
		public NormyKategoriaFrm(bool ptrybNowy, Normy pNorma) : base()
		{
			
			//To wywołanie jest wymagane przez Projektanta formularzy systemu Windows.
			InitializeComponent();
			
			trybNowy = ptrybNowy;
			norma = pNorma;
			
			//Dodaje wszelkie inicjalizacje po wywołaniu InitializeComponent()
			int i = 0;
			// Items are taken from index 1 upward, so combo index i holds table entry i+1; the
			// save handler adds 1 to SelectedIndex to reverse this.
			for (i = 1; i <= 7; i++)
				PlecCbo.Items.Add(Module1.PlecKat[i]);
			PlecCbo.SelectedIndex = 0;
			for (i = 1; i <= 3; i++)
				AktywnoscCbo.Items.Add(Module1.AktywnoscKat[i]);
			AktywnoscCbo.SelectedIndex = 0;
			
			// In edit mode the record's values are read with .Value, so they must be set; setting
			// Text on a DropDownList selects the item with matching text.
			if (!trybNowy)
			{
				
				PlecCbo.Text = Module1.PlecKat[norma.plec.Value];
				// Ages are shown with one decimal place and mass with none, which matches the
				// rounding applied when saving.
				wiekOd.Text = (norma.wiek_od.Value).ToString("n1");
				wiekDo.Text = (norma.wiek_do.Value).ToString("n1");
				masa.Text = (norma.masa.Value).ToString("n0");
				AktywnoscCbo.Text = Module1.AktywnoscKat[norma.aktywnosc.Value];
				
			}
			
		}
		
		private System.Windows.Forms.Panel panel1;
		public System.Windows.Forms.Button zapisz;
		public System.Windows.Forms.Button zamknij;
		public System.Windows.Forms.ComboBox AktywnoscCbo;
		public System.Windows.Forms.ComboBox PlecCbo;
		public System.Windows.Forms.TextBox wiekDo;
		public System.Windows.Forms.TextBox masa;
		public System.Windows.Forms.TextBox wiekOd;
		public System.Windows.Forms.Label Label4;
		public System.Windows.Forms.Label Label3;
		public System.Windows.Forms.Label Label2;
		public System.Windows.Forms.Label Label1_3;
		public System.Windows.Forms.Label Label1_2;
		public System.Windows.Forms.Label Label1_1;
		public System.Windows.Forms.Label Label1_0;
		
		//Formularz zastępuje metodę Dispose służącą do czyszczenia listy składników.
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if ((components != null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		//Wymagane przez Projektanta formularzy systemu Windows
		private System.ComponentModel.IContainer components = null;
		
		//UWAGA: Następująca procedura jest wymagana przez Projektanta formularzy systemu Windows
		//Może być modyfikowana przy użyciu Projektanta formularzy systemu Windows.
		//Nie należy modyfikować przy użyciu edytora kodu.
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NormyKategoriaFrm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.zapisz = new System.Windows.Forms.Button();
			this.zamknij = new System.Windows.Forms.Button();
			this.AktywnoscCbo = new System.Windows.Forms.ComboBox();
			this.PlecCbo = new System.Windows.Forms.ComboBox();
			this.wiekDo = new System.Windows.Forms.TextBox();
			this.masa = new System.Windows.Forms.TextBox();
			this.wiekOd = new System.Windows.Forms.TextBox();
			this.Label4 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.Label1_3 = new System.Windows.Forms.Label();
			this.Label1_2 = new System.Windows.Forms.Label();
			this.Label1_1 = new System.Windows.Forms.Label();
			this.Label1_0 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.zapisz);
			this.panel1.Controls.Add(this.zamknij);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 195);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(451, 60);
			this.panel1.TabIndex = 41;
			// 
			// zapisz
			// 
			this.zapisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.zapisz.BackColor = System.Drawing.SystemColors.Control;
			this.zapisz.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.zapisz.ForeColor = System.Drawing.SystemColors.ControlText;
			this.zapisz.Image = (System.Drawing.Image)resources.GetObject("zapisz.Image");
			this.zapisz.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.zapisz.Location = new System.Drawing.Point(190, 12);
			this.zapisz.Name = "zapisz";
			this.zapisz.Size = new System.Drawing.Size(129, 30);
			this.zapisz.TabIndex = 19;
			this.zapisz.Text = "Zapisz zmiany";
			this.zapisz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.zapisz.UseVisualStyleBackColor = false;
			this.zapisz.Click += new System.EventHandler(this.zapisz_Click);
			// 
			// zamknij
			// 
			this.zamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.zamknij.BackColor = System.Drawing.SystemColors.Control;
			this.zamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.zamknij.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.zamknij.ForeColor = System.Drawing.SystemColors.ControlText;
			this.zamknij.Image = (System.Drawing.Image)resources.GetObject("zamknij.Image");
			this.zamknij.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.zamknij.Location = new System.Drawing.Point(325, 12);
			this.zamknij.Name = "zamknij";
			this.zamknij.Size = new System.Drawing.Size(90, 30);
			this.zamknij.TabIndex = 20;
			this.zamknij.Text = "Zamknij";
			this.zamknij.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.zamknij.UseVisualStyleBackColor = false;
			this.zamknij.Click += new System.EventHandler(this.zamknij_Click);
			// 
			// AktywnoscCbo
			// 
			this.AktywnoscCbo.BackColor = System.Drawing.SystemColors.Window;
			this.AktywnoscCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.AktywnoscCbo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.AktywnoscCbo.ForeColor = System.Drawing.SystemColors.WindowText;
			this.AktywnoscCbo.Location = new System.Drawing.Point(147, 125);
			this.AktywnoscCbo.Name = "AktywnoscCbo";
			this.AktywnoscCbo.Size = new System.Drawing.Size(228, 26);
			this.AktywnoscCbo.TabIndex = 34;
			// 
			// PlecCbo
			// 
			this.PlecCbo.BackColor = System.Drawing.SystemColors.Window;
			this.PlecCbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.PlecCbo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.PlecCbo.ForeColor = System.Drawing.SystemColors.WindowText;
			this.PlecCbo.Location = new System.Drawing.Point(147, 25);
			this.PlecCbo.Name = "PlecCbo";
			this.PlecCbo.Size = new System.Drawing.Size(232, 26);
			this.PlecCbo.TabIndex = 29;
			// 
			// wiekDo
			// 
			this.wiekDo.BackColor = System.Drawing.SystemColors.Window;
			this.wiekDo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.wiekDo.ForeColor = System.Drawing.SystemColors.WindowText;
			this.wiekDo.Location = new System.Drawing.Point(233, 57);
			this.wiekDo.Name = "wiekDo";
			this.wiekDo.Size = new System.Drawing.Size(50, 24);
			this.wiekDo.TabIndex = 31;
			// 
			// masa
			// 
			this.masa.BackColor = System.Drawing.SystemColors.Window;
			this.masa.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.masa.ForeColor = System.Drawing.SystemColors.WindowText;
			this.masa.Location = new System.Drawing.Point(147, 95);
			this.masa.Name = "masa";
			this.masa.Size = new System.Drawing.Size(50, 24);
			this.masa.TabIndex = 33;
			// 
			// wiekOd
			// 
			this.wiekOd.BackColor = System.Drawing.SystemColors.Window;
			this.wiekOd.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.wiekOd.ForeColor = System.Drawing.SystemColors.WindowText;
			this.wiekOd.Location = new System.Drawing.Point(147, 57);
			this.wiekOd.Name = "wiekOd";
			this.wiekOd.Size = new System.Drawing.Size(50, 24);
			this.wiekOd.TabIndex = 30;
			// 
			// Label4
			// 
			this.Label4.BackColor = System.Drawing.SystemColors.Control;
			this.Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Label4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label4.Location = new System.Drawing.Point(287, 61);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(48, 17);
			this.Label4.TabIndex = 40;
			this.Label4.Text = "lat";
			this.Label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label3
			// 
			this.Label3.BackColor = System.Drawing.SystemColors.Control;
			this.Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Label3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label3.Location = new System.Drawing.Point(203, 95);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(40, 21);
			this.Label3.TabIndex = 39;
			this.Label3.Text = "kg";
			this.Label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label2
			// 
			this.Label2.BackColor = System.Drawing.SystemColors.Control;
			this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label2.Location = new System.Drawing.Point(203, 59);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(27, 19);
			this.Label2.TabIndex = 38;
			this.Label2.Text = "-";
			this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Label1_3
			// 
			this.Label1_3.BackColor = System.Drawing.SystemColors.Control;
			this.Label1_3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Label1_3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label1_3.Location = new System.Drawing.Point(31, 126);
			this.Label1_3.Name = "Label1_3";
			this.Label1_3.Size = new System.Drawing.Size(97, 23);
			this.Label1_3.TabIndex = 37;
			this.Label1_3.Text = "Aktywność";
			this.Label1_3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label1_2
			// 
			this.Label1_2.BackColor = System.Drawing.SystemColors.Control;
			this.Label1_2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Label1_2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label1_2.Location = new System.Drawing.Point(78, 98);
			this.Label1_2.Name = "Label1_2";
			this.Label1_2.Size = new System.Drawing.Size(50, 15);
			this.Label1_2.TabIndex = 36;
			this.Label1_2.Text = "Masa";
			this.Label1_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label1_1
			// 
			this.Label1_1.BackColor = System.Drawing.SystemColors.Control;
			this.Label1_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Label1_1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label1_1.Location = new System.Drawing.Point(78, 62);
			this.Label1_1.Name = "Label1_1";
			this.Label1_1.Size = new System.Drawing.Size(50, 15);
			this.Label1_1.TabIndex = 35;
			this.Label1_1.Text = "Wiek";
			this.Label1_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label1_0
			// 
			this.Label1_0.BackColor = System.Drawing.SystemColors.Control;
			this.Label1_0.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Label1_0.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Label1_0.Location = new System.Drawing.Point(78, 30);
			this.Label1_0.Name = "Label1_0";
			this.Label1_0.Size = new System.Drawing.Size(50, 15);
			this.Label1_0.TabIndex = 32;
			this.Label1_0.Text = "Płeć";
			this.Label1_0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// NormyKategoriaFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.zamknij;
			this.ClientSize = new System.Drawing.Size(451, 255);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.AktywnoscCbo);
			this.Controls.Add(this.PlecCbo);
			this.Controls.Add(this.wiekDo);
			this.Controls.Add(this.masa);
			this.Controls.Add(this.wiekOd);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.Label1_3);
			this.Controls.Add(this.Label1_2);
			this.Controls.Add(this.Label1_1);
			this.Controls.Add(this.Label1_0);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NormyKategoriaFrm";
			this.ShowInTaskbar = false;
			this.Text = "NormyKategoriaFrm";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
		private Normy norma;
		private bool trybNowy;
		
		private void zamknij_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			Close();
		}
		
		/// <summary>
		/// Parses each field in turn and stops at the first one that fails, selecting its text and
		/// focusing it. Range checks follow, then the collision check, then the save.
		/// </summary>
		private void zapisz_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// One limit serves both the upper age and the mass.
			int max = 150;
			
			try
			{
				// Parsing uses the current culture. Math.Round with default midpoint rounding goes
				// to even, so 12.25 becomes 12.2.
				norma.wiek_od = Math.Round(decimal.Parse(wiekOd.Text), 1);
			}
			catch
			{
				MessageBox.Show("Błędna wartość", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				wiekOd.Select(0, wiekOd.Text.Length);
				wiekOd.Focus();
				return;
			}
			
			try
			{
				norma.wiek_do = Math.Round(decimal.Parse(wiekDo.Text), 1);
			}
			catch
			{
				MessageBox.Show("Błędna wartość", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				wiekDo.Select(0, wiekDo.Text.Length);
				wiekDo.Focus();
				return;
			}
			
			try
			{
				// Mass is rounded to a whole number, for example 70.5 becomes 70.
				norma.masa = Math.Round(decimal.Parse(masa.Text));
			}
			catch
			{
				MessageBox.Show("Błędna wartość", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				masa.Select(0, masa.Text.Length);
				masa.Focus();
				return;
			}
			
			// Age from must be at least 0 and not above age to; equal ages pass.
			if (norma.wiek_od < 0 || norma.wiek_od > norma.wiek_do)
			{
				MessageBox.Show("Błędna wartość", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				wiekOd.Select(0, wiekOd.Text.Length);
				wiekOd.Focus();
			}
			else if (norma.wiek_do > max)
			{
				MessageBox.Show("Błędna wartość", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				wiekDo.Select(0, wiekDo.Text.Length);
				wiekDo.Focus();
			}
			else if (norma.masa <= 0 || norma.masa > max)
			{
				MessageBox.Show("Błędna wartość", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				masa.Select(0, masa.Text.Length);
				masa.Focus();
			}
			else
			{
				//Zapisuje zmiany
				norma.plec = PlecCbo.SelectedIndex + 1;
				norma.aktywnosc = AktywnoscCbo.SelectedIndex + 1;
				// In edit mode idNormy is also passed to CzyIstnieje. A true result blocks the
				// save and leaves the form open.
				if ((trybNowy == true && Normy.CzyIstnieje(0, norma.plec.Value, norma.wiek_od.Value, norma.wiek_do.Value, norma.masa.Value, norma.aktywnosc.Value) == true) || (trybNowy == false && Normy.CzyIstnieje(0, norma.idNormy.Value, norma.plec.Value, norma.wiek_od.Value, norma.wiek_do.Value, norma.masa.Value, norma.aktywnosc.Value) == true))
				{
					MessageBox.Show("Wprowadzona kategoria koliduje z już istniejacą kategorią", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					if (trybNowy)
						norma.Dopisz();
					else
						norma.Modyfikuj();
					
					// The form closes only after a successful add or modify.
					Close();
				}
			}
			
		}
	}
	
}
