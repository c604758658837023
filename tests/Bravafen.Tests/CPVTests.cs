/*
 * Tests for the CPV categories window: code turnover against the procurement threshold, adding,
 * changing and deleting codes, assigning products, and looking up codes in the search service. The
 * tests build codes, products and deliveries with the domain classes, load the window, and call
 * its handlers by name while Okna answers the dialogs. Tree keys are "k<CPV code>" for a code and
 * "p<product id>" for a product under its code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Bravafen.Tests
{
    /// <summary>
    /// Kategorie CPV (CPVFrm): obroty kodów względem progu zamówień, kategorie, przydział produktów,
    /// szukanie kodu w usłudze wyszukiwania (zastępczej, stubs/uslugi.py).
    /// </summary>
    [Collection("Baza")]
    public class CPVTests
    {
        private static readonly DateTime Dzis = DateTime.Today;

        public CPVTests(Baza baza)
        {
            // Each test starts with empty tables, a threshold of 20000 and a 5% limit above which
            // a code's turnover is shown in red.
            Baza.Wyczysc();
            Module1.KwotaCPV = 20000;
            Module1.ProcentCPV = 5;
        }

        private static KategorieCPV Kod(string nr, string nazwa)
        {
            var k = new KategorieCPV(nr, nazwa, 1, "", "test", DateTime.Now);
            k.Dopisz();
            return k;
        }

        private static Produkty Produkt(string nazwa, string nrCPV)
        {
            var p = new Produkty { nazwa = nazwa, jedn = "kg", przelicz = 1, nrCPV = nrCPV };
            p.Dopisz();
            return p;
        }

        /// <summary>
        /// Adds the supplier once, then an invoice and a single delivery of one unit. Its gross and
        /// net values are the invoice totals, so turnover can be checked from these two numbers.
        /// </summary>
        private static void Dostawa(Produkty p, string faktura, DateTime data, decimal brutto, decimal netto)
        {
            if (!Dostawcy.CzyIstnieje("D1")) new Dostawcy("D1", "Dostawca", "test", DateTime.Now).Dopisz();
            new Faktury("D1", faktura, null, false, data, data, brutto, netto, brutto - netto, "test", DateTime.Now).Dopisz();
            new Dostawy { idProduktu = p.idProduktu, idDostawcy = "D1", faktura = faktura, dataDostawy = data, ilosc = 1, cenaJedn = brutto, wartosc = brutto, wartoscNetto = netto, oper = "test", dataCzas = DateTime.Now }.Dopisz();
        }

        /// <summary>
        /// Okno po załadowaniu (okres: od początku roku do dziś).
        /// </summary>
        private static CPVFrm Okno()
        {
            var f = new CPVFrm();
            Okna.Wywolaj(f, "CPVFrm_Load");
            return f;
        }

        private static TreeNode Wezel(CPVFrm f, string klucz)
        {
            return f.treeCPV.Nodes.Find(klucz, true).SingleOrDefault();
        }

        private static string Obrot(decimal kwota, decimal procent)
        {
            // The expected end of a code node's text: the amount with two decimals and " PLN",
            // padded to 15 characters, then the share of the threshold in brackets.
            return (kwota.ToString("n2") + " PLN").PadRight(15) + "(" + procent.ToString("n2") + "%)";
        }

        [Fact]
        public void ObrotyKodowWOkresieWPLNIProcentachProguNadProcentemNaCzerwono()
        {
            Kod("15511000-3", "Mleko");
            Kod("15811100-7", "Chleb");
            var mleko = Produkt("Mleko 2%", "15511000-3");
            Dostawa(mleko, "F1", Dzis, 1500, 1400);
            // A delivery from a year ago always falls before the start of the current year, so it
            // lies outside the default period and adds nothing to the turnover.
            Dostawa(mleko, "F0", Dzis.AddYears(-1), 9000, 9000);
            Dostawa(Produkt("Chleb", "15811100-7"), "F2", Dzis, 400, 380);
            var f = Okno();

            TreeNode kodMleko = Wezel(f, "k15511000-3"), kodChleb = Wezel(f, "k15811100-7");
            Assert.True(f.chNetto.Checked);
            // Net is the default: 1400 / 20000 = 7%, which is above the 5% limit, so the node is
            // red. Chleb at 380 gives 1.9% and stays black.
            Assert.EndsWith(Obrot(1400, 7), kodMleko.Text);
            Assert.Equal(Color.Red, kodMleko.ForeColor);
            Assert.EndsWith(Obrot(380, 1.9m), kodChleb.Text);
            Assert.Equal(Color.Black, kodChleb.ForeColor);

            // Unticking the box recalculates at once on gross values: 1500 gives 7.5% and 400
            // gives 2%.
            f.chNetto.Checked = false;
            Assert.EndsWith(Obrot(1500, 7.5m), kodMleko.Text);
            Assert.EndsWith(Obrot(400, 2), kodChleb.Text);
        }

        [Fact]
        public void OkresBezObrotowZdejmujeWartosciAProgZeroDajeZeroProcent()
        {
            Kod("15511000-3", "Mleko");
            Dostawa(Produkt("Mleko 2%", "15511000-3"), "F1", Dzis, 1500, 1400);
            var f = Okno();
            TreeNode kod = Wezel(f, "k15511000-3");
            Assert.Equal(Color.Red, kod.ForeColor);

            var od = Okna.Pole<DateTimePicker>(f, "datOD");
            // With the period starting tomorrow there is no turnover, so the node shows only the
            // code and name and goes back to black.
            od.Value = Dzis.AddDays(1);
            Assert.Equal("(15511000-3) MLEKO", kod.Text.TrimEnd());
            Assert.Equal(Color.Black, kod.ForeColor);

            // Próg niewpisany (nowa baza): 0%, bez dzielenia przez zero.
            Module1.KwotaCPV = 0;
            // Changing the date reloads the tree, so the threshold of zero set above is already
            // used here.
            od.Value = Dzis;
            Assert.EndsWith(Obrot(1400, 0), kod.Text);
            Assert.Equal(Color.Black, kod.ForeColor);
        }

        [Fact]
        public void DodanieZmianaIUsuniecieKategoriiCPV()
        {
            var f = Okno();
            using (new Okna(BazaProduktowTests.Zapisz("txtNrCPV", "15511000-3", "txtNazwa", "Mleko")))
                Okna.Wywolaj(f, "btnDodaj_Click");
            Assert.Equal("Mleko", KategorieCPV.DajObiekt("15511000-3").nazwa);
            Assert.Equal("(15511000-3) MLEKO", Wezel(f, "k15511000-3").Text.TrimEnd());

            using (new Okna(BazaProduktowTests.Zapisz("txtNazwa", "Mleko krowie", "txtOpis", "UHT")))
                Okna.Wywolaj(f, "btnZmien_Click");
            KategorieCPV k = KategorieCPV.DajObiekt("15511000-3");
            Assert.Equal("Mleko krowie", k.nazwa);
            Assert.Equal("UHT", k.opis);
            Assert.Equal("(15511000-3) MLEKO KROWIE", Wezel(f, "k15511000-3").Text.TrimEnd());

            var p = Produkt("Mleko 2%", "15511000-3");
            // Deleting the code, once confirmed, also clears the CPV number of each product
            // assigned to it and removes the node.
            using (new Okna(Okna.Wynik(DialogResult.Yes)))
                Okna.Wywolaj(f, "btnUsun_Click");
            Assert.False(KategorieCPV.CzyIstnieje("15511000-3"));
            Assert.Null(Produkty.DajObiekt(p.idProduktu).nrCPV);
            Assert.Null(Wezel(f, "k15511000-3"));
        }

        [Fact]
        public void PrzydzialIUsunieciePrzydzialuProduktow()
        {
            Kod("15500000-3", "Produkty mleczarskie");
            Kod("15511000-3", "Mleko");
            var p1 = Produkt("Mleko 2%", null);
            var p2 = Produkt("Mleko 3,2%", null);
            var f = Okno();

            // Grupa 3-znakowa (czwarta cyfra 0) nie przyjmuje produktów.
            f.treeCPV.SelectedNode = Wezel(f, "k15500000-3");
            var o = new Okna(Okna.Wynik(DialogResult.OK));
            using (o) Okna.Wywolaj(f, "btnPrzydziel_Click");
            Assert.Contains("Przydział do kategorii 3 znakowej jest zabroniony", o.Wszystko);

            f.treeCPV.SelectedNode = Wezel(f, "k15511000-3");
            // Potem lets the assignment window's confirmation (Yes) be answered from the queue
            // after that window has been answered.
            using (new Okna(BazaProduktowTests.Potem(f2 =>
            {
                foreach (ListViewItem li in Okna.Pole<ListView>(f2, "lstProdukty").Items) li.Checked = true;
                Okna.Wywolaj(f2, "PrzydzielBtn_Click");
            }), Okna.Wynik(DialogResult.Yes)))
                Okna.Wywolaj(f, "btnPrzydziel_Click");
            Assert.Equal("15511000-3", Produkty.DajObiekt(p1.idProduktu).nrCPV);
            Assert.Equal("15511000-3", Produkty.DajObiekt(p2.idProduktu).nrCPV);
            // An assigned product appears in the tree as a child of its code's node.
            Assert.Equal("k15511000-3", Wezel(f, "p" + p1.idProduktu).Parent.Name);

            f.treeCPV.SelectedNode = Wezel(f, "p" + p1.idProduktu);
            // The double-click on the product node needs no answer. The removal below then applies
            // to p1 only, and p2 keeps its code.
            Okna.Wywolaj(f, "treeCPV_DoubleClick");
            using (new Okna(Okna.Wynik(DialogResult.Yes)))
                Okna.Wywolaj(f, "btnUsunPrzydzial_Click");
            Assert.Null(Produkty.DajObiekt(p1.idProduktu).nrCPV);
            Assert.Equal("15511000-3", Produkty.DajObiekt(p2.idProduktu).nrCPV);
            Assert.Null(Wezel(f, "p" + p1.idProduktu));
            Assert.NotNull(Wezel(f, "p" + p2.idProduktu));
        }

        [Fact]
        public void BezWybranegoWezlaPrzyciskiProszaOWyborKategorii()
        {
            Kod("15511000-3", "Mleko");
            var p = Produkt("Mleko 2%", "15511000-3");
            var f = Okno();
            f.treeCPV.SelectedNode = Wezel(f, "p" + p.idProduktu);
            Okna.Wywolaj(f, "treeCPV_DoubleClick");
            // Four answers: Yes confirms removing the product from its code, and the three OKs
            // close the choose-a-category messages from Zmien, Usun and Przydziel.
            var o = new Okna(Okna.Wynik(DialogResult.Yes), Okna.Wynik(DialogResult.OK), Okna.Wynik(DialogResult.OK), Okna.Wynik(DialogResult.OK));
            using (o)
            {
                // Usunięty z kategorii produkt zabiera wybrany węzeł.
                Okna.Wywolaj(f, "btnUsunPrzydzial_Click");
                Assert.Null(f.treeCPV.SelectedNode);
                Okna.Wywolaj(f, "treeCPV_DoubleClick");
                foreach (string h in new[] { "btnZmien_Click", "btnUsun_Click", "btnPrzydziel_Click" })
                    Okna.Wywolaj(f, h);
            }
            // The double-click with nothing selected opens no dialog, and no message deletes the
            // code.
            Assert.Equal(4, o.Widziane.Count);
            Assert.All(o.Widziane.Skip(1), w => Assert.Matches("Wybierz kategorię!|Proszę wybrać kategorię", w));
            Assert.True(KategorieCPV.CzyIstnieje("15511000-3"));
        }

        [Fact]
        public void KodZnalezionyPoNazwieWchodziDoNowejKategorii()
        {
            // Uslugi is kept running for the whole test so the window's code search gets its
            // answers.
            using (new Uslugi())
            {
                var listy = new List<string[]>();
                var f = Okno();
                using (new Okna(f2 =>
                {
                    var kody = Okna.Pole<ListBox>(f2, "lstKody");
                    foreach (string nazwa in new[] { "ma", "kurczęta" })
                    {
                        Okna.Pole<TextBox>(f2, "txtNazwa").Text = nazwa;
                        Okna.Wywolaj(f2, "btnSzukajKodu_Click");
                        // The list is copied after each search, so it holds the results of that
                        // search only. Each item reads as the code, two spaces, then the name.
                        listy.Add(kody.Items.Cast<string>().ToArray());
                    }
                    // Choosing the only result of the second search and double-clicking it fills
                    // the new category's fields before saving.
                    kody.SelectedIndex = 0;
                    Okna.Wywolaj(f2, "lstKody_DoubleClick");
                    Okna.Wywolaj(f2, "ZapiszBtn_Click");
                }))
                    Okna.Wywolaj(f, "btnDodaj_Click");

                Assert.Equal(new[] { "03221112-4  Marchew", "15530000-2  Masło", "15850000-1  Makarony" }, listy[0]);
                Assert.Equal(new[] { "15112130-6  Kurczęta (mięso drobiowe świeże)" }, listy[1]);
                // The code is stored under the name without the part in brackets that the search
                // result shows.
                Assert.Equal("Kurczęta", KategorieCPV.DajObiekt("15112130-6").nazwa);
            }
        }
    }
}
