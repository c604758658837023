/*
 * Maps rows of the UmowyRamowe table, keyed by the pair Podmiot and IdUmowy, to and from objects
 * whose public fields hold one row. Static methods load the whole table, or the rows whose DataOd
 * to DataDo span overlaps a given range, optionally narrowed to one IdUmowy, into a DataSet with a
 * two-column primary key. Other static methods fetch one object by key or test whether a key
 * exists. Instance methods insert, update or delete using the current field values, and Usun wraps
 * an update followed by a delete in one transaction. DataRow2UmowyRamowe is the one row-to-object
 * conversion, used by DajObiekt and SzukajPozWDTPoKolumnie.
 */
using System;
using Infra.Bazy;
using System.Data;
using Infra.Standardy;

namespace Bravafen
{
    public class UmowyRamowe : IKlasaDziedzinowa
    {
        public int? podmiot = 0;
        public string idUmowy = "";
        public string nazwaSkr = "";
        public string opis = "";
        public decimal? wartBrutto = 0;
        /// <summary>
        /// Both dates default to DateTime.MinValue rather than null. An object built without these
        /// columns therefore sends MinValue, not DBNull, on insert or update.
        /// </summary>
        public DateTime? dataOd = DateTime.MinValue;
        public DateTime? dataDo = DateTime.MinValue;
        public int? liczbaDniZywienia = 0;
        public string oper = "Bravafen";
        /// <summary>
        /// The default is the current time, repeated by the parameterless constructor. It survives
        /// DataRow2UmowyRamowe when DataCzas is absent or unparseable.
        /// </summary>
        public DateTime? dataCzas = DateTime.Now;

        /// <summary>
        /// Read once at class initialization and shared by all methods here, so the queries and the
        /// transaction in Usun use the same DostepBd object.
        /// </summary>
        private static DostepBd baza = Module1.db;

        #region konstruktor
        /// <summary>
        /// Nothing is checked. The string fields may be null and are then sent as DBNull, except
        /// oper, whose Length is read by Dopisz and Modyfikuj.
        /// </summary>
        public UmowyRamowe(int? podmiot, string idUmowy, string nazwaSkr, string opis, decimal? wartBrutto, DateTime? dataOd, DateTime? dataDo, int? liczbaDniZywienia, string oper, DateTime? dataCzas)
        {
            this.podmiot = podmiot;
            this.idUmowy = idUmowy;
            this.nazwaSkr = nazwaSkr;
            this.opis = opis;
            this.wartBrutto = wartBrutto;
            this.dataOd = dataOd;
            this.dataDo = dataDo;
            this.liczbaDniZywienia = liczbaDniZywienia;
            this.oper = oper;
            this.dataCzas = dataCzas;
            }
        

        public UmowyRamowe()
        {
            podmiot = 0;
            idUmowy = "";
            nazwaSkr = "";
            opis = "";
            wartBrutto = 0;
            dataOd = DateTime.MinValue;
            dataDo = DateTime.MinValue;
            liczbaDniZywienia = 0;
            oper = "Bravafen";
            dataCzas = DateTime.Now;
            
        }
        #endregion

        #region Interfejs IKlaseObiektowe

        /// <summary>
        /// Metoda pobiera wszystkie obiekty i zapisuje w przekazanym DS
        /// </summary>
        /// <param name="ds">obsiekt DataSet, do którego zapisane zostan¹ wyniki</param>
        /// <returns>Wypelniony obiektowy DataSet</returns>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select podmiot, idUmowy, nazwaSkr, opis, wartBrutto, dataOd, dataDo, liczbaDniZywienia, oper, dataCzas from UmowyRamowe",
                "UmowyRamowe", ds);
            // Column names resolve case-insensitively, so Podmiot and IdUmowy find the selected
            // lowercase columns. Duplicate key pairs among the loaded rows make this assignment
            // fail.
            ds.Tables["UmowyRamowe"].PrimaryKey = 
                new DataColumn[] {ds.Tables["UmowyRamowe"].Columns["Podmiot"],
                    ds.Tables["UmowyRamowe"].Columns["IdUmowy"]};
            return ds;
        }
        
        // Metoda pobiera jeden obiekt o atrybutach prim_atryb
        public static UmowyRamowe DajObiekt(int? podmiot, string idUmowy)
        {
            // A null idUmowy is sent as DBNull with size 1. Otherwise it goes as AnsiString sized
            // to its own length, so "AB" is sent with size 2.
            DataTable dt = baza.PolDajDT_DA("select podmiot, idUmowy, nazwaSkr, opis, wartBrutto, dataOd, dataDo, liczbaDniZywienia, oper, dataCzas from UmowyRamowe where Podmiot=@0 AND IdUmowy=@1", 
                podmiot == null ? DBNull.Value : (object)podmiot, DbType.Int32, podmiot == null ? 1 : 4, (object)idUmowy ?? DBNull.Value, DbType.AnsiString, idUmowy == null ? 1 : idUmowy.Length);
            UmowyRamowe umowyRamowe = null;
            // Only the first row is turned into an object, and an empty result gives null.
            if (dt.Rows.Count > 0)
                umowyRamowe = DataRow2UmowyRamowe(dt.Rows[0]);

            return umowyRamowe;
        }        // Metoda pobiera jeden obiekt o atrybutach prim_atryb
        
        // metoda sprawdza, czy taki obiekt ju¿ istnieje
        public static bool CzyIstnieje(int? podmiot, string idUmowy)
        {
            int liczba = 0;
            liczba = baza.PolDajInt("select count(*) from UmowyRamowe where Podmiot=@0 AND IdUmowy=@1", 
                podmiot == null ? DBNull.Value : (object)podmiot, DbType.Int32, podmiot == null ? 1 : 4, (object)idUmowy ?? DBNull.Value, DbType.AnsiString, idUmowy == null ? 1 : idUmowy.Length);

            // True for any count of one or more.
            return liczba > 0;
        }        // metoda sprawdza, czy taki obiekt ju¿ istnieje

        // metoda wprowadza nowy obiekt
        public bool Dopisz()
        {
            // The values map to @0 through @8 in order, and DataCzas comes from the server's
            // GetDate(). wartBrutto is wrapped in Paczka, and liczbaDniZywienia goes as Int16 with
            // size 2.
            baza.PolBezW("insert into UmowyRamowe(Podmiot, IdUmowy, NazwaSkr, Opis, WartBrutto, DataOd, DataDo, LiczbaDniZywienia, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate())", 
                podmiot == null ? DBNull.Value : (object)podmiot, DbType.Int32, podmiot == null ? 1 : 4, (object)idUmowy ?? DBNull.Value, DbType.AnsiString, idUmowy == null ? 1 : idUmowy.Length, (object)nazwaSkr ?? DBNull.Value, DbType.AnsiString, nazwaSkr == null ? 1 : nazwaSkr.Length, (object)opis ?? DBNull.Value, DbType.AnsiString, opis == null ? 1 : opis.Length,
                new Paczka(wartBrutto == null ? DBNull.Value : (object)wartBrutto, 16, 2), DbType.Decimal, 5, dataOd == null ? DBNull.Value : (object)dataOd, DbType.DateTime, dataOd == null ? 1 : 4, dataDo == null ? DBNull.Value : (object)dataDo, DbType.DateTime, dataDo == null ? 1 : 4, liczbaDniZywienia == null ? DBNull.Value : (object)liczbaDniZywienia, DbType.Int16, liczbaDniZywienia == null ? 1 : 2, oper,
                DbType.AnsiString, oper.Length);

            // The result is always true and does not reflect the row count.
            return true;
        }
        // metoda wprowadza nowy obiekt
        
        
        // metoda modyfikuje obiekt, operuj¹c na polach publicznych
        public bool Modyfikuj()
        {
            // The eleven parameters fill @0 through @10. The last two repeat podmiot and idUmowy,
            // so the row is located by its current key and the SET writes that same key back
            // unchanged. No matching row leaves the table as it was, and true is still returned.
            baza.PolBezW("update UmowyRamowe set Podmiot=@0, IdUmowy=@1, NazwaSkr=@2, Opis=@3, WartBrutto=@4, DataOd=@5, DataDo=@6, LiczbaDniZywienia=@7, Oper=@8, DataCzas=GetDate() where Podmiot=@9 and IdUmowy=@10",
                podmiot == null ? DBNull.Value : (object)podmiot, DbType.Int32, podmiot == null ? 1 : 4,
                (object)idUmowy ?? DBNull.Value, DbType.AnsiString, idUmowy == null ? 1 : idUmowy.Length,
                (object)nazwaSkr ?? DBNull.Value, DbType.AnsiString, nazwaSkr == null ? 1 : nazwaSkr.Length,
                (object)opis ?? DBNull.Value, DbType.AnsiString, opis == null ? 1 : opis.Length,
                new Paczka(wartBrutto == null ? DBNull.Value : (object)wartBrutto, 16, 2), DbType.Decimal, 5,
                dataOd == null ? DBNull.Value : (object)dataOd, DbType.DateTime, dataOd == null ? 1 : 4,
                dataDo == null ? DBNull.Value : (object)dataDo, DbType.DateTime, dataDo == null ? 1 : 4,
                liczbaDniZywienia == null ? DBNull.Value : (object)liczbaDniZywienia, DbType.Int16, liczbaDniZywienia == null ? 1 : 2,
                oper, DbType.AnsiString, oper.Length,
                podmiot == null ? DBNull.Value : (object)podmiot, DbType.Int32, podmiot == null ? 1 : 4,
                (object)idUmowy ?? DBNull.Value, DbType.AnsiString, idUmowy == null ? 1 : idUmowy.Length);

            return true;
        }
        // metoda modyfikuje obiekt, operuj¹c na polach publicznych


        // metoda wymazuje obiekt z bazy
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // Only when this flag is true does the method commit or roll back and close the
            // connection itself.
            bool czyTransakcja = baza.OtworzTransakcje();
            // This affects only the in-memory object, because Modyfikuj stores GetDate() as
            // DataCzas.
            dataCzas = DateTime.Now;
            try
            {
                // The row is updated with the current fields, including Oper, right before it is
                // deleted in the same transaction. A failing delete under this method's own
                // transaction rolls that update back.
                Modyfikuj();
                baza.PolBezW("delete from UmowyRamowe where Podmiot=@0 and IdUmowy=@1 ", 
                    podmiot == null ? DBNull.Value : (object)podmiot, DbType.Int32, podmiot == null ? 1 : 4,
                    (object)idUmowy ?? DBNull.Value, DbType.AnsiString, idUmowy == null ? 1 : idUmowy.Length);
                if (czyTransakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // The transaction is rolled back and the connection closed before the exception is
                // rethrown to the caller.
                if (czyTransakcja)
                {
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                }
                throw e;
            }

            return true;
        }
        //metoda wymazuje obiekt z bazy
        #endregion
        
        #region pomocnicze
        /// <summary>
        /// konwertuje wiersz DataRow do obiektu klasy 
        /// </summary>
        /// <param name="dr">DataRow</param>
        /// <returns>obiekt klasy UmowyRamowe</returns>
        public static UmowyRamowe DataRow2UmowyRamowe(DataRow dr)
        {
            try
            {
            // Every field gets its own try. A missing column or bad value keeps the constructor
            // default: 0 for podmiot, "" for the strings, MinValue for the dates. A NULL cell
            // gives null instead.
            UmowyRamowe pk = new UmowyRamowe();
            try
            {
                pk.podmiot = dr.IsNull("Podmiot") ? null : (int?) int.Parse(dr["Podmiot"].ToString());
            }
            catch { }
            try
            {
                pk.idUmowy = dr.IsNull("IdUmowy") ? null : dr["IdUmowy"].ToString();
            }
            catch { }
            try
            {
                pk.nazwaSkr = dr.IsNull("NazwaSkr") ? null : dr["NazwaSkr"].ToString();
            }
            catch { }
            try
            {
                pk.opis = dr.IsNull("Opis") ? null : dr["Opis"].ToString();
            }
            catch { }
            try 
            {
                pk.wartBrutto = dr.IsNull("WartBrutto") ? null : (decimal?) decimal.Parse(dr["WartBrutto"].ToString());
            }
            catch { }
            try 
            {
                // Dates round-trip through ToString and DateTime.Parse under the current culture.
                // Both steps use the same culture, so the text parses back.
                pk.dataOd = dr.IsNull("DataOd") ? null : (DateTime?) DateTime.Parse(dr["DataOd"].ToString());
            }
            catch { }
            try 
            {
                pk.dataDo = dr.IsNull("DataDo") ? null : (DateTime?) DateTime.Parse(dr["DataDo"].ToString());
            }
            catch { }
            try 
            {
                // The column is written as Int16 but read into an int field via int.Parse on its
                // text.
                pk.liczbaDniZywienia = dr.IsNull("LiczbaDniZywienia") ? null : (int?) int.Parse(dr["LiczbaDniZywienia"].ToString());
            }
            catch { }
            try 
            {
                pk.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
            }
            catch { }
            try 
            {
                pk.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?) DateTime.Parse(dr["DataCzas"].ToString());
            }
            catch { }

          return pk;
            }
            catch {
                // Reached only if a failure escapes the per-field blocks. The result is then null,
                // not a partial object.
                return null;
            }
        }        //konwertuje wiersz DataRow do obiektu klasy UmowyRamowe

        // szuka pozycji w DataTable odpowiadaj¹cej obiektowi x klasy UmowyRamowe
        public static int SzukajPozWDT(UmowyRamowe x, DataTable dt)
        {
            if (x != null)
            {

                int i = 0;
                // The match is on text. A null podmiot gives "" and a null idUmowy is turned into
                // "", both equal to a NULL cell's DBNull text. IdUmowy must match exactly, with
                // case and trailing spaces counted.
                while ((i < dt.Rows.Count) &&
                        ((dt.Rows[i]["Podmiot"].ToString() != x.podmiot.ToString())
                        || (dt.Rows[i]["IdUmowy"].ToString() != (x.idUmowy ?? "")))
                        )
                {
                    i++;
                }
                // Reaching Rows.Count, which is immediate for an empty table, means no match and
                // gives -1.
                return (i == dt.Rows.Count) ? -1 : i;
            }
            else
                return -1;
        }        // szuka pozycji w DataTable odpowiadaj¹cej obiektowi x klasy UmowyRamowe

        // szuka pierwszej pasuj¹cej pozycji w DataTable odpowiadaj¹cej podanej kolumnie i wartoœci klasy UmowyRamowe
        public static UmowyRamowe SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
            int i = 0;
                // The exact text of the named column is compared. An unknown column throws and the
                // catch returns null. A null wartKolumny never equals a cell's text, so the result
                // is null.
                while ((i < dt.Rows.Count) && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny))
                {
                    i++;
                }
                if (i == dt.Rows.Count) return null;
                return DataRow2UmowyRamowe(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }        // szuka pierwszej pasuj¹cej pozycji w DataTable odpowiadaj¹cej podanej kolumnie i wartoœci klasy UmowyRamowe

        #endregion
        
        #region Interfejs IKlasaDziedzinowa (inne metody)
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // These interface members return fixed values and ignore klucz.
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

        public static DataSet DajWszystkoDlaPrzedzialuDat(DateTime pDataOd, DateTime pDataDo, DataSet ds)
        {
            // Rows whose span overlaps the given range are selected, with both ends inclusive: @0
            // receives pDataDo and @1 receives pDataOd. A contract from day 10 to day 20 is kept
            // for the range day 15 to day 25, since 10 <= 25 and 20 >= 15. It is dropped for day
            // 21 to day 25, since 20 >= 21 fails. Rows with NULL DataOd or DataDo fail the
            // comparison under standard SQL null rules.
            baza.PolDajDS_DA("select podmiot, idUmowy, nazwaSkr, opis, wartBrutto, dataOd, dataDo, liczbaDniZywienia, oper, dataCzas from UmowyRamowe " +
                "where DataOd <= @0 and DataDo >= @1",
                "UmowyRamowe", ds, pDataDo, DbType.DateTime, 10, pDataOd, DbType.DateTime, 10);
            // The same composite key as in DajWszystko is set, so the same duplicate-pair rule
            // applies.
            ds.Tables["UmowyRamowe"].PrimaryKey =
                new DataColumn[] {ds.Tables["UmowyRamowe"].Columns["Podmiot"],
                    ds.Tables["UmowyRamowe"].Columns["IdUmowy"]};
            return ds;
        }

        public static DataSet DajWszystkoDlaPrzedzialuDatIUmowy(DateTime pDataOd, DateTime pDataDo, string pIdUmowy, DataSet ds)
        {
            // The overlap test is the same as in DajWszystkoDlaPrzedzialuDat, narrowed to one
            // IdUmowy. pIdUmowy must be non-null because its Length sizes the parameter.
            baza.PolDajDS_DA("select podmiot, idUmowy, nazwaSkr, opis, wartBrutto, dataOd, dataDo, liczbaDniZywienia, oper, dataCzas from UmowyRamowe " +
                "where DataOd <= @0 and DataDo >= @1 and IdUmowy=@2",
                "UmowyRamowe", ds, pDataDo, DbType.DateTime, 10, pDataOd, DbType.DateTime, 10, pIdUmowy, DbType.AnsiString, pIdUmowy.Length);
            ds.Tables["UmowyRamowe"].PrimaryKey =
                new DataColumn[] {ds.Tables["UmowyRamowe"].Columns["Podmiot"],
                    ds.Tables["UmowyRamowe"].Columns["IdUmowy"]};
            return ds;
        }
    }
}
