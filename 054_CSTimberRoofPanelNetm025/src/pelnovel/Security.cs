/*
 * Gates a Tekla Structures plug-in behind a licence key that is tied to the volume serial number
 * of the drive it runs from, and that can carry an expiry date and a list of permitted program
 * names. Callers get the singleton, set the program names and persist flags, then call
 * ObtainPermission. That method reads the stored key from the current user's registry and passes
 * it to AdvancedCheckSerialNumber, which decrypts it, splits it on ';', checks it against the
 * drive serial with CheckMe, tests the date and matches the names. When the check fails and
 * windows are allowed, a background thread shows a serial-entry dialog and saves an accepted key
 * back to the registry. Keys close to expiry raise threaded warning dialogs, and each dialog's "do
 * not show again" choice is kept as a registry flag for its threshold.
 */
namespace pelnovel
{

    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.Text;
    using System.Threading;
    using Microsoft.Win32;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using System.IO;

    using Tekla.Structures.Dialog;

    /// <summary>
    /// Tekla Structures security utility
    /// </summary>
    public class Security
    {
        #region DLL Imports

        // Get drive serial number
        // http://www.pinvoke.net/default.aspx/kernel32.GetVolumeInformation
        [DllImport("kernel32.dll")]
        private static extern long GetVolumeInformation(
                string PathName,
                StringBuilder VolumeNameBuffer,
                UInt32 VolumeNameSize,
                ref UInt32 VolumeSerialNumber,
                ref UInt32 MaximumComponentLength,
                ref UInt32 FileSystemFlags,
                StringBuilder FileSystemNameBuffer,
                UInt32 FileSystemNameSize);

        #endregion

        #region Private fields

        /// <summary>
        /// Single shared instance, created lazily by GetInstance; all per-licence state below lives
        /// on it.
        /// </summary>
        private static Security instance; // Singleton

        /// <summary>
        /// Semicolon-separated program names; ObtainPermission splits this and appends the pieces
        /// to installationString.
        /// </summary>
        private string secretProgramNameString; // bytes
        private string secretVersionNumberString; // bytes

        private string publicProgramName;  // Nombre programa
        private string publicVersionNumber;  // Version

        /// <summary>
        /// These three flags only affect SaveSettings, which writes the matching value to the
        /// settings file only when its flag is true.
        /// </summary>
        private bool persistProgramName;  // If programname should be persisted
        private bool persistVersionNumber;  // If versionnumber should be persisted
        private bool persistNote;    // If note should be persisted

        /// <summary>
        /// Per-instance licence file name; when empty, sHApp fills it from the static default on
        /// first use.
        /// </summary>
        private string AdvancedLicenceFileName; // Name of the licence file
        private string note;    // Nota
        /// <summary>
        /// Last user-facing result of a check; SecurityThread shows it before and after the serial
        /// dialog when it is not empty.
        /// </summary>
        public string returnMessage;
        private Thread current_thread;
        /// <summary>
        /// Static values shared by every instance, filled once by the static constructor from
        /// resource strings.
        /// </summary>
        private static string AdvancedSubKeyDirectory;
        private static string licenceFileName;
        private static Settings settings;
        /// <summary>
        /// Program names this installation accepts; a key is valid only if one of its leading
        /// fields equals one of these entries, or equals the wildcard resource value.
        /// </summary>
        private List<string> installationString;

        // Serial Number registered
        public string licenceKey = string.Empty;

        /// <summary>
        /// Localization for dialog text; when its Language stays null, the text arrays keep their
        /// untranslated first entry.
        /// </summary>
        private Localization _loc;

        // bool to warning to kill the thread ones have checked the licence
        private bool Aborted;

        #endregion

        #region Private strings
        /// <summary>
        /// Each text array holds a candidate at index 0, which is passed through _loc.GetText, and
        /// a fallback at index 1, which ActualizeWarning copies over index 0 when the candidate is
        /// too short or starts with a marker prefix; the arrays are changed in place, so the result
        /// persists on the singleton.
        /// </summary>
        private string[] str_to_check_the_serial = { ResourceStrings.LookupString(25780),
                                                     ResourceStrings.LookupString(25850) };

        private string[] str_wrong_serial_number = { ResourceStrings.LookupString(26219),
                                                     ResourceStrings.LookupString(26188) };

        private string[] str_number_days_left = { ResourceStrings.LookupString(25914),
                                                  ResourceStrings.LookupString(25870) };

        private string[] str_day =              { ResourceStrings.LookupString(26337),
                                                  ResourceStrings.LookupString(26326) };

        private string[] str_days =             { ResourceStrings.LookupString(26322),
                                                  ResourceStrings.LookupString(26312) };

        private string[] str_expired_password = { ResourceStrings.LookupString(25961),
                                                  ResourceStrings.LookupString(25933) };

        private string[] str_info_trial =       { ResourceStrings.LookupString(26309),
                                                  ResourceStrings.LookupString(26133) };
        private string[] str_send_to = { ResourceStrings.LookupString(26039),
                                         ResourceStrings.LookupString(26101) };

        private string[] str_warning_footer = { ResourceStrings.LookupString(25798),
                                                ResourceStrings.LookupString(25631) };

        #endregion

        // Serial number window, while it is open
        private SerialNumberDialog serialDialog;

        #region properties

        /// <summary>
        /// Write-only; also points the shared settings object at the name, although SaveSettings
        /// and OpenSettings later replace that with the full path from sHFileApp.
        /// </summary>
        public string LicenceFileName
        {
            set
            {
                this.AdvancedLicenceFileName = value;
                settings.FileName = value;
            }
        }

        /// <summary>
        /// Set persist to true if program name should be persisted
        /// Verify registration by program name
        /// </summary>
        public bool PersistProgramName
        {
            set { this.persistProgramName = value; }
        }

        /// <summary>
        /// Set persist to true if version number should be persisted
        /// </summary>
        public bool PersistVersionNumber
        {
            set { this.persistVersionNumber = value; }
        }

        /// <summary>
        /// Set persist to true if note should be persisted
        /// </summary>
        public bool PersistNote
        {
            set { this.persistNote = value; }
        }

        /// <summary>
        /// Public program name
        /// </summary>
        public string PublicProgramName
        {
            get { return this.publicProgramName; }
            set { this.publicProgramName = value; }
        }

        /// <summary>
        /// Public version number
        /// </summary>
        public string PublicVersionNumber
        {
            get { return this.publicVersionNumber; }
            set { this.publicVersionNumber = value; }
        }

        /// <summary>
        /// Register note
        /// </summary>
        public string Note
        {
            get { return this.note; }
            set { this.note = value; }
        }

        /// <summary>
        /// List of strings separated by ;
        /// </summary>
        public string SecretProgramNameString
        {
            set { this.secretProgramNameString = value; }
        }

        /// <summary>
        /// List of strings separated by ;
        /// </summary>
        public string SecretVersionNumberString
        {
            set { this.secretVersionNumberString = value; }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Get an instance of the security library
        /// - Singleton
        /// </summary>
        public static Security GetInstance()
        {
            // Lazy creation: the first call runs the private constructor, so Reset and
            // LoadTranslation run only once per process, and later calls return the same object
            // with whatever state earlier callers left.
            if (instance == null)
            {
                instance = new Security();
            }
            return instance;
        }

        public void HandleError(Exception ex)
        {
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Runs before any instance exists, so AdvancedSubKeyDirectory, licenceFileName and
        /// settings are ready for every instance method.
        /// </summary>
        static Security()
        {
            AdvancedSubKeyDirectory = ResourceStrings.LookupString(31503);
            licenceFileName = ResourceStrings.LookupString(31609);
            settings = new Settings(licenceFileName);
        }

        /// <summary>
        /// Private so that instances come only through GetInstance; Reset runs before
        /// LoadTranslation so the fields hold defaults before localization is attempted.
        /// </summary>
        private Security()
        {
            // Reset
            this.Reset();
            this.LoadTranslation();
        }

        // Set the settings
        private void LoadTranslation()
        {
            String aux = String.Empty;
            // Resets the Tekla dialog settings before the localization files are loaded.
            Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);

            _loc = new Localization();
            // Any failure in reading the language setting, the advanced option or the file leaves
            // _loc only partly set up, and is swallowed; text then falls back through
            // ActualizeWarning.
            try
            {
                _loc.Language = (string)Tekla.Structures.Datatype.Settings.GetValue(ResourceStrings.LookupString(27353));
                // Try to see if exist the advanced option of the path the common language files:
                Misc.GetTeklaAdvancedOption(ResourceStrings.LookupString(27342), ref aux);
                // aux holds the common language folder read from the Tekla advanced option (empty
                // if not set); the language file name is joined to it, and the same file is loaded
                // into both the Tekla form localizer and _loc.
                aux = Path.Combine(aux, ResourceStrings.LookupString(25725));

                Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.LoadFile(aux);
                _loc.LoadFile(aux);
                _loc.Language = (string)Tekla.Structures.Datatype.Settings.GetValue(ResourceStrings.LookupString(27353));
            }
            catch (Exception)
            {
            }

        }
        // End - Set the settings

        /// <summary>
        /// Reset all private variables
        /// </summary>
        public void Reset()
        {
            // The final values of the two secret strings are the empty strings assigned further
            // down, so ObtainPermission sees a single empty name unless the setters are used after
            // Reset.
            this.secretProgramNameString = ResourceStrings.LookupString(25687);
            this.secretVersionNumberString = ResourceStrings.LookupString(25687);

            this.persistProgramName = false;
            this.persistVersionNumber = false;
            this.persistNote = false;
            this.AdvancedLicenceFileName = String.Empty;
            this.secretProgramNameString = String.Empty;
            this.secretVersionNumberString = String.Empty;

            this.publicProgramName = String.Empty;
            this.publicVersionNumber = String.Empty;

            this.note = String.Empty;
            this.returnMessage = String.Empty;
            // A fresh list drops names added by earlier ObtainPermission calls; without Reset,
            // each call appends the split names again.
            this.installationString = new List<string>();
            this.licenceKey = String.Empty;

        }

        /// <summary>
        /// Get the volume serial number of a drive
        /// </summary>
        /// <returns>Integer: serial number</returns>
        private uint GetDriveSerial(string driveLetter)
        {
            // Stays 0 if the API call fails, because the value is passed by reference and only
            // written on success; CheckMe then works from 0.
            uint serialNum = 0;
            uint maxComponentLen = 0;
            StringBuilder volumeLabel = new StringBuilder(256);  // Label
            uint fileSystemFlags = 0;
            StringBuilder fileSystemName = new StringBuilder(256); // File system

            // Turn the drive letter into a root path
            driveLetter += ResourceStrings.LookupString(25685);

            try
            {
                // Buffer sizes are passed as the builders' capacities, 256 each; the API's return
                // value is not inspected.
                GetVolumeInformation(driveLetter, volumeLabel, (uint)volumeLabel.Capacity,
                                   ref serialNum, ref maxComponentLen, ref fileSystemFlags,
                                   fileSystemName, (uint)fileSystemName.Capacity);
            }
            catch (Exception ex)
            {
                serialNum = 0;
                MessageBox.Show(ex.Message);
            }

            return serialNum;
        }

        /// <summary>
        /// Simple algorithm to calculate more or less unique hash for given
        /// input value and drive serial number.
        /// The calculation algorithm is simple and additional hashing (shuffling)
        /// would make the algorithm more safe, but also more complicated.
        /// </summary>
        /// <returns>True if the serial matches the calculated hash</returns>
        private bool CheckMe(string input_n, string key64, string ser_n)
        {
            // Uses the drive holding the application folder: for a root such as "C:\", only its
            // first character "C" is passed on.
            DirectoryInfo dir1 = new DirectoryInfo(Application.StartupPath);
            bool b = false;

            string root = dir1.Root.ToString();
            string root1 = root[0].ToString();
            try
            {
                uint newSerialNum;
                int l2;
                uint serialNum = this.GetDriveSerial(root1);

                // Derives the expected key from the drive serial, for example serial 123456789
                // gives newSerialNum 123454825; with the default unchecked arithmetic, a serial
                // below 1964 wraps to a large uint.
                newSerialNum = serialNum - 1964;
                // Takes the last four decimal digits times 7: "4825" gives k1 = 33775; a number
                // with fewer than four digits makes Substring throw, and the catch returns false.
                int k1 = ((int.Parse(newSerialNum.ToString().Substring(newSerialNum.ToString().Length - 4, 4)) * 7));
                l2 = k1;
                input_n = input_n.ToUpper();
                // The hash input is the upper-cased input plus the first character of key64;
                // addition is the sum of their UTF-16 code values.
                String string_2hash = input_n + key64.Substring(0, 1);
                int addition = 0;


                for (int i = 0; i < string_2hash.Length; i++)
                {
                    int c = (int)string_2hash[i];
                    addition += c;
                }


                // uint minus int is evaluated as long, so the first part can be negative;
                // continuing the example with addition = 300, it is 123454825 - 33775 - 900 =
                // 123420150, formatted with a resource format string.
                string serialcode = (newSerialNum - l2 - 3 * addition).ToString(ResourceStrings.LookupString(25680));
                // Integer division undoes the *7: 33775 / 7 * 4 = 19300, plus 5 * 300 gives 20800
                // in the example, formatted with a second resource format string.
                string serialcode2 = (l2 / 7 * 4 + 5 * addition).ToString(ResourceStrings.LookupString(25678));
                serialcode = serialcode + '-' + serialcode2;
                serialcode = serialcode.ToUpper();
                // The comparison ignores case because both sides are upper-cased; anything besides
                // an exact match gives false.
                string comparableSerialNumber = ser_n.ToUpper();
                if (serialcode.CompareTo(comparableSerialNumber) == 0)
                {
                    b = true;
                }
                else
                {
                    b = false;
                }
            }
            catch (Exception exception)
            {
                b = false;
                MessageBox.Show(exception.Message);
            }
            return b;
        }

        /// <summary>
        /// Advanced function to check serial number - makes it more difficult for normal user
        /// to rewrite the serial number
        /// </summary>
        public bool AdvancedCheckSerialNumber(string serialNumber, bool showWindows)
        {
            try
            {
                // The decrypted key must have the form name;...;name;expiry;machineCode, for
                // example "A;B;31.12.2030;CODE", which splits into four fields.
                string decryptedString = Decrypt(serialNumber);
                string[] inputStrings;
                string[] inputExpirationDate;

                // Do a split of the decrypt message separate by ';' character
                inputStrings = decryptedString.Split(';');

                // At least three fields are required; with two or fewer, control skips to the end
                // of the method and reports the "to check the serial" message.
                if (inputStrings.Length > 2)
                {
                    // Check the serial against this machine
                    if (!this.CheckMe(ResourceStrings.LookupString(25677), ResourceStrings.LookupString(24782), inputStrings[inputStrings.Length - 1]))
                    {
                        if (this._loc.Language != null)
                        {
                            this.str_wrong_serial_number[0] = this._loc.GetText(this.str_wrong_serial_number[0]);
                        }
                        this.ActualizeWarning(this.str_wrong_serial_number);
                        returnMessage = this.str_wrong_serial_number[0];
                        return false;
                    }

                    DateTime actualDate = DateTime.MaxValue;
                    DateTime expirationDate = DateTime.MaxValue;
                    bool thereisExpirationDate = false;

                    // Get the expiration date if exist
                    if (inputStrings[inputStrings.Length - 2] != ResourceStrings.LookupString(25665))
                    {
                        actualDate = ActualDate.GetDate();
                        int[] dateNumbers = new int[3];
                        // "31.12.2030" becomes [31, 12, 2030], read as DateTime(2030, 12, 31);
                        // missing parts or non-numbers throw and are reported as a wrong serial by
                        // the catch below.
                        inputExpirationDate = inputStrings[inputStrings.Length - 2].Split('.');
                        for (int count = 0; count < 3; count++)
                        {
                            dateNumbers[count] = Convert.ToInt32(inputExpirationDate[count]);
                        }
                        expirationDate = new DateTime(dateNumbers[2], dateNumbers[1], dateNumbers[0]);
                        // Expiry is inclusive: on the expiry date itself today is not later, so
                        // the key is still accepted.
                        if (actualDate > expirationDate)
                        {
                            if (this._loc.Language != null)
                            {
                                this.str_expired_password[0] = this._loc.GetText(this.str_expired_password[0]);
                            }
                            this.ActualizeWarning(this.str_expired_password);
                            returnMessage = this.str_expired_password[0] + ResourceStrings.LookupString(25687) + inputStrings[inputStrings.Length - 2];
                            return false;
                        }
                        thereisExpirationDate = true;
                    }

                    // Only the fields before the date are program names; the first one found in
                    // installationString, or equal to the wildcard value, grants permission.
                    for (int i = 0; i < inputStrings.Length - 2; i++)
                    {
                        bool licenceIsInstallationInThis = false;//Se utiliza para saber si hay que responder que la licencia es de esta maquina o no tiene fecha de caducidad
                        foreach (string name in this.installationString)
                        {
                            if (name.CompareTo(inputStrings[i]) == 0)
                            {
                                licenceIsInstallationInThis = true;
                                break;
                            }
                        }
                        if (licenceIsInstallationInThis || inputStrings[i] == ResourceStrings.LookupString(31668))
                        {
                            // With an expiry and windows allowed, the trial message is set and the
                            // threshold warnings are checked; permission is granted either way.
                            if (thereisExpirationDate && showWindows)
                            {
                                if (this._loc.Language != null)
                                {
                                    this.str_info_trial[0] = this._loc.GetText(this.str_info_trial[0]);
                                }
                                this.ActualizeWarning(this.str_info_trial);
                                returnMessage = this.str_info_trial[0] + ResourceStrings.LookupString(25687) + inputStrings[inputStrings.Length - 2];

                                //Windows informing about the expiration date
                                WriteExpirationDate(actualDate, expirationDate);
                            }
                            return true;
                        }
                    }
                    // Machine code and date were accepted, but none of the names matched.
                    return false;
                }
            }
            catch (Exception)
            {
                if (this._loc.Language != null)
                {
                    this.str_wrong_serial_number[0] = this._loc.GetText(this.str_wrong_serial_number[0]);
                }
                this.ActualizeWarning(this.str_wrong_serial_number);
                returnMessage = this.str_wrong_serial_number[0];
                return false;
            }
            // Reached only when the decrypted key had too few fields.
            if (this._loc.Language != null)
            {
                this.str_to_check_the_serial[0] = this._loc.GetText(this.str_to_check_the_serial[0]);
            }
            this.ActualizeWarning(this.str_to_check_the_serial);
            returnMessage = this.str_to_check_the_serial[0];

            return false;
        }

        private void WriteExpirationDate(DateTime dateTimeStart, DateTime dateTimeEnd)
        {
            // CreateSubKey opens the existing key or creates it, so the flag reads below work even
            // before anything has been saved.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(AdvancedSubKeyDirectory);
            // The threshold dates are today plus 30, 14 and 7 days; each branch below picks the
            // band that the expiry date falls into.
            DateTime start1 = dateTimeStart.AddDays(30);

            DateTime start2 = dateTimeStart.AddDays(14);

            DateTime start3 = dateTimeStart.AddDays(7);

            DirectoryInfo dir1 = new DirectoryInfo(Application.StartupPath);
            string root = dir1.Root.ToString();
            string root1 = root[0].ToString();
            // Rebuilds the same machine numbers as CheckMe (newSerialNum and l2) so that the
            // warning message can show them to the user.
            uint serialNum = this.GetDriveSerial(root1);
            uint newSerialNum = serialNum - 1964;
            int k1 = ((int.Parse(newSerialNum.ToString().Substring(newSerialNum.ToString().Length - 4, 4)) * 7));
            int l2 = k1;

            if (this._loc.Language != null)
            {
                this.str_send_to[0] = this._loc.GetText(this.str_send_to[0]);
                this.str_warning_footer[0] = this._loc.GetText(this.str_warning_footer[0]);
            }
            this.ActualizeWarning(this.str_send_to);
            this.ActualizeWarning(this.str_warning_footer);
            // Message text: the "send to" line, then newSerialNum and l2 joined by a resource
            // separator on their own line, then the footer.
            string message = this.str_send_to[0] + ResourceStrings.LookupString(25687) + Environment.NewLine + newSerialNum.ToString() + ResourceStrings.LookupString(31653) + l2.ToString() + Environment.NewLine + this.str_warning_footer[0];

            // Less than 30 days left
            if (start1 >= dateTimeEnd && start2 <= dateTimeEnd)
            {
                // Shows the warning when the flag for this band is missing (null) or is stored as
                // "True"; SetValue stores a bool as its string form, so a saved false suppresses
                // the warning.
                if (Convert.ToBoolean((string)key.GetValue(ResourceStrings.LookupString(31651))) || key.GetValue(ResourceStrings.LookupString(31651)) == null)
                {
                    SecurityStartWarning(dateTimeStart, dateTimeEnd, message, ResourceStrings.LookupString(31651));
                }
            }

            // Less than 14 days left
            else if (start2 >= dateTimeEnd && start3 <= dateTimeEnd)
            {
                if (Convert.ToBoolean((string)key.GetValue(ResourceStrings.LookupString(31629))) || key.GetValue(ResourceStrings.LookupString(31629)) == null)
                {
                    SecurityStartWarning(dateTimeStart, dateTimeEnd, message, ResourceStrings.LookupString(31629));
                }
            }

            // Less than 7 days left
            else if (start3 >= dateTimeEnd)
            {
                if (Convert.ToBoolean((string)key.GetValue(ResourceStrings.LookupString(31731))) || key.GetValue(ResourceStrings.LookupString(31731)) == null)
                {
                    SecurityStartWarning(dateTimeStart, dateTimeEnd, message, ResourceStrings.LookupString(31731));
                }
            }
        }

        /// <summary>
        /// Starts the warning dialog on its own thread and returns at once; the four arguments are
        /// passed in an ArrayList whose order MethodToActiveBox relies on: start, end, message,
        /// flag name.
        /// </summary>
        private void SecurityStartWarning(DateTime dateTimeStart, DateTime dateTimeEnd, string message, string visible)
        {
            try
            {
                int c_threadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
                this.current_thread = System.Threading.Thread.CurrentThread;

                ArrayList listThreadParameters = new ArrayList();
                listThreadParameters.Add(dateTimeStart);
                listThreadParameters.Add(dateTimeEnd);
                listThreadParameters.Add(message);
                listThreadParameters.Add(visible);

                // Starting the thread can fail; that failure is swallowed, and the warning is then
                // not shown.
                Thread threadtosendtable = new Thread(new ParameterizedThreadStart(MethodToActiveBox));
                threadtosendtable.Start(listThreadParameters);

                int threadId = c_threadId;
                int activeThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Runs on the thread started above and shows the dialog modally on that thread.
        /// </summary>
        private void MethodToActiveBox(Object listThreadParameters)
        {
            MessageBoxDialog msg = new MessageBoxDialog();
            msg.MessageText = MachineInformationString((DateTime)(listThreadParameters as ArrayList)[0], (DateTime)(listThreadParameters as ArrayList)[1]);
            msg.EmailText = (listThreadParameters as ArrayList)[2] as String;
            msg.TypeOfWarning = (listThreadParameters as ArrayList)[3] as String;
            msg.Localization = this._loc;
            msg.ShowDialog();
            // If the user ticks the box, SetVisible stores false under this band's flag name, so
            // WriteExpirationDate stops showing this band's warning.
            if (msg.CheckShow) 
            {
                this.SetVisible(msg.TypeOfWarning);
            }
        }

        private string MachineInformationString(DateTime dateTimeStart, DateTime dateTimeEnd)
        {
            TimeSpan timeSpanLastDays = dateTimeEnd - dateTimeStart;
            // TotalDays is truncated; both dates come without a time of day, so the value is a
            // whole number of days, for example 5 for an expiry five days away.
            int daysLastDays = (int)timeSpanLastDays.TotalDays;
            string language = this._loc.Language;

            if (language != null)
            {
                this.str_number_days_left[0] = this._loc.GetText(this.str_number_days_left[0]);
                this.str_day[0] = this._loc.GetText(this.str_day[0]);
                this.str_days[0] = this._loc.GetText(this.str_days[0]);
            }
            ActualizeWarning(this.str_number_days_left);
            ActualizeWarning(this.str_day);
            ActualizeWarning(this.str_days);
            string returnDescription;


            // Uses the plural word only for more than one day, so both 1 and 0 use the singular;
            // the result is the localized lead text, the count, the day word and a resource
            // suffix.
            returnDescription = this.str_number_days_left[0] + ResourceStrings.LookupString(25687) + daysLastDays + ResourceStrings.LookupString(25687) + (daysLastDays > 1 ? this.str_days[0] : this.str_day[0]) + ResourceStrings.LookupString(31708);

            return returnDescription;
        }

        private string Decrypt(string text) //text = registration code.
        {
            string text2 = ResourceStrings.LookupString(31706);
            string text3 = "";
            int i = 0;
            while (i < text.Length)
            {

                // Each output character is the input character plus 62 minus the key character at
                // the same position modulo the key length; for example, 'A' (65) with a key
                // character 'z' (122) gives 5.
                int num2 = text[i] + 94 - text2[i % text2.Length] - ' ';

                // Values below 32 are shifted up by 94, so 5 becomes 99 ('c'); values of 126 or
                // more are shifted down by 94; this keeps most results within printable ASCII,
                // although a few inputs can still fall outside it.
                if (num2 < 32)
                {
                    num2 = num2 + 126 - 32;
                }
                else if (num2 >= 126)
                {
                    num2 = num2 - 126 + 32;
                }
                text3 = text3 + Convert.ToChar(num2);
                i++;
            }
            return (text3);
        }

        /// <summary>
        /// Save settings (in case the user doesn't want the registration code everytime
        /// Save in the application folder
        /// </summary>
        private bool SaveSettings()
        {
            // The file name is set again from sHFileApp on each save, so the application folder
            // and the current licence file name are always used.
            settings.FileName = this.sHFileApp();

            settings.Open();

            if (this.persistProgramName == true)
            {
                settings.Write(ResourceStrings.LookupString(31688), this.publicProgramName);
            }

            if (this.persistVersionNumber == true)
            {
                settings.Write(ResourceStrings.LookupString(31548), this.publicVersionNumber);
            }

            // The licence key is always written; the name, the version and the note are written
            // only when their persist flag is set.
            settings.Write(ResourceStrings.LookupString(31540), this.licenceKey);

            // Nota
            if (this.persistNote == true)
            {
                settings.Write(ResourceStrings.LookupString(31531), note);
            }

            settings.Save();

            return true;
        }

        private bool ExistSettingFile()
        {
            return File.Exists(this.sHFileApp());
        }

        /// <summary>
        /// Loads licenceKey from the settings file next to the application; when the file is
        /// missing, it returns false and leaves licenceKey unchanged.
        /// </summary>
        private bool OpenSettings()
        {
            settings.FileName = this.sHFileApp();

            if (File.Exists(this.sHFileApp()) == true)
            {
                settings.Open();
                this.licenceKey = settings.Read(ResourceStrings.LookupString(31540), "");
                return true;
            }
            else
            {
                return false;
            }

        }

        // Save to the registry
        public bool SaveToRegistry(bool show_exp_dialog, string name)
        {
            // The per-flag overload: writes the key and one named flag; SetVisible uses it to turn
            // off a single warning band.
            Boolean saved = false;
            try
            {
                //Always create a new subkey...We will write all the neccesary stuff there!!
                RegistryKey key = Registry.CurrentUser.CreateSubKey(AdvancedSubKeyDirectory);

                //first of all write serial number!
                key.SetValue(ResourceStrings.LookupString(31524), this.licenceKey);

                //Write some additional settings
                key.SetValue(name, show_exp_dialog);

                saved = true;
            }
            catch (Exception)
            {
                //nah just do nothing
                saved = false;
            }

            return saved;
        }

        /// <summary>
        /// Writes the key and sets the general flag and all three band flags to the same value;
        /// SecurityThread calls it with true after a key is accepted, so every expiry warning shows
        /// again.
        /// </summary>
        public bool SaveToRegistry(bool show_exp_dialog)
        {
            Boolean saved = false;
            try
            {
                //Always create a new subkey...We will write all the neccesary stuff there!!
                RegistryKey key = Registry.CurrentUser.CreateSubKey(AdvancedSubKeyDirectory);

                //first of all write serial number!
                key.SetValue(ResourceStrings.LookupString(31524), this.licenceKey);

                //Write some additional settings
                key.SetValue(ResourceStrings.LookupString(31519), show_exp_dialog);
                key.SetValue(ResourceStrings.LookupString(31629), show_exp_dialog);
                key.SetValue(ResourceStrings.LookupString(31731), show_exp_dialog);
                key.SetValue(ResourceStrings.LookupString(31651), show_exp_dialog);

                saved = true;
            }
            catch (Exception)
            {
                //nah just do nothing
                saved = false;
            }

            return saved;
        }

        // Read the serial number from the registry
        private bool OpenRegistry()
        {
            bool b = false;
            try
            {
                // OpenSubKey returns null when the key was never created; the next line then
                // throws, and the catch turns that into false.
                RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(AdvancedSubKeyDirectory);

                //read the register value
                this.licenceKey = (string)registryKey.GetValue(ResourceStrings.LookupString(31524));

                //check if it is null
                //if it is return false

                if (this.licenceKey == null)
                {
                    b = false;
                }
                else
                {
                    b = true;
                }
            }
            catch (Exception)
            {
                b = false;
            }
            return b;
        }

        /// <summary>
        /// Stores false under the given flag name, which also rewrites the licence key with the
        /// current licenceKey value.
        /// </summary>
        public void SetVisible(string write)
        {
            this.SaveToRegistry(false, write);
        }

        // Obtain permission
        public bool ObtainPermission()
        {
            // Same as ObtainPermission(true): a failed check opens the serial dialog.
            return this.ObtainPermission(true);
        }

        // Obtain permission
        public bool ObtainPermission(bool showWindows)
        {
            bool hasObtainPermission = false;

            // Clears the previous message and key so that only this call's registry read and check
            // decide the result.
            this.returnMessage = string.Empty;

            this.licenceKey = string.Empty;

            try
            {
                // An empty secretProgramNameString splits into one empty name, so a key field that
                // is also empty would match it.
                string[] ss = this.secretProgramNameString.Split(';');
                installationString.AddRange(ss);

                // Check in Registry
                if (this.OpenRegistry())
                {
                    // Valid only if the registry held a key and that key passes every check for
                    // this machine.
                    hasObtainPermission = this.AdvancedCheckSerialNumber(this.licenceKey, showWindows);
                }

                // The serial dialog runs on a separate thread, and this method returns false
                // without waiting for it; a key accepted there is saved to the registry and counts
                // on the next call.
                if (!hasObtainPermission && showWindows == true)
                {
                    hasObtainPermission = false;
                    int current_ThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
                    this.current_thread = System.Threading.Thread.CurrentThread;

                    Thread threadtosendtable = new Thread(new ParameterizedThreadStart(SecurityThread));
                    threadtosendtable.Start(showWindows);

                    if (current_ThreadId != System.Threading.Thread.CurrentThread.ManagedThreadId)
                    {
                        hasObtainPermission = false;
                    }
                }
            }
            catch (Exception)
            {
            }

            return hasObtainPermission;
        }

        // Security thread
        public void SecurityThread(object showWindow)
        {
            try
            {
                // If you don't verify if the window exit you will open many serial windows
                if (this.serialDialog == null)
                {
                    // Open forms
                    // Abrimos la serialNumberForm para que introduzcan el n de serie
                    this.serialDialog = new SerialNumberDialog();

                    // Form dialog
                    this.serialDialog.Localization = this._loc;

                    // Show message if the return message is different to empty
                    if (returnMessage != "")
                    {
                        MessageBox.Show(returnMessage);
                    }

                    // Show dialog
                    this.serialDialog.ShowDialog();

                    if (this.serialDialog.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        // The typed key goes through the same full check; only an accepted key is
                        // copied to licenceKey and written, with all warning flags set to true.
                        bool b1 = this.AdvancedCheckSerialNumber(this.serialDialog.SerialNumber, (bool)showWindow);
                        if (b1)
                        {
                            licenceKey = this.serialDialog.SerialNumber;
                            this.SaveToRegistry(true);
                        }

                        // Show info
                        if (returnMessage != "")
                        {
                            MessageBox.Show(returnMessage);
                        }
                    }

                    // The window is closed
                    this.serialDialog = null;
                }
                else
                {// Active the dialog

                    // Active windows
                    try
                    {
                        this.serialDialog.BringToFront();
                    }
                    catch
                    {
                        // If the windows close exception occurs
                    }
                }
            }
            catch (ThreadAbortException a1)
            {
                // Records that the thread was aborted and passes the exception to HandleError
                // instead of showing it.
                this.Aborted = true;
                this.HandleError(a1);
            }
            catch (Exception a2)
            {
                MessageBox.Show(a2.ToString());
            }
            System.Environment.ExitCode = 0;
        }

        private string sHFileApp()
        {
            // Full settings path: the application folder, a resource separator, then the file name
            // from sHApp.
            return System.Windows.Forms.Application.StartupPath + ResourceStrings.LookupString(24576) + this.sHApp();
        }

        private string sHApp()
        {
            // Falls back to the static default name and stores it, so later calls return the same
            // name.
            if (this.AdvancedLicenceFileName.Length == 0)
            {
                this.AdvancedLicenceFileName = licenceFileName;
            }

            return this.AdvancedLicenceFileName;
        }

        private void ActualizeWarning(string[] variar)
        {
            // The candidate at index 0 is kept only if it is longer than five characters and does
            // not start with the five-character resource marker; otherwise the fallback at index 1
            // replaces it, for example a candidate "Hello" of exactly five characters is replaced.
            int adapt = variar[0].Length;

            if (adapt > 5)
            {
                string cambiar = variar[0].Substring(0, 5);
                if (cambiar == ResourceStrings.LookupString(27627))
                {
                    variar[0] = variar[1];
                }
            }
            else
            {
                variar[0] = variar[1];
            }
        }

        #endregion
    }

    /// <summary>
    /// Supplies the current date for the expiry checks.
    /// </summary>
    public static class ActualDate
    {
        private const int bilbao = 2;

        /// <summary>
        /// Una lista de palabras que se encontrarán en cualquier servidor de tiempo válido
        /// </summary>
        private static string[] validators = new string[13]
        {
            ResourceStrings.LookupString(31585), ResourceStrings.LookupString(31573), ResourceStrings.LookupString(31561),
            ResourceStrings.LookupString(31419), ResourceStrings.LookupString(31405), ResourceStrings.LookupString(31391),
            ResourceStrings.LookupString(31374), ResourceStrings.LookupString(31360), ResourceStrings.LookupString(31477),
            ResourceStrings.LookupString(31462), ResourceStrings.LookupString(31451), ResourceStrings.LookupString(31436),
            ResourceStrings.LookupString(31295)
        };

        /// <summary>
        /// Método que obtiene la fecha falseada del ordenador del cliente
        /// </summary>
        /// <returns>DateTime con la fecha actual</returns>
        public static DateTime GetDate()
        {
            // Date of the local machine clock with the time set to midnight, matching the
            // date-only expiry built in AdvancedCheckSerialNumber.
            return DateTime.Today;
        }

        /// <summary>
        /// Método que obtiene, si está disponible, la fecha exacta de
        /// un servidor de tiempo.
        /// </summary>
        /// <param name="sIP">IP del servidor de tiempo</param>
        /// <returns>DateTime con la fecha exacta</returns>
        private static DateTime GetRestrictedAccessDate(string sIP)
        {
            string data;
            StreamReader stream;

            try
            {
                // Creamos un nuevo objeto TcpClient a la IP indicada y con el puerto 
                // estándar de timeserver (el 13), abrimos el flujo de lectura y leemos todo el valor
                stream = new StreamReader(new System.Net.Sockets.TcpClient(sIP, 13).GetStream());
                data = stream.ReadToEnd();
                stream.Close();
            }
            catch (Exception)
            {
                return DateTime.MinValue;
            }

            // The reply is accepted only if fixed fields at positions 38 and 30 match resource
            // values; otherwise DateTime.MinValue is returned.
            if (data.Substring(38, 9) != ResourceStrings.LookupString(31597))
                return DateTime.MinValue;

            if (data.Substring(30, 1) != ResourceStrings.LookupString(31587))
                return DateTime.MinValue;

            // Fields are read at fixed offsets: a five-digit day number at 1, then two-digit year,
            // month, day, hour, minute and second values; the time values are parsed but not used.
            int mjd = int.Parse(data.Substring(1, 5));
            int year = int.Parse(data.Substring(7, 2));
            int mounth = int.Parse(data.Substring(10, 2));
            int day = int.Parse(data.Substring(13, 2));
            int hour = int.Parse(data.Substring(16, 2));
            int min = int.Parse(data.Substring(19, 2));
            int sec = int.Parse(data.Substring(22, 2));

            if (mjd < 15020) return DateTime.MinValue;
            // The two-digit year is expanded using the day number, for example year "24" with day
            // number 60000 becomes 2024; the result is at midnight of that date.
            if (mjd > 51544) year += 2000; else year += 1900;

            return new DateTime(year, mounth, day, 0, 0, 0);
        }
    }
}
