// Stand-in for ComponentOne's C1Report (C1.Win.C1Report). The original report layouts (.xml
// report definitions) are not available, so this is a plain renderer: it holds a title, an
// optional description and the tables it is given, and prints them as text lines through a
// System.Drawing.Printing.PrintDocument: the title, the description, then for each table its
// column headers and rows, breaking pages and repeating the column headers on each new page.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;

namespace C1.Win.C1Report
{
    public class C1Report : Component
    {
        private enum RodzajLinii { Tytul, Tekst, NaglowekTabeli, Kolumny, Wiersz, Odstep }

        private sealed class Uklad
        {
            public string[] Kolumny;
            public bool[] DoPrawej;
            public float[] Szerokosci;
            public Font Czcionka;
        }

        private sealed class Linia
        {
            public RodzajLinii Rodzaj;
            public string Tekst;
            public string[] Komorki;
            public Uklad Uklad;
        }

        private PrintDocument dokument;
        private List<Linia> linie;
        private int nrLinii;
        private int nrStrony;

        /// <summary>Title printed at the top of the first page.</summary>
        public string ReportName { get; set; } = "";

        /// <summary>Free text printed under the title (line breaks are kept).</summary>
        public string Description { get; set; } = "";

        /// <summary>Tables printed in order, each headed by NazwaTabeli.</summary>
        public List<DataTable> Tables { get; } = new List<DataTable>();

        public Font TitleFont { get; set; } = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
        public Font TextFont { get; set; } = new Font("Microsoft Sans Serif", 9F);
        public Font TableFont { get; set; } = new Font("Microsoft Sans Serif", 8F);

        public PrintDocument Document
        {
            get
            {
                if (dokument == null)
                {
                    dokument = new PrintDocument();
                    dokument.BeginPrint += Dokument_BeginPrint;
                    dokument.PrintPage += Dokument_PrintPage;
                }
                dokument.DocumentName = string.IsNullOrEmpty(ReportName) ? "Raport" : ReportName;
                return dokument;
            }
        }

        /// <summary>Text of a cell as it is printed: dates without a midnight time, decimals with
        /// 2 to 4 places, booleans as Tak/Nie.</summary>
        public static string FormatujWartosc(object wartosc)
        {
            if (wartosc == null || wartosc == DBNull.Value) return "";
            if (wartosc is DateTime)
            {
                DateTime d = (DateTime)wartosc;
                return d.TimeOfDay == TimeSpan.Zero ? d.ToString("d") : d.ToString("g");
            }
            if (wartosc is decimal) return ((decimal)wartosc).ToString("#,##0.00##");
            if (wartosc is double) return ((double)wartosc).ToString("#,##0.00##");
            if (wartosc is float) return ((float)wartosc).ToString("#,##0.00##");
            if (wartosc is bool) return (bool)wartosc ? "Tak" : "Nie";
            return wartosc.ToString();
        }

        /// <summary>The heading of a table: ExtendedProperties["Caption"] when set, else its name.</summary>
        public static string NazwaTabeli(DataTable t)
        {
            object o = t.ExtendedProperties["Caption"];
            return (o == null || o.ToString() == "") ? t.TableName : o.ToString();
        }

        private static bool CzyLiczba(Type t)
        {
            return t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(int)
                || t == typeof(long) || t == typeof(short) || t == typeof(byte);
        }

        private void Dokument_BeginPrint(object sender, PrintEventArgs e)
        {
            linie = new List<Linia>();
            nrLinii = 0;
            nrStrony = 0;

            linie.Add(new Linia { Rodzaj = RodzajLinii.Tytul, Tekst = ReportName ?? "" });
            if (!string.IsNullOrEmpty(Description))
            {
                foreach (string s in Description.Replace("\r\n", "\n").Split('\n'))
                    linie.Add(new Linia { Rodzaj = RodzajLinii.Tekst, Tekst = s });
            }

            foreach (DataTable t in Tables)
            {
                if (t == null) continue;
                Uklad u = new Uklad();
                u.Kolumny = new string[t.Columns.Count];
                u.DoPrawej = new bool[t.Columns.Count];
                for (int i = 0; i < t.Columns.Count; i++)
                {
                    u.Kolumny[i] = t.Columns[i].Caption;
                    u.DoPrawej[i] = CzyLiczba(t.Columns[i].DataType);
                }

                linie.Add(new Linia { Rodzaj = RodzajLinii.Odstep });
                linie.Add(new Linia { Rodzaj = RodzajLinii.NaglowekTabeli, Tekst = NazwaTabeli(t) });
                linie.Add(new Linia { Rodzaj = RodzajLinii.Kolumny, Komorki = u.Kolumny, Uklad = u });
                // The default view leaves out deleted rows and keeps any sort or filter set on it.
                foreach (DataRowView rv in t.DefaultView)
                {
                    string[] komorki = new string[t.Columns.Count];
                    for (int i = 0; i < t.Columns.Count; i++)
                        komorki[i] = FormatujWartosc(rv.Row[i]);
                    linie.Add(new Linia { Rodzaj = RodzajLinii.Wiersz, Komorki = komorki, Uklad = u });
                }
            }
        }

        /// <summary>Column widths from the widest header or cell. A table wider than the page first
        /// lets its column headers wrap (down to a few letters a line), then its texts (numbers stay
        /// on one line, words of a text whole); the columns cut down are brought to a common width.
        /// When even that is too wide, the table gets a smaller font until it fits, so a printed
        /// value is never cut.</summary>
        private void UstalSzerokosci(Graphics g, Uklad u, float szerokoscStrony)
        {
            int n = u.Kolumny.Length;
            float[] pelne = new float[n];
            float[] dane = new float[n];
            float[] minimalne = new float[n];
            float sumaPelna, sumaDanych, sumaMin;
            Font f = TableFont;
            while (true)
            {
                sumaPelna = 0;
                sumaDanych = 0;
                sumaMin = 0;
                using (Font pogrubiona = new Font(f, FontStyle.Bold))
                {
                    // A header keeps the width of a few letters (or its own, when shorter).
                    float kilkaLiter = g.MeasureString("0000", pogrubiona).Width + 6;
                    for (int i = 0; i < n; i++)
                    {
                        pelne[i] = g.MeasureString(u.Kolumny[i] ?? "", pogrubiona).Width + 6;
                        minimalne[i] = dane[i] = Math.Min(kilkaLiter, pelne[i]);
                    }
                }
                foreach (Linia l in linie)
                {
                    if (l.Uklad != u || l.Rodzaj != RodzajLinii.Wiersz) continue;
                    for (int i = 0; i < n; i++)
                    {
                        string tekst = l.Komorki[i] ?? "";
                        float w = g.MeasureString(tekst, f).Width + 6;
                        if (w > pelne[i]) pelne[i] = w;
                        if (w > dane[i]) dane[i] = w;
                        if (!u.DoPrawej[i])
                        {
                            w = 0;
                            foreach (string slowo in tekst.Split(' ', '\n'))
                                w = Math.Max(w, g.MeasureString(slowo, f).Width + 6);
                        }
                        if (w > minimalne[i]) minimalne[i] = w;
                    }
                }
                for (int i = 0; i < n; i++)
                {
                    sumaPelna += pelne[i];
                    sumaDanych += dane[i];
                    sumaMin += minimalne[i];
                }
                if (sumaMin <= szerokoscStrony || f.Size < 2) break;
                float rozmiar = f.Size * Math.Min(0.95f, szerokoscStrony / sumaMin);
                if (f != TableFont) f.Dispose();
                f = new Font(TableFont.FontFamily, rozmiar, TableFont.Style, TableFont.Unit);
            }
            u.Czcionka = f;
            if (sumaPelna <= szerokoscStrony)
                u.Szerokosci = pelne;
            else if (sumaDanych <= szerokoscStrony)
                u.Szerokosci = Wyrownaj(dane, pelne, szerokoscStrony);
            else
                u.Szerokosci = Wyrownaj(minimalne, dane, szerokoscStrony);
        }

        /// <summary>Widths between od and doW (od fitting the page): each column doW, but at most
        /// the largest common width at which they still fit, and never below od.</summary>
        private static float[] Wyrownaj(float[] od, float[] doW, float szerokoscStrony)
        {
            float dol = 0, gora = szerokoscStrony;
            for (int k = 0; k < 30; k++)
            {
                float srodek = (dol + gora) / 2, suma = 0;
                for (int i = 0; i < od.Length; i++)
                    suma += Math.Max(od[i], Math.Min(doW[i], srodek));
                if (suma > szerokoscStrony) gora = srodek; else dol = srodek;
            }
            float[] w = new float[od.Length];
            for (int i = 0; i < od.Length; i++)
                w[i] = Math.Max(od[i], Math.Min(doW[i], dol));
            return w;
        }

        /// <summary>Cell format: a number on one line to the right, a text wrapped. The widths and
        /// heights are measured to hold the text, so it is not clipped (a clip takes the last
        /// pixels of a right-aligned number).</summary>
        private static StringFormat FormatKomorki(bool liczba)
        {
            StringFormat sf = new StringFormat(StringFormatFlags.NoClip | (liczba ? StringFormatFlags.NoWrap : 0));
            sf.Alignment = liczba ? StringAlignment.Far : StringAlignment.Near;
            sf.Trimming = StringTrimming.EllipsisCharacter;
            return sf;
        }

        /// <summary>Height of a row or of the column headers: the tallest of its wrapped cells.</summary>
        private float WysokoscWiersza(Graphics g, Linia l, float szerokoscStrony)
        {
            if (l.Uklad.Szerokosci == null) UstalSzerokosci(g, l.Uklad, szerokoscStrony);
            bool pogrubiona = l.Rodzaj == RodzajLinii.Kolumny;
            Font f = pogrubiona ? new Font(l.Uklad.Czcionka, FontStyle.Bold) : l.Uklad.Czcionka;
            float h = f.GetHeight(g);
            for (int i = 0; i < l.Komorki.Length; i++)
            {
                bool liczba = l.Uklad.DoPrawej[i] && !pogrubiona;
                if (liczba) continue;
                using (StringFormat sf = FormatKomorki(false))
                    h = Math.Max(h, g.MeasureString(l.Komorki[i] ?? "", f, new SizeF(l.Uklad.Szerokosci[i] - 4, 100000), sf).Height);
            }
            if (pogrubiona) f.Dispose();
            return h + 2;
        }

        /// <summary>Draws a row or the column headers in the height h that WysokoscWiersza gave.</summary>
        private void RysujKomorki(Graphics g, Linia l, RectangleF obszar, float y, float h)
        {
            bool pogrubiona = l.Rodzaj == RodzajLinii.Kolumny;
            Font f = pogrubiona ? new Font(l.Uklad.Czcionka, FontStyle.Bold) : l.Uklad.Czcionka;
            float x = obszar.Left;
            for (int i = 0; i < l.Komorki.Length; i++)
            {
                using (StringFormat sf = FormatKomorki(l.Uklad.DoPrawej[i] && !pogrubiona))
                {
                    RectangleF r = new RectangleF(x + 2, y, l.Uklad.Szerokosci[i] - 4, h);
                    g.DrawString(l.Komorki[i] ?? "", f, Brushes.Black, r, sf);
                }
                x += l.Uklad.Szerokosci[i];
            }
            if (pogrubiona)
            {
                g.DrawLine(Pens.Black, obszar.Left, y + h, x, y + h);
                f.Dispose();
            }
        }

        private void Dokument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            RectangleF obszar = e.MarginBounds;
            float stopka = TextFont.GetHeight(g) + 4;
            float dol = obszar.Bottom - stopka;
            float y = obszar.Top;
            nrStrony++;

            // A page that starts inside a table repeats that table's column headers.
            if (nrLinii < linie.Count && nrLinii > 0 && linie[nrLinii].Rodzaj == RodzajLinii.Wiersz)
            {
                Linia kolumny = new Linia { Rodzaj = RodzajLinii.Kolumny, Komorki = linie[nrLinii].Uklad.Kolumny, Uklad = linie[nrLinii].Uklad };
                float hk = WysokoscWiersza(g, kolumny, obszar.Width);
                RysujKomorki(g, kolumny, obszar, y, hk);
                y += hk;
            }

            bool pierwszaNaStronie = true;
            while (nrLinii < linie.Count)
            {
                Linia l = linie[nrLinii];
                float h;
                switch (l.Rodzaj)
                {
                    case RodzajLinii.Tytul: h = TitleFont.GetHeight(g) + 6; break;
                    case RodzajLinii.Tekst: h = Math.Max(TextFont.GetHeight(g), g.MeasureString(l.Tekst, TextFont, (int)obszar.Width).Height) + 1; break;
                    case RodzajLinii.NaglowekTabeli: h = TextFont.GetHeight(g) + 3; break;
                    case RodzajLinii.Odstep: h = TextFont.GetHeight(g) / 2; break;
                    default: h = WysokoscWiersza(g, l, obszar.Width); break;
                }
                // A table caption is kept together with its column headers and first row.
                float potrzeba = h;
                if (l.Rodzaj == RodzajLinii.NaglowekTabeli)
                {
                    for (int k = nrLinii + 1; k <= nrLinii + 2 && k < linie.Count && linie[k].Uklad != null; k++)
                        potrzeba += WysokoscWiersza(g, linie[k], obszar.Width);
                }
                if (!pierwszaNaStronie && y + potrzeba > dol) break;

                switch (l.Rodzaj)
                {
                    case RodzajLinii.Tytul:
                        using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center })
                            g.DrawString(l.Tekst, TitleFont, Brushes.Black, new RectangleF(obszar.Left, y, obszar.Width, h), sf);
                        break;
                    case RodzajLinii.Tekst:
                        g.DrawString(l.Tekst, TextFont, Brushes.Black, new RectangleF(obszar.Left, y, obszar.Width, h));
                        break;
                    case RodzajLinii.NaglowekTabeli:
                        using (Font f = new Font(TextFont, FontStyle.Bold))
                            g.DrawString(l.Tekst, f, Brushes.Black, new RectangleF(obszar.Left, y, obszar.Width, h));
                        break;
                    case RodzajLinii.Kolumny:
                    case RodzajLinii.Wiersz:
                        RysujKomorki(g, l, obszar, y, h);
                        break;
                }
                y += h;
                nrLinii++;
                pierwszaNaStronie = false;
            }

            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Far })
                g.DrawString("Strona " + nrStrony, TextFont, Brushes.Black, new RectangleF(obszar.Left, obszar.Bottom - stopka + 4, obszar.Width, stopka), sf);

            e.HasMorePages = nrLinii < linie.Count;
        }
    }
}
