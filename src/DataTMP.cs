/*
 * Maps rows of the DataTMP table, pairs of a text key and a date, to objects and back through the
 * shared Module1.db access object. Static methods load the whole table into a DataSet, fetch or
 * count one pair, or delete every date stored under a key. Instance methods insert or delete the
 * pair held in the object's fields. DajObiekt turns the first matching row into an object through
 * DataRow2DataTMP.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;

namespace Bravafen
{
    /// <summary>
    /// Klasa DataTMP (tabela DataTMP: daty-parametry widoków, np. klucz 'NORMYKAT' dla VNormyKategorii)
    /// implementuje standard IKlasaDziedzinowa: DajWszystko(), DajObiekt(), CzyIstnieje(), Dopisz(),
    /// Usun(), a także CzyscKlucz(). Kluczem głównym są obie kolumny, więc nie ma czego modyfikować.
    /// </summary>
    public class DataTMP : IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by all instances and static methods, so every query below goes through this one
        /// access object.
        /// </summary>
        private static DostepBd baza = Module1.db;

        #region Pola indywidualne dla klasy
        public string klucz = "";
        /// <summary>
        /// Defaults to today's date, so an object built with the empty constructor points at today
        /// until biezData is set.
        /// </summary>
        public DateTime? biezData = DateTime.Today;
        #endregion

        #region Konstruktory
        public DataTMP(string klucz, DateTime? biezData)
        {
            this.klucz = klucz;
            this.biezData = biezData;
        }

        public DataTMP() { }
        #endregion

        #region Funkcje statyczne
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select * from DataTMP", "DataTMP", ds);
            // The key covers both columns so that the loaded table matches the database key and
            // rows can be looked up by a (klucz, biezData) pair, for example with Rows.Find.
            ds.Tables["DataTMP"].PrimaryKey = new DataColumn[] { ds.Tables["DataTMP"].Columns["Klucz"], ds.Tables["DataTMP"].Columns["BiezData"] };
            return ds;
        }

        public static DataTMP DajObiekt(string klucz, DateTime? biezData)
        {
            // Each parameter is passed as a value, DbType and size triple for @0, @1 and so on.
            // Null becomes DBNull.Value with size 1, a string uses its length and a date uses 4,
            // so for klucz "NORMYKAT" the size is 8.
            DataTable dt = baza.PolDajDT_DA("select * from DataTMP where Klucz=@0 and BiezData=@1",
                klucz == null ? (object)DBNull.Value : klucz, DbType.AnsiString, klucz == null ? 1 : klucz.Length,
                biezData == null ? (object)DBNull.Value : biezData, DbType.DateTime, biezData == null ? 1 : 4);
            DataTMP obiekt = null;
            // Only the first row is used; with no match the result stays null.
            if (dt.Rows.Count > 0) obiekt = DataRow2DataTMP(dt.Rows[0]);
            return obiekt;
        }

        public static bool CzyIstnieje(string klucz, DateTime? biezData)
        {
            int ile = baza.PolDajInt("select count(*) from DataTMP where Klucz=@0 and BiezData=@1",
                klucz == null ? (object)DBNull.Value : klucz, DbType.AnsiString, klucz == null ? 1 : klucz.Length,
                biezData == null ? (object)DBNull.Value : biezData, DbType.DateTime, biezData == null ? 1 : 4);
            // Any count above zero means the pair is stored.
            return ile > 0;
        }

        /// <summary>
        /// Usuwa wszystkie daty zapisane pod kluczem pKlucz
        /// </summary>
        public static void CzyscKlucz(string pKlucz)
        {
            // Removes every date under the key in one statement, while Usun removes a single pair.
            baza.PolBezW("delete from DataTMP where Klucz=@0",
                pKlucz == null ? (object)DBNull.Value : pKlucz, DbType.AnsiString, pKlucz == null ? 1 : pKlucz.Length);
        }
        #endregion

        #region Metody nie-statyczne
        public bool Dopisz()
        {
            baza.PolBezW("insert into DataTMP(Klucz, BiezData) values (@0, @1)",
                klucz == null ? (object)DBNull.Value : klucz, DbType.AnsiString, klucz == null ? 1 : klucz.Length,
                biezData == null ? (object)DBNull.Value : biezData, DbType.DateTime, biezData == null ? 1 : 4);
            // Returns true whenever PolBezW returns without throwing.
            return true;
        }

        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // The transaction is ended and the connection closed only when czyTran is true;
            // otherwise this method neither ends nor closes them.
            bool czyTran = baza.OtworzTransakcje();
            try
            {
                baza.PolBezW("delete from DataTMP where Klucz=@0 and BiezData=@1",
                    klucz == null ? (object)DBNull.Value : klucz, DbType.AnsiString, klucz == null ? 1 : klucz.Length,
                    biezData == null ? (object)DBNull.Value : biezData, DbType.DateTime, biezData == null ? 1 : 4);
                if (czyTran) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception e)
            {
                // On failure the delete is rolled back (false) when czyTran is true, and then the
                // exception is thrown again to the caller.
                if (czyTran) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw e;
            }
            return true;
        }
        #endregion

        #region FunkcjePomocnicze
        public static DataTMP DataRow2DataTMP(DataRow dr)
        {
            try
            {
                DataTMP x = new DataTMP();
                // Each column is read in its own try, so a missing or unreadable column keeps the
                // field's initial value ("" or today's date) instead of failing the whole row.
                try { x.klucz = dr.IsNull("Klucz") ? null : dr["Klucz"].ToString(); } catch { }
                try { x.biezData = dr.IsNull("BiezData") ? null : (DateTime?)DateTime.Parse(dr["BiezData"].ToString()); } catch { }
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
    }
}
