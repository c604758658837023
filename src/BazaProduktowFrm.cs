/*
 * Shows the product database as a tree and lets the user view, add, delete, copy, import and
 * search products and categories. Node keys carry the meaning: "ROOT" for the top node,
 * "k<IdKategorii>" for a category and "p<IdProduktu>k<IdKategorii>" for one product placed in one
 * category, so a product in several categories appears once under each. The tree is built once
 * when the form is first shown, and the handlers read the selected node's key to decide what to
 * do. The public Zmodyfikowano flag is set after a delete or copy is written to the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Bravafen
{
	public partial class BazaProduktowFrm : Form
	{
		public BazaProduktowFrm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Rebuilds the whole tree from two queries: category assignments joined with product data,
		/// and the categories ordered by Nr. Category nodes must exist before product nodes,
		/// because each product is placed by looking up its parent key.
		/// </summary>
		private void PobierzBaze()
		{
			string k = "";
			DataTable pomKat = new DataTable();
			DataTable pomProd = new DataTable();
			string sSQL = @"SELECT PRZYDZIALKATEGORII.IdProduktu, PRZYDZIALKATEGORII.IdKategorii, PRZYDZIALKATEGORII.Procent, PRODUKTY.Nazwa, PRODUKTY.Zlozony
                            FROM PRODUKTY INNER JOIN PRZYDZIALKATEGORII ON PRODUKTY.IdProduktu = PRZYDZIALKATEGORII.IdProduktu
                            order by PrzydzialKategorii.IdKategorii, Produkty.IdProduktu";
			pomProd = Module1.db.PolDajDT_DA(sSQL);

			sSQL = "select * From Kategorie order by Nr";
			pomKat.Clear();
			pomKat = Module1.db.PolDajDT_DA(sSQL);

			BazaProg.Minimum = 0;
			// The maximum is the row count plus one, so with no product rows it is 1 and Value 0
			// stays in range.
			BazaProg.Maximum = pomProd.Rows.Count + 1;
			BazaProg.Value = 0;

			BazaTree.Nodes.Clear();
			BazaTree.Nodes.Add("ROOT", "", null);
			TreeNode tn = BazaTree.Nodes["ROOT"];
			tn.NodeFont = new Font(BazaTree.Font, FontStyle.Bold);
			tn.Text = "BAZA PRODUKTÓW   ";
			BazaTree.Nodes["ROOT"].Expand();

			foreach (DataRow R in pomKat.Rows)
			{
				// For example IdKategorii 7 gives key "k7" and Nr 3 with name "okna" gives the
				// label "(03) OKNA".
				k = "k" + R["IdKategorii"].ToString();
				int nr = Int32.Parse(R["Nr"].ToString());
				TreeNode t = VBtoConverter.InsertNode(BazaTree.Nodes, "ROOT", 4, k, "(" + nr.ToString("00") + ") " + R["Nazwa"].ToString().ToUpper());
				t.NodeFont = new Font(BazaTree.Font, FontStyle.Bold);
			}
			foreach (DataRow R in pomProd.Rows)
			{
				// IdProduktu 12 in category 7 gives "p12k7", placed under the node "k7".
				k = "p" + R["IdProduktu"].ToString() + "k" + R["IdKategorii"].ToString();
				TreeNode tn1 = VBtoConverter.InsertNode(BazaTree.Nodes, "k" + R["IdKategorii"].ToString(), 4, k, R["Nazwa"].ToString());
				// The column text must parse as a boolean ("True"/"False"), otherwise bool.Parse
				// throws.
				if (bool.Parse(R["Zlozony"].ToString()))
				{
					tn1.ImageKey = "zlozony";
					tn1.SelectedImageKey = "zlozony";
				}
				BazaProg.Value = BazaProg.Value + 1;
			}
			BazaTree.Nodes["ROOT"].Expand();
			// Sort orders nodes by text, so categories end up ordered by their two-digit "(NN)"
			// prefix rather than by the query order.
			BazaTree.Sort();
			BazaTree.Focus();
			// Nothing in this form makes the bar visible again, so later rebuilds run without it.
			BazaProg.Visible = false;
		}

		/// <summary>
		/// Only the first character of the key decides the dialog: "k" opens the category form,
		/// anything else opens the product form.
		/// </summary>
		private void PokazSzczegoly()
		{
			string k = "";
			if (BazaTree.SelectedNode == null)
			{
				MessageBox.Show("Proszę wybrać produkt lub kategorię", "Wybierz", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			k = BazaTree.SelectedNode.Name;
			if (k == "ROOT")
			{
				MessageBox.Show("Proszę wybrać produkt lub kategorię", "Wybierz", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			k = StringExtensions.Left(k, 1);
			if (k == "k")
			{
				using (var frm = new NowaKategoriaFrm(BazaTree, false, false))
					frm.ShowDialog();
				return;
			}
			using (var frmProd = new NowyProdFrm(BazaTree, false, false))
				frmProd.ShowDialog();
		}

		/// <summary>
		/// Deletes the selected product or category after read-only, selection and confirmation
		/// checks; a product referenced by deliveries, or a category that still has child nodes, is
		/// refused.
		/// </summary>
		private void Usun()
		{
			DataTable dt = new DataTable();
			string k = "";
			string SzukanyKlucz = "";
			string ind = "";
			if (Module1.TrybReadOnly)
			{
				MessageBox.Show("Baza otwarta w trybie tylko do odczytu. Nie można modyfikować danych!", null, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			if (BazaTree.SelectedNode == null)
			{
				MessageBox.Show("Proszę wybrać produkt lub kategorię do usunięcia", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			SzukanyKlucz = BazaTree.SelectedNode.Name;
			// The previous sibling is taken before anything is removed so the view can be
			// re-expanded near the deleted spot; for a first child it is null and nothing is
			// expanded.
			var nodeJeden = BazaTree.SelectedNode.PrevNode;
			if (SzukanyKlucz == "ROOT")
			{
				MessageBox.Show("Proszę wybrać produkt lub kategorię do usunięcia", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			k = StringExtensions.Left(SzukanyKlucz, 1);
			if (k == "p")
			{
				if (MessageBox.Show("Na pewno usunąć produkt?", "Zdecyduj:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// Keys here always end in "k<IdKategorii>"; IndeksProd follows the main window's mode.
					ind = SzukanyKlucz.Substring(1, SzukanyKlucz.IndexOf("k") - 1);
					// The id is the text between "p" and "k", e.g. "p12k7" gives "12".
					dt = Module1.db.PolDajDT_DA("SELECT * FROM DOSTAWY WHERE IdProduktu=@0", ind, DbType.Int32, 32);
					if (dt.Rows.Count > 0)
					{
						MessageBox.Show("Nie można usunąć produktu ponieważ jest on powiązany z innymi informacjami w bazie (np: dostawami)", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
					// Every category assignment of the product is read so that all its nodes, not
					// just the selected one, leave the tree.
					dt = Module1.db.PolDajDT_DA("SELECT * FROM PrzydzialKategorii WHERE idProduktu=@0", ind, DbType.Int32, 32);
					foreach (DataRow R in dt.Rows)
					{
						string tmp = "p" + ind + "k" + Int32.Parse(R["IdKategorii"].ToString()).ToString();
						// Find searches all levels; the code takes the first match and expects one
						// to exist.
						TreeNode[] tn1 = BazaTree.Nodes.Find(tmp, true);
						// Under Mono a collection's Remove takes only its own children, so the node removes itself.
						tn1[0].Remove();
					}
					Module1.db.PolBezW("DELETE FROM PRODUKTY WHERE IdProduktu=@0", ind, DbType.Int32, 32);
					Zmodyfikowano = true;
				}
			}
			else
			{
				SzukanyKlucz = BazaTree.SelectedNode.Name;
				if (BazaTree.SelectedNode.Nodes.Count > 0)
				{
					MessageBox.Show("Nie można usunąć kategori ponieważ zawiera ona pewne produkty!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					if (MessageBox.Show("Na pewno usunąć kategorię?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// "k7" minus its first character gives 7.
						Module1.db.PolBezW("DELETE FROM KATEGORIE WHERE IdKategorii=@0", Int32.Parse(SzukanyKlucz.Substring(1, SzukanyKlucz.Length - 1)), DbType.Int32, 32);
						Zmodyfikowano = true;
						TreeNode[] tn1 = BazaTree.Nodes.Find(SzukanyKlucz, true);
						tn1[0].Remove();
					}
				}
			}
			if (nodeJeden != null)
			{
				// For a category sibling the parent is the ROOT node.
				nodeJeden.Parent.Expand();
				nodeJeden.Expand();
			}
		}

		/// <summary>
		/// ROOT selected opens a new category form; any other node, category or product, opens a
		/// new product form.
		/// </summary>
		private void Dodaj()
		{
			if (BazaTree.SelectedNode == null)
			{
				MessageBox.Show("Najpierw wybierz" + Environment.NewLine +
								"   kategorię - jeśli chcesz dopisać produkt, albo" + Environment.NewLine +
								"   ustaw się na szczycie - jeśli chcesz dopisywać kategorię", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (BazaTree.SelectedNode.Name == "ROOT")
			{
				using (var frm = new NowaKategoriaFrm(BazaTree, true, false))
					frm.ShowDialog();
				return;
			}
			using (var frmProd = new NowyProdFrm(BazaTree, true, false))
				frmProd.ShowDialog();
		}

		/// <summary>
		/// Copies the selected product and all its category assignments inside one transaction,
		/// adding a "_kopia" node for each assignment; on any exception the transaction is closed
		/// with false and the nodes added so far are removed.
		/// </summary>
		public void UtworzKopie()
		{
			// Declared outside the try block so the catch block can undo the tree nodes already
			// inserted.
			List<TreeNode> wezlyKopii = new List<TreeNode>();
			try
			{
				DataTable dtPrzydziały = new DataTable();
				DataTable dt = new DataTable();
				int id = 0;
				string sNowyProd = "";
				string k = "";
				string KluczTypu = "";
				string nazwaProduktu = "";
				bool Zlozony = false;
				if (Module1.TrybReadOnly)
				{
					MessageBox.Show("Baza otwarta w trybie tylko do odczytu. Nie można modyfikować danych!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				k = BazaTree.SelectedNode.Name;
				KluczTypu = StringExtensions.Left(k, 1);
				// The label is built from the node text, which for products is the product name.
				nazwaProduktu = BazaTree.SelectedNode.Text + "_kopia";
				if (KluczTypu != "p")
				{
					MessageBox.Show("Proszę wybrać produkt!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				id = int.Parse(k.Substring(1, k.IndexOf("k") - 1));

				// The new product row and every copied assignment are written under this
				// transaction, closed with true only after the loop finishes.
				Module1.db.OtworzPolaczenie();
				Module1.db.OtworzTransakcje();

				Produkty P = Produkty.DajObiekt(id);
				P.nazwa = P.nazwa + "_kopia";
				P.Dopisz();

				sNowyProd = P.idProduktu.Value.ToString();
				Zlozony = P.zlozony.Value;
				// Assignments are read for the source id, then each is re-pointed at the new
				// product before being written.
				dtPrzydziały = Module1.db.PolDajDT_DA("SELECT * FROM PrzydzialKategorii WHERE IdProduktu=@0", id, DbType.Int32, 32);
				foreach (DataRow R in dtPrzydziały.Rows)
				{
					PrzydzialKategorii Przyd = PrzydzialKategorii.DataRow2PrzydzialKategorii(R);
					Przyd.idProduktu = P.idProduktu;
					Przyd.dataCzas = DateTime.Now;
					Przyd.Dopisz();
					// A new id 40 in category 7 gives "p40k7".
					KluczTypu = "p" + sNowyProd + "k" + Przyd.idKategorii;
					TreeNode t = VBtoConverter.InsertNode(BazaTree.Nodes, "k" + Przyd.idKategorii, 4, KluczTypu, nazwaProduktu);
					wezlyKopii.Add(t);
					if (Zlozony)
						t.ImageKey = "zlozony";
				}

				Module1.db.ZamknijTransakcje(true);
				Module1.db.ZamknijPolaczenie();
				Zmodyfikowano = true;

				MessageBox.Show("Wykonano kopię produktu - wprowadź dane o VAT i kod CPV!\r\nNiekoniecznie  powinny być takie same jak dla produktu źródłowego dla kopii", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			catch
			{
				Module1.db.ZamknijTransakcje(false);
				Module1.db.ZamknijPolaczenie();
				foreach (TreeNode w in wezlyKopii)
					w.Remove();
				MessageBox.Show("Nie można utworzyć kopii produktu!", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Lets Shown load the tree only once per opening; reset in Load.
		/// </summary>
		private bool BazaPobrana = false;

		/// <summary>
		/// Public so it can be read from outside the form; reset to false in Load.
		/// </summary>
		public bool Zmodyfikowano = false;

		/// <summary>
		/// Double-click opens details only for product nodes; categories and ROOT are ignored here.
		/// </summary>
		private void BazaTree_DoubleClick(object sender, EventArgs e)
		{
			string k = "";
			string KluczTypu = "";
			if (BazaTree.SelectedNode == null)
				return;
			k = BazaTree.SelectedNode.Name;
			KluczTypu = StringExtensions.Left(k, 1);
			if (KluczTypu != "k" && k != "ROOT")
				PokazSzczegoly();
		}

		private void DodajBtn_Click(object sender, EventArgs e)
		{
			Dodaj();
		}

		/// <summary>
		/// Loading in Shown means the form is already on screen while the tree and progress bar
		/// fill.
		/// </summary>
		private void BazaProduktowFrm_Shown(object sender, EventArgs e)
		{
			if (!BazaPobrana)
			{
				PobierzBaze();
				BazaPobrana = true;
			}
		}

		private void BazaProduktowFrm_Load(object sender, EventArgs e)
		{
			Zmodyfikowano = false;
			BazaPobrana = false;
		}

		private void KopiaBtn_Click(object sender, EventArgs e)
		{
			UtworzKopie();
		}

		private void mnuKopia_Click(object sender, EventArgs e)
		{
			UtworzKopie();
		}

		private void mnuSzczegoly_Click(object sender, EventArgs e)
		{
			PokazSzczegoly();
		}

		private void mnuUsun_Click(object sender, EventArgs e)
		{
			Usun();
		}

		private void UsunBtn_Click(object sender, EventArgs e)
		{
			Usun();
		}

		private void ZamknijBtn_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void ZmienBtn_Click(object sender, EventArgs e)
		{
			PokazSzczegoly();
		}
        
        /// <summary>
        /// Imports products into the category of the selected node; ROOT or no selection is
        /// refused.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            bool czyPoprawna;

            czyPoprawna = BazaTree.SelectedNode != null;

            if (czyPoprawna)
                czyPoprawna = BazaTree.SelectedNode.Name.ToUpper() != "ROOT";

            if (!czyPoprawna)
            {
                MessageBox.Show("Proszę wybrać kategorię do której zostaną zaimportowane produkty", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Text after the first "k", so "k7" and "p12k7" both give "7" and a selected product
            // imports into its category.
            String idKategorii = BazaTree.SelectedNode.Name.Substring(BazaTree.SelectedNode.Name.IndexOf("k") + 1);
            TreeNode nadKategoria = BazaTree.SelectedNode;
            string nazwaKategorii = nadKategoria.Text;
            // For a category the parent is ROOT, so its own text is kept; for a product the parent
            // category's text is used.
            if (nadKategoria.Parent.Name.ToUpper() != "ROOT")
                nazwaKategorii = nadKategoria.Parent.Text;

            using (ImportFrm frmImport = new ImportFrm(int.Parse(idKategorii), nazwaKategorii))
            {
                frmImport.BazaTree = BazaTree;
                frmImport.ShowDialog();
                if (frmImport.aktualizowano)
                {
                    // After an import that changed data the tree is rebuilt, then the category is
                    // expanded and selected through ROOT, which is always the first node.
                    PobierzBaze();
                    BazaTree.Nodes[0].Nodes["k" + idKategorii].Expand();
                    BazaTree.SelectedNode = BazaTree.Nodes[0].Nodes["k" + idKategorii];
                }
            }
        }

        /// <summary>
        /// Opens the product search form modally over this form, passing the tree to it.
        /// </summary>
        private void menuItem1_Click(object sender, EventArgs e)
        {
            using (var form = new ZnajdzProduktFrm(BazaTree, true))
                form.ShowDialog(this);
        }
	}
}
