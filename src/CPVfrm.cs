/*
 * Shows CPV categories as top-level tree nodes, with the products assigned to them as child nodes,
 * and appends each category's turnover for a date range to its label. On Load the date range is
 * set and PobierzDane builds the tree, then calls ZaktualizujObroty. A node's Name encodes its
 * kind: "k" plus the category number for a category, "p" plus the product id for a product, and
 * every action checks or strips that prefix. Add, edit, assign and unassign either open a dialog
 * or write to the database, then call ZaktualizujObroty to rebuild the labels. Double-clicking a
 * product toggles its image index, which UsunPrzydzial reads as a mark.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Bravafen
{
	public partial class CPVFrm : Form
	{
		public CPVFrm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Rebuilds the tree from scratch in two passes. The first adds one bold top-level node per
		/// category. The second inserts each product that has a category number under the node
		/// keyed "k" plus that number. The progress bar is reused for both passes.
		/// </summary>
		private void PobierzDane()
		{
			string kod = "";
			prgLaduj.Visible = true;
			
			int ile;
			DataSet ds = new DataSet();
			ds = KategorieCPV.DajWszystko(ds);
			ile = ds.Tables[0].Rows.Count;
			// With no categories the Maximum is 0, and the loop below never advances the bar.
			prgLaduj.Maximum = ile;
			prgLaduj.Value = 0;

			treeCPV.Nodes.Clear();
			foreach(DataRow dr in ds.Tables[0].Rows)
			{
				KategorieCPV kat = KategorieCPV.DataRow2Kategorie_CPV(dr);
				kod = "k"+kat.nrCPV;
				TreeNode nodeNowy = treeCPV.Nodes.Add(kod,"("+kat.nrCPV+") "+kat.nazwa.ToUpper());
				nodeNowy.NodeFont = new Font(treeCPV.Font, FontStyle.Bold);
				prgLaduj.Value = prgLaduj.Value + 1;
			}
			// Sorting is switched on after the nodes are added, so the categories are ordered by
			// their label text, which starts with the category number.
			treeCPV.Sorted = true;
			//Pobranie przydzielonych produktów
			DataTable dt = new DataTable();
			dt = Module1.db.PolDajDT_DA("SELECT IdProduktu, Nazwa, NRCPV FROM Produkty WHERE NrCPV IS NOT NULL");
			// The bar is reset only when products exist. With none, the loop below does not run,
			// so the old Maximum is harmless.
			if (dt.Rows.Count > 0)
			{
				ile = dt.Rows.Count;
				prgLaduj.Maximum = ile;
				prgLaduj.Value = 0;
			}
			foreach (DataRow prw in dt.Rows)
			{
				Produkty prod = Produkty.DataRow2Produkty(prw);
				kod = "p" + prod.idProduktu.Value.ToString();
				if (prod.nrCPV != null)
					VBtoConverter.InsertNode(treeCPV.Nodes, "k" + prod.nrCPV, 4, kod, prod.nazwa);
				prgLaduj.Value = prgLaduj.Value + 1;
			}
			//Aktualizacja obrotow
			ZaktualizujObroty();

			prgLaduj.Visible = false;

			//Sprawdzenie czy ustawienie na pierwszym obiekcie
			if (treeCPV.GetNodeCount(true) > 0)
			{
				// Selecting the first category gives Edit and Delete a default target.
				TreeNode node = treeCPV.Nodes[0];
				treeCPV.SelectedNode = node;
			}
		}

		/// <summary>
		/// First resets every top-level label to its bare name and a black colour. Then, for each
		/// row returned for the chosen dates, it appends the gross or net value and its share of
		/// Module1.KwotaCPV. Categories with no row keep their bare label.
		/// </summary>
		public void ZaktualizujObroty()
		{
			string kod = "";
			string nazwa = "";
			string ile = "";
			decimal wartoscP;
			
			//Wyzerowanie wartosci pol tree
			TreeNode node = new TreeNode();
			if (treeCPV.GetNodeCount(true) == 0) return;
			node = treeCPV.Nodes[0];
			for(; node != null; node = node.NextNode )
			{
				// Each top-level label is forced to exactly 80 characters so the Substring(0, 62)
				// below always has enough text; a label with values (always longer than 80) is cut
				// back to its first 62. The tree uses Courier New, so fixed widths keep the value
				// columns aligned.
				if (node.Text.Length <= 80)
					node.Text = node.Text.PadRight(80);
				else
					node.Text = node.Text.Substring(0, 62).PadRight(80);
				node.ImageIndex = 0;
				node.ForeColor = Color.Black;
			}

			//Wypelnienie wartoscia
			DataTable dt = new DataTable();
			dt = KategorieCPV.WartosciWgKategorii(datOD.Value, datDO.Value);
			foreach (DataRow dr in dt.Rows)
			{
				kod = dr["NrCPV"].ToString();
				// Find with false searches only top-level nodes, which are the categories, and the
				// first match is used.
				TreeNode[] nd = treeCPV.Nodes.Find("k" + kod, false);
				// The first 62 characters hold the padded "(number) NAME" part.
				nazwa = nd[0].Text.Substring(0, 62);
				if (chNetto.Checked == false)
				{
					wartoscP = decimal.Parse( dr["Wartosc"].ToString() );
				}
				else
				{
					wartoscP = decimal.Parse( dr["WartoscNetto"].ToString() );
				}
				ile = wartoscP.ToString("n2") + " PLN";
				// For example, 1500 with KwotaCPV 30000 gives 1500*100/30000 = 5.00%. KwotaCPV 0
				// (not set, as on a new database) gives 0%.
				decimal procent = Module1.KwotaCPV == 0 ? 0 : wartoscP * 100 / Module1.KwotaCPV;
				// The amount is padded to 15 characters so the percentage column lines up in the
				// fixed-width font.
				nazwa = nazwa + ile.PadRight(15) + "(" + procent.ToString("n2") + "%)";
				nd[0].Text = nazwa;
				// The test is strictly greater: a share equal to ProcentCPV stays black.
				if( procent > Module1.ProcentCPV )
				{
					nd[0].ImageIndex = 2;
					nd[0].ForeColor = Color.Red;
				}
				else
				{
					nd[0].ImageIndex = 0;
					nd[0].ForeColor = Color.Black;
				}
			}
		}

		//Metoda usuwająca kategorię wraz z podkategoriami
		private void UsunKategorie()
		{
			// Requires a selected category. In one transaction it clears NrCPV on that category's
			// products and deletes the category row, then removes the node together with its
			// product children.
			string kod = "";

			if (treeCPV.GetNodeCount(true) == 0)
			{
				MessageBox.Show("Brak kategorii!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			kod = treeCPV.SelectedNode == null ? "" : treeCPV.SelectedNode.Name;
			if (!kod.StartsWith("k"))
			{
				MessageBox.Show("Proszę wybrać kategorię", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (MessageBox.Show("Usunięcie katagorii spowoduje usunięcie wszystkich przydziałów do tej kategorii. Czy na pewno usunąć wybraną kategorię?",
				"Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;
			// Strips the "k" prefix, leaving the category number used as parameter @0.
			kod = kod.Substring(1, kod.Length - 1);
			Module1.db.OtworzPolaczenie();
			Module1.db.OtworzTransakcje();
			Module1.db.PolBezW("UPDATE Produkty SET NrCPV = Null WHERE NrCPV=@0",kod,DbType.AnsiString,kod.Length);
			Module1.db.PolBezW("DELETE FROM KategorieCPV WHERE NrCPV=@0",kod,DbType.AnsiString,kod.Length);
			Module1.db.ZamknijTransakcje(true);
			Module1.db.ZamknijPolaczenie();
			treeCPV.Nodes.Remove(treeCPV.SelectedNode);
		}

		/// <summary>
		/// Counts the marked products (ImageIndex above 0) under every category and asks for
		/// confirmation. It then walks categories and products backwards, so each Remove does not
		/// shift the indices still to be visited.
		/// </summary>
		private void UsunPrzydzial()
		{
			if (treeCPV.GetNodeCount(true) == 0)
			{
				MessageBox.Show("Brak kategorii!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			int il;
			int ile = 0;
			int inl;
			int i;
			Produkty prod;
			//Sprawdzenie czy zazonaczone produkty
			foreach(TreeNode ndp in treeCPV.Nodes)
				foreach(TreeNode prk in ndp.Nodes)
					if(prk.ImageIndex > 0) ile++;
			if (ile == 0)
			{
				MessageBox.Show("Zaznacz produkty które mają być usunięte z kategorii!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			
			//Ilupytanie czy na pewno usunąć
			if (MessageBox.Show("Na pewno usunąć " + ile.ToString() + " produktów z kategorii?", null,
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;

			//Usinięcie operacji
			inl = treeCPV.Nodes.Count;
			for(i=inl-1; i >= 0; i--)
			{
				TreeNode nd = treeCPV.Nodes[i];
				il = nd.Nodes.Count;
				inl = il - 1;
				int j;
				for(j = inl; j >= 0; j--)
				{
					TreeNode prk = nd.Nodes[j];
					if( prk.ImageIndex > 0)
					{
						// The Name after the "p" prefix is the product id.
						prod = Produkty.DajObiekt(int.Parse(prk.Name.Substring(1)));
						prod.nrCPV = null;
						prod.Modyfikuj();
						// The parent is reset to its bare label and a black colour.
						nd.ImageIndex = 0;
						nd.ForeColor = Color.Black;
						// prk.Parent is nd, so this cuts the category label back to its
						// 62-character name part before ZaktualizujObroty re-adds the values.
						nd.Text = prk.Parent.Text.Substring(0, 62);
						nd.Nodes.Remove(prk);
					}
				}
			}
			ZaktualizujObroty();

		}

		private void DodajKategorie()
		{
			// An empty tree (a new database) has no selection; the new category goes to the top.
			string kod = treeCPV.SelectedNode == null ? "k" : treeCPV.SelectedNode.Name;
			if (kod.Substring(0, 1) != "k")
			{
				// When a product is selected, the selection moves to its parent category before
				// the dialog receives the tree.
				treeCPV.SelectedNode = treeCPV.SelectedNode.Parent;
			}
			using (CPVkatFrm frmKat = new CPVkatFrm(true, treeCPV))
				frmKat.ShowDialog();
			ZaktualizujObroty();
		}

		private void ZmienKategorie()
		{
			string kod = "";
			if (treeCPV.GetNodeCount(true) == 0)
			{
				MessageBox.Show("Brak kategorii!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			kod = treeCPV.SelectedNode == null ? "" : treeCPV.SelectedNode.Name;
			if (!kod.StartsWith("k"))
			{
				MessageBox.Show("Wybierz kategorię!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			using (CPVkatFrm frmKat = new CPVkatFrm(false, treeCPV))
				frmKat.ShowDialog();
			ZaktualizujObroty();
		}

		private void PrzydzielProdukty()
		{
			string kod = "";
			if (treeCPV.GetNodeCount(true) == 0)
			{
				MessageBox.Show("Brak kategorii!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// An empty Name would make Substring throw here, but product and category names always
			// carry a prefix.
			kod = treeCPV.SelectedNode == null ? "" : treeCPV.SelectedNode.Name.Substring(0, 1);
			if (kod != "k")
			{
				MessageBox.Show("Wybierz kategorię!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// Checks the fifth character of the Name, which is the fourth digit of the number.
			// "k12300000" has '0' there and is refused; "k12345000" has '4' and is allowed.
			if (treeCPV.SelectedNode.Name.Substring(4,1) == "0")
			{
				MessageBox.Show("Przydział do kategorii 3 znakowej jest zabroniony", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			using (CPVProduktyFrm prodFrm = new CPVProduktyFrm(treeCPV))
				prodFrm.ShowDialog();
			ZaktualizujObroty();
		}
		private void btnDodaj_Click(object sender, EventArgs e)
		{
			DodajKategorie();
		}

		private void btnUsun_Click(object sender, EventArgs e)
		{
			UsunKategorie();
		}

		private void btnZmien_Click(object sender, EventArgs e)
		{
			ZmienKategorie();
		}

		private void datOD_ValueChanged(object sender, EventArgs e)
		{
			ZaktualizujObroty();
		}

		private void datDO_ValueChanged(object sender, EventArgs e)
		{
			ZaktualizujObroty();
		}

		private void btnPrzydziel_Click(object sender, EventArgs e)
		{
			PrzydzielProdukty();
		}

		private void btnUsunPrzydzial_Click(object sender, EventArgs e)
		{
			UsunPrzydzial();
		}

		private void chNetto_CheckedChanged(object sender, EventArgs e)
		{
			ZaktualizujObroty();
		}

		private void btnZamknij_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void CPVFrm_Load(object sender, EventArgs e)
		{
			// Sets the range from 1 January of the current year to today. Any ValueChanged this
			// raises reaches ZaktualizujObroty while the tree is still empty, and it returns at
			// once.
			datOD.Value = new DateTime(DateTime.Today.Year, 1, 1);
			datDO.Value = DateTime.Today;
			PobierzDane();
		}

		private void treeCPV_DoubleClick(object sender, EventArgs e)
		{
			string kod = "";
			TreeNode node = new TreeNode();
			// Category nodes ignore the double-click. Only product nodes toggle between image 0
			// and 1, and SelectedImageIndex is kept equal to ImageIndex so the icon does not
			// change while the node is selected.
			if (treeCPV.GetNodeCount(true) == 0 || treeCPV.SelectedNode == null) return;
			node = treeCPV.SelectedNode;
			kod = node.Name.Substring(0, 1);
			if (kod != "k")
				if (node.ImageIndex <= 0)
				{
					node.ImageIndex = 1;
					node.SelectedImageIndex = 1;
				}
				else
				{
					node.ImageIndex = 0;
					node.SelectedImageIndex = 0;
				}

		}
	}
}
