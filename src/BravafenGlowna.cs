/*
 * Drives the main window from start-up to daily work. Load runs Uruchom, which opens the database,
 * checks registration and sets read-only mode, then fills the meal list and sets the working day.
 * Changing the date, creating a meal, issuing stock and several dialogs all end in Odswiez, which
 * has to run its steps in order: PrzeliczPosilkiDnia fills the per-meal totals in Module1.posilki,
 * and the norms, categories, tree and meal view then read them. Shared state sits in Module1
 * (BIEZACA_DATA, TypPosilku, nextPosilek, posilki). Dates after today work on the plan tables
 * PosilkiNext and WydanieNext instead of real issues.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Bravafen.Klasy;
using Infra.Narzedzia;

namespace Bravafen
{
    /// <summary>
    /// Główne okno programu: uruchomienie (baza, wersja, rejestracja), dzień roboczy i posiłek,
    /// drzewo magazynu, wydanie z magazynu, realizacja norm dnia oraz menu wszystkich funkcji.
    /// </summary>
    public partial class BravafenGlowna : Form
    {
        /// <summary>
        /// Drzewo magazynu alfabetycznie (klucze "p12") albo wg kategorii (klucze "p12k3").
        /// </summary>
        public static bool produktyAlfabet = false;

        /// <summary>
        /// Odswiez refills this through Module1.WyliczNormyKategorii, and PokazPosilek binds it to
        /// gridKategorie; the same instance is reused on every refresh.
        /// </summary>
        private DSKategorie dsKategorie = new DSKategorie();
        /// <summary>
        /// Holds the deliveries of the product selected in the tree. The Zaznaczona flags the user
        /// sets in gridDostawy decide which deliveries btnWydaj_Click lets Wydaj draw from.
        /// </summary>
        private DSDostawyDoWydania dsDostawy = new DSDostawyDoWydania();
        /// <summary>
        /// Stays false during Load, where setting SelectedIndex and Value raises the change
        /// handlers early; it becomes true just before the one explicit UstawDzien call.
        /// </summary>
        private bool wystartowano = false;

        public BravafenGlowna()
        {
            InitializeComponent();
            // Builds the Raporty submenu in the constructor, so it does not depend on Load
            // succeeding.
            DodajRaporty();
        }

        /// <summary>
        /// Kolejność startu: otwarcie bazy (z wyborem bazy, gdy żadna nie jest zapisana), przerwanie
        /// gdy aktualizacja nie miała kopii, parametry startowe, stan rejestracji.
        /// </summary>
        public static bool Uruchom()
        {
            // If a connection string is already stored in the registry, a failed open ends
            // start-up. The database dialog appears only when none is saved, and the loop retries
            // for as long as the user picks a new database.
            while (!Bezpieczenstwo.OtworzBaze())
            {
                if (!String.IsNullOrWhiteSpace(ObslugaRejestru.DajWartoscKlucza("Bravafen", "ConnStr")))
                    return false;
                using (UtworzBazeSQL f = new UtworzBazeSQL())
                {
                    f.ShowDialog();
                    if (!f.zmienionoBaze) return false;
                }
            }
            // The same Rejestracja field also carries the registration state tested on the next
            // lines, so this error code has to be checked first.
            if (Module1.Rejestracja == (int)Module1.RejestracjaD.BladKopiiBazy) return false;
            if (!Module1.InicjacjaBazy()) return false;
            bool uzytkownik = Bezpieczenstwo.SprawdzUzytkownika();
            Bezpieczenstwo.SprawdzRejestracje();
            // Write mode needs registration value 2 and a passed user check; any other combination
            // gives read-only mode.
            Module1.TrybReadOnly = !(Module1.Rejestracja == 2 && uzytkownik);
            if (!Module1.TrybReadOnly)
            {
                // Runs only in write mode. A non-empty name returned here replaces Module1.Adres,
                // which then appears in the window title.
                Module1.ZapiszWS();
                string nazwa = Module1.DajNazweWS();
                if (nazwa.Length > 0) Module1.Adres = nazwa;
            }
            return true;
        }

        private void BravafenGlowna_Load(object sender, EventArgs e)
        {
            if (!Uruchom())
            {
                // The return is needed so that nothing after it touches the form once it is
                // closing.
                Close();
                return;
            }
            Text = "Bravafen " + Module1.WERSJA_PROGRAMU + " - " + Module1.Adres;
            lblTryb.Text = Module1.TrybReadOnly ? "Program niezarejestrowany - tryb tylko do odczytu" : "";
            Bezpieczenstwo.WymuszonaKopiaZewnetrzna();
            SprawdzNowaWersje();

            cbxPosilek.Items.Clear();
            // Combo index k-1 maps to meal type k, because posilki is indexed from 1. An unnamed
            // meal 3 shows as "3. Posiłek 3".
            for (int k = 1; k <= Module1.LPOSILKOW; k++)
                cbxPosilek.Items.Add(k.ToString() + ". " + (String.IsNullOrEmpty(Module1.posilki[k].Nazwa) ? "Posiłek " + k.ToString() : Module1.posilki[k].Nazwa));
            Module1.TypPosilku = 1;
            // Raises SelectedIndexChanged, which sets TypPosilku to 1 again but skips PokazPosilek
            // while wystartowano is false.
            cbxPosilek.SelectedIndex = 0;
            // Any ValueChanged raised here is ignored, so UstawDzien below runs exactly once.
            dtpData.Value = Module1.DZISIAJ_DATA;
            wystartowano = true;
            UstawDzien();
        }

        /// <summary>
        /// Przy dobrym .NET Framework pyta o nowszą wersję z serwera i na "tak" ją pobiera.
        /// </summary>
        public static void SprawdzNowaWersje()
        {
            if (GlownaCntrl.CzyDobryFramework() && GlownaCntrl.PobracNowaWersje())
                GlownaCntrl.PobierzNowaWersje();
        }

        private void BravafenGlowna_FormClosing(object sender, FormClosingEventArgs e)
        {
            // db is still null when start-up failed before a database was opened.
            if (Module1.db != null) Module1.db.ZamknijPolaczenie();
        }

        private void dtpData_ValueChanged(object sender, EventArgs e)
        {
            if (wystartowano) UstawDzien();
        }

        private void cbxPosilek_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Converts the zero-based combo index to a one-based meal type.
            Module1.TypPosilku = cbxPosilek.SelectedIndex + 1;
            if (wystartowano) PokazPosilek();
        }

        /// <summary>
        /// Ustawia dzień roboczy: po dzisiejszej dacie program planuje (PosilkiNext/WydanieNext);
        /// dzień, dla którego był plan, zamienia plan na posiłki i wydania.
        /// </summary>
        public void UstawDzien()
        {
            Module1.BIEZACA_DATA = dtpData.Value.Date;
            // Only dates strictly after today count as planning; today itself uses real issues.
            Module1.nextPosilek = Module1.BIEZACA_DATA > Module1.DZISIAJ_DATA;
            // On today or a past date, an existing plan for that day is converted each time the
            // day is set.
            if (!Module1.nextPosilek && PosilkiNext.CzyIstniejeWDniu(0, Module1.BIEZACA_DATA))
                UtworzPosilkiZPlanu();
            Odswiez();
        }

        /// <summary>
        /// Zamienia plan dnia na posiłki i wydania. Raport braków otwiera program skojarzony z .txt;
        /// Mono zgłasza przy tym Win32Exception także wtedy, gdy go otworzył, więc ten błąd pomijamy.
        /// </summary>
        public static void UtworzPosilkiZPlanu()
        {
            // Saved and restored so that TypPosilku still matches the combo whatever the
            // conversion leaves in it.
            int typ = Module1.TypPosilku;
            try { GlownaCntrl.UtworzPosilkiZPropozycji(); }
            catch (System.ComponentModel.Win32Exception) { }
            Module1.TypPosilku = typ;
        }

        /// <summary>
        /// Przelicza sumy posiłków dnia, normy i drzewo magazynu.
        /// </summary>
        public void Odswiez()
        {
            // The totals must be computed first, because the norms, the category view and
            // PokazPosilek read them.
            PrzeliczPosilkiDnia();
            GlownaCntrl.ObliczNormy();
            Module1.WyliczNormyKategorii(dsKategorie);
            GlownaCntrl.PokazDrzewo(treeMagazyn, produktyAlfabet);
            PokazPosilek();
        }

        /// <summary>
        /// Sumy każdego posiłku dnia w Module1.posilki: jedzący z posiłku, a z wydań wartość, masa
        /// (kg) i składniki (wartości produktu na 100 g razy zjedzona masa).
        /// </summary>
        public static void PrzeliczPosilkiDnia()
        {
            // Clears every meal type first, so a meal with no rows for this day ends up not
            // created and all zero. SklWMenu gets 17 slots and only indices 1 and up are used,
            // matching the empty entry 0 in kolumny.
            for (int k = 1; k <= Module1.LPOSILKOW; k++)
            {
                Module1.DanePosilku p = Module1.posilki[k];
                p.lPozycji = 0; p.SKal = 0; p.SMasa = 0; p.SWart = 0;
                p.lJedzacych = 0; p.lJ1 = 0; p.lJ2 = 0; p.lJ3 = 0;
                p.JRozklad = ""; p.Utworzony = false;
                p.SklWMenu = new decimal[17];
            }
            DataSet ds = new DataSet();
            DataTable wydania;
            // Must match the table name that DajPosilkiDnia fills into ds.
            string tabela = Module1.nextPosilek ? "PosilkiNext" : "Posilki";
            if (Module1.nextPosilek)
            {
                PosilkiNext.DajPosilkiDnia(0, Module1.BIEZACA_DATA, "", ds);
                // Mass in kg is Przelicz times Ilosc. Only types below 10 are read, and @0 is
                // bound to the working date.
                wydania = Module1.db.PolDajDT_DA(@"select WydanieNext.Typ, Produkty.Przelicz * WydanieNext.Ilosc as Masa, WydanieNext.WartoscP as Wartosc,
                    WydanieNext.ProcSpozycia, Produkty.Kalorie, Produkty.BialkaR, Produkty.Tluszcze, Produkty.TluszczeNasycone, Produkty.Weglowodany,
                    Produkty.WeglowodanyCukry, Produkty.Sol, Produkty.Blonnik, Produkty.Ca, Produkty.P, Produkty.Fe, Produkty.Mg,
                    Produkty.WitA, Produkty.WitB1, Produkty.WitB2, Produkty.WitC
                    from WydanieNext inner join Produkty on Produkty.IdProduktu=WydanieNext.IdProduktu
                    where WydanieNext.Podmiot=0 and WydanieNext.DataPosilku=@0 and WydanieNext.Typ<10",
                    Module1.BIEZACA_DATA, DbType.DateTime, 8);
            }
            else
            {
                Posilki.DajPosilkiDnia(0, Module1.BIEZACA_DATA, "", ds);
                // The select below takes no parameter. Before it runs, the working date is stored
                // in DataTMP under the key POSILKI, after clearing that key.
                DataTMP.CzyscKlucz("POSILKI");
                DataTMP d = new DataTMP();
                d.klucz = "POSILKI";
                d.biezData = Module1.BIEZACA_DATA;
                d.Dopisz();
                wydania = Module1.db.PolDajDT_DA("select * from VWydaniaPosilkow");
            }
            foreach (DataRow r in ds.Tables[tabela].Rows)
            {
                int typ = Convert.ToInt32(r["Typ"]);
                // Skips types outside 1..LPOSILKOW so posilki is never indexed out of range.
                if (typ < 1 || typ > Module1.LPOSILKOW) continue;
                Module1.DanePosilku p = Module1.posilki[typ];
                p.Utworzony = true;
                p.lJ1 = Convert.ToInt32(r["IloscDzieci"]);
                p.lJ2 = Convert.ToInt32(r["IloscPersonelu"]);
                p.lJ3 = Convert.ToInt32(r["IloscPracKuchni"]);
                // Total eaters are the sum of the three groups, for example 20 + 3 + 2 = 25.
                p.lJedzacych = p.lJ1 + p.lJ2 + p.lJ3;
                p.JRozklad = r["RozkladOsob"].ToString();
            }
            string[] kolumny = { "", "Kalorie", "BialkaR", "Tluszcze", "TluszczeNasycone", "Weglowodany", "WeglowodanyCukry", "Sol",
                "Blonnik", "Ca", "P", "Fe", "Mg", "WitA", "WitB1", "WitB2", "WitC" };
            foreach (DataRow r in wydania.Rows)
            {
                int typ = Convert.ToInt32(r["Typ"]);
                if (typ < 1 || typ > Module1.LPOSILKOW) continue;
                Module1.DanePosilku p = Module1.posilki[typ];
                decimal masa = Convert.ToDecimal(r["Masa"]);
                // Składniki produktu są na 100 g, a masa w kg: 100 g to 0,1 kg.
                decimal zjedzone = masa * 10 * Convert.ToDecimal(r["ProcSpozycia"]);
                p.lPozycji++;
                p.SMasa += masa;
                p.SWart += Convert.ToDecimal(r["Wartosc"]);
                // Worked example: 0.5 kg with ProcSpozycia 0.9 gives zjedzone 4.5, so a product
                // with 200 kcal per 100 g adds 900 kcal.
                for (int n = 1; n <= Module1.LNORM; n++)
                    p.SklWMenu[n] += Convert.ToDecimal(r[kolumny[n]]) * zjedzone;
                // Updated after every row, so SKal ends up equal to the meal's total energy.
                p.SKal = p.SklWMenu[Module1.KALORIE_1];
            }
        }

        /// <summary>
        /// Pokazuje posiłek wybranego typu, składniki dnia na osobę wobec norm i kategorie żywności.
        /// </summary>
        private void PokazPosilek()
        {
            Module1.DanePosilku p = Module1.posilki[Module1.TypPosilku];
            // Amounts are formatted with two and three decimals under the current culture.
            lblPosilekDnia.Text = (Module1.nextPosilek ? "PLAN: " : "") + (p.Utworzony
                ? "Posiłek utworzony, jedzących: " + p.lJedzacych + ", pozycji: " + p.lPozycji + ", wartość: " + p.SWart.ToString("n2") + " zł, masa: " + p.SMasa.ToString("n3") + " kg"
                : "Posiłek nie jest utworzony");
            // Builds a new table on every call.
            gridSkladniki.DataSource = DajRealizacjeNorm();
            gridKategorie.DataSource = dsKategorie.Kategorie;
        }

        /// <summary>
        /// Składniki dnia na osobę (suma posiłków utworzonych), norma dnia i procent jej realizacji.
        /// </summary>
        public static DataTable DajRealizacjeNorm()
        {
            string[] nazwy = { "", "Energia (kcal)", "Białko", "Tłuszcz", "Kw. tł. nasycone", "Węglowodany", "Cukry", "Sól", "Błonnik",
                "Wapń", "Fosfor", "Żelazo", "Magnez", "Witamina A", "Witamina B1", "Witamina B2", "Witamina C" };
            DataTable t = new DataTable("Skladniki");
            t.Columns.Add("Składnik", typeof(string));
            t.Columns.Add("Wydano", typeof(decimal));
            t.Columns.Add("Norma", typeof(decimal));
            t.Columns.Add("Procent", typeof(decimal));
            for (int n = 1; n <= Module1.LNORM; n++)
            {
                decimal s = 0;
                // Each meal's total is divided by that meal's own eaters, and the results are
                // summed. Meals that are not created or have zero eaters add nothing, which also
                // avoids dividing by zero. Example: 10000 kcal for 25 eaters plus 18000 kcal for
                // 30 gives 1000 per person.
                for (int k = 1; k <= Module1.LPOSILKOW; k++)
                    if (Module1.posilki[k].Utworzony && Module1.posilki[k].lJedzacych != 0)
                        s += Module1.posilki[k].SklWMenu[n] / Module1.posilki[k].lJedzacych;
                decimal norma = Module1.Normy[n];
                // A zero norm shows 0 percent. Otherwise, 1000 against a norm of 1200 gives 83.33.
                t.Rows.Add(nazwy[n], Math.Round(s, 3), Math.Round(norma, 3), norma == 0 ? 0 : Math.Round(s / norma * 100, 2));
            }
            return t;
        }

        private void btnUtworzPosilek_Click(object sender, EventArgs e)
        {
            string blad = GlownaCntrl.UtworzPosilek();
            if (blad.Length > 0)
                MessageBox.Show(blad, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Refreshes even after an error, so the view reflects whatever state the call left.
            Odswiez();
        }

        private void treeMagazyn_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Cleared first so that a category node leaves the delivery grid empty instead of
            // showing the previous product.
            dsDostawy.Clear();
            if (!e.Node.Name.StartsWith("p"))
            {
                lblProdukt.Text = "Wybierz produkt w drzewie magazynu";
                return;
            }
            // IndeksProd reads the id from keys such as "p12" or "p12k3". The stock lookup then
            // uses the plain "p" + id form.
            int idProduktu = Module1.IndeksProd(e.Node.Name);
            lblProdukt.Text = e.Node.Text + ": stan " + Module1.MagObj.DajStanP("p" + idProduktu.ToString());
            CtrlWydania.DajDostawyDoWydaniaProduktu(idProduktu, Module1.BIEZACA_DATA, dsDostawy);
            foreach (DSDostawyDoWydania.SWydRow r in dsDostawy.SWyd.Rows)
                r.Zaznaczona = !Wydanie.CzyIstnieje(0, Module1.BIEZACA_DATA, Module1.TypPosilku, r.IdDostawy);
            gridDostawy.DataSource = dsDostawy.SWyd;
        }

        /// <summary>
        /// Wydaje wybrany produkt na bieżący posiłek z zaznaczonych dostaw, od najstarszej; w planie
        /// zapisuje planowane wydanie produktu.
        /// </summary>
        private void btnWydaj_Click(object sender, EventArgs e)
        {
            TreeNode wezel = treeMagazyn.SelectedNode;
            decimal ilosc, odpad;
            if (wezel == null || !wezel.Name.StartsWith("p"))
            {
                MessageBox.Show("Wybierz produkt w drzewie magazynu", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Quantity must be above 0, and waste must be at least 0 and below 100. Both are
            // parsed with the current culture.
            if (!decimal.TryParse(txtIlosc.Text, out ilosc) || ilosc <= 0 || !decimal.TryParse(txtOdpad.Text, out odpad) || odpad < 0 || odpad >= 100)
            {
                MessageBox.Show("Podaj ilość większą od zera i odpad od 0 do 100%", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string blad = Wydaj(Module1.IndeksProd(wezel.Name), ilosc, odpad, dsDostawy);
            if (blad.Length > 0)
                MessageBox.Show(blad, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Clears the quantity even when Wydaj reported a problem; the waste value stays.
            txtIlosc.Text = "";
            Odswiez();
        }

        /// <summary>
        /// Wydanie produktu na posiłek bieżącego dnia i typu (tworzy posiłek, gdy go nie ma).
        /// Zwraca opis przeszkody albo "".
        /// </summary>
        public static string Wydaj(int idProduktu, decimal ilosc, decimal odpad, DSDostawyDoWydania ds)
        {
            if (!Module1.posilki[Module1.TypPosilku].Utworzony)
            {
                string blad = GlownaCntrl.UtworzPosilek();
                if (blad.Length > 0) return blad;
            }
            if (Module1.nextPosilek)
            {
                // In a plan there is one WydanieNext per day, meal and product. Repeated issues
                // add to its quantity, and the latest waste overwrites procSpozycia: waste 12.345
                // becomes 0.123, so procSpozycia is 0.877.
                WydanieNext w = WydanieNext.DajObiekt(0, Module1.BIEZACA_DATA, Module1.TypPosilku, idProduktu);
                bool nowe = w == null;
                if (nowe) w = new WydanieNext(0, Module1.BIEZACA_DATA, Module1.TypPosilku, idProduktu, 0, 0, 0, "", DateTime.Now);
                w.ilosc += ilosc;
                w.procSpozycia = 1 - Math.Round(odpad / 100, 3, MidpointRounding.AwayFromZero);
                if (nowe) w.Dopisz(); else w.Modyfikuj();
                // Planning ignores the delivery ticks and the stock checks.
                return "";
            }
            // Sums the stock of the ticked deliveries and stops at the first one already used for
            // this meal.
            decimal zaznaczono = 0;
            foreach (DSDostawyDoWydania.SWydRow r in ds.SWyd.Rows)
            {
                if (!r.Zaznaczona) continue;
                // Wydanie ma klucz (posiłek, dostawa): z jednej dostawy wydaje się na posiłek raz.
                if (Wydanie.CzyIstnieje(0, Module1.BIEZACA_DATA, Module1.TypPosilku, r.IdDostawy))
                    return "Z dostawy " + r.IdDostawy.ToString() + " wydano już na ten posiłek - wybierz inne dostawy";
                zaznaczono += r.Stan;
            }
            // Example: ticked stocks of 3 and 2 give 5, so issuing 6 is refused before any stock
            // changes.
            if (zaznaczono < ilosc)
                return "Zaznaczone dostawy mają tylko " + zaznaczono.ToString() + " - za mało do wydania " + ilosc.ToString();
            // Gets the whole delivery set, ticks included, together with the quantity and waste.
            Module1.MagObj.WydanieZMagazynu(idProduktu, ilosc, odpad, Module1.BIEZACA_DATA, ds);
            foreach (DSDostawyDoWydania.SWydRow r in ds.SWyd.Rows)
                if (r.Zaznaczona) CtrlWydania.SprWydaniaDlaDostawy(r.IdDostawy, false);
            return "";
        }

        private void DodajRaporty()
        {
            // Each row pairs a menu label with the report code given to CtrlRaporty.
            object[,] raporty = {
                { "Raport dzienny zbiorczy", CtrlRaporty.RAPORT_DZIENNY_ZBIORCZY },
                { "Raport dzienny szczegółowy", CtrlRaporty.RAPORT_DZIENNY_SZCZEGOLOWY },
                { "Raport sprawdzający jadłospis dzienny", CtrlRaporty.RAPORT_SPRAWDZAJACY_JADLOSPIS_DZIENNY },
                { "Wykaz zużycia żywności wartościowy", CtrlRaporty.WYKAZ_MIESIECZNY_WARTOSCIOWY },
                { "Karta materiałowa", CtrlRaporty.KARTA_MATERIALOWA },
                { "Bieżący stan magazynu", CtrlRaporty.BIEZACY_STAN_MAGAZYNU },
                { "Niezafakturowane dostawy", CtrlRaporty.NIEZAFAKTUROWANE_DOSTAWY },
                { "Zestawienie przychodów i rozchodów", CtrlRaporty.BILANS_ZYWIENIOWY },
                { "Obroty wg kategorii CPV", CtrlRaporty.OBROTY_WG_KATEGORII_CPV },
                { "Obroty wg dostawców i dokumentów", CtrlRaporty.OBROTY_WG_DOSTAWCOW },
                { "Sprawdzenie faktur i dostaw", CtrlRaporty.SPRAWDZENIE_FAKTUR_I_DOSTAW },
                { "Protokół inwentaryzacji", CtrlRaporty.INWENTARYZACJA_PROTOKOL } };
            for (int i = 0; i < raporty.GetLength(0); i++)
            {
                // The code is copied to a local variable because the for-loop variable i is shared
                // by all lambdas and would end past the last row. The working date is read when
                // the item is clicked.
                int typ = (int)raporty[i, 1];
                mnuRaporty.DropDownItems.Add((string)raporty[i, 0], null, (s, e) => new CtrlRaporty(typ, Module1.BIEZACA_DATA).PokazRaport(this));
            }
            mnuRaporty.DropDownItems.Add(new ToolStripSeparator());
            // These reports pass code 0 and call their own method.
            mnuRaporty.DropDownItems.Add("Jadłospis za okres", null, (s, e) => new CtrlRaporty(0, Module1.BIEZACA_DATA).JadłospisOkresowy(this));
            mnuRaporty.DropDownItems.Add("Obroty wg asortymentu", null, (s, e) => new CtrlRaporty(0, Module1.BIEZACA_DATA).ObrotyWgArtykulowWOkresie(this));
            mnuRaporty.DropDownItems.Add("Dokumenty PZ za okres", null, (s, e) => new CtrlRaporty(0, Module1.BIEZACA_DATA).DokumentyDostawyZaOkres(this));
        }

        private void mnuBazaDanych_Click(object sender, EventArgs e)
        {
            using (UtworzBazeSQL f = new UtworzBazeSQL())
            {
                f.ShowDialog(this);
                // Changing the database here only shows a request to restart the program.
                if (f.zmienionoBaze)
                    MessageBox.Show("Zmieniona została baza danych - proszę ponownie uruchomić program", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void mnuKopiaBiezaca_Click(object sender, EventArgs e)
        {
            Bezpieczenstwo.KopiaBiezaca();
        }

        private void mnuOdzyskajZKopii_Click(object sender, EventArgs e)
        {
            // Closes the main window when restoring from a copy reports success.
            if (Bezpieczenstwo.OdzyskajZKopii(this)) Close();
        }

        private void mnuImportStarejBazy_Click(object sender, EventArgs e)
        {
            // The bottom label lblSlad is passed to the import, and the view is refreshed
            // afterwards.
            ImportStarejBazy.Importuj(lblSlad);
            Odswiez();
        }

        private void mnuPoprawZaokraglenia_Click(object sender, EventArgs e)
        {
            using (OdDoFrm f = new OdDoFrm())
            {
                // The range defaults to 1 January of the working date's year through the working
                // date.
                f.dataOd = new DateTime(Module1.BIEZACA_DATA.Year, 1, 1);
                f.dataDo = Module1.BIEZACA_DATA;
                f.ShowDialog(this);
                // Cancelling returns without refreshing.
                if (!f.ok) return;
                CtrlWydania.PoprawZaokraglenia(lblSlad, f.dataOd, f.dataDo);
            }
            Odswiez();
        }

        private void mnuImportIZZ_Click(object sender, EventArgs e)
        {
            using (ImpBazyInstZywZywFrm f = new ImpBazyInstZywZywFrm()) f.ShowDialog(this);
        }

        private void mnuKoniec_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void mnuBazaProduktow_Click(object sender, EventArgs e)
        {
            using (BazaProduktowFrm f = new BazaProduktowFrm()) f.ShowDialog(this);
            // Products and norms affect the tree and the totals, so these dialogs refresh
            // afterwards, while dialogs such as CPV or suppliers do not.
            Odswiez();
        }

        private void mnuNormy_Click(object sender, EventArgs e)
        {
            using (NormyFrm f = new NormyFrm()) f.ShowDialog(this);
            Odswiez();
        }

        private void mnuKategorieCPV_Click(object sender, EventArgs e)
        {
            using (CPVFrm f = new CPVFrm()) f.ShowDialog(this);
        }

        private void mnuUmowyRamowe_Click(object sender, EventArgs e)
        {
            using (UmowyRamoweFrm f = new UmowyRamoweFrm()) f.ShowDialog(this);
        }

        private void mnuDostawcy_Click(object sender, EventArgs e)
        {
            using (DostawcyFrm f = new DostawcyFrm()) f.ShowDialog(this);
        }

        private void mnuFaktury_Click(object sender, EventArgs e)
        {
            // Opens the invoice view through CtrlRaporty and then refreshes, since issued values
            // can change.
            new CtrlRaporty().ObrotyWgDostawcowFaktur(this);
            Odswiez();
        }

        private void mnuJPK_Click(object sender, EventArgs e)
        {
            using (JPKMagazynFrm f = new JPKMagazynFrm()) f.ShowDialog(this);
        }

        private void mnuParametryAdm_Click(object sender, EventArgs e)
        {
            // false opens the administrator parameters, and true opens the copy parameters.
            using (ParametryFrm f = new ParametryFrm(false)) f.ShowDialog(this);
        }

        private void mnuParametryKopii_Click(object sender, EventArgs e)
        {
            using (ParametryFrm f = new ParametryFrm(true)) f.ShowDialog(this);
        }

        private void mnuRejestracja_Click(object sender, EventArgs e)
        {
            using (Rejestruj f = new Rejestruj()) f.ShowDialog(this);
        }

        private void mnuAlfabet_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already flipped Checked before Click runs. Only the tree is rebuilt
            // here, not the whole view.
            produktyAlfabet = mnuAlfabet.Checked;
            GlownaCntrl.PokazDrzewo(treeMagazyn, produktyAlfabet);
        }

        private void mnuOProgramie_Click(object sender, EventArgs e)
        {
            using (OProgramieFrm f = new OProgramieFrm()) f.ShowDialog(this);
        }
    }
}
