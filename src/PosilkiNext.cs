/*
 * Reads, writes and deletes rows of the PosilkiNext table, whose key is the triple Podmiot,
 * DataPosilku and Typ. The instance methods Dopisz, Modyfikuj and Usun use the object's public
 * fields as statement parameters, so the key fields decide which row is touched. The static
 * methods load DataSets or count rows for a given entity and date, and UsunPrognozyDoDaty deletes
 * a date range. DataRow2PosilkiNext converts rows back into objects, and the SzukajPozWDT helpers
 * search tables that are already loaded.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;
using Narzedzia;


namespace Bravafen
{
public class PosilkiNext : IKlasaDziedzinowa
{

public static System.Data.DataSet DajWszystko(DataSet ds)
{
baza.PolDajDS_DA("select * from PosilkiNext ", "PosilkiNext", ds);
// The composite key lets callers use Rows.Find with podmiot, date and type together.
ds.Tables["PosilkiNext"].PrimaryKey = new DataColumn[] {
 ds.Tables["PosilkiNext"].Columns["Podmiot"], ds.Tables["PosilkiNext"].Columns["DataPosilku"], ds.Tables["PosilkiNext"].Columns["Typ"]
};
return ds;
}

public static PosilkiNext DajObiekt(int? podmiot, DateTime? dataPosilku, int? typ)
{
// Each nullable argument becomes DBNull with size 1 when it has no value; otherwise Int32 takes
// size 4, DateTime 4 and Int16 2. A missing row gives null, and nothing is inserted.
DataTable dt = baza.PolDajDT_DA("select * from PosilkiNext where Podmiot=@0 and DataPosilku=@1 AND Typ=@2 ", podmiot.HasValue ? (object)podmiot : DBNull.Value, System.Data.DbType.Int32, podmiot.HasValue ? 4 : 1, dataPosilku.HasValue ? (object)dataPosilku : DBNull.Value, System.Data.DbType.DateTime, dataPosilku.HasValue ? 4 : 1, typ.HasValue ? (object)typ : DBNull.Value, System.Data.DbType.Int16, typ.HasValue ? 2 : 1);
PosilkiNext o = null;
if (dt.Rows.Count > 0)
    o = DataRow2PosilkiNext(dt.Rows[0]);
return o;
}

public static bool CzyIstnieje(int? podmiot, DateTime? dataPosilku, int? typ)
{
int cnt=0;
cnt=baza.PolDajInt("select count(*) from PosilkiNext where Podmiot=@0 and DataPosilku=@1 AND Typ=@2 ", podmiot.HasValue ? (object)podmiot : DBNull.Value, System.Data.DbType.Int32, podmiot.HasValue ? 4 : 1, dataPosilku.HasValue ? (object)dataPosilku : DBNull.Value, System.Data.DbType.DateTime, dataPosilku.HasValue ? 4 : 1, typ.HasValue ? (object)typ : DBNull.Value, System.Data.DbType.Int16, typ.HasValue ? 2 : 1);
return cnt > 0;
}

public bool Dopisz()
{
// The statement fills ten columns: @0 to @8 come from the fields in order and DataCzas from
// GetDate(). oper must be non-null because its Length is read.
baza.PolBezW("insert into PosilkiNext(Podmiot, DataPosilku, Typ, IloscDzieci, IloscPersonelu, IloscPracKuchni, RozkladOsob, Menu, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate())", podmiot.HasValue ? (object)podmiot : DBNull.Value, System.Data.DbType.Int32, podmiot.HasValue ? 4 : 1, dataPosilku.HasValue ? (object)dataPosilku : DBNull.Value, System.Data.DbType.DateTime, dataPosilku.HasValue ? 4 : 1, typ.HasValue ? (object)typ : DBNull.Value, System.Data.DbType.Int16, typ.HasValue ? 2 : 1, iloscDzieci.HasValue ? (object)iloscDzieci : DBNull.Value, System.Data.DbType.Int16, iloscDzieci.HasValue ? 2 : 1, iloscPersonelu.HasValue ? (object)iloscPersonelu : DBNull.Value, System.Data.DbType.Int16, iloscPersonelu.HasValue ? 2 : 1, iloscPracKuchni.HasValue ? (object)iloscPracKuchni : DBNull.Value, System.Data.DbType.Int16, iloscPracKuchni.HasValue ? 2 : 1, (object)rozkladOsob ?? DBNull.Value, System.Data.DbType.AnsiString, rozkladOsob == null ? 1 : rozkladOsob.Length, (object)menu ?? DBNull.Value, System.Data.DbType.AnsiString, menu == null ? 1 : menu.Length, oper, System.Data.DbType.AnsiString, oper.Length);
return true;
}

public bool Modyfikuj()
{
// The WHERE parameters @9 to @11 repeat podmiot, dataPosilku and typ, so the key columns are
// rewritten with their own values. Changing a key field in memory makes the update aim at the row
// with the new key, not the old one.
baza.PolBezW("update PosilkiNext set Podmiot=@0, DataPosilku=@1, Typ=@2, IloscDzieci=@3, IloscPersonelu=@4, IloscPracKuchni=@5, RozkladOsob=@6, Menu=@7, Oper=@8, DataCzas=GetDate() where Podmiot=@9 and DataPosilku=@10 and Typ=@11", podmiot.HasValue ? (object)podmiot : DBNull.Value, System.Data.DbType.Int32, podmiot.HasValue ? 4 : 1, dataPosilku.HasValue ? (object)dataPosilku : DBNull.Value, System.Data.DbType.DateTime, dataPosilku.HasValue ? 4 : 1, typ.HasValue ? (object)typ : DBNull.Value, System.Data.DbType.Int16, typ.HasValue ? 2 : 1, iloscDzieci.HasValue ? (object)iloscDzieci : DBNull.Value, System.Data.DbType.Int16, iloscDzieci.HasValue ? 2 : 1, iloscPersonelu.HasValue ? (object)iloscPersonelu : DBNull.Value, System.Data.DbType.Int16, iloscPersonelu.HasValue ? 2 : 1, iloscPracKuchni.HasValue ? (object)iloscPracKuchni : DBNull.Value, System.Data.DbType.Int16, iloscPracKuchni.HasValue ? 2 : 1, (object)rozkladOsob ?? DBNull.Value, System.Data.DbType.AnsiString, rozkladOsob == null ? 1 : rozkladOsob.Length, (object)menu ?? DBNull.Value, System.Data.DbType.AnsiString, menu == null ? 1 : menu.Length, oper, System.Data.DbType.AnsiString, oper.Length, podmiot.HasValue ? (object)podmiot : DBNull.Value, System.Data.DbType.Int32, podmiot.HasValue ? 4 : 1, dataPosilku.HasValue ? (object)dataPosilku : DBNull.Value, System.Data.DbType.DateTime, dataPosilku.HasValue ? 4 : 1, typ.HasValue ? (object)typ : DBNull.Value, System.Data.DbType.Int16, typ.HasValue ? 2 : 1);
return true;
}

public bool Usun()
{
baza.OtworzPolaczenie();
// When lokalnaTr is false, this method neither ends the transaction nor closes the connection; the
// enclosing code does both.
bool lokalnaTr = baza.OtworzTransakcje();
this.dataCzas = System.DateTime.Now;
try {
// The update runs before the delete in the same transaction; if either throws, a local transaction
// is rolled back before the exception is rethrown.
Modyfikuj();
baza.PolBezW("delete from PosilkiNext where Podmiot=@0 and DataPosilku=@1 and Typ=@2 ", podmiot.HasValue ? (object)podmiot : DBNull.Value, System.Data.DbType.Int32, podmiot.HasValue ? 4 : 1, dataPosilku.HasValue ? (object)dataPosilku : DBNull.Value, System.Data.DbType.DateTime, dataPosilku.HasValue ? 4 : 1, typ.HasValue ? (object)typ : DBNull.Value, System.Data.DbType.Int16, typ.HasValue ? 2 : 1);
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

public static PosilkiNext DataRow2PosilkiNext(DataRow dr)
{
// Every field is parsed in its own try block. A value that int.Parse rejects keeps the initializer
// value, for example 0 for a count or MinValue for dataPosilku, instead of dropping the row.
try {
    PosilkiNext ret = new PosilkiNext();
    try
    {
    ret.podmiot = dr.IsNull("Podmiot") ? ( int? ) null : (int.Parse(dr["Podmiot"].ToString()));
    }
    catch
    {
    }
    try
    {
    ret.dataPosilku = dr.IsNull("DataPosilku") ? ( DateTime? ) null : (DateTime.Parse(dr["DataPosilku"].ToString()));
    }
    catch
    {
    }
    try
    {
    ret.typ = dr.IsNull("Typ") ? ( int? ) null : (int.Parse(dr["Typ"].ToString()));
    }
    catch
    {
    }
    try
    {
    ret.iloscDzieci = dr.IsNull("IloscDzieci") ? ( int? ) null : (int.Parse(dr["IloscDzieci"].ToString()));
    }
    catch
    {
    }
    try
    {
    ret.iloscPersonelu = dr.IsNull("IloscPersonelu") ? ( int? ) null : (int.Parse(dr["IloscPersonelu"].ToString()));
    }
    catch
    {
    }
    try
    {
    ret.iloscPracKuchni = dr.IsNull("IloscPracKuchni") ? ( int? ) null : (int.Parse(dr["IloscPracKuchni"].ToString()));
    }
    catch
    {
    }
    try
    {
    ret.rozkladOsob = dr.IsNull("RozkladOsob") ? (null) : (dr["RozkladOsob"].ToString());
    }
    catch
    {
    }
    try
    {
    ret.menu = dr.IsNull("Menu") ? (null) : (dr["Menu"].ToString());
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

public static int SzukajPozWDT(PosilkiNext x, DataTable dt)
{
///Podaje numer wiersza datatabelki dt, w ktorym jest taka sama wartosc klucza 
/// jak obiekt x, gdy nie znajdzie - numer = -1
if (x != null) {
    int nr = 0;
    // The key is compared through ToString on both sides. A null podmiot gives "" and a DBNull
    // cell also gives "", so they match. Dates match when both sides format the same way in the
    // current culture.
    while (nr < dt.Rows.Count && !(dt.Rows[nr]["Podmiot"].ToString() == x.podmiot.ToString() && dt.Rows[nr]["DataPosilku"].ToString() == x.dataPosilku.ToString() && dt.Rows[nr]["Typ"].ToString() == x.typ.ToString())) {
        nr += 1;
    }
    return nr == dt.Rows.Count ? -1 : nr;
} else {
    return -1;
}
}

public static PosilkiNext SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
{
try {
    int nr = 0;

    // An unknown column name throws inside the loop and is caught, so it returns null, the same as
    // no match.
    while (nr < dt.Rows.Count && dt.Rows[nr][nazwaKolumny].ToString() != wartKolumny) {
        nr += 1;
    }
    if (nr == dt.Rows.Count) {
        return null;
    } else {
        return DataRow2PosilkiNext(dt.Rows[nr]);
    }
} catch {
    return null;
}
}

/// <summary>
/// Each interface member returns a fixed value (null, false or "") whatever key is passed.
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

/// <summary>
/// These defaults apply after the parameterless constructor and in DataRow2PosilkiNext when a
/// column cannot be read.
/// </summary>
public System.Nullable<int> podmiot = 0;
public System.DateTime? dataPosilku = System.DateTime.MinValue;
public System.Nullable<int> typ = 0;
public System.Nullable<int> iloscDzieci = 0;
public System.Nullable<int> iloscPersonelu = 0;
public System.Nullable<int> iloscPracKuchni = 0;
public string rozkladOsob = "";
public string menu = "";
public string oper = "Bravafen";
public System.DateTime? dataCzas = System.DateTime.Today;
public PosilkiNext(int? podmiot, DateTime? dataPosilku, int? typ, int? iloscDzieci, int? iloscPersonelu, int? iloscPracKuchni, string rozkladOsob, string menu, string oper, DateTime? dataCzas)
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

private static Infra.Bazy.DostepBd baza = Module1.db;

public PosilkiNext()
{
}
#region CzescDodatkowa
	
public static DataSet IloscJedzacych(DateTime pDataPosilku, DataSet ds)
{
// Only rows with Typ below 10 are kept: types 0 to 9 pass, and 10 and above are skipped.
baza.PolDajDS_DA("select * from PosilkiNext where DataPosilku=@0 and Typ<10 ", "PosilkiNext", ds, pDataPosilku, System.Data.DbType.DateTime, 10);
ds.Tables["PosilkiNext"].PrimaryKey = new DataColumn[] {
ds.Tables["PosilkiNext"].Columns["Podmiot"], ds.Tables["PosilkiNext"].Columns["DataPosilku"], ds.Tables["PosilkiNext"].Columns["Typ"]
};
return ds;
}

public static bool CzyIstniejeNorma(int podmiot, string pNorma)
{
int cnt=0;
// pNorma is used as a LIKE pattern, so a caller can pass wildcards such as %; pNorma must be
// non-null because its Length is read.
cnt=baza.PolDajInt("select count(*) from PosilkiNext where Podmiot=@0 and RozkladOsob like @1 ", podmiot, System.Data.DbType.Int32, 4, pNorma, System.Data.DbType.AnsiString, pNorma.Length);
return cnt > 0;
}

public static bool CzyIstniejeWDniu(int? podmiot, DateTime? dataPosilku)
{
int cnt=0;
// Matches any meal type on that day, unlike CzyIstnieje, which also needs Typ.
cnt=baza.PolDajInt("select count(*) from PosilkiNext where Podmiot=@0 and DataPosilku=@1 ", podmiot.HasValue ? (object)podmiot : DBNull.Value, System.Data.DbType.Int32, podmiot.HasValue ? 4 : 1, dataPosilku.HasValue ? (object)dataPosilku : DBNull.Value, System.Data.DbType.DateTime, dataPosilku.HasValue ? 4 : 1);
return cnt > 0;
}

public static void UsunPrognozyDoDaty(int? podmiot, DateTime? dataPosilku)
{
// The range is inclusive and covers every type: all rows of the entity dated on or before
// dataPosilku are deleted.
baza.PolBezW("delete from PosilkiNext where Podmiot=@0 and DataPosilku<=@1 ", podmiot.HasValue ? (object)podmiot : DBNull.Value, System.Data.DbType.Int32, podmiot.HasValue ? 4 : 1, dataPosilku.HasValue ? (object)dataPosilku : DBNull.Value, System.Data.DbType.DateTime, dataPosilku.HasValue ? 4 : 1);
}


public static DataSet DajPosilkiDnia(int pPodmiot, DateTime pData, string pFiltr, DataSet ds)
{
	// A filter of Typ<10 becomes " and (Typ<10)", so its own conditions stay grouped. An empty
	// filter adds nothing, and pFiltr must be non-null.
	if (pFiltr.Length > 0) pFiltr = " and ("+pFiltr+")";
	// pData.Date drops the time, so 14:30 on a day matches rows stored at midnight of that day.
	baza.PolDajDS_DA("select * from PosilkiNext where Podmiot=@0 and DataPosilku=@1"+pFiltr, "PosilkiNext", ds, pPodmiot, System.Data.DbType.Int32, 32, pData.Date, System.Data.DbType.DateTime, 10);
	ds.Tables["PosilkiNext"].PrimaryKey = new DataColumn[] {
	ds.Tables["PosilkiNext"].Columns["Podmiot"], ds.Tables["PosilkiNext"].Columns["DataPosilku"], ds.Tables["PosilkiNext"].Columns["Typ"]
	};
	return ds;
	}

#endregion
}
}
