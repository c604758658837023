/*
 * Lists suppliers in a grid sorted by symbol and opens a modal edit dialog to add or change one,
 * or deletes the selected one after confirmation. After every change the list's single table is
 * cleared and reloaded in place, and the grid moves to the symbol the dialog reports back. The
 * edit dialog checks the input and rejects a symbol already taken. It then writes the supplier,
 * and on a rename also the summary invoices, under one transaction it opens on Module1.db. A
 * separate dialog fills a combo box from its own supplier query, shows "symbol - name" and returns
 * the chosen symbol and document kind.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Bravafen
{
    /// <summary>
    /// Kartoteka dostawców (Kartoteki -> Dostawcy): symbol (IdDostawcy) i nazwa. Zmiana symbolu
    /// idzie przez Dostawcy.Modyfikuj(stary) (klucze obce niosą go do faktur i ich dostaw) i
    /// FakturyZbiorcze.ModyfikujIdDostawcy w jednej transakcji; usunięcie przez Dostawcy.Usun
    /// (klucze obce usuwają faktury dostawcy wraz z dostawami i ich wydaniami).
    /// </summary>
    internal partial class DostawcyFrm : Form
    {
        /// <summary>
        /// Shared by the constructor and Odswiez. bdsDostawcy stays bound to this DataSet's
        /// "Dostawcy" table, so reloads must refill that same table rather than swap in a new
        /// DataSet.
        /// </summary>
        private DataSet ds = new DataSet();

        public DostawcyFrm()
        {
            InitializeComponent();
            bdsDostawcy.DataSource = Dostawcy.DajWszystko(ds).Tables["Dostawcy"];
            bdsDostawcy.Sort = "IdDostawcy";
            gridDostawcy.DataSource = bdsDostawcy;
        }

        private void Odswiez(string idDostawcy)
        {
            // The table is emptied and refilled in place, so the binding source keeps pointing at
            // the same DataTable object.
            ds.Tables["Dostawcy"].Clear();
            Dostawcy.DajWszystko(ds);
            // A null symbol, as after a delete, skips the search. Find returns -1 for a symbol not
            // in the list, and the position is then left where the reload put it. Find works on
            // the sorted view, so if "ABC" is the fourth row by symbol it returns 3, and Position
            // 3 selects that row.
            int i = idDostawcy == null ? -1 : bdsDostawcy.Find("IdDostawcy", idDostawcy);
            if (i >= 0) bdsDostawcy.Position = i;
        }

        private Dostawcy WybranyDostawca()
        {
            // Current is null when the grid has no rows, for example right after the last supplier
            // is deleted.
            DataRowView rv = bdsDostawcy.Current as DataRowView;
            if (rv == null)
                MessageBox.Show("Wybierz dostawcę z listy.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return rv == null ? null : Dostawcy.DataRow2Dostawcy(rv.Row);
        }

        private void NowyBtn_Click(object sender, EventArgs e)
        {
            using (DostawcaFrm frm = new DostawcaFrm(null))
            {
                // Passing null puts the dialog in add mode. Only an OK result reloads the list; a
                // cancel reloads nothing.
                if (frm.ShowDialog(this) == DialogResult.OK) Odswiez(frm.idDostawcy);
            }
        }

        private void PoprawBtn_Click(object sender, EventArgs e)
        {
            Dostawcy d = WybranyDostawca();
            if (d == null) return;
            using (DostawcaFrm frm = new DostawcaFrm(d))
            {
                // The symbol may have been changed in the dialog, and frm.idDostawcy holds the new
                // one, so the selection follows the renamed supplier.
                if (frm.ShowDialog(this) == DialogResult.OK) Odswiez(frm.idDostawcy);
            }
        }

        private void UsunBtn_Click(object sender, EventArgs e)
        {
            Dostawcy d = WybranyDostawca();
            if (d == null) return;
            // Any answer other than Yes leaves everything untouched.
            if (MessageBox.Show("Usunięcie dostawcy " + d.idDostawcy + " usunie też jego faktury wraz z dostawami i ich wydaniami. Czy na pewno usunąć dostawcę?",
                "Zdecyduj:", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            try
            {
                d.Usun();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Nie można usunąć dostawcy!" + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The list is re-read whether or not the delete succeeded, and no row is reselected.
            Odswiez(null);
        }

        private void ZamknijBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void gridDostawcy_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 means the header row was double-clicked, which is ignored.
            if (e.RowIndex >= 0) PoprawBtn_Click(sender, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Dopisanie (pDostawca null) lub zmiana dostawcy; po zapisie DialogResult OK, a idDostawcy
    /// to zapisany symbol.
    /// </summary>
    internal partial class DostawcaFrm : Form
    {
        /// <summary>
        /// Null means the dialog adds a new supplier; otherwise it holds the values being edited.
        /// </summary>
        private Dostawcy dostawca;
        /// <summary>
        /// Set only after a successful save, just before DialogResult, so the caller reads it after
        /// ShowDialog returns OK.
        /// </summary>
        public string idDostawcy;

        public DostawcaFrm(Dostawcy pDostawca)
        {
            InitializeComponent();
            dostawca = pDostawca;
            if (dostawca != null)
            {
                txtIdDostawcy.Text = dostawca.idDostawcy;
                txtNazwa.Text = dostawca.nazwa;
            }
        }

        private void ZapiszBtn_Click(object sender, EventArgs e)
        {
            string id = txtIdDostawcy.Text.Trim();
            string nazwa = txtNazwa.Text.Trim();
            // stary also lets the duplicate check skip the supplier's own symbol. Renaming "abc"
            // to "ABC" compares equal ignoring case, so CzyIstnieje is not asked. In add mode
            // stary is null and never compares equal, so every new symbol is checked.
            string stary = dostawca == null ? null : dostawca.idDostawcy;
            // The values are trimmed first, so input made only of spaces counts as empty.
            if (id.Length == 0 || nazwa.Length == 0)
            {
                MessageBox.Show("Proszę podać symbol i nazwę dostawcy", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Symbole porównuje baza bez rozróżniania wielkości liter.
            if (string.Compare(id, stary, true) != 0 && Dostawcy.CzyIstnieje(id))
            {
                MessageBox.Show("Dostawca o takim symbolu już istnieje!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Dostawcy d = new Dostawcy(id, nazwa, "Bravafen", DateTime.Now);
            Module1.db.OtworzPolaczenie();
            // Both writes below share this transaction, so a failure in either rolls back both.
            Module1.db.OtworzTransakcje();
            try
            {
                if (stary == null)
                    d.Dopisz();
                else
                {
                    d.Modyfikuj(stary);
                    // Unlike the duplicate check, this comparison is case-sensitive. A case-only
                    // rename such as "abc" to "ABC" still updates the summary invoices.
                    if (id != stary) FakturyZbiorcze.ModyfikujIdDostawcy(stary, id);
                }
                Module1.db.ZamknijTransakcje(true);
                Module1.db.ZamknijPolaczenie();
            }
            catch (Exception ex)
            {
                Module1.db.ZamknijTransakcje(false);
                Module1.db.ZamknijPolaczenie();
                MessageBox.Show("Nie można zapisać dostawcy!" + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning without setting DialogResult keeps the dialog open with the user's
                // input, so the save can be retried.
                return;
            }
            idDostawcy = id;
            // Setting DialogResult closes the modal dialog and makes ShowDialog return OK.
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// Wybór dostawcy i rodzaju nowego dokumentu (faktura / faktura zbiorcza) przed FakturaFrm.
    /// </summary>
    internal partial class NowyDokumentFrm : Form
    {
        /// <summary>
        /// Symbol to preselect once the list is loaded, or null for no preselection.
        /// </summary>
        private string idDostawcy;

        public NowyDokumentFrm(string pIdDostawcy, bool pZbiorcza)
        {
            InitializeComponent();
            idDostawcy = pIdDostawcy;
            rbZbiorcza.Checked = pZbiorcza;
        }

        /// <summary>
        /// Null while nothing is selected, for example when there are no suppliers.
        /// </summary>
        public string IdDostawcy { get { return (string)cbxDostawca.SelectedValue; } }

        public bool Zbiorcza { get { return rbZbiorcza.Checked; } }

        private void NowyDokumentFrm_Load(object sender, EventArgs e)
        {
            // A fresh DataSet gives this form its own table, so the computed column added below
            // stays out of any other form's data.
            DataTable dt = Dostawcy.DajWszystko(new DataSet()).Tables["Dostawcy"];
            // Expression column used only for display. Symbol "ABC" with name "Mleczarnia" shows
            // as "ABC - Mleczarnia", while ValueMember still returns "ABC".
            dt.Columns.Add("Opis", typeof(string), "IdDostawcy + ' - ' + Nazwa");
            dt.DefaultView.Sort = "IdDostawcy";
            cbxDostawca.DisplayMember = "Opis";
            cbxDostawca.ValueMember = "IdDostawcy";
            cbxDostawca.DataSource = dt.DefaultView;
            if (idDostawcy != null) cbxDostawca.SelectedValue = idDostawcy;
        }

        private void DalejBtn_Click(object sender, EventArgs e)
        {
            if (cbxDostawca.SelectedValue == null)
            {
                MessageBox.Show("Wybierz dostawcę (dostawców dopisuje się w Kartoteki -> Dostawcy).", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
