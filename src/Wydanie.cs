/*
 * Reads and writes rows of the Wydanie table, each keyed by Podmiot, DataPosilku, Typ and
 * IdDostawy, through one shared DostepBd instance held in a static field. Static queries either
 * fill a DataSet passed in by the caller or build single objects with DataRow2Wydanie. Dopisz,
 * Modyfikuj and Usun write the current object's fields back as numbered parameters, each given as
 * a value, a DbType and a size. Period queries cover whole days, from midnight of the first date
 * up to, but not including, midnight after the last. The report queries join Dostawy and Produkty
 * to sum quantities and values per product, and the detailed report also sums per meal type.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;

namespace Bravafen
{
    /// <summary>
    /// Klasa Wydanie implementuje standard: IKlasaDziedzinowa i zawiera funkcje statyczne: DajWszystko(), i CzyIstnieje(), a także metody DajObiekt(), Dopisz(), Modyfikuj(), Usun().
    /// Jeden wiersz tabeli Wydanie to rozchód z jednej dostawy na jeden posiłek (Podmiot, DataPosilku, Typ).
    /// </summary>
    public class Wydanie : IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by every instance and static method. Usun depends on its connection and
        /// transaction state lasting across both the Modyfikuj call and the delete.
        /// </summary>
        private static DostepBd baza = Module1.db;

        #region Pola indywidualne dla klasy
        /// <summary>
        /// The first four fields make up the key that every single-row query and the update's where
        /// clause use. All fields are nullable, so a database null read by DataRow2Wydanie stays
        /// null instead of turning into a default.
        /// </summary>
        public int? podmiot;
        public DateTime? dataPosilku;
        public int? typ;
        public int? idDostawy;
        public decimal? ilosc;
        public decimal? procSpozycia;
        public decimal? wartoscP;
        public string oper;
        public DateTime? dataCzas;
        #endregion

        #region Konstruktory
        public Wydanie(int? podmiot, DateTime? dataPosilku, int? typ, int? idDostawy, decimal? ilosc, decimal? procSpozycia, decimal? wartoscP, string oper, DateTime? dataCzas)
        {
            this.podmiot = podmiot;
            this.dataPosilku = dataPosilku;
            this.typ = typ;
            this.idDostawy = idDostawy;
            this.ilosc = ilosc;
            this.procSpozycia = procSpozycia;
            this.wartoscP = wartoscP;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// These are the starting values that DataRow2Wydanie keeps for any column it cannot read:
        /// zero for the key parts and amounts, DateTime's default (its minimum value) for the meal
        /// date, an empty operator, and today for dataCzas.
        /// </summary>
        public Wydanie()
        {
            podmiot = 0;
            dataPosilku = new DateTime();
            typ = 0;
            idDostawy = 0;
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
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select * from Wydanie", "Wydanie", ds);
            UstawKlucz(ds);
            return ds;
        }

        /// <summary>
        /// Funkcja odczytuje obiekt klasy o podanym kluczu głównym
        /// </summary>
        /// <returns>Zwraca obiekt klasy lub null, jeżeli obiekt nie istnieje.</returns>
        public static Wydanie DajObiekt(int? podmiot, DateTime? dataPosilku, int? typ, int? idDostawy)
        {
            // A null key part is sent as DBNull with size 1. Otherwise the size follows the column
            // type: 4 for Int32 and DateTime, 2 for the Int16 Typ. Only the first returned row is
            // converted, and an empty result gives null.
            DataTable dt = baza.PolDajDT_DA("select * from Wydanie where Podmiot=@0 and DataPosilku=@1 AND Typ=@2 AND IdDostawy=@3", podmiot == null ? (object)DBNull.Value : podmiot, DbType.Int32, podmiot == null ? 1 : 4, dataPosilku == null ? (object)DBNull.Value : dataPosilku, DbType.DateTime, dataPosilku == null ? 1 : 4, typ == null ? (object)DBNull.Value : typ, DbType.Int16, typ == null ? 1 : 2, idDostawy == null ? (object)DBNull.Value : idDostawy, DbType.Int32, idDostawy == null ? 1 : 4);
            Wydanie obiekt = null;
            if (dt.Rows.Count > 0) obiekt = DataRow2Wydanie(dt.Rows[0]);
            return obiekt;
        }

        /// <summary>
        /// Funkcja sprawdza czy w bazie danych istnieje obiekt klasy o podanym kluczu głównym
        /// </summary>
        public static bool CzyIstnieje(int? podmiot, DateTime? dataPosilku, int? typ, int? idDostawy)
        {
            int ile = 0;
            // count(*) counts the matching rows. Under standard SQL comparison a DBNull key part
            // equals no row, so a null key part makes the result false.
            ile = baza.PolDajInt("select count(*) from Wydanie where Podmiot=@0 and DataPosilku=@1 AND Typ=@2 AND IdDostawy=@3", podmiot == null ? (object)DBNull.Value : podmiot, DbType.Int32, podmiot == null ? 1 : 4, dataPosilku == null ? (object)DBNull.Value : dataPosilku, DbType.DateTime, dataPosilku == null ? 1 : 4, typ == null ? (object)DBNull.Value : typ, DbType.Int16, typ == null ? 1 : 2, idDostawy == null ? (object)DBNull.Value : idDostawy, DbType.Int32, idDostawy == null ? 1 : 4);
            return (ile > 0);
        }
        #endregion

        #region Metody nie-statyczne
        /// <summary>
        /// Funkcja dopisuje bieżący obiekt do bazy danych
        /// </summary>
        public bool Dopisz()
        {
            // DataCzas is filled by the server's GetDate(), so the dataCzas field is never
            // written. The three decimals are wrapped in Paczka with the byte pairs 16/3, 6/3 and
            // 16/2. Modyfikuj repeats the same pairs, so change both methods together. oper's
            // Length is passed as its size, so oper must hold a string before the call.
            baza.PolBezW("insert into Wydanie(Podmiot, DataPosilku, Typ, IdDostawy, Ilosc, ProcSpozycia, WartoscP, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate())", podmiot == null ? (object)DBNull.Value : podmiot, DbType.Int32, podmiot == null ? 1 : 4, dataPosilku == null ? (object)DBNull.Value : dataPosilku, DbType.DateTime, dataPosilku == null ? 1 : 4, typ == null ? (object)DBNull.Value : typ, DbType.Int16, typ == null ? 1 : 2, idDostawy == null ? (object)DBNull.Value : idDostawy, DbType.Int32, idDostawy == null ? 1 : 4, new Paczka(ilosc == null ? (object)DBNull.Value : ilosc, (byte)16, (byte)3), DbType.Decimal, 5, new Paczka(procSpozycia == null ? (object)DBNull.Value : procSpozycia, (byte)6, (byte)3), DbType.Decimal, 5, new Paczka(wartoscP == null ? (object)DBNull.Value : wartoscP, (byte)16, (byte)2), DbType.Decimal, 5, oper, DbType.AnsiString, oper.Length);
            // Returns true whenever PolBezW returns, so the result carries no further information.
            return true;
        }

        /// <summary>
        /// Funkcja modyfikuje wartości pól bazy danych wg bieżącego obiektu (klucza nie zmienia)
        /// </summary>
        public bool Modyfikuj()
        {
            // The key values go in twice: as @0–@3 in the set list and as @8–@11 in the where
            // clause. The row is therefore found by the object's current key and its key columns
            // are rewritten unchanged. If a key field is changed before the call, a different row
            // or no row is updated.
            baza.PolBezW("update Wydanie set Podmiot=@0, DataPosilku=@1, Typ=@2, IdDostawy=@3, Ilosc=@4, ProcSpozycia=@5, WartoscP=@6, Oper=@7, DataCzas=GetDate() where Podmiot=@8 and DataPosilku=@9 and Typ=@10 and IdDostawy=@11", podmiot == null ? (object)DBNull.Value : podmiot, DbType.Int32, podmiot == null ? 1 : 4, dataPosilku == null ? (object)DBNull.Value : dataPosilku, DbType.DateTime, dataPosilku == null ? 1 : 4, typ == null ? (object)DBNull.Value : typ, DbType.Int16, typ == null ? 1 : 2, idDostawy == null ? (object)DBNull.Value : idDostawy, DbType.Int32, idDostawy == null ? 1 : 4, new Paczka(ilosc == null ? (object)DBNull.Value : ilosc, (byte)16, (byte)3), DbType.Decimal, 5, new Paczka(procSpozycia == null ? (object)DBNull.Value : procSpozycia, (byte)6, (byte)3), DbType.Decimal, 5, new Paczka(wartoscP == null ? (object)DBNull.Value : wartoscP, (byte)16, (byte)2), DbType.Decimal, 5, oper, DbType.AnsiString, oper.Length, podmiot == null ? (object)DBNull.Value : podmiot, DbType.Int32, podmiot == null ? 1 : 4, dataPosilku == null ? (object)DBNull.Value : dataPosilku, DbType.DateTime, dataPosilku == null ? 1 : 4, typ == null ? (object)DBNull.Value : typ, DbType.Int16, typ == null ? 1 : 2, idDostawy == null ? (object)DBNull.Value : idDostawy, DbType.Int32, idDostawy == null ? 1 : 4);
            return true;
        }

        /// <summary>
        /// Funkcja usuwa z bazy danych wskazywany przez bieżący obiekt
        /// </summary>
        public bool Usun()
        {
            // The connection is opened before the transaction so that Modyfikuj and the delete
            // both run on it.
            baza.OtworzPolaczenie();
            // Commit and rollback happen in this method only when czyTran is true. Otherwise
            // ending the transaction is left to whoever already holds it.
            bool czyTran = baza.OtworzTransakcje();
            dataCzas = DateTime.Now;
            try
            {
                // The update runs first, inside the same transaction, and stamps the row with the
                // current oper and server time just before the row is deleted. When this call owns
                // the transaction, a failed delete rolls back that stamp as well.
                Modyfikuj();
                baza.PolBezW("delete from Wydanie where Podmiot=@0 and DataPosilku=@1 and Typ=@2 and IdDostawy=@3 ", podmiot == null ? (object)DBNull.Value : podmiot, DbType.Int32, podmiot == null ? 1 : 4, dataPosilku == null ? (object)DBNull.Value : dataPosilku, DbType.DateTime, dataPosilku == null ? 1 : 4, typ == null ? (object)DBNull.Value : typ, DbType.Int16, typ == null ? 1 : 2, idDostawy == null ? (object)DBNull.Value : idDostawy, DbType.Int32, idDostawy == null ? 1 : 4);
                if (czyTran) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception e)
            {
                // Rolls back and closes the connection, then rethrows so the caller still receives
                // the failure.
                if (czyTran) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw e;
            }
            return true;
        }
        #endregion

        #region FunkcjePomocnicze
        /// <summary>
        /// Funkcja zamienia typ DataRow na typ Wydanie. Brakująca kolumna zostawia wartość domyślną pola.
        /// </summary>
        public static Wydanie DataRow2Wydanie(DataRow dr)
        {
            try
            {
                Wydanie x = new Wydanie();
                // Each column has its own try, so a missing column or an unparsable value leaves
                // the constructor default in place. For example, a row without a ProcSpozycia
                // column makes dr.IsNull throw, the exception is swallowed, and procSpozycia stays
                // 0. The other columns are still read.
                try { x.podmiot = dr.IsNull("Podmiot") ? null : (int?)int.Parse(dr["Podmiot"].ToString()); } catch { }
                try { x.dataPosilku = dr.IsNull("DataPosilku") ? null : (DateTime?)Convert.ToDateTime(dr["DataPosilku"]); } catch { }
                try { x.typ = dr.IsNull("Typ") ? null : (int?)int.Parse(dr["Typ"].ToString()); } catch { }
                try { x.idDostawy = dr.IsNull("IdDostawy") ? null : (int?)int.Parse(dr["IdDostawy"].ToString()); } catch { }
                try { x.ilosc = dr.IsNull("Ilosc") ? null : (decimal?)Convert.ToDecimal(dr["Ilosc"]); } catch { }
                try { x.procSpozycia = dr.IsNull("ProcSpozycia") ? null : (decimal?)Convert.ToDecimal(dr["ProcSpozycia"]); } catch { }
                try { x.wartoscP = dr.IsNull("WartoscP") ? null : (decimal?)Convert.ToDecimal(dr["WartoscP"]); } catch { }
                // A database null gives null here, and Dopisz and Modyfikuj then cannot take
                // oper.Length. Set oper before writing an object read this way.
                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                try { x.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)Convert.ToDateTime(dr["DataCzas"]); } catch { }
                return x;
            }
            catch { return null; }
        }

        private static void UstawKlucz(DataSet ds)
        {
            // Setting a four-column primary key lets Rows.Find locate a row from Podmiot,
            // DataPosilku, Typ and IdDostawy. This needs all four columns, which select *
            // supplies. Only DajWszystko calls this method, so tables filled by the other queries
            // have no key.
            ds.Tables["Wydanie"].PrimaryKey = new DataColumn[] { ds.Tables["Wydanie"].Columns["Podmiot"],
                                                                  ds.Tables["Wydanie"].Columns["DataPosilku"],
                                                                  ds.Tables["Wydanie"].Columns["Typ"],
                                                                  ds.Tables["Wydanie"].Columns["IdDostawy"] };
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
        /// Wszystkie wydania z jednej dostawy (tabela "Wydanie"), od najstarszego posiłku, więc ostatni wiersz to ostatnie wydanie.
        /// </summary>
        public static DataSet DajWydaniaZDostawy(int pPodmiot, int pIdDostawy, DataSet ds)
        {
            // Ordering by DataPosilku and then Typ keeps the meals of one day together, in
            // meal-type order.
            baza.PolDajDS_DA("select * from Wydanie where Podmiot=@0 and IdDostawy=@1 order by DataPosilku, Typ", "Wydanie", ds,
                pPodmiot, DbType.Int32, 4, pIdDostawy, DbType.Int32, 4);
            return ds;
        }

        /// <summary>
        /// Wydania z jednej dostawy z posiłków w okresie (dni włącznie), dopisywane do tabeli "Wydanie" bez jej czyszczenia
        /// (karta materiałowa dopisuje kolejne dostawy).
        /// </summary>
        public static DataSet DajWydaniaZDostawyZaOkres(int pPodmiot, int pIdDostawy, DateTime pDataOd, DateTime pDataDo, DataSet ds)
        {
            // The upper bound is the day after pDataDo, taken at midnight and excluded. With
            // pDataOd equal to pDataDo this covers one full day however the times are stored. The
            // explicit column list must stay in step with the columns the table already holds when
            // rows are added to it.
            baza.PolDajDS_DA(@"select Podmiot, DataPosilku, Typ, IdDostawy, Ilosc, ProcSpozycia, WartoscP, Oper, DataCzas
                               from Wydanie
                               where Podmiot=@0 and IdDostawy=@1 and DataPosilku>=@2 and DataPosilku<@3
                               order by DataPosilku, Typ", "Wydanie", ds,
                pPodmiot, DbType.Int32, 4, pIdDostawy, DbType.Int32, 4, pDataOd.Date, DbType.DateTime, 10, pDataDo.Date.AddDays(1), DbType.DateTime, 10);
            return ds;
        }

        /// <summary>
        /// Wszystkie wydania (każdy typ posiłku, także inwentaryzacja Typ=10) z posiłków w okresie (dni włącznie), tabela "Wydanie".
        /// </summary>
        public static DataSet DajWydaniaZaOkres(int pPodmiot, DateTime pDataOd, DateTime pDataDo, DataSet ds)
        {
            // There is no filter on Typ, so inventory rows come back alongside the meals.
            // IdDostawy is the last sort key, so the rows of one meal appear in delivery order.
            baza.PolDajDS_DA(@"select Podmiot, DataPosilku, Typ, IdDostawy, Ilosc, ProcSpozycia, WartoscP, Oper, DataCzas
                               from Wydanie
                               where Podmiot=@0 and DataPosilku>=@1 and DataPosilku<@2
                               order by DataPosilku, Typ, IdDostawy", "Wydanie", ds,
                pPodmiot, DbType.Int32, 4, pDataOd.Date, DbType.DateTime, 10, pDataDo.Date.AddDays(1), DbType.DateTime, 10);
            return ds;
        }

        /// <summary>
        /// Wydania jednego produktu (przez jego dostawy) z posiłków w okresie, tabela "Wydanie", w kolejności dat.
        /// </summary>
        public static DataSet DajWydaniaZaOkresDlaProduktu(int pPodmiot, DateTime pDataOd, DateTime pDataDo, int pIdProduktu, DataSet ds)
        {
            // The join through IdDostawy is the only link from an issue to its product. The result
            // adds Dostawy.IdProduktu and leaves out Oper and DataCzas, so this table has
            // different columns from the other "Wydanie" fills.
            baza.PolDajDS_DA(@"select Wydanie.Podmiot, Wydanie.DataPosilku, Wydanie.Typ, Wydanie.IdDostawy, Wydanie.Ilosc,
                                      Wydanie.ProcSpozycia, Wydanie.WartoscP, Dostawy.IdProduktu
                               from Wydanie inner join Dostawy on Wydanie.IdDostawy = Dostawy.IdDostawy
                               where Wydanie.Podmiot=@0 and Dostawy.IdProduktu=@1 and Wydanie.DataPosilku>=@2 and Wydanie.DataPosilku<@3
                               order by Wydanie.DataPosilku, Wydanie.Typ, Wydanie.IdDostawy", "Wydanie", ds,
                pPodmiot, DbType.Int32, 4, pIdProduktu, DbType.Int32, 4, pDataOd.Date, DbType.DateTime, 10, pDataDo.Date.AddDays(1), DbType.DateTime, 10);
            return ds;
        }

        /// <summary>
        /// Raport dzienny zbiorczy: wydania posiłków dnia (Typ&lt;10) zsumowane po produkcie, bez podziału na posiłki
        /// (tabela "WydanieDoRaportu", Typ = 0).
        /// </summary>
        public static DataSet WydanieDzienneDoRaportuZbiorczego(int pPodmiot, DateTime pData, DataSet ds)
        {
            // The constant Typ 0 and the empty NazwaPosilku give this table the same columns as
            // the detailed report. Typ<10 leaves out Typ 10 and above, and the range is the single
            // day pData, from its midnight up to the next midnight.
            baza.PolDajDS_DA(@"select 0 as Typ, '' as NazwaPosilku, Dostawy.IdProduktu, Produkty.Nazwa, Produkty.Jedn,
                                      sum(Wydanie.Ilosc) as Ilosc, sum(Wydanie.WartoscP) as WartoscP
                               from (Wydanie inner join Dostawy on Wydanie.IdDostawy = Dostawy.IdDostawy)
                                    inner join Produkty on Dostawy.IdProduktu = Produkty.IdProduktu
                               where Wydanie.Podmiot=@0 and Wydanie.Typ<10 and Wydanie.DataPosilku>=@1 and Wydanie.DataPosilku<@2
                               group by Dostawy.IdProduktu, Produkty.Nazwa, Produkty.Jedn
                               order by Produkty.Nazwa", "WydanieDoRaportu", ds,
                pPodmiot, DbType.Int32, 4, pData.Date, DbType.DateTime, 10, pData.Date.AddDays(1), DbType.DateTime, 10);
            return ds;
        }

        /// <summary>
        /// Raport dzienny szczegółowy: wydania dnia zsumowane po posiłku (Typ&lt;10) i produkcie, tabela "WydanieDoRaportu".
        /// pFiltr to warunek na Typ z CtrlRaporty.DajFiltrGrupy (pusty = wszystkie posiłki); NazwaPosilku uzupełnia wołający.
        /// </summary>
        public static DataSet WydanieDzienneDoRaportuSzczegolowego(int pPodmiot, DateTime pData, string pFiltr, DataSet ds)
        {
            // A single day is the period whose first and last day are both pData. Both reports
            // therefore share one query.
            return WydanieDzienneDoRaportuSzczegolowegoZaOkres(pPodmiot, pData, pData, pFiltr, ds);
        }

        /// <summary>
        /// Jak WydanieDzienneDoRaportuSzczegolowego, ale zsumowane za okres (dni włącznie).
        /// </summary>
        public static DataSet WydanieDzienneDoRaportuSzczegolowegoZaOkres(int pPodmiot, DateTime pDataOd, DateTime pDataDo, string pFiltr, DataSet ds)
        {
            // pFiltr is inserted into the SQL text as a whole condition, wrapped in parentheses
            // after "and", so it can only refer to columns of this query. A null or empty pFiltr
            // adds nothing.
            string filtr = string.IsNullOrEmpty(pFiltr) ? "" : " and (" + pFiltr + ")";
            // Grouping by Typ as well as product gives one row per meal type and product, ordered
            // by meal type and then by product name. Quantities and values are summed over every
            // delivery and day in the range.
            baza.PolDajDS_DA(@"select Wydanie.Typ, '' as NazwaPosilku, Dostawy.IdProduktu, Produkty.Nazwa, Produkty.Jedn,
                                      sum(Wydanie.Ilosc) as Ilosc, sum(Wydanie.WartoscP) as WartoscP
                               from (Wydanie inner join Dostawy on Wydanie.IdDostawy = Dostawy.IdDostawy)
                                    inner join Produkty on Dostawy.IdProduktu = Produkty.IdProduktu
                               where Wydanie.Podmiot=@0 and Wydanie.Typ<10 and Wydanie.DataPosilku>=@1 and Wydanie.DataPosilku<@2" + filtr + @"
                               group by Wydanie.Typ, Dostawy.IdProduktu, Produkty.Nazwa, Produkty.Jedn
                               order by Wydanie.Typ, Produkty.Nazwa", "WydanieDoRaportu", ds,
                pPodmiot, DbType.Int32, 4, pDataOd.Date, DbType.DateTime, 10, pDataDo.Date.AddDays(1), DbType.DateTime, 10);
            return ds;
        }
        #endregion
    }
}
