/*
 * Lets the user pick a month, year and output path, then builds a JPK_Magazyn file for that period
 * through CntrlJPKMagazyn. On showing, it defaults to the current month and to the folder saved
 * under "JPKOstatniaLokalizacja"; picking a file saves that file's folder back there.
 */
using System;
using System.Windows.Forms;
using System.Xml.XPath;
using System.IO;
using Narzedzia;

using Infra.Formy;

namespace Bravafen {
  /// <summary>
  /// Generowanie JPK_Magazyn za wybrany m-c/rok
  /// </summary>
  public partial class JPKMagazynFrm : Form {
      public JPKMagazynFrm() {
          InitializeComponent();
      }

    private void JPKMagazynFrm_Shown(object sender, EventArgs e) {
       miesiacRok.Miesiac = DateTime.Today.Month;
       miesiacRok.Rok = DateTime.Today.Year;
       openFileDialog.InitialDirectory = Parametry.DajParametr("JPKOstatniaLokalizacja");
       // The suggested path joins the saved folder with the default name, e.g. C:\JPK gives
       // C:\JPK\JPK_Magazyn.xml.
       tbxPlik.Text = Path.Combine(openFileDialog.InitialDirectory,"JPK_Magazyn.xml");
       tbxPlik.Refresh();
    }

    private void ZamknijBtn_Click(object sender, EventArgs e) {
      Close();
    }

    private void btnPlik_Click(object sender, EventArgs e) {
        try {
            if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
                tbxPlik.Text = openFileDialog.FileName;
                tbxPlik.Refresh();

            // A missing record is first added with an empty value, so the update below has a
            // record to act on.
            Parametry param = Parametry.DajObiekt("JPKOstatniaLokalizacja");
            if (param == null) {
                param = new Parametry();
                param.symbol = "JPKOstatniaLokalizacja";
                param.wartosc = "";
                param.Dopisz();
            }
            // Only the folder is kept, e.g. C:\JPK\marzec.xml stores C:\JPK.
            param.wartosc = new FileInfo(tbxPlik.Text).DirectoryName;
            param.Modyfikuj();

        } catch (Exception ex) {
            MessageBox.Show("Błąd: " + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    private void ZapiszBtn_Click(object sender, EventArgs e) {
        CntrlJPKMagazyn cntrl = new CntrlJPKMagazyn(tbxPlik.Text,miesiacRok.Miesiac,miesiacRok.Rok);
        // The form closes whether or not generation succeeds; only success shows a message.
        if (cntrl.GenerujJPKMagazyn()) {
            MessageBox.Show("Plik JPK_Magazyn został utworzony", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        Close();
    }
  }
}
