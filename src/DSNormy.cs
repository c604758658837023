/*
 * Holds the Normy table of nutrition norms with twenty-six columns. Each row has an id, the Plec
 * and Aktywnosc codes with their display names, Wiek_od, Wiek_do, Masa, Kalorie, a run of nutrient
 * values, and then Wykonanie and OdpTalerzowy. ZbiorTypowany receives the table under the name
 * DSNormy, and the Normy property fetches it back by "Normy". The table has no key and no Find
 * method.
 */
using System;
using System.Data;

namespace Bravafen
{
    /// <summary>
    /// Normy żywieniowe kategorii osób, wyświetlane w NormyFrm (Normy.DajWszystko). PlecNazwa i
    /// AktywnoscNazwa wypełnia formularz; Wiek_od, Wiek_do i Masa służą do sortowania listy.
    /// </summary>
    public partial class DSNormy : ZbiorTypowany
    {
        public DSNormy() : base("DSNormy", new NormyDataTable()) { }

        public NormyDataTable Normy { get { return Tabela<NormyDataTable>("Normy"); } }

        public partial class NormyDataTable : TabelaTypowana<NormyRow>
        {
            /// <summary>
            /// Plec and Aktywnosc are short, Kalorie is int, IdNormy is int, and every value column
            /// from BialkaR to OdpTalerzowy is decimal. No Klucz call is made, so the table offers
            /// no lookup by id.
            /// </summary>
            public NormyDataTable() : base("Normy",
                K<int>("IdNormy"), K<short>("Plec"), K<string>("PlecNazwa"), K<decimal>("Wiek_od"), K<decimal>("Wiek_do"),
                K<decimal>("Masa"), K<short>("Aktywnosc"), K<string>("AktywnoscNazwa"), K<int>("Kalorie"),
                K<decimal>("BialkaR"), K<decimal>("Tluszcze"), K<decimal>("Weglowodany"), K<decimal>("Sol"),
                K<decimal>("Blonnik"), K<decimal>("TluszczeNasycone"), K<decimal>("WeglowodanyCukry"),
                K<decimal>("Ca"), K<decimal>("P"), K<decimal>("Fe"), K<decimal>("Mg"), K<decimal>("A"),
                K<decimal>("B1"), K<decimal>("B2"), K<decimal>("C"), K<decimal>("Wykonanie"), K<decimal>("OdpTalerzowy"))
            { }
        }

        public partial class NormyRow : WierszTypowany
        {
            /// <summary>
            /// Rows are created by the table, since only a DataTable making a row supplies a
            /// DataRowBuilder.
            /// </summary>
            internal NormyRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// There are twenty-three properties, each named like its column because Daj and Ustaw
            /// get no column name. Wiek_od, Wiek_do and Masa have no property, so code reading them
            /// must use the column name.
            /// </summary>
            public int IdNormy { get { return Daj<int>(); } set { Ustaw(value); } }
            /// <summary>
            /// Plec and Aktywnosc hold short codes, while PlecNazwa and AktywnoscNazwa are separate
            /// string columns, so setting a code does not change its name column.
            /// </summary>
            public short Plec { get { return Daj<short>(); } set { Ustaw(value); } }
            public string PlecNazwa { get { return Daj<string>(); } set { Ustaw(value); } }
            public short Aktywnosc { get { return Daj<short>(); } set { Ustaw(value); } }
            public string AktywnoscNazwa { get { return Daj<string>(); } set { Ustaw(value); } }
            /// <summary>
            /// Kalorie is the one int value column; every nutrient column after it is decimal.
            /// </summary>
            public int Kalorie { get { return Daj<int>(); } set { Ustaw(value); } }
            public decimal BialkaR { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal Tluszcze { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal Weglowodany { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal Sol { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal Blonnik { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal TluszczeNasycone { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal WeglowodanyCukry { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal Ca { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal P { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal Fe { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal Mg { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal A { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal B1 { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal B2 { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal C { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal Wykonanie { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal OdpTalerzowy { get { return Daj<decimal>(); } set { Ustaw(value); } }
        }
    }
}
