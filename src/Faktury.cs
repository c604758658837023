/*
 * Maps rows of the Faktury table to Faktury objects and back through the shared database object
 * baza. The read methods select by the (IdDostawcy, Faktura) pair, and DataRow2Faktury turns a row
 * into an object one column at a time. Insert and update take their parameters from ParametryPol
 * as value, DbType and size triples numbered @0 upward. ModyfikujPK appends the old key after
 * them, Modyfikuj passes the current key as the old one, and Usun runs that update and then the
 * delete. Every insert and update sets DataCzas with the server's GetDate(), not from the object.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;

namespace Bravafen
{
    /// <summary>
    /// Dokument dostawy (faktura albo WZ) dostawcy, klucz (IdDostawcy, Faktura). FakturaZbiorcza wskazuje fakturę zbiorczą,
    /// do której dokument należy (null: żadna).
    /// </summary>
    public class Faktury : IKlasaDziedzinowa
    {
        /// <summary>
        /// Initialised once, when the type is first used, and shared by all instances. A later
        /// replacement of Module1.db is not seen here.
        /// </summary>
        static DostepBd baza = Module1.db;
        public string idDostawcy;
        public string faktura;
        public string fakturaZbiorcza;
        public Nullable<bool> dokWZ;
        public Nullable<DateTime> dataWystawienia;
        public Nullable<DateTime> dataDostawy;
        public Nullable<Decimal> wartosc;
        public Nullable<Decimal> wartoscNetto;
        public Nullable<Decimal> wartoscVAT;
        public string oper;
        public Nullable<DateTime> dataCzas;
        #region Konstruktory
        public Faktury(string idDostawcy, string faktura, string fakturaZbiorcza, Nullable<bool> dokWZ, Nullable<DateTime> dataWystawienia, Nullable<DateTime> dataDostawy, Nullable<Decimal> wartosc, Nullable<Decimal> wartoscNetto, Nullable<Decimal> wartoscVAT, string oper, Nullable<DateTime> dataCzas)
        {
            this.idDostawcy = idDostawcy;
            this.faktura = faktura;
            this.fakturaZbiorcza = fakturaZbiorcza;
            this.dokWZ = dokWZ;
            this.dataWystawienia = dataWystawienia;
            this.dataDostawy = dataDostawy;
            this.wartosc = wartosc;
            this.wartoscNetto = wartoscNetto;
            this.wartoscVAT = wartoscVAT;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        /// <summary>
        /// oper starts as "" rather than null because ParametryPol reads oper.Length. These
        /// defaults are also what DataRow2Faktury keeps for columns it cannot read.
        /// </summary>
        public Faktury()
        {
            this.idDostawcy = ""; this.faktura = ""; this.fakturaZbiorcza = null; this.dokWZ = false; this.dataWystawienia = null; this.dataDostawy = null; this.wartosc = 0; this.wartoscNetto = 0; this.wartoscVAT = 0; this.oper = ""; this.dataCzas = DateTime.MinValue;
        }
        #endregion
        #region Metody Statyczne
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select IdDostawcy, Faktura, FakturaZbiorcza, DokWZ, DataWystawienia, DataDostawy, Wartosc, WartoscNetto, WartoscVAT, Oper, DataCzas from Faktury order by IdDostawcy, Faktura", "Faktury", ds);
            // The key is set after loading, so it covers the rows just read.
            UstawKlucz(ds);
            return ds;
        }
        public static Faktury DajObiekt(string idDostawcy, string faktura)
        {
            // Each key part is passed as value, AnsiString and its length; a null part goes as
            // DBNull with size 1.
            DataTable dt = baza.PolDajDT_DA("select IdDostawcy, Faktura, FakturaZbiorcza, DokWZ, DataWystawienia, DataDostawy, Wartosc, WartoscNetto, WartoscVAT, Oper, DataCzas from Faktury where IdDostawcy=@0 AND Faktura=@1", new object[] { (idDostawcy == null ? (object)DBNull.Value : idDostawcy), DbType.AnsiString, (idDostawcy == null ? 1 : idDostawcy.Length), (faktura == null ? (object)DBNull.Value : faktura), DbType.AnsiString, (faktura == null ? 1 : faktura.Length) });
            Faktury fakturyTmp = null;
            // Only the first row is used, and null is returned when no row matches.
            if (dt.Rows.Count > 0) fakturyTmp = DataRow2Faktury(dt.Rows[0]);
            return fakturyTmp;
        }
        public static bool CzyIstnieje(string idDostawcy, string faktura)
        {
            int i = 0;
            // Any count above zero means the pair exists.
            i = baza.PolDajInt("select count(*) from Faktury where IdDostawcy=@0 AND Faktura=@1", new object[] { (idDostawcy == null ? (object)DBNull.Value : idDostawcy), DbType.AnsiString, (idDostawcy == null ? 1 : idDostawcy.Length), (faktura == null ? (object)DBNull.Value : faktura), DbType.AnsiString, (faktura == null ? 1 : faktura.Length) });
            return (i > 0);
        }
        #endregion
        #region Dostep do bazy
        public bool Dopisz()
        {
            // Parameters @0 to @9 come from ParametryPol in the column order listed here, and
            // DataCzas is filled by GetDate().
            baza.PolBezW("insert into Faktury(IdDostawcy, Faktura, FakturaZbiorcza, DokWZ, DataWystawienia, DataDostawy, Wartosc, WartoscNetto, WartoscVAT, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, GetDate())", ParametryPol());
            return true;
        }
        public bool Modyfikuj()
        {
            // Passing the current key as the old key updates the row in place. To change the key,
            // call ModyfikujPK with the values from before the change.
            return ModyfikujPK(idDostawcy, faktura);
        }
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // The return value decides who ends the transaction. Only when it is true does this
            // method commit or roll back and close the connection; otherwise both stay open for
            // the caller to end.
            bool trans = baza.OtworzTransakcje();
            this.dataCzas = DateTime.Now;
            try
            {
                // The update runs before the delete, inside the same transaction, so both commit
                // or roll back together.
                Modyfikuj();
                baza.PolBezW("delete from Faktury where IdDostawcy=@0 and Faktura=@1 ", new object[] { (idDostawcy == null ? (object)DBNull.Value : idDostawcy), DbType.AnsiString, (idDostawcy == null ? 1 : idDostawcy.Length), (faktura == null ? (object)DBNull.Value : faktura), DbType.AnsiString, (faktura == null ? 1 : faktura.Length) });
                if (trans)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (trans)
                {
                    // On failure the work is rolled back only when this method opened the
                    // transaction, and the exception is then passed on to the caller.
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        /// <summary>
        /// Zapisuje pola obiektu (także nowy klucz) w wierszu o starym kluczu podanym w argumentach.
        /// </summary>
        public bool ModyfikujPK(string pOldIdDostawcy, string pOldFaktura)
        {
            // ParametryPol yields 30 elements, ten triples for @0 to @9. The old IdDostawcy fills
            // indexes 30 to 32 and becomes @10, and the old Faktura fills 33 to 35 and becomes
            // @11, matching the where clause.
            object[] p = ParametryPol();
            object[] parametry = new object[p.Length + 6];
            p.CopyTo(parametry, 0);
            parametry[p.Length] = pOldIdDostawcy == null ? (object)DBNull.Value : pOldIdDostawcy;
            parametry[p.Length + 1] = DbType.AnsiString;
            parametry[p.Length + 2] = pOldIdDostawcy == null ? 1 : pOldIdDostawcy.Length;
            parametry[p.Length + 3] = pOldFaktura == null ? (object)DBNull.Value : pOldFaktura;
            parametry[p.Length + 4] = DbType.AnsiString;
            parametry[p.Length + 5] = pOldFaktura == null ? 1 : pOldFaktura.Length;
            // The where clause finds the row by its old key, while the set part may write a new
            // key. The row keeps its identity even when IdDostawcy or Faktura changes.
            baza.PolBezW("update Faktury set IdDostawcy=@0, Faktura=@1, FakturaZbiorcza=@2, DokWZ=@3, DataWystawienia=@4, DataDostawy=@5, Wartosc=@6, WartoscNetto=@7, WartoscVAT=@8, Oper=@9, DataCzas=GetDate() where IdDostawcy=@10 and Faktura=@11", parametry);
            return true;
        }

        /// <summary>
        /// Trójki (wartość, DbType, rozmiar) kolumn od IdDostawcy do Oper. oper nie może być null.
        /// </summary>
        private object[] ParametryPol()
        {
            // Parameter @n sits at index 3n, so the order here must match the column order in the
            // insert and update texts. A null string goes as DBNull with size 1.
            return new object[] {
                (idDostawcy == null ? (object)DBNull.Value : idDostawcy), DbType.AnsiString, (idDostawcy == null ? 1 : idDostawcy.Length),
                (faktura == null ? (object)DBNull.Value : faktura), DbType.AnsiString, (faktura == null ? 1 : faktura.Length),
                (fakturaZbiorcza == null ? (object)DBNull.Value : fakturaZbiorcza), DbType.AnsiString, (fakturaZbiorcza == null ? 1 : fakturaZbiorcza.Length),
                (dokWZ == null ? (object)DBNull.Value : dokWZ), DbType.Boolean, 1,
                (dataWystawienia == null ? (object)DBNull.Value : dataWystawienia), DbType.DateTime, (dataWystawienia == null ? 1 : 4),
                (dataDostawy == null ? (object)DBNull.Value : dataDostawy), DbType.DateTime, (dataDostawy == null ? 1 : 4),
                new Paczka((wartosc == null ? (object)DBNull.Value : wartosc), 16, 2), DbType.Decimal, 5,
                new Paczka((wartoscNetto == null ? (object)DBNull.Value : wartoscNetto), 16, 2), DbType.Decimal, 5,
                new Paczka((wartoscVAT == null ? (object)DBNull.Value : wartoscVAT), 16, 2), DbType.Decimal, 5,
                oper, DbType.AnsiString, oper.Length };
        }
        #endregion
        #region Metody pomocnicze
        /// <summary>
        /// Każda kolumna czytana osobno; brakująca (np. w wierszu DataSetu typowanego) zostawia wartość domyślną konstruktora.
        /// </summary>
        public static Faktury DataRow2Faktury(DataRow dr)
        {
            try
            {
                Faktury fakturyTmp = new Faktury();
                // A value that cannot be converted is swallowed the same way as a missing column,
                // so the default from the constructor is kept.
                try { fakturyTmp.idDostawcy = (dr.IsNull("IdDostawcy") ? null : dr["IdDostawcy"].ToString()); } catch { }
                try { fakturyTmp.faktura = (dr.IsNull("Faktura") ? null : dr["Faktura"].ToString()); } catch { }
                try { fakturyTmp.fakturaZbiorcza = (dr.IsNull("FakturaZbiorcza") ? null : dr["FakturaZbiorcza"].ToString()); } catch { }
                try { fakturyTmp.dokWZ = (dr.IsNull("DokWZ") ? null : (Nullable<bool>)Convert.ToBoolean(dr["DokWZ"])); } catch { }
                try { fakturyTmp.dataWystawienia = (dr.IsNull("DataWystawienia") ? null : (Nullable<DateTime>)Convert.ToDateTime(dr["DataWystawienia"])); } catch { }
                try { fakturyTmp.dataDostawy = (dr.IsNull("DataDostawy") ? null : (Nullable<DateTime>)Convert.ToDateTime(dr["DataDostawy"])); } catch { }
                try { fakturyTmp.wartosc = (dr.IsNull("Wartosc") ? null : (Nullable<Decimal>)Convert.ToDecimal(dr["Wartosc"])); } catch { }
                try { fakturyTmp.wartoscNetto = (dr.IsNull("WartoscNetto") ? null : (Nullable<Decimal>)Convert.ToDecimal(dr["WartoscNetto"])); } catch { }
                try { fakturyTmp.wartoscVAT = (dr.IsNull("WartoscVAT") ? null : (Nullable<Decimal>)Convert.ToDecimal(dr["WartoscVAT"])); } catch { }
                try { fakturyTmp.oper = (dr.IsNull("Oper") ? null : dr["Oper"].ToString()); } catch { }
                try { fakturyTmp.dataCzas = (dr.IsNull("DataCzas") ? null : (Nullable<DateTime>)Convert.ToDateTime(dr["DataCzas"])); } catch { }
                return fakturyTmp;
            }
            catch
            {
                return null;
            }
        }

        private static void UstawKlucz(DataSet ds)
        {
            // Gives the table a key on (IdDostawcy, Faktura), so rows can be found by that pair
            // and a second row with the same pair is rejected. Setting the key fails if the loaded
            // rows already repeat a pair.
            ds.Tables["Faktury"].PrimaryKey = new DataColumn[] { ds.Tables["Faktury"].Columns["IdDostawcy"], ds.Tables["Faktury"].Columns["Faktura"] };
        }
        #endregion
        #region Interfejs IKlasaDziedzinowa
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }

        public string I_PobierzOpis(string klucz)
        {
            return "";
        }

        public string I_DajKlucz()
        {
            return "";
        }
        #endregion

        /// <summary>
        /// Dokumenty z datą dostawy w okresie (dni włącznie); dokument bez daty dostawy wg daty wystawienia. Tabela "Faktury".
        /// </summary>
        public static DataSet DajWszystkoPrzedzialDatDostawy(DateTime pDataOd, DateTime pDataDo, DataSet ds)
        {
            // Both bounds are cut to whole days and the upper one is exclusive. With pDataOd at
            // 14:30 on day 5 and pDataDo on day 10, rows from day 5 00:00 up to but not including
            // day 11 00:00 match, so all of day 10 is included.
            baza.PolDajDS_DA(@"select IdDostawcy, Faktura, FakturaZbiorcza, DokWZ, DataWystawienia, DataDostawy, Wartosc, WartoscNetto, WartoscVAT, Oper, DataCzas
                               from Faktury
                               where (DataDostawy>=@0 and DataDostawy<@1)
                                  or (DataDostawy is null and DataWystawienia>=@0 and DataWystawienia<@1)
                               order by IdDostawcy, Faktura", "Faktury", ds,
                new object[] { pDataOd.Date, DbType.DateTime, 10, pDataDo.Date.AddDays(1), DbType.DateTime, 10 });
            // The key is set after loading, just as in DajWszystko.
            UstawKlucz(ds);
            return ds;
        }
    }
}
