/*
 * Rebuilds the program's data from pipe-delimited text files exported by an older Access-based
 * version into one folder. Importuj asks for the folder and checks that the required files are
 * present. It then drops fifteen tables, recreates the schema and calls one import method per file
 * in a fixed order. Each import reads its file as Windows-1250, skips the header line, splits
 * every non-empty line on '|', parses the fields with fallbacks of 0, null or DateTime.MinValue,
 * and writes rows through the entity's Dopisz, usually after a CzyIstnieje check. The static
 * DataSet ds holds old-to-new id maps for categories, products and deliveries, so Kategorie and
 * Produkty must run before PrzydzialKategorii, Produkty before Dostawy, and Dostawy before
 * Wydanie.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Linq;
using System.Collections;
using Infra.Narzedzia;
using Narzedzia;

namespace Bravafen
{
    /// <summary>
    /// Has no instance members. Everything runs through static methods, and the only state carried
    /// between steps is the ds field.
    /// </summary>
    class ImportStarejBazy
    {
        /// <summary>
        /// During an import this DataSet gets three tables, Kategorie, Produkty and Dostawy. Each
        /// has two Int32 columns: "stara" holds the id read from the text file and "nowa" holds the
        /// id of the matching row in the new database. Later steps look them up by table name, so
        /// the table names and column names must stay in step with the methods that read them.
        /// </summary>
        private static DataSet ds = new DataSet(); //pomocniczy, do przechowania starych identyfikatorów

        //import z pliku tekstowego wyeksportowanego z bazy Access
        public static void Importuj(Label pSlad)
        {
            // Stays empty unless the folder passes both checks below. It is read only in the final
            // branch.
            string sciezka = "";

            // The description text tells the user which folder to choose: the one holding the text
            // export of the Access version.
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "Wskaż katalog zawierający pliki tekstowe wyeksportowane z programu Bravafen-Access";
            // Cancelling the dialog and returning an empty path lead to the same message. In both
            // cases nothing is dropped or written.
            if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK || dlg.SelectedPath == "")
            {
                MessageBox.Show("Katalog nie został wybrany");
            }
            // Nothing is dropped unless the folder holds every file the steps below open (the two
            // contract files may be absent), in any letter case, as the steps open them.
            else if (new[] { "DEFPROD", "NORMY", "Parametry", "KATEGORIE", "KATEGORIE_CPV", "PRODUKTY", "PRZYDZIAL_KATEGORIi",
                "POSILKI", "DOSTAWCY", "FAKTURY", "DOSTAWY", "WYDANIE" }.Select(p => p + ".txt")
                .Except(Directory.GetFiles(dlg.SelectedPath).Select(Path.GetFileName), StringComparer.OrdinalIgnoreCase).Any())
            {
                // Reached when at least one required file is missing. The database is left
                // untouched in this case too.
                MessageBox.Show("Wskazany katalog nie zawiera plików tekstowych wyeksportowanych z programu Bravafen-Access");
            }
            else
            {
                // pSlad is the progress label. Each import step overwrites its Text with the file
                // name and the current line count. It is hidden again only at the end, so if a
                // step throws, the label stays visible showing the last count.
                pSlad.Visible = true;
                pSlad.Text = "";

                // Usun swallows every error, so a table that cannot be dropped is passed over
                // silently and the remaining drops still run. Tables holding ids of other rows,
                // such as Wydanie, Dostawy and PrzydzialKategorii, are dropped before Produkty and
                // Kategorie.
                Usun("Normy");
                Usun("Wydanie");
                Usun("Dostawy");
                Usun("Faktury");
                Usun("Dostawcy");
                Usun("Posilki");
                Usun("PrzydzialKategorii");
                // WydanieNext has no text file in the list above, and no step below writes to it
                // after this drop.
                Usun("WydanieNext");
                Usun("Produkty");
                Usun("KategorieCPV");
                Usun("Kategorie");
                Usun("Umowy_CPVWZZ");
                Usun("UmowyRamowe");
                Usun("Parametry");
                Usun("DefProdukty");

                // Runs only after all the drops, so every import below writes into tables created
                // in this run. It must come before the first Dopisz.
                Struktury.ZalozTabele();
                // ZalozTabele creates Dostawy without LpFaktury (the version 22 step adds it), and
                // Dostawy.Dopisz writes that column.
                new AnalizaBazySql(Module1.db).DodajPolaDoTabeli("Dostawy",
                    new ArrayList { new DefPolTabeli(9, "LpFaktury", "int", 0, 32, 0, "0", false, "0") });

                // The folder path is passed to every import step, and each step appends its own
                // file name with a backslash.
                sciezka = dlg.SelectedPath;

                // Removes the id-mapping tables of an earlier run, so the steps below can add them
                // again and old mappings are not reused.
                ds.Tables.Clear();

                // DefProdukty, Normy and Parametry use no id maps. Kategorie and Produkty fill the
                // maps that PrzydzialKategorii needs. Dostawcy and Faktury run before Dostawy, so
                // Dostawy creates blank suppliers and invoices only for those still missing.
                // Dostawy fills the map that Wydanie needs.
                ImportDefProdukty(sciezka, pSlad);
                ImportNormy(sciezka, pSlad);
                ImportParametry(sciezka, pSlad);
                ImportKategorie(sciezka, pSlad);
                // Between files, DoEvents lets the form repaint and handle queued window messages.
                // Without it the window would not respond until the whole import ends.
                Application.DoEvents();
                ImportKategorieCPV(sciezka, pSlad);
                Application.DoEvents();
                ImportProdukty(sciezka, pSlad);
                Application.DoEvents();
                ImportPrzydzialKategorii(sciezka, pSlad);
                Application.DoEvents();
                ImportPosilki(sciezka, pSlad);
                Application.DoEvents();
                ImportDostawcy(sciezka, pSlad);
                Application.DoEvents();
                ImportFaktury(sciezka, pSlad);
                Application.DoEvents();
                ImportDostawy(sciezka, pSlad);
                Application.DoEvents();
                ImportWydanie(sciezka, pSlad);
                Application.DoEvents();
                // The two contract steps return at once when their file is absent, so a folder
                // without those two files still imports fully.
                ImportUmowyRamowe(sciezka, pSlad);
                Application.DoEvents();
                ImportUmowy_CPVWZZ(sciezka, pSlad);
                Application.DoEvents();

                // Reached only when every step returned normally. An exception thrown by any step
                // skips these two lines.
                pSlad.Visible = false;
                pSlad.Text = "";
            }
        }

        //usunięcie tabeli
        private static void Usun(string plik)
        {
            // The try covers both building the statement and running it, and the empty catch
            // discards any exception. A failed drop is therefore never reported to the user.
            try
            {
                // The table name is concatenated directly into the statement. Importuj passes only
                // fixed names.
                plik = "drop table " + plik;
                // Runs the DROP statement through Module1.db.PolBezW. Any exception from that call
                // ends up in the empty catch above.
                Module1.db.PolBezW(plik);
            }
            catch { }
        }

        //importuj normy
        private static void ImportNormy(string pSciezka, Label pSlad)
        {
            // The old version wrote its text export on Polish Windows, in code page Windows-1250.
            StreamReader sr = new StreamReader(pSciezka + @"\NORMY.txt", Encoding.GetEncoding(1250));
            // Skips the first line, the column header of the export. Every import method below
            // does the same.
            sr.ReadLine();
            string linia;
            // Counts every line after the header, including empty ones. So data line i is line i +
            // 1 of the file, which is the number the other steps show in their error prompts.
            int i = 0;
            while ((linia = sr.ReadLine()) != null)
            {
                i++;
                pSlad.Text = "NORMY: " + i.ToString();
                pSlad.Refresh();
                // Empty lines, for example a trailing newline at the end of the file, are skipped
                // but still counted.
                if (linia.Length > 0)
                {
                    // The line is split on '|' with no limit. Column k of the export is dane[k].
                    string[] dane = linia.Split('|');
                    Normy elem = new Normy();
                    // Each field is parsed in its own try, so one bad or missing column becomes 0
                    // and the rest of the line is still used. int.Parse and decimal.Parse use the
                    // current culture, so the number format in the file must match that culture.
                    try
                    {
                        // A norm whose id cannot be parsed gets id 0. The existence check at the
                        // end then tests for norm 0.
                        elem.idNormy = int.Parse(dane[0]);
                    }
                    catch
                    {
                        elem.idNormy = 0;
                    }
                    try
                    {
                        elem.plec = int.Parse(dane[1]);
                    }
                    catch
                    {
                        elem.plec = 0;
                    }

                    try
                    {
                        elem.wiek_od = decimal.Parse(dane[2]);
                    }
                    catch
                    {
                        elem.wiek_od = 0;
                    }
                    try
                    {
                        elem.wiek_do = decimal.Parse(dane[3]);
                    }
                    catch
                    {
                        elem.wiek_do = 0;
                    }
                    try
                    {
                        elem.masa = decimal.Parse(dane[4]);
                    }
                    catch
                    {
                        elem.masa = 0;
                    }
                    try
                    {
                        elem.aktywnosc = int.Parse(dane[5]);
                    }
                    catch
                    {
                        elem.aktywnosc = 0;
                    }
                    try
                    {
                        elem.kalorie = int.Parse(dane[6]);
                    }
                    catch
                    {
                        elem.kalorie = 0;
                    }
                    try
                    {
                        // Protein is stored as the sum of two export columns. For example, 12,5 in
                        // column 7 and 3 in column 8 give 15,5. If either column fails to parse,
                        // the whole sum becomes 0 rather than the value of the other column.
                        elem.bialkaR = decimal.Parse(dane[7]) + decimal.Parse(dane[8]);
                    }
                    catch
                    {
                        elem.bialkaR = 0;
                    }
                    try
                    {
                        elem.tluszcze = decimal.Parse(dane[9]);
                    }
                    catch
                    {
                        elem.tluszcze = 0;
                    }
                    try
                    {
                        elem.weglowodany = decimal.Parse(dane[10]);
                    }
                    catch
                    {
                        elem.weglowodany = 0;
                    }
                    try
                    {
                        elem.ca = decimal.Parse(dane[11]);
                    }
                    catch
                    {
                        elem.ca = 0;
                    }
                    try
                    {
                        elem.p = decimal.Parse(dane[12]);
                    }
                    catch
                    {
                        elem.p = 0;
                    }
                    try
                    {
                        elem.fe = decimal.Parse(dane[13]);
                    }
                    catch
                    {
                        elem.fe = 0;
                    }
                    try
                    {
                        elem.mg = decimal.Parse(dane[14]);
                    }
                    catch
                    {
                        elem.mg = 0;
                    }
                    try
                    {
                        elem.a = decimal.Parse(dane[15]);
                    }
                    catch
                    {
                        elem.a = 0;
                    }
                    try
                    {
                        elem.b1 = decimal.Parse(dane[16]);
                    }
                    catch
                    {
                        elem.b1 = 0;
                    }
                    try
                    {
                        elem.b2 = decimal.Parse(dane[17]);
                    }
                    catch
                    {
                        elem.b2 = 0;
                    }
                    try
                    {
                        elem.c = decimal.Parse(dane[18]);
                    }
                    catch
                    {
                        elem.c = 0;
                    }
                    try
                    {
                        elem.wykonanie = decimal.Parse(dane[19]);
                    }
                    catch
                    {
                        elem.wykonanie = 0;
                    }
                    try
                    {
                        elem.odpTalerzowy = decimal.Parse(dane[20]);
                    }
                    catch
                    {
                        elem.odpTalerzowy = 0;
                    }

                    // The nutrients that the old export lacks (salt, fibre, saturated fat, sugars)
                    // start at 0. The norm belongs to podmiot 0 and is not marked as the default.
                    elem.podmiot = 0;
                    elem.sol = 0;
                    elem.blonnik = 0;
                    elem.tluszczeNasycone = 0;
                    elem.weglowodanyCukry = 0;
                    elem.domyslna = false;
                    // Existence is checked by podmiot 0 and the norm id. A second line with the
                    // same id, or an id that is already in the table, is skipped, so the first
                    // line for an id wins.
                    if (!Normy.CzyIstnieje(0, elem.idNormy.Value)) elem.Dopisz();
                }
            }
        }
        
        /// <summary>
        /// Copies symbol and value pairs, skipping any symbol already present. It then merges two
        /// spellings of the product-symbol-length parameter, one written with ł and one with l,
        /// into the spelling with ł.
        /// </summary>
        private static void ImportParametry(string pSciezka, Label pSlad)
        {
            StreamReader sr = new StreamReader(pSciezka + @"\Parametry.txt", Encoding.GetEncoding(1250));
            sr.ReadLine();
            string linia;
            int i = 0;
            while ((linia = sr.ReadLine()) != null)
            {
                i++;
                pSlad.Text = "PARAMETRY: " + i.ToString();
                pSlad.Refresh();
                if (linia.Length > 0)
                {
                    string[] dane = linia.Split('|');
                    Parametry elem = new Parametry();
                    try
                    {
                        // If the line has fewer columns, the empty catch leaves the property as a
                        // new Parametry has it. The line is still checked and may be written.
                        elem.symbol = dane[0];
                    }
                    catch { }
                    try
                    {
                        elem.wartosc = dane[1];
                    }
                    catch { }
                    // Existence is checked by symbol only, so the first line for a symbol wins.
                    if (!Parametry.CzyIstnieje(elem.symbol)) elem.Dopisz();
                }
            }
            // Both spellings are looked up after the loop, so parameters that came from the file
            // and any already in the table are both taken into account.
            Parametry param1 = Parametry.DajObiekt("DługSymboluProduktu");
            Parametry param2 = Parametry.DajObiekt("DlugSymboluProduktu");
            // With both spellings present, the ł entry keeps its value unless that value is blank;
            // then it takes the other entry's value, the other entry is deleted, and the ł entry
            // is saved. For example, ł = "" and l = "6" end as one entry, ł = "6". With only the ł
            // entry present, it is saved unchanged.
            if (param1 != null)
            {
                if (param2 != null)
                {
                    if (string.IsNullOrWhiteSpace(param1.wartosc))
                        param1.wartosc = param2.wartosc;
                    param2.Usun();
                }
                param1.Modyfikuj();
            }
            else if (param2 != null)
            {
                // With only the l spelling present, a new ł entry is created carrying its value,
                // and the old entry is deleted before the new one is written.
                param1 = new Parametry();
                param1.symbol = "DługSymboluProduktu";
                param1.wartosc = param2.wartosc;
                param2.Usun();
                param1.Dopisz();
            }               
        }

        //importuj produkty wzorcowe odpowiadające produktom z bazy microsoft
        private static void ImportDefProdukty(string pSciezka, Label pSlad)
        {
            // The template products come from DEFPROD.txt. No existence check is made, so every
            // line that parses is written.
            StreamReader sr = new StreamReader(pSciezka + @"\DEFPROD.txt", Encoding.GetEncoding(1250));
            sr.ReadLine();
            string linia;
            int i = 0;
            while ((linia = sr.ReadLine()) != null)
            {
                i++;
                pSlad.Text = "DefPRODUKTY: " + i.ToString();
                pSlad.Refresh();
                // Every 1000 lines the form gets to handle its messages. This keeps long files
                // from freezing the window without running DoEvents for every line.
                if (i % 1000 == 0) System.Windows.Forms.Application.DoEvents();
                if (linia.Length > 0)
                {
                    string[] dane = linia.Split('|');
                    DefProdukty elem = new DefProdukty();
                    int idPOld = int.Parse(dane[0]);

                    // The name (column 1) and the category (column 16) are copied as text. A line
                    // with fewer than 17 columns throws at the category line, outside any try.
                    elem.nazwa = dane[1];
                    try
                    {
                        elem.kalorie = int.Parse(dane[2]);
                    }
                    catch
                    {
                        elem.kalorie = 0;
                    }
                    try
                    {
                        // As in ImportNormy, the sum of columns 3 and 4 becomes the protein value,
                        // and a parse failure in either column gives 0.
                        elem.bialkaR = decimal.Parse(dane[3]) + decimal.Parse(dane[4]);
                    }
                    catch
                    {
                        elem.bialkaR = 0;
                    }
                    try
                    {
                        elem.tluszcze = decimal.Parse(dane[5]);
                    }
                    catch
                    {
                        elem.tluszcze = 0;
                    }
                    try
                    {
                        elem.weglowodany = decimal.Parse(dane[6]);
                    }
                    catch
                    {
                        elem.weglowodany = 0;
                    }
                    try
                    {
                        elem.ca = decimal.Parse(dane[7]);
                    }
                    catch
                    {
                        elem.ca = 0;
                    }
                    try
                    {
                        elem.p = decimal.Parse(dane[8]);
                    }
                    catch
                    {
                        elem.p = 0;
                    }
                    try
                    {
                        elem.fe = decimal.Parse(dane[9]);
                    }
                    catch
                    {
                        elem.fe = 0;
                    }
                    try
                    {
                        elem.mg = decimal.Parse(dane[10]);
                    }
                    catch
                    {
                        elem.mg = 0;
                    }
                    try
                    {
                        elem.witA = decimal.Parse(dane[11]);
                    }
                    catch
                    {
                        elem.witA = 0;
                    }
                    try
                    {
                        elem.witB1 = decimal.Parse(dane[12]);
                    }
                    catch
                    {
                        elem.witB1 = 0;
                    }
                    try
                    {
                        elem.witB2 = decimal.Parse(dane[13]);
                    }
                    catch
                    {
                        elem.witB2 = 0;
                    }
                    try
                    {
                        elem.witC = decimal.Parse(dane[14]);
                    }
                    catch
                    {
                        elem.witC = 0;
                    }
                    try
                    {
                        // The waste value from column 15 falls back to 0 like the other numbers.
                        elem.odpad = decimal.Parse(dane[15]);
                    }
                    catch
                    {
                        elem.odpad = 0;
                    }

                    elem.kategoria = dane[16];
                    elem.sol = 0;
                    elem.blonnik = 0;
                    elem.tluszczeNasycone = 0;
                    elem.weglowodanyCukry = 0;

                    try
                    {
                        // The insert is the only step of the row guarded against database errors.
                        // Parse errors are handled field by field above.
                        elem.Dopisz();
                    }
                    catch (Exception ex)
                    {
                        // As for a failed product row: No ends the import, Yes skips the row.
                        if (MessageBox.Show("DEFPROD.txt, wiersz nr " + (i + 1).ToString() + " " + elem.nazwa + Environment.NewLine + ex.Message + Environment.NewLine + Environment.NewLine + "Kontynuować wczytywanie z pominięciem tego wiersza?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                            throw;
                    }
                }
            }
        }

        //importuj produkty
        private static void ImportProdukty(string pSciezka, Label pSlad)
        {
            // Adding the map table fails if a table with this name is already in ds. The clear in
            // Importuj prevents that.
            ds.Tables.Add("Produkty");

            DataColumn colData = new DataColumn();
            // Type.GetType("System.Int32") gives the same type as typeof(int), so both map columns
            // hold ints.
            colData.DataType = System.Type.GetType("System.Int32");
            colData.ColumnName = "stara";
            ds.Tables["Produkty"].Columns.Add(colData);

            colData = new DataColumn();
            colData.DataType = System.Type.GetType("System.Int32");
            colData.ColumnName = "nowa";
            ds.Tables["Produkty"].Columns.Add(colData);

            DataRow row;

            StreamReader sr = new StreamReader(pSciezka + @"\PRODUKTY.txt", Encoding.GetEncoding(1250));
            sr.ReadLine();
            string linia;
            int i = 0;
            while ((linia = sr.ReadLine()) != null)
            {
                i++;
                pSlad.Text = "PRODUKTY: " + i.ToString();
                pSlad.Refresh();
                if (i % 1000 == 0) System.Windows.Forms.Application.DoEvents();
                if (linia.Length > 0)
                {
                    string[] dane = linia.Split('|');
                    Produkty elem = new Produkty();
                    // The old id has no fallback. A non-numeric first column throws out of the
                    // whole import before any prompt is shown.
                    int idPOld = int.Parse(dane[0]);
                    elem.symbol = dane[1];
                    elem.nazwa = dane[2];
                    try
                    {
                        elem.kalorie = int.Parse(dane[3]);
                    }
                    catch
                    {
                        elem.kalorie = 0;
                    }
                    try
                    {
                        elem.bialkaR = decimal.Parse(dane[4]) + decimal.Parse(dane[5]);
                    }
                    catch
                    {
                        elem.bialkaR = 0;
                    }
                    try
                    {
                        elem.tluszcze = decimal.Parse(dane[6]);
                    }
                    catch
                    {
                        elem.tluszcze = 0;
                    }
                    try
                    {
                        elem.weglowodany = decimal.Parse(dane[7]);
                    }
                    catch
                    {
                        elem.weglowodany = 0;
                    }
                    try
                    {
                        elem.ca = decimal.Parse(dane[8]);
                    }
                    catch
                    {
                        elem.ca = 0;
                    }
                    try
                    {
                        elem.p = decimal.Parse(dane[9]);
                    }
                    catch
                    {
                        elem.p = 0;
                    }
                    try
                    {
                        elem.fe = decimal.Parse(dane[10]);
                    }
                    catch
                    {
                        elem.fe = 0;
                    }
                    try
                    {
                        elem.mg = decimal.Parse(dane[11]);
                    }
                    catch
                    {
                        elem.mg = 0;
                    }
                    try
                    {
                        elem.witA = decimal.Parse(dane[12]);
                    }
                    catch
                    {
                        elem.witA = 0;
                    }
                    try
                    {
                        elem.witB1 = decimal.Parse(dane[13]);
                    }
                    catch
                    {
                        elem.witB1 = 0;
                    }
                    try
                    {
                        elem.witB2 = decimal.Parse(dane[14]);
                    }
                    catch
                    {
                        elem.witB2 = 0;
                    }
                    try
                    {
                        elem.witC = decimal.Parse(dane[15]);
                    }
                    catch
                    {
                        elem.witC = 0;
                    }
                    try
                    {
                        elem.odpad = decimal.Parse(dane[16]);
                    }
                    catch
                    {
                        elem.odpad = 0;
                    }
                    elem.jedn = dane[17];
                    try
                    {
                        elem.przelicz = decimal.Parse(dane[18]);
                    }
                    catch
                    {
                        elem.przelicz = 0;
                    }
                    try
                    {
                        elem.zlozony = Boolean.Parse(dane[19]);
                    }
                    catch
                    {
                        elem.zlozony = false;
                    }
                    // An empty CPV number is stored as null rather than as an empty string. The
                    // other text columns are copied exactly as read.
                    elem.nrCPV = (dane[20] == "") ? null : dane[20];
                    try
                    {
                        elem.vATProcent = int.Parse(dane[21]);
                    }
                    catch
                    {
                        elem.vATProcent = 0;
                    }
                    elem.vATNazwa = dane[22];
                    // The CPVWZZ id is copied as text. Column 23 ties the product to the
                    // Umowy_CPVWZZ entries imported at the end.
                    elem.idCPVWZZ = dane[23];
                    try
                    {
                        elem.cenaUmowna = decimal.Parse(dane[24]);
                    }
                    catch
                    {
                        elem.cenaUmowna = 0;
                    }
                    elem.sol = 0;
                    elem.blonnik = 0;
                    elem.tluszczeNasycone = 0;
                    elem.weglowodanyCukry = 0;

                    // Products are matched by name. If a product with this name already exists,
                    // for example from an earlier line of this file, the old id is mapped to that
                    // product and nothing new is written. Two old ids sharing one name therefore
                    // both map to one new id.
                    Produkty elem2 = Produkty.DajNazwa(elem.nazwa);
                    if (elem2 != null)
                    {
                        row = ds.Tables["Produkty"].NewRow();
                        row["stara"] = idPOld;
                        row["nowa"] = (int)elem2.idProduktu;

                        ds.Tables["Produkty"].Rows.Add(row);
                    }
                    else
                    {
                        try
                        {
                            // The map row reads elem.idProduktu after Dopisz, so it depends on
                            // Dopisz setting the new id. If Dopisz throws, no map row is added.
                            elem.Dopisz();
                            row = ds.Tables["Produkty"].NewRow();
                            row["stara"] = idPOld;
                            row["nowa"] = (int)elem.idProduktu;

                            ds.Tables["Produkty"].Rows.Add(row);
                        }
                        catch (Exception ex)
                        {
                            // Yes skips the line, and its old id gets no map row. Category
                            // assignments for that id are then reported in PrzydzialKategorii, and
                            // deliveries for it are offered for skipping in ImportDostawy. No ends
                            // the whole import, leaving the tables filled only up to this point.
                            if (MessageBox.Show("Produktu.txt, wiersz nr " + (i + 1).ToString() + " " + elem.nazwa + Environment.NewLine + ex.Message + Environment.NewLine + Environment.NewLine + "Kontynuować wczytywanie z pominięciem tego wiersza?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                                throw ex;
                        }
                    }
                }
            }
        }

        //importuj kategorie
        private static void ImportKategorie(string pSciezka, Label pSlad)
        {
            // This map is read only by ImportPrzydzialKategorii, which therefore has to run after
            // this method.
            ds.Tables.Add("Kategorie");

            DataColumn colData = new DataColumn();
            colData.DataType = System.Type.GetType("System.Int32");
            colData.ColumnName = "stara";
            ds.Tables["Kategorie"].Columns.Add(colData);

            colData = new DataColumn();
            colData.DataType = System.Type.GetType("System.Int32");
            colData.ColumnName = "nowa";
            ds.Tables["Kategorie"].Columns.Add(colData);

            DataRow row;

            StreamReader sr = new StreamReader(pSciezka + @"\KATEGORIE.txt", Encoding.GetEncoding(1250));
            string linia;
            sr.ReadLine();
            int i = 0;
            while ((linia = sr.ReadLine()) != null)
            {
                i++;
                pSlad.Text = "KATEGORIE: " + i.ToString();
                pSlad.Refresh();
                if (linia.Length > 0)
                {
                    int idP;
                    string[] dane = linia.Split('|');
                    Kategorie elem = new Kategorie();
                    // Like the product id, the old category id has no fallback. A non-numeric
                    // first column ends the import.
                    idP = int.Parse(dane[0]);
                    elem.nazwa = dane[1];
                    try
                    {
                        elem.norma = decimal.Parse(dane[2]);
                    }
                    catch
                    {
                        elem.norma = 0;
                    }
                    try
                    {
                        // The columns are not read in order: the number is in column 5, the
                        // description in column 4 and the percentage of the norm in column 3.
                        elem.nr = int.Parse(dane[5]);
                    }
                    catch
                    {
                        elem.nr = 0;
                    }
                    elem.opis = dane[4];
                    try
                    {
                        elem.procentNormy = decimal.Parse(dane[3]);
                    }
                    catch
                    {
                        elem.procentNormy = 0;
                    }

                    // Only categories whose name is not yet present are written and mapped. A line
                    // repeating a name gets no map row, so assignments using its old id are
                    // reported as missing in PrzydzialKategorii.
                    if (!Kategorie.CzyIstnieje(elem.nazwa))
                    {
                        elem.Dopisz();

                        row = ds.Tables["Kategorie"].NewRow();
                        row["stara"] = idP;
                        row["nowa"] = (int)elem.idKategorii;

                        ds.Tables["Kategorie"].Rows.Add(row);
                    }
                }
            }
        }

        //importuj kategorie CPV
        private static void ImportKategorieCPV(string pSciezka, Label pSlad)
        {
            // CPV categories do not use any id map. They are keyed by their CPV number.
            StreamReader sr = new StreamReader(pSciezka + @"\KATEGORIE_CPV.txt", Encoding.GetEncoding(1250));
            sr.ReadLine();
            string linia;
            int i = 0;
            while ((linia = sr.ReadLine()) != null)
            {
                i++;
                pSlad.Text = "KATEGORIE_CPV: " + i.ToString();
                pSlad.Refresh();
                if (linia.Length > 0)
                {
                    string[] dane = linia.Split('|');
                    KategorieCPV elem = new KategorieCPV();

                    elem.nrCPV = dane[0];
                    elem.nazwa = dane[1];
                    elem.opis = dane[2];

                    // The first line for a given CPV number wins, and later lines with that number
                    // are skipped.
                    if (!KategorieCPV.CzyIstnieje(elem.nrCPV)) elem.Dopisz();
                }
            }
        }

        //importuj przydzial kategorii
        private static void ImportPrzydzialKategorii(string pSciezka, Label pSlad)
        {
            // Each line assigns an old product id to an old category id with a percentage. Both
            // ids are translated through the maps before the row is written.
            StreamReader sr = new StreamReader(pSciezka + @"\PRZYDZIAL_KATEGORIi.txt", Encoding.GetEncoding(1250));
            sr.ReadLine();
            string linia;
            int i = 0;
            DataView dataView;

            while ((linia = sr.ReadLine()) != null)
            {
                i++;
                pSlad.Text = "PRZYDZIAL_KATEGORII: " + i.ToString();
                pSlad.Refresh();
                if (linia.Length > 0)
                {
                    string[] dane = linia.Split('|');
                    PrzydzialKategorii elem = new PrzydzialKategorii();

                    try
                    {
                        // An unparsable id becomes 0. It is then looked up like any other old id,
                        // and unless 0 itself was mapped, the lookup fails and the line is
                        // skipped.
                        elem.idProduktu = int.Parse(dane[0]);
                    }
                    catch
                    {
                        elem.idProduktu = 0;
                    }
                    try
                    {
                        elem.idKategorii = int.Parse(dane[1]);
                    }
                    catch
                    {
                        elem.idKategorii = 0;
                    }
                    try
                    {
                        elem.procent = decimal.Parse(dane[2]);
                    }
                    catch
                    {
                        elem.procent = 0;
                    }

                    // A new view is built for each line. Sorting on "stara" lets Find search that
                    // column, returning the index of the matching row or -1. Indexing the view
                    // with -1 throws, and the catch then handles the miss.
                    dataView = new DataView(ds.Tables["Kategorie"]);
                    dataView.Sort = "stara";
                    // True means both lookups succeeded. It is cleared when
                    // either id has no mapping.
                    bool znaleziono = true;

                    try
                    {
                        // The "nowa" value is read as an object and converted back to int through
                        // ToString and int.Parse. The old category id in elem is replaced by the
                        // new one.
                        elem.idKategorii = int.Parse(dataView[dataView.Find((int)elem.idKategorii)]["nowa"].ToString());
                    }
                    catch (Exception ex)
                    {
                        znaleziono = false;
                        MessageBox.Show("Przydzial_Kategorii: idProduktuAccess=" + elem.idProduktu.Value.ToString()+"("+ex.Message+")");
                    }

                    dataView = new DataView(ds.Tables["Produkty"]);
                    dataView.Sort = "stara";

                    try
                    {
                        // The product lookup runs even when the category lookup has already
                        // failed, so one line can show two messages. On a miss, the message shows
                        // the old product id, because elem.idProduktu has not been replaced yet.
                        elem.idProduktu = int.Parse(dataView[dataView.Find((int)elem.idProduktu)]["nowa"].ToString());
                    }
                    catch (Exception ex)
                    {
                        znaleziono = false;
                        MessageBox.Show("Przydzial_Kategorii: idProduktuAccess=" + elem.idProduktu.Value.ToString() + "(" + ex.Message + ")");
                    }

                    // A row is written only when both ids were translated and the pair is new. For
                    // example, old product 17 mapped to 240 and old category 3 mapped to 5 give
                    // the pair (240, 5). A failed insert is shown in a message and the loop
                    // continues without a prompt.
                    if(znaleziono)
                        if (!PrzydzialKategorii.CzyIstnieje(elem.idProduktu.Value, elem.idKategorii.Value))
                        {
                            try
                            {
                                elem.Dopisz();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message + "\nId produktu=" + elem.idProduktu.ToString() + "\nId kategorii=" + elem.idKategorii.ToString());
                            }
                        }
                }
            }
        }

        //importuj posiłki
        private static void ImportPosilki(string pSciezka, Label pSlad)
        {
            // Meals use no id map. They are keyed by date and meal type.
            StreamReader sr = new StreamReader(pSciezka + @"\POSILKI.txt", Encoding.GetEncoding(1250));
            sr.ReadLine();
            string linia;
            int i = 0;
            while ((linia = sr.ReadLine()) != null)
            {
                i++;
                pSlad.Text = "POSILKI: " + i.ToString();
                pSlad.Refresh();
                if (i % 1000 == 0) System.Windows.Forms.Application.DoEvents();
                if (linia.Length > 0)
                {
                    string[] dane = linia.Split('|');
                    Posilki elem = new Posilki();

                    try
                    {
                        // The date is parsed with the current culture. An unparsable date becomes
                        // DateTime.MinValue, and the row is still checked and written.
                        elem.dataPosilku = System.DateTime.Parse(dane[0]);
                    }
                    catch
                    {
                        elem.dataPosilku = System.DateTime.MinValue;
                    }
                    try
                    {
                        elem.typ = int.Parse(dane[1]);
                    }
                    catch
                    {
                        elem.typ = 0;
                    }
                    try
                    {
                        elem.iloscDzieci = int.Parse(dane[2]);
                    }
                    catch
                    {
                        elem.iloscDzieci = 0;
                    }
                    try
                    {
                        elem.iloscPersonelu = int.Parse(dane[3]);
                    }
                    catch
                    {
                        elem.iloscPersonelu = 0;
                    }
                    try
                    {
                        elem.iloscPracKuchni = int.Parse(dane[4]);
                    }
                    catch
                    {
                        elem.iloscPracKuchni = 0;
                    }
                    // The distribution of people and the menu are copied as text exactly as read.
                    elem.rozkladOsob = dane[5];
                    elem.menu = dane[6];

                    // Existence is checked by podmiot 0, date and type, so a second line for the
                    // same date and type is skipped.
                    if (!Posilki.CzyIstnieje(0, System.Convert.ToDateTime(elem.dataPosilku), elem.typ.Value)) elem.Dopisz();
                }
            }
        }

        /// <summary>
        /// Supplier ids are text taken from the first column. This runs before Faktury and Dostawy,
        /// so the suppliers they refer to already exist with their names.
        /// </summary>
        private static void ImportDostawcy(string pSciezka, Label pSlad)
        {
            StreamReader sr = new StreamReader(pSciezka + @"\DOSTAWCY.txt", Encoding.GetEncoding(1250));
            sr.ReadLine();
            string linia;
            int i = 0;
            while ((linia = sr.ReadLine()) != null)
            {
                i++;
                pSlad.Text = "DOSTAWCY: " + i.ToString();
                pSlad.Refresh();
                if (linia.Length > 0)
                {
                    string[] dane = linia.Split('|');
                    Dostawcy elem = new Dostawcy();

                    elem.idDostawcy = dane[0];
                    elem.nazwa = dane[1];

                    // The first line for a supplier id wins. ImportDostawy later creates a
                    // supplier with an empty name for any id it meets that is still missing.
                    if (!Dostawcy.CzyIstnieje(elem.idDostawcy))
                    {
                        elem.Dopisz();
                    }
                }
            }
        }

        /// <summary>
        /// Invoice columns: 0 is the supplier id, 1 the invoice number, 2 the delivery date, 3 to 5
        /// the gross, net and VAT amounts, and 6 the issue date.
        /// </summary>
        private static void ImportFaktury(string pSciezka, Label pSlad)
        {
            StreamReader sr = new StreamReader(pSciezka + @"\FAKTURY.txt", Encoding.GetEncoding(1250));
            sr.ReadLine();
            string linia;
            int i = 0;
            while ((linia = sr.ReadLine()) != null)
            {
                i++;
                pSlad.Text = "FAKTURY: " + i.ToString();
                pSlad.Refresh();
                if (i % 1000 == 0) System.Windows.Forms.Application.DoEvents();
                if (linia.Length > 0)
                {
                    string[] dane = linia.Split('|');
                    Faktury elem = new Faktury();

                    elem.idDostawcy = dane[0];
                    elem.faktura = dane[1];

                    try
                    {
                        // Unlike the meal and delivery dates, an unparsable invoice date becomes
                        // null here, not DateTime.MinValue.
                        elem.dataWystawienia = DateTime.Parse(dane[6]);
                    }
                    catch
                    {
                        elem.dataWystawienia = null;
                    }
                    try
                    {
                        elem.wartosc = decimal.Parse(dane[3]);
                    }
                    catch
                    {
                        elem.wartosc = 0;
                    }
                    try
                    {
                        elem.wartoscNetto = decimal.Parse(dane[4]);
                    }
                    catch
                    {
                        elem.wartoscNetto = 0;
                    }
                    try
                    {
                        elem.wartoscVAT = decimal.Parse(dane[5]);
                    }
                    catch
                    {
                        elem.wartoscVAT = 0;
                    }
                    try
                    {
                        elem.dataDostawy = DateTime.Parse(dane[2]);
                    }
                    catch
                    {
                        elem.dataDostawy = null;
                    }

                    // Invoices are keyed by supplier and number, so the same number under two
                    // suppliers gives two invoices. The supplier is not checked here.
                    if (!Faktury.CzyIstnieje(elem.idDostawcy, elem.faktura)) elem.Dopisz();
                }
            }
        }

        //importuj dostawy
        private static void ImportDostawy(string pSciezka, Label pSlad)
        {
            // ImportWydanie reads this map to translate the old delivery ids in WYDANIE.txt.
            ds.Tables.Add("Dostawy");

            DataColumn colData = new DataColumn();
            colData.DataType = System.Type.GetType("System.Int32");
            colData.ColumnName = "stara";
            ds.Tables["Dostawy"].Columns.Add(colData);

            colData = new DataColumn();
            colData.DataType = System.Type.GetType("System.Int32");
            colData.ColumnName = "nowa";
            ds.Tables["Dostawy"].Columns.Add(colData);

            DataRow row;

            StreamReader sr = new StreamReader(pSciezka + @"\DOSTAWY.txt", Encoding.GetEncoding(1250));
            sr.ReadLine();
            string linia;
            int idD;
            int i = 0;
            while ((linia = sr.ReadLine()) != null)
            {
                i++;
                pSlad.Text = "DOSTAWY: " + i.ToString();
                pSlad.Refresh();
                if (i % 1000 == 0) System.Windows.Forms.Application.DoEvents();
                if (linia.Length > 0)
                {
                    string[] dane = linia.Split('|');
                    Dostawy elem = new Dostawy();

                    // The old delivery id has no fallback. A non-numeric first column ends the
                    // import.
                    idD = int.Parse(dane[0]);

                    try
                    {
                        elem.idProduktu = int.Parse(dane[1]);
                    }
                    catch
                    {
                        elem.idProduktu = 0;
                    }

                    elem.idDostawcy = dane[2];

                    try
                    {
                        elem.dataDostawy = System.DateTime.Parse(dane[3]);
                    }
                    catch
                    {
                        elem.dataDostawy = System.DateTime.MinValue;
                    }
                    try
                    {
                        // The quantity in the file is divided by 1000. For example, 2500 becomes
                        // 2,5. ImportWydanie divides its quantity the same way.
                        elem.ilosc = decimal.Parse(dane[4]) / 1000;
                    }
                    catch
                    {
                        elem.ilosc = 0;
                    }
                    try
                    {
                        elem.cenaJedn = decimal.Parse(dane[5]);
                    }
                    catch
                    {
                        elem.cenaJedn = 0;
                    }
                    try
                    {
                        elem.inwentaryzacja = Boolean.Parse(dane[6]);
                    }
                    catch
                    {
                        elem.inwentaryzacja = false;
                    }

                    elem.faktura = dane[7];
                    try
                    {
                        elem.wartosc = decimal.Parse(dane[8]);
                    }
                    catch
                    {
                        elem.wartosc = 0;
                    }
                    try
                    {
                        elem.wartoscNetto = decimal.Parse(dane[9]);
                    }
                    catch
                    {
                        elem.wartoscNetto = 0;
                    }
                    try
                    {
                        elem.wartoscVAT = decimal.Parse(dane[10]);
                    }
                    catch
                    {
                        elem.wartoscVAT = 0;
                    }
                    try
                    {
                        elem.vATProcent = int.Parse(dane[11]);
                    }
                    catch
                    {
                        elem.vATProcent = 0;
                    }
                    // VAT name, inventory-protocol number (column 15) and invoice number (column
                    // 7) are copied as text. The invoice number is then used to find or create the
                    // invoice.
                    elem.vATNazwa = dane[12];
                    try
                    {
                        elem.czyEdytowane = Boolean.Parse(dane[13]);
                    }
                    catch
                    {
                        elem.czyEdytowane = false;
                    }
                    try
                    {
                        elem.dataEdycji = DateTime.Parse(dane[14]);
                    }
                    catch
                    {
                        elem.dataEdycji = null;
                    }
                    elem.nrProtInwent = dane[15];

                    // As in ImportPrzydzialKategorii, the product map is sorted on the old id so
                    // that Find can search it.
                    DataView dataView = new DataView(ds.Tables["Produkty"]);
                    dataView.Sort = "stara";

                    // An old product id with no mapping, such as a product skipped earlier, makes
                    // Find return -1. As for a failed product row, the user decides whether to skip
                    // the delivery (it then gets no mapping) or to end the import.
                    int nrProduktu = dataView.Find((int)elem.idProduktu);
                    if (nrProduktu < 0)
                    {
                        string blad = "DOSTAWY.txt, wiersz nr " + (i + 1).ToString() + " " + elem.faktura + Environment.NewLine + "Brak produktu o identyfikatorze " + elem.idProduktu.ToString();
                        if (MessageBox.Show(blad + Environment.NewLine + Environment.NewLine + "Kontynuować wczytywanie z pominięciem tego wiersza?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                            throw new Exception(blad);
                        continue;
                    }
                    // From here on, elem carries the new product id. The delivery is skipped if
                    // its product has no map row.
                    elem.idProduktu = int.Parse(dataView[nrProduktu]["nowa"].ToString());

                    // A supplier missing from DOSTAWCY.txt is created with an empty name, so every
                    // written delivery has a supplier row.
                    if (!Dostawcy.CzyIstnieje(Convert.ToString(elem.idDostawcy)))
                    {
                        Dostawcy dost = new Dostawcy();
                        dost.idDostawcy = elem.idDostawcy;
                        dost.nazwa = "";
                        dost.Dopisz();
                    }
                    // A missing invoice is created with this delivery's date as its delivery date
                    // and zero amounts. Its issue date is not set. The supplier and invoice
                    // created here remain even if the delivery insert below fails.
                    if (!Faktury.CzyIstnieje(elem.idDostawcy, elem.faktura))
                    {
                        Faktury fakt = new Faktury();
                        fakt.dataDostawy = elem.dataDostawy;
                        fakt.faktura = elem.faktura;
                        fakt.idDostawcy = elem.idDostawcy;
                        fakt.wartosc = 0;
                        fakt.wartoscNetto = 0;
                        fakt.wartoscVAT = 0;
                        fakt.Dopisz();
                    }

                    try
                    {
                        elem.Dopisz();
                    }
                    catch (Exception ex)
                    {
                        // A failed insert is not retried. As for a failed product row, answering No
                        // ends the import; Yes skips the row, and that old id then has no mapping.
                        elem.faktura = "";
                        // The prompt shows dane[7], the invoice number read from the file, because
                        // elem.faktura was cleared just before.
                        if (MessageBox.Show("DOSTAWY.txt, wiersz nr " + (i + 1).ToString() + " " + dane[7] + Environment.NewLine + ex.Message + Environment.NewLine + Environment.NewLine + "Kontynuować wczytywanie z pominięciem tego wiersza?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                            throw;
                        continue;
                    }

                    // A mapping row is added only for a delivery that was written, with the id
                    // Dopisz filled in.
                    row = ds.Tables["Dostawy"].NewRow();
                    // Keyed by the old id from column 0, which is the id WYDANIE.txt uses in its
                    // third column.
                    row["stara"] = idD;
                    row["nowa"] = (int)elem.idDostawy;

                    ds.Tables["Dostawy"].Rows.Add(row);
                }
            }
        }

        //importuj wydanie
        private static void ImportWydanie(string pSciezka, Label pSlad)
        {
            // Meal-issue lines refer to deliveries by their old ids, so this step must follow
            // ImportDostawy in the same run.
            StreamReader sr = new StreamReader(pSciezka + @"\WYDANIE.txt", Encoding.GetEncoding(1250));
            sr.ReadLine();
            string linia;
            int i = 0;
            while ((linia = sr.ReadLine()) != null)
            {
                i++;
                pSlad.Text = "WYDANIE: " + i.ToString();
                pSlad.Refresh();
                if (i % 1000 == 0) System.Windows.Forms.Application.DoEvents();
                if (linia.Length > 0)
                {
                    string[] dane = linia.Split('|');
                    Wydanie elem = new Wydanie();

                    try
                    {
                        elem.dataPosilku = System.DateTime.Parse(dane[0]);
                    }
                    catch
                    {
                        elem.dataPosilku = System.DateTime.MinValue;
                    }
                    try
                    {
                        elem.typ = int.Parse(dane[1]);
                    }
                    catch
                    {
                        elem.typ = 0;
                    }
                    try
                    {
                        // An unparsable delivery id becomes 0. It is then looked up in the map
                        // like any other old id.
                        elem.idDostawy = int.Parse(dane[2]);
                    }
                    catch
                    {
                        elem.idDostawy = 0;
                    }
                    try
                    {
                        // Divided by 1000 in the same way as the delivery quantity.
                        elem.ilosc = decimal.Parse(dane[3]) / 1000;
                    }
                    catch
                    {
                        elem.ilosc = 0;
                    }
                    try
                    {
                        elem.procSpozycia = decimal.Parse(dane[4]);
                    }
                    catch
                    {
                        elem.procSpozycia = 0;
                    }
                    try
                    {
                        elem.wartoscP = decimal.Parse(dane[5]);
                    }
                    catch
                    {
                        elem.wartoscP = 0;
                    }

                    DataView dataView = new DataView(ds.Tables["Dostawy"]);
                    dataView.Sort = "stara";
                    // An old delivery id with no mapping (a delivery row skipped earlier) is
                    // reported and the row skipped, as PrzydzialKategorii does.
                    int nrDostawy = dataView.Find((int)elem.idDostawy);
                    if (nrDostawy < 0)
                    {
                        MessageBox.Show("WYDANIE.txt, wiersz nr " + (i + 1).ToString() + Environment.NewLine + "Brak dostawy o identyfikatorze " + elem.idDostawy.ToString());
                        continue;
                    }
                    // Replaces the old delivery id with the new one before the existence check, so
                    // the check below compares new ids.
                    elem.idDostawy = int.Parse(dataView[nrDostawy]["nowa"].ToString());

                    // Existence is checked by podmiot 0, date, meal type and new delivery id, so a
                    // second line for the same meal and delivery is skipped rather than added.
                    if (!Wydanie.CzyIstnieje(0, System.Convert.ToDateTime(elem.dataPosilku), elem.typ.Value, elem.idDostawy.Value))
                    {
                        try
                        {
                            elem.Dopisz();
                        }
                        catch (Exception ex)
                        {
                            // A failed insert is shown in a message, the row is skipped and the
                            // loop continues. There is no prompt to end the import.
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This contract file is optional. When the file is missing, the method returns before
        /// reading anything, and the recreated table stays empty.
        /// </summary>
        private static void ImportUmowyRamowe(string pSciezka, Label pSlad)
        {
            FileInfo fi = new FileInfo(pSciezka + @"\UmowyRamowe.txt");
            if (!fi.Exists) return;
            StreamReader sr = new StreamReader(pSciezka + @"\UmowyRamowe.txt", Encoding.GetEncoding(1250));
            sr.ReadLine();
            string linia;
            int i = 0;
            while ((linia = sr.ReadLine()) != null)
            {
                i++;
                pSlad.Text = "UMOWYRAMOWE: " + i.ToString();
                pSlad.Refresh();
                if (linia.Length > 0)
                {
                    string[] dane = linia.Split('|');
                    UmowyRamowe elem = new UmowyRamowe();

                    // Each field has its own empty catch. A missing or unparsable column leaves
                    // that property as a new UmowyRamowe has it, and the line is still checked and
                    // may be written.
                    try
                    {
                        elem.idUmowy = dane[0];
                    }
                    catch { }
                    try
                    {
                        elem.nazwaSkr = dane[1];
                    }
                    catch { }
                    try
                    {
                        elem.opis = dane[2];
                    }
                    catch { }
                    try
                    {
                        elem.wartBrutto = decimal.Parse(dane[3]);
                    }
                    catch { }
                    try
                    {
                        elem.dataOd = DateTime.Parse(dane[4]);
                    }
                    catch { }
                    try
                    {
                        elem.dataDo = DateTime.Parse(dane[5]);
                    }
                    catch { }
                    try
                    {
                        elem.liczbaDniZywienia = int.Parse(dane[6]);
                    }
                    catch { }
                    // podmiot is not set in this method. The check uses the value a new
                    // UmowyRamowe starts with, together with the contract id, and the first line
                    // for an id wins.
                    if (!UmowyRamowe.CzyIstnieje((int)elem.podmiot, elem.idUmowy)) elem.Dopisz();
                }
            }
        }

        /// <summary>
        /// Optional like the contract file. Each line links a contract id to a CPVWZZ id, the same
        /// kind of id that products carry from column 23 of PRODUKTY.txt.
        /// </summary>
        private static void ImportUmowy_CPVWZZ(string pSciezka, Label pSlad)
        {
            FileInfo fi = new FileInfo(pSciezka + @"\Umowy_CPVWZZ.txt");
            if (!fi.Exists) return;
            StreamReader sr = new StreamReader(pSciezka + @"\Umowy_CPVWZZ.txt", Encoding.GetEncoding(1250));
            sr.ReadLine();
            string linia;
            int i = 0;
            while ((linia = sr.ReadLine()) != null)
            {
                i++;
                pSlad.Text = "UMOWY_CPVWZZ: " + i.ToString();
                pSlad.Refresh();
                if (linia.Length > 0)
                {
                    string[] dane = linia.Split('|');
                    Umowy_CPVWZZ elem = new Umowy_CPVWZZ();

                    try
                    {
                        elem.idUmowy = dane[0];
                    }
                    catch { }
                    try
                    {
                        elem.idCPVWZZ = dane[1];
                    }
                    catch { }
                    // The check uses the podmiot a new object starts with, plus both ids, so only
                    // a repeated pair is skipped. One contract can be linked to many CPVWZZ ids.
                    if (!Umowy_CPVWZZ.CzyIstnieje((int)elem.podmiot, elem.idUmowy, elem.idCPVWZZ)) elem.Dopisz();
                }
            }
        }
    }
}
