using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Bravafen.Tests
{
    /// <summary>
    /// Odpowiada na okna modalne, które kod programu otwiera w czasie testu: co 50 ms bierze
    /// najnowsze widoczne okno modalne i wykonuje na nim kolejną odpowiedź z kolejki (bez
    /// odpowiedzi zamyka je jako Cancel). Zapisuje tytuły i teksty okien, które widział.
    /// </summary>
    public sealed class Okna : IDisposable
    {
        private readonly Queue<Action<Form>> odpowiedzi;
        private readonly Timer timer = new Timer { Interval = 50 };
        private readonly HashSet<Form> obsluzone = new HashSet<Form>();
        public readonly List<string> Widziane = new List<string>();

        public Okna(params Action<Form>[] odpowiedzi)
        {
            this.odpowiedzi = new Queue<Action<Form>>(odpowiedzi);
            timer.Tick += Tik;
            timer.Start();
        }

        public string Wszystko { get { return string.Join(" | ", Widziane); } }

        private void Tik(object sender, EventArgs e)
        {
            Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal && !obsluzone.Contains(x));
            if (f == null) return;
            obsluzone.Add(f);
            Widziane.Add(f.Text + ": " + Tekst(f));
            Action<Form> a = odpowiedzi.Count > 0 ? odpowiedzi.Dequeue() : Wynik(DialogResult.Cancel);
            try { a(f); }
            catch (Exception ex) { Widziane.Add("BŁĄD ODPOWIEDZI: " + ex.Message); f.DialogResult = DialogResult.Cancel; }
        }

        /// <summary>
        /// Tekst komunikatu (MessageBox Mono trzyma go w polu) albo etykiet okna.
        /// </summary>
        public static string Tekst(Form f)
        {
            FieldInfo pole = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (pole != null) return (string)pole.GetValue(f);
            return string.Join(" ", Kontrolki<Label>(f).Select(l => l.Text));
        }

        public static IEnumerable<T> Kontrolki<T>(Control c) where T : Control
        {
            foreach (Control d in c.Controls)
            {
                if (d is T) yield return (T)d;
                foreach (T x in Kontrolki<T>(d)) yield return x;
            }
        }

        public static T Pole<T>(Form f, string nazwa) where T : Control
        {
            return (T)f.Controls.Find(nazwa, true).Single();
        }

        /// <summary>
        /// Zamyka okno z wynikiem (komunikaty: Yes, No, OK).
        /// </summary>
        public static Action<Form> Wynik(DialogResult r)
        {
            return f => f.DialogResult = r;
        }

        /// <summary>
        /// Naciska przycisk okna o danym tekście (bez znaku &amp;).
        /// </summary>
        public static Action<Form> Klik(string tekst)
        {
            return f => Kontrolki<Button>(f).First(b => b.Text.Replace("&", "").Trim() == tekst).PerformClick();
        }

        /// <summary>
        /// Odpowiada oknu pliku (zapis lub odczyt) pełną ścieżką pliku.
        /// </summary>
        public static Action<Form> Plik(string sciezka)
        {
            return f =>
            {
                Kontrolki<ComboBox>(f).First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = sciezka;
                Kontrolki<Button>(f).First(b => new[] { "Save", "Open" }.Contains(b.Text.Replace("&", "").Trim())).PerformClick();
            };
        }

        public static void Wywolaj(object obiekt, string metoda)
        {
            obiekt.GetType().GetMethod(metoda, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(obiekt, new object[] { obiekt, EventArgs.Empty });
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
