/*
 * Builds a JPK_MAG warehouse report for one calendar month and saves it as an XML file.
 * GenerujJPKMagazyn checks the administrative address parameters, fixes the month's date range in
 * fields, then fills the header, the subject data and the detail sections before serializing the
 * whole object. The PZ section is built from the deliveries in the range, grouped into documents,
 * and the RW section from the issues in the range, grouped the same way. Both detail builders read
 * dataOd and dataDo, so they work only after GenerujJPKMagazyn has set those fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Xml;

namespace Bravafen
{
    /// <summary>
    /// Each instance serves one target file and one month; all company data comes from Parametry at
    /// generation time.
    /// </summary>
    class CntrlJPKMagazyn
    {
        #region Właściwości i inicjalizacja

        /// <summary>
        /// Path the XML is written to; XmlDocument.Save overwrites an existing file.
        /// </summary>
        private string plikXML;
        private int mies;
        private int rok;

        /// <summary>
        /// Inclusive bounds of the reported month, set in GenerujJPKMagazyn and read by the PZ and
        /// RW builders.
        /// </summary>
        private DateTime dataOd;
        private DateTime dataDo;

        public CntrlJPKMagazyn(string pPlikXML, int pMies, int pRok)
        {
            plikXML = pPlikXML;
            mies = pMies;
            rok = pRok;
        }

        #endregion

        /// <summary>
        /// Returns false without writing anything when address parameters are missing or the tax
        /// office code does not parse, true after the file is saved.
        /// </summary>
        public bool GenerujJPKMagazyn()
        {
            string miejscowosc = Parametry.DajParametr("JPKMiejscowość");
            string gmina = Parametry.DajParametr("JPKGmina");
            string wojewodztwo = Parametry.DajParametr("JPKWojewództwo");
            string powiat = Parametry.DajParametr("JPKPowiat");

            // Only these four address parts are checked here; postal code, street and the other
            // fields are copied unchecked in AdresPodmiotu1.
            if ((string.IsNullOrWhiteSpace(miejscowosc) || string.IsNullOrWhiteSpace(gmina) || string.IsNullOrWhiteSpace(wojewodztwo) || string.IsNullOrWhiteSpace(powiat)))
            {
                MessageBox.Show("Brak informacji o województwie, powiecie, gminie lub miejcowości w danych administracyjnych");
                return false;
            }
            else
            {
                Jpk.Forms.JPK_MAG_1.JPK dane = new Jpk.Forms.JPK_MAG_1.JPK();
                dataOd = new DateTime(rok, mies, 1);
                // Last day of the month: the first of the next month minus one day, so for month 4
                // this gives day 30 and for month 12 it rolls into the next year and back to day
                // 31.
                dataDo = new DateTime(rok, mies, 1).AddMonths(1).AddDays(-1);
                dane.Naglowek = Naglowek(dataOd, dataDo);
                // Naglowek has already shown its own message when it returns null, so the caller
                // only stops.
                if (dane.Naglowek == null)
                    return false;
                dane.Podmiot1 = Podmiot1();
                dane.Magazyn = "Magazyn żywności";

                // Must run after dataOd and dataDo are set above, because both detail builders
                // query by these fields.
                WypelnijDaneSzczegolowe(dane);

                Infra.Xml.XmlCreator<Jpk.Forms.JPK_MAG_1.JPK> writer = new Infra.Xml.XmlCreator<Jpk.Forms.JPK_MAG_1.JPK>(false);
                XmlDocument xml = writer.Create(dane);
                xml.Save(plikXML);
                return true;
            }
        }

        #region Nagłówek
        private Jpk.Forms.JPK_MAG_1.TNaglowek Naglowek(DateTime pDataOd, DateTime pDataDo) {
            Jpk.Forms.JPK_MAG_1.TNaglowek naglowek = new Jpk.Forms.JPK_MAG_1.TNaglowek();
            naglowek.CelZlozenia = 1;
            naglowek.DomyslnyKodWaluty = Jpk.Forms.JPK_MAG_1.currCode_Type.PLN;
            naglowek.KodFormularza = new Jpk.Forms.JPK_MAG_1.TNaglowekKodFormularza();
            naglowek.KodFormularza.Value = Jpk.Forms.JPK_MAG_1.TKodFormularza.JPK_MAG;
            naglowek.DataWytworzeniaJPK = DateTime.Today;
            naglowek.DataOd = pDataOd;
            naglowek.DataDo = pDataDo;
            naglowek.DomyslnyKodWaluty = Jpk.Forms.JPK_MAG_1.currCode_Type.PLN;
            // The enum members carry an "Item" prefix before the office code, so a parameter value
            // of "1234" is parsed as the member Item1234.
            string item = "Item" + Parametry.DajParametr("JPKKodUS");
            try
            {
                // Any parse failure, such as an empty or unknown code, is caught below and turned
                // into a message and a null header.
                naglowek.KodUrzedu = (Jpk.Forms.JPK_MAG_1.TKodUS)Enum.Parse(typeof(Jpk.Forms.JPK_MAG_1.TKodUS), item);
            }
            catch
            {
                MessageBox.Show("Błędny kod urzędu skarbowego: " + item + " - zdefiniuj w parametrach Administratora");
                return null;
            }
            // Returns 1 only for the exact system code "JPK_MAG (1)" and 0 for anything else.
            naglowek.WariantFormularza = DajWariantDeklaracji(naglowek.KodFormularza.kodSystemowy);

            return naglowek;
        }

        private sbyte DajWariantDeklaracji(string pKodSystemowy)
        {
            sbyte wariant;
            if (pKodSystemowy == "JPK_MAG (1)")
                wariant = 1;
            else
                wariant = 0;
            return wariant;
        }

        #endregion

        #region Podmiot1

        private Jpk.Forms.JPK_MAG_1.JPKPodmiot1 Podmiot1()
        {
            Jpk.Forms.JPK_MAG_1.JPKPodmiot1 podmiot1 = new Jpk.Forms.JPK_MAG_1.JPKPodmiot1();
            podmiot1.IdentyfikatorPodmiotu = IdentyfikatorPodmiotu1();
            podmiot1.AdresPodmiotu = AdresPodmiotu1();
            return podmiot1;
        }

        private Jpk.Forms.JPK_MAG_1.TIdentyfikatorOsobyNiefizycznej IdentyfikatorPodmiotu1()
        {
            Jpk.Forms.JPK_MAG_1.TIdentyfikatorOsobyNiefizycznej identyfikator = new Jpk.Forms.JPK_MAG_1.TIdentyfikatorOsobyNiefizycznej();
            string nazwa = Parametry.DajParametr("JPKNazwaPełna");
            string regon = Parametry.DajParametr("JPKREGON");
            string nip = Parametry.DajParametr("JPKNIP");
            // Dashes and spaces are removed so a value such as "123-456 78" becomes "12345678".
            nip = nip.Replace("-", "").Replace(" ", "");
            identyfikator.PelnaNazwa = nazwa;
            identyfikator.NIP = nip;
            identyfikator.REGON = regon;
            return identyfikator;
        }

        private Jpk.Forms.JPK_MAG_1.TAdresPolski AdresPodmiotu1()
        {
            Jpk.Forms.JPK_MAG_1.TAdresPolski adres = new Jpk.Forms.JPK_MAG_1.TAdresPolski();
            adres.Miejscowosc = Parametry.DajParametr("JPKMiejscowość");
            adres.Gmina = Parametry.DajParametr("JPKGmina");
            adres.Wojewodztwo = Parametry.DajParametr("JPKWojewództwo");
            adres.Powiat = Parametry.DajParametr("JPKPowiat");
            adres.KodPocztowy = Parametry.DajParametr("JPKKodPocztowy");
            adres.KodKraju = Jpk.Forms.JPK_MAG_1.TKodKraju.PL;
            adres.NrDomu = Parametry.DajParametr("JPKNrDomu");
            adres.Ulica = Parametry.DajParametr("JPKUlica");
            // The flat number is set only when the parameter is non-empty; otherwise NrLokalu
            // keeps its default.
            if (!string.IsNullOrEmpty(Parametry.DajParametr("JPKNrLokalu")))
                adres.NrLokalu = Parametry.DajParametr("JPKNrLokalu");
            adres.Poczta = Parametry.DajParametr("JPKPoczta");
            return adres;
        }

        #endregion

        #region Dane szczegółowe

        private void WypelnijDaneSzczegolowe(Jpk.Forms.JPK_MAG_1.JPK jpk)
        {
            DajDokumentyPZ(jpk);
            DajDokumentyRW(jpk);
        }

        /// <summary>
        /// Turns each delivery row into one PZ line and groups lines with the same generated number
        /// under one PZ document, whose value is the running sum of its lines.
        /// </summary>
        private void DajDokumentyPZ(Jpk.Forms.JPK_MAG_1.JPK jpk)
        {
            // Only the exact value "T" keeps the stored values; any other value, including empty,
            // switches to net amounts derived from wartoscNetto.
            bool calyMagazynBrutto = Parametry.DajParametr("JPKMagazynBrutto") == "T";

            List<Jpk.Forms.JPK_MAG_1.JPKPZPZWartosc> listaPZ = new List<Jpk.Forms.JPK_MAG_1.JPKPZPZWartosc>();
            List<Jpk.Forms.JPK_MAG_1.JPKPZPZWiersz> listaPozycjiPZ = new List<Jpk.Forms.JPK_MAG_1.JPKPZPZWiersz>();

            DataTable dtDostawy = Dostawy.DajDostawyZaOkres(dataOd, dataDo);

            decimal sumaPZ = 0;
            decimal iloscPZ = 0;

            for (int i = 0; i < dtDostawy.Rows.Count; i++)
            {
                Dostawy dostawa = Dostawy.DataRow2Dostawy(dtDostawy.Rows[i]);
                Produkty produkt = Produkty.DajObiekt(dostawa.idProduktu.Value);
                Dostawcy dostawca = null;
                // The marker "0BRAK" means no supplier; it and a failed lookup both end with a
                // placeholder supplier named "brak".
                if (dostawa.idDostawcy != "0BRAK")
                    dostawca = Dostawcy.DajObiekt(dostawa.idDostawcy);
                if (dostawca == null)
                {
                    dostawca = new Dostawcy();
                    dostawca.nazwa = "brak";
                }
                Faktury faktura = null;
                // The invoice is looked up by supplier id and invoice number together.
                if (dostawa.faktura != "0BRAK")
                    faktura = Faktury.DajObiekt(dostawa.idDostawcy, dostawa.faktura);
                // The number joins "PZ", the delivery date as yyMMdd, the supplier id and the
                // invoice number if any, so deliveries from one supplier on one day with one
                // invoice share a PZ; for supplier "D7" and invoice "F12" the tail is "D7F12".
                string numerPZ = "PZ" + dostawa.dataDostawy.Value.ToString("yyMMdd") + dostawa.idDostawcy + (faktura != null ? faktura.faktura : string.Empty);

                Jpk.Forms.JPK_MAG_1.JPKPZPZWiersz wiersz = new Jpk.Forms.JPK_MAG_1.JPKPZPZWiersz()
                {
                    CenaJednPZ = dostawa.cenaJedn.Value,
                    IloscPrzyjetaPZ = dostawa.ilosc.Value,
                    JednostkaMiaryPZ = produkt.jedn,
                    KodTowaruPZ = produkt.idProduktu.Value.ToString(),
                    NazwaTowaruPZ = produkt.nazwa,
                    Numer2PZ = numerPZ,
                    WartoscPozycjiPZ = dostawa.wartosc.Value,
                };
                if (!calyMagazynBrutto)
                {
                    // Net unit price is net value over quantity, rounded to 2 places half away
                    // from zero: 10.00 over 3 gives 3.33, while the line value stays the unrounded
                    // 10.00.
                    wiersz.CenaJednPZ = Math.Round(dostawa.wartoscNetto.Value / dostawa.ilosc.Value, 2, MidpointRounding.AwayFromZero);
                    wiersz.WartoscPozycjiPZ = dostawa.wartoscNetto.Value ;
                }
                // The control sum adds line values, which in both modes equal what is added to the
                // document value below, so SumaPZ matches the sum of WartoscPZ.
                sumaPZ += wiersz.WartoscPozycjiPZ;
                listaPozycjiPZ.Add(wiersz);

                // Linear search by number; the first delivery of a number creates the document and
                // later ones only add to its value.
                Jpk.Forms.JPK_MAG_1.JPKPZPZWartosc dokumentPZ = listaPZ.FirstOrDefault(s => s.NumerPZ == numerPZ);
                if (dokumentPZ == null)
                {
                    dokumentPZ = new Jpk.Forms.JPK_MAG_1.JPKPZPZWartosc()
                    {
                        DataOtrzymaniaPZ = dostawa.dataDostawy.Value,
                        Dostawca = dostawca.nazwa,
                        DataPZ = dostawa.dataDostawy.Value,
                        WartoscPZ = 0,
                        NumerPZ = numerPZ,
                    };
                    // Invoice number and date come from the delivery that created the document;
                    // DataFaPZSpecified marks whether DataFaPZ carries a value.
                    if (faktura != null)
                    {
                        dokumentPZ.DataFaPZ = faktura.dataWystawienia.Value;
                        dokumentPZ.NumerFaPZ = faktura.faktura;
                        dokumentPZ.DataFaPZSpecified = true;
                    }
                    else
                    {
                        dokumentPZ.DataFaPZSpecified = false;
                    }
                    listaPZ.Add(dokumentPZ);
                    iloscPZ++;
                }
                if (!calyMagazynBrutto)
                    dokumentPZ.WartoscPZ += dostawa.wartoscNetto.Value;
                else
                    dokumentPZ.WartoscPZ += dostawa.wartosc.Value;
            }
            // With no deliveries in the month the PZ section stays unset rather than empty.
            if (listaPZ.Count > 0)
            {
                jpk.PZ = new Jpk.Forms.JPK_MAG_1.JPKPZ();
                jpk.PZ.PZWartosc = listaPZ.ToArray();
                jpk.PZ.PZWiersz = listaPozycjiPZ.ToArray();
                Jpk.Forms.JPK_MAG_1.JPKPZPZCtrl sumaCtrlPZ = new Jpk.Forms.JPK_MAG_1.JPKPZPZCtrl()
                {
                    LiczbaPZ = iloscPZ.ToString(),
                    SumaPZ = sumaPZ,
                };
                jpk.PZ.PZCtrl = sumaCtrlPZ;
            }
        }

        /// <summary>
        /// Builds RW issue documents the same way as PZ, one line per issue row, grouped by meal
        /// date and issue type.
        /// </summary>
        private void DajDokumentyRW(Jpk.Forms.JPK_MAG_1.JPK jpk)
        {
            bool calyMagazynBrutto = Parametry.DajParametr("JPKMagazynBrutto") == "T";
            List<Jpk.Forms.JPK_MAG_1.JPKRWRWWartosc> listaRW = new List<Jpk.Forms.JPK_MAG_1.JPKRWRWWartosc>();
            List<Jpk.Forms.JPK_MAG_1.JPKRWRWWiersz> listaPozycjiRW = new List<Jpk.Forms.JPK_MAG_1.JPKRWRWWiersz>();
            DataSet dataSetowe = new DataSet();
            // Fills a table named "Wydanie" in the given DataSet for the month; the loop below
            // reads that table by name.
            Wydanie.DajWydaniaZaOkres(0, dataOd, dataDo, dataSetowe);
            decimal sumaRW = 0;
            decimal iloscRW = 0;
            for (int i = 0; i < dataSetowe.Tables["Wydanie"].Rows.Count; i++)
            {
                Wydanie wydanie = Wydanie.DataRow2Wydanie(dataSetowe.Tables["Wydanie"].Rows[i]);
                Dostawy dostawa = Dostawy.DajObiekt(wydanie.idDostawy.Value);
                Produkty produkt = Produkty.DajObiekt(dostawa.idProduktu.Value);
                Dostawcy dostawca = null;
                if (dostawa.idDostawcy != "0BRAK")
                    Dostawcy.DajObiekt(dostawa.idDostawcy);
                if (dostawca == null)
                {
                    dostawca = new Dostawcy();
                    dostawca.nazwa = "brak";
                }
                // Issues for the same meal date and type share one RW document.
                string numerRW = "RW" + wydanie.dataPosilku.Value.ToString("yyMMdd") + wydanie.typ.Value.ToString();
                Jpk.Forms.JPK_MAG_1.JPKRWRWWiersz wiersz = new Jpk.Forms.JPK_MAG_1.JPKRWRWWiersz()
                {
                    CenaJednRW = dostawa.cenaJedn.Value,
                    JednostkaMiaryRW = produkt.jedn,
                    IloscWydanaRW = wydanie.ilosc.Value,
                    KodTowaruRW = produkt.idProduktu.Value.ToString(),
                    NazwaTowaruRW = produkt.nazwa,
                    Numer2RW = numerRW,
                    WartoscPozycjiRW = wydanie.wartoscP.Value
                };
                // The unit price is taken from the source delivery, not from the issue row.
                if (!calyMagazynBrutto)
                {
                    wiersz.CenaJednRW = Math.Round(dostawa.wartoscNetto.Value / dostawa.ilosc.Value, 2, MidpointRounding.AwayFromZero);
                    // Net value is quantity times the rounded unit price: 2 units at 3.33 give
                    // 6.66.
                    wiersz.WartoscPozycjiRW = Math.Round(wydanie.ilosc.Value * wiersz.CenaJednRW, 2, MidpointRounding.AwayFromZero);
                }
                sumaRW += wiersz.WartoscPozycjiRW;
                listaPozycjiRW.Add(wiersz);

                Jpk.Forms.JPK_MAG_1.JPKRWRWWartosc dokumentRW = listaRW.FirstOrDefault(s => s.NumerRW == numerRW);
                if (dokumentRW == null)
                {
                    dokumentRW = new Jpk.Forms.JPK_MAG_1.JPKRWRWWartosc()
                    {
                        DataRW = wydanie.dataPosilku.Value,
                        DataWydaniaRW = wydanie.dataPosilku.Value,
                        DokadRW = "posiłek",
                        NumerRW = numerRW,
                        SkadRW = "magazyn",
                        WartoscRW = 0,
                    };
                    listaRW.Add(dokumentRW);
                    iloscRW++;
                }
                // The document value adds the already chosen line value, so it matches SumaRW in
                // both modes.
                dokumentRW.WartoscRW += wiersz.WartoscPozycjiRW;
            }
            // As with PZ, a month without issues leaves the RW section unset.
            if (listaRW.Count > 0)
            {
                jpk.RW = new Jpk.Forms.JPK_MAG_1.JPKRW();
                jpk.RW.RWWartosc = listaRW.ToArray();
                jpk.RW.RWWiersz = listaPozycjiRW.ToArray();
                Jpk.Forms.JPK_MAG_1.JPKRWRWCtrl sumaCtrlRW = new Jpk.Forms.JPK_MAG_1.JPKRWRWCtrl()
                {
                    LiczbaRW = iloscRW.ToString(),
                    SumaRW = sumaRW,
                };
                jpk.RW.RWCtrl = sumaCtrlRW;
            }
        }

        #endregion
    }
}
