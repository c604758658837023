using System;
using System.Windows.Forms;
using C1.Win.C1Report;

namespace Bravafen
{
    /// <summary>
    /// Turnover by article: the period (vDataOd, vDataDo) and the product (idProduktu, 0 = all)
    /// go into CtrlRaporty, whose DajObrotyAsortymentow sums purchases, prices, issues and the
    /// closing stock; the result is shown through PokazRaportNowy. The form stays open for
    /// another choice.
    /// </summary>
    internal partial class FrmObrotyWgArtykulowZaOkres : Form
    {
        private CtrlRaporty ctrl;

        public FrmObrotyWgArtykulowZaOkres(CtrlRaporty c)
        {
            InitializeComponent();
            ctrl = c;
        }

        private void FrmObrotyWgArtykulowZaOkres_Load(object sender, EventArgs e)
        {
            DateTime dO = OpcjeRptFrm.DataPoprawna(ctrl.vDataDo);
            DateTime od = ctrl.vDataOd.Year >= 1900 && ctrl.vDataOd < dO ? ctrl.vDataOd.Date : new DateTime(dO.Year, dO.Month, 1);
            datDataOd.Value = od;
            datDataDo.Value = dO;
            OpcjeRptFrm.WypelnijProdukty(cbxProdukt, ctrl.idProduktu, true);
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
            ctrl.idProduktu = ((PozycjaListy)cbxProdukt.SelectedItem).Id;

            DSProdukty ds;
            Cursor = Cursors.WaitCursor;
            try
            {
                ds = ctrl.DajObrotyAsortymentow(new DSProdukty());
                // Dostawy and Wydanie only hold the rows of the last product counted.
                ds.Dostawy.Clear();
                ds.Wydanie.Clear();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            ctrl.PokazRaportNowy("Obroty wg asortymentu", new C1Report(), ds, "ObrotyAsortymentow", this);
        }

        private void ZamknijBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
