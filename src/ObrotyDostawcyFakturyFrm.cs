/*
 * Lists suppliers' documents for a period and lets the user act on the selected one.
 * ctrl.DajFakturyZbiorczeZaOkres fills the typed dataset ds, which bdsFaktury binds to the grid.
 * Load sets the period pickers, and Shown performs the first load. Each action opens a modal
 * dialog and then calls Odswiez. Odswiez reloads the list, restores the selection by supplier and
 * document number, and counts the rows whose Blad is filled in. The grid paints those same rows
 * red.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Bravafen
{
    /// <summary>
    /// Reconciliation of suppliers' documents: collective invoices and ordinary invoices for a
    /// delivery period (or all of them), as CtrlRaporty.DajFakturyZbiorczeZaOkres lists them with
    /// Blad and Roznica where the header values differ from the sums of the items. A document can
    /// be corrected, a new one added for the supplier, and the delivery date of an ordinary
    /// invoice's deliveries changed; the list is refreshed after each.
    /// </summary>
    internal partial class ObrotyDostawcyFakturyFrm : Form
    {
        /// <summary>
        /// Report controller passed in by the caller; it supplies the default period and loads the
        /// list.
        /// </summary>
        private CtrlRaporty ctrl;
        /// <summary>
        /// Created once and refilled in place by each Odswiez, so the binding below stays attached
        /// to the same table.
        /// </summary>
        private DSDostawcyFaktury ds = new DSDostawcyFaktury();

        public ObrotyDostawcyFakturyFrm(CtrlRaporty c)
        {
            InitializeComponent();
            ctrl = c;
            // The binding source gets its dataset and table before the grid is bound to it.
            bdsFaktury.DataSource = ds;
            bdsFaktury.DataMember = "FakturyZbiorcze";
            gridFaktury.DataSource = bdsFaktury;
        }

        private void ObrotyDostawcyFakturyFrm_Load(object sender, EventArgs e)
        {
            DateTime dO = OpcjeRptFrm.DataPoprawna(ctrl.vDataDo);
            // The start is ctrl.vDataOd only when its year is at least 1900 and it is earlier than
            // the end. Otherwise the start is the first day of the end's month; for example, an
            // end on the 17th gives a start on the 1st of that month.
            DateTime od = ctrl.vDataOd.Year >= 1900 && ctrl.vDataOd < dO ? ctrl.vDataOd.Date : new DateTime(dO.Year, dO.Month, 1);
            datDataOd.Value = od;
            datDataDo.Value = dO;
        }

        private void ObrotyDostawcyFakturyFrm_Shown(object sender, EventArgs e)
        {
            // Runs after Load, so the first query uses the dates Load put into the pickers.
            Odswiez();
        }

        /// <summary>
        /// Reloads the list and keeps the selected document selected when it is still there.
        /// </summary>
        private void Odswiez()
        {
            // The key is read before the reload, because the reload refills the rows that the
            // current row belongs to.
            DSDostawcyFaktury.FakturyZbiorczeRow biezacy = BiezacyDokument();
            string idDostawcy = biezacy == null ? null : biezacy.IdDostawcy;
            string faktura = biezacy == null ? null : biezacy.FakturaZbiorcza;

            Cursor = Cursors.WaitCursor;
            try
            {
                // If loading throws, the error is shown, and reselection and counting still run on
                // whatever the table then holds.
                ctrl.DajFakturyZbiorczeZaOkres(datDataOd.Value.Date, datDataDo.Value.Date, cbxBezOkresu.Checked, ds, bdsFaktury);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Nie można odczytać dokumentów." + Environment.NewLine + ex.Message, "Błąd",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            if (idDostawcy != null)
            {
                // Linear search on both key columns; if no row matches, the position stays
                // wherever the binding source left it.
                for (int i = 0; i < bdsFaktury.Count; i++)
                {
                    DataRowView rv = (DataRowView)bdsFaktury[i];
                    if (rv["IdDostawcy"].ToString() == idDostawcy && rv["FakturaZbiorcza"].ToString() == faktura)
                    {
                        bdsFaktury.Position = i;
                        break;
                    }
                }
            }

            // Counts every row of the table rather than the items of the binding source.
            int ileBledow = 0;
            foreach (DSDostawcyFaktury.FakturyZbiorczeRow r in ds.FakturyZbiorcze.Rows)
            {
                // Both a null Blad and an empty Blad count as a consistent document.
                if (!r.IsNull("Blad") && r.Blad != "") ileBledow++;
            }
            lblPodsumowanie.Text = "Dokumentów: " + ds.FakturyZbiorcze.Rows.Count.ToString() + ", w tym niezgodnych: " + ileBledow.ToString();
        }

        private DSDostawcyFaktury.FakturyZbiorczeRow BiezacyDokument()
        {
            DataRowView rv = bdsFaktury.Current as DataRowView;
            return rv == null ? null : (DSDostawcyFaktury.FakturyZbiorczeRow)rv.Row;
        }

        private static bool CzyZbiorcza(DSDostawcyFaktury.FakturyZbiorczeRow r)
        {
            // A null WskFaktZb counts as an ordinary invoice.
            return !r.IsNull("WskFaktZb") && r.WskFaktZb;
        }

        /// <summary>
        /// Unlike BiezacyDokument, warns the user when nothing is selected; callers stop on null.
        /// </summary>
        private DSDostawcyFaktury.FakturyZbiorczeRow WybranyDokument()
        {
            DSDostawcyFaktury.FakturyZbiorczeRow r = BiezacyDokument();
            if (r == null)
                MessageBox.Show("Wybierz dokument z listy.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return r;
        }

        private void PokazBtn_Click(object sender, EventArgs e)
        {
            // The order of the dates is checked only when a period is in use, since the pickers
            // are disabled otherwise.
            if (!cbxBezOkresu.Checked && datDataOd.Value.Date > datDataDo.Value.Date)
            {
                MessageBox.Show("Data początkowa jest późniejsza niż data końcowa.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Odswiez();
        }

        private void cbxBezOkresu_CheckedChanged(object sender, EventArgs e)
        {
            datDataOd.Enabled = !cbxBezOkresu.Checked;
            datDataDo.Enabled = !cbxBezOkresu.Checked;
        }

        private void PoprawBtn_Click(object sender, EventArgs e)
        {
            DSDostawcyFaktury.FakturyZbiorczeRow r = WybranyDokument();
            if (r == null) return;
            // The first argument is false here and true in NowyBtn_Click, where the document
            // number is empty. The list is refreshed whatever the dialog returns.
            using (FakturaFrm frm = new FakturaFrm(false, r.IdDostawcy, r.FakturaZbiorcza, CzyZbiorcza(r)))
            {
                frm.ShowDialog(this);
            }
            Odswiez();
        }

        private void NowyBtn_Click(object sender, EventArgs e)
        {
            DSDostawcyFaktury.FakturyZbiorczeRow r = BiezacyDokument();
            string idDostawcy;
            bool zbiorcza;
            // The selected row, if there is one, presets the supplier and the document kind.
            // Cancelling returns before FakturaFrm opens and before any refresh.
            using (NowyDokumentFrm w = new NowyDokumentFrm(r == null ? null : r.IdDostawcy, r != null && CzyZbiorcza(r)))
            {
                if (w.ShowDialog(this) != DialogResult.OK) return;
                idDostawcy = w.IdDostawcy;
                zbiorcza = w.Zbiorcza;
            }
            // Uses the values copied out of NowyDokumentFrm before it was disposed.
            using (FakturaFrm frm = new FakturaFrm(true, idDostawcy, "", zbiorcza))
            {
                frm.ShowDialog(this);
            }
            Odswiez();
        }

        /// <summary>
        /// All deliveries of the selected ordinary invoice get a new delivery date
        /// (ZmianaDatyDostawyFrm changes the rows marked Wybrano).
        /// </summary>
        private void ZmienDateBtn_Click(object sender, EventArgs e)
        {
            DSDostawcyFaktury.FakturyZbiorczeRow r = WybranyDokument();
            if (r == null) return;
            if (CzyZbiorcza(r))
            {
                MessageBox.Show("Datę dostaw zmienia się dla zwykłej faktury, nie dla faktury zbiorczej.", "Uwaga",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DSDostawyDostawcy dsDD = new DSDostawyDostawcy();
            // Loads the deliveries of this supplier and document number into a fresh dataset used
            // only by this dialog.
            Dostawy.DajDostawyDostawcyDoFaktury(r.IdDostawcy, r.FakturaZbiorcza, dsDD);
            if (dsDD.DostawyDostawcy.Rows.Count == 0)
            {
                MessageBox.Show("Dokument nie ma dostaw.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Marks every delivery as chosen, so the new date applies to all of them.
            foreach (DSDostawyDostawcy.DostawyDostawcyRow d in dsDD.DostawyDostawcy.Rows)
                d.Wybrano = true;

            using (ZmianaDatyDostawyFrm frm = new ZmianaDatyDostawyFrm(r.IdDostawcy, r.FakturaZbiorcza, dsDD))
            {
                frm.ShowDialog(this);
            }
            Odswiez();
        }

        private void DokumentPZBtn_Click(object sender, EventArgs e)
        {
            DSDostawcyFaktury.FakturyZbiorczeRow r = WybranyDokument();
            if (r == null) return;
            // Builds a separate CtrlRaporty for the report, leaving ctrl and its period untouched.
            new CtrlRaporty(CtrlRaporty.DOKUMENT_PZ, r.IdDostawcy, r.FakturaZbiorcza).PokazRaport(this);
        }

        private void ZamknijBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void gridFaktury_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // A negative index means the header row, which has no bound item.
            if (e.RowIndex < 0) return;
            DataRowView rv = gridFaktury.Rows[e.RowIndex].DataBoundItem as DataRowView;
            // Every cell of the row checks the same Blad, so the whole row turns red.
            if (rv != null && !rv.Row.IsNull("Blad") && rv["Blad"].ToString() != "")
                e.CellStyle.ForeColor = Color.Red;
        }

        private void gridFaktury_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on a data row acts like the correct button; the header row is
            // ignored.
            if (e.RowIndex >= 0) PoprawBtn_Click(sender, EventArgs.Empty);
        }
    }
}
