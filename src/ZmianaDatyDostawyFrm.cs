/*
 * Lets the user change the delivery date of the rows marked Wybrano in a supplier's delivery
 * dataset, shown with that supplier and invoice. When the form is shown, the date picker is set to
 * the earliest meal date among the issues of the selected deliveries, or today if that is earlier.
 * Saving checks those same issues again, asks for confirmation, and then updates every selected
 * delivery inside one database transaction.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Bravafen
{
	public partial class ZmianaDatyDostawyFrm : System.Windows.Forms.Form
	{
		public string vIdDostawcy = "";
		public string vFaktura = "";
		/// <summary>
		/// Must be set before the form is shown, since both the Shown and Zapisz handlers loop over
		/// its rows.
		/// </summary>
		public DSDostawyDostawcy dsDD = null; //data source
		Faktury faktura = null;

		public ZmianaDatyDostawyFrm(string pIdDostawcy, string pFaktura, DSDostawyDostawcy pDSDD)
		: base()
		{
			InitializeComponent();
			vIdDostawcy = pIdDostawcy;
			vFaktura = pFaktura;
			dsDD = pDSDD;
		}

		private void ZmianaDatyDostawyFrm_Shown(Object sender, EventArgs e)
		{
			tbxDostawca.Text = vIdDostawcy;
			tbxFaktura.Text = vFaktura; 

			faktura = Faktury.DajObiekt(vIdDostawcy, vFaktura);
			// Start at today and only move back; e.g. today the 10th with issues on the 5th and
			// 7th leaves the 5th.
			datDataDostawy.Value = DateTime.Today;

			foreach (DSDostawyDostawcy.DostawyDostawcyRow r in dsDD.DostawyDostawcy.Rows)
			{
				if (r.Wybrano)
				{
					DataSet wydania = new DataSet();
					Wydanie.DajWydaniaZDostawy(0, r.IdDostawy, wydania);

					foreach (DataRow w in wydania.Tables["Wydanie"].Rows)
					{
						Wydanie wyd = Wydanie.DataRow2Wydanie(w);
						if (datDataDostawy.Value > wyd.dataPosilku.Value) datDataDostawy.Value = wyd.dataPosilku.Value;
					}
				}
			}
		}

		private void ZamknijBtn_Click(System.Object sender, System.EventArgs e)
		{
			Close();
		}

		private void ZapiszBtn_Click(System.Object sender, System.EventArgs e)
		{
			bool DNDok = true;
			Faktury fakt;

			//Sprawdzamy dokumenty wydan: czy nie sa wczesniejsze niz data dostawy
			foreach (DSDostawyDostawcy.DostawyDostawcyRow r in dsDD.DostawyDostawcy.Rows)
			{
				if (r.Wybrano)
				{
					DataSet wydania = new DataSet();
					Wydanie.DajWydaniaZDostawy(0, r.IdDostawy, wydania);

					foreach (DataRow w in wydania.Tables["Wydanie"].Rows)
					{
						Wydanie wyd = Wydanie.DataRow2Wydanie(w);
						// A single earlier issue is enough to block the save; the flag is never
						// set back to true.
						if (wyd.dataPosilku.Value < datDataDostawy.Value) DNDok = false;
					}
				}
			}

			if (!DNDok)
			{
				MessageBox.Show("Występują wydania wcześniejsze niż podana data dostawy", "Błąd",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Sprawdzamy dokument dostawcy
			fakt = Faktury.DajObiekt(vIdDostawcy, vFaktura);

			if (fakt.dataWystawienia != null)
			{

				// Only month and year are compared, so an invoice issued 31 January with a 1
				// February delivery date asks for confirmation.
				if ((fakt.dataWystawienia.Value.Month != datDataDostawy.Value.Month) | (fakt.dataWystawienia.Value.Year != datDataDostawy.Value.Year))
				{
					if (MessageBox.Show("Data wystawienia dokumentu dostawy ma inny miesiąc/rok niż podany." + Environment.NewLine + "Na pewno wprowadzić taka datę dostawy?",
						"Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
				}
				else
				
					//Pytanie o zmianę
					if (MessageBox.Show("Na pewno zapisać zmiany?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
			}
			else
				if (MessageBox.Show("Na pewno zapisać zmiany?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

			try
			{
				// On any exception the transaction is closed with false instead of true, and the
				// connection is closed on both paths.
				Module1.db.OtworzPolaczenie();
				Module1.db.OtworzTransakcje();

				foreach (DSDostawyDostawcy.DostawyDostawcyRow r in dsDD.DostawyDostawcy.Rows)
				{
					if (r.Wybrano)
					{
						Dostawy d = Dostawy.DajObiekt(r.IdDostawy);
						d.dataDostawy = datDataDostawy.Value;
						d.Modyfikuj();
					}
				}

				Module1.db.ZamknijTransakcje(true);
				Module1.db.ZamknijPolaczenie();
			}						
			catch (Exception ex)
			{
				Module1.db.ZamknijTransakcje(false);
				Module1.db.ZamknijPolaczenie();

				MessageBox.Show("Niespodziewany błąd! Nie można zapisać zmiany!" + Environment.NewLine + ex.Message,
				  "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);						
			}

			// Reached after success or a caught error, but not after a failed check or a No
			// answer, which return earlier and keep the form open.
			Close();
		}
	}
}
