using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Bravafen
{
	/// <summary>
	/// Adds or edits one row of Kategorie and keeps the product base tree in step: the category
	/// node is "k" plus IdKategorii under "ROOT", with the text "(nn) NAZWA".
	/// When tylkoPodglad is set the data are only shown and nothing is saved.
	/// </summary>
	public partial class NowaKategoriaFrm : System.Windows.Forms.Form
	{
		private TreeView drzewo;
		private bool nowa;
		private bool tylkoPodglad;
		private Kategorie kategoria = null;

		public NowaKategoriaFrm(TreeView pDrzewo, bool pNowa, bool pTylkoPodglad)
		: base()
		{
			InitializeComponent();
			drzewo = pDrzewo;
			nowa = pNowa;
			tylkoPodglad = pTylkoPodglad;
		}

		private void NowaKategoriaFrm_Load(object sender, EventArgs e)
		{
			if (nowa)
			{
				Text = "Nowa kategoria";
				kategoria = new Kategorie();
				kategoria.procentNormy = 1;
				// The next free number puts the new category at the end of the tree.
				kategoria.nr = Module1.db.PolDajInt("select COALESCE(max(Nr), 0) + 1 from Kategorie");
			}
			else
			{
				Text = "Kategoria";
				string klucz = drzewo.SelectedNode.Name;
				kategoria = Kategorie.DajObiekt(int.Parse(klucz.Substring(1)));
				if (kategoria == null)
				{
					MessageBox.Show("Nie znaleziono kategorii w bazie!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					Close();
					return;
				}
			}

			numNr.Value = Math.Max(numNr.Minimum, Math.Min(numNr.Maximum, kategoria.nr ?? 0));
			txtNazwa.Text = kategoria.nazwa;
			txtNorma.Text = (kategoria.norma ?? 0).ToString("0.##");
			txtProcentNormy.Text = (kategoria.procentNormy ?? 0).ToString("0.##");
			txtOpis.Text = kategoria.opis;

			if (tylkoPodglad)
			{
				numNr.Enabled = false;
				txtNazwa.ReadOnly = true;
				txtNorma.ReadOnly = true;
				txtProcentNormy.ReadOnly = true;
				txtOpis.ReadOnly = true;
				ZapiszBtn.Visible = false;
			}
		}

		/// <summary>
		/// Reads a decimal typed with either a comma or a dot.
		/// </summary>
		private static bool CzytajLiczbe(string tekst, out decimal wartosc)
		{
			string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			tekst = tekst.Trim().Replace(" ", "").Replace(",", sep).Replace(".", sep);
			if (tekst.Length == 0) tekst = "0";
			return decimal.TryParse(tekst, NumberStyles.Number, CultureInfo.CurrentCulture, out wartosc);
		}

		private void ZapiszBtn_Click(object sender, EventArgs e)
		{
			decimal norma;
			decimal procentNormy;

			if (txtNazwa.Text.Trim().Length == 0)
			{
				MessageBox.Show("Proszę podać nazwę kategorii", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtNazwa.Focus();
				return;
			}
			// Norma is decimal(6,2) and ProcentNormy decimal(3,2) in the table.
			if (!CzytajLiczbe(txtNorma.Text, out norma) || norma < 0 || norma >= 10000)
			{
				MessageBox.Show("Niepoprawna norma (0 - 9999,99)", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtNorma.Focus();
				return;
			}
			if (!CzytajLiczbe(txtProcentNormy.Text, out procentNormy) || procentNormy < 0 || procentNormy >= 10)
			{
				MessageBox.Show("Niepoprawny procent normy (ułamek 0 - 9,99; 1 = 100%)", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtProcentNormy.Focus();
				return;
			}
			string nazwa = txtNazwa.Text.Trim();
			DataTable dt = Module1.db.PolDajDT_DA("select IdKategorii from Kategorie where Nazwa=@0", nazwa, DbType.AnsiString, nazwa.Length);
			foreach (DataRow r in dt.Rows)
			{
				if (nowa || int.Parse(r["IdKategorii"].ToString()) != kategoria.idKategorii)
				{
					MessageBox.Show("Kategoria o takiej nazwie już istnieje!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					txtNazwa.Focus();
					return;
				}
			}

			int staryNr = kategoria.nr ?? 0;
			kategoria.nazwa = nazwa;
			kategoria.norma = Math.Round(norma, 2);
			kategoria.procentNormy = Math.Round(procentNormy, 2);
			kategoria.opis = txtOpis.Text;
			kategoria.nr = (int)numNr.Value;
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

			AktualizujDrzewo(staryNr);
			Close();
		}

		/// <summary>
		/// The node text is "(nn) NAZWA", as BazaProduktowFrm builds it. A renumbered node is taken
		/// out and put back, so a sorted tree places it again; its product nodes go with it.
		/// </summary>
		private void AktualizujDrzewo(int staryNr)
		{
			string klucz = "k" + kategoria.idKategorii.Value.ToString();
			string tekst = "(" + kategoria.nr.Value.ToString("00") + ") " + kategoria.nazwa.ToUpper();
			TreeNode wezel;

			if (nowa)
			{
				wezel = VBtoConverter.InsertNode(drzewo.Nodes, "ROOT", 4, klucz, tekst);
				wezel.NodeFont = new Font(drzewo.Font, FontStyle.Bold);
			}
			else
			{
				TreeNode[] znalezione = drzewo.Nodes.Find(klucz, true);
				if (znalezione.Length == 0) return;
				wezel = znalezione[0];
				if (staryNr != kategoria.nr.Value && wezel.Parent != null)
				{
					TreeNode rodzic = wezel.Parent;
					bool rozwiniety = wezel.IsExpanded;
					wezel.Remove();
					wezel.Text = tekst;
					rodzic.Nodes.Add(wezel);
					if (rozwiniety) wezel.Expand();
				}
				else
				{
					wezel.Text = tekst;
				}
			}
			drzewo.SelectedNode = wezel;
			wezel.EnsureVisible();
		}

		private void ZamknijBtn_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
