/*
 * Calls Bezpieczenstwo's backup methods with scripted dialog answers and checks the files and
 * parameters afterwards. A restore only shows its data after BravafenGlowna.Uruchom starts the
 * program again, so the restore test checks the rows after that restart. The reminder tests vary
 * KopiaŚcieżka, KopiaIleDni and KopiaDataOst and read the text Przypomnienie returns, which is
 * expected to be empty when no reminder is shown.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Bravafen.Tests
{
    /// <summary>
    /// Kopia bieżąca bazy, odzyskanie bazy z kopii i przypomnienie o kopii na nośniku zewnętrznym.
    /// </summary>
    [Collection("Baza")]
    public class KopiaTests
    {
        public KopiaTests(Baza baza)
        {
            Baza.Wyczysc();
        }

        private static string Przypomnienie(params Action<Form>[] odpowiedzi)
        {
            using (var o = new Okna(odpowiedzi))
            {
                Bezpieczenstwo.WymuszonaKopiaZewnetrzna();
                return o.Wszystko;
            }
        }

        [Fact]
        public void OdzyskanieZKopiiPrzywracaWierszePoPonownymStarcie()
        {
            new Dostawcy("D1", "Mleczarnia", "test", DateTime.Now).Dopisz();
            // The current-backup directory is set to the test directory.
            Parametry.ZapiszWartoscParametru("KopiaAktŚcieżka", Baza.Katalog);
            string plik = Path.Combine(Baza.Katalog, "biezaca.bak");
            // The file is deleted first, so File.Exists below proves this run wrote it.
            File.Delete(plik);
            // A Yes and the file path answer the two prompts of the backup.
            using (new Okna(Okna.Wynik(DialogResult.Yes), Okna.Plik(plik)))
                Bezpieczenstwo.KopiaBiezaca();
            Assert.True(File.Exists(plik));

            Dostawcy d = Dostawcy.DajObiekt("D1");
            // These changes come after the backup, so the restore must undo them.
            d.nazwa = "Zmieniona";
            d.Modyfikuj();
            new Dostawcy("D2", "Nowy", "test", DateTime.Now).Dopisz();
            using (var o = new Okna(Okna.Plik(plik), Okna.Wynik(DialogResult.OK)))
            {
                // The restore returns true and asks for the program to be started again.
                Assert.True(Bezpieczenstwo.OdzyskajZKopii(null), o.Wszystko);
                Assert.Contains("proszę ponownie uruchomić program", o.Wszystko);
            }
            using (var o = new Okna())
                Assert.True(BravafenGlowna.Uruchom(), o.Wszystko);
            Assert.Equal("Mleczarnia", Dostawcy.DajObiekt("D1").nazwa);
            Assert.False(Dostawcy.CzyIstnieje("D2"));
        }

        [Fact]
        public void PrzypomnienieBezSciezkiKazeZdefiniowacTakzePoPorzuconymOdzyskaniu()
        {
            Parametry.DajObiekt("KopiaŚcieżka").Usun();
            // Three days between external copies, and no path is defined.
            Parametry.ZapiszWartoscParametru("KopiaIleDni", "3");
            Assert.Contains("Wybierz: Opcje -> Parametry kopii", Przypomnienie());
            // Odzyskanie przerwane w oknie pliku zostawia pusty parametr KopiaŚcieżka.
            using (new Okna())
                Assert.False(Bezpieczenstwo.OdzyskajZKopii(null));
            Assert.Contains("Wybierz: Opcje -> Parametry kopii", Przypomnienie());
        }

        [Fact]
        public void PrzypomnienieWylaczone9999NiePotrzebneAPoTerminieRobiKopie()
        {
            Parametry.DajObiekt("KopiaŚcieżka").Usun();
            // 9999 turns the reminder off: no window is expected even though no path is defined.
            Parametry.ZapiszWartoscParametru("KopiaIleDni", "9999");
            Assert.Equal("", Przypomnienie());

            string katalog = Path.Combine(Baza.Katalog, "zewnetrzny");
            if (Directory.Exists(katalog)) Directory.Delete(katalog, true);
            Directory.CreateDirectory(katalog);
            Parametry.ZapiszWartoscParametru("KopiaIleDni", "3");
            Parametry.ZapiszWartoscParametru("KopiaŚcieżka", katalog);
            // Two days since the last copy, against a three-day interval: not yet due.
            Parametry.ZapiszWartoscParametru("KopiaDataOst", DateTime.Today.AddDays(-2).ToString("dd.MM.yyyy"));
            Assert.Equal("", Przypomnienie());

            // Exactly three days makes the copy due, and after the Yes answer a copy is made.
            Parametry.ZapiszWartoscParametru("KopiaDataOst", DateTime.Today.AddDays(-3).ToString("dd.MM.yyyy"));
            Assert.Contains(katalog, Przypomnienie(Okna.Wynik(DialogResult.Yes)));
            // Single requires the directory to hold exactly one file.
            string kopia = Path.GetFileName(Assert.Single(Directory.GetFiles(katalog)));
            // The name is k, eight digits, a dash, four digits, then the database name and a fixed
            // suffix.
            Assert.Matches(@"^k\d{8}-\d{4}-" + Baza.Nazwa + @"-Obd4_2_117-db22\.bak$", kopia);
            // The last-copy date moves to today, in dd.MM.yyyy form.
            Assert.Equal(DateTime.Today.ToString("dd.MM.yyyy"), Parametry.DajParametr("KopiaDataOst"));
        }
    }
}
