/*
 * Shows the Parametry table in a two-column grid, where values can be changed and new symbols
 * added. In copy mode the grid holds only the three copy symbols and has no new-row line. Wczytaj
 * fills the grid and stores each loaded row's value in its Tag. ZapiszBtn_Click commits the cell
 * being edited and runs Sprawdz over every row. It then writes typed rows, and loaded rows whose
 * value differs from their Tag, and reloads the grid so the Tags match the database again.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Bravafen
{
	/// <summary>
	/// Parametry programu (tabela Parametry): przegląd, zmiana wartości i dopisanie nowych
	/// symboli. Z tylkoKopia=true tylko parametry kopii bazy danych, bez nowych symboli.
	/// </summary>
	public partial class ParametryFrm : Form
	{
		/// <summary>
		/// In copy mode these rows are always shown, in this order, even when the table has no such
		/// symbol; the value is then empty. Saving writes such a row only if a value was entered,
		/// because an empty value equals its empty Tag.
		/// </summary>
		private static readonly string[] symboleKopii = { "KopiaŚcieżka", "KopiaIleDni", "KopiaAktŚcieżka" };
		// Zapisywane przez okno rejestracji (Rejestruj) - tutaj ani pokazywane, ani zmieniane.
		private static readonly string[] symboleRejestracji = { "Użytkownik", "KodUżytkownika", "Klucz", "IdVol", "Hasło", "IdProd", "DataRej", "DataWersji", "Termin" };
		// Liczby czytane przy starcie (Module1.InicjacjaBazy): wartość nie do odczytania zatrzymuje start programu.
		private static readonly string[] symboleCalkowite = { "DomL1", "DomL2", "DomL3" };
		/// <summary>
		/// Values must pass decimal.TryParse in the current culture; an empty value passes, as for
		/// symboleCalkowite.
		/// </summary>
		private static readonly string[] symboleLiczbowe = { "KwotaCPV", "ProcentCPV", "VATCPV" };

		private bool tylkoKopia;

		public ParametryFrm(bool tylkoKopia)
		{
			InitializeComponent();
			this.tylkoKopia = tylkoKopia;
			if (tylkoKopia)
			{
				Text = "Parametry kopii";
				// Without the new-row line every row has a Tag, so the new-symbol checks in
				// Sprawdz never apply in this mode.
				gridParametry.AllowUserToAddRows = false;
				lblInfo.Visible = false;
			}
		}

		private void ParametryFrm_Load(object sender, EventArgs e)
		{
			Wczytaj();
		}

		private void Wczytaj()
		{
			DataSet ds = new DataSet();
			Parametry.DajWszystko(ds);
			DataTable dt = ds.Tables["Parametry"];

			gridParametry.Rows.Clear();
			if (tylkoKopia)
			{
				foreach (string symbol in symboleKopii)
				{
					// Find looks up by the table's primary key; a symbol with no row gets an empty
					// value.
					DataRow dr = dt.Rows.Find(symbol);
					DodajWiersz(symbol, dr == null ? "" : dr["wartosc"].ToString());
				}
			}
			else
			{
				// An empty filter selects every row, sorted by symbol.
				foreach (DataRow dr in dt.Select("", "symbol"))
				{
					if (!CzyRejestracji(dr["symbol"].ToString()))
						DodajWiersz(dr["symbol"].ToString(), dr["wartosc"].ToString());
				}
			}
		}

		private void DodajWiersz(string symbol, string wartosc)
		{
			// Rows.Add returns the index of the added row, which is used to reach the row itself.
			DataGridViewRow wiersz = gridParametry.Rows[gridParametry.Rows.Add(symbol, wartosc)];
			wiersz.Cells[colSymbol.Index].ReadOnly = true;
			// Tag holds the value read from the database; a row without Tag was typed by the user.
			wiersz.Tag = wartosc;
		}

		private static bool CzyRejestracji(string symbol)
		{
			foreach (string s in symboleRejestracji)
				if (string.Equals(s, symbol, StringComparison.OrdinalIgnoreCase)) return true;
			return false;
		}

		private static string Tekst(DataGridViewCell komorka)
		{
			return komorka.Value == null ? "" : komorka.Value.ToString();
		}

		private bool Sprawdz()
		{
			foreach (DataGridViewRow wiersz in gridParametry.Rows)
			{
				if (wiersz.IsNewRow) continue;
				string symbol = Tekst(wiersz.Cells[colSymbol.Index]).Trim();
				string wartosc = Tekst(wiersz.Cells[colWartosc.Index]);
				string blad = null;

				if (wiersz.Tag == null)
				{
					// A typed row with both cells empty is ignored here, and ZapiszBtn_Click skips
					// it too because its symbol is empty.
					if (symbol.Length == 0 && wartosc.Length == 0) continue;
					if (symbol.Length == 0) blad = "Podaj symbol parametru";
					else if (symbol.Length > 50) blad = "Symbol parametru może mieć najwyżej 50 znaków";
					else if (CzyRejestracji(symbol)) blad = "Parametru " + symbol + " nie można zmieniać w tym oknie";
					else if (Parametry.CzyIstnieje(symbol) || CzyDwaRazy(symbol)) blad = "Parametr " + symbol + " już istnieje";
				}
				if (blad == null && wartosc.Length > 255) blad = "Wartość parametru może mieć najwyżej 255 znaków";
				int calkowita;
				decimal liczba;
				// Array.IndexOf matches symbols case-sensitively. For example, DomL1 with the
				// value 12a fails int.TryParse and gives the error, while the same text under an
				// unlisted symbol passes.
				if (blad == null && wartosc.Length > 0 && (Array.IndexOf(symboleCalkowite, symbol) >= 0 && !int.TryParse(wartosc, out calkowita)
					|| Array.IndexOf(symboleLiczbowe, symbol) >= 0 && !decimal.TryParse(wartosc, out liczba)))
					blad = "Wartość parametru " + symbol + " musi być liczbą";

				if (blad != null)
				{
					MessageBox.Show(blad, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
					// Checking stops at the first bad row, and the current cell moves to that
					// row's symbol.
					gridParametry.CurrentCell = wiersz.Cells[colSymbol.Index];
					return false;
				}
			}
			return true;
		}

		private bool CzyDwaRazy(string symbol)
		{
			int ile = 0;
			foreach (DataGridViewRow wiersz in gridParametry.Rows)
			{
				if (!wiersz.IsNewRow && string.Equals(Tekst(wiersz.Cells[colSymbol.Index]).Trim(), symbol, StringComparison.OrdinalIgnoreCase)) ile++;
			}
			// Counts rows with this symbol ignoring case, so Mleko and mleko are treated as the
			// same symbol.
			return ile > 1;
		}

		private void ZapiszBtn_Click(object sender, EventArgs e)
		{
			// Commits the cell still being edited, so its text is the one validated and saved.
			gridParametry.EndEdit();
			if (!Sprawdz()) return;

			int ile = 0;
			try
			{
				foreach (DataGridViewRow wiersz in gridParametry.Rows)
				{
					if (wiersz.IsNewRow) continue;
					string symbol = Tekst(wiersz.Cells[colSymbol.Index]).Trim();
					string wartosc = Tekst(wiersz.Cells[colWartosc.Index]);
					if (symbol.Length == 0) continue;
					// A loaded row is skipped when its value is unchanged. A typed row has no Tag
					// and is always written.
					if (wiersz.Tag != null && (string)wiersz.Tag == wartosc) continue;

					Parametry.ZapiszWartoscParametru(symbol, wartosc);
					// Nazwa placówki zarejestrowanego programu idzie też na serwer licencji.
					if (symbol == "Adres" && !Module1.TrybReadOnly) Module1.ZapiszNazweWS(wartosc);
					ile++;
				}
			}
			catch (Exception ex)
			{
				// Rows written before the failure stay written, and ile still counts them for the
				// message below.
				MessageBox.Show("Nie można zapisać parametrów!" + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// Reloading turns typed rows into loaded rows with fresh Tags, so a second click does
			// not write them again.
			Wczytaj();
			if (ile > 0)
				MessageBox.Show("Zapisano zmiany parametrów: " + ile, "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void ZamknijBtn_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
