/*
 * Lets the user mark products from one of two reference tables and copies them into Produkty, each
 * assigned to the form's category. On load, PobierzZrodlo reads the chosen table, indexes its rows
 * by IdProduktu and calls PokazListe to fill the list; the name filter redraws the list and a
 * source switch reloads everything. Marks are kept in zaznaczone rather than in the list items, so
 * they survive filtering but are cleared when the source changes. ImportBtn_Click turns each
 * marked row into a product with NowyProdukt and writes products and category assignments in one
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace Bravafen
{
	/// <summary>
	/// Copies reference products (DefProdukty or DefProdInstZywZyw) into Produkty and assigns each
	/// copy to one category with share 1. The caller rebuilds its tree when aktualizowano is set.
	/// </summary>
	public partial class ImportFrm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The product base tree; set by the caller before ShowDialog.
		/// </summary>
		public TreeView BazaTree = null;
		/// <summary>
		/// Set when at least one product was imported.
		/// </summary>
		public bool aktualizowano = false;

		/// <summary>
		/// The category that every PrzydzialKategorii written by the import points to;
		/// nazwaKategorii is only shown in texts.
		/// </summary>
		private int idKategorii;
		private string nazwaKategorii;
		private DataTable zrodlo = null;
		/// <summary>
		/// Maps IdProduktu to its source row, so the import can reach marked rows that the current
		/// filter hides from the list.
		/// </summary>
		private Dictionary<int, DataRow> wierszeZrodla = new Dictionary<int, DataRow>();
		/// <summary>
		/// The marked product IDs; the list items are rebuilt on every filter change, so this set,
		/// not the items, holds the marks.
		/// </summary>
		private HashSet<int> zaznaczone = new HashSet<int>();
		/// <summary>
		/// True while PokazListe refills the list, so the ItemChecked events raised by setting
		/// li.Checked leave zaznaczone unchanged.
		/// </summary>
		private bool wypelnianie = false;

		public ImportFrm(int pIdKategorii, string pNazwaKategorii)
		: base()
		{
			InitializeComponent();
			idKategorii = pIdKategorii;
			nazwaKategorii = pNazwaKategorii;
		}

		private void ImportFrm_Load(object sender, EventArgs e)
		{
			lblKategoria.Text = "Import do kategorii: " + nazwaKategorii.Trim();
			PobierzZrodlo();
		}

		/// <summary>
		/// Reads the chosen reference table; the marks are dropped with the old source.
		/// </summary>
		private void PobierzZrodlo()
		{
			DataSet ds = new DataSet();
			if (rbDefProdukty.Checked)
			{
				DefProdukty.DajWszystko(ds);
				zrodlo = ds.Tables["DefProdukty"];
			}
			else
			{
				DefProdInstZywZyw.DajWszystko(ds);
				zrodlo = ds.Tables["DefProdInstZywZyw"];
			}
			wierszeZrodla.Clear();
			zaznaczone.Clear();
			foreach (DataRow r in zrodlo.Rows)
			{
				// The ID is parsed from its text, so any numeric column type works; if two rows
				// share an ID, the later row wins.
				wierszeZrodla[int.Parse(r["IdProduktu"].ToString())] = r;
			}
			PokazListe();
		}

		private static string Liczba(DataRow r, string kolumna)
		{
			// A missing column or DBNull gives an empty cell rather than 0; otherwise "0.#" keeps
			// one decimal, so 12.34 shows as "12.3" and 7 as "7".
			if (!r.Table.Columns.Contains(kolumna) || r.IsNull(kolumna)) return "";
			return Convert.ToDecimal(r[kolumna]).ToString("0.#");
		}

		private void PokazListe()
		{
			string filtr = txtFiltr.Text.Trim();
			CompareInfo ci = CultureInfo.CurrentCulture.CompareInfo;
			DataView dv = new DataView(zrodlo);
			dv.Sort = "Nazwa";

			wypelnianie = true;
			lstProdukty.BeginUpdate();
			lstProdukty.Items.Clear();
			foreach (DataRowView drv in dv)
			{
				DataRow r = drv.Row;
				string nazwa = r["Nazwa"].ToString();
				// Case-insensitive substring match under the current culture; an empty filter
				// shows every row.
				if (filtr.Length > 0 && ci.IndexOf(nazwa, filtr, CompareOptions.IgnoreCase) < 0) continue;
				int id = int.Parse(r["IdProduktu"].ToString());
				ListViewItem li = new ListViewItem(nazwa);
				li.Name = id.ToString();
				li.Tag = id;
				li.SubItems.Add(Liczba(r, "Kalorie"));
				// The two source tables name protein differently, so BialkaR is used when present
				// and Bialka otherwise.
				li.SubItems.Add(Liczba(r, r.Table.Columns.Contains("BialkaR") ? "BialkaR" : "Bialka"));
				li.SubItems.Add(Liczba(r, "Tluszcze"));
				li.SubItems.Add(Liczba(r, "Weglowodany"));
				li.SubItems.Add(r.Table.Columns.Contains("Kategoria") ? r["Kategoria"].ToString() : "");
				// Restores the check mark on a row that the filter hid and now shows again.
				li.Checked = zaznaczone.Contains(id);
				lstProdukty.Items.Add(li);
			}
			lstProdukty.EndUpdate();
			wypelnianie = false;
			lblZaznaczono.Text = "Zaznaczono: " + zaznaczone.Count.ToString();
		}

		private void rbZrodlo_CheckedChanged(object sender, EventArgs e)
		{
			// Both buttons report the change; only the one being checked reloads.
			if (((RadioButton)sender).Checked) PobierzZrodlo();
		}

		private void txtFiltr_TextChanged(object sender, EventArgs e)
		{
			PokazListe();
		}

		private void lstProdukty_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			// Events fired during the refill only mirror zaznaczone and must not change it.
			if (wypelnianie) return;
			int id = (int)e.Item.Tag;
			if (e.Item.Checked)
				zaznaczone.Add(id);
			else
				zaznaczone.Remove(id);
			lblZaznaczono.Text = "Zaznaczono: " + zaznaczone.Count.ToString();
		}

		/// <summary>
		/// A new product with the reference values; the rest takes the defaults of a plain
		/// product counted in kilograms.
		/// </summary>
		private Produkty NowyProdukt(DataRow r)
		{
			Produkty p = new Produkty();
			p.symbol = "";
			p.jedn = "kg";
			p.przelicz = 1;
			p.zlozony = false;
			p.nrCPV = null;
			p.idCPVWZZ = "";
			p.cenaUmowna = 0;
			p.vATNazwa = "5%";
			// The percent is derived from the VAT name, so the two fields stay consistent.
			p.vATProcent = Module1.DajProcentZVATNazwa(p.vATNazwa);
			if (rbDefProdukty.Checked)
			{
				DefProdukty d = DefProdukty.DataRow2DefProdukty(r);
				p.nazwa = d.nazwa;
				p.kalorie = d.kalorie ?? 0;
				p.bialkaR = d.bialkaR ?? 0;
				p.bialkaZw = d.bialkaZw ?? 0;
				p.bialkaRosl = d.bialkaRosl ?? 0;
				p.tluszcze = d.tluszcze ?? 0;
				p.tluszczeNasycone = d.tluszczeNasycone ?? 0;
				p.weglowodany = d.weglowodany ?? 0;
				p.weglowodanyCukry = d.weglowodanyCukry ?? 0;
				p.sol = d.sol ?? 0;
				p.blonnik = d.blonnik ?? 0;
				p.ca = d.ca ?? 0;
				p.p = d.p ?? 0;
				p.fe = d.fe ?? 0;
				p.mg = d.mg ?? 0;
				p.witA = d.witA ?? 0;
				p.witB1 = d.witB1 ?? 0;
				p.witB2 = d.witB2 ?? 0;
				p.witC = d.witC ?? 0;
				p.odpad = d.odpad ?? 0;
			}
			else
			{
				DefProdInstZywZyw d = DefProdInstZywZyw.DataRow2DefProdInstZywZyw(r);
				p.nazwa = d.nazwa;
				p.kalorie = d.kalorie ?? 0;
				p.bialkaR = d.bialka ?? 0;
				p.bialkaZw = 0;
				p.bialkaRosl = 0;
				p.tluszcze = d.tluszcze ?? 0;
				p.tluszczeNasycone = d.tluszczeNasycone ?? 0;
				p.weglowodany = d.weglowodany ?? 0;
				p.weglowodanyCukry = d.weglowodanyCukry ?? 0;
				p.sol = d.sol ?? 0;
				p.blonnik = d.blonnik ?? 0;
				p.ca = d.ca ?? 0;
				p.p = d.p ?? 0;
				p.fe = d.fe ?? 0;
				p.mg = d.mg ?? 0;
				p.witA = d.witA ?? 0;
				p.witB1 = d.witB1 ?? 0;
				p.witB2 = d.witB2 ?? 0;
				p.witC = d.witC ?? 0;
				// ImpBazyInstZywZywFrm stores the waste as a fraction (25% as 0.25); Produkty
				// keeps it in percent.
				p.odpad = Math.Round((d.odpad ?? 0) * 100, 2);
			}
			// The cut happens before the duplicate check in ImportBtn_Click, so a long name is
			// compared in its shortened form.
			if (p.nazwa != null && p.nazwa.Length > 100) p.nazwa = p.nazwa.Substring(0, 100);
			return p;
		}

		private void ImportBtn_Click(object sender, EventArgs e)
		{
			int zaimportowano = 0;
			int pominieto = 0;

			if (zaznaczone.Count == 0)
			{
				MessageBox.Show("Zaznacz produkty do importu!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (MessageBox.Show("Zaimportować " + zaznaczone.Count.ToString() + " produktów do kategorii " + nazwaKategorii.Trim() + "?", "Zdecyduj",
				MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;

			// All chosen products go in one transaction: either all of them or none.
			try
			{
				Module1.db.OtworzPolaczenie();
				Module1.db.OtworzTransakcje();
				// Marked products hidden by the current filter are imported too.
				foreach (int id in zaznaczone)
				{
					Produkty p = NowyProdukt(wierszeZrodla[id]);
					// A name already in Produkty is skipped, so the import never doubles a product.
					if (string.IsNullOrEmpty(p.nazwa) || Produkty.DajNazwa(p.nazwa) != null)
					{
						pominieto++;
						continue;
					}
					p.Dopisz();
					// Created only after Dopisz and built from p.idProduktu, with share 1 for the
					// form's category.
					PrzydzialKategorii pk = new PrzydzialKategorii(p.idProduktu, idKategorii, 1, "Bravafen", DateTime.Now);
					pk.Dopisz();
					zaimportowano++;
				}
				Module1.db.ZamknijTransakcje(true);
				Module1.db.ZamknijPolaczenie();
			}
			catch (Exception ex)
			{
				// Any failure rolls back the whole batch, leaves aktualizowano unchanged and keeps
				// the form open.
				Module1.db.ZamknijTransakcje(false);
				Module1.db.ZamknijPolaczenie();
				MessageBox.Show("Nie można zaimportować produktów!" + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Stays false when every marked product was skipped, so the caller does not rebuild
			// its tree for nothing.
			aktualizowano = zaimportowano > 0;
			string komunikat = "Zaimportowano produktów: " + zaimportowano.ToString();
			if (pominieto > 0)
				komunikat += Environment.NewLine + "Pominięto (produkt o takiej nazwie już jest w bazie): " + pominieto.ToString();
			MessageBox.Show(komunikat, "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
			Close();
		}

		private void ZamknijBtn_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
