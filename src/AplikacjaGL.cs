/*
 * Starts the Windows Forms application and holds its shared global state. Module1 keeps static
 * settings that InicjacjaBazy reads once from Parametry at startup, along with the meal slots,
 * nutrient indices, web-service calls, VAT helpers, per-category norm calculations and a shortfall
 * report written to the temp folder. MagazynCls keeps stock in memory, keyed by "p" plus the
 * product id, and splits one stock issue across the checked delivery rows inside a single database
 * transaction. Each part of that issue is written as a Wydanie record and also subtracted from the
 * in-memory stock. Most members read the static db, BIEZACA_DATA and TypPosilku, so these must be
 * set before those members are called.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.IO;

using System.Drawing.Imaging;
using System.Drawing.Printing;

using Infra;
using Infra.Bazy;

namespace Bravafen
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles and the text rendering default have to be set before any form is
            // created, or WinForms throws. Application.Run then blocks until the main form closes.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new BravafenGlowna());
        }
    }

    // --------------------
    // ** CLASS ** -- MODUL1
    // --------------------
    public class Module1
    {
        /// <summary>
        /// Binds to the ANSI WinHelp export in user32, which receives the help file name as a
        /// pointer rather than as a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "WinHelpA")]
        public static extern int WinHelp(int hwnd,IntPtr lpHelpFile, int wCommand, int dwData);

        /// <summary>
        /// Converts the help file name to the buffer the native call takes, calls WinHelp, rebuilds
        /// the string from that buffer and hands it back through ref. It returns WinHelp's result
        /// unchanged.
        /// </summary>
        public static int WinHelpWrp(int hwnd, ref string lpHelpFile, int wCommand, int dwData)
        {
            int ret;
            var rf=VBtoConverter.GetByteFromString(lpHelpFile);
            ret = WinHelp(hwnd, rf,wCommand, dwData);
            VBtoConverter.GetStringFromByte(ref lpHelpFile, rf);
            return ret;
        }

        /// <summary>
        /// Per-meal record. It holds counts of people, sums of calories, mass and value, a
        /// distribution text, a created flag and the meal's display name.
        /// </summary>
        public class DanePosilku
        {
            public int lPozycji;
            public decimal SKal;
            public decimal SMasa;
            public decimal SWart;
            public int lJedzacych;
            public int lJ1;
            public int lJ2;
            public int lJ3;
            public string JRozklad;
            public bool Utworzony;
            public string Nazwa;
            /// <summary>
            /// The 17 slots let the nutrient index fields below (1 to 16) address this array
            /// directly, so slot 0 is not used.
            /// </summary>
            public decimal[] SklWMenu = new decimal[17]; // tablica przechowujaca zawartosiele skladnikow w poszczegolnych posilkach
        }

        /// <summary>
        /// Running totals for value, mass and kcal, each starting at zero.
        /// </summary>
        public class SumyPosilkow
        {
            public decimal wartosc = 0;
            public decimal masa = 0;
            public decimal kcal = 0;
        }


        // _______ moduł ____________
        public static DanePosilku[] posilki = new DanePosilku[9];

        /// <summary>
        /// Set by ZapiszRozniceOdPlanu once it has written the report header. While it is false,
        /// the next write deletes any earlier report file and starts a new one.
        /// </summary>
        public static bool otwartoPlikRoznicOdPlanu = false;

        public static bool INFRA = false;
        public static decimal OdpTalerzowy;
        public static string ID_VOL;
        public const int LNORM = 16;
        /// <summary>
        /// Used as the multiplier that turns a served-to-target ratio into a percentage in the
        /// category norm methods.
        /// </summary>
        public const int LNORMK = 100; // zmiana z 10 na 100 - 24-03-2020
        public const int WYKR_W = 3000;
        public const int WYKR_H = 225;
        public const string BRAK_DF = "0BRAK";
        public const string INWENT0 = "INWENT(0)";
        public const string INWENTP = "INWENT+";
        public const string WERSJA_PROGRAMU = "4.2.117";
        public const string ID_PROGRAMU = "4.2";
        /// <summary>
        /// Matches the eight meal slots, posilki[1] to posilki[8], that InicjacjaBazy fills.
        /// </summary>
        public const int LPOSILKOW = 8;
        /// <summary>
        /// Indexed by the nutrient constants below, which run consecutively from 1 to 16, so slot 0
        /// is not used.
        /// </summary>
        public static decimal[] Normy = new decimal[17];
        /// <summary>
        /// These indices are static ints rather than constants, so other code can reassign them at
        /// runtime.
        /// </summary>
        public static int KALORIE_1 = 1;
        public static int BIALKA = 2;
        public static int TLUSZCZE_4 = 3;
        public static int TLUSZCZENASYCONE = 4;
        public static int WEGLOWODANY_5 = 5;
        public static int WEGLOWODANYCUKRY = 6;
        public static int SOL = 7;
        public static int BLONNIK = 8;
        public static int CA_6 = 9;
        public static int P_7 = 10;
        public static int FE_8 = 11;
        public static int MG_9 = 12;
        public static int WITA_10 = 13;
        public static int WITB1_11 = 14;
        public static int WITB2_12 = 15;
        public static int WITC_13 = 16;

        public const int OZN_INWENT = 10;
        /// <summary>
        /// Selects which branch WyliczNormyKategorii takes: the PosilkiNext/WydanieNext tables, or
        /// the VNormyKategorii view.
        /// </summary>
        public static bool nextPosilek = false;

        public static string Adres;
        public static string NrPrzedszkola;
        public static int DomL1;
        public static int DomL2;
        public static int DomL3;
        public static string DomRozklad;
        public static bool OldBaza;

        public static decimal KwotaCPV;
        public static decimal ProcentCPV;
        public static decimal VatCPV;
        public static string VatCPVNazwa;
        /// <summary>
        /// InicjacjaBazy fills indices 1 to 7, and AktywnoscKat only 1 to 3. Index 0 and the
        /// remaining slots stay null.
        /// </summary>
        public static string[] PlecKat = new String[7 + 1];
        public static string[] AktywnoscKat = new String[5 + 1];

        public static int Rejestracja;
        /// <summary>
        /// A state of Rejestracja besides -1, 1 and 2: the database upgrade stopped for want of a backup.
        /// </summary>
        public enum RejestracjaD { BladKopiiBazy = 3 }
        public static bool TrybReadOnly;
        public static DateTime dataRej;

        public static DateTime dataWersji;

        /// <summary>
        /// DZISIAJ_DATA is set to today by InicjacjaBazy. BIEZACA_DATA is the day that the norm
        /// queries and the shortfall report header refer to.
        /// </summary>
        public static DateTime DZISIAJ_DATA;
        public static DateTime BIEZACA_DATA;
        public static DateTime MIN_DATA;

        public static string JEDN_STAND;
        /// <summary>
        /// Created only when InicjacjaBazy succeeds. Each successful call replaces it with an empty
        /// store.
        /// </summary>
        public static MagazynCls MagObj;
        /// <summary>
        /// Every query and transaction in this file goes through this connection object, so it must
        /// be assigned before any of them runs.
        /// </summary>
        public static DostepBd db;
        /// <summary>
        /// Written as the meal type on each Wydanie row that WydanieZMagazynu creates.
        /// </summary>
        public static int TypPosilku;
        public static bool wykonaj;

        public const decimal PCALJUL = (decimal)4.1868;


        /// <summary>
        /// Returns true only if every parameter loaded and the system clock is not earlier than the
        /// registration date. On false, MagObj and the category arrays are not set up. Any
        /// exception, such as a non-numeric DomL1 or KwotaCPV value, is caught by the outer
        /// handler: it shows a message and the method returns false.
        /// </summary>
        public static bool InicjacjaBazy()
        {
            bool ret;
            string dwartosc;
            DateTime x;
            Parametry par;
            try
            {
                DZISIAJ_DATA = DateTime.Today.Date;
                Adres = Parametry.DajParametr("Adres");


                dwartosc = Parametry.DajParametr("DomL1");
                // An empty parameter is turned into "0" so that the conversion gives 0 instead of
                // throwing on an empty string.
                if (dwartosc.Length == 0) dwartosc = "0";
                DomL1 = Convert.ToInt32(dwartosc);
                dwartosc = Parametry.DajParametr("DomL2");
                if (dwartosc.Length == 0) dwartosc = "0";
                DomL2 = Convert.ToInt32(dwartosc);
                dwartosc = Parametry.DajParametr("DomL3");
                if (dwartosc.Length == 0) dwartosc = "0";
                DomL3 = Convert.ToInt32(dwartosc);
                DomRozklad = Parametry.DajParametr("DomRozkład");

                // Meal slots 1 to 8 get new records. posilki[0] stays null, so loops over meals
                // must start at 1.
                posilki[1] = new DanePosilku();
                posilki[1].Nazwa = Parametry.DajParametr("Posiłek1");

                posilki[2] = new DanePosilku();
                posilki[2].Nazwa = Parametry.DajParametr("Posiłek2");
                posilki[3] = new DanePosilku();
                posilki[3].Nazwa = Parametry.DajParametr("Posiłek3");
                posilki[4] = new DanePosilku();
                posilki[4].Nazwa = Parametry.DajParametr("Posiłek4");
                posilki[5] = new DanePosilku();
                posilki[5].Nazwa = Parametry.DajParametr("Posiłek5");
                posilki[6] = new DanePosilku();
                posilki[6].Nazwa = Parametry.DajParametr("Posiłek6");
                posilki[7] = new DanePosilku();
                posilki[7].Nazwa = Parametry.DajParametr("Posiłek7");
                posilki[8] = new DanePosilku();
                posilki[8].Nazwa = Parametry.DajParametr("Posiłek8");
                NrPrzedszkola = Parametry.DajParametr("Użytkownik");


                // ustawienia danych jednostki oprócz wartości JESLI JEST PUSTY PARAMETR
                dwartosc = Parametry.DajParametr("KwotaCPV");
                if (dwartosc.Length == 0) dwartosc = "0";
                // decimal.Parse follows the current culture, so under a comma-decimal culture a
                // value such as "23,5" is read as 23.5.
                KwotaCPV = decimal.Parse(dwartosc);
                dwartosc = Parametry.DajParametr("ProcentCPV");
                if (dwartosc.Length == 0) dwartosc = "0";
                ProcentCPV = decimal.Parse(dwartosc);
                dwartosc = Parametry.DajParametr("VATCPV");
                if (dwartosc.Length == 0) dwartosc = "0";
                VatCPV = decimal.Parse(dwartosc);
                VatCPVNazwa = Parametry.DajParametr("VATNazwa");
                // KONIEC - ustawienia danych jednostki oprócz wartości JESLI JEST PUSTY PARAMETR

                dwartosc = Parametry.DajParametr("DataRej");
                // An empty DataRej is replaced by the text of a default DateTime. That text parses
                // back to DateTime.MinValue, which sends it into the first-run branch below.
                if (dwartosc.Length == 0)
                {
                    x = new DateTime();
                    dwartosc = x.ToString();
                }
                try
                {
                    // First run: today's date is stored in the DataRej parameter and becomes the
                    // registration date.
                    if (DateTime.Parse(dwartosc) == DateTime.MinValue)
                    {
                        par = new Parametry();
                        par.symbol = "DataRej";
                        par.wartosc = DZISIAJ_DATA.ToString();
                        par.Modyfikuj();
                        dataRej = DZISIAJ_DATA;
                    }
                    else
                    {
                        dataRej = Convert.ToDateTime(dwartosc);
                    }
                }
                catch
                {
                    // If the stored text cannot be parsed, today's date is used for this run only
                    // and nothing is written back.
                    dataRej = DateTime.Today;
                }

                dwartosc = Parametry.DajParametr("DataWersji");

                // If the value contains a space, only the text before the first space is kept,
                // which drops a time part such as " 00:00:00".
                if (dwartosc.LastIndexOf(' ') > 0) dwartosc = dwartosc.Substring(0, dwartosc.IndexOf(' '));

                if (dwartosc.Length == 0)
                {
                    x = new DateTime();
                    dwartosc = x.ToString();
                }
                try
                {
                    if (DateTime.Parse(dwartosc) == DateTime.MinValue)
                    {
                        par = new Parametry();
                        par.symbol = "DataWersji";
                        // DataWersji is stored in yyyy-MM-dd form, while DataRej is stored in the
                        // culture's default DateTime format.
                        par.wartosc = DZISIAJ_DATA.ToString("yyyy-MM-dd");
                        par.Modyfikuj();
                        dataWersji = DZISIAJ_DATA;
                    }
                    else
                    {

                        // When parsing fails, TryParse leaves dataWersji at DateTime.MinValue and
                        // does not throw.
                        DateTime.TryParse(dwartosc, out dataWersji);
                    }
                }
                catch
                {
                    dataWersji = DateTime.Today;
                }

                // A system clock set earlier than the stored registration date blocks the start,
                // and the method returns false.
                if (DZISIAJ_DATA.ToOADate() < dataRej.ToOADate())
                {
                    MessageBox.Show("Niepoprawna data systemowa! Nie można uruchomić programu!", null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ret = false;
                }
                else
                {
                    JEDN_STAND = "kg";
                    // Creates a new empty in-memory stock store, which replaces any earlier one.
                    MagObj = new MagazynCls();
                    // tworzenie tablicy kategorii

                    PlecKat[1] = "NIEMOWLĘTA";
                    PlecKat[2] = "DZIECI";
                    PlecKat[3] = "CHŁOPCY";
                    PlecKat[4] = "DZIEWCZYNKI";
                    PlecKat[5] = "KOBIETY";
                    PlecKat[6] = "MĘŻCZYŹNI";
                    PlecKat[7] = "KOBIETY CIĘŻARNE";
                    AktywnoscKat[1] = "Mała";
                    AktywnoscKat[2] = "Umiarkowana";
                    AktywnoscKat[3] = "Duża";
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                // Catches errors from every parameter conversion above, shows the exception text
                // and reports failure.
                MessageBox.Show("Błędy przy inicjacji bazy danych \n" + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Reads the numeric id out of a key that starts with a one-character prefix. In
        /// alphabetical mode the rest of the key is the number. Otherwise the number ends at the
        /// first "k": for "p12k3", IndexOf gives 3, Substring(1, 2) is "12" and the result is 12.
        /// In that mode a key without "k" gives a negative length, and Substring throws.
        /// </summary>
        public static int IndeksProd(String k)
        {
            int x = 0;
            int koniecNumeru;
            if (BravafenGlowna.produktyAlfabet)
            {
                koniecNumeru = k.Length;
            }
            else
            {
                koniecNumeru = k.IndexOf("k");
            }
            x = int.Parse(k.Substring(1, koniecNumeru - 1));
            return x;
        }

        // --------------------------------------------------
        // ** FUNCTION ** -- WS - METODY
        // --------------------------------------------------

        public static int ZapiszWS()
        {
            // Asks the web service for a day count using the key ID_VOL|Użytkownik. The reply
            // "BRAK" (in any letter case, because of UCase) returns -3000. Any exception, whether
            // from the call or from converting the reply, returns -999. Any other reply first
            // records today's date in the OstDostępInternet parameter, creating that parameter if
            // it is missing, and is then converted to the returned number.
            int i = 0;
            try
            {
                string abc = "";
                abc = ID_VOL + "|" + Parametry.DajParametr("Użytkownik");
                Bravafen.SOLVOVIA.WebService wsObj = new Bravafen.SOLVOVIA.WebService();
                string dni;
                dni = wsObj.obdDajDni(abc);
                dni = Microsoft.VisualBasic.Strings.UCase(dni);
                if (dni == "BRAK")
                {
                    i = (-3000);
                }
                else
                {
                    var par = Parametry.DajObiekt("OstDostępInternet");
                    if (par == null)
                    {
                        par = new Parametry();
                        // A new parameter gets today's date at midnight, while an existing one
                        // below gets the current time.
                        par.dataCzas = Microsoft.VisualBasic.DateAndTime.Today;
                        par.oper = "";
                        par.symbol = "OstDostępInternet";
                        par.wartosc = DateTime.Today.Date.ToString("yyyy-MM-dd", null);
                        par.Dopisz();
                    }
                    else
                    {
                        par.wartosc = DateTime.Today.Date.ToString("yyyy-MM-dd", null);
                        par.dataCzas = DateTime.Now;
                        par.Modyfikuj();
                    }
                    // This conversion runs after the parameter has already been saved, so a
                    // non-numeric reply still updates the date but returns -999. Convert.ToInt16
                    // rounds half to even, so a reply of 12.5 gives 12. A value outside the short
                    // range throws and also ends as -999.
                    i = Convert.ToInt16(Convert.ToDecimal(dni));
                }
            }
            catch
            {
                i = (-999);
            }
            return i;
        }

        public static string DajNazweWS()
        {
            // The service object is created before the try block, so a failure in its constructor
            // reaches the caller. Any failure of the call itself falls back to the Adres value
            // loaded at startup.
            string NazWS = "";
            Bravafen.SOLVOVIA.WebService wsObj = new Bravafen.SOLVOVIA.WebService();
            try
            {
                string abc;
                abc = ID_VOL + "|" + Parametry.DajParametr("Użytkownik");
                NazWS = wsObj.obdDajNazwe(abc);
                return NazWS;
            }
            catch
            {
                NazWS = Adres;
                return NazWS;
            }
        }

        // Zapisanie nazwy na serwerze

        public static string ZapiszNazweWS(string pAdres)
        {
            // An empty reply falls back to the stored Adres, not to pAdres. An exception shows its
            // message and returns an empty string, so callers can tell an error apart from the
            // fallback.
            Bravafen.SOLVOVIA.WebService wsObj = new Bravafen.SOLVOVIA.WebService();
            try
            {
                string abc;
                abc = ID_VOL + "|" + Parametry.DajParametr("Użytkownik") + "|" + pAdres;
                string ret = wsObj.obdZapiszNazwe(abc);
                if (ret.Length > 0)
                    return ret;
                else
                    return Adres;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return "";
            }
        }

        // ---------------------------------------
        // ** FUNCTION ** -- PROCENT NAZWA VAT
        // ---------------------------------------
        public static int DajProcentZVATNazwa(string s)
        {
            // Maps the exact labels that WpiszStawkiVAT puts in the combo box to an integer
            // percent. The match is case-sensitive and exact. "0%", "np", "zw" and any unknown
            // text, such as "23 %", all give 0.
            int res = 0;
            int w = 0;

            if (s == "23%")
            {
                w = 23;
            }
            else if (s == "8%")
            {
                w = 8;
            }
            else if (s == "5%")
            {
                w = 5;
            }
            else if (s == "0%")
            {
                w = 0;
            }
            else if (s == "np")
            {
                w = 0;
            }
            else if (s == "zw")
            {
                w = 0;
            }
            res = w;
            return res;
        }

        public static void WpiszStawkiVAT(ComboBox VATCombo)
        {
            // Items go in at fixed positions 0 to 5, so a combo box SelectedIndex maps to the same
            // order. The labels are the strings that DajProcentZVATNazwa recognises.
            VATCombo.Items.Clear();
            VATCombo.Items.Insert(0, "23%");
            VATCombo.Items.Insert(1, "8%");
            VATCombo.Items.Insert(2, "5%");
            VATCombo.Items.Insert(3, "0%");
            VATCombo.Items.Insert(4, "np");
            VATCombo.Items.Insert(5, "zw");
        }



        // --------------------------------------------------
        // ** SUB ** -- WYLICZ NORMY KATEGORII
        // --------------------------------------------------
        // Funkcje: wyliczanie norm kategorii
        public static void WyliczNormyKategorii(DSKategorie dsKategorie)
        {
            // Fills dsKategorie with one row per category, holding grams served per person, the
            // target, and the percentage achieved for BIEZACA_DATA.
            if (nextPosilek)
                WyliczNormyKategoriiNext(dsKategorie);
            else
            {
                decimal c;
                // The right join keeps every category, even one with no rows in the view. Its
                // SNorma is then null and is counted as 0 below.
                string sql = @"
                                Select  Kategorie.IdKategorii,
                                        Kategorie.Nazwa,
                                        Kategorie.Norma,
                                        sum(VNormyKategorii.SIloscGramow) as SNorma,
                                        Kategorie.ProcentNormy,
                                        Kategorie.Nr
                                    from VNormyKategorii
                                        right join Kategorie on VNormyKategorii.IdKategorii=Kategorie.IdKategorii
                                    group by    Kategorie.IdKategorii,
                                                Kategorie.Nazwa,
                                                Kategorie.Norma,
                                                Kategorie.ProcentNormy,
                                                Kategorie.Nr
                                    order by Kategorie.Nr";
                // Czyscimy dane w tablicy tymczasowej
                DataTMP.CzyscKlucz("NORMYKAT");
                // After the CzyscKlucz call for the same key, a record holding BIEZACA_DATA under
                // the key NORMYKAT is added. The Next branch writes no such record.
                var x = new DataTMP();
                x.klucz = "NORMYKAT";
                x.biezData = BIEZACA_DATA;
                x.Dopisz();
                DataSet ds = new DataSet();
                ds = db.PolDajDS_DA(sql, "NormyKat");
                // The typed dataset is emptied and rebuilt from scratch on every call.
                dsKategorie.Clear();
                foreach (DataRow dro in ds.Tables["NormyKat"].Rows)
                {
                    decimal a;
                    if (dro["SNorma"] == DBNull.Value)
                    {
                        a = 0;
                    }
                    else
                    {
                        a = Math.Round(decimal.Parse(dro["SNorma"].ToString()), 3);
                    }
                    // The target is Norma times ProcentNormy, rounded to 3 places. For example,
                    // Norma 50 and ProcentNormy 0.8 give 40. With 30 g served, the percentage is
                    // 30 / 40 × 100 = 75.00. A zero target gives 0 instead of dividing by zero.
                    c = Math.Round(decimal.Parse(dro["Norma"].ToString()) * decimal.Parse(dro["ProcentNormy"].ToString()), 3);
                    dsKategorie.Kategorie.AddKategorieRow(int.Parse(dro["IdKategorii"].ToString()), dro["Nazwa"].ToString(), a, c, c == 0 ? 0 : Math.Round(a / c * LNORMK, 2), int.Parse(dro["Nr"].ToString()));
                }
            }
        }

        public static void WyliczNormyKategoriiNext(DSKategorie dsKategorie)
        {
            // The query groups by category and meal type, so one category can arrive as several
            // rows, one for each Typ. The first row creates the category row and later rows add
            // their grams to it. Per-person grams are quantity × 1000 × category share ×
            // conversion factor × consumed fraction, divided by the number of children, staff and
            // kitchen workers. A meal with nobody counted adds 0.
            decimal c;
            string sql = @"
                            SELECT
                                convert(int, Kategorie.IdKategorii) as IdKategorii,
                                convert(varchar(50), Kategorie.Nazwa) as Nazwa,
                                convert(smallint, PosilkiNext.Typ) as Typ,
                                convert(decimal(6,2), Kategorie.Norma) as Norma,
                                convert(decimal(16,3), 
                                    sum((case when PosilkiNext.IloscDzieci+PosilkiNext.IloscPersonelu+PosilkiNext.IloscPracKuchni>0 then (WydanieNext.Ilosc * 1000 * PrzydzialKategorii.Procent * Produkty.Przelicz * WydanieNext.ProcSpozycia) / 
                                        (PosilkiNext.IloscDzieci + PosilkiNext.IloscPersonelu + PosilkiNext.IloscPracKuchni) else 0 end))) as SNorma,
                                CONVERT(decimal(3,2),Kategorie.ProcentNormy) as ProcentNormy,
                                convert(int,Kategorie.Nr) as Nr
                            FROM Kategorie 
                                left outer join PrzydzialKategorii ON Kategorie.IdKategorii = PrzydzialKategorii.IdKategorii
                                left outer join Produkty on Produkty.IdProduktu=PrzydzialKategorii.IdProduktu
                                left outer join WydanieNext on WydanieNext.IdProduktu=Produkty.IdProduktu
                                left outer join PosilkiNext on PosilkiNext.Podmiot=WydanieNext.Podmiot and PosilkiNext.DataPosilku=WydanieNext.DataPosilku and PosilkiNext.Typ=WydanieNext.Typ

                              WHERE COALESCE(WydanieNext.Typ, 1)<10 and COALESCE(WydanieNext.DataPosilku, @0)=@0

                              GROUP BY Kategorie.IdKategorii, Kategorie.Norma, PosilkiNext.Typ, Kategorie.Nazwa, Kategorie.ProcentNormy, Kategorie.Nr
                              order by Nr
                            ";
            DataSet ds = new DataSet();
            // The outer joins together with COALESCE keep categories that have no issue rows. For
            // those rows the Typ filter becomes 1 < 10 and the date filter compares the parameter
            // with itself, so both pass.
            ds = db.PolDajDS_DA(sql, "NormyKat", new object[] { BIEZACA_DATA, System.Data.DbType.Date, 10 });
            dsKategorie.Clear();
            foreach (DataRow dro in ds.Tables["NormyKat"].Rows)
            {
                decimal a;
                if (dro["SNorma"] == DBNull.Value)
                {
                    a = 0;
                }
                else
                {
                    a = Math.Round(decimal.Parse(dro["SNorma"].ToString()), 3);
                }
                // Rows.Contains needs a primary key. The typed table provides one on IdKategorii,
                // which FindByIdKategorii relies on.
                if (dsKategorie.Kategorie.Rows.Contains(int.Parse(dro["IdKategorii"].ToString())))
                {
                    var kategoria = dsKategorie.Kategorie.FindByIdKategorii(int.Parse(dro["IdKategorii"].ToString()));
                    kategoria.Wydano += a;
                    // For example, a first Typ row adds 20 g against a target of 40, giving 50%. A
                    // second row adds 10 g, which recomputes the percentage to 30 / 40 × 100 =
                    // 75.00. This recomputation rounds half away from zero, while the row creation
                    // below uses half-to-even, so a value of 12.345 becomes 12.35 here but 12.34
                    // there.
                    kategoria.ProcentWykonania = kategoria.DoWykonania == 0 ? 0 : Math.Round(kategoria.Wydano / kategoria.DoWykonania * LNORMK, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    c = Math.Round(decimal.Parse(dro["Norma"].ToString()) * decimal.Parse(dro["ProcentNormy"].ToString()), 3);
                    dsKategorie.Kategorie.AddKategorieRow(int.Parse(dro["IdKategorii"].ToString()), dro["Nazwa"].ToString(), a, c, c == 0 ? 0 : Math.Round(a / c * LNORMK, 2), int.Parse(dro["Nr"].ToString()));
                }
            }
        }

        public static DataSet VNormyKategoriiNext(DataSet ds)
        {
            // Unlike WyliczNormyKategoriiNext, this query uses inner joins, so only categories
            // with issues on BIEZACA_DATA appear. OgolemGramow is the total quantity: it is not
            // multiplied by 1000 and not divided by the headcount.
            string sql = @"
                SELECT
                    convert(int, Kategorie.IdKategorii) as IdKategorii,
                    convert(varchar(50), Kategorie.Nazwa) as Nazwa,
                    convert(smallint, PosilkiNext.Typ) as Typ,
                    convert(decimal(6,2), Kategorie.Norma) as Norma,
                    convert(decimal(16,3), 
                        sum((case when PosilkiNext.IloscDzieci+PosilkiNext.IloscPersonelu+PosilkiNext.IloscPracKuchni>0 then (WydanieNext.Ilosc * 1000 * PrzydzialKategorii.Procent * Produkty.Przelicz * WydanieNext.ProcSpozycia) / 
                            (PosilkiNext.IloscDzieci + PosilkiNext.IloscPersonelu + PosilkiNext.IloscPracKuchni) else 0 end))) as SIloscGramow,
                    convert(decimal(16,3), sum((WydanieNext.Ilosc * PrzydzialKategorii.Procent * Produkty.Przelicz * WydanieNext.ProcSpozycia))) as OgolemGramow,
                    CONVERT(decimal(3,2),Kategorie.ProcentNormy) as ProcNormy,
                    convert(int,Kategorie.Nr) as Nr
                FROM Produkty 
                    inner join PrzydzialKategorii ON Produkty.IdProduktu = PrzydzialKategorii.IdProduktu
                    Inner join WydanieNext on WydanieNext.IdProduktu=Produkty.IdProduktu
                    inner join PosilkiNext on PosilkiNext.Podmiot=WydanieNext.Podmiot and PosilkiNext.DataPosilku=WydanieNext.DataPosilku and PosilkiNext.Typ=WydanieNext.Typ
                    inner join Kategorie on Kategorie.IdKategorii=PrzydzialKategorii.IdKategorii

                  WHERE WydanieNext.Typ<10 and WydanieNext.DataPosilku=@0

                  GROUP BY Kategorie.IdKategorii, Kategorie.Norma, PosilkiNext.Typ, Kategorie.Nazwa, Kategorie.ProcentNormy, Kategorie.Nr
                  order by Kategorie.Nr                            
            ";
            // The DataSet must already hold this table, or Clear fails on null. The DataSet table
            // lookup ignores letter case when only one table matches, so "VnormyKategorii" finds
            // "VNormyKategorii".
            ds.Tables["VnormyKategorii"].Clear();
            ds = db.PolDajDS_DA(sql, "VNormyKategorii", ds, new object[] { BIEZACA_DATA, System.Data.DbType.Date, 10 });
            return ds;
        }

        // --------------------------------------------------
        // ** FUNCTION ** -- V NORMY KATEGORII
        // --------------------------------------------------
        public static DataSet VNormyKategorii(DateTime pData, string pFiltr, DataSet ds)
        {
            // Every occurrence of "Typ" is rewritten to "Posilki.Typ", so callers must pass the
            // column name unqualified. An already qualified "Posilki.Typ" would be doubled. The
            // filter is appended to the WHERE clause as raw SQL text. A null pFiltr throws here,
            // so pass an empty string when there is no extra condition.
            pFiltr = pFiltr.Replace("Typ", "Posilki.Typ");
            // This query reaches the product through Dostawy, linking Wydanie to its delivery. The
            // Next variant instead links WydanieNext to the product directly by IdProduktu.
            string sql = @"
                SELECT
                    convert(int, Kategorie.IdKategorii) as IdKategorii,
                    convert(varchar(50), Kategorie.Nazwa) as Nazwa,
                    convert(smallint, Posilki.Typ) as Typ,
                    convert(decimal(6,2), Kategorie.Norma) as Norma,
                    convert(decimal(16,3), 
                        sum((case when Posilki.IloscDzieci+Posilki.IloscPersonelu+Posilki.IloscPracKuchni>0 then (Wydanie.Ilosc * 1000 * PrzydzialKategorii.Procent * Produkty.Przelicz * Wydanie.ProcSpozycia) / 
                            (Posilki.IloscDzieci + Posilki.IloscPersonelu + Posilki.IloscPracKuchni) else 0 end))) as SIloscGramow,
                    convert(decimal(16,3), sum((Wydanie.Ilosc * PrzydzialKategorii.Procent * Produkty.Przelicz * Wydanie.ProcSpozycia))) as OgolemGramow,
                    CONVERT(decimal(3,2), Kategorie.ProcentNormy) as ProcNormy,
                    convert(int,Kategorie.Nr) as Nr
                FROM Produkty 
                            INNER JOIN (Posilki 
                                INNER JOIN (Kategorie 
                                    INNER JOIN ((Dostawy INNER JOIN 
                                        PrzydzialKategorii 
                                            ON Dostawy.IdProduktu = PrzydzialKategorii.IdProduktu) 
                                        INNER JOIN Wydanie 
                                            ON Dostawy.IdDostawy = Wydanie.IdDostawy) 
                                        ON Kategorie.IdKategorii = PrzydzialKategorii.IdKategorii) 
                                    ON (Posilki.Typ = Wydanie.Typ) AND (Posilki.DataPosilku = Wydanie.DataPosilku)) 
                                ON Produkty.IdProduktu = PrzydzialKategorii.IdProduktu

                  WHERE Wydanie.Typ<10 and Wydanie.DataPosilku=@0 " + (string.IsNullOrEmpty(pFiltr) ? "" : " and " + pFiltr) + @"

                  GROUP BY Kategorie.IdKategorii, Kategorie.Norma, Posilki.Typ, Kategorie.Nazwa, Kategorie.ProcentNormy, Kategorie.Nr
                  order by Kategorie.Nr                            
            ";
            ds.Tables["VnormyKategorii"].Clear();
            ds = db.PolDajDS_DA(sql, "VNormyKategorii", ds, new object[] { pData, System.Data.DbType.Date, 10 });
            return ds;
        }

        /// <summary>
        /// Writes one shortfall entry to RaportRoznic.txt in the temp folder. The first call while
        /// the flag is false deletes the old file and writes the header. Later calls only append.
        /// For example, planned 2.5 and issued 2.1 with pJM "kg" print "Zabrakło 0.400kg", with n3
        /// formatting in the current culture's separators and no space before the unit.
        /// </summary>
        public static void ZapiszRozniceOdPlanu(string pProdukt, string pPosilek, decimal pZaplanowano, decimal pWydano, string pJM)
        {
            FileInfo plik = new FileInfo(Path.GetTempPath() + "RaportRoznic.txt");
            if (plik.Exists && !(otwartoPlikRoznicOdPlanu))
            {
                plik.Delete();
            }            
            // Append mode also creates the file when it does not exist yet.
            FileStream fs = new FileStream(plik.FullName, FileMode.Append);
            StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);
            if (!(otwartoPlikRoznicOdPlanu))
            {
                sw.WriteLine();
                sw.WriteLine("     RAPORT BRAKÓW PRZY TWORZENIU MENU NA PODSTAWIE ZAPLANOWANYCH POSIŁKÓW");
                sw.WriteLine("                                 NA DZIEŃ " + Module1.BIEZACA_DATA.ToString("dd-MM-yyyy"));
                sw.WriteLine();
                sw.WriteLine();

                otwartoPlikRoznicOdPlanu = true;
            }            
            sw.WriteLine("Posilek: " + pPosilek.PadRight(30) + pProdukt);
            sw.WriteLine(" ".PadRight(20) + "Zaplanowano " + pZaplanowano.ToString("n3") + pJM + "   Wydano " + pWydano.ToString("n3") + pJM + "   Zabrakło " + (pZaplanowano - pWydano).ToString("n3") + pJM);
            sw.WriteLine();
            // Closing the writer also closes the underlying FileStream. Each entry opens and
            // releases the file again.
            sw.Close();
        }

        public static void WyswietlRozniceOdPlanu()
        {
            // Does nothing when no report exists. Otherwise it appends a closing line of 80 dashes
            // and opens the file with the program associated with .txt. The flag is not reset
            // here, so later entries are appended after that line.
            FileInfo plik = new FileInfo(Path.GetTempPath() + "RaportRoznic.txt");

            if (!(plik.Exists))
            {
                return;
            }
            else
            {
                FileStream fs = new FileStream(plik.FullName, FileMode.Append);
                StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);
                sw.WriteLine("-".PadRight(80, '-'));
                sw.WriteLine();
                sw.Close();
                System.Diagnostics.Process.Start(plik.FullName);
            }
        }
    }

    // --------------------------------------------------
    // ** CLASS ** -- MAGAZYN CLS
    // --------------------------------------------------
    public class MagazynCls
    {
        //___________________________________________________________
        //Moduł do obsługi magazynu w pamiąci
        //__________________________________________________________
        private Microsoft.VisualBasic.Collection produktyCol = new Microsoft.VisualBasic.Collection();



        /// <summary>
        /// Stock is kept in a Visual Basic Collection whose string keys are "p" followed by the
        /// product id. Lookups by key ignore letter case. Every method except DodajProdukt expects
        /// the caller to pass the full key, prefix included.
        /// </summary>
        public MagazynCls()
        {
            produktyCol = new Microsoft.VisualBasic.Collection();
        }

        // ***********************************************
        // ** SUB ** -- WYCZYŚĆ
        // ***********************************************
        public void Wyczysc()
        {
            // The Collection is 1-based. Removing from the last index down to 1 avoids the index
            // shifting that forward removal would cause.
            int i;
            i = produktyCol.Count;
            while (i > 0)
            {
                produktyCol.Remove(i);
                i--;
            }
        }

        // ***********************************************
        // ** FUNCTION ** -- DODAJ PRODUKT
        // ***********************************************
        public bool DodajProdukt(int id, decimal stan, string Jedn, bool Zlozony)
        {
            // Builds the key "p" + id. A duplicate key makes Add throw. The exception is caught,
            // the method returns false and the existing entry is left unchanged.
            bool ret = false;
            try
            {
                ProduktCls tmpP;
                tmpP = new ProduktCls();
                tmpP.StanMag = stan;
                tmpP.Jedn = Jedn;
                tmpP.Zlozony = Zlozony;
                produktyCol.Add(tmpP, "p" + id.ToString());
                tmpP = null;
                ret = true;
                return ret;
            }
            catch { ret = false; }
            return ret;
        }

        // ***********************************************
        // ** SUB ** -- USUN PRODUKT
        // ***********************************************
        public void UsunProdukt(string ids)
        {
            // Removing a key that is not present throws from the Collection.
            produktyCol.Remove(ids);

        }


        // ***********************************************
        // ** FUNCTION ** -- DAJ STAN
        // ***********************************************
        public decimal DajStan(string ids)
        {
            // A missing key throws from the Collection indexer, so the initial 0 is never what
            // gets returned for an unknown product.
            decimal s;
            s = 0;
            s = ((ProduktCls)(produktyCol[ids])).StanMag;
            return s;
        }


        // ***********************************************
        // ** FUNCTION ** -- DAJ STAN P
        // ***********************************************
        public string DajStanP(string ids)
        {
            // Formats the stock in the current culture followed by the unit in brackets, for
            // example 12.5 and "kg" give "12,5 (kg)" under a comma-decimal culture. A missing key
            // throws.
            string s = "";
            ProduktCls tmpProd;
            tmpProd = (ProduktCls)(produktyCol[ids]);
            s = tmpProd.StanMag.ToString() + " (" + tmpProd.Jedn + ")";
            return s;
        }

        // ***********************************************
        // ** FUNCTION ** -- ZMIEN STAN
        // ***********************************************
        public bool ZmienStan(string ids, decimal dst)
        {
            // Adds a signed change to the stock: 10 plus -3.5 leaves 6.5. Nothing stops the result
            // from going negative. A missing key is caught and returns false.
            bool ret = false;
            try
            {
                ((ProduktCls)(produktyCol[ids])).StanMag = ((ProduktCls)(produktyCol[ids])).StanMag + dst;
                ret = true;
                return ret;
            }
            catch { ret = false; }
            return ret;
        }



        // ***********************************************
        // ** SUB ** -- USTAW STAN
        // ***********************************************
        public void UstawStan(string ids, decimal st)
        {
            ((ProduktCls)(produktyCol[ids])).StanMag = st;

        }



        // ***********************************************
        // ** FUNCTION ** -- PRODUKT
        // ***********************************************
        public ProduktCls Produkt(string ids)
        {

            // Returns the stored object itself, so changes made through it alter the stock held
            // here.
            return (ProduktCls)produktyCol[ids];
        }


        // ***********************************************
        // ** SUB ** -- WYDANIE Z MAGAZYNU
        // ***********************************************
        public void WydanieZMagazynu(int pIdProduktu, decimal pIloscWydana, decimal pProcOdpadu, DateTime pDataWydania, DSDostawyDoWydania ds)
        {
            // Procedure rozpisuje wydanie z magazynu na dostawy.
            //Zakładamy że istnieją dostawy dla tego produktu, bo tylko w takim przypadku mogło podobno wydanie nastąpić

            decimal iloscPozostalaDoWydania = pIloscWydana;
            Produkty tmpProdukt;
            tmpProdukt = Produkty.DajObiekt(pIdProduktu);
            decimal ilScWydanie;
            ilScWydanie = pIloscWydana;

            // Stock is split across deliveries inside one transaction, so every issue row written
            // below is committed together when the loop ends; a failure rolls them all back.
            Module1.db.OtworzPolaczenie();
            Module1.db.OtworzTransakcje();

            try
            {
                int i = 0;
                // Walks the SWyd rows in order, skips unchecked rows and draws from each checked
                // delivery until nothing is left to issue. For example, needing 5 with checked
                // stocks of 3 and 4 takes 3 (that row drops to 0, 2 still needed), then 2 (that
                // row drops to 2). If the checked rows run out first, Rows[i] throws past the end
                // and the transaction is rolled back.
                while (ilScWydanie > 0)
                {
                    var SWyd = (DSDostawyDoWydania.SWydRow)ds.SWyd.Rows[i];
                    if (!SWyd.Zaznaczona)
                    {
                        i++;
                        continue;
                    }
                    decimal st = SWyd.Stan;
                    SWyd.Stan = WydanieZMagazynu1Dostawa(SWyd.Stan, ilScWydanie, pDataWydania, pProcOdpadu, SWyd.IdDostawy, Module1.TypPosilku);
                    // The amount actually taken from this delivery is its stock before the call
                    // minus its stock after.
                    ilScWydanie -= st - SWyd.Stan;
                    i++;
                }
                // All issue rows are committed together, and only after the whole quantity has
                // been placed. The in-memory SWyd stock and the MagazynCls stock changed in the
                // loop are not part of the transaction, and a rollback does not restore them.
                Module1.db.ZamknijTransakcje(true);
                Module1.db.ZamknijPolaczenie();
            }
            catch
            {
                // The rollback runs before the rethrow, and throw keeps the original exception and
                // stack trace for the caller.
                Module1.db.ZamknijTransakcje(false);
                Module1.db.ZamknijPolaczenie();
                throw;
            }
        }

        /// <summary>
        /// Takes the smaller of stock and demand as the issued quantity and returns the stock left
        /// in this delivery. The value of the issue is cumulative, so rounding never drifts: the
        /// total of all issues from one delivery equals the delivery's value once it is emptied.
        /// </summary>
        public decimal WydanieZMagazynu1Dostawa(decimal pStanMagazynowy, decimal pDoWydania, DateTime pDataRozchodu, decimal pProcOdpadu, int pIdDostawy, int pTypPosilku)
        {
            decimal w;
            w = 0;
            decimal d = pDoWydania;
            decimal s = pStanMagazynowy;
            if ((s >= d))
            {
                w = d;
                s = s - d;
                d = 0;
            }
            else
            {
                w = s;
                d = d - s;
                s = 0;
            }
            Wydanie wydanief;
            wydanief = new Wydanie();
            wydanief.dataPosilku = pDataRozchodu;
            wydanief.idDostawy = pIdDostawy;
            wydanief.ilosc = w;
            wydanief.podmiot = 0;
            // The consumed fraction is 1 minus the waste percent over 100, rounded to 3 places.
            // For example, 12.5% waste gives 0.875 and 33.3333% gives 0.667. This is the
            // ProcSpozycia factor that the norm queries multiply by.
            wydanief.procSpozycia = 1 - Math.Round(pProcOdpadu / 100, 3, MidpointRounding.AwayFromZero);
            wydanief.typ = pTypPosilku;

            var dos = Dostawy.DajObiekt(pIdDostawy);
            DataSet dswyd;
            dswyd = new DataSet();
            // Earlier issues from this delivery are read before the new row is written at the end
            // of the method, so the sums below exclude the current issue.
            Wydanie.DajWydaniaZDostawy(0, pIdDostawy, dswyd);
            if ((s <= 0))
            {
                decimal w2;
                w2 = 0;
                foreach (DataRow dro in dswyd.Tables["Wydanie"].Rows)
                {
                    var wyd1 = Wydanie.DataRow2Wydanie(dro);
                    w2 = w2 + wyd1.wartoscP.Value;

                }
                // When the delivery is emptied, the last issue takes whatever value is left of the
                // delivery after all earlier issues, which absorbs any rounding residue.
                wydanief.wartoscP = dos.wartosc.Value - w2;
            }
            else
            {
                decimal sap;
                sap = 0;
                decimal bs;
                bs = 0;
                foreach (DataRow dro in dswyd.Tables["Wydanie"].Rows)
                {
                    var wyd1 = Wydanie.DataRow2Wydanie(dro);
                    sap = sap + wyd1.wartoscP.Value;
                    bs = bs + wyd1.ilosc.Value;
                }
                decimal brakujacaWartosc;
                // Otherwise the value is the cumulative quantity times the unit price minus the
                // value already issued. For example, with a price of 1.005, one earlier unit
                // valued at 1.01 and one unit now, the value is 2 × 1.005 − 1.01 = 1.00.
                brakujacaWartosc = (bs + w) * dos.cenaJedn.Value - sap;
                wydanief.wartoscP = Math.Round(brakujacaWartosc, 2, MidpointRounding.AwayFromZero);
            }
            wydanief.Dopisz();
            // Reduces the in-memory stock of the delivery's product, under the key "p" +
            // idProduktu, by the issued quantity.
            ZmienStan("p" + dos.idProduktu.Value.ToString(), -wydanief.ilosc.Value);
            return s;
        }
    }

    /// <summary>
    /// The value stored for each key in MagazynCls: the current stock, its unit and the flag passed
    /// to DodajProdukt as Zlozony.
    /// </summary>
    public class ProduktCls
    {
        public decimal StanMag;
        public string Jedn;
        public bool Zlozony;
    }
}
