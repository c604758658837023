/*
 * Drives NormyFrm, NormyKategoriaFrm and ZmianaNormy by calling their handlers by name, answers
 * their windows through Okna and reads Normy back with SQL. Norma adds a category directly,
 * Kategoria and Zapisz fill in the category form, and Siatka returns the form's grid. The tests
 * expect age ranges of one sex not to overlap, and a category used in a meal or in
 * Module1.DomRozklad to be neither deleted nor changed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Xunit;

namespace Bravafen.Tests
{
    /// <summary>
    /// Normy żywieniowe: kategorie osób (płeć, wiek, masa, aktywność) w oknie Normy i wartości
    /// składników kategorii.
    /// </summary>
    [Collection("Baza")]
    public class NormyTests
    {
        public NormyTests(Baza baza)
        {
            Baza.Wyczysc();
            // DomRozklad is static, so it is reset here; a value left behind by one test would
            // block deletions in the next.
            Module1.DomRozklad = "";
        }

        private static Normy Norma(int plec, decimal od, decimal doo)
        {
            // kalorie 2000 lets the refused-change test see that nothing was saved.
            var n = new Normy { plec = plec, wiek_od = od, wiek_do = doo, masa = 25, aktywnosc = 1, kalorie = 2000 };
            n.Dopisz();
            return n;
        }

        private static Action<Form> Kategoria(int plec, string od, string doo, string masa)
        {
            return f =>
            {
                var k = (NormyKategoriaFrm)f;
                // The combo index is the sex code minus one, so code 3 selects index 2.
                k.PlecCbo.SelectedIndex = plec - 1;
                k.wiekOd.Text = od;
                k.wiekDo.Text = doo;
                k.masa.Text = masa;
                Okna.Klik("Zapisz zmiany")(f);
            };
        }

        /// <summary>
        /// Zapis okna kategorii z podanym wiekiem i masą; zwraca komunikaty, które pokazało.
        /// </summary>
        private static string Zapisz(NormyKategoriaFrm f, string od, string doo, string masa)
        {
            f.wiekOd.Text = od;
            f.wiekDo.Text = doo;
            f.masa.Text = masa;
            // One OK answers the message a refused save shows; an accepted save returns "".
            using (var o = new Okna(Okna.Wynik(DialogResult.OK)))
            {
                Okna.Wywolaj(f, "zapisz_Click");
                return o.Wszystko;
            }
        }

        private static int Ile(string sql)
        {
            return Convert.ToInt32(Baza.Wartosc(sql));
        }

        private static InfraFlexGrid Siatka(NormyFrm f)
        {
            return Okna.Pole<InfraFlexGrid>(f, "gridNormy");
        }

        [Fact]
        public void DodanieKategoriiDwochPlciKolorowanychWgPlci()
        {
            var frm = new NormyFrm();
            // The second category has the same ages as the first but code 4 and is still saved, so
            // an overlap with another sex is allowed.
            foreach (var k in new[] { Kategoria(3, "7", "9", "25"), Kategoria(4, "7", "9", "24,6"), Kategoria(3, "10", "12,25", "35") })
                using (new Okna(k))
                    Okna.Wywolaj(frm, "DodajKatBtn_Click");

            // Mass 24,6 is stored as 25.
            Assert.Equal(1, Ile("select count(*) from Normy where Plec=4 and Wiek_od=7 and Wiek_do=9 and Masa=25 and Aktywnosc=1"));
            // Age 12,25 is stored rounded to one decimal, as 12.2.
            Assert.Equal(1, Ile("select count(*) from Normy where Plec=3 and Wiek_do=12.2"));
            InfraFlexGrid g = Siatka(frm);
            Assert.Equal(3, g.Rows.Count - g.Rows.Fixed);
            // The current record is the one added last.
            Assert.Equal(12.2m, ((DSNormy.NormyRow)g._BiezacyRekord)["Wiek_do"]);
            // Fore colours of the three data rows below the fixed rows.
            Color[] kolory = Enumerable.Range(g.Rows.Fixed, 3).Select(i => g.Rows[i].Style.ForeColor).ToArray();
            // The first two rows are expected in one colour and the third in another, and the
            // third row is named DZIEWCZYNKI.
            Assert.Equal(kolory[0], kolory[1]);
            Assert.NotEqual(kolory[1], kolory[2]);
            Assert.Equal("DZIEWCZYNKI", ((DSNormy.NormyRow)((System.Data.DataRowView)g.Rows[g.Rows.Fixed + 2].DataSource).Row).PlecNazwa);
        }

        [Fact]
        public void OdmowaKategoriiKolidujacejIPozaZakresem()
        {
            // Two ranges for sex 1, 7–9 and 10–12.
            Normy a = Norma(1, 7, 9);
            Normy b = Norma(1, 10, 12);
            var nowa = new NormyKategoriaFrm(true, new Normy());
            // 8–10 overlaps both ranges.
            Assert.Contains("koliduje", Zapisz(nowa, "8", "10", "25"));
            // A start above the end, a negative age, an age over 150, a mass over 150, a mass of 0
            // and text that is not a number are each refused.
            foreach (string[] z in new[] { new[] { "9", "7", "25" }, new[] { "-1", "7", "25" }, new[] { "1", "151", "25" },
                new[] { "1", "3", "151" }, new[] { "1", "3", "0" }, new[] { "x", "3", "25" } })
                Assert.Contains("Błędna wartość", Zapisz(nowa, z[0], z[1], z[2]));
            Assert.Equal(2, Ile("select count(*) from Normy"));

            // Zmiana kategorii nie koliduje sama ze sobą, ale z inną tak.
            Assert.Equal("", Zapisz(new NormyKategoriaFrm(false, a), "6", "9", "25"));
            // b at 8–12 would overlap a's new range 6–9.
            Assert.Contains("koliduje", Zapisz(new NormyKategoriaFrm(false, b), "8", "12", "25"));
            Assert.Equal(6m, Normy.DajObiekt(0, a.idNormy).wiek_od);
            Assert.Equal(10m, Normy.DajObiekt(0, b.idNormy).wiek_od);
            // 13–15 is clear of both, which brings the count to 3.
            Assert.Equal("", Zapisz(new NormyKategoriaFrm(true, new Normy()), "13", "15", "25"));
            Assert.Equal(3, Ile("select count(*) from Normy"));
        }

        [Fact]
        public void ZmianaWartosciSkladnikowNormy()
        {
            Normy n = Norma(3, 7, 9);
            var frm = new NormyFrm();
            using (new Okna(f =>
            {
                var z = (ZmianaNormy)f;
                z.kalorie.Text = "1800";
                // Decimal comma, stored as 40.5.
                z.bialkaR.Text = "40,5";
                z.c.Text = "55";
                // Percent fields: 100 is stored as wykonanie 1 and 50 as odpTalerzowy 0.5.
                z.ProcentWykTxt.Text = "100";
                z.OdpTalTxt.Text = "50";
                Okna.Klik("Zapisz zmiany")(f);
            }))
                Okna.Wywolaj(frm, "ZmienBtn_Click");

            Normy zm = Normy.DajObiekt(0, n.idNormy);
            Assert.Equal(1800, zm.kalorie);
            Assert.Equal(40.5m, zm.bialkaR);
            Assert.Equal(55m, zm.c);
            Assert.Equal(1m, zm.wykonanie);
            Assert.Equal(0.5m, zm.odpTalerzowy);
            // The main form shows the saved values afterwards.
            Assert.Equal("1800", frm.kalorie.Text);
            Assert.Equal("50", frm.OdpTalTxt.Text);
        }

        [Fact]
        public void ZmianaNormyOdmawiaWykonaniaPonad100IOdpaduPonad50Procent()
        {
            Normy n = Norma(3, 7, 9);
            // Each case gives the completion percent, the waste percent and the expected message;
            // the test above saves 100 and 50, so 101 and 51 are the first refused values.
            foreach (string[] z in new[] { new[] { "101", "10", "% wykonania" }, new[] { "90", "51", "Odpad nie może" }, new[] { "90", "x", "Błędna wartość" } })
            {
                var f = new ZmianaNormy(Normy.DajObiekt(0, n.idNormy));
                f.kalorie.Text = "1500";
                f.ProcentWykTxt.Text = z[0];
                f.OdpTalTxt.Text = z[1];
                using (var o = new Okna(Okna.Wynik(DialogResult.OK)))
                {
                    Okna.Wywolaj(f, "ZapiszBtn_Click");
                    Assert.Contains(z[2], o.Wszystko);
                }
            }
            // kalorie was set to 1500 in every case, yet it stays 2000.
            Assert.Equal(2000, Normy.DajObiekt(0, n.idNormy).kalorie);
        }

        [Fact]
        public void UsuniecieOdmowioneGdyKategoriaJestWPosilkuLubDomyslnymRozkladzie()
        {
            Normy a = Norma(3, 7, 9), b = Norma(3, 10, 12), c = Norma(4, 7, 9);
            // Category a is referenced from a meal as "id:count".
            new Posilki(0, DateTime.Today, 1, 10, 0, 0, a.idNormy + ":10", "", "test", DateTime.Now).Dopisz();
            // The default distribution lists c and b as id:count pairs separated by a semicolon.
            Module1.DomRozklad = c.idNormy + ":1;" + b.idNormy + ":3";
            var frm = new NormyFrm();
            InfraFlexGrid g = Siatka(frm);
            foreach (Normy n in new[] { a, b })
            {
                // Selects the grid row whose IdNormy matches.
                g._UstawNaWierszu(new[] { "IdNormy", n.idNormy.ToString() });
                using (var o = new Okna(Okna.Wynik(DialogResult.OK), Okna.Wynik(DialogResult.OK)))
                {
                    Okna.Wywolaj(frm, "UsunKatBtn_Click");
                    Okna.Wywolaj(frm, "ZmienKatBtn_Click");
                    // Each refusal shows one message, and the two OK answers close them.
                    Assert.Matches("Nie można usunąć kategorii.*Nie można zmienić kategorii", o.Wszystko);
                }
            }
            Assert.Equal(3, Ile("select count(*) from Normy"));

            // c is removed from the default distribution and is in no meal, so it can be deleted.
            Module1.DomRozklad = b.idNormy + ":3";
            g._UstawNaWierszu(new[] { "IdNormy", c.idNormy.ToString() });
            // Yes confirms the deletion.
            using (new Okna(Okna.Wynik(DialogResult.Yes)))
                Okna.Wywolaj(frm, "UsunKatBtn_Click");
            Assert.Equal(0, Ile("select count(*) from Normy where IdNormy=" + c.idNormy));
            // The row also leaves the grid.
            Assert.Equal(2, g.Rows.Count - g.Rows.Fixed);
        }

        [Fact]
        public void BezKategoriiZmianaIUsuwanieNieRobiaNic()
        {
            // Nowa baza nie ma kategorii osób: siatka jest pusta.
            var frm = new NormyFrm();
            using (var o = new Okna())
            {
                foreach (string h in new[] { "ZmienBtn_Click", "ZmienKatBtn_Click", "UsunKatBtn_Click", "gridNormy_DoubleClick" })
                    Okna.Wywolaj(frm, h);
                // Widziane is empty: none of the four handlers opened a window.
                Assert.Empty(o.Widziane);
            }
            Assert.Equal(0, Ile("select count(*) from Normy"));
        }

        [Fact]
        public void TrybTylkoDoOdczytuOdmawiaZmianKategorii()
        {
            Norma(3, 7, 9);
            // The read-only flag is static and is set before the form is built.
            Module1.TrybReadOnly = true;
            var frm = new NormyFrm();
            using (var o = new Okna(Okna.Wynik(DialogResult.OK), Okna.Wynik(DialogResult.OK), Okna.Wynik(DialogResult.OK)))
            {
                foreach (string h in new[] { "DodajKatBtn_Click", "ZmienKatBtn_Click", "UsunKatBtn_Click" })
                    Okna.Wywolaj(frm, h);
                // Each of the three handlers shows the read-only message once.
                Assert.Equal(3, o.Widziane.Count(s => s.Contains("tylko do odczytu")));
            }
            Assert.Equal(1, Ile("select count(*) from Normy where Wiek_od=7 and Wiek_do=9"));
        }
    }
}
