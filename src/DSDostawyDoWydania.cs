/*
 * Keeps one typed table, SWyd, with one row per delivery of a product. Each row holds the
 * delivered and issued quantity, Stan, the delivery date, the product id, the unit price and the
 * Inwentaryzacja flag, plus Zaznaczona. ZbiorTypowany receives the table under the set name
 * DSDostawyDoWydania, and the SWyd property fetches it back by the string "SWyd".
 */
using System;
using System.Data;

namespace Bravafen
{
    /// <summary>
    /// Dostawy produktu, z których można wydać towar (CtrlWydania.DajDostawyDoWydaniaProduktu,
    /// MagazynCls.WydanieZMagazynu). Zaznaczona nie pochodzi z zapytania: nowy wiersz ma false.
    /// </summary>
    public partial class DSDostawyDoWydania : ZbiorTypowany
    {
        public DSDostawyDoWydania() : base("DSDostawyDoWydania", new SWydDataTable()) { }

        public SWydDataTable SWyd { get { return Tabela<SWydDataTable>("SWyd"); } }

        public partial class SWydDataTable : TabelaTypowana<SWydRow>
        {
            /// <summary>
            /// Of the nine columns, only Zaznaczona gets a second argument. SWydRow has one
            /// property per column, with the same names and in the same order.
            /// </summary>
            public SWydDataTable() : base("SWyd",
                K<int>("IdDostawy"), K<decimal>("IlDost"), K<decimal>("IlWyd"), K<decimal>("Stan"),
                K<DateTime>("DataDostawy"), K<int>("IdProduktu"), K<decimal>("CenaJedn"), K<bool>("Inwentaryzacja"),
                K<bool>("Zaznaczona", false))
            { }
        }

        public partial class SWydRow : WierszTypowany
        {
            /// <summary>
            /// Rows come from the table, since only a DataTable creating a row supplies a
            /// DataRowBuilder.
            /// </summary>
            internal SWydRow(DataRowBuilder rb) : base(rb) { }

            public int IdDostawy { get { return Daj<int>(); } set { Ustaw(value); } }
            public decimal IlDost { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal IlWyd { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal Stan { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public DateTime DataDostawy { get { return Daj<DateTime>(); } set { Ustaw(value); } }
            public int IdProduktu { get { return Daj<int>(); } set { Ustaw(value); } }
            public decimal CenaJedn { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public bool Inwentaryzacja { get { return Daj<bool>(); } set { Ustaw(value); } }
            public bool Zaznaczona { get { return Daj<bool>(); } set { Ustaw(value); } }
        }
    }
}
