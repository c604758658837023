using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Bravafen
{
    /// <summary>
    /// Options of the reports that CtrlRaporty opens with OpcjeRptFrm, by typRaportu: stock card
    /// (product, vDataOd, vDataDo), food use value list (vDataOd, vDataDo, wybranaGrupa), current
    /// stock (vData), turnover by CPV (vDataOd, vDataDo, opcja = group by the first 3 characters
    /// of the code) and the invoice against delivery month check (vDataOd, vDataDo). OK writes the
    /// choice into CtrlRaporty and clears anuluj; any other way of closing sets anuluj.
    /// </summary>
    internal partial class OpcjeRptFrm : Form
    {
        private CtrlRaporty ctrl;
        private bool wyborProduktu, jedenDzien, wyborGrupy, wyborOpcji;

        public OpcjeRptFrm(CtrlRaporty c)
        {
            InitializeComponent();
            ctrl = c;
        }

        /// <summary>
        /// A date a DateTimePicker accepts: the given one, else the working date, else today.
        /// </summary>
        internal static DateTime DataPoprawna(DateTime data)
        {
            if (data.Year >= 1900) return data.Date;
            if (Module1.BIEZACA_DATA.Year >= 1900) return Module1.BIEZACA_DATA.Date;
            return DateTime.Today;
        }

        /// <summary>
        /// Fills a combo with the products in name order; with zWszystkimi the first item (Id 0)
        /// stands for all products.
        /// </summary>
        internal static void WypelnijProdukty(ComboBox cbx, int idProduktu, bool zWszystkimi)
        {
            cbx.Items.Clear();
            if (zWszystkimi) cbx.Items.Add(new PozycjaListy(0, "", "(wszystkie produkty)"));

            DataSet ds = new DataSet();
            Produkty.DajWszystko(ds);
            List<PozycjaListy> lista = new List<PozycjaListy>();
            foreach (DataRow dr in ds.Tables["Produkty"].Rows)
            {
                Produkty p = Produkty.DataRow2Produkty(dr);
                lista.Add(new PozycjaListy(p.idProduktu.Value, "", p.nazwa + (string.IsNullOrEmpty(p.jedn) ? "" : " [" + p.jedn + "]")));
            }
            lista.Sort(delegate (PozycjaListy a, PozycjaListy b) { return string.Compare(a.Tekst, b.Tekst, StringComparison.CurrentCultureIgnoreCase); });
            foreach (PozycjaListy poz in lista) cbx.Items.Add(poz);

            foreach (PozycjaListy poz in cbx.Items)
            {
                if (poz.Id == idProduktu) cbx.SelectedItem = poz;
            }
            if (cbx.SelectedIndex < 0 && zWszystkimi) cbx.SelectedIndex = 0;
        }

        private void OpcjeRptFrm_Load(object sender, EventArgs e)
        {
            int typ = ctrl.typRaportu;
            wyborProduktu = typ == CtrlRaporty.KARTA_MATERIALOWA;
            jedenDzien = typ == CtrlRaporty.BIEZACY_STAN_MAGAZYNU;
            wyborGrupy = typ == CtrlRaporty.WYKAZ_MIESIECZNY_WARTOSCIOWY;
            wyborOpcji = typ == CtrlRaporty.OBROTY_WG_KATEGORII_CPV;

            if (!string.IsNullOrEmpty(ctrl.nazwaRaportu)) Text = ctrl.nazwaRaportu + " - opcje";

            if (wyborProduktu)
                WypelnijProdukty(cbxProdukt, ctrl.idProduktu, false);

            if (jedenDzien)
            {
                lblDataOd.Text = "Stan na dzień";
                datDataOd.Value = DataPoprawna(ctrl.vData);
            }
            else
            {
                DateTime od = DataPoprawna(ctrl.vDataOd);
                DateTime dO = DataPoprawna(ctrl.vDataDo);
                // A report opened for one day gets the month up to that day as its default period.
                if (od == dO && !wyborProduktu) od = new DateTime(dO.Year, dO.Month, 1);
                datDataOd.Value = od;
                datDataDo.Value = dO;
            }

            if (wyborGrupy)
                FrmOpcjeRptDziennySzczegolowy.WypelnijGrupy(cbxGrupa, ctrl.wybranaGrupa);
            cbxOpcja.Checked = ctrl.opcja;

            // Only the rows this report uses are shown, one under another.
            int y = 14;
            y = UstawWiersz(lblProdukt, cbxProdukt, wyborProduktu, y);
            y = UstawWiersz(lblDataOd, datDataOd, true, y);
            y = UstawWiersz(lblDataDo, datDataDo, !jedenDzien, y);
            y = UstawWiersz(lblGrupa, cbxGrupa, wyborGrupy, y);
            y = UstawWiersz(null, cbxOpcja, wyborOpcji, y);
            ClientSize = new System.Drawing.Size(ClientSize.Width, y + 8 + panel1.Height);
        }

        private int UstawWiersz(Label lbl, Control ctl, bool widoczny, int y)
        {
            if (lbl != null) lbl.Visible = widoczny;
            ctl.Visible = widoczny;
            if (!widoczny) return y;
            if (lbl != null) lbl.Top = y + 3;
            ctl.Top = y;
            return y + 36;
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            if (wyborProduktu && cbxProdukt.SelectedItem == null)
            {
                MessageBox.Show("Wybierz produkt.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!jedenDzien && datDataOd.Value.Date > datDataDo.Value.Date)
            {
                MessageBox.Show("Data początkowa jest późniejsza niż data końcowa.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (jedenDzien)
            {
                ctrl.vData = datDataOd.Value.Date;
            }
            else
            {
                ctrl.vDataOd = datDataOd.Value.Date;
                ctrl.vDataDo = datDataDo.Value.Date;
            }
            if (wyborProduktu) ctrl.idProduktu = ((PozycjaListy)cbxProdukt.SelectedItem).Id;
            if (wyborGrupy) ctrl.wybranaGrupa = cbxGrupa.SelectedItem == null ? 0 : ((PozycjaListy)cbxGrupa.SelectedItem).Id;
            if (wyborOpcji) ctrl.opcja = cbxOpcja.Checked;
            ctrl.anuluj = false;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ZamknijBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void OpcjeRptFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK) ctrl.anuluj = true;
        }
    }

    /// <summary>
    /// An item of the option forms' combo boxes: a number or a code with the text shown.
    /// </summary>
    internal class PozycjaListy
    {
        public int Id;
        public string Kod;
        public string Tekst;

        public PozycjaListy(int id, string kod, string tekst)
        {
            Id = id;
            Kod = kod;
            Tekst = tekst;
        }

        public override string ToString()
        {
            return Tekst;
        }
    }
}
