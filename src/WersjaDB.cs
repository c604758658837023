using System;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;

namespace Bravafen
{
    /// <summary>
    /// Klasa WersjaDB zawiera funkcje statyczne: DajObiekt() i CzyIstnieje(), a także metody Czysc(), Dopisz(), Usun()
    /// </summary>
    public class WersjaDB
    {
        #region Pola indywidualne dla klasy
        /// <summary>
        /// Modul is never used in SQL; every query of this class is fixed to the module 'Bravafen'.
        /// </summary>
        public string Modul = "Bravafen";
        public int wersja = 0;
        #endregion

        #region Konstruktory
        public WersjaDB(int wersja) { this.wersja = wersja; }
        public WersjaDB() {}
        #endregion

        #region Funkcje statyczne
        /// <summary>
        /// Funkcja odczytuje obiekt klasy (modułu o podanej nazwie
        /// </summary>
        /// <returns>Zwraca obiekt klasy lub null, jeżeli obiekt nie istnieje.</returns>
        public static WersjaDB DajObiekt() {
             // Only the first row is used if several exist.
             DataTable dt = Module1.db.PolDajDT_DA("select * from WersjaDB where Modul='Bravafen'");
             WersjaDB wersjaDB = null;
             if (dt.Rows.Count > 0) wersjaDB = DataRow2WersjaDB(dt.Rows[0]);
             return wersjaDB;
        }

        /// <summary>
        /// Funkcja sprawdza czy w bazie danych istnieje wpis dla danego modułu
        /// </summary>
        /// <returns>Zwraca true jeżeli obiekt klasy istnieje, false jeżeli obiekt klasy nie istnieje.</returns>
        public static bool CzyIstnieje()
        {
            int ile=0;
            ile= Module1.db.PolDajInt("select count(*) from WersjaDB where Modul='Bravafen'");
            return (ile>0);
        }
        #endregion

        #region Metody nie-statyczne
        /// <summary>
        /// Funkcja czyści tablicę WersjaDB (na potrzeby rozpoczęcia wstawiania wpisów dla danego modułu
        /// </summary>
        public void Czysc()
        {
            // Deletes the rows of every module, not only 'Bravafen'.
            Module1.db.PolBezW("delete from WersjaDB");
        }

        /// <summary>
        /// Funkcja dopisuje bieżący obiekt do bazy danych
        /// </summary>
        /// <returns>Zawsze TRUE - nie może się nie udać</returns>
        public bool Dopisz()
        {
            // wersja goes as Int16, so it must lie between -32768 and 32767.
            Module1.db.PolBezW("insert into WersjaDB(Modul, Wersja) values ('Bravafen', @0)",wersja,DbType.Int16,16);
            return true;
        }

        /// <summary>
        /// Funkcja usuwa z bazy danych wskazywany przez bieżący obiekt
        /// </summary>
        /// <returns>TRUE, gdy się powidzie, w przeciwnym razie wyjątek</returns>
        public bool Usun()
        {
             // Usun followed by Dopisz replaces this module's version and leaves the rows of other
             // modules alone.
             Module1.db.PolBezW("delete from WersjaDB where Modul='Bravafen'");
             return true;
        }
        #endregion

        #region FunkcjePomocnicze
        /// <summary>
        /// Funkcja zamienia typ DataRow na typ WersjaDB
        /// </summary>
        /// <param name="dr">Wiersz danych DataRow</param>
        public static WersjaDB DataRow2WersjaDB(DataRow dr)
        {
             WersjaDB x = new WersjaDB();
             // A column that is missing or will not parse keeps its default, "Bravafen" or 0.
             try { x.Modul = dr["Modul"].ToString(); } catch {}
             try { x.wersja = int.Parse(dr["Wersja"].ToString()); } catch {}
             return x;
        }
        #endregion
    }
}
