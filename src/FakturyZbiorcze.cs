/*
 * Maps rows of the FakturyZbiorcze table to objects of this class and back, using the shared
 * static database object baza. Each row is keyed by the pair IdDostawcy and FakturaZbiorcza.
 * Static methods load the table into a caller's DataSet or a single object, check whether a key
 * exists, and search DataTables that are already loaded. Instance methods insert, update, re-key
 * or delete the row matching the object's current key fields. Every query passes its parameters as
 * a flat array of triples (value, DbType, size), with null strings and dates sent as DBNull with
 * size 1.
 */
using System;
using System.Data;
using Infra.Bazy;
using Narzedzia;
using Infra.Standardy;
namespace Bravafen
{
	public class FakturyZbiorcze: IKlasaDziedzinowa
	{
		/// <summary>
		/// Shared by every instance and by the static methods. Usun uses it to open and close the
		/// connection and the transaction around its two statements.
		/// </summary>
		static DostepBd baza=Module1.db;
		/// <summary>
		/// Together with fakturaZbiorcza this forms the composite key. Modyfikuj and Usun find
		/// their row by the current values of these two fields, so changing them before either call
		/// targets a different row.
		/// </summary>
		public string idDostawcy;
		public string fakturaZbiorcza;
		public Nullable<DateTime> dataWystawienia;
		public Nullable<DateTime> dataDostawy;
		public Nullable<Decimal> wartosc;
		public Nullable<Decimal> wartoscNetto;
		public Nullable<Decimal> wartoscVAT;
		public string oper;
		/// <summary>
		/// Filled from the DataCzas column on read. Dopisz, Modyfikuj and ModyfikujPK never send
		/// it, because they write the server time through GetDate() instead.
		/// </summary>
		public Nullable<DateTime> dataCzas;
		#region Konstruktory
		/// <summary>
		/// Stores each argument as given, nulls included, so a null oper passed here must be
		/// replaced before any write, since the writes read oper.Length.
		/// </summary>
		public FakturyZbiorcze (string idDostawcy, string fakturaZbiorcza, Nullable<DateTime> dataWystawienia, Nullable<DateTime> dataDostawy, Nullable<Decimal> wartosc, Nullable<Decimal> wartoscNetto, Nullable<Decimal> wartoscVAT, string oper, Nullable<DateTime> dataCzas)
		{
			this.idDostawcy=""; this.fakturaZbiorcza=""; this.dataWystawienia=null; this.dataDostawy=null; this.wartosc=0; this.wartoscNetto=0; this.wartoscVAT=0; this.oper=""; this.dataCzas=DateTime.MinValue; 

			this.idDostawcy=idDostawcy;
			this.fakturaZbiorcza=fakturaZbiorcza;
			this.dataWystawienia=dataWystawienia;
			this.dataDostawy=dataDostawy;
			this.wartosc=wartosc;
			this.wartoscNetto=wartoscNetto;
			this.wartoscVAT=wartoscVAT;
			this.oper=oper;
			this.dataCzas=dataCzas;
		}
		/// <summary>
		/// Defaults are empty strings, null dates, zero amounts and DateTime.MinValue for dataCzas.
		/// DataRow2FakturyZbiorcze starts from these, so a field whose column cannot be read keeps
		/// its default.
		/// </summary>
		public FakturyZbiorcze()
		{
			this.idDostawcy=""; this.fakturaZbiorcza=""; this.dataWystawienia=null; this.dataDostawy=null; this.wartosc=0; this.wartoscNetto=0; this.wartoscVAT=0; this.oper=""; this.dataCzas=DateTime.MinValue; 
		} 
		#endregion
		#region Metody Statyczne
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select idDostawcy, fakturaZbiorcza, dataWystawienia, dataDostawy, wartosc, wartoscNetto, wartoscVAT, oper, dataCzas from FakturyZbiorcze", "FakturyZbiorcze", ds);
			// The composite key lets callers use Rows.Find with both values. The lookups by
			// IdDostawcy and FakturaZbiorcza work although the query names them in lower case,
			// because DataColumnCollection lookup by name ignores case when the match is
			// unambiguous.
			ds.Tables["FakturyZbiorcze"].PrimaryKey = new DataColumn[] {ds.Tables["FakturyZbiorcze"].Columns["IdDostawcy"], ds.Tables["FakturyZbiorcze"].Columns["FakturaZbiorcza"]};
			return ds;
		}
		public static FakturyZbiorcze DajObiekt(string idDostawcy, string fakturaZbiorcza)
		{
			// Each key value is sent as AnsiString with its own length as the size. A null key
			// becomes DBNull, which matches no row because SQL equality with NULL is never true,
			// so the method then returns null.
			DataTable dt=baza.PolDajDT_DA("select idDostawcy, fakturaZbiorcza, dataWystawienia, dataDostawy, wartosc, wartoscNetto, wartoscVAT, oper, dataCzas from FakturyZbiorcze where IdDostawcy=@0 AND FakturaZbiorcza=@1", new object[]{(idDostawcy==null?(object)DBNull.Value:idDostawcy), DbType.AnsiString, (idDostawcy==null?1:idDostawcy.Length), (fakturaZbiorcza==null?(object)DBNull.Value:fakturaZbiorcza), DbType.AnsiString, (fakturaZbiorcza==null?1:fakturaZbiorcza.Length)});
			FakturyZbiorcze fakturyZbiorczeTmp=null;
			// Only the first row is mapped, and an empty result leaves the return value null.
			if(dt.Rows.Count>0) fakturyZbiorczeTmp=DataRow2FakturyZbiorcze(dt.Rows[0]);

			return fakturyZbiorczeTmp;
		}
		public static bool CzyIstnieje(string idDostawcy, string fakturaZbiorcza)
		{
			int i=0;
			// Counts matching rows instead of loading them, and any count above zero means the key
			// exists.
			i=baza.PolDajInt("select count(*) from FakturyZbiorcze where IdDostawcy=@0 AND FakturaZbiorcza=@1", new object[]{(idDostawcy==null?(object)DBNull.Value:idDostawcy), DbType.AnsiString, (idDostawcy==null?1:idDostawcy.Length), (fakturaZbiorcza==null?(object)DBNull.Value:fakturaZbiorcza), DbType.AnsiString, (fakturaZbiorcza==null?1:fakturaZbiorcza.Length)});
			return (i>0?true:false);
		}
		#endregion
		#region Dostep do bazy
		public bool Dopisz()
		{
			// The three amounts are wrapped in Paczka with the numbers 16 and 2 and size 5, and
			// dates that are present go with size 4. DataCzas comes from GetDate() on the server,
			// so the dataCzas field is not sent. Unlike the other values, oper has no DBNull
			// branch and its Length is read, so it must be non-null.
			baza.PolBezW("insert into FakturyZbiorcze(IdDostawcy, FakturaZbiorcza, DataWystawienia, DataDostawy, Wartosc, WartoscNetto, WartoscVAT, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate())", new object[]{(idDostawcy==null?(object)DBNull.Value:idDostawcy), DbType.AnsiString, (idDostawcy==null?1:idDostawcy.Length), (fakturaZbiorcza==null?(object)DBNull.Value:fakturaZbiorcza), DbType.AnsiString, (fakturaZbiorcza==null?1:fakturaZbiorcza.Length), (dataWystawienia==null?(object)DBNull.Value:dataWystawienia), DbType.DateTime, (dataWystawienia==null?1:4), (dataDostawy==null?(object)DBNull.Value:dataDostawy), DbType.DateTime, (dataDostawy==null?1:4), new Paczka((wartosc==null?(object)DBNull.Value:wartosc), 16,2), DbType.Decimal , 5, new Paczka((wartoscNetto==null?(object)DBNull.Value:wartoscNetto), 16,2), DbType.Decimal , 5, new Paczka((wartoscVAT==null?(object)DBNull.Value:wartoscVAT), 16,2), DbType.Decimal , 5, oper, DbType.AnsiString, oper.Length});
			// There is no false path: the method returns true once PolBezW has returned.
			return true;
		}
		public bool Modyfikuj()
		{
			// The key columns are set to the same values used in the WHERE clause, so this update
			// never changes the key. ModyfikujPK is the variant that finds the row by an old key.
			// Parameters @8 and @9 repeat the first two triples.
			baza.PolBezW("update FakturyZbiorcze set IdDostawcy=@0, FakturaZbiorcza=@1, DataWystawienia=@2, DataDostawy=@3, Wartosc=@4, WartoscNetto=@5, WartoscVAT=@6, Oper=@7, DataCzas=GetDate() where IdDostawcy=@8 and FakturaZbiorcza=@9", new object[]{(idDostawcy==null?(object)DBNull.Value:idDostawcy), DbType.AnsiString, (idDostawcy==null?1:idDostawcy.Length), (fakturaZbiorcza==null?(object)DBNull.Value:fakturaZbiorcza), DbType.AnsiString, (fakturaZbiorcza==null?1:fakturaZbiorcza.Length), (dataWystawienia==null?(object)DBNull.Value:dataWystawienia), DbType.DateTime, (dataWystawienia==null?1:4), (dataDostawy==null?(object)DBNull.Value:dataDostawy), DbType.DateTime, (dataDostawy==null?1:4), new Paczka((wartosc==null?(object)DBNull.Value:wartosc), 16,2), DbType.Decimal , 5, new Paczka((wartoscNetto==null?(object)DBNull.Value:wartoscNetto), 16,2), DbType.Decimal , 5, new Paczka((wartoscVAT==null?(object)DBNull.Value:wartoscVAT), 16,2), DbType.Decimal , 5, oper, DbType.AnsiString, oper.Length, (idDostawcy==null?(object)DBNull.Value:idDostawcy), DbType.AnsiString, (idDostawcy==null?1:idDostawcy.Length), (fakturaZbiorcza==null?(object)DBNull.Value:fakturaZbiorcza), DbType.AnsiString, (fakturaZbiorcza==null?1:fakturaZbiorcza.Length)});
			return true;
		}
		public bool Usun()
		{
			baza.OtworzPolaczenie();
			// trans decides whether this call commits or rolls back and closes the connection.
			// When it is false, none of these steps is taken here.
			bool trans=baza.OtworzTransakcje();
			this.dataCzas=DateTime.Now;
			try
			{
				// The row is first rewritten with the object's current fields and a fresh Oper and
				// DataCzas, then deleted, both inside the same transaction. When trans is true, a
				// failure in either statement rolls both back.
				Modyfikuj();
				baza.PolBezW("delete from FakturyZbiorcze where IdDostawcy=@0 and FakturaZbiorcza=@1 ", new object[]{(idDostawcy==null?(object)DBNull.Value:idDostawcy), DbType.AnsiString, (idDostawcy==null?1:idDostawcy.Length), (fakturaZbiorcza==null?(object)DBNull.Value:fakturaZbiorcza), DbType.AnsiString, (fakturaZbiorcza==null?1:fakturaZbiorcza.Length)});
				if(trans)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch(Exception e)
			{
				if(trans)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				// The exception is rethrown after any rollback, so callers see the failure instead
				// of a false return.
				throw e;
			}
			return true;
		}
		#endregion 
        #region Metody pomocnicze
        /// <summary>
        /// Each column is read in its own try with an empty catch, so a missing column or
        /// unparsable text leaves that field at its constructor default instead of aborting the
        /// row. A database null gives null and overrides the default. For example, a row with a
        /// null Wartosc and no Oper column yields wartosc null and oper empty. Dates and decimals
        /// pass through ToString and then Parse, and both use the current culture.
        /// </summary>
        public static FakturyZbiorcze DataRow2FakturyZbiorcze(DataRow dr)
		{
			try
			{
				FakturyZbiorcze fakturyZbiorczeTmp=new FakturyZbiorcze();
				try{fakturyZbiorczeTmp.idDostawcy=(dr.IsNull("IdDostawcy")?null:dr["IdDostawcy"].ToString());}catch{}
				try{fakturyZbiorczeTmp.fakturaZbiorcza=(dr.IsNull("FakturaZbiorcza")?null:dr["FakturaZbiorcza"].ToString());}catch{}
				try{fakturyZbiorczeTmp.dataWystawienia=(dr.IsNull("DataWystawienia")?null:(Nullable<DateTime>)DateTime.Parse(dr["DataWystawienia"].ToString()));}catch{}
				try{fakturyZbiorczeTmp.dataDostawy=(dr.IsNull("DataDostawy")?null:(Nullable<DateTime>)DateTime.Parse(dr["DataDostawy"].ToString()));}catch{}
				try{fakturyZbiorczeTmp.wartosc=(dr.IsNull("Wartosc")?null:(Nullable<Decimal>)Decimal.Parse(dr["Wartosc"].ToString()));}catch{}
				try{fakturyZbiorczeTmp.wartoscNetto=(dr.IsNull("WartoscNetto")?null:(Nullable<Decimal>)Decimal.Parse(dr["WartoscNetto"].ToString()));}catch{}
				try{fakturyZbiorczeTmp.wartoscVAT=(dr.IsNull("WartoscVAT")?null:(Nullable<Decimal>)Decimal.Parse(dr["WartoscVAT"].ToString()));}catch{}
				try{fakturyZbiorczeTmp.oper=(dr.IsNull("Oper")?null:dr["Oper"].ToString());}catch{}
				try{fakturyZbiorczeTmp.dataCzas=(dr.IsNull("DataCzas")?null:(Nullable<DateTime>)DateTime.Parse(dr["DataCzas"].ToString()));}catch{}

				return fakturyZbiorczeTmp;
			}
			catch
			{
				// Reached only if creating the object itself throws, since each field read catches
				// its own errors.
				return null;
			}
		}
		/// <summary>
		/// Linear scan comparing the string form of both key columns with the object's key fields.
		/// It returns the first matching index, or -1 when x is null or no row matches. For a 3-row
		/// table with no match, i ends at 3 and -1 is returned.
		/// </summary>
		public static int SzukajPozWDT(FakturyZbiorcze x, DataTable dt)
		{
			int i;
			if(x!=null)
			{
				i=0;
                while (i < dt.Rows.Count && (dt.Rows[i]["IdDostawcy"].ToString() != x.idDostawcy.ToString() || dt.Rows[i]["FakturaZbiorcza"].ToString() != x.fakturaZbiorcza.ToString()))
				{
					i++;
				}
				return (i==dt.Rows.Count?-1:i);
			}
			else
				return -1;
		}

        /// <summary>
        /// Metoda prubyje w tabeli dt, ktora jest kolekcja rekordow klasy FakturyZbiorcze, znalezc obiekt klasy FakturyZbiorcze, ktory ma okreslona wartosc pod okreslona kolumna
        /// </summary>
        /// <param name="nazwaKolumny">Nazwa kolumny, na ktorej porownujemy wartosci</param>
        /// <param name="wartKolumny">Wartosc, ktora chcemy odnalezc w kolumnie</param>
        /// <param name="dt">Reprezentacja DataTable z klasa FakturyZbiorcze </param>
        /// <returns>Obiekt FakturyZbiorcze lub NULL jesli taki nie istnieje</returns>
        public static FakturyZbiorcze SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            // A column name missing from dt throws inside the loop and becomes a null result, the
            // same as no match. Cells are compared by ToString, and DBNull gives an empty string,
            // so an empty wartKolumny matches a null cell.
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                {
                    i++;
                }
                if (i == dt.Rows.Count)
                    return null;

                // Only the first matching row is returned, mapped through DataRow2FakturyZbiorcze.
                return DataRow2FakturyZbiorcze(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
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

        public static DataSet DajWszystkoZPrzedzialDat(DateTime pDataOd, DataSet ds)
        {
            // select * brings every table column plus a constant WskFaktZb of 1 on each row. Rows
            // with a null DataDostawy drop out, because a comparison with NULL is never true. The
            // date is sent as DateTime with size 10.
            baza.PolDajDS_DA("select *, 1 as WskFaktZb from FakturyZbiorcze where DataDostawy >= @0", "FakturyZbiorcze", ds, new object[] { pDataOd, DbType.DateTime , 10 });
            ds.Tables["FakturyZbiorcze"].PrimaryKey = new DataColumn[] { ds.Tables["FakturyZbiorcze"].Columns["IdDostawcy"], ds.Tables["FakturyZbiorcze"].Columns["FakturaZbiorcza"] };
            return ds;
        }

        public static DataSet DajWszystkoZPrzedzialDat(DateTime pDataOd, DateTime pDataDo, DataSet ds)
        {
            // Both bounds are inclusive and compared as full date and time, so a pDataDo at
            // midnight leaves out deliveries stamped later that day. Each correlated subquery sums
            // the Faktury rows that share this row's supplier and collective invoice. When there
            // are none, the sum is NULL rather than 0, so a collective invoice with no linked
            // invoices gets null WartoscPoz, WartoscNettoPoz and WartoscVATPoz.
            baza.PolDajDS_DA("select *, 1 as WskFaktZb,\r\n                                    (select sum(Wartosc) from Faktury where FakturaZbiorcza=FakturyZbiorcze.FakturaZbiorcza and IdDostawcy=FakturyZbiorcze.IdDostawcy) as WartoscPoz,\r\n                                    (select sum(WartoscNetto) from Faktury where FakturaZbiorcza=FakturyZbiorcze.FakturaZbiorcza and IdDostawcy=FakturyZbiorcze.IdDostawcy) as WartoscNettoPoz,\r\n                                    (select sum(WartoscVAT) from Faktury where FakturaZbiorcza=FakturyZbiorcze.FakturaZbiorcza and IdDostawcy=FakturyZbiorcze.IdDostawcy) as WartoscVATPoz\r\n                                   from FakturyZbiorcze where DataDostawy >= @0 and DataDostawy <= @1", "FakturyZbiorcze", ds, new object[] { pDataOd, DbType.DateTime, 10, pDataDo, DbType.DateTime, 10 });
            ds.Tables["FakturyZbiorcze"].PrimaryKey = new DataColumn[] { ds.Tables["FakturyZbiorcze"].Columns["IdDostawcy"], ds.Tables["FakturyZbiorcze"].Columns["FakturaZbiorcza"] };
            return ds;
        }

        public static DataSet DajWszystkoBezPrzedzialDat(DataSet ds)
        {
            // Same columns and sums as the two-date overload but with no filter, so rows with a
            // null DataDostawy are included too.
            baza.PolDajDS_DA(@"select *, 1 as WskFaktZb,
                                    (select sum(Wartosc) from Faktury where FakturaZbiorcza=FakturyZbiorcze.FakturaZbiorcza and IdDostawcy=FakturyZbiorcze.IdDostawcy) as WartoscPoz,
                                    (select sum(WartoscNetto) from Faktury where FakturaZbiorcza=FakturyZbiorcze.FakturaZbiorcza and IdDostawcy=FakturyZbiorcze.IdDostawcy) as WartoscNettoPoz,
                                    (select sum(WartoscVAT) from Faktury where FakturaZbiorcza=FakturyZbiorcze.FakturaZbiorcza and IdDostawcy=FakturyZbiorcze.IdDostawcy) as WartoscVATPoz
                                   from FakturyZbiorcze", "FakturyZbiorcze", ds);
            ds.Tables["FakturyZbiorcze"].PrimaryKey = new DataColumn[] { ds.Tables["FakturyZbiorcze"].Columns["IdDostawcy"], ds.Tables["FakturyZbiorcze"].Columns["FakturaZbiorcza"] };
            return ds;
        }

        public static void ModyfikujIdDostawcy(string oldIdDostawcy, string newIdDostawcy)
        {
            // Renames the supplier on every collective invoice of oldIdDostawcy in one statement.
            // Both values are sent as DbType.String, not AnsiString as elsewhere, and neither may
            // be null because their Length is read.
            baza.PolBezW("update FakturyZbiorcze set IdDostawcy=@0 where IdDostawcy=@1",
                new object[] { newIdDostawcy, DbType.String , newIdDostawcy.Length, oldIdDostawcy, DbType.String, oldIdDostawcy.Length });
        }

        public bool ModyfikujPK(string pOldIdDostawcy, string pOldFakturaZbiorcza)
        {
            // Same column list as Modyfikuj, but the row is found by pOldIdDostawcy and
            // pOldFakturaZbiorcza, so the current idDostawcy and fakturaZbiorcza become its new
            // key. For example, with old key A/1 and fields set to A/2, row A/1 is rewritten as
            // A/2. The old key is sent as DbType.String and must not be null.
            baza.PolBezW("update FakturyZbiorcze set IdDostawcy=@0, FakturaZbiorcza=@1, DataWystawienia=@2, DataDostawy=@3, Wartosc=@4, WartoscNetto=@5, WartoscVAT=@6, Oper=@7, DataCzas=GetDate() where IdDostawcy=@8 and FakturaZbiorcza=@9", new object[]{(idDostawcy==null?(object)DBNull.Value:idDostawcy), DbType.AnsiString, (idDostawcy==null?1:idDostawcy.Length), (fakturaZbiorcza==null?(object)DBNull.Value:fakturaZbiorcza), DbType.AnsiString, (fakturaZbiorcza==null?1:fakturaZbiorcza.Length), (dataWystawienia==null?(object)DBNull.Value:dataWystawienia), DbType.DateTime, (dataWystawienia==null?1:4), (dataDostawy==null?(object)DBNull.Value:dataDostawy), DbType.DateTime, (dataDostawy==null?1:4), new Paczka((wartosc==null?(object)DBNull.Value:wartosc), 16,2), DbType.Decimal , 5, new Paczka((wartoscNetto==null?(object)DBNull.Value:wartoscNetto), 16,2), DbType.Decimal , 5, new Paczka((wartoscVAT==null?(object)DBNull.Value:wartoscVAT), 16,2), DbType.Decimal , 5, oper, DbType.AnsiString, oper.Length, pOldIdDostawcy, DbType.String, pOldIdDostawcy.Length, pOldFakturaZbiorcza, DbType.String, pOldFakturaZbiorcza.Length});
            return true;
        }
	}
}
