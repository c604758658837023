using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bravafen
{
	/// <summary>
	/// Adds or edits one row of KategorieCPV and keeps CPVFrm's tree in step: the category node
	/// is "k" plus NrCPV at the top level, with the text "(NrCPV) NAZWA". The code is the key, so it
	/// can be typed, or found by the name typed in Nazwa ("Szukaj kodu"), only for a new category.
	/// </summary>
	public partial class CPVkatFrm : System.Windows.Forms.Form
	{
		private bool nowa;
		private TreeView drzewo;
		private KategorieCPV kategoria = null;
		private string[] znalezione;

		public CPVkatFrm(bool pNowa, TreeView pDrzewo)
		: base()
		{
			InitializeComponent();
			nowa = pNowa;
			drzewo = pDrzewo;
		}

		private void CPVkatFrm_Load(object sender, EventArgs e)
		{
			if (nowa)
			{
				Text = "Nowa kategoria CPV";
				kategoria = new KategorieCPV();
			}
			else
			{
				Text = "Kategoria CPV";
				kategoria = KategorieCPV.DajObiekt(drzewo.SelectedNode.Name.Substring(1));
				if (kategoria == null)
				{
					MessageBox.Show("Nie znaleziono kategorii w bazie!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					Close();
					return;
				}
				txtNrCPV.ReadOnly = true;
				txtNrCPV.TabStop = false;
				btnSzukajKodu.Enabled = false;
			}
			txtNrCPV.Text = kategoria.nrCPV;
			txtNazwa.Text = kategoria.nazwa;
			numPoziom.Value = Math.Max(numPoziom.Minimum, Math.Min(numPoziom.Maximum, kategoria.poziom ?? 1));
			txtOpis.Text = kategoria.opis;
		}

		/// <summary>
		/// Lists the CPV codes that the search service finds for the name typed in Nazwa; the answer
		/// of KodyCPV.Wczytaj is code|description|info| for each code.
		/// </summary>
		private void btnSzukajKodu_Click(object sender, EventArgs e)
		{
			string szukany = txtNazwa.Text.Trim();
			try
			{
				znalezione = KodyCPV.Wczytaj(szukany).Split('|');
			}
			catch (Exception ex)
			{
				MessageBox.Show("Nie można pobrać kodów CPV!" + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			lstKody.Items.Clear();
			for (int i = 0; i + 2 < znalezione.Length; i += 3)
				lstKody.Items.Add(znalezione[i] + "  " + znalezione[i + 1] + (znalezione[i + 2].Length > 0 ? " (" + znalezione[i + 2] + ")" : ""));
			if (lstKody.Items.Count == 0)
				MessageBox.Show("Nie znaleziono kodów CPV dla: " + szukany, "Szukaj kodu", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Takes the chosen code and its description into NrCPV and Nazwa.
		/// </summary>
		private void lstKody_DoubleClick(object sender, EventArgs e)
		{
			int i = lstKody.SelectedIndex;
			if (i < 0) return;
			txtNrCPV.Text = znalezione[3 * i];
			txtNazwa.Text = znalezione[3 * i + 1];
		}

		private void ZapiszBtn_Click(object sender, EventArgs e)
		{
			string nr = txtNrCPV.Text.Trim();
			string nazwa = txtNazwa.Text.Trim();

			if (nowa)
			{
				// A CPV code starts with eight digits (e.g. 15000000-8); CPVFrm reads its fourth digit.
				bool poprawny = nr.Length >= 8 && nr.IndexOf(' ') < 0;
				for (int i = 0; poprawny && i < 8; i++) poprawny = char.IsDigit(nr[i]);
				if (!poprawny)
				{
					MessageBox.Show("Kod CPV musi zaczynać się od 8 cyfr (np. 15000000-8)", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					txtNrCPV.Focus();
					return;
				}
				if (KategorieCPV.CzyIstnieje(nr))
				{
					MessageBox.Show("Kategoria o takim kodzie CPV już istnieje!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					txtNrCPV.Focus();
					return;
				}
			}
			if (nazwa.Length == 0)
			{
				MessageBox.Show("Proszę podać nazwę kategorii", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtNazwa.Focus();
				return;
			}

			kategoria.nrCPV = nr;
			kategoria.nazwa = nazwa;
			kategoria.poziom = (int)numPoziom.Value;
			kategoria.opis = txtOpis.Text;
			kategoria.oper = "Bravafen";
			try
			{
				if (nowa)
					kategoria.Dopisz();
				else
					kategoria.Modyfikuj();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Nie można zapisać kategorii!" + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// The value columns after the label are added again by CPVFrm.ZaktualizujObroty.
			string tekst = "(" + kategoria.nrCPV + ") " + kategoria.nazwa.ToUpper();
			TreeNode wezel;
			if (nowa)
			{
				wezel = drzewo.Nodes.Add("k" + kategoria.nrCPV, tekst);
				wezel.NodeFont = new Font(drzewo.Font, FontStyle.Bold);
			}
			else
			{
				wezel = drzewo.SelectedNode;
				wezel.Text = tekst;
			}
			drzewo.SelectedNode = wezel;
			wezel.EnsureVisible();
			Close();
		}

		private void ZamknijBtn_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
