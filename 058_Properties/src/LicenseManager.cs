/*
 * Decides whether the program is licensed, and keeps the state in the one instance that
 * GetInstance returns. CheckLicense tries a key from the current user's registry, then one from
 * the config file in the startup folder, then one typed into LicenseKeyForm. Each key gets two
 * checks. licenceValidator compares the key with a code derived from the system drive's volume
 * serial. ValidateLicense decodes the key with Decrypt and checks its hash, expiry date and
 * product fields. statusMessage carries the last outcome to callers, and a key accepted from the
 * dialog is saved to the registry and, through ConfigStore, to the config file.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

using Microsoft.Win32;
using System.Windows.Forms;

public sealed class LicenseManager
{
    /// <summary>
    /// Created by the first GetInstance call; the constructor is private, so GetInstance is the
    /// only way to obtain an instance.
    /// </summary>
    static LicenseManager instance;

    [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation")]
    private static extern long GetVolumeInformation(
            string PathName,
            System.Text.StringBuilder VolumeNameBuffer,
            UInt32 VolumeNameSize,
            ref UInt32 VolumeSerialNumber,
            ref UInt32 MaximumComponentLength,
            ref UInt32 FileSystemFlags,
            System.Text.StringBuilder FileSystemNameBuffer,
            UInt32 FileSystemNameSize);

    /// <summary>
    /// Every return path of ValidateLicense sets this text, and CheckLicense and MainForm show it
    /// in a message box.
    /// </summary>
    public string statusMessage = string.Empty;

    string productCode;
    string productSeed;
    string userName;
    string companyName;
    string projectName;

    /// <summary>
    /// These decide which of the user, company and project names SaveConfigFile writes; all three
    /// start false.
    /// </summary>
    bool includeUserName;
    bool includeCompany;
    bool includeProject;

    string configFileName;

    /// <summary>
    /// The key being checked or saved: ReadKeyRegistry and ReadConfigFileWithPath fill it,
    /// SaveToRegistry and SaveConfigFile write it out.
    /// </summary>
    public string licenseKey = string.Empty;  // Это переменная с хранением ключа.

    LicenseManager()
    {
        this.includeUserName = false;
        this.includeCompany = false;
        this.includeProject = false;
        this.configFileName = string.Empty;
        this.productCode = string.Empty;
        this.productSeed = string.Empty;
        this.userName = string.Empty;
        this.companyName = string.Empty;
        this.projectName = string.Empty;
        this.statusMessage = string.Empty;
    }

    static string registryPath = "Software\\Constrsoft";
    static string configFileNameDefault = "ccvx";

    /// <summary>
    /// One store shared by all instances; SaveConfigFile and ReadConfigFileWithPath reset its path
    /// to the full startup-folder path before opening it.
    /// </summary>
    static ConfigStore settings = new ConfigStore(configFileNameDefault); // Представление конфиг-файла.

    // ******  Конфиг-файл представлен в собственном представлении для облегчения чтения ********************
    string GetConfigFilePath()
    {
        // A bare name such as the default becomes a file directly in the executable's startup
        // folder.
        string path = System.Windows.Forms.Application.StartupPath + "\\" + GetCurrentConfigFileName();
        return path;
    }
    // ******  Конфиг-файл представлен в собственном представлении для облегчения чтения ********************

    string GetCurrentConfigFileName()
    {
        // An empty name falls back to the default and is stored, so later calls return it
        // directly.
        if ((this.configFileName.Length == 0))
        {
            this.configFileName = configFileNameDefault;
        }
        return configFileName;
    }

    public void SetConfigPath(string pathIn)
    {
        // The name is joined to the startup folder on the next save or read, which also overwrites
        // the store path set here.
        configFileName = pathIn;
        settings.SetFilePath(pathIn);
    }

    public void SetIncludeUserName(bool valueIn) { includeUserName = valueIn; }
    public void SetIncludeCompany(bool valueIn) { includeCompany = valueIn; }
    public void SetIncludeProject(bool valueIn) { includeProject = valueIn; }

    public string GetUserName()
    {
        return userName;
    }

    public void SetUserName(string nameIn)
    {
        userName = nameIn;
    }

    public string GetCompanyName()
    {
        return companyName;
    }

    public void SetCompanyName(string companyIn)
    {
        companyName = companyIn;
    }

    public string GetProjectName()
    {
        return projectName;
    }

    public void SetProjectName(string projectIn)
    {
        projectName = projectIn;
    }

    public void SetProductCode(string codeIn)
    {
        productCode = codeIn;
    }

    public void SetProductSeed(string seedIn)
    {
        productSeed = seedIn;
    }

    public static LicenseManager GetInstance()  // Возвращает Лицезию в виде SINGLETON'a.
    {
        if (instance == null) instance = new LicenseManager();
        return instance;
    }

    private uint getVolumeNum(string pathIn)  // Получение Кода Жесткого диска.
    {
        // Stays 0 if the native call throws, so the caller then derives its code from a serial of
        // 0.
        UInt32 serialNum = 0;
        UInt32 encNum = 0;
        StringBuilder volNameBuffer = new StringBuilder(256);
        UInt32 sysFlags = 0;
        StringBuilder sysNameBuffer = new StringBuilder(256);

        // Turns a drive letter such as "C" into the root path "C:\" that the volume query expects.
        pathIn = pathIn + ":\\";
        try
        {
            // Only the serial written through the ref argument is used; the name, flag and
            // file-system outputs are not read.
            GetVolumeInformation(
                pathIn,
                volNameBuffer,
                (UInt32)volNameBuffer.Capacity,
                ref serialNum,
                ref encNum,
                ref sysFlags,
                sysNameBuffer,
                (UInt32)sysNameBuffer.Capacity);
        }
        catch (Exception ex)
        {
            serialNum = 0;
            MessageBox.Show(ex.Message);
        }
        return (serialNum);
    }

    private bool licenceValidator(string ID, string idKey, string valLicence)
    {
        DirectoryInfo dirInfo = new DirectoryInfo(System.Windows.Forms.Application.StartupPath);
        bool flagLicence = false;
        string rt = dirInfo.Root.ToString();
        // The drive letter is the first character of the startup folder's root, so the serial
        // comes from the drive the program runs from.
        string disk = rt[0].ToString();

        try
        {
            uint serNum = getVolumeNum(disk);
            // Unsigned arithmetic, so a serial below 1964 wraps around to a large value instead of
            // going negative.
            uint serNum1 = (uint)(serNum - 1964);

            // The last four decimal digits times 7; for example serNum1 = 12343714 gives "3714"
            // and t = 25998. Fewer than four digits makes Substring throw, which ends in false
            // below.
            int t1 = Int32.Parse(serNum1.ToString().Substring(serNum1.ToString().Length - 4, 4)) * 7;
            int t = t1;
            ID = ID.ToUpper();

            // The upper-cased ID plus the first character of idKey; an empty idKey throws and the
            // check fails.
            string y = ID + idKey.Substring(0, 1);

            // c is the sum of the character codes; for example "AB" plus "C" gives 65 + 66 + 67 =
            // 198.
            int c = 0;
            for (int i = 0; i < y.Length; i++)
            {
                c += (int)y[i];
            }

            // Continuing the example with c = 198: 12343714 - 25998 - 594 = 12317122, and 3714 * 4
            // + 990 = 15846, so the expected key is "12317122-15846". "00000" only pads values
            // shorter than five digits.
            string initL = ((uint)(serNum1 - t - 3 * c)).ToString("00000");
            string finL = ((uint)(t / 7 * 4 + 5 * c)).ToString("00000");
            initL = initL + '-' + finL;

            initL = initL.ToUpper();
            // Both sides are upper-cased, so letter case in the entered key does not matter.
            string val = valLicence.ToUpper();

            if (initL.CompareTo(val) == 0)
            {
                flagLicence = true;
            }
        }
        catch (Exception except)
        {
            flagLicence = false;
            System.Windows.Forms.MessageBox.Show(except.Message);
        }
        return flagLicence;
    }

    public bool ValidateLicense(string licenceToValidate, bool strictCheck)
    {
        string decryptedLicences;
        string[] list;
        DateTime dtCurrent;
        string[] dtSub;
        int[] iSub = new int[3];

        try
        {
            // The decoded text is split on ';': the last field is the hash, the second-last is the
            // end date, and every earlier field is a product code.
            decryptedLicences = Decrypt(licenceToValidate);
            list = decryptedLicences.Split(';');

            // With three fields there is exactly one product field; anything shorter is treated as
            // no key entered.
            if (list.Length <= 2)
            {
                statusMessage = "Ключ не внесён, нажмите  УКАЗАТЬ  и введите его";
                return false;
            }

            // The hash field is checked against a fixed ID and seed, not against productCode and
            // productSeed.
            if (!licenceValidator("CopyPY", "SCRIPTS", list[list.Length - 1]))
            {
                statusMessage = "Данные поврежденны!\nНе правильный хэш-код ключа!";
                return false;
            }

            // A date field equal to this exact string skips the expiry check and the registry
            // warning.
            if (list[list.Length - 2] != "08022000")
            {
                dtCurrent = NetworkTime.GetNetworkTime();

                char[] ch2 = new char[1];
                ch2[0] = '.';
                // The date is read as day.month.year. Fewer than three parts, or non-numeric
                // parts, throw and end in the damaged-data message.
                dtSub = list[list.Length - 2].Split(ch2);

                for (int i = 0; i < 3; i++)
                {
                    iSub[i] = Convert.ToInt32(dtSub[i]);
                }

                DateTime dtEnd = new DateTime(iSub[2], iSub[1], iSub[0]);

                //CHECK IF LICENCE IS CONSISTANT
                if (dtCurrent > dtEnd)
                {
                    statusMessage = "ОТМЕНА\nЛицензия просрочена- ОКОНЧИЛАСЬ ВО: " + list[list.Length - 2];
                    return false;
                }

                //check if the licence change (required if we simply update the licence registry)
                RegistryKey hkcu = Registry.CurrentUser.CreateSubKey(registryPath);
                // SaveToRegistry stores the flag as the text of a bool; a missing value converts
                // to false, so no warning is shown.
                bool isLicenceUpdated = Convert.ToBoolean((string)hkcu.GetValue("Union"));
                if (isLicenceUpdated)
                {
                    // Warns when the end falls within 7 days. For example, 3 days left shows "3
                    // дней"; 1 or 0 days picks "день".
                    DateTime dt = dtCurrent.AddDays(7);  // Сегодня + 7 дней.
                    if (dt >= dtEnd)
                    {
                        TimeSpan dif = dtEnd - dtCurrent;  // Отличие в диапазоне ()
                        int days = (int)dif.TotalDays;
                        System.Windows.Forms.MessageBox.Show("ВНИМАНИЕ!!!\nОсталось " + days + ((days > 1) ? " дней." : " день.") +
                            "\nДля предотвращения блокировки приложения, купите и введите новый ключ.");
                        // Clears the update flag so later checks skip the warning; it also
                        // rewrites the stored key with the current licenseKey.
                        SaveToRegistry(false);
                    }
                }
            }
            // Without strictCheck the first product field is enough; with it, a field must equal
            // productCode or the fixed code. For example, in "A;B;date;hash" with productCode "B",
            // i = 0 fails and i = 1 passes.
            for (int i = 0; i < list.Length - 2; ++i)
            {
                if (!strictCheck || list[i] == productCode || list[i] == "16245315")
                {
                    statusMessage = "Лицензия верна по {ДАТА+КЛЮЧ} - ДО" + list[list.Length - 2];
                    return true;
                }
            }
        }
        catch (Exception)
        {
            statusMessage = "Данные поврежденны!\nНе правильный хэш-код ключа!";
            return false;
        }
        statusMessage = "Ключ не внесён, нажмите  УКАЗАТЬ  и введите его";
        return false;

    }

    /// <summary>
    /// Each character is shifted down by the matching character of the repeating key and brought
    /// back once, by 94, into the 32 to 125 range.
    /// </summary>
    private string Decrypt(string rawData)
    {
        string myKey = @"оллоя{пя92+@/)Нз§:НменИДЗЧС";
        string decrStr = string.Empty;
        for (int i = 0; i < rawData.Length; ++i)
        {
            int decrVal = rawData[i] + 94 - myKey[i % myKey.Length] - 32;
            if (decrVal < 32)
            {
                decrVal += 126 - 32;
            }
            else if (decrVal >= 126)
            {
                decrVal -= 126 - 32;
            }
            decrStr += Convert.ToChar(decrVal);
        }
        return decrStr;
    }

    /// <summary>Если указан "путь к файлу" то используется он.</summary>
    private bool SaveConfigFile()
    {
        // Always returns true. The user name is stored under "Date", the company under "ID" and
        // the project under "Old", each only when its flag is set; "Lic" is always written.
        string path = GetConfigFilePath();

        settings.SetFilePath(path);

        settings.OpenConfiguration();

        if (this.includeUserName)
        {
            settings.SetStringValue("Date", userName);
        }
        if (this.includeCompany)
        {
            settings.SetStringValue("ID", companyName);
        }
        settings.SetStringValue("Lic", licenseKey);
        if (this.includeProject)
        {
            settings.SetStringValue("Old", projectName);
        }
        settings.SaveConfiguration();

        return true;
    }

    /// <summary>Проверить наличие конфигурационного файла.</summary>
    private bool ReadConfigFile()
    {
        string path = GetConfigFilePath();

        // Checks only that the file exists, without opening it.
        bool ret = System.IO.File.Exists(path);

        return ret;
    }

    /// <summary>Прочитать ключ из конфигурационного файла.</summary>
    private bool ReadConfigFileWithPath()
    {
        bool ret = false;

        string path = GetConfigFilePath();

        settings.SetFilePath(path);

        ret = System.IO.File.Exists(path);

        if (ret)
        {
            settings.OpenConfiguration();

            // An empty string is returned when the file has no "Lic" entry, and ValidateLicense
            // then rejects it.
            licenseKey = settings.GetStringValue("Lic", "");

            return true;
        }

        return false;
    }

    /// <summary>Сохранить установки запуска в реестр.</summary>
    public bool SaveToRegistry(bool flag)
    {
        bool ret = false;

        try
        {
            // CreateSubKey opens the key or creates it. "Skeleton" holds the key, and "Union"
            // holds whether it was newly entered.
            RegistryKey hkcu = Registry.CurrentUser.CreateSubKey(registryPath);
            hkcu.SetValue("Skeleton", licenseKey);
            hkcu.SetValue("Union", flag);  // Флаг обновления.
            ret = true;
        }
        catch (Exception)
        {
            ret = false;
        }
        return ret;
    }

    /// <summary>Чтение установок запуска из реестра.</summary>
    private bool ReadKeyRegistry()
    {
        bool ret = false;

        try
        {
            // OpenSubKey returns null when the key is absent; the access that follows then throws
            // and the result is false.
            RegistryKey hkcu = Registry.CurrentUser.OpenSubKey(registryPath);
            licenseKey = (string)hkcu.GetValue("Skeleton");  // Лицензия берется из реестра ()
            if (licenseKey == null) ret = false;
            else ret = true;
        }
        catch (Exception)
        {
            ret = false;
        }
        return ret;
    }

    /// <summary>Проверить лицензию из реестра, файла или запросить ключ у пользователя.</summary>
    public bool CheckLicense()
    {
        bool ret = false;
        bool retReg = false, retFile = false;

        // Clears both values so a key or message left over from an earlier call cannot leak into
        // this one.
        licenseKey = statusMessage = string.Empty;
        statusMessage = string.Empty;
        try
        {
            if (ReadKeyRegistry())
            {
                // The registry key is checked twice: directly against the volume-derived code with
                // productCode and productSeed, and decoded with strict product matching.
                retReg = this.licenceValidator(this.productCode, this.productSeed, licenseKey);      // проверка из реестра
                retFile = this.ValidateLicense(licenseKey, true);	// Строгая проверка
            }

            if (!retReg && !retFile)
            {
                ret = ReadConfigFile();

                // ReadConfigFileWithPath loads the file's "Lic" value into licenseKey before both
                // checks run again.
                if (ret && !retReg && !retFile && ReadConfigFileWithPath())
                {
                    retReg = this.licenceValidator(this.productCode, this.productSeed, licenseKey);	// Light проверка
                    retFile = this.ValidateLicense(licenseKey, true);		// Строгая проверка
                }
            }

            // Reached only when neither source gave a passing key; the last failure message is
            // shown before the dialog.
            if (!retReg && !retFile)
            {
                if (statusMessage != string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show(statusMessage);
                }
                LicenseKeyForm dialog = new LicenseKeyForm();
                dialog.ShowDialog();

                if (dialog.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    retReg = this.licenceValidator(this.productCode, this.productSeed, dialog.GetRegistryKey());
                    retFile = this.ValidateLicense(dialog.GetRegistryKey(), true);
                    // Either check passing stores the key in the registry with the update flag
                    // set, and then in the config file.
                    if (retReg || retFile)
                    {
                        licenseKey = dialog.GetRegistryKey();
                        SaveToRegistry(true);
                        SaveConfigFile();
                    }
                    if (statusMessage != string.Empty)
                    {
                        System.Windows.Forms.MessageBox.Show(statusMessage);
                    }
                }
            }
        }
        catch (Exception exc)
        {
            System.Windows.Forms.MessageBox.Show(exc.Message);
        }

        // The result is true if either check passed.
        if (retReg) return (retReg);  // Исключительно по Реестру
        return (retFile);  //  и по Файлу.
    }
}
