/*
 * Keeps one typed table, Kategorie, keyed by IdKategorii, with Nazwa, Wydano, DoWykonania,
 * ProcentWykonania and Nr for each category. Rows are added with all six values at once through
 * AddKategorieRow and found again by their id through FindByIdKategorii.
 */
using System;
using System.Data;

namespace Bravafen
{
    /// <summary>
    /// Wykonanie norm kategorii produktów (Module1.WyliczNormyKategorii).
    /// </summary>
    public partial class DSKategorie : ZbiorTypowany
    {
        public DSKategorie() : base("DSKategorie", new KategorieDataTable()) { }

        public KategorieDataTable Kategorie { get { return Tabela<KategorieDataTable>("Kategorie"); } }

        public partial class KategorieDataTable : TabelaTypowana<KategorieRow>
        {
            public KategorieDataTable() : base("Kategorie",
                K<int>("IdKategorii"), K<string>("Nazwa"), K<decimal>("Wydano"), K<decimal>("DoWykonania"),
                K<decimal>("ProcentWykonania"), K<int>("Nr"))
            {
                // FindByIdKategorii searches by this same single column.
                Klucz("IdKategorii");
            }

            /// <summary>
            /// The six parameters reach DodajWiersz in column order. Wydano, DoWykonania and
            /// ProcentWykonania are adjacent decimals, so swapping two of them at a call site still
            /// compiles and fills the wrong columns.
            /// </summary>
            public KategorieRow AddKategorieRow(int IdKategorii, string Nazwa, decimal Wydano, decimal DoWykonania, decimal ProcentWykonania, int Nr)
            {
                return DodajWiersz(IdKategorii, Nazwa, Wydano, DoWykonania, ProcentWykonania, Nr);
            }

            public KategorieRow FindByIdKategorii(int IdKategorii) { return Znajdz(IdKategorii); }
        }

        public partial class KategorieRow : WierszTypowany
        {
            internal KategorieRow(DataRowBuilder rb) : base(rb) { }

            public int IdKategorii { get { return Daj<int>(); } set { Ustaw(value); } }
            public string Nazwa { get { return Daj<string>(); } set { Ustaw(value); } }
            public decimal Wydano { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal DoWykonania { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal ProcentWykonania { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public int Nr { get { return Daj<int>(); } set { Ustaw(value); } }
        }
    }
}
