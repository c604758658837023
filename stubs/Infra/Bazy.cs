// Stand-in for the maker's in-house library (Infra.Bazy): database access for the domain classes.
// DostepBd runs the SQL Server (T-SQL) statements of the program on MariaDB through MySqlConnector,
// rewriting each statement at run time (see DostepBd.Przepisz), with parameters given as flat
// triples (value, DbType, size) bound as @0, @1, ...
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Bravafen.Tests")]

namespace Infra.Bazy
{
    /// <summary>
    /// A decimal parameter value with its precision and scale, e.g. new Paczka(ilosc, 16, 3).
    /// </summary>
    public class Paczka
    {
        public object Wartosc { get; private set; }
        public int Precyzja { get; private set; }
        public int Skala { get; private set; }

        public Paczka(object wartosc, int precyzja, int skala)
        {
            Wartosc = wartosc;
            Precyzja = precyzja;
            Skala = skala;
        }
    }

    /// <summary>
    /// Gives the database access object for a connection string.
    /// </summary>
    public static class FabrykaDostepu
    {
        public static DostepBd DajDostepBd(string connStr)
        {
            return new DostepBd(connStr);
        }
    }

    /// <summary>
    /// Access to one MariaDB database. A statement run while no connection is open opens one and
    /// closes it afterwards. OtworzPolaczenie/ZamknijPolaczenie nest (they are counted); inside an
    /// open transaction they are not counted, because a nested caller (Usun of the domain classes)
    /// opens the connection but leaves closing to the one that opened the transaction.
    /// OtworzTransakcje returns false when a transaction is already open.
    /// </summary>
    public class DostepBd
    {
        private static readonly HashSet<string> bazyZFunkcjami = new HashSet<string>();

        private readonly string connStr;
        private readonly string nazwaBazy;
        private MySqlConnection polaczenie;
        private MySqlTransaction transakcja;
        private int licznikOtwarc;
        private DateTime ostatnieUzycie;

        public DostepBd(string connStr)
        {
            var b = new MySqlConnectionStringBuilder(connStr);
            b.IgnoreCommandTransaction = true;
            nazwaBazy = b.Database;
            this.connStr = b.ConnectionString;
        }

        /// <summary>The connection string as used (with the options the stand-in adds).</summary>
        internal string ConnStr { get { return connStr; } }

        public string DajNazweBazy()
        {
            return nazwaBazy;
        }

        #region Połączenie i transakcje
        public void OtworzPolaczenie()
        {
            if (transakcja != null) return;
            DajPolaczenie();
            licznikOtwarc++;
        }

        public void ZamknijPolaczenie()
        {
            if (transakcja != null) return;
            if (licznikOtwarc > 0) licznikOtwarc--;
            if (licznikOtwarc == 0) Zamknij();
        }

        public bool OtworzTransakcje()
        {
            if (transakcja != null) return false;
            transakcja = DajPolaczenie().BeginTransaction();
            return true;
        }

        public void ZamknijTransakcje(bool zatwierdz)
        {
            if (transakcja == null) return;
            MySqlTransaction t = transakcja;
            transakcja = null;
            try
            {
                if (zatwierdz) t.Commit();
                else t.Rollback();
            }
            finally
            {
                t.Dispose();
                if (licznikOtwarc == 0) Zamknij();
            }
        }

        /// <summary>
        /// The open connection, opened when there is none (or when it broke, outside a transaction).
        /// The first open of a database creates the function getdate() in it.
        /// </summary>
        private MySqlConnection DajPolaczenie()
        {
            if (polaczenie != null && transakcja == null &&
                (polaczenie.State != ConnectionState.Open ||
                 (DateTime.Now - ostatnieUzycie > TimeSpan.FromMinutes(5) && !polaczenie.Ping())))
            {
                polaczenie.Dispose();
                polaczenie = null;
            }
            if (polaczenie == null)
            {
                var p = new MySqlConnection(connStr);
                try
                {
                    p.Open();
                    UtworzFunkcje(p);
                }
                catch
                {
                    p.Dispose();
                    throw;
                }
                polaczenie = p;
            }
            ostatnieUzycie = DateTime.Now;
            return polaczenie;
        }

        private void Zamknij()
        {
            if (polaczenie == null) return;
            polaczenie.Dispose();
            polaczenie = null;
        }

        private void UtworzFunkcje(MySqlConnection p)
        {
            lock (bazyZFunkcjami)
            {
                if (bazyZFunkcjami.Contains(connStr)) return;
                using (var cmd = new MySqlCommand("select count(*) from information_schema.ROUTINES " +
                    "where ROUTINE_SCHEMA=database() and ROUTINE_NAME='getdate'", p))
                {
                    if (Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                    {
                        cmd.CommandText = "CREATE FUNCTION IF NOT EXISTS getdate() RETURNS DATETIME NOT DETERMINISTIC RETURN NOW()";
                        cmd.ExecuteNonQuery();
                    }
                }
                bazyZFunkcjami.Add(connStr);
            }
        }

        /// <summary>
        /// Runs praca on the open connection, or on one opened for this statement only.
        /// </summary>
        private T Wykonaj<T>(string sql, object[] parametry, Func<MySqlCommand, T> praca)
        {
            bool bylo = polaczenie != null;
            MySqlConnection p = DajPolaczenie();
            try
            {
                using (var cmd = new MySqlCommand(Przepisz(sql), p, transakcja))
                {
                    DodajParametry(cmd, parametry);
                    return praca(cmd);
                }
            }
            finally
            {
                if (!bylo && transakcja == null && licznikOtwarc == 0) Zamknij();
            }
        }
        #endregion

        #region Polecenia
        public void PolBezW(string sql, params object[] parametry)
        {
            Wykonaj(sql, parametry, cmd => cmd.ExecuteNonQuery());
        }

        public int PolDajInt(string sql, params object[] parametry)
        {
            return Wykonaj(sql, parametry, cmd =>
            {
                object o = cmd.ExecuteScalar();
                return (o == null || o == DBNull.Value) ? 0 : Convert.ToInt32(o);
            });
        }

        public DataTable PolDajDT_DA(string sql, params object[] parametry)
        {
            return Wykonaj(sql, parametry, cmd =>
            {
                var dt = new DataTable();
                using (var da = new MySqlDataAdapter(cmd)) da.Fill(dt);
                return dt;
            });
        }

        public DataSet PolDajDS_DA(string sql, string tabela, params object[] parametry)
        {
            return PolDajDS_DA(sql, tabela, new DataSet(), parametry);
        }

        /// <summary>
        /// Fills the rows into table tabela of ds (an existing, also typed, table gets them by
        /// column name) and returns ds.
        /// </summary>
        public DataSet PolDajDS_DA(string sql, string tabela, DataSet ds, params object[] parametry)
        {
            if (ds == null) ds = new DataSet();
            return Wykonaj(sql, parametry, cmd =>
            {
                using (var da = new MySqlDataAdapter(cmd)) da.Fill(ds, tabela);
                return ds;
            });
        }

        /// <summary>
        /// Binds the triples (value, DbType, size) as @0, @1, ...; a Paczka gives its value,
        /// precision and scale.
        /// </summary>
        private static void DodajParametry(MySqlCommand cmd, object[] parametry)
        {
            if (parametry == null) return;
            if (parametry.Length % 3 != 0)
                throw new ArgumentException("Parametry muszą być trójkami (wartość, DbType, rozmiar).");
            for (int i = 0; i < parametry.Length; i += 3)
            {
                var par = new MySqlParameter { ParameterName = "@" + (i / 3), DbType = (DbType)parametry[i + 1] };
                object wartosc = parametry[i];
                var paczka = wartosc as Paczka;
                if (paczka != null)
                {
                    wartosc = paczka.Wartosc;
                    par.Precision = (byte)paczka.Precyzja;
                    par.Scale = (byte)paczka.Skala;
                }
                par.Value = wartosc ?? DBNull.Value;
                cmd.Parameters.Add(par);
            }
        }
        #endregion

        #region Przepisanie T-SQL na MariaDB
        private static readonly RegexOptions Opcje = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

        /// <summary>
        /// Rewrites a T-SQL statement for MariaDB: drops "--" comment lines; the sysobjects
        /// "if exists ... drop view" becomes DROP VIEW IF EXISTS; a batch is split with ";" before
        /// each CREATE/ALTER TABLE that starts a later line; PRIMARY KEY CLUSTERED becomes PRIMARY KEY,
        /// identity(1,1) AUTO_INCREMENT UNIQUE, convert(T, e) CAST(e AS T), type bit tinyint(1), and
        /// string + (a term joined to a literal) CONCAT.
        /// </summary>
        internal static string Przepisz(string sql)
        {
            string s = Regex.Replace(sql, @"^[ \t]*--.*$", "", Opcje | RegexOptions.Multiline);
            s = Regex.Replace(s,
                @"if\s+exists\s*\(\s*select\s+\*\s+from\s+(?:dbo\.)?sysobjects\s+where\s+id\s*=\s*object_id\s*\(\s*'(?:dbo\.)?\w+'\s*\)\s*\)\s*begin\s+drop\s+(view|table)\s+(?:dbo\.)?(\w+)\s*;?\s*end",
                "DROP $1 IF EXISTS $2", Opcje);
            s = Regex.Replace(s, @"(?<=[^\s;])(\s*\n[ \t]*)(?=(?:create|alter)\s+table\b)", ";$1", Opcje);
            s = Regex.Replace(s, @"\bprimary\s+key\s+clustered\b", "PRIMARY KEY", Opcje);
            s = Regex.Replace(s, @"\bidentity\s*\(\s*1\s*,\s*1\s*\)", "AUTO_INCREMENT UNIQUE", Opcje);
            s = ZamienConvert(s);
            s = Regex.Replace(s, @"\bbit\b", "tinyint(1)", Opcje);
            const string term = @"(\w+\s*\([^()]*\)|[@\w.]+)";
            const string literal = @"('(?:[^']|'')*')";
            s = Regex.Replace(s, term + @"\s*\+\s*" + literal, "CONCAT($1,$2)", Opcje);
            s = Regex.Replace(s, literal + @"\s*\+\s*" + term, "CONCAT($1,$2)", Opcje);
            return s.Trim().TrimEnd(';').Trim();
        }

        /// <summary>
        /// convert(T, e) -> CAST(e AS T'), matching brackets (e may hold calls and nested converts);
        /// the integer types become INT, bit becomes UNSIGNED.
        /// </summary>
        private static string ZamienConvert(string s)
        {
            var re = new Regex(@"\bconvert\s*\(", Opcje);
            var wynik = new StringBuilder();
            int poz = 0;
            Match m;
            while ((m = re.Match(s, poz)).Success)
            {
                wynik.Append(s, poz, m.Index - poz);
                int start = m.Index + m.Length;
                List<string> argumenty = Argumenty(s, start, out int koniec);
                if (argumenty == null || argumenty.Count < 2)
                {
                    wynik.Append(m.Value);
                    poz = start;
                    continue;
                }
                string typ = argumenty[0].Trim();
                string baza = Regex.Replace(typ, @"\s*\(.*$", "").ToLowerInvariant();
                if (baza == "smallint" || baza == "tinyint" || baza == "int" || baza == "bigint") typ = "INT";
                else if (baza == "bit") typ = "UNSIGNED";
                wynik.Append("CAST(").Append(ZamienConvert(argumenty[1].Trim())).Append(" AS ").Append(typ).Append(")");
                poz = koniec + 1;
            }
            wynik.Append(s, poz, s.Length - poz);
            return wynik.ToString();
        }

        /// <summary>
        /// Splits the arguments of a call whose "(" ends just before start at top-level commas;
        /// koniec is the index of the closing ")". Null when the brackets do not close.
        /// </summary>
        private static List<string> Argumenty(string s, int start, out int koniec)
        {
            var lista = new List<string>();
            int glebokosc = 0, od = start;
            bool wCytacie = false;
            for (int i = start; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\'') wCytacie = !wCytacie;
                if (wCytacie) continue;
                if (c == '(') glebokosc++;
                else if (c == ')')
                {
                    if (glebokosc == 0)
                    {
                        lista.Add(s.Substring(od, i - od));
                        koniec = i;
                        return lista;
                    }
                    glebokosc--;
                }
                else if (c == ',' && glebokosc == 0)
                {
                    lista.Add(s.Substring(od, i - od));
                    od = i + 1;
                }
            }
            koniec = -1;
            return null;
        }
        #endregion
    }
}
