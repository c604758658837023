/*
 * Lists products that are not yet covered by any framework contract in the given date range and
 * lets the user attach the checked ones to the contract selected in a tree passed in from outside.
 * PobierzDane builds the list once, from the constructor. Products without a CPV code show in red
 * and can never be checked. Products that share a CPV code are merged into one list entry keyed by
 * that code. Przydziel writes one contract-to-CPV link per checked entry, for the node selected in
 * the shared tree at the moment of assigning. The arrow buttons change that selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Bravafen
{
	/// <summary>
	/// The item key prefix carries the entry's kind: "b" plus a product id for products without a
	/// CPV code, "p" plus a CPV code for entries that can be assigned.
	/// </summary>
	public class UmowyRamoweProduktyFrm : Form
	{
		private DateTime dOd;
		private DateTime dDo;
		public Button btnPrzydziel;
		public TextBox txtUmowa;
		public Button LewoBtn;
		private ToolTip ToolTip1;
		public Button PrawoBtn;
		public Button btnZamknij;
		public ProgressBar prgLoad;
		public ListView lstProdukty;
		private ColumnHeader lstProduktyColumnHeader0;
		private Panel panel1;
		/// <summary>
		/// Replaced by the caller's tree in the constructor, so selection changes made here are
		/// seen by the caller's tree too.
		/// </summary>
		public TreeView tree = new TreeView();
		private IContainer components = null;

		public UmowyRamoweProduktyFrm(TreeView pTree, DateTime pDataOd, DateTime pDataDo)
		{
			InitializeComponent();
			tree = pTree;
			dOd = pDataOd;
			dDo = pDataDo;
			// Only nodes whose name starts with "k" show their text in the contract box; others
			// leave it as it was.
			if (tree.SelectedNode.Name.Substring(0, 1) == "k")
			{
				txtUmowa.Text = tree.SelectedNode.Text;
			}
			PobierzDane();
		}
		private void PobierzDane()
		{
			DataSet tmpDs = new DataSet();
			Produkty.DajWszystko(tmpDs);
			prgLoad.Minimum = 0;
			prgLoad.Maximum = tmpDs.Tables[0].Rows.Count;
			prgLoad.Value = 0;
			prgLoad.Visible = true;
			bool istnieje;
			foreach (DataRow r in tmpDs.Tables[0].Rows)
			{
				istnieje = false;
				Produkty p = Produkty.DataRow2Produkty(r);
				// A blank CPV code makes the product unassignable, so it is listed in red and
				// lstProdukty_ItemCheck refuses to check it.
				if (String.IsNullOrWhiteSpace(p.idCPVWZZ))
				{
					ListViewItem li;
					li = lstProdukty.Items.Add("b" + p.idProduktu, p.nazwa, -1);
					li.ForeColor = Color.Red;
				}
				else
				{
					//sprawdzam czy nie istnieje na zadnej umowie w danym okresie od-do
					istnieje = false;
					DataSet ds = new DataSet();
					// A product is hidden if any contract linked to its CPV code has a record in
					// the dOd to dDo range; one match is enough.
					Umowy_CPVWZZ.DajWszystkoDlaIdCPV(0, p.idCPVWZZ, ds);
					foreach (DataRow rcpv in ds.Tables[0].Rows)
					{
						Umowy_CPVWZZ cp = Umowy_CPVWZZ.DataRow2Umowy_CPVWZZ(rcpv);
						DataSet dskonkretny = new DataSet();
						UmowyRamowe.DajWszystkoDlaPrzedzialuDatIUmowy(dOd, dDo, cp.idUmowy, dskonkretny);
						if (dskonkretny.Tables[0].Rows.Count > 0)
						{
							istnieje = true;
						}
					}
					//czy juz jest w liscie
					if (!istnieje)
					{
						bool istnieje2 = false;
						// Products sharing a code collapse into one entry, for example " A" and
						// then B give " A, B", so a single check assigns the code once.
						for (int i = 0; i < lstProdukty.Items.Count; i++)
						{
							if (lstProdukty.Items[i].Name == "p" + p.idCPVWZZ)
							{
								istnieje2 = true;
								lstProdukty.Items[i].Text = lstProdukty.Items[i].Text + ", " + p.nazwa;
							}
						}
						if (!istnieje2)
						{
							lstProdukty.Items.Add("p" + p.idCPVWZZ, " " + p.nazwa, -1);
						}
					}
				}
				prgLoad.Value++;
			}
			prgLoad.Visible = false;
			// The sort runs after loading so the merged names are ordered by their final text.
			lstProdukty.Sorting = SortOrder.Ascending;
			lstProdukty.Sort();

		}
		private void Przydziel()
		{
			string idumowy = "";
			string idCPV = "";
			if (Module1.TrybReadOnly)
			{
				MessageBox.Show("Baza otwarta w trybie tylko do odczytu. Nie można modyfikować danych!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			//czy cos jest zaznaczone
			int j = 0;
			foreach (ListViewItem wiersz in lstProdukty.Items)
			{
				if (wiersz.Checked)
				{
					j += 1;
				}
			}
			if (j == 0)
			{
				MessageBox.Show("Zaznacz produkty!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			//czy pytac o ile
			if (MessageBox.Show("Przydzielić " + j.ToString() + " produktów do umowy " + txtUmowa.Text + "?", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
			{
				return;
			}
			//budowa poczatkowa
			idumowy = tree.SelectedNode.Name;
			idumowy = idumowy.Substring(1);
			j = lstProdukty.Items.Count;
			DataSet dsInDane = new DataSet();
			Umowy_CPVWZZ.DajWszystko(dsInDane);
			//identyfikatory zaznaczonych pozycji


			foreach (ListViewItem itemp in lstProdukty.CheckedItems)
			{
				// Only "p" entries can be checked here, so dropping the prefix leaves a CPV code;
				// each checked entry adds one new link record with podmiot 0.
				idCPV = itemp.Name.Substring(1);

				Umowy_CPVWZZ cpv = new Umowy_CPVWZZ();
				cpv.idCPVWZZ = idCPV;
				cpv.idUmowy = idumowy;
				cpv.podmiot = 0;
				cpv.Dopisz();
			}
			Close();
		}
		private void btnZamknij_Click(object sender, EventArgs e)
		{
			Close();
		}
		private void LewoBtn_Click(object sender, System.EventArgs e)
		{
			// Moves only among siblings of the selected node and stops silently at either end.
			if (tree.SelectedNode.PrevNode == null)
			{
				return;
			}
			tree.SelectedNode = tree.SelectedNode.PrevNode;
			if (tree.SelectedNode.Name.Substring(0, 1) == "k")
			{
				txtUmowa.Text = tree.SelectedNode.Text;
			}
		}
		private void PrawoBtn_Click(object sender, System.EventArgs e)
		{
			if (tree.SelectedNode.NextNode == null)
			{
				return;
			}
			tree.SelectedNode = tree.SelectedNode.NextNode;
			if (tree.SelectedNode.Name.Substring(0, 1) == "k")
			{
				txtUmowa.Text = tree.SelectedNode.Text;
			}
		}
		private void lstProdukty_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			int opcja = e.Index;
			// Only red entries being checked are blocked; unchecking, and any non-red entry, pass
			// through.
			if (lstProdukty.Items[opcja].ForeColor != Color.Red)
			{
				return;
			}
			if (e.NewValue == CheckState.Unchecked)
			{
				return;
			}
			//brak' CPV
			e.NewValue = CheckState.Unchecked;
			(lstProdukty.Items[opcja]).Focused = true;
			MessageBox.Show("Produkt nie ma zdefiniowanego kodu CPV. Przydzielenie jest niemożliwe!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			// Mono ignores NewValue and checks the item anyway, so it is unchecked afterwards.
			lstProdukty.BeginInvoke((MethodInvoker)delegate { lstProdukty.Items[opcja].Checked = false; });
		}
		private void btnPrzydziel_Click(object sender, System.EventArgs e)
		{
			Przydziel();
		}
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
			this.components = new Container();
			this.btnPrzydziel = new Button();
			this.txtUmowa = new TextBox();
			this.LewoBtn = new Button();
			this.PrawoBtn = new Button();
			this.btnZamknij = new Button();
			this.prgLoad = new ProgressBar();
			this.lstProdukty = new ListView();
			this.lstProduktyColumnHeader0 = new ColumnHeader();
			this.ToolTip1 = new ToolTip(this.components);
			this.panel1 = new Panel();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnPrzydziel
			// 
			this.btnPrzydziel.BackColor = SystemColors.Control;
			this.btnPrzydziel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.btnPrzydziel.ForeColor = SystemColors.ControlText;
			this.btnPrzydziel.Location = new Point(10, 20);
			this.btnPrzydziel.Name = "btnPrzydziel";
			this.btnPrzydziel.Size = new Size(122, 30);
			this.btnPrzydziel.TabIndex = 12;
			this.btnPrzydziel.Text = "<< PRZYDZIEL";
			this.btnPrzydziel.UseVisualStyleBackColor = false;
			this.btnPrzydziel.Click += new EventHandler(this.btnPrzydziel_Click);
			// 
			// txtUmowa
			// 
			this.txtUmowa.BackColor = SystemColors.Window;
			this.txtUmowa.Dock = DockStyle.Top;
			this.txtUmowa.Enabled = false;
			this.txtUmowa.ForeColor = SystemColors.WindowText;
			this.txtUmowa.Location = new Point(0, 0);
			this.txtUmowa.Name = "txtUmowa";
			this.txtUmowa.Size = new Size(640, 24);
			this.txtUmowa.TabIndex = 11;
			// 
			// LewoBtn
			// 
			this.LewoBtn.BackColor = SystemColors.Control;
			this.LewoBtn.ForeColor = SystemColors.ControlText;
			this.LewoBtn.Image = Properties.Resources.GlownaFrm_imgButtons4;
			this.LewoBtn.ImageAlign = ContentAlignment.MiddleLeft;
			this.LewoBtn.Location = new Point(158, 19);
			this.LewoBtn.Name = "LewoBtn";
			this.LewoBtn.Size = new Size(172, 30);
			this.LewoBtn.TabIndex = 10;
			this.LewoBtn.TabStop = false;
			this.LewoBtn.Text = "Poprzednia kategoria";
			this.LewoBtn.TextAlign = ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.LewoBtn, "Poprzednia kategoria");
			this.LewoBtn.UseVisualStyleBackColor = false;
			this.LewoBtn.Click += new EventHandler(this.LewoBtn_Click);
			// 
			// PrawoBtn
			// 
			this.PrawoBtn.BackColor = SystemColors.Control;
			this.PrawoBtn.ForeColor = SystemColors.ControlText;
			this.PrawoBtn.Image = Properties.Resources.GlownaFrm_imgButtons5;
			this.PrawoBtn.ImageAlign = ContentAlignment.MiddleLeft;
			this.PrawoBtn.Location = new Point(336, 19);
			this.PrawoBtn.Name = "PrawoBtn";
			this.PrawoBtn.Size = new Size(165, 30);
			this.PrawoBtn.TabIndex = 9;
			this.PrawoBtn.TabStop = false;
			this.PrawoBtn.Text = "Następna kategoria";
			this.PrawoBtn.TextAlign = ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.PrawoBtn, "Następna kategoria");
			this.PrawoBtn.UseVisualStyleBackColor = false;
			this.PrawoBtn.Click += new EventHandler(this.PrawoBtn_Click);
			// 
			// btnZamknij
			// 
			this.btnZamknij.BackColor = SystemColors.Control;
			this.btnZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnZamknij.ForeColor = SystemColors.ControlText;
			this.btnZamknij.Image = Properties.Resources.GlownaFrm_imgButtons2;
			this.btnZamknij.ImageAlign = ContentAlignment.MiddleLeft;
			this.btnZamknij.Location = new Point(531, 19);
			this.btnZamknij.Name = "btnZamknij";
			this.btnZamknij.Size = new Size(94, 30);
			this.btnZamknij.TabIndex = 7;
			this.btnZamknij.Text = "Zamknij";
			this.btnZamknij.TextAlign = ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.btnZamknij, "Zamknij okno");
			this.btnZamknij.UseVisualStyleBackColor = false;
			this.btnZamknij.Click += new EventHandler(this.btnZamknij_Click);
			// 
			// prgLoad
			// 
			this.prgLoad.Dock = DockStyle.Bottom;
			this.prgLoad.Location = new Point(0, 505);
			this.prgLoad.Name = "prgLoad";
			this.prgLoad.Size = new Size(640, 11);
			this.prgLoad.TabIndex = 8;
			this.prgLoad.Visible = false;
			// 
			// lstProdukty
			// 
			this.lstProdukty.BackColor = SystemColors.Window;
			this.lstProdukty.CheckBoxes = true;
			this.lstProdukty.Columns.AddRange(new ColumnHeader[] { this.lstProduktyColumnHeader0 });
			this.lstProdukty.Dock = DockStyle.Fill;
			this.lstProdukty.ForeColor = SystemColors.WindowText;
			this.lstProdukty.LabelEdit = true;
			this.lstProdukty.Location = new Point(0, 24);
			this.lstProdukty.MultiSelect = false;
			this.lstProdukty.Name = "lstProdukty";
			this.lstProdukty.Size = new Size(640, 481);
			this.lstProdukty.Sorting = SortOrder.Ascending;
			this.lstProdukty.TabIndex = 13;
			this.lstProdukty.UseCompatibleStateImageBehavior = false;
			this.lstProdukty.View = View.Details;
			this.lstProdukty.ItemCheck += new ItemCheckEventHandler(this.lstProdukty_ItemCheck);
			// 
			// lstProduktyColumnHeader0
			// 
			this.lstProduktyColumnHeader0.Text = "Produkt";
			this.lstProduktyColumnHeader0.Width = 387;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.btnPrzydziel);
			this.panel1.Controls.Add(this.LewoBtn);
			this.panel1.Controls.Add(this.btnZamknij);
			this.panel1.Controls.Add(this.PrawoBtn);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new Point(0, 516);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(640, 73);
			this.panel1.TabIndex = 14;
			// 
			// UmowyRamoweProduktyFrm
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.CancelButton = this.btnZamknij;
			this.ClientSize = new Size(640, 589);
			this.Controls.Add(this.lstProdukty);
			this.Controls.Add(this.txtUmowa);
			this.Controls.Add(this.prgLoad);
			this.Controls.Add(this.panel1);
			this.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.Name = "UmowyRamoweProduktyFrm";
			this.ShowIcon = false;
			this.Text = "Nieprzydzielone produkty";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
