/*
 * Maps rows of the Posilki table to objects and back, keyed by the three columns Podmiot,
 * DataPosilku and Typ. Static methods read whole tables or single rows through the shared database
 * object. Instance methods insert, update or delete the row that matches the object's key fields.
 * DataRow2Posilki turns a fetched row into an object, and the lookup helpers scan an already
 * filled DataTable. Every query passes its parameters as triples of value, DbType and size, in the
 * same order as @0, @1 and so on in the SQL text.
 */
using System;
using System.Linq;
using System.Data;

namespace Bravafen
{
    /// <summary>
    /// Each field mirrors one column. Its initializer (0, MinValue, empty string, "Bravafen" or
    /// today) is what stays in place when a column fails to parse in DataRow2Posilki.
    /// </summary>
    public class Posilki: Infra.Standardy.IKlasaDziedzinowa
    {
        #region POLA KLASY
        //Pola klasy DBInt32

        public int? podmiot = 0;
        //Pola klasy DBDateTime

        public DateTime? dataPosilku = DateTime.MinValue;
        //Pola klasy DBInt16

        public int? typ = 0;
        //Pola klasy DBInt16

        public int? iloscDzieci = 0;
        //Pola klasy DBInt16

        public int? iloscPersonelu = 0;
        //Pola klasy DBInt16

        public int? iloscPracKuchni = 0;
        //Pola klasy DBString

        public string rozkladOsob = "";
        //Pola klasy DBString

        public string menu = "";
        //Pola klasy DBString

        public string oper = "Bravafen";
        //Pola klasy DBDateTime

        public DateTime? dataCzas = DateTime.Today;

        /// <summary>
        /// This static field is shared by all instances and is read from Module1.db once, when the
        /// type is initialized.
        /// </summary>
        private static Infra.Bazy.DostepBd baza = Module1.db;

        #endregion
        #region KONSTRUKTORY
        /// <summary>
        /// Argumentowy Konstruktor
        /// </summary>
        public Posilki(int? podmiot, DateTime? dataPosilku, int? typ, int? iloscDzieci, int? iloscPersonelu, int? iloscPracKuchni, string rozkladOsob, string menu, string oper, DateTime? dataCzas)
        {
            this.podmiot = podmiot;
            this.dataPosilku = dataPosilku;
            this.typ = typ;
            this.iloscDzieci = iloscDzieci;
            this.iloscPersonelu = iloscPersonelu;
            this.iloscPracKuchni = iloscPracKuchni;
            this.rozkladOsob = rozkladOsob;
            this.menu = menu;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        /// <summary>
        /// Konstuktor bezargumentowy
        /// </summary>
        public Posilki() { }
        #endregion
        #region METODY STATYCZNE
        //Pobieranie wszystkich
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select * from Posilki ","Posilki",ds);
            // The key is set after the fill so that Rows.Find can look up a row by (Podmiot,
            // DataPosilku, Typ) and merges into the same DataSet match rows on that key.
            ds.Tables["Posilki"].PrimaryKey=new System.Data.DataColumn[] {ds.Tables["Posilki"].Columns["Podmiot"],ds.Tables["Posilki"].Columns["DataPosilku"],ds.Tables["Posilki"].Columns["Typ"]};
            return ds;
        }
        //Pobieranie obiektu

        public static Posilki DajObiekt(int? podmiot, DateTime? dataPosilku, int? typ)
        {
			// A null key part is sent as DBNull with size 1; a set value is sent with size 4 for
			// Int32 and DateTime and 2 for Int16.
			DataTable dt = baza.PolDajDT_DA("select * from Posilki where Podmiot=@0 and DataPosilku=@1 AND Typ=@2 ", podmiot != null ? (object)podmiot : DBNull.Value, DbType.Int32, podmiot != null?4:1, dataPosilku != null ? (object)dataPosilku : DBNull.Value, DbType.DateTime, dataPosilku != null?4:1, typ != null ? (object)typ : DBNull.Value, DbType.Int16, typ != null?2:1);
			Posilki e = null;
			// Only the first row is mapped; with no match the method returns null.
			if (dt.Rows.Count > 0) e = DataRow2Posilki(dt.Rows[0]);
			return e;

        }
        //CzyIstniejeObiekt

        public static bool CzyIstnieje(int? podmiot, DateTime? dataPosilku, int? typ)
        {
			int licznik=0;
			// A count above zero is reported as true, so a duplicate key still counts as existing.
			licznik = baza.PolDajInt("select count(*) from Posilki where Podmiot=@0 and DataPosilku=@1 AND Typ=@2 ", podmiot != null ? (object)podmiot : DBNull.Value, DbType.Int32, podmiot != null?4:1, dataPosilku != null ? (object)dataPosilku : DBNull.Value, DbType.DateTime, dataPosilku != null?4:1, typ != null ? (object)typ : DBNull.Value, DbType.Int16, typ != null?2:1);
			return licznik > 0;

        }
        #endregion

        #region OPERACJE NA OBIEKCIE
        //Dopisz obiekt

        public bool Dopisz()
        {
			// DataCzas is set by the server with GetDate(), so the dataCzas field is not written.
			// The oper field must not be null, because oper.Length is read without a check.
			baza.PolBezW("insert into Posilki(Podmiot, DataPosilku, Typ, IloscDzieci, IloscPersonelu, IloscPracKuchni, RozkladOsob, Menu, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate())", podmiot != null ? (object)podmiot : DBNull.Value, DbType.Int32, podmiot != null?4:1, dataPosilku != null ? (object)dataPosilku : DBNull.Value, DbType.DateTime, dataPosilku != null?4:1, typ != null ? (object)typ : DBNull.Value, DbType.Int16, typ != null?2:1, iloscDzieci != null ? (object)iloscDzieci : DBNull.Value, DbType.Int16, iloscDzieci != null?2:1, iloscPersonelu != null ? (object)iloscPersonelu : DBNull.Value, DbType.Int16, iloscPersonelu != null?2:1, iloscPracKuchni != null ? (object)iloscPracKuchni : DBNull.Value, DbType.Int16, iloscPracKuchni != null?2:1, rozkladOsob != null ? (object)rozkladOsob : DBNull.Value, DbType.AnsiString, rozkladOsob==null?1:rozkladOsob.Length, menu != null ? (object)menu : DBNull.Value, DbType.AnsiString, menu==null?1:menu.Length, oper, DbType.AnsiString, oper.Length);
			return true;

        }
        //Modyfikuj obiekt

        public bool Modyfikuj()
        {
			// The same key fields are used both in SET and in WHERE (@9 to @11), so this can
			// change only the data columns of the row that already has this key.
			baza.PolBezW("update Posilki set Podmiot=@0, DataPosilku=@1, Typ=@2, IloscDzieci=@3, IloscPersonelu=@4, IloscPracKuchni=@5, RozkladOsob=@6, Menu=@7, Oper=@8, DataCzas=GetDate() where Podmiot=@9 and DataPosilku=@10 and Typ=@11", podmiot != null ? (object)podmiot : DBNull.Value, DbType.Int32, podmiot != null?4:1, dataPosilku != null ? (object)dataPosilku : DBNull.Value, DbType.DateTime, dataPosilku != null?4:1, typ != null ? (object)typ : DBNull.Value, DbType.Int16, typ != null?2:1, iloscDzieci != null ? (object)iloscDzieci : DBNull.Value, DbType.Int16, iloscDzieci != null?2:1, iloscPersonelu != null ? (object)iloscPersonelu : DBNull.Value, DbType.Int16, iloscPersonelu != null?2:1, iloscPracKuchni != null ? (object)iloscPracKuchni : DBNull.Value, DbType.Int16, iloscPracKuchni != null?2:1, rozkladOsob != null ? (object)rozkladOsob : DBNull.Value, DbType.AnsiString, rozkladOsob==null?1:rozkladOsob.Length, menu != null ? (object)menu : DBNull.Value, DbType.AnsiString, menu==null?1:menu.Length, oper, DbType.AnsiString, oper.Length, podmiot != null ? (object)podmiot : DBNull.Value, DbType.Int32, podmiot != null?4:1, dataPosilku != null ? (object)dataPosilku : DBNull.Value, DbType.DateTime, dataPosilku != null?4:1, typ != null ? (object)typ : DBNull.Value, DbType.Int16, typ != null?2:1);
			return true;

        }
        //Usuwanie obiektu z bazy
        public bool Usun()
        {
			// The update and the delete run inside one transaction, so a failure in either rolls
			// back both when this method opened the transaction.
			baza.OtworzPolaczenie();
			Boolean transakcja=baza.OtworzTransakcje();
			// The update writes the current values before the delete. That update stamps DataCzas
			// with the server's GetDate(), not with this local value.
			dataCzas = DateTime.Now;
			try
			{
			    Modyfikuj();
				baza.PolBezW("delete from Posilki where Podmiot=@0 and DataPosilku=@1 and Typ=@2 ", podmiot != null ? (object)podmiot : DBNull.Value, DbType.Int32, podmiot != null?4:1, dataPosilku != null ? (object)dataPosilku : DBNull.Value, DbType.DateTime, dataPosilku != null?4:1, typ != null ? (object)typ : DBNull.Value, DbType.Int16, typ != null?2:1);
				// Commit and close happen only when OtworzTransakcje returned true; otherwise
				// neither happens here.
				if (transakcja) {
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception ex)
			{
				// On failure the transaction is rolled back under the same condition, and the
				// exception is rethrown to the caller.
				if (transakcja)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw ex;
			}
			return true;
        }
        #endregion

        #region METODY OBIEKTOWE
        /// <summary>
        /// Each column is read in its own try block, so one bad value does not stop the rest. For
        /// example, if Podmiot held "abc", int.Parse would throw and podmiot would stay 0 while the
        /// other fields still fill.
        /// </summary>
        public static Posilki DataRow2Posilki(DataRow dr)
        {
			try
			{
				Posilki tmpobj = new Posilki();
				try
				{
					// Values go through ToString and Parse, so a DBNull becomes null in the
					// nullable field rather than the initializer's default.
					tmpobj.podmiot = !dr.IsNull("Podmiot") ? int.Parse(dr["Podmiot"].ToString()) : default(int?);
				}
				catch
				{}
				try
				{
					tmpobj.dataPosilku = !dr.IsNull("DataPosilku") ? DateTime.Parse(dr["DataPosilku"].ToString()) : default(DateTime?);
				}
				catch
				{}
				try
				{
					tmpobj.typ = !dr.IsNull("Typ") ? int.Parse(dr["Typ"].ToString()) : default(int?);
				}
				catch
				{}
				try
				{
					tmpobj.iloscDzieci = !dr.IsNull("IloscDzieci") ? int.Parse(dr["IloscDzieci"].ToString()) : default(int?);
				}
				catch
				{}
				try
				{
					tmpobj.iloscPersonelu = !dr.IsNull("IloscPersonelu") ? int.Parse(dr["IloscPersonelu"].ToString()) : default(int?);
				}
				catch
				{}
				try
				{
					tmpobj.iloscPracKuchni = !dr.IsNull("IloscPracKuchni") ? int.Parse(dr["IloscPracKuchni"].ToString()) : default(int?);
				}
				catch
				{}
				try
				{
					// String columns that are DBNull become null, not the empty-string default.
					tmpobj.rozkladOsob = dr.IsNull("RozkladOsob") ? null : dr["RozkladOsob"].ToString();
				}
				catch
				{}
				try
				{
					tmpobj.menu = dr.IsNull("Menu") ? null : dr["Menu"].ToString();
				}
				catch
				{}
				try
				{
					tmpobj.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
				}
				catch
				{}
				try
				{
					tmpobj.dataCzas = !dr.IsNull("DataCzas") ? DateTime.Parse(dr["DataCzas"].ToString()) : default(DateTime?);
				}
				catch
				{}
				return tmpobj;
			}
			catch
			{return null;}

        }
		/// <summary>
		/// This is a linear scan that compares the string forms of the three key columns. For
		/// DataPosilku, the stored value and the field must format to the same text. With 3 rows
		/// and no match, i ends at 3, which equals Count, so the method returns -1.
		/// </summary>
		public static int SzukajPozWDT(Posilki x, System.Data.DataTable dt)
		{
			if (x != null)
			{
				int i = 0;
				while (i < dt.Rows.Count && (dt.Rows[i]["Podmiot"].ToString() != x.podmiot.ToString() || dt.Rows[i]["DataPosilku"].ToString() != x.dataPosilku.ToString() || dt.Rows[i]["Typ"].ToString() != x.typ.ToString())) 
				{
					i = i + 1;
				}
				// The position returned is the first matching row, so later rows with the same key
				// are never reached.
				return (i == dt.Rows.Count ? - 1 : i);
			} 
			else return - 1;
		}
		/// <summary>
		/// Matching is exact string equality on one column. Any exception, such as an unknown
		/// column name, gives null, the same result as no match.
		/// </summary>
		public static Posilki SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
		{
			try
			{
				int i = 0;
				while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) 
				{
					i = i + 1;
				}
				// The first matching row is mapped with DataRow2Posilki.
				if (i == dt.Rows.Count) return null; else return Posilki.DataRow2Posilki(dt.Rows[i]);
			}
			catch
			{
				return null;
			}
		}
        #endregion

        #region METODY INTERFEJSU

        /// <summary>
        /// Metoda interfejsu - powinna zwracać pojedynczy obiekt danej klasy
        /// </summary>
        /// <param name="klucz">Kryterium selekcji wyciąganych obiektów</param>
        /// <returns></returns>
        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // This returns a fixed value and does not use klucz.
            return null;
        }
        
        /// <summary>
        /// Metoda interfejsu - powinna stwierdzić, czy dany obiekt klasy spełnia kryteria wyszukiwania
        /// </summary>
        /// <param name="klucz">Kryteria decydujące o istniejącym znalezisku</param>
        /// <returns></returns>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            // This always returns false, whatever klucz is.
            return false;
        }

        /// <summary>
        /// Metoda interfejsu - powinna zwrócić opis obiektu
        /// </summary>
        /// <param name="klucz">Kryterium wykorzystane ewentualnie przy budowie opisu</param>
        /// <returns></returns>
        public string I_PobierzOpis(string klucz)
        {
            // This returns an empty description for every key.
            return "";
        }

        /// <summary>
        /// Metoda interfejsu - powinna zwracać TYLKO WARTOŚĆ klucza danego obiektu
        /// </summary>
        /// <returns></returns>
        public string I_DajKlucz()
        {
            // The key is returned as an empty string, not built from the key fields.
            return "";
        }

        #endregion
        #region OPERACJE SPECJALNE

		public static DataSet IloscJedzacych(DateTime pDataPosilku, DataSet ds)
		{
			// This loads every unit's rows for one date, keeping only rows with Typ below 10. The
			// date is passed as is, so its time part takes part in the comparison.
			baza.PolDajDS_DA("select * from Posilki where DataPosilku=@0 and Typ<10 ","Posilki", ds, pDataPosilku, DbType.DateTime, 10);
			ds.Tables["Posilki"].PrimaryKey = new System.Data.DataColumn[] {ds.Tables["Posilki"].Columns["Podmiot"],ds.Tables["Posilki"].Columns["DataPosilku"],ds.Tables["Posilki"].Columns["Typ"]};
			return ds;
		}
		public static Boolean CzyIstniejeNorma(Int32 podmiot, String pNorma) 
		{
			int licznik=0;
			// pNorma is used as a LIKE pattern, so the caller supplies any wildcards. A null
			// pNorma throws on Length.
			licznik = baza.PolDajInt("select count(*) from Posilki where Podmiot=@0 and RozkladOsob like @1 ", podmiot, DbType.Int32, 4, pNorma, DbType.AnsiString, pNorma.Length);
			return licznik > 0;
		}
		public static DataSet DajPosilkiDnia(int pPodmiot, DateTime pData, String pFiltr, DataSet ds)
		{
			// A non-empty filter is appended as raw SQL in parentheses after AND. An empty filter
			// adds nothing, and a null filter throws on Length.
			if (pFiltr.Length > 0) pFiltr=" and ("+pFiltr+")";
			// pData.Date drops the time part, so only rows stored at midnight of that day match.
			baza.PolDajDS_DA("select * from Posilki where Podmiot=@0 and DataPosilku=@1"+pFiltr,
				"Posilki", ds, pPodmiot, DbType.Int32, 32, pData.Date, DbType.DateTime, 10);
			
			ds.Tables["Posilki"].PrimaryKey=new System.Data.DataColumn[] {ds.Tables["Posilki"].Columns["Podmiot"],
				ds.Tables["Posilki"].Columns["DataPosilku"],ds.Tables["Posilki"].Columns["Typ"]};

			return ds;
		}
		public static DataSet DajPosilkiRaport(int pPodmiot, DateTime pDataOd, DateTime pDataDo, String pFiltr, DataSet ds) {
			if (pFiltr.Length > 0) pFiltr=" and ("+pFiltr+")";
			// Wartosc is the sum of Wydanie.WartoscP for the same unit, date and type, turned to 0
			// when there are no rows and rounded to decimal(16,2). NazwaPosilku is returned as an
			// empty column. The conditions sit in HAVING after grouping by every selected Posilki
			// column, and rows are ordered by date and then type.
			String q="SELECT Posilki.Podmiot, POSILKI.DataPosilku, " +
									"POSILKI.Typ, " +
									"POSILKI.IloscDzieci, " +
									"POSILKI.IloscPracKuchni, " +
									"POSILKI.IloscPersonelu, " +
									"'' NazwaPosilku, Menu,"+
									"convert(decimal(16,2),coalesce((SELECT Sum(WYDANIE.WartoscP) from Wydanie " +
									"WHERE Wydanie.Typ=Posilki.Typ and Wydanie.DataPosilku=Posilki.DataPosilku and Wydanie.Podmiot=Posilki.Podmiot " +
									"GROUP BY Wydanie.Podmiot, WYDANIE.DataPosilku, Wydanie.Typ),0)) Wartosc"+
				" FROM Posilki " +
				" GROUP BY Posilki.Podmiot, POSILKI.DataPosilku, POSILKI.Typ, POSILKI.IloscDzieci, " +
				" POSILKI.IloscPracKuchni, POSILKI.IloscPersonelu, POSILKI.Menu"+
				" HAVING Posilki.Podmiot=@0 and POSILKI.Typ<10 and Posilki.DataPosilku>=@1 and Posilki.DataPosilku<=@2 "+pFiltr+
				" ORDER BY POSILKI.DataPosilku, POSILKI.Typ";
			// Both ends of the range are cut to midnight and both are inclusive. For example, 1 to
			// 3 of a month gives three days' rows stored at midnight.
			baza.PolDajDS_DA(q, "Posilki", ds, pPodmiot, DbType.Int32, 32, pDataOd.Date, DbType.DateTime, 10, pDataDo.Date, DbType.DateTime, 10);

			// The primary key is set on the report table as well, so result rows can be found by
			// the same three-column key.
			ds.Tables["Posilki"].PrimaryKey=new System.Data.DataColumn[] {ds.Tables["Posilki"].Columns["Podmiot"],
				ds.Tables["Posilki"].Columns["DataPosilku"],ds.Tables["Posilki"].Columns["Typ"]};
			return ds;
		}
        #endregion
    }
}
