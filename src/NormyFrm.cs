/*
 * Loads every norm row into dsNormy, fills the sex and activity display names from the Module1
 * lookup tables, and shows the rows in a grid, filtered to Plec above zero and sorted so each sex
 * forms one block. The selected row's values are copied into the read-only boxes below the grid by
 * WyswietlDol, which runs on load, on selection change and after each grid refresh. Adding,
 * changing or deleting opens a dialog or deletes the record, then reloads everything and moves
 * back to the record by idNormy. Deleting a category or changing one is refused in read-only mode,
 * or when a meal or the default eater distribution still refers to it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra;

namespace Bravafen {
  public partial class NormyFrm : Form {
    public NormyFrm() {
      InitializeComponent();
      // Runs after InitializeComponent, because it fills dsNormy and moves the grid, both of which
      // are created there.
      ZaladujNormy();
    }

    void ZaladujNormy() {
      // Clearing first means a reload replaces the rows instead of adding copies of them.
      dsNormy.Normy.Clear();
      Normy.DajWszystko(dsNormy);
      foreach( DSNormy.NormyRow row in dsNormy.Normy.Rows ) {
        // row.Plec and row.Aktywnosc are used as keys, so every stored value must have an entry in
        // PlecKat and AktywnoscKat.
        row.PlecNazwa = Module1.PlecKat[row.Plec];
        row.AktywnoscNazwa = Module1.AktywnoscKat[row.Aktywnosc];
      }
      gridNormy.DataSource = bsNormy;
      bsNormy.Filter = "Plec>0";
      bsNormy.Sort = "Plec, Wiek_od, Wiek_do, Masa, Aktywnosc";
      // Kept in step with bsNormy.Filter so the grid holds the same Plec>0 filter.
      gridNormy.OriginalFilter = bsNormy.Filter;
      WyswietlDol();
    }

    private void gridNormy_AfterDataRefresh(object sender, System.ComponentModel.ListChangedEventArgs e) {
      C1.Win.C1FlexGrid.CellStyle stylZielony =
        gridNormy.Styles.Add("stylZielony", gridNormy.Styles.Normal);
      C1.Win.C1FlexGrid.CellStyle stylNiebieski =
        gridNormy.Styles.Add("stylNiebieski", gridNormy.Styles.Normal);
      stylZielony.ForeColor = Color.Green;
      stylNiebieski.ForeColor = Color.Blue;
      // Ustawienie kolorow grup
      short aktPlec = 0;
      // aktPlec starts at 0 and the filter hides Plec 0, so the first visible row always flips the
      // colour. Example: Plec 1, 1, 2 gives green, green, blue. Grouping works only because the
      // sort puts Plec first.
      bool aktKolor = true;
      for( int row = gridNormy.Rows.Fixed; row < gridNormy.Rows.Count; row++ ) {
        C1.Win.C1FlexGrid.Row fxRow = gridNormy.Rows[row];
        // Rows with no bound DataRowView are left without a colour.
        if( fxRow.DataSource != null ) {
          DSNormy.NormyRow detRow = (DSNormy.NormyRow)((DataRowView)fxRow.DataSource).Row;
          if( aktPlec != detRow.Plec ) {
            aktPlec = detRow.Plec;
            aktKolor = !aktKolor;
          }
          if( aktKolor )
            fxRow.Style = stylNiebieski;
          else
            fxRow.Style = stylZielony;
        }
      }
      WyswietlDol();
    }
        
    void WyswietlDol() {
      // With no current record the boxes keep whatever they showed before.
      if( gridNormy._BiezacyRekordIndeks < 0 ) return;
      DSNormy.NormyRow normyRow = (DSNormy.NormyRow)gridNormy._BiezacyRekord;
      kalorie.Text = normyRow.Kalorie.ToString();
      bialkaR.Text = normyRow.BialkaR.ToString();
      tluszcze.Text = normyRow.Tluszcze.ToString();
      weglowodany.Text = normyRow.Weglowodany.ToString();
      tbxSol.Text = normyRow.Sol.ToString();
      tbxBlonnik.Text = normyRow.Blonnik.ToString();
      tbxTluszczeNasycone.Text = normyRow.TluszczeNasycone.ToString();
      tbxWeglowodanyCukry.Text = normyRow.WeglowodanyCukry.ToString();
      ca.Text = normyRow.Ca.ToString();
      p.Text = normyRow.P.ToString();
      fe.Text = normyRow.Fe.ToString();
      mg.Text = normyRow.Mg.ToString();
      a.Text = normyRow.A.ToString();
      b1.Text = normyRow.B1.ToString();
      b2.Text = normyRow.B2.ToString();
      c.Text = normyRow.C.ToString();
      // Wykonanie holds a fraction that is shown as a whole percentage: 0.957 becomes 95.7 and
      // then "96". The value goes through its string form before decimal.Parse.
      ProcentWykTxt.Text = (decimal.Parse(normyRow.Wykonanie.ToString()) * 100).ToString("n0");
      OdpTalTxt.Text = (decimal.Parse(normyRow.OdpTalerzowy.ToString()) * 100).ToString("n0");
    }

    private void gridNormy_SelChange(object sender, System.EventArgs e) {
      WyswietlDol();
    }

    private void ZamknijBtn_Click(object sender, System.EventArgs e) {
      Close();
    }

    private void ZmienBtn_Click(object sender, System.EventArgs e) {
      if( gridNormy._BiezacyRekordIndeks < 0 ) return;
      DSNormy.NormyRow normyRow = (DSNormy.NormyRow)gridNormy._BiezacyRekord;
      // Fetches a fresh Normy object by IdNormy rather than editing the grid row directly.
      Normy rekord = Normy.DajObiekt(0, normyRow.IdNormy);
      using (ZmianaNormy frm = new ZmianaNormy(rekord))
        frm.ShowDialog();
      // The reload runs however the dialog was closed. After it, the grid is moved back to the
      // same idNormy, because reloading rebuilds every row.
      ZaladujNormy();
      gridNormy._UstawNaWierszu(new string[] { "idNormy", rekord.idNormy.ToString() });
    }

    private void UsunKatBtn_Click(object sender, System.EventArgs e) {
      UsunKategorie();
    }

    void UsunKategorie() {
      if( Module1.TrybReadOnly )
      {
        MessageBox.Show("Baza otwarta w trybie tylko do odczytu. Nie można modyfikować danych!", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }
      if( gridNormy._BiezacyRekordIndeks < 0 ) return;
      DSNormy.NormyRow normyRow = (DSNormy.NormyRow)gridNormy._BiezacyRekord;
      Normy rekord = Normy.DajObiekt(0, normyRow.IdNormy);
      // Example: id 5 gives "%;5:%". The ';' before and the ':' after keep id 5 from matching
      // entries for 15 or 51. The first entry has no ';' before it, so "5:%" is tried too.
      string kat = "%;" + rekord.idNormy.Value.ToString() + ":%";
      // Sprawdzenie czy istnieje posilek z wybranej kategorii
      if( Posilki.CzyIstniejeNorma(0, kat) || Posilki.CzyIstniejeNorma(0, kat.Substring(2)) ) {
        MessageBox.Show("Nie można usunąć kategorii ponieważ utworzono posiłek z osobami należącymi do tej kategorii!", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      // kat.Trim('%') gives ";5:" for id 5. Putting ";" in front of DomRozklad lets its first
      // entry match as well: "5:2;7:1" becomes ";5:2;7:1", which contains ";5:".
      if( (";" + Module1.DomRozklad).IndexOf(kat.Trim('%')) >= 0 ) {
        MessageBox.Show("Nie można usunąć kategorii ponieważ domyślna ilość jedzących należy do tej kategorii. Proszę najpierw zmienić domyślną ilość jedzących!", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      // Usuwanie wybranej pozycji
      if( MessageBox.Show("Na pewno usunąć kategorię?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes ) {
        // The record is deleted only after all three checks pass and the user answers Yes. The
        // reload then drops the row from the grid.
        rekord.Usun();
        ZaladujNormy();
      }
    }

    private void DodajKatBtn_Click(object sender, System.EventArgs e) {
      if( Module1.TrybReadOnly )
      {
        MessageBox.Show("Baza otwarta w trybie tylko do odczytu. Nie można modyfikować danych!", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }
      // The dialog fills this new record, and its idNormy is then used to place the grid on the
      // added row.
      Normy rekord = new Normy();
      using (NormyKategoriaFrm normaFrm = new NormyKategoriaFrm(true, rekord))
        normaFrm.ShowDialog();
      ZaladujNormy();
      gridNormy._UstawNaWierszu(new string[] { "idNormy", rekord.idNormy.ToString() });
    }

    private void ZmienKatBtn_Click(object sender, System.EventArgs e) {
      ZmienKategorie();
    }

    private void gridNormy_DoubleClick(object sender, System.EventArgs e) {
      // A double click follows the same path as the change-category button, checks included.
      ZmienKategorie();
    }

    void ZmienKategorie() {
      if( Module1.TrybReadOnly )
      {
        MessageBox.Show("Baza otwarta w trybie tylko do odczytu. Nie można modyfikować danych!", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }
      // Wyszukanie wybranego rekordu
      if( gridNormy._BiezacyRekordIndeks < 0 ) return;
      DSNormy.NormyRow normyRow = (DSNormy.NormyRow)gridNormy._BiezacyRekord;
      Normy rekord = Normy.DajObiekt(0, normyRow.IdNormy);
      // Built and checked the same way as in UsunKategorie. Once both checks pass, the record goes
      // to NormyKategoriaFrm with false, where adding a category passes true.
      string kat = "%;" + rekord.idNormy.Value.ToString() + ":%";
      // Sprawdzenie czy istnieje posilek z wybranej kategorii
      if( Posilki.CzyIstniejeNorma(0, kat) || Posilki.CzyIstniejeNorma(0, kat.Substring(2)) ) {
        MessageBox.Show("Nie można zmienić kategorii ponieważ utworzono posiłek z osobami należącymi do tej kategorii!", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      if( (";" + Module1.DomRozklad).IndexOf(kat.Trim('%')) >= 0 ) {
        MessageBox.Show("Nie można zmienić kategorii ponieważ domyślna ilość jedzących należy do tej kategorii. Proszę najpierw zmienić domyślną ilość jedzących!", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      using (NormyKategoriaFrm normaFrm = new NormyKategoriaFrm(false, rekord))
        normaFrm.ShowDialog();
      ZaladujNormy();
      gridNormy._UstawNaWierszu(new string[] { "idNormy", rekord.idNormy.ToString() });
    }
  }
}
