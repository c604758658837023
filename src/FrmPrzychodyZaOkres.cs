using System;
using System.Windows.Forms;
using C1.Win.C1Report;

namespace Bravafen
{
    /// <summary>
    /// Receipt (PZ) documents for a period: the period (vDataOd, vDataDo) goes into CtrlRaporty,
    /// whose DajDokumentyPZ lists the deliveries from suppliers; the result is shown through
    /// PokazRaportNowy. The form stays open for another period.
    /// </summary>
    internal partial class FrmPrzychodyZaOkres : Form
    {
        private CtrlRaporty ctrl;

        public FrmPrzychodyZaOkres(CtrlRaporty c)
        {
            InitializeComponent();
            ctrl = c;
        }

        private void FrmPrzychodyZaOkres_Load(object sender, EventArgs e)
        {
            DateTime dO = OpcjeRptFrm.DataPoprawna(ctrl.vDataDo);
            DateTime od = ctrl.vDataOd.Year >= 1900 && ctrl.vDataOd < dO ? ctrl.vDataOd.Date : new DateTime(dO.Year, dO.Month, 1);
            datDataOd.Value = od;
            datDataDo.Value = dO;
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

            DSDostawyDostawcy ds = new DSDostawyDostawcy();
            Cursor = Cursors.WaitCursor;
            try
            {
                ctrl.DajDokumentyPZ(ds);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            ctrl.PokazRaportNowy("Dokumenty przychodu PZ za okres", new C1Report(), ds, "DostawyDostawcy", this);
        }

        private void ZamknijBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
