/*
 * Maps rows of the Kategorie table to Kategorie objects and back. Every method goes through one
 * shared database accessor, baza, which takes its value from Module1.db. Static methods read rows
 * and turn each one into an object through DataRow2Kategorie. Instance methods write the object's
 * public fields back, keyed by idKategorii. Usun runs an update and then a delete inside a
 * transaction when it can open one. The interface members in the Standardy region return fixed
 * values and perform no lookup.
 */
using System;
using System.Data;
using System.Linq;
using Infra.Bazy;
using Infra.Standardy;
using Bravafen;

namespace Bravafen
{
    public class Kategorie : IKlasaDziedzinowa
    {
        /// <summary>
        /// These initial values are the defaults that DataRow2Kategorie leaves in place when a
        /// column is missing or fails to parse.
        /// </summary>
        public Int32? idKategorii = 0;
        public String nazwa = "";
        public Decimal? norma = 0;
        public Decimal? procentNormy = 0;
        public String opis = "";
        public Int32? nr = 0;
        public String oper = "Bravafen";
        public DateTime? dataCzas = DateTime.Today;

        public Kategorie(Int32? idKategorii, String nazwa, Decimal? norma, Decimal? procentNormy, String opis, Int32? nr, String oper, DateTime? dataCzas)
        {
            this.idKategorii = idKategorii;
            this.nazwa = nazwa;
            this.norma = norma;
            this.procentNormy = procentNormy;
            this.opis = opis;
            this.nr = nr;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public Kategorie() { }

        /// <summary>
        /// The static initializer runs once, when the class is first used. If Module1.db is
        /// reassigned later, baza keeps the earlier reference.
        /// </summary>
        private static Infra.Bazy.DostepBd baza = Module1.db;

        /// <summary>
        /// Loads all rows into the table named Kategorie inside the caller's DataSet. It then makes
        /// idKategorii the primary key so that Rows.Find works on it, and returns that same
        /// DataSet.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select * from Kategorie", "Kategorie", ds);
            ds.Tables["Kategorie"].PrimaryKey = new DataColumn[] { ds.Tables["Kategorie"].Columns["idKategorii"] };
            return ds;
        }


        public static Kategorie DajObiekt(Int32? idKategorii)
        {
            // Each parameter is passed as a triple of value, DbType and length. A null id is sent
            // as DBNull with length 1, and an int is sent with length 4.
            DataTable dtDane = baza.PolDajDT_DA("select * from Kategorie where idKategorii=@0",
                (idKategorii == null) ? DBNull.Value : (object)idKategorii, DbType.Int32, (idKategorii == null) ? 1 : 4);
            Kategorie k = null;
            // Only the first row is converted. No row gives null.
            if (dtDane.Rows.Count > 0) k = DataRow2Kategorie(dtDane.Rows[0]);
            return k;
        }


        public static Boolean CzyIstnieje(Int32? idKategorii)
        {
            Int32 ile = 0;
            // True for any count above zero.
            ile = baza.PolDajInt("select count(*) from Kategorie where idKategorii=@0",
                (idKategorii == null) ? DBNull.Value : (object)idKategorii, DbType.Int32, (idKategorii == null) ? 1 : 4);
            return ile > 0;
        }


        public bool Dopisz()
        {
            // Nr is sent as Int16 with length 2, even though the field is Int32?.
            this.idKategorii = baza.PolDajInt("insert into Kategorie(Nazwa, Norma, ProcentNormy, Opis, Nr, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, GetDate()); SELECT @@IDENTITY",
                (nazwa == null) ? DBNull.Value : (object)nazwa, DbType.AnsiString, (nazwa == null) ? 1 : nazwa.Length,
                new Infra.Bazy.Paczka((norma == null) ? DBNull.Value : (object)norma, 6, 2), DbType.Decimal, 5,
                new Infra.Bazy.Paczka((procentNormy == null) ? DBNull.Value : (object)procentNormy, 3, 2), DbType.Decimal, 5,
                (opis == null) ? DBNull.Value : (object)opis, DbType.AnsiString, (opis == null) ? 1 : opis.Length,
                (nr == null) ? DBNull.Value : (object)nr, DbType.Int16, (nr == null) ? 1 : 2, oper, DbType.AnsiString, oper.Length
                );
            return true;
        }

        public bool Modyfikuj()
        {
            baza.PolBezW("update Kategorie set Nazwa=@0, Norma=@1, ProcentNormy=@2, Opis=@3, Nr=@4, Oper=@5, DataCzas=GetDate() where idKategorii=@6",
                (nazwa == null) ? DBNull.Value : (object)nazwa, DbType.AnsiString, (nazwa == null) ? 1 : nazwa.Length,
                new Infra.Bazy.Paczka((norma == null) ? DBNull.Value : (object)norma, 6, 2), DbType.Decimal, 5,
                new Infra.Bazy.Paczka((procentNormy == null) ? DBNull.Value : (object)procentNormy, 3, 2), DbType.Decimal, 5,
                (opis == null) ? DBNull.Value : (object)opis, DbType.AnsiString, (opis == null) ? 1 : opis.Length,
                (nr == null) ? DBNull.Value : (object)nr, DbType.Int16, (nr == null) ? 1 : 2, oper, DbType.AnsiString, oper.Length,
                (idKategorii == null) ? DBNull.Value : (object)idKategorii, DbType.Int32, (idKategorii == null) ? 1 : 4
                );
            return true;
        }


        public bool Usun()
        {
            // The update and the delete share one transaction only when OtworzTransakcje returns
            // true. When it returns false, the transaction and connection are left as they are on
            // success and on failure alike.
            baza.OtworzPolaczenie();
            bool czyJestTr = baza.OtworzTransakcje();
            // Modyfikuj writes GetDate() to the database, so this value changes only the object in
            // memory.
            dataCzas = DateTime.Now;
            try
            {
                // The update runs first, so the row carries the current oper just before it is
                // deleted.
                this.Modyfikuj();
                baza.PolBezW("delete from Kategorie where idKategorii=@0 ",
                    (idKategorii == null) ? DBNull.Value : (object)idKategorii, DbType.Int32, (idKategorii == null) ? 1 : 4);
                if (czyJestTr)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (System.Exception e)
            {
                if (czyJestTr)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // After the rollback the exception is rethrown, so callers see a failure instead
                // of a false result.
                throw e;
            }
            return true;
        }


        /// <summary>
        /// Each column is read on its own. A missing or unparsable column keeps the field default
        /// (0, "", "Bravafen", today) instead of failing the row. A DBNull column gives null.
        /// </summary>
        public static Kategorie DataRow2Kategorie(DataRow dr)
        {
            // Every column read has its own catch, so even a null dr yields an object that holds
            // only the defaults. The outer catch therefore guards only the construction itself.
            try
            {
                Kategorie k = new Kategorie();
                try { k.idKategorii = (dr.IsNull("idKategorii")) ? (Int32?)null : Int32.Parse(dr["idKategorii"].ToString()); }
                catch { }
                try { k.nazwa = (dr.IsNull("Nazwa")) ? null : dr["Nazwa"].ToString(); }
                catch { }
                try { k.norma = (dr.IsNull("Norma")) ? (Decimal?)null : Decimal.Parse(dr["Norma"].ToString()); }
                catch { }
                try { k.procentNormy = (dr.IsNull("ProcentNormy")) ? (Decimal?)null : Decimal.Parse(dr["ProcentNormy"].ToString()); }
                catch { }
                try { k.opis = (dr.IsNull("Opis")) ? null : dr["Opis"].ToString(); }
                catch { }
                try { k.nr = (dr.IsNull("Nr")) ? (Int32?)null : Int32.Parse(dr["Nr"].ToString()); }
                catch { }
                try { k.oper = (dr.IsNull("Oper")) ? null : dr["Oper"].ToString(); }
                catch { }
                try { k.dataCzas = (dr.IsNull("DataCzas")) ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return k;
            }
            catch { return null; }
        }


        /// <summary>
        /// A linear scan that compares the text form of the ids. For example, id 7 matches the row
        /// whose idKategorii prints as "7". A null idKategorii prints as "", so it matches a row
        /// holding DBNull. The result is the row index, or -1.
        /// </summary>
        public static Int32 SzukajPozWDT(Kategorie x, DataTable dt)
        {
            if (x != null)
            {
                Int32 pos = 0;
                while (pos < dt.Rows.Count && dt.Rows[pos]["idKategorii"].ToString() != x.idKategorii.ToString())
                {
                    pos++;
                }
                return (pos == dt.Rows.Count) ? -1 : pos;
            }
            else return -1;
        }

        /// <summary>
        /// Returns the first row whose named column has exactly that text, converted to an object.
        /// An unknown column name makes the indexer throw, and that is caught here as null, the
        /// same result as no match.
        /// </summary>
        public static Kategorie SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
            try
            {
                Int32 pos = 0;
                while (pos < dt.Rows.Count && dt.Rows[pos][nazwaKolumny].ToString() != wartKolumny)
                {
                    pos++;
                }
                if (pos == dt.Rows.Count) return null;
                return DataRow2Kategorie(dt.Rows[pos]);
            }
            catch { return null; }
        }


        #region Standardy

        /// <summary>
        /// These interface members return null, false or "" whatever key they are given.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
        {
            return null;
        }
        public Boolean I_SprawdzPoprawnosc(String klucz)
        {
            return false;
        }
        public String I_PobierzOpis(String klucz)
        {
            return "";
        }
        public String I_DajKlucz()
        {
            return "";
        }
        #endregion

        /* NIESTANDARDOWE... */
        public static Boolean CzyIstnieje(String pNazwa)
        {
            Int32 ile = 0;
            // pNazwa must not be null, because its Length is read. The match on Nazwa is exact.
            ile = baza.PolDajInt("select count(*) from Kategorie where Nazwa=@0", pNazwa, DbType.AnsiString, pNazwa.Length);
            
            return ile > 0;
        }

                /// <summary>
        /// Zwraca kategorie produktu(ale jako obiekt klasy Kategorie)
        /// </summary>
        public static Kategorie DajKategorieProduktu(int pIdProduktu)
        {
            // Only the first assignment row is used. Its IdKategorii must hold a number, because
            // int.Parse is applied to its text.
            DataTable dtPrzydzial = PrzydzialKategorii.DajDlaIdProdktu(pIdProduktu);
            if (dtPrzydzial.Rows.Count > 0)
            {
                return DajObiekt(int.Parse(dtPrzydzial.Rows[0]["IdKategorii"].ToString()));
            }

            return null;
        }


        /// <summary>
        /// Znajduje obiekt na podstawie jego Nr
        /// </summary>
        public static Kategorie DajObiektNr(int pNr)
        {
            // pNr is sent as Int32. When several rows share one Nr, the returned row is the first
            // one the query yields.
            DataTable dt = baza.PolDajDT_DA("select * from Kategorie where Nr=@0",
                pNr, DbType.Int32, 32);
            Kategorie k = null;
            if (dt.Rows.Count > 0) k = DataRow2Kategorie(dt.Rows[0]);
            return k;
        }
    }
}
