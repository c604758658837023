/*
 * Tests two imports against the shared test database: the old text-file database, read from a
 * directory picked in a folder dialog, and the nutrient table, read from an xlsx sheet. StaraBaza
 * writes pipe-separated files with decimal commas into Stara. Importuj answers the folder dialog
 * through Katalog, runs the import and returns the collected window text, and the tests then query
 * the rebuilt tables. The constructor takes a snapshot of Parametry, and Dispose writes it back
 * and removes Stara, so each test starts with the same parameters and no leftover files. The xlsx
 * tests build a workbook with Arkusz and Wiersz and drive ImpBazyInstZywZywFrm by calling its
 * handlers by name.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Xunit;

namespace Bravafen.Tests
{
    /// <summary>
    /// Importy: stara baza z plików tekstowych (ImportStarejBazy) i tabela składu IŻŻ z arkusza xlsx
    /// (ImpBazyInstZywZywFrm). Import starej bazy odtwarza tabele razem z Parametry, więc parametry
    /// startu wracają po każdym teście.
    /// </summary>
    [Collection("Baza")]
    public class ImportTests : IDisposable
    {
        // Okno katalogu Mono odnajduje ścieżkę tylko pod katalogiem domowym.
        private static readonly string Stara = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Baza.Nazwa + "_stara");
        /// <summary>
        /// Every Parametry row as it stood when the test began; Dispose writes these rows back.
        /// </summary>
        private readonly DataTable parametry;

        public ImportTests(Baza baza)
        {
            Baza.Wyczysc();
            // The snapshot is taken here, before any test has imported parameters from
            // Parametry.txt.
            parametry = Parametry.DajWszystko(new DataSet()).Tables["Parametry"];
        }

        public void Dispose()
        {
            // All rows are deleted first, so imported parameters such as Adres or Posiłek1 do not
            // survive and the snapshot rows are added to an empty table.
            Baza.Sql("DELETE FROM " + Baza.Nazwa + ".Parametry");
            foreach (DataRow r in parametry.Rows) Parametry.DataRow2Parametry(r).Dopisz();
            // The recursive delete removes the files StaraBaza wrote; the check covers tests that
            // never created the directory.
            if (Directory.Exists(Stara)) Directory.Delete(Stara, true);
        }

        /// <summary>
        /// Odpowiada oknu wyboru katalogu Mono (drzewo katalogów) pełną ścieżką katalogu.
        /// </summary>
        private static Action<Form> Katalog(string sciezka)
        {
            // The returned handler receives the folder dialog: it takes the first TreeView in it,
            // sets the tree's SelectedPath to the full path and presses OK.
            return f =>
            {
                TreeView drzewo = Okna.Kontrolki<TreeView>(f).First();
                // SelectedPath is looked up by reflection with NonPublic included, so it is found
                // whether or not the tree exposes it publicly; sciezka has to lie under the home
                // folder, as Stara does.
                drzewo.GetType().GetProperty("SelectedPath", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(drzewo, sciezka);
                Okna.Klik("OK")(f);
            };
        }

        // Stara wersja zapisywała pliki na polskim Windows, w stronie kodowej Windows-1250.
        private static void Plik(string nazwa, params string[] wiersze)
        {
            // Each file starts with a header line, so the first data row is row 2 of the file; the
            // skip tests depend on this when they expect "DOSTAWY.txt, wiersz nr 3" for the second
            // delivery row.
            File.WriteAllLines(Path.Combine(Stara, nazwa), new[] { "naglowek" }.Concat(wiersze), Encoding.GetEncoding(1250));
        }

        private static void StaraBaza()
        {
            // CreateDirectory does nothing if the directory exists, and Plik overwrites whole
            // files, so ImportujZPominieciem can call this and then replace single files.
            Directory.CreateDirectory(Stara);
            // Fields are separated by pipes and decimals use a comma; the first test expects "3,2"
            // here to come back as DefProdukty BialkaR 3.2.
            Plik("DEFPROD.txt", "7|Mleko wzorcowe|64|2,0|1,2|3,2|4,7|118|92|0,1|12|25|0,04|0,17|1|0|Nabial");
            Plik("NORMY.txt", "3|1|7|9|25|2|1800|30|20|60|250|800|600|10|200|500|0,9|1|50|0,9|0,1");
            // The parameter name is written without the Polish letter; the first test expects it
            // stored as DługSymboluProduktu and the plain spelling absent.
            Plik("Parametry.txt", "Adres|Szkoła nr 1", "DlugSymboluProduktu|6", "Posiłek1|Śniadanie");
            Plik("KATEGORIE.txt", "11|Nabial|100|0,5|Mleko i sery|3");
            Plik("KATEGORIE_CPV.txt", "15500000-3|Produkty mleczarskie|");
            // Rows 21 and 22 share the name Mleko 2%, so the import is expected to keep one
            // product for both; row 23 is expected back with zlozony set.
            Plik("PRODUKTY.txt", "21|MLK|Mleko 2%|50|2,0|1,4|2|4,7|120|90|0,1|10|20|0,04|0,15|1|0|l|1|False|15500000-3|5|5%|155|3,20",
                "22|MLK2|Mleko 2%|50|2|1|2|4|0|0|0|0|0|0|0|0|0|l|1|False||5|5%||0",
                "23|CHL|Chleb żytni|240|8|0|1|50|0|0|0|0|0|0|0|0|0|kg|1|True||5|5%||0");
            Plik("PRZYDZIAL_KATEGORIi.txt", "21|11|1", "23|11|0,5");
            Plik("POSILKI.txt", "2024-03-05|1|20|2|1||Zupa mleczna");
            Plik("DOSTAWCY.txt", "D1|Mleczarnia");
            Plik("FAKTURY.txt", "D1|FV/1|2024-03-04|10,50|10,00|0,50|2024-03-04");
            // Delivery 101 refers to old product 22 and supplier D1; delivery 102 refers to
            // supplier D2 and document WZ/7, which DOSTAWCY.txt and FAKTURY.txt do not list.
            Plik("DOSTAWY.txt", "101|22|D1|2024-03-04|5000|2,10|False|FV/1|10,50|10,00|0,50|5|5%|False||",
                "102|23|D2|2024-03-04|2000|3,00|False|WZ/7|6,00|5,71|0,29|5|5%|False||");
            // The issue points at old delivery 101 with quantity 1500; together with the
            // delivery's 5000, the test expects 1.5 and 5, both divided by 1000.
            Plik("WYDANIE.txt", "2024-03-05|1|101|1500|1|3,15");
        }

        private static string Importuj()
        {
            using (var o = new Okna(Katalog(Stara)))
            {
                ImportStarejBazy.Importuj(new Label());
                // The tests search this text for messages and also pass it as the failure text of
                // assertions.
                return o.Wszystko;
            }
        }

        private static int Ile(string tabela)
        {
            // Convert.ToInt32 accepts whichever numeric type Baza.Wartosc returns for count(*).
            return Convert.ToInt32(Baza.Wartosc("select count(*) from " + tabela));
        }

        [Fact]
        public void ImportStarejBazyWczytujeTabeleIMapujeIdentyfikatory()
        {
            // The first import runs into a cleared database; the second one below runs over its
            // result.
            StaraBaza();
            Importuj();
            // Drugi import w tej samej sesji zastępuje dane pierwszego; nazwę pliku w innej wielkości
            // liter kroki otwierają jak Windows, więc katalog też jest przyjęty.
            File.Move(Path.Combine(Stara, "PRZYDZIAL_KATEGORIi.txt"), Path.Combine(Stara, "PRZYDZIAL_KATEGORII.txt"));
            // Only the second import's messages are checked.
            string okna = Importuj();

            Assert.DoesNotContain("nie zawiera plików", okna);
            // A single Normy row after two imports shows that the second import replaced the first
            // one's rows instead of adding to them.
            Assert.True(Ile("Normy") == 1, okna);
            // The norm keeps id 3 from NORMY.txt, and 0,9 in the file comes back as wykonanie 0.9.
            Normy n = Normy.DajObiekt(0, 3);
            Assert.Equal(50m, n.bialkaR);
            Assert.Equal(0.9m, n.wykonanie);
            Assert.Equal("Szkoła nr 1", Parametry.DajObiekt("Adres").wartosc);
            Assert.Equal("Śniadanie", Parametry.DajObiekt("Posiłek1").wartosc);
            Assert.Equal("6", Parametry.DajObiekt("DługSymboluProduktu").wartosc);
            Assert.False(Parametry.CzyIstnieje("DlugSymboluProduktu"));
            Assert.Equal(3.2m, DefProdukty.DajWszystko(new DataSet()).Tables["DefProdukty"].AsEnumerable().Single().Field<decimal>("BialkaR"));

            // Produkty o tej samej nazwie (stare 21 i 22) stają się jednym produktem.
            Assert.Equal(2, Ile("Produkty"));
            // DajNazwa finds a product by its exact name; both names come from PRODUKTY.txt.
            Produkty mleko = Produkty.DajNazwa("Mleko 2%"), chleb = Produkty.DajNazwa("Chleb żytni");
            Assert.Equal(3.4m, mleko.bialkaR);
            Assert.Equal("15500000-3", mleko.nrCPV);
            Assert.True(chleb.zlozony);
            // Category ids are new after the import, so the id is looked up by name instead of
            // using the file's 11.
            int kat = Convert.ToInt32(Baza.Wartosc("select IdKategorii from Kategorie where Nazwa='Nabial'"));
            Assert.True(PrzydzialKategorii.CzyIstnieje(mleko.idProduktu, kat));
            Assert.True(PrzydzialKategorii.CzyIstnieje(chleb.idProduktu, kat));

            Assert.Equal("Mleczarnia", Dostawcy.DajObiekt("D1").nazwa);
            // D2 appears only in DOSTAWY.txt, so its supplier is expected with an empty name and
            // its document WZ/7 with value 0.
            Assert.Equal("", Dostawcy.DajObiekt("D2").nazwa);
            Assert.Equal(10.5m, Faktury.DajObiekt("D1", "FV/1").wartosc);
            Assert.Equal(0m, Faktury.DajObiekt("D2", "WZ/7").wartosc);
            DataTable dostawy = Dostawy.DajWszystko(new DataSet()).Tables["Dostawy"];
            Assert.Equal(2, dostawy.Rows.Count);
            // Deliveries are told apart by document number, because their ids change on import.
            DataRow d101 = dostawy.AsEnumerable().Single(r => r.Field<string>("Faktura") == "FV/1");
            // Old delivery 101 named product 22, which was merged into mleko, so it must now carry
            // mleko's new id.
            Assert.Equal(mleko.idProduktu, Convert.ToInt32(d101["IdProduktu"]));
            // 5000 in the file comes back as 5.
            Assert.Equal(5m, d101.Field<decimal>("Ilosc"));
            Assert.Equal(chleb.idProduktu, Convert.ToInt32(dostawy.AsEnumerable().Single(r => r.Field<string>("Faktura") == "WZ/7")["IdProduktu"]));

            Assert.True(Posilki.CzyIstnieje(0, new DateTime(2024, 3, 5), 1));
            // The issue's key contains the new id of delivery 101, which shows the reference in
            // WYDANIE.txt was remapped.
            Assert.True(Wydanie.CzyIstnieje(0, new DateTime(2024, 3, 5), 1, Convert.ToInt32(d101["IdDostawy"])), okna);
            // 1500 in the file comes back as 1.5.
            Assert.Equal(1.5m, Convert.ToDecimal(Baza.Wartosc("select Ilosc from Wydanie")));
        }

        [Fact]
        public void ImportStarejBazyBezWyboruKataloguNicNieUsuwa()
        {
            // This supplier exists before the import; it would be missing if the import had
            // cleared tables before the directory was checked.
            new Dostawcy("D9", "Zostaje", "test", DateTime.Now).Dopisz();
            string okna;
            // No handler is given, so the folder dialog gets no answer and no directory is chosen.
            using (var o = new Okna())
            {
                ImportStarejBazy.Importuj(new Label());
                okna = o.Wszystko;
            }
            Assert.Contains("Katalog nie został wybrany", okna);
            Assert.True(Dostawcy.CzyIstnieje("D9"));
        }

        [Fact]
        public void ImportStarejBazyZKataloguBezPlikowNicNieUsuwa()
        {
            new Dostawcy("D9", "Zostaje", "test", DateTime.Now).Dopisz();
            // The directory exists but is empty, unlike the test above where none is chosen.
            Directory.CreateDirectory(Stara);
            string okna = Importuj();
            Assert.Contains("nie zawiera plików", okna);
            Assert.True(Dostawcy.CzyIstnieje("D9"));
        }

        /// <summary>
        /// Pominięty wiersz produktu (numer CPV spoza KATEGORIE_CPV.txt) i dostawa, której zapis się
        /// nie udaje (za długi numer protokołu): użytkownik pomija wiersze, import idzie dalej.
        /// </summary>
        private static string ImportujZPominieciem(params string[] dostawy)
        {
            // StaraBaza writes the full set, then three files are replaced with the variants
            // below.
            StaraBaza();
            // Only products 21 and 24 are written, so old 22 and 23 are gone and the deliveries
            // below refer to 21 or 24.
            Plik("PRODUKTY.txt", "21|MLK|Mleko 2%|50|2,0|1,4|2|4,7|120|90|0,1|10|20|0,04|0,15|1|0|l|1|False|15500000-3|5|5%|155|3,20",
                "24|MSL|Masło|740|1|0|82|1|0|0|0|0|0|0|0|0|0|kg|1|False|15530000-2|5|5%||0");
            // Only product 21 is assigned to a category.
            Plik("PRZYDZIAL_KATEGORIi.txt", "21|11|1");
            // The extra delivery comes after 101 and so becomes row 3 of the file; callers give it
            // old id 102.
            Plik("DOSTAWY.txt", new[] { "101|21|D1|2024-03-04|5000|2,10|False|FV/1|10,50|10,00|0,50|5|5%|False||" }.Concat(dostawy).ToArray());
            // The second issue refers to delivery 102, so it can go in only if 102 does.
            Plik("WYDANIE.txt", "2024-03-05|1|101|1500|1|3,15", "2024-03-05|1|102|200|1|1,00");
            string okna;
            // Answers in order: the folder dialog, two Yes replies and one OK.
            using (var o = new Okna(Katalog(Stara), Okna.Wynik(DialogResult.Yes), Okna.Wynik(DialogResult.Yes), Okna.Wynik(DialogResult.OK)))
            {
                ImportStarejBazy.Importuj(new Label());
                okna = o.Wszystko;
            }
            // One delivery and one issue means 101 and its issue went in, while delivery 102 and
            // the issue using it were both left out.
            Assert.True(Ile("Dostawy") == 1 && Ile("Wydanie") == 1, okna);
            Assert.Equal(1.5m, Convert.ToDecimal(Baza.Wartosc("select Ilosc from Wydanie")));
            return okna;
        }

        [Fact]
        public void ImportStarejBazyPytaODostawiePominietegoProduktu()
        {
            // Old product 24 is Masło, the row dropped because of its CPV number.
            string okna = ImportujZPominieciem("102|24|D1|2024-03-04|1000|8,00|False|FV/1|8,00|7,62|0,38|5|5%|False||");
            Assert.Contains("Masło", okna);
            Assert.Contains("DOSTAWY.txt, wiersz nr 3", okna);
            // Null shows that the skipped product row was not written.
            Assert.Null(Produkty.DajNazwa("Masło"));
        }

        [Fact]
        public void ImportStarejBazyPytaODostawieKtorejNieZapisano()
        {
            // Apart from the long protocol text in the last field, which makes saving the delivery
            // fail, the row is like 101.
            string okna = ImportujZPominieciem("102|21|D1|2024-03-04|1000|2,10|True|FV/1|2,10|2,00|0,10|5|5%|False||Protokół inwentaryzacji z dnia 31 grudnia 2023 roku, komisja nr 2");
            Assert.Contains("DOSTAWY.txt, wiersz nr 3", okna);
            // "Kontynuować" belongs to the question asking whether to go on.
            Assert.Contains("Kontynuować", okna);
        }

        /// <summary>
        /// Builds a row from pairs of column letter and value, so komorki must have an even length;
        /// ("C", "Nazwa", "H", 1) with nr 4 gives cells C4 and H4.
        /// </summary>
        private static Row Wiersz(WorkbookPart wb, uint nr, params object[] komorki)
        {
            var wiersz = new Row { RowIndex = nr };
            SharedStringTable sst = wb.SharedStringTablePart.SharedStringTable;
            for (int i = 0; i < komorki.Length; i += 2)
            {
                var k = new Cell { CellReference = komorki[i] + nr.ToString() };
                // Strings go into the shared string table and the cell stores their index; other
                // values are stored in the cell itself.
                if (komorki[i + 1] is string s)
                {
                    sst.AppendChild(new SharedStringItem(new Text(s)));
                    k.DataType = CellValues.SharedString;
                    // The new item is the last one, so its index is the count minus one; the third
                    // string appended gets index 2.
                    k.CellValue = new CellValue((sst.Count() - 1).ToString());
                }
                else k.CellValue = new CellValue(Convert.ToString(komorki[i + 1], System.Globalization.CultureInfo.InvariantCulture));
                wiersz.AppendChild(k);
            }
            return wiersz;
        }

        private static string Arkusz(string nazwaArkusza)
        {
            string plik = Path.Combine(Baza.Katalog, nazwaArkusza + ".xlsx");
            // The package is saved when it is disposed, so the file is complete only after this
            // block.
            using (var doc = SpreadsheetDocument.Create(plik, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart wb = doc.AddWorkbookPart();
                wb.Workbook = new Workbook();
                wb.AddNewPart<SharedStringTablePart>().SharedStringTable = new SharedStringTable();
                WorksheetPart ws = wb.AddNewPart<WorksheetPart>();
                // Row 2 is a header, row 4 a full product, row 5 a value in H with no name and row
                // 6 a second product; the import test expects only Mleko pełne and Chleb żytni.
                ws.Worksheet = new Worksheet(new SheetData(
                    Wiersz(wb, 2, "C", "Nazwa produktu", "H", 1),
                    Wiersz(wb, 4, "C", "Mleko pełne", "F", 2, "H", 61, "L", 3.24, "N", 3.5, "O", 4.7, "Q", 0.1, "S", 118, "T", 92,
                        "U", 11, "V", 0.1, "W", 30, "Z", 0.037, "AA", 0.171, "AF", 1, "AG", 2.07, "AK", 4.7, "AM", 0.04, "AO", 0.5),
                    Wiersz(wb, 5, "H", 100),
                    Wiersz(wb, 6, "C", "Chleb żytni", "H", 240)));
                // The import checks this sheet name: "BAZA DANYCH" is accepted and "Arkusz1" is
                // refused.
                wb.Workbook.AppendChild(new Sheets(new Sheet { Id = wb.GetIdOfPart(ws), SheetId = 1, Name = nazwaArkusza }));
            }
            return plik;
        }

        private static string ImportIZZ(string plik)
        {
            // This row exists before the import, so the tests can tell whether the table was
            // replaced or left alone.
            new DefProdInstZywZyw { nazwa = "Stary produkt" }.Dopisz();
            using (var f = new ImpBazyInstZywZywFrm())
            using (var o = new Okna(Okna.Plik(plik)))
            {
                // The declaration box is ticked first, and the data panel is checked as enabled
                // right after.
                Okna.Pole<CheckBox>(f, "cbxOswiadczenie").Checked = true;
                Assert.True(Okna.Pole<Panel>(f, "pnlDane").Enabled);
                Okna.Wywolaj(f, "btnPlik_Click");
                Assert.Equal(plik, Okna.Pole<TextBox>(f, "tbxPlik").Text);
                Okna.Wywolaj(f, "ZapiszBtn_Click");
                return o.Wszystko;
            }
        }

        [Fact]
        public void ImportTabeliIZZZastepujeProduktyWierszamiArkusza()
        {
            string okna = ImportIZZ(Arkusz("BAZA DANYCH"));

            Assert.Contains("Dane zostały wczytane", okna);
            DataTable dt = DefProdInstZywZyw.DajWszystko(new DataSet()).Tables["DefProdInstZywZyw"];
            // Only two names remain: the header row, the nameless row 5 and Stary produkt are all
            // absent.
            Assert.Equal(new[] { "Chleb żytni", "Mleko pełne" }, dt.AsEnumerable().Select(r => r.Field<string>("Nazwa")).OrderBy(x => x));
            DefProdInstZywZyw m = DefProdInstZywZyw.DataRow2DefProdInstZywZyw(dt.AsEnumerable().Single(r => r.Field<string>("Nazwa") == "Mleko pełne"));
            // Worked values: column F 2 becomes odpad 0.02, L 3.24 becomes bialka 3.2, Z 0.037
            // becomes witB1 37, AA 0.171 becomes witB2 171 and AF 1 becomes witC 1000; AM 0.04 is
            // not among the checked fields.
            Assert.Equal(new decimal?[] { 0.02m, 3.2m, 3.5m, 4.7m, 0.1m, 118m, 92m, 11m, 0.1m, 30m, 37m, 171m, 1000m, 2.07m, 4.7m, 0.5m },
                new[] { m.odpad, m.bialka, m.tluszcze, m.weglowodany, m.sol, m.ca, m.p, m.mg, m.fe, m.witA, m.witB1, m.witB2, m.witC, m.tluszczeNasycone, m.weglowodanyCukry, m.blonnik });
            // Calories come from column H, 61.
            Assert.Equal(61, m.kalorie);
            // Imported rows carry the operator mark IZZ.
            Assert.Equal("IZZ", m.oper);
        }

        [Fact]
        public void ImportTabeliIZZBezArkuszaBazaDanychNicNieUsuwa()
        {
            string okna = ImportIZZ(Arkusz("Arkusz1"));

            // A workbook whose only sheet has a different name is refused with this message.
            Assert.Contains("nie jest oryginalnym plikiem", okna);
            // Stary produkt is still the only row, so nothing was deleted.
            Assert.Equal("Stary produkt", DefProdInstZywZyw.DajWszystko(new DataSet()).Tables["DefProdInstZywZyw"].AsEnumerable().Single().Field<string>("Nazwa"));
        }
    }
}
