using System;
using System.Windows.Forms;
using C1.Win.C1Report;

namespace Bravafen
{
    /// <summary>
    /// Menu for a period: the period (vDataOd, vDataDo) and meal group (wybranaGrupa) go into
    /// CtrlRaporty, which builds the meals with their menus (DajJadlospisy) and, on request, one
    /// row per day with the eaters of meal types 1 to 6 (DajDaneDla1Wiersz); the result is shown
    /// through PokazRaportNowy. The form stays open for another period.
    /// </summary>
    internal partial class FrmJadlospisZaOkres : Form
    {
        private CtrlRaporty ctrl;

        public FrmJadlospisZaOkres(CtrlRaporty c)
        {
            InitializeComponent();
            ctrl = c;
        }

        private void FrmJadlospisZaOkres_Load(object sender, EventArgs e)
        {
            DateTime dO = OpcjeRptFrm.DataPoprawna(ctrl.vDataDo);
            DateTime od = ctrl.vDataOd.Year >= 1900 && ctrl.vDataOd < dO ? ctrl.vDataOd.Date : new DateTime(dO.Year, dO.Month, 1);
            datDataOd.Value = od;
            datDataDo.Value = dO;
            FrmOpcjeRptDziennySzczegolowy.WypelnijGrupy(cbxGrupa, ctrl.wybranaGrupa);
        }

        private void PokazBtn_Click(object sender, EventArgs e)
        {
            if (datDataOd.Value.Date > datDataDo.Value.Date)
            {
                MessageBox.Show("Data początkowa jest późniejsza niż data końcowa.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ctrl.vDataOd = datDataOd.Value.Date;
            ctrl.vDataDo = datDataDo.Value.Date;
            ctrl.wybranaGrupa = ((PozycjaListy)cbxGrupa.SelectedItem).Id;

            DSRaporty ds = new DSRaporty();
            string tablica = "Posilki";
            string nazwa = "Jadłospis za okres";
            Cursor = Cursors.WaitCursor;
            try
            {
                ctrl.DajJadlospisy(ctrl.wybranaGrupa, ds);
                // Meals outside the group are only marked as deleted; they go before the rows
                // are read again.
                ds.Posilki.AcceptChanges();
                if (rbWgDni.Checked)
                {
                    ctrl.DajDaneDla1Wiersz(ds);
                    tablica = "Posilki1";
                    nazwa = "Posiłki wg dni za okres";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Nie można utworzyć zestawienia." + Environment.NewLine + ex.Message, "Błąd",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            ctrl.PokazRaportNowy(nazwa, new C1Report(), ds, tablica, this);
        }

        private void ZamknijBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
