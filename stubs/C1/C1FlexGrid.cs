// Stands in for ComponentOne C1FlexGrid (C1.Win.C1FlexGrid.dll): a read-only DataGridView with the
// C1 members that src/ uses (binding, fixed rows, row styles, SelChange, AfterDataRefresh).
//
// ColumnInfo (the columns shown, in order): items separated by '|', each "Name:Caption:Width[:Format]",
//   Name = the bound column, Caption = header text (empty = Name), Width in pixels (empty or 0 = default),
//   Format = a .NET format string for the cells (e.g. "N2"). Bound columns not listed are hidden.
//   An empty ColumnInfo shows every bound column.
//   Example: "PlecNazwa:Płeć:80|Wiek_od:Wiek od:60|Kalorie:Kalorie:70:N0"
// StyleInfo (C1's own notation, a subset): entries "StyleName{Key:Value;Key:Value;}" separated by
//   tabs or new lines. Keys ForeColor, BackColor (colour names, #RRGGBB or "r, g, b") and Format;
//   other keys are ignored. Normal = the cells, Fixed = the headers, Highlight = the selection,
//   Alternate = every other row, any other name = a named style in Styles.
//   Example: "Normal{ForeColor:Black;}\tFixed{BackColor:Control;}\tHighlight{BackColor:Highlight;}"
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public enum AllowSortingEnum { None, SingleColumn, MultiColumn }

    /// <summary>
    /// Grid bound to a DataTable, DataView, BindingSource or DataSet + DataMember. C1 counts the fixed
    /// (header) rows in Rows, so Rows[i] for i >= Rows.Fixed is data row i - Rows.Fixed. Rows follow the
    /// bound list; a row style belongs to the data row and is dropped when the list is reloaded, as in
    /// C1, so AfterDataRefresh handlers set it again.
    /// </summary>
    public class C1FlexGrid : DataGridView
    {
        private readonly RowCollection wiersze;
        private readonly CellStyleCollection style;
        private AllowSortingEnum sortowanie = AllowSortingEnum.SingleColumn;
        private string columnInfo = "";
        private string styleInfo = "";
        private CurrencyManager menedzer;
        private object ostatniRekord;
        private int ostatniIndeks = -1;
        private ConditionalWeakTable<object, CellStyle> styleWierszy = new ConditionalWeakTable<object, CellStyle>();

        public event EventHandler SelChange;
        public event ListChangedEventHandler AfterDataRefresh;

        public C1FlexGrid()
        {
            wiersze = new RowCollection(this);
            style = new CellStyleCollection(this);
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            ReadOnly = true;
            MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            RowHeadersWidth = 24;
        }

        [DefaultValue(AllowSortingEnum.SingleColumn)]
        public AllowSortingEnum AllowSorting
        {
            get { return sortowanie; }
            set { sortowanie = value; UstawKolumny(); }
        }

        /// <summary>Seconds after which an incremental search restarts (kept; the grid has no auto search).</summary>
        public double AutoSearchDelay { get; set; }

        public string ColumnInfo
        {
            get { return columnInfo; }
            set { columnInfo = value ?? ""; UstawKolumny(); }
        }

        public string StyleInfo
        {
            get { return styleInfo; }
            set { styleInfo = value ?? ""; style.CzytajStyleInfo(styleInfo); }
        }

        /// <summary>Setting the same source again reloads it, as C1 does.</summary>
        public new object DataSource
        {
            get { return base.DataSource; }
            set
            {
                if (ReferenceEquals(value, base.DataSource))
                {
                    UstawKolumny();
                    PoOdswiezeniu(new ListChangedEventArgs(ListChangedType.Reset, -1));
                }
                else
                    base.DataSource = value;
            }
        }

        public new RowCollection Rows { get { return wiersze; } }

        public CellStyleCollection Styles { get { return style; } }

        /// <summary>The currency manager of the bound list (null while unbound).</summary>
        protected CurrencyManager Menedzer
        {
            get
            {
                CurrencyManager cm = base.DataSource == null || BindingContext == null
                    ? null : BindingContext[base.DataSource, DataMember] as CurrencyManager;
                if (cm != menedzer)
                {
                    if (menedzer != null)
                    {
                        menedzer.PositionChanged -= Menedzer_PositionChanged;
                        menedzer.ListChanged -= Menedzer_ListChanged;
                    }
                    menedzer = cm;
                    if (menedzer != null)
                    {
                        menedzer.PositionChanged += Menedzer_PositionChanged;
                        menedzer.ListChanged += Menedzer_ListChanged;
                    }
                }
                return menedzer;
            }
        }

        private void Menedzer_PositionChanged(object sender, EventArgs e)
        {
            ZmianaWiersza();
        }

        private void Menedzer_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded
                || e.ListChangedType == ListChangedType.PropertyDescriptorChanged
                || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted)
                UstawKolumny();
            PoOdswiezeniu(e);
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            _ = Menedzer;
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            _ = Menedzer;
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            UstawKolumny();
        }

        /// <summary>Number of data rows.</summary>
        internal int LiczbaDanych
        {
            get
            {
                CurrencyManager cm = Menedzer;
                return cm != null ? cm.Count : base.Rows.Count;
            }
        }

        /// <summary>The bound item of data row <paramref name="indeks"/>.</summary>
        internal object ElementDanych(int indeks)
        {
            CurrencyManager cm = Menedzer;
            return cm != null ? cm.List[indeks] : base.Rows[indeks].DataBoundItem;
        }

        /// <summary>A row style is kept by data row (by grid row when unbound).</summary>
        private object KluczStylu(int indeks)
        {
            CurrencyManager cm = Menedzer;
            if (cm == null) return base.Rows[indeks];
            object el = cm.List[indeks];
            return el is DataRowView drv ? drv.Row : el;
        }

        internal CellStyle DajStylWiersza(int indeks)
        {
            return styleWierszy.TryGetValue(KluczStylu(indeks), out CellStyle st) ? st : null;
        }

        internal void UstawStylWiersza(int indeks, CellStyle styl)
        {
            object klucz = KluczStylu(indeks);
            styleWierszy.Remove(klucz);
            if (styl != null) styleWierszy.Add(klucz, styl);
            Invalidate();
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.RowIndex < 0 || e.RowIndex >= base.Rows.Count) return;
            object el = base.Rows[e.RowIndex].DataBoundItem;
            object klucz = el == null ? base.Rows[e.RowIndex] : el is DataRowView drv ? drv.Row : el;
            if (!styleWierszy.TryGetValue(klucz, out CellStyle styl)) return;
            if (!styl.Styl.ForeColor.IsEmpty) e.CellStyle.ForeColor = styl.Styl.ForeColor;
            if (!styl.Styl.BackColor.IsEmpty) e.CellStyle.BackColor = styl.Styl.BackColor;
            if (styl.Styl.Font != null) e.CellStyle.Font = styl.Styl.Font;
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            ZmianaWiersza();
        }

        private void PoOdswiezeniu(ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset)
                styleWierszy = new ConditionalWeakTable<object, CellStyle>();
            Invalidate();
            AfterDataRefresh?.Invoke(this, e);
            ZmianaWiersza();
        }

        /// <summary>Raises SelChange when the current record or its position differs from the last one reported.</summary>
        private void ZmianaWiersza()
        {
            CurrencyManager cm = Menedzer;
            int indeks = cm != null && cm.Count > 0 ? cm.Position : -1;
            object rekord = indeks >= 0 ? cm.Current : null;
            if (indeks == ostatniIndeks && ReferenceEquals(rekord, ostatniRekord)) return;
            ostatniIndeks = indeks;
            ostatniRekord = rekord;
            SelChange?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Index of the current data row in the bound list, -1 with none.</summary>
        protected int IndeksBiezacego
        {
            get
            {
                CurrencyManager cm = Menedzer;
                return cm != null && cm.Count > 0 ? cm.Position : -1;
            }
        }

        /// <summary>The bound item (usually a DataRowView) of the current row, null with none.</summary>
        protected object BiezacyElement
        {
            get { return IndeksBiezacego >= 0 ? Menedzer.Current : null; }
        }

        /// <summary>Makes data row <paramref name="indeks"/> current and scrolls to it.</summary>
        protected void UstawBiezacy(int indeks)
        {
            CurrencyManager cm = Menedzer;
            if (cm == null || indeks < 0 || indeks >= cm.Count) return;
            cm.Position = indeks;
            if (indeks < base.Rows.Count)
            {
                foreach (DataGridViewColumn kol in Columns)
                {
                    if (!kol.Visible) continue;
                    CurrentCell = base.Rows[indeks].Cells[kol.Index];
                    break;
                }
            }
            ZmianaWiersza();
        }

        /// <summary>Applies ColumnInfo and AllowSorting to the bound columns.</summary>
        private void UstawKolumny()
        {
            var opis = new List<string[]>();
            foreach (string pozycja in columnInfo.Split(new[] { '|', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] czesci = pozycja.Split(new[] { ':' }, 4);
                if (czesci[0].Trim().Length > 0) opis.Add(czesci);
            }
            foreach (DataGridViewColumn kol in Columns)
            {
                kol.SortMode = sortowanie == AllowSortingEnum.None
                    ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic;
                if (opis.Count == 0) continue;
                int poz = opis.FindIndex(c => string.Equals(c[0].Trim(), kol.DataPropertyName, StringComparison.OrdinalIgnoreCase));
                kol.Visible = poz >= 0;
                if (poz < 0) continue;
                string[] c1 = opis[poz];
                kol.HeaderText = c1.Length > 1 && c1[1].Length > 0 ? c1[1] : c1[0].Trim();
                if (c1.Length > 2 && int.TryParse(c1[2].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int szer) && szer > 0)
                    kol.Width = szer;
                if (c1.Length > 3 && c1[3].Length > 0)
                    kol.DefaultCellStyle.Format = c1[3];
            }
            if (opis.Count == 0) return;
            int nr = 0;
            foreach (string[] c1 in opis)
                foreach (DataGridViewColumn kol in Columns)
                    if (string.Equals(c1[0].Trim(), kol.DataPropertyName, StringComparison.OrdinalIgnoreCase))
                    {
                        kol.DisplayIndex = nr++;
                        break;
                    }
        }
    }

    /// <summary>The grid's rows as C1 counts them: Fixed header rows first, then one per data row.</summary>
    public class RowCollection
    {
        private readonly C1FlexGrid siatka;
        private int stale = 1;

        internal RowCollection(C1FlexGrid siatka)
        {
            this.siatka = siatka;
        }

        /// <summary>Fixed + data rows. Setting it resizes an unbound grid that has columns; a bound grid keeps the count of its data.</summary>
        public int Count
        {
            get { return stale + siatka.LiczbaDanych; }
            set
            {
                if (siatka.DataSource == null && siatka.ColumnCount > 0)
                    siatka.RowCount = Math.Max(0, value - stale);
            }
        }

        public int Fixed
        {
            get { return stale; }
            set { stale = Math.Max(0, value); }
        }

        /// <summary>Height of new rows in pixels.</summary>
        public int DefaultSize
        {
            get { return siatka.RowTemplate.Height; }
            set { siatka.RowTemplate.Height = value; }
        }

        public Row this[int indeks]
        {
            get
            {
                if (indeks < 0 || indeks >= Count) throw new ArgumentOutOfRangeException(nameof(indeks));
                return new Row(siatka, indeks - stale);
            }
        }
    }

    /// <summary>One grid row; a fixed row has no data and takes no style.</summary>
    public class Row
    {
        private readonly C1FlexGrid siatka;
        private readonly int dane;

        internal Row(C1FlexGrid siatka, int dane)
        {
            this.siatka = siatka;
            this.dane = dane;
        }

        /// <summary>The bound item of the row (a DataRowView for DataTable sources), null for a fixed row.</summary>
        public object DataSource
        {
            get { return dane >= 0 ? siatka.ElementDanych(dane) : null; }
        }

        public CellStyle Style
        {
            get { return dane >= 0 ? siatka.DajStylWiersza(dane) : null; }
            set { if (dane >= 0) siatka.UstawStylWiersza(dane, value); }
        }
    }

    /// <summary>A named cell style; a row given it is drawn with it.</summary>
    public class CellStyle
    {
        internal readonly DataGridViewCellStyle Styl;
        private readonly C1FlexGrid siatka;

        internal CellStyle(C1FlexGrid siatka, string nazwa, DataGridViewCellStyle styl)
        {
            this.siatka = siatka;
            Name = nazwa;
            Styl = styl;
        }

        internal string Name { get; }

        public Color ForeColor
        {
            get { return Styl.ForeColor; }
            set
            {
                Styl.ForeColor = value;
                siatka.Invalidate();
            }
        }
    }

    /// <summary>The grid's styles by name; Normal is the style of all cells.</summary>
    public class CellStyleCollection
    {
        private readonly C1FlexGrid siatka;
        private readonly Dictionary<string, CellStyle> style = new Dictionary<string, CellStyle>(StringComparer.OrdinalIgnoreCase);

        internal CellStyleCollection(C1FlexGrid siatka)
        {
            this.siatka = siatka;
            style["Normal"] = new CellStyle(siatka, "Normal", siatka.DefaultCellStyle);
            style["Fixed"] = new CellStyle(siatka, "Fixed", siatka.ColumnHeadersDefaultCellStyle);
            style["Alternate"] = new CellStyle(siatka, "Alternate", siatka.AlternatingRowsDefaultCellStyle);
        }

        public CellStyle Normal { get { return style["Normal"]; } }

        /// <summary>Adds a style copied from <paramref name="basedOn"/>; an existing style of that name is returned unchanged.</summary>
        public CellStyle Add(string name, CellStyle basedOn)
        {
            if (style.TryGetValue(name, out CellStyle jest)) return jest;
            var nowy = new CellStyle(siatka, name, basedOn != null ? new DataGridViewCellStyle(basedOn.Styl) : new DataGridViewCellStyle());
            style[name] = nowy;
            return nowy;
        }

        /// <summary>Reads StyleInfo entries "Name{Key:Value;...}" (see the top of the file).</summary>
        internal void CzytajStyleInfo(string opis)
        {
            int poz = 0;
            while (poz < opis.Length)
            {
                int otw = opis.IndexOf('{', poz);
                if (otw < 0) break;
                int zam = opis.IndexOf('}', otw);
                if (zam < 0) break;
                string nazwa = opis.Substring(poz, otw - poz).Trim();
                string wnetrze = opis.Substring(otw + 1, zam - otw - 1);
                poz = zam + 1;
                if (nazwa.Length == 0) continue;
                DataGridViewCellStyle cel;
                if (string.Equals(nazwa, "Highlight", StringComparison.OrdinalIgnoreCase))
                    cel = null;
                else
                    cel = Add(nazwa, null).Styl;
                foreach (string para in wnetrze.Split(';'))
                {
                    int dw = para.IndexOf(':');
                    if (dw <= 0) continue;
                    string klucz = para.Substring(0, dw).Trim();
                    string wartosc = para.Substring(dw + 1).Trim();
                    Ustaw(nazwa, cel, klucz, wartosc);
                }
            }
        }

        private void Ustaw(string nazwa, DataGridViewCellStyle cel, string klucz, string wartosc)
        {
            if (string.Equals(klucz, "Format", StringComparison.OrdinalIgnoreCase))
            {
                if (cel != null) cel.Format = wartosc;
                return;
            }
            bool przod = string.Equals(klucz, "ForeColor", StringComparison.OrdinalIgnoreCase);
            if (!przod && !string.Equals(klucz, "BackColor", StringComparison.OrdinalIgnoreCase)) return;
            Color kolor;
            try
            {
                kolor = (Color)TypeDescriptor.GetConverter(typeof(Color)).ConvertFromInvariantString(wartosc);
            }
            catch (Exception)
            {
                return;
            }
            if (cel == null)
            {
                if (przod) siatka.DefaultCellStyle.SelectionForeColor = kolor;
                else siatka.DefaultCellStyle.SelectionBackColor = kolor;
            }
            else if (przod) cel.ForeColor = kolor;
            else cel.BackColor = kolor;
        }
    }
}
