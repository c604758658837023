/*
 * Gathers the twelve typed tables the reports fill: per-meal rows and their sums, per-day counts
 * for meals 1 to 6 and their sums, Skladniki, category norm figures, issues and deliveries with
 * values before and after, StanMag, StanMagPoczKonc and CPV turnover. The constructor hands all
 * twelve instances to ZbiorTypowany, and each property fetches its table back by the name the
 * table gives its own base constructor. Three tables call Klucz and offer a Find method. Posilki1
 * and PosilkiSuma1 share one column builder and one abstract row class, WierszPosilkowDnia.
 */
using System;
using System.Data;

namespace Bravafen
{
    /// <summary>
    /// Dane raportów CtrlRaporty. Tabela "Kategorie" (Kategorie.DajWszystko) powstaje przy
    /// wypełnianiu, a kolumny zapytań, których tu nie ma, dochodzą jako nietypowane.
    /// </summary>
    public partial class DSRaporty : ZbiorTypowany
    {
        /// <summary>
        /// The order of arguments here has no link to the order of the properties below, because
        /// each property passes a table name to Tabela rather than a position.
        /// </summary>
        public DSRaporty() : base("DSRaporty",
            new PosilkiDataTable(), new PosilkiSumaDataTable(), new Posilki1DataTable(), new PosilkiSuma1DataTable(),
            new SkladnikiDataTable(), new VNormyKategoriiDataTable(), new WydanieDataTable(), new WydanieDoRaportuDataTable(),
            new DostawyDataTable(), new StanMagDataTable(), new StanMagPoczKoncDataTable(), new ObrotyKategoriiCPVDataTable())
        { }

        /// <summary>
        /// Every string in this block equals the name the matching class passes to its base
        /// constructor, for example "Posilki1" for Posilki1DataTable. The compiler does not check
        /// that they match, so rename both sides together.
        /// </summary>
        public PosilkiDataTable Posilki { get { return Tabela<PosilkiDataTable>("Posilki"); } }
        public PosilkiSumaDataTable PosilkiSuma { get { return Tabela<PosilkiSumaDataTable>("PosilkiSuma"); } }
        public Posilki1DataTable Posilki1 { get { return Tabela<Posilki1DataTable>("Posilki1"); } }
        public PosilkiSuma1DataTable PosilkiSuma1 { get { return Tabela<PosilkiSuma1DataTable>("PosilkiSuma1"); } }
        public SkladnikiDataTable Skladniki { get { return Tabela<SkladnikiDataTable>("Skladniki"); } }
        public VNormyKategoriiDataTable VNormyKategorii { get { return Tabela<VNormyKategoriiDataTable>("VNormyKategorii"); } }
        public WydanieDataTable Wydanie { get { return Tabela<WydanieDataTable>("Wydanie"); } }
        public WydanieDoRaportuDataTable WydanieDoRaportu { get { return Tabela<WydanieDoRaportuDataTable>("WydanieDoRaportu"); } }
        public DostawyDataTable Dostawy { get { return Tabela<DostawyDataTable>("Dostawy"); } }
        public StanMagDataTable StanMag { get { return Tabela<StanMagDataTable>("StanMag"); } }
        public StanMagPoczKoncDataTable StanMagPoczKonc { get { return Tabela<StanMagPoczKoncDataTable>("StanMagPoczKonc"); } }
        public ObrotyKategoriiCPVDataTable ObrotyKategoriiCPV { get { return Tabela<ObrotyKategoriiCPVDataTable>("ObrotyKategoriiCPV"); } }

        #region Posilki, PosilkiSuma

        /// <summary>
        /// Posiłki z tabeli Posilki oraz wartości liczone w raportach. Kolejność kolumn to
        /// kolejność parametrów AddPosilkiRow.
        /// </summary>
        public partial class PosilkiDataTable : TabelaTypowana<PosilkiRow>
        {
            /// <summary>
            /// Sixteen columns. The three counts are short, StawkaDzienna, KalOsoba, Wartosc and
            /// procentStawki are decimal, and Oper and DataCzas sit just before procentStawki and
            /// DzienTygodnia. The table calls no Klucz and has no Find method.
            /// </summary>
            public PosilkiDataTable() : base("Posilki",
                K<int>("Podmiot"), K<DateTime>("DataPosilku"), K<short>("Typ"), K<string>("NazwaPosilku"),
                K<short>("IloscDzieci"), K<short>("IloscPersonelu"), K<short>("IloscPracKuchni"), K<string>("RozkladOsob"),
                K<string>("Menu"), K<decimal>("StawkaDzienna"), K<decimal>("KalOsoba"), K<decimal>("Wartosc"),
                K<string>("Oper"), K<DateTime>("DataCzas"), K<decimal>("procentStawki"), K<string>("DzienTygodnia"))
            { }

            /// <summary>
            /// The parameters reach DodajWiersz in the same positions as the columns. IloscDzieci,
            /// IloscPersonelu and IloscPracKuchni are adjacent shorts, so a swap at a call site
            /// compiles unnoticed and stores the counts in the wrong columns.
            /// </summary>
            public PosilkiRow AddPosilkiRow(int Podmiot, DateTime DataPosilku, short Typ, string NazwaPosilku, short IloscDzieci,
                short IloscPersonelu, short IloscPracKuchni, string RozkladOsob, string Menu, decimal StawkaDzienna,
                decimal KalOsoba, decimal Wartosc, string Oper, DateTime DataCzas, decimal procentStawki, string DzienTygodnia)
            {
                return DodajWiersz(Podmiot, DataPosilku, Typ, NazwaPosilku, IloscDzieci, IloscPersonelu, IloscPracKuchni, RozkladOsob,
                    Menu, StawkaDzienna, KalOsoba, Wartosc, Oper, DataCzas, procentStawki, DzienTygodnia);
            }
        }

        public partial class PosilkiRow : WierszTypowany
        {
            internal PosilkiRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// PosilkiRow has properties for twelve of the sixteen columns; RozkladOsob, Menu, Oper
            /// and DataCzas have none.
            /// </summary>
            public int Podmiot { get { return Daj<int>(); } set { Ustaw(value); } }
            public DateTime DataPosilku { get { return Daj<DateTime>(); } set { Ustaw(value); } }
            public short Typ { get { return Daj<short>(); } set { Ustaw(value); } }
            public string NazwaPosilku { get { return Daj<string>(); } set { Ustaw(value); } }
            public short IloscDzieci { get { return Daj<short>(); } set { Ustaw(value); } }
            public short IloscPersonelu { get { return Daj<short>(); } set { Ustaw(value); } }
            public short IloscPracKuchni { get { return Daj<short>(); } set { Ustaw(value); } }
            public decimal StawkaDzienna { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal KalOsoba { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal Wartosc { get { return Daj<decimal>(); } set { Ustaw(value); } }
            /// <summary>
            /// procentStawki begins with a lower-case letter in both the column list and the
            /// property. Keep the two spelled alike when renaming, as Ustaw is given no column
            /// name.
            /// </summary>
            public decimal procentStawki { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public string DzienTygodnia { get { return Daj<string>(); } set { Ustaw(value); } }
        }

        /// <summary>
        /// Sumy posiłków wg (Podmiot, Typ); kolumny jak w Posilki, bez DzienTygodnia.
        /// </summary>
        public partial class PosilkiSumaDataTable : TabelaTypowana<PosilkiSumaRow>
        {
            /// <summary>
            /// These fifteen columns are the first fifteen of Posilki, with the same names, order
            /// and types.
            /// </summary>
            public PosilkiSumaDataTable() : base("PosilkiSuma",
                K<int>("Podmiot"), K<DateTime>("DataPosilku"), K<short>("Typ"), K<string>("NazwaPosilku"),
                K<short>("IloscDzieci"), K<short>("IloscPersonelu"), K<short>("IloscPracKuchni"), K<string>("RozkladOsob"),
                K<string>("Menu"), K<decimal>("StawkaDzienna"), K<decimal>("KalOsoba"), K<decimal>("Wartosc"),
                K<string>("Oper"), K<DateTime>("DataCzas"), K<decimal>("procentStawki"))
            {
                // FindByPodmiotTyp searches by these two columns in this order: Podmiot first,
                // then Typ.
                Klucz("Podmiot", "Typ");
            }

            /// <summary>
            /// The fifteen parameters follow the column order above and end at procentStawki.
            /// </summary>
            public PosilkiSumaRow AddPosilkiSumaRow(int Podmiot, DateTime DataPosilku, short Typ, string NazwaPosilku, short IloscDzieci,
                short IloscPersonelu, short IloscPracKuchni, string RozkladOsob, string Menu, decimal StawkaDzienna,
                decimal KalOsoba, decimal Wartosc, string Oper, DateTime DataCzas, decimal procentStawki)
            {
                return DodajWiersz(Podmiot, DataPosilku, Typ, NazwaPosilku, IloscDzieci, IloscPersonelu, IloscPracKuchni, RozkladOsob,
                    Menu, StawkaDzienna, KalOsoba, Wartosc, Oper, DataCzas, procentStawki);
            }

            /// <summary>
            /// Typ is short, so a Typ held in an int variable needs a cast here, while an in-range
            /// constant such as 1 converts on its own.
            /// </summary>
            public PosilkiSumaRow FindByPodmiotTyp(int Podmiot, short Typ) { return Znajdz(Podmiot, Typ); }
        }

        public partial class PosilkiSumaRow : WierszTypowany
        {
            internal PosilkiSumaRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Only the three counts and Wartosc have properties; the other eleven columns have
            /// none.
            /// </summary>
            public short IloscDzieci { get { return Daj<short>(); } set { Ustaw(value); } }
            public short IloscPersonelu { get { return Daj<short>(); } set { Ustaw(value); } }
            public short IloscPracKuchni { get { return Daj<short>(); } set { Ustaw(value); } }
            public decimal Wartosc { get { return Daj<decimal>(); } set { Ustaw(value); } }
        }

        #endregion

        #region Posilki1, PosilkiSuma1

        /// <summary>
        /// Kolumny wspólne tabel Posilki1 i PosilkiSuma1: dzień i liczby osób dla posiłków 1..6.
        /// </summary>
        private static DataColumn[] KolumnyPosilkowDnia()
        {
            // A new set of DataColumn objects is built on every call. A DataColumn can belong to
            // one DataTable only, and adding it to a second throws ArgumentException, so Posilki1
            // and PosilkiSuma1 each take their own array from a separate call. The 21 columns are
            // DataPosilku, then IloscDzieci, IloscPersonelu and IloscPracKuchni numbered 1 to 6 as
            // int, then Wartosc and Srednio as decimal. These counts are int here, while Posilki
            // stores its counts as short.
            return new DataColumn[] {
                new DataColumn("DataPosilku", typeof(DateTime)),
                new DataColumn("IloscDzieci1", typeof(int)), new DataColumn("IloscDzieci2", typeof(int)),
                new DataColumn("IloscDzieci3", typeof(int)), new DataColumn("IloscDzieci4", typeof(int)),
                new DataColumn("IloscDzieci5", typeof(int)), new DataColumn("IloscDzieci6", typeof(int)),
                new DataColumn("IloscPersonelu1", typeof(int)), new DataColumn("IloscPersonelu2", typeof(int)),
                new DataColumn("IloscPersonelu3", typeof(int)), new DataColumn("IloscPersonelu4", typeof(int)),
                new DataColumn("IloscPersonelu5", typeof(int)), new DataColumn("IloscPersonelu6", typeof(int)),
                new DataColumn("IloscPracKuchni1", typeof(int)), new DataColumn("IloscPracKuchni2", typeof(int)),
                new DataColumn("IloscPracKuchni3", typeof(int)), new DataColumn("IloscPracKuchni4", typeof(int)),
                new DataColumn("IloscPracKuchni5", typeof(int)), new DataColumn("IloscPracKuchni6", typeof(int)),
                new DataColumn("Wartosc", typeof(decimal)), new DataColumn("Srednio", typeof(decimal)) };
        }

        /// <summary>
        /// Abstract base for Posilki1Row and PosilkiSuma1Row that gives both the 21 properties
        /// matching KolumnyPosilkowDnia. A column added there needs a property added here to be
        /// reachable by name through a typed row.
        /// </summary>
        public abstract class WierszPosilkowDnia : WierszTypowany
        {
            /// <summary>
            /// Protected, so derived rows call it, each passing on the DataRowBuilder its table
            /// supplies.
            /// </summary>
            protected WierszPosilkowDnia(DataRowBuilder rb) : base(rb) { }

            public DateTime DataPosilku { get { return Daj<DateTime>(); } set { Ustaw(value); } }
            /// <summary>
            /// The suffixes 1 to 6 line up across the three groups, so IloscDzieci3,
            /// IloscPersonelu3 and IloscPracKuchni3 share the same numbered position.
            /// </summary>
            public int IloscDzieci1 { get { return Daj<int>(); } set { Ustaw(value); } }
            public int IloscDzieci2 { get { return Daj<int>(); } set { Ustaw(value); } }
            public int IloscDzieci3 { get { return Daj<int>(); } set { Ustaw(value); } }
            public int IloscDzieci4 { get { return Daj<int>(); } set { Ustaw(value); } }
            public int IloscDzieci5 { get { return Daj<int>(); } set { Ustaw(value); } }
            public int IloscDzieci6 { get { return Daj<int>(); } set { Ustaw(value); } }
            public int IloscPersonelu1 { get { return Daj<int>(); } set { Ustaw(value); } }
            public int IloscPersonelu2 { get { return Daj<int>(); } set { Ustaw(value); } }
            public int IloscPersonelu3 { get { return Daj<int>(); } set { Ustaw(value); } }
            public int IloscPersonelu4 { get { return Daj<int>(); } set { Ustaw(value); } }
            public int IloscPersonelu5 { get { return Daj<int>(); } set { Ustaw(value); } }
            public int IloscPersonelu6 { get { return Daj<int>(); } set { Ustaw(value); } }
            public int IloscPracKuchni1 { get { return Daj<int>(); } set { Ustaw(value); } }
            public int IloscPracKuchni2 { get { return Daj<int>(); } set { Ustaw(value); } }
            public int IloscPracKuchni3 { get { return Daj<int>(); } set { Ustaw(value); } }
            public int IloscPracKuchni4 { get { return Daj<int>(); } set { Ustaw(value); } }
            public int IloscPracKuchni5 { get { return Daj<int>(); } set { Ustaw(value); } }
            public int IloscPracKuchni6 { get { return Daj<int>(); } set { Ustaw(value); } }
            public decimal Wartosc { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal Srednio { get { return Daj<decimal>(); } set { Ustaw(value); } }
        }

        public partial class Posilki1DataTable : TabelaTypowana<Posilki1Row>
        {
            /// <summary>
            /// This table shares its column list with PosilkiSuma1 but adds a key on DataPosilku,
            /// which FindByDataPosilku searches by.
            /// </summary>
            public Posilki1DataTable() : base("Posilki1", KolumnyPosilkowDnia())
            {
                Klucz("DataPosilku");
            }

            /// <summary>
            /// Build a row here, fill it, then pass it to AddPosilki1Row. Rows.Add throws
            /// ArgumentException for a row already in the table.
            /// </summary>
            public Posilki1Row NewPosilki1Row() { return NowyWiersz(); }
            public void AddPosilki1Row(Posilki1Row row) { Rows.Add(row); }
            public Posilki1Row FindByDataPosilku(DateTime DataPosilku) { return Znajdz(DataPosilku); }
        }

        public partial class Posilki1Row : WierszPosilkowDnia
        {
            internal Posilki1Row(DataRowBuilder rb) : base(rb) { }
        }

        public partial class PosilkiSuma1DataTable : TabelaTypowana<PosilkiSuma1Row>
        {
            /// <summary>
            /// It has the same columns as Posilki1 but makes no Klucz call, so it has only New and
            /// Add methods and no lookup.
            /// </summary>
            public PosilkiSuma1DataTable() : base("PosilkiSuma1", KolumnyPosilkowDnia()) { }

            public PosilkiSuma1Row NewPosilkiSuma1Row() { return NowyWiersz(); }
            public void AddPosilkiSuma1Row(PosilkiSuma1Row row) { Rows.Add(row); }
        }

        public partial class PosilkiSuma1Row : WierszPosilkowDnia
        {
            internal PosilkiSuma1Row(DataRowBuilder rb) : base(rb) { }
        }

        #endregion

        #region Skladniki, VNormyKategorii

        public partial class SkladnikiDataTable : TabelaTypowana<SkladnikiRow>
        {
            /// <summary>
            /// Five columns, a Nazwa string and four decimals, in the order AddSkladnikiRow takes
            /// them; the table has no key.
            /// </summary>
            public SkladnikiDataTable() : base("Skladniki",
                K<string>("Nazwa"), K<decimal>("WydanieKuchnia"), K<decimal>("DoWykonania"), K<decimal>("Spozycie"), K<decimal>("ProcRealizacji"))
            { }

            /// <summary>
            /// WydanieKuchnia, DoWykonania, Spozycie and ProcRealizacji are four adjacent decimals,
            /// so only their order at the call site decides which column gets which value.
            /// </summary>
            public SkladnikiRow AddSkladnikiRow(string Nazwa, decimal WydanieKuchnia, decimal DoWykonania, decimal Spozycie, decimal ProcRealizacji)
            {
                return DodajWiersz(Nazwa, WydanieKuchnia, DoWykonania, Spozycie, ProcRealizacji);
            }
        }

        public partial class SkladnikiRow : WierszTypowany
        {
            internal SkladnikiRow(DataRowBuilder rb) : base(rb) { }

            public string Nazwa { get { return Daj<string>(); } set { Ustaw(value); } }
            public decimal WydanieKuchnia { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal DoWykonania { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal Spozycie { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal ProcRealizacji { get { return Daj<decimal>(); } set { Ustaw(value); } }
        }

        /// <summary>
        /// Gramy kategorii na osobę wg posiłków (Module1.VNormyKategorii, VNormyKategoriiNext).
        /// </summary>
        public partial class VNormyKategoriiDataTable : TabelaTypowana<VNormyKategoriiRow>
        {
            /// <summary>
            /// Eight columns, with Typ as short and Nr as int. Klucz below gets the pair
            /// IdKategorii and Typ, and FindByIdKategoriiTyp takes the pair in the same order.
            /// </summary>
            public VNormyKategoriiDataTable() : base("VNormyKategorii",
                K<int>("IdKategorii"), K<string>("Nazwa"), K<short>("Typ"), K<decimal>("Norma"),
                K<decimal>("SIloscGramow"), K<decimal>("OgolemGramow"), K<decimal>("ProcNormy"), K<int>("Nr"))
            {
                Klucz("IdKategorii", "Typ");
            }

            /// <summary>
            /// The eight values follow the column order. Norma, SIloscGramow, OgolemGramow and
            /// ProcNormy are adjacent decimals, so a swap between them compiles unnoticed.
            /// </summary>
            public VNormyKategoriiRow AddVNormyKategoriiRow(int IdKategorii, string Nazwa, short Typ, decimal Norma,
                decimal SIloscGramow, decimal OgolemGramow, decimal ProcNormy, int Nr)
            {
                return DodajWiersz(IdKategorii, Nazwa, Typ, Norma, SIloscGramow, OgolemGramow, ProcNormy, Nr);
            }

            public VNormyKategoriiRow FindByIdKategoriiTyp(int IdKategorii, short Typ) { return Znajdz(IdKategorii, Typ); }
            /// <summary>
            /// Rows.Remove takes the row out at once, the same as Delete then AcceptChanges.
            /// Removing inside a foreach over Rows throws InvalidOperationException, so collect the
            /// rows to drop first.
            /// </summary>
            public void RemoveVNormyKategoriiRow(VNormyKategoriiRow row) { Rows.Remove(row); }
        }

        public partial class VNormyKategoriiRow : WierszTypowany
        {
            internal VNormyKategoriiRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Only Typ, SIloscGramow, OgolemGramow and Nr have properties; IdKategorii, Nazwa,
            /// Norma and ProcNormy have none.
            /// </summary>
            public short Typ { get { return Daj<short>(); } set { Ustaw(value); } }
            public decimal SIloscGramow { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal OgolemGramow { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public int Nr { get { return Daj<int>(); } set { Ustaw(value); } }
        }

        #endregion

        #region Wydanie, WydanieDoRaportu, Dostawy

        /// <summary>
        /// Wydania z dostaw (karta materiałowa). Posilek wpisuje raport.
        /// </summary>
        public partial class WydanieDataTable : TabelaTypowana<WydanieRow>
        {
            /// <summary>
            /// Seven columns: Typ as short, five decimals from Ilosc to WartPo, and the Posilek
            /// string last.
            /// </summary>
            public WydanieDataTable() : base("Wydanie",
                K<short>("Typ"), K<decimal>("Ilosc"), K<decimal>("StanPrzed"), K<decimal>("StanPo"),
                K<decimal>("WartoscP"), K<decimal>("WartPo"), K<string>("Posilek"))
            { }
        }

        public partial class WydanieRow : WierszTypowany
        {
            internal WydanieRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// WydanieRow has properties for the first six columns; Posilek has none.
            /// </summary>
            public short Typ { get { return Daj<short>(); } set { Ustaw(value); } }
            public decimal Ilosc { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal StanPrzed { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal StanPo { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal WartoscP { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal WartPo { get { return Daj<decimal>(); } set { Ustaw(value); } }
        }

        public partial class WydanieDoRaportuDataTable : TabelaTypowana<WydanieDoRaportuRow>
        {
            /// <summary>
            /// Two columns only, a short Typ and its NazwaPosilku, each with a property on the row.
            /// </summary>
            public WydanieDoRaportuDataTable() : base("WydanieDoRaportu", K<short>("Typ"), K<string>("NazwaPosilku")) { }
        }

        public partial class WydanieDoRaportuRow : WierszTypowany
        {
            internal WydanieDoRaportuRow(DataRowBuilder rb) : base(rb) { }

            public short Typ { get { return Daj<short>(); } set { Ustaw(value); } }
            public string NazwaPosilku { get { return Daj<string>(); } set { Ustaw(value); } }
        }

        public partial class DostawyDataTable : TabelaTypowana<DostawyRow>
        {
            /// <summary>
            /// Seven columns. Unlike DSProdukty.DostawyDataTable, this one carries IdDostawy and
            /// the StanPrzed, StanPo and WartPo columns it shares by name with Wydanie.
            /// </summary>
            public DostawyDataTable() : base("Dostawy",
                K<int>("IdDostawy"), K<decimal>("Ilosc"), K<decimal>("CenaJedn"), K<decimal>("Wartosc"),
                K<decimal>("StanPrzed"), K<decimal>("StanPo"), K<decimal>("WartPo"))
            { }
        }

        public partial class DostawyRow : WierszTypowany
        {
            internal DostawyRow(DataRowBuilder rb) : base(rb) { }

            public int IdDostawy { get { return Daj<int>(); } set { Ustaw(value); } }
            public decimal Ilosc { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal CenaJedn { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal Wartosc { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal StanPrzed { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal StanPo { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal WartPo { get { return Daj<decimal>(); } set { Ustaw(value); } }
        }

        #endregion

        #region StanMag, StanMagPoczKonc, ObrotyKategoriiCPV

        /// <summary>
        /// Stan magazynu na dzień (Produkty.AktualnyStanMagazynu); raporty czytają kolumny po nazwie.
        /// </summary>
        public partial class StanMagDataTable : TabelaTypowana<StanMagRow>
        {
            /// <summary>
            /// Four columns, an int IdProduktu and three decimals; StanMagRow defines no properties
            /// for them.
            /// </summary>
            public StanMagDataTable() : base("StanMag",
                K<int>("IdProduktu"), K<decimal>("Stan"), K<decimal>("CenaJedn"), K<decimal>("WartoscP"))
            { }
        }

        public partial class StanMagRow : WierszTypowany
        {
            internal StanMagRow(DataRowBuilder rb) : base(rb) { }
        }

        public partial class StanMagPoczKoncDataTable : TabelaTypowana<StanMagPoczKoncRow>
        {
            /// <summary>
            /// Two decimal columns, IloscBZ and WartoscBZ, both with properties on the row.
            /// </summary>
            public StanMagPoczKoncDataTable() : base("StanMagPoczKonc", K<decimal>("IloscBZ"), K<decimal>("WartoscBZ")) { }
        }

        public partial class StanMagPoczKoncRow : WierszTypowany
        {
            internal StanMagPoczKoncRow(DataRowBuilder rb) : base(rb) { }

            public decimal IloscBZ { get { return Daj<decimal>(); } set { Ustaw(value); } }
            public decimal WartoscBZ { get { return Daj<decimal>(); } set { Ustaw(value); } }
        }

        /// <summary>
        /// Obroty wg kategorii CPV (KategorieCPV.ObrotyWgKategorii*) albo wg dostawców
        /// (Dostawcy.ObrotyWgDostawcow, z IdDostawcy jako NrCPV); czytana po nazwie kolumn.
        /// </summary>
        public partial class ObrotyKategoriiCPVDataTable : TabelaTypowana<ObrotyKategoriiCPVRow>
        {
            /// <summary>
            /// Seven columns: NrCPV and Nazwa as strings, two decimal values, two dates and
            /// Faktura. ObrotyKategoriiCPVRow has no property for any of them.
            /// </summary>
            public ObrotyKategoriiCPVDataTable() : base("ObrotyKategoriiCPV",
                K<string>("NrCPV"), K<string>("Nazwa"), K<decimal>("Wartosc"), K<decimal>("WartoscNetto"),
                K<DateTime>("DataWystawienia"), K<DateTime>("DataDostawy"), K<string>("Faktura"))
            { }
        }

        public partial class ObrotyKategoriiCPVRow : WierszTypowany
        {
            internal ObrotyKategoriiCPVRow(DataRowBuilder rb) : base(rb) { }
        }

        #endregion
    }
}
