/*
 * Moves supplier rows between the Dostawcy table and Dostawcy objects through one static database
 * helper shared by all instances. Static methods read rows into a DataSet or DataTable, and
 * DataRow2Dostawcy turns a single row into an object. Instance methods write the object's fields
 * back with parameterised insert, update and delete statements. Each parameter is passed as a
 * triple of value, DbType and length, where null becomes DBNull with length 1. ObrotyWgDostawcow
 * joins suppliers to their invoices within a date range.
 */
using System;
using System.Data;

namespace Bravafen
{
  public class Dostawcy
  {
    // staticx, bo nie chcemy nadymac pamieci zarow
    private static Infra.Bazy.DostepBd baza = Bravafen.Module1.db;

    public string idDostawcy = "";
    public string nazwa = "";
    public string oper = "Bravafen";
    public DateTime dataCzas = DateTime.Today;

    public Dostawcy(string idDostawcy, string nazwa, string oper, DateTime dataCzas)
    {
      this.idDostawcy = idDostawcy;
      this.nazwa = nazwa;
      this.oper = oper;
      this.dataCzas = dataCzas;
    }

    public Dostawcy()
    {
    }

    #region wbudowana obsluga obiektów w magazynie w pamieci
    public static DataSet DajWszystko(DataSet ds)
    {
      baza.PolDajDS_DA("select * from Dostawcy", "Dostawcy", ds);
      // Keying the table on IdDostawcy lets callers use Rows.Find by id.
      ds.Tables["Dostawcy"].PrimaryKey = new DataColumn[] { ds.Tables["Dostawcy"].Columns["IdDostawcy"] };
      return ds;
    }

    public static Dostawcy DajObiekt(string idDostawcy)
    {
      Dostawcy x = null;
      // Null cannot give a Length, so a null id is sent as DBNull with length 1. Only the first
      // returned row is mapped.
      DataTable dt = baza.PolDajDT_DA(
        "select * from Dostawcy where IdDostawcy=@0",
        new object[] { idDostawcy==null?DBNull.Value:(object)idDostawcy, DbType.AnsiString, (idDostawcy==null?1:idDostawcy.Length) });

      if (dt.Rows.Count > 0)
        x = DataRow2Dostawcy(dt.Rows[0]);
      return x;
    }
    #endregion wbudowana obsluga obiektów w magazynie w pamieci

    #region wbudowana obsluga obiektów w bazie danych

    public static bool CzyIstnieje(string idDostawcy)
    {
      int ile = 0;

      ile = baza.PolDajInt("select count(*) from Dostawcy where IdDostawcy=@0",
        new object[] { idDostawcy==null?DBNull.Value:(object)idDostawcy, DbType.AnsiString, (idDostawcy==null?1:idDostawcy.Length)});

      return (ile > 0);
    }

    public bool Dopisz()
    {
      // DataCzas comes from the server clock via GetDate(), so the dataCzas field is never
      // written.
      baza.PolBezW("insert into Dostawcy(IdDostawcy, Nazwa, Oper, DataCzas) values (@0, @1, @2, GetDate())",
        new object[] { 
          idDostawcy==null?DBNull.Value:(object)idDostawcy, DbType.AnsiString, (idDostawcy==null?1:idDostawcy.Length),
          nazwa==null?DBNull.Value:(object)nazwa, DbType.AnsiString, (nazwa==null?1:nazwa.Length),
          oper, DbType.AnsiString, oper.Length});

      return true;
    }

    public bool Modyfikuj()
    {
      // Both @0 and @3 carry the current idDostawcy, so the key is rewritten to itself. Changing
      // the key needs Modyfikuj(string) with the old id.
      baza.PolBezW("update Dostawcy set IdDostawcy=@0, Nazwa=@1, Oper=@2, DataCzas=GetDate() where IdDostawcy=@3",
        new object[] { 
          idDostawcy==null?DBNull.Value:(object)idDostawcy, DbType.AnsiString, (idDostawcy==null?1:idDostawcy.Length),
          nazwa==null?DBNull.Value:(object)nazwa, DbType.AnsiString, (nazwa==null?1:nazwa.Length),
          oper, DbType.AnsiString, oper.Length, idDostawcy==null?DBNull.Value:(object)idDostawcy, DbType.AnsiString, (idDostawcy==null?1:idDostawcy.Length)});

      return true;
    }

    public bool Usun()
    {
      baza.OtworzPolaczenie();
      bool isTransaction = baza.OtworzTransakcje();
      // Modyfikuj writes GetDate() rather than this field, so this only changes the in-memory
      // object.
      dataCzas = DateTime.Now;
      try
      {
        // The update and the delete run inside the same transaction, so the row's Oper and
        // DataCzas are stamped just before it is removed.
        Modyfikuj();
        baza.PolBezW("delete from Dostawcy where IdDostawcy=@0 ", 
          new object[] { idDostawcy==null?DBNull.Value:(object)idDostawcy, DbType.AnsiString, (idDostawcy==null?1:idDostawcy.Length)});

        // Commit and close happen only when OtworzTransakcje returned true. Otherwise the
        // connection opened above is left as it is.
        if (isTransaction)
        {
          baza.ZamknijTransakcje(true);
          baza.ZamknijPolaczenie();
        }
      }
      catch (Exception e)
      {
        if (isTransaction)
        {
          baza.ZamknijTransakcje(false);
          baza.ZamknijPolaczenie();
        }
        throw e;
      }
      return true;
    }
    #endregion wbudowana obsluga obiektów w bazie danych

    #region inne metody
    public static Dostawcy DataRow2Dostawcy(DataRow dr)
    {
      try
      {
        // Each column is copied in its own try. A missing column or bad value leaves that field at
        // its default ("", "Bravafen" or today) instead of losing the row. Database nulls become
        // null, not "".
        Dostawcy x = new Dostawcy();

        try { x.idDostawcy = (dr.IsNull("IdDostawcy")) ? null : dr["IdDostawcy"].ToString(); }
        catch { }

        try { x.nazwa = (dr.IsNull("Nazwa")) ? null : dr["Nazwa"].ToString(); }
        catch { }

        try { x.oper = (dr.IsNull("Oper")) ? null : dr["Oper"].ToString(); }
        catch { }

        // Parsed from text with the current culture. If parsing fails, the field keeps
        // DateTime.Today.
        try { x.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
        catch { }

        return x;
      }
      catch { return null; }
    }

    public static int SzukajPozWDT(Dostawcy x, DataTable dt)
    {
      if (x != null)
      {
        int i = 0;
        // Linear scan on the text of IdDostawcy that stops at the first match, so it gives the
        // first index or -1.
        while (i < dt.Rows.Count && dt.Rows[i]["IdDostawcy"].ToString() != x.idDostawcy.ToString())
          i++;

        if (i == dt.Rows.Count)
          return -1;
        else
          return i;
      }
      else
        return -1;
    }

    public static Dostawcy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
      try
      {
        int i = 0;
        // DBNull.ToString() is "", so searching for "" also matches null cells. An unknown column
        // name throws and ends in the catch, which returns null.
        while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
          i++;

        if (i == dt.Rows.Count)
          return null;
        else
          return DataRow2Dostawcy(dt.Rows[i]); ;
      }
      catch 
      {
        return null;
      }
    }
    #endregion inne metody

    #region necessary impl. for I_KlasaDziedzinowa
    /// <summary>
    /// These stubs return fixed values and read no state.
    /// </summary>
    public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null; }

    public bool I_SprawdzPoprawnosc(string klucz) { return false; }

    public string I_PobierzOpis(string klucz) { return ""; }

    public string I_DajKlucz() { return ""; }
    #endregion necessary impl. for I_KlasaDziedzinowa

    /// <summary>
    /// Matches on the old key and writes the current fields. With old "A1" and idDostawcy "B2", row
    /// A1 becomes B2. The old key is sent as DbType.String, not AnsiString.
    /// </summary>
    public bool Modyfikuj(string pIdDostawcyOld)
    {
      baza.PolBezW("update Dostawcy set IdDostawcy=@0, Nazwa=@1, Oper=@2, DataCzas=GetDate() where IdDostawcy=@3",
        new object[] { 
          idDostawcy==null?DBNull.Value:(object)idDostawcy, DbType.AnsiString, (idDostawcy==null?1:idDostawcy.Length),
          nazwa==null?DBNull.Value:(object)nazwa, DbType.AnsiString, (nazwa==null?1:nazwa.Length),
          oper, DbType.AnsiString, oper.Length, pIdDostawcyOld, DbType.String, pIdDostawcyOld.Length});

      return true;
    }

    // UWAGA!!!  Dostawcy Ogólnie
    public static DataSet ObrotyWgDostawcow(DateTime pDataOd, DateTime pDataDo, DataSet ds)
    {
      // Both date bounds are inclusive. A pDataDo at midnight excludes invoices later that same
      // day. The supplier id comes back as NrCPV.
      string zapytanie
        = @"SELECT  Dostawcy.IdDostawcy as NrCPV, 
                                    Faktury.Wartosc, 
                                    Faktury.WartoscNetto, 
                                    FAKTURY.DataDostawy, 
                                    Dostawcy.Nazwa,
                                    Faktury.Faktura,
                                    Faktury.DataDostawy
                    FROM Dostawcy 
                        INNER JOIN FAKTURY ON DOSTAWCY.IdDostawcy = FAKTURY.IdDostawcy
                    WHERE FAKTURY.DataDostawy Is Not Null and Faktury.DataDostawy>=@0 and Faktury.DataDostawy<=@1
                    order by Dostawcy.IdDostawcy, Faktury.Faktura";

      // Fills a table named ObrotyKategoriiCPV in the caller's DataSet.
      baza.PolDajDS_DA(zapytanie, "ObrotyKategoriiCPV", ds, 
        new object[] { pDataOd, DbType.DateTime, 10, pDataDo, DbType.DateTime, 10});

      return ds;
    }
  }
}
