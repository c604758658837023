/*
 * Reads its starting values from the CtrlRaporty given to the constructor and writes the user's
 * choices back to the same object. Load builds the supplier list and restores the earlier
 * supplier, period and delivery kinds. OK checks the input and only then copies every choice into
 * ctrl and closes with DialogResult.OK. FormClosed runs however the form is closed, so anuluj
 * shows whether the choices were accepted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Bravafen
{
    /// <summary>
    /// Options of the uninvoiced deliveries report: the supplier (idDostawcy, "" = all), the
    /// period (vDataOd, vDataDo) and the kinds of deliveries that Dostawy.
    /// DajNiezafakturowaneDostawyDostawcyZaOkres takes: opcja - without a document (0BRAK, BRAK),
    /// opcja1 - on WZ documents, opcja2 - documents without an issue date. OK clears anuluj; any
    /// other way of closing sets it.
    /// </summary>
    internal partial class FrmOpcjeNiezafakturowaneDostawy : Form
    {
        private CtrlRaporty ctrl;

        public FrmOpcjeNiezafakturowaneDostawy(CtrlRaporty c)
        {
            InitializeComponent();
            ctrl = c;
        }

        private void FrmOpcjeNiezafakturowaneDostawy_Load(object sender, EventArgs e)
        {
            cbxDostawca.Items.Clear();
            // This item has Kod "", so choosing it stores an empty idDostawcy; it is added before
            // the sort, so it stays at the top of the list.
            cbxDostawca.Items.Add(new PozycjaListy(0, "", "(wszyscy dostawcy)"));
            DataSet ds = new DataSet();
            Dostawcy.DajWszystko(ds);
            List<PozycjaListy> lista = new List<PozycjaListy>();
            foreach (DataRow dr in ds.Tables["Dostawcy"].Rows)
            {
                string id = dr["IdDostawcy"].ToString();
                string nazwa = dr.IsNull("Nazwa") ? "" : dr["Nazwa"].ToString();
                // The text is the bare id when the name is empty or equals the id; otherwise id
                // "ABC" with name "Hurtownia" gives "ABC - Hurtownia".
                lista.Add(new PozycjaListy(0, id, nazwa == "" || nazwa == id ? id : id + " - " + nazwa));
            }
            lista.Sort(delegate (PozycjaListy a, PozycjaListy b) { return string.Compare(a.Tekst, b.Tekst, StringComparison.CurrentCultureIgnoreCase); });
            foreach (PozycjaListy poz in lista) cbxDostawca.Items.Add(poz);
            // Index 0 stays selected when idDostawcy matches no item; if several items share the
            // code, the last one found wins.
            cbxDostawca.SelectedIndex = 0;
            foreach (PozycjaListy poz in cbxDostawca.Items)
            {
                if (poz.Kod == ctrl.idDostawcy) cbxDostawca.SelectedItem = poz;
            }

            DateTime od = OpcjeRptFrm.DataPoprawna(ctrl.vDataOd);
            DateTime dO = OpcjeRptFrm.DataPoprawna(ctrl.vDataDo);
            // Equal dates widen to the start of that month, so 15 March to 15 March becomes 1
            // March to 15 March.
            if (od == dO) od = new DateTime(dO.Year, dO.Month, 1);
            datDataOd.Value = od;
            datDataDo.Value = dO;

            // No kind chosen means all three, as in Dostawy.
            bool wszystkie = !ctrl.opcja && !ctrl.opcja1 && !ctrl.opcja2;
            cbxBezDokumentu.Checked = ctrl.opcja || wszystkie;
            cbxDokWZ.Checked = ctrl.opcja1 || wszystkie;
            cbxBezDatyWystawienia.Checked = ctrl.opcja2 || wszystkie;
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            if (datDataOd.Value.Date > datDataDo.Value.Date)
            {
                MessageBox.Show("Data początkowa jest późniejsza niż data końcowa.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!cbxBezDokumentu.Checked && !cbxDokWZ.Checked && !cbxBezDatyWystawienia.Checked)
            {
                MessageBox.Show("Zaznacz co najmniej jeden rodzaj dostaw.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Load always selects an item and the DropDownList style keeps the user from clearing
            // it, so this cast gets a PozycjaListy.
            ctrl.idDostawcy = ((PozycjaListy)cbxDostawca.SelectedItem).Kod;
            ctrl.vDataOd = datDataOd.Value.Date;
            ctrl.vDataDo = datDataDo.Value.Date;
            ctrl.opcja = cbxBezDokumentu.Checked;
            ctrl.opcja1 = cbxDokWZ.Checked;
            ctrl.opcja2 = cbxBezDatyWystawienia.Checked;
            // DialogResult is set to OK before Close, so FormClosed leaves this false.
            ctrl.anuluj = false;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ZamknijBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmOpcjeNiezafakturowaneDostawy_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Zamknij, Escape (the CancelButton) and the close box all reach this line without
            // DialogResult.OK. In those cases ctrl keeps its earlier values, since only
            // OkBtn_Click writes them.
            if (DialogResult != DialogResult.OK) ctrl.anuluj = true;
        }
    }
}
