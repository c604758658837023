using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace Bravafen
{
	/// <summary>
	/// Finds in a tree the next node whose text contains the typed text (case-insensitive),
	/// selects it and makes it visible. Every search goes on from the selected node and wraps
	/// round to the top once. With tylkoProdukty only product nodes (keys "p...") are matched.
	/// </summary>
	public partial class ZnajdzProduktFrm : System.Windows.Forms.Form
	{
		private TreeView drzewo;
		private bool tylkoProdukty;

		public ZnajdzProduktFrm(TreeView pDrzewo, bool pTylkoProdukty)
		: base()
		{
			InitializeComponent();
			drzewo = pDrzewo;
			tylkoProdukty = pTylkoProdukty;
		}

		/// <summary>
		/// All nodes in display order (parent before its children).
		/// </summary>
		private static void Zbierz(TreeNodeCollection wezly, List<TreeNode> lista)
		{
			foreach (TreeNode t in wezly)
			{
				lista.Add(t);
				Zbierz(t.Nodes, lista);
			}
		}

		private void SzukajBtn_Click(object sender, EventArgs e)
		{
			string szukany = txtSzukaj.Text.Trim();
			if (szukany.Length == 0)
			{
				txtSzukaj.Focus();
				return;
			}

			List<TreeNode> wezly = new List<TreeNode>();
			Zbierz(drzewo.Nodes, wezly);
			int start = drzewo.SelectedNode == null ? -1 : wezly.IndexOf(drzewo.SelectedNode);
			CompareInfo ci = CultureInfo.CurrentCulture.CompareInfo;

			for (int i = 1; i <= wezly.Count; i++)
			{
				TreeNode t = wezly[(start + i) % wezly.Count];
				if (tylkoProdukty && !t.Name.StartsWith("p")) continue;
				if (ci.IndexOf(t.Text, szukany, CompareOptions.IgnoreCase) >= 0)
				{
					drzewo.SelectedNode = t;
					t.EnsureVisible();
					return;
				}
			}
			MessageBox.Show("Nie znaleziono: " + szukany, "Szukaj", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void ZamknijBtn_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
