/*
 * Reconciles the stored values of Wydanie rows drawn from a Dostawy record with that record's own
 * value, so that rounding leftovers are absorbed by one Wydanie. SprWydaniaDlaDostawy takes the
 * last Wydanie row returned for a delivery and passes its meal date and type to SprWydanie.
 * SprWydanie sums issued quantity and value and, once the delivery is fully issued, shifts the
 * difference onto that one Wydanie. PoprawZaokraglenia recomputes every Wydanie value over a date
 * range from the unit price and puts the remainder on the last row. DajDostawyDoWydaniaProduktu
 * lists a product's deliveries up to a date that still have stock left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace Bravafen {
    public static class CtrlWydania {

        // ==================================================================================
        // SprWydanie
        // ==================================================================================
        public static decimal SprWydanie(DateTime data_Posilku, int typ, int id_dostawy, bool tylkoSprawdzenie) {
            // roznica stays 0 on every early return, so a caller cannot tell a missing delivery,
            // an incomplete issue or an already balanced one apart by the result.
            decimal roznica = 0;

            // Podstawowe informacje

            Dostawy dos = Dostawy.DajObiekt(id_dostawy);
            if (dos == null) {
                // With no Dostawy record, a stop message is shown and 0 is returned without
                // touching any Wydanie.
                MessageBox.Show("Baza danych uszkodzona - brak dostawy o identyfikatorze " + id_dostawy.ToString(), "Błąd",
                                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return roznica;
            }

            decimal wart_Dost = dos.wartosc.Value;
            decimal ilosc_Dost = dos.ilosc.Value;

            // Informacje o wydaniach

            decimal wart_Wyd = 0;
            decimal ilosc_Wydan = 0;

            DataSet ds_Wyd = new DataSet();
            // Fills ds_Wyd with the "Wydanie" table that the loop below sums for this delivery.
            Wydanie.DajWydaniaZDostawy(0, id_dostawy, ds_Wyd);

            foreach (DataRow row_Wyd in ds_Wyd.Tables["Wydanie"].Rows) {
                Wydanie wyd = Wydanie.DataRow2Wydanie(row_Wyd);
                ilosc_Wydan += wyd.ilosc.Value;
                wart_Wyd += wyd.wartoscP.Value;
            }

            // Sprawdzenie czy można cokolwiek poprawić

            if (ilosc_Wydan < ilosc_Dost) {
                // Values are only corrected once the issued quantity reaches the delivered
                // quantity; for example, 7 issued of 10 delivered returns 0.
                return roznica;
            }

            // Equal totals mean there is nothing to shift.
            if (wart_Wyd == wart_Dost)
                return roznica;

            // Naprawienie

            if (!tylkoSprawdzenie) {
                // The whole difference lands on the single Wydanie matching meal date, type and
                // delivery. For example, delivery 100.00, issues summing to 99.98 and this row at
                // 33.32 give 33.34.
                Wydanie wydanie = Wydanie.DajObiekt(0, data_Posilku, typ, id_dostawy);
                decimal nowa_wart_wyd = wydanie.wartoscP.Value + wart_Dost - wart_Wyd;
                // If the correction would make the value negative it is set to 0, and the totals
                // then still differ.
                if (nowa_wart_wyd < 0) nowa_wart_wyd = 0;
                wydanie.wartoscP = nowa_wart_wyd;
                wydanie.Modyfikuj();
            }

            // The difference is returned even in check-only mode: positive when the Wydanie rows
            // are undervalued, negative when they are overvalued.
            roznica = wart_Dost - wart_Wyd;
            return roznica;
        }
        // ==================================================================================

        // ==================================================================================
        // SprWydaniaDlaDostawy
        // ==================================================================================
        public static decimal SprWydaniaDlaDostawy(int id_dostawy, bool tylkoSprawdzenie) {
            
            decimal roznica = 0;

            // Podstawowe informacje
            
            DataSet ds_Wyd = new DataSet();
            Wydanie.DajWydaniaZDostawy(0, id_dostawy, ds_Wyd);

            // Jeśli nie ma wydań, to nie mam co szukać

            if (!(ds_Wyd.Tables["Wydanie"].Rows.Count > 0)) {
                // A delivery with no Wydanie rows has nothing to reconcile.
                roznica = 0;
                return roznica;
            }

            // Biorę pod uwagę tylko ostatnie wydanie wydanie, sprawdzam czy wartość
            // wydania jest identyczna jak przyjęcia

            DataRow row_Wyd = ds_Wyd.Tables["Wydanie"].Rows[ds_Wyd.Tables["Wydanie"].Rows.Count - 1];
            // The row taken is whichever comes last in the order DajWydaniaZDostawy returned them,
            // and its meal date and type select the row SprWydanie corrects.
            Wydanie wyd = Wydanie.DataRow2Wydanie(row_Wyd);

            // The time part is dropped before the date is passed to SprWydanie.
            DateTime data_Posilku = wyd.dataPosilku.Value.Date;
            int typ = wyd.typ.Value;

            roznica = SprWydanie(data_Posilku, typ, id_dostawy, tylkoSprawdzenie);

            return roznica;
        }
        // ==================================================================================

        // ==================================================================================
        // DajDostawyDoWydaniaProduktu
        // ==================================================================================

        /// <summary>
        /// Metoda sprawdza, jakie dostawy wpływają na wydania w danym okresie
        /// </summary>
        /// <param name="pIdProduktu">Identyfikator produktu</param>
        /// <param name="pDataDo">Data, do której brane są dostawy</param>
        /// <param name="ds">Zbiór danych, do którego trafia tabela SWyd</param>
        /// <returns>Zbiór danych z dostawami, które nie są w pełni wydane</returns>
        public static DataSet DajDostawyDoWydaniaProduktu(int pIdProduktu, DateTime pDataDo,
                                                           DataSet ds) {
            String inst_SQL;
            // The LEFT JOIN keeps deliveries with no Wydanie rows, and coalesce turns their
            // missing sum into 0. Stan is delivered minus issued, and rows are ordered by delivery
            // date, oldest first. @0 is the product and @1 the cut-off date.
            inst_SQL = "SELECT DOSTAWY.IdDostawy, DOSTAWY.Ilosc AS IlDost, coalesce(Sum(WYDANIE.Ilosc), 0) AS IlWyd, DOSTAWY.Ilosc-coalesce(Sum(WYDANIE.Ilosc), 0) AS Stan, \r\n                                DOSTAWY.DataDostawy, DOSTAWY.IdProduktu, DOSTAWY.CenaJedn, DOSTAWY.Inwentaryzacja\r\n                            FROM DOSTAWY LEFT JOIN WYDANIE ON DOSTAWY.IdDostawy = WYDANIE.IdDostawy\r\n                            WHERE Dostawy.IdProduktu=@0 AND Dostawy.DataDostawy<=@1\r\n                            GROUP BY DOSTAWY.IdDostawy, DOSTAWY.Ilosc, DOSTAWY.DataDostawy, DOSTAWY.IdProduktu, \r\n                            DOSTAWY.CenaJedn, DOSTAWY.Inwentaryzacja\r\n                            ORDER BY Dostawy.DataDostawy";

            // Sprwadzam jakie dostawy nie sa w pełni wyczerpane

            Module1.db.PolDajDS_DA(inst_SQL, "SWyd", ds, pIdProduktu, DbType.Int32, 32, pDataDo.Date, DbType.DateTime, 10);

            //Wyrzcam dostawy, które sa wyprostowane do wyniku tego zapytania
            for (int i = ds.Tables["Swyd"].Rows.Count - 1; i >= 0; i--) {
                // The loop runs backwards so that removing a row does not shift rows not yet
                // visited. Deliveries with Stan of 0 or below, meaning fully or over-issued, are
                // dropped.
                if (decimal.Parse(ds.Tables["SWyd"].Rows[i]["Stan"].ToString()) <= 0) {
                    ds.Tables["SWyd"].Rows.Remove(ds.Tables["SWyd"].Rows[i]);
                }
            }

            // The same DataSet passed in is returned, now holding the filtered SWyd table.
            return ds;
        }
        // ==================================================================================

        // ==================================================================================
        // PoprawZaokraglenia
        // ==================================================================================
        public static void PoprawZaokraglenia(Label lblSlad, DateTime dataOd, DateTime dataDo) {
            
            // The label is optional and only shows progress.
            if (lblSlad!=null)
                lblSlad.Text = "";

            DataTable dtbl = new DataTable();
            DataSet ds = new DataSet();

            // Wszystkie dostawy

            dtbl = Dostawy.DajDostawyZaOkres(dataOd, dataDo);

            int i = 1;
            foreach (DataRow dr in dtbl.Rows) {

                if (lblSlad!=null) {
                    // Progress reads as current/total, for example 3/120. Refresh repaints at once
                    // while the loop keeps the thread busy.
                    lblSlad.Text = i.ToString() + "/" + dtbl.Rows.Count.ToString();
                    lblSlad.Refresh();
                }

                Dostawy dos = Dostawy.DataRow2Dostawy(dr);

                // ds is reused for every delivery, so it is cleared to stop earlier rows from
                // piling up.
                ds.Clear();
                Wydanie.DajWydaniaZDostawy(0, dos.idDostawy.Value, ds);

                Wydanie wydanie = null;

                decimal suma_wydania = 0;
                decimal ilosc_wydania = 0;
                
                for(int j=0; j<ds.Tables["Wydanie"].Rows.Count; j++) {

                    wydanie = Wydanie.DataRow2Wydanie(ds.Tables["Wydanie"].Rows[j]);
                    // Each value becomes quantity × unit price, rounded to 2 places with midpoints
                    // away from zero; for example, 3 × 1.335 = 4.005 gives 4.01.
                    wydanie.wartoscP = Math.Round(wydanie.ilosc.Value * dos.cenaJedn.Value,2, MidpointRounding.AwayFromZero);
                    ilosc_wydania += wydanie.ilosc.Value;
                    wydanie.Modyfikuj();

                    // The last row's value is left out of the sum so that it can absorb the
                    // remainder.
                    if (j+1<ds.Tables["Wydanie"].Rows.Count)
                        suma_wydania += wydanie.wartoscP.Value;
                }
                // Example: 10 units worth 13.35 at 1.335, issued as 3, 3 and 4, round to 4.01,
                // 4.01 and 5.34. Because the delivery is fully issued, the last row is reset to
                // 13.35 − 8.02 = 5.33. wydanie is null when there are no rows.
                if (wydanie != null && dos.ilosc.Value <= ilosc_wydania) {
                    wydanie.wartoscP = dos.wartosc.Value - suma_wydania;
                    wydanie.Modyfikuj();
                }

                i++;

            }

            return;
        }
        // ==================================================================================
        

        
    }
}
