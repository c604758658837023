/*
 * Builds one day of meals and stock issues from the program's own data classes, then opens the
 * daily reports the way the menu does and checks the tables each report shows. DaneRaportow
 * creates the rows: a missing invoice or meal is added on the fly, and each issue is valued at its
 * delivery's unit price. Pokaz queues answers for the option windows and adds Czytaj as the last
 * answer, which captures the report window's title, description and grid tables into a Podglad.
 * Tests that call a report form's handlers directly queue one Czytaj per report window, in the
 * order the windows open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Bravafen.Klasy;
using Xunit;

namespace Bravafen.Tests
{
    /// <summary>
    /// Raporty dnia z okna raportów (zbiorczy, szczegółowy, sprawdzający jadłospis), wykaz
    /// wartościowy i jadłospis za okres na dniu z posiłkami i wydaniami.
    /// </summary>
    [Collection("Baza")]
    public class RaportyDzienneTests
    {
        private static readonly DateTime Dzis = DateTime.Today;
        private readonly Dostawy mleko, chleb;

        public RaportyDzienneTests(Baza baza)
        {
            // The shared static state Module1.BIEZACA_DATA and nextPosilek is set here, because
            // earlier tests in the collection may have changed it.
            Baza.Wyczysc();
            Module1.BIEZACA_DATA = Dzis;
            Module1.nextPosilek = false;
            // Meal types 1 and 2 belong to "Grupa 1", type 3 to "Grupa 2", and types 4 to 8 get an
            // empty group.
            for (int k = 1; k <= 8; k++)
                Parametry.ZapiszWartoscParametru("Posiłek" + k + "Grupa", k <= 2 ? "Grupa 1" : k == 3 ? "Grupa 2" : "");
            var nabial = DaneRaportow.Kategoria("Nabiał", 500, 1);
            var pieczywo = DaneRaportow.Kategoria("Pieczywo", 200, 2);
            DaneRaportow.Kategoria("Warzywa", 300, 3);
            // Today's cost per meal type is: type 1, milk 4 × 2 + bread 2 × 5 = 18; type 2, bread
            // 1 × 5 = 5; type 3, milk 1 × 2 = 2. Yesterday's only issue is 2 milk for type 1,
            // worth 4, against 10 children.
            mleko = DaneRaportow.Dostawa(DaneRaportow.Produkt("Mleko", nabial, 60, 3), Dzis.AddDays(-5), 100, 2);
            chleb = DaneRaportow.Dostawa(DaneRaportow.Produkt("Chleb", pieczywo, 250, 8), Dzis.AddDays(-5), 20, 5);
            DaneRaportow.Posilek(Dzis, 1, 18, 2, "1:20");
            DaneRaportow.Posilek(Dzis, 2, 10, 0, "1:10");
            DaneRaportow.Posilek(Dzis, 3, 5, 0, "1:5");
            DaneRaportow.Wydaj(mleko, Dzis, 1, 4);
            DaneRaportow.Wydaj(chleb, Dzis, 1, 2);
            DaneRaportow.Wydaj(chleb, Dzis, 2, 1);
            DaneRaportow.Wydaj(mleko, Dzis, 3, 1);
            DaneRaportow.Posilek(Dzis.AddDays(-1), 1, 10, 0, "1:10");
            DaneRaportow.Posilek(Dzis.AddDays(-1), 2, 0, 0, "");
            DaneRaportow.Wydaj(mleko, Dzis.AddDays(-1), 1, 2);
            // Both recalculations are called only after every meal and issue above has been
            // written.
            BravafenGlowna.PrzeliczPosilkiDnia();
            GlownaCntrl.ObliczNormy();
        }

        private static decimal[] Kolumna(DataTable t, string kolumna)
        {
            // Rows are sorted by Typ, so each array lines up with meal types 1, 2, 3.
            return t.Select("", "Typ").Select(r => Convert.ToDecimal(r[kolumna])).ToArray();
        }

        [Fact]
        public void RaportZbiorczyDajeStawkeNaOsobeIUdzialPosilkowBezInwentaryzacji()
        {
            // An extra type-10 meal for today. The expected arrays below still have exactly three
            // rows, for types 1 to 3.
            new Posilki(0, Dzis, 10, 0, 0, 0, "", "", "test", DateTime.Now).Dopisz();
            // No answers are queued, so the first window the report opens is closed as Cancel. The
            // test expects that to be the only window shown.
            using (var o = new Okna())
            {
                new CtrlRaporty(CtrlRaporty.RAPORT_DZIENNY_ZBIORCZY, Dzis).PokazRaport(null);
                Assert.Single(o.Widziane);
            }

            var p = DaneRaportow.Pokaz(new CtrlRaporty(CtrlRaporty.RAPORT_DZIENNY_ZBIORCZY, Dzis), Okna.Klik("OK"));

            // Rate per person is cost divided by children plus staff: 18 / (18 + 2) = 0.90, 5 / 10
            // = 0.50 and 2 / 5 = 0.40. Their shares of the 1.80 total are 50%, 27.778% and
            // 22.222%.
            Assert.Equal(new[] { 0.90m, 0.50m, 0.40m }, Kolumna(p["Posilki"], "StawkaDzienna"));
            Assert.Equal(new[] { 50m, 27.778m, 22.222m }, Kolumna(p["Posilki"], "procentStawki"));
            DataRow[] wyd = p["WydanieDoRaportu"].Select("", "Nazwa");
            // Only today's issues count: bread 2 + 1 = 3 units worth 15, milk 4 + 1 = 5 units
            // worth 10. Yesterday's milk is left out.
            Assert.Equal(new object[] { "Chleb", 3m, 15m }, new[] { wyd[0]["Nazwa"], wyd[0]["Ilosc"], wyd[0]["WartoscP"] });
            Assert.Equal(new object[] { "Mleko", 5m, 10m }, new[] { wyd[1]["Nazwa"], wyd[1]["Ilosc"], wyd[1]["WartoscP"] });
        }

        [Fact]
        public void RaportSzczegolowyGrupyPokazujeTylkoJejPosilkiIWydania()
        {
            var p = DaneRaportow.Pokaz(new CtrlRaporty(CtrlRaporty.RAPORT_DZIENNY_SZCZEGOLOWY, Dzis), f =>
            {
                // Item Id 2 is taken as "Grupa 2", which holds only meal type 3, so the report
                // shows the single type-3 meal: rate 2 / 5 = 0.40, which is all of that group's
                // total.
                DaneRaportow.Wybierz(f, "cbxGrupa", x => x.Id == 2);
                Okna.Klik("OK")(f);
            });

            Assert.Contains("Grupa posiłków: Grupa 2", p.Opis);
            Assert.Equal(new[] { 0.40m }, Kolumna(p["Posilki"], "StawkaDzienna"));
            Assert.Equal(new[] { 100m }, Kolumna(p["Posilki"], "procentStawki"));
            DataRow w = p["WydanieDoRaportu"].Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { (short)3, "Mleko", 1m, 2m }, new[] { w["Typ"], w["Nazwa"], w["Ilosc"], w["WartoscP"] });
        }

        [Fact]
        public void RaportSprawdzajacyJadlospisLiczyRealizacjeNormPoOdpadzieIKategorieBezWydan()
        {
            // This norm row gives the 1000 kcal and 30 g protein targets, with a 0.1 plate waste
            // that turns kitchen output into intake.
            new Normy { podmiot = 0, idNormy = 1, plec = 2, wiek_od = 4, wiek_do = 6, masa = 20, aktywnosc = 1, kalorie = 1000, bialkaR = 30, wykonanie = 1, odpTalerzowy = 0.1m }.Dopisz();
            GlownaCntrl.ObliczNormy();

            var p = DaneRaportow.Pokaz(new CtrlRaporty(CtrlRaporty.RAPORT_SPRAWDZAJACY_JADLOSPIS_DZIENNY, Dzis), Okna.Klik("OK"));

            // Kcal na osobę: (2400 + 5000) / 20 + 2500 / 10 + 600 / 5; białko: 14 + 8 + 6.
            DataRow kcal = p["Skladniki"].Select("Nazwa = 'Energia w kilokaloriach'").Single();
            // Intake is kitchen output after waste: 740 × 0.9 = 666, and 666 / 1000 gives a
            // realisation of 0.666.
            Assert.Equal(new object[] { 740m, 1000m, 666m, 0.666m }, new[] { kcal["WydanieKuchnia"], kcal["DoWykonania"], kcal["Spozycie"], kcal["ProcRealizacji"] });
            DataRow bialko = p["Skladniki"].Select("Nazwa = 'Białko ogółem'").Single();
            // Protein 28 × 0.9 = 25.2, and 25.2 / 30 = 0.84.
            Assert.Equal(new object[] { 28m, 25.2m, 0.84m }, new[] { bialko["WydanieKuchnia"], bialko["Spozycie"], bialko["ProcRealizacji"] });
            DataTable kat = p["VNormyKategorii"];
            Assert.Equal(new[] { "Nabiał", "Pieczywo", "Warzywa" }, kat.Rows.Cast<DataRow>().Select(r => r["Nazwa"].ToString()));
            // Grams per person: dairy 4 / 20 + 1 / 5 = 0.4 kg = 400, bread 2 / 20 + 1 / 10 = 0.2
            // kg = 200. Vegetables stay at 0, yet the category is still listed.
            Assert.Equal(new[] { 400m, 200m, 0m }, kat.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["SIloscGramow"])));
        }

        [Fact]
        public void RaportSprawdzajacyJadlospisPlanuNaDzienPrzyszlyBezOknaOpcji()
        {
            DateTime jutro = Dzis.AddDays(1);
            // Tomorrow's plan is made through the main form's state: a planned meal of type 1 with
            // 10 children, then an issue of 2 bread. The returned empty string is the expected
            // result of Wydaj.
            Module1.BIEZACA_DATA = jutro;
            Module1.nextPosilek = true;
            Module1.TypPosilku = 1;
            Module1.DomL1 = 10; Module1.DomL2 = 0; Module1.DomL3 = 0;
            BravafenGlowna.PrzeliczPosilkiDnia();
            Assert.Equal("", BravafenGlowna.Wydaj(chleb.idProduktu.Value, 2, 0, null));
            BravafenGlowna.PrzeliczPosilkiDnia();

            // Pokaz gets no option answers, so the first window must be the report itself; an
            // options window here would be read as the report.
            var p = DaneRaportow.Pokaz(new CtrlRaporty(CtrlRaporty.RAPORT_SPRAWDZAJACY_JADLOSPIS_DZIENNY, jutro));

            // 2 bread at 250 kcal gives 5000 for 10 children, which is 500 per person, and 0.2 kg
            // per person gives 200 g of bread.
            Assert.Equal(500m, p["Skladniki"].Select("Nazwa = 'Energia w kilokaloriach'").Single()["WydanieKuchnia"]);
            Assert.Equal(200m, p["VNormyKategorii"].Select("Nazwa = 'Pieczywo'").Single()["SIloscGramow"]);
        }

        [Fact]
        public void WykazWartosciowySumujePosilkiWgTypuIDniZWartoscia()
        {
            var ctrl = new CtrlRaporty(CtrlRaporty.WYKAZ_MIESIECZNY_WARTOSCIOWY, Dzis);
            // The period covers yesterday and today.
            var p = DaneRaportow.Pokaz(ctrl, DaneRaportow.Okres(Dzis.AddDays(-1), Dzis));

            DataTable suma = p["PosilkiSuma"];
            // Per type over both days: children 18 + 10 = 28, 10 + 0 = 10 and 5; value 18 + 4 =
            // 22, 5 and 2. il1 counts the two days that have valued meals.
            Assert.Equal(new[] { 28m, 10m, 5m }, Kolumna(suma, "IloscDzieci"));
            Assert.Equal(new[] { 22m, 5m, 2m }, Kolumna(suma, "Wartosc"));
            Assert.Equal(2m, ctrl.il1);
            Assert.Contains("Liczba dni z wycenionymi posiłkami: 2", p.Opis);
        }

        [Fact]
        public void JadlospisZaOkresPokazujeDniTygodniaGrupeIPosilkiWgDni()
        {
            var wgDni = new DaneRaportow.Podglad();
            var grupa = new DaneRaportow.Podglad();
            using (var frm = new FrmJadlospisZaOkres(new CtrlRaporty(0, Dzis)))
            using (new Okna(DaneRaportow.Czytaj(wgDni), DaneRaportow.Czytaj(grupa)))
            {
                Okna.Wywolaj(frm, "FrmJadlospisZaOkres_Load");
                Okna.Pole<DateTimePicker>(frm, "datDataOd").Value = Dzis.AddDays(-1);
                Okna.Pole<RadioButton>(frm, "rbWgDni").Checked = true;
                Okna.Wywolaj(frm, "PokazBtn_Click");

                DaneRaportow.Wybierz(frm, "cbxGrupa", x => x.Id == 2);
                Okna.Pole<RadioButton>(frm, "rbJadlospis").Checked = true;
                Okna.Wywolaj(frm, "PokazBtn_Click");
            }

            Assert.Equal("Posiłki wg dni za okres", wgDni.Tytul);
            // Today's row: value 18 + 5 + 2 = 25, and Srednio 1.8 is the sum of the three
            // per-person rates 0.9 + 0.5 + 0.4.
            DataRow dzien = wgDni["Posilki1"].Select("DataPosilku = #" + Dzis.ToString("MM/dd/yyyy") + "#").Single();
            Assert.Equal(new object[] { 18, 2, 10, 5, 25m, 1.8m }, new[] { dzien["IloscDzieci1"], dzien["IloscPersonelu1"], dzien["IloscDzieci2"], dzien["IloscDzieci3"], dzien["Wartosc"], dzien["Srednio"] });
            // 2.2 equals today's 1.8 plus yesterday's 4 / 10 = 0.4.
            Assert.Equal(2.2m, wgDni["PosilkiSuma1"].Rows[0]["Srednio"]);

            DataRow posilek = grupa["Posilki"].Rows.Cast<DataRow>().Single();
            Assert.Equal((short)3, posilek["Typ"]);
            // The weekday is compared as the Polish day name in upper case.
            Assert.Equal(Dzis.ToString("dddd", new System.Globalization.CultureInfo("pl-PL")).ToUpper(), posilek["DzienTygodnia"]);
        }
    }

    /// <summary>
    /// Dane raportów wprowadzane klasami programu i odczyt okna raportu.
    /// </summary>
    internal static class DaneRaportow
    {
        internal sealed class Podglad
        {
            public string Tytul, Opis, Widziane;
            public readonly List<DataTable> Tabele = new List<DataTable>();
            /// <summary>
            /// Single throws unless exactly one captured table has the name, so a missing grid
            /// fails inside the lookup.
            /// </summary>
            public DataTable this[string nazwa] { get { return Tabele.Single(t => t.TableName == nazwa); } }
        }

        public static Kategorie Kategoria(string nazwa, decimal norma, int nr)
        {
            var k = new Kategorie(null, nazwa, norma, 1, "", nr, "test", DateTime.Now);
            k.Dopisz();
            return k;
        }

        public static Produkty Produkt(string nazwa, Kategorie k, int kalorie = 0, decimal bialko = 0, string nrCPV = null)
        {
            var p = new Produkty { nazwa = nazwa, jedn = "kg", przelicz = 1, kalorie = kalorie, bialkaR = bialko, nrCPV = nrCPV };
            p.Dopisz();
            new PrzydzialKategorii(p.idProduktu, k.idKategorii, 1, "test", DateTime.Now).Dopisz();
            return p;
        }

        public static void Faktura(string dostawca, string faktura, DateTime? wystawiona, DateTime? dostawa, bool wz = false, decimal wartosc = 0)
        {
            if (!Dostawcy.CzyIstnieje(dostawca)) new Dostawcy(dostawca, "Firma " + dostawca, "test", DateTime.Now).Dopisz();
            new Faktury(dostawca, faktura, null, wz, wystawiona, dostawa, wartosc, wartosc, 0, "test", DateTime.Now).Dopisz();
        }

        /// <summary>
        /// Dostawa z wartością ilość x cena; brakujący dostawca i dokument (z datami dostawy) powstają.
        /// </summary>
        public static Dostawy Dostawa(Produkty p, DateTime data, decimal ilosc, decimal cena, string dostawca = "D1", string faktura = "F1", bool inwentaryzacja = false)
        {
            // A missing invoice is created with both its issue and delivery dates equal to the
            // delivery date; an invoice created earlier keeps its own dates.
            if (!Faktury.CzyIstnieje(dostawca, faktura)) Faktura(dostawca, faktura, data, data);
            var d = new Dostawy { idProduktu = p.idProduktu, idDostawcy = dostawca, faktura = faktura, dataDostawy = data, ilosc = ilosc, cenaJedn = cena,
                wartosc = ilosc * cena, wartoscNetto = ilosc * cena, wartoscVAT = 0, inwentaryzacja = inwentaryzacja, oper = "test", dataCzas = DateTime.Now };
            d.Dopisz();
            return d;
        }

        public static void Posilek(DateTime data, int typ, int dzieci, int personel, string rozklad)
        {
            new Posilki(0, data, typ, dzieci, personel, 0, rozklad, "menu " + typ, "test", DateTime.Now).Dopisz();
        }

        /// <summary>
        /// Wydanie z dostawy wyceniane jej ceną; brakujący posiłek powstaje z jednym jedzącym.
        /// </summary>
        public static void Wydaj(Dostawy d, DateTime data, int typ, decimal ilosc)
        {
            // Writing an issue for a day and type with no meal first adds a meal with one child,
            // no staff and an empty breakdown.
            if (!Posilki.CzyIstnieje(0, data, typ)) Posilek(data, typ, 1, 0, "");
            new Wydanie { podmiot = 0, dataPosilku = data, typ = typ, idDostawy = d.idDostawy, ilosc = ilosc, procSpozycia = 1, wartoscP = ilosc * d.cenaJedn, oper = "test" }.Dopisz();
        }

        /// <summary>
        /// Okno opcji z okresem (pola datDataOd, datDataDo) zatwierdzone OK.
        /// </summary>
        public static Action<Form> Okres(DateTime od, DateTime doDnia, Action<Form> inne = null)
        {
            return f =>
            {
                Okna.Pole<DateTimePicker>(f, "datDataOd").Value = od;
                Okna.Pole<DateTimePicker>(f, "datDataDo").Value = doDnia;
                // The extra action runs after the dates are set and before OK, so it can change
                // other options such as check boxes or the product choice.
                if (inne != null) inne(f);
                Okna.Klik("OK")(f);
            };
        }

        /// <summary>
        /// Zapamiętuje tytuł, opis i tabele pokazane w oknie raportu i zamyka je.
        /// </summary>
        public static Action<Form> Czytaj(Podglad p)
        {
            return f =>
            {
                p.Tytul = f.Text;
                p.Opis = Okna.Pole<TextBox>(f, "tbxOpis").Text;
                // Every grid in the window, nested ones included, adds its DataSource as a
                // DataTable, in control order.
                p.Tabele.AddRange(Okna.Kontrolki<DataGridView>(f).Select(g => (DataTable)g.DataSource));
                f.Close();
            };
        }

        /// <summary>
        /// Raport tak, jak otwiera go menu: odpowiedzi na okna przed oknem raportu, potem jego odczyt.
        /// </summary>
        public static Podglad Pokaz(CtrlRaporty ctrl, params Action<Form>[] odpowiedzi)
        {
            var p = new Podglad();
            // Czytaj is queued last, so it reads whichever window follows the given answers. If no
            // report window appears, Podglad keeps Tytul null.
            using (var o = new Okna(odpowiedzi.Concat(new[] { Czytaj(p) }).ToArray()))
            {
                ctrl.PokazRaport(null);
                // The window texts are copied while Okna is still alive; Dispose only stops its
                // timer.
                p.Widziane = o.Wszystko;
            }
            return p;
        }

        public static void Wybierz(Form f, string pole, Func<PozycjaListy, bool> warunek)
        {
            var c = Okna.Pole<ComboBox>(f, pole);
            // The list items are PozycjaListy; Single throws unless exactly one matches the
            // condition.
            c.SelectedItem = c.Items.Cast<PozycjaListy>().Single(warunek);
        }
    }
}
