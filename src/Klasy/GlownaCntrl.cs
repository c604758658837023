using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Net;

namespace Bravafen.Klasy
{
    /// <summary>
    /// Static helpers that work on the shared state in Module1 (current date, meal type, global
    /// meal table, norms). Each method reads or writes those fields, so the call order matters.
    /// </summary>
    class GlownaCntrl
    {
        /// <summary>
        /// Tworzy obiekt w tabeli Posilki dla danych globalnych o takim typie jak aktualny:
        /// Start DataPosiłku=Module1.BIEZACA_DATA, Typ=X, ilości odpowiadające globlanym
        /// end
        /// </summary>
        public static string UtworzPosilek()
        {
            try
            {
                // nextPosilek picks the table: false writes to Posilki, true writes to the
                // forecast table PosilkiNext. If a row for (0, BIEZACA_DATA, TypPosilku) already
                // exists, it is left as it is, but Utworzony is still set below.
                if (Module1.nextPosilek == false)
                {
                    //jeszcze nie dokonanyo wydania produktów z magazynu hurtowno-fizycznego na magazyn kuchenny
                    if (Posilki.CzyIstnieje(0, Module1.BIEZACA_DATA, Module1.TypPosilku) == false)
                    {
                        Posilki posilki = new Posilki();
                        posilki.dataPosilku = Module1.BIEZACA_DATA;
                        //aktywny obiekt Typu = X
                        posilki.typ = Module1.TypPosilku;
                        posilki.iloscDzieci = Module1.DomL1;
                        posilki.iloscPersonelu = Module1.DomL2;
                        posilki.iloscPracKuchni = Module1.DomL3;
                        posilki.rozkladOsob = Module1.DomRozklad;
                        posilki.Dopisz();
                    }
                }
                else
                {
                    //jest to faza prognozowania w przyszłość
                    if (PosilkiNext.CzyIstnieje(0, Module1.BIEZACA_DATA, Module1.TypPosilku) == false)
                    {
                        PosilkiNext posilki = new PosilkiNext();
                        posilki.dataPosilku = Module1.BIEZACA_DATA;
                        //aktywny obiekt Typu = X
                        posilki.typ = Module1.TypPosilku;
                        posilki.iloscDzieci = Module1.DomL1;
                        posilki.iloscPersonelu = Module1.DomL2;
                        posilki.iloscPracKuchni = Module1.DomL3;
                        posilki.rozkladOsob = Module1.DomRozklad;
                        posilki.Dopisz();
                    }
                }
                //oznacz globalną informację o tym, że ten posiłek istnieje
                Module1.posilki[Module1.TypPosilku].Utworzony = true;
                // An empty string means success. Callers check only blad.Length > 0.
                return "";
            }
            catch (Exception ex)
            {
                // Errors are returned as text, not thrown. Utworzony stays unchanged if the
                // failure happens before it is set.
                return ex.Message;
            }
        }

        /// <summary>
        /// Jest to tworzenie ewentualnych posiłków z wykorzystaniem tabel PosilkiNex i WydanieNext
        /// </summary>
        public static void UtworzPosilkiZPropozycji()
        {
            // One DataSet holds the tables PosilkiNext, WydanieNext and SWyd. The inner tables are
            // cleared before each refill, so rows from the previous meal or product are not read
            // again.
            DataSet ds = new DataSet();

            //w tablicy przechowywany jest musi występować obiekt typu='X' i IdPodmiotu=0, 
            PosilkiNext.DajPosilkiDnia(0, Module1.BIEZACA_DATA, "", ds);
            foreach (DataRow dr in ds.Tables["PosilkiNext"].Rows)
            {
                PosilkiNext posilkiNextTmp = PosilkiNext.DataRow2PosilkiNext(dr);

                //pobierz obiekt właściwy
                Module1.TypPosilku = posilkiNextTmp.typ.Value;
                // UtworzPosilek reads Module1.TypPosilku, so the type must be assigned before the
                // call.
                string blad = UtworzPosilek();
                //posiłek nie powstał: pokaż błąd i przerwij, plan dnia zostaje w bazie
                if (blad.Length > 0)
                {
                    MessageBox.Show(blad, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Stops the whole run. Meals not yet handled and the PosilkiNext rows stay in
                    // the database, and no report of differences is shown.
                    return;
                }

                //pobierz nowo dopisany obiekt
                Posilki posilkiTmp = Posilki.DajObiekt(0, Module1.BIEZACA_DATA, Module1.TypPosilku);
                //przekopiuj do powstałśego obiektu potrzebne dane
                posilkiTmp.iloscDzieci = posilkiNextTmp.iloscDzieci.Value;
                posilkiTmp.iloscPersonelu = posilkiNextTmp.iloscPersonelu.Value;
                posilkiTmp.iloscPracKuchni = posilkiNextTmp.iloscPracKuchni.Value;
                posilkiTmp.menu = posilkiNextTmp.menu;
                posilkiTmp.rozkladOsob = posilkiNextTmp.rozkladOsob;
                // The counts, menu and distribution from the plan overwrite the values that
                // UtworzPosilek took from Module1.DomL1..DomL3.
                posilkiTmp.Modyfikuj();
                
                //1. najpierw zakładamy, ze cały wyspecyfikowany w tablicy WydanieNext, IloscNext 
                //   stan produktu powinien zaistnieć w momencie wykonywania wydania

                if (ds.Tables["WydanieNext"] != null)
                    ds.Tables["WydanieNext"].Clear();

                //przeglądaj listę produktów potrzebnych do tego posiłku
                //te produkty zostały obliczone zaleceniami żywieniowymi  DMorfy2Obj
                WydanieNext.DajWydaniaDoPsilku(0, Module1.BIEZACA_DATA, posilkiTmp.typ.Value, ds);
                foreach (DataRow drWydanie in ds.Tables["WydanieNext"].Rows)
                {
                    WydanieNext wydanieNext = WydanieNext.DataRow2WydanieNext(drWydanie);
                    // Sum of Stan over all deliveries of the product available on the planned meal
                    // date. It is 0 when there are none.
                    decimal stanAktualny = DajStanAktualny(wydanieNext.idProduktu.Value, wydanieNext.dataPosilku.Value);
                    //jeżeli stanAktualny większy od IloscNext, to bierzemy IloscNext
                    decimal pzostalo = Math.Min(wydanieNext.ilosc.Value, stanAktualny);

                    //2. realizuj wydanie przewidywanych produktów

                    //wywołuj pojedyncze wydanie dopóki nie zaistnieje potrzeba wydania z innej kategori
                    //WYKONANIE WYDANIA - rezerwacja produktów do wydania

                    //1. otwórz połączenie z bazą, jeśli to potrzebne
                    Module1.db.OtworzPolaczenie();
                    //3. otwórz transakcje
                    Module1.db.OtworzTransakcje();
                    //4. pobierz ilość dostawy/ułamka dostawy
                    if (ds.Tables["SWyd"] != null) ds.Tables["SWyd"].Clear();
                    // SWyd holds one row per delivery with its Stan, IdDostawy and CenaJedn. The
                    // loop below takes deliveries in the order they are returned.
                    CtrlWydania.DajDostawyDoWydaniaProduktu(wydanieNext.idProduktu.Value, Module1.BIEZACA_DATA, ds);

                    //pobierz informacje o produkcie do którego odnoszę się wydanie
                    Produkty produkty = Produkty.DajObiekt(wydanieNext.idProduktu.Value);

                    try
                    {
                        decimal pWyd;
                        pWyd = 0;
                        int i = 0;
                        // Spreads the quantity over deliveries, one Wydanie per delivery. For
                        // example, 5 needed from deliveries with Stan 2 and 4 gives issues of 2
                        // and 3. If the rows run out while pzostalo > 0, Rows[i] throws and the
                        // catch rolls the product back.
                        while (pzostalo > 0)
                        {
                            DataRow dr2 = ds.Tables["SWyd"].Rows[i];
                            if (decimal.Parse(dr2["Stan"].ToString()) >= pzostalo) 
                            {
                                pWyd = pzostalo;
                                pzostalo = 0;
                            } 
                            else
                            {
                                pWyd = decimal.Parse(dr2["Stan"].ToString());
                                pzostalo -= pWyd;
                            }
                            //utwórz właściwy obiekt wydania
                            Wydanie wydanie = new Wydanie();
                            wydanie.dataPosilku = posilkiTmp.dataPosilku.Value;
                            wydanie.idDostawy = int.Parse(dr2["IdDostawy"].ToString()); ;
                            //uzyskana składowa wydania.
                            wydanie.ilosc = pWyd; 
                            wydanie.podmiot = 0;
                            wydanie.procSpozycia = wydanieNext.procSpozycia.Value;
                            wydanie.typ = posilkiTmp.typ.Value;
                            // Value is the quantity times the unit price, rounded to 2 places away
                            // from zero. For example, 3 × 1.235 = 3.705 becomes 3.71.
                            wydanie.wartoscP = Math.Round(pWyd * decimal.Parse(dr2["CenaJedn"].ToString()), 2, MidpointRounding.AwayFromZero);
                            wydanie.Dopisz();
                            i++;
                        }

                        //zatwierdzenie transakcji, aby wyniki były widziane w tablicach Dostawy, Wydanie
                        Module1.db.ZamknijTransakcje(true); 

                        //zamknij połączenie jeżeli przed nim takiego nie było
                        Module1.db.ZamknijPolaczenie();
                    }
                    catch
                    {
                        //błąd: cofnij wydania tego produktu; wyjątek idzie dalej, plan zostaje w bazie
                        Module1.db.ZamknijTransakcje(false);
                        Module1.db.ZamknijPolaczenie();
                        // Rethrows with the stack intact. The remaining products and meals are
                        // skipped, and UsunPrognozyDoDaty is not reached.
                        throw;
                    }

                    //jeżeli okazało się, że nie na wszystkie produkty zapotrzebowanie mogło zostać spełnione
                    if (wydanieNext.ilosc.Value > stanAktualny)
                    {
                        //generuj wiadomość, z którą trzeba się zapoznać 
                        Module1.ZapiszRozniceOdPlanu(produkty.nazwa, Module1.posilki[posilkiNextTmp.typ.Value].Nazwa,
                            wydanieNext.ilosc.Value, stanAktualny, produkty.jedn);
                    }
                }
            }
            //usuń z bazy jednodniową prognozę wygenerowanoy typ obowiązujący
            PosilkiNext.UsunPrognozyDoDaty(0, Module1.BIEZACA_DATA);
            // Reached only when every meal and product went through. The forecast is removed
            // before the differences are shown.
            Module1.WyswietlRozniceOdPlanu();
        }

        /// <summary>
        /// Obliczanie aktualnego stanu magazynowego
        /// </summary>
        /// <param name="pIdProduktu"></param>
        /// <param name="pDataWydania"></param>
        /// <returns></returns>
        public static decimal DajStanAktualny(int pIdProduktu, DateTime pDataWydania)
        {
            // Adds up Stan over every row of the first table. An empty result gives 0.
            decimal stanAktualny = 0;
            DataSet ds = new DataSet();

            CtrlWydania.DajDostawyDoWydaniaProduktu(pIdProduktu, pDataWydania, ds);
            //przeleć tablicę z dostawami w poszukiwaniu stanu z jednej grupypróbując skompensowac IloscNext
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                stanAktualny += decimal.Parse(dr["Stan"].ToString()); //stan jednej dostawy
            }
            return stanAktualny;
        }

        /// <summary>
        /// W zależności od wersji nasłuchuje na serwerze czy nie opublikowano nowszej
        /// od bieżącej wersji programu Bravafen.
        /// </summary>
        public static string plikNowaWersja = "";
        public static string wersja = "";
        public static bool PobracNowaWersje()
        {
            FileInfo setupFileInfo = new FileInfo(Path.GetDirectoryName(Application.ExecutablePath) + "\\" + plikNowaWersja);
            // Stays "0.0.0" when the request fails or no body is read. The server number is then 0
            // and no update is offered.
            string lWersja = "0.0.0";

            //sprawdzić, czy nie istnieje na serwerze plik z dostępną nowszą wersją
            try
            {
                //jeżeli tak, to czy na pewno chcesz ją pobrać - na podstawie informacji z serwera
                WebRequest req = WebRequest.Create("http://updates.example/Bravafen/ObWersja.txt");
                using (WebResponse lWresStrumien = req.GetResponse())
                {
                    // ContentLength is -1 when the server sends no length. The body is then not
                    // read.
                    if (lWresStrumien != null)
                        if (lWresStrumien.ContentLength > 0)
                        {
                            byte[] bytes = new byte[lWresStrumien.ContentLength];
                            using (Stream st = lWresStrumien.GetResponseStream())
                            {
                                //jedno Read może oddać mniej niż ContentLength: czytaj do końca strumienia
                                int odczytano = 0, porcja;
                                // One Read may return fewer bytes than asked, so reading continues
                                // until the buffer is full or the stream ends.
                                while (odczytano < bytes.Length && (porcja = st.Read(bytes, odczytano, bytes.Length - odczytano)) > 0)
                                    odczytano += porcja;
                            }
                            lWersja = System.Text.Encoding.ASCII.GetString(bytes);
                        }
                }
            }
            catch { }

            string Zrodlo = Module1.WERSJA_PROGRAMU;
            // Only the part after the last dot is compared. Local 4.2.117 against server 4.2.118
            // gives 118 > 117, so an update is offered. Server 5.0.1 gives 1 < 117, so none is
            // offered. int.Parse accepts trailing whitespace, so a line break after the number
            // does not matter.
            int ZrodloLicz = int.Parse(Zrodlo.Substring(Zrodlo.LastIndexOf(".") + 1));
            int lWersjaLicz = int.Parse(lWersja.Substring(lWersja.LastIndexOf(".") + 1));
            if (lWersjaLicz > ZrodloLicz)
            {
                using (PytanieONowaWersjeFrm pytanieForm = new PytanieONowaWersjeFrm("Aktualnie posiadasz wersję 4.2.117 - zainstalowana będzie wersja " + lWersja + " programu Bravafen"))
                {
                    pytanieForm.ShowDialog();
                    // DownLoadWersja names the saved file from plikNowaWersja. It is set here and
                    // cleared on "no", so a download belongs only after a true return.
                    plikNowaWersja = "Bravafen_NW.exe";
                    wersja = lWersja;
                    // "T" under NowaWersja marks an accepted update. The next check that finds no
                    // newer version turns it into "N" and shows OProgramieFrm once.
                    if (pytanieForm.pobrac == true)
                    {
                        //zapisać w parametrach, że pacjent został poinformowany o istnieniu nowszej wersji
                        //w przypadku wyboru "nie" warunkiem ponownego wyświetlenia ramki bedie pojawienie się wersji nowszej od poprzednio zaakceptowanej
                        Parametry parametr2 = new Parametry();
                        parametr2.dataCzas = DateTime.Today;
                        parametr2.oper = "Bravafen";
                        parametr2.symbol = "NowaWersja";
                        parametr2.wartosc = "T";
                        //zapamiętaj w parametrach ostanio zaakceptowaną wersję serwera
                        if (Parametry.CzyIstnieje("NowaWersja")==true)
                            parametr2.Modyfikuj();
                        else
                            parametr2.Dopisz();
                    }
                    else
                        plikNowaWersja = "";
                    return pytanieForm.pobrac;
                }
            }
            else
            {
                //zdobądź informację, czy pacjent jeszcze nie widział pytania o nowszą wersję
                if (Parametry.DajParametr("NowaWersja") == "T")
                {
                    //pokaż informację dlaczego nie wyświetlono pytania o nowszą wersję.
                    Parametry parametr2 = Parametry.DajObiekt("NowaWersja");
                    // Saving "N" first keeps the form from showing again on later checks.
                    parametr2.wartosc = "N";
                    parametr2.Modyfikuj();

                    using (OProgramieFrm oProgramieFrm = new OProgramieFrm())
                        oProgramieFrm.ShowDialog();
                }
                plikNowaWersja = "";
                return false;
            }
        }

        /// <summary>
        /// Wyświetla status zaawansowania pobierania nowej wersji programu,
        /// oraz wczytuje plik wykoujący z serwera do katalogu "AplikacjaBiez"
        /// albo do "Aplikacja" jeżeli tam rezyduje wersja nowa
        /// </summary>
        public static void PobierzNowaWersje()
        {
            //wyświetl informację o pobieraniu nowej wersji programu Bravafen z serwera
            using (DownLoadWersjaFrm downLoadWersjaFrm = new DownLoadWersjaFrm())
                downLoadWersjaFrm.ShowDialog();
        }

        public static void DownLoadWersja(ProgressBar progressBar)
        {
            // When the program runs from a folder named AplikacjaBiez, the path goes up one level.
            // 14 is the length of "\AplikacjaBiez", so C:\X\AplikacjaBiez becomes C:\X, and
            // WersjaNowa is created beside it.
            string dir = Path.GetDirectoryName(Application.ExecutablePath);
            string dir_1 = dir;
            string dir_2 = dir_1.Substring(dir_1.LastIndexOf("\\") + 1);
            if (dir_2 == "AplikacjaBiez") dir_1 = dir_1.Substring(0, dir_1.Length - 14);

            DirectoryInfo dirInfo = new DirectoryInfo(dir_1 + "\\WersjaNowa");
            if (!dirInfo.Exists)
            {
                dirInfo.Create();
            }
            FileInfo fileInfo = new FileInfo(dirInfo.FullName + "\\" + plikNowaWersja);
            try
            {
                WebRequest req = WebRequest.Create("http://updates.example/Bravafen/BravafenNW.exe");
                using (WebResponse wResponse = req.GetResponse())
                {
                    if (wResponse != null)
                        if (wResponse.ContentLength > 0)
                        {
                            progressBar.Minimum = 0;
                            progressBar.Maximum = (int)wResponse.ContentLength;
                            progressBar.Value = 0;

                            byte[] buf = new byte[2048]; // bufor przechowujący porcje danych

                            // FileMode.Create replaces a file left by an earlier download.
                            using (FileStream outPutStream = new FileStream(fileInfo.FullName, FileMode.Create))
                            {
                            
                                Stream strm = wResponse.GetResponseStream(); // strumień we
                            
                                // licznik wszystkich danych odebranych z przesyłki
                                int alldata = 0; 
                                // licznik danych w pojedynczej operacji i tymczasowa wartość, że coś jest w strumoieniu
                                int iPorcja = strm.Read(buf, 0, 2048);

                                // Errors while streaming are shown and the partly written file
                                // stays. Errors before streaming fall to the outer catch without
                                // any message.
                                try
                                {
                                    while (iPorcja > 0) // jeżeli jakiś pakiet istnieje - czytaj do końca
                                    {
                                        progressBar.Value = progressBar.Value + iPorcja;
                                        progressBar.Refresh();
                                        // The download runs on the UI thread. DoEvents lets the
                                        // progress bar and form repaint between chunks.
                                        Application.DoEvents();
                                       
                                        // zapis danych do strumienia wew.
                                        outPutStream.Write(buf, 0, iPorcja);
                                        alldata += iPorcja;
                                        // odczyt kolejnej porcji danych
                                        iPorcja = strm.Read(buf, 0, 2048);
                                    }
                                }
                                catch(Exception er)
                                {
                                    MessageBox.Show(er.ToString());
                                }
                                // zamknięcie wszystkich strumieni
                                outPutStream.Close();
                            }
                        }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sprawdza czy jest zainstalowany framework 4.5
        /// </summary>
        /// <returns></returns>
        public static bool CzyDobryFramework()
        {
            // Opens the registry key for the .NET Framework entry.
            using (Microsoft.Win32.RegistryKey ndpKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32).OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\"))
            {
                // As an example, check to see if .NET 4.5, 4.5.1, 4.5.2, or 4.6 is installed.

                    // Checking the version using >= will enable forward compatibility.
                int releaseKey = ndpKey == null ? 0 : Convert.ToInt32(ndpKey.GetValue("Release"));
                // Any Release value above zero returns true. A missing key or value gives 0 and
                // false. The 32-bit registry view is read.
                if (releaseKey >= 378389)
                    return true;
                else if (releaseKey > 0)
                    return true;
                else
                    return false;
            }
        }
        public static bool PokazDrzewo(TreeView MagTree, bool produktyAlfabetycznie)
        {
            // bo and bp are passed unchanged into the new category 99 and its assignment.
            int bo = 100;
            int bp = 1;
            try
            {
                string kategoria = "";
                string produkt = "";
                //wyczyść tablicę, w której były aktualne stany magazynowe
                Module1.MagObj.Wyczysc();
                // Selection is restored by node name after the rebuild. The next sibling is
                // preferred, then the previous one. The selected node itself is not restored.
                TreeNode nodePrev = null;
                TreeNode nodeNext = null;
                try
                {
                    if (MagTree.SelectedNode != null)
                    {
                        nodePrev = MagTree.SelectedNode.PrevNode;
                        nodeNext = MagTree.SelectedNode.NextNode;
                    }
                }
                catch
                {
                }

                MagTree.Nodes.Clear();
                //wstaw napis główny
                TreeNode nodeRoot = MagTree.Nodes.Add("ROOT", "", null);
                nodeRoot.NodeFont = new Font(MagTree.Font, FontStyle.Bold);
                nodeRoot.Text = "DOSTĘPNE PRODUKTY: " + Module1.BIEZACA_DATA.ToString("dd-MM-yyyy");
                DataSet MagDs = new DataSet();
                if (produktyAlfabetycznie == false)
                {
                    //wstaw wszystkie kategorie
                    Kategorie.DajWszystko(MagDs);
                    DataView widokKategorii = MagDs.Tables[0].AsDataView();
                    widokKategorii.Sort = "Nr";
                    for (int i = 0; i < widokKategorii.Count; i++)
                    {
                        DataRow row = widokKategorii[i].Row;
                        Kategorie kategorie = Kategorie.DataRow2Kategorie(row);
                        // Category keys are "k" + id. Product keys are "p" + id + "k" + category
                        // id under their category, or "p" + id under ROOT in alphabetical mode.
                        // For example, product 12 in category 3 gets "p12k3".
                        kategoria = "k" + kategorie.idKategorii.Value.ToString();
                        //wprowadź struktyrę kategorii
                        TreeNode wezelKategorii = VBtoConverter.InsertNode(MagTree.Nodes, "ROOT", 4, kategoria, "(" + kategorie.nr.Value.ToString() + ") " + kategorie.nazwa.ToUpper());
                        wezelKategorii.NodeFont = new Font(MagTree.Font, FontStyle.Bold);
                    }
                }
                //określanie stanów aktualnych magazynu
                MagDs.Clear();
                // Fills StanMag. A product can appear in several rows, one per delivery group.
                Produkty.AktualnyStanMagazynu(Module1.BIEZACA_DATA, true, MagDs);
                
                //przepisz aktualne stany magazynu do sztywnej tablicy - poniżej
                for (int row = 0; row < MagDs.Tables["StanMag"].Rows.Count; row++)
                {
                    //uzyskaj stan jednej grupy dostawy
                    decimal ilosc = decimal.Parse(MagDs.Tables["StanMag"].Rows[row]["Stan"].ToString());

                    //odszukaj właściwej kategorii dla wyspecyfikowanego produktu, 
                    //pobierz właściwy obiekt dostawy, jeżeli takiego obiektu nie ma to go utwórz
                    Produkty produkt2 = Produkty.DajObiekt(int.Parse(MagDs.Tables["StanMag"].Rows[row]["IdProduktu"].ToString()));
                    Kategorie kate = Kategorie.DajKategorieProduktu(produkt2.idProduktu.Value);

                    //obsługa niezmapowanych w programie produktów
                    if (kate == null)
                    {
                        DataTable tabl = Produkty.DajProduktyNazwa(produkt2.nazwa);
                        //przypadek, że z powodu ręcznej zmiany w bazie mogły powstać dwie pozycje dostaw taki sam produkt
                        //a używana w procedurze DajObiekt w WHERE odwołania jest IdProduktu - czyli rozpoznane zostaje pierwsze znalezione wystąpienie
                        if (tabl.Rows.Count > 1)
                        {
                            // A duplicated name only offers a repair. The product is not added to
                            // the tree on this pass and the loop continues.
                            if (MessageBox.Show("Produkt '" + produkt2.nazwa + "' nie ma przydzielonej kategorii, najprawdopodobniej zdublowana pozycja.\r\nWykonać próbę naprawy?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                produkt2.UsunZdublowaneNazwy();
                            }
                        }
                        else
                        {
                            // A single product without a category is assigned to the category with
                            // Nr 99, which is created if missing.
                            Kategorie kat99 = Kategorie.DajObiektNr(99);
                            if (kat99 == null)
                            {
                                kat99 = new Kategorie(99, "Bez przydziału", bo, bp, "", 99, "", DateTime.Now);
                                kat99.Dopisz();
                            }
                            PrzydzialKategorii przyd = new PrzydzialKategorii(produkt2.idProduktu.Value, kat99.idKategorii.Value,
                                bp, "", DateTime.Now);
                            przyd.Dopisz();
                            MessageBox.Show("Tymczasowo produkt '" + produkt2.nazwa + "' został dopisany do kategorii 99 - " +
                                kat99.nazwa + "\r\n\r\nTeraz należy zmienić kategorię tego produktu na poprawną.", "Informacja",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Returns false with the tree only partly filled. Rows after this
                            // product are not processed.
                            return false;
                        }
                    }
                    else
                    {
                        kategoria = produktyAlfabetycznie == true ? "ROOT" : "k" + kate.idKategorii.ToString();
                        produkt = "p" + produkt2.idProduktu.Value.ToString() + (produktyAlfabetycznie == true ? "" : "k" + kate.idKategorii.ToString());
                        TreeNode node = new TreeNode();
                        // The first row of a product adds the node and the MagObj entry. Later
                        // rows only change the stock under key "p" + id, in both modes.
                        if (MagTree.Nodes.Find(produkt, true).Length != 0)
                        {
                            Module1.MagObj.ZmienStan("p" + produkt2.idProduktu.Value.ToString(), ilosc);
                        }
                        else
                        {
                            node = VBtoConverter.InsertNode(MagTree.Nodes, kategoria, 4, produkt, produkt2.nazwa);
                            if (produkt2.zlozony.Value == true)
                            {
                                node.ImageKey = "zlozony";
                                node.SelectedImageKey = "zlozony";
                            }
                            Module1.MagObj.DodajProdukt(produkt2.idProduktu.Value, ilosc, produkt2.jedn, produkt2.zlozony.Value);
                        }
                    }
                }
                
                MagTree.SelectedNode = MagTree.Nodes["ROOT"];
                MagTree.ExpandAll();
                MagTree.Nodes["ROOT"].ExpandAll();
                
                if (nodeNext != null && MagTree.Nodes.Find(nodeNext.Name, true).Length > 0)
                {
                    MagTree.SelectedNode = MagTree.Nodes.Find(nodeNext.Name, true)[0];
                }
                else if (nodePrev != null && MagTree.Nodes.Find(nodePrev.Name, true).Length > 0)
                    MagTree.SelectedNode = MagTree.Nodes.Find(nodePrev.Name, true)[0];
            }
            catch (Exception er)
            {
                MessageBox.Show("Nieprzewidziany błąd! " + er.Message);
            }
            // Also returned after an exception was caught and shown.
            return true;
        }

        /// <summary>
        /// Przelicza Normy w pkt. 4.4.3 GUWW_ostateczny_20060412_nor_pol ...
        /// </summary>
        public static void ObliczNormy()
        {
            string Wartosci = "";
            
            int i, idNormy, liczbaOsob;

            // Size 101, so a norm id is used directly as the index. It must be 0..100 or the
            // addition throws.
            decimal[] TabMult = new decimal[101];

            //wyczyść wszystkie pobierane aktualnie Normy
            for (int j = 1; j <= 100; j++)
            {
                TabMult[j] = 0;
            }
            //wyczyść wcześniej wyliczone wartości
            for (int j = 1; j <= Module1.LNORM; j++)
            {
                Module1.Normy[j] = 0;
            }
            Wartosci = "";

            //złóż jeden napis z rozkładów osobowych dla wszystkich czynnych posiłków
            int LicznikOsob = 0;
            for (int j = 1; j <= Module1.LPOSILKOW; j++)
            {
                // JRozklad holds "idNormy:liczbaOsob" pairs separated by ';'. Only created meals
                // are counted.
                if (Module1.posilki[j].JRozklad != "" && Module1.posilki[j].Utworzony)
                    Wartosci = Wartosci + Module1.posilki[j].JRozklad + ";";
            }

            if (string.IsNullOrEmpty(Wartosci) == false)
            {
                // Drops the trailing ';' so that Split yields no empty last piece.
                Wartosci = Wartosci.Substring(0, Wartosci.Length - 1);
                string[] Tab = Wartosci.Split(';');
                for (int j = 0; j < Tab.Length; j++)
                {
                    Wartosci = Tab[j];
                    int pozycja = Wartosci.IndexOf(":");
                    idNormy = int.Parse(Wartosci.Substring(0, pozycja));
                    liczbaOsob = int.Parse(Wartosci.Substring(pozycja + 1, Wartosci.Length - pozycja - 1));
                    // For example, meals "3:10;5:2" and "3:4" give TabMult[3]=14, TabMult[5]=2 and
                    // LicznikOsob=16. People whose norm has no row in Normy still count in
                    // LicznikOsob.
                    TabMult[idNormy] += liczbaOsob;
                    LicznikOsob += liczbaOsob;
                }

                //pobierz informaxje o porzebnych danych dietetycznych
                i = 1;
                DataSet ds = new DataSet();
                ds = Normy.DajNormyJestPlec(ds);

                Module1.OdpTalerzowy = 0;
                foreach(DataRow dr in ds.Tables["Normy"].Rows)
                {
                    Normy norma = Normy.DataRow2Normy(dr);
                    if (TabMult[norma.idNormy.Value] > 0m)
                    {
                        // Weighted sum: people × value × wykonanie, divided later by all people.
                        // For example, 14 people at 1000 kcal and 2 at 2000 kcal, with wykonanie
                        // 1, give 18000/16 = 1125.
                        Module1.Normy[Module1.KALORIE_1] += TabMult[norma.idNormy.Value] * norma.kalorie.Value * norma.wykonanie.Value;
                        Module1.Normy[Module1.BIALKA] += TabMult[norma.idNormy.Value] * norma.bialkaR.Value * norma.wykonanie.Value;
                        Module1.Normy[Module1.TLUSZCZE_4] += TabMult[norma.idNormy.Value] * norma.tluszcze.Value * norma.wykonanie.Value;
                        Module1.Normy[Module1.TLUSZCZENASYCONE] += TabMult[norma.idNormy.Value] * norma.tluszczeNasycone.Value * norma.wykonanie.Value;
                        Module1.Normy[Module1.WEGLOWODANY_5] += TabMult[norma.idNormy.Value] * norma.weglowodany.Value * norma.wykonanie.Value;
                        Module1.Normy[Module1.WEGLOWODANYCUKRY] += TabMult[norma.idNormy.Value] * norma.weglowodanyCukry.Value * norma.wykonanie.Value;
                        Module1.Normy[Module1.SOL] += TabMult[norma.idNormy.Value] * norma.sol.Value * norma.wykonanie.Value;
                        Module1.Normy[Module1.BLONNIK] += TabMult[norma.idNormy.Value] * norma.blonnik.Value * norma.wykonanie.Value;
                        Module1.Normy[Module1.CA_6] += TabMult[norma.idNormy.Value] * norma.ca.Value * norma.wykonanie.Value;
                        Module1.Normy[Module1.P_7] += TabMult[norma.idNormy.Value] * norma.p.Value * norma.wykonanie.Value;
                        Module1.Normy[Module1.FE_8] += TabMult[norma.idNormy.Value] * norma.fe.Value * norma.wykonanie.Value;
                        Module1.Normy[Module1.MG_9] += TabMult[norma.idNormy.Value] * norma.mg.Value * norma.wykonanie.Value;
                        Module1.Normy[Module1.WITA_10] += TabMult[norma.idNormy.Value] * norma.a.Value * norma.wykonanie.Value;
                        Module1.Normy[Module1.WITB1_11] += TabMult[norma.idNormy.Value] * norma.b1.Value * norma.wykonanie.Value;
                        Module1.Normy[Module1.WITB2_12] += TabMult[norma.idNormy.Value] * norma.b2.Value * norma.wykonanie.Value;
                        Module1.Normy[Module1.WITC_13] += TabMult[norma.idNormy.Value] * norma.c.Value * norma.wykonanie.Value;
                        Module1.OdpTalerzowy += norma.odpTalerzowy.Value * TabMult[norma.idNormy.Value];
                    }
                }

                // Guards against division by zero when all counts are 0. The per-plate value is
                // rounded to 3 places, while the norms below are not rounded.
                if (LicznikOsob > 0)
                {
                    //korekta o wielkość przypadającą na talerz
                    Module1.OdpTalerzowy = Math.Round(Module1.OdpTalerzowy / LicznikOsob, 3, MidpointRounding.AwayFromZero);
                }
                else
                {
                    Module1.OdpTalerzowy = 0;
                }
                
                //wyciągnij AVG
                for (i = 1; i <= Module1.LNORM; i++)
                {
                    if (LicznikOsob > 0)
                        Module1.Normy[i] /= LicznikOsob;
                }
            }
            else
            {
                //globalna zmienna odczytywana przy odczytywaniu obiektu posilku - decyduje o mastnabie wydania
                Module1.OdpTalerzowy = 0;

                // With no created meal, every norm is set to 1 and OdpTalerzowy to 0.
                for (i = 1; i <= Module1.LNORM; i++)
                {
                    Module1.Normy[i] = 1;
                }
            }
        }
    }
}
