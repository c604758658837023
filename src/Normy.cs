/*
 * Maps rows of the Normy table (nutrition norm categories keyed by Podmiot and IdNormy) to Normy
 * objects and back, and reads, checks, inserts, updates and deletes them. Every query goes through
 * the shared static baza, with SQL parameters passed as triples of value, DbType and size.
 * DajParametry builds the 29 column triples once; Dopisz sends them to an insert, and Modyfikuj
 * appends two key triples for its where clause. Usun runs Modyfikuj and then a delete inside one
 * transaction. DataRow2Normy turns a query row back into an object, and the overlap checks guard
 * new or edited categories against colliding age ranges.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;

namespace Bravafen
{
    /// <summary>
    /// Klasa Normy (tabela Normy: kategorie żywieniowe wg płci, wieku, masy i aktywności z normami
    /// składników) implementuje standard IKlasaDziedzinowa: DajWszystko(), DajObiekt(), CzyIstnieje(),
    /// Dopisz(), Modyfikuj(), Usun().
    /// </summary>
    public class Normy : IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by all methods and instances; Usun opens and closes its connection and
        /// transaction, so every call made inside Usun runs on that transaction.
        /// </summary>
        private static DostepBd baza = Module1.db;

        #region Pola indywidualne dla klasy
        /// <summary>
        /// Defaults to 0; Dopisz also replaces a null podmiot with 0 before numbering and
        /// inserting.
        /// </summary>
        public int? podmiot = 0;
        /// <summary>
        /// null w nowym obiekcie: Dopisz nadaje kolejny numer.
        /// </summary>
        public int? idNormy = null;
        public int? plec = 0;
        public decimal? wiek_od = 0;
        public decimal? wiek_do = 0;
        public decimal? masa = 0;
        public int? aktywnosc = 0;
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
        public decimal? a = 0;
        public decimal? b1 = 0;
        public decimal? b2 = 0;
        public decimal? c = 0;
        public decimal? sol = 0;
        public decimal? blonnik = 0;
        public decimal? tluszczeNasycone = 0;
        public decimal? weglowodanyCukry = 0;
        /// <summary>
        /// Procent wykonania normy jako ułamek (1 = 100%).
        /// </summary>
        public decimal? wykonanie = 1;
        public decimal? odpTalerzowy = 0;
        public bool? domyslna = false;
        /// <summary>
        /// Must be non-null before Dopisz or Modyfikuj, because DajParametry reads oper.Length as
        /// the parameter size.
        /// </summary>
        public string oper = "Bravafen";
        /// <summary>
        /// Not sent by Dopisz or Modyfikuj: both store the server's GetDate() in DataCzas instead,
        /// so this value matters only when read back by DataRow2Normy.
        /// </summary>
        public DateTime? dataCzas = DateTime.Today;
        #endregion

        #region Konstruktory
        /// <summary>
        /// Copies all 30 arguments into the matching fields without checks; null is accepted
        /// everywhere and is later sent as DBNull.
        /// </summary>
        public Normy(int? podmiot, int? idNormy, int? plec, decimal? wiek_od, decimal? wiek_do, decimal? masa, int? aktywnosc,
            int? kalorie, decimal? bialkaR, decimal? bialkaZw, decimal? bialkaRosl, decimal? tluszcze, decimal? weglowodany,
            decimal? ca, decimal? p, decimal? fe, decimal? mg, decimal? a, decimal? b1, decimal? b2, decimal? c, decimal? sol,
            decimal? blonnik, decimal? tluszczeNasycone, decimal? weglowodanyCukry, decimal? wykonanie, decimal? odpTalerzowy,
            bool? domyslna, string oper, DateTime? dataCzas)
        {
            this.podmiot = podmiot;
            this.idNormy = idNormy;
            this.plec = plec;
            this.wiek_od = wiek_od;
            this.wiek_do = wiek_do;
            this.masa = masa;
            this.aktywnosc = aktywnosc;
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
            this.a = a;
            this.b1 = b1;
            this.b2 = b2;
            this.c = c;
            this.sol = sol;
            this.blonnik = blonnik;
            this.tluszczeNasycone = tluszczeNasycone;
            this.weglowodanyCukry = weglowodanyCukry;
            this.wykonanie = wykonanie;
            this.odpTalerzowy = odpTalerzowy;
            this.domyslna = domyslna;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Keeps the field initialisers: zeros, wykonanie 1, domyslna false, oper "Bravafen",
        /// dataCzas today, idNormy null; DataRow2Normy starts from these.
        /// </summary>
        public Normy() { }
        #endregion

        #region Funkcje statyczne
        /// <summary>
        /// Wszystkie normy do tabeli Normy zbioru DSNormy (nazwy płci i aktywności wpisuje NormyFrm)
        /// </summary>
        public static DataSet DajWszystko(DSNormy ds)
        {
            // Fills the "Normy" table of the given set and returns the same set, sorted so that
            // the rows of one sex are grouped and then ordered by age range, mass and activity.
            baza.PolDajDS_DA("select * from Normy order by Plec, Wiek_od, Wiek_do, Masa, Aktywnosc", "Normy", ds);
            return ds;
        }

        /// <summary>
        /// Funkcja odczytuje normę o podanym kluczu; null, jeżeli nie istnieje
        /// </summary>
        public static Normy DajObiekt(int? podmiot, int? idNormy)
        {
            // A null key part goes out as DBNull with size 1; Int32 values use size 4.
            DataTable dt = baza.PolDajDT_DA("select * from Normy where Podmiot=@0 and IdNormy=@1",
                podmiot == null ? (object)DBNull.Value : podmiot, DbType.Int32, podmiot == null ? 1 : 4,
                idNormy == null ? (object)DBNull.Value : idNormy, DbType.Int32, idNormy == null ? 1 : 4);
            Normy obiekt = null;
            // Only the first matching row is converted; with no row the result stays null.
            if (dt.Rows.Count > 0) obiekt = DataRow2Normy(dt.Rows[0]);
            return obiekt;
        }

        public static bool CzyIstnieje(int? podmiot, int? idNormy)
        {
            // Same key and null handling as DajObiekt, but only counts rows, so nothing is parsed.
            int ile = baza.PolDajInt("select count(*) from Normy where Podmiot=@0 and IdNormy=@1",
                podmiot == null ? (object)DBNull.Value : podmiot, DbType.Int32, podmiot == null ? 1 : 4,
                idNormy == null ? (object)DBNull.Value : idNormy, DbType.Int32, idNormy == null ? 1 : 4);
            return ile > 0;
        }

        /// <summary>
        /// Czy istnieje kategoria kolidująca z nową: ta sama płeć, masa i aktywność oraz przedział wieku
        /// (obustronnie domknięty) mający część wspólną z pWiekOd..pWiekDo
        /// </summary>
        public static bool CzyIstnieje(int pPodmiot, int pPlec, decimal pWiekOd, decimal pWiekDo, decimal pMasa, int pAktywnosc)
        {
            // Two closed ranges overlap when the stored start is not after the new end and the
            // stored end is not before the new start. Example: stored 4..6 and new 6..10 give
            // 4<=10 and 6>=6, so it counts; new 7..10 fails 6>=7 and does not. The triples are
            // ordered @0..@5, with pWiekOd as @2 and pWiekDo as @3.
            int ile = baza.PolDajInt(@"select count(*) from Normy where Podmiot=@0 and Plec=@1 and Masa=@4 and Aktywnosc=@5
                    and Wiek_od<=@3 and Wiek_do>=@2",
                pPodmiot, DbType.Int32, 4,
                pPlec, DbType.Int16, 2,
                new Paczka(pWiekOd, 4, 1), DbType.Decimal, 5,
                new Paczka(pWiekDo, 4, 1), DbType.Decimal, 5,
                new Paczka(pMasa, 5, 1), DbType.Decimal, 5,
                pAktywnosc, DbType.Int32, 4);
            return ile > 0;
        }

        /// <summary>
        /// Jak wyżej, z pominięciem samej kategorii pIdNormy (zmiana istniejącej kategorii)
        /// </summary>
        public static bool CzyIstnieje(int pPodmiot, int pIdNormy, int pPlec, decimal pWiekOd, decimal pWiekDo, decimal pMasa, int pAktywnosc)
        {
            // pIdNormy is the last triple, so it binds to @6 even though it is the second
            // argument; excluding it lets an edited category keep its own range without colliding
            // with itself.
            int ile = baza.PolDajInt(@"select count(*) from Normy where Podmiot=@0 and Plec=@1 and Masa=@4 and Aktywnosc=@5
                    and Wiek_od<=@3 and Wiek_do>=@2 and IdNormy<>@6",
                pPodmiot, DbType.Int32, 4,
                pPlec, DbType.Int16, 2,
                new Paczka(pWiekOd, 4, 1), DbType.Decimal, 5,
                new Paczka(pWiekDo, 4, 1), DbType.Decimal, 5,
                new Paczka(pMasa, 5, 1), DbType.Decimal, 5,
                pAktywnosc, DbType.Int32, 4,
                pIdNormy, DbType.Int32, 4);
            return ile > 0;
        }
        #endregion

        #region Metody nie-statyczne
        /// <summary>
        /// Parametry @0..@29 wszystkich kolumn od Podmiot do Oper, w kolejności z Dopisz i Modyfikuj.
        /// </summary>
        private object[] DajParametry()
        {
            // The triple order fixes the parameter numbers: podmiot is @0, idNormy @1 and so on
            // down to oper at @28, matching the column lists in Dopisz and Modyfikuj. Inserting or
            // moving an entry shifts every later number in both statements. Decimals are wrapped
            // in Paczka with a pair of numbers that differs by column.
            return new object[] {
                podmiot == null ? (object)DBNull.Value : podmiot, DbType.Int32, podmiot == null ? 1 : 4,
                idNormy == null ? (object)DBNull.Value : idNormy, DbType.Int32, idNormy == null ? 1 : 4,
                plec == null ? (object)DBNull.Value : plec, DbType.Int16, plec == null ? 1 : 2,
                new Paczka(wiek_od == null ? (object)DBNull.Value : wiek_od, 4, 1), DbType.Decimal, 5,
                new Paczka(wiek_do == null ? (object)DBNull.Value : wiek_do, 4, 1), DbType.Decimal, 5,
                new Paczka(masa == null ? (object)DBNull.Value : masa, 5, 1), DbType.Decimal, 5,
                aktywnosc == null ? (object)DBNull.Value : aktywnosc, DbType.Int32, aktywnosc == null ? 1 : 4,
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
                new Paczka(a == null ? (object)DBNull.Value : a, 9, 3), DbType.Decimal, 5,
                new Paczka(b1 == null ? (object)DBNull.Value : b1, 9, 3), DbType.Decimal, 5,
                new Paczka(b2 == null ? (object)DBNull.Value : b2, 9, 3), DbType.Decimal, 5,
                new Paczka(c == null ? (object)DBNull.Value : c, 9, 3), DbType.Decimal, 5,
                new Paczka(sol == null ? (object)DBNull.Value : sol, 9, 3), DbType.Decimal, 5,
                new Paczka(blonnik == null ? (object)DBNull.Value : blonnik, 9, 3), DbType.Decimal, 5,
                new Paczka(tluszczeNasycone == null ? (object)DBNull.Value : tluszczeNasycone, 9, 3), DbType.Decimal, 5,
                new Paczka(weglowodanyCukry == null ? (object)DBNull.Value : weglowodanyCukry, 9, 3), DbType.Decimal, 5,
                new Paczka(wykonanie == null ? (object)DBNull.Value : wykonanie, 7, 2), DbType.Decimal, 5,
                new Paczka(odpTalerzowy == null ? (object)DBNull.Value : odpTalerzowy, 7, 2), DbType.Decimal, 5,
                domyslna == null ? (object)DBNull.Value : domyslna, DbType.Boolean, 1,
                oper, DbType.AnsiString, oper.Length
            };
        }

        /// <summary>
        /// Funkcja dopisuje bieżący obiekt do bazy. Bez idNormy dostaje kolejny numer w podmiocie
        /// (największy + 1).
        /// </summary>
        public bool Dopisz()
        {
            // Done first so that the max query and the insert use the same podmiot value.
            if (podmiot == null) podmiot = 0;
            // Takes the highest number in the podmiot plus one. Example: stored 3 and 7 give 8;
            // with no rows COALESCE yields 0, giving 1. Numbers freed by deletes below the maximum
            // are not reused.
            if (idNormy == null)
                idNormy = baza.PolDajInt("select COALESCE(max(IdNormy), 0) from Normy where Podmiot=@0", podmiot, DbType.Int32, 4) + 1;
            // DajParametry is called after idNormy is set, so the generated number goes into @1.
            baza.PolBezW(@"insert into Normy(Podmiot, IdNormy, Plec, Wiek_od, Wiek_do, Masa, Aktywnosc, Kalorie, BialkaR, BialkaZw,
                    BialkaRosl, Tluszcze, Weglowodany, Ca, P, Fe, Mg, A, B1, B2, C, Sol, Blonnik, TluszczeNasycone, WeglowodanyCukry,
                    Wykonanie, OdpTalerzowy, Domyslna, Oper, DataCzas)
                values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22,
                    @23, @24, @25, @26, @27, @28, GetDate())", DajParametry());
            // Returns true whenever PolBezW returns without throwing; the result does not reflect
            // the row count.
            return true;
        }

        /// <summary>
        /// Funkcja modyfikuje w bazie normę o kluczu (podmiot, idNormy) wg bieżącego obiektu
        /// </summary>
        public bool Modyfikuj()
        {
            // Starts from the same 87 elements as Dopisz (29 triples) and adds two more triples,
            // which become @29 and @30.
            object[] par = DajParametry();
            object[] parKlucz = new object[par.Length + 6];
            par.CopyTo(parKlucz, 0);
            // The key triples repeat podmiot and idNormy, so the row is found by the object's
            // current key, and the set clause writes that same key back.
            parKlucz[par.Length] = podmiot == null ? (object)DBNull.Value : podmiot;
            parKlucz[par.Length + 1] = DbType.Int32;
            parKlucz[par.Length + 2] = podmiot == null ? 1 : 4;
            parKlucz[par.Length + 3] = idNormy == null ? (object)DBNull.Value : idNormy;
            parKlucz[par.Length + 4] = DbType.Int32;
            parKlucz[par.Length + 5] = idNormy == null ? 1 : 4;
            // Podmiot and IdNormy are set to the values they are matched on, so an update never
            // moves a row to another key.
            baza.PolBezW(@"update Normy set Podmiot=@0, IdNormy=@1, Plec=@2, Wiek_od=@3, Wiek_do=@4, Masa=@5, Aktywnosc=@6, Kalorie=@7,
                    BialkaR=@8, BialkaZw=@9, BialkaRosl=@10, Tluszcze=@11, Weglowodany=@12, Ca=@13, P=@14, Fe=@15, Mg=@16, A=@17,
                    B1=@18, B2=@19, C=@20, Sol=@21, Blonnik=@22, TluszczeNasycone=@23, WeglowodanyCukry=@24, Wykonanie=@25,
                    OdpTalerzowy=@26, Domyslna=@27, Oper=@28, DataCzas=GetDate()
                where Podmiot=@29 and IdNormy=@30", parKlucz);
            return true;
        }

        public bool Usun()
        {
            // The connection is opened before the transaction so that Modyfikuj and the delete run
            // on the same one.
            baza.OtworzPolaczenie();
            // Only when this returns true does Usun itself commit or roll back and close the
            // connection; otherwise both are left to whoever opened the transaction.
            bool czyTran = baza.OtworzTransakcje();
            dataCzas = DateTime.Now;
            try
            {
                // The row is rewritten first, with the current field values, operator and server
                // time, and then deleted in the same transaction. If either step throws, the catch
                // rolls back both when czyTran is true.
                Modyfikuj();
                baza.PolBezW("delete from Normy where Podmiot=@0 and IdNormy=@1",
                    podmiot == null ? (object)DBNull.Value : podmiot, DbType.Int32, podmiot == null ? 1 : 4,
                    idNormy == null ? (object)DBNull.Value : idNormy, DbType.Int32, idNormy == null ? 1 : 4);
                // Commit and close happen only after both statements have succeeded.
                if (czyTran) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception e)
            {
                // Rollback undoes the Modyfikuj write as well as any partial delete before the
                // exception is passed on.
                if (czyTran) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw e;
            }
            return true;
        }
        #endregion

        #region FunkcjePomocnicze
        /// <summary>
        /// Funkcja zamienia DataRow na obiekt Normy; brakująca kolumna zostawia wartość domyślną pola
        /// </summary>
        public static Normy DataRow2Normy(DataRow dr)
        {
            // Each column has its own try, so a missing column or an unparsable value leaves that
            // field at its default while the rest are still read.
            try
            {
                Normy x = new Normy();
                // Values pass through ToString and Parse rather than a cast, so an integer stored
                // in any numeric column type is accepted.
                try { x.podmiot = dr.IsNull("Podmiot") ? null : (int?)int.Parse(dr["Podmiot"].ToString()); } catch { }
                try { x.idNormy = dr.IsNull("IdNormy") ? null : (int?)int.Parse(dr["IdNormy"].ToString()); } catch { }
                try { x.plec = dr.IsNull("Plec") ? null : (int?)int.Parse(dr["Plec"].ToString()); } catch { }
                try { x.wiek_od = dr.IsNull("Wiek_od") ? null : (decimal?)decimal.Parse(dr["Wiek_od"].ToString()); } catch { }
                try { x.wiek_do = dr.IsNull("Wiek_do") ? null : (decimal?)decimal.Parse(dr["Wiek_do"].ToString()); } catch { }
                try { x.masa = dr.IsNull("Masa") ? null : (decimal?)decimal.Parse(dr["Masa"].ToString()); } catch { }
                try { x.aktywnosc = dr.IsNull("Aktywnosc") ? null : (int?)int.Parse(dr["Aktywnosc"].ToString()); } catch { }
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
                try { x.a = dr.IsNull("A") ? null : (decimal?)decimal.Parse(dr["A"].ToString()); } catch { }
                try { x.b1 = dr.IsNull("B1") ? null : (decimal?)decimal.Parse(dr["B1"].ToString()); } catch { }
                try { x.b2 = dr.IsNull("B2") ? null : (decimal?)decimal.Parse(dr["B2"].ToString()); } catch { }
                try { x.c = dr.IsNull("C") ? null : (decimal?)decimal.Parse(dr["C"].ToString()); } catch { }
                try { x.sol = dr.IsNull("Sol") ? null : (decimal?)decimal.Parse(dr["Sol"].ToString()); } catch { }
                try { x.blonnik = dr.IsNull("Blonnik") ? null : (decimal?)decimal.Parse(dr["Blonnik"].ToString()); } catch { }
                try { x.tluszczeNasycone = dr.IsNull("TluszczeNasycone") ? null : (decimal?)decimal.Parse(dr["TluszczeNasycone"].ToString()); } catch { }
                try { x.weglowodanyCukry = dr.IsNull("WeglowodanyCukry") ? null : (decimal?)decimal.Parse(dr["WeglowodanyCukry"].ToString()); } catch { }
                try { x.wykonanie = dr.IsNull("Wykonanie") ? null : (decimal?)decimal.Parse(dr["Wykonanie"].ToString()); } catch { }
                try { x.odpTalerzowy = dr.IsNull("OdpTalerzowy") ? null : (decimal?)decimal.Parse(dr["OdpTalerzowy"].ToString()); } catch { }
                // Booleans go through Convert.ToBoolean directly instead of a string, so a bit
                // column converts without parsing text.
                try { x.domyslna = dr.IsNull("Domyslna") ? null : (bool?)Convert.ToBoolean(dr["Domyslna"]); } catch { }
                // A null Oper column sets oper to null, and such an object cannot be saved until
                // oper is assigned again.
                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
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
        /// Kategorie z określoną płcią (Plec > 0) do tabeli "Normy" zbioru ds
        /// </summary>
        public static DataSet DajNormyJestPlec(DataSet ds)
        {
            // Plec>0 leaves out rows with sex 0 or null, because a null fails the comparison.
            baza.PolDajDS_DA("select * from Normy where Plec>0", "Normy", ds);
            // The key is set after the fill so that callers can use Rows.Find with the pair
            // (Podmiot, IdNormy). Setting it throws if the filled rows contain duplicate key
            // pairs.
            ds.Tables["Normy"].PrimaryKey = new DataColumn[] { ds.Tables["Normy"].Columns["Podmiot"], ds.Tables["Normy"].Columns["IdNormy"] };
            return ds;
        }
        #endregion
    }
}
