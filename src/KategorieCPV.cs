/*
 * Reads and writes rows of the KategorieCPV table, which are keyed by the text code NrCPV. Each
 * method uses the shared accessor baza. Rows become objects through DataRow2Kategorie_CPV, and the
 * public fields are written back by Dopisz and Modyfikuj. Three queries report delivery values per
 * category for an invoice date range, in which both ends are included. These queries join
 * categories to products by NrCPV, and deliveries to invoices by supplier id and invoice number.
 * The first query sums per code, the second lists each delivery with its full code, and the third
 * shortens the code to three characters.
 */
using System;
using System.Data;
using System.Linq;
using Infra.Standardy;
using Infra.Bazy;

namespace Bravafen
{
    public class KategorieCPV : IKlasaDziedzinowa
    {
        public string nrCPV = "";
        public string nazwa = "";
        public DateTime? dataCzas = DateTime.Today;
        /// <summary>
        /// 1 is the level that remains when the Poziom column is missing or unparsable.
        /// </summary>
        public int? poziom = 1;
        public string opis = "";
        public string oper = "";

        /// <summary>
        /// poziom is a non-nullable int here, so this constructor cannot set a null level.
        /// </summary>
        public KategorieCPV(string nrCPV, string nazwa, int poziom,
         string opis, string oper, DateTime? dataCzas)
        {

            this.nrCPV = nrCPV;
            this.nazwa = nazwa;
            this.poziom = poziom;
            this.opis = opis;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public KategorieCPV() { }

        /// <summary>
        /// Read from Module1.db once, at first use of the class.
        /// </summary>
        static Infra.Bazy.DostepBd baza = Module1.db;

        /// <summary>
        /// Rows arrive ordered by code. Columns["NrCPV"] finds the column returned as nrCPV,
        /// because DataColumnCollection looks names up case-insensitively when no two columns
        /// differ only in case.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select nrCPV, nazwa, poziom, opis, oper, dataCzas from KategorieCPV order by NrCPV",
                "KategorieCPV", ds);
            ds.Tables["KategorieCPV"].PrimaryKey = new DataColumn[] { ds.Tables["KategorieCPV"].Columns["NrCPV"] };
            return ds;
        }

        /// <summary>
        /// Returns one row per code holding the summed Wartosc and WartoscNetto. For example,
        /// deliveries of 100 and 50 for products in the same code give a single row with Wartosc
        /// 150. Codes with no invoiced delivery in the range are absent from the result.
        /// </summary>
        public static DataTable WartosciWgKategorii(DateTime pDataOd, DateTime pDataDo)
        {
            string sql = @"SELECT KategorieCPV.NrCPV, Sum(Dostawy.Wartosc) AS Wartosc, Sum(Dostawy.WartoscNetto) AS WartoscNetto
                            FROM (KategorieCPV INNER JOIN Produkty ON KategorieCPV.NrCPV = Produkty.NrCPV) 
                                INNER JOIN (Faktury INNER JOIN Dostawy ON (Faktury.IdDostawcy = Dostawy.IdDostawcy) AND (Faktury.Faktura = Dostawy.Faktura)) 
                                    ON Produkty.IdProduktu = Dostawy.IdProduktu
                            WHERE (((Faktury.DataWystawienia)>=@0 And (Faktury.DataWystawienia)<=@1 And Not Faktury.DataWystawienia Is Null))
                                GROUP BY KategorieCPV.NrCPV";
            // Both dates are passed as DateTime with length 10.
            DataTable dt = baza.PolDajDT_DA(sql, pDataOd, DbType.DateTime, 10, pDataDo, DbType.DateTime, 10);
            return dt;
        }

        /// <summary>
        /// Oblicza obroty dla kategorii CPV (na początku trzeba wpisac odpowiednie  pola do kategorii CPV w Słowniku PZP)
        /// </summary>
        /// <param name="pDataOd">Data poczatkowa</param>
        /// <param name="pDataDo">Data końcowa</param>
        /// <param name="ds">Zbiór danych</param>
        /// <returns>Zbiór danych wypełniony</returns>
        public static DataSet ObrotyWgKategorii(DateTime pDataOd, DateTime pDataDo, DataSet ds)
        {
            // Unlike WartosciWgKategorii, the rows are not summed. There is one row per delivery,
            // carrying the invoice date and the category name, and the rows are ordered by code
            // descending.
            string sql = @"SELECT  KATEGORIECPV.NrCPV, 
                                    DOSTAWY.Wartosc, 
                                    DOSTAWY.WartoscNetto, 
                                    FAKTURY.DataWystawienia, 
                                    KATEGORIECPV.Nazwa
                    FROM KATEGORIECPV 
                        INNER JOIN PRODUKTY ON KATEGORIECPV.NrCPV = PRODUKTY.NrCPV 
                        INNER JOIN (FAKTURY INNER JOIN DOSTAWY ON FAKTURY.IdDostawcy = DOSTAWY.IdDostawcy AND FAKTURY.Faktura = DOSTAWY.Faktura) 
                            ON PRODUKTY.IdProduktu = DOSTAWY.IdProduktu 
                    WHERE FAKTURY.DataWystawienia Is Not Null and Faktury.DataWystawienia>=@0 and Faktury.DataWystawienia<=@1
                    order by KategorieCPV.NrCPV desc";
            // The result goes into the ObrotyKategoriiCPV table of ds, which is the same table
            // name that ObrotyWgKategorii3Znakowych uses.
            baza.PolDajDS_DA(sql, "ObrotyKategoriiCPV", ds, pDataOd, DbType.DateTime, 10, pDataDo, DbType.DateTime, 10);
            return ds;
        }


        /// <summary>
        /// Shortens every code to its first three characters, but still returns one row per
        /// delivery. The name comes from the category whose first four characters are those three
        /// followed by '0'. For example, code 15811000 gives NrCPV 158 and the name of the category
        /// starting with 1580. If no such category exists, Nazwa is null.
        /// </summary>
        public static DataSet ObrotyWgKategorii3Znakowych(DateTime pDataOd, DateTime pDataDo, DataSet ds)
        {
            string sql = @"SELECT  left(KATEGORIECPV.NrCPV,3) as NrCPV, 
                                    DOSTAWY.Wartosc, 
                                    DOSTAWY.WartoscNetto, 
                                    FAKTURY.DataWystawienia, 
                                    (select Nazwa from KATEGORIECPV AS k_CPV where left(k_cpv.NrCPV,4)=left(KategorieCPV.NrCPV,3)+'0')  as Nazwa 
                    FROM KATEGORIECPV 
                        INNER JOIN PRODUKTY ON KATEGORIECPV.NrCPV = PRODUKTY.NrCPV 
                        INNER JOIN (FAKTURY INNER JOIN DOSTAWY ON FAKTURY.IdDostawcy = DOSTAWY.IdDostawcy AND FAKTURY.Faktura = DOSTAWY.Faktura) 
                            ON PRODUKTY.IdProduktu = DOSTAWY.IdProduktu 
                    WHERE FAKTURY.DataWystawienia Is Not Null and Faktury.DataWystawienia>=@0 and Faktury.DataWystawienia<=@1
                    order by KategorieCPV.NrCPV desc";
            baza.PolDajDS_DA(sql, "ObrotyKategoriiCPV", ds, pDataOd, DbType.DateTime, 10, pDataDo, DbType.DateTime, 10);
            return ds;
        }


        /// <summary>
        /// nrCPV is matched exactly. Only the first row is used, and no row gives null.
        /// </summary>
        public static KategorieCPV DajObiekt(string nrCPV)
        {
            DataTable dtDane = baza.PolDajDT_DA("select nrCPV, nazwa, poziom, opis, oper, dataCzas from KategorieCPV " +
                "where NrCPV=@0",
                (nrCPV == null) ? DBNull.Value : (object)nrCPV, DbType.AnsiString, (nrCPV == null) ? 1 : nrCPV.Length);
            KategorieCPV k = null;
            if (dtDane.Rows.Count > 0) k = DataRow2Kategorie_CPV(dtDane.Rows[0]);
            return k;
        }


        /// <summary>
        /// True for any count above zero.
        /// </summary>
        public static Boolean CzyIstnieje(string nrCPV)
        {
            Int32 ile = 0;
            ile = baza.PolDajInt("select count(*) from KategorieCPV where NrCPV=@0",
                (nrCPV == null) ? DBNull.Value : (object)nrCPV, DbType.AnsiString, (nrCPV == null) ? 1 : nrCPV.Length);
            return ile > 0;
        }


        /// <summary>
        /// The caller supplies the key NrCPV, because no identity is read back. DataCzas is taken
        /// from the server's GetDate(). oper must not be null, because its Length is read. Poziom
        /// is sent as Int16.
        /// </summary>
        public bool Dopisz()
        {
            baza.PolBezW("insert into KategorieCPV(NrCPV, Nazwa, Poziom, Opis, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())",
                (nrCPV == null) ? DBNull.Value : (object)nrCPV, DbType.AnsiString, (nrCPV == null) ? 1 : nrCPV.Length,
                (nazwa == null) ? DBNull.Value : (object)nazwa, DbType.AnsiString, (nazwa == null) ? 1 : nazwa.Length,
                (poziom == null) ? DBNull.Value : (object)poziom, DbType.Int16, (poziom == null) ? 1 : 2,
                (opis == null) ? DBNull.Value : (object)opis, DbType.AnsiString, (opis == null) ? 1 : opis.Length,
                oper, DbType.AnsiString, oper.Length
                );
            return true;
        }

        public bool Modyfikuj()
        {
            // nrCPV is both the new value and the key in the WHERE clause. The row updated is
            // therefore the one that already has this code, so this method cannot change a code.
            baza.PolBezW("update KategorieCPV set NrCPV=@0, Nazwa=@1, Poziom=@2, Opis=@3, Oper=@4, DataCzas=GetDate() where NrCPV=@5",
                (nrCPV == null) ? DBNull.Value : (object)nrCPV, DbType.AnsiString, (nrCPV == null) ? 1 : nrCPV.Length,
                (nazwa == null) ? DBNull.Value : (object)nazwa, DbType.AnsiString, (nazwa == null) ? 1 : nazwa.Length,
                (poziom == null) ? DBNull.Value : (object)poziom, DbType.Int16, (poziom == null) ? 1 : 2,
                (opis == null) ? DBNull.Value : (object)opis, DbType.AnsiString, (opis == null) ? 1 : opis.Length,
                oper, DbType.AnsiString, oper.Length,
                (nrCPV == null) ? DBNull.Value : (object)nrCPV, DbType.AnsiString, (nrCPV == null) ? 1 : nrCPV.Length
                );
            return true;
        }


        /// <summary>
        /// Same pattern as Kategorie.Usun. A transaction is used only when OtworzTransakcje returns
        /// true. Oper and DataCzas are updated first and the row is then deleted. On failure the
        /// transaction is rolled back and the exception is rethrown.
        /// </summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            bool czyJestTr = baza.OtworzTransakcje();
            dataCzas = DateTime.Now;
            try
            {
                this.Modyfikuj();
                baza.PolBezW("delete from KategorieCPV where NrCPV=@0 ", (nrCPV == null) ? DBNull.Value : (object)nrCPV, DbType.AnsiString, (nrCPV == null) ? 1 : nrCPV.Length
                    );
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
                throw e;
            }
            return true;
        }

              

        /// <summary>
        /// Each column is read in its own try, so a missing or unparsable column keeps its default:
        /// "" for the text fields, 1 for poziom and today for dataCzas. A DBNull column gives null.
        /// </summary>
        public static KategorieCPV DataRow2Kategorie_CPV(DataRow dr)
        {
            try
            {
                KategorieCPV k_cpv = new KategorieCPV();
                try { k_cpv.nrCPV = (dr.IsNull("NrCPV")) ? null : dr["NrCPV"].ToString(); }
                catch { }
                try { k_cpv.nazwa = (dr.IsNull("Nazwa")) ? null : dr["Nazwa"].ToString(); }
                catch { }
                try { k_cpv.poziom = (dr.IsNull("Poziom")) ? (int?)null : int.Parse(dr["Poziom"].ToString()); }
                catch { }
                try { k_cpv.opis = (dr.IsNull("Opis")) ? null : dr["Opis"].ToString(); }
                catch { }
                try { k_cpv.oper = (dr.IsNull("Oper")) ? null : dr["Oper"].ToString(); }
                catch { }
                try { k_cpv.dataCzas = (dr.IsNull("DataCzas")) ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return k_cpv;
            }
            catch { return null; }
        }


        /// <summary>
        /// A null x.nrCPV matches a row whose NrCPV is empty or DBNull. Returns -1 for a null x or
        /// no match.
        /// </summary>
        public static int SzukajPozWDT(KategorieCPV x, DataTable dt)
        {
            if (x != null)
            {
                int pos = 0;
                // The comparison is ordinal and exact. For example, 15811000 does not match
                // 15811000-6.
                while (pos < dt.Rows.Count && dt.Rows[pos]["NrCPV"].ToString() != (x.nrCPV ?? ""))
                {
                    pos++;
                }
                return (pos == dt.Rows.Count) ? -1 : pos;
            }
            else return -1;
        }

        /// <summary>
        /// Returns the first row whose named column has exactly that text, converted to an object.
        /// An unknown column name throws inside the try, which gives null, the same result as no
        /// match.
        /// </summary>
        public static KategorieCPV SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int pos = 0;
                while (pos < dt.Rows.Count && dt.Rows[pos][nazwaKolumny].ToString() != wartKolumny)
                {
                    pos++;
                }
                if (pos == dt.Rows.Count) return null;
                return DataRow2Kategorie_CPV(dt.Rows[pos]);
            }
            catch { return null; }
        }

        #region Standardy

        /// <summary>
        /// These interface members return null, false or "" whatever key they are given.
        /// </summary>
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
    }
}
