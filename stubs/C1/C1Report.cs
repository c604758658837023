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

        /// <summary>Column widths from the widest header or cell, shrunk in proportion when the
        /// table is wider than the page.</summary>
        private void UstalSzerokosci(Graphics g, Uklad u, float szerokoscStrony)
        {
            u.Szerokosci = new float[u.Kolumny.Length];
            Font pogrubiona = new Font(TableFont, FontStyle.Bold);
            for (int i = 0; i < u.Kolumny.Length; i++)
                u.Szerokosci[i] = g.MeasureString(u.Kolumny[i] ?? "", pogrubiona).Width + 6;
            foreach (Linia l in linie)
            {
                if (l.Uklad != u || l.Rodzaj != RodzajLinii.Wiersz) continue;
                for (int i = 0; i < l.Komorki.Length; i++)
                {
                    float w = g.MeasureString(l.Komorki[i], TableFont).Width + 6;
                    if (w > u.Szerokosci[i]) u.Szerokosci[i] = w;
                }
            }
            pogrubiona.Dispose();
            float suma = 0;
            foreach (float w in u.Szerokosci) suma += w;
            if (suma > szerokoscStrony)
            {
                for (int i = 0; i < u.Szerokosci.Length; i++)
                    u.Szerokosci[i] = u.Szerokosci[i] * szerokoscStrony / suma;
            }
        }

        private float RysujKomorki(Graphics g, Linia l, RectangleF obszar, float y, bool pogrubiona)
        {
            if (l.Uklad.Szerokosci == null) UstalSzerokosci(g, l.Uklad, obszar.Width);
            Font f = pogrubiona ? new Font(TableFont, FontStyle.Bold) : TableFont;
            float h = f.GetHeight(g) + 2;
            float x = obszar.Left;
            using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap))
            {
                sf.Trimming = StringTrimming.EllipsisCharacter;
                for (int i = 0; i < l.Komorki.Length; i++)
                {
                    sf.Alignment = (l.Uklad.DoPrawej[i] && !pogrubiona) ? StringAlignment.Far : StringAlignment.Near;
                    RectangleF r = new RectangleF(x + 2, y, l.Uklad.Szerokosci[i] - 4, h);
                    g.DrawString(l.Komorki[i] ?? "", f, Brushes.Black, r, sf);
                    x += l.Uklad.Szerokosci[i];
                }
            }
            if (pogrubiona)
            {
                g.DrawLine(Pens.Black, obszar.Left, y + h, x, y + h);
                f.Dispose();
            }
            return h;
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
                y += RysujKomorki(g, new Linia { Rodzaj = RodzajLinii.Kolumny, Komorki = linie[nrLinii].Uklad.Kolumny, Uklad = linie[nrLinii].Uklad }, obszar, y, true);

            bool pierwszaNaStronie = true;
            while (nrLinii < linie.Count)
            {
                Linia l = linie[nrLinii];
                float h;
                switch (l.Rodzaj)
                {
                    case RodzajLinii.Tytul: h = TitleFont.GetHeight(g) + 6; break;
                    case RodzajLinii.Tekst: h = TextFont.GetHeight(g) + 1; break;
                    case RodzajLinii.NaglowekTabeli: h = TextFont.GetHeight(g) + 3; break;
                    case RodzajLinii.Odstep: h = TextFont.GetHeight(g) / 2; break;
                    default: h = TableFont.GetHeight(g) + 2; break;
                }
                // A table caption is kept together with its column headers and first row.
                float potrzeba = h;
                if (l.Rodzaj == RodzajLinii.NaglowekTabeli) potrzeba += 2 * (TableFont.GetHeight(g) + 2);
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
                        h = RysujKomorki(g, l, obszar, y, true);
                        break;
                    case RodzajLinii.Wiersz:
                        h = RysujKomorki(g, l, obszar, y, false);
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
