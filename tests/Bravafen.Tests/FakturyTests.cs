/*
 * Drives the supplier invoice and supplier screens through their private event handlers. Lista
 * opens the invoice list over one month and can position it on a document. Okna.Wywolaj clicks
 * buttons by handler name, and an Okna scope supplies handlers for the windows a click opens and
 * records every message shown. Each test seeds suppliers, invoices and collective invoices
 * directly, runs one dialog flow, then checks the messages seen and the stored rows. The
 * constructor empties the database and adds suppliers D1 and D2 before each test.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infra.Formy;
using Xunit;

namespace Bravafen.Tests
{
    /// <summary>
    /// Lista faktur i faktur zbiorczych dostawców (Kartoteki -> Faktury i dokumenty dostawców): różnice
    /// faktur zbiorczych, nowy dokument i zmiana numeru w oknie faktury, zmiana daty dostaw faktury;
    /// kartoteka dostawców (Kartoteki -> Dostawcy).
    /// </summary>
    [Collection("Baza")]
    public class FakturyTests
    {
        /// <summary>
        /// Fixed day used as the current date and as a valid delivery and issue date; the list
        /// always covers the whole month it falls in.
        /// </summary>
        private static readonly DateTime Dzien = new DateTime(2025, 3, 15);

        public FakturyTests(Baza baza)
        {
            Baza.Wyczysc();
            Module1.BIEZACA_DATA = Dzien;
            // Okna faktur nie sprawdzają trybu tylko do odczytu: działają i w programie niezarejestrowanym.
            Module1.TrybReadOnly = true;
            foreach (string d in new[] { "D1", "D2" }) new Dostawcy(d, "Dostawca " + d, "test", DateTime.Now).Dopisz();
        }

        /// <summary>
        /// Saves an invoice dated dzien − 1 days after the first of the month, so dzien 1 is the
        /// first and dzien 33 lands in the next month, outside the list's range. VAT is stored as
        /// brutto − netto. Zbiorcza builds its date from the day directly instead, so a day past
        /// the month end would throw there.
        /// </summary>
        private static void Faktura(string dostawca, string nr, int dzien, decimal brutto, decimal netto, string zbiorcza = null, bool wz = false)
        {
            DateTime data = new DateTime(2025, 3, 1).AddDays(dzien - 1);
            new Faktury(dostawca, nr, zbiorcza, wz, data, data, brutto, netto, brutto - netto, "test", DateTime.Now).Dopisz();
        }

        private static void Zbiorcza(string dostawca, string nr, int dzien, decimal brutto, decimal netto)
        {
            DateTime data = new DateTime(2025, 3, dzien);
            new FakturyZbiorcze(dostawca, nr, data, data, brutto, netto, brutto - netto, "test", DateTime.Now).Dopisz();
        }

        /// <summary>
        /// Lista za marzec 2025 po pokazaniu, z wybranym dokumentem.
        /// </summary>
        private static ObrotyDostawcyFakturyFrm Lista(string dostawca = null, string nr = null)
        {
            // The report controller carries the date range, and Load and Shown are invoked
            // directly because the form is never displayed. When a number is given, the binding
            // source moves to the row whose FakturaZbiorcza column holds it; the list uses that
            // column for both invoice kinds.
            var f = new ObrotyDostawcyFakturyFrm(new CtrlRaporty { vDataOd = new DateTime(2025, 3, 1), vDataDo = new DateTime(2025, 3, 31) });
            Okna.Wywolaj(f, "ObrotyDostawcyFakturyFrm_Load");
            Okna.Wywolaj(f, "ObrotyDostawcyFakturyFrm_Shown");
            if (nr != null)
                Wiersze(f).Position = Wiersze(f).Cast<DataRowView>().ToList().FindIndex(r => (string)r["IdDostawcy"] == dostawca && (string)r["FakturaZbiorcza"] == nr);
            return f;
        }

        private static BindingSource Wiersze(Form f, string nazwa = "bdsFaktury")
        {
            // Reads a private BindingSource field of the form by reflection; the default is the
            // invoice list's bdsFaktury.
            return (BindingSource)f.GetType().GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        /// <summary>
        /// Wpisuje numer (null: bez zmiany) i naciska Zapisz w oknie faktury.
        /// </summary>
        private static void Zapisz(Form f, string nr)
        {
            if (nr != null) Okna.Pole<TextBox>(f, "txtNazwa").Text = nr;
            Okna.Wywolaj(f, "ZapiszBtn_Click");
        }

        private static void Data(Form f, string pole, DateTime data)
        {
            Okna.Pole<DateTimePicker>(f, pole).Value = data;
        }

        private static void Kwota(Form f, string pole, decimal kwota)
        {
            Okna.Pole<InfraNumericEdit>(f, pole).Value = kwota;
        }

        [Fact]
        public void RozniceFakturZbiorczychZFakturamiSkladowymi()
        {
            // Seed traced: FZ/1 has a gross of 25 against 21 for its FV/1, a gross difference of
            // 4.00. FZ/2 matches FV/2 on gross 10.50, but nets are 10.20 against 10.00, a net
            // difference of 0.20. WZ/1 and FV/8 (day 33, next month) are absent from the expected
            // list.
            Zbiorcza("D1", "FZ/1", 10, 25.00m, 24.00m);
            Faktura("D1", "FV/1", 3, 21.00m, 20.00m, "FZ/1");
            Zbiorcza("D1", "FZ/2", 12, 10.50m, 10.20m);
            Faktura("D1", "FV/2", 4, 10.50m, 10.00m, "FZ/2");
            Faktura("D2", "FV/7", 5, 6.30m, 6.00m);
            Faktura("D2", "WZ/1", 5, 1.00m, 1.00m, wz: true);
            Faktura("D2", "FV/8", 33, 3.15m, 3.00m);

            var f = Lista();
            var wiersze = Wiersze(f).Cast<DataRowView>().Select(r => r["IdDostawcy"] + " " + r["FakturaZbiorcza"] + " " + r["Blad"] + " " + r["Roznica"]).ToArray();
            // Expected order: D1 before D2, collective invoices before ordinary ones, and the
            // later document first within each group. Ordinary invoices show no error and a
            // difference of 0.
            Assert.Equal(new[] {
                "D1 FZ/2 Niezgona wartość Netto 0,20", "D1 FZ/1 Niezgona wartość brutto 4,00",
                "D1 FV/2  0", "D1 FV/1  0", "D2 FV/7  0" }, wiersze);
            // Five listed documents, two of them with a difference.
            Assert.Equal("Dokumentów: 5, w tym niezgodnych: 2", Okna.Pole<Label>(f, "lblPodsumowanie").Text);
        }

        [Fact]
        public void NowaFakturaDostawcyPoSprawdzeniuDatNumeruIWartosci()
        {
            Faktura("D1", "FV/1", 3, 21.00m, 20.00m);
            Zbiorcza("D1", "FZ/1", 10, 21.00m, 20.00m);
            var f = Lista("D1", "FV/1");
            // The first handler answers the opening window with Dalej; the second fills the
            // invoice form, and each Zapisz is one attempt. Traced: "" asks for a number, the four
            // reserved values give four "invalid" messages, FV/1 exists as an invoice and FZ/1 as
            // a collective one. A date far in the past is refused. A date three months back and an
            // issue date 8 days later only ask for confirmation, answered no. Then 10 + 0.5 ≠ 11
            // is refused, and 10.5 finally saves FV/5.
            FakturaFrm okno = null;
            // Komunikaty bez odpowiedzi w kolejce zamykają się jako Cancel, więc pytania o datę to "nie".
            using (var o = new Okna(Okna.Klik("Dalej"), BazaProduktowTests.Potem(fk =>
            {
                okno = (FakturaFrm)fk;
                Data(fk, "datData", Dzien);
                Data(fk, "datData2", Dzien);
                foreach (string nr in new[] { "", "0BRAK", "BRAK", "INWENT(0)", "INWENT+", "FV/1", "FZ/1" }) Zapisz(fk, nr);
                Data(fk, "datData", new DateTime(1999, 12, 31));
                Zapisz(fk, "FV/5");
                Data(fk, "datData", Dzien.AddMonths(-3));
                Zapisz(fk, null);
                Data(fk, "datData", Dzien);
                Data(fk, "datData2", Dzien.AddDays(8));
                Zapisz(fk, null);
                Data(fk, "datData2", Dzien);
                Kwota(fk, "txtWartoscNetto", 10m);
                Kwota(fk, "txtWartoscVAT", 0.5m);
                Kwota(fk, "txtWartosc", 11m);
                Zapisz(fk, null);
                Kwota(fk, "txtWartosc", 10.5m);
                Zapisz(fk, null);
            })))
            {
                Okna.Wywolaj(f, "NowyBtn_Click");
                string w = o.Wszystko;
                Assert.Contains("Podaj symbol/nr", w);
                Assert.Equal(4, o.Widziane.Count(x => x.Contains("Niepoprawny symbol/nr, podaj inny!")));
                Assert.Contains("Dokument o podanym sybolu jest już dopisany u tego kontrahenta", w);
                Assert.Contains("jest już dopisany w fakturach zbiorczych u tego kontrahenta", w);
                Assert.Contains("Brak lub błędna data dostawy", w);
                Assert.Contains("Czy data dostawy jest na pewno poprawna?", w);
                Assert.Contains("Czy data wystawienia faktury jest na pewno poprawna?", w);
                Assert.Contains("Wartość brutto nie równa się sumie wartości netto i VAT", w);
            }
            // Only FV/5 was saved, so the table holds it and the seeded FV/1.
            Assert.Equal("FV/5", okno.idFaktury);
            Faktury nowa = Faktury.DajObiekt("D1", "FV/5");
            Assert.Equal(new decimal?[] { 10.5m, 10m, 0.5m }, new[] { nowa.wartosc, nowa.wartoscNetto, nowa.wartoscVAT });
            Assert.Equal(Dzien, nowa.dataDostawy);
            Assert.Equal(2, Convert.ToInt32(Baza.Wartosc("select count(*) from Faktury")));
        }

        [Fact]
        public void ZmianaNumeruFakturyNaIstniejacyOdmowionaNaNowyZapisana()
        {
            // FV/1 gets a delivery so that the rename below can be checked to carry over to the
            // delivery's invoice number.
            Faktura("D1", "FV/1", 3, 21.00m, 20.00m);
            Faktura("D1", "FV/2", 4, 10.50m, 10.00m);
            var p = new Produkty { nazwa = "Mleko", jedn = "l", przelicz = 1 };
            p.Dopisz();
            var d = new Dostawy { idProduktu = p.idProduktu, idDostawcy = "D1", faktura = "FV/1", dataDostawy = new DateTime(2025, 3, 3), ilosc = 1,
                cenaJedn = 1, wartosc = 1, wartoscNetto = 1, oper = "test", dataCzas = DateTime.Now };
            d.Dopisz();
            var f = Lista("D1", "FV/1");
            using (var o = new Okna(BazaProduktowTests.Potem(fk =>
            {
                // Renaming to the existing FV/2 is refused; FV/1A is accepted, keeps FV/1's value
                // and issue date, and leaves FV/2 as it was.
                Zapisz(fk, "FV/2");
                Zapisz(fk, "FV/1A");
            })))
            {
                Okna.Wywolaj(f, "PoprawBtn_Click");
                Assert.Contains("Dokument o podanym sybolu jest już dopisany u tego kontrahenta", o.Wszystko);
            }
            Assert.False(Faktury.CzyIstnieje("D1", "FV/1"));
            Faktury zmieniona = Faktury.DajObiekt("D1", "FV/1A");
            Assert.Equal(21.00m, zmieniona.wartosc);
            Assert.Equal(new DateTime(2025, 3, 3), zmieniona.dataWystawienia);
            Assert.Equal(10.50m, Faktury.DajObiekt("D1", "FV/2").wartosc);
            Assert.Equal("FV/1A", Dostawy.DajObiekt(d.idDostawy.Value).faktura);
        }

        /// <summary>
        /// Otwiera do poprawy dokument z listy, wpisuje po kolei numery z Zapisz i zamyka okno.
        /// </summary>
        private static Okna Popraw(string dostawca, string nr, params string[] numery)
        {
            // Opens the document selected in the list for correction, tries each number in turn,
            // then closes the form. The Okna scope is disposed before it is returned, so callers
            // read the recorded messages after the whole window flow has ended.
            var o = new Okna(BazaProduktowTests.Potem(fk =>
            {
                foreach (string n in numery) Zapisz(fk, n);
                Okna.Wywolaj(fk, "ZamknijBtn_Click");
            }));
            Okna.Wywolaj(Lista(dostawca, nr), "PoprawBtn_Click");
            o.Dispose();
            return o;
        }

        [Fact]
        public void ZmianaNumeruFakturyNaPustyLubZastrzezonyOdmowiona()
        {
            Faktura("D1", "FV/1", 3, 21.00m, 20.00m);
            // An empty number and four reserved ones give one prompt and four "invalid" messages,
            // and the table still holds only FV/1.
            var o = Popraw("D1", "FV/1", "", "0BRAK", "BRAK", "INWENT(0)", "INWENT+");
            Assert.Contains("Podaj symbol/nr", o.Wszystko);
            Assert.Equal(4, o.Widziane.Count(x => x.Contains("Niepoprawny symbol/nr, podaj inny!")));
            Assert.Equal("FV/1", Convert.ToString(Baza.Wartosc("select group_concat(Faktura) from Faktury")));
        }

        [Fact]
        public void ZmianaNumeruFakturyNaNumerFakturyZbiorczejOdmowiona()
        {
            Faktura("D1", "FV/1", 3, 21.00m, 20.00m);
            Zbiorcza("D1", "FZ/1", 10, 21.00m, 20.00m);
            // The clash with the collective invoice leaves both documents as they were, and the
            // list still shows them as two separate rows.
            var o = Popraw("D1", "FV/1", "FZ/1");
            Assert.Contains("jest już dopisany w fakturach zbiorczych u tego kontrahenta", o.Wszystko);
            Assert.True(Faktury.CzyIstnieje("D1", "FV/1") && !Faktury.CzyIstnieje("D1", "FZ/1"));
            Assert.Equal(new[] { "FZ/1", "FV/1" }, Wiersze(Lista()).Cast<DataRowView>().Select(r => (string)r["FakturaZbiorcza"]).ToArray());
        }

        [Fact]
        public void ZmianaNumeruFakturyZbiorczejNaPustyZastrzezonyLubNumerFakturyOdmowiona()
        {
            Zbiorcza("D1", "FZ/1", 10, 21.00m, 20.00m);
            Faktura("D1", "FV/1", 3, 21.00m, 20.00m);
            // For collective invoice renames, the empty number asks for a number, INWENT+ is
            // invalid, and FV/1 clashes with an ordinary document of the same supplier; FZ/1 stays
            // the only collective invoice.
            var o = Popraw("D1", "FZ/1", "", "INWENT+", "FV/1");
            Assert.Contains("Podaj nr faktury zbiorczej", o.Wszystko);
            Assert.Contains("Niepoprawny symbol/nr faktury zbiorczej, podaj inny!", o.Wszystko);
            Assert.Contains("Dokument o podanym sybolu jest już w dokumentach dostawy u tego kontrahenta", o.Wszystko);
            Assert.Equal("FZ/1", Convert.ToString(Baza.Wartosc("select group_concat(FakturaZbiorcza) from FakturyZbiorcze")));
        }

        [Fact]
        public void DostawyFakturyPrzeniesioneNaDateNiePozniejszaNizWydania()
        {
            // FV/1 gets two deliveries and FV/2 one, all on day 5. The loop issues from FV/1's two
            // deliveries on days 7 and 6 (i = 0, 1).
            Faktura("D1", "FV/1", 5, 9.00m, 9.00m);
            Faktura("D1", "FV/2", 5, 1.00m, 1.00m);
            var p = new Produkty { nazwa = "Mleko", jedn = "l", przelicz = 1 };
            p.Dopisz();
            Dostawy[] dostawy = new[] { "FV/1", "FV/1", "FV/2" }.Select(nr =>
            {
                var d = new Dostawy { idProduktu = p.idProduktu, idDostawcy = "D1", faktura = nr, dataDostawy = new DateTime(2025, 3, 5), ilosc = 3,
                    cenaJedn = 1, wartosc = 3, wartoscNetto = 3, oper = "test", dataCzas = DateTime.Now };
                d.Dopisz();
                return d;
            }).ToArray();
            for (int i = 0; i < 2; i++)
            {
                DateTime posilek = new DateTime(2025, 3, 7 - i);
                new Posilki(0, posilek, 1, 10, 1, 1, "", "", "test", DateTime.Now).Dopisz();
                new Wydanie(0, posilek, 1, dostawy[i].idDostawy, 1, 1, 1, "test", DateTime.Now).Dopisz();
            }

            var f = Lista("D1", "FV/1");
            DateTime domyslna = DateTime.MinValue;
            // The form's default date is captured before any change and is asserted to equal the
            // earlier issue day, 6. Day 7 triggers the warning about earlier issues, answered OK.
            // The last day of the previous month triggers the month/year question, answered Yes,
            // and that move is saved.
            using (var o = new Okna(BazaProduktowTests.Potem(fz =>
            {
                domyslna = Okna.Pole<DateTimePicker>(fz, "datDataDostawy").Value;
                Data(fz, "datDataDostawy", new DateTime(2025, 3, 7));
                Okna.Wywolaj(fz, "ZapiszBtn_Click");
                Data(fz, "datDataDostawy", new DateTime(2025, 2, 28));
                Okna.Wywolaj(fz, "ZapiszBtn_Click");
            }), Okna.Wynik(DialogResult.OK), Okna.Wynik(DialogResult.Yes)))
            {
                Okna.Wywolaj(f, "ZmienDateBtn_Click");
                Assert.Contains("Występują wydania wcześniejsze niż podana data dostawy", o.Wszystko);
                Assert.Contains("Data wystawienia dokumentu dostawy ma inny miesiąc/rok niż podany", o.Wszystko);
            }
            Assert.Equal(new DateTime(2025, 3, 6), domyslna);
            // Only FV/1's two deliveries moved; FV/2's delivery keeps its original date.
            Assert.Equal(new DateTime?[] { new DateTime(2025, 2, 28), new DateTime(2025, 2, 28), new DateTime(2025, 3, 5) },
                dostawy.Select(d => Dostawy.DajObiekt(d.idDostawy).dataDostawy).ToArray());
        }

        /// <summary>
        /// Returns a form handler that types each symbol/name pair and saves it. If no save closed
        /// the dialog, it sets Cancel so that the modal call returns.
        /// </summary>
        private static Action<Form> Dostawca(params string[] symbolINazwa)
        {
            return BazaProduktowTests.Potem(fd =>
            {
                for (int i = 0; i < symbolINazwa.Length; i += 2)
                {
                    Okna.Pole<TextBox>(fd, "txtIdDostawcy").Text = symbolINazwa[i];
                    Okna.Pole<TextBox>(fd, "txtNazwa").Text = symbolINazwa[i + 1];
                    Okna.Wywolaj(fd, "ZapiszBtn_Click");
                }
                if (fd.DialogResult == DialogResult.None) fd.DialogResult = DialogResult.Cancel;
            });
        }

        [Fact]
        public void DostawcaDopisanyZmienionyZDokumentamiIUsuniety()
        {
            var f = new DostawcyFrm();
            // An empty symbol is rejected as missing, a lowercase d1 as an existing symbol (D1
            // comes from the constructor), and D3 is saved.
            using (var o = new Okna(Dostawca("", "Piekarnia", "d1", "Piekarnia", "D3", "Piekarnia")))
            {
                Okna.Wywolaj(f, "NowyBtn_Click");
                Assert.Contains("Proszę podać symbol i nazwę dostawcy", o.Wszystko);
                Assert.Contains("Dostawca o takim symbolu już istnieje!", o.Wszystko);
            }
            Assert.Equal("Piekarnia", Dostawcy.DajObiekt("D3").nazwa);

            // Faktura w fakturze zbiorczej: klucz obcy nie przyjmuje zmiany symbolu, nic się nie zmienia.
            Zbiorcza("D3", "FZ/1", 10, 5m, 5m);
            // The invoice is linked to the collective invoice of the same supplier, which is what
            // blocks the symbol change below.
            Faktura("D3", "FV/1", 3, 2m, 2m, "FZ/1");
            using (var o = new Okna(Dostawca("D4", "Piekarnia Nowa")))
            {
                Okna.Wywolaj(f, "PoprawBtn_Click");
                Assert.Contains("Nie można zapisać dostawcy!", o.Wszystko);
            }
            Assert.Equal("Piekarnia", Dostawcy.DajObiekt("D3").nazwa);
            Assert.True(FakturyZbiorcze.CzyIstnieje("D3", "FZ/1") && Faktury.CzyIstnieje("D3", "FV/1"));

            // With the collective link cleared, renaming D3 to D4 succeeds, and the collective
            // invoice and the invoice move to D4 with it. Baza.Nazwa prefixes the table with the
            // database name.
            Baza.Sql("update " + Baza.Nazwa + ".Faktury set FakturaZbiorcza=null");
            using (new Okna(Dostawca("D4", "Piekarnia Nowa")))
                Okna.Wywolaj(f, "PoprawBtn_Click");
            Assert.False(Dostawcy.CzyIstnieje("D3"));
            Assert.Equal("Piekarnia Nowa", Dostawcy.DajObiekt("D4").nazwa);
            Assert.True(FakturyZbiorcze.CzyIstnieje("D4", "FZ/1") && Faktury.CzyIstnieje("D4", "FV/1"));

            // Deleting with Yes removes D4 together with its invoice; the list then holds just the
            // constructor's D1 and D2.
            using (new Okna(Okna.Wynik(DialogResult.Yes)))
                Okna.Wywolaj(f, "UsunBtn_Click");
            Assert.False(Dostawcy.CzyIstnieje("D4") || Faktury.CzyIstnieje("D4", "FV/1"));
            Assert.Equal(new[] { "D1", "D2" }, Wiersze(f, "bdsDostawcy").Cast<DataRowView>().Select(r => (string)r["IdDostawcy"]).ToArray());
        }

        [Fact]
        public void PierwszaFakturaIFakturaZbiorczaNowegoDostawcy()
        {
            new Dostawcy("D3", "Piekarnia", "test", DateTime.Now).Dopisz();
            var f = Lista();
            foreach (string nr in new[] { "FV/1", "FZ/1" })
            {
                // For each number, the first handler picks supplier D3 in the opening window and
                // ticks the collective kind only for FZ/1; the second fills both dates and saves.
                using (new Okna(fw =>
                {
                    Okna.Pole<ComboBox>(fw, "cbxDostawca").SelectedValue = "D3";
                    Okna.Pole<RadioButton>(fw, "rbZbiorcza").Checked = nr == "FZ/1";
                    Okna.Wywolaj(fw, "DalejBtn_Click");
                }, BazaProduktowTests.Potem(fk =>
                {
                    Data(fk, "datData", Dzien);
                    Data(fk, "datData2", Dzien);
                    Zapisz(fk, nr);
                })))
                    Okna.Wywolaj(f, "NowyBtn_Click");
            }
            Assert.True(Faktury.CzyIstnieje("D3", "FV/1") && FakturyZbiorcze.CzyIstnieje("D3", "FZ/1"));
            // WskFaktZb marks the collective invoice row, and the expected order again puts the
            // collective invoice first.
            Assert.Equal(new[] { "D3 FZ/1 True", "D3 FV/1 False" },
                Wiersze(f).Cast<DataRowView>().Select(r => r["IdDostawcy"] + " " + r["FakturaZbiorcza"] + " " + r["WskFaktZb"]).ToArray());
        }
    }
}
