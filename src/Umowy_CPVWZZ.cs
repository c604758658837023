using System;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;
using System.Windows.Forms;

namespace Bravafen
{
    /// <summary>
    /// Klasa Umowy_CPVWZZ implementuje standard: IKlasaDziedzinowa i zawiera funkcje statyczne: DajWszystko(), i CzyIstnieje(), a także metody DajObiekt(), Dopisz(), Modyfikuj(), Usun()
    /// </summary>
    public class Umowy_CPVWZZ : IKlasaDziedzinowa
    {
        /// <summary>
        /// The reference is read from Module1.db once, when the class is first used; a later change
        /// of Module1.db is not seen by this class.
        /// </summary>
        private static DostepBd baza = Module1.db;

        #region Pola indywidualne dla klasy
        public int? podmiot = 0;
        public string idUmowy = "";
        public string idCPVWZZ = "";
        /// <summary>
        /// oper must be non-null before Dopisz, Modyfikuj or Usun, because its Length sizes the
        /// parameter. A row read with a null Oper leaves it null.
        /// </summary>
        public string oper = "Bravafen";
        /// <summary>
        /// Only the object holds this time. Dopisz and Modyfikuj write the server's GetDate() into
        /// DataCzas instead.
        /// </summary>
        public DateTime? dataCzas = DateTime.Now;
        #endregion

        #region Konstruktory
        public Umowy_CPVWZZ(int? podmiot, string idUmowy, string idCPVWZZ, string oper, DateTime? dataCzas)
        {
            this.podmiot = podmiot;
            this.idUmowy = idUmowy;
            this.idCPVWZZ = idCPVWZZ;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public Umowy_CPVWZZ() {}
        #endregion

        #region Funkcje statyczne
        /// <summary>
        /// Funkcja odczytuje wszystkie obiekty klasy
        /// </summary>
        /// <param name="ds">Dataset do którego ma zostać dopisana kolekcja obiektów klasy</param>
        /// <returns>Zwraca DataSet z kolekcją wszystkich obiektów klasy</returns>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select podmiot, idUmowy, idCPVWZZ, oper, dataCzas from Umowy_CPVWZZ", "Umowy_CPVWZZ", ds);
            // The table is keyed on the three identifier columns, so Rows.Find works and a second
            // row with the same key is refused. Column lookup by name falls back to a
            // case-insensitive match, so "Podmiot" finds the selected "podmiot".
            ds.Tables["Umowy_CPVWZZ"].PrimaryKey = new DataColumn[] { ds.Tables["Umowy_CPVWZZ"].Columns["Podmiot"],
                                                                      ds.Tables["Umowy_CPVWZZ"].Columns["IdUmowy"],
                                                                      ds.Tables["Umowy_CPVWZZ"].Columns["IdCPVWZZ"] };
            return ds;
        }


        /// <summary>
        /// Funkcja odczytuje obiekt klasy o podanym kluczu głównym
        /// </summary>
        /// <param name="podmiot">Wartość logiczna typu int? dla zmiennej biznesowej: podmiot</param>
        /// <param name="idUmowy">Wartość logiczna typu string dla zmiennej biznesowej: idUmowy</param>
        /// <param name="idCPVWZZ">Wartość logiczna typu string dla zmiennej biznesowej: idCPVWZZ</param>
        /// <returns>Zwraca obiekt klasy lub null, jeżeli obiekt nie istnieje.</returns>
        public static Umowy_CPVWZZ DajObiekt(int? podmiot, string idUmowy, string idCPVWZZ) {
            // Each parameter goes as a triple of value, DbType and size. Null becomes DBNull with
            // size 1, an int has size 4, and a string has its own length, so "U-12" goes with size
            // 4. Under standard SQL comparison a NULL key part matches no row, so the result is
            // null.
            DataTable dt= baza.PolDajDT_DA("select podmiot, idUmowy, idCPVWZZ, oper, dataCzas from Umowy_CPVWZZ where Podmiot=@0 AND IdUmowy=@1 AND IdCPVWZZ=@2", podmiot==null?(object)DBNull.Value:podmiot, DbType.Int32, podmiot==null?1:4, idUmowy!=null?idUmowy:(object)DBNull.Value, DbType.AnsiString, idUmowy==null?1:idUmowy.Length, idCPVWZZ!=null?idCPVWZZ:(object)DBNull.Value, DbType.AnsiString, idCPVWZZ==null?1:idCPVWZZ.Length);
            Umowy_CPVWZZ obiekt=null;
            if (dt.Rows.Count > 0) obiekt = DataRow2Umowy_CPVWZZ(dt.Rows[0]);
            return obiekt;
        }

        /// <summary>
        /// Funkcja sprawdza czy w bazie danych istnieje obiekt klasy o podanym kluczu głównym
        /// </summary>
        /// <param name="podmiot">Wartość logiczna typu int? dla zmiennej biznesowej: podmiot</param>
        /// <param name="idUmowy">Wartość logiczna typu string dla zmiennej biznesowej: idUmowy</param>
        /// <param name="idCPVWZZ">Wartość logiczna typu string dla zmiennej biznesowej: idCPVWZZ</param>
        /// <returns>Zwraca true jeżeli obiekt klasy istnieje, false jeżeli obiekt klasy nie istnieje.</returns>
        public static bool CzyIstnieje(int? podmiot, string idUmowy, string idCPVWZZ)
        {
            int ile=0;
            ile= baza.PolDajInt("select count(*) from Umowy_CPVWZZ where Podmiot=@0 AND IdUmowy=@1 AND IdCPVWZZ=@2", podmiot==null?(object)DBNull.Value:podmiot, DbType.Int32, podmiot==null?1:4, idUmowy!=null?idUmowy:(object)DBNull.Value, DbType.AnsiString, idUmowy==null?1:idUmowy.Length, idCPVWZZ!=null?idCPVWZZ:(object)DBNull.Value, DbType.AnsiString, idCPVWZZ==null?1:idCPVWZZ.Length);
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
            baza.PolBezW("insert into Umowy_CPVWZZ(Podmiot, IdUmowy, IdCPVWZZ, Oper, DataCzas) values (@0, @1, @2, @3, GetDate())", podmiot==null?(object)DBNull.Value:podmiot, DbType.Int32, podmiot==null?1:4, idUmowy!=null?idUmowy:(object)DBNull.Value, DbType.AnsiString, idUmowy==null?1:idUmowy.Length, idCPVWZZ!=null?idCPVWZZ:(object)DBNull.Value, DbType.AnsiString, idCPVWZZ==null?1:idCPVWZZ.Length, oper, DbType.AnsiString, oper.Length);
            return true;
        }

        /// <summary>
        /// Funkcja modyfikuje wartości pól bazy danych wg bieżącego obiektu
        /// </summary>
        /// <returns>Zawsze TRUE - nie może się nie udać</returns>
        public bool Modyfikuj()
        {
            // The key columns are both set and matched from the same fields, so the key never
            // changes here. If a key field is set to something else first, the where clause looks
            // for that new key instead. The return is true even when no row matched.
            baza.PolBezW("update Umowy_CPVWZZ set Podmiot=@0, IdUmowy=@1, IdCPVWZZ=@2, Oper=@3, DataCzas=GetDate() where Podmiot=@4 and IdUmowy=@5 and IdCPVWZZ=@6", podmiot==null?(object)DBNull.Value:podmiot, DbType.Int32, podmiot==null?1:4, idUmowy!=null?idUmowy:(object)DBNull.Value, DbType.AnsiString, idUmowy==null?1:idUmowy.Length, idCPVWZZ!=null?idCPVWZZ:(object)DBNull.Value, DbType.AnsiString, idCPVWZZ==null?1:idCPVWZZ.Length, oper, DbType.AnsiString, oper.Length, podmiot==null?(object)DBNull.Value:podmiot, DbType.Int32, podmiot==null?1:4, idUmowy!=null?idUmowy:(object)DBNull.Value, DbType.AnsiString, idUmowy==null?1:idUmowy.Length,idCPVWZZ!=null?idCPVWZZ:(object)DBNull.Value,DbType.AnsiString,idCPVWZZ==null?1:idCPVWZZ.Length);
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
            // When it is false, both are left open for the caller to finish.
            bool czyTran = baza.OtworzTransakcje();
             dataCzas=DateTime.Now;
            try
            {
                 // The row is first rewritten with the current oper and server time and then
                 // deleted, both inside one transaction. When czyTran is true, a failure in either
                 // rolls both back.
                 Modyfikuj();
                 baza.PolBezW("delete from Umowy_CPVWZZ where Podmiot=@0 and IdUmowy=@1 and IdCPVWZZ=@2 ", podmiot==null?(object)DBNull.Value:podmiot, DbType.Int32, podmiot==null?1:4, idUmowy!=null?idUmowy:(object)DBNull.Value, DbType.AnsiString, idUmowy==null?1:idUmowy.Length,idCPVWZZ!=null?idCPVWZZ:(object)DBNull.Value,DbType.AnsiString,idCPVWZZ==null?1:idCPVWZZ.Length);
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
        /// Funkcja zamienia typ DataRow na typ Umowy_CPVWZZ
        /// </summary>
        /// <param name="dr">Wiersz danych DataRow</param>
        public static Umowy_CPVWZZ DataRow2Umowy_CPVWZZ(DataRow dr)
        {
             try
             {
                Umowy_CPVWZZ x = new Umowy_CPVWZZ();
                // Each column is read on its own. A missing column or a value that will not parse
                // keeps the default of the parameterless constructor, such as 0 or "Bravafen",
                // instead of losing the whole row.
                try { x.podmiot = dr.IsNull("Podmiot") ? null : (int?)int.Parse(dr["Podmiot"].ToString()); } catch {}
                try { x.idUmowy = dr.IsNull("IdUmowy") ? null : dr["IdUmowy"].ToString(); } catch {}
                try { x.idCPVWZZ = dr.IsNull("IdCPVWZZ") ? null : dr["IdCPVWZZ"].ToString(); } catch {}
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
        public static int SzukajPozWDT(Umowy_CPVWZZ x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // Matching is by text. A null podmiot and a DBNull cell both give "", so they
                // match. idUmowy and idCPVWZZ must be non-null, since ToString is called on them.
                // The first matching row wins.
                while (i < dt.Rows.Count &&
                       (dt.Rows[i]["Podmiot"].ToString() != x.podmiot.ToString() ||
                        dt.Rows[i]["IdUmowy"].ToString() != x.idUmowy.ToString() ||
                        dt.Rows[i]["IdCPVWZZ"].ToString() != x.idCPVWZZ.ToString()))
                {
                    i++;
                }
                return (i == dt.Rows.Count) ? -1 : i;
            }
            else return -1;
        }
        public static Umowy_CPVWZZ SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // An unknown column name throws inside the loop and is caught, so it yields null
                // just like no match.
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) { i++; }
                if (i == dt.Rows.Count) return null;
                return DataRow2Umowy_CPVWZZ(dt.Rows[i]);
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
        public static DataSet DajWszystkoDlaUmowy(int pPodmiot, string pIdUmowy, DataSet ds)
        {
            // pIdUmowy must be non-null because its Length sizes the parameter. The rows of one
            // contract go into ds under the same table name and key as in DajWszystko.
            baza.PolDajDS_DA("select podmiot, idUmowy, idCPVWZZ, oper, dataCzas from Umowy_CPVWZZ where Podmiot=@0 and IdUmowy=@1", "Umowy_CPVWZZ", ds,pPodmiot,DbType.Int32,32,pIdUmowy,DbType.AnsiString,pIdUmowy.Length);
            ds.Tables["Umowy_CPVWZZ"].PrimaryKey = new DataColumn[] { ds.Tables["Umowy_CPVWZZ"].Columns["Podmiot"],
                                                                      ds.Tables["Umowy_CPVWZZ"].Columns["IdUmowy"],
                                                                      ds.Tables["Umowy_CPVWZZ"].Columns["IdCPVWZZ"] };

            return ds;
        }
        public static DataSet DajWszystkoDlaIdCPV(int pPodmiot, string pIdCPVWZZ, DataSet ds)
        {
            // select * brings every column of the table, not only the five named elsewhere.
            // pIdCPVWZZ must be non-null.
            baza.PolDajDS_DA("select * from Umowy_CPVWZZ where Podmiot=@0 and IdCPVWZZ=@1", "Umowy_CPVWZZ", ds, pPodmiot, DbType.Int32, 32, pIdCPVWZZ, DbType.AnsiString, pIdCPVWZZ.Length);
            ds.Tables["Umowy_CPVWZZ"].PrimaryKey = new DataColumn[] { ds.Tables["Umowy_CPVWZZ"].Columns["Podmiot"],
                                                                      ds.Tables["Umowy_CPVWZZ"].Columns["IdUmowy"],
                                                                      ds.Tables["Umowy_CPVWZZ"].Columns["IdCPVWZZ"] };

            return ds;
        }
        #endregion
    }
}
