/*
 * Holds two typed tables for a report on collective invoices. Faktury holds single invoices, and
 * FakturyZbiorcze has one row per supplier and collective invoice number, with header values,
 * totals, WskFaktZb, Blad and Roznica. The constructor hands both table instances to
 * ZbiorTypowany. Each table property fetches its table back through Tabela<T>, using the same
 * string the table class gives its own base constructor. Each row property has the name of one
 * column, and its getter and setter pass no column name to Daj or Ustaw.
 */
using System;
using System.Data;

namespace Bravafen
{
    /// <summary>
    /// Faktury zbiorcze zestawione z sumami faktur składowych (CtrlRaporty.DajFakturyZbiorczeZaOkres).
    /// </summary>
    public partial class DSDostawcyFaktury : ZbiorTypowany
    {
        /// <summary>
        /// Every DSDostawcyFaktury gets its own two newly built table instances, in the order
        /// Faktury and then FakturyZbiorcze.
        /// </summary>
        public DSDostawcyFaktury() : base("DSDostawcyFaktury", new FakturyDataTable(), new FakturyZbiorczeDataTable()) { }

        /// <summary>
        /// The string here is the same one FakturyDataTable passes to its base constructor. The
        /// compiler does not check that the two stay equal, so rename them together.
        /// </summary>
        public FakturyDataTable Faktury { get { return Tabela<FakturyDataTable>("Faktury"); } }
        public FakturyZbiorczeDataTable FakturyZbiorcze { get { return Tabela<FakturyZbiorczeDataTable>("FakturyZbiorcze"); } }

        public partial class FakturyDataTable : TabelaTypowana<FakturyRow>
        {
            /// <summary>
            /// These eight columns have the same names, order and types as
            /// DSFakturyDostawy.FakturyDataTable, but the two are separate classes, so a change to
            /// one does not reach the other. This table calls no Klucz and has no Find method.
            /// </summary>
            public FakturyDataTable() : base("Faktury",
                K<string>("IdDostawcy"), K<string>("Faktura"), K<bool>("DokWZ"), K<DateTime>("DataWystawienia"),
                K<DateTime>("DataDostawy"), K<decimal>("Wartosc"), K<decimal>("WartoscNetto"), K<decimal>("WartoscVAT"))
            { }
        }

        public partial class FakturyRow : WierszTypowany
        {
            /// <summary>
            /// A DataRowBuilder is only supplied by a DataTable while it creates a row, so
            /// FakturyRow objects come from the table and never from a direct new.
            /// </summary>
            internal FakturyRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Property names match the column names in FakturyDataTable because Daj and Ustaw
            /// receive no column name here. When renaming, keep the property and the column spelled
            /// the same.
            /// </summary>
            public string IdDostawcy { get { return Daj<string>(); } set { Ustaw(value); } }
            public string Faktura { get { return Daj<string>(); } set { Ustaw(value); } }
            public bool DokWZ { get { return Daj<bool>(); } set { Ustaw(value); } }
            public DateTime DataWystawienia { get { return Daj<DateTime>(); } set { Ustaw(value); } }
            public DateTime DataDostawy { get { return Daj<DateTime>(); } set { Ustaw(value); } }
            public decimal Wartosc { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal WartoscNetto { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal WartoscVAT { get { return Daj<decimal>(); } set { Ustaw(value); } }

            /// <summary>
            /// These checks pass the column name as a string, so a property rename does not reach
            /// them. Call them before reading the DateTime properties, which have no null value
            /// they could return.
            /// </summary>
            public bool IsDataWystawieniaNull() { return JestNull("DataWystawienia"); }
            public bool IsDataDostawyNull() { return JestNull("DataDostawy"); }
        }

        public partial class FakturyZbiorczeDataTable : TabelaTypowana<FakturyZbiorczeRow>
        {
            /// <summary>
            /// Fifteen columns: the invoice header, Oper and DataCzas, the WskFaktZb flag, the
            /// three Poz totals with their own null checks, then Blad and Roznica.
            /// </summary>
            public FakturyZbiorczeDataTable() : base("FakturyZbiorcze",
                K<string>("IdDostawcy"), K<string>("FakturaZbiorcza"), K<DateTime>("DataWystawienia"), K<DateTime>("DataDostawy"),
                K<decimal>("Wartosc"), K<decimal>("WartoscNetto"), K<decimal>("WartoscVAT"), K<string>("Oper"),
                K<DateTime>("DataCzas"), K<bool>("WskFaktZb"), K<decimal>("WartoscPoz"), K<decimal>("WartoscNettoPoz"),
                K<decimal>("WartoscVATPoz"), K<string>("Blad"), K<decimal>("Roznica"))
            {
                // FindByIdDostawcyFakturaZbiorcza searches by this same pair in this same order:
                // supplier id first, then the collective invoice number.
                Klucz("IdDostawcy", "FakturaZbiorcza");
            }

            /// <summary>
            /// Fill a row made here, then pass it to AddFakturyZbiorczeRow. Rows.Add throws
            /// ArgumentException if the same row is added a second time.
            /// </summary>
            public FakturyZbiorczeRow NewFakturyZbiorczeRow() { return NowyWiersz(); }
            public void AddFakturyZbiorczeRow(FakturyZbiorczeRow row) { Rows.Add(row); }
            public FakturyZbiorczeRow FindByIdDostawcyFakturaZbiorcza(string IdDostawcy, string FakturaZbiorcza)
            {
                return Znajdz(IdDostawcy, FakturaZbiorcza);
            }
        }

        public partial class FakturyZbiorczeRow : WierszTypowany
        {
            internal FakturyZbiorczeRow(DataRowBuilder rb) : base(rb) { }

            public string IdDostawcy { get { return Daj<string>(); } set { Ustaw(value); } }
            public string FakturaZbiorcza { get { return Daj<string>(); } set { Ustaw(value); } }
            public DateTime DataWystawienia { get { return Daj<DateTime>(); } set { Ustaw(value); } }
            public DateTime DataDostawy { get { return Daj<DateTime>(); } set { Ustaw(value); } }
            public decimal Wartosc { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal WartoscNetto { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal WartoscVAT { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public string Oper { get { return Daj<string>(); } set { Ustaw(value); } }
            public DateTime DataCzas { get { return Daj<DateTime>(); } set { Ustaw(value); } }
            public bool WskFaktZb { get { return Daj<bool>(); } set { Ustaw(value); } }
            public decimal WartoscPoz { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal WartoscNettoPoz { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal WartoscVATPoz { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public string Blad { get { return Daj<string>(); } set { Ustaw(value); } }
            public decimal Roznica { get { return Daj<decimal>(); } set { Ustaw(value); } }

            /// <summary>
            /// Use these calls to clear a date to DBNull, since the DateTime properties cannot be
            /// given null.
            /// </summary>
            public void SetDataWystawieniaNull() { UstawNull("DataWystawienia"); }
            public void SetDataDostawyNull() { UstawNull("DataDostawy"); }
            /// <summary>
            /// The three Poz totals have null checks but no null setters. Test them before reading
            /// the decimal properties, which cannot return null.
            /// </summary>
            public bool IsWartoscPozNull() { return JestNull("WartoscPoz"); }
            public bool IsWartoscNettoPozNull() { return JestNull("WartoscNettoPoz"); }
            public bool IsWartoscVATPozNull() { return JestNull("WartoscVATPoz"); }
        }
    }
}
