/*
 * Holds two typed tables for the invoice and delivery check report, Faktury and Dostawy. Neither
 * table has a key, and each has a Remove method for taking rows out of the result. The constructor
 * registers both with ZbiorTypowany, and the two properties fetch them back by the names the
 * tables give their base constructors. In both row classes every column has a property with the
 * same name.
 */
using System;
using System.Data;

namespace Bravafen
{
    /// <summary>
    /// Raport "Sprawdzenie faktur i dostaw za okres": faktury i dostawy z różnych miesięcy.
    /// </summary>
    public partial class DSFakturyDostawy : ZbiorTypowany
    {
        public DSFakturyDostawy() : base("DSFakturyDostawy", new FakturyDataTable(), new DostawyDataTable()) { }

        public FakturyDataTable Faktury { get { return Tabela<FakturyDataTable>("Faktury"); } }
        public DostawyDataTable Dostawy { get { return Tabela<DostawyDataTable>("Dostawy"); } }

        public partial class FakturyDataTable : TabelaTypowana<FakturyRow>
        {
            /// <summary>
            /// These eight columns match DSDostawcyFaktury.FakturyDataTable in names, order and
            /// types, but live in a separate class. There is no Klucz call here, so rows are
            /// reached through Rows, not a Find method.
            /// </summary>
            public FakturyDataTable() : base("Faktury",
                K<string>("IdDostawcy"), K<string>("Faktura"), K<bool>("DokWZ"), K<DateTime>("DataWystawienia"),
                K<DateTime>("DataDostawy"), K<decimal>("Wartosc"), K<decimal>("WartoscNetto"), K<decimal>("WartoscVAT"))
            { }

            /// <summary>
            /// Rows.Remove takes the row out of the collection at once, the same as Delete followed
            /// by AcceptChanges, so no Deleted row stays behind. Calling it inside a foreach over
            /// Rows throws InvalidOperationException, so collect the rows to drop first.
            /// </summary>
            public void RemoveFakturyRow(FakturyRow row) { Rows.Remove(row); }
        }

        public partial class FakturyRow : WierszTypowany
        {
            internal FakturyRow(DataRowBuilder rb) : base(rb) { }

            public string IdDostawcy { get { return Daj<string>(); } set { Ustaw(value); } }
            public string Faktura { get { return Daj<string>(); } set { Ustaw(value); } }
            public bool DokWZ { get { return Daj<bool>(); } set { Ustaw(value); } }
            public DateTime DataWystawienia { get { return Daj<DateTime>(); } set { Ustaw(value); } }
            public DateTime DataDostawy { get { return Daj<DateTime>(); } set { Ustaw(value); } }
            public decimal Wartosc { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal WartoscNetto { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal WartoscVAT { get { return Daj<decimal>(); } set { Ustaw(value); } }
        }

        public partial class DostawyDataTable : TabelaTypowana<DostawyRow>
        {
            /// <summary>
            /// Unlike Faktury, each delivery row carries the product as IdProduktu and Nazwa and
            /// both dates. Only DataWystawienia has a null setter.
            /// </summary>
            public DostawyDataTable() : base("Dostawy",
                K<int>("IdDostawy"), K<int>("IdProduktu"), K<string>("Nazwa"), K<string>("IdDostawcy"),
                K<string>("Faktura"), K<DateTime>("DataDostawy"), K<DateTime>("DataWystawienia"), K<decimal>("Wartosc"))
            { }

            public void RemoveDostawyRow(DostawyRow row) { Rows.Remove(row); }
        }

        public partial class DostawyRow : WierszTypowany
        {
            internal DostawyRow(DataRowBuilder rb) : base(rb) { }

            public int IdDostawy { get { return Daj<int>(); } set { Ustaw(value); } }
            public int IdProduktu { get { return Daj<int>(); } set { Ustaw(value); } }
            public string Nazwa { get { return Daj<string>(); } set { Ustaw(value); } }
            public string IdDostawcy { get { return Daj<string>(); } set { Ustaw(value); } }
            public string Faktura { get { return Daj<string>(); } set { Ustaw(value); } }
            public DateTime DataDostawy { get { return Daj<DateTime>(); } set { Ustaw(value); } }
            public DateTime DataWystawienia { get { return Daj<DateTime>(); } set { Ustaw(value); } }
            public decimal Wartosc { get { return Daj<decimal>(); } set { Ustaw(value); } }

            /// <summary>
            /// This clears the issue date to DBNull, which the DateTime property itself cannot be
            /// given.
            /// </summary>
            public void SetDataWystawieniaNull() { UstawNull("DataWystawienia"); }
        }
    }
}
