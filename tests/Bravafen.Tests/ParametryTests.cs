/*
 * Tests the parameter editing form by changing or adding rows in its grid and invoking its save
 * handler through reflection. Each save answers the first modal window with OK and returns the
 * texts of every window seen, so the test can check either the saved-count message or a validation
 * error. Values are then read back through Parametry. Module1 static state that a test changes is
 * reset at its end.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Bravafen.Tests
{
    /// <summary>
    /// Okno "Parametry Administratora" i "Parametry kopii": zmiana i dopisanie parametrów.
    /// </summary>
    [Collection("Baza")]
    public class ParametryTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so the database is cleared before each test
        /// runs; the fixture argument itself is not used.
        /// </summary>
        public ParametryTests(Baza baza)
        {
            Baza.Wyczysc();
        }

        private static DataGridView Siatka(ParametryFrm f)
        {
            return Okna.Pole<DataGridView>(f, "gridParametry");
        }

        private static string[] Symbole(ParametryFrm f)
        {
            // The grid's trailing new-row placeholder has no symbol and is skipped, so the array
            // holds only real parameters in grid order.
            return Siatka(f).Rows.Cast<DataGridViewRow>().Where(w => !w.IsNewRow).Select(w => (string)w.Cells[0].Value).ToArray();
        }

        private static void Ustaw(ParametryFrm f, string symbol, string wartosc)
        {
            // Single throws if the symbol is absent or repeated, so a missing parameter fails the
            // test here rather than at an assertion.
            Siatka(f).Rows.Cast<DataGridViewRow>().Single(w => !w.IsNewRow && (string)w.Cells[0].Value == symbol).Cells[1].Value = wartosc;
        }

        private static string Zapisz(ParametryFrm f)
        {
            // Only the first modal window gets OK; any further window is closed as Cancel, but its
            // text still ends up in Wszystko.
            using (var o = new Okna(Okna.Wynik(DialogResult.OK)))
            {
                Okna.Wywolaj(f, "ZapiszBtn_Click");
                return o.Wszystko;
            }
        }

        [Fact]
        public void ParametryKopiiTylkoTrzyZmianaZapisana()
        {
            using (var f = new ParametryFrm(true))
            {
                f.Show();
                // With the constructor argument set to true the form lists exactly these three
                // backup parameters, in this order.
                Assert.Equal(new[] { "KopiaŚcieżka", "KopiaIleDni", "KopiaAktŚcieżka" }, Symbole(f));
                Ustaw(f, "KopiaIleDni", "7");
                Assert.Contains("Zapisano zmiany parametrów: 1", Zapisz(f));
            }
            Assert.Equal("7", Parametry.DajParametr("KopiaIleDni"));
        }

        [Fact]
        public void KwotaCPVZmienionaObowiazujePoStarcieParametryRejestracjiUkryte()
        {
            Parametry.ZapiszWartoscParametru("KwotaCPV", "");
            // IdVol is read once before the form opens, and the test then checks that the form
            // does not list it.
            Parametry.DajParametr("IdVol");
            using (var f = new ParametryFrm(false))
            {
                f.Show();
                Assert.DoesNotContain("IdVol", Symbole(f));
                Ustaw(f, "KwotaCPV", "30000");
                Assert.Contains("Zapisano zmiany parametrów: 1", Zapisz(f));
            }
            Assert.Equal("30000", Parametry.DajParametr("KwotaCPV"));
            // A successful InicjacjaBazy must load the saved 30000 into the static
            // Module1.KwotaCPV. Both the stored value and the static are reset afterwards so later
            // tests start from an empty amount.
            Assert.True(Module1.InicjacjaBazy());
            Assert.Equal(30000m, Module1.KwotaCPV);
            Parametry.ZapiszWartoscParametru("KwotaCPV", "");
            Module1.KwotaCPV = 0;
        }

        [Fact]
        public void NowyParametrDopisanyZlaLiczbaIParametrRejestracjiOdrzucone()
        {
            Parametry.ZapiszWartoscParametru("KwotaCPV", "");
            using (var f = new ParametryFrm(false))
            {
                f.Show();
                Siatka(f).Rows.Add("TestNowy", "wartość");
                Assert.Contains("Zapisano zmiany parametrów: 1", Zapisz(f));

                Ustaw(f, "KwotaCPV", "abc");
                Siatka(f).Rows.Add("IdVol", "X");
                // A non-numeric KwotaCPV is rejected first. Once it is emptied, the IdVol row
                // added to the grid produces its own error on the next save. The final asserts
                // show that neither value reached the database.
                Assert.Contains("Wartość parametru KwotaCPV musi być liczbą", Zapisz(f));
                Ustaw(f, "KwotaCPV", "");
                Assert.Contains("Parametru IdVol nie można zmieniać w tym oknie", Zapisz(f));
            }
            Assert.Equal("wartość", Parametry.DajParametr("TestNowy"));
            Assert.Equal("", Parametry.DajParametr("KwotaCPV"));
            Assert.Equal("", Parametry.DajParametr("IdVol"));
        }
    }
}
