/*
 * Imports a food-composition .xlsx workbook chosen by the user into the DefProdInstZywZyw table.
 * Ticking the declaration checkbox enables the data panel, the "..." button fills the path box,
 * and the import button opens the workbook read-only, locates the sheet named "BAZA DANYCH" and
 * resolves its worksheet part. WczytajDoBazy then walks that sheet row by row. DajKolumne turns
 * each cell reference into a column letter, the column picks which product field receives the
 * parsed value, and each named product is passed to Dopisz while the progress bar advances.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Narzedzia;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using m = Narzedzia;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Globalization;

namespace Bravafen
{
    public partial class ImpBazyInstZywZywFrm: Form
    {

		public ImpBazyInstZywZywFrm()
		{
			InitializeComponent();
		}


		#region Zdarzenia
		private void cbxOswiadczenie_CheckedChanged(object sender, EventArgs e)
		{
			// pnlDane starts disabled in the designer and is enabled only while the declaration
			// is checked.
			pnlDane.Enabled = cbxOswiadczenie.Checked;
		}


		private void ZamknijBtn_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void ZapiszBtn_Click(object sender, EventArgs e)
		{
			SpreadsheetDocument arkusz;
			try
			{
				// Any exception here, such as an empty or missing path or a file that is not a
				// valid spreadsheet package, is reported and ends the handler before anything is
				// read.
				arkusz = SpreadsheetDocument.Open(tbxPlik.Text, false);
			}
			catch (Exception)
			{
				MessageBox.Show("Brak pliku lub plik uszkodzony", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			WorkbookPart wbPart = arkusz.WorkbookPart;
			Sheets listaArkuszy = arkusz.WorkbookPart.Workbook.Sheets;
			Sheet baza = null;

			foreach (Sheet arkuszBaza in listaArkuszy)
			{
				// There is no break, so if several sheets carry this name, the last one found is
				// used.
				if (arkuszBaza.Name == "BAZA DANYCH") baza = arkuszBaza;
			}

			// The document is disposed on every early exit so the file is not left open.
			if (baza == null)
			{
				arkusz.Dispose();
				MessageBox.Show("Podany plik nie jest oryginalnym plikiem Instytutu Żywności i Żywienia", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			WorksheetPart bazaXLS = null;
			try
			{
				// A failed lookup or a part that cannot be cast to WorksheetPart lands in the
				// catch below with the same message.
				bazaXLS = (WorksheetPart)wbPart.GetPartById(baza.Id);
			}
			catch (Exception)
			{
				arkusz.Dispose();
				MessageBox.Show("Podany plik nie jest oryginalnym plikiem Instytutu Żywności i Żywienia", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}


			// The success message depends on the returned flag, but the form closes after the
			// import either way.
			if (WczytajDoBazy(bazaXLS, wbPart))
			{
				MessageBox.Show("Dane zostały wczytane", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			arkusz.Dispose();

			this.Close();
		}


		private bool WczytajDoBazy(WorksheetPart bazaXLS, WorkbookPart wbPart)
		{
			// This is called before any row is read.
			DefProdInstZywZyw.WyczyscTabele();
			pbPostep.Visible = true;
			pbPostep.Value = 0;
			pbPostep.Refresh();
			// This is the divisor that turns a row number into a percentage. Row 528 gives 52800 /
			// 1055 = 50 by integer division. Row 1100 gives 104, which the clamp below cuts to
			// 100.
			int ilosc = 1055;

			SheetData arkusz = bazaXLS.Worksheet.Elements<SheetData>().First();
			foreach (Row wiersz in arkusz.Elements<Row>())
			{
				// RowIndex is converted through its text form. Rows numbered above 1100 end the
				// whole loop.
				int rowNum = int.Parse(wiersz.RowIndex.ToString());
				if (rowNum > 1100) break;

				rowNum = rowNum * 100 / ilosc;
				if (rowNum > 100) rowNum = 100;
				pbPostep.Value = rowNum;
				pbPostep.Refresh();
				DefProdInstZywZyw produkt = new DefProdInstZywZyw();

				SharedStringTablePart stringTablePart = wbPart.SharedStringTablePart;
				// Shared-string cells store an index into this array rather than their text.
				SharedStringItem[] items = stringTablePart.SharedStringTable.Elements<SharedStringItem>().ToArray();
				string value = "";
				string adresKomorki = "";
				
				foreach (Cell komorka in wiersz.Elements<Cell>())
				{
					// Rows 1 to 3 are not processed, so their products keep no cell values.
					if (wiersz.RowIndex > 3)
					{
						adresKomorki = komorka.CellReference;

						// There are three ways to read a value: a shared-string index lookup, the
						// raw CellValue text of other typed cells, or the InnerText of untyped
						// cells.
						if (komorka.DataType != null && komorka.DataType.Value == CellValues.SharedString)
						{
							int id = -1;

							// For shared strings, look up the value in the shared strings table.
							id = int.Parse(komorka.CellValue.Text);
							value = items[id].InnerText;
						}
						else if (komorka.DataType != null)
						{
							value = komorka.CellValue.Text;
						}
						else
						{
							value = komorka.InnerText;
						}

						string kolumna = DajKolumne(adresKomorki);
						decimal wagaKom;

						switch (kolumna)
						{
							case "C":
								produkt.nazwa = value;
								break;
							case "F":
								try
								{
									// The dot is replaced by a comma before parsing with the
									// current culture, so the parse relies on ',' being the
									// decimal separator there. Every field in this switch stores 0
									// when parsing fails.
									value = value.Replace(".", ",");
									// The value is turned from a percentage into a fraction.
									// "12.5" becomes 12.5 / 100 = 0.125, which rounds away from
									// zero to 0.13.
									produkt.odpad = Math.Round(decimal.Parse(value, System.Globalization.NumberStyles.Float) / 100, 2, MidpointRounding.AwayFromZero);
								}
								catch
								{
									produkt.odpad = 0;
								}
								break;
							case "H":
								try
								{
									value = value.Replace(".", ",");
									// int.Parse accepts only whole numbers, so a value such as
									// "52.4" fails and stores 0.
									produkt.kalorie = int.Parse(value);
								}
								catch
								{
									produkt.kalorie = 0;
								}
								break;
							case "L":
								try
								{
									value = value.Replace(".", ",");
									produkt.bialka = Math.Round(decimal.Parse(value, System.Globalization.NumberStyles.Float), 1, MidpointRounding.AwayFromZero);
								}
								catch
								{
									produkt.bialka = 0;
								}
								break;
							case "N":
								try
								{
									value = value.Replace(".", ",");
									produkt.tluszcze = Math.Round(decimal.Parse(value, System.Globalization.NumberStyles.Float), 1, MidpointRounding.AwayFromZero);
								}
								catch
								{
									produkt.tluszcze = 0;
								}
								break;
							case "AG":
								try
								{
									value = value.Replace(".", ",");
									produkt.tluszczeNasycone = Math.Round(decimal.Parse(value, System.Globalization.NumberStyles.Float), 2, MidpointRounding.AwayFromZero);
								}
								catch
								{
									produkt.tluszczeNasycone = 0;
								}
								break;
							// Four columns are summed into one field. Each is rounded first, so
							// 1.24 and 0.5 add 1.2 + 0.5 = 1.7, and an unparsable cell adds 0.
							case "AJ":
							case "AK":
							case "AL":
							case "AM":
								wagaKom = 0;
								try
								{
									value = value.Replace(".", ",");
									wagaKom = Math.Round(decimal.Parse(value, System.Globalization.NumberStyles.Float), 1, MidpointRounding.AwayFromZero);
								}
								catch
								{
									wagaKom = 0;
								}

								produkt.weglowodanyCukry += wagaKom;
								break;
							case "O":
								try
								{
									value = value.Replace(".", ",");
									produkt.weglowodany = Math.Round(decimal.Parse(value, NumberStyles.Float), 1, MidpointRounding.AwayFromZero);
								}
								catch
								{
									produkt.weglowodany = 0;
								}
								break;
							case "Q":
								try
								{
									value = value.Replace(".", ",");
									produkt.sol = Math.Round(decimal.Parse(value, NumberStyles.Float), 3, MidpointRounding.AwayFromZero);
								}
								catch
								{
									produkt.sol = 0;
								}
								break;
							case "AO":
								try
								{
									value = value.Replace(".", ",");
									produkt.blonnik = Math.Round(decimal.Parse(value, NumberStyles.Float), 1, MidpointRounding.AwayFromZero);
								}
								catch
								{
									produkt.blonnik = 0;
								}
								break;
							case "S":
								try
								{
									value = value.Replace(".", ",");
									produkt.ca = Math.Round(decimal.Parse(value, NumberStyles.Float), 0, MidpointRounding.AwayFromZero);
								}
								catch
								{
									produkt.ca = 0;
								}
								break;
							case "T":
								try
								{
									value = value.Replace(".", ",");
									produkt.p = Math.Round(decimal.Parse(value, NumberStyles.Float), 0, MidpointRounding.AwayFromZero);
								}
								catch
								{
									produkt.p = 0;
								}
								break;
							case "V":
								try
								{
									value = value.Replace(".", ",");
									produkt.fe = Math.Round(decimal.Parse(value, NumberStyles.Float), 1, MidpointRounding.AwayFromZero);
								}
								catch
								{
									produkt.fe = 0;
								}
								break;
							case "U":
								try
								{
									value = value.Replace(".", ",");
									produkt.mg = Math.Round(decimal.Parse(value, NumberStyles.Float), 0, MidpointRounding.AwayFromZero);
								}
								catch
								{
									produkt.mg = 0;
								}
								break;
							case "W":
								try
								{
									value = value.Replace(".", ",");
									produkt.witA = Math.Round(decimal.Parse(value, NumberStyles.Float), 0, MidpointRounding.AwayFromZero);
								}
								catch
								{
									produkt.witA = 0;
								}
								break;
							case "Z":
								try
								{
									value = value.Replace(".", ",");
									// The value is rounded to three places and then multiplied by
									// 1000. For example, 0.0456 becomes 0.046 and then 46. Column
									// AA below does the same.
									produkt.witB1 = Math.Round(decimal.Parse(value, NumberStyles.Float), 3, MidpointRounding.AwayFromZero) * 1000;
								}
								catch
								{
									produkt.witB1 = 0;
								}
								break;
							case "AA":
								try
								{
									value = value.Replace(".", ",");
									produkt.witB2 = Math.Round(decimal.Parse(value, NumberStyles.Float), 3, MidpointRounding.AwayFromZero) * 1000;
								}
								catch
								{
									produkt.witB2 = 0;
								}
								break;
							case "AF":
								try
								{
									value = value.Replace(".", ",");
									// Here rounding is to one place before the ×1000, so 3.25
									// becomes 3.3 and then 3300.
									produkt.witC = Math.Round(decimal.Parse(value, NumberStyles.Float), 1, MidpointRounding.AwayFromZero) * 1000;
								}
								catch
								{
									produkt.witC = 0;
								}
								break;
						}
					}
				}

				// Every imported product is tagged with the same operator code and the time of
				// import.
				produkt.oper = "IZZ";
				produkt.dataCzas = DateTime.Now;
				// Only rows whose column C produced a non-empty name are passed to Dopisz.
				if (produkt.nazwa.Length > 0) produkt.Dopisz();
			}

			return true;
		}

		/// <summary>
		/// Returns the letter prefix of an A1-style reference by checking where the first digit
		/// appears. In "F7" it is at index 1, giving "F". In "AG12" it is at index 2, giving "AG".
		/// Otherwise the first three characters are taken.
		/// </summary>
		private string DajKolumne(string adresKomorki)
		{
			string kolumna = "";

			if (adresKomorki[1] >= '0' && adresKomorki[1] <= '9') kolumna = adresKomorki.Substr(0, 1); 
			else if (adresKomorki[2] >= '0' && adresKomorki[2] <= '9') kolumna = adresKomorki.Substr(0, 2);
			else kolumna = adresKomorki.Substr(0, 3);

			return kolumna;
		}

		private void btnPlik_Click(object sender, EventArgs e)
		{
			// When the dialog is cancelled, the previous path is left unchanged.
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				tbxPlik.Text = openFileDialog.FileName;
			}
		}
		#endregion
	}
}
