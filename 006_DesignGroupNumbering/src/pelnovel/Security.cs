/*
 * Allows use of the program only with a serial-number licence stored in the current user's
 * registry. A single instance, created on first request, is configured through setters.
 * ObtainPermission then splits the secret program name into accepted version tags, loads the
 * stored key and runs AdvancedCheckSerialNumber; if that fails and windows are allowed, a
 * background thread shows a serial-number dialog and stores any key that passes. The check decodes
 * the key into semicolon-separated fields, verifies a checksum tied to the volume serial number of
 * the startup drive, compares an expiry date with today, and may start a thread that shows an
 * expiry reminder. Messages are localised through Tekla's Localization, with fallback text when no
 * translation is found.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;

using System.Windows.Forms;
using Microsoft.Win32;

using Tekla.Structures.Dialog;


namespace pelnovel
{
    /// <summary>
    /// Class to acces TEKLA and Registry Settings
    /// </summary>
    public class Security
    {

        /// <summary>
        /// Created on the first GetInstance call and returned by every later call.
        /// </summary>
        private static Security instance;

        /// <summary>
        /// Each message field is a two-element array. Element 0 is a localisation key or text that
        /// may be replaced by a lookup, and element 1 is the fallback that CorrectLanguageString
        /// swaps in. Reset then clears all configuration so the setters start from empty strings.
        /// </summary>
        private Security()
        {


            licenceKey = string.Empty;
            _timeSpanDay = new string[] { "ML000065", "TFS4902665" };
            _timeSpanDays = new string[] { "ML000051", "5/statBelasteti" };
            _licenceExpDetailMessage = new string[] { "ML000034", "L000037" };
            _licenceNotValidMessage = new string[] { "Licence Expired:", "Your licence expired on" };
            _mailMessageStart = new string[] { "Licence Expired:", "Please contact your GARVANEX representative" };
            _timeSpanStart = new string[] { "days", "]; Press OK to proceed." };
            _licenceExpiredMessage = new string[] { "day", " 5 days" };
            _licenceVersionMessage = new string[] { "The licence will expire after", " More information can be found in HELP." };
            _mailMessageEnd = new string[] { "1 day", "{" };


            Reset();
            InitializeLocalization();

        }


        #region private variables
        /// <summary>
        /// Appended directly to Application.StartupPath, so the leading backslash is what separates
        /// it from the startup folder.
        /// </summary>
        private const string SETTINGS_DIR = @"\TeklaStructures\SECURITY\";

        private const string LICENCE_FILE = "SecurityLicence.ini";

        /// <summary>
        /// Registry value names under the HKCU subkey. The last three are also passed around as
        /// reminder types and written by SetVisible to hide a reminder.
        /// </summary>
        private const string SERIAL_NUMBER_KEY = "SERIAL_NUMBER";
        private const string SHOW_DIALOG_KEY = "SHOW_DIALOG";
        private const string CS_DISABLED_KEY = "CS_DISABLED";
        private const string SHOWDONOTSHOW_KEY = "SHOWDONOTSHOW";
        private const string SHOW2WEEKS_KEY = "SHOW2WEEKS";

        /// <summary>
        /// Keys written into the licence file by SaveLicence; LoadLicence reads back only the
        /// serial number.
        /// </summary>
        private const string PERSISTED_PROGRAM_NAME = "PROGRAM_NAME";
        private const string PERSISTED_PROGRAM_VERSION = "PROGRAM_VERSION";
        private const string PERSISTED_SERIAL_NUMBER = "SERIAL_NUMBER";
        private const string PERSISTED_NOTE = "NOTE";

        private static string registryKeyName = "SECURITY_REGISTRY_KEY";

        /// <summary>
        /// Write-only. It also points the shared Settings object at the same name, but SaveLicence
        /// and LoadLicence later overwrite Settings.FileName with the full path.
        /// </summary>
        public string LicenceFileName
        {
            set
            {
                licenceFileName = value;
                settings.FileName = value;
            }
        }

        /// <summary>
        /// Static, so every instance shares it. Its FileName is switched to the full licence path
        /// before each Open.
        /// </summary>
        private static Settings settings = new Settings(LICENCE_FILE);
        #endregion

        #region Private

        private string secretProgramName;
        private string secretVersionNumber;

        /// <summary>
        /// Set through PersistProgramName, PersistVersionNumber and PersistNote; they decide which
        /// optional fields SaveLicence writes.
        /// </summary>
        bool ppn;
        bool pvn;
        bool pn;
        string licenceFileName;

        string publicProgramName;
        string publicVersionNumber;

        string note;
        private Thread callingThread;
        /// <summary>
        /// Holds the last user-facing result of a licence check. SecurityThread shows it in a
        /// message box when it is not empty.
        /// </summary>
        public string returnMessage;
        /// <summary>
        /// Accepted version tags, filled by ObtainPermission from secretProgramName split on ';'.
        /// AdvancedCheckSerialNumber matches the decoded key fields against this list.
        /// </summary>
        List<string> validVersions;
        public string licenceKey;
        private Tekla.Structures.Dialog.Localization localization;
        private bool dialogWasRun;
        private string[] _timeSpanDay;
        private string[] _timeSpanDays;
        private string[] _licenceExpDetailMessage;
        private string[] _licenceNotValidMessage;
        private string[] _mailMessageStart;
        private string[] _timeSpanStart;
        private string[] _licenceExpiredMessage;
        private string[] _licenceVersionMessage;
        private string[] _mailMessageEnd;
        /// <summary>
        /// Not null while a serial-number dialog is open. A second SecurityThread then only brings
        /// that dialog to the front instead of opening another.
        /// </summary>
        private SerialNumberDialog serialNumberWindow;
        #endregion

        /// <summary>
        /// Joins StartupPath, SETTINGS_DIR and the file name. For example, "C:\App" gives
        /// "C:\App\TeklaStructures\SECURITY\SecurityLicence.ini" when no name was set.
        /// </summary>
        private string GetLicenceFilePath()
        {
            string path = System.Windows.Forms.Application.StartupPath + SETTINGS_DIR + GetLicenceFileName();
            return path;
        }

        /// <summary>
        /// An empty name falls back to LICENCE_FILE and is stored, so later calls return the
        /// default directly.
        /// </summary>
        private string GetLicenceFileName()
        {
            if (licenceFileName.Length == 0)
            {
                licenceFileName = LICENCE_FILE;
            }
            return licenceFileName;
        }

        /// <summary>
        /// Indicates to save program name to file
        /// </summary>
        public bool PersistProgramName
        {
            set
            {
                ppn = value;
            }
        }

        /// <summary>
        /// Indicates to save version to file
        /// </summary>
        public bool PersistVersionNumber
        {
            set
            {
                pvn = value;
            }
        }

        /// <summary>
        /// Indicates to save additional text to file
        /// </summary>
        public bool PersistNote
        {
            set
            {
                pn = value;
            }
        }

        /// <summary>
        /// Public program name
        /// </summary>
        public string PublicProgramName
        {
            get { return publicProgramName; }
            set { publicProgramName = value; }
        }

        /// <summary>
        /// Public version number
        /// </summary>
        public string PublicVersionNumber
        {
            get { return publicVersionNumber; }
            set { publicVersionNumber = value; }
        }

        /// <summary>
        /// Additional note
        /// </summary>
        public string Note
        {
            get { return note; }
            set { note = value; }
        }

        /// <summary>
        /// Secret program name
        /// </summary>
        public string SecretProgramNameString
        {
            set
            {
                secretProgramName = value;
            }
        }

        /// <summary>
        /// Secret version number
        /// </summary>
        public string SecretVersionNumberString
        {
            set
            {
                secretVersionNumber = value;
            }
        }

        /// <summary>
        /// Returns instance of Security class
        /// </summary>
        /// <returns></returns>
        public static Security GetInstance()
        {
            // Creates the shared instance on the first call and returns the same object
            // afterwards.
            if (instance == null)
            {
                instance = new Security();
            }
            return instance;
        }

        /// <summary>
        /// Handle thrown exception
        /// </summary>
        /// <param name="ex">Exception</param>
        public void HandleError(Exception ex)
        {
        }

        /// <summary>
        /// Points the Tekla dialog settings at an empty name. It then loads UI translation files
        /// from ProgramData\Localization\UI under the XS_TEMP_DATA_DIRECTORY advanced option and
        /// sets the language from XS_LANGUAGE. Failures are swallowed, so Language can stay null,
        /// and every later translation step checks for that first.
        /// </summary>
        private void InitializeLocalization()
        {
            string s = string.Empty;
            Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);
            localization = new Tekla.Structures.Dialog.Localization();
            try
            {
                localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue("XS_LANGUAGE");
                string s2 = "XS_TEMP_DATA_DIRECTORY";
                Misc.GetTeklaAdvancedOption(s2, ref s);
                s = System.IO.Path.Combine(s, @"ProgramData\Localization\UI");
                Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.LoadFile(s);
                localization.LoadFile(s);
                localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue("XS_LANGUAGE");
            }
            catch (System.Exception) { }
        }

        /// <summary>
        /// Reset all setting
        /// </summary>
        public void Reset()
        {
            // Clears configuration and result state and replaces validVersions with a new empty
            // list. It does not touch the registry, the licence file or the localisation.
            ppn = false;
            pvn = false;
            pn = false;
            licenceFileName = string.Empty;
            secretProgramName = string.Empty;
            secretVersionNumber = string.Empty;
            publicProgramName = string.Empty;
            publicVersionNumber = string.Empty;
            note = string.Empty;
            returnMessage = string.Empty;
            validVersions = new List<string>();
            licenceKey = string.Empty;



        }

        #region Registry
        /// <summary>
        /// Calls the Win32 GetVolumeInformation for the given drive letter and returns its volume
        /// serial number. If the call throws, it shows the exception text and returns 0.
        /// </summary>
        private uint GetDiskIdentifier(string driveLetter)
        {
            uint volumeSerialNumber = 0; //volume serial number
            uint VOLUMENAMESIZE = new uint();
            uint SYSTEMNAMESIZE = new uint();

            StringBuilder VolumeNameBuffer = new StringBuilder(256);
            StringBuilder fileSystemName = new StringBuilder(256);

            driveLetter += ":\\\\";
            try
            {
                GetVolumeInformation(driveLetter, VolumeNameBuffer, 256, ref volumeSerialNumber, ref VOLUMENAMESIZE, ref SYSTEMNAMESIZE, fileSystemName, 256);
            }
            catch (Exception ex)
            {
                volumeSerialNumber = 0;
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            return volumeSerialNumber;
        }


        [DllImport("kernel32.dll")]
        private static extern long GetVolumeInformation(
        string PathName,
        StringBuilder VolumeNameBuffer,
        uint VolumeNameSize,
        ref uint VolumeSerialNumber,
        ref uint MaximumComponentLength,
        ref uint FileSystemFlags,
        StringBuilder FileSystemNameBuffer,
        uint FileSystemNameSize);

        /// <summary>
        /// Recomputes the expected checksum from the startup drive's volume serial number and the
        /// two text arguments. It returns true only when that text equals the given checksum,
        /// ignoring case; any exception shows a message box and gives false.
        /// </summary>
        private bool ValidateData(string licenceKeyTmp, string dateTmp, string checkSum)
        {
            DirectoryInfo di = new DirectoryInfo(System.Windows.Forms.Application.StartupPath);

            bool result = false;
            string drive = di.Root.ToString();
            try
            {
                uint serialNumber = GetDiskIdentifier(drive[0].ToString());
                // validInt is the volume serial minus a constant. referenceDate is its last four
                // decimal digits times 7; for example, validInt 123456 gives 3456 × 7 = 24192. If
                // validInt has fewer than four digits, Substring throws and the result is false.
                uint validInt = serialNumber - 1964;
                int referenceDate = Int32.Parse(validInt.ToString().Substring(validInt.ToString().Length - 4, 4)) * 7;
                int refDate = referenceDate;
                licenceKeyTmp = licenceKeyTmp.ToUpper();
                string licenceDate = licenceKeyTmp + dateTmp.Substring(0, 1);
                int numberOfDays = 0;
                // Sums the character codes of the upper-cased key plus the first character of the
                // date text. This sum enters both halves of the checksum.
                for (int i = 0; i < licenceDate.Length; i++)
                {
                    numberOfDays = numberOfDays + (int)licenceDate[i];
                }
                // The expected form is a number padded to nine digits, a '-', and a number padded
                // to eight digits. A negative first part gets a leading minus sign and becomes
                // longer than nine characters.
                string validation = (validInt - referenceDate - 3 * numberOfDays).ToString("D9");
                // refDate / 7 gives back the four-digit number exactly, because refDate is a
                // multiple of 7.
                string validationRef = (refDate / 7 * 4 + 5 * numberOfDays).ToString("D8");
                validation = validation + '-' + validationRef;
                validation = validation.ToUpper();
                string checkSum_u = checkSum.ToUpper();
                if (validation.CompareTo(checkSum_u) == 0)
                {
                    result = true;
                }
            }
            catch (Exception _e)
            {
                result = false;
                System.Windows.Forms.MessageBox.Show(_e.Message);
            }
            return result;
        }

        /// <summary>
        /// Decodes the key with Encode and splits it on ';'. The fields are expected to be version
        /// tags first, then an expiry date, then a checksum. Each failure path sets returnMessage
        /// before returning false.
        /// </summary>
        public bool AdvancedCheckSerialNumber(string serialNumber, bool showWindows)
        {
            try
            {
                string decodedKey = Encode(serialNumber);
                string[] aux = decodedKey.Split(';');

                if (aux.Length > 2)
                {
                    // The checksum is checked against the fixed texts "LICENCE_KEY" and "DATE". So
                    // the expected value depends only on the startup drive, not on the other
                    // fields.
                    bool valid = ValidateData("LICENCE_KEY", "DATE", aux[aux.Length - 1]);


                    if (!valid)
                    {
                        // Repeated pattern: element 0 is translated only when a language is set,
                        // then CorrectLanguageString swaps in element 1 if the result is too short
                        // or still a "%lang" placeholder. Element 0 is overwritten, so later calls
                        // look up the already-replaced text.
                        if (localization.Language != null) _licenceNotValidMessage[0] = localization.GetText(_licenceNotValidMessage[0]);
                        CorrectLanguageString(_licenceNotValidMessage);
                        returnMessage = _licenceNotValidMessage[0];
                        return false;
                    }
                    DateTime limit = DateTime.MaxValue;
                    DateTime actual = DateTime.MaxValue;
                    bool check = false;
                    // This literal means the licence never expires. Otherwise the field is
                    // day.month.year; for example, "31.12.2030" becomes 31 Dec 2030, and the
                    // licence counts as expired only once today is later than that day.
                    if (aux[aux.Length - 2] != "Feb 30 2012")
                    {
                        actual = ActualDate.GetDate();
                        int[] day = new int[3];
                        string[] limitStrings = aux[aux.Length - 2].Split('.');
                        for (int i = 0; i < 3; i++)
                        {
                            day[i] = Convert.ToInt32(limitStrings[i]);
                        }
                        limit = new DateTime(day[2], day[1], day[0]);
                        if (actual > limit)
                        {
                            if (localization.Language != null) _licenceExpiredMessage[0] = localization.GetText(_licenceExpiredMessage[0]);
                            CorrectLanguageString(_licenceExpiredMessage);
                            returnMessage = _licenceExpiredMessage[0] + " " + aux[aux.Length - 2];
                            return false;
                        }
                        check = true;
                    }
                    // Scans only the version-tag fields, that is, all fields except the last two.
                    // The first tag equal to an entry of validVersions, or to "All", succeeds. For
                    // a dated licence with windows allowed, it also sets the detail message and
                    // may start a reminder.
                    int index = 0;
                    while (index < aux.Length - 2)
                    {
                        bool login = false;
                        foreach (string version in validVersions)
                        {
                            if (version.CompareTo(aux[index]) == 0)
                            {
                                login = true;
                                break;
                            }
                        }
                        if (login || aux[index] == "All")
                        {
                            if (check && showWindows)
                            {
                                if (localization.Language != null) _licenceExpDetailMessage[0] = localization.GetText(_licenceExpDetailMessage[0]);
                                CorrectLanguageString(_licenceExpDetailMessage);
                                returnMessage = _licenceExpDetailMessage[0] + " " + aux[aux.Length - 2];
                                SetWarnings(actual, limit);
                            }
                            return true;
                        }
                        index++;
                    }
                    // No tag matched. returnMessage is not changed here.
                    return false;
                }
            }
            catch(Exception e)
            {
                if (localization.Language != null) _licenceNotValidMessage[0] = localization.GetText(_licenceNotValidMessage[0]);
                CorrectLanguageString(_licenceNotValidMessage);
                returnMessage = _licenceNotValidMessage[0];
                return false;
            }

            // Reached only when the decoded key has two or fewer fields.
            if (localization.Language != null) _licenceVersionMessage[0] = localization.GetText(_licenceVersionMessage[0]);
            CorrectLanguageString(_licenceVersionMessage);
            returnMessage = _licenceVersionMessage[0];
            return false;
        }


        /// <summary>
        /// Picks a reminder by how close the expiry is. 14 to 30 days left gives SHOW2WEEKS, 7 to
        /// 14 days gives CS_DISABLED, 7 days or fewer gives SHOWDONOTSHOW, and more than 30 days
        /// shows nothing. On a shared boundary the first branch wins; for example, exactly 14 days
        /// left gives SHOW2WEEKS.
        /// </summary>
        private void SetWarnings(DateTime actual, DateTime limit)
        {
            RegistryKey rk = Registry.CurrentUser.CreateSubKey(registryKeyName);
            DateTime monthLimit = actual.AddDays(30);
            DateTime twoWeeksLimit = actual.AddDays(14);
            DateTime weekLimit = actual.AddDays(7);
            DirectoryInfo di = new DirectoryInfo(System.Windows.Forms.Application.StartupPath);
            string drive = di.Root.ToString();
            uint serialNumber = GetDiskIdentifier(drive[0].ToString());
            uint validInt = serialNumber - 1964;
            int referenceDate = Int32.Parse(validInt.ToString().Substring(validInt.ToString().Length - 4, 4)) * 7;
            if (localization.Language != null)
            {
                _mailMessageStart[0] = localization.GetText(_mailMessageStart[0]);
                _mailMessageEnd[0] = localization.GetText(_mailMessageEnd[0]);
            }
            CorrectLanguageString(_mailMessageStart);
            CorrectLanguageString(_mailMessageEnd);
            // The e-mail text places the same two machine-derived numbers used in ValidateData
            // between localised opening and closing lines.
            string emailText = _mailMessageStart[0] + " " + Environment.NewLine + validInt + "-" + referenceDate + Environment.NewLine + _mailMessageEnd[0];

            string warningKey = null;
            if (monthLimit >= limit && twoWeeksLimit <= limit)
            {
                warningKey = SHOW2WEEKS_KEY;
            }
            else if (twoWeeksLimit >= limit && weekLimit <= limit)
            {
                warningKey = CS_DISABLED_KEY;
            }
            else if (weekLimit >= limit)
            {
                warningKey = SHOWDONOTSHOW_KEY;
            }
            if (warningKey == null)
            {
                return;
            }
            // A reminder is skipped only when its registry value exists and reads false, as
            // SetVisible writes it. A missing value still shows the reminder.
            if (!Convert.ToBoolean((string)rk.GetValue(warningKey)) && rk.GetValue(warningKey) != null)
            {
                return;
            }
            StartWarningThread(actual, limit, emailText, warningKey);
        }

        /// <summary>
        /// Packs the four values into an ArrayList in the index order ShowWarningExpiration reads
        /// them. It then runs the dialog on its own thread so the check returns without waiting;
        /// errors while starting the thread are ignored.
        /// </summary>
        private void StartWarningThread(DateTime actual, DateTime limit, string emailText, string warningKey)
        {
            try
            {
                int i = System.Threading.Thread.CurrentThread.ManagedThreadId;
                callingThread = System.Threading.Thread.CurrentThread;
                ArrayList par = new ArrayList();
                par.Add(actual);
                par.Add(limit);
                par.Add(emailText);
                par.Add(warningKey);
                Thread ct = new Thread(ShowWarningExpiration);
                ct.Start(par);
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Runs on the reminder thread and shows a modal MessageBoxDialog. If the user sets
        /// CheckShow, it writes false under that warning type so SetWarnings skips that reminder
        /// from then on.
        /// </summary>
        private  void ShowWarningExpiration(object o)
        {
            
            MessageBoxDialog dialog = new MessageBoxDialog();
            dialog.MessageText = GetTimeSpanString((DateTime)(o as ArrayList)[0], (DateTime)(o as ArrayList)[1]);
            dialog.EmailText = (o as ArrayList)[2] as string;
            dialog.TypeOfWarning = (o as ArrayList)[3] as string;
            dialog.Localization = localization;
            dialog.ShowDialog();
            if (dialog.CheckShow)
            {
                SetVisible(dialog.TypeOfWarning);
            }
        }


        /// <summary>
        /// Days are truncated toward zero, and the singular word is used for 1 or fewer. For
        /// example, 9.8 days gives "9" with the plural word, and 1.5 days gives "1" with the
        /// singular.
        /// </summary>
        private string GetTimeSpanString(DateTime _t1, DateTime _t2)
        {
            TimeSpan diferenceTimeSpan = _t2 - _t1;
            int daysToExpiration = (int)diferenceTimeSpan.TotalDays;
            if (localization.Language != null)
            {
                _timeSpanStart[0] = localization.GetText(_timeSpanStart[0]);
                _timeSpanDay[0] = localization.GetText(_timeSpanDay[0]);
                _timeSpanDays[0] = localization.GetText(_timeSpanDays[0]);
            }
            CorrectLanguageString(_timeSpanStart);
            CorrectLanguageString(_timeSpanDay);
            CorrectLanguageString(_timeSpanDays);
            return (_timeSpanStart[0] +
                    " " + daysToExpiration +
                    " " + (daysToExpiration > 1 ? _timeSpanDays[0] : _timeSpanDay[0]) +
                    ".");
      
        }

        /// <summary>
        /// Shifts each character by an amount taken from a key string that repeats by position,
        /// then wraps the result once by 94. For example, 'A' (65) at position 0 against '0' (48)
        /// gives 65 + 94 − 48 − 32 = 79, 'O'.
        /// </summary>
        private string Encode(string message)
        {
            const string encoder = "0123456789_.ABCDEFGHIJKLMNOPQRSTUVWXYZ!@#$%abcdefghijklmnopqrstuvwxyz";
            string s;
            string s1;

            int i = 0;

            int y;

            for (s = "", s1 = s, i = 0; i < message.Length; i++)
            {
                y = message[i] + 94 - encoder[i % encoder.Length] - 32;

                if (y < 32)
                {
                    y = y + 126 - 32;
                }
                else if (y >= 126)
                {
                    y = y - 126 + 32;
                }
                s1 = s1 + Convert.ToChar(y);
            }
            return s1;
        }
        #endregion
        /// <summary>
        /// Writes the serial number every time, and the program name, version and note only when
        /// their persist flags are set, then saves. It returns true unless Settings throws.
        /// </summary>
        private bool SaveLicence()
        {
            settings.FileName = GetLicenceFilePath();
            settings.Open();
            if (ppn)
            {
                settings.Write(PERSISTED_PROGRAM_NAME, publicProgramName);
            }
            if (pvn)
            {
                settings.Write(PERSISTED_PROGRAM_VERSION, publicVersionNumber);
            }
            settings.Write(PERSISTED_SERIAL_NUMBER, licenceKey);
            if (pn)
            {
                settings.Write(PERSISTED_NOTE, note);
            }
            settings.Save();
            return true;
        }

        private bool ExistLicence()
        {
            return File.Exists(GetLicenceFilePath());
        }
        /// <summary>
        /// Reads only the serial number into licenceKey, which becomes empty if the file lacks that
        /// entry. When the file is absent it returns false and leaves licenceKey unchanged.
        /// </summary>
        private bool LoadLicence()
        {
            string temp = GetLicenceFilePath();
            settings.FileName = temp;
            bool test = File.Exists(temp);
            if (test)
            {
                settings.Open();
                licenceKey = settings.Read(PERSISTED_SERIAL_NUMBER, "");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the current licenceKey plus one named flag under the HKCU subkey, creating the
        /// subkey if needed. Any exception gives false.
        /// </summary>
        public bool SaveToRegistry(bool show_exp_dialog, string name)
        {
            bool result = false;
            try
            {
                RegistryKey rk = Registry.CurrentUser.CreateSubKey(registryKeyName);
                rk.SetValue(SERIAL_NUMBER_KEY, licenceKey);
                rk.SetValue(name, show_exp_dialog);
                result = true;
            }
            catch (Exception e)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Stores the key and sets the general flag and all three reminder flags to the same value.
        /// Passing true therefore turns every reminder back on after a new key is accepted.
        /// </summary>
        public bool SaveToRegistry(bool show_exp_dialog)
        {
            bool result = false;
            try
            {
                RegistryKey rk = Registry.CurrentUser.CreateSubKey(registryKeyName);
                rk.SetValue(SERIAL_NUMBER_KEY, licenceKey);
                rk.SetValue(SHOW_DIALOG_KEY, show_exp_dialog);
                rk.SetValue(CS_DISABLED_KEY, show_exp_dialog);
                rk.SetValue(SHOWDONOTSHOW_KEY, show_exp_dialog);
                rk.SetValue(SHOW2WEEKS_KEY, show_exp_dialog);
                result = true;
            }
            catch (Exception e)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// OpenSubKey returns null when the subkey is missing, and the resulting exception is
        /// caught as false. A subkey without SERIAL_NUMBER also gives false.
        /// </summary>
        private bool LoadFromRegistry()
        {
            bool result = false;
            try
            {
                RegistryKey rk = Registry.CurrentUser.OpenSubKey(registryKeyName);
                licenceKey = (string)rk.GetValue(SERIAL_NUMBER_KEY);
                if (licenceKey == null) 
                {
                    result = false; 
                }
                else
                {
                    result = true;
                }
            }
            catch (Exception e)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Writes false for the given flag, which hides that reminder, and also rewrites the stored
        /// key.
        /// </summary>
        public void SetVisible(string write)
        {
            SaveToRegistry(false, write);
        }

        /// <summary>
        /// This default overload allows windows, so a failed check opens the serial-number dialog.
        /// </summary>
        public bool ObtainPermission()
        {
            return ObtainPermission(true);
        }

        /// <summary>
        /// Clears the previous result, then appends the ';'-separated secret program name entries
        /// to validVersions, so repeated calls add duplicates. It then checks the key stored in the
        /// registry.
        /// </summary>
        public bool ObtainPermission(bool showWindows)
        {
            bool result = false;
            returnMessage = string.Empty;
            licenceKey = string.Empty;
            try
            {
                string[] aux = secretProgramName.Split(';');
                validVersions.AddRange(aux);
                
                {
                    if (LoadFromRegistry())
                    {
                        result = AdvancedCheckSerialNumber(licenceKey, showWindows);
                    }
                }
                // When the stored key fails and windows are allowed, the dialog runs on a new
                // thread and this call still returns false at once. A key accepted in that dialog
                // only counts on a later call.
                if (!result && showWindows == true)
                {
                    result = false;
                    // Multi-thread situation
                    int h = System.Threading.Thread.CurrentThread.ManagedThreadId;
                    callingThread = System.Threading.Thread.CurrentThread;
                    Thread ct = new Thread(SecurityThread);
                    ct.Start(showWindows);
                    if (h != System.Threading.Thread.CurrentThread.ManagedThreadId)
                    {
                        result = false;
                    }
                 
                }
            }

            catch (Exception ex)
            {
            }

            return result;
        }

        /// <summary>
        /// Thread entry point. It shows any pending returnMessage, opens the serial-number dialog
        /// modally and, on OK, checks the entered key; an accepted key becomes licenceKey and is
        /// saved with all reminder flags on. Clearing the window field afterwards lets a later call
        /// open a new dialog.
        /// </summary>
        public void SecurityThread(Object showWindow)
        {
            try
            {
                if (serialNumberWindow == null)
                {
                    serialNumberWindow = new SerialNumberDialog();
                    SerialNumberDialog dialog = serialNumberWindow;
                    dialog.Localization = localization;
                    if (returnMessage != string.Empty)
                    {
                        MessageBox.Show(returnMessage);
                    }
                    dialog.ShowDialog();
                    if (serialNumberWindow.DialogResult == DialogResult.OK)
                    {
                        bool check = AdvancedCheckSerialNumber(serialNumberWindow.SerialNumber, (bool)showWindow);
                        if (check)
                        {
                            licenceKey = serialNumberWindow.SerialNumber;
                            SaveToRegistry(true);
                        }
                        if (returnMessage != string.Empty)
                        {
                            MessageBox.Show(returnMessage);
                        }
                    }
                    serialNumberWindow = null;
                }
                else
                {
                    try
                    {
                        serialNumberWindow.BringToFront();
                    }
                    catch
                    {

                    }
                }
            }
            catch (ThreadAbortException threadAbortException)
            {
                // Records in dialogWasRun that the dialog thread was aborted and passes the
                // exception to HandleError.
                dialogWasRun = true;
                HandleError(threadAbortException);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            System.Environment.ExitCode = 0;
        }

        /// <summary>
        /// Replaces element 0 with element 1 when element 0 has five characters or fewer, or starts
        /// with "%lang". For example, "abc" is replaced, while "Licence Expired:" is kept.
        /// </summary>
        private void CorrectLanguageString(string[] messageToCorrect)
        {
            int language= messageToCorrect[0].Length;
            int LanguageSignLength = 5;
            if (language <= LanguageSignLength)
            {
                messageToCorrect[0] = messageToCorrect[1];
                return;
            }
            string tempLanguage = messageToCorrect[0].Substring(0, 5);

            if (tempLanguage == "%lang")
            {
                messageToCorrect[0] = messageToCorrect[1];
            }
        }

    }
}
