/*
 * Runs the license checks of Bezpieczenstwo and Module1 against a cleared database that has no
 * key. Static fields of Module1 such as Rejestracja and TrybReadOnly hold the results, and
 * Parametry rows show what was saved or cleared.
 */
using System.Windows.Forms;
using Xunit;

namespace Bravafen.Tests
{
    /// <summary>
    /// Licencja: stan rejestracji po starcie, okno Rejestracja, kod użytkownika i usługa licencji.
    /// Program jest tu zawsze niezarejestrowany (bez klucza).
    /// </summary>
    [Collection("Baza")]
    public class LicencjaTests
    {
        public LicencjaTests(Baza baza)
        {
            Baza.Wyczysc();
        }

        [Fact]
        public void StartNaNowejBazieNiezarejestrowanyTylkoDoOdczytu()
        {
            using (var o = new Okna())
                Assert.True(BravafenGlowna.Uruchom(), o.Wszystko);
            // -1 marks the unregistered state.
            Assert.Equal(-1, Module1.Rejestracja);
            Assert.True(Module1.TrybReadOnly);
            // The volume id has ten characters.
            Assert.Equal(10, Module1.ID_VOL.Length);
        }

        [Fact]
        public void RejestracjaOdrzucaKluczZlejDlugosciIZlyKlucz()
        {
            // Registration is checked before the form is opened, as at program start.
            Bezpieczenstwo.SprawdzRejestracje();
            using (var f = new Rejestruj())
            {
                f.Show();
                f.symbolPlacowki.Text = "P1";
                TextBox klucz = Okna.Pole<TextBox>(f, "RegTxt");
                // A five-character key is refused with the first message.
                klucz.Text = "12345";
                Assert.Contains("Błędny klucz rejestracyjny - spróbuj jeszcze raz", Rejestruj(f));
                // This key has the right shape but the wrong content and gets two messages, which
                // Rejestruj's two OK answers close.
                klucz.Text = "AAAAA-BBBBB-CCCCC-DDDDD";
                string okna = Rejestruj(f);
                Assert.Contains("Niepoprawny klucz rejestracyjny! Nie można uruchomić programu!", okna);
                Assert.Contains("Proszę bardzo dokładnie przepisać symbol placówki i klucz rejestracyjny", okna);
            }
            Assert.Equal(-1, Module1.Rejestracja);
            // Neither failed attempt stores Klucz or IdVol.
            Assert.Equal("", Parametry.DajParametr("Klucz"));
            Assert.Equal("", Parametry.DajParametr("IdVol"));
        }

        private static string Rejestruj(Rejestruj f)
        {
            // Two OK answers, enough for the two messages a wrong key brings up.
            using (var o = new Okna(Okna.Wynik(DialogResult.OK), Okna.Wynik(DialogResult.OK)))
            {
                Okna.Wywolaj(f, "ok_Click");
                return o.Wszystko;
            }
        }

        [Fact]
        public void KodUzytkownikaBlednyNieWaznyAZmienionyNaNieliczbeCzyszczony()
        {
            Parametry.ZapiszWartoscParametru("Użytkownik", "P1");
            Parametry.ZapiszWartoscParametru("KodUżytkownika", "1");
            // A numeric but wrong code fails and leaves the user symbol in place.
            Assert.False(Bezpieczenstwo.SprawdzUzytkownika());
            Assert.Equal("P1", Parametry.DajParametr("Użytkownik"));

            Parametry.ZapiszWartoscParametru("KodUżytkownika", "1x");
            // A code that is not a number fails and clears both parameters.
            Assert.False(Bezpieczenstwo.SprawdzUzytkownika());
            Assert.Equal("", Parametry.DajParametr("Użytkownik"));
            Assert.Equal("", Parametry.DajParametr("KodUżytkownika"));
        }

        [Fact]
        public void UslugaLicencjiOdmawiaZapiszWSDajeMinus3000BezZapisuKontaktu()
        {
            Bezpieczenstwo.SprawdzRejestracje();
            // -3000 is returned when the license service refuses, and in that case
            // OstDostępInternet is not written.
            Assert.Equal(-3000, Module1.ZapiszWS());
            Assert.False(Parametry.CzyIstnieje("OstDostępInternet"));
        }
    }
}
