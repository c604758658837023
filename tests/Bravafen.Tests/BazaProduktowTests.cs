/*
 * Tests for the product base window and the windows it opens: category and product editing,
 * deletion, copying, import of model products and search. Each test clears the shared database,
 * builds categories and products through the domain classes, and opens the window with its tree
 * built as on first display. It then calls the form's event handlers by name while an Okna object
 * answers, in queue order, each dialog the handlers open. Assertions check both the database rows
 * and the tree nodes, whose keys are "k<category id>" for a category and "p<product id>k<category
 * id>" for a product under a category.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Bravafen.Tests
{
    /// <summary>
    /// Baza produktów (BazaProduktowFrm) i okna, które otwiera: kategoria, produkt, import, szukanie.
    /// </summary>
    [Collection("Baza")]
    public class BazaProduktowTests
    {
        /// <summary>
        /// Taking the Baza fixture makes xUnit start the program once on the test database. Every
        /// test then begins with empty working tables, read-only mode off and the tree grouped by
        /// category.
        /// </summary>
        public BazaProduktowTests(Baza baza)
        {
            Baza.Wyczysc();
            BravafenGlowna.produktyAlfabet = false;
        }

        /// <summary>
        /// Adds a category with the given display number. The tree sorts categories by this number,
        /// not by the order they were added.
        /// </summary>
        private static Kategorie Kategoria(string nazwa, int nr)
        {
            var k = new Kategorie(null, nazwa, 100, 1, "", nr, "test", DateTime.Now);
            k.Dopisz();
            return k;
        }

        /// <summary>
        /// Adds a product and one category assignment for each category given. A product with two
        /// categories therefore gets two nodes in the tree, one under each.
        /// </summary>
        private static Produkty Produkt(string nazwa, params Kategorie[] kategorie)
        {
            var p = new Produkty { nazwa = nazwa, jedn = "kg", przelicz = 1, vATNazwa = "5%", vATProcent = 5 };
            p.Dopisz();
            foreach (Kategorie k in kategorie) new PrzydzialKategorii(p.idProduktu, k.idKategorii, 1, "test", DateTime.Now).Dopisz();
            return p;
        }

        /// <summary>
        /// Okno z drzewem zbudowanym tak, jak przy pokazaniu (Shown), z wybranym węzłem.
        /// </summary>
        private static BazaProduktowFrm Okno(string wybrany = "ROOT")
        {
            var f = new BazaProduktowFrm();
            Okna.Wywolaj(f, "BazaProduktowFrm_Load");
            Okna.Wywolaj(f, "BazaProduktowFrm_Shown");
            // Load alone does not build the tree; the Shown handler must run first, or Wezel would
            // find no node to select.
            f.BazaTree.SelectedNode = Wezel(f, wybrany);
            return f;
        }

        private static TreeNode Wezel(BazaProduktowFrm f, string klucz)
        {
            // Searches the whole tree. SingleOrDefault gives null when the node is missing, which
            // the deletion tests rely on, and it throws if a key occurs twice.
            return f.BazaTree.Nodes.Find(klucz, true).SingleOrDefault();
        }

        private static string Klucz(Produkty p, Kategorie k)
        {
            return "p" + p.idProduktu + "k" + k.idKategorii;
        }

        /// <summary>
        /// Wypełnia pola okna (nazwa pola, tekst) i naciska Zapisz.
        /// </summary>
        internal static Action<Form> Zapisz(params string[] pola)
        {
            // The arguments come in pairs, so an odd count fails on the missing text. The returned
            // action fills and saves whichever window Okna passes to it.
            return f =>
            {
                for (int i = 0; i < pola.Length; i += 2) Okna.Pole<Control>(f, pola[i]).Text = pola[i + 1];
                Okna.Wywolaj(f, "ZapiszBtn_Click");
            };
        }

        /// <summary>
        /// Odpowiedź wykonana po powrocie do pętli okna, tak że okna, które ona otworzy, też dostają
        /// odpowiedzi z kolejki (zegar Okna nie wchodzi sam w siebie).
        /// </summary>
        internal static Action<Form> Potem(Action<Form> a)
        {
            // BeginInvoke queues the action on the window's message loop instead of running it
            // inside the current answer.
            return f => f.BeginInvoke((MethodInvoker)(() => a(f)));
        }

        [Fact]
        public void DrzewoMaWezelProduktuPodKazdaJegoKategoria()
        {
            var warzywa = Kategoria("Warzywa", 2);
            var owoce = Kategoria("Owoce", 1);
            var dynia = Produkt("Dynia", warzywa, owoce);
            var f = Okno();

            // Owoce is added second but has number 1, so it comes first under ROOT, shown as a
            // two-digit number and the name in capitals.
            Assert.Equal("(01) OWOCE", f.BazaTree.Nodes["ROOT"].Nodes[0].Text);
            Assert.Equal("k" + warzywa.idKategorii, Wezel(f, Klucz(dynia, warzywa)).Parent.Name);
            Assert.Equal("k" + owoce.idKategorii, Wezel(f, Klucz(dynia, owoce)).Parent.Name);
        }

        [Fact]
        public void DodanieIZmianaKategorii()
        {
            var f = Okno();
            // The norm is typed with a comma as the decimal separator, and the assertion below
            // expects the stored value 250.5.
            using (new Okna(Zapisz("txtNazwa", "Nabiał", "txtNorma", "250,5")))
                Okna.Wywolaj(f, "DodajBtn_Click");
            // On an empty base the first category added through the window gets number 1, so it
            // can be read back by number.
            Kategorie k = Kategorie.DajObiektNr(1);
            Assert.Equal(250.5m, k.norma);
            Assert.Equal("(01) NABIAŁ", Wezel(f, "k" + k.idKategorii).Text);

            // Zapisz sets only the name, so the norm entered before must stay as it was.
            using (new Okna(Zapisz("txtNazwa", "Mleko i sery")))
                Okna.Wywolaj(f, "ZmienBtn_Click");
            Assert.Equal("Mleko i sery", Kategorie.DajObiekt(k.idKategorii).nazwa);
            Assert.Equal("(01) MLEKO I SERY", Wezel(f, "k" + k.idKategorii).Text);
        }

        [Fact]
        public void DodanieIZmianaProduktuZeStawkaVATIKategoriami()
        {
            var warzywa = Kategoria("Warzywa", 1);
            var zupy = Kategoria("Zupy", 2);
            // The category node is selected before adding, so the new product is assigned to
            // Warzywa and its node under Warzywa is selected afterwards.
            var f = Okno("k" + warzywa.idKategorii);
            string witaminy = "";
            using (new Okna(f2 =>
            {
                // Witaminy B1, B2 i C program trzyma w µg (import IŻŻ mnoży mg przez 1000).
                witaminy = Okna.Pole<Label>(f2, "lblWitB1").Text + Okna.Pole<Label>(f2, "lblWitB2").Text + Okna.Pole<Label>(f2, "lblWitC").Text;
                // The VAT combo takes the rate text as its item, and the saved product gets 8 as
                // its percentage.
                Okna.Pole<ComboBox>(f2, "cmbVAT").SelectedItem = "8%";
                Zapisz("txtNazwa", "Seler", "txtKalorie", "21")(f2);
            }))
                Okna.Wywolaj(f, "DodajBtn_Click");
            Assert.Equal("Witamina B1 [µg]Witamina B2 [µg]Witamina C [µg]", witaminy);
            Produkty p = Produkty.DajNazwa("Seler");
            Assert.Equal(8, p.vATProcent);
            Assert.Equal(21, p.kalorie);
            Assert.Equal(Klucz(p, warzywa), f.BazaTree.SelectedNode.Name);

            // Edycja z drzewa: nowa nazwa i drugi przydział do kategorii.
            using (new Okna(f2 =>
            {
                var siatka = Okna.Pole<DataGridView>(f2, "gridKategorie");
                // Each grid row carries its category id in Tag, and ticking the first cell adds an
                // assignment to that category when the product is saved.
                siatka.Rows.Cast<DataGridViewRow>().Single(w => (int)w.Tag == zupy.idKategorii).Cells[0].Value = true;
                Zapisz("txtNazwa", "Seler korzeń")(f2);
            }))
                Okna.Wywolaj(f, "BazaTree_DoubleClick");
            Assert.Equal("Seler korzeń", Produkty.DajObiekt(p.idProduktu).nazwa);
            Assert.True(PrzydzialKategorii.CzyIstnieje(p.idProduktu, zupy.idKategorii));
            // A rename must update every node of the product: the new one under Zupy and the old
            // one under Warzywa.
            Assert.Equal("Seler korzeń", Wezel(f, Klucz(p, zupy)).Text);
            Assert.Equal("Seler korzeń", Wezel(f, Klucz(p, warzywa)).Text);
        }

        [Fact]
        public void UsuniecieProduktuZDostawamiIKategoriiZProduktamiOdmowione()
        {
            // Klucze okna mają zawsze "k<IdKategorii>", także gdy okno główne pokazuje produkty alfabetycznie.
            BravafenGlowna.produktyAlfabet = true;
            var warzywa = Kategoria("Warzywa", 1);
            var pusta = Kategoria("Pusta", 2);
            var marchew = Produkt("Marchew", warzywa);
            var cebula = Produkt("Cebula", warzywa);
            new Dostawcy("D1", "Dostawca", "test", DateTime.Now).Dopisz();
            new Faktury("D1", "F1", null, false, DateTime.Today, DateTime.Today, 2, 2, 0, "test", DateTime.Now).Dopisz();
            new Dostawy { idProduktu = marchew.idProduktu, idDostawcy = "D1", faktura = "F1", dataDostawy = DateTime.Today, ilosc = 1, cenaJedn = 2, wartosc = 2, wartoscNetto = 2, oper = "test", dataCzas = DateTime.Now }.Dopisz();
            var f = Okno(Klucz(marchew, warzywa));
            // Five answers in this order: confirm deleting Marchew, close the refusal (it has a
            // delivery), confirm deleting Cebula, close the refusal for Warzywa (it still holds
            // Marchew), and confirm deleting the empty category.
            var o = new Okna(Okna.Wynik(DialogResult.Yes), Okna.Wynik(DialogResult.OK), Okna.Wynik(DialogResult.Yes),
                Okna.Wynik(DialogResult.OK), Okna.Wynik(DialogResult.Yes));
            using (o)
            {
                Okna.Wywolaj(f, "UsunBtn_Click");
                Assert.True(Produkty.CzyIstnieje(marchew.idProduktu));

                f.BazaTree.SelectedNode = Wezel(f, Klucz(cebula, warzywa));
                Okna.Wywolaj(f, "UsunBtn_Click");
                Assert.False(Produkty.CzyIstnieje(cebula.idProduktu));
                Assert.False(PrzydzialKategorii.CzyIstnieje(cebula.idProduktu, warzywa.idKategorii));
                Assert.Null(Wezel(f, Klucz(cebula, warzywa)));

                f.BazaTree.SelectedNode = Wezel(f, "k" + warzywa.idKategorii);
                Okna.Wywolaj(f, "UsunBtn_Click");
                f.BazaTree.SelectedNode = Wezel(f, "k" + pusta.idKategorii);
                Okna.Wywolaj(f, "UsunBtn_Click");
            }
            // Widziane[1] and [3] are the refusals. The category refusal comes with no
            // confirmation before it, which is why only five answers are queued for four
            // deletions.
            Assert.StartsWith("Uwaga: Nie można usunąć produktu", o.Widziane[1]);
            Assert.StartsWith("Uwaga: Nie można usunąć kategori", o.Widziane[3]);
            Assert.True(Kategorie.CzyIstnieje(warzywa.idKategorii));
            Assert.False(Kategorie.CzyIstnieje(pusta.idKategorii));
            // Only the empty category is deleted, and its node is removed from the tree.
            Assert.Null(Wezel(f, "k" + pusta.idKategorii));
        }

        [Fact]
        public void UsuniecieBezWybranegoWezlaProsiOWybor()
        {
            var warzywa = Kategoria("Warzywa", 1);
            var cebula = Produkt("Cebula", warzywa);
            var f = Okno(Klucz(cebula, warzywa));
            var o = new Okna(Okna.Wynik(DialogResult.Yes), Okna.Wynik(DialogResult.OK));
            using (o)
            {
                // Usunięty produkt zabiera swój węzeł; drugie "Usuń" trafia na drzewo bez wyboru.
                Okna.Wywolaj(f, "UsunBtn_Click");
                // Deleting the selected product removes its node, and the tree is then left with
                // no selection.
                Assert.Null(f.BazaTree.SelectedNode);
                Okna.Wywolaj(f, "UsunBtn_Click");
                Okna.Wywolaj(f, "BazaTree_DoubleClick");
            }
            // Only two dialogs appear: the confirmation and the request to choose a node.
            // Double-clicking with nothing selected opens no window.
            Assert.Equal(2, o.Widziane.Count);
            Assert.Contains("Proszę wybrać produkt lub kategorię do usunięcia", o.Widziane[1]);
            Assert.True(Kategorie.CzyIstnieje(warzywa.idKategorii));
        }

        [Fact]
        public void KopiaProduktuZeWszystkimiPrzydzialami()
        {
            BravafenGlowna.produktyAlfabet = true;
            var warzywa = Kategoria("Warzywa", 1);
            var zupy = Kategoria("Zupy", 2);
            var por = Produkt("Por", warzywa, zupy);
            // The node of the second category is selected, yet the copy must get every assignment
            // of the original, not only Zupy.
            var f = Okno(Klucz(por, zupy));
            var o = new Okna(Okna.Wynik(DialogResult.OK));
            using (o) Okna.Wywolaj(f, "KopiaBtn_Click");
            Assert.Contains("Wykonano kopię produktu", o.Widziane.Single());
            // The copy takes the original's name with the suffix "_kopia".
            Produkty kopia = Produkty.DajNazwa("Por_kopia");
            Assert.True(PrzydzialKategorii.CzyIstnieje(kopia.idProduktu, warzywa.idKategorii));
            Assert.True(PrzydzialKategorii.CzyIstnieje(kopia.idProduktu, zupy.idKategorii));
            Assert.Equal("Por_kopia", Wezel(f, Klucz(kopia, warzywa)).Text);
            Assert.Equal("Por_kopia", Wezel(f, Klucz(kopia, zupy)).Text);
        }

        [Fact]
        public void ImportWybranychProduktowWzorcowychDoKategorii()
        {
            var warzywa = Kategoria("Warzywa", 1);
            var produkt = Produkt("Ziemniaki", warzywa);
            new DefProdukty { nazwa = "Ziemniaki", kategoria = "Warzywa" }.Dopisz();
            new DefProdukty { nazwa = "Rzodkiewka", kalorie = 21, bialkaR = 1m, kategoria = "Warzywa" }.Dopisz();
            new DefProdukty { nazwa = "Jabłka", kalorie = 52, kategoria = "Owoce" }.Dopisz();
            var f = Okno(Klucz(produkt, warzywa));
            // Potem is needed because the import window opens a confirmation (Yes) and a closing
            // message (OK) of its own. Those answers must come from the queue after the import
            // window has been answered.
            using (new Okna(Potem(f2 =>
            {
                // Every listed model product except Jabłka is ticked, so Jabłka must not be
                // imported.
                foreach (ListViewItem li in Okna.Pole<ListView>(f2, "lstProdukty").Items) li.Checked = li.Text != "Jabłka";
                Okna.Wywolaj(f2, "ImportBtn_Click");
            }), Okna.Wynik(DialogResult.Yes), Okna.Wynik(DialogResult.OK)))
                Okna.Wywolaj(f, "btnImport_Click");

            Produkty rzodkiewka = Produkty.DajNazwa("Rzodkiewka");
            Assert.Equal(21, rzodkiewka.kalorie);
            Assert.True(PrzydzialKategorii.CzyIstnieje(rzodkiewka.idProduktu, warzywa.idKategorii));
            // Ziemniaki already exists under that name, and importing it again must not create a
            // second product.
            Assert.Single(Produkty.DajProduktyNazwa("Ziemniaki").Rows);
            Assert.Null(Produkty.DajNazwa("Jabłka"));
            // After the import the selection returns to the category node, and the imported
            // product shows up under that category.
            Assert.Equal("k" + warzywa.idKategorii, f.BazaTree.SelectedNode.Name);
            Assert.NotNull(Wezel(f, Klucz(rzodkiewka, warzywa)));
        }

        [Fact]
        public void SzukanieProduktuWybieraKolejneWezly()
        {
            var warzywa = Kategoria("Warzywa", 1);
            var zupy = Kategoria("Zupy", 2);
            var marchew = Produkt("Marchew", warzywa, zupy);
            Produkt("Cebula", warzywa);
            var f = Okno();
            var znalezione = new System.Collections.Generic.List<string>();
            using (new Okna(f2 =>
            {
                // The search text is in capitals while the product is "Marchew", and the node
                // found is expected to be that product.
                Okna.Pole<TextBox>(f2, "txtSzukaj").Text = "MARCH";
                Okna.Wywolaj(f2, "SzukajBtn_Click");
                // Each press moves to the next matching node: first the product under Warzywa
                // (number 1), then under Zupy (number 2).
                znalezione.Add(f.BazaTree.SelectedNode.Name);
                Okna.Wywolaj(f2, "SzukajBtn_Click");
                znalezione.Add(f.BazaTree.SelectedNode.Name);
                // Closes the search window once both searches are done.
                f2.Close();
            }))
                Okna.Wywolaj(f, "menuItem1_Click");
            Assert.Equal(new[] { Klucz(marchew, warzywa), Klucz(marchew, zupy) }, znalezione);
        }

        [Fact]
        public void TrybTylkoDoOdczytuOdmawiaUsunieciaIKopii()
        {
            var warzywa = Kategoria("Warzywa", 1);
            var marchew = Produkt("Marchew", warzywa);
            var f = Okno(Klucz(marchew, warzywa));
            // Switched on after the window is built, so the tree has already loaded and only the
            // actions are refused.
            Module1.TrybReadOnly = true;
            var o = new Okna(Okna.Wynik(DialogResult.OK), Okna.Wynik(DialogResult.OK));
            using (o)
            {
                Okna.Wywolaj(f, "UsunBtn_Click");
                Okna.Wywolaj(f, "KopiaBtn_Click");
            }
            Assert.All(o.Widziane, w => Assert.Contains("Baza otwarta w trybie tylko do odczytu", w));
            Assert.Equal(2, o.Widziane.Count);
            // Each action is refused with one message and no confirmation, and the single product
            // stays in the database.
            Assert.Single(Produkty.DajWszystko(new System.Data.DataSet()).Tables[0].Rows);
        }
    }
}
