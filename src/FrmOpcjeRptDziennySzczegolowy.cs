using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Bravafen
{
    /// <summary>
    /// Options of the daily reports (summary, detailed, menu check): the meal group (wybranaGrupa,
    /// 0 = all meals), from which CtrlRaporty builds its meal filter. The day (vData) is only shown:
    /// the reports take the meal values and nutrients from Module1.posilki, the sums of the working
    /// day. OK clears anuluj; any other way of closing sets it.
    /// </summary>
    internal partial class FrmOpcjeRptDziennySzczegolowy : Form
    {
        private CtrlRaporty ctrl;

        public FrmOpcjeRptDziennySzczegolowy(CtrlRaporty c, string tytul)
        {
            InitializeComponent();
            ctrl = c;
            Text = tytul;
        }

        /// <summary>
        /// Fills a combo with "all meals" (0) and, when the parameters PosiłekNGrupa name more than
        /// one group (Parametry.DajIleGrup), each of "Grupa 1" to "Grupa 3" that some meal belongs
        /// to, with the names of its meals. The combo is disabled when there is nothing to choose.
        /// </summary>
        internal static void WypelnijGrupy(ComboBox cbx, int wybranaGrupa)
        {
            cbx.Items.Clear();
            cbx.Items.Add(new PozycjaListy(0, "", "Wszystkie posiłki"));
            if (Parametry.DajIleGrup() > 1)
            {
                string[] grupy = new string[9];
                string[] nazwy = new string[9];
                for (int k = 1; k <= Module1.LPOSILKOW; k++)
                {
                    grupy[k] = Parametry.DajParametr("Posiłek" + k.ToString() + "Grupa");
                    nazwy[k] = Parametry.DajParametr("Posiłek" + k.ToString());
                }
                for (int g = 1; g <= 3; g++)
                {
                    List<string> posilki = new List<string>();
                    for (int k = 1; k <= Module1.LPOSILKOW; k++)
                    {
                        if (grupy[k] == "Grupa " + g.ToString())
                            posilki.Add(string.IsNullOrWhiteSpace(nazwy[k]) ? "posiłek " + k.ToString() : nazwy[k].Trim());
                    }
                    if (posilki.Count > 0)
                        cbx.Items.Add(new PozycjaListy(g, "Grupa " + g.ToString(), "Grupa " + g.ToString() + ": " + string.Join(", ", posilki.ToArray())));
                }
            }
            cbx.SelectedIndex = 0;
            foreach (PozycjaListy poz in cbx.Items)
            {
                if (poz.Id == wybranaGrupa) cbx.SelectedItem = poz;
            }
            cbx.Enabled = cbx.Items.Count > 1;
        }

        private void FrmOpcjeRptDziennySzczegolowy_Load(object sender, EventArgs e)
        {
            datData.Value = OpcjeRptFrm.DataPoprawna(ctrl.vData);
            WypelnijGrupy(cbxGrupa, ctrl.wybranaGrupa);
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            ctrl.wybranaGrupa = ((PozycjaListy)cbxGrupa.SelectedItem).Id;
            ctrl.anuluj = false;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ZamknijBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FrmOpcjeRptDziennySzczegolowy_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK) ctrl.anuluj = true;
        }
    }
}
