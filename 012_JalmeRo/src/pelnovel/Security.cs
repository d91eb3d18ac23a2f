/*
 * Gates use of the program on a licence key tied to the volume serial number of the drive it runs
 * from. ObtainPermission turns the semicolon-separated program-name string into accepted keywords
 * and reads a stored key from the current user's registry. It then passes the key to
 * AdvancedCheckSerialNumber, which decodes it with a cyclic character shift and splits it into
 * fields. The last field is checked against a value derived from the volume serial, the
 * second-to-last is treated as an expiry date, and the earlier fields are matched against the
 * keywords. If the check fails and windows are allowed, a separate thread asks for a serial
 * number, checks it and saves it to the registry. Near expiry another thread shows a warning, with
 * per-level registry flags that let the user suppress it. All messages come from two-element
 * arrays that are localized in place on the one shared instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Tekla.Structures;
using Tekla.Structures.Model;

using System.Data;
using System.IO;
using System.Net.Sockets;
using Microsoft.Win32;
using System.Threading;
using Tekla.Structures.Dialog;

namespace pelnovel
{
    /// <summary>
    /// Reached only through GetInstance, so every caller shares one set of fields; values set
    /// through the properties stay until Reset clears them.
    /// </summary>
    public class Security
    {

    /// <summary>
    /// Created lazily by GetInstance on its first call.
    /// </summary>
    private static Security _securityInstance;
    private string secretProgramNameString;
    private string secretVersionNumberString;

    private string progName;
    private string versionNumber;
    private bool persistProgramName;
    private bool persistVersionNumber;
    private bool persistNote;
    private string fileName;

    private string publicNote;


    public string returnMessage;

    private Thread mainThread;

    private static string registrySubKey;
    private static string file;
    private static Settings settings;

    /// <summary>
    /// Accepted values for the leading fields of a decoded key. ObtainPermission appends to this
    /// list on every call and only Reset replaces it; repeated words don't change whether a field
    /// matches.
    /// </summary>
    private List<string> keyWords;

    /// <summary>
    /// Encoded key as read from the registry or the settings file, or as typed in the dialog;
    /// SaveToRegistry writes it back.
    /// </summary>
    public string licenceKey;

    private Localization localization;
    private bool threadAborted;

    /// <summary>
    /// Each message array holds the text to localize at index 0 and a fallback at index 1. Index 0
    /// is overwritten in place, so after the first use later GetText calls receive the already
    /// translated text.
    /// </summary>
    private string[] returnMessageExpDay;
    private string[] returnMessageExpDays;
    private string[] validityMessage;
    private string[] initialReturnMessage;
    private string[] expirationMessage;
    private string[] days;
    private string[] isBeforError;
    private string[] errorMessage;
    private string[] expirationMessageEnd;

    /// <summary>
    /// Non-null while SecurityThread shows its dialog; a second SecurityThread call brings that
    /// dialog to the front instead of opening another.
    /// </summary>
    private SerialNumberDialog serialNumberDialog;

    #region Declaration

    [DllImport("kernel32.dll")]
    private static extern long GetVolumeInformation(string PathName,
        StringBuilder VolumeNameBuffer,
        UInt32 VolumeNameSize,
        ref UInt32 VolumeSerialNumber,
        ref UInt32 MaximumComponentLength,
        ref UInt32 FileSystemFlags,
        StringBuilder FileSystemNameBuffer,
        UInt32 FileSystemNameSize);

    #endregion

    /// <summary>
    /// Runs before any instance exists, so the registry subkey, the default file name and the
    /// shared Settings object are ready for every method, including the static-field users.
    /// </summary>
    static Security()
    {
        registrySubKey = ResourceLoader.GetCachedString(38837);
        file = ResourceLoader.GetCachedString(38815);
        settings = new Settings(file);
    }

    /// <summary>
    /// Reset must run here because getFileName reads fileName.Length, and fileName is null until
    /// Reset sets it to an empty string. Localization is loaded last, after all the message arrays
    /// exist.
    /// </summary>
    private Security()
    {
        licenceKey = string.Empty;
        returnMessageExpDay = new string[] { ResourceLoader.GetCachedString(37731), ResourceLoader.GetCachedString(37752) };
        returnMessageExpDays = new string[] { ResourceLoader.GetCachedString(37756), ResourceLoader.GetCachedString(37706) };
        validityMessage = new string[] { ResourceLoader.GetCachedString(37711), ResourceLoader.GetCachedString(37567) };
        initialReturnMessage = new string[] { ResourceLoader.GetCachedString(37525), ResourceLoader.GetCachedString(37622) };
        expirationMessage = new string[] { ResourceLoader.GetCachedString(37593), ResourceLoader.GetCachedString(37407) };
        days = new string[] { ResourceLoader.GetCachedString(37444), ResourceLoader.GetCachedString(37296) };
        isBeforError = new string[] { ResourceLoader.GetCachedString(37355), ResourceLoader.GetCachedString(37367) };
        errorMessage = new string[] { ResourceLoader.GetCachedString(37342), ResourceLoader.GetCachedString(37124) };
        expirationMessageEnd = new string[] { ResourceLoader.GetCachedString(37192), ResourceLoader.GetCachedString(37025) };

        Reset();
        initializeLocalization();


    }

    /// <summary>
    /// The result is the startup folder, a separator taken from resources and the file name; both
    /// reading and writing the settings use this one path.
    /// </summary>
    private string directoryConfigString()
    {
        string filePath = Application.StartupPath + ResourceLoader.GetCachedString(36999) + getFileName();
        return filePath;
    }

    /// <summary>
    /// Falls back to the static default name when LicenceFileName was never set, and keeps that
    /// value for later calls.
    /// </summary>
    private string getFileName()
    {

        if (this.fileName.Length == 0)
            this.fileName = file;

        return this.fileName;


    }

    /// <summary>
    /// Updates both the instance name and the shared settings object. readSettings and
    /// setBasicValues later replace settings.FileName with the full path from
    /// directoryConfigString.
    /// </summary>
    public string LicenceFileName
    {
        set
        {
            fileName = value;
            settings.FileName = value;
        }
    }

    public bool PersistProgramName
    {
        set { persistProgramName = value; }
    }

    public bool PersistVersionNumber
    {
        set { persistVersionNumber = value; }
    }

    public bool PersistNote
    {
        set { persistNote = value; }
    }

    public string PublicProgramName
    {
        get { return progName; }
        set { progName = value; }
    }

    public string PublicVersionNumber
    {
        get { return versionNumber; }
        set { versionNumber = value; }
    }

    public string Note
    {
        get { return publicNote; }
        set { publicNote = value; }
    }
    public string SecretProgramNameString
    {
        set { secretProgramNameString = value; }
    }

    public string SecretVersionNumberString
    {
        set { secretVersionNumberString = value; }
    }


    /// <summary>
    /// The first call runs the private constructor, which also loads the localization files.
    /// </summary>
    public static Security GetInstance()
    {
        if (_securityInstance == null)
        {
            _securityInstance = new Security();
        }

        return _securityInstance;

    }

    public void HandleError(Exception ex)
    {
    }



    /// <summary>
    /// Creates the Localization object, reads the language from Tekla settings and builds the
    /// localization file path from a Tekla advanced option plus a file name. It loads that file
    /// into both the Tekla form localizer and this object. Any failure is swallowed and leaves
    /// whatever Language was already set, which is why every caller tests Language for null before
    /// calling GetText.
    /// </summary>
    private void initializeLocalization()
    {
        // Starts empty and is filled through the ref parameter of GetTeklaAdvancedOption before
        // the file name is appended.
        string file = "";

        Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);

        localization = new Localization();


        try
        {
            localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue(ResourceLoader.GetCachedString(37790));

            string option = ResourceLoader.GetCachedString(37783);
            Misc.GetTeklaAdvancedOption(option, ref file);
            file = System.IO.Path.Combine(file, ResourceLoader.GetCachedString(36997));
            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.LoadFile(file);
            localization.LoadFile(file);

            localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue(ResourceLoader.GetCachedString(37790));
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Restores every caller-set option to its default. The fresh keyword list drops words added by
    /// earlier ObtainPermission calls.
    /// </summary>
    public void Reset()
    {
        persistProgramName = persistVersionNumber = persistNote = false;
        fileName = string.Empty;
        secretProgramNameString = secretVersionNumberString = progName = versionNumber = string.Empty;
        publicNote = string.Empty;
        returnMessage = string.Empty;

        keyWords = new List<string>();

        licenceKey = string.Empty;
    }

    /// <summary>
    /// Appends a suffix to the drive letter to form the path passed to the Win32
    /// GetVolumeInformation call; only the serial number is used. serialNum starts at 0 and keeps
    /// that value unless the API writes it; an exception also gives 0 and shows its message.
    /// </summary>
    private uint getVolumeSerial(string drive)
    {
        uint serialNum = 0, maxCompLen = 0, flags = 0;
        StringBuilder volname = new StringBuilder(256);
        StringBuilder fstype = new StringBuilder(256);

        drive += ResourceLoader.GetCachedString(37117);
        try
        {
            GetVolumeInformation(drive, volname, (uint)volname.Capacity,
                                 ref serialNum, ref maxCompLen, ref flags, fstype,
                                 (uint)fstype.Capacity);

        }
        catch (Exception e)
        {
            serialNum = 0;
            MessageBox.Show(e.Message);
        }

        return serialNum;
    }
    /// <summary>
    /// Builds the expected check value from the volume serial and a checksum of the key text, then
    /// compares it with the given serial. Example: volume serial 123456789 gives idVolEncode
    /// 123454825, its last four digits 4825 give idInt 33775, and idInt / 7 * 4 gives 19300 for the
    /// second part. Any exception, such as an unparsable substring, yields false with a message
    /// box.
    /// </summary>
    private bool isAthorized(string key, string keyDate, string serial)
    {
        DirectoryInfo dir = new DirectoryInfo(Application.StartupPath);
        bool result = false;
        // The root of the startup folder's path begins with the drive letter, which is its first
        // character.
        string driv = dir.Root.ToString();

        string drv;
        drv = driv[0].ToString();

        try
        {
            uint id = getVolumeSerial(drv);

            // The subtraction is unsigned, so a serial below 1964 wraps to a large value. A result
            // under 1000 has fewer than four digits, which makes Substring throw and the check
            // fail.
            uint idVolEncode = id - 1964;
            int idIntNo = int.Parse(idVolEncode.ToString().Substring(idVolEncode.ToString().Length - 4, 4)) * 7;
            int idInt = idIntNo;
            key = key.ToUpper();
            string aux = key + keyDate.Substring(0, 1);
            // The sum adds the character codes of the upper-cased key and of the first character
            // of keyDate, so both the key and the date string change the expected value.
            int sum = 0;

            for (int i = 0; i < aux.Length; i++)
                sum = sum + aux[i];

            // idVolEncode is a uint and idInt and sum are ints, so C# evaluates this difference as
            // a long. The result can be negative before it is formatted.
            string keyVerify = (idVolEncode - idInt - 3 * sum).ToString(ResourceLoader.GetCachedString(37104));

            string keyDif = ((idInt / 7) * 4 + 5 * sum).ToString(ResourceLoader.GetCachedString(37110));

            keyVerify += '-' + keyDif;

            keyVerify = keyVerify.ToUpper();

            string keyInput = serial.ToUpper();

            // Both sides are upper-cased first, so a serial typed in lower case still matches.
            if (keyVerify.CompareTo(keyInput) == 0)
                result = true;
        }

        catch (Exception e)
        {
            result = false;
            MessageBox.Show(e.Message);
        }

        return result;
    }

    /// <summary>
    /// Needs at least three semicolon-separated fields after decoding, for example
    /// "A;B;31.12.2030;check": the last field is the check value, the one before it is an expiry
    /// date or a no-date marker, and every earlier field is a product keyword. Fewer fields give
    /// errorMessage, and any exception gives initialReturnMessage. It returns true at the first
    /// keyword that matches; if none matches it returns false without setting returnMessage.
    /// </summary>
    public bool AdvancedCheckSerialNumber(string serialNumber, bool showWindows)
    {
        try
        {

            string number = DecodifyText(serialNumber);



            string[] keyList = number.Split(';');

            if (keyList.Length > 2)
            {
                // The check value is computed from fixed resource strings, not from the key's own
                // fields, so it depends only on the drive's volume serial.
                if (!isAthorized(ResourceLoader.GetCachedString(37109), ResourceLoader.GetCachedString(37057), keyList[keyList.Length - 1]))
                {
                    if (localization.Language != null)
                        initialReturnMessage[0] = localization.GetText(initialReturnMessage[0]);
                    SetLocalization(initialReturnMessage);
                    returnMessage = initialReturnMessage[0];

                    return false;
                }

                DateTime actualDate = DateTime.MaxValue;
                DateTime dateKey = DateTime.MaxValue;

                bool dateIsAvailable = false;

                if (keyList[keyList.Length - 2] != ResourceLoader.GetCachedString(37063))
                {
                    actualDate = ActualDate.GetDate();
                    int[] dateInt = new int[3];
                    // The date is read as day.month.year, so "31.12.2030" becomes day 31, month
                    // 12, year 2030. A field with fewer than three parts or with non-numeric parts
                    // throws and reaches the catch below.
                    string[] dateString = keyList[keyList.Length - 2].Split('.');

                    for (int i = 0; i < 3; i++)
                    {
                        dateInt[i] = Convert.ToInt32(dateString[i]);
                    }

                    dateKey = new DateTime(dateInt[2], dateInt[1], dateInt[0]);

                    // GetDate returns today at midnight, so a key stays valid through its whole
                    // expiry day and fails from the next day on.
                    if (actualDate > dateKey)
                    {
                        if (localization.Language != null)
                            isBeforError[0] = localization.GetText(isBeforError[0]);
                        SetLocalization(isBeforError);
                        returnMessage = isBeforError[0] + ResourceLoader.GetCachedString(37119) + keyList[keyList.Length - 2];

                        return false;

                    }

                    dateIsAvailable = true;

                }

                for (int i = 0; i < keyList.Length - 2; i++)
                {
                    bool find = false;

                    foreach (string str in keyWords)
                        if (str.CompareTo(keyList[i]) == 0) { find = true; break; }

                    // A field equal to the special resource value is accepted whatever keywords
                    // are configured.
                    if (find || (keyList[i] == ResourceLoader.GetCachedString(37074)))
                    {
                        // The expiry warning is considered only when the key has a date and
                        // windows are allowed; DateKey may then show it on another thread.
                        if (dateIsAvailable && showWindows)
                        {
                            if (localization.Language != null)
                                validityMessage[0] = localization.GetText(validityMessage[0]);
                            SetLocalization(validityMessage);
                            returnMessage = validityMessage[0] + ResourceLoader.GetCachedString(37119) + keyList[keyList.Length - 2];
                            DateKey(actualDate, dateKey);
                        }
                        return true;
                    }

                }

                return false;
            }

        }
        catch (Exception)
        {
            if (localization.Language != null)
                initialReturnMessage[0] = localization.GetText(initialReturnMessage[0]);
            SetLocalization(initialReturnMessage);
            returnMessage = initialReturnMessage[0];
            return false;
        }

        if (localization.Language != null)
            errorMessage[0] = localization.GetText(errorMessage[0]);
        SetLocalization(errorMessage);
        returnMessage = errorMessage[0];
        return false;



    }

    /// <summary>
    /// Picks a warning level from how far away the expiry is: 14 to 30 days, 7 to 14 days, or 7
    /// days or fewer. Each level is tested in turn and the first match returns, so exactly 14 or 7
    /// days falls into the earlier level. Example: today 1 Jan and expiry 20 Jan gives dateExp 31
    /// Jan ≥ 20 Jan and dateExp1 15 Jan ≤ 20 Jan, which is the first level. Expiry on 10 Jan gives
    /// the second and expiry on 5 Jan the third. More than 30 days shows nothing.
    /// </summary>
    private void DateKey(DateTime actualDate, DateTime dateKey)
    {
        // CreateSubKey opens the key, or creates it if missing, so the flag reads below get a key
        // object even on first use.
        RegistryKey reg_key = Registry.CurrentUser.CreateSubKey(registrySubKey);

        DateTime dateExp = actualDate.AddDays(30);
        DateTime dateExp1 = actualDate.AddDays(14);
        DateTime dateExp2 = actualDate.AddDays(7);

        DirectoryInfo dir = new DirectoryInfo(Application.StartupPath);
        string driv = dir.Root.ToString();

        string drv;
        drv = driv[0].ToString();
        uint idVol;
        idVol = getVolumeSerial(drv);

        // Uses the same derivation as isAthorized; both values are put into the warning text.
        uint idVolEncode = idVol - 1964;
        int idIntNo = int.Parse(idVolEncode.ToString().Substring(idVolEncode.ToString().Length - 4, 4)) * 7;
        int idInt = idIntNo;

        if (localization.Language != null)
        {
            expirationMessage[0] = localization.GetText(expirationMessage[0]);
            expirationMessageEnd[0] = localization.GetText(expirationMessageEnd[0]);
        }

        SetLocalization(expirationMessage);
        SetLocalization(expirationMessageEnd);

        string messageTypeIsVerify = expirationMessage[0] + ResourceLoader.GetCachedString(37119) + Environment.NewLine
            + idVolEncode + ResourceLoader.GetCachedString(36899) + idInt + Environment.NewLine + expirationMessageEnd[0];

        if (dateExp >= dateKey && dateExp1 <= dateKey)
        {
            // A flag is stored as the text of a bool. A missing value makes the cast string null,
            // and Convert.ToBoolean(null) is false, so the second test shows the warning when no
            // flag has been written yet.
            if (Convert.ToBoolean((string)reg_key.GetValue(ResourceLoader.GetCachedString(36897))) ||
                reg_key.GetValue(ResourceLoader.GetCachedString(36897)) == null)
            {
                SendAnEmail(actualDate, dateKey, messageTypeIsVerify, ResourceLoader.GetCachedString(36897));
            }

            return;
        }

        if (dateExp1 >= dateKey && dateExp2 <= dateKey)
        {
            if (Convert.ToBoolean((string)reg_key.GetValue(ResourceLoader.GetCachedString(36875))) ||
                reg_key.GetValue(ResourceLoader.GetCachedString(36875)) == null)
            {
                SendAnEmail(actualDate, dateKey, messageTypeIsVerify, ResourceLoader.GetCachedString(36875));
            }

            return;
        }

        if (dateExp2 >= dateKey)
        {
            if (Convert.ToBoolean((string)reg_key.GetValue(ResourceLoader.GetCachedString(36881))) ||
                reg_key.GetValue(ResourceLoader.GetCachedString(36881)) == null)
            {
                SendAnEmail(actualDate, dateKey, messageTypeIsVerify, ResourceLoader.GetCachedString(36881));
            }
        }
    }

    /// <summary>
    /// Packs the actual date, the expiry date, the message and the flag name into an ArrayList in
    /// the order ShowMessage reads them. The dialog then runs on its own thread while the check
    /// continues. Failures while starting the thread are ignored.
    /// </summary>
    private void SendAnEmail(DateTime dataActuala, DateTime dataKey, string message, string type)
    {
        try
        {
            mainThread = Thread.CurrentThread;

            ArrayList alMeth = new ArrayList();
            alMeth.Add(dataActuala);
            alMeth.Add(dataKey);
            alMeth.Add(message);
            alMeth.Add(type);

            Thread metoda;
            metoda = new Thread(this.ShowMessage);
            metoda.Start(alMeth);
        }
        catch (Exception)
        {
        }

    }

    /// <summary>
    /// Shows the warning modally on its own thread. If the user ticks the box, SetVisible stores
    /// false under that level's flag, and DateKey then skips that level.
    /// </summary>
    private void ShowMessage(object alMet)
    {


        MessageBoxDialog form = new MessageBoxDialog();


        form.MessageText = Met((DateTime)(alMet as ArrayList)[0], (DateTime)(alMet as ArrayList)[1]);

        form.EmailText = (alMet as ArrayList)[2] as string;

        form.TypeOfWarning = (alMet as ArrayList)[3] as string;

        form.Localization = localization;

        form.ShowDialog();

        if (form.CheckShow)
        {
            SetVisible(form.TypeOfWarning);
        }

    }

    /// <summary>
    /// Days are the whole days between the two dates, truncated. Example: 20 Jan minus 1 Jan gives
    /// 19 and uses the plural text; 1 or 0 days use the singular text, because only a value above 1
    /// selects the plural.
    /// </summary>
    private string Met(DateTime dateActual, DateTime dateKey)
    {
        TimeSpan timeSpan = dateKey - dateActual;

        int days = (int)timeSpan.TotalDays;
        string lang = localization.Language;

        if (lang != null)

        {
            this.days[0] = localization.GetText(this.days[0]);
            returnMessageExpDay[0] = localization.GetText(returnMessageExpDay[0]);
            returnMessageExpDays[0] = localization.GetText(returnMessageExpDays[0]);
        }

        SetLocalization(this.days);
        SetLocalization(returnMessageExpDay);
        SetLocalization(returnMessageExpDays);



        return this.days[0] + ResourceLoader.GetCachedString(37119) + days + ResourceLoader.GetCachedString(37119)
            + (days > 1 ? returnMessageExpDays[0] : returnMessageExpDay[0]) + ResourceLoader.GetCachedString(36986);
    }

    /// <summary>
    /// Shifts each character back by the matching character of a key string that repeats
    /// cyclically: x = c + 94 - k - 32, which is c - k + 62. When c and k are both printable ASCII
    /// (32 to 126), x lies between -32 and 156. One adjustment of 94 then brings it into 32 to 125;
    /// for example x = -32 becomes 62 and x = 156 becomes 62.
    /// </summary>
    private string DecodifyText(string msg)
    {
        string ch = ResourceLoader.GetCachedString(36984);
        string decodify = "";

        for (int i = 0; i < msg.Length; i++)
        {
            int x = msg[i] + 94 - ch[i % ch.Length] - 32;

            if (x < 32)
                x = x + 126 - 32;
            else
                if (x >= 126)
                x = x - 126 + 32;

            decodify = decodify + Convert.ToChar(x);

        }
        return decodify;
    }

    /// <summary>
    /// Writes the program name, version and note only when their persist flags are set; the licence
    /// key is written every time. It repoints the shared settings object to the full config path
    /// first, and it returns true on every path that doesn't throw.
    /// </summary>
    private bool setBasicValues()
    {
        Settings mySettings;
        mySettings = settings;
        mySettings.FileName = directoryConfigString();
        mySettings.Open();

        if (persistProgramName)
            mySettings.Write(ResourceLoader.GetCachedString(36942), progName);

        if (persistVersionNumber)
            mySettings.Write(ResourceLoader.GetCachedString(36954), versionNumber);

        mySettings.Write(ResourceLoader.GetCachedString(36946), licenceKey);

        if (persistNote)
            mySettings.Write(ResourceLoader.GetCachedString(38825), publicNote);

        mySettings.Save();

        return true;
    }

    /// <summary>
    /// Only reports whether the settings file exists at the configured path; nothing is written.
    /// </summary>
    private bool writeConfigFile()
    {
        return File.Exists(directoryConfigString());
    }


    /// <summary>
    /// Reads the stored key into licenceKey, with an empty default, only when the file exists;
    /// otherwise licenceKey is left unchanged and the method returns false.
    /// </summary>
    private bool readSettings()
    {
        bool result;

        string dir = directoryConfigString();

        settings.FileName = dir;

        result = File.Exists(dir);

        if (result)
        {
            settings.Open();
            licenceKey = settings.Read(ResourceLoader.GetCachedString(36946), "");
            return true;
        }

        return false;
    }

    /// <summary>
    /// Stores the key and one named flag. SetValue writes the bool as its text form, which DateKey
    /// reads back with Convert.ToBoolean.
    /// </summary>
    public bool SaveToRegistry(bool show_exp_dialog, string name)
    {
        bool result = false;

        try
        {
            RegistryKey reg_key = Registry.CurrentUser.CreateSubKey(registrySubKey);

            reg_key.SetValue(ResourceLoader.GetCachedString(38818), licenceKey);

            reg_key.SetValue(name, show_exp_dialog);


            result = true;
        }
        catch (Exception)
        {
            result = false;
        }

        return result;
    }

    /// <summary>
    /// Sets the general flag and all three warning-level flags to the same value, so a newly
    /// accepted key shows every expiry warning again.
    /// </summary>
    public bool SaveToRegistry(bool show_exp_dialog)
    {
        bool result = false;

        try
        {
            RegistryKey reg_key = Registry.CurrentUser.CreateSubKey(registrySubKey);

            reg_key.SetValue(ResourceLoader.GetCachedString(38818), licenceKey);

            reg_key.SetValue(ResourceLoader.GetCachedString(38821), show_exp_dialog);

            reg_key.SetValue(ResourceLoader.GetCachedString(36875), show_exp_dialog);
            reg_key.SetValue(ResourceLoader.GetCachedString(36881), show_exp_dialog);
            reg_key.SetValue(ResourceLoader.GetCachedString(36897), show_exp_dialog);


            result = true;
        }
        catch (Exception)
        {
            result = false;
        }

        return result;
    }

    /// <summary>
    /// OpenSubKey returns null when the subkey doesn't exist, and the next line then throws into
    /// the catch, so a missing key or a missing value both return false.
    /// </summary>
    private bool ReadFromRegistry()
    {
        bool result = false;

        try
        {

            RegistryKey reg_key = Registry.CurrentUser.OpenSubKey(registrySubKey);

            licenceKey = (string)reg_key.GetValue(ResourceLoader.GetCachedString(38818));

            if (licenceKey == null)
                result = false;
            else
                result = true;



        }
        catch (Exception)
        {
            result = false;
        }
        return result;
    }
    /// <summary>
    /// Turns off the flag with the given name; ShowMessage uses this for the warning level the user
    /// chose to hide.
    /// </summary>
    public void SetVisible(string write)
    {
        SaveToRegistry(false, write);
    }

    /// <summary>
    /// Uses the interactive form, so a failed check opens the serial-number dialog.
    /// </summary>
    public bool ObtainPermission()
    {
       
            return ObtainPermission(true);
    }

    /// <summary>
    /// Returns only the outcome of the stored-key check. When that fails and windows are allowed,
    /// the dialog thread is started and this method returns false at once, without waiting for the
    /// user's entry. Any exception also gives false.
    /// </summary>
    public bool ObtainPermission(bool showWindows)
    {
        bool result = false;

        licenceKey = string.Empty;
        returnMessage = string.Empty;

        try
        {
            string[] words = secretProgramNameString.Split(';');
            keyWords.AddRange(words);

            if (ReadFromRegistry())
                result = AdvancedCheckSerialNumber(licenceKey, showWindows);

            if (!result && showWindows)
            {
                mainThread = Thread.CurrentThread;

                Thread securityThread = new Thread(SecurityThread);
                securityThread.Start(showWindows);
            }
        }
        catch (Exception)
        {
        }

        return result;
    }

    /// <summary>
    /// Runs on its own thread. It first shows any pending message, then shows the dialog and checks
    /// the entered serial. licenceKey is set only after a successful check, because
    /// AdvancedCheckSerialNumber doesn't store the serial it tests. The field is cleared at the end
    /// so the next call opens a fresh dialog.
    /// </summary>
    public void SecurityThread(object showWindow)
    {
        try
        {
            if (serialNumberDialog != null)
            {
                try
                {
                    serialNumberDialog.BringToFront();
                }
                catch
                {
                }
            }
            else
            {
                serialNumberDialog = new SerialNumberDialog();
                serialNumberDialog.Localization = localization;

                if (returnMessage != "")
                    MessageBox.Show(returnMessage);

                serialNumberDialog.ShowDialog();

                if (serialNumberDialog.DialogResult == DialogResult.OK)
                {
                    bool valid = AdvancedCheckSerialNumber(serialNumberDialog.SerialNumber, (bool)showWindow);

                    if (valid)
                    {
                        licenceKey = serialNumberDialog.SerialNumber;
                        SaveToRegistry(true);
                    }

                    if (returnMessage != "")
                        MessageBox.Show(returnMessage);
                }

                serialNumberDialog = null;
            }
        }
        catch (ThreadAbortException ex)
        {
            threadAborted = true;
            HandleError(ex);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.ToString());
        }

        Environment.ExitCode = 0;
    }

    /// <summary>
    /// Falls back to index 1 when the text at index 0 has five or fewer characters, or when its
    /// first five characters equal a resource value; for example "abc" is replaced by the fallback.
    /// A text of exactly five characters takes the first branch, so Substring(0, 5) only runs on
    /// longer texts.
    /// </summary>
    private void SetLocalization(string[] texts)
    {
        if (texts[0].Length <= 5)
        {
            texts[0] = texts[1];
            return;
        }

        if (texts[0].Substring(0, 5) == ResourceLoader.GetCachedString(37647))
            texts[0] = texts[1];
    }
    }

    /// <summary>
    /// Supplies the current date used by the expiry check.
    /// </summary>
    public static class ActualDate
    {
        private const int Retries = 2;
        private static string[] timeServers;

        static ActualDate()
        {
            timeServers = new string[]
            {
                ResourceLoader.GetCachedString(38887),
                ResourceLoader.GetCachedString(38899),
                ResourceLoader.GetCachedString(38863),
                ResourceLoader.GetCachedString(38873),
                ResourceLoader.GetCachedString(38699),
                ResourceLoader.GetCachedString(38693),
                ResourceLoader.GetCachedString(38708),
                ResourceLoader.GetCachedString(38662),
                ResourceLoader.GetCachedString(38675),
                ResourceLoader.GetCachedString(38764),
                ResourceLoader.GetCachedString(38777),
                ResourceLoader.GetCachedString(38730),
                ResourceLoader.GetCachedString(38725)
            };
        }

        /// <summary>
        /// Returns the local date with the time at midnight, so the expiry comparison works in
        /// whole days.
        /// </summary>
        public static DateTime GetDate()
        {
            return DateTime.Today;
        }

        private static DateTime GetNetworkDate(string server)
        {
            string response;

            try
            {
                StreamReader reader = new StreamReader(new TcpClient(server, 13).GetStream());
                response = reader.ReadToEnd();
                reader.Close();
            }
            catch (Exception)
            {
                return DateTime.MinValue;
            }

            if (response.Substring(38, 9) != ResourceLoader.GetCachedString(38891))
                return DateTime.MinValue;

            if (response.Substring(30, 1) != ResourceLoader.GetCachedString(38881))
                return DateTime.MinValue;

            int julianDay = int.Parse(response.Substring(1, 5));
            int year = int.Parse(response.Substring(7, 2));
            int month = int.Parse(response.Substring(10, 2));
            int day = int.Parse(response.Substring(13, 2));
            int.Parse(response.Substring(16, 2));
            int.Parse(response.Substring(19, 2));
            int.Parse(response.Substring(22, 2));

            if (julianDay < 15020)
                return DateTime.MinValue;

            if (julianDay > 51544)
                year += 2000;
            else
                year += 1900;

            return new DateTime(year, month, day, 0, 0, 0);
        }
    }
}
