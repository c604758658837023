using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Bravafen
{
    /// <summary>
    /// Wspólna część silnie typowanych DataSetów (DSRaporty, DSNormy, ...), w kształcie jaki
    /// generuje Visual Studio: tabele są tworzone w konstruktorze, a właściwość `ds.X` zwraca
    /// tabelę X znalezioną po nazwie, więc Clone i wypełnianie przez DataAdapter działają bez
    /// dodatkowego wiązania pól.
    /// </summary>
    [DesignerCategory("code")]
    public abstract class ZbiorTypowany : DataSet
    {
        private SchemaSerializationMode trybSchematu = SchemaSerializationMode.IncludeSchema;

        protected ZbiorTypowany(string nazwa, params DataTable[] tabele)
        {
            BeginInit();
            DataSetName = nazwa;
            Prefix = "";
            Namespace = "http://tempuri.org/" + nazwa + ".xsd";
            EnforceConstraints = true;
            Tables.AddRange(tabele);
            EndInit();
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override SchemaSerializationMode SchemaSerializationMode
        {
            get { return trybSchematu; }
            set { trybSchematu = value; }
        }

        protected T Tabela<T>(string nazwa) where T : DataTable
        {
            return (T)Tables[nazwa];
        }
    }

    /// <summary>
    /// Tabela typowana: kolumny z listy podanej przez klasę pochodną, wiersze typu TRow
    /// (NewRowFromBuilder/GetRowType) i metody, z których składają się AddXRow, FindByX,
    /// NewXRow i RemoveXRow. Kolejność kolumn odpowiada kolejności parametrów AddXRow.
    /// </summary>
    public abstract class TabelaTypowana<TRow> : TypedTableBase<TRow> where TRow : DataRow
    {
        private static readonly ConstructorInfo konstruktorWiersza = typeof(TRow).GetConstructor(
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
            new Type[] { typeof(DataRowBuilder) }, null);

        protected TabelaTypowana(string nazwa, params DataColumn[] kolumny)
        {
            TableName = nazwa;
            BeginInit();
            Columns.AddRange(kolumny);
            EndInit();
        }

        /// <summary>
        /// Kolumna typu T, dopuszczająca DBNull.
        /// </summary>
        protected static DataColumn K<T>(string nazwa)
        {
            return new DataColumn(nazwa, typeof(T), null, MappingType.Element);
        }

        /// <summary>
        /// Kolumna typu T z wartością domyślną, którą dostaje każdy nowy wiersz, także wiersz
        /// wczytany zapytaniem, które tej kolumny nie zwraca.
        /// </summary>
        protected static DataColumn K<T>(string nazwa, T domyslna)
        {
            DataColumn kolumna = K<T>(nazwa);
            kolumna.DefaultValue = domyslna;
            return kolumna;
        }

        protected void Klucz(params string[] nazwyKolumn)
        {
            DataColumn[] klucz = new DataColumn[nazwyKolumn.Length];
            for (int i = 0; i < nazwyKolumn.Length; i++)
                klucz[i] = Columns[nazwyKolumn[i]];
            Constraints.Add(new UniqueConstraint("Constraint1", klucz, true));
        }

        [Browsable(false)]
        public int Count
        {
            get { return Rows.Count; }
        }

        public TRow this[int indeks]
        {
            get { return (TRow)Rows[indeks]; }
        }

        protected TRow NowyWiersz()
        {
            return (TRow)NewRow();
        }

        protected TRow DodajWiersz(params object[] wartosci)
        {
            TRow wiersz = NowyWiersz();
            wiersz.ItemArray = wartosci;
            Rows.Add(wiersz);
            return wiersz;
        }

        protected TRow Znajdz(params object[] klucz)
        {
            return (TRow)Rows.Find(klucz);
        }

        protected override Type GetRowType()
        {
            return typeof(TRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return (TRow)konstruktorWiersza.Invoke(new object[] { builder });
        }
    }

    /// <summary>
    /// Wiersz typowany. Właściwości klasy pochodnej czytają i zapisują kolumnę o swojej nazwie;
    /// odczyt wartości DBNull rzuca StrongTypingException, jak w DataSetach z Visual Studio.
    /// </summary>
    public abstract class WierszTypowany : DataRow
    {
        protected WierszTypowany(DataRowBuilder builder) : base(builder) { }

        protected T Daj<T>([CallerMemberName] string kolumna = null)
        {
            object wartosc = this[kolumna];
            if (wartosc == DBNull.Value)
                throw new StrongTypingException("The value for column '" + kolumna + "' in table '" + Table.TableName + "' is DBNull.",
                    new InvalidCastException());
            return (T)wartosc;
        }

        protected void Ustaw(object wartosc, [CallerMemberName] string kolumna = null)
        {
            this[kolumna] = wartosc;
        }

        protected bool JestNull(string kolumna)
        {
            return IsNull(kolumna);
        }

        protected void UstawNull(string kolumna)
        {
            this[kolumna] = DBNull.Value;
        }
    }
}
