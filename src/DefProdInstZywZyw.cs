/*
 * Maps rows of the DefProdInstZywZyw table, products with their numeric composition columns, to
 * objects and back through the shared Module1.db access object. Static methods load the whole
 * table keyed by IdProduktu, fetch or count one product, or empty the table. Instance methods
 * insert, update or delete the product held in the fields. Dopisz and Modyfikuj share one
 * parameter list from DajParametry, whose order fixes the @0..@18 placeholders, and Modyfikuj
 * appends the key as @19. Usun first updates the row and then deletes it, inside one transaction
 * when czyTran is true.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;

namespace Bravafen
{
    /// <summary>
    /// Klasa DefProdInstZywZyw (tabela DefProdInstZywZyw: produkty z tabel składu Instytutu Żywności
    /// i Żywienia, import z arkusza xlsx) implementuje standard IKlasaDziedzinowa: DajWszystko(),
    /// DajObiekt(), CzyIstnieje(), Dopisz(), Modyfikuj(), Usun(), a także WyczyscTabele().
    /// </summary>
    public class DefProdInstZywZyw : IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by all instances and static methods, so every query below goes through this one
        /// access object.
        /// </summary>
        private static DostepBd baza = Module1.db;

        #region Pola indywidualne dla klasy
        /// <summary>
        /// Identity key assigned by the database; Dopisz overwrites it with the new value.
        /// </summary>
        public int? idProduktu = 0;
        public string nazwa = "";
        public int? kalorie = 0;
        public decimal? bialka = 0;
        public decimal? tluszcze = 0;
        public decimal? tluszczeNasycone = 0;
        public decimal? weglowodany = 0;
        public decimal? weglowodanyCukry = 0;
        public decimal? sol = 0;
        public decimal? blonnik = 0;
        public decimal? ca = 0;
        public decimal? p = 0;
        public decimal? fe = 0;
        public decimal? mg = 0;
        public decimal? witA = 0;
        public decimal? witB1 = 0;
        public decimal? witB2 = 0;
        public decimal? witC = 0;
        public decimal? odpad = 0;
        /// <summary>
        /// DajParametry reads oper.Length, so oper must hold a non-null string before Dopisz or
        /// Modyfikuj is called.
        /// </summary>
        public string oper = "Bravafen";
        /// <summary>
        /// Neither write method sends this field, because the DataCzas column is set by the
        /// server's GetDate(). The field is filled only when a row is read through
        /// DataRow2DefProdInstZywZyw.
        /// </summary>
        public DateTime? dataCzas = DateTime.Today;
        #endregion

        #region Konstruktory
        /// <summary>
        /// Takes every column in table order; the write methods do not send dataCzas, and Dopisz
        /// replaces idProduktu.
        /// </summary>
        public DefProdInstZywZyw(int? idProduktu, string nazwa, int? kalorie, decimal? bialka, decimal? tluszcze, decimal? tluszczeNasycone,
            decimal? weglowodany, decimal? weglowodanyCukry, decimal? sol, decimal? blonnik, decimal? ca, decimal? p, decimal? fe,
            decimal? mg, decimal? witA, decimal? witB1, decimal? witB2, decimal? witC, decimal? odpad, string oper, DateTime? dataCzas)
        {
            this.idProduktu = idProduktu;
            this.nazwa = nazwa;
            this.kalorie = kalorie;
            this.bialka = bialka;
            this.tluszcze = tluszcze;
            this.tluszczeNasycone = tluszczeNasycone;
            this.weglowodany = weglowodany;
            this.weglowodanyCukry = weglowodanyCukry;
            this.sol = sol;
            this.blonnik = blonnik;
            this.ca = ca;
            this.p = p;
            this.fe = fe;
            this.mg = mg;
            this.witA = witA;
            this.witB1 = witB1;
            this.witB2 = witB2;
            this.witC = witC;
            this.odpad = odpad;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public DefProdInstZywZyw() { }
        #endregion

        #region Funkcje statyczne
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select * from DefProdInstZywZyw", "DefProdInstZywZyw", ds);
            // A single-column key on IdProduktu lets the loaded table be searched by product id,
            // for example with Rows.Find(id).
            ds.Tables["DefProdInstZywZyw"].PrimaryKey = new DataColumn[] { ds.Tables["DefProdInstZywZyw"].Columns["IdProduktu"] };
            return ds;
        }

        public static DefProdInstZywZyw DajObiekt(int? idProduktu)
        {
            // A null id becomes DBNull.Value with size 1; otherwise it is passed as an Int32 of
            // size 4.
            DataTable dt = baza.PolDajDT_DA("select * from DefProdInstZywZyw where IdProduktu=@0",
                idProduktu == null ? (object)DBNull.Value : idProduktu, DbType.Int32, idProduktu == null ? 1 : 4);
            DefProdInstZywZyw obiekt = null;
            // Only the first matching row is used; with no match the result stays null.
            if (dt.Rows.Count > 0) obiekt = DataRow2DefProdInstZywZyw(dt.Rows[0]);
            return obiekt;
        }

        public static bool CzyIstnieje(int? idProduktu)
        {
            int ile = baza.PolDajInt("select count(*) from DefProdInstZywZyw where IdProduktu=@0",
                idProduktu == null ? (object)DBNull.Value : idProduktu, DbType.Int32, idProduktu == null ? 1 : 4);
            // True for any count above zero.
            return ile > 0;
        }

        /// <summary>
        /// Usuwa wszystkie wiersze tabeli (przed ponownym importem)
        /// </summary>
        public static void WyczyscTabele()
        {
            // With no parameters and no where clause, every row is removed. In SQL Server a delete
            // does not reset the identity, so later inserts continue the numbering of IdProduktu.
            baza.PolBezW("delete from DefProdInstZywZyw");
        }
        #endregion

        #region Metody nie-statyczne
        /// <summary>
        /// Parametry @0..@18 kolumn od Nazwa do Oper, w kolejności z Dopisz i Modyfikuj.
        /// </summary>
        private object[] DajParametry()
        {
            // Builds a flat array of value, DbType and size triples: 19 triples, or 57 entries.
            // Decimals are wrapped in Paczka with two numbers: 9,3 for the columns from Bialka to
            // Mg, 10,3 for the four vitamins and 7,2 for Odpad, each with size 5. Changing the
            // order shifts every @n in both Dopisz and Modyfikuj.
            return new object[] {
                nazwa == null ? (object)DBNull.Value : nazwa, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length,
                kalorie == null ? (object)DBNull.Value : kalorie, DbType.Int32, kalorie == null ? 1 : 4,
                new Paczka(bialka == null ? (object)DBNull.Value : bialka, 9, 3), DbType.Decimal, 5,
                new Paczka(tluszcze == null ? (object)DBNull.Value : tluszcze, 9, 3), DbType.Decimal, 5,
                new Paczka(tluszczeNasycone == null ? (object)DBNull.Value : tluszczeNasycone, 9, 3), DbType.Decimal, 5,
                new Paczka(weglowodany == null ? (object)DBNull.Value : weglowodany, 9, 3), DbType.Decimal, 5,
                new Paczka(weglowodanyCukry == null ? (object)DBNull.Value : weglowodanyCukry, 9, 3), DbType.Decimal, 5,
                new Paczka(sol == null ? (object)DBNull.Value : sol, 9, 3), DbType.Decimal, 5,
                new Paczka(blonnik == null ? (object)DBNull.Value : blonnik, 9, 3), DbType.Decimal, 5,
                new Paczka(ca == null ? (object)DBNull.Value : ca, 9, 3), DbType.Decimal, 5,
                new Paczka(p == null ? (object)DBNull.Value : p, 9, 3), DbType.Decimal, 5,
                new Paczka(fe == null ? (object)DBNull.Value : fe, 9, 3), DbType.Decimal, 5,
                new Paczka(mg == null ? (object)DBNull.Value : mg, 9, 3), DbType.Decimal, 5,
                new Paczka(witA == null ? (object)DBNull.Value : witA, 10, 3), DbType.Decimal, 5,
                new Paczka(witB1 == null ? (object)DBNull.Value : witB1, 10, 3), DbType.Decimal, 5,
                new Paczka(witB2 == null ? (object)DBNull.Value : witB2, 10, 3), DbType.Decimal, 5,
                new Paczka(witC == null ? (object)DBNull.Value : witC, 10, 3), DbType.Decimal, 5,
                new Paczka(odpad == null ? (object)DBNull.Value : odpad, 7, 2), DbType.Decimal, 5,
                oper, DbType.AnsiString, oper.Length
            };
        }

        /// <summary>
        /// Funkcja dopisuje bieżący obiekt do bazy; nowy klucz (identity) trafia do idProduktu
        /// </summary>
        public bool Dopisz()
        {
            // Inserts the 19 parameter columns plus DataCzas from the server clock. SELECT
            // @@IDENTITY in the same batch returns the new key, and PolDajInt turns it into the
            // int stored in idProduktu.
            this.idProduktu = baza.PolDajInt(@"insert into DefProdInstZywZyw(Nazwa, Kalorie, Bialka, Tluszcze, TluszczeNasycone, Weglowodany,
                    WeglowodanyCukry, Sol, Blonnik, Ca, P, Fe, Mg, WitA, WitB1, WitB2, WitC, Odpad, Oper, DataCzas)
                values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, GetDate());
                SELECT @@IDENTITY", DajParametry());
            // True whenever the insert did not throw.
            return true;
        }

        public bool Modyfikuj()
        {
            object[] par = DajParametry();
            // Adds three extra slots for the key triple. With 57 parameter entries the key sits at
            // indexes 57, 58 and 59, which is placeholder @19 (57 / 3).
            object[] parKlucz = new object[par.Length + 3];
            par.CopyTo(parKlucz, 0);
            parKlucz[par.Length] = idProduktu == null ? (object)DBNull.Value : idProduktu;
            parKlucz[par.Length + 1] = DbType.Int32;
            parKlucz[par.Length + 2] = idProduktu == null ? 1 : 4;
            // Overwrites every listed column from the fields, nulls included, and stamps DataCzas
            // with the server time.
            baza.PolBezW(@"update DefProdInstZywZyw set Nazwa=@0, Kalorie=@1, Bialka=@2, Tluszcze=@3, TluszczeNasycone=@4, Weglowodany=@5,
                    WeglowodanyCukry=@6, Sol=@7, Blonnik=@8, Ca=@9, P=@10, Fe=@11, Mg=@12, WitA=@13, WitB1=@14, WitB2=@15, WitC=@16,
                    Odpad=@17, Oper=@18, DataCzas=GetDate()
                where IdProduktu=@19", parKlucz);
            return true;
        }

        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // The transaction is ended and the connection closed only when czyTran is true;
            // otherwise this method neither ends nor closes them.
            bool czyTran = baza.OtworzTransakcje();
            dataCzas = DateTime.Now;
            try
            {
                // The row is first rewritten with the current fields, so Oper and DataCzas are
                // refreshed just before removal, and then deleted. When czyTran is true, both
                // statements are committed or rolled back together.
                Modyfikuj();
                baza.PolBezW("delete from DefProdInstZywZyw where IdProduktu=@0",
                    idProduktu == null ? (object)DBNull.Value : idProduktu, DbType.Int32, idProduktu == null ? 1 : 4);
                if (czyTran) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception e)
            {
                // On failure the update and the delete are rolled back when czyTran is true, and
                // then the exception is thrown again to the caller.
                if (czyTran) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw e;
            }
            return true;
        }
        #endregion

        #region FunkcjePomocnicze
        public static DefProdInstZywZyw DataRow2DefProdInstZywZyw(DataRow dr)
        {
            try
            {
                DefProdInstZywZyw x = new DefProdInstZywZyw();
                // Each column is read in its own try. A missing or unparsable value keeps the
                // field's initial value, for example 0 for numbers or "Bravafen" for oper, while a
                // database NULL becomes null.
                try { x.idProduktu = dr.IsNull("IdProduktu") ? null : (int?)int.Parse(dr["IdProduktu"].ToString()); } catch { }
                try { x.nazwa = dr.IsNull("Nazwa") ? null : dr["Nazwa"].ToString(); } catch { }
                try { x.kalorie = dr.IsNull("Kalorie") ? null : (int?)int.Parse(dr["Kalorie"].ToString()); } catch { }
                // ToString and decimal.Parse both use the current culture, so a value written as
                // "12,5" under a comma culture parses back to 12.5.
                try { x.bialka = dr.IsNull("Bialka") ? null : (decimal?)decimal.Parse(dr["Bialka"].ToString()); } catch { }
                try { x.tluszcze = dr.IsNull("Tluszcze") ? null : (decimal?)decimal.Parse(dr["Tluszcze"].ToString()); } catch { }
                try { x.tluszczeNasycone = dr.IsNull("TluszczeNasycone") ? null : (decimal?)decimal.Parse(dr["TluszczeNasycone"].ToString()); } catch { }
                try { x.weglowodany = dr.IsNull("Weglowodany") ? null : (decimal?)decimal.Parse(dr["Weglowodany"].ToString()); } catch { }
                try { x.weglowodanyCukry = dr.IsNull("WeglowodanyCukry") ? null : (decimal?)decimal.Parse(dr["WeglowodanyCukry"].ToString()); } catch { }
                try { x.sol = dr.IsNull("Sol") ? null : (decimal?)decimal.Parse(dr["Sol"].ToString()); } catch { }
                try { x.blonnik = dr.IsNull("Blonnik") ? null : (decimal?)decimal.Parse(dr["Blonnik"].ToString()); } catch { }
                try { x.ca = dr.IsNull("Ca") ? null : (decimal?)decimal.Parse(dr["Ca"].ToString()); } catch { }
                try { x.p = dr.IsNull("P") ? null : (decimal?)decimal.Parse(dr["P"].ToString()); } catch { }
                try { x.fe = dr.IsNull("Fe") ? null : (decimal?)decimal.Parse(dr["Fe"].ToString()); } catch { }
                try { x.mg = dr.IsNull("Mg") ? null : (decimal?)decimal.Parse(dr["Mg"].ToString()); } catch { }
                try { x.witA = dr.IsNull("WitA") ? null : (decimal?)decimal.Parse(dr["WitA"].ToString()); } catch { }
                try { x.witB1 = dr.IsNull("WitB1") ? null : (decimal?)decimal.Parse(dr["WitB1"].ToString()); } catch { }
                try { x.witB2 = dr.IsNull("WitB2") ? null : (decimal?)decimal.Parse(dr["WitB2"].ToString()); } catch { }
                try { x.witC = dr.IsNull("WitC") ? null : (decimal?)decimal.Parse(dr["WitC"].ToString()); } catch { }
                try { x.odpad = dr.IsNull("Odpad") ? null : (decimal?)decimal.Parse(dr["Odpad"].ToString()); } catch { }
                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                try { x.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
                // The outer catch can only return null if creating the object fails, because every
                // field error is caught by its own try.
                return x;
            }
            catch { return null; }
        }
        #endregion

        #region Implementacja IKlasaDziedzinowa
        /// <summary>
        /// The interface members return fixed values and ignore klucz.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        { return null; }

        public bool I_SprawdzPoprawnosc(string klucz)
        { return false; }

        public string I_PobierzOpis(string klucz)
        { return ""; }

        public string I_DajKlucz() { return ""; }
        #endregion
    }
}
