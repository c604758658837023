using System;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Bravafen
{
	/// <summary>
	/// Adds or edits one framework contract (UmowyRamowe, podmiot 0) and keeps UmowyRamoweFrm's
	/// tree in step: the contract node is "k" plus IdUmowy at the top level, with the text
	/// "(IdUmowy) NAZWASKR   yyyy-MM-dd - yyyy-MM-dd" (the window's date range). IdUmowy is the
	/// key, so it can be typed only for a new contract.
	/// </summary>
	public partial class UmowyRamoweDMFrm : System.Windows.Forms.Form
	{
		private bool nowa;
		private UmowyRamowe umowa;
		private TreeView drzewo;

		public UmowyRamoweDMFrm(bool pNowa, UmowyRamowe pUmowa, TreeView pDrzewo)
		: base()
		{
			InitializeComponent();
			nowa = pNowa;
			umowa = pUmowa;
			drzewo = pDrzewo;
		}

		private void UmowyRamoweDMFrm_Load(object sender, EventArgs e)
		{
			if (nowa || umowa == null)
			{
				nowa = true;
				Text = "Nowa umowa ramowa";
				umowa = new UmowyRamowe();
				umowa.dataOd = new DateTime(DateTime.Today.Year, 1, 1);
				umowa.dataDo = new DateTime(DateTime.Today.Year, 12, 31);
			}
			else
			{
				Text = "Umowa ramowa";
				txtIdUmowy.ReadOnly = true;
				txtIdUmowy.TabStop = false;
			}
			txtIdUmowy.Text = umowa.idUmowy;
			txtNazwaSkr.Text = umowa.nazwaSkr;
			txtOpis.Text = umowa.opis;
			txtWartBrutto.Text = (umowa.wartBrutto ?? 0).ToString("0.00");
			datOd.Value = (umowa.dataOd == null || umowa.dataOd.Value < datOd.MinDate) ? DateTime.Today : umowa.dataOd.Value;
			datDo.Value = (umowa.dataDo == null || umowa.dataDo.Value < datDo.MinDate) ? DateTime.Today : umowa.dataDo.Value;
			numLiczbaDni.Value = Math.Max(numLiczbaDni.Minimum, Math.Min(numLiczbaDni.Maximum, umowa.liczbaDniZywienia ?? 0));
		}

		private void ZapiszBtn_Click(object sender, EventArgs e)
		{
			string id = txtIdUmowy.Text.Trim();
			string nazwaSkr = txtNazwaSkr.Text.Trim();
			decimal wartosc;

			if (id.Length == 0)
			{
				MessageBox.Show("Proszę podać identyfikator umowy", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtIdUmowy.Focus();
				return;
			}
			if (nowa && UmowyRamowe.CzyIstnieje(0, id))
			{
				MessageBox.Show("Umowa o takim identyfikatorze już istnieje!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtIdUmowy.Focus();
				return;
			}
			if (nazwaSkr.Length == 0)
			{
				MessageBox.Show("Proszę podać nazwę skróconą umowy", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtNazwaSkr.Focus();
				return;
			}
			string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			string tekst = txtWartBrutto.Text.Trim().Replace(" ", "").Replace(",", sep).Replace(".", sep);
			if (tekst.Length == 0) tekst = "0";
			// WartBrutto is decimal(16,2).
			if (!decimal.TryParse(tekst, NumberStyles.Number, CultureInfo.CurrentCulture, out wartosc) || wartosc < 0 || wartosc >= 100000000000000m)
			{
				MessageBox.Show("Niepoprawna wartość brutto umowy", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtWartBrutto.Focus();
				return;
			}
			if (datOd.Value.Date > datDo.Value.Date)
			{
				MessageBox.Show("Data początku umowy jest późniejsza niż data końca!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				datOd.Focus();
				return;
			}

			umowa.podmiot = 0;
			umowa.idUmowy = id;
			umowa.nazwaSkr = nazwaSkr;
			umowa.opis = txtOpis.Text;
			umowa.wartBrutto = Math.Round(wartosc, 2);
			umowa.dataOd = datOd.Value.Date;
			umowa.dataDo = datDo.Value.Date;
			umowa.liczbaDniZywienia = (int)numLiczbaDni.Value;
			umowa.oper = "Bravafen";
			try
			{
				if (nowa)
					umowa.Dopisz();
				else
					umowa.Modyfikuj();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Nie można zapisać umowy!" + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			AktualizujDrzewo();
			Close();
		}

		/// <summary>
		/// The range in a label is the window's date range, not the contract's; it is taken from
		/// the node being edited or from any other contract node, and only failing that from the
		/// contract. UmowyRamoweFrm adds the value columns itself afterwards.
		/// </summary>
		private void AktualizujDrzewo()
		{
			string klucz = "k" + umowa.idUmowy;
			TreeNode[] znalezione = drzewo.Nodes.Find(klucz, false);
			TreeNode wezel = znalezione.Length > 0 ? znalezione[0] : null;

			Regex wzor = new Regex(@"\d{4}-\d{2}-\d{2} - \d{4}-\d{2}-\d{2}");
			string zakres = null;
			if (wezel != null && wzor.IsMatch(wezel.Text)) zakres = wzor.Match(wezel.Text).Value;
			foreach (TreeNode t in drzewo.Nodes)
			{
				if (zakres != null) break;
				if (wzor.IsMatch(t.Text)) zakres = wzor.Match(t.Text).Value;
			}
			if (zakres == null) zakres = umowa.dataOd.Value.ToString("yyyy-MM-dd") + " - " + umowa.dataDo.Value.ToString("yyyy-MM-dd");

			string tekst = "(" + umowa.idUmowy + ") " + umowa.nazwaSkr.ToUpper() + "   " + zakres;
			if (wezel == null)
			{
				wezel = drzewo.Nodes.Add(klucz, tekst);
				wezel.NodeFont = new Font(drzewo.Font, FontStyle.Bold);
			}
			else
			{
				wezel.Text = tekst;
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
