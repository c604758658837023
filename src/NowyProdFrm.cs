using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace Bravafen
{
	/// <summary>
	/// Adds or edits one product of Produkty together with its PrzydzialKategorii rows, and keeps
	/// the product base tree in step: one node "p&lt;IdProduktu&gt;k&lt;IdKategorii&gt;" under
	/// "k&lt;IdKategorii&gt;" per assignment, with the image "zlozony" for a composite product.
	/// A new product starts in the category selected in the tree. When tylkoPodglad is set the
	/// data are only shown and nothing is saved.
	/// </summary>
	public partial class NowyProdFrm : System.Windows.Forms.Form
	{
		private TreeView drzewo;
		private bool nowy;
		private bool tylkoPodglad;
		private Produkty produkt = null;
		private int idKategoriiWybranej = 0;
		/// <summary>
		/// The assignments as read from the database, keyed by IdKategorii.
		/// </summary>
		private Dictionary<int, PrzydzialKategorii> przydzialyStare = new Dictionary<int, PrzydzialKategorii>();
		/// <summary>
		/// Codes in the order of cmbCPV's items; the first item (no code) is null.
		/// </summary>
		private List<string> kodyCPV = new List<string>();

		public NowyProdFrm(TreeView pDrzewo, bool pNowy, bool pTylkoPodglad)
		: base()
		{
			InitializeComponent();
			drzewo = pDrzewo;
			nowy = pNowy;
			tylkoPodglad = pTylkoPodglad;
		}

		private void NowyProdFrm_Load(object sender, EventArgs e)
		{
			string klucz = drzewo.SelectedNode.Name;
			// The category id follows the first "k" both in "k5" and in "p12k5".
			int pozK = klucz.IndexOf("k");
			if (pozK >= 0) int.TryParse(klucz.Substring(pozK + 1), out idKategoriiWybranej);

			if (nowy)
			{
				Text = "Nowy produkt";
				produkt = new Produkty();
				produkt.jedn = Module1.JEDN_STAND ?? "kg";
				produkt.przelicz = 1;
				produkt.zlozony = false;
				produkt.vATNazwa = "5%";
			}
			else
			{
				Text = "Produkt";
				int idProduktu = int.Parse(pozK > 0 ? klucz.Substring(1, pozK - 1) : klucz.Substring(1));
				produkt = Produkty.DajObiekt(idProduktu);
				if (produkt == null)
				{
					MessageBox.Show("Nie znaleziono produktu w bazie!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					Close();
					return;
				}
				DataTable dt = PrzydzialKategorii.DajDlaIdProdktu(idProduktu);
				foreach (DataRow r in dt.Rows)
				{
					PrzydzialKategorii pk = PrzydzialKategorii.DataRow2PrzydzialKategorii(r);
					przydzialyStare[pk.idKategorii.Value] = pk;
				}
			}

			Module1.WpiszStawkiVAT(cmbVAT);
			WypelnijKodyCPV();
			WypelnijKategorie();
			PokazProdukt();

			if (tylkoPodglad)
			{
				foreach (Control c in Controls)
				{
					if (c != panel1) c.Enabled = false;
				}
				grpSkladniki.Enabled = true;
				foreach (Control c in grpSkladniki.Controls)
				{
					if (c is TextBox) ((TextBox)c).ReadOnly = true;
				}
				grpKategorie.Enabled = true;
				gridKategorie.ReadOnly = true;
				ZapiszBtn.Visible = false;
			}
		}

		private void WypelnijKodyCPV()
		{
			cmbCPV.Items.Clear();
			kodyCPV.Clear();
			cmbCPV.Items.Add("(brak)");
			kodyCPV.Add(null);
			DataSet ds = new DataSet();
			KategorieCPV.DajWszystko(ds);
			foreach (DataRow r in ds.Tables["KategorieCPV"].Rows)
			{
				KategorieCPV k = KategorieCPV.DataRow2Kategorie_CPV(r);
				// Three-character groups ("xxx0...") take no products, as in CPVFrm; a code the
				// product already has is still listed.
				bool grupa3 = k.nrCPV.Length >= 4 && k.nrCPV.Substring(3, 1) == "0";
				if (grupa3 && k.nrCPV != produkt.nrCPV) continue;
				cmbCPV.Items.Add("(" + k.nrCPV + ") " + k.nazwa);
				kodyCPV.Add(k.nrCPV);
			}
			if (!string.IsNullOrEmpty(produkt.nrCPV) && !kodyCPV.Contains(produkt.nrCPV))
			{
				cmbCPV.Items.Add("(" + produkt.nrCPV + ")");
				kodyCPV.Add(produkt.nrCPV);
			}
		}

		private void WypelnijKategorie()
		{
			gridKategorie.Rows.Clear();
			DataTable dt = Module1.db.PolDajDT_DA("select IdKategorii, Nazwa, Nr from Kategorie order by Nr");
			foreach (DataRow r in dt.Rows)
			{
				int idKat = int.Parse(r["IdKategorii"].ToString());
				string nazwaKat = "(" + int.Parse(r["Nr"].ToString()).ToString("00") + ") " + r["Nazwa"].ToString();
				bool wybrana = false;
				string udzial = "";
				if (przydzialyStare.ContainsKey(idKat))
				{
					wybrana = true;
					udzial = (przydzialyStare[idKat].procent ?? 0).ToString("0.###");
				}
				else if (nowy && idKat == idKategoriiWybranej)
				{
					wybrana = true;
					udzial = "1";
				}
				int w = gridKategorie.Rows.Add(wybrana, nazwaKat, udzial);
				gridKategorie.Rows[w].Tag = idKat;
			}
		}

		private static string Pokaz(decimal? d)
		{
			return (d ?? 0).ToString("0.###");
		}

		private void PokazProdukt()
		{
			txtSymbol.Text = produkt.symbol;
			txtNazwa.Text = produkt.nazwa;
			cmbJedn.Text = produkt.jedn;
			txtPrzelicz.Text = Pokaz(produkt.przelicz);
			txtOdpad.Text = Pokaz(produkt.odpad);
			chkZlozony.Checked = produkt.zlozony ?? false;
			txtCenaUmowna.Text = (produkt.cenaUmowna ?? 0).ToString("0.00");
			txtIdCPVWZZ.Text = produkt.idCPVWZZ;
			cmbVAT.SelectedIndex = cmbVAT.Items.IndexOf(produkt.vATNazwa ?? "");
			int poz = kodyCPV.IndexOf(string.IsNullOrEmpty(produkt.nrCPV) ? null : produkt.nrCPV);
			cmbCPV.SelectedIndex = poz < 0 ? 0 : poz;

			txtKalorie.Text = (produkt.kalorie ?? 0).ToString();
			txtBialkaR.Text = Pokaz(produkt.bialkaR);
			txtBialkaZw.Text = Pokaz(produkt.bialkaZw);
			txtBialkaRosl.Text = Pokaz(produkt.bialkaRosl);
			txtTluszcze.Text = Pokaz(produkt.tluszcze);
			txtTluszczeNasycone.Text = Pokaz(produkt.tluszczeNasycone);
			txtWeglowodany.Text = Pokaz(produkt.weglowodany);
			txtWeglowodanyCukry.Text = Pokaz(produkt.weglowodanyCukry);
			txtSol.Text = Pokaz(produkt.sol);
			txtBlonnik.Text = Pokaz(produkt.blonnik);
			txtCa.Text = Pokaz(produkt.ca);
			txtP.Text = Pokaz(produkt.p);
			txtFe.Text = Pokaz(produkt.fe);
			txtMg.Text = Pokaz(produkt.mg);
			txtWitA.Text = Pokaz(produkt.witA);
			txtWitB1.Text = Pokaz(produkt.witB1);
			txtWitB2.Text = Pokaz(produkt.witB2);
			txtWitC.Text = Pokaz(produkt.witC);
		}

		/// <summary>
		/// Reads a decimal typed with either a comma or a dot (empty means 0) and checks it against
		/// the column's range; on error it tells the user and focuses the box.
		/// </summary>
		private static bool Czytaj(Control pole, string nazwaPola, decimal max, out decimal wartosc)
		{
			string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			string tekst = pole.Text.Trim().Replace(" ", "").Replace(",", sep).Replace(".", sep);
			if (tekst.Length == 0) tekst = "0";
			if (!decimal.TryParse(tekst, NumberStyles.Number, CultureInfo.CurrentCulture, out wartosc) || wartosc < 0 || wartosc >= max)
			{
				MessageBox.Show("Niepoprawna wartość: " + nazwaPola, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				pole.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Copies the boxes into the product; false when a value is wrong. The limits follow the
		/// column types of Produkty (decimal(9,3), decimal(10,3), decimal(7,2), ...).
		/// </summary>
		private bool CzytajProdukt()
		{
			decimal kalorie, bialkaR, bialkaZw, bialkaRosl, tluszcze, tluszczeNas, wegl, weglCukry, sol, blonnik;
			decimal ca, p, fe, mg, witA, witB1, witB2, witC, odpad, przelicz, cena;

			if (txtNazwa.Text.Trim().Length == 0)
			{
				MessageBox.Show("Proszę podać nazwę produktu", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtNazwa.Focus();
				return false;
			}
			if (cmbJedn.Text.Trim().Length == 0)
			{
				MessageBox.Show("Proszę podać jednostkę", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				cmbJedn.Focus();
				return false;
			}
			if (cmbVAT.SelectedIndex < 0)
			{
				MessageBox.Show("Proszę wybrać stawkę VAT", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				cmbVAT.Focus();
				return false;
			}
			if (!Czytaj(txtPrzelicz, "przelicznik", 100000, out przelicz)) return false;
			if (przelicz == 0)
			{
				MessageBox.Show("Przelicznik musi być większy od zera", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtPrzelicz.Focus();
				return false;
			}
			if (!Czytaj(txtOdpad, "odpad", 100, out odpad)) return false;
			if (!Czytaj(txtCenaUmowna, "cena umowna", 100000000000000m, out cena)) return false;
			if (!Czytaj(txtKalorie, "kalorie", 1000000, out kalorie)) return false;
			if (!Czytaj(txtBialkaR, "białko ogółem", 1000000, out bialkaR)) return false;
			if (!Czytaj(txtBialkaZw, "białko zwierzęce", 1000000, out bialkaZw)) return false;
			if (!Czytaj(txtBialkaRosl, "białko roślinne", 1000000, out bialkaRosl)) return false;
			if (!Czytaj(txtTluszcze, "tłuszcze", 1000000, out tluszcze)) return false;
			if (!Czytaj(txtTluszczeNasycone, "kwasy tłuszczowe nasycone", 1000000, out tluszczeNas)) return false;
			if (!Czytaj(txtWeglowodany, "węglowodany", 1000000, out wegl)) return false;
			if (!Czytaj(txtWeglowodanyCukry, "cukry", 1000000, out weglCukry)) return false;
			if (!Czytaj(txtSol, "sól", 1000000, out sol)) return false;
			if (!Czytaj(txtBlonnik, "błonnik", 1000000, out blonnik)) return false;
			if (!Czytaj(txtCa, "wapń", 1000000, out ca)) return false;
			if (!Czytaj(txtP, "fosfor", 1000000, out p)) return false;
			if (!Czytaj(txtFe, "żelazo", 1000000, out fe)) return false;
			if (!Czytaj(txtMg, "magnez", 1000000, out mg)) return false;
			if (!Czytaj(txtWitA, "witamina A", 10000000, out witA)) return false;
			if (!Czytaj(txtWitB1, "witamina B1", 10000000, out witB1)) return false;
			if (!Czytaj(txtWitB2, "witamina B2", 10000000, out witB2)) return false;
			if (!Czytaj(txtWitC, "witamina C", 10000000, out witC)) return false;

			produkt.symbol = txtSymbol.Text.Trim();
			produkt.nazwa = txtNazwa.Text.Trim();
			produkt.jedn = cmbJedn.Text.Trim();
			produkt.przelicz = Math.Round(przelicz, 3);
			produkt.odpad = Math.Round(odpad, 2);
			produkt.zlozony = chkZlozony.Checked;
			produkt.cenaUmowna = Math.Round(cena, 2);
			produkt.idCPVWZZ = txtIdCPVWZZ.Text.Trim();
			produkt.nrCPV = kodyCPV[Math.Max(0, cmbCPV.SelectedIndex)];
			produkt.vATNazwa = cmbVAT.Text;
			produkt.vATProcent = Module1.DajProcentZVATNazwa(cmbVAT.Text);
			produkt.kalorie = (int)Math.Round(kalorie, 0);
			produkt.bialkaR = Math.Round(bialkaR, 3);
			produkt.bialkaZw = Math.Round(bialkaZw, 3);
			produkt.bialkaRosl = Math.Round(bialkaRosl, 3);
			produkt.tluszcze = Math.Round(tluszcze, 3);
			produkt.tluszczeNasycone = Math.Round(tluszczeNas, 3);
			produkt.weglowodany = Math.Round(wegl, 3);
			produkt.weglowodanyCukry = Math.Round(weglCukry, 3);
			produkt.sol = Math.Round(sol, 3);
			produkt.blonnik = Math.Round(blonnik, 3);
			produkt.ca = Math.Round(ca, 3);
			produkt.p = Math.Round(p, 3);
			produkt.fe = Math.Round(fe, 3);
			produkt.mg = Math.Round(mg, 3);
			produkt.witA = Math.Round(witA, 3);
			produkt.witB1 = Math.Round(witB1, 3);
			produkt.witB2 = Math.Round(witB2, 3);
			produkt.witC = Math.Round(witC, 3);
			return true;
		}

		/// <summary>
		/// The checked categories with their shares (Procent is decimal(5,3), 1 = 100%); null when a
		/// share is wrong or nothing is checked.
		/// </summary>
		private Dictionary<int, decimal> CzytajPrzydzialy()
		{
			Dictionary<int, decimal> wynik = new Dictionary<int, decimal>();
			gridKategorie.EndEdit();
			string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			foreach (DataGridViewRow w in gridKategorie.Rows)
			{
				if (!Convert.ToBoolean(w.Cells[colWybor.Index].Value ?? false)) continue;
				string tekst = Convert.ToString(w.Cells[colUdzial.Index].Value ?? "").Trim().Replace(",", sep).Replace(".", sep);
				decimal udzial;
				if (tekst.Length == 0) tekst = "1";
				if (!decimal.TryParse(tekst, NumberStyles.Number, CultureInfo.CurrentCulture, out udzial) || udzial <= 0 || udzial >= 100)
				{
					MessageBox.Show("Niepoprawny udział w kategorii " + w.Cells[colKategoria.Index].Value + Environment.NewLine +
						"(ułamek większy od zera, 1 = 100%)", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					gridKategorie.CurrentCell = w.Cells[colUdzial.Index];
					return null;
				}
				wynik[(int)w.Tag] = Math.Round(udzial, 3);
			}
			if (wynik.Count == 0)
			{
				MessageBox.Show("Proszę przydzielić produkt do co najmniej jednej kategorii", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return null;
			}
			return wynik;
		}

		private void ZapiszBtn_Click(object sender, EventArgs e)
		{
			if (!CzytajProdukt()) return;
			Dictionary<int, decimal> przydzialy = CzytajPrzydzialy();
			if (przydzialy == null) return;

			Produkty tenSam = Produkty.DajNazwa(produkt.nazwa);
			if (tenSam != null && (nowy || tenSam.idProduktu != produkt.idProduktu))
			{
				MessageBox.Show("Produkt o takiej nazwie już istnieje!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtNazwa.Focus();
				return;
			}

			// The product and all its assignments are written in one transaction, as in
			// BazaProduktowFrm.UtworzKopie.
			try
			{
				Module1.db.OtworzPolaczenie();
				Module1.db.OtworzTransakcje();

				if (nowy)
					produkt.Dopisz();
				else
					produkt.Modyfikuj();

				foreach (KeyValuePair<int, PrzydzialKategorii> st in przydzialyStare)
				{
					if (!przydzialy.ContainsKey(st.Key)) st.Value.Usun();
				}
				foreach (KeyValuePair<int, decimal> pz in przydzialy)
				{
					PrzydzialKategorii pk;
					if (przydzialyStare.TryGetValue(pz.Key, out pk))
					{
						pk.procent = pz.Value;
						pk.oper = "Bravafen";
						pk.Modyfikuj();
					}
					else
					{
						pk = new PrzydzialKategorii(produkt.idProduktu, pz.Key, pz.Value, "Bravafen", DateTime.Now);
						pk.Dopisz();
					}
				}

				Module1.db.ZamknijTransakcje(true);
				Module1.db.ZamknijPolaczenie();
			}
			catch (Exception ex)
			{
				Module1.db.ZamknijTransakcje(false);
				Module1.db.ZamknijPolaczenie();
				MessageBox.Show("Nie można zapisać produktu!" + Environment.NewLine + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			AktualizujDrzewo(przydzialy);
			Close();
		}

		/// <summary>
		/// The product's old nodes are taken out and one node per assignment is put back, so a
		/// changed name or category lands where a sorted tree puts it.
		/// </summary>
		private void AktualizujDrzewo(Dictionary<int, decimal> przydzialy)
		{
			string idProd = produkt.idProduktu.Value.ToString();
			foreach (int idKat in przydzialyStare.Keys)
			{
				TreeNode[] stare = drzewo.Nodes.Find("p" + idProd + "k" + idKat.ToString(), true);
				foreach (TreeNode t in stare) t.Remove();
			}

			TreeNode doWybrania = null;
			foreach (int idKat in przydzialy.Keys)
			{
				string kluczKat = "k" + idKat.ToString();
				if (drzewo.Nodes.Find(kluczKat, true).Length == 0) continue;
				TreeNode t = VBtoConverter.InsertNode(drzewo.Nodes, kluczKat, 4, "p" + idProd + kluczKat, produkt.nazwa);
				if (produkt.zlozony ?? false)
				{
					t.ImageKey = "zlozony";
					t.SelectedImageKey = "zlozony";
				}
				if (doWybrania == null || idKat == idKategoriiWybranej) doWybrania = t;
			}
			if (doWybrania != null)
			{
				drzewo.SelectedNode = doWybrania;
				doWybrania.EnsureVisible();
			}
		}

		private void ZamknijBtn_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
