/*
 * Checks two things against the shared MariaDB test database. First, starting the program on an
 * empty database creates every table and view, reaches structure version 22 and writes a backup.
 * Second, DostepBd.Przepisz turns the program's T-SQL into MariaDB syntax. The upgrade test
 * rewinds the stored version to 17 and blocks one view so the upgrade fails partway. It then runs
 * the upgrade again to show that the data change made in step 17 is applied only once.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Infra.Bazy;
using Xunit;

namespace Bravafen.Tests
{
    /// <summary>
    /// Start programu na pustej bazie i przepisywanie T-SQL programu na MariaDB.
    /// </summary>
    [Collection("Baza")]
    public class StartTests
    {
        private readonly Baza baza;

        /// <summary>
        /// The fixture is shared by every class in the "Baza" collection, and xUnit runs the tests
        /// of one collection one at a time. Its Otwarto, Zainicjowano and Okna report how the
        /// program start went.
        /// </summary>
        public StartTests(Baza baza) { this.baza = baza; }

        [Fact]
        public void StartNaPustejBazieTworzyTabeleWidokiIWersje22()
        {
            // Okna is passed as the failure message, so a failed assertion shows the dialog texts
            // from the start.
            Assert.True(baza.Otwarto, baza.Okna);
            Assert.True(baza.Zainicjowano, baza.Okna);
            Assert.DoesNotContain("Błąd", baza.Okna);
            // information_schema.tables lists views as well as tables, so each name, table or
            // view, must occur exactly once in the current database.
            foreach (string t in new[] { "DataTMP", "WersjaDB", "Dostawcy", "FakturyZbiorcze", "Faktury", "Kategorie", "KategorieCPV",
                "Normy", "Parametry", "Posilki", "Produkty", "DefProdukty", "DefProdInstZywZyw", "PrzydzialKategorii", "Dostawy", "Wydanie",
                "UmowyRamowe", "Umowy_CPVWZZ", "XWersjaDb", "XTrigger", "PosilkiNext", "WydanieNext", "VWydaniaPosilkow", "VNormyKategorii" })
                Assert.Equal(1L, Convert.ToInt64(Baza.Wartosc("select count(*) from information_schema.tables where table_schema=database() and table_name='" + t + "'")));
            Assert.Equal(22, WersjaDB.DajObiekt().wersja);
            // Krok 17 żąda kopii bazy przed zmianą danych: kopia jest zapisana.
            Assert.True(File.Exists(Path.Combine(Baza.Katalog, "start.bak")) && new FileInfo(Path.Combine(Baza.Katalog, "start.bak")).Length > 0, baza.Okna);
            // Besides the backup file, the registration state must not be the backup-failure
            // value.
            Assert.NotEqual((int)Module1.RejestracjaD.BladKopiiBazy, Module1.Rejestracja);
        }

        /// <summary>
        /// Krok 17 dodaje BialkaZw do BialkaR. Gdy widok kroku się nie tworzy (jego nazwę zajmuje
        /// tabela), aktualizacja kończy się błędem; następny start kończy ją bez drugiego dodania.
        /// </summary>
        [Fact]
        public void AktualizacjaPonowionaPoBledzieKroku17NieDodajeBialkaZwDrugiRaz()
        {
            Baza.Wyczysc();
            // Table names are qualified with the database name, for example "name.Produkty", so
            // the batch below works on the test database.
            string n = Baza.Nazwa + ".";
            // Mleko starts with BialkaR 3 and BialkaZw 2. The version is rewound to 17, and a
            // table takes the name of the view VWydaniaPosilkow, so recreating that view during
            // the upgrade fails.
            Baza.Sql("INSERT INTO " + n + "Produkty(Symbol, Nazwa, Kalorie, BialkaR, BialkaZw, Tluszcze, Weglowodany, Ca, P, Fe, Mg, WitA, WitB1, WitB2, WitC, " +
                "Odpad, Jedn, Przelicz, Zlozony, IdCPVWZZ, CenaUmowna, VATProcent, VATNazwa, Oper, DataCzas) " +
                "VALUES ('MLK', 'Mleko', 64, 3, 2, 3, 5, 0, 0, 0, 0, 0, 0, 0, 0, 0, 'l', 1, 0, '', 0, 5, '5%', 'test', NOW());" +
                "UPDATE " + n + "WersjaDB SET Wersja=17; DROP VIEW " + n + "VWydaniaPosilkow; CREATE TABLE " + n + "VWydaniaPosilkow(a int)");
            string okna;
            bool wynik;
            // Old backups are deleted so that each run writes a fresh file at the path given by
            // the Okna.Plik answer.
            File.Delete(Path.Combine(Baza.Katalog, "krok17a.bak"));
            File.Delete(Path.Combine(Baza.Katalog, "krok17b.bak"));
            // Answers are queued in the order the dialogs appear: OK, the backup path, then OK.
            using (var o = new Okna(Okna.Wynik(DialogResult.OK), Okna.Plik(Path.Combine(Baza.Katalog, "krok17a.bak")), Okna.Wynik(DialogResult.OK)))
            {
                wynik = Struktury.SprawdzWersjeDB();
                okna = o.Wszystko;
            }
            // The upgrade fails at the step reported as version 18, yet step 17's addition already
            // holds: 3 + 2 = 5.
            Assert.False(wynik, okna);
            Assert.Contains("zmiana struktur wersja 18", okna);
            Assert.Equal(5m, Convert.ToDecimal(Baza.Wartosc("select BialkaR from Produkty")));

            // With the table gone the view can be created; this time only OK and a backup path are
            // supplied.
            Baza.Sql("DROP TABLE " + n + "VWydaniaPosilkow");
            using (var o = new Okna(Okna.Wynik(DialogResult.OK), Okna.Plik(Path.Combine(Baza.Katalog, "krok17b.bak"))))
            {
                wynik = Struktury.SprawdzWersjeDB();
                okna += " || " + o.Wszystko;
            }
            // The retried upgrade reaches 22, and BialkaR stays 5 rather than becoming 7.
            // BialkaRosl holds 3, the BialkaR value from before step 17.
            Assert.True(wynik, okna);
            Assert.Equal(22, WersjaDB.DajObiekt().wersja);
            Assert.Equal(5m, Convert.ToDecimal(Baza.Wartosc("select BialkaR from Produkty")));
            Assert.Equal(3m, Convert.ToDecimal(Baza.Wartosc("select BialkaRosl from Produkty")));
        }

        [Fact]
        public void PrzepisanieKomentarzyWidokowIPaczek()
        {
            // Dash comment lines are dropped, and the existence check with begin/end collapses
            // into a single DROP ... IF EXISTS.
            string s = DostepBd.Przepisz("-------------------------------------------\n-- Informacje\nif exists (select * from dbo.sysobjects where id = object_id('VWydaniaPosilkow')) begin drop view VWydaniaPosilkow end");
            Assert.Equal("DROP view IF EXISTS VWydaniaPosilkow", s);
            // Statements that continue on the next lines get a closing semicolon, the last one
            // gets none, and CLUSTERED is removed.
            s = DostepBd.Przepisz("create table DataTMP(\nKlucz varchar(15) not null)\n\n  ALTER TABLE DataTMP ADD CONSTRAINT DataTMP_PK PRIMARY KEY CLUSTERED \n (Klucz)\n  create table X(a int)");
            Assert.Equal("create table DataTMP(\nKlucz varchar(15) not null);\n\n  ALTER TABLE DataTMP ADD CONSTRAINT DataTMP_PK PRIMARY KEY \n (Klucz);\n  create table X(a int)", s);
        }

        [Fact]
        public void PrzepisanieTypow()
        {
            // identity(1,1) becomes AUTO_INCREMENT UNIQUE and bit becomes tinyint(1).
            Assert.Equal("Idkategorii int AUTO_INCREMENT UNIQUE not null, Zlozony tinyint(1) not null",
                DostepBd.Przepisz("Idkategorii int identity(1,1) not null, Zlozony bit not null"));
            // Each convert(type, x), nested ones included, becomes CAST(x AS type); smallint is
            // cast as INT and bit as UNSIGNED.
            Assert.Equal("CAST(sum(CAST(a AS INT) * CAST(b AS UNSIGNED)) AS decimal(16,3))",
                DostepBd.Przepisz("convert(decimal(16,3), sum(convert(smallint, a) * convert(bit, b)))"));
            // Adding a string literal with + becomes CONCAT.
            Assert.Equal("CONCAT(left(KategorieCPV.NrCPV,3),'0')", DostepBd.Przepisz("left(KategorieCPV.NrCPV,3)+'0'"));
        }
    }
}
