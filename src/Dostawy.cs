/*
 * Maps one Dostawy row to an object with nullable fields and back, and runs the delivery queries
 * that forms and reports fill into DataSets. Reads go through DataRow2Dostawy, which copies each
 * column separately, and writes go through ParametryPol, whose (value, DbType, size) triples
 * number the @n placeholders that the insert and the update share. Every query over a period turns
 * its two dates into a half-open range, from midnight of the first day to midnight after the last.
 * All SQL runs through the static baza, and Usun puts an update and a delete into one transaction,
 * which it closes only when OtworzTransakcje returns true.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;

namespace Bravafen
{
    /// <summary>
    /// Jeden wiersz tabeli Dostawy: przyjęcie produktu od dostawcy na dokumencie (IdDostawcy, Faktura).
    /// Klucz IdDostawy nadaje baza (identity); Dopisz wpisuje go z powrotem do idDostawy.
    /// </summary>
    public class Dostawy : IKlasaDziedzinowa
    {
        /// <summary>
        /// Read once, when the type is initialised, so every method works through the database
        /// object Module1.db held at that moment.
        /// </summary>
        private static DostepBd baza = Module1.db;

        #region Pola indywidualne dla klasy
        /// <summary>
        /// Stays 0 on an object built with the parameterless constructor until Dopisz sets it from
        /// the new identity; DajObiekt, Modyfikuj and Usun all look rows up by this key.
        /// </summary>
        public int? idDostawy;
        public int? idProduktu;
        public string idDostawcy;
        public DateTime? dataDostawy;
        public decimal? ilosc;
        public decimal? cenaJedn;
        public bool? inwentaryzacja;
        public string faktura;
        public decimal? wartosc;
        public decimal? wartoscNetto;
        public decimal? wartoscVAT;
        public int? vATProcent;
        public string vATNazwa;
        public bool? czyEdytowane;
        public DateTime? dataEdycji;
        public string nrProtInwent;
        /// <summary>
        /// The queries below use it to order the lines of one document after IdDostawcy and
        /// Faktura.
        /// </summary>
        public int? lpFaktury;
        public string oper;
        public DateTime? dataCzas;
        #endregion

        #region Konstruktory
        /// <summary>
        /// Copies every column value as given, with no defaults, so a null here is written as
        /// DBNull by ParametryPol.
        /// </summary>
        public Dostawy(int? idDostawy, int? idProduktu, string idDostawcy, DateTime? dataDostawy, decimal? ilosc, decimal? cenaJedn, bool? inwentaryzacja, string faktura, decimal? wartosc, decimal? wartoscNetto, decimal? wartoscVAT, int? vATProcent, string vATNazwa, bool? czyEdytowane, DateTime? dataEdycji, string nrProtInwent, int? lpFaktury, string oper, DateTime? dataCzas)
        {
            this.idDostawy = idDostawy;
            this.idProduktu = idProduktu;
            this.idDostawcy = idDostawcy;
            this.dataDostawy = dataDostawy;
            this.ilosc = ilosc;
            this.cenaJedn = cenaJedn;
            this.inwentaryzacja = inwentaryzacja;
            this.faktura = faktura;
            this.wartosc = wartosc;
            this.wartoscNetto = wartoscNetto;
            this.wartoscVAT = wartoscVAT;
            this.vATProcent = vATProcent;
            this.vATNazwa = vATNazwa;
            this.czyEdytowane = czyEdytowane;
            this.dataEdycji = dataEdycji;
            this.nrProtInwent = nrProtInwent;
            this.lpFaktury = lpFaktury;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Wartości domyślne, które zostają także przy kolumnie nieodczytanej w DataRow2Dostawy.
        /// </summary>
        public Dostawy()
        {
            // Zero keys and empty strings, not null, so a new object sends 0 and '' rather than
            // DBNull unless a field is cleared.
            idDostawy = 0;
            idProduktu = 0;
            idDostawcy = "";
            dataDostawy = null;
            ilosc = 0;
            cenaJedn = 0;
            inwentaryzacja = false;
            faktura = "";
            wartosc = 0;
            wartoscNetto = 0;
            wartoscVAT = 0;
            vATProcent = 0;
            vATNazwa = "";
            czyEdytowane = false;
            dataEdycji = null;
            nrProtInwent = "";
            lpFaktury = 0;
            oper = "";
            // Only a local default: Dopisz and Modyfikuj write GetDate() into DataCzas and never
            // send this field.
            dataCzas = DateTime.Today;
        }
        #endregion

        #region Funkcje statyczne
        public static DataSet DajWszystko(DataSet ds)
        {
            // Every column of every row of the table, with no filter or ordering.
            baza.PolDajDS_DA("select * from Dostawy", "Dostawy", ds);
            // The primary key lets callers find a row with Rows.Find(IdDostawy) in the returned
            // table.
            ds.Tables["Dostawy"].PrimaryKey = new DataColumn[] { ds.Tables["Dostawy"].Columns["IdDostawy"] };
            return ds;
        }

        /// <summary>
        /// Zwraca null, gdy nie ma dostawy o podanym identyfikatorze.
        /// </summary>
        public static Dostawy DajObiekt(int? idDostawy)
        {
            // A null id is sent as DBNull with size 1; otherwise it is an Int32 of size 4, the
            // same triple shape that every call here passes to baza.
            DataTable dt = baza.PolDajDT_DA("select * from Dostawy where IdDostawy=@0",
                idDostawy == null ? (object)DBNull.Value : idDostawy, DbType.Int32, idDostawy == null ? 1 : 4);
            Dostawy obiekt = null;
            // Only the first row is used; IdDostawy is the key, so at most one row is expected.
            if (dt.Rows.Count > 0) obiekt = DataRow2Dostawy(dt.Rows[0]);
            return obiekt;
        }

        public static bool CzyIstnieje(int? idDostawy)
        {
            int ile = 0;
            // Uses the same parameter triple as DajObiekt but asks only for a count, so no row is
            // mapped.
            ile = baza.PolDajInt("select count(*) from Dostawy where IdDostawy=@0",
                idDostawy == null ? (object)DBNull.Value : idDostawy, DbType.Int32, idDostawy == null ? 1 : 4);
            return (ile > 0);
        }
        #endregion

        #region Metody nie-statyczne
        /// <summary>
        /// Dopisuje dostawę; nowy klucz z SELECT @@IDENTITY trafia do idDostawy. DataCzas bierze czas serwera.
        /// </summary>
        public bool Dopisz()
        {
            // The insert and SELECT @@IDENTITY run as one batch, and PolDajInt returns the value
            // of the final select; DataCzas is filled from GetDate() on the server, so the 17
            // parameters stop at Oper (@16).
            this.idDostawy = baza.PolDajInt("insert into Dostawy(IdProduktu, IdDostawcy, DataDostawy, Ilosc, CenaJedn, Inwentaryzacja, Faktura, Wartosc, WartoscNetto, WartoscVAT, VATProcent, VATNazwa, CzyEdytowane, DataEdycji, NrProtInwent, LpFaktury, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, GetDate()); SELECT @@IDENTITY",
                ParametryPol());
            return true;
        }

        /// <summary>
        /// Zapisuje wszystkie pola dostawy o kluczu idDostawy.
        /// </summary>
        public bool Modyfikuj()
        {
            // ParametryPol gives 17 triples (51 items, @0 to @16); the key triple is appended at
            // items 51 to 53, so it becomes @17 in the where clause.
            object[] p = ParametryPol();
            object[] parametry = new object[p.Length + 3];
            p.CopyTo(parametry, 0);
            // A null key is sent as DBNull.
            parametry[p.Length] = idDostawy == null ? (object)DBNull.Value : idDostawy;
            parametry[p.Length + 1] = DbType.Int32;
            parametry[p.Length + 2] = idDostawy == null ? 1 : 4;
            baza.PolBezW("update Dostawy set IdProduktu=@0, IdDostawcy=@1, DataDostawy=@2, Ilosc=@3, CenaJedn=@4, Inwentaryzacja=@5, Faktura=@6, Wartosc=@7, WartoscNetto=@8, WartoscVAT=@9, VATProcent=@10, VATNazwa=@11, CzyEdytowane=@12, DataEdycji=@13, NrProtInwent=@14, LpFaktury=@15, Oper=@16, DataCzas=GetDate() where IdDostawy=@17",
                parametry);
            return true;
        }

        public bool Usun()
        {
            // When OtworzTransakcje returns false, czyTran stays false and this method neither
            // commits nor closes; the transaction and connection are left as they were.
            baza.OtworzPolaczenie();
            bool czyTran = baza.OtworzTransakcje();
            dataCzas = DateTime.Now;
            try
            {
                // Writes the row's present fields, with Oper and the server's time in DataCzas,
                // inside the same transaction just before the delete; if either statement throws,
                // the rollback undoes both.
                Modyfikuj();
                baza.PolBezW("delete from Dostawy where IdDostawy=@0 ",
                    idDostawy == null ? (object)DBNull.Value : idDostawy, DbType.Int32, idDostawy == null ? 1 : 4);
                if (czyTran) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception e)
            {
                // The rollback runs only when this call opened the transaction; the exception is
                // thrown on in both cases.
                if (czyTran) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw e;
            }
            return true;
        }

        /// <summary>
        /// Trójki (wartość, DbType, rozmiar) pól od IdProduktu do Oper, w kolejności kolumn insertu. oper nie może być null.
        /// </summary>
        private object[] ParametryPol()
        {
            // Order matters: triple n becomes @n in both the insert and the update. For example
            // idProduktu takes items 0 to 2 (@0) and oper items 48 to 50 (@16). Strings are sized
            // by their length, so faktura "INWENT+" goes with size 7, and null values go as DBNull
            // with size 1.
            return new object[] {
                idProduktu == null ? (object)DBNull.Value : idProduktu, DbType.Int32, idProduktu == null ? 1 : 4,
                idDostawcy == null ? (object)DBNull.Value : idDostawcy, DbType.AnsiString, idDostawcy == null ? 1 : idDostawcy.Length,
                dataDostawy == null ? (object)DBNull.Value : dataDostawy, DbType.DateTime, dataDostawy == null ? 1 : 4,
                new Paczka(ilosc == null ? (object)DBNull.Value : ilosc, (byte)16, (byte)3), DbType.Decimal, 5,
                new Paczka(cenaJedn == null ? (object)DBNull.Value : cenaJedn, (byte)16, (byte)2), DbType.Decimal, 5,
                inwentaryzacja == null ? (object)DBNull.Value : inwentaryzacja, DbType.Boolean, 1,
                faktura == null ? (object)DBNull.Value : faktura, DbType.AnsiString, faktura == null ? 1 : faktura.Length,
                new Paczka(wartosc == null ? (object)DBNull.Value : wartosc, (byte)16, (byte)2), DbType.Decimal, 5,
                new Paczka(wartoscNetto == null ? (object)DBNull.Value : wartoscNetto, (byte)16, (byte)2), DbType.Decimal, 5,
                new Paczka(wartoscVAT == null ? (object)DBNull.Value : wartoscVAT, (byte)16, (byte)2), DbType.Decimal, 5,
                vATProcent == null ? (object)DBNull.Value : vATProcent, DbType.Int16, vATProcent == null ? 1 : 2,
                vATNazwa == null ? (object)DBNull.Value : vATNazwa, DbType.AnsiString, vATNazwa == null ? 1 : vATNazwa.Length,
                czyEdytowane == null ? (object)DBNull.Value : czyEdytowane, DbType.Boolean, 1,
                dataEdycji == null ? (object)DBNull.Value : dataEdycji, DbType.DateTime, dataEdycji == null ? 1 : 4,
                nrProtInwent == null ? (object)DBNull.Value : nrProtInwent, DbType.AnsiString, nrProtInwent == null ? 1 : nrProtInwent.Length,
                lpFaktury == null ? (object)DBNull.Value : lpFaktury, DbType.Int32, lpFaktury == null ? 1 : 4,
                oper, DbType.AnsiString, oper.Length };
        }
        #endregion

        #region FunkcjePomocnicze
        /// <summary>
        /// Każda kolumna czytana osobno: brakująca (np. w wierszu DataSetu typowanego z częścią kolumn) zostawia wartość domyślną.
        /// </summary>
        public static Dostawy DataRow2Dostawy(DataRow dr)
        {
            // The outer try returns null if building the object itself fails; a missing column or
            // a failed conversion stops only at the inner try of its own column.
            try
            {
                Dostawy x = new Dostawy();
                // Two outcomes differ: when a column is present but DBNull the field becomes null,
                // and when it is absent (for example VATProcent in a narrower table) the field
                // keeps the constructor's 0.
                try { x.idDostawy = dr.IsNull("IdDostawy") ? null : (int?)Convert.ToInt32(dr["IdDostawy"]); } catch { }
                try { x.idProduktu = dr.IsNull("IdProduktu") ? null : (int?)Convert.ToInt32(dr["IdProduktu"]); } catch { }
                try { x.idDostawcy = dr.IsNull("IdDostawcy") ? null : dr["IdDostawcy"].ToString(); } catch { }
                try { x.dataDostawy = dr.IsNull("DataDostawy") ? null : (DateTime?)Convert.ToDateTime(dr["DataDostawy"]); } catch { }
                try { x.ilosc = dr.IsNull("Ilosc") ? null : (decimal?)Convert.ToDecimal(dr["Ilosc"]); } catch { }
                try { x.cenaJedn = dr.IsNull("CenaJedn") ? null : (decimal?)Convert.ToDecimal(dr["CenaJedn"]); } catch { }
                try { x.inwentaryzacja = dr.IsNull("Inwentaryzacja") ? null : (bool?)Convert.ToBoolean(dr["Inwentaryzacja"]); } catch { }
                try { x.faktura = dr.IsNull("Faktura") ? null : dr["Faktura"].ToString(); } catch { }
                try { x.wartosc = dr.IsNull("Wartosc") ? null : (decimal?)Convert.ToDecimal(dr["Wartosc"]); } catch { }
                try { x.wartoscNetto = dr.IsNull("WartoscNetto") ? null : (decimal?)Convert.ToDecimal(dr["WartoscNetto"]); } catch { }
                try { x.wartoscVAT = dr.IsNull("WartoscVAT") ? null : (decimal?)Convert.ToDecimal(dr["WartoscVAT"]); } catch { }
                try { x.vATProcent = dr.IsNull("VATProcent") ? null : (int?)Convert.ToInt32(dr["VATProcent"]); } catch { }
                try { x.vATNazwa = dr.IsNull("VATNazwa") ? null : dr["VATNazwa"].ToString(); } catch { }
                try { x.czyEdytowane = dr.IsNull("CzyEdytowane") ? null : (bool?)Convert.ToBoolean(dr["CzyEdytowane"]); } catch { }
                try { x.dataEdycji = dr.IsNull("DataEdycji") ? null : (DateTime?)Convert.ToDateTime(dr["DataEdycji"]); } catch { }
                try { x.nrProtInwent = dr.IsNull("NrProtInwent") ? null : dr["NrProtInwent"].ToString(); } catch { }
                try { x.lpFaktury = dr.IsNull("LpFaktury") ? null : (int?)Convert.ToInt32(dr["LpFaktury"]); } catch { }
                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                // A DataCzas that is DBNull makes the field null, replacing the DateTime.Today
                // default.
                try { x.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)Convert.ToDateTime(dr["DataCzas"]); } catch { }
                return x;
            }
            catch { return null; }
        }

        /// <summary>
        /// Kolumny dostawy z nazwą i jednostką produktu oraz nazwą dostawcy (NazwaDostawcy), do zapytań z listami dostaw.
        /// </summary>
        private const string KolumnyDostawyZNazwami = @"Dostawy.IdDostawy, Dostawy.IdProduktu, Produkty.Nazwa, Produkty.Jedn,
                                      Dostawy.IdDostawcy, Dostawcy.Nazwa as NazwaDostawcy, Dostawy.Faktura, Dostawy.LpFaktury,
                                      Dostawy.DataDostawy, Dostawy.Ilosc, Dostawy.CenaJedn, Dostawy.Wartosc, Dostawy.WartoscNetto,
                                      Dostawy.WartoscVAT, Dostawy.VATProcent, Dostawy.VATNazwa, Dostawy.Inwentaryzacja, Dostawy.NrProtInwent";

        /// <summary>
        /// The inner join drops deliveries whose product row does not exist. The left join keeps
        /// deliveries whose supplier has no Dostawcy row, and those rows get a null NazwaDostawcy.
        /// </summary>
        private const string ZlaczenieZNazwami = @"(Dostawy inner join Produkty on Dostawy.IdProduktu = Produkty.IdProduktu)
                                      left join Dostawcy on Dostawy.IdDostawcy = Dostawcy.IdDostawcy";

        /// <summary>
        /// Kolumna Wybrano (bool, false) dla list dostaw z zaznaczaniem (tabela DostawyDostawcy).
        /// </summary>
        private static void UstawWybrano(DataTable dt)
        {
            // The column is added only once, so a second fill into the same DataSet reuses it.
            if (!dt.Columns.Contains("Wybrano"))
                dt.Columns.Add("Wybrano", typeof(bool));
            // Deleted rows are skipped because reading their values throws, and a row that already
            // holds a value keeps it, so only new rows are set to false.
            foreach (DataRow r in dt.Rows)
            {
                if (r.RowState != DataRowState.Deleted && r.IsNull("Wybrano")) r["Wybrano"] = false;
            }
        }
        #endregion

        #region Implementacja IKlasaDziedzinowa
        /// <summary>
        /// Each of these members gives back only a constant (null, false or an empty string)
        /// whatever the key.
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
        /// <summary>
        /// Dostawy z datą dostawy w okresie (dni włącznie), wszystkie kolumny, w kolejności dat.
        /// </summary>
        public static DataTable DajDostawyZaOkres(DateTime pDataOd, DateTime pDataDo)
        {
            // For a period from day A to day B the range is DataDostawy >= A 00:00 and < (B+1)
            // 00:00, so a delivery at 17:30 on day B is included and any time of day on A counts.
            return baza.PolDajDT_DA("select * from Dostawy where DataDostawy>=@0 and DataDostawy<@1 order by DataDostawy, IdDostawcy, Faktura, IdDostawy",
                pDataOd.Date, DbType.DateTime, 10, pDataDo.Date.AddDays(1), DbType.DateTime, 10);
        }

        /// <summary>
        /// Wszystkie dostawy okresu (także INWENT(0) i INWENT+) do tabeli "DostawyDostawcy", z nazwami produktu i dostawcy i Wybrano=false.
        /// </summary>
        public static DataSet DajDostawyZaOkres(DateTime pDataOd, DateTime pDataDo, DataSet ds)
        {
            // Passing false leaves inventory receipts in the result; the DataSet overload differs
            // from the one above in its output table and joined columns.
            return DajDostawyDostawcyZaOkres(pDataOd, pDataDo, ds, false);
        }

        /// <summary>
        /// Dostawy okresu (dni włącznie) do tabeli "DostawyDostawcy" (dokumenty PZ): z nazwami produktu i dostawcy, Wybrano=false,
        /// w kolejności dostawca, dokument, pozycja. pBezInwentaryzacji pomija przyjęcia z inwentaryzacji
        /// (Inwentaryzacja albo dokument INWENT(0) / INWENT+), czyli zostają tylko przyjęcia od dostawców.
        /// </summary>
        public static DataSet DajDostawyDostawcyZaOkres(DateTime pDataOd, DateTime pDataDo, DataSet ds, bool pBezInwentaryzacji)
        {
            // Only when the flag is set is the condition added. @2 and @3 are still passed when it
            // is not, and they are simply unused. Rows with NULL in Inwentaryzacja or Faktura also
            // drop out under the filter, since comparing with NULL is never true.
            string warunek = pBezInwentaryzacji ? " and Dostawy.Inwentaryzacja=0 and Dostawy.Faktura<>@2 and Dostawy.Faktura<>@3" : "";
            baza.PolDajDS_DA("select " + KolumnyDostawyZNazwami + " from " + ZlaczenieZNazwami +
                " where Dostawy.DataDostawy>=@0 and Dostawy.DataDostawy<@1" + warunek +
                " order by Dostawy.DataDostawy, Dostawy.IdDostawcy, Dostawy.Faktura, Dostawy.LpFaktury, Dostawy.IdDostawy",
                "DostawyDostawcy", ds, pDataOd.Date, DbType.DateTime, 10, pDataDo.Date.AddDays(1), DbType.DateTime, 10,
                "INWENT(0)", DbType.AnsiString, 9, "INWENT+", DbType.AnsiString, 7);
            // Wybrano exists only on the client side; the select does not return it.
            UstawWybrano(ds.Tables["DostawyDostawcy"]);
            return ds;
        }

        /// <summary>
        /// Pozycje jednego dokumentu dostawy (IdDostawcy, Faktura) z nazwą produktu i dostawcy, w kolejności LpFaktury.
        /// Trafiają do tabeli "DostawyDostawcy" (z Wybrano=false), gdy DataSet ją ma (DSDostawyDostawcy),
        /// w przeciwnym razie do tabeli "Dostawy" (DSRaporty, dokument PZ, albo zwykły DataSet).
        /// </summary>
        public static DataSet DajDostawyDostawcyDoFaktury(string pIdDostawcy, string pFaktura, DataSet ds)
        {
            // The table is chosen by name, so a DataSet with neither table gets a new "Dostawy"
            // table from the fill, and Wybrano is added only to DostawyDostawcy.
            string tabela = ds.Tables.Contains("DostawyDostawcy") ? "DostawyDostawcy" : "Dostawy";
            baza.PolDajDS_DA("select " + KolumnyDostawyZNazwami + " from " + ZlaczenieZNazwami +
                " where Dostawy.IdDostawcy=@0 and Dostawy.Faktura=@1 order by Dostawy.LpFaktury, Dostawy.IdDostawy",
                tabela, ds,
                pIdDostawcy == null ? (object)DBNull.Value : pIdDostawcy, DbType.AnsiString, pIdDostawcy == null ? 1 : pIdDostawcy.Length,
                pFaktura == null ? (object)DBNull.Value : pFaktura, DbType.AnsiString, pFaktura == null ? 1 : pFaktura.Length);
            if (tabela == "DostawyDostawcy") UstawWybrano(ds.Tables[tabela]);
            return ds;
        }

        /// <summary>
        /// Dostawy z datą dostawy w okresie do tabeli "Dostawy" raportu sprawdzenia faktur i dostaw: z nazwą produktu
        /// i datą wystawienia dokumentu, ułożone wg dostawcy i dokumentu (raport pomija kolejne wiersze tego samego dokumentu).
        /// </summary>
        public static DataSet DajDostawyOdDo(DateTime pDataOd, DateTime pDataDo, DataSet ds)
        {
            // The left join on both supplier and document keeps deliveries without a Faktury row;
            // their DataWystawienia is then null.
            baza.PolDajDS_DA(@"select Dostawy.IdDostawy, Dostawy.IdProduktu, Produkty.Nazwa, Dostawy.IdDostawcy, Dostawy.Faktura,
                                      Dostawy.DataDostawy, Faktury.DataWystawienia, Dostawy.Ilosc, Dostawy.CenaJedn, Dostawy.Wartosc
                               from (Dostawy inner join Produkty on Dostawy.IdProduktu = Produkty.IdProduktu)
                                    left join Faktury on Dostawy.IdDostawcy = Faktury.IdDostawcy and Dostawy.Faktura = Faktury.Faktura
                               where Dostawy.DataDostawy>=@0 and Dostawy.DataDostawy<@1
                               order by Dostawy.IdDostawcy, Dostawy.Faktura, Dostawy.DataDostawy, Dostawy.IdDostawy", "Dostawy", ds,
                pDataOd.Date, DbType.DateTime, 10, pDataDo.Date.AddDays(1), DbType.DateTime, 10);
            return ds;
        }

        /// <summary>
        /// Dostawy produktu z datą dostawy w okresie (dni włącznie) do tabeli "Dostawy", w kolejności dat.
        /// </summary>
        public static DataSet DajDostawyProduktuZaOkres(int pIdProduktu, DateTime pDataOd, DateTime pDataDo, DataSet ds)
        {
            // Only the listed columns are read, so DataRow2Dostawy on these rows leaves the other
            // fields at their defaults.
            baza.PolDajDS_DA(@"select IdDostawy, IdProduktu, IdDostawcy, Faktura, DataDostawy, Ilosc, CenaJedn,
                                      Wartosc, WartoscNetto, WartoscVAT, Inwentaryzacja
                               from Dostawy
                               where IdProduktu=@0 and DataDostawy>=@1 and DataDostawy<@2
                               order by DataDostawy, IdDostawy", "Dostawy", ds,
                pIdProduktu, DbType.Int32, 4, pDataOd.Date, DbType.DateTime, 10, pDataDo.Date.AddDays(1), DbType.DateTime, 10);
            return ds;
        }

        /// <summary>
        /// Dostawy produktu do karty materiałowej (tabela "Dostawy", od najstarszej): dostarczone od pDataOd, a także wcześniejsze,
        /// które przed pDataOd nie zostały w całości wydane (nierozliczone). Pierwszy wiersz daje więc faktyczny początek karty.
        /// </summary>
        public static DataSet DostawyProduktu(int pIdProduktu, DateTime pDataOd, DataSet ds)
        {
            // The subquery sums issues of this delivery with DataPosilku before pDataOd, and
            // COALESCE turns "none" into 0. For example, 10 delivered earlier with 7 issued gives
            // 10 > 7, so it is kept; with 10 issued it is dropped; an earlier delivery never
            // issued is always kept.
            baza.PolDajDS_DA(@"select Dostawy.IdDostawy, Dostawy.IdProduktu, Dostawy.IdDostawcy, Dostawy.Faktura, Dostawy.DataDostawy,
                                      Dostawy.Ilosc, Dostawy.CenaJedn, Dostawy.Wartosc
                               from Dostawy
                               where Dostawy.IdProduktu=@0 and
                                     (Dostawy.DataDostawy>=@1 or
                                      Dostawy.Ilosc > COALESCE((select sum(Wydanie.Ilosc) from Wydanie
                                                                where Wydanie.IdDostawy=Dostawy.IdDostawy and Wydanie.DataPosilku<@1), 0))
                               order by Dostawy.DataDostawy, Dostawy.IdDostawy", "Dostawy", ds,
                pIdProduktu, DbType.Int32, 4, pDataOd.Date, DbType.DateTime, 10);
            return ds;
        }

        /// <summary>
        /// Dostawy bez faktury z okresu (dni włącznie) do tabeli "Dostawy" z nazwami produktu i dostawcy, wg dostawcy i dokumentu.
        /// Przyjęcia z inwentaryzacji pomija. Rodzaje: pBezDokumentu - dokument 0BRAK/BRAK (albo dostawca 0BRAK),
        /// pDokWZ - dokument WZ (Faktury.DokWZ), pBezDatyWystawienia - dokument bez daty wystawienia.
        /// Gdy żaden rodzaj nie jest wybrany, brane są wszystkie trzy. Pusty pIdDostawcy oznacza wszystkich dostawców.
        /// </summary>
        public static DataSet DajNiezafakturowaneDostawyDostawcyZaOkres(string pIdDostawcy, DateTime pDataOd, DateTime pDataDo,
            bool pBezDokumentu, bool pDokWZ, bool pBezDatyWystawienia, DataSet ds)
        {
            // No kind chosen is treated as all three.
            if (!pBezDokumentu && !pDokWZ && !pBezDatyWystawienia)
                pBezDokumentu = pDokWZ = pBezDatyWystawienia = true;

            string rodzaje = "";
            // @3 is both a document value and a supplier code here, so a 0BRAK supplier matches
            // whatever its document is called.
            if (pBezDokumentu)
                rodzaje += "Dostawy.Faktura=@3 or Dostawy.Faktura=@4 or Dostawy.IdDostawcy=@3";
            if (pDokWZ)
                rodzaje += (rodzaje.Length > 0 ? " or " : "") + "Faktury.DokWZ=1";
            if (pBezDatyWystawienia)
                rodzaje += (rodzaje.Length > 0 ? " or " : "") + "Faktury.DataWystawienia is null";

            // @2 is always passed (an empty string with size 1 when no supplier is given) but is
            // used only when this condition is added, so the numbering of @3 to @6 never shifts.
            string dostawca = string.IsNullOrEmpty(pIdDostawcy) ? "" : " and Dostawy.IdDostawcy=@2";
            baza.PolDajDS_DA("select " + KolumnyDostawyZNazwami + @", Faktury.DokWZ, Faktury.DataWystawienia
                               from (" + ZlaczenieZNazwami + @")
                                    left join Faktury on Dostawy.IdDostawcy = Faktury.IdDostawcy and Dostawy.Faktura = Faktury.Faktura
                               where Dostawy.DataDostawy>=@0 and Dostawy.DataDostawy<@1" + dostawca + @"
                                     and Dostawy.Inwentaryzacja=0 and Dostawy.Faktura<>@5 and Dostawy.Faktura<>@6
                                     and (" + rodzaje + @")
                               order by Dostawy.IdDostawcy, Dostawy.Faktura, Dostawy.DataDostawy, Dostawy.LpFaktury, Dostawy.IdDostawy", "Dostawy", ds,
                pDataOd.Date, DbType.DateTime, 10, pDataDo.Date.AddDays(1), DbType.DateTime, 10,
                pIdDostawcy == null ? "" : pIdDostawcy, DbType.AnsiString, string.IsNullOrEmpty(pIdDostawcy) ? 1 : pIdDostawcy.Length,
                "0BRAK", DbType.AnsiString, 5, "BRAK", DbType.AnsiString, 4,
                "INWENT(0)", DbType.AnsiString, 9, "INWENT+", DbType.AnsiString, 7);
            return ds;
        }

        /// <summary>
        /// Wartość brutto dostaw produktu z datą dostawy w okresie (dni włącznie); 0, gdy ich nie ma.
        /// </summary>
        public static decimal WartoscCPVWZZ(int pIdProduktu, DateTime pDataOd, DateTime pDataDo)
        {
            // COALESCE gives 0 when no row matches, so sum never returns NULL here.
            DataTable dt = baza.PolDajDT_DA("select COALESCE(sum(Wartosc), 0) as Wartosc from Dostawy where IdProduktu=@0 and DataDostawy>=@1 and DataDostawy<@2",
                pIdProduktu, DbType.Int32, 4, pDataOd.Date, DbType.DateTime, 10, pDataDo.Date.AddDays(1), DbType.DateTime, 10);
            // A guard for an empty result or a NULL value; either one gives 0 rather than a
            // conversion error.
            if (dt.Rows.Count == 0 || dt.Rows[0].IsNull(0)) return 0;
            return Convert.ToDecimal(dt.Rows[0][0]);
        }
        #endregion
    }
}
