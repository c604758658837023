using System;
using System.IO;
using System.Windows.Forms;
using Infra.Narzedzia;
using MySqlConnector;
using Xunit;

namespace Bravafen.Tests
{
    /// <summary>
    /// Jedna pusta baza testowa na cały przebieg (klasy dziedzinowe pamiętają Module1.db raz):
    /// start programu na niej tak, jak robi to okno główne, z odpowiedziami na okna aktualizacji.
    /// Serwer: BRAVAFEN_TEST_SERWER (domyślnie MariaDB z scripts/baza.sh na 127.0.0.1:3306), baza:
    /// BRAVAFEN_TEST_BAZA (domyślnie bravafen_test).
    /// </summary>
    public class Baza
    {
        public static readonly string Serwer = Environment.GetEnvironmentVariable("BRAVAFEN_TEST_SERWER")
            ?? "Server=127.0.0.1;Port=3306;User ID=bravafen;Password=bravafen";
        public static readonly string Nazwa = Environment.GetEnvironmentVariable("BRAVAFEN_TEST_BAZA") ?? "bravafen_test";
        public static readonly string Katalog = Path.Combine(Path.GetTempPath(), Nazwa);

        public readonly bool Otwarto;
        public readonly bool Zainicjowano;
        public readonly string Okna;

        public Baza()
        {
            Directory.CreateDirectory(Katalog);
            File.Delete(Path.Combine(Katalog, "start.bak"));
            Sql("DROP DATABASE IF EXISTS " + Nazwa + "; CREATE DATABASE " + Nazwa + " CHARACTER SET utf8mb4 COLLATE utf8mb4_polish_ci");
            ObslugaRejestru.ZapiszWartoscKlucza("Bravafen", "ConnStr", Serwer + ";Database=" + Nazwa);
            // Aktualizacja pustej bazy pyta o okres poprawy zaokrągleń (rezygnacja), a przed
            // krokiem 17 żąda kopii bazy: komunikat, potem plik kopii.
            using (var o = new Okna(Bravafen.Tests.Okna.Wynik(DialogResult.Cancel), Bravafen.Tests.Okna.Wynik(DialogResult.OK),
                Bravafen.Tests.Okna.Plik(Path.Combine(Katalog, "start.bak"))))
            {
                Otwarto = Bezpieczenstwo.OtworzBaze();
                Zainicjowano = Module1.InicjacjaBazy();
                Okna = o.Wszystko;
            }
        }

        public static void Sql(string sql)
        {
            using (var c = new MySqlConnection(Serwer))
            {
                c.Open();
                new MySqlCommand(sql, c).ExecuteNonQuery();
            }
        }

        public static object Wartosc(string sql)
        {
            using (var c = new MySqlConnection(Serwer + ";Database=" + Nazwa))
            {
                c.Open();
                return new MySqlCommand(sql, c).ExecuteScalar();
            }
        }

        /// <summary>
        /// Usuwa dane wszystkich tabel roboczych (parametry i wersja zostają).
        /// </summary>
        public static void Wyczysc()
        {
            string s = "SET FOREIGN_KEY_CHECKS=0;";
            foreach (string t in new[] { "Wydanie", "WydanieNext", "PosilkiNext", "Posilki", "Dostawy", "Faktury", "FakturyZbiorcze",
                "Dostawcy", "PrzydzialKategorii", "Produkty", "Kategorie", "KategorieCPV", "Umowy_CPVWZZ", "UmowyRamowe", "Normy",
                "DefProdukty", "DefProdInstZywZyw", "DataTMP" })
                s += "DELETE FROM " + Nazwa + "." + t + ";";
            Sql(s + "SET FOREIGN_KEY_CHECKS=1;");
            Module1.TrybReadOnly = false;
        }
    }

    [CollectionDefinition("Baza")]
    public class BazaKolekcja : ICollectionFixture<Baza> { }
}
