/*
 * Builds the data behind the application's reports. A caller sets typRaportu and the date fields,
 * directly or through a constructor, and then calls UtworzRaport. UtworzRaport stores and clears
 * the typed DataSet it is given and runs the one private builder chosen by typRaportu. Most
 * builders first open a modal options dialog that receives this object, then return early if
 * anuluj is set. Results go into DataSet tables filled by static helpers and into public summary
 * fields (il1–il3, wart1–wart7, tekst), so one instance carries both the options and the results
 * through the forms it is handed to. Meal-group filtering reads the Parametry values
 * "Posiłek{n}Grupa" and compares them with "Grupa 1" to "Grupa 3".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using System.Xml.Serialization;

namespace Bravafen
{
    /// <summary>
    /// Holds one report's options and results at once. Builders read fields that dialogs may have
    /// changed and write fields back, so an instance should not be shared between two reports being
    /// built at the same time.
    /// </summary>
    class CtrlRaporty
    {
        /// <summary>
        /// Report type codes compared against typRaportu. The DSRaporty overload of UtworzRaport
        /// handles codes 1–10 and DOKUMENT_PZ. SPRAWDZENIE_FAKTUR_I_DOSTAW is handled only by the
        /// DSFakturyDostawy overload, and INWENTARYZACJA_PROTOKOL only by PokazRaport.
        /// </summary>
        public const int RAPORT_DZIENNY_ZBIORCZY = 1;
        public const int RAPORT_DZIENNY_SZCZEGOLOWY = 2;
        public const int RAPORT_SPRAWDZAJACY_JADLOSPIS_DZIENNY = 3;
        public const int KARTA_MATERIALOWA = 4;
        public const int WYKAZ_MIESIECZNY_WARTOSCIOWY = 5;
        public const int BIEZACY_STAN_MAGAZYNU = 6;
        public const int NIEZAFAKTUROWANE_DOSTAWY = 7;
        public const int BILANS_ZYWIENIOWY = 8;
        public const int OBROTY_WG_KATEGORII_CPV = 9;
        public const int OBROTY_WG_DOSTAWCOW = 10;
        public const int SPRAWDZENIE_FAKTUR_I_DOSTAW = 11;
        public const int INWENTARYZACJA_PROTOKOL = 21;
        public const int DOKUMENT_PZ = 101;

        /// <summary>
        /// Set only by PokazRaportNowy in this class.
        /// </summary>
        public string vRaportNazwa = "";
        /// <summary>
        /// Stays 0 after the parameterless constructor, and 0 matches no case, so UtworzRaport then
        /// only clears the DataSet.
        /// </summary>
        public int typRaportu = 0;
        /// <summary>
        /// Single report day, used by the daily reports and the stock report; the second
        /// constructor also copies it into vDataOd and vDataDo.
        /// </summary>
        public DateTime vData;
        /// <summary>
        /// Start and end of the period used by the period reports. KartaMaterialowa can move
        /// vDataOd earlier, and UtworzRaport overwrites both for KARTA_MATERIALOWA.
        /// </summary>
        public DateTime vDataOd;
        public DateTime vDataDo;
        public DateTime vDataPocz;
        public DateTime vDataKonc;
        /// <summary>
        /// Assigned by UtworzRaport before any builder runs. The private builders use this field,
        /// not a parameter, so calling them without UtworzRaport would hit a null reference.
        /// </summary>
        DSRaporty ds; 
        DSFakturyDostawy  dsFD;
        /// <summary>
        /// Checked right after each options dialog and makes the builder return with its tables
        /// empty. KartaMaterialowa also sets it when no deliveries are found, and nothing in this
        /// class sets it back to false.
        /// </summary>
        public bool anuluj = false;
        /// <summary>
        /// 0 means all meals; 1 to 3 select the meals whose "Posiłek{n}Grupa" parameter is "Grupa
        /// 1" to "Grupa 3". DajFiltrGrupy and DajIlePosilkow only recognise 0 to 3.
        /// </summary>
        public int wybranaGrupa = 0;
        /// <summary>
        /// Product chosen for KartaMaterialowa and passed to the product list query in
        /// DajObrotyAsortymentow.
        /// </summary>
        public int idProduktu = 0;
        /// <summary>
        /// Output text: the category list in KartaMaterialowa, or the grouping description in
        /// ObrotyWgKategoriiCPV.
        /// </summary>
        public string tekst = "";
        /// <summary>
        /// In ObrotyWgKategoriiCPV true selects grouping by the first three CPV characters. In
        /// BilansZywieniowy true also fills StanMagPoczKonc. NiezafakturowaneDostawy passes it to
        /// the query.
        /// </summary>
        public bool opcja = false;
        public bool excel = false;
        /// <summary>
        /// Supplier and invoice number that DokumentPZ and NiezafakturowaneDostawy use to select
        /// deliveries.
        /// </summary>
        public string idDostawcy = "";
        public string faktura = "";
        /// <summary>
        /// Set by DokumentPZ: true when no delivery rows were found for idDostawcy and faktura.
        /// </summary>
        public bool pusty = false;
        /// <summary>
        /// Title chosen in UtworzRaport; DOKUMENT_PZ leaves whatever title was there before.
        /// </summary>
        public string nazwaRaportu = "";
        /// <summary>
        /// In KartaMaterialowa il1 is the quantity delivered, il2 the quantity issued and il3 their
        /// difference floored at 0. In WykazMiesiecznyWartosciowy il1 is the number of meal days
        /// that have a nonzero value.
        /// </summary>
        public decimal il1, il2, il3;
        /// <summary>
        /// KartaMaterialowa uses wart1–wart3 as delivered value, issued value and the difference
        /// floored at 0. BilansZywieniowy uses wart1 for opening stock value and wart2, wart3 and
        /// wart4 for "INWENT(0)", ordinary and "INWENT+" deliveries. It uses wart5 and wart6 for
        /// issues below and at or above OZN_INWENT, and wart7 for closing stock value.
        /// </summary>
        public decimal wart1,wart2,wart3,wart4,wart5,wart6,wart7;
        /// <summary>
        /// Passed unchanged, with opcja, to the uninvoiced-deliveries query.
        /// </summary>
        public bool opcja1 = false;
        public bool opcja2 = false;
        public string tekst1 = "";
        public string tekst2 = "";
        public string tekst3 = "";
        public string tekst4 = "";

        /// <summary>
        /// Leaves typRaportu 0 and every DateTime at DateTime.MinValue; the caller must set the
        /// fields it needs.
        /// </summary>
        public CtrlRaporty() { }

        /// <summary>
        /// Sets the day and both period bounds to the same date, so a period report built from this
        /// instance starts as a one-day range until a dialog changes it.
        /// </summary>
        public CtrlRaporty(int pTypRaportu, DateTime pData)
        {
            typRaportu = pTypRaportu;
            vData = pData;
            vDataOd = pData;
            vDataDo = pData;
        }
        /// <summary>
        /// Used for document reports such as DOKUMENT_PZ, which select by supplier and invoice. The
        /// dates stay DateTime.MinValue.
        /// </summary>
        public CtrlRaporty(int pTypRaportu, string pIdDostawcy, string pFaktura)
        {
            typRaportu = pTypRaportu;
            idDostawcy = pIdDostawcy;
            faktura = pFaktura;
        }

        /// <summary>
        /// Opens the turnover form modally and hands it this object; the using block disposes the
        /// form when it closes.
        /// </summary>
        public void ObrotyWgDostawcowFaktur(IWin32Window pParent)
        {
            using (ObrotyDostawcyFakturyFrm frm = new ObrotyDostawcyFakturyFrm(this))
            {
                frm.ShowDialog(pParent);
            }
        }
        /// <summary>
        /// Rebuilds the collective-invoice grid. It loads collective invoices and single invoices,
        /// adds one collective row for each (supplier, invoice) pair not yet present, and then
        /// checks each collective row's totals against its item totals. A row created here copies
        /// the invoice's gross, net and VAT into both the header and the item columns, so it always
        /// passes the check. Only rows loaded by FakturyZbiorcze can show a mismatch.
        /// </summary>
        public void DajFakturyZbiorczeZaOkres(DateTime pDataOd, DateTime pDataDo, bool pBezOkresu, DSDostawcyFaktury ds, BindingSource bds)
        {
            // Both tables are cleared first so a repeated call does not mix the previous period's
            // rows with the new ones.
            ds.FakturyZbiorcze.Clear();
            // tworzę grupeczy faktur zbiorczych
            ds.Faktury.Clear();
            // With pBezOkresu true the dates are ignored and every record is loaded.
            if (pBezOkresu == true)
            {
                FakturyZbiorcze.DajWszystkoBezPrzedzialDat(ds);
                Faktury.DajWszystko(ds);
            }
            else
            {
                FakturyZbiorcze.DajWszystkoZPrzedzialDat(pDataOd, pDataDo, ds);
                Faktury.DajWszystkoPrzedzialDatDostawy(pDataOd, pDataDo, ds);
            }

            foreach (DSDostawcyFaktury.FakturyRow fv in ds.Faktury.Rows)
            {
                // Rows with the "0BRAK" placeholder in supplier or invoice, and rows flagged
                // DokWZ, get no collective entry.
                if (fv.IdDostawcy != "0BRAK" && fv.Faktura != "0BRAK" && !fv.DokWZ)
                {
                    // The lookup uses the (IdDostawcy, FakturaZbiorcza) key. When several invoice
                    // rows share a key, only the first one seen creates the row, and the later
                    // ones are skipped rather than added to it.
                    DSDostawcyFaktury.FakturyZbiorczeRow fz = ds.FakturyZbiorcze.FindByIdDostawcyFakturaZbiorcza(fv.IdDostawcy, fv.Faktura);
                    if (fz == null)
                    {
                        fz = ds.FakturyZbiorcze.NewFakturyZbiorczeRow();
                        fz.IdDostawcy = fv.IdDostawcy;
                        fz.FakturaZbiorcza = fv.Faktura;
                        // Nullable dates are copied through the Is…Null/Set…Null pair because
                        // reading a null typed column throws StrongTypingException.
                        if (fv.IsDataWystawieniaNull())
                            fz.SetDataWystawieniaNull();
                        else
                            fz.DataWystawienia = fv.DataWystawienia;
                        if (fv.IsDataDostawyNull())
                            fz.SetDataDostawyNull();
                        else
                            fz.DataDostawy = fv.DataDostawy;
                        fz.Wartosc = fv.Wartosc;
                        fz.WartoscNetto = fv.WartoscNetto;
                        fz.WartoscVAT = fv.WartoscVAT;
                        fz.Oper = "";

                        fz.WartoscNettoPoz = fv.WartoscNetto;
                        fz.WartoscPoz = fv.Wartosc;
                        fz.WartoscVATPoz = fv.WartoscVAT;

                        // Stamped with the time of this call, not with a stored time.
                        fz.DataCzas = DateTime.Now;
                        fz.WskFaktZb = false;

                        ds.FakturyZbiorcze.AddFakturyZbiorczeRow(fz);
                    }
                }
            }

            // Roznica is reset, null item totals become 0, and then gross, net and VAT are
            // compared in that order. Only the first mismatch is recorded. For example, Wartosc
            // 100.00 against WartoscPoz 98.00 gives the gross message and Roznica 2.00, and net
            // and VAT are not examined.
            foreach (DSDostawcyFaktury.FakturyZbiorczeRow fz in ds.FakturyZbiorcze.Rows)
            {
                fz.Roznica = 0;
                if (fz.IsWartoscPozNull()) fz.WartoscPoz = 0;
                if (fz.IsWartoscNettoPozNull()) fz.WartoscNettoPoz = 0;
                if (fz.IsWartoscVATPozNull()) fz.WartoscVATPoz = 0;
                if (fz.Wartosc != fz.WartoscPoz)
                {
                    fz.Blad = "Niezgona wartość brutto";
                    fz.Roznica = fz.Wartosc - fz.WartoscPoz;
                }
                else if (fz.WartoscNetto != fz.WartoscNettoPoz)
                {
                    fz.Blad = "Niezgona wartość Netto";
                    fz.Roznica = fz.WartoscNetto - fz.WartoscNettoPoz;
                }
                else if (fz.WartoscVAT != fz.WartoscVATPoz)
                {
                    fz.Blad = "Niezgona wartość VAT";
                    fz.Roznica = fz.WartoscVAT - fz.WartoscVATPoz;
                }
            }
            // The sort is applied to the binding source, not the table: supplier ascending, then
            // newest issue date first.
            bds.Sort = "IdDostawcy asc, DataWystawienia desc";
        }
        /// <summary>
        /// Shows the report for typRaportu. For the inventory protocol it first opens the options
        /// dialog, stops if that set anuluj, and then shows RaportyFrm modally and disposes it. For
        /// every other type it calls RaportyFrm.Pokaz and does not dispose the form, so the form's
        /// lifetime is left to Pokaz.
        /// </summary>
        public void PokazRaport(IWin32Window oknoRodzica)
        {
            if (typRaportu == INWENTARYZACJA_PROTOKOL) // raport inwentaryzacji
            {
                DataSet dts = new DataSet();
                using (FrmOpcjeProtInwentaryzacji fOptInw = new FrmOpcjeProtInwentaryzacji(this))
                    fOptInw.ShowDialog(oknoRodzica);
                if (anuluj) return;

                using (RaportyFrm fRpt = new RaportyFrm(this))
                    fRpt.ShowDialog(oknoRodzica);
            }
            else
            {
                RaportyFrm fRpt = new RaportyFrm(this);
                fRpt.Pokaz(oknoRodzica);
            }
        }
        /// <summary>
        /// Stores the name, then asks RaportyFrm to render the given report definition over ds,
        /// using pTablicaZDanymi as the name of the data table.
        /// </summary>
        public void PokazRaportNowy(string pNazwaRaportu, C1.Win.C1Report.C1Report pRaport, DataSet ds, string pTablicaZDanymi, IWin32Window oknoRodzica)
        {
            vRaportNazwa = pNazwaRaportu; // powinno iść do podglądu raportu, a vRaportNazwa po nazwie podglądu w obrębie jednego menu powinno zostawać puste

            RaportyFrm fRpt = new RaportyFrm(this);
            fRpt.PokazNowy(pRaport, ds,  pTablicaZDanymi, oknoRodzica);
        }
        /// <summary>
        /// Stores pDS in the ds field and clears all its tables, so every builder starts empty,
        /// then dispatches on typRaportu. An unknown code leaves the set empty and nazwaRaportu
        /// unchanged.
        /// </summary>
        public void UtworzRaport(DSRaporty pDS)
        {
            ds = pDS;
            ds.Clear();
            switch (typRaportu)
            {
                case RAPORT_DZIENNY_ZBIORCZY:
                    nazwaRaportu = "Raport dzienny (zbiorczy)";
                    RaportDziennyZbiorczy();
                    break;
                case RAPORT_DZIENNY_SZCZEGOLOWY:
                    nazwaRaportu = "Raport dzienny (szczegółowy)";
                    RaportDziennySzczegolowy();
                    break;
                case RAPORT_SPRAWDZAJACY_JADLOSPIS_DZIENNY:
                    nazwaRaportu = "Raport sprawdzający jadłospis dzienny";
                    // Passes true so this path shows the options dialog and applies the group
                    // filter.
                    RaportSprawdzajacyJadlospisDzienny(ds, true);
                    break;
                case KARTA_MATERIALOWA:
                    nazwaRaportu = "Karta materiałowa";
                    // The range is reset to the first day of BIEZACA_DATA's month through
                    // DZISIAJ_DATA before KartaMaterialowa opens its dialog. Whatever the dialog
                    // writes back replaces these values; any day in a month gives the first of
                    // that month as vDataOd.
                    vDataOd = new DateTime(Module1.BIEZACA_DATA.Year, Module1.BIEZACA_DATA.Month, 1);
                    vDataDo = Module1.DZISIAJ_DATA;
                    KartaMaterialowa();
                    break;
                case WYKAZ_MIESIECZNY_WARTOSCIOWY:
                    nazwaRaportu = "Wykaz zużycia żywności wartościowy";
                    WykazMiesiecznyWartosciowy();
                    break;
                case BIEZACY_STAN_MAGAZYNU:
                    nazwaRaportu = "Bieżący stan magazynu";
                    BiezacyStanMagazynu();
                    break;
                case NIEZAFAKTUROWANE_DOSTAWY:
                    nazwaRaportu = "Niezafakturowane dostawy";
                    NiezafakturowaneDostawy();
                    break;
                case BILANS_ZYWIENIOWY:
                    nazwaRaportu = "Zestawienie przychodów i rozchodów";
                    BilansZywieniowy();
                    break;
                case OBROTY_WG_KATEGORII_CPV:
                    nazwaRaportu = "Obroty wg kategorii CPV";
                    ObrotyWgKategoriiCPV();
                    break;
                case OBROTY_WG_DOSTAWCOW:
                    nazwaRaportu = "Obroty wg dostawców i dokumentów dostaw";
                    ObrotyWgDostawcow();
                    break;
                case DOKUMENT_PZ:
                    DokumentPZ();
                    break;
            }
        }
        /// <summary>
        /// Overload for the invoice and delivery check. It stores and clears dsFD, and only
        /// SPRAWDZENIE_FAKTUR_I_DOSTAW builds anything.
        /// </summary>
        public void UtworzRaport(DSFakturyDostawy pDS)
        {
            dsFD = pDS;
            dsFD.Clear();
            switch (typRaportu)
            {
                case SPRAWDZENIE_FAKTUR_I_DOSTAW:
                    nazwaRaportu = "Sprawdzenie faktur i dostaw za okres";
                    SprawdzenieFakturIDostaw(dsFD);
                    break;
            }
        }

        /// <summary>
        /// Builds a row-filter expression that lists the meal types 1–8 whose "Posiłek{n}Grupa"
        /// parameter equals the selected group. For example, with group 2 and meals 2 and 5 set to
        /// "Grupa 2" it returns " Typ = 2  or  Typ = 5 ". It returns an empty string when
        /// wybranaGrupa is 0, is above 3, or no meal belongs to the group.
        /// </summary>
        private string DajFiltrGrupy()
        {
            string filtr = "";

            if (wybranaGrupa == 1)
            {
                if (Parametry.DajParametr("Posiłek1Grupa") == "Grupa 1")
                {
                    // " or " is added only once the string already holds a term, so the expression
                    // never starts with an operator.
                    filtr += (filtr.Length > 0 ? " or " : "")  + " Typ = 1 ";
                }
                if (Parametry.DajParametr("Posiłek2Grupa") == "Grupa 1")
                {
                    filtr += (filtr.Length > 0 ? " or " : "") + " Typ = 2 ";
                }
                if (Parametry.DajParametr("Posiłek3Grupa") == "Grupa 1")
                {
                    filtr += (filtr.Length > 0 ? " or " : "") + " Typ = 3 ";
                }
                if (Parametry.DajParametr("Posiłek4Grupa") == "Grupa 1")
                {
                    filtr += (filtr.Length > 0 ? " or " : "") + " Typ = 4 ";
                }
                if (Parametry.DajParametr("Posiłek5Grupa") == "Grupa 1")
                {
                    filtr += (filtr.Length > 0 ? " or " : "") + " Typ = 5 ";
                }
                if (Parametry.DajParametr("Posiłek6Grupa") == "Grupa 1")
                {
                    filtr += (filtr.Length > 0 ? " or " : "") + " Typ = 6 ";
                }
                if (Parametry.DajParametr("Posiłek7Grupa") == "Grupa 1")
                {
                    filtr += (filtr.Length > 0 ? " or " : "") + " Typ = 7 ";
                }
                if (Parametry.DajParametr("Posiłek8Grupa") == "Grupa 1")
                {
                    filtr += (filtr.Length > 0 ? " or " : "") + " Typ = 8 ";
                }
            }

            // Same eight checks against "Grupa 2"; the three blocks are exclusive because
            // wybranaGrupa has one value.
            if (wybranaGrupa == 2)
            {
                if (Parametry.DajParametr("Posiłek1Grupa") == "Grupa 2")
                {
                    filtr += (filtr.Length > 0 ? " or " : "") + " Typ = 1 ";
                }
                if (Parametry.DajParametr("Posiłek2Grupa") == "Grupa 2")
                {
                    filtr += (filtr.Length > 0 ? " or " : "") + " Typ = 2 ";
                }
                if (Parametry.DajParametr("Posiłek3Grupa") == "Grupa 2")
                {
                    filtr += (filtr.Length > 0 ? " or " : "") + " Typ = 3 ";
                }
                if (Parametry.DajParametr("Posiłek4Grupa") == "Grupa 2")
                {
                    filtr += (filtr.Length > 0 ? " or " : "") + " Typ = 4 ";
                }
                if (Parametry.DajParametr("Posiłek5Grupa") == "Grupa 2")
                {
                    filtr += (filtr.Length > 0 ? " or " : "") + " Typ = 5 ";
                }
                if (Parametry.DajParametr("Posiłek6Grupa") == "Grupa 2")
                {
                    filtr += (filtr.Length > 0 ? " or " : "") + " Typ = 6 ";
                }
                if (Parametry.DajParametr("Posiłek7Grupa") == "Grupa 2")
                {
                    filtr += (filtr.Length > 0 ? " or " : "") + " Typ = 7 ";
                }
                if (Parametry.DajParametr("Posiłek8Grupa") == "Grupa 2")
                {
                    filtr += (filtr.Length > 0 ? " or " : "") + " Typ = 8 ";
                }
            }

            if (wybranaGrupa == 3)
            {
                if (Parametry.DajParametr("Posiłek1Grupa") == "Grupa 3")
                {
                    filtr += (filtr.Length > 0 ? " or " : "") + " Typ = 1 ";
                }
                if (Parametry.DajParametr("Posiłek2Grupa") == "Grupa 3")
                {
                    filtr += (filtr.Length > 0 ? " or " : "") + " Typ = 2 ";
                }
                if (Parametry.DajParametr("Posiłek3Grupa") == "Grupa 3")
                {
                    filtr += (filtr.Length > 0 ? " or " : "") + " Typ = 3 ";
                }
                if (Parametry.DajParametr("Posiłek4Grupa") == "Grupa 3")
                {
                    filtr += (filtr.Length > 0 ? " or " : "") + " Typ = 4 ";
                }
                if (Parametry.DajParametr("Posiłek5Grupa") == "Grupa 3")
                {
                    filtr += (filtr.Length > 0 ? " or " : "") + " Typ = 5 ";
                }
                if (Parametry.DajParametr("Posiłek6Grupa") == "Grupa 3")
                {
                    filtr += (filtr.Length > 0 ? " or " : "") + " Typ = 6 ";
                }
                if (Parametry.DajParametr("Posiłek7Grupa") == "Grupa 3")
                {
                    filtr += (filtr.Length > 0 ? " or " : "") + " Typ = 7 ";
                }
                if (Parametry.DajParametr("Posiłek8Grupa") == "Grupa 3")
                {
                    filtr += (filtr.Length > 0 ? " or " : "") + " Typ = 8 ";
                }
            }
            return filtr;
        }

        /// <summary>
        /// Group test for a single meal number. 0 accepts every meal. Otherwise it compares
        /// "Posiłek{n}Grupa" with "Grupa " plus the group number: meal 3 with group 1 compares the
        /// "Posiłek3Grupa" value with "Grupa 1". Unlike DajFiltrGrupy it does not limit the group
        /// number to 1–3.
        /// </summary>
        private bool CzyPosilekWGrupie(int nrPosilku)
        {
            if (wybranaGrupa == 0) return true;
            return (Parametry.DajParametr("Posiłek" + nrPosilku.ToString() + "Grupa") == "Grupa " + wybranaGrupa.ToString());
        }

        /// <summary>
        /// Sums children, staff and kitchen workers over every PosilkiSuma row of the given set,
        /// not the ds field; an empty table gives 0.
        /// </summary>
        public int DajIleOsob(DSRaporty ds)
        {
            int osoby = 0;
            foreach (DSRaporty.PosilkiSumaRow r in ds.PosilkiSuma.Rows)
            {
                osoby += r.IloscDzieci + r.IloscPersonelu + r.IloscPracKuchni;
            }
            return osoby;
        }

        /// <summary>
        /// Counts the meals 1–8 that have a non-blank "Posiłek{n}" parameter and belong to the
        /// selected group. For example, with names set for meals 1, 2 and 4 and group 1 covering
        /// meals 1 and 4, it returns 2. A wybranaGrupa above 3 counts nothing.
        /// </summary>
        public int DajIlePosilkow()
        {
            int ilePosilkow = 0;
            string grupaPosilku = "";

            if (!string.IsNullOrWhiteSpace(Parametry.DajParametr("Posiłek1")))
            {
                grupaPosilku = Parametry.DajParametr("Posiłek1Grupa");
                if (wybranaGrupa == 0 || (wybranaGrupa == 1 && grupaPosilku == "Grupa 1") || (wybranaGrupa == 2 && grupaPosilku == "Grupa 2") || (wybranaGrupa == 3 && grupaPosilku == "Grupa 3"))
                    ilePosilkow += 1;
            }
            if (!string.IsNullOrWhiteSpace(Parametry.DajParametr("Posiłek2"))) 
            {
                grupaPosilku = Parametry.DajParametr("Posiłek2Grupa");
                if (wybranaGrupa == 0 || (wybranaGrupa == 1 && grupaPosilku == "Grupa 1") || (wybranaGrupa == 2 && grupaPosilku == "Grupa 2") || (wybranaGrupa == 3 && grupaPosilku == "Grupa 3"))
                    ilePosilkow += 1;
            }
            if (!string.IsNullOrWhiteSpace(Parametry.DajParametr("Posiłek3")))
            {
                grupaPosilku = Parametry.DajParametr("Posiłek3Grupa");
                if (wybranaGrupa == 0 || (wybranaGrupa == 1 && grupaPosilku == "Grupa 1") || (wybranaGrupa == 2 && grupaPosilku == "Grupa 2") || (wybranaGrupa == 3 && grupaPosilku == "Grupa 3"))
                    ilePosilkow += 1;
            }
            if (!string.IsNullOrWhiteSpace(Parametry.DajParametr("Posiłek4")))
            {
                grupaPosilku = Parametry.DajParametr("Posiłek4Grupa");
                if (wybranaGrupa == 0 || (wybranaGrupa == 1 && grupaPosilku == "Grupa 1") || (wybranaGrupa == 2 && grupaPosilku == "Grupa 2") || (wybranaGrupa == 3 && grupaPosilku == "Grupa 3"))
                    ilePosilkow += 1;
            }
            if (!string.IsNullOrWhiteSpace(Parametry.DajParametr("Posiłek5")))
            {
                grupaPosilku = Parametry.DajParametr("Posiłek5Grupa");
                if (wybranaGrupa == 0 || (wybranaGrupa == 1 && grupaPosilku == "Grupa 1") || (wybranaGrupa == 2 && grupaPosilku == "Grupa 2") || (wybranaGrupa == 3 && grupaPosilku == "Grupa 3"))
                    ilePosilkow += 1;
            }
            if (!string.IsNullOrWhiteSpace(Parametry.DajParametr("Posiłek6")))
            {
                grupaPosilku = Parametry.DajParametr("Posiłek6Grupa");
                if (wybranaGrupa == 0 || (wybranaGrupa == 1 && grupaPosilku == "Grupa 1") || (wybranaGrupa == 2 && grupaPosilku == "Grupa 2") || (wybranaGrupa == 3 && grupaPosilku == "Grupa 3"))
                    ilePosilkow += 1;
            }
            if (!string.IsNullOrWhiteSpace(Parametry.DajParametr("Posiłek7")))
            {
                grupaPosilku = Parametry.DajParametr("Posiłek7Grupa");
                if (wybranaGrupa == 0 || (wybranaGrupa == 1 && grupaPosilku == "Grupa 1") || (wybranaGrupa == 2 && grupaPosilku == "Grupa 2") || (wybranaGrupa == 3 && grupaPosilku == "Grupa 3"))
                    ilePosilkow += 1;
            }
            if (!string.IsNullOrWhiteSpace(Parametry.DajParametr("Posiłek8")))
            {
                grupaPosilku = Parametry.DajParametr("Posiłek8Grupa");
                if (wybranaGrupa == 0 || (wybranaGrupa == 1 && grupaPosilku == "Grupa 1") || (wybranaGrupa == 2 && grupaPosilku == "Grupa 2") || (wybranaGrupa == 3 && grupaPosilku == "Grupa 3"))
                    ilePosilkow += 1;
            }

            return ilePosilkow;
        }

        #region RaportDzienny

        /// <summary>
        /// Daily summary. It asks for options, loads the day's meals with the group filter, drops
        /// inventory rows, and computes each meal's per-person rate and its share of the sum of
        /// rates. Then it adds the day's issues. For example, Wartosc 120.00 for 40 people gives
        /// 3.00; with rates 3.00 and 1.00 the shares are 75.000 and 25.000.
        /// </summary>
        private void RaportDziennyZbiorczy()
        {
            using (FrmOpcjeRptDziennySzczegolowy opcje = new FrmOpcjeRptDziennySzczegolowy(this, "Raport dzienny zbiorczy"))
                opcje.ShowDialog();

            string filtrGrupy = "";
            filtrGrupy = DajFiltrGrupy();
            Posilki.DajPosilkiDnia(0, vData, filtrGrupy, ds);

            // Walks from the end so that removing a row does not shift rows not yet visited.
            for (int i = (ds.Posilki.Rows.Count - 1); i >= 0; --i)
            {
                DSRaporty.PosilkiRow p = (DSRaporty.PosilkiRow)ds.Posilki.Rows[i];
                if (p.Typ == Module1.OZN_INWENT) // Inwentaryzacja
                {
                    ds.Posilki.Rows.Remove(p);
                }
            }

            decimal sumaStawek = 0;
            foreach (DSRaporty.PosilkiRow r in ds.Posilki.Rows)
            {
                // Name and value come from Module1.posilki indexed by Typ and replace whatever the
                // query returned, so every remaining Typ must be a valid index there.
                r.NazwaPosilku = Module1.posilki[r.Typ].Nazwa;
                r.Wartosc = Module1.posilki[r.Typ].SWart;

                if (r.IloscDzieci + r.IloscPersonelu + r.IloscPracKuchni > 0)
                {
                    // Rounded to 2 places, midpoint away from zero (2.345 becomes 2.35); a meal
                    // with no people gets rate 0 instead of dividing by zero.
                    r.StawkaDzienna = Math.Round(r.Wartosc / (r.IloscDzieci + r.IloscPersonelu + r.IloscPracKuchni), 2, MidpointRounding.AwayFromZero);
                }
                else r.StawkaDzienna = 0;

                sumaStawek += r.StawkaDzienna;
            }
            // A second pass is needed because the shares use the total of all rates, which is only
            // known after the first loop.
            foreach (DSRaporty.PosilkiRow r in ds.Posilki.Rows)
            {
                if (sumaStawek != 0)
                    r.procentStawki = Math.Round(r.StawkaDzienna / sumaStawek * 100, 3, MidpointRounding.AwayFromZero);
                else
                    r.procentStawki = 0;
            }
            // Issues are added without the group filter, unlike the detailed report.
            Wydanie.WydanieDzienneDoRaportuZbiorczego(0, vData, ds);
        }
        /// <summary>
        /// Same meal and rate steps as the summary report. The issue rows are loaded with the group
        /// filter and named from Module1.posilki.
        /// </summary>
        private void RaportDziennySzczegolowy()
        {
            using (FrmOpcjeRptDziennySzczegolowy opcje = new FrmOpcjeRptDziennySzczegolowy(this, "Raport dzienny szczegółowy"))
                opcje.ShowDialog();

            string filtrGrupy = "";
            filtrGrupy = DajFiltrGrupy();
            Posilki.DajPosilkiDnia(0, vData, filtrGrupy, ds);

            for (int i = (ds.Posilki.Rows.Count - 1); i >= 0; --i)
            {
                DSRaporty.PosilkiRow p = (DSRaporty.PosilkiRow)ds.Posilki.Rows[i];
                if (p.Typ == Module1.OZN_INWENT) // Inwentaryzacja
                {
                    ds.Posilki.Rows.Remove(p);
                }
            }

            decimal sumaStawek = 0;
            foreach (DSRaporty.PosilkiRow r in ds.Posilki.Rows)
            {
                r.NazwaPosilku = Module1.posilki[r.Typ].Nazwa;
                r.Wartosc = Module1.posilki[r.Typ].SWart;

                if (r.IloscDzieci + r.IloscPersonelu + r.IloscPracKuchni > 0)
                {
                    r.StawkaDzienna = Math.Round(r.Wartosc / (r.IloscDzieci + r.IloscPersonelu + r.IloscPracKuchni), 2, MidpointRounding.AwayFromZero);
                }
                else r.StawkaDzienna = 0;

                sumaStawek += r.StawkaDzienna;
            }
            foreach (DSRaporty.PosilkiRow r in ds.Posilki.Rows)
            {
                if (sumaStawek != 0)
                    r.procentStawki = Math.Round(r.StawkaDzienna / sumaStawek* 100, 3, MidpointRounding.AwayFromZero);
                else
                    r.procentStawki = 0;
            }


            // The issue rows are named only after loading, so every Typ in WydanieDoRaportu must
            // be a valid index into Module1.posilki.
            Wydanie.WydanieDzienneDoRaportuSzczegolowego(0, vData, filtrGrupy, ds);
            foreach (DSRaporty.WydanieDoRaportuRow r in ds.WydanieDoRaportu.Rows)
            {
                r.NazwaPosilku = Module1.posilki[r.Typ].Nazwa;
            }
        }
        /// <summary>
        /// Menu-checking report, also public for outside callers. It fills Posilki, adds one
        /// Skladniki row per nutrient with the per-eater amount served, the norm, the amount eaten
        /// after plate waste and the ratio eaten/norm, and builds the per-category norm table. The
        /// nutrient totals come from Module1.posilki and Module1.Normy, not from the rows loaded
        /// into ds.
        /// </summary>
        public void RaportSprawdzajacyJadlospisDzienny(DSRaporty ds, bool pokazWyborOpcji)
        {
            string filtrGrupy = "";
            // Clears the passed set itself, so outside callers may pass a set that already holds
            // data.
            ds.Clear();
            // With nextPosilek set, the rows come from PosilkiNext with no dialog and no group
            // filter. Each is added with a blank name and zeros in the remaining numeric columns.
            if (Module1.nextPosilek == true)
            {
                DataSet dsNextPosilki = new DataSet();
                PosilkiNext.DajPosilkiDnia(0, vData, "", dsNextPosilki);
                foreach (DataRow dr in dsNextPosilki.Tables["PosilkiNext"].Rows)
                {
                    PosilkiNext pn = PosilkiNext.DataRow2PosilkiNext(dr);

                    // The .Value reads require those PosilkiNext fields to be set, and the counts
                    // are cast to short for the typed columns.
                    ds.Posilki.AddPosilkiRow(pn.podmiot.Value, pn.dataPosilku.Value, (short)pn.typ.Value, "", (short)pn.iloscDzieci.Value,
                        (short)pn.iloscPersonelu.Value, (short)pn.iloscPracKuchni.Value, pn.rozkladOsob, pn.menu,
                        0, 0, 0, "", DateTime.Now, 0, "");
                }
            }
            else
            {
                // With pokazWyborOpcji false no dialog is shown and filtrGrupy stays empty. The
                // loops below then take every meal, because of the || !pokazWyborOpcji test.
                if (pokazWyborOpcji)
                {
                    using (FrmOpcjeRptDziennySzczegolowy opcje = new FrmOpcjeRptDziennySzczegolowy(this, "Raport sprawdzający jadłospis dzienny"))
                        opcje.ShowDialog();
                    filtrGrupy = DajFiltrGrupy();
                }
                Posilki.DajPosilkiDnia(0, vData, filtrGrupy, ds);
            }

            foreach (DSRaporty.PosilkiRow r in ds.Posilki.Rows)
            {
                // The meal type Module1.OZN_INWENT (10) marks inventory rows. These rows get a
                // fixed name and no per-person energy.
                if (r.Typ == Module1.OZN_INWENT) // Inwentaryzacja
                {
                    r.NazwaPosilku = "Inwentaryzacja";
                }
                else
                {
                    r.NazwaPosilku = Module1.posilki[r.Typ].Nazwa;
                    int l = (r.IloscDzieci + r.IloscPersonelu + r.IloscPracKuchni);
                    // A meal with no eaters gets 0 for both the rate and the energy per person;
                    // for example SKal 2400 with 20 eaters gives KalOsoba 120.000.
                    if (l > 0)
                    {
                        r.KalOsoba = Math.Round(Module1.posilki[r.Typ].SKal / l, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        r.StawkaDzienna = 0;
                        r.KalOsoba = 0;
                    }
                }
            }

            // The nutrient rows are created in a fixed order with zero values, then filled through
            // the kept references.
            DSRaporty.SkladnikiRow skKCAL = ds.Skladniki.AddSkladnikiRow("Energia w kilokaloriach", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow skKJ = ds.Skladniki.AddSkladnikiRow("Energia w kilodżulach", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow skBialko = ds.Skladniki.AddSkladnikiRow("Białko ogółem", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow skTluszcz = ds.Skladniki.AddSkladnikiRow("Tłuszcz", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow skNasycone = ds.Skladniki.AddSkladnikiRow("   w tym kw. tł. nasycone", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow skWeglow = ds.Skladniki.AddSkladnikiRow("Węglowodany", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow skWegloWCukry = ds.Skladniki.AddSkladnikiRow("   w tym cukry", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow skSol = ds.Skladniki.AddSkladnikiRow("Sól", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow skBlonnik = ds.Skladniki.AddSkladnikiRow("Błonnik", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow skWapn = ds.Skladniki.AddSkladnikiRow("Wapń", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow skFosfor = ds.Skladniki.AddSkladnikiRow("Fosfor", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow skZelazo = ds.Skladniki.AddSkladnikiRow("Żelazo", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow skMagnez = ds.Skladniki.AddSkladnikiRow("Magnez", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow skWitaminaA = ds.Skladniki.AddSkladnikiRow("Witamina A", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow skTiamina = ds.Skladniki.AddSkladnikiRow("Witamina B1", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow skRiboflawina = ds.Skladniki.AddSkladnikiRow("Witamina B2", 0, 0, 0, 0);
            DSRaporty.SkladnikiRow skWitaminaC = ds.Skladniki.AddSkladnikiRow("Witamina C", 0, 0, 0, 0);

            // Energy per eater is summed over every meal in the group, skipping meals with
            // lJedzacych 0. For example, 6000 kcal for 20 eaters plus 9000 kcal for 20 eaters
            // gives 750.
            for (int k = 1; k <= Module1.LPOSILKOW; k++)
            {
                if (CzyPosilekWGrupie(k) || !pokazWyborOpcji)
                {
                    if (Module1.posilki[k].lJedzacych != 0)
                        skKCAL.WydanieKuchnia += Module1.posilki[k].SKal / Module1.posilki[k].lJedzacych;
                }
            }

            // Rounded once after summing, so per-meal rounding does not build up.
            skKCAL.WydanieKuchnia = Math.Round(skKCAL.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            skKCAL.DoWykonania = Module1.Normy[Module1.KALORIE_1];
            // The kJ figure is derived from the already-rounded kcal total and the norm is
            // multiplied by the same PCALJUL factor, so the two rows stay consistent.
            skKJ.WydanieKuchnia = Math.Round(skKCAL.WydanieKuchnia * Module1.PCALJUL, 3, MidpointRounding.AwayFromZero);
            skKJ.DoWykonania = Math.Round(Module1.Normy[Module1.KALORIE_1] * Module1.PCALJUL, 3, MidpointRounding.AwayFromZero);

            // Same per-eater summing for each nutrient, using the SklWMenu indices that match the
            // Normy indices used below.
            for (int k = 1; k <= Module1.LPOSILKOW; k++)
            {
                if (CzyPosilekWGrupie(k) || !pokazWyborOpcji)
                {
                    if (Module1.posilki[k].lJedzacych != 0)
                    {
                        skBialko.WydanieKuchnia += Module1.posilki[k].SklWMenu[Module1.BIALKA] / Module1.posilki[k].lJedzacych;
                        skTluszcz.WydanieKuchnia += Module1.posilki[k].SklWMenu[Module1.TLUSZCZE_4] / Module1.posilki[k].lJedzacych;
                        skNasycone.WydanieKuchnia += Module1.posilki[k].SklWMenu[Module1.TLUSZCZENASYCONE] / Module1.posilki[k].lJedzacych;
                        skWeglow.WydanieKuchnia += Module1.posilki[k].SklWMenu[Module1.WEGLOWODANY_5] / Module1.posilki[k].lJedzacych;
                        skWegloWCukry.WydanieKuchnia += Module1.posilki[k].SklWMenu[Module1.WEGLOWODANYCUKRY] / Module1.posilki[k].lJedzacych;
                        skSol.WydanieKuchnia += Module1.posilki[k].SklWMenu[Module1.SOL] / Module1.posilki[k].lJedzacych;
                        skBlonnik.WydanieKuchnia += Module1.posilki[k].SklWMenu[Module1.BLONNIK] / Module1.posilki[k].lJedzacych;
                        skWapn.WydanieKuchnia += Module1.posilki[k].SklWMenu[Module1.CA_6] / Module1.posilki[k].lJedzacych;
                        skFosfor.WydanieKuchnia += Module1.posilki[k].SklWMenu[Module1.P_7] / Module1.posilki[k].lJedzacych;
                        skZelazo.WydanieKuchnia += Module1.posilki[k].SklWMenu[Module1.FE_8] / Module1.posilki[k].lJedzacych;
                        skMagnez.WydanieKuchnia += Module1.posilki[k].SklWMenu[Module1.MG_9] / Module1.posilki[k].lJedzacych;
                        skWitaminaA.WydanieKuchnia += Module1.posilki[k].SklWMenu[Module1.WITA_10] / Module1.posilki[k].lJedzacych;
                        skTiamina.WydanieKuchnia += Module1.posilki[k].SklWMenu[Module1.WITB1_11] / Module1.posilki[k].lJedzacych;
                        skRiboflawina.WydanieKuchnia += Module1.posilki[k].SklWMenu[Module1.WITB2_12] / Module1.posilki[k].lJedzacych;
                        skWitaminaC.WydanieKuchnia += Module1.posilki[k].SklWMenu[Module1.WITC_13] / Module1.posilki[k].lJedzacych;
                    }
                }
            }
            skBialko.WydanieKuchnia = Math.Round(skBialko.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            skTluszcz.WydanieKuchnia = Math.Round(skTluszcz.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            skNasycone.WydanieKuchnia = Math.Round(skNasycone.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            skWeglow.WydanieKuchnia = Math.Round(skWeglow.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            skWegloWCukry.WydanieKuchnia = Math.Round(skWegloWCukry.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            skSol.WydanieKuchnia = Math.Round(skSol.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            skBlonnik.WydanieKuchnia = Math.Round(skBlonnik.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            skWapn.WydanieKuchnia = Math.Round(skWapn.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            skFosfor.WydanieKuchnia = Math.Round(skFosfor.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            skZelazo.WydanieKuchnia = Math.Round(skZelazo.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            skMagnez.WydanieKuchnia = Math.Round(skMagnez.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            skWitaminaA.WydanieKuchnia = Math.Round(skWitaminaA.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            skTiamina.WydanieKuchnia = Math.Round(skTiamina.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            skRiboflawina.WydanieKuchnia = Math.Round(skRiboflawina.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);
            skWitaminaC.WydanieKuchnia = Math.Round(skWitaminaC.WydanieKuchnia, 3, MidpointRounding.AwayFromZero);

            skBialko.DoWykonania = Math.Round(Module1.Normy[Module1.BIALKA], 3, MidpointRounding.AwayFromZero);
            skTluszcz.DoWykonania = Math.Round(Module1.Normy[Module1.TLUSZCZE_4], 3, MidpointRounding.AwayFromZero);
            skNasycone.DoWykonania = Math.Round(Module1.Normy[Module1.TLUSZCZENASYCONE], 3, MidpointRounding.AwayFromZero);
            skWeglow.DoWykonania = Math.Round(Module1.Normy[Module1.WEGLOWODANY_5], 3, MidpointRounding.AwayFromZero);
            skWegloWCukry.DoWykonania = Math.Round(Module1.Normy[Module1.WEGLOWODANYCUKRY], 3, MidpointRounding.AwayFromZero);
            skSol.DoWykonania = Math.Round(Module1.Normy[Module1.SOL], 3, MidpointRounding.AwayFromZero);
            skBlonnik.DoWykonania = Math.Round(Module1.Normy[Module1.BLONNIK], 3, MidpointRounding.AwayFromZero);
            skWapn.DoWykonania = Math.Round(Module1.Normy[Module1.CA_6], 3, MidpointRounding.AwayFromZero);
            skFosfor.DoWykonania = Math.Round(Module1.Normy[Module1.P_7], 3, MidpointRounding.AwayFromZero);
            skZelazo.DoWykonania = Math.Round(Module1.Normy[Module1.FE_8], 3, MidpointRounding.AwayFromZero);
            skMagnez.DoWykonania = Math.Round(Module1.Normy[Module1.MG_9], 3, MidpointRounding.AwayFromZero);
            skWitaminaA.DoWykonania = Math.Round(Module1.Normy[Module1.WITA_10], 3, MidpointRounding.AwayFromZero);
            skTiamina.DoWykonania = Math.Round(Module1.Normy[Module1.WITB1_11], 3, MidpointRounding.AwayFromZero);
            skRiboflawina.DoWykonania = Math.Round(Module1.Normy[Module1.WITB2_12], 3, MidpointRounding.AwayFromZero);
            skWitaminaC.DoWykonania = Math.Round(Module1.Normy[Module1.WITC_13], 3, MidpointRounding.AwayFromZero);

            // Intake is the amount served reduced by the plate-waste fraction: with OdpTalerzowy
            // 0.1, 1500 served gives 1350 eaten.
            skKCAL.Spozycie = Math.Round(skKCAL.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            skKJ.Spozycie = Math.Round(skKJ.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            skBialko.Spozycie = Math.Round(skBialko.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            skTluszcz.Spozycie = Math.Round(skTluszcz.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            skNasycone.Spozycie = Math.Round(skNasycone.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            skWeglow.Spozycie = Math.Round(skWeglow.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            skWegloWCukry.Spozycie = Math.Round(skWegloWCukry.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            skSol.Spozycie = Math.Round(skSol.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            skBlonnik.Spozycie = Math.Round(skBlonnik.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            skWapn.Spozycie = Math.Round(skWapn.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            skFosfor.Spozycie = Math.Round(skFosfor.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            skZelazo.Spozycie = Math.Round(skZelazo.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            skMagnez.Spozycie = Math.Round(skMagnez.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            skWitaminaA.Spozycie = Math.Round(skWitaminaA.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            skTiamina.Spozycie = Math.Round(skTiamina.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            skRiboflawina.Spozycie = Math.Round(skRiboflawina.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);
            skWitaminaC.Spozycie = Math.Round(skWitaminaC.WydanieKuchnia * (1 - Module1.OdpTalerzowy), 3, MidpointRounding.AwayFromZero);

            // Stored as a ratio, not a percentage, rounded to 4 places: 1350 eaten against a norm
            // of 1800 gives 0.75. A zero norm gives 0.
            if (skKCAL.DoWykonania != 0) skKCAL.ProcRealizacji = Math.Round((skKCAL.Spozycie / skKCAL.DoWykonania), 4, MidpointRounding.AwayFromZero);
            else skKCAL.ProcRealizacji = 0;
            if (skKJ.DoWykonania != 0) skKJ.ProcRealizacji = Math.Round((skKJ.Spozycie / skKJ.DoWykonania), 4, MidpointRounding.AwayFromZero);
            else skKJ.ProcRealizacji = 0;
            if (skBialko.DoWykonania != 0) skBialko.ProcRealizacji = Math.Round((skBialko.Spozycie / skBialko.DoWykonania), 4, MidpointRounding.AwayFromZero);
            else skBialko.ProcRealizacji = 0;
            if (skTluszcz.DoWykonania != 0) skTluszcz.ProcRealizacji = Math.Round((skTluszcz.Spozycie / skTluszcz.DoWykonania), 4, MidpointRounding.AwayFromZero);
            else skTluszcz.ProcRealizacji = 0;
            if (skNasycone.DoWykonania != 0) skNasycone.ProcRealizacji = Math.Round((skNasycone.Spozycie / skNasycone.DoWykonania), 4, MidpointRounding.AwayFromZero);
            else skNasycone.ProcRealizacji = 0;
            if (skWeglow.DoWykonania != 0) skWeglow.ProcRealizacji = Math.Round((skWeglow.Spozycie / skWeglow.DoWykonania), 4, MidpointRounding.AwayFromZero);
            else skWeglow.ProcRealizacji = 0;
            if (skWegloWCukry.DoWykonania != 0) skWegloWCukry.ProcRealizacji = Math.Round((skWegloWCukry.Spozycie / skWegloWCukry.DoWykonania), 4, MidpointRounding.AwayFromZero);
            else skWegloWCukry.ProcRealizacji = 0;
            if (skSol.DoWykonania != 0) skSol.ProcRealizacji = Math.Round((skSol.Spozycie / skSol.DoWykonania), 4, MidpointRounding.AwayFromZero);
            else skSol.ProcRealizacji = 0;
            if (skBlonnik.DoWykonania != 0) skBlonnik.ProcRealizacji = Math.Round((skBlonnik.Spozycie / skBlonnik.DoWykonania), 4, MidpointRounding.AwayFromZero);
            else skBlonnik.ProcRealizacji = 0;
            if (skWapn.DoWykonania != 0) skWapn.ProcRealizacji = Math.Round((skWapn.Spozycie / skWapn.DoWykonania), 4, MidpointRounding.AwayFromZero);
            else skWapn.ProcRealizacji = 0;
            if (skFosfor.DoWykonania != 0) skFosfor.ProcRealizacji = Math.Round((skFosfor.Spozycie / skFosfor.DoWykonania), 4, MidpointRounding.AwayFromZero);
            else skFosfor.ProcRealizacji = 0;
            if (skZelazo.DoWykonania != 0) skZelazo.ProcRealizacji = Math.Round((skZelazo.Spozycie / skZelazo.DoWykonania), 4, MidpointRounding.AwayFromZero);
            else skZelazo.ProcRealizacji = 0;
            if (skMagnez.DoWykonania != 0) skMagnez.ProcRealizacji = Math.Round((skMagnez.Spozycie / skMagnez.DoWykonania), 4, MidpointRounding.AwayFromZero);
            else skMagnez.ProcRealizacji = 0;
            if (skWitaminaA.DoWykonania != 0) skWitaminaA.ProcRealizacji = Math.Round((skWitaminaA.Spozycie / skWitaminaA.DoWykonania), 4, MidpointRounding.AwayFromZero);
            else skWitaminaA.ProcRealizacji = 0;
            if (skTiamina.DoWykonania != 0) skTiamina.ProcRealizacji = Math.Round((skTiamina.Spozycie / skTiamina.DoWykonania), 4, MidpointRounding.AwayFromZero);
            else skTiamina.ProcRealizacji = 0;
            if (skRiboflawina.DoWykonania != 0) skRiboflawina.ProcRealizacji = Math.Round((skRiboflawina.Spozycie / skRiboflawina.DoWykonania), 4, MidpointRounding.AwayFromZero);
            else skRiboflawina.ProcRealizacji = 0;
            if (skWitaminaC.DoWykonania != 0) skWitaminaC.ProcRealizacji = Math.Round((skWitaminaC.Spozycie / skWitaminaC.DoWykonania), 4, MidpointRounding.AwayFromZero);
            else skWitaminaC.ProcRealizacji = 0;



            // Category norms come from the next-day data or from the stored meals of vData with
            // the same group filter.
            if (Module1.nextPosilek == true)
            {
                Module1.VNormyKategoriiNext(ds);
            }
            else
            {
                Module1.VNormyKategorii(vData.Date, filtrGrupy, ds);
            }

            // Walks backwards and merges runs of neighbouring rows with the same Nr into the
            // lowest-index row of the run, adding the grams of the row just after it. Only
            // neighbouring rows merge, so this relies on the query returning rows ordered by Nr.
            // For example, two rows with Nr 5 and 10 g and 15 g become one row with 25 g.
            DSRaporty.VNormyKategoriiRow vr = null;
            for (int i = (ds.VNormyKategorii.Rows.Count - 1); i >= 0; --i)
            {
                DSRaporty.VNormyKategoriiRow r = (DSRaporty.VNormyKategoriiRow)ds.VNormyKategorii.Rows[i];
                if (vr != null && vr.Nr == r.Nr)
                {
                    r.OgolemGramow += vr.OgolemGramow;
                    r.SIloscGramow += vr.SIloscGramow;
                    // The row removed is at index i+1, already visited, so the indices still to be
                    // visited do not move.
                    ds.VNormyKategorii.RemoveVNormyKategoriiRow(vr);
                    vr = r;
                }
                else
                {
                    vr = r;
                }
            }

            // ideą tej zmiany jest żeby klucz kategorii stał się 2-kolumnowy, oraz nie gubiły się wiersze z kategorii bez navarów
            for (int i = (ds.VNormyKategorii.Rows.Count - 1); i >= 0; --i)
            {
                // Typ is set to 0 on every row so the two-column key lookup below, which always
                // passes Typ 0, finds the existing rows.
                DSRaporty.VNormyKategoriiRow r = (DSRaporty.VNormyKategoriiRow)ds.VNormyKategorii.Rows[i];
                r.Typ = 0;
            }
            DataSet dsKat = new DataSet();
            // Categories are loaded into the "Kategorie" table of ds. Each category with no row
            // yet gets one with its norm, its percentage and zero grams, so categories with
            // nothing served still appear.
            Kategorie.DajWszystko(ds);
            foreach (DataRow dr in ds.Tables["Kategorie"].Rows)
            {
                Kategorie kat = Kategorie.DataRow2Kategorie(dr);
                if (ds.VNormyKategorii.FindByIdKategoriiTyp(kat.idKategorii.Value, 0) == null)
                    ds.VNormyKategorii.AddVNormyKategoriiRow(kat.idKategorii.Value, kat.nazwa, 0, kat.norma.Value, 0, 0, kat.procentNormy.Value, kat.nr.Value);
            }

            // Sorting the view does not reorder the typed table, so the sorted copy is taken, the
            // table is cleared and the rows are re-added in Nr order. Values go through ToString
            // and Parse in the current culture both ways.
            ds.VNormyKategorii.DefaultView.Sort = "Nr";
            DataTable tabelaSort = ds.VNormyKategorii.DefaultView.ToTable();
            ds.VNormyKategorii.Clear();
            for (int i = 0; i < tabelaSort.Rows.Count; i++)
            {
                DataRow dr = tabelaSort.Rows[i];
                ds.VNormyKategorii.AddVNormyKategoriiRow(int.Parse(dr["IdKategorii"].ToString()), dr["Nazwa"].ToString(), short.Parse(dr["Typ"].ToString()),
                    decimal.Parse(dr["Norma"].ToString()), decimal.Parse(dr["SIloscGramow"].ToString()), decimal.Parse(dr["OgolemGramow"].ToString()),
                    decimal.Parse(dr["ProcNormy"].ToString()), int.Parse(dr["Nr"].ToString()));
            }
        }

        #endregion RaportDzienny

        /// <summary>
        /// Stock card for one product. It asks for options and checks that deliveries exist since
        /// vDataOd, moving vDataOd back to the first listed delivery if that is earlier. It builds
        /// the category list, then walks the deliveries in order while tracking running quantity
        /// and value.
        /// </summary>
        private void KartaMaterialowa()
        {
            using (OpcjeRptFrm opcje = new OpcjeRptFrm(this))
                opcje.ShowDialog();
            if (anuluj) return;

            DataSet dts = new DataSet();
            Dostawy.DostawyProduktu(idProduktu, vDataOd, dts);
            // No rows means no deliveries: the user is warned and anuluj is set so the caller can
            // skip showing the report.
            if (dts.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show("Brak dostaw dla wybranego produktu", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                anuluj = true;
                return;
            }

            //tu jest zmiana w raportach karty materiałowej - jeżeli istnieje niezaksięgowana dostawa sprzed 1-go miesiąca,
            //zakres dat zostanie ustawiony w ten sposób żeby go ująć
            if (DateTime.Parse(dts.Tables[0].Rows[0]["DataDostawy"].ToString()) < vDataOd)
            {
                MessageBox.Show("Uwaga: Istnieje nierozliczona dostawa wcześniejsza niż wybrana data. Zakres dat w raporcie zostanie ustawiony w ten sposób aby ująć wszystkie nierozliczone dostawy!",
                    "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                vDataOd = DateTime.Parse(dts.Tables[0].Rows[0]["DataDostawy"].ToString());
            }

            tekst = "";
            DataTable tabPrzydzialKategorii = new DataTable();
            tabPrzydzialKategorii = PrzydzialKategorii.DajDlaIdProdktu(idProduktu);
            // Builds "name(percent%)" entries joined by ", ". A stored share of 0.4 prints as 40
            // through the "n0" format.
            foreach (DataRow dr in tabPrzydzialKategorii.Rows)
            {
                PrzydzialKategorii pkategorii = PrzydzialKategorii.DataRow2PrzydzialKategorii(dr);
                Kategorie kategoria = Kategorie.DajObiekt(pkategorii.idKategorii);
                if (tekst.Length > 0)
                    tekst += ", ";
                tekst += kategoria.nazwa + "(" + (pkategorii.procent.Value * 100).ToString("n0") + "%)";
            }

            //teraz chcemy pobrać obroty dla danego produktu w wybranym okresie czasu
            ds.Dostawy.Clear();
            Dostawy.DajDostawyProduktuZaOkres(idProduktu, vDataOd, vDataDo, ds);

            ds.Wydanie.Clear();
            decimal stanMag = 0;
            decimal sPozyc = 0;
            int numerWier = 0;

            wart1 = wart2 = wart3 = il1 = il2 = il3 = 0;

            // Each delivery raises the running stock and the running value, with the value rounded
            // to 2 places. Its issues are then appended to ds.Wydanie, and numerWier marks where
            // the new ones start, so each issue is processed once. For example, 10 kg at 5.00
            // (value 50.00) takes stock 0→10; an issue of 3 kg takes stock 10→7, is valued at
            // 15.00 and leaves 35.00.
            for (int i = 0; i < ds.Dostawy.Rows.Count; ++i)
            {
                DSRaporty.DostawyRow row = (DSRaporty.DostawyRow)ds.Dostawy.Rows[i];
                row.StanPrzed = stanMag;
                stanMag += row.Ilosc;
                il1 += row.Ilosc;
                row.StanPo = stanMag;
                sPozyc = Math.Round(sPozyc + row.Wartosc, 2, MidpointRounding.AwayFromZero);
                row.WartPo = sPozyc;
                wart1 += row.Wartosc;
                Wydanie.DajWydaniaZDostawyZaOkres(0, row.IdDostawy, vDataOd, vDataDo, ds);
                for (int j = numerWier; j < ds.Wydanie.Rows.Count; ++j)
                {
                    DSRaporty.WydanieRow wrow = (DSRaporty.WydanieRow)ds.Wydanie.Rows[j];
                    wrow.StanPrzed = stanMag;
                    stanMag = stanMag - wrow.Ilosc;
                    wrow.StanPo = stanMag;
                    // Issues are valued at the unit price of the delivery they came from, not at
                    // an average price.
                    wrow.WartoscP = wrow.Ilosc * row.CenaJedn;
                    sPozyc = sPozyc - wrow.WartoscP;
                    wrow.WartPo = sPozyc;
                    il2 += wrow.Ilosc;
                    wart2 += wrow.WartoscP;
                }
                numerWier = ds.Wydanie.Rows.Count;
            }
            // Remaining quantity and value are floored at 0.
            il3 = il1 - il2;
            if (il3 < 0) il3 = 0;
            wart3 = wart1 - wart2;
            if (wart3 < 0) wart3 = 0;

            // When parameter "Nieżywność" is "T" the meal column stays empty; otherwise it shows
            // "group/meal name" from the parameters of the row's meal type.
            bool dla_Belmevel = Parametry.DajParametr("Nieżywność") == "T";
            for (int i = 0; i < ds.Wydanie.Rows.Count; ++i)
            {
                int posilek = ((DSRaporty.WydanieRow)ds.Wydanie.Rows[i]).Typ;
                string _posilek = Parametry.DajParametr("Posiłek" + posilek.ToString());
                string _posilekGrupa = Parametry.DajParametr("Posiłek" + posilek.ToString() + "Grupa");
                if (dla_Belmevel)
                    ds.Wydanie.Rows[i]["Posilek"] = "";
                else
                    ds.Wydanie.Rows[i]["Posilek"] = _posilekGrupa + "/" + _posilek;
            }
        }

        /// <summary>
        /// Monthly valued list. Unless "Nieżywność" is "T", it loads meals for the period and
        /// totals count and value per (Podmiot, Typ) in PosilkiSuma, skipping zero-value rows.
        /// Otherwise it loads issue rows for the period and names them.
        /// </summary>
        private void WykazMiesiecznyWartosciowy()
        {
            using (OpcjeRptFrm opcje = new OpcjeRptFrm(this))
                opcje.ShowDialog();
            if (anuluj) return;

            string filtrGrupy = "";
            il1 = 0;
            DateTime dataPoz = DateTime.MinValue;

            filtrGrupy = DajFiltrGrupy();
            if (Parametry.DajParametr("Nieżywność") != "T")
            {
                Posilki.DajPosilkiRaport(0, vDataOd, vDataDo, filtrGrupy, ds);

                foreach (DSRaporty.PosilkiRow r in ds.Posilki.Rows)
                {
                    r.NazwaPosilku = Module1.posilki[r.Typ].Nazwa;
                    // Counts a day each time the date changes between nonzero rows, so it counts
                    // distinct days only if rows arrive grouped by date. For example, D1, D1, D2
                    // gives 2.
                    if (r.DataPosilku != dataPoz && r.Wartosc != 0)
                    {
                        il1++;
                        dataPoz = r.DataPosilku;
                    }
                    if (r.Wartosc != 0) // sprawdzam czy jest inwentaryzacja, bo nie musi zawsze byc
                    {
                        // The first nonzero row for a key creates the total row; later rows with
                        // that key add their counts and value to it.
                        DSRaporty.PosilkiSumaRow wrSuma = ds.PosilkiSuma.FindByPodmiotTyp(r.Podmiot, r.Typ);
                        if (wrSuma == null)
                            ds.PosilkiSuma.AddPosilkiSumaRow(r.Podmiot, DateTime.Now, r.Typ, r.NazwaPosilku, r.IloscDzieci, r.IloscPersonelu, r.IloscPracKuchni, "", "", 0, 0, r.Wartosc, "", DateTime.Today, 0);
                        else
                        {
                            wrSuma.IloscDzieci += r.IloscDzieci;
                            wrSuma.IloscPersonelu += r.IloscPersonelu;
                            wrSuma.IloscPracKuchni += r.IloscPracKuchni;
                            wrSuma.Wartosc += r.Wartosc;
                        }
                    }
                }
            }
            else
            {
                Wydanie.WydanieDzienneDoRaportuSzczegolowegoZaOkres(0, vDataOd, vDataDo, filtrGrupy, ds);
                foreach (DSRaporty.WydanieDoRaportuRow r in ds.WydanieDoRaportu.Rows)
                {
                    r.NazwaPosilku = Module1.posilki[r.Typ].Nazwa;
                }
            }
        }

        /// <summary>
        /// Stock on vData; the false argument is passed through unchanged.
        /// </summary>
        private void BiezacyStanMagazynu()
        {
            using (OpcjeRptFrm opcje = new OpcjeRptFrm(this))
                opcje.ShowDialog();
            if (anuluj) return;
            Produkty.AktualnyStanMagazynu(vData, false, ds);
        }

        /// <summary>
        /// Uninvoiced deliveries for the supplier and the date-only range, with the three option
        /// flags chosen in the dialog.
        /// </summary>
        private void NiezafakturowaneDostawy()
        {
            using (FrmOpcjeNiezafakturowaneDostawy opcje = new FrmOpcjeNiezafakturowaneDostawy (this))
                opcje.ShowDialog();
            if (anuluj) return;
            Dostawy.DajNiezafakturowaneDostawyDostawcyZaOkres(idDostawcy, vDataOd.Date, vDataDo.Date, opcja,opcja1,opcja2,ds);
        }

        /// <summary>
        /// Income and expense balance. It computes opening stock value, deliveries split by
        /// document kind, issues split by meal type, and closing stock value, all into wart1–wart7.
        /// ds is cleared between steps because each helper loads into the same set and only the
        /// totals are kept. With opcja set it also fills StanMagPoczKonc.
        /// </summary>
        private void BilansZywieniowy()
        {
            using (FrmOpcjeDostawy opcje = new FrmOpcjeDostawy(this))
                opcje.ShowDialog();
            if (anuluj) return;

            ds.Clear();

            // Opening stock is stock at the end of the day before vDataOd.
            Produkty.AktualnyStanMagazynu(vDataOd.AddDays(-1), false, ds);
            wart1 = 0;
            foreach (DSRaporty.StanMagRow r in ds.StanMag.Rows)
            {
                // When vDataDo is before a fixed cutoff date and Module1.INFRA is false, each
                // row's value is Stan × CenaJedn rounded to 2 places (2.5 × 3.99 = 9.975 becomes
                // 9.98). Otherwise the stored WartoscP is used.
                if (vDataDo < new DateTime(2022, 1, 1) && !Module1.INFRA)
                    wart1 += Math.Round(decimal.Parse(r["Stan"].ToString()) * decimal.Parse(r["CenaJedn"].ToString()), 2, MidpointRounding.AwayFromZero);
                else
                    wart1 += decimal.Parse(r["WartoscP"].ToString());

            }

            // Deliveries go into a separate set so they do not disturb the tables of ds.
            DSDostawyDostawcy dsDostawy = new DSDostawyDostawcy();

            Dostawy.DajDostawyZaOkres(vDataOd.Date, vDataDo.Date, dsDostawy);
            wart2 = wart3 = wart4 = 0;
            foreach (DSDostawyDostawcy.DostawyDostawcyRow r in dsDostawy.DostawyDostawcy.Rows)
            {
                // Classified by the exact Faktura text: "INWENT(0)" into wart2, "INWENT+" into
                // wart4, and anything else into wart3.
                if (r.Faktura == "INWENT(0)")
                {
                    wart2 += r.Wartosc;
                }
                else if (r.Faktura == "INWENT+")
                {
                    wart4 += r.Wartosc;
                }
                else
                {
                    wart3 += r.Wartosc;
                }
            }

            ds.Clear();
            Wydanie.DajWydaniaZaOkres(0, vDataOd.Date, vDataDo.Date, ds);
            wart6 = wart5 = 0;
            foreach (DataRow dr in ds.Tables["Wydanie"].Rows)
            {
                Wydanie w = Wydanie.DataRow2Wydanie(dr);
                // Issues with a meal type below OZN_INWENT go to wart5; all others, including
                // inventory rows, go to wart6.
                if (w.typ < Module1.OZN_INWENT)
                    wart5 += w.wartoscP.Value;
                else
                    wart6 += w.wartoscP.Value;
            }

            ds.Clear();
            Produkty.AktualnyStanMagazynu(vDataDo.Date, false, ds);
            wart7 = 0;
            foreach (DSRaporty.StanMagRow r in ds.StanMag.Rows)
            {
                if (vDataDo < new DateTime(2022, 1, 1) && !Module1.INFRA)
                    wart7 += Math.Round(decimal.Parse(r["Stan"].ToString()) * decimal.Parse(r["CenaJedn"].ToString()), 2, MidpointRounding.AwayFromZero);
                else
                    wart7 += decimal.Parse(r["WartoscP"].ToString());
            }

            // Cleared separately so the table is empty when opcja is false.
            ds.StanMagPoczKonc.Clear();
            if (opcja) Produkty.StanPoczKonc(vDataOd, vDataDo, ds, 0);
        }

        /// <summary>
        /// CPV turnover for the date-only range. opcja picks grouping by the first three code
        /// characters or by every assigned group, and tekst gets the matching description.
        /// </summary>
        private void ObrotyWgKategoriiCPV()
        {
            using (OpcjeRptFrm opcje = new OpcjeRptFrm(this))
                opcje.ShowDialog();
            if (anuluj) return;

            ds.ObrotyKategoriiCPV.Clear();
            if (opcja == true)
            {
                KategorieCPV.ObrotyWgKategorii3Znakowych(vDataOd.Date, vDataDo.Date, ds);

                tekst = " Grupowanie wg 3 pierwszych znaków kodu CPV.";
            }
            else
            {
                KategorieCPV.ObrotyWgKategorii(vDataOd.Date, vDataDo.Date, ds);

                tekst = " Wszystkie grupy, do których przydzielono produkty i w których wystąpił obrót.";
            }
        }

        /// <summary>
        /// Supplier turnover. After loading it rewrites Faktura as "PZ-" + delivery date in yyMMdd
        /// + "-" + NrCPV + "-" + invoice, with spaces removed from the last two. For example, NrCPV
        /// "15 81" and invoice "FV 12" give "PZ-&lt;yyMMdd&gt;-1581-FV12". The cast requires every
        /// row to have a dataDostawy.
        /// </summary>
        private void ObrotyWgDostawcow()
        {
            using (FrmOpcjeDostawy opcje = new FrmOpcjeDostawy(this))
                opcje.ShowDialog();
            if (anuluj) return;

            ds.ObrotyKategoriiCPV.Clear();
            Dostawcy.ObrotyWgDostawcow(vDataOd.Date, vDataDo.Date, ds);
            foreach (DataRow dr in ds.ObrotyKategoriiCPV.Rows)
            {
                dr["Faktura"] = "PZ-" + ((DateTime)dr["dataDostawy"]).ToString("yyMMdd") + "-" + dr["NrCPV"].ToString().Replace(" ", "") + "-" + dr["Faktura"].ToString().Replace(" ", "");
            }
        }

        /// <summary>
        /// Lists invoices and deliveries whose months disagree. The first pass keeps only invoices
        /// with a delivery in another month or year than the invoice date. The second keeps
        /// deliveries whose invoice is missing, lacks a date, or falls in another month, and fills
        /// in their invoice data and product names.
        /// </summary>
        private void SprawdzenieFakturIDostaw( DSFakturyDostawy dsFD)
        {
            using (OpcjeRptFrm opcje = new OpcjeRptFrm(this))
                opcje.ShowDialog();
            if (anuluj) return;

            Faktury.DajWszystkoPrzedzialDatDostawy( vDataOd, vDataDo, dsFD);

            DataSet ds = new DataSet();

            // pierwsze czyszczenie faktur przypisanych do odpowiednich mięsięcy (nie ma rozbieżności)
            // proszę - nie usuwać tego bloku  - musi istnieć 

            for (int i = dsFD.Faktury.Rows.Count - 1; i >= 0; i--)
            {
                DSFakturyDostawy.FakturyRow fv = (DSFakturyDostawy.FakturyRow)dsFD.Faktury.Rows[i];
                Faktury fvobj = Faktury.DataRow2Faktury(fv);

                ds.Clear();
                Dostawy.DajDostawyDostawcyDoFaktury(fvobj.idDostawcy, fvobj.faktura, ds);
                bool rozbieznosc = false;
                // Compares each delivery with the invoice's delivery date, or with its issue date
                // when the delivery date is null. An invoice with both dates null is always kept.
                // One whose delivery query returns no rows is removed.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    Dostawy d = Dostawy.DataRow2Dostawy(dr);
                    if (fvobj.dataWystawienia == null && fvobj.dataDostawy == null)
                        rozbieznosc = true;
                    else if (fvobj.dataDostawy == null)
                    {
                        if ((d.dataDostawy.Value.Month != fvobj.dataWystawienia.Value.Month) || (d.dataDostawy.Value.Year != fvobj.dataWystawienia.Value.Year))
                            rozbieznosc = true;
                    }
                    else if (d.dataDostawy.Value.Month != fvobj.dataDostawy.Value.Month || d.dataDostawy.Value.Year != fvobj.dataDostawy.Value.Year)
                    {
                        
                        // On a mismatch the invoice row's delivery date is overwritten with the
                        // delivery's date; with several mismatching deliveries the last one read
                        // wins.
                        fv.DataDostawy = d.dataDostawy.Value;
                        rozbieznosc = true;

                    }
                }
                if (!rozbieznosc)
                {
                    dsFD.Faktury.RemoveFakturyRow(fv);
                }
            }


            // Loads all deliveries in the range into dsFD and walks them backwards.
            Dostawy.DajDostawyOdDo(vDataOd, vDataDo,dsFD);

            string faktura_ = "";
            for (int i = dsFD.Dostawy.Rows.Count - 1; i >= 0; --i)
            {
                DSFakturyDostawy.DostawyRow  dd = (DSFakturyDostawy.DostawyRow)dsFD.Dostawy.Rows[i];
                Dostawy dda = Dostawy.DataRow2Dostawy(dd);

                ds.Clear();

                Faktury fvDD = Faktury.DajObiekt(dda.idDostawcy, dda.faktura);
                bool zgodnaZFaktura = true;

                // A delivery counts as matching only when its invoice exists, has both dates, and
                // has a delivery date in the same month and year.
                if (fvDD == null)
                    zgodnaZFaktura = false;
                else if (fvDD.dataDostawy == null || fvDD.dataWystawienia == null)
                    zgodnaZFaktura = false;
                else if (fvDD.dataDostawy.Value.Month != dda.dataDostawy.Value.Month || fvDD.dataDostawy.Value.Year != dda.dataDostawy.Value.Year)
                    zgodnaZFaktura = false;


                // A row is also removed when its invoice number equals that of the row just
                // visited, compared on the invoice number alone. In a run of neighbouring rows
                // with one number, at most the last one survives.
                if (zgodnaZFaktura || dda.faktura == faktura_)
                {
                    dsFD.Dostawy.RemoveDostawyRow(dd);
                }
                else
                {

                    // Kept rows carry the invoice's issue date and gross value so that the invoice
                    // can be compared against the delivery; a delivery with no invoice record gets
                    // no issue date and a value of 0. The name is blanked here and filled from the
                    // product in the final loop.
                    dd.Nazwa = "";
                    if (fvDD == null || fvDD.dataWystawienia == null)
                        dd.SetDataWystawieniaNull();
                    else
                        dd.DataWystawienia = fvDD.dataWystawienia.Value;
                    dd.Wartosc = fvDD == null ? 0 : fvDD.wartosc.Value;
                  
                }
                // Updated for every row, removed or kept, so the comparison is always with the
                // next higher index.
                faktura_ = dda.faktura;
            }

            // Every surviving row gets the product name; Produkty.DajObiekt must return a product
            // for each IdProduktu.
            foreach (DSFakturyDostawy.DostawyRow dd in dsFD.Dostawy.Rows)
            {
                Produkty prod = Produkty.DajObiekt(dd.IdProduktu);
                dd.Nazwa = prod.nazwa;
            }
        }


        /// <summary>
        /// Loads the deliveries of one supplier invoice for the receipt document and records in
        /// pusty whether none were found.
        /// </summary>
        private void DokumentPZ()
        {
            ds.Dostawy.Clear();
            Dostawy.DajDostawyDostawcyDoFaktury(idDostawcy, faktura, ds);
            pusty = (ds.Dostawy.Rows.Count <= 0);
        }

        /// <summary>
        /// Pivots ds.Posilki into one Posilki1 row per date, with separate count columns for meal
        /// types 1–6, and adds one PosilkiSuma1 row with the overall value and rate totals. Rows of
        /// other types are skipped entirely. For example, on one date type 1 worth 100.00 for 25
        /// people and type 2 worth 60.00 for 20 give Wartosc 160.00 and Srednio 4.00 + 3.00 = 7.00.
        /// </summary>
        public void DajDaneDla1Wiersz(DSRaporty ds)
        {
            ds.Posilki1.Clear();
            ds.PosilkiSuma1.Clear();
            DSRaporty.PosilkiSuma1Row wier = ds.PosilkiSuma1.NewPosilkiSuma1Row();

            wier.DataPosilku = DateTime.Today;
            wier.IloscDzieci1 = wier.IloscDzieci2 = wier.IloscDzieci3 = wier.IloscDzieci4 = wier.IloscDzieci5 = wier.IloscDzieci6 = 0;
            wier.IloscPersonelu1 = wier.IloscPersonelu2 = wier.IloscPersonelu3 = wier.IloscPersonelu4 = wier.IloscPersonelu5 = wier.IloscPersonelu6 = 0;
            wier.IloscPracKuchni1 = wier.IloscPracKuchni2 = wier.IloscPracKuchni3 = wier.IloscPracKuchni4 = wier.IloscPracKuchni5 = wier.IloscPracKuchni6 = 0;
            wier.Wartosc = wier.Srednio = 0;

            // The summary row is added first with zeros and filled after the loop, so its totals
            // cover every date.
            ds.PosilkiSuma1.AddPosilkiSuma1Row(wier);

            foreach (DSRaporty.PosilkiRow p in ds.Posilki.Rows)
            {
                // Posilki1 is keyed by DataPosilku; a missing date gets a zeroed row, which the
                // second lookup then returns.
                DSRaporty.Posilki1Row posilki = ds.Posilki1.FindByDataPosilku(p.DataPosilku);
                {
                    if (posilki == null)
                    {
                        DSRaporty.Posilki1Row nowy = ds.Posilki1.NewPosilki1Row();
                        nowy.DataPosilku = p.DataPosilku;
                        nowy.IloscDzieci1 = nowy.IloscDzieci2 = nowy.IloscDzieci3 = nowy.IloscDzieci4 = nowy.IloscDzieci5 = nowy.IloscDzieci6 = 0;
                        nowy.IloscPersonelu1 = nowy.IloscPersonelu2 = nowy.IloscPersonelu3 = nowy.IloscPersonelu4 = nowy.IloscPersonelu5 = nowy.IloscPersonelu6 = 0;
                        nowy.IloscPracKuchni1 = nowy.IloscPracKuchni2 = nowy.IloscPracKuchni3 = nowy.IloscPracKuchni4 = nowy.IloscPracKuchni5 = nowy.IloscPracKuchni6 = 0;
                        nowy.Wartosc = nowy.Srednio = 0;

                        ds.Posilki1.AddPosilki1Row(nowy);
                    }
                    posilki = ds.Posilki1.FindByDataPosilku(p.DataPosilku);
                    // A meal with no eaters adds 0 to Srednio instead of dividing by zero.
                    int osoby = p.IloscDzieci + p.IloscPracKuchni + p.IloscPersonelu;
                    decimal stawka = osoby > 0 ? Math.Round(p.Wartosc / osoby, 2, MidpointRounding.AwayFromZero) : 0;
                    if (p.Typ == 1)
                    {
                        posilki.IloscDzieci1 += p.IloscDzieci;
                        posilki.IloscPersonelu1 += p.IloscPersonelu;
                        posilki.IloscPracKuchni1 += p.IloscPracKuchni;
                        posilki.Wartosc += p.Wartosc;
                        posilki.Srednio += stawka;
                    }
                    else if (p.Typ == 2)
                    {
                        posilki.IloscDzieci2 += p.IloscDzieci;
                        posilki.IloscPersonelu2 += p.IloscPersonelu;
                        posilki.IloscPracKuchni2 += p.IloscPracKuchni;
                        posilki.Wartosc += p.Wartosc;
                        posilki.Srednio += stawka;
                    }
                    else if (p.Typ == 3)
                    {
                        posilki.IloscDzieci3 += p.IloscDzieci;
                        posilki.IloscPersonelu3 += p.IloscPersonelu;
                        posilki.IloscPracKuchni3 += p.IloscPracKuchni;
                        posilki.Wartosc += p.Wartosc;
                        posilki.Srednio += stawka;
                    }
                    else if (p.Typ == 4)
                    {
                        posilki.IloscDzieci4 += p.IloscDzieci;
                        posilki.IloscPersonelu4 += p.IloscPersonelu;
                        posilki.IloscPracKuchni4 += p.IloscPracKuchni;
                        posilki.Wartosc += p.Wartosc;
                        posilki.Srednio += stawka;
                    }
                    else if (p.Typ == 5)
                    {
                        posilki.IloscDzieci5 += p.IloscDzieci;
                        posilki.IloscPersonelu5 += p.IloscPersonelu;
                        posilki.IloscPracKuchni5 += p.IloscPracKuchni;
                        posilki.Wartosc += p.Wartosc;
                        posilki.Srednio += stawka;
                    }
                    else if (p.Typ == 6)
                    {
                        posilki.IloscDzieci6 += p.IloscDzieci;
                        posilki.IloscPersonelu6 += p.IloscPersonelu;
                        posilki.IloscPracKuchni6 += p.IloscPracKuchni;
                        posilki.Wartosc += p.Wartosc;
                        posilki.Srednio += stawka;
                    }
                }
            }
            // Overall totals are summed from the per-date rows, so they include only types 1–6.
            foreach (DSRaporty.Posilki1Row p in ds.Posilki1.Rows)
            {
                wier.Wartosc += p.Wartosc;
                wier.Srednio += p.Srednio;
            }
        }

        /// <summary>
        /// Opens the period menu form modally with this object.
        /// </summary>
        public void JadłospisOkresowy(IWin32Window oknoRodzica)
        {
            using (FrmJadlospisZaOkres pFrm = new FrmJadlospisZaOkres(this))
                pFrm.ShowDialog(oknoRodzica);
        }

        public void ObrotyWgArtykulowWOkresie(IWin32Window oknoRodzica)
        {
            using (FrmObrotyWgArtykulowZaOkres frm = new FrmObrotyWgArtykulowZaOkres(this))
            {
                frm.ShowDialog(oknoRodzica);
            }
        }

        /// <summary>
        /// Per-product turnover for vDataOd to vDataDo. For each product row it totals deliveries
        /// (dates, quantities, values, minimum, maximum, last and weighted average price) and
        /// issues. It takes the end stock from StanPoczKonc and removes products with neither
        /// deliveries nor issues. The returned set is the one returned by the product query.
        /// </summary>
        public DSProdukty DajObrotyAsortymentow(DSProdukty ds)
        {
            ds = Produkty.DajProduktyDoObrotowWgAsortymentow(idProduktu, ds);
            DSProdukty.ObrotyAsortymentowRow wrL;
            // Runs from the end so that removing a product row does not shift rows not yet
            // processed.
            for (int iL = ds.ObrotyAsortymentow.Rows.Count - 1; iL >= 0; iL--)
            {
                bool towarMaObrot = false;
                wrL = (DSProdukty.ObrotyAsortymentowRow)ds.ObrotyAsortymentow.Rows[iL];
                // Units other than kg get a text such as "=0.50 kg", formatted with "n2" in the
                // current culture.
                if (wrL.Jm.ToUpper() != "KG")
                    wrL.Przelicznik = "=" + wrL.Przelicz.ToString("n2") + " kg";

                // Any exception from clearing the delivery table is ignored and the loop goes on.
                try
                {
                    ds.Dostawy.Clear();
                }
                catch
                { }
                Dostawy.DajDostawyProduktuZaOkres(wrL.IdProduktu, vDataOd, vDataDo, ds);
                DateTime pozDat;
                pozDat = DateTime.MinValue;
                decimal LiczbaDanych = 0;
                decimal SumaCen = 0;
                foreach (DSProdukty.DostawyRow dostawy in ds.Dostawy.Rows)
                {
                    towarMaObrot = true;
                    if (wrL.IsPierwszyZakupNull() || wrL.PierwszyZakup > dostawy.DataDostawy)
                        wrL.PierwszyZakup = dostawy.DataDostawy;
                    if (wrL.IsOstatniZakupNull() || wrL.OstatniZakup < dostawy.DataDostawy)
                        wrL.OstatniZakup = dostawy.DataDostawy;
                    wrL.LiczbaDostaw += 1;
                    // Days are counted on date changes, so this depends on the helper returning
                    // deliveries ordered by date.
                    if (dostawy.DataDostawy != pozDat)
                    {
                        pozDat = dostawy.DataDostawy;
                        wrL.LiczbaDniDostaw += 1;
                    }
                    wrL.KupionaIlosc += dostawy.Ilosc;
                    wrL.KupionaWartoscN += dostawy.WartoscNetto;
                    wrL.KupionaWartoscB += dostawy.Wartosc;
                    // 0 stands for "no minimum yet", so a zero price is replaced by the next
                    // delivery's price. OstCenaB ends as the price of the last row read.
                    if (wrL.CenaMinB == 0 || wrL.CenaMinB > dostawy.CenaJedn)
                        wrL.CenaMinB = dostawy.CenaJedn;
                    if (wrL.CenaMaxB < dostawy.CenaJedn)
                        wrL.CenaMaxB = dostawy.CenaJedn;
                    wrL.OstCenaB = dostawy.CenaJedn;
                    // The average is weighted by quantity and uses only priced deliveries: 10 kg
                    // for 50.00 and 5 kg for 30.00 give 80.00/15 = 5.33.
                    if (dostawy.CenaJedn > 0)
                    {
                        LiczbaDanych += dostawy.Ilosc;
                        SumaCen += dostawy.Wartosc;
                    }
                }
                if (LiczbaDanych != 0)
                    wrL.CenaSredniaB = Math.Round(SumaCen / LiczbaDanych, 2, MidpointRounding.AwayFromZero);

                try
                {
                    ds.Wydanie.Clear();
                }
                catch { }

                Wydanie.DajWydaniaZaOkresDlaProduktu(0, vDataOd, vDataDo, wrL.IdProduktu, ds);
                pozDat = DateTime.MinValue;
                foreach (DSProdukty.WydanieRow w in ds.Wydanie.Rows)
                {
                    towarMaObrot = true;
                    wrL.LiczbaWydan += 1;
                    if (w.DataPosilku != pozDat)
                    {
                        pozDat = w.DataPosilku;
                        wrL.LiczbaDniWydan += 1;
                    }
                    wrL.WydanaIlosc += w.Ilosc;
                    wrL.WydanaWartoscB += w.WartoscP;
                }
                // A fresh set per product keeps each StanPoczKonc result apart; only the first
                // row's IloscBZ and WartoscBZ are used.
                DSRaporty ds1 = new DSRaporty();
                Produkty.StanPoczKonc(vDataOd, vDataDo, ds1, wrL.IdProduktu);
                if (ds1.StanMagPoczKonc.Count > 0)
                {
                    DSRaporty.StanMagPoczKoncRow dsTmPKWr = (DSRaporty.StanMagPoczKoncRow)ds1.StanMagPoczKonc.Rows[0];
                    wrL.StanIlosc = dsTmPKWr.IloscBZ;
                    wrL.StanWartoscB = dsTmPKWr.WartoscBZ;
                }

                if (towarMaObrot == false)
                    ds.ObrotyAsortymentow.RemoveObrotyAsortymentowRow(wrL);
            }
            return ds;
        }

        /// <summary>
        /// Loads the meals of the period, names them and adds the weekday in Polish in upper case
        /// (for example PONIEDZIAŁEK). For pGrupa 1–3 it marks rows of other groups as deleted.
        /// Delete only marks rows, so until AcceptChanges they stay in Rows, and reading their
        /// fields throws DeletedRowInaccessibleException.
        /// </summary>
        public DSRaporty DajJadlospisy(int pGrupa, DSRaporty ds)
        {
            ds.Posilki.Clear();
            Posilki.DajPosilkiRaport(0, vDataOd, vDataDo, "", ds);
            foreach (DSRaporty.PosilkiRow r in ds.Posilki.Rows)
            {
                r.NazwaPosilku = Module1.posilki[r.Typ].Nazwa;
                r.DzienTygodnia = r.DataPosilku.ToString("dddd", new System.Globalization.CultureInfo("pl-PL")).ToUpper();
            }

            if (pGrupa == 1)
            {
                for (int i = ds.Posilki.Rows.Count - 1; i >= 0; i--)
                {
                    int posilek = ((DSRaporty.PosilkiRow)ds.Posilki.Rows[i]).Typ;
                    if (Parametry.DajObiekt("Posiłek" + posilek.ToString() + "Grupa").wartosc != "Grupa 1")
                        ds.Posilki.Rows[i].Delete();
                }
            }
            if (pGrupa == 2)
            {
                for (int i = ds.Posilki.Rows.Count - 1; i >= 0; i--)
                {
                    int posilek = ((DSRaporty.PosilkiRow)ds.Posilki.Rows[i]).Typ;
                    if (Parametry.DajObiekt("Posiłek" + posilek.ToString() + "Grupa").wartosc != "Grupa 2")
                        ds.Posilki.Rows[i].Delete();
                }
            }
            if (pGrupa == 3)
            {
                for (int i = ds.Posilki.Rows.Count - 1; i >= 0; i--)
                {
                    int posilek = ((DSRaporty.PosilkiRow)ds.Posilki.Rows[i]).Typ;
                    if (Parametry.DajObiekt("Posiłek" + posilek.ToString() + "Grupa").wartosc != "Grupa 3")
                        ds.Posilki.Rows[i].Delete();
                }
            }
            return ds;
        }
        /// <summary>
        /// Opens the delivery-documents form modally with this object.
        /// </summary>
        public void DokumentyDostawyZaOkres(IWin32Window oknoRodzica)
        {
            using (FrmPrzychodyZaOkres pFrm = new FrmPrzychodyZaOkres(this))
                pFrm.ShowDialog(oknoRodzica);
        }
        /// <summary>
        /// The passed set must already contain a "DostawyDostawcy" table; it is cleared and
        /// refilled for vDataOd to vDataDo.
        /// </summary>
        public DataSet DajDokumentyPZ(DataSet ds)
        {
            ds.Tables["DostawyDostawcy"].Clear();
            Dostawy.DajDostawyDostawcyZaOkres(vDataOd, vDataDo, ds, true);
            return ds;
        }

    }
}
