/*
 * Groups three typed tables for the product turnover report. ObrotyAsortymentow has one row per
 * product with purchase and issue counts, sums, prices and stock. Dostawy and Wydanie hold the
 * single deliveries and issues of one product. None of the tables calls Klucz, so none has a Find
 * method, and ObrotyAsortymentow alone has a Remove method. ZbiorTypowany receives the three
 * instances in constructor order, and each property fetches its table back by its table name.
 */
using System;
using System.Data;

namespace Bravafen
{
    /// <summary>
    /// Obroty wg asortymentu (CtrlRaporty.DajObrotyAsortymentow): produkty z sumami dostaw i
    /// wydań oraz dostawy i wydania pojedynczego produktu. Liczniki i sumy, do których raport
    /// dodaje, zaczynają od 0 także wtedy, gdy zapytanie ich nie zwraca.
    /// </summary>
    public partial class DSProdukty : ZbiorTypowany
    {
        /// <summary>
        /// Each DSProdukty gets its own three newly built table instances.
        /// </summary>
        public DSProdukty() : base("DSProdukty", new ObrotyAsortymentowDataTable(), new DostawyDataTable(), new WydanieDataTable()) { }

        public ObrotyAsortymentowDataTable ObrotyAsortymentow { get { return Tabela<ObrotyAsortymentowDataTable>("ObrotyAsortymentow"); } }
        public DostawyDataTable Dostawy { get { return Tabela<DostawyDataTable>("Dostawy"); } }
        public WydanieDataTable Wydanie { get { return Tabela<WydanieDataTable>("Wydanie"); } }

        public partial class ObrotyAsortymentowDataTable : TabelaTypowana<ObrotyAsortymentowRow>
        {
            /// <summary>
            /// Twenty-two columns. The four counters LiczbaDostaw, LiczbaDniDostaw, LiczbaWydan and
            /// LiczbaDniWydan get 0 as a second argument. The bought and issued quantity and value
            /// sums, with CenaMinB and CenaMaxB, get 0m. Each literal's type matches its column: 0
            /// for int and 0m for decimal. CenaSredniaB, OstCenaB, StanIlosc, StanWartoscB and both
            /// dates get no second argument.
            /// </summary>
            public ObrotyAsortymentowDataTable() : base("ObrotyAsortymentow",
                K<int>("IdProduktu"), K<string>("Nazwa"), K<string>("Jm"), K<decimal>("Przelicz"), K<string>("Przelicznik"),
                K<DateTime>("PierwszyZakup"), K<DateTime>("OstatniZakup"), K<int>("LiczbaDostaw", 0), K<int>("LiczbaDniDostaw", 0),
                K<decimal>("KupionaIlosc", 0m), K<decimal>("KupionaWartoscN", 0m), K<decimal>("KupionaWartoscB", 0m),
                K<decimal>("CenaMinB", 0m), K<decimal>("CenaMaxB", 0m), K<decimal>("CenaSredniaB"), K<decimal>("OstCenaB"),
                K<int>("LiczbaWydan", 0), K<int>("LiczbaDniWydan", 0), K<decimal>("WydanaIlosc", 0m), K<decimal>("WydanaWartoscB", 0m),
                K<decimal>("StanIlosc"), K<decimal>("StanWartoscB"))
            { }

            /// <summary>
            /// Rows.Remove drops the row at once, as Delete plus AcceptChanges would. Do not call
            /// it inside a foreach over Rows, which throws InvalidOperationException when the
            /// collection changes.
            /// </summary>
            public void RemoveObrotyAsortymentowRow(ObrotyAsortymentowRow row) { Rows.Remove(row); }
        }

        public partial class ObrotyAsortymentowRow : WierszTypowany
        {
            internal ObrotyAsortymentowRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// There are twenty-one properties, each named like its column. Nazwa is the one column
            /// with no property.
            /// </summary>
            public int IdProduktu { get { return Daj<int>(); } set { Ustaw(value); } }
            public string Jm { get { return Daj<string>(); } set { Ustaw(value); } }
            public decimal Przelicz { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public string Przelicznik { get { return Daj<string>(); } set { Ustaw(value); } }
            public DateTime PierwszyZakup { get { return Daj<DateTime>(); } set { Ustaw(value); } }
            public DateTime OstatniZakup { get { return Daj<DateTime>(); } set { Ustaw(value); } }
            public int LiczbaDostaw { get { return Daj<int>(); } set { Ustaw(value); } }
            public int LiczbaDniDostaw { get { return Daj<int>(); } set { Ustaw(value); } }
            public decimal KupionaIlosc { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal KupionaWartoscN { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal KupionaWartoscB { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal CenaMinB { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal CenaMaxB { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal CenaSredniaB { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal OstCenaB { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public int LiczbaWydan { get { return Daj<int>(); } set { Ustaw(value); } }
            public int LiczbaDniWydan { get { return Daj<int>(); } set { Ustaw(value); } }
            public decimal WydanaIlosc { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal WydanaWartoscB { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal StanIlosc { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal StanWartoscB { get { return Daj<decimal>(); } set { Ustaw(value); } }

            /// <summary>
            /// Only the two purchase dates have null checks, and no column in this row has a null
            /// setter.
            /// </summary>
            public bool IsPierwszyZakupNull() { return JestNull("PierwszyZakup"); }
            public bool IsOstatniZakupNull() { return JestNull("OstatniZakup"); }
        }

        public partial class DostawyDataTable : TabelaTypowana<DostawyRow>
        {
            /// <summary>
            /// This Dostawy belongs to DSProdukty and is a different class from
            /// DSRaporty.DostawyDataTable, which has other columns. Its five columns are a date and
            /// four decimals.
            /// </summary>
            public DostawyDataTable() : base("Dostawy",
                K<DateTime>("DataDostawy"), K<decimal>("Ilosc"), K<decimal>("CenaJedn"), K<decimal>("Wartosc"), K<decimal>("WartoscNetto"))
            { }
        }

        public partial class DostawyRow : WierszTypowany
        {
            internal DostawyRow(DataRowBuilder rb) : base(rb) { }

            public DateTime DataDostawy { get { return Daj<DateTime>(); } set { Ustaw(value); } }
            public decimal Ilosc { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal CenaJedn { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal Wartosc { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal WartoscNetto { get { return Daj<decimal>(); } set { Ustaw(value); } }
        }

        public partial class WydanieDataTable : TabelaTypowana<WydanieRow>
        {
            /// <summary>
            /// Three columns: a DateTime DataPosilku, then Ilosc and WartoscP as decimals. Like
            /// Dostawy it has no key, and its rows keep the order in which they were added.
            /// </summary>
            public WydanieDataTable() : base("Wydanie",
                K<DateTime>("DataPosilku"), K<decimal>("Ilosc"), K<decimal>("WartoscP"))
            { }
        }

        public partial class WydanieRow : WierszTypowany
        {
            internal WydanieRow(DataRowBuilder rb) : base(rb) { }

            public DateTime DataPosilku { get { return Daj<DateTime>(); } set { Ustaw(value); } }
            public decimal Ilosc { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal WartoscP { get { return Daj<decimal>(); } set { Ustaw(value); } }
        }
    }
}
