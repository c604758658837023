using System;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;
using System.Windows.Forms;

namespace Bravafen
{
    /// <summary>
    /// Klasa WydanieNext implementuje standard: IKlasaDziedzinowa i zawiera funkcje statyczne: DajWszystko(), i CzyIstnieje(), a także metody DajObiekt(), Dopisz(), Modyfikuj(), Usun()
    /// </summary>
    public class WydanieNext : IKlasaDziedzinowa
    {
        /// <summary>
        /// The reference is read from Module1.db once, when the class is first used; a later change
        /// of Module1.db is not seen here.
        /// </summary>
        private static DostepBd baza = Module1.db;

        #region Pola indywidualne dla klasy
        public int? podmiot;
        public DateTime? dataPosilku;
        public int? typ;
        public int? idProduktu;
        public decimal? ilosc;
        public decimal? procSpozycia;
        public decimal? wartoscP;
        public string oper;
        public DateTime? dataCzas;
        #endregion

        #region Konstruktory
        public WydanieNext(int? podmiot, DateTime? dataPosilku, int? typ, int? idProduktu, decimal? ilosc, decimal? procSpozycia, decimal? wartoscP, string oper, DateTime? dataCzas)
        {
            this.podmiot = podmiot;
            this.dataPosilku = dataPosilku;
            this.typ = typ;
            this.idProduktu = idProduktu;
            this.ilosc = ilosc;
            this.procSpozycia = procSpozycia;
            this.wartoscP = wartoscP;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// These are the values a row read by DataRow2WydanieNext keeps for any column that fails
        /// to parse: 0 for numbers, DateTime.MinValue for dataPosilku, midnight of today for
        /// dataCzas, and "" for oper.
        /// </summary>
        public WydanieNext()
        {
            podmiot = 0;
            dataPosilku = new DateTime();
            typ = 0;
            idProduktu = 0;
            ilosc = new decimal();
            procSpozycia = new decimal();
            wartoscP = new decimal();
            oper = "";
            dataCzas = DateTime.Today;
        }
        #endregion

        #region Funkcje statyczne
        /// <summary>
        /// Funkcja odczytuje wszystkie obiekty klasy
        /// </summary>
        /// <param name="ds">Dataset do którego ma zostać dopisana kolekcja obiektów klasy</param>
        /// <returns>Zwraca DataSet z kolekcją wszystkich obiektów klasy</returns>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select * from WydanieNext", "WydanieNext", ds);
            // Four columns form the key, so a product appears at most once for a given Podmiot,
            // DataPosilku and Typ within the table. A duplicate makes setting the key throw.
            ds.Tables["WydanieNext"].PrimaryKey = new DataColumn[] { ds.Tables["WydanieNext"].Columns["Podmiot"],
                                                                      ds.Tables["WydanieNext"].Columns["DataPosilku"],
                                                                      ds.Tables["WydanieNext"].Columns["Typ"],
                                                                      ds.Tables["WydanieNext"].Columns["IdProduktu"] };
            return ds;
        }


        /// <summary>
        /// Funkcja odczytuje obiekt klasy o podanym kluczu głównym
        /// </summary>
        /// <param name="podmiot">Wartość logiczna typu int? dla zmiennej biznesowej: podmiot</param>
        /// <param name="dataPosilku">Wartość logiczna typu DateTime? dla zmiennej biznesowej: dataPosilku</param>
        /// <param name="typ">Wartość logiczna typu int? dla zmiennej biznesowej: typ</param>
        /// <param name="idProduktu">Wartość logiczna typu int? dla zmiennej biznesowej: idProduktu</param>
        /// <returns>Zwraca obiekt klasy lub null, jeżeli obiekt nie istnieje.</returns>
        public static WydanieNext DajObiekt(int? podmiot, DateTime? dataPosilku, int? typ, int? idProduktu) {
             // typ goes as Int16 with size 2 and must fit that range. DataPosilku is compared as a
             // full DateTime, so a value whose time part differs from the stored one finds
             // nothing.
             DataTable dt = baza.PolDajDT_DA("select * from WydanieNext where Podmiot=@0 and DataPosilku=@1 AND Typ=@2 AND IdProduktu=@3", podmiot==null?(object)DBNull.Value:podmiot, DbType.Int32, podmiot==null?1:4, dataPosilku==null?(object)DBNull.Value:dataPosilku, DbType.DateTime, dataPosilku==null?1:4, typ==null?(object)DBNull.Value:typ, DbType.Int16, typ==null?1:2, idProduktu==null?(object)DBNull.Value:idProduktu, DbType.Int32, idProduktu==null?1:4);
             WydanieNext obiekt=null;
             if (dt.Rows.Count > 0) obiekt = DataRow2WydanieNext(dt.Rows[0]);
             return obiekt;
        }

        /// <summary>
        /// Funkcja sprawdza czy w bazie danych istnieje obiekt klasy o podanym kluczu głównym
        /// </summary>
        /// <param name="podmiot">Wartość logiczna typu int? dla zmiennej biznesowej: podmiot</param>
        /// <param name="dataPosilku">Wartość logiczna typu DateTime? dla zmiennej biznesowej: dataPosilku</param>
        /// <param name="typ">Wartość logiczna typu int? dla zmiennej biznesowej: typ</param>
        /// <param name="idProduktu">Wartość logiczna typu int? dla zmiennej biznesowej: idProduktu</param>
        /// <returns>Zwraca true jeżeli obiekt klasy istnieje, false jeżeli obiekt klasy nie istnieje.</returns>
        public static bool CzyIstnieje(int? podmiot, DateTime? dataPosilku, int? typ, int? idProduktu)
        {
            int ile=0;
            ile= baza.PolDajInt("select count(*) from WydanieNext where Podmiot=@0 and DataPosilku=@1 AND Typ=@2 AND IdProduktu=@3", podmiot==null?(object)DBNull.Value:podmiot, DbType.Int32, podmiot==null?1:4, dataPosilku==null?(object)DBNull.Value:dataPosilku, DbType.DateTime, dataPosilku==null?1:4, typ==null?(object)DBNull.Value:typ, DbType.Int16, typ==null?1:2, idProduktu==null?(object)DBNull.Value:idProduktu, DbType.Int32, idProduktu==null?1:4);
            return (ile>0);
        }
        #endregion

        #region Metody nie-statyczne

        /// <summary>
        /// Funkcja dopisuje bieżący obiekt do bazy danych
        /// </summary>
        /// <returns>Zawsze TRUE - nie może się nie udać</returns>
        public bool Dopisz()
        {
            // Each decimal is wrapped in a Paczka with two byte values: 16 and 3 for Ilosc, 6 and
            // 3 for ProcSpozycia, and 16 and 2 for WartoscP. A null still passes as DBNull inside
            // the wrapper. oper must be non-null; the parameterless constructor gives "". DataCzas
            // takes the server time.
            baza.PolBezW("insert into WydanieNext(Podmiot, DataPosilku, Typ, IdProduktu, Ilosc, ProcSpozycia, WartoscP, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate())", podmiot==null?(object)DBNull.Value:podmiot, DbType.Int32, podmiot==null?1:4, dataPosilku==null?(object)DBNull.Value:dataPosilku, DbType.DateTime, dataPosilku==null?1:4, typ==null?(object)DBNull.Value:typ, DbType.Int16, typ==null?1:2, idProduktu==null?(object)DBNull.Value:idProduktu, DbType.Int32, idProduktu==null?1:4, new Paczka(ilosc==null?(object)DBNull.Value:ilosc, (byte)16, (byte)3), DbType.Decimal,5, new Paczka(procSpozycia==null?(object)DBNull.Value:procSpozycia, (byte)6, (byte)3), DbType.Decimal,5, new Paczka(wartoscP==null?(object)DBNull.Value:wartoscP, (byte)16, (byte)2), DbType.Decimal,5, oper, DbType.AnsiString, oper.Length);
            return true;
        }

        /// <summary>
        /// Funkcja modyfikuje wartości pól bazy danych wg bieżącego obiektu
        /// </summary>
        /// <returns>Zawsze TRUE - nie może się nie udać</returns>
        public bool Modyfikuj()
        {
            // The key columns are both set and matched from the same fields, so the key never
            // changes here. Changing a key field first makes the where clause look for the new
            // key. The return is true even when no row matched.
            baza.PolBezW("update WydanieNext set Podmiot=@0, DataPosilku=@1, Typ=@2, IdProduktu=@3, Ilosc=@4, ProcSpozycia=@5, WartoscP=@6, Oper=@7, DataCzas=GetDate() where Podmiot=@8 and DataPosilku=@9 and Typ=@10 and IdProduktu=@11", podmiot==null?(object)DBNull.Value:podmiot, DbType.Int32, podmiot==null?1:4, dataPosilku==null?(object)DBNull.Value:dataPosilku, DbType.DateTime, dataPosilku==null?1:4, typ==null?(object)DBNull.Value:typ, DbType.Int16, typ==null?1:2, idProduktu==null?(object)DBNull.Value:idProduktu, DbType.Int32, idProduktu==null?1:4, new Paczka(ilosc==null?(object)DBNull.Value:ilosc, (byte)16, (byte)3), DbType.Decimal,5, new Paczka(procSpozycia==null?(object)DBNull.Value:procSpozycia, (byte)6, (byte)3), DbType.Decimal,5, new Paczka(wartoscP==null?(object)DBNull.Value:wartoscP, (byte)16, (byte)2), DbType.Decimal,5, oper, DbType.AnsiString, oper.Length, podmiot==null?(object)DBNull.Value:podmiot, DbType.Int32, podmiot==null?1:4, dataPosilku==null?(object)DBNull.Value:dataPosilku, DbType.DateTime, dataPosilku==null?1:4, typ==null?(object)DBNull.Value:typ, DbType.Int16, typ==null?1:2, idProduktu==null?(object)DBNull.Value:idProduktu, DbType.Int32, idProduktu==null?1:4);
            return true;
        }


        /// <summary>
        /// Funkcja usuwa z bazy danych wskazywany przez bieżący obiekt
        /// </summary>
        /// <returns>TRUE, gdy się powidzie, w przeciwnym razie wyjątek</returns>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // czyTran decides whether this method commits or rolls back and closes the connection.
            // When it is false, both are left open for the caller.
            bool czyTran = baza.OtworzTransakcje();
             dataCzas=DateTime.Now;
            try
            {
                 // The row is rewritten with the current oper and server time and then deleted
                 // inside one transaction. When czyTran is true, a failure in either rolls both
                 // back.
                 Modyfikuj();
                 baza.PolBezW("delete from WydanieNext where Podmiot=@0 and DataPosilku=@1 and Typ=@2 and IdProduktu=@3 ", podmiot==null?(object)DBNull.Value:podmiot, DbType.Int32, podmiot==null?1:4, dataPosilku==null?(object)DBNull.Value:dataPosilku, DbType.DateTime, dataPosilku==null?1:4, typ==null?(object)DBNull.Value:typ, DbType.Int16, typ==null?1:2, idProduktu==null?(object)DBNull.Value:idProduktu, DbType.Int32, idProduktu==null?1:4);
                 if (czyTran) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception e)
            {
                if (czyTran) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw e;
            }
            return true;
        }
        #endregion

        #region FunkcjePomocnicze

        /// <summary>
        /// Funkcja zamienia typ DataRow na typ WydanieNext
        /// </summary>
        /// <param name="dr">Wiersz danych DataRow</param>
        public static WydanieNext DataRow2WydanieNext(DataRow dr)
        {
             try
             {
                WydanieNext x = new WydanieNext();
                // Each column is read on its own through ToString and Parse under the current
                // culture. A failure keeps the constructor default for that field only.
                try { x.podmiot = dr.IsNull("Podmiot") ? null : (int?)int.Parse(dr["Podmiot"].ToString()); } catch {}
                try { x.dataPosilku = dr.IsNull("DataPosilku") ? null : (DateTime?)DateTime.Parse(dr["DataPosilku"].ToString()); } catch {}
                try { x.typ = dr.IsNull("Typ") ? null : (int?)int.Parse(dr["Typ"].ToString()); } catch {}
                try { x.idProduktu = dr.IsNull("IdProduktu") ? null : (int?)int.Parse(dr["IdProduktu"].ToString()); } catch {}
                try { x.ilosc = dr.IsNull("Ilosc") ? null : (decimal?)decimal.Parse(dr["Ilosc"].ToString()); } catch {}
                try { x.procSpozycia = dr.IsNull("ProcSpozycia") ? null : (decimal?)decimal.Parse(dr["ProcSpozycia"].ToString()); } catch {}
                try { x.wartoscP = dr.IsNull("WartoscP") ? null : (decimal?)decimal.Parse(dr["WartoscP"].ToString()); } catch {}
                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch {}
                try { x.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); } catch {}
                return x;
             }
             catch { return null; }
        }

        /// <summary>
        /// Funkcja sprawdza czy obiekt znajduje się w tablicy (wg kluczy)
        /// </summary>
        /// <param name="dt">Tablica wg której sprawdzane jest istnienie obiektu</param>
        /// <returns>Pozycję w tablicy lub -1 jeżeli nie znaleziono</returns>
        public static int SzukajPozWDT(WydanieNext x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // Matching is by text, so DataPosilku matches only when both sides print the same
                // date and time under the current culture. A null key field and a DBNull cell both
                // give "" and match. The first matching row wins.
                while (i < dt.Rows.Count &&
                       (dt.Rows[i]["Podmiot"].ToString() != x.podmiot.ToString() ||
                        dt.Rows[i]["DataPosilku"].ToString() != x.dataPosilku.ToString() ||
                        dt.Rows[i]["Typ"].ToString() != x.typ.ToString() ||
                        dt.Rows[i]["IdProduktu"].ToString() != x.idProduktu.ToString()))
                {
                    i++;
                }
                return (i == dt.Rows.Count) ? -1 : i;
            }
            else return -1;
        }
        public static WydanieNext SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // An unknown column name throws inside the loop and is caught, so it yields null
                // just like no match.
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) { i++; }
                if (i == dt.Rows.Count) return null;
                return DataRow2WydanieNext(dt.Rows[i]);
            }
            catch { return null; }
        }

        #endregion

        #region Implementacja IKlasaDziedzinowa
        /// <summary>
        /// None of these members reads klucz; each returns a fixed value.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        { return null; }

        public bool I_SprawdzPoprawnosc(string klucz)
        { return false; }

        public string I_PobierzOpis(string klucz)
        { return ""; }

        public string I_DajKlucz() { return ""; }
        #endregion
        #region Dodatkowe funkcje
        public static DataSet DajWydaniaDoPsilku(int pPodmiot, DateTime pDataPosilku, int pTyp, DataSet ds)
        {
            // pDataPosilku goes as DbType.Date here, while DajObiekt and CzyIstnieje send
            // DbType.DateTime. The rows go into ds under the same table name and four-column key
            // as in DajWszystko.
            baza.PolDajDS_DA("select * from WydanieNext where Podmiot=@0 and DataPosilku=@1 and Typ=@2", "WydanieNext", ds, pPodmiot, DbType.Int32, 32, pDataPosilku, DbType.Date, 10, pTyp, DbType.Int16, 16);
            ds.Tables["WydanieNext"].PrimaryKey = new DataColumn[] { ds.Tables["WydanieNext"].Columns["Podmiot"],
                                                                      ds.Tables["WydanieNext"].Columns["DataPosilku"],
                                                                      ds.Tables["WydanieNext"].Columns["Typ"],
                                                                      ds.Tables["WydanieNext"].Columns["IdProduktu"] };
            return ds;
        }
        #endregion
    }
}
