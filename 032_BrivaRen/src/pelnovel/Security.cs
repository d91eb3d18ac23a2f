/*
 * Gates use of the program on a licence key. The key is decrypted, split on ';', and checked in
 * three ways: against a code derived from the system drive's volume serial, against an optional
 * expiry date, and against a list of accepted names. ObtainPermission loads the key from HKCU
 * under subKey and checks it. If that fails, it opens SerialNumberDialog on a new thread, and a
 * key that passes there is saved back to the registry. For dated licences near expiry, LabelChange
 * shows a warning dialog on another thread, and per-window registry flags stop repeats. User
 * messages are chosen from localized/fallback pairs by FixBug and left in returnMessage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Threading;
using Tekla.Structures.Dialog;

namespace pelnovel
{
    public class Security
    {
        /// <summary>
        /// The single shared instance created by GetInstance. All callers share its key, message
        /// and name list.
        /// </summary>
        private static Security instance;
        private string secretProgramName;
        private string secretVersionNumber;
        private string publicProgramName;
        private string publicVersionNumber;
        private bool persistProgramName;
        private bool persistVersionNumber;
        private bool persistNote;
        private string licenceFileName;
        private string note;
        /// <summary>
        /// Last message produced by a check. ObtainPermission clears it, and SecurityThread shows
        /// it when it isn't empty.
        /// </summary>
        public string returnMessage;
        private Thread thread;
        private static string subKey;
        private static string defaultLicenceFileName;
        private static Settings settings;
        /// <summary>
        /// Names accepted in a licence's leading fields. Each ObtainPermission call appends the
        /// names split from secretProgramName, and only Reset empties the list.
        /// </summary>
        private List<string> remote_mail;
        public string licenceKey;
        private Tekla.Structures.Dialog.Localization local;
        private bool threadAborted;
        /// <summary>
        /// Each of these arrays is a pair: element 0 is the text to localize and element 1 the
        /// fallback that FixBug copies in. Both GetText and FixBug write back into element 0, so
        /// later calls start from the text already chosen.
        /// </summary>
        private string[] message;
        private string[] subject;
        private string[] fix_msg;
        private string[] text1;
        private string[] text2;
        private string[] text3;
        private string[] text4;
        private string[] text5;
        private string[] text6;
        /// <summary>
        /// The serial-number dialog while it is open, and null otherwise. A second SecurityThread
        /// then brings the open one to the front instead of opening another.
        /// </summary>
        private SerialNumberDialog snd;

        static Security()
        {
            Security.subKey = EmbeddedPayloadLoader.LookupCachedString(21261);
            Security.defaultLicenceFileName = EmbeddedPayloadLoader.LookupCachedString(21271);
            // One shared Settings object serves every instance. SaveToSettings and LoadSettings
            // point it at the full licence path before use.
            Security.settings = new Settings(Security.defaultLicenceFileName);
        }

        private Security()
        {
            this.licenceKey = string.Empty;
            string[] str = new string[2]
            {
                EmbeddedPayloadLoader.LookupCachedString(22179),
                EmbeddedPayloadLoader.LookupCachedString(22202)
            };
            this.message = str;
            string[] strArray = new string[2]
            {
                EmbeddedPayloadLoader.LookupCachedString(22198),
                EmbeddedPayloadLoader.LookupCachedString(22092)
            };
            this.subject = strArray;
            this.fix_msg = new string[2]
            {
                EmbeddedPayloadLoader.LookupCachedString(22087),
                EmbeddedPayloadLoader.LookupCachedString(22135)
            };
            this.text1 = new string[2]
            {
                EmbeddedPayloadLoader.LookupCachedString(22061),
                EmbeddedPayloadLoader.LookupCachedString(22064)
            };
            this.text2 = new string[2]
            {
                EmbeddedPayloadLoader.LookupCachedString(21977),
                EmbeddedPayloadLoader.LookupCachedString(21911)
            };
            this.text3 = new string[2]
            {
                EmbeddedPayloadLoader.LookupCachedString(21854),
                EmbeddedPayloadLoader.LookupCachedString(21874)
            };
            this.text4 = new string[2]
            {
                EmbeddedPayloadLoader.LookupCachedString(21803),
                EmbeddedPayloadLoader.LookupCachedString(21711)
            };
            this.text5 = new string[2]
            {
                EmbeddedPayloadLoader.LookupCachedString(21720),
                EmbeddedPayloadLoader.LookupCachedString(21662)
            };
            this.text6 = new string[2]
            {
                EmbeddedPayloadLoader.LookupCachedString(21578),
                EmbeddedPayloadLoader.LookupCachedString(21601)
            };
            // Reset must run before anything reads licenceFileName, because GetLicenceFileName
            // calls Length on it and Reset makes it empty rather than null.
            this.Reset();
            this.InitializeLocal();
        }

        private string GetLicenceFileInPath()
        {
            // Builds the licence file path from the executable's folder, a separator from the
            // table and the file name.
            string str1 = Application.StartupPath + EmbeddedPayloadLoader.LookupCachedString(21535) + this.GetLicenceFileName();
            return str1;
        }

        private string GetLicenceFileName()
        {
            // An empty name falls back to the default and is kept, so later calls return the
            // default directly.
            if (this.licenceFileName.Length == 0)
                this.licenceFileName = Security.defaultLicenceFileName;
            return this.licenceFileName;
        }

        public string LicenceFileName
        {
            set
            {
                this.licenceFileName = value;
                // Also repoints the shared settings file, although SaveToSettings and LoadSettings
                // replace this with the full path.
                Security.settings.FileName = value;
            }
        }

        public bool PersistProgramName
        {
            set
            {
                this.persistProgramName = value;
            }
        }

        public bool PersistVersionNumber
        {
            set
            {
                this.persistVersionNumber = value;
            }
        }

        public bool PersistNote
        {
            set
            {
                this.persistNote = value;
            }
        }

        public string PublicProgramName
        {
            get
            {
                return this.publicProgramName;
            }
            set
            {
                this.publicProgramName = value;
            }
        }

        public string PublicVersionNumber
        {
            get
            {
                return this.publicVersionNumber;
            }
            set
            {
                this.publicVersionNumber = value;
            }
        }

        public string Note
        {
            get
            {
                return this.note;
            }
            set
            {
                this.note = value;
            }
        }

        public string SecretProgramNameString
        {
            set
            {
                this.secretProgramName = value;
            }
        }

        public string SecretVersionNumberString
        {
            set
            {
                this.secretVersionNumber = value;
            }
        }

        public static Security GetInstance()
        {
            if (Security.instance == null)
                Security.instance = new Security();
            return Security.instance;
        }

        public void HandleError(Exception ex)
        {
        }

        /// <summary>
        /// Sets the Tekla dialog settings, then loads the language value and a localization file
        /// from the folder named by an advanced option. Any failure is swallowed, so callers test
        /// local.Language for null before translating.
        /// </summary>
        private void InitializeLocal()
        {
            string str = string.Empty;
            Dialogs.SetSettings(string.Empty);
            this.local = new Tekla.Structures.Dialog.Localization();
            try
            {
                Tekla.Structures.Dialog.Localization local = this.local;
                string language = (string) Tekla.Structures.Datatype.Settings.GetValue(EmbeddedPayloadLoader.LookupCachedString(22512));
                local.Language = language;
                string option = EmbeddedPayloadLoader.LookupCachedString(22407);
                Misc.GetTeklaAdvancedOption(option, ref str);
                str = System.IO.Path.Combine(str, EmbeddedPayloadLoader.LookupCachedString(21533));
                Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.LoadFile(str);
                this.local.LoadFile(str);
                this.local.Language = (string) Tekla.Structures.Datatype.Settings.GetValue(EmbeddedPayloadLoader.LookupCachedString(22512));
            }
            catch (Exception)
            {
            }
        }

        public void Reset()
        {
            this.persistProgramName = false;
            this.persistVersionNumber = false;
            this.persistNote = false;
            this.licenceFileName = string.Empty;
            this.secretProgramName = string.Empty;
            this.secretVersionNumber = string.Empty;
            this.publicProgramName = string.Empty;
            this.publicVersionNumber = string.Empty;
            this.note = string.Empty;
            this.returnMessage = string.Empty;
            this.remote_mail = new List<string>();
            this.licenceKey = string.Empty;
        }

        /// <summary>
        /// Returns the volume serial of the given drive letter, or 0. A table suffix turns the
        /// letter into a root path. If the Win32 call fails without throwing, the serial keeps its
        /// initial 0.
        /// </summary>
        private uint GetHardDiskSerialNumber(string sDRIVE)
        {
            uint lpVolumeSerialNumber = 0;
            uint lpMaximumComponentLength = 0;
            StringBuilder lpVolumeNameBuffer = new StringBuilder(256);
            uint lpFileSystemFlags = 0;
            StringBuilder lpFileSystemNameBuffer = new StringBuilder(256);
            sDRIVE = sDRIVE + EmbeddedPayloadLoader.LookupCachedString(21557);
            try
            {
                Security.GetVolumeInformation(sDRIVE, lpVolumeNameBuffer, (uint) lpVolumeNameBuffer.Capacity, ref lpVolumeSerialNumber, ref lpMaximumComponentLength, ref lpFileSystemFlags, lpFileSystemNameBuffer, (uint) lpFileSystemNameBuffer.Capacity);
            }
            catch (Exception ex)
            {
                lpVolumeSerialNumber = 0U;
                MessageBox.Show(ex.Message);
            }
            return lpVolumeSerialNumber;
        }

        /// <summary>
        /// Rebuilds the key expected for this machine and compares it with the key, ignoring case.
        /// Any exception, such as a derived number shorter than four digits, shows the message and
        /// returns false.
        /// </summary>
        private bool CheckNumber(string prog_name, string prog_version, string key)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(Application.StartupPath);
            bool flag = false;
            string root = directoryInfo.Root.ToString();
            char ch = root[0];
            string str = ch.ToString();
            try
            {
                uint hardDiskSerialNumber = this.GetHardDiskSerialNumber(str);
                // With a volume serial of 123456789, num is 123454825. Its last four digits, 4825,
                // times 7 give index 33775. The uint subtraction wraps when the serial is below
                // 1964.
                uint num = hardDiskSerialNumber - 1964U;
                int index = int.Parse(num.ToString().Substring(num.ToString().Length - 4, 4)) * 7;
                prog_name = prog_name.ToUpper();
                string chars = prog_name + prog_version.Substring(0, 1);
                int charSum = 0;
                // Sums the UTF-16 codes of the upper-cased name plus the first character of the
                // version. For "AB" and version "1" that is 65+66+49 = 180.
                for (int index1 = 0; index1 < chars.Length; ++index1)
                    charSum += chars[index1];
                // The subtraction mixes uint and int, so it is done in long. With the numbers
                // above, it gives 123454825-33775-540 = 123420510, and the second part gives
                // 4825*4+900 = 20200. Both are then formatted by table strings and joined by '-'.
                string str1 = (num - index - 3 * charSum).ToString(EmbeddedPayloadLoader.LookupCachedString(21554));
                string str2 = (index / 7 * 4 + 5 * charSum).ToString(EmbeddedPayloadLoader.LookupCachedString(21552));
                string str3 = str1 + '-'.ToString() + str2;
                str3 = str3.ToUpper();
                string strB = key.ToUpper();
                if (str3.CompareTo(strB) == 0)
                    flag = true;
            }
            catch (Exception ex)
            {
                flag = false;
                MessageBox.Show(ex.Message);
            }
            return flag;
        }

        /// <summary>
        /// Checks a licence key and leaves the user message in returnMessage. It returns true only
        /// when the machine code matches, the licence hasn't expired, and one name field is
        /// accepted.
        /// </summary>
        public bool AdvancedCheckSerialNumber(string serialNumber, bool showWindows)
        {
            try
            {
                string text = this.DecryptSerialNumber(serialNumber);
                string[] strArray1 = text.Split(';');
                // A key that decrypts to fewer than three ';' fields falls through to the text5
                // message below.
                if (strArray1.Length > 2)
                {
                    // The last field is the machine code, checked against a fixed program name and
                    // version taken from the table.
                    if (!this.CheckNumber(EmbeddedPayloadLoader.LookupCachedString(21453), EmbeddedPayloadLoader.LookupCachedString(21441), strArray1[strArray1.Length - 1]))
                    {
                        if (this.local.Language != null)
                            this.text1[0] = this.local.GetText(this.text1[0]);
                        this.FixBug(this.text1);
                        this.returnMessage = this.text1[0];
                        return false;
                    }
                    // Both dates stay MaxValue when the licence carries no expiry date, and then
                    // no warning is given.
                    DateTime date = DateTime.MaxValue;
                    DateTime maxValue = DateTime.MaxValue;
                    bool flag1 = false;
                    if (strArray1[strArray1.Length - 2] != EmbeddedPayloadLoader.LookupCachedString(21471))
                    {
                        date = ActualDate.GetDate();
                        int[] numArray = new int[3];
                        // A date field such as "31.12.2025" gives day 31, month 12, year 2025.
                        // Fewer than three parts, or an invalid date, throws and ends in the text1
                        // message.
                        string[] strArray2 = strArray1[strArray1.Length - 2].Split('.');
                        for (int index = 0; index < 3; ++index)
                            numArray[index] = Convert.ToInt32(strArray2[index]);
                        maxValue = new DateTime(numArray[2], numArray[1], numArray[0]);
                        // Only dates strictly after the expiry fail, so the expiry day itself
                        // still passes.
                        if (date > maxValue)
                        {
                            if (this.local.Language != null)
                                this.text4[0] = this.local.GetText(this.text4[0]);
                            this.FixBug(this.text4);
                            this.returnMessage = this.text4[0] + EmbeddedPayloadLoader.LookupCachedString(21559) + strArray1[strArray1.Length - 2];
                            return false;
                        }
                        flag1 = true;
                    }
                    // Every field before the date is a name. It is accepted if it is in
                    // remote_mail or equals one table string, and the first accepted name returns
                    // true.
                    for (int index = 0; index < strArray1.Length - 2; ++index)
                    {
                        bool flag2 = false;
                        foreach (string strB in this.remote_mail)
                        {
                            if (strB.CompareTo(strArray1[index]) == 0)
                            {
                                flag2 = true;
                                break;
                            }
                        }
                        if (flag2 || strArray1[index] == EmbeddedPayloadLoader.LookupCachedString(21460))
                        {
                            // Only dated licences checked with showWindows set the notice and may
                            // start the expiry warning.
                            if (flag1 && showWindows)
                            {
                                if (this.local.Language != null)
                                    this.fix_msg[0] = this.local.GetText(this.fix_msg[0]);
                                this.FixBug(this.fix_msg);
                                this.returnMessage = this.fix_msg[0] + EmbeddedPayloadLoader.LookupCachedString(21559) + strArray1[strArray1.Length - 2];
                                this.LabelChange(date, maxValue);
                            }
                            return true;
                        }
                    }
                    // No accepted name returns false and leaves returnMessage unchanged.
                    return false;
                }
            }
            catch (Exception)
            {
                if (this.local.Language != null)
                    this.text1[0] = this.local.GetText(this.text1[0]);
                this.FixBug(this.text1);
                this.returnMessage = this.text1[0];
                return false;
            }
            if (this.local.Language != null)
                this.text5[0] = this.local.GetText(this.text5[0]);
            this.FixBug(this.text5);
            this.returnMessage = this.text5[0];
            return false;
        }

        /// <summary>
        /// Picks a warning window by how far the expiry d lies after the date f. The windows are 14
        /// to 30 days, 7 to 14 days, and 7 days or less, and the boundaries overlap, so exactly 14
        /// days falls in the first. With f on 1 March and d on 20 March, f+30 is on or after d and
        /// f+14 is on or before it, so the first window applies.
        /// </summary>
        private void LabelChange(DateTime f, DateTime d)
        {
            RegistryKey currentUser = Registry.CurrentUser.CreateSubKey(Security.subKey);
            DateTime dateTime1 = f.AddDays(30.0);
            DateTime dateTime2 = f.AddDays(14.0);
            DateTime dateTime3 = f.AddDays(7.0);
            DirectoryInfo directoryInfo = new DirectoryInfo(Application.StartupPath);
            string root = directoryInfo.Root.ToString();
            char ch = root[0];
            string str1 = ch.ToString();
            uint hardDiskSerialNumber = this.GetHardDiskSerialNumber(str1);
            uint num1 = hardDiskSerialNumber - 1964U;
            // Recomputes the two machine numbers CheckNumber uses, so the email body can carry
            // them.
            int num2 = int.Parse(num1.ToString().Substring(num1.ToString().Length - 4, 4)) * 7;
            int num3 = num2;
            if (this.local.Language != null)
            {
                this.text2[0] = this.local.GetText(this.text2[0]);
                this.text6[0] = this.local.GetText(this.text6[0]);
            }
            this.FixBug(this.text2);
            this.FixBug(this.text6);
            string str2 = this.text2[0] + EmbeddedPayloadLoader.LookupCachedString(21559) + Environment.NewLine + num1.ToString() + EmbeddedPayloadLoader.LookupCachedString(21475) + num3.ToString() + Environment.NewLine + this.text6[0];
            if (dateTime1 >= d && dateTime2 <= d)
            {
                // The warning is skipped only when its registry flag exists and isn't "true". A
                // missing flag reads as null, which Convert.ToBoolean turns into false, but the
                // null test then lets the warning show.
                if (!Convert.ToBoolean((string) currentUser.GetValue(EmbeddedPayloadLoader.LookupCachedString(21473))) && currentUser.GetValue(EmbeddedPayloadLoader.LookupCachedString(21473)) != null)
                    return;
                this.CreateThread(f, d, str2, EmbeddedPayloadLoader.LookupCachedString(21473));
                return;
            }
            if (dateTime2 >= d && dateTime3 <= d)
            {
                if (!Convert.ToBoolean((string) currentUser.GetValue(EmbeddedPayloadLoader.LookupCachedString(21387))) && currentUser.GetValue(EmbeddedPayloadLoader.LookupCachedString(21387)) != null)
                    return;
                this.CreateThread(f, d, str2, EmbeddedPayloadLoader.LookupCachedString(21387));
                return;
            }
            if (dateTime3 >= d)
            {
                if (!Convert.ToBoolean((string) currentUser.GetValue(EmbeddedPayloadLoader.LookupCachedString(21393))) && currentUser.GetValue(EmbeddedPayloadLoader.LookupCachedString(21393)) != null)
                    return;
                this.CreateThread(f, d, str2, EmbeddedPayloadLoader.LookupCachedString(21393));
            }
        }

        /// <summary>
        /// The four values go into the list in the order that ThreadRegistry reads them back by
        /// index. The dialog runs on its own thread so the caller isn't blocked, and start failures
        /// are ignored.
        /// </summary>
        private void CreateThread(DateTime currentDate, DateTime expirationDate, string emailMessage, string emailSubject)
        {
            try
            {
                this.thread = Thread.CurrentThread;
                ArrayList arrayList = new ArrayList();
                arrayList.Add((object) currentDate);
                arrayList.Add((object) expirationDate);
                arrayList.Add((object) emailMessage);
                arrayList.Add((object) emailSubject);
                new Thread(new ParameterizedThreadStart(this.ThreadRegistry)).Start((object) arrayList);
            }
            catch (Exception)
            {
            }
        }

        private void ThreadRegistry(object o)
        {
            MessageBoxDialog messageBoxDialog = new MessageBoxDialog();
            messageBoxDialog.MessageText = this.GetMessage((DateTime) (o as ArrayList)[0], (DateTime) (o as ArrayList)[1]);
            messageBoxDialog.EmailText = (o as ArrayList)[2] as string;
            messageBoxDialog.TypeOfWarning = (o as ArrayList)[3] as string;
            messageBoxDialog.Localization = this.local;
            messageBoxDialog.ShowDialog();
            // When the user asks not to see this warning again, SetVisible stores false under the
            // window's flag name, which LabelChange then honours.
            if (messageBoxDialog.CheckShow)
                this.SetVisible(messageBoxDialog.TypeOfWarning);
        }

        private string GetMessage(DateTime current, DateTime expire)
        {
            TimeSpan timeSpan = expire - current;
            // The cast truncates, so 9.6 days left shows as 9. Counts above 1 take the subject
            // text and others the message text.
            int num = (int) timeSpan.TotalDays;
            string str = this.local.Language;
            if (str != null)
            {
                this.text3[0] = this.local.GetText(this.text3[0]);
                this.message[0] = this.local.GetText(this.message[0]);
                this.subject[0] = this.local.GetText(this.subject[0]);
            }
            this.FixBug(this.text3);
            this.FixBug(this.message);
            this.FixBug(this.subject);
            return this.text3[0] + EmbeddedPayloadLoader.LookupCachedString(21559) + num.ToString() + EmbeddedPayloadLoader.LookupCachedString(21559) + (num > 1 ? this.subject[0] : this.message[0]) + EmbeddedPayloadLoader.LookupCachedString(21436);
        }

        /// <summary>
        /// Shifts each character by the key character at the same position modulo the key length: c
        /// + 94 - k - 32. One wrap of 94 keeps printable input in 32..125. For example, 100 with
        /// key 120 gives 42, and 40 with key 110 gives -8, which wraps to 86.
        /// </summary>
        private string DecryptSerialNumber(string program_and_code)
        {
            string key = EmbeddedPayloadLoader.LookupCachedString(21434);
            string empty = "";
            for (int index = 0; index < program_and_code.Length; ++index)
            {
                int codePoint = program_and_code[index] + 94 - key[index % key.Length] - 32;
                if (codePoint < 32)
                    codePoint = codePoint + 126 - 32;
                else if (codePoint >= 126)
                    codePoint = codePoint - 126 + 32;
                empty = empty + Convert.ToChar(codePoint).ToString();
            }
            return empty;
        }

        /// <summary>
        /// Writes to the licence file beside the executable. Name, version and note are written
        /// only when their persist flags are set, and the key is always written.
        /// </summary>
        private bool SaveToSettings()
        {
            Settings local_2 = Security.settings;
            local_2.FileName = this.GetLicenceFileInPath();
            Security.settings.Open();
            if (this.persistProgramName)
                Security.settings.Write(EmbeddedPayloadLoader.LookupCachedString(21320), this.publicProgramName);
            if (this.persistVersionNumber)
                Security.settings.Write(EmbeddedPayloadLoader.LookupCachedString(21340), this.publicVersionNumber);
            Security.settings.Write(EmbeddedPayloadLoader.LookupCachedString(21332), this.licenceKey);
            if (this.persistNote)
                Security.settings.Write(EmbeddedPayloadLoader.LookupCachedString(21353), this.note);
            Security.settings.Save();
            return true;
        }

        private bool SettingsFileExists()
        {
            return File.Exists(this.GetLicenceFileInPath());
        }

        /// <summary>
        /// Reads only the key, and returns whether the licence file existed.
        /// </summary>
        private bool LoadSettings()
        {
            string path = this.GetLicenceFileInPath();
            Security.settings.FileName = path;
            if (File.Exists(path))
            {
                Security.settings.Open();
                this.licenceKey = Security.settings.Read(EmbeddedPayloadLoader.LookupCachedString(21332), "");
                return true;
            }
            return false;
        }

        /// <summary>
        /// Stores the key together with one named warning flag. SetVisible uses this to turn off a
        /// single expiry window.
        /// </summary>
        public bool SaveToRegistry(bool show_exp_dialog, string name)
        {
            bool flag = false;
            try
            {
                RegistryKey registryKey1 = Registry.CurrentUser.CreateSubKey(Security.subKey);
                registryKey1.SetValue(EmbeddedPayloadLoader.LookupCachedString(21348), (object) this.licenceKey);
                registryKey1.SetValue(name, (object) show_exp_dialog);
                flag = true;
            }
            catch (Exception)
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Stores the key and sets every warning flag to the same value. After a key is accepted in
        /// the dialog, this call with true turns all warnings back on.
        /// </summary>
        public bool SaveToRegistry(bool show_exp_dialog)
        {
            bool flag = false;
            try
            {
                RegistryKey registryKey1 = Registry.CurrentUser.CreateSubKey(Security.subKey);
                registryKey1.SetValue(EmbeddedPayloadLoader.LookupCachedString(21348), (object) this.licenceKey);
                registryKey1.SetValue(EmbeddedPayloadLoader.LookupCachedString(21373), (object) show_exp_dialog);
                registryKey1.SetValue(EmbeddedPayloadLoader.LookupCachedString(21387), (object) show_exp_dialog);
                registryKey1.SetValue(EmbeddedPayloadLoader.LookupCachedString(21393), (object) show_exp_dialog);
                registryKey1.SetValue(EmbeddedPayloadLoader.LookupCachedString(21473), (object) show_exp_dialog);
                flag = true;
            }
            catch (Exception)
            {
                flag = false;
            }
            return flag;
        }

        private bool LoadFromRegistry()
        {
            bool flag = false;
            try
            {
                // OpenSubKey returns null when the key is missing. The following GetValue then
                // throws, and the catch turns that into false.
                RegistryKey registryKey1 = Registry.CurrentUser.OpenSubKey(Security.subKey);
                this.licenceKey = (string) registryKey1.GetValue(EmbeddedPayloadLoader.LookupCachedString(21348));
                if (this.licenceKey == null)
                    flag = false;
                else
                    flag = true;
            }
            catch (Exception)
            {
                flag = false;
            }
            return flag;
        }

        public void SetVisible(string write)
        {
            this.SaveToRegistry(false, write);
        }

        public bool ObtainPermission()
        {
            return this.ObtainPermission(true);
        }

        /// <summary>
        /// Returns the result of the stored-key check only. The dialog runs asynchronously, so a
        /// key entered there is saved to the registry and takes effect on a later call.
        /// </summary>
        public bool ObtainPermission(bool showWindows)
        {
            bool flag = false;
            this.licenceKey = string.Empty;
            this.returnMessage = string.Empty;
            try
            {
                char[] chArray = new char[1] { ';' };
                // An empty secretProgramName yields one empty name, so only a field that is empty
                // or equals the table string can match.
                string[] names = this.secretProgramName.Split(chArray);
                this.remote_mail.AddRange((IEnumerable<string>) names);
                if (this.LoadFromRegistry())
                    flag = this.AdvancedCheckSerialNumber(this.licenceKey, showWindows);
                if (!flag && showWindows)
                {
                    flag = false;
                    this.thread = Thread.CurrentThread;
                    Thread thread = new Thread(new ParameterizedThreadStart(this.SecurityThread));
                    thread.Start((object) showWindows);
                }
            }
            catch (Exception)
            {
            }
            return flag;
        }

        public void SecurityThread(object showWindow)
        {
            try
            {
                if (this.snd != null)
                {
                    try
                    {
                        this.snd.BringToFront();
                    }
                    catch
                    {
                    }
                }
                else
                {
                    this.snd = new SerialNumberDialog();
                    this.snd.Localization = this.local;
                    // Shows the message from the failed stored-key check before asking for a new
                    // key.
                    if (this.returnMessage != "")
                        MessageBox.Show(this.returnMessage);
                    this.snd.ShowDialog();
                    if (this.snd.DialogResult == DialogResult.OK)
                    {
                        // The entered key is checked with the same routine and saved with all
                        // warnings enabled only if it passes. Its result message is shown either
                        // way.
                        bool flag1 = this.AdvancedCheckSerialNumber(this.snd.SerialNumber, (bool) showWindow);
                        if (flag1)
                        {
                            this.licenceKey = this.snd.SerialNumber;
                            this.SaveToRegistry(true);
                        }
                        if (this.returnMessage != "")
                            MessageBox.Show(this.returnMessage);
                    }
                    // Clearing the field lets a later call open a fresh dialog.
                    this.snd = (SerialNumberDialog) null;
                }
            }
            catch (ThreadAbortException ex)
            {
                this.threadAborted = true;
                this.HandleError(ex);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            // Sets the process exit code to 0 whatever the outcome.
            Environment.ExitCode = 0;
        }

        /// <summary>
        /// Replaces element 0 with the fallback in element 1 when the text is 5 characters or
        /// shorter, or when it starts with a table prefix. For example, a 3-character text is
        /// always replaced, and a longer one is kept unless its first five characters match.
        /// </summary>
        private void FixBug(string[] message)
        {
            int length = message[0].Length;
            int num = 5;
            if (length > num)
            {
                if (message[0].Substring(0, 5) == EmbeddedPayloadLoader.LookupCachedString(22399))
                    message[0] = message[1];
                return;
            }
            message[0] = message[1];
        }

        /// <summary>
        /// Win32 volume query. Only the serial number output is used by this class.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation")]
        private static extern long GetVolumeInformation(string PathName, StringBuilder VolumeNameBuffer, uint VolumeNameSize, ref uint VolumeSerialNumber, ref uint MaximumComponentLength, ref uint FileSystemFlags, StringBuilder FileSystemNameBuffer, uint FileSystemNameSize);
    }
}
