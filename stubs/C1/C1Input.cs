// Stands in for ComponentOne C1NumericEdit (C1.Win.C1Input.dll): a TextBox holding a decimal, with the
// C1 members that src/ uses. The drop-down calculator button of C1 is not drawn (VisibleButtons and
// ButtonImages are kept only).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    public enum FormatTypeEnum { DefaultFormat, GeneralNumber, FloatingPoint, Integer }

    [Flags]
    public enum DropDownControlButtonFlags { None = 0, DropDown = 1, UpDown = 2 }

    /// <summary>Images of the drop-down button.</summary>
    public class DropDownButtonImages
    {
        public Image DropImage { get; set; }
    }

    /// <summary>
    /// Numeric text box. Value is the text read as a decimal in the current culture (spaces and group
    /// separators ignored), NullText's number for an empty box if NullText is given, or else the last
    /// accepted value (as C1 with EmptyAsNull off, an empty box is not a number). On leaving the box a
    /// text that is not a number (or that Sprawdz refuses) is reported and replaced by the last
    /// accepted value.
    /// </summary>
    public class C1NumericEdit : TextBox, ISupportInitialize
    {
        private object wartosc = DBNull.Value;
        private readonly DropDownButtonImages obrazki = new DropDownButtonImages();

        public DropDownButtonImages ButtonImages { get { return obrazki; } }

        [DefaultValue(FormatTypeEnum.DefaultFormat)]
        public FormatTypeEnum FormatType { get; set; }

        /// <summary>Text put into the box when it is left empty; its number is then the value.</summary>
        [DefaultValue("")]
        public string NullText { get; set; } = "";

        [DefaultValue(DropDownControlButtonFlags.None)]
        public DropDownControlButtonFlags VisibleButtons { get; set; }

        public object Value
        {
            get
            {
                if (string.IsNullOrWhiteSpace(Text))
                    return CzytajLiczbe(NullText, out decimal z) ? (object)z : wartosc;
                return CzytajLiczbe(Text, out decimal d) ? (object)d : wartosc;
            }
            set
            {
                wartosc = value == null || value is DBNull ? DBNull.Value : (object)Convert.ToDecimal(value, CultureInfo.CurrentCulture);
                Text = Formatuj(wartosc);
            }
        }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>Reads a number in the current culture; a '.' is also taken as the decimal separator where the culture uses ','.</summary>
        protected static bool CzytajLiczbe(string tekst, out decimal liczba)
        {
            liczba = 0;
            if (string.IsNullOrWhiteSpace(tekst)) return false;
            NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;
            var sb = new System.Text.StringBuilder();
            foreach (char c in tekst)
                if (!char.IsWhiteSpace(c) && c != '\u00A0' && c != '\u202F')
                    sb.Append(c);
            string s = sb.ToString();
            if (nfi.NumberGroupSeparator.Trim().Length > 0 && nfi.NumberGroupSeparator != nfi.NumberDecimalSeparator)
                s = s.Replace(nfi.NumberGroupSeparator, "");
            NumberStyles styl = NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint;
            if (decimal.TryParse(s, styl, nfi, out liczba)) return true;
            if (nfi.NumberDecimalSeparator == "," && nfi.NumberGroupSeparator != ".")
                return decimal.TryParse(s.Replace(".", ","), styl, nfi, out liczba);
            return false;
        }

        private string Formatuj(object v)
        {
            if (!(v is decimal d)) return "";
            if (FormatType == FormatTypeEnum.Integer) return d.ToString("0", CultureInfo.CurrentCulture);
            return d.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>Reports a wrong entry and puts back the last accepted value.</summary>
        private void Odrzuc(string komunikat)
        {
            MessageBox.Show(FindForm(), komunikat, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            Text = Formatuj(wartosc);
            SelectAll();
        }

        /// <summary>Keeps the value just accepted, so a later wrong entry returns to it.</summary>
        private void Przyjmij(object v)
        {
            wartosc = v;
        }

        /// <summary>A number put in the box by the program is the value a wrong entry returns to.</summary>
        protected override void OnEnter(EventArgs e)
        {
            if (CzytajLiczbe(Text, out decimal d))
                Przyjmij(d);
            base.OnEnter(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            if (!char.IsControl(c) && !char.IsDigit(c) && c != '-' && c != '+' && c != '.' && c != ','
                && !char.IsWhiteSpace(c))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        /// <summary>Checks a value about to be accepted; returns the error text or null.</summary>
        protected virtual string Sprawdz(decimal v)
        {
            return null;
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (string.IsNullOrWhiteSpace(Text) && NullText.Length > 0)
                Text = NullText;
            if (!CzytajLiczbe(Text, out decimal d))
            {
                Odrzuc("Wpisana wartość nie jest liczbą.");
                return;
            }
            string blad = Sprawdz(d);
            if (blad != null)
                Odrzuc(blad);
            else
                Przyjmij(d);
        }
    }
}
