/*
 * Exercises the main window's working day against a real database shared by the "Baza" collection.
 * Each test builds categories, products and deliveries through small helpers, drives static entry
 * points of GlownaCntrl, BravafenGlowna, CtrlWydania and Module1, and checks stored rows and
 * computed totals. Those entry points share static state in Module1: current date, meal type, plan
 * mode, eater counts, the stock object and per-meal totals. The constructor therefore resets that
 * state before every test. Tests that issue goods first call PokazDrzewo with a throwaway
 * TreeView, and later read stock back from Module1.MagObj.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Bravafen.Klasy;
using Infra.Bazy;
using Xunit;

namespace Bravafen.Tests
{
    /// <summary>
    /// Dzień roboczy okna głównego: drzewo magazynu, posiłek, wydanie z dostaw, sumy dnia i normy,
    /// plan na dzień przyszły, poprawa zaokrągleń.
    /// </summary>
    [Collection("Baza")]
    public class DzienTests
    {
        /// <summary>
        /// Read once when the class is first used, so the constructor and every test agree on the
        /// meal day even if a run crosses midnight.
        /// </summary>
        private static readonly DateTime Dzis = DateTime.Today;

        /// <summary>
        /// Runs before each test. It empties the database and restores the shared statics to one
        /// known state: today's date, meal type 1, current-day mode rather than the plan, DomL1 set
        /// to 10 and DomL2, DomL3 to 0, no layout string, and the per-category tree.
        /// PrzeliczPosilkiDnia runs last so that Module1.posilki matches the emptied tables.
        /// </summary>
        public DzienTests(Baza baza)
        {
            Baza.Wyczysc();
            Module1.BIEZACA_DATA = Dzis;
            Module1.nextPosilek = false;
            Module1.TypPosilku = 1;
            Module1.DomL1 = 10; Module1.DomL2 = 0; Module1.DomL3 = 0;
            Module1.DomRozklad = "";
            BravafenGlowna.produktyAlfabet = false;
            BravafenGlowna.PrzeliczPosilkiDnia();
        }

        /// <summary>
        /// Saves a category with the given norm; tests that expect 0 % fulfilment pass a norm of 0.
        /// </summary>
        private static Kategorie Kategoria(string nazwa, decimal norma)
        {
            var k = new Kategorie(null, nazwa, norma, 1, "", 1, "test", DateTime.Now);
            k.Dopisz();
            return k;
        }

        /// <summary>
        /// Saves a product (unit kg, factor 1, optional calories) and links it to the given
        /// category through a separate PrzydzialKategorii row, since the product row itself holds
        /// no category.
        /// </summary>
        private static Produkty Produkt(string nazwa, Kategorie k, int kalorie = 0)
        {
            var p = new Produkty { nazwa = nazwa, jedn = "kg", przelicz = 1, kalorie = kalorie };
            p.Dopisz();
            new PrzydzialKategorii(p.idProduktu, k.idKategorii, 1, "test", DateTime.Now).Dopisz();
            return p;
        }

        /// <summary>
        /// Saves one delivery of the product. Supplier D1 and invoice F1 are created only on the
        /// first call, so several deliveries in one test share them instead of hitting a duplicate
        /// key. The invoice takes the dates of the first delivery. Value and net value are set
        /// equal, and the unit price is stored as given rather than derived, so a delivery of 2 at
        /// 3.33 can be worth 6.67.
        /// </summary>
        private static Dostawy Dostawa(Produkty p, DateTime data, decimal ilosc, decimal cena, decimal wartosc)
        {
            if (!Dostawcy.CzyIstnieje("D1")) new Dostawcy("D1", "Dostawca", "test", DateTime.Now).Dopisz();
            if (!Faktury.CzyIstnieje("D1", "F1")) new Faktury("D1", "F1", null, false, data, data, 0, 0, 0, "test", DateTime.Now).Dopisz();
            var d = new Dostawy { idProduktu = p.idProduktu, idDostawcy = "D1", faktura = "F1", dataDostawy = data, ilosc = ilosc, cenaJedn = cena, wartosc = wartosc, wartoscNetto = wartosc, oper = "test", dataCzas = DateTime.Now };
            d.Dopisz();
            return d;
        }

        /// <summary>
        /// Loads the product's deliveries available on the current date into a fresh dataset and
        /// ticks every row, so Wydaj may draw on all of them; tests that want a narrower choice
        /// untick rows afterwards.
        /// </summary>
        private static DSDostawyDoWydania Zaznaczone(Produkty p)
        {
            var ds = new DSDostawyDoWydania();
            CtrlWydania.DajDostawyDoWydaniaProduktu(p.idProduktu.Value, Module1.BIEZACA_DATA, ds);
            foreach (DSDostawyDoWydania.SWydRow r in ds.SWyd.Rows) r.Zaznaczona = true;
            return ds;
        }

        private static decimal Wartosc(string sql)
        {
            return Convert.ToDecimal(Baza.Wartosc(sql));
        }

        [Fact]
        public void DrzewoMagazynuPokazujeProduktyZeStanemWgKategoriiIAlfabetycznie()
        {
            var k = Kategoria("Warzywa", 100);
            var marchew = Produkt("Marchew", k);
            Produkt("Cebula", k);
            Dostawa(marchew, Dzis, 5, 2, 10);
            var drzewo = new TreeView();

            // In the per-category view (false) a product node is named "p{product}k{category}" and
            // sits under the category node "k{category}". Only the carrot has a delivery and the
            // category has a single child, so the onion without stock is not shown.
            Assert.True(GlownaCntrl.PokazDrzewo(drzewo, false));
            TreeNode wezel = drzewo.Nodes.Find("p" + marchew.idProduktu + "k" + k.idKategorii, true)[0];
            Assert.Equal("k" + k.idKategorii, wezel.Parent.Name);
            Assert.Single(wezel.Parent.Nodes);
            Assert.Equal(5m, Module1.MagObj.DajStan("p" + marchew.idProduktu));

            // In the alphabetical view the same product node is named "p{product}" directly under
            // ROOT, and Module1.IndeksProd reads the product id back from that name.
            BravafenGlowna.produktyAlfabet = true;
            GlownaCntrl.PokazDrzewo(drzewo, true);
            Assert.Equal("ROOT", drzewo.Nodes.Find("p" + marchew.idProduktu, true)[0].Parent.Name);
            Assert.Equal(marchew.idProduktu, Module1.IndeksProd("p" + marchew.idProduktu));

            // Zaznaczona kategoria ma sąsiada, którego widok alfabetyczny nie ma: zostaje ROOT.
            Kategoria("Owoce", 100);
            BravafenGlowna.produktyAlfabet = false;
            GlownaCntrl.PokazDrzewo(drzewo, false);
            drzewo.SelectedNode = drzewo.Nodes.Find("k" + k.idKategorii, true)[0];
            BravafenGlowna.produktyAlfabet = true;
            using (var o = new Okna())
            {
                // Okna records every message window shown while it is alive; an empty Wszystko
                // means rebuilding the tree with the category selected raised none.
                GlownaCntrl.PokazDrzewo(drzewo, true);
                Assert.Equal("", o.Wszystko);
            }
            Assert.Equal("ROOT", drzewo.SelectedNode.Name);
        }

        [Fact]
        public void PosilekPowstajeZJedzacymiADzienPrzyszlyWPlanie()
        {
            // With meal type 2 and layout "1:10", UtworzPosilek returns an empty string on
            // success, stores ten children from the layout and marks meal 2 as created in
            // Module1.posilki.
            Module1.TypPosilku = 2;
            Module1.DomRozklad = "1:10";
            Assert.Equal("", GlownaCntrl.UtworzPosilek());
            Posilki p = Posilki.DajObiekt(0, Dzis, 2);
            Assert.Equal(10, p.iloscDzieci);
            Assert.Equal("1:10", p.rozkladOsob);
            Assert.True(Module1.posilki[2].Utworzony);

            // The same call, with nextPosilek on and the date moved to tomorrow, writes to the
            // plan table PosilkiNext, and Posilki gets no row for that day.
            Module1.BIEZACA_DATA = Dzis.AddDays(1);
            Module1.nextPosilek = true;
            Assert.Equal("", GlownaCntrl.UtworzPosilek());
            Assert.True(PosilkiNext.CzyIstnieje(0, Dzis.AddDays(1), 2));
            Assert.False(Posilki.CzyIstnieje(0, Dzis.AddDays(1), 2));
        }

        [Fact]
        public void WydanieDzieliSieNaDostawyAOstatniaWydanaBierzeResztęWartosci()
        {
            var k = Kategoria("Pieczywo", 100);
            var chleb = Produkt("Chleb", k);
            // Two deliveries of 2 and 10 units, the older one valued 6.67 even though 2 × 3.33 is
            // 6.66. Asking for 13 against the 12 selected units is refused with a message.
            var d1 = Dostawa(chleb, Dzis.AddDays(-2), 2, 3.33m, 6.67m);
            var d2 = Dostawa(chleb, Dzis.AddDays(-1), 10, 3.33m, 33.30m);
            GlownaCntrl.PokazDrzewo(new TreeView(), false);

            Assert.StartsWith("Zaznaczone dostawy mają tylko", BravafenGlowna.Wydaj(chleb.idProduktu.Value, 13, 0, Zaznaczone(chleb)));
            // Issuing 3 takes both units of the older delivery first, then 1 from the newer one.
            // The older delivery is used up, so its issue carries its whole value of 6.67, while
            // the partial one gets 1 × 3.33. The 12.5 passed in comes back as procSpozycia 0.875,
            // which is 1 − 12.5 / 100. Stock falls from 12 to 9, and the type-1 meal now exists.
            Assert.Equal("", BravafenGlowna.Wydaj(chleb.idProduktu.Value, 3, 12.5m, Zaznaczone(chleb)));

            Wydanie w1 = Wydanie.DajObiekt(0, Dzis, 1, d1.idDostawy.Value);
            Wydanie w2 = Wydanie.DajObiekt(0, Dzis, 1, d2.idDostawy.Value);
            Assert.Equal(2m, w1.ilosc);
            Assert.Equal(6.67m, w1.wartoscP);
            Assert.Equal(1m, w2.ilosc);
            Assert.Equal(3.33m, w2.wartoscP);
            Assert.Equal(0.875m, w2.procSpozycia);
            Assert.Equal(9m, Module1.MagObj.DajStan("p" + chleb.idProduktu));
            Assert.True(Posilki.CzyIstnieje(0, Dzis, 1));
            // A second issue from the newer delivery to the same meal is refused with a message
            // naming that delivery.
            Assert.StartsWith("Z dostawy " + d2.idDostawy + " wydano już", BravafenGlowna.Wydaj(chleb.idProduktu.Value, 1, 0, Zaznaczone(chleb)));
        }

        [Fact]
        public void NieudanyZapisWydaniaCofaWydaneJuzDostawyIZamykaTransakcje()
        {
            // BravafenGlowna.Uruchom (LicencjaTests) otwiera Module1.db na nowo, a Wydanie pamięta
            // pierwszy obiekt: transakcja ma być na tym, przez który Wydanie zapisuje.
            DostepBd db = Module1.db;
            // Swaps Module1.db for the private static "baza" field of Wydanie, read by reflection;
            // the finally block puts the previous object back so later tests see the usual
            // connection.
            Module1.db = (DostepBd)typeof(Wydanie).GetField("baza", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            try
            {
                var k = Kategoria("Pieczywo", 100);
                var chleb = Produkt("Chleb", k);
                var d1 = Dostawa(chleb, Dzis.AddDays(-2), 2, 3, 6);
                var d2 = Dostawa(chleb, Dzis.AddDays(-1), 10, 3, 30);
                GlownaCntrl.PokazDrzewo(new TreeView(), false);
                DSDostawyDoWydania tylkoD2 = Zaznaczone(chleb);
                // Unticking row 0 leaves one delivery selected. The issue of 1 then stores a
                // Wydanie row on today's type-1 meal, and the next call's write to the same
                // delivery collides with that row.
                tylkoD2.SWyd.Rows[0]["Zaznaczona"] = false;
                Assert.Equal("", BravafenGlowna.Wydaj(chleb.idProduktu.Value, 1, 0, tylkoD2));

                // Z d1 zapisuje się 2, zapis z d2 na ten sam posiłek łamie klucz Wydanie.
                Assert.ThrowsAny<Exception>(() => Module1.MagObj.WydanieZMagazynu(chleb.idProduktu.Value, 4, 0, Dzis, Zaznaczone(chleb)));
                // OtworzTransakcje returning true shows that the failed call left no transaction
                // open. The transaction opened here is closed at once, before asserting, so a
                // failing assert cannot leave it open. The row from d1, written before the
                // failure, is gone too.
                bool wolna = Module1.db.OtworzTransakcje();
                Module1.db.ZamknijTransakcje(true);
                Assert.True(wolna);
                Assert.False(Wydanie.CzyIstnieje(0, Dzis, 1, d1.idDostawy.Value));

                // Plan tego posiłku zamieniany na wydania: ta sama kolizja na d2.
                Module1.posilki[1].Utworzony = false;
                // With meal 1 no longer marked as created and plan mode on, Wydaj stores 5 units
                // for that meal in the plan. UtworzPosilkiZPlanu then tries to turn the plan into
                // issues and hits the same existing row for d2.
                Module1.nextPosilek = true;
                Assert.Equal("", BravafenGlowna.Wydaj(chleb.idProduktu.Value, 5, 0, null));
                Module1.nextPosilek = false;
                Assert.ThrowsAny<Exception>(() => BravafenGlowna.UtworzPosilkiZPlanu());
                wolna = Module1.db.OtworzTransakcje();
                Module1.db.ZamknijTransakcje(true);
                Assert.True(wolna);
                Assert.False(Wydanie.CzyIstnieje(0, Dzis, 1, d1.idDostawy.Value));
                // After the failure the plan row for the meal is still there, and no issue from d1
                // was kept.
                Assert.True(PosilkiNext.CzyIstnieje(0, Dzis, 1));
            }
            finally
            {
                Module1.db = db;
            }
        }

        [Fact]
        public void SumyDniaDajaRealizacjeNormISkladnikowIKategorii()
        {
            // One norm of 1000 kcal, read back below as Module1.Normy[KALORIE_1], and a milk
            // category with norm 200. One unit of milk is issued to the ten eaters of layout
            // "1:10".
            new Normy { podmiot = 0, idNormy = 1, plec = 2, wiek_od = 4, wiek_do = 6, masa = 20, aktywnosc = 1, kalorie = 1000, wykonanie = 1 }.Dopisz();
            var k = Kategoria("Mleko", 200);
            var bezNormy = Kategoria("Przyprawy", 0);
            var mleko = Produkt("Mleko", k, 200);
            Dostawa(mleko, Dzis, 4, 3, 12);
            Module1.DomRozklad = "1:10";
            GlownaCntrl.PokazDrzewo(new TreeView(), false);
            BravafenGlowna.Wydaj(mleko.idProduktu.Value, 1, 0, Zaznaczone(mleko));

            BravafenGlowna.PrzeliczPosilkiDnia();
            GlownaCntrl.ObliczNormy();
            Module1.DanePosilku p = Module1.posilki[1];
            // Traced: value 1 × 3 = 3 and mass 1 for the meal, with 2000 kcal. Spread over 10
            // eaters that is 200 per person, and 200 / 1000 is 20 % of the norm.
            Assert.Equal(10, p.lJedzacych);
            Assert.Equal(3m, p.SWart);
            Assert.Equal(1m, p.SMasa);
            Assert.Equal(2000m, p.SKal);
            Assert.Equal(1000m, Module1.Normy[Module1.KALORIE_1]);
            Assert.Equal(20m, (decimal)BravafenGlowna.DajRealizacjeNorm().Rows[0]["Procent"]);

            var dsKat = new DSKategorie();
            Module1.WyliczNormyKategorii(dsKat);
            DSKategorie.KategorieRow r = dsKat.Kategorie.FindByIdKategorii(k.idKategorii.Value);
            // Category totals: 100 issued against a norm of 200 gives 50 %, and the 100 matches
            // 1000 spread over 10 eaters. The zero-norm category reports 0 %.
            Assert.Equal(100m, r.Wydano);
            Assert.Equal(50m, r.ProcentWykonania);
            Assert.Equal(0m, dsKat.Kategorie.FindByIdKategorii(bezNormy.idKategorii.Value).ProcentWykonania);
        }

        [Fact]
        public void PlanDniaStajeSiePosilkiemZWydaniemIRaportemBrakow()
        {
            DateTime jutro = Dzis.AddDays(1);
            // Kategoria bez normy pokazuje 0 %.
            var k = Kategoria("Owoce", 0);
            // Plan entries are not limited by stock: 5 apples are accepted with only 3 delivered,
            // and a second entry of 1 goes to meal type 2 of the same day.
            var jablka = Produkt("Jabłka", k);
            Dostawa(jablka, Dzis, 3, 2, 6);
            Module1.BIEZACA_DATA = jutro;
            Module1.nextPosilek = true;
            Assert.Equal("", BravafenGlowna.Wydaj(jablka.idProduktu.Value, 5, 10, null));
            Assert.Equal(5m, WydanieNext.DajObiekt(0, jutro, 1, jablka.idProduktu).ilosc);
            Module1.TypPosilku = 2;
            Assert.Equal("", BravafenGlowna.Wydaj(jablka.idProduktu.Value, 1, 0, null));
            var dsKat = new DSKategorie();
            Module1.WyliczNormyKategorii(dsKat);
            Assert.Equal(0m, dsKat.Kategorie.FindByIdKategorii(k.idKategorii.Value).ProcentWykonania);

            Module1.nextPosilek = false;
            Module1.otwartoPlikRoznicOdPlanu = false;
            // Turning tomorrow's plan into meals creates the type-1 meal, removes its plan row,
            // and stores only the 3 units in stock as issues for that day.
            BravafenGlowna.UtworzPosilkiZPlanu();

            Assert.True(Posilki.CzyIstnieje(0, jutro, 1));
            Assert.False(PosilkiNext.CzyIstnieje(0, jutro, 1));
            Assert.Equal(3m, Wartosc("select sum(Ilosc) from Wydanie where DataPosilku='" + jutro.ToString("yyyy-MM-dd") + "'"));
            // The differences report is read from RaportRoznic.txt in the temp folder. It names
            // the product and the shortage 5 − 3 = 2, formatted with "n3" just as the expected
            // text is.
            string raport = File.ReadAllText(Path.Combine(Path.GetTempPath(), "RaportRoznic.txt"));
            Assert.Contains("Jabłka", raport);
            Assert.Contains("Zabrakło " + 2m.ToString("n3"), raport);
        }

        [Fact]
        public void PlanPosilkuBezJedzacychDajeKategoriiZeroGramow()
        {
            // Świeża baza: DomL1-3 puste, czyli 0 jedzących.
            Module1.DomL1 = 0;
            var k = Kategoria("Owoce", 100);
            var jablka = Produkt("Jabłka", k);
            Dostawa(jablka, Dzis, 3, 2, 6);
            Module1.BIEZACA_DATA = Dzis.AddDays(1);
            Module1.nextPosilek = true;
            // With zero eaters the plan's 2 units still appear in the category's OgolemGramow
            // total, while Wydano and the per-eater SIloscGramow stay 0.
            Assert.Equal("", BravafenGlowna.Wydaj(jablka.idProduktu.Value, 2, 0, null));

            var dsKat = new DSKategorie();
            Module1.WyliczNormyKategorii(dsKat);
            Assert.Equal(0m, dsKat.Kategorie.FindByIdKategorii(k.idKategorii.Value).Wydano);
            var ds = new DSRaporty();
            Module1.VNormyKategoriiNext(ds);
            DSRaporty.VNormyKategoriiRow r = ds.VNormyKategorii.FindByIdKategoriiTyp(k.idKategorii.Value, 1);
            Assert.Equal(0m, r["SIloscGramow"]);
            Assert.Equal(2m, r.OgolemGramow);
        }

        [Fact]
        public void PoprawaZaokraglenDajeOstatniemuWydaniuResztęWartosciDostawy()
        {
            var k = Kategoria("Mięso", 100);
            var p = Produkt("Schab", k);
            // One delivery of 3 units worth 10 is issued as one unit to each of meals 1–3, each
            // stored with wartoscP 3, so the stored issues add up to 9 rather than the delivery's
            // 10.
            var d = Dostawa(p, Dzis.AddDays(-1), 3, 3.33m, 10m);
            for (int typ = 1; typ <= 3; typ++)
            {
                new Posilki(0, Dzis, typ, 1, 0, 0, "", "", "test", DateTime.Now).Dopisz();
                new Wydanie { podmiot = 0, dataPosilku = Dzis, typ = typ, idDostawy = d.idDostawy, ilosc = 1, procSpozycia = 1, wartoscP = 3, oper = "test" }.Dopisz();
            }

            // PoprawZaokraglenia over the two days gives the first two issues 3.33 each (10 / 3
            // rounded). The last, by meal type, gets the remainder 10 − 6.66 = 3.34, so the values
            // add up to the delivery's value.
            CtrlWydania.PoprawZaokraglenia(null, Dzis.AddDays(-1), Dzis);

            Assert.Equal(3.33m, Wydanie.DajObiekt(0, Dzis, 1, d.idDostawy.Value).wartoscP);
            Assert.Equal(3.33m, Wydanie.DajObiekt(0, Dzis, 2, d.idDostawy.Value).wartoscP);
            Assert.Equal(3.34m, Wydanie.DajObiekt(0, Dzis, 3, d.idDostawy.Value).wartoscP);
        }
    }
}
