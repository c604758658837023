/*
 * Keeps one typed table of deliveries holding the delivery id, invoice number, value and the
 * Wybrano flag. It is registered with ZbiorTypowany as DSDostawyDostawcy, and the DostawyDostawcy
 * property reads it back by the string "DostawyDostawcy", which must stay equal to the name the
 * table passes to its base constructor.
 */
using System;
using System.Data;

namespace Bravafen
{
    /// <summary>
    /// Dostawy za okres lub dostawcy (Dostawy.DajDostawyZaOkres, DajDostawyDostawcyZaOkres) z
    /// zaznaczeniem Wybrano, które nie pochodzi z zapytania: nowy wiersz ma false.
    /// </summary>
    public partial class DSDostawyDostawcy : ZbiorTypowany
    {
        public DSDostawyDostawcy() : base("DSDostawyDostawcy", new DostawyDostawcyDataTable()) { }

        public DostawyDostawcyDataTable DostawyDostawcy { get { return Tabela<DostawyDostawcyDataTable>("DostawyDostawcy"); } }

        public partial class DostawyDostawcyDataTable : TabelaTypowana<DostawyDostawcyRow>
        {
            /// <summary>
            /// Wybrano is the only one of the four columns given a second argument. The row class
            /// has one property per column, each named like its column.
            /// </summary>
            public DostawyDostawcyDataTable() : base("DostawyDostawcy",
                K<int>("IdDostawy"), K<string>("Faktura"), K<decimal>("Wartosc"), K<bool>("Wybrano", false))
            { }
        }

        public partial class DostawyDostawcyRow : WierszTypowany
        {
            internal DostawyDostawcyRow(DataRowBuilder rb) : base(rb) { }

            public int IdDostawy { get { return Daj<int>(); } set { Ustaw(value); } }
            public string Faktura { get { return Daj<string>(); } set { Ustaw(value); } }
            public decimal Wartosc { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public bool Wybrano { get { return Daj<bool>(); } set { Ustaw(value); } }
        }
    }
}
