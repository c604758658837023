/*
 * Derives identifiers from the serial number of the volume the program starts from, opens the
 * database, and runs backup and restore routines. The serial is read through the Win32
 * GetVolumeInformationA call. IDVOL turns it into a ten-letter string that SprawdzRejestracje
 * compares with the stored IdVol parameter to set Module1.Rejestracja. SprawdzKlucz derives a
 * separate 20-character hex string from the same serial to check an entered key. OtworzBaze fills
 * Module1.db, which the backup and restore methods pass to AnalizaBazySql. Backup paths, the
 * reminder interval and the last backup date are Parametry entries read and written by symbol.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using Microsoft.VisualBasic;

namespace Bravafen
{
    /// <summary>
    /// Holds only static members, so every piece of shared state lives in Module1 or in Parametry.
    /// </summary>
    class Bezpieczenstwo
    {
        /// <summary>
        /// This is the ANSI entry point, so strings go in as raw unmanaged buffers. The serial
        /// number, maximum component length and flags come back through the int pointers.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32", EntryPoint = "GetVolumeInformationA")]
        public extern static unsafe int GetVolumeInformation(
            System.IntPtr lpRootPathName, 
            System.IntPtr lpVolumeNameBuffer, 
            int nVolumeNameSize, 
            int* lpVolumeSerialNumber, 
            int* lpMaximumComponentLength, 
            int* lpFileSystemFlags, 
            System.IntPtr lpFileSystemNameBuffer, 
            int nFileSystemNameSize);

        //=========================================================================
        public static unsafe int GetVolumeInformationWrp(
             ref string lpRootPathName,
             ref string lpVolumeNameBuffer,
             int nVolumeNameSize,
             ref int lpVolumeSerialNumber,
             ref int lpMaximumComponentLength,
             ref int lpFileSystemFlags,
             ref string lpFileSystemNameBuffer,
             int nFileSystemNameSize)
        {
            int retval;
            // Each string becomes an unmanaged buffer that the native call can read or fill. The
            // sizes passed alongside tell Windows how much it may write into the name buffers.
            IntPtr lpRootPathNameByte = VBtoConverter.GetByteFromString(lpRootPathName);
            IntPtr lpVolumeNameBufferByte = VBtoConverter.GetByteFromString(lpVolumeNameBuffer);
            IntPtr lpFileSystemNameBufferByte = VBtoConverter.GetByteFromString(lpFileSystemNameBuffer);

            // The three ints are pinned so the garbage collector cannot move them while Windows
            // writes through their addresses. The pointers are valid only inside this block, so
            // the call has to stay within it.
            fixed (int* _lpVolumeSerialNumber = &lpVolumeSerialNumber, _lpMaximumComponentLength = &lpMaximumComponentLength, _lpFileSystemFlags = &lpFileSystemFlags)
            {
                retval = GetVolumeInformation(
                           lpRootPathNameByte,
                           lpVolumeNameBufferByte,
                           nVolumeNameSize,
                            _lpVolumeSerialNumber,
                            _lpMaximumComponentLength,
                            _lpFileSystemFlags,
                           lpFileSystemNameBufferByte,
                           nFileSystemNameSize);
            }
            // Copies whatever the native call wrote back into the caller's strings, which is why
            // those parameters are passed by ref.
            VBtoConverter.GetStringFromByte(ref lpRootPathName, lpRootPathNameByte);
            VBtoConverter.GetStringFromByte(ref lpVolumeNameBuffer, lpVolumeNameBufferByte);
            VBtoConverter.GetStringFromByte(ref lpFileSystemNameBuffer, lpFileSystemNameBufferByte);
            return retval;
        }

        //=========================================================================
        public static string IDVOL()
        {   //identyfikatro woluminu

            string retval = "";
            string tmp = "";

            
            string lpVolumeNameBuffer = new char[256].ToString();
            
            string lpFileSystemNameBuffer = new char[256].ToString();

            int vserno = 0;
            int maxfname = 0;
            string stemp = "";
            int sret = 0;
            int fflags = 0;

            // The first three characters of the startup path, such as "C:\" for a program under
            // C:, form the root path with the trailing backslash that the API expects.
            stemp = Application.StartupPath.Substring(0, 3);

            sret = GetVolumeInformationWrp(ref stemp, ref lpVolumeNameBuffer, 256, ref vserno, ref maxfname, ref fflags, ref lpFileSystemNameBuffer, 256);


            
            // The serial is an unsigned 32-bit value read into a signed int, so high values arrive
            // negative. Abs keeps a minus sign out of the digit string, which WyliczVOL converts
            // digit by digit.
            vserno = System.Math.Abs(vserno);
            tmp = vserno.ToString();


            maxfname = tmp.Length;
            if (maxfname > 10)
                tmp = tmp.Substring(0, 10);
            

            // Unlike SprawdzKlucz, the digits are not padded here, so a serial shorter than ten
            // digits leaves the remaining positions in WyliczVOL at the letter 'x'.
            retval = WyliczVOL(tmp);

            return retval;
 
        }

        //=========================================================================
        public static bool OtworzBaze()
        {
            string cstr;
            bool retval = false;
            // The connection string comes from the registry. If it is missing, empty or blank,
            // false is returned without any message.
            cstr = Infra.Narzedzia.ObslugaRejestru.DajWartoscKlucza("Bravafen", "ConnStr");
           
            if (String.IsNullOrWhiteSpace(cstr))
            {
                retval = false;
            }
            else
            {
                try
                {
                    // The access object is kept in Module1.db, which the backup and restore
                    // methods in this class also use.
                    Module1.db = Infra.Bazy.FabrykaDostepu.DajDostepBd(cstr);

                    Module1.db.OtworzPolaczenie();
                    
                    Struktury.ZalozTabele();
                    
                    // Success depends on the version check alone. Any exception from the factory,
                    // the connection or the table setup goes to the catch and yields false.
                    retval = Struktury.SprawdzWersjeDB();

                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show("Nie mogę otworzyć bazy danych." + Environment.NewLine + ex.Message, "Błąd",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    retval = false; //przerwij całość
                }
            }
            return retval;
        }

        //=========================================================================
        public static string WyliczVOL(string idPartycji)
        {
            string[] ar1 = new string[10];
            string[] ar3 = new string[10];
            string s = idPartycji;
            string tmp = "";
            //litery bierzemy z kluczy (musi się zgadzać sama sól)
            string[] uz = {"x", "x", "x", "x", "x", "x", "x", "x", "x", "x" };
            // Output position k takes the shifted letter from source position ind[k]-1, so the
            // result is a fixed permutation of the ten letters.
            int[] ind = { 7, 3, 2, 6, 8, 5, 10, 9, 1, 4 };
            

            //rozbić i przestawić reszta - wszystko musi być w ASCII
            for (int k = 0; k < s.Length; k++)
            {
                ar1[k] = s.Substring(k, 1);
                // Each digit d raises the letter 'x' (code 120) by d, so '3' gives '{' (123). A
                // non-digit makes Convert.ToInt16 throw, and input longer than ten characters runs
                // past the arrays.
                uz[k] = Convert.ToChar(uz[k][0] + Convert.ToInt16(ar1[k])).ToString();
            }

            tmp = "";
            // Example: input "12" sets uz[0]='y' and uz[1]='z' and leaves the rest 'x'. Reading in
            // ind order then gives "xxzxxxxxyx".
            for (int k = 0; k < 10; k++)
            {
                tmp = tmp + uz[ind[k] - 1].ToString();
            }
            return tmp;
        }

        //=========================================================================
        public static bool SprawdzKlucz(string k)
        {
            //w tym fragmencie nie używam Narzedzia.Bezpieczenstwo.ID_VOL tylko liczę id_vol dla sprawdzenia klucza
            string tmp;
            
            tmp = "";

            

            string lpVolumeNameBuffer = new char[256].ToString();

            string lpFileSystemNameBuffer = new char[256].ToString();

            int vserno = 0;
            int maxfname = 0;
            string stemp = "";
            int sret = 0;
            int fflags = 0;

            stemp = Application.StartupPath.Substring(0, 3);

            sret = GetVolumeInformationWrp(ref stemp, ref lpVolumeNameBuffer, 256, ref vserno, ref maxfname, ref fflags, ref lpFileSystemNameBuffer, 256);



            vserno = System.Math.Abs(vserno);
            // The digits are padded on the right with zeros to exactly ten, so 12345 becomes
            // "1234500000".
            tmp = vserno.ToString().PadRight(10, '0');


            maxfname = tmp.Length;
            if (maxfname > 10)
                tmp = tmp.Substring(0, 10);

            string volid = "";
            char[] uz = tmp.ToCharArray();

            for (int i = 0; i < 10; i++)
            {
                // Each character code gets 44 added, plus 4 more at odd positions, and is written
                // in hex. So '1' (49) gives 5D at an even i and 61 at an odd i. Digits only
                // produce values from 5C to 69, so each position adds exactly two hex characters.
                int aa = uz[i] + 4 * (i % 2) + 44;
                volid = volid + String.Format("{0:X}", aa);
            }
            // Both sides are upper-cased and trimmed, so the entered key matches regardless of
            // case and surrounding spaces.
            volid = volid.ToUpper();
            k = k.ToUpper();
            return (k.Trim() == volid.Trim());
        }

        //=========================================================================
        public static bool SprawdzUzytkownika()
        {
            bool retVal = false;
            string uzyt = "";


            retVal = false;
            try
            {
                uzyt = Parametry.DajParametr("Użytkownik");

                // A blank user name returns false without touching the stored values.
                if (uzyt.Trim().Length > 0)
                {
                    
                    int kuz;
                    // The stored code must parse as an int. A non-numeric value throws and ends up
                    // in the catch.
                    kuz = int.Parse(Parametry.DajParametr("KodUżytkownika"));
                    // Passes only when the code recomputed from the name by WyliczKod equals the
                    // stored code.
                    retVal = ((Bezpieczenstwo.WyliczKod(uzyt)) == System.Convert.ToInt32(kuz));
                }

                return retVal;
            }
            catch
            {
                // Any exception in the check erases both the user name and its code, so the next
                // check starts from an empty user and returns false.
                retVal = false;
                Parametry.ZapiszWartoscParametru("Użytkownik", "");
                Parametry.ZapiszWartoscParametru("KodUżytkownika", "");
                return retVal;
            }
        
        }
        //=========================================================================
        public static string WyliczKey(string p)
        {
            string[] ar1 = new string[10];
            string[] ar3 = new string[10];

            string[] uz = { "x", "x", "x", "x", "x", "x", "x", "x", "x", "x"};
            int[] ind = { 3, 6, 2, 1, 8, 9, 7, 10, 4, 5 };

            string id_key;

            for (int i = 0; i < 10; i++)
            {
                // p needs at least ten characters, otherwise Substring throws.
                ar1[i] = p.Substring(i, 1);
            }

            id_key = "";

            for (int i = 0; i < 10; i++)
            {
                // Result position i takes the character at ind[i]-1, so the first output is the
                // third input character.
                ar3[i] = ar1[ind[i] - 1];
            }

            for (int i = 0; i < 10; i++)
            {
                
                // Appends each character's distance from 'x' in decimal, so 'z' adds "2" and 'x'
                // adds "0". For example, "xxzxxxxxyx" becomes "2000010000". A character below 'x'
                // adds a negative number with its minus sign, which makes the result longer.
                id_key = id_key + (ar3[i][0] - uz[i][0]).ToString();
            }
            return id_key;
        }

        //=========================================================================
        public static int WyliczKod(string uzyt)
        {
            int tmp = 0;
            int i, j;

            int sol = 6;
            j = 32451;
            for (i = 1; i <= uzyt.Length; i++)
            {
                // Mid is 1-based, so i walks the name from its first character. Each character
                // code is weighted by i mod 6, so every sixth character adds nothing. Example:
                // "ab" gives 32451 + 97*1 + 98*2 = 32744.
                j = j + Convert.ToInt32(Microsoft.VisualBasic.Strings.Mid(uzyt, i, 1)[0]) * (i % sol);
            }
            tmp = j;

            return tmp;
        }

        //=========================================================================
        public static void SprawdzRejestracje()
        {
            Module1.Rejestracja = -1; //brak możliwości przerejestrowania
            // ID_VOL is recomputed and stored on every call, even when no IdVol parameter exists,
            // in which case Rejestracja stays -1.
            Module1.ID_VOL = Bezpieczenstwo.IDVOL();
            //czy jest klucz identyfikatora woluminu?
            if (Parametry.DajParametr("IdVol").Length > 0)
            {
                // The trimmed stored value must equal the freshly computed ID_VOL exactly, case
                // included.
                if (Parametry.DajParametr("IdVol").Trim() == Module1.ID_VOL)
                {
                    Module1.Rejestracja = 2;  //i wszystko się zgadza
                }
                else
                {
                    Module1.Rejestracja = 1; //do przerejestrowania bo się nie zgadza...
                }
            }
        }

        //=========================================================================
        public static void WymuszonaKopiaZewnetrzna()
        {
            Parametry pIle = Parametry.DajObiekt("KopiaIleDni");
            WersjaDB wds = WersjaDB.DajObiekt();
            int ileDniOd = 0;

            if (pIle == null)
            {   //domniemanie - zapisujemy

                // A missing interval parameter is created with 3 days, and the TryParse below
                // reads that same value.
                pIle = new Parametry(@"KopiaIleDni", "3", "Bravafen", DateTime.Now);
                pIle.Dopisz();
                ileDniOd = 3;
            }

            // A stored value that does not parse leaves 3 as the interval for this run.
            if (!int.TryParse(pIle.wartosc, out ileDniOd))
            {   //wartosc parametru nie da się przekonwetrować na wartościową zmiennna
                // poprostu zmieniamy wartość parametru na domniemaną (3)
                pIle.wartosc = "3";
                ileDniOd = 3;
            }
            
            // Zero is rewritten to 3 and saved. With zero, the day count below would never be
            // smaller, so the prompt would appear on every call.
            if (ileDniOd == 0)
            {
                pIle.wartosc = "3";
                pIle.Modyfikuj();
                ileDniOd = 3;
            }

            if (ileDniOd >= 9999)
            {   //wyłączenie automatycznych przypomnień
                return;
            }
            
            if (String.IsNullOrWhiteSpace(Parametry.DajParametr("KopiaŚcieżka")))
            {  //przy pierwszym uruchomieniu kopia nie jest jeszcze zdefiniowana
                System.Windows.Forms.MessageBox.Show(@"Zdefiniuj parametry wykonywania kopii - dla własnego bezpieczeństwa!" +
                Environment.NewLine +
                Environment.NewLine +
                 @"Wybierz: Opcje -> Parametry kopii", @"Uwaga",
                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            else
            {



                string sciezka = Parametry.DajParametr("KopiaŚcieżka");
                DateTime kiedy = DateTime.MinValue;
                // A missing or unparsable last-backup date becomes DateTime.MinValue. That makes
                // the day count huge and forces the prompt.
                if (!DateTime.TryParseExact(Parametry.DajParametr("KopiaDataOst"), "dd.MM.yyyy", null,
                    DateTimeStyles.None, out kiedy)) kiedy = DateTime.MinValue;

                // Counts whole calendar days between the last backup and today. A backup three
                // days ago gives 3, which is not below an interval of 3, so the prompt appears.
                long dni = DateAndTime.DateDiff(DateInterval.Day, kiedy, DateTime.Today, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);



                if (dni < ileDniOd) return;  //jeszcze konczas do tylu dni wstecz wykonywano kopiowanie

                string komunikat = @"Zgodnie z podanymi parametrani należy wykonać" + Environment.NewLine +
                    @" kopię bezpieczeństwa na nosniku zewnętrznym:" + Environment.NewLine +
                    sciezka + Environment.NewLine +
                    @"Czy nośnik jest przygotowany i podłączony do komputera?";

                if (System.Windows.Forms.MessageBox.Show(komunikat, @"Zdecyduj",
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) !=
                    System.Windows.Forms.DialogResult.Yes) return;



                // Answering yes is not enough on its own: the folder must exist, otherwise a
                // warning is shown and nothing is written.
                if (!System.IO.Directory.Exists(sciezka))
                {
                    System.Windows.Forms.MessageBox.Show("Nośnik zewnetrzny nieczytelny lub niepodłaczony do komputera." +
                        Environment.NewLine + Environment.NewLine + "Wykonanie kopii NIEMOŻLIWE", "Uwaga",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }

                // The name is built from 'k', a timestamp to the minute, the database name, the
                // program version with dots replaced by underscores, and the schema version.
                string docelowa = System.IO.Path.Combine(sciezka, "k" + DateTime.Now.ToString("yyyyMMdd-HHmm-") +
                   Module1.db.DajNazweBazy() +
                  "-Obd" + "4.2.117".Replace(".", "_") + "-db" + wds.wersja.ToString() + ".bak");

                Infra.Narzedzia.AnalizaBazySql baza = new Infra.Narzedzia.AnalizaBazySql(Module1.db);
                // Only a successful backup records today's date. A failure keeps the old date, so
                // the prompt comes back on the next call.
                if (baza.BackupDataBase(Module1.db.DajNazweBazy(), docelowa, true, true))
                {
                    pIle = Parametry.DajObiekt("KopiaDataOst");

                    if (pIle == null)
                    {
                        // The first successful backup creates the parameter and later ones
                        // overwrite it, both in dd.MM.yyyy so that TryParseExact above can read it
                        // back.
                        pIle = new Parametry()
                        {
                            dataCzas = DateTime.Today,
                            oper = "",
                            symbol = "KopiaDataOst",
                            wartosc = DateTime.Today.ToString("dd.MM.yyyy")
                        };
                        pIle.Dopisz();
                    }
                    else
                    {
                        pIle.wartosc = DateTime.Today.ToString("dd.MM.yyyy");
                        pIle.Modyfikuj();
                    }



                }
            }

        }

        //=========================================================================
        public static void KopiaBiezaca()
        {
            string komunikat = @"Zgodnie z zasadami bezpieczeństwa należy wykonać bieżącą kopię bazy danych." +
                Environment.NewLine + Environment.NewLine +
                "Czy wykonać bieżącą kopię bazy danych?";

            if (System.Windows.Forms.MessageBox.Show(komunikat, "Zdecyduj", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)
                != System.Windows.Forms.DialogResult.Yes)
                return;


            // The boolean from KopiaBazyDanych is not used, so cancelling the file dialog ends
            // here silently.
            KopiaBazyDanych();

        }

        //=========================================================================
        public static bool KopiaBazyDanych()
        {

            // The starting folder comes from KopiaAktŚcieżka rather than the external-copy path,
            // with c:\ as the fallback.
            Parametry pr = Parametry.DajObiekt("KopiaAktŚcieżka");


            WersjaDB wds = WersjaDB.DajObiekt();


            System.Windows.Forms.SaveFileDialog s = new System.Windows.Forms.SaveFileDialog();
            if (pr != null && !String.IsNullOrWhiteSpace(pr.wartosc))
                s.InitialDirectory = @pr.wartosc;
            else
                s.InitialDirectory = @"c:\";
            s.Filter = "backup files (*.bak)|*.bak";
            s.FilterIndex = 1;
            

            s.RestoreDirectory = true;
            
            s.AddExtension = true;
            s.CheckFileExists = false;

            // Suggests a name in the same pattern as the external backup in
            // WymuszonaKopiaZewnetrzna.
            s.FileName = "k" + DateTime.Now.ToString("yyyyMMdd-HHmm-") +
                  Module1.db.DajNazweBazy() +
                 "-Obd" + "4.2.117".Replace(".", "_") + "-db" + wds.wersja.ToString() + ".bak";
            
            s.Title = "Wybierz folder i podaj nazwę kopii bazy danych";
            


            // true reflects the dialog answer, and false means the user cancelled. The value
            // BackupDataBase returns does not affect the result.
            if (s.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                Infra.Narzedzia.AnalizaBazySql baza = new Infra.Narzedzia.AnalizaBazySql(Module1.db);
                baza.BackupDataBase(Module1.db.DajNazweBazy(), s.FileName, true, true);
                
                return true;
            }
            return false;
        }

        //=========================================================================
        public static bool OdzyskajZKopii(IWin32Window parent)
        {
            // Browsing starts at KopiaŚcieżka, the folder that WymuszonaKopiaZewnetrzna writes
            // external backups to.
            Parametry pr = Parametry.DajObiekt("KopiaŚcieżka");

            System.Windows.Forms.OpenFileDialog s = new System.Windows.Forms.OpenFileDialog();
            if (pr != null && !String.IsNullOrWhiteSpace(pr.wartosc))
                s.InitialDirectory = @pr.wartosc;
            else
                s.InitialDirectory = @"c:\";


            s.Filter = @"backup files (*.bak)|*.bak";
            s.FilterIndex = 1;
            s.Title = @"Wybierz folder i podaj nazwę kopii bazy danych";
            s.RestoreDirectory = true;
            if (s.ShowDialog(parent) == System.Windows.Forms.DialogResult.OK)
            {
                Infra.Narzedzia.AnalizaBazySql baza = new Infra.Narzedzia.AnalizaBazySql(Module1.db);
                // The restore targets the database under its current name. The message afterwards
                // asks for a restart, and true is returned once a file has been chosen.
                baza.RestoreDataBase(Module1.db.DajNazweBazy(), s.FileName, true);

                System.Windows.Forms.MessageBox.Show(@"Zmieniona została baza danych - proszę ponownie uruchomić program", @"Uwaga", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                
                return true;
            }
            return false;

        }

    }
}
