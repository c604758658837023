/*
 * Maps rows of the PrzydzialKategorii table, keyed by the pair of product id and category id, to
 * and from objects whose public fields hold one row. Static methods read data: the whole table or
 * one product's rows into a DataSet with a two-column primary key, a single object by key, or a
 * count telling whether a key exists. Instance methods write the object's current field values
 * through insert, update and delete. Usun runs an update and then a delete inside one transaction.
 * DataRow2PrzydzialKategorii is the single row-to-object conversion, used by DajObiekt and
 * SzukajPozWDTPoKolumnie.
 */
using System;
using Infra.Bazy;
using System.Data;
using Infra.Standardy;

namespace Bravafen
{
    public class PrzydzialKategorii : IKlasaDziedzinowa
    {
        /// <summary>
        /// These defaults are repeated by the parameterless constructor. They are what
        /// DataRow2PrzydzialKategorii leaves in a field whose column is absent or whose value fails
        /// to parse.
        /// </summary>
        public int? idProduktu = 0;
        public int? idKategorii = 0;
        public decimal? procent = 0;
        public string oper = "Bravafen";
        public DateTime? dataCzas = DateTime.Today;

        /// <summary>
        /// Read once when the class is initialized, then shared by every static and instance method
        /// here, so all queries and the transaction in Usun go through the same DostepBd object.
        /// </summary>
        private static DostepBd baza = Module1.db;

        #region konstruktor
        /// <summary>
        /// Values are stored without checks. A null oper makes Dopisz and Modyfikuj throw, because
        /// both read oper.Length to size the parameter.
        /// </summary>
        public PrzydzialKategorii(int? idProduktu, int? idKategorii, decimal? procent, string oper, DateTime? dataCzas)
        {
            this.idProduktu = idProduktu;
            this.idKategorii = idKategorii;
            this.procent = procent;
            this.oper = oper;
            this.dataCzas = dataCzas;
            }
        

        public PrzydzialKategorii()
        {
            idProduktu = 0;
            idKategorii = 0;
            procent = 0;
            oper = "Bravafen";
            dataCzas = DateTime.Today;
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
            baza.PolDajDS_DA("select idProduktu, idKategorii, procent, oper, dataCzas from PrzydzialKategorii",
                "PrzydzialKategorii", ds);
            // Column lookup by name is case-insensitive, so "IdProduktu" finds the selected
            // idProduktu column. Setting the key fails if the loaded rows hold a duplicate
            // product/category pair. Once set, Rows.Find accepts a two-value array.
            ds.Tables["PrzydzialKategorii"].PrimaryKey = 
                new DataColumn[] {ds.Tables["PrzydzialKategorii"].Columns["IdProduktu"],
                                  ds.Tables["PrzydzialKategorii"].Columns["IdKategorii"]};
            return ds;
        }
        
        // Metoda pobiera jeden obiekt o atrybutach prim_atryb
        public static PrzydzialKategorii DajObiekt(int? idProduktu, int? idKategorii)
        {
            // Each nullable key becomes DBNull with size 1, or the boxed int with size 4 (the
            // width of Int32). The same pattern is used in every query in this class.
            DataTable dt = baza.PolDajDT_DA("select idProduktu, idKategorii, procent, oper, dataCzas from PrzydzialKategorii " +
                                            "where IdProduktu=@0 AND IdKategorii=@1", 
                idProduktu == null ? DBNull.Value : (object)idProduktu, DbType.Int32, idProduktu == null ? 1 : 4,
                idKategorii == null ? DBNull.Value : (object)idKategorii, DbType.Int32, idKategorii == null ? 1 : 4);
            PrzydzialKategorii przydzialKategorii = null;
            // Only the first returned row is converted, and zero rows give null.
            if (dt.Rows.Count > 0)
                przydzialKategorii = DataRow2PrzydzialKategorii(dt.Rows[0]);

            return przydzialKategorii;
        }        // Metoda pobiera jeden obiekt o atrybutach prim_atryb
        
        // metoda sprawdza, czy taki obiekt ju¿ istnieje
        public static bool CzyIstnieje(int? idProduktu, int? idKategorii)
        {
            int liczba = 0;
            liczba = baza.PolDajInt("select count(*) from PrzydzialKategorii " +
                                    "where IdProduktu=@0 AND IdKategorii=@1", 
                idProduktu == null ? DBNull.Value : (object)idProduktu, DbType.Int32, idProduktu == null ? 1 : 4,
                idKategorii == null ? DBNull.Value : (object)idKategorii, DbType.Int32, idKategorii == null ? 1 : 4);

            // Any count of one or more means the key pair exists.
            return liczba > 0;
        }        // metoda sprawdza, czy taki obiekt ju¿ istnieje

        // metoda wprowadza nowy obiekt
        public bool Dopisz()
        {
            // DataCzas is taken from the server's GetDate(), so the dataCzas field is never
            // written here. procent is passed wrapped in Paczka.
            baza.PolBezW("insert into PrzydzialKategorii(IdProduktu, IdKategorii, Procent, Oper, DataCzas) values (@0, @1, @2, @3, GetDate())", 
                idProduktu == null ? DBNull.Value : (object)idProduktu, DbType.Int32, idProduktu == null ? 1 : 4,
                idKategorii == null ? DBNull.Value : (object)idKategorii, DbType.Int32, idKategorii == null ? 1 : 4,
                new Paczka(procent == null ? DBNull.Value : (object)procent, 5, 3), DbType.Decimal, 5,
                oper, DbType.AnsiString, oper.Length);

            // The result is true whatever the number of rows inserted, so it carries no outcome.
            return true;
        }
        // metoda wprowadza nowy obiekt
        
        
        // metoda modyfikuje obiekt, operuj¹c na polach publicznych
        public bool Modyfikuj()
        {
            // The key values in SET and WHERE come from the same fields, so the row is found by
            // its current key and the key never changes through this method. When no row matches,
            // the table stays as it was and true is still returned.
            baza.PolBezW("update PrzydzialKategorii set IdProduktu=@0, IdKategorii=@1, Procent=@2, Oper=@3, DataCzas=GetDate() " +
                         "where IdProduktu=@4 and IdKategorii=@5",
                idProduktu == null ? DBNull.Value : (object)idProduktu, DbType.Int32, idProduktu == null ? 1 : 4,
                idKategorii == null ? DBNull.Value : (object)idKategorii, DbType.Int32, idKategorii == null ? 1 : 4,
                new Paczka(procent == null ? DBNull.Value : (object)procent, 5, 3), DbType.Decimal, 5,
                oper, DbType.AnsiString, oper.Length,
                idProduktu == null ? DBNull.Value : (object)idProduktu, DbType.Int32, idProduktu == null ? 1 : 4,
                idKategorii == null ? DBNull.Value : (object)idKategorii, DbType.Int32, idKategorii == null ? 1 : 4);

            return true;
        }
        // metoda modyfikuje obiekt, operuj¹c na polach publicznych


        // metoda wymazuje obiekt z bazy
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // The returned flag decides whether this method itself commits or rolls back and
            // closes the connection. When it is false, this method does neither.
            bool czyTransakcja = baza.OtworzTransakcje();
            // This changes only the in-memory object, because Modyfikuj writes DataCzas as
            // GetDate().
            dataCzas = DateTime.Now;
            try
            {
                // The row is rewritten with the current Oper and a fresh DataCzas just before it
                // is deleted, within the same transaction. If the delete throws while this method
                // owns the transaction, the update is rolled back with it.
                Modyfikuj();
                baza.PolBezW("delete from PrzydzialKategorii where IdProduktu=@0 and IdKategorii=@1 ",
                    idProduktu == null ? DBNull.Value : (object)idProduktu, DbType.Int32, idProduktu == null ? 1 : 4,
                    idKategorii == null ? DBNull.Value : (object)idKategorii, DbType.Int32, idKategorii == null ? 1 : 4);
                if (czyTransakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // Rollback happens before the rethrow, so the caller still receives the failure.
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
        /// <returns>obiekt klasy PrzydzialKategorii</returns>
        public static PrzydzialKategorii DataRow2PrzydzialKategorii(DataRow dr)
        {
            try
            {
            // Each field is read in its own try. For example, IdProduktu 7 gives 7, and a NULL
            // value gives null. A missing column makes IsNull throw, which is caught, so the
            // default 0 stays.
            PrzydzialKategorii pk = new PrzydzialKategorii();
            try
            {
                pk.idProduktu = dr.IsNull("IdProduktu") ? null : (int?) int.Parse(dr["IdProduktu"].ToString());
            }
            catch { }
            try 
            {
                pk.idKategorii = dr.IsNull("IdKategorii") ? null : (int?) int.Parse(dr["IdKategorii"].ToString());
            }
            catch { }
            try 
            {
                // The value goes through ToString and then decimal.Parse, both under the current
                // culture, so the decimal separator matches in both directions.
                pk.procent = dr.IsNull("Procent") ? null : (decimal?) decimal.Parse(dr["Procent"].ToString());
            }
            catch { }
            try 
            {
                // A missing Oper column leaves "Bravafen". A NULL value gives null.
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
                // Reached only if something outside the per-field blocks throws. The caller then
                // gets null instead of a partly built object.
                return null;
            }
        }        //konwertuje wiersz DataRow do obiektu klasy PrzydzialKategorii

        // szuka pozycji w DataTable odpowiadaj¹cej obiektowi x klasy PrzydzialKategorii
        public static int SzukajPozWDT(PrzydzialKategorii x, DataTable dt)
        {
            if (x != null)
            {

                int i = 0;
                // Cells and keys are compared as text. A null key gives "" from Nullable.ToString,
                // which equals DBNull's "", so a null idKategorii matches a NULL cell.
                while ((i < dt.Rows.Count) &&
                        ((dt.Rows[i]["IdProduktu"].ToString() != x.idProduktu.ToString())
                        || (dt.Rows[i]["IdKategorii"].ToString() != x.idKategorii.ToString()))
                        )
                {
                    i++;
                }
                // i reaches Rows.Count only when nothing matched, including for an empty table,
                // and that case gives -1.
                return (i == dt.Rows.Count) ? -1 : i;
            }
            else
                return -1;
        }        // szuka pozycji w DataTable odpowiadaj¹cej obiektowi x klasy PrzydzialKategorii

        // szuka pierwszej pasuj¹cej pozycji w DataTable odpowiadaj¹cej podanej kolumnie i wartoœci klasy PrzydzialKategorii
        public static PrzydzialKategorii SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
            int i = 0;
                // The comparison is exact and case-sensitive on the cell text. An unknown column
                // name throws and lands in the catch, giving null. A null wartKolumny never
                // matches a cell.
                while ((i < dt.Rows.Count) && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny))
                {
                    i++;
                }
                if (i == dt.Rows.Count) return null;
                return DataRow2PrzydzialKategorii(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }        // szuka pierwszej pasuj¹cej pozycji w DataTable odpowiadaj¹cej podanej kolumnie i wartoœci klasy PrzydzialKategorii

        #endregion
        
        #region Interfejs IKlasaDziedzinowa (inne metody)
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // These interface members ignore klucz and return fixed values.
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
        /// Metoda pobiera wszystkie przypsania kategorii do produktu i zapisuje w przekazanym DS
        /// </summary>
        /// <param name="pIdProduktu">Id produktu</param>
        /// <param name="ds">obsiekt DataSet, do którego zapisane zostan¹ wyniki</param>
        /// <returns>Wypelniony obiektowy DataSet</returns>
        public static DataSet DajWszystkoDlaProduktu(int pIdProduktu, DataSet ds)
        {
            // select * brings every table column. Size 32 is passed for this Int32 parameter. The
            // primary key is then set on the same two columns as in DajWszystko.
            baza.PolDajDS_DA("select * from PrzydzialKategorii where IdProduktu=@0", 
                "PrzydzialKategorii", ds, pIdProduktu, DbType.Int32, 32);
            ds.Tables["PrzydzialKategorii"].PrimaryKey = 
                new DataColumn[] { ds.Tables["PrzydzialKategorii"].Columns["IdProduktu"],
                                   ds.Tables["PrzydzialKategorii"].Columns["IdKategorii"] };
            return ds;
}

        public static DataTable DajDlaIdProdktu(int idProduktu)
        {
            // The table is returned as loaded, with no primary key set.
            DataTable dt = baza.PolDajDT_DA("select * from PrzydzialKategorii where IdProduktu=@0", 
                                            idProduktu, DbType.Int32, 32);
            return dt;
        }
    }
}
