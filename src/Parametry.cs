/*
 * Reads and writes rows of the Parametry table, which holds string values keyed by Symbol, through
 * the shared database object baza. DajObiekt and DajParametr insert an empty row when a symbol is
 * absent, so reading a parameter can write to the database. ZapiszWartoscParametru checks for the
 * row first and then updates or inserts. DataRow2Parametry turns query rows into objects, and the
 * SzukajPozWDT helpers search DataTables that are already loaded.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;
using Narzedzia;


namespace Bravafen
{
public class Parametry : IKlasaDziedzinowa
{

public static System.Data.DataSet DajWszystko(DataSet ds)
{
baza.PolDajDS_DA("select symbol, wartosc, oper, dataCzas from Parametry", "Parametry", ds);
// The query returns lower-case names, but Columns["Symbol"] still finds them because
// DataColumnCollection falls back to a case-insensitive match.
ds.Tables["Parametry"].PrimaryKey = new DataColumn[] {
 ds.Tables["Parametry"].Columns["Symbol"]
};
return ds;
}

public static Parametry DajObiekt(string symbol)
{
Parametry o = null;
var dt = baza.PolDajDT_DA("select symbol, wartosc, oper, dataCzas from Parametry where Symbol=@0", (object)symbol ?? DBNull.Value, System.Data.DbType.AnsiString, symbol == null ? 1 : symbol.Length);
if (dt.Rows.Count > 0) {
    o = DataRow2Parametry(dt.Rows[0]);
} else {
    o = new Parametry();
    o.symbol = symbol;
    o.wartosc = "";
    o.dataCzas = System.DateTime.Today;
    o.oper = "Bravafen";
    o.Dopisz();
}
return o;
}

public static bool CzyIstnieje(string symbol)
{
int cnt=0;
cnt=baza.PolDajInt("select count(*) from Parametry where Symbol=@0", (object)symbol ?? DBNull.Value, System.Data.DbType.AnsiString, symbol == null ? 1 : symbol.Length);
return cnt > 0;
}

public bool Dopisz()
{
// DataCzas comes from GetDate() on the server, so the dataCzas field is never stored; oper must be
// non-null because its Length is read.
baza.PolBezW("insert into Parametry(Symbol, Wartosc, Oper, DataCzas) values (@0, @1, @2, GetDate())", (object)symbol ?? DBNull.Value, System.Data.DbType.AnsiString, symbol == null ? 1 : symbol.Length, (object)wartosc ?? DBNull.Value, System.Data.DbType.AnsiString, wartosc == null ? 1 : wartosc.Length, oper, System.Data.DbType.AnsiString, oper.Length);
return true;
}

public bool Modyfikuj()
{
baza.PolBezW("update Parametry set Symbol=@0, Wartosc=@1, Oper=@2, DataCzas=GetDate() where Symbol=@3", (object)symbol ?? DBNull.Value, System.Data.DbType.AnsiString, symbol == null ? 1 : symbol.Length, (object)wartosc ?? DBNull.Value, System.Data.DbType.AnsiString, wartosc == null ? 1 : wartosc.Length, oper, System.Data.DbType.AnsiString, oper.Length, (object)symbol ?? DBNull.Value, System.Data.DbType.AnsiString, symbol == null ? 1 : symbol.Length);
return true;
}

public bool Usun()
{
baza.OtworzPolaczenie();
// lokalnaTr decides whether this method commits or rolls back and closes the connection; when it
// is false, both are left to the caller.
bool lokalnaTr = baza.OtworzTransakcje();
this.dataCzas = System.DateTime.Now;
try {
// The update runs before the delete, inside the same transaction, and rewrites Oper and DataCzas
// of the row that is being removed.
Modyfikuj();
baza.PolBezW("delete from Parametry where Symbol=@0 ", (object)symbol ?? DBNull.Value, System.Data.DbType.AnsiString, symbol == null ? 1 : symbol.Length);
if (lokalnaTr) {
    baza.ZamknijTransakcje(true);
    baza.ZamknijPolaczenie();
}
} catch (Exception ex) {
if (lokalnaTr) {
    baza.ZamknijTransakcje(false);
    baza.ZamknijPolaczenie();
}
throw ex;
}
return true;
}

public static Parametry DataRow2Parametry(DataRow dr)
{
try {
    Parametry ret = new Parametry();
    // Each column has its own try block, so a missing column or an unparsable date leaves only
    // that field at its initializer value.
    try
    {
    ret.symbol = dr.IsNull("Symbol") ? (null) : (dr["Symbol"].ToString());
    }
    catch
    {
    }
    try
    {
    ret.wartosc = dr.IsNull("Wartosc") ? (null) : (dr["Wartosc"].ToString());
    }
    catch
    {
    }
    try
    {
    ret.oper = dr.IsNull("Oper") ? (null) : (dr["Oper"].ToString());
    }
    catch
    {
    }
    try
    {
    ret.dataCzas = dr.IsNull("DataCzas") ? ( DateTime? ) null : (DateTime.Parse(dr["DataCzas"].ToString()));
    }
    catch
    {
    }

    return ret;
} catch {
    return null;
}
}

public static int SzukajPozWDT(Parametry x, DataTable dt)
{
///Podaje numer wiersza datatabelki dt, w ktorym jest taka sama wartosc klucza 
/// jak obiekt x, gdy nie znajdzie - numer = -1
if (x != null) {
    int nr = 0;
    // Symbols are compared as strings. With rows A and B and x.symbol B, the loop stops at 1; with
    // no match, nr reaches Rows.Count and is returned as -1.
    while (nr < dt.Rows.Count && dt.Rows[nr]["Symbol"].ToString() != x.symbol.ToString()) {
        nr += 1;
    }
    return nr == dt.Rows.Count ? -1 : nr;
} else {
    return -1;
}
}

public static Parametry SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
{
try {
    int nr = 0;

    while (nr < dt.Rows.Count && dt.Rows[nr][nazwaKolumny].ToString() != wartKolumny) {
        nr += 1;
    }
    if (nr == dt.Rows.Count) {
        return null;
    } else {
        return DataRow2Parametry(dt.Rows[nr]);
    }
} catch {
    return null;
}
}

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

public string symbol = "";
public string wartosc = "";
public string oper = "Bravafen";
public System.DateTime? dataCzas = System.DateTime.Today;
public Parametry(string symbol, string wartosc, string oper, DateTime? dataCzas)
{
this.symbol = symbol;
this.wartosc = wartosc;
this.oper = oper;
this.dataCzas = dataCzas;
}

private static Infra.Bazy.DostepBd baza = Module1.db;

public Parametry()
{
}
#region CzescDodatkowa

/// <summary>
/// A stored NULL value comes back as null, while an unknown symbol is inserted and gives "".
/// </summary>
public static string DajParametr(string symbol)
{
var dt = baza.PolDajDT_DA("select * from Parametry where Symbol=@0", (object)symbol ?? DBNull.Value, System.Data.DbType.AnsiString, symbol == null ? 1 : symbol.Length);

Parametry par = new Parametry();
if (dt.Rows.Count > 0) {
    par = DataRow2Parametry(dt.Rows[0]);
    return par.wartosc;
} else {
    par.symbol = symbol;
    par.wartosc = "";
    par.Dopisz();
}
return par.wartosc;
}

public static void ZapiszWartoscParametru(string pSymbol, string pWartosc)
{
Parametry par;
// The existence check comes first, so DajObiekt never inserts its default row here, and each
// branch writes exactly once.
if (CzyIstnieje(pSymbol)) {
    par = DajObiekt(pSymbol);
    par.wartosc = pWartosc;
    par.Modyfikuj();
} else {
    par = new Parametry();
    par.symbol = pSymbol;
    par.wartosc = pWartosc;
    par.Dopisz();
}
}

public static int DajIleGrup()
{
DataTable dt = new DataTable();
// Counts distinct values among symbols that start with Posiłek and end with Grupa; values 1, 1 and
// 2 give 2.
dt = baza.PolDajDT_DA("select distinct(Wartosc) from Parametry where Symbol like 'Posiłek%Grupa'");
return dt.Rows.Count;
}
#endregion
}
}
