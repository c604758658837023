// Stand-in for the maker's in-house library (Infra.Narzedzia): schema tools on MariaDB
// (AnalizaBazySql with its column and foreign key definitions DefPolTabeli and KluczeObce:
// tables/columns from information_schema, ALTER TABLE, backup and restore through mariadb-dump and
// mariadb) and ObslugaRejestru (values under HKEY_CURRENT_USER\Software\<aplikacja>).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Infra.Bazy;
using Microsoft.Win32;
using MySqlConnector;

namespace Infra.Narzedzia
{
    /// <summary>
    /// A column definition: position, name, SQL Server type ("varchar" with its length, "decimal"
    /// with precision and scale, "bit", "int", ...), default (an SQL literal, "" for none),
    /// nullability and the value (an SQL literal) written into the rows that exist when the column
    /// is added.
    /// </summary>
    public class DefPolTabeli
    {
        public int Pozycja;
        public string Nazwa;
        public string Typ;
        public int Dlugosc;
        public int Precyzja;
        public int Skala;
        public string Domyslna;
        public bool Nulle;
        public string WartoscDlaIstniejacych;

        public DefPolTabeli(int poz, string nazwa, string typ, int dlugosc, int precyzja, int skala, string domyslna, bool nulle)
            : this(poz, nazwa, typ, dlugosc, precyzja, skala, domyslna, nulle, null)
        {
        }

        public DefPolTabeli(int poz, string nazwa, string typ, int dlugosc, int precyzja, int skala, string domyslna, bool nulle, string wartoscDlaIstniejacych)
        {
            Pozycja = poz;
            Nazwa = nazwa;
            Typ = typ;
            Dlugosc = dlugosc;
            Precyzja = precyzja;
            Skala = skala;
            Domyslna = domyslna;
            Nulle = nulle;
            WartoscDlaIstniejacych = wartoscDlaIstniejacych;
        }

        /// <summary>The column as written in ALTER TABLE, e.g. "`Sol` decimal(9,3) DEFAULT 0 NOT NULL".</summary>
        internal string Definicja()
        {
            string typ = Typ.Trim();
            string t = typ.ToLowerInvariant();
            if (!typ.Contains("("))
            {
                if (t == "varchar" || t == "char" || t == "nvarchar" || t == "nchar" || t == "varbinary" || t == "binary")
                    typ = Dlugosc > 0 ? typ + "(" + Dlugosc + ")" : "text";
                else if (t == "decimal" || t == "numeric")
                    typ = typ + "(" + Precyzja + "," + Skala + ")";
            }
            string def = "`" + Nazwa + "` " + typ;
            if (!string.IsNullOrEmpty(Domyslna)) def += " DEFAULT " + Domyslna;
            return def + (Nulle ? " NULL" : " NOT NULL");
        }
    }

    /// <summary>
    /// One column of a foreign key: entries with the same nazwaFK form one (composite) key of the
    /// child table referencing tabelaNadrzedna; onDelete/onUpdate are "cascade", "no action", ...
    /// </summary>
    public class KluczeObce
    {
        public string NazwaFK;
        public string TabelaNadrzedna;
        public string Kolumna;
        public string OnDelete;
        public string OnUpdate;
        /// <summary>The child table (filled by DajFKDoTabeli).</summary>
        public string TabelaPodrzedna;

        public KluczeObce(string nazwaFK, string tabelaNadrzedna, string kolumna, string onDelete, string onUpdate)
        {
            NazwaFK = nazwaFK;
            TabelaNadrzedna = tabelaNadrzedna;
            Kolumna = kolumna;
            OnDelete = onDelete;
            OnUpdate = onUpdate;
        }
    }

    /// <summary>
    /// Reads and changes the structure of the database of a DostepBd (the current database of
    /// its connection string). Table and column names compare case-insensitively.
    /// </summary>
    public class AnalizaBazySql
    {
        private readonly DostepBd baza;

        public AnalizaBazySql(DostepBd baza)
        {
            this.baza = baza;
        }

        public bool CzyJestTabela(string tabela)
        {
            return baza.PolDajInt("select count(*) from information_schema.TABLES where TABLE_SCHEMA=database() " +
                "and TABLE_TYPE='BASE TABLE' and lower(TABLE_NAME)=lower(@0)", tabela, DbType.String, tabela.Length) > 0;
        }

        public bool CzyTabelaMaKolumne(string tabela, string kolumna)
        {
            return baza.PolDajInt("select count(*) from information_schema.COLUMNS where TABLE_SCHEMA=database() " +
                "and lower(TABLE_NAME)=lower(@0) and lower(COLUMN_NAME)=lower(@1)",
                tabela, DbType.String, tabela.Length, kolumna, DbType.String, kolumna.Length) > 0;
        }

        /// <summary>
        /// Adds the columns (DefPolTabeli) that the table lacks and fills the existing rows of each
        /// added column with its WartoscDlaIstniejacych when given. False on a database error.
        /// </summary>
        public bool DodajPolaDoTabeli(string tabela, ArrayList pola)
        {
            try
            {
                foreach (DefPolTabeli p in pola)
                {
                    if (CzyTabelaMaKolumne(tabela, p.Nazwa)) continue;
                    baza.PolBezW("ALTER TABLE `" + tabela + "` ADD " + p.Definicja());
                    if (!string.IsNullOrEmpty(p.WartoscDlaIstniejacych))
                        baza.PolBezW("UPDATE `" + tabela + "` SET `" + p.Nazwa + "`=" + p.WartoscDlaIstniejacych);
                }
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("DodajPolaDoTabeli " + tabela + ": " + ex.Message);
                return false;
            }
        }

        public void UsunPolaTabeli(string tabela, ArrayList pola)
        {
            foreach (DefPolTabeli p in pola)
                baza.PolBezW("ALTER TABLE `" + tabela + "` DROP COLUMN IF EXISTS `" + p.Nazwa + "`");
        }

        /// <summary>Changes the definition of existing columns. False on a database error.</summary>
        public bool ZmienDefPol(string tabela, ArrayList pola)
        {
            try
            {
                foreach (DefPolTabeli p in pola)
                    baza.PolBezW("ALTER TABLE `" + tabela + "` MODIFY " + p.Definicja());
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("ZmienDefPol " + tabela + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Adds to the child table one foreign key per key name: its columns in the order given,
        /// referencing the primary key columns of the parent table (by order). A key has one ON DELETE
        /// and one ON UPDATE: an action other than NO ACTION given for any of its columns. False on a
        /// database error.
        /// </summary>
        public bool DodajFK(string tabela, ArrayList klucze)
        {
            try
            {
                foreach (var grupa in klucze.Cast<KluczeObce>().GroupBy(k => k.NazwaFK))
                {
                    KluczeObce pierwszy = grupa.First();
                    List<string> kolumny = grupa.Select(k => k.Kolumna).ToList();
                    List<string> kolumnyNadrz = KolumnyKluczaGlownego(pierwszy.TabelaNadrzedna);
                    if (kolumnyNadrz.Count != kolumny.Count) kolumnyNadrz = kolumny;
                    baza.PolBezW("ALTER TABLE `" + tabela + "` ADD CONSTRAINT `" + pierwszy.NazwaFK + "` FOREIGN KEY (" +
                        Lista(kolumny) + ") REFERENCES `" + pierwszy.TabelaNadrzedna + "` (" + Lista(kolumnyNadrz) + ")" +
                        " ON DELETE " + Akcja(grupa.Select(k => k.OnDelete)) + " ON UPDATE " + Akcja(grupa.Select(k => k.OnUpdate)));
                }
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("DodajFK " + tabela + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The foreign keys, one entry per column: with nadrzedna true those that reference the
        /// table (it is their parent), otherwise the table's own keys.
        /// </summary>
        public ArrayList DajFKDoTabeli(string tabela, bool nadrzedna)
        {
            DataTable dt = baza.PolDajDT_DA(
                "select k.CONSTRAINT_NAME, k.TABLE_NAME, k.REFERENCED_TABLE_NAME, k.COLUMN_NAME, r.DELETE_RULE, r.UPDATE_RULE " +
                "from information_schema.KEY_COLUMN_USAGE k join information_schema.REFERENTIAL_CONSTRAINTS r " +
                "on r.CONSTRAINT_SCHEMA=k.CONSTRAINT_SCHEMA and r.CONSTRAINT_NAME=k.CONSTRAINT_NAME and r.TABLE_NAME=k.TABLE_NAME " +
                "where k.CONSTRAINT_SCHEMA=database() and k.REFERENCED_TABLE_NAME is not null and lower(" +
                (nadrzedna ? "k.REFERENCED_TABLE_NAME" : "k.TABLE_NAME") + ")=lower(@0) " +
                "order by k.TABLE_NAME, k.CONSTRAINT_NAME, k.ORDINAL_POSITION", tabela, DbType.String, tabela.Length);
            var wynik = new ArrayList();
            foreach (DataRow r in dt.Rows)
            {
                wynik.Add(new KluczeObce(r["CONSTRAINT_NAME"].ToString(), r["REFERENCED_TABLE_NAME"].ToString(),
                    r["COLUMN_NAME"].ToString(), r["DELETE_RULE"].ToString().ToLowerInvariant(),
                    r["UPDATE_RULE"].ToString().ToLowerInvariant())
                { TabelaPodrzedna = r["TABLE_NAME"].ToString() });
            }
            return wynik;
        }

        /// <summary>
        /// Writes the database (tables, views, routines) into the file with mariadb-dump. The two
        /// flags of the original call are not used. True when the dump succeeded.
        /// </summary>
        public bool BackupDataBase(string nazwaBazy, string plik, bool a, bool b)
        {
            try
            {
                string bledy;
                int kod = Uruchom("mariadb-dump", "--routines --single-transaction --result-file=" + Cytuj(plik) +
                    " " + Cytuj(nazwaBazy), null, out bledy);
                if (kod == 0) return true;
                Trace.WriteLine("BackupDataBase: " + bledy);
                if (File.Exists(plik)) File.Delete(plik);
                return false;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("BackupDataBase: " + ex.Message);
                return false;
            }
        }

        /// <summary>Reads a file made by BackupDataBase into the database with mariadb.</summary>
        public void RestoreDataBase(string nazwaBazy, string plik, bool a)
        {
            string bledy;
            int kod = Uruchom("mariadb", Cytuj(nazwaBazy), plik, out bledy);
            if (kod != 0) throw new Exception("Odtworzenie bazy " + nazwaBazy + " z " + plik + " nie powiodło się: " + bledy);
        }

        /// <summary>
        /// Runs a MariaDB client program with the server and user of the connection string (the
        /// password goes in MYSQL_PWD), with wejscie (a file) as standard input when given.
        /// </summary>
        private int Uruchom(string program, string argumenty, string wejscie, out string bledy)
        {
            var b = new MySqlConnectionStringBuilder(baza.ConnStr);
            string polaczenie = b.ConnectionProtocol == MySqlConnectionProtocol.UnixSocket || b.Server.StartsWith("/")
                ? "--socket=" + Cytuj(b.Server)
                : "--protocol=TCP --host=" + Cytuj(b.Server) + " --port=" + b.Port;
            var psi = new ProcessStartInfo(program, polaczenie + " --user=" + Cytuj(b.UserID) + " " + argumenty)
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardInput = wejscie != null,
            };
            psi.EnvironmentVariables["MYSQL_PWD"] = b.Password ?? "";
            using (Process p = Process.Start(psi))
            {
                var czytanieBledow = p.StandardError.ReadToEndAsync();
                if (wejscie != null)
                {
                    using (var plik = File.OpenRead(wejscie)) plik.CopyTo(p.StandardInput.BaseStream);
                    p.StandardInput.Close();
                }
                p.WaitForExit();
                bledy = czytanieBledow.Result;
                return p.ExitCode;
            }
        }

        private List<string> KolumnyKluczaGlownego(string tabela)
        {
            DataTable dt = baza.PolDajDT_DA("select COLUMN_NAME from information_schema.KEY_COLUMN_USAGE " +
                "where TABLE_SCHEMA=database() and CONSTRAINT_NAME='PRIMARY' and lower(TABLE_NAME)=lower(@0) " +
                "order by ORDINAL_POSITION", tabela, DbType.String, tabela.Length);
            return dt.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToList();
        }

        private static string Lista(IEnumerable<string> kolumny)
        {
            return string.Join(", ", kolumny.Select(k => "`" + k + "`"));
        }

        private static string Akcja(IEnumerable<string> akcje)
        {
            foreach (string akcja in akcje)
            {
                string a = (akcja ?? "").Trim().ToUpperInvariant();
                if (a == "CASCADE" || a == "SET NULL" || a == "SET DEFAULT" || a == "RESTRICT") return a;
            }
            return "NO ACTION";
        }

        private static string Cytuj(string s)
        {
            return "\"" + (s ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }
    }

    /// <summary>
    /// Values of the program kept in the registry under HKEY_CURRENT_USER\Software\&lt;aplikacja&gt;
    /// (under Mono in the user's ~/.mono/registry).
    /// </summary>
    public static class ObslugaRejestru
    {
        /// <summary>The value, or "" when there is none.</summary>
        public static string DajWartoscKlucza(string aplikacja, string klucz)
        {
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(@"Software\" + aplikacja))
            {
                object w = k == null ? null : k.GetValue(klucz);
                return w == null ? "" : w.ToString();
            }
        }

        public static void ZapiszWartoscKlucza(string aplikacja, string klucz, string wartosc)
        {
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(@"Software\" + aplikacja))
            {
                k.SetValue(klucz, wartosc ?? "");
            }
        }
    }
}
