/*
 * Brings a SQL Server database up to schema version 22, and creates any missing tables when work
 * starts on an empty database. SprawdzWersjeDB reads the stored number through WersjaDB.DajObiekt
 * and runs a chain of if blocks, mostly one per number. Each block changes tables or views through
 * the shared baza connection and an AnalizaBazySql helper, then raises the in-memory number so
 * that the next block matches in the same call. ZalozTabele creates each missing table in turn,
 * and for a new WersjaDB table it writes version 0, the value the first block of the chain
 * expects. Both methods are static, share the single baza field and show handled errors with
 * MessageBox.
 */
using System.Windows.Forms;
using Infra.Narzedzia;
using System.Collections;
using System.Data;
using System;
using System.IO;

namespace Bravafen
{
    /// <summary>
    /// Has only static members: the public constructor does nothing, and both methods reach the
    /// database through the static baza field and local AnalizaBazySql helpers.
    /// </summary>
    class Struktury
    {
        /// <summary>
        /// Taken once from Module1.db when the class is first used. Every PolBezW call, transaction
        /// call and AnalizaBazySql helper in both methods works through this one connection object.
        /// </summary>
        private static Infra.Bazy.DostepBd baza = Module1.db;

        /// <summary>
        /// Has nothing to initialise, because all state in the class is static.
        /// </summary>
        public Struktury()
	    {        
	    }

        // Wykonuje sprawdzenie czy struktura bazy danych jest odpowiednia dla
        // danej wersji programu. Jeśli nie, to stosownej strukturze
        // dostosowuje bazę danych.
        // Jeżeli zwraca false, to proces trzeba zakończyć!!!
        public static bool SprawdzWersjeDB()
        {
            // s holds the create or alter script of the current step and s1 the batch that first
            // drops an existing view of the same name. Each step assigns them before using them,
            // so no script carries over from an earlier step.
            String s, s1;

            // Pobranie informacji o wersji bazy danych
            //
            WersjaDB wd = WersjaDB.DajObiekt();
            // Starts false on every call. The backup prompt in the steps from 17 on is therefore
            // shown at most once per call: the first step that needs it sets the flag from
            // Bezpieczenstwo.KopiaBazyDanych, and later steps in the same call skip the prompt.
            bool czy_kopia_bazy_danych = false;
            // Schema helper bound to the same baza connection. Its checks (CzyJestTabela,
            // CzyTabelaMaKolumne) let several steps skip work that is already present, and its
            // Boolean results decide whether a step goes on to record its new version.
            Infra.Narzedzia.AnalizaBazySql abd = new Infra.Narzedzia.AnalizaBazySql(baza);

            // --------------
            // Aktualizacja
            // Wersja 0->1
            // Utworzenie obiektu w tabel WersjaDB
            // ---------------
            if (wd.wersja == 0)
            {
                // The steps run top to bottom in one call, and each one raises wd.wersja. A
                // database found at 0 therefore continues into the following blocks unless a step
                // returns early. This block makes no schema change; it only moves the number to 1
                // through Usun and Dopisz.
                wd.wersja = 1;
                wd.Usun();
                wd.Dopisz();
            }

            // --------------
            // Aktualizacja
            // Wersja 1->2
            // Podniesienie numeru wersji
            // ---------------
            if (wd.wersja == 1)
            {
                // Same bump-only pattern as the block above. No table or view is changed for
                // version 2.
                wd.wersja = 2;
                wd.Usun();
                wd.Dopisz();
            }

            // --------------------
            // Uaktualenienie widoków dla tabeli tymczasowej DataTMP
            // Wersja 2->3
            // --------------------
            if (wd.wersja == 2)
            {
                // Widok dla listy wydań
                s1 = "if exists (select * from dbo.sysobjects where id = object_id('VWydaniaPosilkow') )\r\n" +
                    "                           begin\r\n" +
                    "	                         drop view VWydaniaPosilkow\r\n" +
                    "                           end";

                // The view returns one row per meal type, product and ProcSpozycia value, for the
                // single day stored in DataTMP under Klucz 'POSILKI'. Without that row the date
                // comparison matches nothing and the view is empty. Masa is Przelicz times the
                // summed Ilosc, and Cena is the summed WartoscP over the summed Ilosc. Example:
                // Przelicz 0.5, Ilosc 3 and 1, WartoscP 6.00 and 2.00 give Masa 2.000 and Cena
                // 2.00. Only issue lines with Typ below 10 are counted.
                s = @"
                        -------------------------------------------
                        -- PARAMETR w tabeli DataTMP, klucz='POSILKI'
                        -------------------------------------------
                        -- Informacje o posiłkach 
                        -- wydanych w dniu z parametru
                        -------------------------------------------

                        CREATE VIEW VWydaniaPosilkow (
	                        DataPosilku,
	                        Typ,
	                        SIlosc,
	                        Nazwa,
	                        Wartosc,
	                        Przelicz,
                            Masa,
	                        IdProduktu,
                            Cena,
	                        Jedn,
	                        Kalorie,
	                        BialkaR,
	                        BialkaZw,
	                        Tluszcze,
	                        Weglowodany,
	                        Ca,
	                        P,
	                        Fe,
	                        Mg,
	                        WitA,
	                        WitB1,
	                        WitB2,
	                        WitC,
                            Zlozony,
							ProcSpozycia
                        ) 
                        AS SELECT 
                            WYDANIE.DataPosilku, 
	                        convert(smallint, WYDANIE.Typ), 
	                        convert(decimal(16,3), Sum(WYDANIE.Ilosc)), 
       	                    convert(varchar(100), PRODUKTY.Nazwa), 
	                        convert(decimal(16,2), Sum(WYDANIE.WartoscP)), 
	                        convert(decimal(8,3), PRODUKTY.Przelicz), 
	                        convert(decimal(16,3), PRODUKTY.Przelicz * Sum(WYDANIE.Ilosc)), 
       	                    convert(int, PRODUKTY.IdProduktu), 	
                            convert(decimal(16,2), Sum(WYDANIE.WartoscP)/Sum(WYDANIE.Ilosc)),
	                        convert(varchar(50), PRODUKTY.Jedn), 
       	                    convert(int, PRODUKTY.Kalorie), 
	                        convert(decimal(9,3), PRODUKTY.BialkaR), 
	                        convert(decimal(9,3), PRODUKTY.BialkaZw), 
	                        convert(decimal(9,3), PRODUKTY.Tluszcze), 
       	                    convert(decimal(9,3), PRODUKTY.Weglowodany), 
	                        convert(decimal(9,3), PRODUKTY.Ca), 
	                        convert(decimal(9,3), PRODUKTY.P), 
	                        convert(decimal(9,3), PRODUKTY.Fe), 
	                        convert(decimal(9,3), PRODUKTY.Mg), 
       	                    convert(decimal(10,3), PRODUKTY.WitA), 
	                        convert(decimal(10,3), PRODUKTY.WitB1), 
	                        convert(decimal(10,3), PRODUKTY.WitB2), 
	                        convert(decimal(10,3), PRODUKTY.WitC), 
       	                    convert(bit, PRODUKTY.Zlozony), 
	                        convert(decimal(6,3),coalesce(WYDANIE.ProcSpozycia, 0))
                        FROM PRODUKTY 
                            INNER JOIN (DOSTAWY INNER JOIN WYDANIE ON DOSTAWY.IdDostawy = WYDANIE.IdDostawy) 
   	                            ON PRODUKTY.IdProduktu = DOSTAWY.IdProduktu

                            WHERE WYDANIE.Typ<10 and 
	                            WYDANIE.DataPosilku=(select BiezData from DataTMP where Klucz='POSILKI')

                            GROUP BY WYDANIE.DataPosilku, WYDANIE.Typ, PRODUKTY.Nazwa, PRODUKTY.Przelicz, 
	                            PRODUKTY.IdProduktu, PRODUKTY.Jedn, PRODUKTY.Kalorie, PRODUKTY.BialkaR, 
	                            PRODUKTY.BialkaZw, PRODUKTY.Tluszcze, PRODUKTY.Weglowodany, PRODUKTY.Ca, 
	                            PRODUKTY.P, PRODUKTY.Fe, PRODUKTY.Mg, PRODUKTY.WitA, PRODUKTY.WitB1, 
	                            PRODUKTY.WitB2, PRODUKTY.WitC, PRODUKTY.Zlozony, WYDANIE.ProcSpozycia
                ";

                try
                {
                    // The drop, the create and the version record all run between OtworzTransakcje
                    // and ZamknijTransakcje(true). The drop has to come first, because CREATE VIEW
                    // fails while a view with that name exists.
                    baza.OtworzTransakcje();
                    baza.PolBezW(s1);
                    baza.PolBezW(s);
                    wd.wersja = 3;
                    wd.Usun();
                    wd.Dopisz();
                    baza.ZamknijTransakcje(true);
                }
                catch (System.Exception ex)
                {
                    // Closes the transaction with false, shows the full exception text including
                    // the stack trace, and returns false. None of the later blocks run in this
                    // call, even though wd.wersja may already hold 3 in memory.
                    baza.ZamknijTransakcje(false);
                    MessageBox.Show(ex.ToString());
                    return false;
                }
            }

            // --------------------
            // Uaktualenienie widoków dla tabeli tymczasowej DataTMP
            // Wersja 3->4
            // --------------------
            if (wd.wersja == 3)
            {
                // Widok dla listy wydań
                s1 = "if exists (select * from dbo.sysobjects where id = object_id('VNormyKategorii') )\r\n" +
                    "                           begin\r\n" +
                    "	                         drop view VNormyKategorii\r\n" +
                    "                           end";

                // Works per category and meal type for the day in DataTMP under 'NORMYKAT'. For
                // each issue line, SIloscGramow adds Ilosc × 1000 × the category's Procent ×
                // Przelicz × ProcSpozycia, divided by that meal's IloscDzieci + IloscPersonelu +
                // IloscPracKuchni. Example: Ilosc 2, Procent 0.5, Przelicz 1, ProcSpozycia 1 and
                // 20 people give 2 × 1000 × 0.5 / 20 = 50.000. A meal with no people makes the
                // division fail, which the 11->12 form guards against.
                s = @"
                        ----------------------------------------------
                        -- PARAMETR w tabeli DataTMP, klucz='NORMYKAT'
                        ----------------------------------------------
                        -- Informacje o normach w posiłkach 
                        -- wydanych w dniu z parametru
                        -------------------------------------------

                        CREATE VIEW VNormyKategorii
                        (
                                IdKategorii,
                                Nazwa,
                                Typ,
                                Norma,
                                SIloscGramow
                        )
                        AS SELECT
                                convert(int, Kategorie.IdKategorii),
                                convert(varchar(50), Kategorie.Nazwa),
                                convert(smallint, Posilki.Typ),
                                convert(decimal(6,2), Kategorie.Norma),
                                convert(decimal(16,3), 
                                                sum((Wydanie.Ilosc * 1000 * PrzydzialKategorii.Procent * 
                                                Produkty.Przelicz * Wydanie.ProcSpozycia) / 
                                                (Posilki.IloscDzieci + Posilki.IloscPersonelu +
                                                Posilki.IloscPracKuchni)))
                        FROM Produkty 
                            INNER JOIN (Posilki 
                                INNER JOIN (Kategorie 
                                    INNER JOIN ((Dostawy INNER JOIN 
                                        PrzydzialKategorii 
                                            ON Dostawy.IdProduktu = PrzydzialKategorii.IdProduktu) 
                                        INNER JOIN Wydanie 
                                            ON Dostawy.IdDostawy = Wydanie.IdDostawy) 
                                        ON Kategorie.IdKategorii = PrzydzialKategorii.IdKategorii) 
                                    ON (Posilki.Typ = Wydanie.Typ) AND (Posilki.DataPosilku = Wydanie.DataPosilku)) 
                                ON Produkty.IdProduktu = PrzydzialKategorii.IdProduktu

                            WHERE Wydanie.Typ<10 and 
	                            Wydanie.DataPosilku=(select BiezData from DataTMP where Klucz='NORMYKAT')

                            GROUP BY Kategorie.IdKategorii, Kategorie.Norma, Posilki.Typ, Kategorie.Nazwa;            
                ";
                try
                {
                    // Uses the same drop-then-create order as the 2->3 step, and version 4 is
                    // recorded before the commit.
                    baza.OtworzTransakcje();
                    baza.PolBezW(s1);
                    baza.PolBezW(s);
                    wd.wersja = 4;
                    wd.Usun();
                    wd.Dopisz();
                    baza.ZamknijTransakcje(true);
                }
                catch (System.Exception ex)
                {
                    // Rolls back, shows the exception and returns false before any later block can
                    // run.
                    baza.ZamknijTransakcje(false);
                    MessageBox.Show(ex.ToString());
                    return false;
                }
            }

            // --------------------
            // Wersja 4->5
            // Dodaj kolumny do tabeli
            // --------------------
            ArrayList w;
            // Column additions go through DodajPolaDoTabeli with a list of DefPolTabeli
            // definitions. A false result returns false before version 5 is recorded, so the same
            // step is attempted again on the next call.
            if (wd.wersja == 4)
            {
                w = new ArrayList();
                w.Clear();
                // Matches the Domyslna column that ZalozTabele declares in Normy as bit not null
                // default '0'.
                w.Add(new DefPolTabeli(23, "Domyslna", "bit", 1,0,0,"'0'", false));

                if (!abd.DodajPolaDoTabeli("Normy", w))
                {
                    MessageBox.Show("Błąd - zmiana struktur wersja 4");
                    return false;
                }

                wd.wersja = 5;
                wd.Usun();
                wd.Dopisz();
            }

            // --------------------
            // Wersja 5->6
            // Dodaj kolumny do tabeli, poziomy w KategorieCPV
            // --------------------
            if (wd.wersja == 5)
            {
                w = new ArrayList();
                w.Clear();
                // Poziom corresponds to the smallint not null column of KategorieCPV in
                // ZalozTabele. The loop below then gives existing rows their real level.
                w.Add(new DefPolTabeli(3, "Poziom", "smallint",0,2,0, "2", false));

                if (!abd.DodajPolaDoTabeli("KategorieCPV", w))
                {
                    MessageBox.Show("Błąd - zmiana struktur wersja 5");
                    return false;
                }

                // Version 6 is recorded before the level loop runs. The loop is therefore reached
                // only in the call that performs this step, and a later call does not repeat it.
                wd.wersja = 6;
                wd.Usun();
                wd.Dopisz();

                // Update poziomów w KategorieCPV na podstawie 
                // inforamcji na temat numerów ostatnich 2 cyfr w słowniku CPV
                DataSet ds = new DataSet();
                // DajWszystko receives the empty DataSet, and its return value replaces ds. The
                // loop reads the table named KategorieCPV from that result.
                ds = KategorieCPV.DajWszystko(ds);
                foreach (DataRow r in ds.Tables["KategorieCPV"].Rows)
                {
                    KategorieCPV kcpv = KategorieCPV.DataRow2Kategorie_CPV(r);
                    // The level comes from the characters at index 3 and 4 of nrCPV. "15100000"
                    // gives "00" and level 1; "15110000" gives "10" and level 2. A code shorter
                    // than five characters makes Substring throw.
                    if (kcpv.nrCPV.Substring(3, 2) == "00")
                        kcpv.poziom = 1;
                    else
                    {
                        kcpv.poziom = 2;
                    }
                    // Each row is written back separately through Modyfikuj, and no transaction is
                    // opened in this block.
                    kcpv.Modyfikuj();
                }
            }

            // --------------------
            // Wersja 6->7
            // Dodaj kolumny do tabeli Dostawy, Produkty, 
            // --------------------
            if (wd.wersja == 6)
            {
                w = new ArrayList();
                w.Clear();
                // IdCPVWZZ and CenaUmowna match the varchar(11) and decimal(16,2) not null columns
                // that ZalozTabele puts in Produkty. Both are sent in one DodajPolaDoTabeli call.
                w.Add(new DefPolTabeli(24, "IdCPVWZZ", "varchar", 11, 0, 0, "''", false, "''"));
                w.Add(new DefPolTabeli(24, "CenaUmowna", "decimal", 0, 16, 2, "0", false, "0"));


                // A false result returns false with version 7 not yet recorded.
                if (!abd.DodajPolaDoTabeli("Produkty", w))
                {
                    MessageBox.Show("Błąd PRODUKTY - zmiana struktur wersja 6");
                    return false;
                }

                wd.wersja = 7;
                wd.Usun();
                wd.Dopisz();

            }
            // 7->8 
            // Obsluga tabeli DefProdukty
            if (wd.wersja == 7)
            {
                w = new ArrayList();
                // The table can already exist, for example when ZalozTabele created it. In that
                // case creation is skipped and the else branch only advances the version.
                if (!abd.CzyJestTabela("DefProdukty"))
                {
                    // Creates DefProdukty in its early shape, with BialkaZw but without
                    // BialkaRosl, Sol, Blonnik, TluszczeNasycone and WeglowodanyCukry. Steps 9->10
                    // and 17->18 add those columns later.
                    s = @"            
                    create table DefProdukty( 
                    IdProduktu int identity(1,1) not null, 
                    Nazwa varchar(100) not null, 
                    Kalorie int not null, 
                    BialkaR decimal(9,3) not null, 
                    BialkaZw decimal(9,3) not null, 
                    Tluszcze decimal(9,3) not null, 
                    Weglowodany decimal(9,3) not null, 
                    Ca decimal(9,3) not null, 
                    P decimal(9,3) not null, 
                    Fe decimal(9,3) not null, 
                    Mg decimal(9,3) not null, 
                    WitA decimal(10,3) not null, 
                    WitB1 decimal(10,3) not null, 
                    WitB2 decimal(10,3) not null, 
                    WitC decimal(10,3) not null, 
                    Odpad decimal(7,2) not null, 
                    Kategoria varchar(50) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE DefProdukty ADD CONSTRAINT DefProdukty_PK PRIMARY KEY CLUSTERED 
                    (IdProduktu)
                ";

                    try
                    {
                        // Unlike the view steps, the commit comes before the version record, so
                        // version 8 is written only after the table creation is committed.
                        baza.OtworzTransakcje();
                        baza.PolBezW(s);
                        baza.ZamknijTransakcje(true);
                        wd.wersja = 8;
                        wd.Usun();
                        wd.Dopisz();
                    }
                    catch (System.Exception ex)
                    {
                        // Rolls back, shows the exception and returns false, leaving the version
                        // record untouched in this call.
                        baza.ZamknijTransakcje(false);
                        MessageBox.Show(ex.ToString());
                        return false;
                    }
                }
                else
                {
                    // The table already exists, so only the version moves on to 8.
                    wd.wersja = 8;
                    wd.Usun();
                    wd.Dopisz();
                }

            }

            // --------------------
            // Uaktualenienie widoków dla tabeli normy:
            // Wersja 8->9
            // --------------------
            if (wd.wersja == 8)
            {
                // Widok dla listy wydań
                s1 = "if exists (select * from dbo.sysobjects where id = object_id('VNormyKategorii') )\r\n" +
                    "                           begin\r\n" +
                    "	                         drop view VNormyKategorii\r\n" +
                    "                           end";

                // Second form of VNormyKategorii. It adds OgolemGramow, the same per-line product
                // without the factor 1000 and without dividing by the number of people. It also
                // adds ProcentNormy as decimal(3,2), like the Kategorie column, and Nr, and both
                // join the GROUP BY. With Ilosc 2, Procent 0.5, Przelicz 1 and ProcSpozycia 1,
                // OgolemGramow is 1.000, while SIloscGramow for 20 people is 50.000.
                s = @"
                        ----------------------------------------------
                        -- PARAMETR w tabeli DataTMP, klucz='NORMYKAT'
                        ----------------------------------------------
                        -- Informacje o normach w posiłkach 
                        -- wydanych w dniu z parametru
                        -------------------------------------------

                        CREATE VIEW VNormyKategorii
                        (
                                IdKategorii,
                                Nazwa,
                                Typ,
                                Norma,
                                SIloscGramow,
                                OgolemGramow,
                                ProcNormy,
                                Nr
                        )
                        AS SELECT
                                convert(int, Kategorie.IdKategorii),
                                convert(varchar(50), Kategorie.Nazwa),
                                convert(smallint, Posilki.Typ),
                                convert(decimal(6,2), Kategorie.Norma),
                                convert(decimal(16,3), 
                                                sum((Wydanie.Ilosc * 1000 * PrzydzialKategorii.Procent * 
                                                Produkty.Przelicz * Wydanie.ProcSpozycia) / 
                                                (Posilki.IloscDzieci + Posilki.IloscPersonelu +
                                                Posilki.IloscPracKuchni))),
                                convert(decimal(16,3), 
                                                sum((Wydanie.Ilosc * PrzydzialKategorii.Procent * 
                                                Produkty.Przelicz * Wydanie.ProcSpozycia))),
                                CONVERT(decimal(3,2),Kategorie.ProcentNormy),
                                convert(int,Kategorie.Nr)
                        FROM Produkty 
                            INNER JOIN (Posilki 
                                INNER JOIN (Kategorie 
                                    INNER JOIN ((Dostawy INNER JOIN 
                                        PrzydzialKategorii 
                                            ON Dostawy.IdProduktu = PrzydzialKategorii.IdProduktu) 
                                        INNER JOIN Wydanie 
                                            ON Dostawy.IdDostawy = Wydanie.IdDostawy) 
                                        ON Kategorie.IdKategorii = PrzydzialKategorii.IdKategorii) 
                                    ON (Posilki.Typ = Wydanie.Typ) AND (Posilki.DataPosilku = Wydanie.DataPosilku)) 
                                ON Produkty.IdProduktu = PrzydzialKategorii.IdProduktu

                            WHERE Wydanie.Typ<10 and 
	                            Wydanie.DataPosilku=(select BiezData from DataTMP where Klucz='NORMYKAT')

                            GROUP BY Kategorie.IdKategorii, Kategorie.Norma, Posilki.Typ, Kategorie.Nazwa, Kategorie.ProcentNormy, Kategorie.Nr;            
                ";
                try
                {
                    // Same pattern as before: drop, create and version 9 inside one transaction,
                    // followed by the commit.
                    baza.OtworzTransakcje();
                    baza.PolBezW(s1);
                    baza.PolBezW(s);
                    wd.wersja = 9;
                    wd.Usun();
                    wd.Dopisz();
                    baza.ZamknijTransakcje(true);
                }
                catch (System.Exception ex)
                {
                    baza.ZamknijTransakcje(false);
                    MessageBox.Show(ex.ToString());
                    return false;
                }

            }

            // ------------------
            // Wrsja 9->10
            // Uzupelnienie tabel dla inst.zyw i mat.zyw.
            // ------------------
            if (wd.wersja == 9)
            {
                // Three lists are needed because the same four nutrient columns go into Produkty,
                // DefProdukty and Normy, each with its own first DefPolTabeli argument.
                w = new ArrayList();
                ArrayList walter = new ArrayList();
                ArrayList walter1 = new ArrayList();
                try
                {
                    // Pola formularza edycji produktów
                    w.Clear();
                    w.Add(new DefPolTabeli(17, "Sol", "decimal", 0, 9, 3, "0", false, "0"));
                    w.Add(new DefPolTabeli(18, "Blonnik", "decimal", 0, 9, 3, "0", false, "0"));
                    w.Add(new DefPolTabeli(19, "TluszczeNasycone", "decimal", 0, 9, 3, "0", false, "0"));
                    w.Add(new DefPolTabeli(20, "WeglowodanyCukry", "decimal", 0, 9, 3, "0", false, "0"));

                    // Pola z definicji produktów
                    walter.Clear();
                    walter.Add(new DefPolTabeli(16, "Sol", "decimal", 0, 9, 3, "0", false, "0"));
                    walter.Add(new DefPolTabeli(17, "Blonnik", "decimal", 0, 9, 3, "0", false, "0"));
                    walter.Add(new DefPolTabeli(18, "TluszczeNasycone", "decimal", 0, 9, 3, "0", false, "0"));
                    walter.Add(new DefPolTabeli(19, "WeglowodanyCukry", "decimal", 0, 9, 3, "0", false, "0"));

                    // Pola z normy
                    walter1.Clear();
                    walter1.Add(new DefPolTabeli(21, "Sol", "decimal", 0, 9, 3, "0", false, "0"));
                    walter1.Add(new DefPolTabeli(22, "Blonnik", "decimal", 0, 9, 3, "0", false, "0"));
                    walter1.Add(new DefPolTabeli(23, "TluszczeNasycone", "decimal", 0, 9, 3, "0", false, "0"));
                    walter1.Add(new DefPolTabeli(24, "WeglowodanyCukry", "decimal", 0, 9, 3, "0", false, "0"));

                    // The order of evaluation matters. If Produkty fails, neither DefProdukty nor
                    // Normy is tried, because the left side is already true. If Produkty succeeds
                    // and DefProdukty fails, Normy is skipped for the same reason. Normy is
                    // attempted only when both succeed, and a Normy failure alone also enters the
                    // branch.
                    if (!(abd.DodajPolaDoTabeli("Produkty", w) && abd.DodajPolaDoTabeli("DefProdukty", walter))
                        || (!abd.DodajPolaDoTabeli("Normy", walter1)))
                    {
                        // The branch calls ZamknijTransakcje(false) and ZamknijPolaczenie, then
                        // returns false without recording version 10.
                        baza.ZamknijTransakcje(false);
                        baza.ZamknijPolaczenie();
                        MessageBox.Show("Błąd PRODUKTY, DEFPRODUKTY lub NORMY - zmiana struktur wersja 9");
                        return false;
                    }

                    // Widok dla raportu wydanych posiłków
                    s1 = "if exists (select * from dbo.sysobjects where id = object_id('VWydaniaPosilkow') )\r\n" +
                        "                           begin\r\n" +
                        "	                         drop view VWydaniaPosilkow\r\n" +
                        "                           end";

                    // The view is rebuilt only after the columns exist, because its SELECT and
                    // GROUP BY name PRODUKTY.TluszczeNasycone, WeglowodanyCukry, Sol and Blonnik;
                    // creating it earlier would fail. NULL nutrient values pass through unchanged
                    // in this form, and the 10->11 form wraps them in coalesce.
                    s = @"
                        -------------------------------------------
                        -- PARAMETR w tabeli DataTMP, klucz='POSILKI'
                        -------------------------------------------
                        -- Informacje o posiłkach 
                        -- wydanych w dniu z parametru
                        -------------------------------------------

                        CREATE VIEW VWydaniaPosilkow (
	                        DataPosilku,
	                        Typ,
	                        SIlosc,
	                        Nazwa,
	                        Wartosc,
	                        Przelicz,
                            Masa,
	                        IdProduktu,
                            Cena,
	                        Jedn,
	                        Kalorie,
	                        BialkaR,
	                        BialkaZw,
	                        Tluszcze,
                            TluszczeNasycone,
	                        Weglowodany,
                            WeglowodanyCukry,
                            Sol,
                            Blonnik,
	                        Ca,
	                        P,
	                        Fe,
	                        Mg,
	                        WitA,
	                        WitB1,
	                        WitB2,
	                        WitC,
                            Zlozony,
							ProcSpozycia
                        ) 
                        AS SELECT 
                            WYDANIE.DataPosilku, 
	                        convert(smallint, WYDANIE.Typ), 
	                        convert(decimal(16,3), Sum(WYDANIE.Ilosc)), 
       	                    convert(varchar(100), PRODUKTY.Nazwa), 
	                        convert(decimal(16,2), Sum(WYDANIE.WartoscP)), 
	                        convert(decimal(8,3), PRODUKTY.Przelicz), 
	                        convert(decimal(16,3), PRODUKTY.Przelicz * Sum(WYDANIE.Ilosc)), 
       	                    convert(int, PRODUKTY.IdProduktu), 	
                            convert(decimal(16,2), Sum(WYDANIE.WartoscP)/Sum(WYDANIE.Ilosc)),
	                        convert(varchar(50), PRODUKTY.Jedn), 
       	                    convert(int, PRODUKTY.Kalorie), 
	                        convert(decimal(9,3), PRODUKTY.BialkaR), 
	                        convert(decimal(9,3), PRODUKTY.BialkaZw), 
	                        convert(decimal(9,3), PRODUKTY.Tluszcze), 
	                        convert(decimal(9,3), PRODUKTY.TluszczeNasycone), 
       	                    convert(decimal(9,3), PRODUKTY.Weglowodany), 
       	                    convert(decimal(9,3), PRODUKTY.WeglowodanyCukry), 
       	                    convert(decimal(9,3), PRODUKTY.Sol), 
       	                    convert(decimal(9,3), PRODUKTY.Blonnik), 
	                        convert(decimal(9,3), PRODUKTY.Ca), 
	                        convert(decimal(9,3), PRODUKTY.P), 
	                        convert(decimal(9,3), PRODUKTY.Fe), 
	                        convert(decimal(9,3), PRODUKTY.Mg), 
       	                    convert(decimal(10,3), PRODUKTY.WitA), 
	                        convert(decimal(10,3), PRODUKTY.WitB1), 
	                        convert(decimal(10,3), PRODUKTY.WitB2), 
	                        convert(decimal(10,3), PRODUKTY.WitC), 
       	                    convert(bit, PRODUKTY.Zlozony), 
	                        convert(decimal(6,3),coalesce(WYDANIE.ProcSpozycia, 0))
                        FROM PRODUKTY 
                            INNER JOIN (DOSTAWY INNER JOIN WYDANIE ON DOSTAWY.IdDostawy = WYDANIE.IdDostawy) 
   	                            ON PRODUKTY.IdProduktu = DOSTAWY.IdProduktu

                            WHERE WYDANIE.Typ<10 and 
	                            WYDANIE.DataPosilku=(select BiezData from DataTMP where Klucz='POSILKI')

                            GROUP BY WYDANIE.DataPosilku, WYDANIE.Typ, PRODUKTY.Nazwa, PRODUKTY.Przelicz, 
	                            PRODUKTY.IdProduktu, PRODUKTY.Jedn, PRODUKTY.Kalorie, PRODUKTY.BialkaR, 
	                            PRODUKTY.BialkaZw, PRODUKTY.Tluszcze, PRODUKTY.TluszczeNasycone,
                                PRODUKTY.Weglowodany, PRODUKTY.WeglowodanyCukry, PRODUKTY.Sol, PRODUKTY.Blonnik, PRODUKTY.Ca, 
	                            PRODUKTY.P, PRODUKTY.Fe, PRODUKTY.Mg, PRODUKTY.WitA, PRODUKTY.WitB1, 
	                            PRODUKTY.WitB2, PRODUKTY.WitC, PRODUKTY.Zlozony, WYDANIE.ProcSpozycia
                    ";

                    try
                    {
                        // The drop and create get their own transaction and inner catch. The
                        // column additions above run outside it.
                        baza.OtworzTransakcje();
                        baza.PolBezW(s1);
                        baza.PolBezW(s);
                        baza.ZamknijTransakcje(true);
                    }
                    catch (Exception ex)
                    {
                        baza.ZamknijTransakcje(false);
                        MessageBox.Show(ex.ToString());
                        return false;
                    }
                    // These two statements run after the commit and outside any transaction. An
                    // exception here reaches the outer catch, which returns false before version
                    // 10 is recorded.
                    baza.PolBezW("delete from XWersjaDB"); // wymusza tworzenie trigerów
                    baza.PolBezW("insert into XWersjaDB values('',99,99,'',getdate())");
                    wd.wersja = 10;
                    wd.Usun();
                    wd.Dopisz();
                }
                catch (Exception exx)
                {
                    // The outer catch covers the column additions, the XWersjaDB statements and
                    // the version record. It shows only exx.Message, while the inner catch shows
                    // the full exception text.
                    MessageBox.Show("Błąd PRODUKTY lub NORMY - zmiana struktur wersja 9" + Environment.NewLine +
                        exx.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }

            // -------------------
            // Wersja 10->11
            // Odtworzenie widoku VWydaniaPosilkow
            // -------------------
            ArrayList pola, pola2, pola3;
            if (wd.wersja == 10)
            {
                pola = new ArrayList();
                pola2 = new ArrayList();
                pola3 = new ArrayList();
                try
                {
                    s1 = "if exists (select * from dbo.sysobjects where id = object_id('VWydaniaPosilkow') )\r\n" +
                    "                           begin\r\n" +
                    "	                         drop view VWydaniaPosilkow\r\n" +
                    "                           end";

                    // Third form of VWydaniaPosilkow. Each nutrient is wrapped in coalesce(...,
                    // 0), so a product whose Sol is NULL shows 0.000 instead of NULL to code that
                    // reads the view. The columns, joins and grouping are otherwise those of the
                    // 9->10 form.
                    s = @"
                        -------------------------------------------
                        -- PARAMETR w tabeli DataTMP, klucz='POSILKI'
                        -------------------------------------------
                        -- Informacje o posiłkach 
                        -- wydanych w dniu z parametru
                        -------------------------------------------

                        CREATE VIEW VWydaniaPosilkow (
	                        DataPosilku,
	                        Typ,
	                        SIlosc,
	                        Nazwa,
	                        Wartosc,
	                        Przelicz,
                            Masa,
	                        IdProduktu,
                            Cena,
	                        Jedn,
	                        Kalorie,
	                        BialkaR,
	                        BialkaZw,
	                        Tluszcze,
                            TluszczeNasycone,
	                        Weglowodany,
                            WeglowodanyCukry,
                            Sol,
                            Blonnik,
	                        Ca,
	                        P,
	                        Fe,
	                        Mg,
	                        WitA,
	                        WitB1,
	                        WitB2,
	                        WitC,
                            Zlozony,
							ProcSpozycia
                        ) 
                        AS SELECT 
                            WYDANIE.DataPosilku, 
	                        convert(smallint, WYDANIE.Typ), 
	                        convert(decimal(16,3), Sum(WYDANIE.Ilosc)), 
       	                    convert(varchar(100), PRODUKTY.Nazwa), 
	                        convert(decimal(16,2), Sum(WYDANIE.WartoscP)), 
	                        convert(decimal(8,3), PRODUKTY.Przelicz), 
	                        convert(decimal(16,3), PRODUKTY.Przelicz * Sum(WYDANIE.Ilosc)), 
       	                    convert(int, PRODUKTY.IdProduktu), 	
                            convert(decimal(16,2), Sum(WYDANIE.WartoscP)/Sum(WYDANIE.Ilosc)),
	                        convert(varchar(50), PRODUKTY.Jedn), 
       	                    convert(int, coalesce(PRODUKTY.Kalorie, 0)), 
	                        convert(decimal(9,3), coalesce(PRODUKTY.BialkaR, 0)), 
	                        convert(decimal(9,3), coalesce(PRODUKTY.BialkaZw, 0)), 
	                        convert(decimal(9,3), coalesce(PRODUKTY.Tluszcze, 0)), 
	                        convert(decimal(9,3), coalesce(PRODUKTY.TluszczeNasycone, 0)), 
       	                    convert(decimal(9,3), coalesce(PRODUKTY.Weglowodany, 0)), 
       	                    convert(decimal(9,3), coalesce(PRODUKTY.WeglowodanyCukry, 0)), 
       	                    convert(decimal(9,3), coalesce(PRODUKTY.Sol, 0)), 
       	                    convert(decimal(9,3), coalesce(PRODUKTY.Blonnik, 0)), 
	                        convert(decimal(9,3), coalesce(PRODUKTY.Ca, 0)), 
	                        convert(decimal(9,3), coalesce(PRODUKTY.P, 0)), 
	                        convert(decimal(9,3), coalesce(PRODUKTY.Fe, 0)), 
	                        convert(decimal(9,3), coalesce(PRODUKTY.Mg, 0)), 
       	                    convert(decimal(10,3), coalesce(PRODUKTY.WitA, 0)), 
	                        convert(decimal(10,3), coalesce(PRODUKTY.WitB1, 0)), 
	                        convert(decimal(10,3), coalesce(PRODUKTY.WitB2, 0)), 
	                        convert(decimal(10,3), coalesce(PRODUKTY.WitC, 0)), 
       	                    convert(bit, PRODUKTY.Zlozony), 
	                        convert(decimal(6,3),coalesce(WYDANIE.ProcSpozycia, 0))
                        FROM PRODUKTY 
                            INNER JOIN (DOSTAWY INNER JOIN WYDANIE ON DOSTAWY.IdDostawy = WYDANIE.IdDostawy) 
   	                            ON PRODUKTY.IdProduktu = DOSTAWY.IdProduktu

                            WHERE WYDANIE.Typ<10 and 
	                            WYDANIE.DataPosilku=(select BiezData from DataTMP where Klucz='POSILKI')

                            GROUP BY WYDANIE.DataPosilku, WYDANIE.Typ, PRODUKTY.Nazwa, PRODUKTY.Przelicz, 
	                            PRODUKTY.IdProduktu, PRODUKTY.Jedn, PRODUKTY.Kalorie, PRODUKTY.BialkaR, 
	                            PRODUKTY.BialkaZw, PRODUKTY.Tluszcze, PRODUKTY.TluszczeNasycone,
                                PRODUKTY.Weglowodany, PRODUKTY.WeglowodanyCukry, PRODUKTY.Sol, PRODUKTY.Blonnik, PRODUKTY.Ca, 
	                            PRODUKTY.P, PRODUKTY.Fe, PRODUKTY.Mg, PRODUKTY.WitA, PRODUKTY.WitB1, 
	                            PRODUKTY.WitB2, PRODUKTY.WitC, PRODUKTY.Zlozony, WYDANIE.ProcSpozycia
                    ";

                    // This step has no inner catch, so a failure in the drop, the create or the
                    // commit goes to the catch below, which shows the message and returns false.
                    baza.OtworzTransakcje();
                    baza.PolBezW(s1);
                    baza.PolBezW(s);
                    baza.ZamknijTransakcje(true);
                    // As in step 9->10, these run after the commit and before version 11 is
                    // recorded.
                    baza.PolBezW("delete from XWersjaDB"); // wymusza tworzenie trigerów
                    baza.PolBezW("insert into XWersjaDB values('',99,99,'',getdate())");
                    wd.wersja = 11;
                    wd.Usun();
                    wd.Dopisz();
                }
                catch (Exception exx)
                {
                    MessageBox.Show("Błąd - zmiana struktur wersja 10" + Environment.NewLine +
                        exx.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }

            // -------------------
            // Wersja 11->12
            // Odtworzenie widoku VNormyKategorii - pominięcie posiłków bez osób
            // -------------------
            if (wd.wersja == 11)
            {
                try
                {
                    s1 = "if exists (select * from dbo.sysobjects where id = object_id('VNormyKategorii') )\r\n" +
                    "                           begin\r\n" +
                    "	                         drop view VNormyKategorii\r\n" +
                    "                           end";

                    // The CASE makes a meal with no people add 0 instead of dividing by zero. With
                    // IloscDzieci, IloscPersonelu and IloscPracKuchni all 0, the line adds 0. With
                    // 20 people, Ilosc 2, Procent 0.5, Przelicz 1 and ProcSpozycia 1, it adds 50.
                    // OgolemGramow has no divisor and needs no guard.
                    s = @"
                        ----------------------------------------------
                        -- PARAMETR w tabeli DataTMP, klucz='NORMYKAT'
                        ----------------------------------------------
                        -- Informacje o normach w posiłkach 
                        -- wydanych w dniu z parametru
                        -------------------------------------------

                        CREATE VIEW VNormyKategorii
                        (
                                IdKategorii,
                                Nazwa,
                                Typ,
                                Norma,
                                SIloscGramow,
                                OgolemGramow,
                                ProcNormy,
                                Nr
                        )
                        AS SELECT
                                convert(int, Kategorie.IdKategorii),
                                convert(varchar(50), Kategorie.Nazwa),
                                convert(smallint, Posilki.Typ),
                                convert(decimal(6,2), Kategorie.Norma),
                                convert(decimal(16,3), 
                                                sum(
                                                    (case when Posilki.IloscDzieci + Posilki.IloscPersonelu + Posilki.IloscPracKuchni > 0 
                                                    then (Wydanie.Ilosc * 1000 * PrzydzialKategorii.Procent * 
                                                        Produkty.Przelicz * Wydanie.ProcSpozycia) / 
                                                        (Posilki.IloscDzieci + Posilki.IloscPersonelu +
                                                        Posilki.IloscPracKuchni)
                                                        else 0 end
                                                     )
                                                    )
                                       ),
                                convert(decimal(16,3), 
                                                sum((Wydanie.Ilosc * PrzydzialKategorii.Procent * 
                                                Produkty.Przelicz * Wydanie.ProcSpozycia))),
                                CONVERT(decimal(3,2),Kategorie.ProcentNormy),
                                convert(int,Kategorie.Nr)
                        FROM Produkty 
                            INNER JOIN (Posilki 
                                INNER JOIN (Kategorie 
                                    INNER JOIN ((Dostawy INNER JOIN 
                                        PrzydzialKategorii 
                                            ON Dostawy.IdProduktu = PrzydzialKategorii.IdProduktu) 
                                        INNER JOIN Wydanie 
                                            ON Dostawy.IdDostawy = Wydanie.IdDostawy) 
                                        ON Kategorie.IdKategorii = PrzydzialKategorii.IdKategorii) 
                                    ON (Posilki.Typ = Wydanie.Typ) AND (Posilki.DataPosilku = Wydanie.DataPosilku)) 
                                ON Produkty.IdProduktu = PrzydzialKategorii.IdProduktu

                            WHERE Wydanie.Typ<10 and 
	                            Wydanie.DataPosilku=(select BiezData from DataTMP where Klucz='NORMYKAT')

                            GROUP BY Kategorie.IdKategorii, Kategorie.Norma, Posilki.Typ, Kategorie.Nazwa, Kategorie.ProcentNormy, Kategorie.Nr;            
                    ";

                    // Same transaction pattern as step 10->11; the XWersjaDB statements and
                    // version 12 follow the commit.
                    baza.OtworzTransakcje();
                    baza.PolBezW(s1);
                    baza.PolBezW(s);
                    baza.ZamknijTransakcje(true);
                    baza.PolBezW("delete from XWersjaDB"); // wymusza tworzenie trigerów
                    baza.PolBezW("insert into XWersjaDB values('',99,99,'',getdate())");
                    wd.wersja = 12;
                    wd.Usun();
                    wd.Dopisz();
                }
                catch (Exception exx)
                {
                    MessageBox.Show("Błąd - zmiana struktur wersja 11" + Environment.NewLine +
                        exx.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            // -------------------
            // Wersja 12->13
            // Dodanie kolumny DokWZ w Faktury
            // -------------------
            if (wd.wersja == 12)
            {
                // Dodanie kolumny do Faktury
                w = new ArrayList();
                w.Clear();
                // DokWZ corresponds to the bit not null column that ZalozTabele declares in
                // Faktury.
                w.Add(new DefPolTabeli(3, "DokWZ", "bit", 1, 0, 0, "", false,"0"));

                // A false result returns false with version 12 left in place.
                if (!abd.DodajPolaDoTabeli("Faktury", w))
                {
                    MessageBox.Show("Błąd FAKTURY - zmiana struktur wersja 12");
                    return false;
                }


                wd.wersja = 13;
                wd.Usun();
                wd.Dopisz();
            }

            // -------------------
            // Wersja 13->14
            // Aktualizacja informacji w Wydaniu - zaokr.
            // -------------------
            ArrayList pkty;
            OdDoFrm dfrm;
            if (wd.wersja == 13)
            {
                pkty = new ArrayList();
                // Aktulizacja wydań z ostatniego roku
                try
                {
                    // Okres
                    using (dfrm = new OdDoFrm())
                    {
                        // Before the dialog is shown, the range is preset to run from the first
                        // day of the current year to today.
                        dfrm.dataOd = new DateTime(DateTime.Today.Year, 1, 1);
                        dfrm.dataDo = DateTime.Today;
                        dfrm.ShowDialog();

                        // PoprawZaokraglenia runs only when dfrm.ok is set after the dialog
                        // closes. Version 14 is recorded either way, so a cancelled dialog means
                        // this correction is not offered again.
                        if (dfrm.ok)
                        {
                            CtrlWydania.PoprawZaokraglenia(null, dfrm.dataOd, dfrm.dataDo);
                        }
                    }

                    // Recorded after the using block has disposed of the dialog.
                    wd.wersja = 14;
                    wd.Usun();
                    wd.Dopisz();
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("Błąd zmiany struktur." + Environment.NewLine +
                        ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }

            // -------------------
            // Wersja 14-15
            // Raport na temat zmian produktów w bazie, które powstały
            // po dacie ostatniej instalacji
            // -------------------
            if (wd.wersja == 14)
            {
                FileInfo fi;
                FileStream fs;
                StreamWriter s_plik;
                DataSet ds;
                String s_wynik;
                DateTime data_ostatniej_inst;
                bool czy_cos_jest = false;
                int licznik = 0;

                // The report file is kept in the application's startup folder and deleted first,
                // so each run starts from a new file.
                fi = new FileInfo(Application.StartupPath + "\\RaportZmianProduktow.txt");
                if (fi.Exists)
                {
                    fi.Delete();
                }// Stworzenie nowego pliku
                // FileMode.Append creates the file when it is missing. After the delete above,
                // writing therefore starts in an empty file.
                fs = new FileStream(fi.FullName, FileMode.Append);
                // UTF-8 keeps non-ASCII product names intact. With Encoding.UTF8, the StreamWriter
                // also writes a byte order mark at the start.
                s_plik = new StreamWriter(fs, System.Text.Encoding.UTF8);
                
                // Wydrukowanie stosownych komunikatów dla różnych kategori produktów
                s_plik.WriteLine();
                s_plik.WriteLine("     Produktu dla których dokonano edycji - prawdopodobnie wprowadzono błędne normy");
                s_plik.WriteLine();
                s_plik.WriteLine(" Proszę zgłosić serwisowi informację, że program Bravafen stworzył ten raport - wymagana jest interwencja w bazie danych.");
                s_plik.WriteLine();
                s_plik.WriteLine();
                ds = new DataSet();
                // Fills ds in place; the return value is not used. The loop below reads the table
                // named Produkty from it.
                Produkty.DajWszystko(ds);
                // Keeps only the text before the first space when the value has a space after its
                // first character, so "A B" becomes "A". A value such as " A B" passes the check,
                // but the cut starts at index 0 and yields an empty string, which the next check
                // handles.
                s_wynik = Parametry.DajParametr("DataWersji");
                if (s_wynik.LastIndexOf(' ') > 0)
                    s_wynik = s_wynik.Substring(0, s_wynik.IndexOf(' '));
                // An empty value is replaced by DateTime.MinValue as text. The parse below turns
                // it back into MinValue, so every product whose dataCzas date is later than that
                // is listed.
                if (s_wynik.Length == 0)
                    s_wynik = DateTime.MinValue.ToString();
                try
                {
                    // DateTime.Parse uses the current culture. Text it cannot parse also ends up
                    // as MinValue.
                    data_ostatniej_inst = DateTime.Parse(s_wynik);
                }
                catch
                {
                    data_ostatniej_inst = DateTime.MinValue;
                }

                foreach (DataRow r in ds.Tables["Produkty"].Rows)
                {
                    Produkty p = Produkty.DataRow2Produkty(r);
                    // Only the date parts are compared. A product edited on the same day as the
                    // stored date is therefore not listed.
                    if (p.dataCzas.Value.Date > data_ostatniej_inst.Date)
                    {
                        licznik++;
                        czy_cos_jest = true;
                        // Entries are numbered from 1, and the text up to the product name is
                        // padded to 80 characters. For example, "1. Produkt: X" gets spaces up to
                        // 80 characters before ", Edycja w dniu: " is appended, so the dates line
                        // up unless a name is longer.
                        s_wynik = licznik.ToString() + ". Produkt: " + p.nazwa;
                        s_wynik = s_wynik.PadRight(80);
                        // The edit date is written as dd-MM-yyyy, and each entry is followed by an
                        // empty line.
                        s_plik.WriteLine(s_wynik + ", Edycja w dniu: " + p.dataCzas.Value.ToString("dd-MM-yyyy"));
                        s_plik.WriteLine();
                    }
                }

                // "-".PadRight(80, '-') gives a line of 80 dashes that closes the list.
                s_plik.WriteLine("-".PadRight(80,'-'));
                s_plik.WriteLine();
                // Close flushes and closes the writer and the FileStream under it before the file
                // is handed to Process.Start.
                s_plik.Close();

                // The file goes to Process.Start only when at least one product was listed.
                // Otherwise the file, holding only the header and the closing line, just stays on
                // disk.
                if (czy_cos_jest)
                    System.Diagnostics.Process.Start(fi.FullName);

                // Version 15 is recorded whether or not anything was listed, so the report is
                // produced only once.
                wd.wersja = 15;
                wd.Usun();
                wd.Dopisz();
            }

            // -------------------
            // Wersja 15-16
            // Zmiana definicji kolumn dla witamin
            // -------------------
            if (wd.wersja == 15)
            {
                // ZmienDefPol changes the definitions of existing columns instead of adding new
                // ones. WitA, WitB1 and WitB2 become decimal(10,3), the type ZalozTabele gives
                // them in DefProdukty and Produkty.
                ArrayList kol = new ArrayList();

                kol.Clear();
                kol.Add(new DefPolTabeli(0, "WitA", "decimal", 0, 10, 3, "", false));
                kol.Add(new DefPolTabeli(0, "WitB1", "decimal", 0, 10, 3, "", false));
                kol.Add(new DefPolTabeli(0, "WitB2", "decimal", 0, 10, 3, "", false));

                if (!abd.ZmienDefPol("DefProdukty", kol))
                {
                    MessageBox.Show("Błąd DEFPRODUKTY - zmiana struktur wersja 15");
                    return false;
                }

                // The same list is cleared and refilled with the same three definitions for
                // Produkty. If DefProdukty succeeds and Produkty fails, false is returned at
                // version 15, and the next call runs both changes again.
                kol.Clear();
                kol.Add(new DefPolTabeli(0, "WitA", "decimal", 0, 10, 3, "", false));
                kol.Add(new DefPolTabeli(0, "WitB1", "decimal", 0, 10, 3, "", false));
                kol.Add(new DefPolTabeli(0, "WitB2", "decimal", 0, 10, 3, "", false));

                if (!abd.ZmienDefPol("Produkty", kol))
                {
                    MessageBox.Show("Błąd PRODUKTY - zmiana struktur wersja 15");
                    return false;
                }

                wd.wersja = 16;
                wd.Usun();
                wd.Dopisz();
            }

            // -------------------
            // Wersja 16-17
            // Korekta spożyć ogółem w 2018 roku
            // -------------------
            if (wd.wersja == 16)
            {
                // Reads issue lines for a fixed one-year range given as two DateTime values. The
                // loop takes the first table of the filled DataSet.
                DataSet ds = new DataSet();
                Wydanie.DajWydaniaZaOkres(0, new DateTime(2018, 1, 1), new DateTime(2018, 12, 31), ds);

                foreach (DataRow rw in ds.Tables[0].Rows)
                {
                    Wydanie wyd = Wydanie.DataRow2Wydanie(rw);
                    // Only lines above 10 are checked, and only values less than 1 below 100
                    // change, becoming 1 − (100 − value). Example: 99.5 gives d2 0.5 and the new
                    // value 0.5; 100 gives d2 0 and the new value 1; 99 gives d2 1, which fails d2
                    // < 1, so the line stays unchanged; 50 stays too.
                    if (wyd.procSpozycia.Value > 10)
                    {
                        decimal d1, d2;
                        d1 = wyd.procSpozycia.Value;
                        d2 = 100 - d1;
                        if (d2 < 1 && d2 >= 0)
                        {
                            wyd.procSpozycia = 1 - d2;
                            // Each changed line is saved separately through Modyfikuj, and no
                            // transaction is opened in this step.
                            wyd.Modyfikuj();
                        }
                    }
                }

                // Version 17 is recorded only after the whole loop has run.
                wd.wersja = 17;
                wd.Usun();
                wd.Dopisz();
            }

            // ------------------
            // Wersja 17-18
            // Refaktoryzacja BialkaZw -> BialkaRosl
            //                decimal(9.3)
            // ------------------
            if (wd.wersja == 17)
            {
                // Backup gate repeated in steps 17 through 22. When no backup has been made in
                // this call, the user is warned and Bezpieczenstwo.KopiaBazyDanych is called.
                if (!czy_kopia_bazy_danych)
                {
                    MessageBox.Show("Baza danych jest w wersji starszej niż wymaga program." + Environment.NewLine + 
                        "Konieczne jest wykonanie kopii bazy danych przed wykonaniem zmian w strukturze bazy danych",
                        "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    czy_kopia_bazy_danych = Bezpieczenstwo.KopiaBazyDanych();
                    if (!czy_kopia_bazy_danych)
                    {
                        MessageBox.Show("Brak kopii bazy danych uniemożliwia jego dalszą pracę!", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // After a failed backup, Module1.Rejestracja is set to BladKopiiBazy and
                        // true is returned. The caller therefore learns of the failure only
                        // through Module1.Rejestracja, and no new version is recorded.
                        Module1.Rejestracja = (int)Module1.RejestracjaD.BladKopiiBazy;
                        return true;
                    }
                }

                // w2 is reused for every helper call below and is cleared before each refill, so
                // no definition is passed on to the next call.
                ArrayList w2 = new ArrayList();                

                // When BialkaZw exists, its values survive a rebuild of the column. They are
                // copied into a temporary BialZw, the old column is removed, a new BialkaZw is
                // added from the definition in w2, the values are copied back, and BialZw is
                // removed. Without the first copy, UsunPolaTabeli would discard the values.
                if (abd.CzyTabelaMaKolumne("DefProdukty", "BialkaZw"))
                {
                    w2.Clear();
                    w2.Add(new DefPolTabeli(5, "BialZw", "decimal", 0, 9, 3, "0", false, "0"));
                    abd.DodajPolaDoTabeli("DefProdukty", w2);

                    // Copies the values into the temporary column. It has to run before the
                    // UsunPolaTabeli call below.
                    baza.PolBezW("update DefProdukty set BialZw=BialkaZw");

                    w2.Clear();
                    w2.Add(new DefPolTabeli(5, "BialkaZw", "decimal", 0, 9, 3, "0", false, "0"));
                    abd.UsunPolaTabeli("DefProdukty", w2);

                    w2.Clear();
                    w2.Add(new DefPolTabeli(5, "BialkaZw", "decimal", 0, 9, 3, "0", false, "0"));
                    abd.DodajPolaDoTabeli("DefProdukty", w2);
                    // Copies the values back into the rebuilt column before the temporary one is
                    // removed.
                    baza.PolBezW("update DefProdukty set BialkaZw=BialZw");
                    w2.Clear();
                    w2.Add(new DefPolTabeli(5, "BialZw", "decimal", 0, 9, 3, "0", false, "0"));
                    abd.UsunPolaTabeli("DefProdukty", w2);
                }
                else
                {
                    // When BialkaZw is missing, it is added with the same definition the rebuild
                    // branch uses.
                    w2.Clear();
                    w2.Add(new DefPolTabeli(5, "BialkaZw", "decimal", 0, 9, 3, "0", false, "0"));
                    abd.DodajPolaDoTabeli("DefProdukty", w2);
                }

                // The definition is prepared before the check, and BialkaRosl is added only when
                // it is missing, so running the step again does not add it twice.
                w2.Clear();
                w2.Add(new DefPolTabeli(6, "BialkaRosl", "decimal", 0, 9, 3, "0", false, "0"));
                if(!abd.CzyTabelaMaKolumne("DefProdukty", "BialkaRosl"))
                {
                    abd.DodajPolaDoTabeli("DefProdukty", w2);
                }

                
                // Normy goes through the same rebuild and BialkaRosl addition. Only the first
                // DefPolTabeli argument differs from the DefProdukty block.
                if (abd.CzyTabelaMaKolumne("Normy", "BialkaZw"))
                {
                    w2.Clear();
                    w2.Add(new DefPolTabeli(10, "BialZw", "decimal", 0, 9, 3, "0", false, "0"));
                    abd.DodajPolaDoTabeli("Normy", w2);

                    baza.PolBezW("update Normy set BialZw=BialkaZw");

                    w2.Clear();
                    w2.Add(new DefPolTabeli(10, "BialkaZw", "decimal", 0, 9, 3, "0", false, "0"));
                    abd.UsunPolaTabeli("Normy", w2);

                    w2.Clear();
                    w2.Add(new DefPolTabeli(10, "BialkaZw", "decimal", 0, 9, 3, "0", false, "0"));
                    abd.DodajPolaDoTabeli("Normy", w2);

                    baza.PolBezW("update Normy set BialkaZw=BialZw");

                    w2.Clear();
                    w2.Add(new DefPolTabeli(10, "BialZw", "decimal", 0, 9, 3, "0", false, "0"));
                    abd.UsunPolaTabeli("Normy", w2);
                }
                else
                {
                    w2.Clear();
                    w2.Add(new DefPolTabeli(10, "BialkaZw", "decimal", 0, 9, 3, "0", false, "0"));
                    abd.DodajPolaDoTabeli("Normy", w2);
                }
                w2.Clear();
                w2.Add(new DefPolTabeli(11, "BialkaRosl", "decimal", 0, 9, 3, "0", false, "0"));
                if (!abd.CzyTabelaMaKolumne("Normy", "BialkaRosl"))
                {
                    abd.DodajPolaDoTabeli("Normy", w2);
                }

                
                // Produkty goes through the same sequence, so all three tables have BialkaZw and
                // BialkaRosl before the value updates below read and write them.
                if (abd.CzyTabelaMaKolumne("Produkty", "BialkaZw"))
                {
                    w2.Clear();
                    w2.Add(new DefPolTabeli(6, "BialZw", "decimal", 0, 9, 3, "0", false, "0"));
                    abd.DodajPolaDoTabeli("Produkty", w2);

                    baza.PolBezW("update Produkty set BialZw=BialkaZw");

                    w2.Clear();
                    w2.Add(new DefPolTabeli(6, "BialkaZw", "decimal", 0, 9, 3, "0", false, "0"));
                    abd.UsunPolaTabeli("Produkty", w2);

                    w2.Clear();
                    w2.Add(new DefPolTabeli(6, "BialkaZw", "decimal", 0, 9, 3, "0", false, "0"));
                    abd.DodajPolaDoTabeli("Produkty", w2);

                    baza.PolBezW("update Produkty set BialkaZw=BialZw");

                    w2.Clear();
                    w2.Add(new DefPolTabeli(6, "BialZw", "decimal", 0, 9, 3, "0", false, "0"));
                    abd.UsunPolaTabeli("Produkty", w2);
                }
                else
                {
                    w2.Clear();
                    w2.Add(new DefPolTabeli(6, "BialkaZw", "decimal", 0, 9, 3, "0", false, "0"));
                    abd.DodajPolaDoTabeli("Produkty", w2);
                }
                w2.Clear();
                w2.Add(new DefPolTabeli(7, "BialkaRosl", "decimal", 0, 9, 3, "0", false, "0"));
                if (!abd.CzyTabelaMaKolumne("Produkty", "BialkaRosl"))
                {
                    abd.DodajPolaDoTabeli("Produkty", w2);
                }

                // BialkaRosl must take the old BialkaR before BialkaR is replaced by the sum. For
                // example, with BialkaR 3 and BialkaZw 2 the result is BialkaRosl 3 and BialkaR 5.
                // The same pair is applied to DefProdukty, Normy and Produkty. If these updates
                // ran a second time, BialkaZw would be added to BialkaR twice, so version 18 is
                // stored in the same transaction; the view below is made again by step 18->19.
                baza.OtworzTransakcje();
                baza.PolBezW("update DefProdukty set BialkaRosl=BialkaR");
                baza.PolBezW("update DefProdukty set BialkaR=BialkaR+BialkaZw");
                baza.PolBezW("update Normy set bialkaRosl=BialkaR");
                baza.PolBezW("update Normy set BialkaR=BialkaR+BialkaZw");
                baza.PolBezW("update Produkty set bialkaRosl=BialkaR");
                baza.PolBezW("update Produkty set BialkaR=BialkaR+BialkaZw");
                wd.wersja = 18;
                wd.Usun();
                wd.Dopisz();
                baza.ZamknijTransakcje(true);

                try
                {
                    // This form of the view leaves out BialkaZw in both the column list and the
                    // GROUP BY. The value updates and version 18 are already committed above, so a
                    // failure here returns false without undoing them.
                    s1 = "if exists (select * from dbo.sysobjects where id = object_id('VWydaniaPosilkow') )\r\n" +
                    "                           begin\r\n" +
                    "	                         drop view VWydaniaPosilkow\r\n" +
                    "                           end";

                    s = @"
                        -------------------------------------------
                        -- PARAMETR w tabeli DataTMP, klucz='POSILKI'
                        -------------------------------------------
                        -- Informacje o posiłkach 
                        -- wydanych w dniu z parametru
                        -------------------------------------------

                        CREATE VIEW VWydaniaPosilkow (
	                        DataPosilku,
	                        Typ,
	                        SIlosc,
	                        Nazwa,
	                        Wartosc,
	                        Przelicz,
                            Masa,
	                        IdProduktu,
                            Cena,
	                        Jedn,
	                        Kalorie,
	                        BialkaR,
	                        Tluszcze,
                            TluszczeNasycone,
	                        Weglowodany,
                            WeglowodanyCukry,
                            Sol,
                            Blonnik,
	                        Ca,
	                        P,
	                        Fe,
	                        Mg,
	                        WitA,
	                        WitB1,
	                        WitB2,
	                        WitC,
                            Zlozony,
							ProcSpozycia
                        ) 
                        AS SELECT 
                            WYDANIE.DataPosilku, 
	                        convert(smallint, WYDANIE.Typ), 
	                        convert(decimal(16,3), Sum(WYDANIE.Ilosc)), 
       	                    convert(varchar(100), PRODUKTY.Nazwa), 
	                        convert(decimal(16,2), Sum(WYDANIE.WartoscP)), 
	                        convert(decimal(8,3), PRODUKTY.Przelicz), 
	                        convert(decimal(16,3), PRODUKTY.Przelicz * Sum(WYDANIE.Ilosc)), 
       	                    convert(int, PRODUKTY.IdProduktu), 	
                            convert(decimal(16,2), Sum(WYDANIE.WartoscP)/Sum(WYDANIE.Ilosc)),
	                        convert(varchar(50), PRODUKTY.Jedn), 
       	                    convert(int, coalesce(PRODUKTY.Kalorie, 0)), 
	                        convert(decimal(9,3), coalesce(PRODUKTY.BialkaR, 0)), 
	                        convert(decimal(9,3), coalesce(PRODUKTY.Tluszcze, 0)), 
	                        convert(decimal(9,3), coalesce(PRODUKTY.TluszczeNasycone, 0)), 
       	                    convert(decimal(9,3), coalesce(PRODUKTY.Weglowodany, 0)), 
       	                    convert(decimal(9,3), coalesce(PRODUKTY.WeglowodanyCukry, 0)), 
       	                    convert(decimal(9,3), coalesce(PRODUKTY.Sol, 0)), 
       	                    convert(decimal(9,3), coalesce(PRODUKTY.Blonnik, 0)), 
	                        convert(decimal(9,3), coalesce(PRODUKTY.Ca, 0)), 
	                        convert(decimal(9,3), coalesce(PRODUKTY.P, 0)), 
	                        convert(decimal(9,3), coalesce(PRODUKTY.Fe, 0)), 
	                        convert(decimal(9,3), coalesce(PRODUKTY.Mg, 0)), 
       	                    convert(decimal(10,3), coalesce(PRODUKTY.WitA, 0)), 
	                        convert(decimal(10,3), coalesce(PRODUKTY.WitB1, 0)), 
	                        convert(decimal(10,3), coalesce(PRODUKTY.WitB2, 0)), 
	                        convert(decimal(10,3), coalesce(PRODUKTY.WitC, 0)), 
       	                    convert(bit, PRODUKTY.Zlozony), 
	                        convert(decimal(6,3),coalesce(WYDANIE.ProcSpozycia, 0))
                        FROM PRODUKTY 
                            INNER JOIN (DOSTAWY INNER JOIN WYDANIE ON DOSTAWY.IdDostawy = WYDANIE.IdDostawy) 
   	                            ON PRODUKTY.IdProduktu = DOSTAWY.IdProduktu

                            WHERE WYDANIE.Typ<10 and 
	                            WYDANIE.DataPosilku=(select BiezData from DataTMP where Klucz='POSILKI')

                            GROUP BY WYDANIE.DataPosilku, WYDANIE.Typ, PRODUKTY.Nazwa, PRODUKTY.Przelicz, 
	                            PRODUKTY.IdProduktu, PRODUKTY.Jedn, PRODUKTY.Kalorie, PRODUKTY.BialkaR, 
	                            PRODUKTY.Tluszcze, PRODUKTY.TluszczeNasycone,
                                PRODUKTY.Weglowodany, PRODUKTY.WeglowodanyCukry, PRODUKTY.Sol, PRODUKTY.Blonnik, PRODUKTY.Ca, 
	                            PRODUKTY.P, PRODUKTY.Fe, PRODUKTY.Mg, PRODUKTY.WitA, PRODUKTY.WitB1, 
	                            PRODUKTY.WitB2, PRODUKTY.WitC, PRODUKTY.Zlozony, WYDANIE.ProcSpozycia
                    ";

                    // Commits only the drop and the create; version 18 was written before this
                    // try.
                    baza.OtworzTransakcje();
                    baza.PolBezW(s1);
                    baza.PolBezW(s);
                    baza.ZamknijTransakcje(true);
                }
                catch (Exception exx)
                {
                    MessageBox.Show("Błąd - zmiana struktur wersja 18" + Environment.NewLine +
                        exx.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }

            // ------------------
            // Wersja 18-19
            // Refaktoryzacja BialkaZw -> BialkaRosl
            //                decimal(9.3)
            // ------------------
            if (wd.wersja == 18)
            {
                // When step 17->18 already made a backup in this call, the flag is true and no
                // second prompt appears.
                if (!czy_kopia_bazy_danych)
                {
                    MessageBox.Show("Baza danych jest w wersji starszej niż wymaga program." + Environment.NewLine +
                        "Konieczne jest wykonanie kopii bazy danych przed wykonaniem zmian w strukturze bazy danych",
                        "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    czy_kopia_bazy_danych = Bezpieczenstwo.KopiaBazyDanych();
                    if (!czy_kopia_bazy_danych)
                    {
                        MessageBox.Show("Brak kopii bazy danych uniemożliwia jego dalszą pracę!", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        Module1.Rejestracja = (int)Module1.RejestracjaD.BladKopiiBazy;
                        return true;
                    }
                }

                ArrayList w2 = new ArrayList();

                // BialkaZw and BialkaRosl are added together, but only when BialkaRosl is missing.
                // When BialkaRosl exists, BialkaZw is not checked here; step 19->20 checks each
                // column on its own.
                if (!abd.CzyTabelaMaKolumne("DefProdukty", "BialkaRosl"))
                {
                    w2.Clear();
                    w2.Add(new DefPolTabeli(5, "BialkaZw", "decimal", 0, 9, 3, "0", false, "0"));
                    w2.Add(new DefPolTabeli(6, "BialkaRosl", "decimal", 0, 9, 3, "0", false, "0"));
                    abd.DodajPolaDoTabeli("DefProdukty", w2);
                }

                if (!abd.CzyTabelaMaKolumne("Normy", "BialkaRosl"))
                {
                    w2.Clear();
                    w2.Add(new DefPolTabeli(10, "BialkaZw", "decimal", 0, 9, 3, "0", false, "0"));
                    w2.Add(new DefPolTabeli(11, "BialkaRosl", "decimal", 0, 9, 3, "0", false, "0"));
                    abd.DodajPolaDoTabeli("Normy", w2);
                }

                if (!abd.CzyTabelaMaKolumne("Produkty", "BialkaRosl"))
                {
                    w2.Clear();
                    w2.Add(new DefPolTabeli(6, "BialkaZw", "decimal", 0, 9, 3, "0", false, "0"));
                    w2.Add(new DefPolTabeli(7, "BialkaRosl", "decimal", 0, 9, 3, "0", false, "0"));
                    abd.DodajPolaDoTabeli("Produkty", w2);
                }

                try
                {
                    s1 = "if exists (select * from dbo.sysobjects where id = object_id('VWydaniaPosilkow') )\r\n" +
                    "                           begin\r\n" +
                    "	                         drop view VWydaniaPosilkow\r\n" +
                    "                           end";

                    // Fourth form of VWydaniaPosilkow. It brings back BialkaZw between BialkaR and
                    // Tluszcze, wrapped in coalesce and included in the GROUP BY, so
                    // PRODUKTY.BialkaZw must exist when the view is created.
                    s = @"
                        -------------------------------------------
                        -- PARAMETR w tabeli DataTMP, klucz='POSILKI'
                        -------------------------------------------
                        -- Informacje o posiłkach 
                        -- wydanych w dniu z parametru
                        -------------------------------------------

                        CREATE VIEW VWydaniaPosilkow (
	                        DataPosilku,
	                        Typ,
	                        SIlosc,
	                        Nazwa,
	                        Wartosc,
	                        Przelicz,
                            Masa,
	                        IdProduktu,
                            Cena,
	                        Jedn,
	                        Kalorie,
	                        BialkaR,
	                        BialkaZw,
	                        Tluszcze,
                            TluszczeNasycone,
	                        Weglowodany,
                            WeglowodanyCukry,
                            Sol,
                            Blonnik,
	                        Ca,
	                        P,
	                        Fe,
	                        Mg,
	                        WitA,
	                        WitB1,
	                        WitB2,
	                        WitC,
                            Zlozony,
							ProcSpozycia
                        ) 
                        AS SELECT 
                            WYDANIE.DataPosilku, 
	                        convert(smallint, WYDANIE.Typ), 
	                        convert(decimal(16,3), Sum(WYDANIE.Ilosc)), 
       	                    convert(varchar(100), PRODUKTY.Nazwa), 
	                        convert(decimal(16,2), Sum(WYDANIE.WartoscP)), 
	                        convert(decimal(8,3), PRODUKTY.Przelicz), 
	                        convert(decimal(16,3), PRODUKTY.Przelicz * Sum(WYDANIE.Ilosc)), 
       	                    convert(int, PRODUKTY.IdProduktu), 	
                            convert(decimal(16,2), Sum(WYDANIE.WartoscP)/Sum(WYDANIE.Ilosc)),
	                        convert(varchar(50), PRODUKTY.Jedn), 
       	                    convert(int, coalesce(PRODUKTY.Kalorie, 0)), 
	                        convert(decimal(9,3), coalesce(PRODUKTY.BialkaR, 0)), 
	                        convert(decimal(9,3), coalesce(PRODUKTY.BialkaZw, 0)), 
	                        convert(decimal(9,3), coalesce(PRODUKTY.Tluszcze, 0)), 
	                        convert(decimal(9,3), coalesce(PRODUKTY.TluszczeNasycone, 0)), 
       	                    convert(decimal(9,3), coalesce(PRODUKTY.Weglowodany, 0)), 
       	                    convert(decimal(9,3), coalesce(PRODUKTY.WeglowodanyCukry, 0)), 
       	                    convert(decimal(9,3), coalesce(PRODUKTY.Sol, 0)), 
       	                    convert(decimal(9,3), coalesce(PRODUKTY.Blonnik, 0)), 
	                        convert(decimal(9,3), coalesce(PRODUKTY.Ca, 0)), 
	                        convert(decimal(9,3), coalesce(PRODUKTY.P, 0)), 
	                        convert(decimal(9,3), coalesce(PRODUKTY.Fe, 0)), 
	                        convert(decimal(9,3), coalesce(PRODUKTY.Mg, 0)), 
       	                    convert(decimal(10,3), coalesce(PRODUKTY.WitA, 0)), 
	                        convert(decimal(10,3), coalesce(PRODUKTY.WitB1, 0)), 
	                        convert(decimal(10,3), coalesce(PRODUKTY.WitB2, 0)), 
	                        convert(decimal(10,3), coalesce(PRODUKTY.WitC, 0)), 
       	                    convert(bit, PRODUKTY.Zlozony), 
	                        convert(decimal(6,3),coalesce(WYDANIE.ProcSpozycia, 0))
                        FROM PRODUKTY 
                            INNER JOIN (DOSTAWY INNER JOIN WYDANIE ON DOSTAWY.IdDostawy = WYDANIE.IdDostawy) 
   	                            ON PRODUKTY.IdProduktu = DOSTAWY.IdProduktu

                            WHERE WYDANIE.Typ<10 and 
	                            WYDANIE.DataPosilku=(select BiezData from DataTMP where Klucz='POSILKI')

                            GROUP BY WYDANIE.DataPosilku, WYDANIE.Typ, PRODUKTY.Nazwa, PRODUKTY.Przelicz, 
	                            PRODUKTY.IdProduktu, PRODUKTY.Jedn, PRODUKTY.Kalorie, PRODUKTY.BialkaR, PRODUKTY.BialkaZw,
	                            PRODUKTY.Tluszcze, PRODUKTY.TluszczeNasycone,
                                PRODUKTY.Weglowodany, PRODUKTY.WeglowodanyCukry, PRODUKTY.Sol, PRODUKTY.Blonnik, PRODUKTY.Ca, 
	                            PRODUKTY.P, PRODUKTY.Fe, PRODUKTY.Mg, PRODUKTY.WitA, PRODUKTY.WitB1, 
	                            PRODUKTY.WitB2, PRODUKTY.WitC, PRODUKTY.Zlozony, WYDANIE.ProcSpozycia
                    ";

                    // Commits the drop and the create. Version 19 follows only after this
                    // succeeds.
                    baza.OtworzTransakcje();
                    baza.PolBezW(s1);
                    baza.PolBezW(s);
                    baza.ZamknijTransakcje(true);
                }
                catch (Exception exx)
                {
                    MessageBox.Show("Błąd - zmiana struktur wersja 19" + Environment.NewLine +
                        exx.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                // Recorded after the view commit and outside the transaction. An error in the try
                // above returns false at 18.
                wd.wersja = 19;
                wd.Usun();
                wd.Dopisz();
            }

            // ------------------
            // Wersja 19-20
            // Kompletowanie kolumn...
            // ------------------
            if (wd.wersja == 19)
            {
                if (!czy_kopia_bazy_danych)
                {
                    MessageBox.Show("Baza danych jest w wersji starszej niż wymaga program." + Environment.NewLine +
                        "Konieczne jest wykonanie kopii bazy danych przed wykonaniem zmian w strukturze bazy danych",
                        "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    czy_kopia_bazy_danych = Bezpieczenstwo.KopiaBazyDanych();
                    if (!czy_kopia_bazy_danych)
                    {
                        MessageBox.Show("Brak kopii bazy danych uniemożliwia jego dalszą pracę!", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        Module1.Rejestracja = (int)Module1.RejestracjaD.BladKopiiBazy;
                        return true;
                    }
                }
                ArrayList w2 = new ArrayList();
                try
                {
                    // Produkty - ew. edytowane i definicje produktów
                    if (!abd.CzyTabelaMaKolumne("DefProdukty", "BialkaZw"))
                    {
                        // Dodana kolumna BialkaZw
                        w2.Clear();
                        w2.Add(new DefPolTabeli(5, "BialkaZw", "decimal", 0, 9, 3, "0", false, "0"));
                        if (!abd.DodajPolaDoTabeli("DefProdukty", w2))
                            throw new Exception("Nie dopisała się kolumna BialkaZW w DefProduktu");
                    }

                    if (!abd.CzyTabelaMaKolumne("DefProdukty", "BialkaRosl"))
                    {
                        // Dodana kolumna BialkaRosl
                        w2.Clear();
                        w2.Add(new DefPolTabeli(6, "BialkaRosl", "decimal", 0, 9, 3, "0", false, "0"));
                        if (!abd.DodajPolaDoTabeli("DefProdukty", w2))
                            throw new Exception("Nie dopisała się kolumna BialkaRosl w DefProduktu");
                    }

                    // Normy
                    if (!abd.CzyTabelaMaKolumne("Normy", "BialkaZw"))
                    {
                        // Dodana kolumna BialkaZw
                        w2.Clear();
                        w2.Add(new DefPolTabeli(10, "BialkaZw", "decimal", 0, 9, 3, "0", false, "0"));
                        if (!abd.DodajPolaDoTabeli("Normy", w2))
                            throw new Exception("Nie dopisała się kolumna BialkaZW w Normach");
                    }

                    if (!abd.CzyTabelaMaKolumne("Normy", "BialkaRosl"))
                    {
                        // Dodana kolumna BialkaRosl
                        w2.Clear();
                        w2.Add(new DefPolTabeli(11, "BialkaRosl", "decimal", 0, 9, 3, "0", false, "0"));
                        if (!abd.DodajPolaDoTabeli("Normy", w2))
                            throw new Exception("Nie dopisała się kolumna BialkaRosl w Normach");
                    }

                    // Produkty
                    if (!abd.CzyTabelaMaKolumne("Produkty", "BialkaZw"))
                    {
                        // Dodana kolumna BialkaZw
                        w2.Clear();
                        w2.Add(new DefPolTabeli(6, "BialkaZw", "decimal", 0, 9, 3, "0", false, "0"));
                        if (!abd.DodajPolaDoTabeli("Produkty", w2))
                            throw new Exception("Nie dopisała się kolumna BialkaZW w Produktach");
                    }

                    if (!abd.CzyTabelaMaKolumne("Produkty", "BialkaRosl"))
                    {
                        // Dodana kolumna BialkaRosl
                        w2.Clear();
                        w2.Add(new DefPolTabeli(7, "BialkaRosl", "decimal", 0, 9, 3, "0", false, "0"));
                        if (!abd.DodajPolaDoTabeli("Produkty", w2))
                            throw new Exception("Nie dopisała się kolumna BialkaRosl w Produktach");
                    }

                    // Reached only when every missing column was added without a throw.
                    wd.wersja = 20;
                    wd.Usun();
                    wd.Dopisz();
                }
                catch (Exception exx)
                {
                    MessageBox.Show("Błąd - zmiana struktur wersja 20" + Environment.NewLine +
                        exx.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            // ------------------
            // Wersja 20-21
            // FakturaZbiorcza...
            // ------------------
            if (wd.wersja == 20)
            {
                if (!czy_kopia_bazy_danych)
                {
                    MessageBox.Show("Baza danych jest w wersji starszej niż wymaga program." + Environment.NewLine +
                        "Konieczne jest wykonanie kopii bazy danych przed wykonaniem zmian w strukturze bazy danych",
                        "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    czy_kopia_bazy_danych = Bezpieczenstwo.KopiaBazyDanych();
                    if (!czy_kopia_bazy_danych)
                    {
                        MessageBox.Show("Brak kopii bazy danych uniemożliwia jego dalszą pracę!", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        Module1.Rejestracja = (int)Module1.RejestracjaD.BladKopiiBazy;
                        return true;
                    }
                }
                ArrayList w2 = new ArrayList();
                try
                {
                    // Dodanie tabeli z j.z.
                    if (!abd.CzyJestTabela("FakturyZbiorcze"))
                    {
                        s = @"            
                    create table FakturyZbiorcze( 
                    IdDostawcy varchar(50) not null, 
                    FakturaZbiorcza varchar(50) not null, 
                    DataWystawienia datetime null, 
                    DataDostawy datetime null,
                    Wartosc decimal(16,2) not null, 
                    WartoscNetto decimal(16,2) not null, 
                    WartoscVAT decimal(16,2) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE FakturyZbiorcze ADD CONSTRAINT FakturyZbiorcze_PK PRIMARY KEY CLUSTERED 
                    (IdDostawcy, FakturaZbiorcza)
                ";
                        try
                        {
                            baza.OtworzTransakcje();
                            baza.PolBezW(s);
                            baza.ZamknijTransakcje(true);
                        }
                        catch (System.Exception ex)
                        {
                            // A failure here is rolled back and shown, but the step does not
                            // return; it goes on to the Faktury column.
                            baza.ZamknijTransakcje(false);
                            MessageBox.Show(ex.ToString());
                        }
                    }

                    // dodanie FakturaZbiorcza do Faktury
                    if (!abd.CzyTabelaMaKolumne("Faktury", "FakturaZbiorcza"))
                    {
                        w2.Clear();
                        // Adds FakturaZbiorcza to Faktury when it is missing; ZalozTabele declares
                        // this column as varchar(50) null. A false result throws to the catch
                        // below.
                        w2.Add(new DefPolTabeli(3, "FakturaZbiorcza", "varchar", 50, 0, 0, "", true));
                        if (!abd.DodajPolaDoTabeli("Faktury", w2))
                            throw new Exception("Nie dopisała się kolumna FakturaZbiorcza w Fakturach");
                    }

                    // nowe klucze obce
                    w2 = abd.DajFKDoTabeli("FakturyZbiorcze", true);
                    if (w2.Count == 0)
                    {
                        w2.Clear();
                        // Both entries share one constraint name and list IdDostawcy and
                        // FakturaZbiorcza, the two primary key columns of FakturyZbiorcze.
                        // Together they describe one composite key from Faktury, the same pair
                        // ZalozTabele adds.
                        w2.Add(new KluczeObce("FakturyZbiorcze_Faktury_FK1",
                            "FakturyZbiorcze", "IdDostawcy", "cascade", "no action"));
                        w2.Add(new KluczeObce("FakturyZbiorcze_Faktury_FK1",
                            "FakturyZbiorcze", "FakturaZbiorcza", "cascade", "no action"));
                        if (!abd.DodajFK("Faktury", w2))
                            throw new Exception("Nie dopisał się klucz obcy Faktury->FakturyZbiorcze");
                    }


                    wd.wersja = 21;
                    wd.Usun();
                    wd.Dopisz();
                }
                catch (Exception exx)
                {
                    MessageBox.Show("Błąd - zmiana struktur wersja 21" + Environment.NewLine +
                        exx.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }

            // ------------------
            // Wersja 21-22
            // LpFaktury w tablicy Dostawy
            // ------------------
            if (wd.wersja == 21 || (wd.wersja > 21 && !abd.CzyTabelaMaKolumne("Dostawy", "LpFaktury")))
            {
                if (!czy_kopia_bazy_danych)
                {
                    MessageBox.Show("Baza danych jest w wersji starszej niż wymaga program." + Environment.NewLine +
                        "Konieczne jest wykonanie kopii bazy danych przed wykonaniem zmian w strukturze bazy danych",
                        "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    czy_kopia_bazy_danych = Bezpieczenstwo.KopiaBazyDanych();
                    if (!czy_kopia_bazy_danych)
                    {
                        MessageBox.Show("Brak kopii bazy danych uniemożliwia jego dalszą pracę!", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        Module1.Rejestracja = (int)Module1.RejestracjaD.BladKopiiBazy;
                        return true;
                    }
                }
                ArrayList w2 = new ArrayList();
                try
                {
                    // dodanie LpFaktury do Dostawy
                    if (!abd.CzyTabelaMaKolumne("Dostawy", "LpFaktury"))
                    {
                        w2.Clear();
                        // LpFaktury is added to Dostawy as an int column. A false result throws to
                        // the catch, and no version is recorded.
                        w2.Add(new DefPolTabeli(9, "LpFaktury", "int", 0,32,0, "0", false, "0"));
                        if (!abd.DodajPolaDoTabeli("Dostawy", w2))
                            throw new Exception("Nie dopisała się kolumna LpFaktury w Dostawach");
                    }



                    wd.wersja = 22;
                    wd.Usun();
                    wd.Dopisz();
                }
                catch (Exception exx)
                {
                    MessageBox.Show("Błąd - zmiana struktur wersja 22" + Environment.NewLine +
                        exx.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }

            // Reaching this line means no step returned early and every matching block has run.
            return true;
        }

        // Zakłada sruktury teblei jeżeli one nie istnieją, jest to przydatne, gdy
        // zaczynamy pracę z pustą bazą danych
        public static void ZalozTabele()
        {
            // Each missing table's script runs in its own transaction; an error is rolled back and
            // shown, and the method moves on to the next table. The order matters for foreign
            // keys. Dostawcy and FakturyZbiorcze come before Faktury, and KategorieCPV before
            // Produkty. Kategorie and Produkty come before PrzydzialKategorii, and Faktury and
            // Produkty before Dostawy. Dostawy and Posilki come before Wydanie, UmowyRamowe before
            // Umowy_CPVWZZ, and PosilkiNext and Produkty before WydanieNext.
            String s;
            // ar collects the foreign key definitions for the table being created. It is cleared
            // before each table's keys, except at its first use in Faktury, where it is still
            // empty.
            ArrayList ar = new ArrayList();
            AnalizaBazySql abd = new AnalizaBazySql(baza);

            // Tabela pomocnicza dla raportów
            if (!abd.CzyJestTabela("DataTMP"))
            {
                // Holds the parameter dates the report views read, with BiezData selected where
                // Klucz is 'POSILKI' or 'NORMYKAT'. The primary key spans both Klucz and BiezData.
                s = @"            
                    create table DataTMP(
                    Klucz varchar(15) not null, 
                    BiezData datetime not null)

                    ALTER TABLE DataTMP ADD CONSTRAINT DataTMP_PK PRIMARY KEY CLUSTERED 
                    (Klucz, BiezData)
                ";
                try
                {
                    baza.OtworzTransakcje();
                    baza.PolBezW(s);
                    baza.ZamknijTransakcje(true);


                }
                catch (Exception exx)
                {
                    baza.ZamknijTransakcje(false);
                    MessageBox.Show(exx.ToString());
                }
            }

            // Tabela kontrolna wersji DB
            if (!abd.CzyJestTabela("WersjaDB"))
            {
                // The primary key on Modul allows one row per Modul, each with an integer Wersja.
                s = @"            
                    create table WersjaDB(
                    Modul varchar(15) not null, 
                    Wersja int not null)

                    ALTER TABLE WersjaDB ADD CONSTRAINT WersjaDB_PK PRIMARY KEY CLUSTERED 
                    (Modul)
                ";
                try
                {
                    baza.OtworzTransakcje();
                    baza.PolBezW(s);
                    baza.ZamknijTransakcje(true);

                    
                }
                catch (Exception exx)
                {
                    baza.ZamknijTransakcje(false);
                    MessageBox.Show(exx.ToString());
                }
                // A new WersjaDB table is given version 0, the value that the first block of
                // SprawdzWersjeDB raises to 1.
                WersjaDB wd = new WersjaDB(0);
                wd.Dopisz();
            }


            // Dostawcy
            if (!abd.CzyJestTabela("Dostawcy"))
            {
                // Dostawcy is created before Faktury, which gets a foreign key on IdDostawcy
                // pointing to this table.
                s = @"            
                    create table Dostawcy( 
                    IdDostawcy varchar(50) not null, 
                    Nazwa varchar(250) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE Dostawcy ADD CONSTRAINT Dostawcy_PK PRIMARY KEY CLUSTERED 
                    (IdDostawcy)
                ";
                try
                {
                    baza.OtworzTransakcje();
                    baza.PolBezW(s);
                    baza.ZamknijTransakcje(true);


                }
                catch (Exception exx)
                {
                    baza.ZamknijTransakcje(false);
                    MessageBox.Show(exx.ToString());
                }
            }
            // FakturyZbiorcze
            if (!abd.CzyJestTabela("FakturyZbiorcze"))
            {
                // Same script as in step 20->21. It is created before Faktury so that the
                // composite key added to Faktury has its target.
                s = @"            
                    create table FakturyZbiorcze( 
                    IdDostawcy varchar(50) not null, 
                    FakturaZbiorcza varchar(50) not null, 
                    DataWystawienia datetime null, 
                    DataDostawy datetime null,
                    Wartosc decimal(16,2) not null, 
                    WartoscNetto decimal(16,2) not null, 
                    WartoscVAT decimal(16,2) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE FakturyZbiorcze ADD CONSTRAINT FakturyZbiorcze_PK PRIMARY KEY CLUSTERED 
                    (IdDostawcy, FakturaZbiorcza)
                ";
                try
                {
                    baza.OtworzTransakcje();
                    baza.PolBezW(s);
                    baza.ZamknijTransakcje(true);


                }
                catch (Exception exx)
                {
                    baza.ZamknijTransakcje(false);
                    MessageBox.Show(exx.ToString());
                }
            }

            // Faktury
            if (!abd.CzyJestTabela("Faktury"))
            {
                // Faktury is created with DokWZ and FakturaZbiorcza already present, the columns
                // that steps 12->13 and 20->21 add to older databases. Step 20->21 checks for
                // FakturaZbiorcza before adding it.
                s = @"            
                    create table Faktury( 
                    IdDostawcy varchar(50) not null, 
                    Faktura varchar(50) not null, 
                    FakturaZbiorcza varchar(50) null, 
                    DokWZ bit not null,
                    DataWystawienia datetime null, 
                    DataDostawy datetime null,
                    Wartosc decimal(16,2) not null, 
                    WartoscNetto decimal(16,2) not null, 
                    WartoscVAT decimal(16,2) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE Faktury ADD CONSTRAINT Faktury_PK PRIMARY KEY CLUSTERED 
                    (IdDostawcy, Faktura)
                ";
                try
                {
                    baza.OtworzTransakcje();
                    baza.PolBezW(s);
                    baza.ZamknijTransakcje(true);

                    // Klucze obce
                    ar.Add(new KluczeObce("Dostawcy_Faktury_FK1", "Dostawcy", "IdDostawcy",
                        "cascade", "cascade"));
                    // Foreign keys are added after the table's transaction has been committed. The
                    // first is the single-column key on IdDostawcy to Dostawcy.
                    abd.DodajFK("Faktury", ar);


                    // nowe klucze obce
                    ar.Clear();
                    // ar is cleared and refilled with the two entries of the composite key to
                    // FakturyZbiorcze, the same pair step 20->21 adds.
                    ar.Add(new KluczeObce("FakturyZbiorcze_Faktury_FK1",
                            "FakturyZbiorcze", "IdDostawcy", "cascade", "no action"));
                    ar.Add(new KluczeObce("FakturyZbiorcze_Faktury_FK1",
                            "FakturyZbiorcze", "FakturaZbiorcza", "cascade", "no action"));
                    abd.DodajFK("Faktury", ar);
                }
                catch (Exception exx)
                {
                    baza.ZamknijTransakcje(false);
                    MessageBox.Show(exx.ToString());
                }
            }

            // Kategorie
            if (!abd.CzyJestTabela("Kategorie"))
            {
                // Holds Norma, ProcentNormy and Nr, which VNormyKategorii reads and groups by. The
                // identity column starts at 1 and increases by 1.
                s = @"            
                    create table Kategorie( 
                    Idkategorii int identity(1,1) not null, 
                    Nazwa varchar(50) not null, 
                    Norma decimal(6,2) not null, 
                    ProcentNormy decimal(3,2) not null, 
                    Opis varchar(2048) not null, 
                    Nr int not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE Kategorie ADD CONSTRAINT Kategorie_PK PRIMARY KEY CLUSTERED 
                    (IdKategorii)
                ";
                try
                {
                    baza.OtworzTransakcje();
                    baza.PolBezW(s);
                    baza.ZamknijTransakcje(true);
                }
                catch (Exception exx)
                {
                    baza.ZamknijTransakcje(false);
                    MessageBox.Show(exx.ToString());
                }
            }

            // Kategorie_CPV
            if (!abd.CzyJestTabela("KategorieCPV"))
            {
                // Includes Poziom, the column that step 5->6 adds to older databases and fills
                // from the characters of NrCPV.
                s = @"            
                    create table KategorieCPV( 
                    NrCPV varchar(50) not null, 
                    Nazwa varchar(64) not null, 
                    Poziom smallint not null,
                    Opis varchar(255) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE KategorieCPV ADD CONSTRAINT KategorieCPV_PK PRIMARY KEY CLUSTERED 
                    (NrCPV)
                ";
                try
                {
                    baza.OtworzTransakcje();
                    baza.PolBezW(s);
                    baza.ZamknijTransakcje(true);
                }
                catch (Exception exx)
                {
                    baza.ZamknijTransakcje(false);
                    MessageBox.Show(exx.ToString());
                }
            }

            // Normy
            if (!abd.CzyJestTabela("Normy"))
            {
                // Normy is created with every column that the upgrade steps add to it: Domyslna,
                // BialkaZw, BialkaRosl and the four nutrient columns from step 9->10. Those
                // columns carry defaults, so an insert that leaves them out still gets a value.
                s = @"            
                    create table Normy( 
                    Podmiot int not null,
                    IdNormy int not null, 
                    Plec smallint not null, 
                    Wiek_od decimal(4,1) not null, 
                    Wiek_do decimal(4,1) not null, 
                    Masa decimal(5,1) not null, 
                    Aktywnosc int not null, 
                    Kalorie int not null, 
                    BialkaR decimal(9,3) not null, 
                    BialkaZw decimal(9,3) not null default 0, 
                    BialkaRosl decimal(9,3) not null default 0, 
                    Tluszcze decimal(9,3) not null, 
                    Weglowodany decimal(9,3) not null, 
                    Ca decimal(9,3) not null, 
                    P decimal(9,3) not null, 
                    Fe decimal(9,3) not null, 
                    Mg decimal(9,3) not null, 
                    A decimal(9,3) not null, 
                    B1 decimal(9,3) not null, 
                    B2 decimal(9,3) not null, 
                    C decimal(9,3) not null, 
                    Sol decimal(9,3) not null default 0, 
                    Blonnik decimal(9,3) not null default 0, 
                    TluszczeNasycone decimal(9,3) not null default 0, 
                    WeglowodanyCukry decimal(9,3) not null default 0, 
                    Wykonanie decimal(7,2) not null, 
                    OdpTalerzowy decimal(7,2) not null, 
                    Domyslna bit not null default '0',
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE Normy ADD CONSTRAINT Normy_PK PRIMARY KEY CLUSTERED 
                    (Podmiot, IdNormy)
                ";
                try
                {
                    baza.OtworzTransakcje();
                    baza.PolBezW(s);
                    baza.ZamknijTransakcje(true);
                }
                catch (Exception exx)
                {
                    baza.ZamknijTransakcje(false);
                    MessageBox.Show(exx.ToString());
                }
            }

            // Parametry
            if (!abd.CzyJestTabela("Parametry"))
            {
                // Keeps one varchar(255) Wartosc per Symbol, together with Oper and DataCzas.
                s = @"            
                    create table Parametry( 
                    Symbol varchar(50) not null, 
                    Wartosc varchar(255) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE Parametry ADD CONSTRAINT Parametry_PK PRIMARY KEY CLUSTERED 
                    (Symbol)
                ";
                try
                {
                    baza.OtworzTransakcje();
                    baza.PolBezW(s);
                    baza.ZamknijTransakcje(true);
                }
                catch (Exception exx)
                {
                    baza.ZamknijTransakcje(false);
                    MessageBox.Show(exx.ToString());
                }
            }

            // Posiłki
            if (!abd.CzyJestTabela("Posilki"))
            {
                // Keyed by Podmiot, DataPosilku and Typ. IloscDzieci, IloscPersonelu and
                // IloscPracKuchni add up to the divisor that VNormyKategorii uses.
                s = @"            
                    create table Posilki( 
                    Podmiot int not null,
                    DataPosilku datetime not null, 
                    Typ smallint not null, 
                    IloscDzieci smallint not null, 
                    IloscPersonelu smallint not null, 
                    IloscPracKuchni smallint not null, 
                    RozkladOsob varchar(8000) not null, 
                    Menu varchar(8000) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE Posilki ADD CONSTRAINT Posilki_PK PRIMARY KEY CLUSTERED 
                    (Podmiot, DataPosilku, Typ)
                ";
                try
                {
                    baza.OtworzTransakcje();
                    baza.PolBezW(s);
                    baza.ZamknijTransakcje(true);
                }
                catch (Exception exx)
                {
                    baza.ZamknijTransakcje(false);
                    MessageBox.Show(exx.ToString());
                }
            }

            // Produkty
            if (!abd.CzyJestTabela("Produkty"))
            {
                // Produkty is created with the later columns already present. The nutrient columns
                // from steps 9->10 and 17->18 carry defaults, while IdCPVWZZ and CenaUmowna from
                // step 6->7 are not null and have no default here.
                s = @"            
                    create table Produkty( 
                    IdProduktu int identity(1,1) not null, 
                    Symbol varchar(50) not null, 
                    Nazwa varchar(100) not null, 
                    Kalorie int not null, 
                    BialkaR decimal(9,3) not null, 
                    BialkaZw decimal(9,3) not null default 0, 
                    BialkaRosl decimal(9,3) not null default 0, 
                    Tluszcze decimal(9,3) not null, 
                    Weglowodany decimal(9,3) not null, 
                    Ca decimal(9,3) not null, 
                    P decimal(9,3) not null, 
                    Fe decimal(9,3) not null, 
                    Mg decimal(9,3) not null, 
                    WitA decimal(10,3) not null, 
                    WitB1 decimal(10,3) not null, 
                    WitB2 decimal(10,3) not null, 
                    WitC decimal(10,3) not null, 
                    Sol decimal(9,3) not null default 0, 
                    Blonnik decimal(9,3) not null  default 0, 
                    TluszczeNasycone decimal(9,3) not null default 0, 
                    WeglowodanyCukry decimal(9,3) not null default 0, 
                    Odpad decimal(7,2) not null, 
                    Jedn varchar(50) not null, 
                    Przelicz decimal(8,3) not null, 
                    Zlozony bit not null, 
                    NrCPV varchar(50) null, 
                    IdCPVWZZ varchar(11) not null,
                    CenaUmowna decimal(16,2) not null,
                    VATProcent smallint not null, 
                    VATNazwa varchar(50) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE Produkty ADD CONSTRAINT Produkty_PK PRIMARY KEY CLUSTERED 
                    (IdProduktu)
                ";
                try
                {
                    baza.OtworzTransakcje();
                    baza.PolBezW(s);
                    baza.ZamknijTransakcje(true);

                    // Klucze obce
                    ar.Clear();
                    // NrCPV refers to KategorieCPV, which is why that table is created earlier.
                    // NrCPV is nullable in Produkty.
                    ar.Add(new KluczeObce("KategorieCPV_Produkty_FK1", "KategorieCPV", "NrCPV",
                        "cascade", "no action"));
                    abd.DodajFK("Produkty", ar);
                }
                catch (Exception exx)
                {
                    baza.ZamknijTransakcje(false);
                    MessageBox.Show(exx.ToString());

                }
            }

            // DefProdukty
            if (!abd.CzyJestTabela("DefProdukty"))
            {
                // Unlike the early script in step 7->8, DefProdukty here already has BialkaZw,
                // BialkaRosl and the four added nutrient columns, each with a default.
                s = @"            
                    create table DefProdukty( 
                    IdProduktu int identity(1,1) not null, 
                    Nazwa varchar(100) not null, 
                    Kalorie int not null, 
                    BialkaR decimal(9,3) not null, 
                    BialkaZw decimal(9,3) not null default 0, 
                    BialkaRosl decimal(9,3) not null default 0, 
                    Tluszcze decimal(9,3) not null, 
                    Weglowodany decimal(9,3) not null, 
                    Ca decimal(9,3) not null, 
                    P decimal(9,3) not null, 
                    Fe decimal(9,3) not null, 
                    Mg decimal(9,3) not null, 
                    WitA decimal(10,3) not null, 
                    WitB1 decimal(10,3) not null, 
                    WitB2 decimal(10,3) not null, 
                    WitC decimal(10,3) not null, 
                    Sol decimal(9,3) not null default 0, 
                    Blonnik decimal(9,3) not null  default 0, 
                    TluszczeNasycone decimal(9,3) not null default 0, 
                    WeglowodanyCukry decimal(9,3) not null default 0, 
                    Odpad decimal(7,2) not null, 
                    Kategoria varchar(50) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE DefProdukty ADD CONSTRAINT DefProdukty_PK PRIMARY KEY CLUSTERED 
                    (IdProduktu)
                ";
                try
                {
                    baza.OtworzTransakcje();
                    baza.PolBezW(s);
                    baza.ZamknijTransakcje(true);
                }
                catch (Exception exx)
                {
                    baza.ZamknijTransakcje(false);
                    MessageBox.Show(exx.ToString());
                }
            }

            // DefProdInstZywZyw
            if (!abd.CzyJestTabela("DefProdInstZywZyw"))
            {
                // Has its own set of nutrients, with a single Bialka column instead of BialkaR,
                // BialkaZw and BialkaRosl. None of the upgrade steps change this table.
                s = @"            
                    create table DefProdInstZywZyw( 
                    IdProduktu int identity(1,1) not null, 
                    Nazwa varchar(100) not null, 
                    Kalorie int not null, 
                    Bialka decimal(9,3) not null, 
                    Tluszcze decimal(9,3) not null, 
                    TluszczeNasycone decimal(9,3) not null, 
                    Weglowodany decimal(9,3) not null, 
                    WeglowodanyCukry decimal(9,3) not null, 
                    Sol decimal(9,3) not null, 
                    Blonnik decimal(9,3) not null, 
                    Ca decimal(9,3) not null, 
                    P decimal(9,3) not null, 
                    Fe decimal(9,3) not null, 
                    Mg decimal(9,3) not null, 
                    WitA decimal(10,3) not null, 
                    WitB1 decimal(10,3) not null, 
                    WitB2 decimal(10,3) not null, 
                    WitC decimal(10,3) not null, 
                    Odpad decimal(7,2) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE DefProdInstZywZyw ADD CONSTRAINT DefProdInstZywZyw_PK PRIMARY KEY CLUSTERED 
                    (IdProduktu)
                ";
                try
                {
                    baza.OtworzTransakcje();
                    baza.PolBezW(s);
                    baza.ZamknijTransakcje(true);
                }
                catch (Exception exx)
                {
                    baza.ZamknijTransakcje(false);
                    MessageBox.Show(exx.ToString());
                }
            }

            // PrzydzialKategorii
            if (!abd.CzyJestTabela("PrzydzialKategorii"))
            {
                // Links a product to a category with a decimal(5,3) Procent, the factor that
                // VNormyKategorii multiplies into each issue line.
                s = @"            
                    create table PrzydzialKategorii( 
                    IdProduktu int not null, 
                    IdKategorii int not null, 
                    Procent decimal(5,3) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE PrzydzialKategorii ADD CONSTRAINT PrzydzialKategorii_PK PRIMARY KEY CLUSTERED 
                    (IdProduktu, IdKategorii)
                ";
                try
                {
                    baza.OtworzTransakcje();
                    baza.PolBezW(s);
                    baza.ZamknijTransakcje(true);

                    // Klucze obce
                    ar.Clear();
                    // Two separate single-column keys, each added with its own DodajFK call: one
                    // to Kategorie on IdKategorii, and one to Produkty on IdProduktu.
                    ar.Add(new KluczeObce("Kategorie_PrzydzialKategorii_FK1", "Kategorie", "IdKategorii",
                        "cascade", "no action"));
                    abd.DodajFK("PrzydzialKategorii", ar);

                    ar.Clear();
                    ar.Add(new KluczeObce("Produkty_PrzydzialKategorii_FK1", "Produkty", "IdProduktu",
                        "cascade", "cascade"));
                    abd.DodajFK("PrzydzialKategorii", ar);

                }
                catch (Exception exx)
                {
                    baza.ZamknijTransakcje(false);
                    MessageBox.Show(exx.ToString());
                }
            }

            // Dostawy
            if (!abd.CzyJestTabela("Dostawy"))
            {
                // Created without LpFaktury. Step 21->22 adds that column when it is missing, even
                // on databases whose version is already past 21.
                s = @"            
                    create table Dostawy( 
                    IdDostawy int identity(1,1) not null,
                    IdProduktu int not null, 
                    IdDostawcy varchar(50) not null, 
                    DataDostawy datetime not null, 
                    Ilosc decimal(16,3) not null, 
                    CenaJedn decimal(16,2) not null, 
                    Inwentaryzacja bit not null, 
                    Faktura varchar(50) not null, 
                    Wartosc decimal(16,2) not null, 
                    WartoscNetto decimal(16,2) not null, 
                    WartoscVAT decimal(16,2) not null, 
                    VATProcent smallint not null, 
                    VATNazwa varchar(50) not null, 
                    CzyEdytowane bit not null, 
                    DataEdycji datetime null, 
                    NrProtInwent varchar(50) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE Dostawy ADD CONSTRAINT Dostawy_PK PRIMARY KEY CLUSTERED 
                    (IdDostawy)
                ";
                try
                {
                    baza.OtworzTransakcje();
                    baza.PolBezW(s);
                    baza.ZamknijTransakcje(true);

                    // Klucze obce
                    ar.Clear();
                    // Composite key on IdDostawcy and Faktura, matching the two-column primary key
                    // of Faktury. The two entries carry different action strings.
                    ar.Add(new KluczeObce("Faktury_Dostawy_FK1", "Faktury", "IdDostawcy",
                        "cascade", "no action"));
                    ar.Add(new KluczeObce("Faktury_Dostawy_FK1", "Faktury", "Faktura",
                        "cascade", "cascade"));
                    abd.DodajFK("Dostawy", ar);

                    ar.Clear();
                    // IdProduktu refers to Produkty with "no action" for both action strings.
                    ar.Add(new KluczeObce("Produkty_Dostawy_FK1", "Produkty", "IdProduktu",
                        "no action", "no action"));
                    abd.DodajFK("Dostawy", ar);
                }
                catch (Exception exx)
                {
                    baza.ZamknijTransakcje(false);
                    MessageBox.Show(exx.ToString());
                }
            }

            // Wydanie
            if (!abd.CzyJestTabela("Wydanie"))
            {
                // Keyed by Podmiot, DataPosilku, Typ and IdDostawy. ProcSpozycia is decimal(6,3),
                // so it holds values up to 999.999; this is the column that step 16->17 adjusts.
                s = @"            
                    create table Wydanie( 
                    Podmiot int not null,
                    DataPosilku datetime not null, 
                    Typ smallint not null, 
                    IdDostawy int not null, 
                    Ilosc decimal(16,3) not null, 
                    ProcSpozycia decimal(6,3) not null, 
                    WartoscP decimal(16,2) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE Wydanie ADD CONSTRAINT Wydanie_PK PRIMARY KEY CLUSTERED 
                    (Podmiot, DataPosilku, Typ, IdDostawy)
                ";
                try
                {
                    baza.OtworzTransakcje();
                    baza.PolBezW(s);
                    baza.ZamknijTransakcje(true);

                    // Klucze obce
                    ar.Clear();
                    // IdDostawy refers to Dostawy, the same link the views follow to reach
                    // Produkty.
                    ar.Add(new KluczeObce("Dostawy_Wydanie_FK1", "Dostawy", "IdDostawy",
                        "cascade", "no action"));
                    abd.DodajFK("Wydanie", ar);

                    ar.Clear();
                    // Three entries share one name and together form a composite key to the
                    // primary key of Posilki: Podmiot, DataPosilku and Typ.
                    ar.Add(new KluczeObce("Posilki_Wydanie_FK1", "Posilki", "Podmiot",
                        "no action", "no action"));
                    ar.Add(new KluczeObce("Posilki_Wydanie_FK1", "Posilki", "DataPosilku",
                        "no action", "no action"));
                    ar.Add(new KluczeObce("Posilki_Wydanie_FK1", "Posilki", "Typ",
                        "no action", "no action"));
                    abd.DodajFK("Wydanie", ar);
                }
                catch (Exception exx)
                {
                    baza.ZamknijTransakcje(false);
                    MessageBox.Show(exx.ToString());
                }
            }

            // UmowyRamowe
            if (!abd.CzyJestTabela("UmowyRamowe"))
            {
                // Keyed by Podmiot and IdUmowy, the pair that Umowy_CPVWZZ refers to.
                s = @"            
                    create table UmowyRamowe( 
                    Podmiot int not null,
                    IdUmowy varchar(25) not null,
                    NazwaSkr varchar(50) not null,
                    Opis varchar(250) not null,
                    WartBrutto decimal(16,2) not null,
                    DataOd datetime null,
                    DataDo datetime null, 
                    LiczbaDniZywienia smallint not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE UmowyRamowe ADD CONSTRAINT UmowyRamowe_PK PRIMARY KEY CLUSTERED 
                    (Podmiot, IdUmowy)
                ";
                try
                {
                    baza.OtworzTransakcje();
                    baza.PolBezW(s);
                    baza.ZamknijTransakcje(true);
                }
                catch (Exception exx)
                {
                    baza.ZamknijTransakcje(false);
                    MessageBox.Show(exx.ToString());
                }
            }

            // Umowy_CPVWZZ
            if (!abd.CzyJestTabela("Umowy_CPVWZZ"))
            {
                // The key covers Podmiot, IdUmowy and IdCPVWZZ, so a given IdCPVWZZ can appear
                // only once per contract.
                s = @"            
                    create table Umowy_CPVWZZ( 
                    Podmiot int not null,
                    IdUmowy varchar(25) not null,
                    IdCPVWZZ varchar(11) not null,
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE Umowy_CPVWZZ ADD CONSTRAINT Umowy_CPVWZZ_PK PRIMARY KEY CLUSTERED 
                    (Podmiot, IdUmowy, IdCPVWZZ)
                ";
                try
                {
                    baza.OtworzTransakcje();
                    baza.PolBezW(s);
                    baza.ZamknijTransakcje(true);

                    // Klucze obce
                    ar.Clear();
                    // Two entries under one name form a composite key to the Podmiot and IdUmowy
                    // primary key of UmowyRamowe.
                    ar.Add(new KluczeObce("UmowyRamowe_Umowy_CPVWZZ_FK1", "UmowyRamowe", "Podmiot",
                        "no action", "no action"));
                    ar.Add(new KluczeObce("UmowyRamowe_Umowy_CPVWZZ_FK1", "UmowyRamowe", "IdUmowy",
                        "no action", "no action"));
                    abd.DodajFK("Umowy_CPVWZZ", ar);
                }
                catch (Exception exx)
                {
                    baza.ZamknijTransakcje(false);
                    MessageBox.Show(exx.ToString());
                }
            }

            // Tabela XWersjaDB
            if (!abd.CzyJestTabela("XWersjaDB"))
            {
                // One batch creates XWersjaDb, keyed by ModulDll, and XTrigger, keyed by Tabela.
                // Both run in the same transaction.
                s = @"            
                            create table XWersjaDb(
                                ModulDll varchar(10) not null,
                                Numer1 smallint not null,
                                Numer2 smallint not null,
                                Oper varchar(10) not null,
                                DataAktual datetime not null)

                            ALTER TABLE XWersjaDb ADD CONSTRAINT PK_XWersjaDb PRIMARY KEY CLUSTERED(ModulDll)

                            create table XTrigger( 
                                Tabela varchar(60) not null, 
                                TriggerInsert char(1) not null, 
                                TriggerDelete char(1) not null, 
                                TriggerUpdate char(1) not null)

                            ALTER TABLE XTrigger ADD CONSTRAINT PK_XTrigger PRIMARY KEY CLUSTERED (Tabela)
                ";
                try
                {
                    baza.OtworzTransakcje();
                    // Tabela kontrolna wersji DB
                    baza.PolBezW(s);
                    // A first row is inserted in the same transaction. Steps 9->10 through 11->12
                    // later delete this table's rows and insert one row of the same shape.
                    s = "insert into XWersjaDB values('',99,99,'Bravafen',getdate())";
                    baza.PolBezW(s);
                    baza.ZamknijTransakcje(true);
                }
                catch (Exception exx)
                {
                    baza.ZamknijTransakcje(false);
                    MessageBox.Show(exx.ToString());
                }
            }

            // Tabela PosilkiNext
            if (!abd.CzyJestTabela("PosilkiNext"))
            {
                // Repeats the columns and the three-column key of Posilki.
                s = @"            
                    create table PosilkiNext( 
                    Podmiot int not null,
                    DataPosilku datetime not null, 
                    Typ smallint not null, 
                    IloscDzieci smallint not null, 
                    IloscPersonelu smallint not null, 
                    IloscPracKuchni smallint not null, 
                    RozkladOsob varchar(8000) not null, 
                    Menu varchar(8000) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE PosilkiNext ADD CONSTRAINT PosilkiNext_PK PRIMARY KEY CLUSTERED 
                    (Podmiot, DataPosilku, Typ)
                ";

                try
                {
                    baza.OtworzTransakcje();
                    baza.PolBezW(s);
                    baza.ZamknijTransakcje(true);
                }
                catch (Exception exx)
                {
                    baza.ZamknijTransakcje(false);
                    MessageBox.Show(exx.ToString());
                }
            }

            // Tabela WydanieNext
            if (!abd.CzyJestTabela("WydanieNext"))
            {
                // Mirrors Wydanie but is keyed by IdProduktu instead of IdDostawy, so each row
                // names a product rather than a delivery.
                s = @"            
                    create table WydanieNext( 
                    Podmiot int not null,
                    DataPosilku datetime not null, 
                    Typ smallint not null, 
                    IdProduktu int not null, 
                    Ilosc decimal(16,3) not null, 
                    ProcSpozycia decimal(6,3) not null, 
                    WartoscP decimal(16,2) not null, 
                    Oper varchar(10) not null, 
                    DataCzas datetime not null)

                    ALTER TABLE WydanieNext ADD CONSTRAINT WydanieNext_PK PRIMARY KEY CLUSTERED 
                    (Podmiot, DataPosilku, Typ, IdProduktu)
                ";

                try
                {
                    baza.OtworzTransakcje();
                    baza.PolBezW(s);
                    baza.ZamknijTransakcje(true);

                    // Klucze obce
                    ar.Clear();
                    // Composite key to PosilkiNext on all three key columns, followed by a
                    // separate key to Produkty. Both use "cascade" for both action strings.
                    ar.Add(new KluczeObce("PosilkiNext_WydanieNext_FK1", "PosilkiNext", "Podmiot",
                        "cascade", "cascade"));
                    ar.Add(new KluczeObce("PosilkiNext_WydanieNext_FK1", "PosilkiNext", "DataPosilku",
                        "cascade", "cascade"));
                    ar.Add(new KluczeObce("PosilkiNext_WydanieNext_FK1", "PosilkiNext", "Typ",
                        "cascade", "cascade"));
                    abd.DodajFK("WydanieNext", ar);

                    ar.Clear();
                    ar.Add(new KluczeObce("Produkty_WydanieNext_FK1", "Produkty", "IdProduktu",
                        "cascade", "cascade"));
                    abd.DodajFK("WydanieNext", ar);
                }
                catch (Exception exx)
                {
                    baza.ZamknijTransakcje(false);
                    MessageBox.Show(exx.ToString());
                }
            }
        }
    }
}
