/*
 * Edits one norm record passed in by the caller. The constructor copies the record's values into
 * text boxes, and the save handler parses each box back into the same record in a fixed order,
 * then calls Modyfikuj and closes. Validation stops at the first bad field, shows a message,
 * selects that box's text and returns. Fields parsed before the failure have already been written
 * to the record by then. Percentages are shown as whole numbers but stored as fractions.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Bravafen
{
	public partial class ZmianaNormy : Form
	{
		/// <summary>
		/// Record being edited. It is assigned once in the constructor and then written field by
		/// field in ZapiszBtn_Click.
		/// </summary>
		private Normy norma;

		/// <summary>
		/// These controls are created, placed and given tab order by InitializeComponent. Only
		/// their Text values are read or written in this file.
		/// </summary>
		public GroupBox Frame1;
		public TextBox fe;
		public TextBox p;
		public TextBox ca;
		public TextBox mg;
		public Label Label25;
		public Label Label26;
		public Label Label27;
		public Label Label28;
		public Label Label11;
		public Label Label10;
		public Label Label9;
		public Label Label8;
		public GroupBox Frame2;
		public Label Label15;
		public Label Label14;
		public Label Label13;
		public Label Label12;
		public TextBox c;
		public TextBox b1;
		public TextBox a;
		public TextBox b2;
		public Label Label29;
		public Label Label30;
		public Label Label31;
		public Label Label32;
		public Label Label33;
		public Label Label34;
		public Label Label35;
		public Label Label36;
		public Label Label22;
		public TextBox OdpTalTxt;
		public TextBox ProcentWykTxt;
		public GroupBox Frame3;
		public Label Label21;
		public Label Label20;
		public Label Label19;
		private Label label23;
		private Label grupaLabel;
		private Panel panel1;
		public Button ZapiszBtn;
		public Button ZamknijBtn;
		public Label label41;
		public Label label42;
		public TextBox tbxTluszczeNasycone;
		public Label label47;
		public Label label48;
		public TextBox tbxBlonnik;
		public Label label45;
		public Label label46;
		public TextBox tbxSol;
		public Label label43;
		public Label label44;
		public TextBox tbxWeglowodanyCukry;
		public TextBox weglowodany;
		public TextBox tluszcze;
		public TextBox bialkaR;
		public TextBox kalorie;
		public Label Label7;
		public Label Label6;
		public Label Label5;
		public Label Label3;
		public Label Label1;
		public Label Label2;
		public Label Label17;
		public Label Label18;

		public ZmianaNormy(Normy pNorma)
		{
			// Must come first, because every control field is still null until InitializeComponent
			// creates it.
			InitializeComponent();
			norma = pNorma;
			// Builds a one-line heading. PlecKat and AktywnoscKat are indexed by the record's plec
			// and aktywnosc values. Ages use "n1", one decimal place, and mass uses "n0", rounded
			// to a whole number, both formatted with the current culture.
			grupaLabel.Text = Module1.PlecKat[norma.plec.Value] + ". Wiek od " + norma.wiek_od.Value.ToString("n1") + " do " +
			                  norma.wiek_do.Value.ToString("n1") + " lat. Masa = " + norma.masa.Value.ToString("n0") +
			                  " kg. Aktywność: " + Module1.AktywnoscKat[norma.aktywnosc.Value];
			// kalorie is converted without .Value, unlike the other fields, and it is read back as
			// an int on save.
			kalorie.Text = norma.kalorie.ToString();
			bialkaR.Text = norma.bialkaR.Value.ToString();
			tluszcze.Text = norma.tluszcze.Value.ToString();
			weglowodany.Text = norma.weglowodany.Value.ToString();
			ca.Text = norma.ca.Value.ToString();
			p.Text = norma.p.Value.ToString();
			fe.Text = norma.fe.Value.ToString();
			mg.Text = norma.mg.Value.ToString();
			a.Text = norma.a.Value.ToString();
			b1.Text = norma.b1.Value.ToString();
			b2.Text = norma.b2.Value.ToString();
			c.Text = norma.c.Value.ToString();
			tbxBlonnik.Text = norma.blonnik.Value.ToString();
			tbxSol.Text = norma.sol.Value.ToString();
			tbxTluszczeNasycone.Text = norma.tluszczeNasycone.Value.ToString();
			tbxWeglowodanyCukry.Text = norma.weglowodanyCukry.Value.ToString();
			// Converts the stored fraction to a whole-number percent for display; for example,
			// 0.85 becomes 85.00, shown as "85". OdpTalTxt below does the same.
			ProcentWykTxt.Text = (norma.wykonanie.Value * 100).ToString("n0");
			OdpTalTxt.Text = (norma.odpTalerzowy.Value * 100).ToString("n0");

			// Puts the caret in the first field of the first group, so the user can start typing
			// at once.
			kalorie.Select();
			kalorie.Focus();
		}

		private void ZamknijBtn_Click(object sender, EventArgs e)
		{
			// Leaves the record unchanged. The designer also sets this button as CancelButton, so
			// Esc ends up here as well.
			Close();
		}

		/// <summary>
		/// Each block parses one box with the current culture and assigns the result to the record.
		/// The order of the blocks decides which invalid field is reported first.
		/// </summary>
		private void ZapiszBtn_Click(object sender, EventArgs e)
		{
			try
			{
				// Parsed with int.Parse, so a value with a fractional part such as "2000.5" is
				// rejected here. The decimal fields below accept such values.
				norma.kalorie = int.Parse(kalorie.Text);
			}
			catch
			{
				// Selecting the whole text lets the user overwrite the bad value straight away.
				// Every block below repeats this pattern for its own box.
				MessageBox.Show("Błędna wartość", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				kalorie.Select(0, kalorie.Text.Length);
				kalorie.Focus();
				return;
			}

			try
			{
				norma.bialkaR = decimal.Parse(bialkaR.Text);
			}
			catch
			{
				MessageBox.Show("Błędna wartość", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				bialkaR.Select(0, bialkaR.Text.Length);
				bialkaR.Focus();
				return;
			}

			try
			{
				norma.tluszcze = decimal.Parse(tluszcze.Text);
			}
			catch
			{
				MessageBox.Show("Błędna wartość", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				tluszcze.Select(0, tluszcze.Text.Length);
				tluszcze.Focus();
				return;
			}

			try
			{
				norma.weglowodany = decimal.Parse(weglowodany.Text);
			}
			catch
			{
				MessageBox.Show("Błędna wartość", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				weglowodany.Select(0, weglowodany.Text.Length);
				weglowodany.Focus();
				return;
			}

			try
			{
				norma.blonnik = decimal.Parse(tbxBlonnik.Text);
			}
			catch
			{
				MessageBox.Show("Błędna wartość", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				tbxBlonnik.Select(0, tbxBlonnik.Text.Length);
				tbxBlonnik.Focus();
				return;
			}

			try
			{
				norma.sol = decimal.Parse(tbxSol.Text);
			}
			catch
			{
				MessageBox.Show("Błędna wartość", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				tbxSol.Select(0, tbxSol.Text.Length);
				tbxSol.Focus();
				return;
			}

			try
			{
				norma.weglowodanyCukry = decimal.Parse(tbxWeglowodanyCukry.Text);
			}
			catch
			{
				MessageBox.Show("Błędna wartość", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				tbxWeglowodanyCukry.Select(0, tbxWeglowodanyCukry.Text.Length);
				tbxWeglowodanyCukry.Focus();
				return;
			}

			try
			{
				norma.tluszczeNasycone = decimal.Parse(tbxTluszczeNasycone.Text);
			}
			catch
			{
				MessageBox.Show("Błędna wartość", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				tbxTluszczeNasycone.Select(0, tbxTluszczeNasycone.Text.Length);
				tbxTluszczeNasycone.Focus();
				return;
			}

			try
			{
				norma.ca = decimal.Parse(ca.Text);
			}
			catch
			{
				MessageBox.Show("Błędna wartość", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ca.Select(0, ca.Text.Length);
				ca.Focus();
				return;
			}

			try
			{
				norma.p = decimal.Parse(p.Text);
			}
			catch
			{
				MessageBox.Show("Błędna wartość", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				p.Select(0, p.Text.Length);
				p.Focus();
				return;
			}

			try
			{
				norma.fe = decimal.Parse(fe.Text);
			}
			catch
			{
				MessageBox.Show("Błędna wartość", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				fe.Select(0, fe.Text.Length);
				fe.Focus();
				return;
			}

			try
			{
				norma.mg = decimal.Parse(mg.Text);
			}
			catch
			{
				MessageBox.Show("Błędna wartość", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				mg.Select(0, mg.Text.Length);
				mg.Focus();
				return;
			}

			try
			{
				norma.a = decimal.Parse(a.Text);
			}
			catch
			{
				MessageBox.Show("Błędna wartość", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				a.Select(0, a.Text.Length);
				a.Focus();
				return;
			}

			try
			{
				norma.b1 = decimal.Parse(b1.Text);
			}
			catch
			{
				MessageBox.Show("Błędna wartość", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				b1.Select(0, b1.Text.Length);
				b1.Focus();
				return;
			}

			try
			{
				norma.b2 = decimal.Parse(b2.Text);
			}
			catch
			{
				MessageBox.Show("Błędna wartość", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				b2.Select(0, b2.Text.Length);
				b2.Focus();
				return;
			}

			try
			{
				norma.c = decimal.Parse(c.Text);
			}
			catch
			{
				MessageBox.Show("Błędna wartość", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				c.Select(0, c.Text.Length);
				c.Focus();
				return;
			}

			try
			{
				// Turns the entered percent into a fraction rounded to two places; for example,
				// "85" becomes 0.85 and "33.333" becomes 0.33. The range check runs after the
				// assignment, so a value over 100 is already stored when the handler returns.
				norma.wykonanie = Math.Round(decimal.Parse(ProcentWykTxt.Text)/100, 2);
				// Only the upper bound is checked: 0 or a negative number passes.
				if (norma.wykonanie.Value > 1)
				{
					MessageBox.Show("% wykonania nie może być większy niż 100", "Błąd", MessageBoxButtons.OK,
					                MessageBoxIcon.Hand);
					ProcentWykTxt.Select(0, ProcentWykTxt.Text.Length);
					ProcentWykTxt.Focus();
					return;
				}
			}
			catch
			{
				MessageBox.Show("Błędna wartość", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ProcentWykTxt.Select(0, ProcentWykTxt.Text.Length);
				ProcentWykTxt.Focus();
				return;
			}

			try
			{
				// Same conversion as above; for example, "10" becomes 0.10. The limit of 0.5
				// corresponds to 50%.
				norma.odpTalerzowy = Math.Round(decimal.Parse(OdpTalTxt.Text)/100, 2);
				if (norma.odpTalerzowy.Value > 0.5m)
				{
					MessageBox.Show("Odpad nie może być większy niż 50%", "Błąd", MessageBoxButtons.OK,
					                MessageBoxIcon.Hand);
					OdpTalTxt.Select(0, OdpTalTxt.Text.Length);
					OdpTalTxt.Focus();
					return;
				}
			}
			catch
			{
				MessageBox.Show("Błędna wartość", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				OdpTalTxt.Select(0, OdpTalTxt.Text.Length);
				OdpTalTxt.Focus();
				return;
			}

			// Reached only when every field has parsed and both percentages are within their
			// limits. The record is saved before the form closes.
			norma.Modyfikuj();
			Close();
		}
	}
}
