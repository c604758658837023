/*
 * Tests the stock, delivery and turnover reports using small data sets built through DaneRaportow.
 * Each test queues answers for the option window, for any message the report shows before its
 * window, and finally a Czytaj to capture the report. It then checks the totals the report
 * controller holds in its il and wart fields, or the captured grid tables. Tests of forms that
 * have a Show button call the form's load and click handlers by reflection, with a reader queued
 * for the window that opens.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using D = Bravafen.Tests.DaneRaportow;

namespace Bravafen.Tests
{
    /// <summary>
    /// Raporty magazynu, dostaw i obrotów z okna raportów: karta materiałowa, stan, niezafakturowane
    /// dostawy, przychody i rozchody, obroty CPV i dostawców, sprawdzenie faktur, spis z natury,
    /// dokument PZ, obroty wg asortymentu i dokumenty PZ za okres.
    /// </summary>
    [Collection("Baza")]
    public class RaportyMagazynoweTests
    {
        private static readonly DateTime Dzis = DateTime.Today;
        private readonly Kategorie kategoria;
        private readonly Produkty chleb;

        public RaportyMagazynoweTests(Baza baza)
        {
            Baza.Wyczysc();
            Module1.BIEZACA_DATA = Dzis;
            Module1.nextPosilek = false;
            kategoria = D.Kategoria("Zboża", 100, 1);
            chleb = D.Produkt("Chleb", kategoria);
        }

        private static object[] Kolumna(DataTable t, string kolumna)
        {
            // Returns raw cell values so type-sensitive checks (string, int, DateTime) stay exact;
            // Liczby converts to decimal for numeric comparisons.
            return t.Rows.Cast<DataRow>().Select(r => r[kolumna]).ToArray();
        }

        private static decimal[] Liczby(DataTable t, string kolumna)
        {
            return t.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r[kolumna])).ToArray();
        }

        [Fact]
        public void KartaMaterialowaCofaPoczatekDoNierozliczonejDostawyILiczyStanyBiezace()
        {
            // Delivery a, 20 days ago, is still partly unissued when the five-day period begins,
            // so the report warns about it and moves the start back to its date.
            var a = D.Dostawa(chleb, Dzis.AddDays(-20), 10, 3);
            var b = D.Dostawa(chleb, Dzis.AddDays(-3), 5, 4);
            D.Wydaj(a, Dzis.AddDays(-10), 1, 4);
            D.Wydaj(a, Dzis.AddDays(-2), 1, 2);
            D.Wydaj(b, Dzis, 1, 1);
            var ctrl = new CtrlRaporty(CtrlRaporty.KARTA_MATERIALOWA, Dzis);

            // Queue order: the option window with period and product, then OK for the warning,
            // then the report reader.
            var p = D.Pokaz(ctrl, D.Okres(Dzis.AddDays(-5), Dzis, f => D.Wybierz(f, "cbxProdukt", x => x.Id == chleb.idProduktu)), Okna.Wynik(DialogResult.OK));

            Assert.Contains("nierozliczona dostawa", p.Widziane);
            Assert.Equal(Dzis.AddDays(-20), ctrl.vDataOd);
            Assert.Equal(new[] { 10m, 9m }, Liczby(p["Dostawy"], "StanPo"));
            Assert.Equal(new[] { 30m, 32m }, Liczby(p["Dostawy"], "WartPo"));
            Assert.Equal(new[] { 6m, 4m, 8m }, Liczby(p["Wydanie"], "StanPo"));
            Assert.Equal(new[] { 18m, 12m, 28m }, Liczby(p["Wydanie"], "WartPo"));
            // Received 10 + 5 = 15, worth 30 + 20 = 50; issued 4 + 2 + 1 = 7, worth 12 + 6 + 4 =
            // 22; the balance is 15 − 7 = 8, worth 28.
            Assert.Equal(new[] { 15m, 7m, 8m, 50m, 22m, 28m }, new[] { ctrl.il1, ctrl.il2, ctrl.il3, ctrl.wart1, ctrl.wart2, ctrl.wart3 });
            Assert.Contains("Kategorie: Zboża(100%)", p.Opis);

            var kasza = D.Produkt("Kasza", kategoria);
            // A product with no deliveries gets only the message; the OK answer closes it, and no
            // report window reaches the reader, so Tytul stays null.
            p = D.Pokaz(new CtrlRaporty(CtrlRaporty.KARTA_MATERIALOWA, Dzis), D.Okres(Dzis.AddDays(-5), Dzis, f => D.Wybierz(f, "cbxProdukt", x => x.Id == kasza.idProduktu)), Okna.Wynik(DialogResult.OK));
            Assert.Contains("Brak dostaw dla wybranego produktu", p.Widziane);
            Assert.Null(p.Tytul);
        }

        [Fact]
        public void BiezacyStanMagazynuOdejmujeWydaniaDoDniaStanu()
        {
            var d = D.Dostawa(chleb, Dzis.AddDays(-3), 10, 2);
            D.Wydaj(d, Dzis.AddDays(-1), 1, 4);
            D.Wydaj(d, Dzis, 1, 1);
            // The stock date is set to yesterday below. Only the issue of 4 on or before it
            // counts, which leaves 10 − 4 = 6 units worth 6 × 2 = 12; today's issue and delivery
            // are left out.
            D.Dostawa(chleb, Dzis, 5, 3);

            var p = D.Pokaz(new CtrlRaporty(CtrlRaporty.BIEZACY_STAN_MAGAZYNU, Dzis), f =>
            {
                Okna.Pole<DateTimePicker>(f, "datDataOd").Value = Dzis.AddDays(-1);
                Okna.Klik("OK")(f);
            });

            DataRow r = p["StanMag"].Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { 6m, 12m }, new object[] { Convert.ToDecimal(r["Stan"]), Convert.ToDecimal(r["WartoscP"]) });
            Assert.Contains("Wartość magazynu: " + 12m.ToString("n2"), p.Opis);
        }

        [Fact]
        public void NiezafakturowaneDostawyWgRodzajuDokumentu()
        {
            D.Faktura("D1", "0BRAK", null, null);
            D.Faktura("D2", "WZ/1", Dzis, Dzis, true);
            D.Faktura("D3", "F9", null, Dzis);
            D.Dostawa(chleb, Dzis, 1, 1, "D1", "F1");
            D.Dostawa(chleb, Dzis, 2, 1, "D1", "0BRAK");
            D.Dostawa(chleb, Dzis, 3, 1, "D2", "WZ/1");
            D.Dostawa(chleb, Dzis, 4, 1, "D3", "F9");
            // Delivery values are 1 to 5. The default result keeps 0BRAK (2), WZ/1 (3) and F9 (4),
            // for a total of 9. F1, which has both dates, and the inventory delivery are not
            // listed.
            D.Dostawa(chleb, Dzis, 5, 1, "0BRAK", "INWENT(0)", true);
            var okres = D.Okres(Dzis.AddDays(-1), Dzis);

            var p = D.Pokaz(new CtrlRaporty(CtrlRaporty.NIEZAFAKTUROWANE_DOSTAWY, Dzis), okres);
            Assert.Equal(new object[] { "0BRAK", "WZ/1", "F9" }, Kolumna(p["Dostawy"], "Faktura"));
            Assert.Contains("Wartość dostaw: " + 9m.ToString("n2"), p.Opis);

            p = D.Pokaz(new CtrlRaporty(CtrlRaporty.NIEZAFAKTUROWANE_DOSTAWY, Dzis), D.Okres(Dzis.AddDays(-1), Dzis, f =>
            {
                // With both check boxes cleared, the 0BRAK and F9 rows drop out and only the WZ/1
                // document remains.
                Okna.Pole<CheckBox>(f, "cbxBezDokumentu").Checked = false;
                Okna.Pole<CheckBox>(f, "cbxBezDatyWystawienia").Checked = false;
            }));
            Assert.Equal(new object[] { "WZ/1" }, Kolumna(p["Dostawy"], "Faktura"));
        }

        [Fact]
        public void ZestawieniePrzychodowIRozchodowDzieliDostawyIWydaniaIDajeStany()
        {
            var d = D.Dostawa(chleb, Dzis.AddDays(-10), 10, 2);
            D.Wydaj(d, Dzis.AddDays(-8), 1, 3);
            // Both INWENT receipts are marked as inventory deliveries; the type-10 issue below is
            // issued from the first delivery like the others.
            D.Dostawa(chleb, Dzis.AddDays(-4), 2, 2, "0BRAK", "INWENT(0)", true);
            D.Dostawa(chleb, Dzis.AddDays(-3), 1, 2, "0BRAK", "INWENT+", true);
            D.Dostawa(chleb, Dzis.AddDays(-2), 5, 3, "D1", "F2");
            D.Wydaj(d, Dzis.AddDays(-1), 1, 2);
            D.Wydaj(d, Dzis, 10, 1);
            var ctrl = new CtrlRaporty(CtrlRaporty.BILANS_ZYWIENIOWY, Dzis);

            var p = D.Pokaz(ctrl, D.Okres(Dzis.AddDays(-5), Dzis, f => Okna.Pole<CheckBox>(f, "cbxOpcja").Checked = true));

            // Opening value is 20 − 6 = 14. Within the period: receipts 4, 15 and 2, issues 2 × 2
            // = 4 and 1 × 2 = 2. Closing value is 14 + 4 + 15 + 2 − 4 − 2 = 29.
            Assert.Equal(new[] { 14m, 4m, 15m, 2m, 4m, 2m, 29m }, new[] { ctrl.wart1, ctrl.wart2, ctrl.wart3, ctrl.wart4, ctrl.wart5, ctrl.wart6, ctrl.wart7 });
            DataRow r = p["StanMagPoczKonc"].Rows.Cast<DataRow>().Single();
            // Opening quantity is 10 − 3 = 7, and closing quantity is 7 + 2 + 1 + 5 − 2 − 1 = 12.
            Assert.Equal(new[] { 7m, 14m, 12m, 29m }, new[] { "IloscBO", "WartoscBO", "IloscBZ", "WartoscBZ" }.Select(k => Convert.ToDecimal(r[k])));
        }

        [Fact]
        public void ObrotyWgKategoriiCPVSumujeKodyIGrupyTrzyznakowe()
        {
            new KategorieCPV("15500000-3", "Produkty mleczarskie", 3, "", "test", DateTime.Now).Dopisz();
            new KategorieCPV("15511000-3", "Mleko", 4, "", "test", DateTime.Now).Dopisz();
            new KategorieCPV("15512000-0", "Śmietana", 4, "", "test", DateTime.Now).Dopisz();
            var mleko = D.Produkt("Mleko", kategoria, nrCPV: "15511000-3");
            var smietana = D.Produkt("Śmietana", kategoria, nrCPV: "15512000-0");
            // This delivery, 40 days ago, is outside the five-day period; the other milk
            // deliveries add up to 20 + 10 = 30, and cream 2 × 5 = 10.
            D.Dostawa(mleko, Dzis.AddDays(-40), 1, 1, "D1", "F0");
            D.Dostawa(mleko, Dzis.AddDays(-2), 10, 2);
            D.Dostawa(mleko, Dzis.AddDays(-2), 5, 2);
            D.Dostawa(smietana, Dzis.AddDays(-2), 2, 5);

            var p = D.Pokaz(new CtrlRaporty(CtrlRaporty.OBROTY_WG_KATEGORII_CPV, Dzis), D.Okres(Dzis.AddDays(-5), Dzis));
            // The last row has an empty code and holds the total 40.
            Assert.Equal(new object[] { "15512000-0", "15511000-3", "" }, Kolumna(p["Sumy"], "NrCPV"));
            Assert.Equal(new[] { 10m, 30m, 40m }, Liczby(p["Sumy"], "Wartosc"));

            p = D.Pokaz(new CtrlRaporty(CtrlRaporty.OBROTY_WG_KATEGORII_CPV, Dzis), D.Okres(Dzis.AddDays(-5), Dzis, f => Okna.Pole<CheckBox>(f, "cbxOpcja").Checked = true));
            Assert.Contains("Grupowanie wg 3 pierwszych znaków", p.Opis);
            // With grouping on, both codes fall under the three-character prefix 155, which takes
            // the name of the level-3 category and sums to 40.
            Assert.Equal(new object[] { "155", "Produkty mleczarskie", 40m }, p["Sumy"].Rows[0].ItemArray.Take(3));
        }

        [Fact]
        public void ObrotyWgDostawcowOznaczajaDokumentyPZISumujaDostawcow()
        {
            D.Faktura("HURT A", "F 1", Dzis.AddDays(-2), Dzis.AddDays(-2), wartosc: 100);
            D.Faktura("HURT A", "F 2", Dzis.AddDays(-1), Dzis.AddDays(-1), wartosc: 50);
            D.Faktura("PIEK", "P1", Dzis.AddDays(-1), Dzis.AddDays(-1), wartosc: 30);
            D.Faktura("PIEK", "P0", Dzis.AddDays(-30), Dzis.AddDays(-30), wartosc: 70);

            var p = D.Pokaz(new CtrlRaporty(CtrlRaporty.OBROTY_WG_DOSTAWCOW, Dzis), D.Okres(Dzis.AddDays(-5), Dzis));

            // Each document number is PZ-, the delivery date as yyMMdd, the supplier, then the
            // invoice number, with spaces removed from supplier and invoice. P0, 30 days ago, is
            // outside the period.
            Assert.Equal(new object[] { "PZ-" + Dzis.AddDays(-2).ToString("yyMMdd") + "-HURTA-F1", "PZ-" + Dzis.AddDays(-1).ToString("yyMMdd") + "-HURTA-F2",
                "PZ-" + Dzis.AddDays(-1).ToString("yyMMdd") + "-PIEK-P1" }, Kolumna(p["ObrotyKategoriiCPV"], "Faktura"));
            Assert.Equal(new object[] { "HURT A", "PIEK", "" }, Kolumna(p["Sumy"], "NrCPV"));
            // Per-supplier sums are 100 + 50 = 150 and 30, followed by the total of 180 in an
            // empty-code row.
            Assert.Equal(new[] { 150m, 30m, 180m }, Liczby(p["Sumy"], "Wartosc"));
        }

        [Fact]
        public void SprawdzenieFakturIDostawPokazujeDostawyZInnegoMiesiaca()
        {
            D.Faktura("D1", "F/1", new DateTime(2025, 1, 31), new DateTime(2025, 1, 31), wartosc: 25);
            D.Faktura("D1", "F/2", new DateTime(2025, 2, 10), new DateTime(2025, 2, 10), wartosc: 6);
            D.Dostawa(chleb, new DateTime(2025, 2, 1), 10, 2, "D1", "F/1");
            D.Dostawa(chleb, new DateTime(2025, 2, 10), 3, 2, "D1", "F/2");

            // F/1 is issued a day before its delivery, which falls in the next month, so it
            // appears in both tables. F/2, issued and delivered on the same day, is not listed.
            var p = D.Pokaz(new CtrlRaporty(CtrlRaporty.SPRAWDZENIE_FAKTUR_I_DOSTAW, Dzis), D.Okres(new DateTime(2025, 1, 1), new DateTime(2025, 2, 28)));

            DataRow f = p["Faktury"].Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "F/1", new DateTime(2025, 2, 1) }, new[] { f["Faktura"], f["DataDostawy"] });
            DataRow d = p["Dostawy"].Rows.Cast<DataRow>().Single();
            // Wartosc is the invoice value 25, not the delivery value 10 × 2 = 20.
            Assert.Equal(new object[] { "F/1", "Chleb", new DateTime(2025, 1, 31), 25m }, new[] { d["Faktura"], d["Nazwa"], d["DataWystawienia"], d["Wartosc"] });
        }

        [Fact]
        public void ProtokolInwentaryzacjiLaczyStanyProduktuWTejSamejCenie()
        {
            var d = D.Dostawa(chleb, Dzis.AddDays(-5), 4, 2);
            D.Dostawa(chleb, Dzis.AddDays(-4), 6, 2);
            D.Dostawa(chleb, Dzis.AddDays(-3), 1, 3);
            D.Wydaj(d, Dzis.AddDays(-1), 1, 3);
            var maslo = D.Dostawa(D.Produkt("Masło", kategoria), Dzis.AddDays(-2), 2, 10);
            // Butter is fully issued and so absent from the protocol. Bread at price 2 is merged
            // into one row: 4 − 3 + 6 = 7 units worth 14. The price-3 batch is a second row, 1
            // unit worth 3, for a total of 17.
            D.Wydaj(maslo, Dzis.AddDays(-1), 1, 2);

            var p = D.Pokaz(new CtrlRaporty(CtrlRaporty.INWENTARYZACJA_PROTOKOL, Dzis), f =>
            {
                Okna.Pole<TextBox>(f, "tbxNrProtokolu").Text = "7/2025";
                Okna.Klik("OK")(f);
            });

            DataTable t = p["ProtokolInwentaryzacji"];
            Assert.Equal(new object[] { 1, 2 }, Kolumna(t, "Lp"));
            Assert.Equal(new[] { 7m, 1m }, Liczby(t, "Ilosc"));
            Assert.Equal(new[] { 14m, 3m }, Liczby(t, "Wartosc"));
            Assert.Contains("Numer protokołu: 7/2025", p.Opis);
            Assert.Contains("Wartość ogółem: " + 17m.ToString("n2"), p.Opis);
        }

        [Fact]
        public void DokumentPZPokazujePozycjeDokumentuAPustyTylkoKomunikat()
        {
            var mleko = D.Produkt("Mleko", kategoria);
            D.Dostawa(mleko, Dzis, 10, 2, "D1", "F/7");
            D.Dostawa(chleb, Dzis, 3, 5, "D1", "F/7");
            D.Dostawa(chleb, Dzis, 1, 5, "D1", "F/8");

            // No answers are queued, so the first window must be the PZ report; its rows are the
            // two F/7 items, 10 × 2 and 3 × 5, while F/8 is left out.
            var p = D.Pokaz(new CtrlRaporty(CtrlRaporty.DOKUMENT_PZ, "D1", "F/7"));

            Assert.Equal("Przyjęcie z zewnątrz PZ", p.Tytul);
            Assert.Equal(new[] { 20m, 15m }, Liczby(p["Dostawy"], "Wartosc"));
            Assert.Contains("brutto: " + 35m.ToString("n2"), p.Opis);
            using (var o = new Okna())
            {
                // For an invoice with no deliveries the only window is this information message.
                new CtrlRaporty(CtrlRaporty.DOKUMENT_PZ, "D1", "F/9").PokazRaport(null);
                Assert.Equal(new[] { "Informacja: Brak danych do raportu." }, o.Widziane);
            }
        }

        [Fact]
        public void ObrotyWgAsortymentuDajaCenyMinMaxSredniaIOstatnia()
        {
            D.Produkt("Kasza", kategoria);
            D.Dostawa(chleb, Dzis.AddDays(-20), 3, 1, "D1", "F0");
            var d1 = D.Dostawa(chleb, Dzis.AddDays(-9), 10, 2);
            D.Dostawa(chleb, Dzis.AddDays(-9), 5, 2.6m);
            // Within the ten-day period: 3 deliveries on 2 days, 10 + 5 + 5 = 20 units worth 20 +
            // 13 + 15 = 48. Prices range from 2 to 3, the mean is 48 / 20 = 2.4 and the last price
            // is 3.
            var d3 = D.Dostawa(chleb, Dzis.AddDays(-5), 5, 3, "D1", "F2");
            D.Wydaj(d1, Dzis.AddDays(-4), 1, 4);
            D.Wydaj(d1, Dzis.AddDays(-4), 2, 1);
            // Issues are 4 × 2 + 1 × 2 + 2 × 3 = 16 for 7 units on 2 days. Stock also includes the
            // older 3 units at price 1: 3 + 20 − 7 = 16 units, worth 3 + 48 − 16 = 35.
            D.Wydaj(d3, Dzis.AddDays(-1), 1, 2);
            var p = new D.Podglad();

            using (var frm = new FrmObrotyWgArtykulowZaOkres(new CtrlRaporty(0, Dzis)))
            using (new Okna(D.Czytaj(p)))
            {
                Okna.Wywolaj(frm, "FrmObrotyWgArtykulowZaOkres_Load");
                Okna.Pole<DateTimePicker>(frm, "datDataOd").Value = Dzis.AddDays(-10);
                Okna.Wywolaj(frm, "PokazBtn_Click");
            }

            // Kasza has no movements, so Single also checks that it gets no row.
            DataRow r = p["ObrotyAsortymentow"].Rows.Cast<DataRow>().Single();
            Assert.Equal("Chleb", r["Nazwa"]);
            Assert.Equal(new object[] { 3, 2, Dzis.AddDays(-9), Dzis.AddDays(-5) }, new[] { r["LiczbaDostaw"], r["LiczbaDniDostaw"], r["PierwszyZakup"], r["OstatniZakup"] });
            Assert.Equal(new[] { 20m, 48m, 2m, 3m, 2.4m, 3m }, new[] { "KupionaIlosc", "KupionaWartoscB", "CenaMinB", "CenaMaxB", "CenaSredniaB", "OstCenaB" }.Select(k => (decimal)r[k]));
            Assert.Equal(new object[] { 3, 2, 7m, 16m, 16m, 35m }, new[] { r["LiczbaWydan"], r["LiczbaDniWydan"], r["WydanaIlosc"], r["WydanaWartoscB"], r["StanIlosc"], r["StanWartoscB"] });
        }

        [Fact]
        public void DokumentyPZZaOkresPomijajaPrzyjeciaZInwentaryzacji()
        {
            D.Dostawa(chleb, Dzis.AddDays(-1), 2, 2, "D1", "F1");
            D.Dostawa(chleb, Dzis.AddDays(-1), 1, 2, "0BRAK", "INWENT(0)", true);
            D.Dostawa(chleb, Dzis.AddDays(-1), 1, 2, "0BRAK", "INWENT+");
            // Of the four receipts only F1 is expected. The flagged INWENT(0), the unflagged
            // INWENT+ and the 40-day-old F0 all stay out of the list.
            D.Dostawa(chleb, Dzis.AddDays(-40), 1, 2, "D1", "F0");
            var p = new D.Podglad();

            using (var frm = new FrmPrzychodyZaOkres(new CtrlRaporty(0, Dzis)))
            using (new Okna(D.Czytaj(p)))
            {
                Okna.Wywolaj(frm, "FrmPrzychodyZaOkres_Load");
                Okna.Pole<DateTimePicker>(frm, "datDataOd").Value = Dzis.AddDays(-5);
                Okna.Wywolaj(frm, "PokazBtn_Click");
            }

            Assert.Equal("Dokumenty przychodu PZ za okres", p.Tytul);
            Assert.Equal(new object[] { "F1" }, Kolumna(p["DostawyDostawcy"], "Faktura"));
        }
    }
}
