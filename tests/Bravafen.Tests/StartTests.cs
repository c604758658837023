using System;
using System.IO;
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

        public StartTests(Baza baza) { this.baza = baza; }

        [Fact]
        public void StartNaPustejBazieTworzyTabeleWidokiIWersje22()
        {
            Assert.True(baza.Otwarto, baza.Okna);
            Assert.True(baza.Zainicjowano, baza.Okna);
            Assert.DoesNotContain("Błąd", baza.Okna);
            foreach (string t in new[] { "DataTMP", "WersjaDB", "Dostawcy", "FakturyZbiorcze", "Faktury", "Kategorie", "KategorieCPV",
                "Normy", "Parametry", "Posilki", "Produkty", "DefProdukty", "DefProdInstZywZyw", "PrzydzialKategorii", "Dostawy", "Wydanie",
                "UmowyRamowe", "Umowy_CPVWZZ", "XWersjaDb", "XTrigger", "PosilkiNext", "WydanieNext", "VWydaniaPosilkow", "VNormyKategorii" })
                Assert.Equal(1L, Convert.ToInt64(Baza.Wartosc("select count(*) from information_schema.tables where table_schema=database() and table_name='" + t + "'")));
            Assert.Equal(22, WersjaDB.DajObiekt().wersja);
            // Krok 17 żąda kopii bazy przed zmianą danych: kopia jest zapisana.
            Assert.True(File.Exists(Path.Combine(Baza.Katalog, "start.bak")) && new FileInfo(Path.Combine(Baza.Katalog, "start.bak")).Length > 0, baza.Okna);
            Assert.NotEqual((int)Module1.RejestracjaD.BladKopiiBazy, Module1.Rejestracja);
        }

        [Fact]
        public void PrzepisanieKomentarzyWidokowIPaczek()
        {
            string s = DostepBd.Przepisz("-------------------------------------------\n-- Informacje\nif exists (select * from dbo.sysobjects where id = object_id('VWydaniaPosilkow')) begin drop view VWydaniaPosilkow end");
            Assert.Equal("DROP view IF EXISTS VWydaniaPosilkow", s);
            s = DostepBd.Przepisz("create table DataTMP(\nKlucz varchar(15) not null)\n\n  ALTER TABLE DataTMP ADD CONSTRAINT DataTMP_PK PRIMARY KEY CLUSTERED \n (Klucz)\n  create table X(a int)");
            Assert.Equal("create table DataTMP(\nKlucz varchar(15) not null);\n\n  ALTER TABLE DataTMP ADD CONSTRAINT DataTMP_PK PRIMARY KEY \n (Klucz);\n  create table X(a int)", s);
        }

        [Fact]
        public void PrzepisanieTypow()
        {
            Assert.Equal("Idkategorii int AUTO_INCREMENT UNIQUE not null, Zlozony tinyint(1) not null",
                DostepBd.Przepisz("Idkategorii int identity(1,1) not null, Zlozony bit not null"));
            Assert.Equal("CAST(sum(CAST(a AS INT) * CAST(b AS UNSIGNED)) AS decimal(16,3))",
                DostepBd.Przepisz("convert(decimal(16,3), sum(convert(smallint, a) * convert(bit, b)))"));
            Assert.Equal("CONCAT(left(KategorieCPV.NrCPV,3),'0')", DostepBd.Przepisz("left(KategorieCPV.NrCPV,3)+'0'"));
        }
    }
}
