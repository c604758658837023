/*
 * Drives the framework-contract form UmowyRamoweFrm and its product-assignment window with
 * scripted dialog answers. Each test checks both the tree the form shows and the rows in
 * UmowyRamowe, Umowy_CPVWZZ and Produkty. Small helpers write products, deliveries and contracts
 * straight to the database, Okno opens the form once that data exists, and Wypelnij builds the
 * answer that fills and saves the contract dialog. Tree nodes are found by key: "k" plus the
 * contract id, with group children under "p" plus the group code. In the assignment list, a
 * product without a code is keyed "b" plus its id.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Bravafen.Tests
{
    /// <summary>
    /// Umowy ramowe: dopisanie, zmiana i usunięcie umowy z grupami produktów, wartość dostaw wobec
    /// wartości umowy oraz przydział grup nieobjętych żadną umową.
    /// </summary>
    [Collection("Baza")]
    public class UmowyRamoweTests
    {
        /// <summary>
        /// Every contract written by Umowa runs from 1 January to 31 December of the current year.
        /// Od also serves as a delivery date inside that period.
        /// </summary>
        private static readonly DateTime Od = new DateTime(DateTime.Today.Year, 1, 1);

        public UmowyRamoweTests(Baza baza)
        {
            // xUnit builds a new instance for each test, so the database is emptied before every
            // test.
            Baza.Wyczysc();
        }

        /// <summary>
        /// The product is saved at once; callers later use the returned object for its idProduktu.
        /// </summary>
        private static Produkty Produkt(string nazwa, string kod)
        {
            var p = new Produkty { nazwa = nazwa, jedn = "kg", przelicz = 1, idCPVWZZ = kod };
            p.Dopisz();
            return p;
        }

        /// <summary>
        /// Supplier D1 and invoice F1 are created on the first call and reused afterwards, so the
        /// invoice carries the first delivery's date. Each delivery is one unit whose unit price
        /// equals its value.
        /// </summary>
        private static void Dostawa(Produkty p, DateTime data, decimal wartosc)
        {
            if (!Dostawcy.CzyIstnieje("D1")) new Dostawcy("D1", "Dostawca", "test", DateTime.Now).Dopisz();
            if (!Faktury.CzyIstnieje("D1", "F1")) new Faktury("D1", "F1", null, false, data, data, 0, 0, 0, "test", DateTime.Now).Dopisz();
            new Dostawy { idProduktu = p.idProduktu, idDostawcy = "D1", faktura = "F1", dataDostawy = data, ilosc = 1, cenaJedn = wartosc, wartosc = wartosc, wartoscNetto = wartosc, oper = "test", dataCzas = DateTime.Now }.Dopisz();
        }

        private static void Umowa(string id, decimal wartosc, params string[] kody)
        {
            // The id doubles as the short name, and each code in kody becomes one group row of the
            // contract.
            new UmowyRamowe(0, id, id, "", wartosc, Od, Od.AddYears(1).AddDays(-1), 0, "test", DateTime.Now).Dopisz();
            foreach (string k in kody) new Umowy_CPVWZZ(0, id, k, "test", DateTime.Now).Dopisz();
        }

        private static UmowyRamoweFrm Okno()
        {
            var f = new UmowyRamoweFrm();
            // The Load handler is called explicitly, which fills the tree from data already in the
            // database.
            Okna.Wywolaj(f, "UmowyRamoweFrm_Load");
            return f;
        }

        /// <summary>
        /// Returns a dialog answer that types into the fields and presses Zapisz. A null id leaves
        /// the id box as it is, as when an existing contract is edited.
        /// </summary>
        private static Action<Form> Wypelnij(string id, string nazwa, string wartosc)
        {
            return f =>
            {
                if (id != null) Okna.Pole<TextBox>(f, "txtIdUmowy").Text = id;
                Okna.Pole<TextBox>(f, "txtNazwaSkr").Text = nazwa;
                Okna.Pole<TextBox>(f, "txtWartBrutto").Text = wartosc;
                Okna.Klik("Zapisz")(f);
            };
        }

        private static int Ile(string sql)
        {
            return Convert.ToInt32(Baza.Wartosc(sql));
        }

        [Fact]
        public void DodanieZmianaIUsuniecieUmowyZGrupami()
        {
            var frm = Okno();
            using (new Okna(Wypelnij("UR/1", "Warzywa", "1000")))
                Okna.Wywolaj(frm, "btnDodaj_Click");
            Assert.Equal(1000m, UmowyRamowe.DajObiekt(0, "UR/1").wartBrutto);
            // The node text is the id in brackets, followed by the short name in upper case.
            Assert.StartsWith("(UR/1) WARZYWA   ", frm.tree.Nodes["kUR/1"].Text);

            frm.tree.SelectedNode = frm.tree.Nodes["kUR/1"];
            // The value is typed with a decimal comma and read as 500.50.
            using (new Okna(Wypelnij(null, "Owoce", "500,50")))
                Okna.Wywolaj(frm, "btnZmien_Click");
            UmowyRamowe u = UmowyRamowe.DajObiekt(0, "UR/1");
            Assert.Equal("Owoce", u.nazwaSkr);
            Assert.Equal(500.50m, u.wartBrutto);
            Assert.StartsWith("(UR/1) OWOCE   ", frm.tree.Nodes["kUR/1"].Text);

            Produkt("Marchew", "W1");
            Produkt("Jabłka", "O1");
            new Umowy_CPVWZZ(0, "UR/1", "W1", "test", DateTime.Now).Dopisz();
            new Umowy_CPVWZZ(0, "UR/1", "O1", "test", DateTime.Now).Dopisz();
            // Groups written directly to the table appear only after PobierzDane rebuilds the
            // tree. A group node reads the code, a colon, then its product names.
            frm.PobierzDane();
            Assert.Equal("W1:Marchew", frm.tree.Nodes["kUR/1"].Nodes["pW1"].Text);

            // Grupa zaznaczona dwuklikiem znika z umowy, pozostałe zostają.
            frm.tree.SelectedNode = frm.tree.Nodes["kUR/1"].Nodes["pW1"];
            // The double click marks the group; removing the assignment then asks a question,
            // which is answered Yes.
            Okna.Wywolaj(frm, "tree_DoubleClick");
            using (new Okna(Okna.Wynik(DialogResult.Yes)))
                Okna.Wywolaj(frm, "btnUsunPrzydzial_Click");
            Assert.Equal(0, Ile("select count(*) from Umowy_CPVWZZ where IdCPVWZZ='W1'"));
            Assert.Equal(new[] { "pO1" }, frm.tree.Nodes["kUR/1"].Nodes.Cast<TreeNode>().Select(n => n.Name));

            // Usunięcie umowy zdejmuje jej grupy i ich kody z produktów.
            frm.tree.SelectedNode = frm.tree.Nodes["kUR/1"];
            using (new Okna(Okna.Wynik(DialogResult.Yes)))
                Okna.Wywolaj(frm, "btnUsun_Click");
            // The contract and group rows are both gone, so the two counts add up to zero.
            Assert.Equal(0, Ile("select count(*) from UmowyRamowe") + Ile("select count(*) from Umowy_CPVWZZ"));
            // The count is 1, not 2: one of the two products keeps its code.
            Assert.Equal(1, Ile("select count(*) from Produkty where IdCPVWZZ=''"));
            // GetNodeCount(true) counts nested nodes too, so the tree is completely empty.
            Assert.Equal(0, frm.tree.GetNodeCount(true));
        }

        [Fact]
        public void WartoscDostawWobecUmowyZProgami85I100Procent()
        {
            // Expected results: A has 850 of 1000 inside the period, which is 85% and black; the
            // 100 delivered the day before Od falls outside. B has 400 + 500 = 900 of 1000, which
            // is 90% and orange. C has 500 of 500, which is 100% and red. So exactly 85% stays
            // black and exactly 100% turns red.
            Umowa("A", 1000, "A1");
            Umowa("B", 1000, "B1");
            Umowa("C", 500, "C1");
            Produkty a = Produkt("Mleko", "A1");
            Dostawa(a, Od, 850);
            Dostawa(a, Od.AddDays(-1), 100);
            Dostawa(Produkt("Ser", "B1"), DateTime.Today, 400);
            Dostawa(Produkt("Masło", "B1"), Od, 500);
            Dostawa(Produkt("Chleb", "C1"), DateTime.Today, 500);

            var frm = Okno();
            TreeNode wA = frm.tree.Nodes["kA"], wB = frm.tree.Nodes["kB"], wC = frm.tree.Nodes["kC"];
            // Amounts and percentages are formatted with a decimal comma.
            Assert.Contains("850,00", wA.Text);
            Assert.EndsWith("(85,00%)", wA.Text);
            Assert.Equal(Color.Black, wA.ForeColor);
            Assert.EndsWith("(90,00%)", wB.Text);
            Assert.Equal(Color.Orange, wB.ForeColor);
            Assert.EndsWith("(100,00%)", wC.Text);
            Assert.Equal(Color.Red, wC.ForeColor);

            // Okres od dnia wcześniej obejmuje też starszą dostawę.
            Okna.Pole<DateTimePicker>(frm, "datOD").Value = Od.AddDays(-1);
            // Changing the picker refreshes the tree: 850 + 100 = 950 of 1000 gives 95%.
            Assert.EndsWith("(95,00%)", frm.tree.Nodes["kA"].Text);
        }

        [Fact]
        public void PrzydzialGrupNieobjetychUmowa()
        {
            // UR/1 starts with no groups, and O1 is already on UR/2, so the list offers W1 and the
            // code-less Sól but not O1.
            Umowa("UR/1", 1000);
            Umowa("UR/2", 1000, "O1");
            Produkt("Marchew", "W1");
            Produkt("Cebula", "W1");
            Produkt("Jabłka", "O1");
            Produkty sol = Produkt("Sól", "");
            var frm = Okno();
            frm.tree.SelectedNode = frm.tree.Nodes["kUR/1"];
            string[] lista = null;
            Color kolor = Color.Empty;

            // The first answer handles the product window: it records the items and Sól's colour,
            // ticks W1 and queues a press of the assign button. The Yes answers the confirmation
            // that follows.
            using (new Okna(f =>
            {
                ListView l = Okna.Pole<ListView>(f, "lstProdukty");
                lista = l.Items.Cast<ListViewItem>().Select(i => i.Name + "=" + i.Text).ToArray();
                kolor = l.Items["b" + sol.idProduktu].ForeColor;
                l.Items["pW1"].Checked = true;
                // Po powrocie z odpowiedzi, żeby następna mogła odpowiedzieć na pytanie.
                f.BeginInvoke((Action)(() => Okna.Klik("<< PRZYDZIEL")(f)));
            }, Okna.Wynik(DialogResult.Yes)))
                Okna.Wywolaj(frm, "btnPrzydziel_Click");

            // The list order is not fixed, hence the sort. W1's item lists its products in the
            // order they were written, with a leading space, while the tree node below lists them
            // alphabetically.
            Assert.Equal(new[] { "b" + sol.idProduktu + "=Sól", "pW1= Marchew, Cebula" }, lista.OrderBy(s => s));
            // A product without a group code is shown in red.
            Assert.Equal(Color.Red, kolor);
            Assert.Equal(1, Ile("select count(*) from Umowy_CPVWZZ where IdUmowy='UR/1' and IdCPVWZZ='W1'"));
            Assert.Equal("W1:Cebula, Marchew", frm.tree.Nodes["kUR/1"].Nodes["pW1"].Text);
        }

        [Fact]
        public void PrzydzialOdmawiaProduktuBezKoduITrybuTylkoDoOdczytu()
        {
            Produkt("Marchew", "W1");
            Produkty sol = Produkt("Sól", "");
            Module1.TrybReadOnly = true;
            // Umowy ramowe program zmienia bez sprawdzania trybu; przydział go sprawdza.
            var frm = Okno();
            using (new Okna(Wypelnij("UR/1", "Warzywa", "1000")))
                Okna.Wywolaj(frm, "btnDodaj_Click");
            Assert.NotNull(UmowyRamowe.DajObiekt(0, "UR/1"));

            // The product window is opened directly on the tree with the period Od to today; the
            // two queued answers handle the dialogs this part raises.
            using (var o = new Okna(Okna.Wynik(DialogResult.OK), Okna.Wynik(DialogResult.Yes)))
            using (var f = new UmowyRamoweProduktyFrm(frm.tree, Od, DateTime.Today))
            {
                f.Show();
                f.lstProdukty.Items["b" + sol.idProduktu].Checked = true;
                // DoEvents lets the window process the tick, after which the tick is gone: a
                // product without a code cannot be selected.
                Application.DoEvents();
                Assert.False(f.lstProdukty.Items["b" + sol.idProduktu].Checked);
                f.lstProdukty.Items["pW1"].Checked = true;
                Okna.Wywolaj(f, "btnPrzydziel_Click");
                Assert.Contains("Przydzielenie jest niemożliwe", o.Wszystko);
                Assert.Contains("tylko do odczytu", o.Wszystko);
            }
            // Assigning in read-only mode is refused, so no group row is written.
            Assert.Equal(0, Ile("select count(*) from Umowy_CPVWZZ"));
        }
    }
}
