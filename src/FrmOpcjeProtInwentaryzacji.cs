using System;
using System.Windows.Forms;

namespace Bravafen
{
    /// <summary>
    /// Options of the inventory protocol: the stock date (vData) and the header lines that
    /// RaportyFrm prints above the stock list: protocol number (tekst1), chairman of the
    /// commission (tekst2), its members (tekst3) and the person accountable for the stock
    /// (tekst4). OK clears anuluj; any other way of closing sets it.
    /// </summary>
    internal partial class FrmOpcjeProtInwentaryzacji : Form
    {
        private CtrlRaporty ctrl;

        public FrmOpcjeProtInwentaryzacji(CtrlRaporty c)
        {
            InitializeComponent();
            ctrl = c;
        }

        private void FrmOpcjeProtInwentaryzacji_Load(object sender, EventArgs e)
        {
            datData.Value = OpcjeRptFrm.DataPoprawna(ctrl.vData);
            tbxNrProtokolu.Text = ctrl.tekst1;
            tbxPrzewodniczacy.Text = ctrl.tekst2;
            tbxCzlonkowie.Text = ctrl.tekst3;
            tbxOdpowiedzialny.Text = ctrl.tekst4;
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            ctrl.vData = datData.Value.Date;
            ctrl.tekst1 = tbxNrProtokolu.Text.Trim();
            ctrl.tekst2 = tbxPrzewodniczacy.Text.Trim();
            ctrl.tekst3 = tbxCzlonkowie.Text.Trim();
            ctrl.tekst4 = tbxOdpowiedzialny.Text.Trim();
            ctrl.anuluj = false;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ZamknijBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmOpcjeProtInwentaryzacji_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK) ctrl.anuluj = true;
        }
    }
}
