using System;
using System.Windows.Forms;

namespace Bravafen
{
    /// <summary>
    /// Period options (vDataOd, vDataDo) of the receipts and issues balance and of the turnover by
    /// supplier. For the balance, opcja adds the opening and closing stock of each product
    /// (Produkty.StanPoczKonc). OK clears anuluj; any other way of closing sets it.
    /// </summary>
    internal partial class FrmOpcjeDostawy : Form
    {
        private CtrlRaporty ctrl;

        public FrmOpcjeDostawy(CtrlRaporty c)
        {
            InitializeComponent();
            ctrl = c;
        }

        private void FrmOpcjeDostawy_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(ctrl.nazwaRaportu)) Text = ctrl.nazwaRaportu + " - opcje";

            DateTime od = OpcjeRptFrm.DataPoprawna(ctrl.vDataOd);
            DateTime dO = OpcjeRptFrm.DataPoprawna(ctrl.vDataDo);
            if (od == dO) od = new DateTime(dO.Year, dO.Month, 1);
            datDataOd.Value = od;
            datDataDo.Value = dO;

            cbxOpcja.Checked = ctrl.opcja;
            if (ctrl.typRaportu != CtrlRaporty.BILANS_ZYWIENIOWY)
            {
                cbxOpcja.Visible = false;
                ClientSize = new System.Drawing.Size(ClientSize.Width, ClientSize.Height - 36);
            }
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            if (datDataOd.Value.Date > datDataDo.Value.Date)
            {
                MessageBox.Show("Data początkowa jest późniejsza niż data końcowa.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ctrl.vDataOd = datDataOd.Value.Date;
            ctrl.vDataDo = datDataDo.Value.Date;
            if (cbxOpcja.Visible) ctrl.opcja = cbxOpcja.Checked;
            ctrl.anuluj = false;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ZamknijBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmOpcjeDostawy_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK) ctrl.anuluj = true;
        }
    }
}
