/*
 * Maps a row of the Produkty table to an object with nullable fields and back, and runs the
 * table's select, insert, update and delete statements through a shared DostepBd. DajParametry
 * builds the thirty value, type and size triples that Dopisz and Modyfikuj both bind as @0..@29,
 * and DataRow2Produkty turns a fetched row back into an object. Usun and UsunZdublowaneNazwy end
 * the transaction only when their own OtworzTransakcje call returned true. The static stock
 * queries subtract Wydanie from Dostawy, tying each issue to a product through IdDostawy, and make
 * a day inclusive by passing the next midnight as an exclusive bound.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;

namespace Bravafen
{
    /// <summary>
    /// Klasa Produkty (tabela Produkty) implementuje standard IKlasaDziedzinowa: DajWszystko(), DajObiekt(), CzyIstnieje(),
    /// Dopisz(), Modyfikuj(), Usun(), a także stany magazynowe produktów liczone z dostaw i wydań.
    /// </summary>
    public class Produkty : IKlasaDziedzinowa
    {
        /// <summary>
        /// Read from Module1.db once, when the class is first used; every query below goes through
        /// this reference.
        /// </summary>
        private static DostepBd baza = Module1.db;

        #region Pola indywidualne dla klasy
        /// <summary>
        /// Defaults for a new object: zeros, empty strings and zlozony false, so most fields bind
        /// real values in DajParametry rather than DBNull.
        /// </summary>
        public int? idProduktu = 0;
        public string symbol = "";
        public string nazwa = "";
        public int? kalorie = 0;
        public decimal? bialkaR = 0;
        public decimal? bialkaZw = 0;
        public decimal? bialkaRosl = 0;
        public decimal? tluszcze = 0;
        public decimal? weglowodany = 0;
        public decimal? ca = 0;
        public decimal? p = 0;
        public decimal? fe = 0;
        public decimal? mg = 0;
        public decimal? witA = 0;
        public decimal? witB1 = 0;
        public decimal? witB2 = 0;
        public decimal? witC = 0;
        public decimal? sol = 0;
        public decimal? blonnik = 0;
        public decimal? tluszczeNasycone = 0;
        public decimal? weglowodanyCukry = 0;
        public decimal? odpad = 0;
        public string jedn = "";
        public decimal? przelicz = 0;
        public bool? zlozony = false;
        /// <summary>
        /// Kod kategorii CPV; null = brak przydziału (kolumna ma klucz obcy do KategorieCPV).
        /// </summary>
        public string nrCPV = null;
        /// <summary>
        /// An empty string is what UsunIdCPVWZZ writes when a product leaves its group. Queries
        /// match this column by equality, so '' and NULL stay different values in the table.
        /// </summary>
        public string idCPVWZZ = "";
        public decimal? cenaUmowna = 0;
        public int? vATProcent = 0;
        public string vATNazwa = "";
        public string oper = "Bravafen";
        /// <summary>
        /// Not bound by Dopisz or Modyfikuj, which both set DataCzas with the server's GetDate();
        /// this value is only what was read or assigned locally.
        /// </summary>
        public DateTime? dataCzas = DateTime.Today;
        #endregion

        #region Konstruktory
        /// <summary>
        /// Takes every field in column order; a null passed here is written as DBNull.
        /// </summary>
        public Produkty(int? idProduktu, string symbol, string nazwa, int? kalorie, decimal? bialkaR, decimal? bialkaZw, decimal? bialkaRosl,
            decimal? tluszcze, decimal? weglowodany, decimal? ca, decimal? p, decimal? fe, decimal? mg, decimal? witA, decimal? witB1,
            decimal? witB2, decimal? witC, decimal? sol, decimal? blonnik, decimal? tluszczeNasycone, decimal? weglowodanyCukry,
            decimal? odpad, string jedn, decimal? przelicz, bool? zlozony, string nrCPV, string idCPVWZZ, decimal? cenaUmowna,
            int? vATProcent, string vATNazwa, string oper, DateTime? dataCzas)
        {
            this.idProduktu = idProduktu;
            this.symbol = symbol;
            this.nazwa = nazwa;
            this.kalorie = kalorie;
            this.bialkaR = bialkaR;
            this.bialkaZw = bialkaZw;
            this.bialkaRosl = bialkaRosl;
            this.tluszcze = tluszcze;
            this.weglowodany = weglowodany;
            this.ca = ca;
            this.p = p;
            this.fe = fe;
            this.mg = mg;
            this.witA = witA;
            this.witB1 = witB1;
            this.witB2 = witB2;
            this.witC = witC;
            this.sol = sol;
            this.blonnik = blonnik;
            this.tluszczeNasycone = tluszczeNasycone;
            this.weglowodanyCukry = weglowodanyCukry;
            this.odpad = odpad;
            this.jedn = jedn;
            this.przelicz = przelicz;
            this.zlozony = zlozony;
            this.nrCPV = nrCPV;
            this.idCPVWZZ = idCPVWZZ;
            this.cenaUmowna = cenaUmowna;
            this.vATProcent = vATProcent;
            this.vATNazwa = vATNazwa;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves the field defaults, which DataRow2Produkty then overwrites column by column.
        /// </summary>
        public Produkty() { }
        #endregion

        #region Funkcje statyczne
        /// <summary>
        /// Funkcja odczytuje wszystkie produkty do tabeli "Produkty" zbioru ds
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select * from Produkty", "Produkty", ds);
            // The key on IdProduktu lets callers use Rows.Find with a product id on the filled
            // table.
            ds.Tables["Produkty"].PrimaryKey = new DataColumn[] { ds.Tables["Produkty"].Columns["IdProduktu"] };
            return ds;
        }

        /// <summary>
        /// Funkcja odczytuje produkt o podanym kluczu; null, jeżeli nie istnieje
        /// </summary>
        public static Produkty DajObiekt(int? idProduktu)
        {
            // A null id is bound as DBNull. IdProduktu=NULL matches no row in SQL, so the result
            // is null, the same as for an id with no row.
            DataTable dt = baza.PolDajDT_DA("select * from Produkty where IdProduktu=@0",
                idProduktu == null ? (object)DBNull.Value : idProduktu, DbType.Int32, idProduktu == null ? 1 : 4);
            Produkty obiekt = null;
            if (dt.Rows.Count > 0) obiekt = DataRow2Produkty(dt.Rows[0]);
            return obiekt;
        }

        public static bool CzyIstnieje(int? idProduktu)
        {
            // Same binding as DajObiekt; a null id counts zero and gives false.
            int ile = baza.PolDajInt("select count(*) from Produkty where IdProduktu=@0",
                idProduktu == null ? (object)DBNull.Value : idProduktu, DbType.Int32, idProduktu == null ? 1 : 4);
            return ile > 0;
        }
        #endregion

        #region Metody nie-statyczne
        /// <summary>
        /// Parametry @0..@29 kolumn od Symbol do Oper, w kolejności z Dopisz i Modyfikuj.
        /// </summary>
        private object[] DajParametry()
        {
            // Each parameter takes three items: value, DbType and size. Strings pass their length
            // (1 for null), Int32 4, Int16 2, Boolean 1 and decimals 5, with each decimal wrapped
            // in Paczka with two more numbers. The thirty triples fill 90 items, and binding is by
            // position, so their order must follow the column lists in Dopisz and Modyfikuj.
            return new object[] {
                symbol == null ? (object)DBNull.Value : symbol, DbType.AnsiString, symbol == null ? 1 : symbol.Length,
                nazwa == null ? (object)DBNull.Value : nazwa, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length,
                kalorie == null ? (object)DBNull.Value : kalorie, DbType.Int32, kalorie == null ? 1 : 4,
                new Paczka(bialkaR == null ? (object)DBNull.Value : bialkaR, 9, 3), DbType.Decimal, 5,
                new Paczka(bialkaZw == null ? (object)DBNull.Value : bialkaZw, 9, 3), DbType.Decimal, 5,
                new Paczka(bialkaRosl == null ? (object)DBNull.Value : bialkaRosl, 9, 3), DbType.Decimal, 5,
                new Paczka(tluszcze == null ? (object)DBNull.Value : tluszcze, 9, 3), DbType.Decimal, 5,
                new Paczka(weglowodany == null ? (object)DBNull.Value : weglowodany, 9, 3), DbType.Decimal, 5,
                new Paczka(ca == null ? (object)DBNull.Value : ca, 9, 3), DbType.Decimal, 5,
                new Paczka(p == null ? (object)DBNull.Value : p, 9, 3), DbType.Decimal, 5,
                new Paczka(fe == null ? (object)DBNull.Value : fe, 9, 3), DbType.Decimal, 5,
                new Paczka(mg == null ? (object)DBNull.Value : mg, 9, 3), DbType.Decimal, 5,
                new Paczka(witA == null ? (object)DBNull.Value : witA, 10, 3), DbType.Decimal, 5,
                new Paczka(witB1 == null ? (object)DBNull.Value : witB1, 10, 3), DbType.Decimal, 5,
                new Paczka(witB2 == null ? (object)DBNull.Value : witB2, 10, 3), DbType.Decimal, 5,
                new Paczka(witC == null ? (object)DBNull.Value : witC, 10, 3), DbType.Decimal, 5,
                new Paczka(sol == null ? (object)DBNull.Value : sol, 9, 3), DbType.Decimal, 5,
                new Paczka(blonnik == null ? (object)DBNull.Value : blonnik, 9, 3), DbType.Decimal, 5,
                new Paczka(tluszczeNasycone == null ? (object)DBNull.Value : tluszczeNasycone, 9, 3), DbType.Decimal, 5,
                new Paczka(weglowodanyCukry == null ? (object)DBNull.Value : weglowodanyCukry, 9, 3), DbType.Decimal, 5,
                new Paczka(odpad == null ? (object)DBNull.Value : odpad, 7, 2), DbType.Decimal, 5,
                jedn == null ? (object)DBNull.Value : jedn, DbType.AnsiString, jedn == null ? 1 : jedn.Length,
                new Paczka(przelicz == null ? (object)DBNull.Value : przelicz, 8, 3), DbType.Decimal, 5,
                zlozony == null ? (object)DBNull.Value : zlozony, DbType.Boolean, 1,
                nrCPV == null ? (object)DBNull.Value : nrCPV, DbType.AnsiString, nrCPV == null ? 1 : nrCPV.Length,
                idCPVWZZ == null ? (object)DBNull.Value : idCPVWZZ, DbType.AnsiString, idCPVWZZ == null ? 1 : idCPVWZZ.Length,
                new Paczka(cenaUmowna == null ? (object)DBNull.Value : cenaUmowna, 16, 2), DbType.Decimal, 5,
                vATProcent == null ? (object)DBNull.Value : vATProcent, DbType.Int16, vATProcent == null ? 1 : 2,
                vATNazwa == null ? (object)DBNull.Value : vATNazwa, DbType.AnsiString, vATNazwa == null ? 1 : vATNazwa.Length,
                oper, DbType.AnsiString, oper.Length
            };
        }

        /// <summary>
        /// Funkcja dopisuje bieżący obiekt do bazy; nowy klucz (identity) trafia do idProduktu
        /// </summary>
        public bool Dopisz()
        {
            // @0..@29 fill the thirty columns from Symbol to Oper, and DataCzas comes from
            // GetDate(). The trailing SELECT @@IDENTITY returns the identity value of the insert,
            // which becomes idProduktu.
            this.idProduktu = baza.PolDajInt(@"insert into Produkty(Symbol, Nazwa, Kalorie, BialkaR, BialkaZw, BialkaRosl, Tluszcze, Weglowodany,
                    Ca, P, Fe, Mg, WitA, WitB1, WitB2, WitC, Sol, Blonnik, TluszczeNasycone, WeglowodanyCukry, Odpad, Jedn, Przelicz,
                    Zlozony, NrCPV, IdCPVWZZ, CenaUmowna, VATProcent, VATNazwa, Oper, DataCzas)
                values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22,
                    @23, @24, @25, @26, @27, @28, @29, GetDate()); SELECT @@IDENTITY", DajParametry());
            // True whenever the call above returns.
            return true;
        }

        /// <summary>
        /// Funkcja modyfikuje w bazie produkt o kluczu idProduktu wg bieżącego obiektu
        /// </summary>
        public bool Modyfikuj()
        {
            object[] par = DajParametry();
            // The key follows the 90 items from DajParametry as a 31st triple, at items 90..92,
            // which the statement reads as @30; parKlucz therefore has 93 items.
            object[] parKlucz = new object[par.Length + 3];
            par.CopyTo(parKlucz, 0);
            // A null key binds DBNull, and WHERE IdProduktu=NULL then updates no row.
            parKlucz[par.Length] = idProduktu == null ? (object)DBNull.Value : idProduktu;
            parKlucz[par.Length + 1] = DbType.Int32;
            parKlucz[par.Length + 2] = idProduktu == null ? 1 : 4;
            // Every column except the key is overwritten, so fields left null or at their defaults
            // replace the stored values.
            baza.PolBezW(@"update Produkty set Symbol=@0, Nazwa=@1, Kalorie=@2, BialkaR=@3, BialkaZw=@4, BialkaRosl=@5, Tluszcze=@6,
                    Weglowodany=@7, Ca=@8, P=@9, Fe=@10, Mg=@11, WitA=@12, WitB1=@13, WitB2=@14, WitC=@15, Sol=@16, Blonnik=@17,
                    TluszczeNasycone=@18, WeglowodanyCukry=@19, Odpad=@20, Jedn=@21, Przelicz=@22, Zlozony=@23, NrCPV=@24,
                    IdCPVWZZ=@25, CenaUmowna=@26, VATProcent=@27, VATNazwa=@28, Oper=@29, DataCzas=GetDate()
                where IdProduktu=@30", parKlucz);
            return true;
        }

        /// <summary>
        /// Funkcja usuwa produkt z bazy (przydziały do kategorii usuwa kaskada)
        /// </summary>
        public bool Usun()
        {
            // The update and delete below run inside this connection and transaction. They are
            // ended here only when OtworzTransakcje returned true in this call.
            baza.OtworzPolaczenie();
            bool czyTran = baza.OtworzTransakcje();
            dataCzas = DateTime.Now;
            try
            {
                // Writes the object's current fields, Oper included, into the row just before it
                // is deleted. If this fails, the delete does not run.
                Modyfikuj();
                baza.PolBezW("delete from Produkty where IdProduktu=@0",
                    idProduktu == null ? (object)DBNull.Value : idProduktu, DbType.Int32, idProduktu == null ? 1 : 4);
                if (czyTran) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception e)
            {
                // On failure the transaction ends with false, not with true as on success, and
                // only when this call started it.
                if (czyTran) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                // The exception is passed on to the caller once the transaction, if owned here,
                // has been ended.
                throw e;
            }
            return true;
        }
        #endregion

        #region FunkcjePomocnicze
        /// <summary>
        /// Funkcja zamienia DataRow na obiekt Produkty; brakująca kolumna zostawia wartość domyślną pola
        /// </summary>
        public static Produkty DataRow2Produkty(DataRow dr)
        {
            // Each column is read in its own try, so a missing column or an unparsable value
            // leaves only that field at its default while the others are still filled. A database
            // NULL sets the field to null, not to its default.
            try
            {
                Produkty x = new Produkty();
                // Numbers go through ToString and Parse in the current culture, which reads back
                // the text the same culture produced.
                try { x.idProduktu = dr.IsNull("IdProduktu") ? null : (int?)int.Parse(dr["IdProduktu"].ToString()); } catch { }
                try { x.symbol = dr.IsNull("Symbol") ? null : dr["Symbol"].ToString(); } catch { }
                try { x.nazwa = dr.IsNull("Nazwa") ? null : dr["Nazwa"].ToString(); } catch { }
                try { x.kalorie = dr.IsNull("Kalorie") ? null : (int?)int.Parse(dr["Kalorie"].ToString()); } catch { }
                try { x.bialkaR = dr.IsNull("BialkaR") ? null : (decimal?)decimal.Parse(dr["BialkaR"].ToString()); } catch { }
                try { x.bialkaZw = dr.IsNull("BialkaZw") ? null : (decimal?)decimal.Parse(dr["BialkaZw"].ToString()); } catch { }
                try { x.bialkaRosl = dr.IsNull("BialkaRosl") ? null : (decimal?)decimal.Parse(dr["BialkaRosl"].ToString()); } catch { }
                try { x.tluszcze = dr.IsNull("Tluszcze") ? null : (decimal?)decimal.Parse(dr["Tluszcze"].ToString()); } catch { }
                try { x.weglowodany = dr.IsNull("Weglowodany") ? null : (decimal?)decimal.Parse(dr["Weglowodany"].ToString()); } catch { }
                try { x.ca = dr.IsNull("Ca") ? null : (decimal?)decimal.Parse(dr["Ca"].ToString()); } catch { }
                try { x.p = dr.IsNull("P") ? null : (decimal?)decimal.Parse(dr["P"].ToString()); } catch { }
                try { x.fe = dr.IsNull("Fe") ? null : (decimal?)decimal.Parse(dr["Fe"].ToString()); } catch { }
                try { x.mg = dr.IsNull("Mg") ? null : (decimal?)decimal.Parse(dr["Mg"].ToString()); } catch { }
                try { x.witA = dr.IsNull("WitA") ? null : (decimal?)decimal.Parse(dr["WitA"].ToString()); } catch { }
                try { x.witB1 = dr.IsNull("WitB1") ? null : (decimal?)decimal.Parse(dr["WitB1"].ToString()); } catch { }
                try { x.witB2 = dr.IsNull("WitB2") ? null : (decimal?)decimal.Parse(dr["WitB2"].ToString()); } catch { }
                try { x.witC = dr.IsNull("WitC") ? null : (decimal?)decimal.Parse(dr["WitC"].ToString()); } catch { }
                try { x.sol = dr.IsNull("Sol") ? null : (decimal?)decimal.Parse(dr["Sol"].ToString()); } catch { }
                try { x.blonnik = dr.IsNull("Blonnik") ? null : (decimal?)decimal.Parse(dr["Blonnik"].ToString()); } catch { }
                try { x.tluszczeNasycone = dr.IsNull("TluszczeNasycone") ? null : (decimal?)decimal.Parse(dr["TluszczeNasycone"].ToString()); } catch { }
                try { x.weglowodanyCukry = dr.IsNull("WeglowodanyCukry") ? null : (decimal?)decimal.Parse(dr["WeglowodanyCukry"].ToString()); } catch { }
                try { x.odpad = dr.IsNull("Odpad") ? null : (decimal?)decimal.Parse(dr["Odpad"].ToString()); } catch { }
                try { x.jedn = dr.IsNull("Jedn") ? null : dr["Jedn"].ToString(); } catch { }
                try { x.przelicz = dr.IsNull("Przelicz") ? null : (decimal?)decimal.Parse(dr["Przelicz"].ToString()); } catch { }
                // Convert.ToBoolean takes a bit column's bool directly; a number gives true when
                // it is nonzero.
                try { x.zlozony = dr.IsNull("Zlozony") ? null : (bool?)Convert.ToBoolean(dr["Zlozony"]); } catch { }
                try { x.nrCPV = dr.IsNull("NrCPV") ? null : dr["NrCPV"].ToString(); } catch { }
                try { x.idCPVWZZ = dr.IsNull("IdCPVWZZ") ? null : dr["IdCPVWZZ"].ToString(); } catch { }
                try { x.cenaUmowna = dr.IsNull("CenaUmowna") ? null : (decimal?)decimal.Parse(dr["CenaUmowna"].ToString()); } catch { }
                try { x.vATProcent = dr.IsNull("VATProcent") ? null : (int?)int.Parse(dr["VATProcent"].ToString()); } catch { }
                try { x.vATNazwa = dr.IsNull("VATNazwa") ? null : dr["VATNazwa"].ToString(); } catch { }
                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                // Parsed from DateTime's default text form, which carries whole seconds only, so
                // any fraction of a second is lost.
                try { x.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
                return x;
            }
            catch { return null; }
        }
        #endregion

        #region Implementacja IKlasaDziedzinowa
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        { return null; }

        public bool I_SprawdzPoprawnosc(string klucz)
        { return false; }

        public string I_PobierzOpis(string klucz)
        { return ""; }

        public string I_DajKlucz() { return ""; }
        #endregion

        #region Dodatkowe funkcje
        /// <summary>
        /// Produkty o podanej nazwie (kolejno wg IdProduktu)
        /// </summary>
        public static DataTable DajProduktyNazwa(string pNazwa)
        {
            // Matches names exactly; a null name binds DBNull, and a comparison with NULL returns
            // no rows.
            return baza.PolDajDT_DA("select * from Produkty where Nazwa=@0 order by IdProduktu",
                pNazwa == null ? (object)DBNull.Value : pNazwa, DbType.AnsiString, pNazwa == null ? 1 : pNazwa.Length);
        }

        /// <summary>
        /// Pierwszy (najniższy IdProduktu) produkt o podanej nazwie; null, jeżeli brak
        /// </summary>
        public static Produkty DajNazwa(string pNazwa)
        {
            DataTable dt = DajProduktyNazwa(pNazwa);
            Produkty obiekt = null;
            // When several products share the name, the lowest IdProduktu is used because of the
            // query's order.
            if (dt.Rows.Count > 0) obiekt = DataRow2Produkty(dt.Rows[0]);
            return obiekt;
        }

        /// <summary>
        /// Produkty grupy umowy ramowej (IdCPVWZZ) do tabeli "Produkty" zbioru ds
        /// </summary>
        public static void DajProduktyIdCPVWZZ(string pIdCPVWZZ, DataSet ds)
        {
            // Rows come back ordered by Nazwa; a null code binds DBNull and matches nothing.
            baza.PolDajDS_DA("select * from Produkty where IdCPVWZZ=@0 order by Nazwa", "Produkty", ds,
                pIdCPVWZZ == null ? (object)DBNull.Value : pIdCPVWZZ, DbType.AnsiString, pIdCPVWZZ == null ? 1 : pIdCPVWZZ.Length);
        }

        /// <summary>
        /// Zdejmuje kod grupy IdCPVWZZ z produktów przy usuwaniu umowy ramowej. Wołana, gdy wiersz
        /// Umowy_CPVWZZ usuwanej umowy jeszcze istnieje; kod zostaje w produktach, jeżeli ma go także
        /// inna umowa (więcej niż jeden wiersz Umowy_CPVWZZ z tym kodem).
        /// </summary>
        public static void UsunIdCPVWZZ(string pIdCPVWZZ)
        {
            // A null or empty code returns at once, so products with IdCPVWZZ '' are never
            // touched.
            if (string.IsNullOrEmpty(pIdCPVWZZ)) return;
            // The subquery counts Umowy_CPVWZZ rows with this code, including the removed
            // contract's row, which still exists. A count of 1 clears the products to ''. For
            // example, a code held by two contracts gives 2 < 2, which is false, so nothing
            // changes.
            baza.PolBezW(@"update Produkty set IdCPVWZZ='', DataCzas=GetDate()
                where IdCPVWZZ=@0 and (select count(*) from Umowy_CPVWZZ where IdCPVWZZ=@0) < 2",
                pIdCPVWZZ, DbType.AnsiString, pIdCPVWZZ.Length);
        }

        /// <summary>
        /// Naprawa zdublowanego produktu (ta sama nazwa, ten bez przydziału do kategorii): dostawy
        /// bieżącego produktu przechodzą na produkt o tej samej nazwie - najpierw taki, który ma
        /// przydział do kategorii, potem o najniższym IdProduktu - a bieżący produkt jest usuwany.
        /// </summary>
        public void UsunZdublowaneNazwy()
        {
            // Products with a PrzydzialKategorii row sort first, then by IdProduktu. For example,
            // duplicates 7 without an assignment and 12 with one give 12 first. The current
            // product is excluded, and a null nazwa or id matches no row.
            DataTable dt = baza.PolDajDT_DA(@"select IdProduktu from Produkty
                where Nazwa=@0 and IdProduktu<>@1
                order by (case when exists (select * from PrzydzialKategorii where PrzydzialKategorii.IdProduktu=Produkty.IdProduktu) then 0 else 1 end),
                    IdProduktu",
                nazwa == null ? (object)DBNull.Value : nazwa, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length,
                idProduktu == null ? (object)DBNull.Value : idProduktu, DbType.Int32, idProduktu == null ? 1 : 4);
            // No other product has this name, so nothing is moved or deleted.
            if (dt.Rows.Count == 0) return;
            // The first row is the target that takes over the deliveries.
            int idWlasciwy = int.Parse(dt.Rows[0]["IdProduktu"].ToString());

            baza.OtworzPolaczenie();
            bool czyTran = baza.OtworzTransakcje();
            try
            {
                // Deliveries are moved before Usun runs, so none still point at the product when
                // it is deleted. Wydanie rows refer to IdDostawy, so they follow their deliveries
                // unchanged.
                baza.PolBezW("update Dostawy set IdProduktu=@0 where IdProduktu=@1",
                    idWlasciwy, DbType.Int32, 4,
                    idProduktu == null ? (object)DBNull.Value : idProduktu, DbType.Int32, idProduktu == null ? 1 : 4);
                // Usun calls OtworzPolaczenie and OtworzTransakcje again inside this transaction
                // and ends them only if its own call returned true. Any exception it throws
                // reaches the catch below.
                Usun();
                if (czyTran) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception e)
            {
                // Ends this method's transaction with false and passes the exception on, as in
                // Usun.
                if (czyTran) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw e;
            }
        }

        /// <summary>
        /// Stan magazynu na koniec dnia pData: tabela "StanMag", jeden wiersz na dostawę z niezerowym
        /// stanem - Stan (ilość), WartoscP (wartość pozostała: wartość dostawy minus wartości wydań),
        /// CenaJedn, IdDostawy, IdProduktu, Nazwa, Jedn, DataDostawy, Faktura, IdDostawcy.
        /// Dostawy do pData włącznie. pDoWydania = false: odejmowane są wydania do pData włącznie (stan
        /// na dzień, do raportów). pDoWydania = true: odejmowane są wszystkie wydania dostawy, także
        /// późniejsze, i zostają tylko stany dodatnie - to, co można jeszcze wydać (jak
        /// CtrlWydania.DajDostawyDoWydaniaProduktu; drzewo magazynu).
        /// </summary>
        public static void AktualnyStanMagazynu(DateTime pData, bool pDoWydania, DataSet ds)
        {
            // W sums issues per delivery. A delivery with no issues has no W row, so COALESCE
            // gives 0 and Stan equals the delivered quantity. With pDoWydania false, the subquery
            // keeps only issues dated before @0. For example, a delivery of 10 with 3 issued on
            // day D and 2 on day D+1 gives Stan 7 for pData D, and 5 with pDoWydania true. The
            // false case keeps any row with a nonzero quantity or value, including a zero quantity
            // that still has value.
            string sql = @"select Dostawy.IdDostawy, Dostawy.IdProduktu, Produkty.Nazwa, Produkty.Jedn, Dostawy.DataDostawy,
                        Dostawy.Faktura, Dostawy.IdDostawcy, Dostawy.CenaJedn,
                        Dostawy.Ilosc - COALESCE(W.Ilosc, 0) as Stan,
                        Dostawy.Wartosc - COALESCE(W.WartoscP, 0) as WartoscP
                    from Dostawy
                        inner join Produkty on Produkty.IdProduktu = Dostawy.IdProduktu
                        left outer join (select IdDostawy, sum(Ilosc) as Ilosc, sum(WartoscP) as WartoscP
                                         from Wydanie " + (pDoWydania ? "" : "where DataPosilku < @0 ") + @"
                                         group by IdDostawy) W on W.IdDostawy = Dostawy.IdDostawy
                    where Dostawy.DataDostawy < @0 and " +
                    (pDoWydania ? "Dostawy.Ilosc - COALESCE(W.Ilosc, 0) > 0"
                                : "(Dostawy.Ilosc - COALESCE(W.Ilosc, 0) <> 0 or Dostawy.Wartosc - COALESCE(W.WartoscP, 0) <> 0)") + @"
                    order by Produkty.Nazwa, Dostawy.DataDostawy, Dostawy.IdDostawy";
            // Rows from an earlier call on the same ds are removed before the fill.
            if (ds.Tables.Contains("StanMag")) ds.Tables["StanMag"].Clear();
            // @0 is midnight after pData, so '< @0' takes everything up to the end of pData. A
            // delivery at 18:00 on pData counts; one at midnight the next day does not.
            baza.PolDajDS_DA(sql, "StanMag", ds, pData.Date.AddDays(1), DbType.DateTime, 8);
        }

        /// <summary>
        /// Stany początkowe i końcowe okresu pDataOd..pDataDo (obie daty włącznie) w tabeli
        /// StanMagPoczKonc, jeden wiersz na produkt (pIdProduktu = 0: wszystkie produkty z obrotem lub
        /// stanem): IloscBO/WartoscBO - stan przed pDataOd, IloscPrzychod/WartoscPrzychod - dostawy w
        /// okresie, IloscRozchod/WartoscRozchod - wydania w okresie, IloscBZ/WartoscBZ - stan na koniec
        /// pDataDo.
        /// </summary>
        public static void StanPoczKonc(DateTime pDataOd, DateTime pDataDo, DSRaporty ds, int pIdProduktu)
        {
            // DBO and WBO hold deliveries and issues before @0, DOK and WOK those from @0 up to
            // @1, and DBZ and WBZ everything before @1; issues reach a product through their
            // delivery. For example, 10 delivered and 4 issued before the period, then 5 delivered
            // and 3 issued in it, give IloscBO 6, przychód 5, rozchód 3 and IloscBZ 15 - 7 = 8,
            // which equals 6 + 5 - 3.
            string sql = @"select Produkty.IdProduktu, Produkty.Nazwa, Produkty.Jedn,
                        COALESCE(DBO.Ilosc, 0) - COALESCE(WBO.Ilosc, 0) as IloscBO,
                        COALESCE(DBO.Wartosc, 0) - COALESCE(WBO.WartoscP, 0) as WartoscBO,
                        COALESCE(DOK.Ilosc, 0) as IloscPrzychod,
                        COALESCE(DOK.Wartosc, 0) as WartoscPrzychod,
                        COALESCE(WOK.Ilosc, 0) as IloscRozchod,
                        COALESCE(WOK.WartoscP, 0) as WartoscRozchod,
                        COALESCE(DBZ.Ilosc, 0) - COALESCE(WBZ.Ilosc, 0) as IloscBZ,
                        COALESCE(DBZ.Wartosc, 0) - COALESCE(WBZ.WartoscP, 0) as WartoscBZ
                    from Produkty
                        left outer join (select IdProduktu, sum(Ilosc) as Ilosc, sum(Wartosc) as Wartosc from Dostawy
                                         where DataDostawy < @0 group by IdProduktu) DBO on DBO.IdProduktu = Produkty.IdProduktu
                        left outer join (select Dostawy.IdProduktu, sum(Wydanie.Ilosc) as Ilosc, sum(Wydanie.WartoscP) as WartoscP
                                         from Wydanie inner join Dostawy on Dostawy.IdDostawy = Wydanie.IdDostawy
                                         where Wydanie.DataPosilku < @0 group by Dostawy.IdProduktu) WBO on WBO.IdProduktu = Produkty.IdProduktu
                        left outer join (select IdProduktu, sum(Ilosc) as Ilosc, sum(Wartosc) as Wartosc from Dostawy
                                         where DataDostawy >= @0 and DataDostawy < @1 group by IdProduktu) DOK on DOK.IdProduktu = Produkty.IdProduktu
                        left outer join (select Dostawy.IdProduktu, sum(Wydanie.Ilosc) as Ilosc, sum(Wydanie.WartoscP) as WartoscP
                                         from Wydanie inner join Dostawy on Dostawy.IdDostawy = Wydanie.IdDostawy
                                         where Wydanie.DataPosilku >= @0 and Wydanie.DataPosilku < @1
                                         group by Dostawy.IdProduktu) WOK on WOK.IdProduktu = Produkty.IdProduktu
                        left outer join (select IdProduktu, sum(Ilosc) as Ilosc, sum(Wartosc) as Wartosc from Dostawy
                                         where DataDostawy < @1 group by IdProduktu) DBZ on DBZ.IdProduktu = Produkty.IdProduktu
                        left outer join (select Dostawy.IdProduktu, sum(Wydanie.Ilosc) as Ilosc, sum(Wydanie.WartoscP) as WartoscP
                                         from Wydanie inner join Dostawy on Dostawy.IdDostawy = Wydanie.IdDostawy
                                         where Wydanie.DataPosilku < @1 group by Dostawy.IdProduktu) WBZ on WBZ.IdProduktu = Produkty.IdProduktu
                    where (@2 = 0 or Produkty.IdProduktu = @2)
                        and (DOK.IdProduktu is not null or WOK.IdProduktu is not null
                             or COALESCE(DBO.Ilosc, 0) - COALESCE(WBO.Ilosc, 0) <> 0
                             or COALESCE(DBO.Wartosc, 0) - COALESCE(WBO.WartoscP, 0) <> 0)
                    order by Produkty.Nazwa";
            // Clears the typed table so only this call's rows remain.
            ds.StanMagPoczKonc.Clear();
            // @1 is midnight after pDataDo, so the whole last day counts. @2 = 0 lists every
            // product that has turnover in the period or a nonzero opening quantity or value; a
            // product with no stock at the start and no turnover is left out.
            baza.PolDajDS_DA(sql, "StanMagPoczKonc", ds,
                pDataOd.Date, DbType.DateTime, 8,
                pDataDo.Date.AddDays(1), DbType.DateTime, 8,
                pIdProduktu, DbType.Int32, 4);
        }

        /// <summary>
        /// Produkty (pIdProduktu = 0: wszystkie) do zestawienia obrotów wg asortymentów: tabela
        /// ObrotyAsortymentow z wyzerowanymi licznikami i sumami, które wylicza
        /// CtrlRaporty.DajObrotyAsortymentow; PierwszyZakup i OstatniZakup puste.
        /// </summary>
        public static DSProdukty DajProduktyDoObrotowWgAsortymentow(int pIdProduktu, DSProdukty ds)
        {
            // Only IdProduktu, Nazwa, Jedn (as Jm) and Przelicz come from the table. Counters
            // start as integer 0, quantities as DECIMAL(16,3) zeros and amounts as DECIMAL(16,2)
            // zeros.
            string sql = @"select IdProduktu, Nazwa, Jedn as Jm, Przelicz, '' as Przelicznik,
                        NULL as PierwszyZakup, NULL as OstatniZakup,
                        0 as LiczbaDostaw, 0 as LiczbaDniDostaw,
                        CAST(0 AS DECIMAL(16,3)) as KupionaIlosc, CAST(0 AS DECIMAL(16,2)) as KupionaWartoscN,
                        CAST(0 AS DECIMAL(16,2)) as KupionaWartoscB,
                        CAST(0 AS DECIMAL(16,2)) as CenaMinB, CAST(0 AS DECIMAL(16,2)) as CenaMaxB,
                        CAST(0 AS DECIMAL(16,2)) as CenaSredniaB, CAST(0 AS DECIMAL(16,2)) as OstCenaB,
                        0 as LiczbaWydan, 0 as LiczbaDniWydan,
                        CAST(0 AS DECIMAL(16,3)) as WydanaIlosc, CAST(0 AS DECIMAL(16,2)) as WydanaWartoscB,
                        CAST(0 AS DECIMAL(16,3)) as StanIlosc, CAST(0 AS DECIMAL(16,2)) as StanWartoscB
                    from Produkty
                    where (@0 = 0 or IdProduktu = @0)
                    order by Nazwa";
            ds.ObrotyAsortymentow.Clear();
            // With pIdProduktu 0 the where clause holds for every row, so all products come back
            // by name; any other id gives that product or no row.
            baza.PolDajDS_DA(sql, "ObrotyAsortymentow", ds, pIdProduktu, DbType.Int32, 4);
            return ds;
        }
        #endregion
    }
}
