/*
 * Shows a report in a modal dialog as a title, a text description and one read-only grid tab for
 * each non-empty DataTable, and can print the same content through C1Report. Pokaz has CtrlRaporty
 * fill a DataSet, adds totals for the two turnover types and builds the description from the ctrl
 * fields. PokazNowy takes a DataSet that is already filled, and the Load handler builds the
 * inventory protocol when no data was given. WypelnijOkno records the shown tables and the
 * description in fields that the print handler reads back, so the printout matches the screen.
 * Each entry point disposes the form after the dialog closes or after an early exit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Report;

namespace Bravafen
{
    /// <summary>
    /// Report window. The original ComponentOne report layouts are not available, so a report is
    /// shown plainly: its title, the values CtrlRaporty computed outside the tables, and a tab with
    /// a read-only grid per non-empty table. "Drukuj" prints the same through C1Report.
    /// </summary>
    internal partial class RaportyFrm : Form
    {
        /// <summary>
        /// Source of the report type, its parameters and its computed values. It is set once in the
        /// constructor and read by every method that builds content.
        /// </summary>
        private CtrlRaporty ctrl;
        /// <summary>
        /// Stays null until Pokaz, PokazNowy or the protocol builder assigns it. The Load handler
        /// uses null as its sign that nothing was built yet.
        /// </summary>
        private DataSet dane = null;
        /// <summary>
        /// Set only by PokazNowy. Otherwise the print handler creates it on first use.
        /// </summary>
        private C1Report raport = null;
        /// <summary>
        /// Name of the table that gets the first tab. An empty value means no table is preferred,
        /// and the tabs then follow the DataSet order.
        /// </summary>
        private string tablicaGlowna = "";
        /// <summary>
        /// The description exactly as shown. Printing reuses it, and it alone is enough to enable
        /// printing.
        /// </summary>
        private string opis = "";
        /// <summary>
        /// Tables in tab order. WypelnijOkno rebuilds this list and the print handler reads it.
        /// </summary>
        private List<DataTable> pokazaneTabele = new List<DataTable>();

        // Technical columns left out of the grids and the printout.
        private static readonly string[] kolumnyUkryte = { "Podmiot", "Oper", "DataCzas", "Wybrano" };

        /// <summary>
        /// Tab captions looked up case-insensitively. A name that is not listed keeps its
        /// TableName. DodajZakladke also stores the caption on the table so that the printed copy
        /// carries it.
        /// </summary>
        private static readonly Dictionary<string, string> nazwyTabel = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "Posilki", "Posiłki" }, { "PosilkiSuma", "Posiłki razem" }, { "Posilki1", "Posiłki wg dni" },
            { "PosilkiSuma1", "Razem" }, { "Skladniki", "Składniki odżywcze" }, { "VNormyKategorii", "Realizacja norm kategorii" },
            { "Wydanie", "Wydania" }, { "WydanieDoRaportu", "Wydania" },
            { "StanMag", "Stan magazynu" }, { "StanMagPoczKonc", "Stany początkowe i końcowe" },
            { "ObrotyKategoriiCPV", "Obroty" }, { "ObrotyAsortymentow", "Obroty asortymentów" },
            { "DostawyDostawcy", "Dokumenty dostaw" }, { "ProtokolInwentaryzacji", "Spis z natury" }, { "Sumy", "Sumy" }
        };

        public RaportyFrm(CtrlRaporty c)
        {
            InitializeComponent();
            ctrl = c;
        }

        /// <summary>
        /// Has CtrlRaporty build the report of its type and shows it. Nothing is shown when the
        /// options were cancelled (anuluj); a report without data (pusty) only gets a message.
        /// </summary>
        public void Pokaz(IWin32Window okno)
        {
            // The invoice-and-delivery check needs its own typed DataSet, and every other type
            // uses DSRaporty. UtworzRaport fills the DataSet and sets anuluj and pusty, which are
            // checked next.
            if (ctrl.typRaportu == CtrlRaporty.SPRAWDZENIE_FAKTUR_I_DOSTAW)
            {
                DSFakturyDostawy dsFD = new DSFakturyDostawy();
                ctrl.UtworzRaport(dsFD);
                dane = dsFD;
            }
            else
            {
                DSRaporty ds = new DSRaporty();
                ctrl.UtworzRaport(ds);
                dane = ds;
            }

            // anuluj is checked before pusty, so cancelling the options never produces the "no
            // data" message. The form is disposed without ever being shown.
            if (ctrl.anuluj)
            {
                Dispose();
                return;
            }
            if (ctrl.pusty)
            {
                MessageBox.Show(okno, "Brak danych do raportu.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Dispose();
                return;
            }

            // The Sumy table is added before the window is filled, so it appears as a tab after
            // the tables that were already in the DataSet.
            if (ctrl.typRaportu == CtrlRaporty.OBROTY_WG_KATEGORII_CPV || ctrl.typRaportu == CtrlRaporty.OBROTY_WG_DOSTAWCOW)
                DodajSumyObrotow();
            string tytul = ctrl.nazwaRaportu;
            if (ctrl.typRaportu == CtrlRaporty.DOKUMENT_PZ)
                tytul = "Przyjęcie z zewnątrz PZ";
            WypelnijOkno(tytul, OpisRaportu());
            // ShowDialog blocks until the window closes. A form shown modally is not disposed on
            // close, hence the Dispose that follows.
            ShowDialog(okno);
            Dispose();
        }

        /// <summary>
        /// Shows a report whose data the caller has already built: tablicaZDanymi first, then the
        /// other non-empty tables of ds. The title is CtrlRaporty.vRaportNazwa.
        /// </summary>
        public void PokazNowy(C1Report pRaport, DataSet ds, string tablicaZDanymi, IWin32Window okno)
        {
            raport = pRaport;
            dane = ds;
            // Null becomes "" so that the later tablicaGlowna != "" test in WypelnijOkno holds.
            tablicaGlowna = tablicaZDanymi ?? "";

            DataTable glowna = ds.Tables[tablicaGlowna];
            // Emptiness is judged by DefaultView.Count, so only rows that pass the view count, not
            // Rows.Count.
            if (glowna == null || glowna.DefaultView.Count == 0)
            {
                MessageBox.Show(okno, "Brak danych do raportu.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Dispose();
                return;
            }

            string opisNowy = "";
            // The period is shown only for a plausible range. An unset DateTime (year 1) or an end
            // before the start gives no period line.
            if (ctrl.vDataOd.Year > 1900 && ctrl.vDataDo >= ctrl.vDataOd)
                opisNowy = "Okres: " + ctrl.vDataOd.ToString("d") + " - " + ctrl.vDataDo.ToString("d");
            WypelnijOkno(ctrl.vRaportNazwa, opisNowy);
            ShowDialog(okno);
            Dispose();
        }

        /// <summary>
        /// Load runs inside ShowDialog, after Pokaz or PokazNowy would already have set dane. This
        /// makes null together with the protocol type the only case in which this handler builds
        /// anything.
        /// </summary>
        private void RaportyFrm_Load(object sender, EventArgs e)
        {
            // The inventory protocol is opened with ShowDialog alone (CtrlRaporty.PokazRaport),
            // after its options form, so it is built here.
            if (dane == null && ctrl.typRaportu == CtrlRaporty.INWENTARYZACJA_PROTOKOL)
            {
                // The finally block restores the cursor even if building the protocol throws.
                Cursor = Cursors.WaitCursor;
                try
                {
                    UtworzProtokolInwentaryzacji();
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Inventory protocol (report 21, which UtworzRaport has no case for): the book stock of
        /// each product at the end of vData (Produkty.AktualnyStanMagazynu with issues up to that
        /// day) with quantity, unit price and value, one line per product and price. Stock is
        /// valued as BilansZywieniowy values it. The header lines come from
        /// FrmOpcjeProtInwentaryzacji (tekst1 to tekst4).
        /// </summary>
        private void UtworzProtokolInwentaryzacji()
        {
            DSRaporty ds = new DSRaporty();
            // Fills ds with StanMag rows that give the book stock as of vData.
            Produkty.AktualnyStanMagazynu(ctrl.vData, false, ds);
            // Before a fixed cutoff date, and when Module1.INFRA is false, each value is
            // recomputed as quantity × price. Otherwise the stored WartoscP is used where it is
            // present. Rounding is away from zero, so 1.5 × 0.67 = 1.005 gives 1.01.
            bool wgCeny = ctrl.vData < new DateTime(2022, 1, 1) && !Module1.INFRA;

            DataTable stan = ds.Tables["StanMag"];
            // The name and unit come from the rows only when both columns exist. Otherwise they
            // are looked up once for each new product.
            bool saNazwy = stan.Columns.Contains("Nazwa") && stan.Columns.Contains("Jedn");
            Dictionary<string, object[]> pozycje = new Dictionary<string, object[]>();
            foreach (DataRow r in stan.Rows)
            {
                // The current values of a deleted row cannot be read, so such rows are skipped.
                if (r.RowState == DataRowState.Deleted) continue;
                decimal ilosc = decimal.Parse(r["Stan"].ToString());
                // Products with zero stock get no line.
                if (ilosc == 0) continue;
                int idProd = int.Parse(r["IdProduktu"].ToString());
                decimal cena = decimal.Parse(r["CenaJedn"].ToString());
                decimal wartosc = wgCeny || r.IsNull("WartoscP")
                    ? Math.Round(ilosc * cena, 2, MidpointRounding.AwayFromZero)
                    : decimal.Parse(r["WartoscP"].ToString());

                // Rows with the same product and price merge into one line. For example, product 7
                // at 4.20 in two rows of 3 and 2 units gives one line of 5 units, and their values
                // are added.
                string klucz = idProd.ToString() + "|" + cena.ToString();
                object[] poz;
                if (pozycje.TryGetValue(klucz, out poz))
                {
                    poz[3] = (decimal)poz[3] + ilosc;
                    poz[5] = (decimal)poz[5] + wartosc;
                }
                else
                {
                    string nazwa, jm;
                    if (saNazwy)
                    {
                        nazwa = r["Nazwa"].ToString();
                        jm = r["Jedn"].ToString();
                    }
                    else
                    {
                        Produkty p = Produkty.DajObiekt(idProd);
                        nazwa = p == null ? idProd.ToString() : p.nazwa;
                        jm = p == null ? "" : p.jedn;
                    }
                    // The slot order matches the prot columns: Lp, Nazwa, Jm, Ilosc, CenaJedn,
                    // Wartosc. Lp is a placeholder that is numbered after sorting.
                    pozycje[klucz] = new object[] { 0, nazwa, jm, ilosc, cena, wartosc };
                }
            }

            List<object[]> lista = new List<object[]>(pozycje.Values);
            // Lines are sorted by name, case-insensitively in the current culture, and then by
            // ascending price. A product held at several prices therefore lists its cheapest line
            // first.
            lista.Sort(delegate (object[] a, object[] b)
            {
                int w = string.Compare((string)a[1], (string)b[1], StringComparison.CurrentCultureIgnoreCase);
                return w != 0 ? w : ((decimal)a[4]).CompareTo((decimal)b[4]);
            });

            DataSet dsProt = new DataSet();
            // This table name is a key in nazwyTabel, so the tab caption becomes "Spis z natury".
            DataTable prot = dsProt.Tables.Add("ProtokolInwentaryzacji");
            prot.Columns.Add("Lp", typeof(int)).Caption = "Lp.";
            prot.Columns.Add("Nazwa", typeof(string)).Caption = "Nazwa produktu";
            prot.Columns.Add("Jm", typeof(string)).Caption = "J.m.";
            prot.Columns.Add("Ilosc", typeof(decimal)).Caption = "Ilość";
            prot.Columns.Add("CenaJedn", typeof(decimal)).Caption = "Cena jedn.";
            prot.Columns.Add("Wartosc", typeof(decimal)).Caption = "Wartość";
            decimal razem = 0;
            int lp = 0;
            foreach (object[] poz in lista)
            {
                // Numbering happens after the sort, so Lp follows the printed order. The total
                // adds the line values as they were computed or stored above.
                poz[0] = ++lp;
                razem += (decimal)poz[5];
                prot.Rows.Add(poz);
            }
            // The protocol DataSet replaces dane and its table is the main one, so WypelnijOkno
            // shows this single tab.
            dane = dsProt;
            tablicaGlowna = prot.TableName;

            // The stock date and the count-and-total line are always present. The four header
            // texts appear only when they are not blank.
            List<string> linie = new List<string>();
            linie.Add("Stan na dzień: " + ctrl.vData.ToString("d"));
            if (!string.IsNullOrWhiteSpace(ctrl.tekst1)) linie.Add("Numer protokołu: " + ctrl.tekst1);
            if (!string.IsNullOrWhiteSpace(ctrl.tekst2)) linie.Add("Przewodniczący komisji: " + ctrl.tekst2);
            if (!string.IsNullOrWhiteSpace(ctrl.tekst3)) linie.Add("Członkowie komisji: " + ctrl.tekst3);
            if (!string.IsNullOrWhiteSpace(ctrl.tekst4)) linie.Add("Osoba materialnie odpowiedzialna: " + ctrl.tekst4);
            linie.Add("Liczba pozycji: " + lp.ToString() + "    Wartość ogółem: " + razem.ToString("n2") + " zł");
            WypelnijOkno("Protokół inwentaryzacji (spis z natury)", string.Join(Environment.NewLine, linie.ToArray()));
        }

        /// <summary>
        /// The turnover reports list one row per delivery (9) or invoice (10); the sums per CPV
        /// group or supplier (both in NrCPV) and the total, which the original layouts printed, go
        /// into table "Sumy".
        /// </summary>
        private void DodajSumyObrotow()
        {
            // The table goes into the same DataSet that UtworzRaport filled, so it is shown and
            // printed like the others.
            DataTable sumy = dane.Tables.Add("Sumy");
            // NrCPV holds a CPV code or a supplier depending on the report type, and only the
            // header caption changes.
            sumy.Columns.Add("NrCPV", typeof(string)).Caption = ctrl.typRaportu == CtrlRaporty.OBROTY_WG_DOSTAWCOW ? "Dostawca" : "CPV";
            sumy.Columns.Add("Nazwa", typeof(string));
            sumy.Columns.Add("Wartosc", typeof(decimal)).Caption = "Wartość brutto";
            sumy.Columns.Add("WartoscNetto", typeof(decimal)).Caption = "Wartość netto";
            Dictionary<string, DataRow> grupy = new Dictionary<string, DataRow>();
            // The total row stays detached while it accumulates and is added last, so it follows
            // every group row.
            DataRow razem = sumy.NewRow();
            razem.ItemArray = new object[] { "", "Razem", 0m, 0m };
            // Groups appear in the order of their first row. Nazwa is taken from the first row of
            // each group.
            foreach (DataRow r in dane.Tables["ObrotyKategoriiCPV"].Rows)
            {
                string klucz = r["NrCPV"].ToString();
                DataRow g;
                if (!grupy.TryGetValue(klucz, out g))
                    grupy[klucz] = g = sumy.Rows.Add(klucz, r["Nazwa"], 0m, 0m);
                // Each source row adds to its group and to the total. For example, A 100/81.30, B
                // 50/40.65 and A 20/16.26 give A 120/97.56, B 50/40.65 and Razem 170/138.21.
                foreach (DataRow w in new[] { g, razem })
                {
                    w["Wartosc"] = (decimal)w["Wartosc"] + Convert.ToDecimal(r["Wartosc"]);
                    w["WartoscNetto"] = (decimal)w["WartoscNetto"] + Convert.ToDecimal(r["WartoscNetto"]);
                }
            }
            sumy.Rows.Add(razem);
        }

        private decimal Suma(string tabela, string kolumna)
        {
            // Compute sums over all rows. For a table with no rows it returns DBNull, which is
            // read as 0.
            object o = dane.Tables[tabela].Compute("Sum(" + kolumna + ")", "");
            return o == DBNull.Value ? 0 : Convert.ToDecimal(o);
        }

        /// <summary>
        /// The values a report keeps outside its tables (period, product, totals), by report type,
        /// as CtrlRaporty describes them.
        /// </summary>
        private string OpisRaportu()
        {
            // Report types without a case give an empty description, which hides the text box.
            List<string> linie = new List<string>();
            string okres = "Okres: " + ctrl.vDataOd.ToString("d") + " - " + ctrl.vDataDo.ToString("d");
            // The group line is produced only for a group number above 0.
            string grupa = ctrl.wybranaGrupa > 0 ? "Grupa posiłków: Grupa " + ctrl.wybranaGrupa.ToString() : "";

            switch (ctrl.typRaportu)
            {
                case CtrlRaporty.RAPORT_DZIENNY_ZBIORCZY:
                case CtrlRaporty.RAPORT_DZIENNY_SZCZEGOLOWY:
                case CtrlRaporty.RAPORT_SPRAWDZAJACY_JADLOSPIS_DZIENNY:
                    linie.Add("Dzień: " + ctrl.vData.ToString("d"));
                    if (grupa != "") linie.Add(grupa);
                    break;
                case CtrlRaporty.KARTA_MATERIALOWA:
                    Produkty p = Produkty.DajObiekt(ctrl.idProduktu);
                    linie.Add("Produkt: " + (p == null ? ctrl.idProduktu.ToString() : p.nazwa + " [" + p.jedn + "]"));
                    linie.Add(okres);
                    if (ctrl.tekst != "") linie.Add("Kategorie: " + ctrl.tekst);
                    linie.Add("Przychód: " + ctrl.il1.ToString("n3") + "  wartość " + ctrl.wart1.ToString("n2"));
                    linie.Add("Rozchód: " + ctrl.il2.ToString("n3") + "  wartość " + ctrl.wart2.ToString("n2"));
                    linie.Add("Pozostało: " + ctrl.il3.ToString("n3") + "  wartość " + ctrl.wart3.ToString("n2"));
                    break;
                case CtrlRaporty.WYKAZ_MIESIECZNY_WARTOSCIOWY:
                    linie.Add(okres);
                    if (grupa != "") linie.Add(grupa);
                    // The line with the count of priced days is left out when the parameter
                    // "Nieżywność" equals "T".
                    if (Parametry.DajParametr("Nieżywność") != "T")
                        linie.Add("Liczba dni z wycenionymi posiłkami: " + ctrl.il1.ToString("n0"));
                    break;
                case CtrlRaporty.BIEZACY_STAN_MAGAZYNU:
                    linie.Add("Stan na dzień: " + ctrl.vData.ToString("d"));
                    // The warehouse value is summed from the StanMag rows rather than taken from a
                    // ctrl field.
                    linie.Add("Wartość magazynu: " + Suma("StanMag", "WartoscP").ToString("n2"));
                    break;
                case CtrlRaporty.NIEZAFAKTUROWANE_DOSTAWY:
                    linie.Add(okres);
                    // An empty idDostawcy means all suppliers.
                    linie.Add("Dostawca: " + (ctrl.idDostawcy == "" ? "wszyscy" : ctrl.idDostawcy));
                    linie.Add("Wartość dostaw: " + Suma("Dostawy", "Wartosc").ToString("n2"));
                    break;
                case CtrlRaporty.BILANS_ZYWIENIOWY:
                    linie.Add(okres);
                    linie.Add("Stan początkowy: " + ctrl.wart1.ToString("n2"));
                    linie.Add("Przychód - inwentaryzacja INWENT(0): " + ctrl.wart2.ToString("n2"));
                    linie.Add("Przychód - dostawy: " + ctrl.wart3.ToString("n2"));
                    linie.Add("Przychód - nadwyżki INWENT+: " + ctrl.wart4.ToString("n2"));
                    linie.Add("Rozchód - wydania na posiłki: " + ctrl.wart5.ToString("n2"));
                    linie.Add("Rozchód - pozostałe wydania: " + ctrl.wart6.ToString("n2"));
                    linie.Add("Stan końcowy: " + ctrl.wart7.ToString("n2"));
                    break;
                case CtrlRaporty.OBROTY_WG_KATEGORII_CPV:
                    linie.Add(okres);
                    if (ctrl.tekst != "") linie.Add(ctrl.tekst.Trim());
                    break;
                case CtrlRaporty.OBROTY_WG_DOSTAWCOW:
                case CtrlRaporty.SPRAWDZENIE_FAKTUR_I_DOSTAW:
                    linie.Add(okres);
                    break;
                case CtrlRaporty.DOKUMENT_PZ:
                    Dostawcy d = Dostawcy.DajObiekt(ctrl.idDostawcy);
                    // " - name" is appended only when the lookup finds a supplier whose name is
                    // not empty.
                    linie.Add("Dostawca: " + ctrl.idDostawcy + (d == null || string.IsNullOrEmpty(d.nazwa) ? "" : " - " + d.nazwa));
                    linie.Add("Dokument dostawy: " + ctrl.faktura);
                    linie.Add("Wartość netto: " + Suma("Dostawy", "WartoscNetto").ToString("n2") + "  VAT: " + Suma("Dostawy", "WartoscVAT").ToString("n2")
                        + "  brutto: " + Suma("Dostawy", "Wartosc").ToString("n2"));
                    break;
            }
            return string.Join(Environment.NewLine, linie.ToArray());
        }

        /// <summary>
        /// Title, description and one tab per non-empty table (the main table first).
        /// </summary>
        private void WypelnijOkno(string tytul, string pOpis)
        {
            Text = tytul;
            // The print handler takes its report name from this label.
            lblTytul.Text = tytul;
            opis = pOpis ?? "";
            tbxOpis.Text = opis;
            tbxOpis.Visible = opis != "";
            // Lines are counted by '\n', which also counts "\r\n" line ends. Up to 8 lines set the
            // box height with no scrollbar. With 10 lines the height stays at 8 × Font.Height + 8
            // and a vertical scrollbar appears.
            int ileLinii = opis.Split('\n').Length;
            tbxOpis.ScrollBars = ileLinii > 8 ? ScrollBars.Vertical : ScrollBars.None;
            tbxOpis.Height = Math.Min(ileLinii, 8) * tbxOpis.Font.Height + 8;

            // The tab pages and pokazaneTabele are cleared together so that they stay index for
            // index in step.
            tabTabele.TabPages.Clear();
            pokazaneTabele.Clear();
            // The main table comes first, and only when it is named, exists and has visible rows.
            DataTable glowna = tablicaGlowna != "" ? dane.Tables[tablicaGlowna] : null;
            if (glowna != null && glowna.DefaultView.Count > 0)
                DodajZakladke(glowna);
            foreach (DataTable t in dane.Tables)
            {
                // The menu check loads the categories only to add those missing from the day.
                if (ctrl.typRaportu == CtrlRaporty.RAPORT_SPRAWDZAJACY_JADLOSPIS_DZIENNY && t.TableName == "Kategorie")
                    continue;
                // The remaining tables follow in DataSet order. The main table is not added twice,
                // and tables with no visible rows are skipped.
                if (t != glowna && t.DefaultView.Count > 0)
                    DodajZakladke(t);
            }
            // Printing needs at least one table or a description.
            DrukujBtn.Enabled = pokazaneTabele.Count > 0 || opis != "";
        }

        private void DodajZakladke(DataTable t)
        {
            string nazwa;
            if (!nazwyTabel.TryGetValue(t.TableName, out nazwa)) nazwa = t.TableName;
            // The caption is kept on the table so that DrukujBtn_Click can copy it onto the
            // printed table.
            t.ExtendedProperties["Caption"] = nazwa;

            TabPage tp = new TabPage(nazwa);
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            grid.BackgroundColor = SystemColors.Window;
            // CellFormatting formats the values, and DataBindingComplete sets the headers,
            // visibility and alignment of the columns.
            grid.CellFormatting += Grid_CellFormatting;
            grid.DataBindingComplete += Grid_DataBindingComplete;
            // Mono sizes the columns of a grid on a hidden tab by the headers only.
            grid.VisibleChanged += (s, e) => { if (grid.Visible) grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells); };
            // Binding makes the grid generate its columns, which Grid_DataBindingComplete then
            // adjusts.
            grid.DataSource = t;
            tp.Controls.Add(grid);
            tabTabele.TabPages.Add(tp);
            pokazaneTabele.Add(t);
        }

        private void Grid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            DataTable t = (DataTable)grid.DataSource;
            foreach (DataGridViewColumn kol in grid.Columns)
            {
                // Grid columns are matched to DataColumns by DataPropertyName. A column without a
                // match is left as generated.
                DataColumn dc = t.Columns[kol.DataPropertyName];
                if (dc == null) continue;
                kol.HeaderText = dc.Caption;
                kol.Visible = Pokazana(dc);
                // Numeric types are right-aligned. Any other type keeps the default alignment.
                if (dc.DataType == typeof(decimal) || dc.DataType == typeof(int) || dc.DataType == typeof(short) || dc.DataType == typeof(double))
                    kol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
        }

        /// <summary>
        /// A column is shown unless it is technical or empty in every row (a table shared by several
        /// reports has columns that only some of them fill).
        /// </summary>
        private static bool Pokazana(DataColumn dc)
        {
            // Technical columns are matched by exact column name.
            if (Array.IndexOf(kolumnyUkryte, dc.ColumnName) >= 0) return false;
            // Only rows that pass the view count. The first non-null value is enough to show the
            // column.
            foreach (DataRowView rv in dc.Table.DefaultView)
            {
                if (!rv.Row.IsNull(dc)) return true;
            }
            return false;
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Null is left alone, and bool keeps the grid's own check-box display.
            if (e.Value == null || e.Value is bool) return;
            if (e.Value is decimal || e.Value is DateTime || e.Value is double)
            {
                // Decimals, dates and doubles are formatted by C1Report.FormatujWartosc. Ints and
                // strings keep the grid's default formatting.
                e.Value = C1Report.FormatujWartosc(e.Value);
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Prints the title, the description and the shown tables (without the hidden columns)
        /// through the C1Report stand-in.
        /// </summary>
        private void DrukujBtn_Click(object sender, EventArgs e)
        {
            // Uses the report passed to PokazNowy, or a new one created on first print and then
            // reused.
            if (raport == null) raport = new C1Report();
            raport.ReportName = lblTytul.Text;
            raport.Description = opis;
            // The tables are cleared on every click, so repeated prints do not accumulate copies.
            raport.Tables.Clear();
            foreach (DataTable t in pokazaneTabele)
            {
                List<string> kolumny = new List<string>();
                foreach (DataColumn dc in t.Columns)
                {
                    if (Pokazana(dc)) kolumny.Add(dc.ColumnName);
                }
                // The copy takes the rows of the view, in its filter and sort order, with only the
                // columns that are shown on screen. distinct=false keeps duplicate rows.
                DataTable kopia = t.DefaultView.ToTable(t.TableName, false, kolumny.ToArray());
                foreach (DataColumn dc in kopia.Columns)
                    dc.Caption = t.Columns[dc.ColumnName].Caption;
                kopia.ExtendedProperties["Caption"] = t.ExtendedProperties["Caption"];
                raport.Tables.Add(kopia);
            }

            try
            {
                using (PrintDialog pd = new PrintDialog())
                {
                    pd.Document = raport.Document;
                    pd.UseEXDialog = true;
                    // Printing starts only when the dialog is confirmed, using the settings chosen
                    // in it on raport.Document.
                    if (pd.ShowDialog(this) == DialogResult.OK)
                        raport.Document.Print();
                }
            }
            catch (Exception ex)
            {
                // A failure in the dialog or in printing only shows a message, and the window
                // stays open.
                MessageBox.Show("Nie można wydrukować raportu." + Environment.NewLine + ex.Message, "Błąd",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ZamknijBtn_Click(object sender, EventArgs e)
        {
            // Closing ends ShowDialog, and the method that opened the window disposes it.
            Close();
        }
    }
}
