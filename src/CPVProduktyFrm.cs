using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Bravafen
{
	/// <summary>
	/// Assigns the checked products to the CPV code selected in CPVFrm's tree (Produkty.NrCPV) and
	/// moves their nodes "p&lt;IdProduktu&gt;" under that code's node "k&lt;NrCPV&gt;". By default only
	/// products without a code are listed; "Wszystkie produkty" also lists the others with their
	/// present code.
	/// </summary>
	public partial class CPVProduktyFrm : System.Windows.Forms.Form
	{
		private TreeView drzewo;
		private string nrCPV;

		public CPVProduktyFrm(TreeView pDrzewo)
		: base()
		{
			InitializeComponent();
			drzewo = pDrzewo;
			nrCPV = drzewo.SelectedNode.Name.Substring(1);
		}

		private void CPVProduktyFrm_Load(object sender, EventArgs e)
		{
			KategorieCPV kat = KategorieCPV.DajObiekt(nrCPV);
			txtKategoria.Text = "(" + nrCPV + ") " + (kat == null ? "" : kat.nazwa);
			PobierzDane();
		}

		private void PobierzDane()
		{
			string sql = "SELECT IdProduktu, Nazwa, NrCPV FROM Produkty";
			if (!chkWszystkie.Checked) sql += " WHERE NrCPV IS NULL OR NrCPV = ''";
			sql += " ORDER BY Nazwa";
			DataTable dt = Module1.db.PolDajDT_DA(sql);

			lstProdukty.BeginUpdate();
			lstProdukty.Items.Clear();
			foreach (DataRow r in dt.Rows)
			{
				string kod = r.IsNull("NrCPV") ? "" : r["NrCPV"].ToString();
				// Products already under this code have nothing to change.
				if (kod == nrCPV) continue;
				ListViewItem li = new ListViewItem(r["Nazwa"].ToString());
				li.Name = "p" + r["IdProduktu"].ToString();
				li.SubItems.Add(kod);
				lstProdukty.Items.Add(li);
			}
			lstProdukty.EndUpdate();
		}

		private void chkWszystkie_CheckedChanged(object sender, EventArgs e)
		{
			PobierzDane();
		}

		private void PrzydzielBtn_Click(object sender, EventArgs e)
		{
			if (lstProdukty.CheckedItems.Count == 0)
			{
				MessageBox.Show("Zaznacz produkty!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (MessageBox.Show("Przydzielić " + lstProdukty.CheckedItems.Count.ToString() + " produktów do kategorii " + txtKategoria.Text + "?", "Zdecyduj",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;

			try
			{
				Module1.db.OtworzPolaczenie();
				Module1.db.OtworzTransakcje();
				foreach (ListViewItem li in lstProdukty.CheckedItems)
				{
					Produkty prod = Produkty.DajObiekt(int.Parse(li.Name.Substring(1)));
					prod.nrCPV = nrCPV;
					prod.Modyfikuj();
				}
				Module1.db.ZamknijTransakcje(true);
				Module1.db.ZamknijPolaczenie();
			}
			catch (Exception ex)
			{
				Module1.db.ZamknijTransakcje(false);
				Module1.db.ZamknijPolaczenie();
				MessageBox.Show("Nie można przydzielić produktów!" + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			TreeNode kategoria = drzewo.SelectedNode;
			foreach (ListViewItem li in lstProdukty.CheckedItems)
			{
				TreeNode[] stare = drzewo.Nodes.Find(li.Name, true);
				foreach (TreeNode t in stare)
				{
					// The code the product leaves loses its value columns and colour, as in
					// CPVFrm.UsunPrzydzial; ZaktualizujObroty rebuilds them where turnover is left.
					TreeNode rodzic = t.Parent;
					t.Remove();
					if (rodzic != null)
					{
						rodzic.ImageIndex = 0;
						rodzic.ForeColor = Color.Black;
						if (rodzic.Text.Length > 62) rodzic.Text = rodzic.Text.Substring(0, 62);
					}
				}
				VBtoConverter.InsertNode(drzewo.Nodes, "k" + nrCPV, 4, li.Name, li.Text);
			}
			kategoria.Expand();
			Close();
		}

		private void ZamknijBtn_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
