/*
 * Tests the new-version check, BravafenGlowna.SprawdzNowaWersje, against the local update service
 * from Uslugi, with the reported version chosen per test. The constructor writes the .NET
 * Framework registry value and clears the NowaWersja parameter, which carries state from one check
 * to the next. Dispose deletes the registry key only if this instance created it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Bravafen.Tests
{
    /// <summary>
    /// Nowa wersja programu: pytanie, pobranie pliku, "O programie" po przyjętej wersji. Serwer
    /// aktualizacji zastępuje stubs/uslugi.py; klucz rejestru .NET Framework (którego Mono nie ma)
    /// test zakłada sam.
    /// </summary>
    [Collection("Baza")]
    public class WersjaTests : IDisposable
    {
        private const string Klucz = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full";
        /// <summary>
        /// Evaluated before the constructor creates the key, so it records whether the key already
        /// existed.
        /// </summary>
        private readonly bool zalozonoKlucz = Registry.LocalMachine.OpenSubKey(Klucz) == null;

        public WersjaTests(Baza baza)
        {
            Baza.Wyczysc();
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(Klucz))
            {
                k.SetValue("Release", 528040);
                k.Flush();
            }
            Parametry.ZapiszWartoscParametru("NowaWersja", "");
        }

        public void Dispose()
        {
            if (zalozonoKlucz) Registry.LocalMachine.DeleteSubKeyTree(Klucz, false);
        }

        [Fact]
        public void NowszaWersjaJestProponowanaIPobieranaDoKataloguWersjaNowa()
        {
            // The download goes to WersjaNowa next to the executable; the old file is deleted so
            // that the size checked below comes from this run.
            string plik = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "WersjaNowa", "Bravafen_NW.exe");
            File.Delete(plik);
            using (new Uslugi("4.2.118"))
            using (var o = new Okna(Okna.Klik("Tak"), f => { }, Okna.Wynik(DialogResult.OK)))
            {
                BravafenGlowna.SprawdzNowaWersje();
                Assert.Contains("wersja 4.2.118", o.Widziane[0]);
                Assert.Contains("Pobrano", o.Widziane[2]);
            }
            // The expected size is the 17-character line repeated 4096 times: 17 × 4096 = 69 632
            // bytes.
            Assert.Equal(4096 * "Bravafen 4.2.118\n".Length, new FileInfo(plik).Length);
            // After the download is accepted, NowaWersja holds T.
            Assert.Equal("T", Parametry.DajParametr("NowaWersja"));
            Directory.Delete(Path.GetDirectoryName(plik), true);
        }

        [Fact]
        public void TaSamaWersjaNieJestProponowanaAPoPrzyjetejRazPokazujeOProgramie()
        {
            // With T stored and the default version reported, the only window shown carries the
            // current version. After that the parameter becomes N, and a further check shows
            // nothing.
            Parametry.ZapiszWartoscParametru("NowaWersja", "T");
            using (new Uslugi())
            {
                using (var o = new Okna(Okna.Wynik(DialogResult.OK)))
                {
                    BravafenGlowna.SprawdzNowaWersje();
                    Assert.Single(o.Widziane);
                    Assert.Contains(Module1.WERSJA_PROGRAMU, o.Widziane[0]);
                }
                Assert.Equal("N", Parametry.DajParametr("NowaWersja"));
                using (var o = new Okna())
                {
                    BravafenGlowna.SprawdzNowaWersje();
                    Assert.Empty(o.Widziane);
                }
            }
        }
    }
}
