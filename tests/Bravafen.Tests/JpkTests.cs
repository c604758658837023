/*
 * Tests the monthly JPK_MAG XML file that JPKMagazynFrm writes. The constructor clears the
 * database and stores the address and identity parameters the file needs. Marzec adds products,
 * deliveries with their suppliers and invoices, and issues with their meals through Produkt,
 * Dostawa and Wydaj. Generuj calls the form's handlers in order and returns its messages, and the
 * tests parse the file at Plik with LINQ to XML, reading values through Wartosci. Deliveries
 * become PZ documents and issues become RW documents.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace Bravafen.Tests
{
    /// <summary>
    /// Plik JPK_MAG za miesiąc (okno JPKMagazynFrm): dokumenty PZ z dostaw, RW z wydań, sumy
    /// kontrolne, nagłówek i podmiot z parametrów; odmowy przy brakach w parametrach.
    /// </summary>
    [Collection("Baza")]
    public class JpkTests
    {
        /// <summary>
        /// Namespace of the JPK root and its own elements; Wartosci searches in it.
        /// </summary>
        private static readonly XNamespace Tns = "http://jpk.mf.gov.pl/wzor/2016/03/09/03093/";
        /// <summary>
        /// Second namespace, used by the subject identifier and address elements.
        /// </summary>
        private static readonly XNamespace Etd = "http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2016/01/25/eD/DefinicjeTypy/";
        private static readonly string Plik = Path.Combine(Baza.Katalog, "jpk", "JPK_Magazyn.xml");

        public JpkTests(Baza baza)
        {
            Baza.Wyczysc();
            // The directory must exist before File.Delete, which throws when the directory is
            // missing but not when only the file is.
            Directory.CreateDirectory(Path.GetDirectoryName(Plik));
            File.Delete(Plik);
            // JPKNrLokalu is left empty so that the flat number element is omitted, and
            // JPKMagazynBrutto is left empty so that the tests see net values unless one of them
            // sets it.
            foreach (string[] p in new[] {
                new[] { "JPKMiejscowość", "Gdańsk" }, new[] { "JPKGmina", "Gdańsk" }, new[] { "JPKWojewództwo", "pomorskie" },
                new[] { "JPKPowiat", "Gdańsk" }, new[] { "JPKKodUS", "2271" }, new[] { "JPKNazwaPełna", "Szkoła nr 1" },
                new[] { "JPKNIP", "584-025-36-01" }, new[] { "JPKREGON", "191234567" }, new[] { "JPKUlica", "Szkolna" },
                new[] { "JPKNrDomu", "12" }, new[] { "JPKNrLokalu", "" }, new[] { "JPKKodPocztowy", "80-001" },
                new[] { "JPKPoczta", "Gdańsk" }, new[] { "JPKMagazynBrutto", "" } })
                Parametry.ZapiszWartoscParametru(p[0], p[1]);
        }

        private static Produkty Produkt(string nazwa, string jedn)
        {
            var p = new Produkty { nazwa = nazwa, jedn = jedn, przelicz = 1 };
            p.Dopisz();
            return p;
        }

        private static Dostawy Dostawa(Produkty p, string dostawca, string faktura, DateTime data, decimal ilosc, decimal brutto, decimal netto)
        {
            // Suppliers and invoices are created only once, so a second delivery on the same
            // invoice keeps the amounts from the first call.
            if (!Dostawcy.CzyIstnieje(dostawca)) new Dostawcy(dostawca, "Dostawca " + dostawca, "test", DateTime.Now).Dopisz();
            if (!Faktury.CzyIstnieje(dostawca, faktura)) new Faktury(dostawca, faktura, null, false, data, data, brutto, netto, brutto - netto, "test", DateTime.Now).Dopisz();
            // cenaJedn is the gross value per unit, so 21.00 over 10 l gives 2.10; VAT is gross
            // minus net.
            var d = new Dostawy { idProduktu = p.idProduktu, idDostawcy = dostawca, faktura = faktura, dataDostawy = data, ilosc = ilosc,
                cenaJedn = brutto / ilosc, wartosc = brutto, wartoscNetto = netto, wartoscVAT = brutto - netto, oper = "test", dataCzas = DateTime.Now };
            d.Dopisz();
            return d;
        }

        private static void Wydaj(Dostawy d, DateTime data, int typ, decimal ilosc, decimal wartosc)
        {
            // A meal must exist before its issues, and issues with the same day and meal type
            // share one meal.
            if (!Posilki.CzyIstnieje(0, data, typ)) new Posilki(0, data, typ, 10, 1, 1, "", "", "test", DateTime.Now).Dopisz();
            new Wydanie(0, data, typ, d.idDostawy, ilosc, 1, wartosc, "test", DateTime.Now).Dopisz();
        }

        /// <summary>
        /// Marzec 2025: mleko od D1 (FV/1) i chleb od D2 (FV/7), wydane w dwóch posiłkach; dostawa
        /// z kwietnia poza okresem.
        /// </summary>
        private static void Marzec()
        {
            Produkty mleko = Produkt("Mleko", "l"), chleb = Produkt("Chleb", "kg");
            Dostawy dm = Dostawa(mleko, "D1", "FV/1", new DateTime(2025, 3, 3), 10, 21.00m, 20.00m);
            Dostawy dc = Dostawa(chleb, "D2", "FV/7", new DateTime(2025, 3, 5), 2, 6.30m, 6.00m);
            // This delivery is in April, so the March file must leave it out; a LiczbaPZ of 2
            // shows that it did.
            Dostawa(chleb, "D2", "FV/9", new DateTime(2025, 4, 1), 1, 3.15m, 3.00m);
            // Issue values are gross; the first test expects net RW values that follow the
            // delivery's net price.
            Wydaj(dm, new DateTime(2025, 3, 4), 1, 1.5m, 3.15m);
            Wydaj(dm, new DateTime(2025, 3, 6), 2, 0.5m, 1.05m);
            Wydaj(dc, new DateTime(2025, 3, 6), 2, 1, 3.15m);
        }

        /// <summary>
        /// Okno JPK: miesiąc, plik wybrany przyciskiem "...", Zapisz; zwraca komunikaty.
        /// </summary>
        private static string Generuj(int miesiac, int rok)
        {
            using (var f = new JPKMagazynFrm())
            using (var o = new Okna(Okna.Plik(Plik), Okna.Wynik(DialogResult.OK)))
            {
                // The Shown handler runs first, as it would when the form opens.
                Okna.Wywolaj(f, "JPKMagazynFrm_Shown");
                var mr = Okna.Pole<Infra.Formy.MiesiacRok>(f, "miesiacRok");
                mr.Miesiac = miesiac;
                mr.Rok = rok;
                // btnPlik_Click takes its path from Okna.Plik; ZapiszBtn_Click then writes the
                // file, and its message is answered with the OK.
                Okna.Wywolaj(f, "btnPlik_Click");
                Okna.Wywolaj(f, "ZapiszBtn_Click");
                return o.Wszystko;
            }
        }

        private static string[] Wartosci(XElement e, string nazwa)
        {
            // Values of all matching descendants, in document order.
            return e.Descendants(Tns + nazwa).Select(x => x.Value).ToArray();
        }

        [Fact]
        public void PlikMiesiacaMaDokumentyPZIRWZSumamiNaglowekIPodmiot()
        {
            Marzec();
            Assert.Contains("Plik JPK_Magazyn został utworzony", Generuj(3, 2025));
            // The chosen file's directory is stored in JPKOstatniaLokalizacja.
            Assert.Equal(Path.GetDirectoryName(Plik), Parametry.DajParametr("JPKOstatniaLokalizacja"));

            XElement jpk = XDocument.Load(Plik).Root;
            Assert.Equal(Tns + "JPK", jpk.Name);
            Assert.Equal(new[] { "Naglowek", "Podmiot1", "Magazyn", "PZ", "RW" }, jpk.Elements().Select(e => e.Name.LocalName).ToArray());
            XElement nagl = jpk.Element(Tns + "Naglowek");
            Assert.Equal("JPK_MAG (1)", (string)nagl.Element(Tns + "KodFormularza").Attribute("kodSystemowy"));
            // The period runs from the first to the last day of the chosen month, and the office
            // code is JPKKodUS.
            Assert.Equal(new[] { "2025-03-01", "2025-03-31", "PLN", "2271" },
                new[] { "DataOd", "DataDo", "DomyslnyKodWaluty", "KodUrzedu" }.Select(n => nagl.Element(Tns + n).Value).ToArray());
            XElement id = jpk.Element(Tns + "Podmiot1").Element(Tns + "IdentyfikatorPodmiotu");
            // The tax number is written without its dashes, followed by the full name and REGON.
            Assert.Equal(new[] { "5840253601", "Szkoła nr 1", "191234567" }, id.Elements().Select(e => e.Value).ToArray());
            Assert.All(id.Elements(), e => Assert.Equal(Etd, e.Name.Namespace));
            Assert.Equal("Szkolna", jpk.Descendants(Etd + "Ulica").Single().Value);
            // An empty JPKNrLokalu leaves the element out entirely.
            Assert.Empty(jpk.Descendants(Etd + "NrLokalu"));

            XElement pz = jpk.Element(Tns + "PZ");
            // A PZ number is PZ, the delivery date as yyMMdd, the supplier id and the invoice
            // number.
            Assert.Equal(new[] { "PZ250303D1FV/1", "PZ250305D2FV/7" }, Wartosci(pz, "NumerPZ"));
            // Values are net by default: 20.00 and 6.00, which sum to 26.00.
            Assert.Equal(new[] { "20.00", "6.00" }, Wartosci(pz, "WartoscPZ"));
            Assert.Equal(new[] { "FV/1", "FV/7" }, Wartosci(pz, "NumerFaPZ"));
            Assert.Equal(new[] { "Dostawca D1", "Dostawca D2" }, Wartosci(pz, "Dostawca"));
            Assert.Equal(new[] { "Mleko", "Chleb" }, Wartosci(pz, "NazwaTowaruPZ"));
            Assert.Equal(new[] { "2", "26.00" }, new[] { Wartosci(pz, "LiczbaPZ").Single(), Wartosci(pz, "SumaPZ").Single() });

            XElement rw = jpk.Element(Tns + "RW");
            // An RW number is RW, the issue date as yyMMdd and the meal type, so all issues of one
            // day and meal share a document.
            Assert.Equal(new[] { "RW2503041", "RW2503062" }, Wartosci(rw, "NumerRW"));
            // 1.5 l at 20.00/10 gives 3.00; the second document holds 0.5 l of milk, 1.00, and 1
            // kg of bread at 6.00/2, 3.00, so 4.00; the sum is 7.00.
            Assert.Equal(new[] { "3.00", "4.00" }, Wartosci(rw, "WartoscRW"));
            // Numer2RW repeats the document number for each position, so the second document
            // appears twice.
            Assert.Equal(new[] { "RW2503041", "RW2503062", "RW2503062" }, Wartosci(rw, "Numer2RW"));
            Assert.Equal(new[] { "2", "7.00" }, new[] { Wartosci(rw, "LiczbaRW").Single(), Wartosci(rw, "SumaRW").Single() });
        }

        [Fact]
        public void MagazynBruttoBierzeWartosciBruttoDostawIWydan()
        {
            Marzec();
            // T switches the file to gross values.
            Parametry.ZapiszWartoscParametru("JPKMagazynBrutto", "T");
            Generuj(3, 2025);
            XElement jpk = XDocument.Load(Plik).Root;
            // Gross PZ values are the delivery amounts, 21.00 and 6.30.
            Assert.Equal(new[] { "21.00", "6.30" }, Wartosci(jpk, "WartoscPZ"));
            Assert.Equal("27.30", Wartosci(jpk, "SumaPZ").Single());
            // Gross RW positions are the issue values as stored: 3.15 + 1.05 + 3.15 = 7.35.
            Assert.Equal(new[] { "3.15", "1.05", "3.15" }, Wartosci(jpk, "WartoscPozycjiRW"));
            Assert.Equal("7.35", Wartosci(jpk, "SumaRW").Single());
        }

        [Fact]
        public void BrakAdresuLubNieznanyUrzadSkarbowyOdmawiaPliku()
        {
            Marzec();
            // An empty county on its own is enough to refuse.
            Parametry.ZapiszWartoscParametru("JPKPowiat", "");
            Assert.Contains("Brak informacji o województwie, powiecie, gminie lub miejcowości", Generuj(3, 2025));
            // A refused run writes no file; the constructor already deleted any earlier one.
            Assert.False(File.Exists(Plik));

            Parametry.ZapiszWartoscParametru("JPKPowiat", "Gdańsk");
            Parametry.ZapiszWartoscParametru("JPKKodUS", "9999");
            // The message gives the code with an Item prefix.
            Assert.Contains("Błędny kod urzędu skarbowego: Item9999", Generuj(3, 2025));
            Assert.False(File.Exists(Plik));
        }
    }
}
