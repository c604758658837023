using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bravafen
{
	/// <summary>
	/// Adds or edits one row of KategorieCPV and keeps CPVFrm's tree in step: the category node
	/// is "k" plus NrCPV at the top level, with the text "(NrCPV) NAZWA". The code is the key, so it
	/// can be typed only for a new category.
	/// </summary>
	public partial class CPVkatFrm : System.Windows.Forms.Form
	{
		private bool nowa;
		private TreeView drzewo;
		private KategorieCPV kategoria = null;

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
			}
			txtNrCPV.Text = kategoria.nrCPV;
			txtNazwa.Text = kategoria.nazwa;
			numPoziom.Value = Math.Max(numPoziom.Minimum, Math.Min(numPoziom.Maximum, kategoria.poziom ?? 1));
			txtOpis.Text = kategoria.opis;
		}

		// Wyszukiwanie kodu CPV po nazwie (KodyCPV) - miejsce na osobny krok: przycisk obok txtNrCPV
		// wpisze wybrany kod do txtNrCPV i nazwę do txtNazwa.

		private void ZapiszBtn_Click(object sender, EventArgs e)
		{
			string nr = txtNrCPV.Text.Trim();
			string nazwa = txtNazwa.Text.Trim();

			if (Module1.TrybReadOnly)
			{
				MessageBox.Show("Baza otwarta w trybie tylko do odczytu. Nie można modyfikować danych!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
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
