/*
 * Adds or edits one supplier document, either an ordinary delivery document (invoice or WZ) or a
 * collective invoice, chosen by the flags passed to the constructor. When the form is shown, it
 * loads the existing record into the controls in edit mode and keeps that record as a snapshot, or
 * in add mode defaults the issue date to today. The save button checks the dates and amounts, then
 * calls Zapisz or ZapiszZbiorcza. These check the number, write inside a Module1.db transaction,
 * and close the form only on success. The public idFaktury holds the saved number after a save and
 * is emptied by Zamknij.
 */
using System;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Narzedzia;
using Microsoft.VisualBasic.CompilerServices;

namespace Bravafen
{
    public partial class FakturaFrm : Form
    {
        /// <summary>
        /// pTrybNowy selects add or edit mode, and pIdFaktury is read only in edit mode to load the
        /// record. The fields are stored after InitializeComponent but are first used in
        /// FakturaFrm_Shown, so they must be set before the form is shown.
        /// </summary>
        public FakturaFrm(bool pTrybNowy, string pIdDostawcy, string pIdFaktury, bool pFakturaZbiorcza)
        {
            InitializeComponent();
            trybNowy = pTrybNowy;
            idDost = pIdDostawcy;
            idFaktury = pIdFaktury;
            vFakturaZbiorcza = pFakturaZbiorcza;
        }

        // parametry
        public bool trybNowy = false;
        /// <summary>
        /// Supplier key used for every lookup, duplicate check and new record on this form.
        /// </summary>
        public string idDost = "";
        /// <summary>
        /// In edit mode this is the number to load. After a successful save it is overwritten with
        /// the saved number, and the close button empties it.
        /// </summary>
        public string idFaktury = "";
        // zmienne prywatne
        private Faktury faktPrzedEdycja = null;
        /// <summary>
        /// Collective-invoice counterpart of faktPrzedEdycja, read by ZapiszZbiorcza in the same
        /// way.
        /// </summary>
        private FakturyZbiorcze faktZbPrzedEdycja = null;
        /// <summary>
        /// True routes loading and saving to FakturyZbiorcze instead of Faktury.
        /// </summary>
        private bool vFakturaZbiorcza = false;

        /// <summary>
        /// Collective invoices have no WZ variant and no month-qualifying note, so the checkbox and
        /// Label8 are hidden. Only the issue date gets a default in add mode; the delivery picker
        /// keeps its own initial value.
        /// </summary>
        private void FakturaFrm_Shown(object sender, EventArgs e)
        {
            Faktury f = null;
            if (vFakturaZbiorcza)
            {
                this.cbxDokWZ.Visible = false;
                this.Text = "Faktura zbiorcza";
                Label8.Visible = false;
                if (!trybNowy)
                {
                    // The record loaded here stays as the pre-edit snapshot that ZapiszZbiorcza
                    // checks against.
                    faktZbPrzedEdycja = FakturyZbiorcze.DajObiekt(idDost, idFaktury);
                    this.txtNazwa.Text = faktZbPrzedEdycja.fakturaZbiorcza;
                    if (faktZbPrzedEdycja.dataDostawy.HasValue)
                        this.datData.Value = faktZbPrzedEdycja.dataDostawy.Value;
                    if (faktZbPrzedEdycja.dataWystawienia.HasValue)
                        this.datData2.Value = faktZbPrzedEdycja.dataWystawienia.Value;
                    this.txtWartoscNetto.Text = faktZbPrzedEdycja.wartoscNetto.Value.ToString("n2");
                    this.txtWartoscVAT.Text = faktZbPrzedEdycja.wartoscVAT.Value.ToString("n2");
                    this.txtWartosc.Text = faktZbPrzedEdycja.wartosc.Value.ToString("n2");
                }
                else
                {
                    datData2.Value = DateTime.Today;
                }
            }
            else
            {
                if (!trybNowy)
                {
                    // The record kept in faktPrzedEdycja is used only at save time, while the
                    // separately loaded f below only fills the controls.
                    faktPrzedEdycja = Faktury.DajObiekt(idDost, idFaktury);
                    f = Faktury.DajObiekt(idDost, idFaktury);
                    this.txtNazwa.Text = f.faktura;
                    if (f.dataDostawy.HasValue)
                        this.datData.Value = f.dataDostawy.Value;
                    if (f.dataWystawienia.HasValue)
                        this.datData2.Value = f.dataWystawienia.Value;
                    this.txtWartoscNetto.Text = f.wartoscNetto.Value.ToString("n2");
                    this.txtWartoscVAT.Text = f.wartoscVAT.Value.ToString("n2");
                    this.txtWartosc.Text = f.wartosc.Value.ToString("n2");
                    // Setting Checked raises cbxDokWZ_CheckedChanged, so Label1 shows the WZ
                    // wording for a WZ document.
                    this.cbxDokWZ.Checked = f.dokWZ.Value;
                }
                else
                {
                    datData2.Value = DateTime.Today;
                }
            }
        }

        /// <summary>
        /// Runs only after ZapiszBtn_Click has passed its date and amount checks. The number checks
        /// below apply only when the number is new or changed, so re-saving an unchanged record
        /// does not fail the duplicate check against itself.
        /// </summary>
        private void Zapisz()
        {
            string symbFaktury = "";
            symbFaktury = txtNazwa.Text;
            // A number changed in edit mode goes through the same checks as a new one.
            if (this.trybNowy || faktPrzedEdycja.faktura != symbFaktury)
            {
                // Whitespace-only input counts as empty, but a number with surrounding spaces is
                // later stored as typed, because only this test trims.
                if (symbFaktury.Trim() == "")
                {
                    MessageBox.Show("Podaj symbol/nr", "Błąd", MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);
                    return;
                }
                else if (symbFaktury == "0BRAK" || symbFaktury == "BRAK" || symbFaktury == "INWENT(0)" ||
                         symbFaktury == "INWENT+")
                {
                    MessageBox.Show("Niepoprawny symbol/nr, podaj inny!", "Błąd", MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);
                    txtNazwa.Focus();
                    return;
                }
                else if (Faktury.CzyIstnieje(idDost, symbFaktury) == true)
                {
                    MessageBox.Show("Dokument o podanym sybolu jest już dopisany u tego kontrahenta", "Błąd",
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                else if (FakturyZbiorcze.CzyIstnieje(idDost, symbFaktury) == true)
                {
                    MessageBox.Show("Dokument o podanym sybolu jest już dopisany w fakturach zbiorczych u tego kontrahenta", "Błąd",
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            decimal wartBrut = (decimal) txtWartosc.Value;
            decimal wartNet = (decimal) txtWartoscNetto.Value;
            decimal wartVAT = (decimal) txtWartoscVAT.Value;

            // This check is stricter than the five-day tolerance in ZapiszBtn_Click. A delivery
            // date two days after the issue date passes there but is stopped here.
            if (datData.Value.Date > datData2.Value.Date)
            {
                MessageBox.Show("Data sprzedaży nie może być większa niż data wystawienia", "Błąd",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            Module1.db.OtworzPolaczenie();
            Module1.db.OtworzTransakcje();

            try
            {
                Faktury f;
                if (trybNowy)
                {
                    f = new Faktury();
                    f.dataWystawienia = datData2.Value.Date;
                    // A delivery date equal to DateTime.MinValue is stored as null rather than as
                    // that date.
                    f.dataDostawy = (!(datData.Value.Date == DateTime.MinValue)
                                         ? datData.Value.Date
                                         : (DateTime?) null);
                    f.faktura = txtNazwa.Text;
                    f.idDostawcy = idDost;
                    f.wartosc = wartBrut;
                    f.wartoscNetto = wartNet;
                    f.wartoscVAT = wartVAT;
                    f.dokWZ = cbxDokWZ.Checked;
                    f.Dopisz();
                }
                else
                {
                    // The row is loaded by its old supplier and number, and that old pair is
                    // passed to ModyfikujPK, so the row can still be found after the number has
                    // been changed in txtNazwa.
                    f = Faktury.DajObiekt(faktPrzedEdycja.idDostawcy, faktPrzedEdycja.faktura);
                    f.dataDostawy = (!(datData.Value.Date == DateTime.MinValue)
                                         ? datData.Value.Date
                                         : (DateTime?) null);
                    f.faktura = txtNazwa.Text;
                    f.dataWystawienia = datData2.Value.Date;
                    f.wartosc = wartBrut;
                    f.wartoscNetto = wartNet;
                    f.wartoscVAT = wartVAT;
                    f.dokWZ = cbxDokWZ.Checked;
                    f.ModyfikujPK(faktPrzedEdycja.idDostawcy, faktPrzedEdycja.faktura);
                }
                // Exposes the saved number, which may differ from the one passed in when it was
                // edited.
                idFaktury = f.faktura;
                // The commit comes before the connection is closed. The catch block below mirrors
                // this with a rollback, so a failed Dopisz or ModyfikujPK leaves no partial write.
                Module1.db.ZamknijTransakcje(true);
                Module1.db.ZamknijPolaczenie();
            } catch (Exception ex)
            {
                Module1.db.ZamknijTransakcje(false);
                Module1.db.ZamknijPolaczenie();
                MessageBox.Show("Aktualizacja nie powiodła się" + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Only a successful save closes the form; after a failed one the form stays open
            // with its input.
            Close();
        }

        /// <summary>
        /// Follows the same steps as Zapisz for collective invoices. It checks collective
        /// duplicates before ordinary ones and has no WZ flag.
        /// </summary>
        private void ZapiszZbiorcza()
        {
            string symbFaktury = "";
            symbFaktury = txtNazwa.Text;
            if (this.trybNowy || faktZbPrzedEdycja.fakturaZbiorcza != symbFaktury)
            {
                if (symbFaktury.Trim() == "")
                {
                    MessageBox.Show("Podaj nr faktury zbiorczej", "Błąd", MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);
                    return;
                }
                else if (symbFaktury == "0BRAK" || symbFaktury == "BRAK" || symbFaktury == "INWENT(0)" ||
                         symbFaktury == "INWENT+")
                {
                    MessageBox.Show("Niepoprawny symbol/nr faktury zbiorczej, podaj inny!", "Błąd", MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);
                    txtNazwa.Focus();
                    return;
                }
                else if (FakturyZbiorcze.CzyIstnieje(idDost, symbFaktury) == true)
                {
                    MessageBox.Show("Dokument o podanym sybolu jest już dopisany u tego kontrahenta", "Błąd",
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                else if (Faktury.CzyIstnieje(idDost, symbFaktury) == true)
                {
                    MessageBox.Show("Dokument o podanym sybolu jest już w dokumentach dostawy u tego kontrahenta", "Błąd",
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            decimal wartBrut = (decimal) txtWartosc.Value;
            decimal wartNet = (decimal) txtWartoscNetto.Value;
            decimal wartVAT = (decimal) txtWartoscVAT.Value;

            if (datData.Value.Date > datData2.Value.Date)
            {
                MessageBox.Show("Data sprzedaży/dostawy nie może być większa niż data wystawienia", "Błąd",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            Module1.db.OtworzPolaczenie();
            Module1.db.OtworzTransakcje();

            try
            {
                FakturyZbiorcze f;
                if (trybNowy)
                {
                    f = new FakturyZbiorcze();
                    f.idDostawcy = idDost;
                    f.fakturaZbiorcza = txtNazwa.Text;
                    f.dataWystawienia = datData2.Value.Date;
                    f.dataDostawy = (!(datData.Value.Date == DateTime.MinValue)
                                         ? datData.Value.Date
                                         : (DateTime?) null);
                    f.wartosc = wartBrut;
                    f.wartoscNetto = wartNet;
                    f.wartoscVAT = wartVAT;
                    f.Dopisz();
                }
                else
                {
                    f = FakturyZbiorcze.DajObiekt(faktZbPrzedEdycja.idDostawcy, faktZbPrzedEdycja.fakturaZbiorcza);
                    f.dataDostawy = (!(datData.Value.Date == DateTime.MinValue)
                                         ? datData.Value.Date
                                         : (DateTime?) null);
                    f.fakturaZbiorcza = txtNazwa.Text;
                    f.dataWystawienia = datData2.Value.Date;
                    f.wartosc = wartBrut;
                    f.wartoscNetto = wartNet;
                    f.wartoscVAT = wartVAT;
                    f.ModyfikujPK(faktZbPrzedEdycja.idDostawcy, faktZbPrzedEdycja.fakturaZbiorcza);
                }
                // Reads the number from the text box rather than from f, but both hold the same
                // value at this point.
                idFaktury = txtNazwa.Text;
                Module1.db.ZamknijTransakcje(true);
                Module1.db.ZamknijPolaczenie();
            } catch (Exception ex)
            {
                Module1.db.ZamknijTransakcje(false);
                Module1.db.ZamknijPolaczenie();
                MessageBox.Show("Aktualizacja nie powiodła się" + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Close();
        }

        /// <summary>
        /// The plausibility prompts run only for new documents, while the date-order and sum checks
        /// below also apply to edits.
        /// </summary>
        private void ZapiszBtn_Click(object sender, EventArgs e)
        {
            if (this.trybNowy)
            {
                // A delivery date before 2000 is treated as missing.
                if (datData.Value.Date < new DateTime(2000,1,1))
                {
                    MessageBox.Show("Brak lub błędna data dostawy", "Błąd)",
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.datData.Focus();
                    return;
                }
                else if (datData.Value.Date < Module1.BIEZACA_DATA.AddMonths(-2) ||
                         datData.Value.Date > Module1.BIEZACA_DATA.AddDays(7))
                {
                    if (
                        MessageBox.Show("Czy data dostawy jest na pewno poprawna?", "Zdecyduj)",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
                        DialogResult.Yes)
                    {
                    }
                    else
                    {
                        this.datData.Focus();
                        return;
                    }
                }
                // This is the same window and confirmation for the issue date. It is reached only
                // if the delivery date was accepted.
                if (datData2.Value.Date < Module1.BIEZACA_DATA.AddMonths(-2) ||
                    datData2.Value.Date > Module1.BIEZACA_DATA.AddDays(7))
                {
                    if (
                        MessageBox.Show("Czy data wystawienia faktury jest na pewno poprawna?", "Zdecyduj)",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
                        DialogResult.Yes)
                    {
                    }
                    else
                    {
                        this.datData2.Focus();
                        return;
                    }
                }
            }
            // This check allows the delivery date to be up to five days after the issue date: six
            // days after is refused here, two days after passes on to the save routine.
            if (datData.Value.Date > datData2.Value.Date.AddDays(5))
            {
                MessageBox.Show(
                    "Błędna data dostawy w stosunku do daty wystawienia faktury", "Błąd",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.datData.Focus();
            }
            else if ((decimal) txtWartoscNetto.Value + (decimal) txtWartoscVAT.Value !=
                     (decimal) txtWartosc.Value)
            {
                // Amounts are compared as exact decimals with no rounding tolerance. For example,
                // net 100.00 plus VAT 23.00 passes only with gross 123.00, and 122.99 is refused.
                MessageBox.Show("Wartość brutto nie równa się sumie wartości netto i VAT", "Błąd",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txtWartosc.Focus();
            }
            else
            {
                // Both save routines close the form themselves on success.
                if (vFakturaZbiorcza)
                    this.ZapiszZbiorcza();
                else
                    this.Zapisz();
            }
        }

        /// <summary>
        /// Also runs when Escape is pressed, because this button is the form's CancelButton. An
        /// emptied idFaktury marks that nothing was saved.
        /// </summary>
        private void ZamknijBtn_Click(object sender, EventArgs e)
        {
            this.idFaktury = "";
            Close();
        }

        /// <summary>
        /// Only the caption changes. The number rules and the stored dokWZ value come from the save
        /// code, not from this handler.
        /// </summary>
        private void cbxDokWZ_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxDokWZ.Checked)
                Label1.Text = "Nr dokumentu WZ:";
            else
                Label1.Text = "Nr faktury:";
        }
    }
}
