using System;
using System.Configuration;
using System.IO;

/// <summary> Основной класс для работы с настроечным конфигурационным файлом. </summary>
public sealed class ConfigStore  // Класс для работы с Файлом Установок ПРОГРАММЫ.
{
    private Configuration myConfiguration;
    /// <summary>
    /// Captured once when the instance is built, from the current culture; a later culture change
    /// is not picked up by this instance.
    /// </summary>
    private bool isSeparatorComa; // флаг, что стоит разделитель в виде запятой,если нет то точка.
    private string configFilePath = "Config.config";

    public ConfigStore()
    {
        // Must run before any double is read or written, since both conversions depend on the flag
        // it sets.
        InitializeSeparators();
    }

    public ConfigStore(string path)
    {
        this.configFilePath = path;
        InitializeSeparators();
    }

    /// <summary>Получить текущий путь к конфигурационному файлу.</summary>
    public string GetFilePath()
    {
        return this.configFilePath;
    }

    /// <summary>Используется, если путь конфигурационного файла, отличается от пути по умолчанию.</summary>
    public void SetFilePath(string path)
    {
        this.configFilePath = path;
    }

    /// <summary>Открыть конфигурационный файл для его дальнейшей работы.</summary>
    public void OpenConfiguration()
    {
        try
        {
            // Get the full file path for specified user.config.
            ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
            fileMap.ExeConfigFilename = configFilePath;  // set user.config path

            // A missing file opens as an empty configuration, which Save then creates.
            myConfiguration = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
        }
        catch (Exception)  // Файл поврежден - удалить и открыть заново.
        {
            try
            {
                // A file that fails to load is deleted and opened again empty. When no file exists
                // the retry stops here, so the recursion ends after one delete; myConfiguration
                // then keeps its previous value.
                if (System.IO.File.Exists(configFilePath))
                {
                    File.Delete(configFilePath);
                    OpenConfiguration();
                }
            }
            catch { }
        }
    }

    /// <summary>Сохранить изменения в конфигурационном файле.</summary>
    public void SaveConfiguration()
    {
        if (myConfiguration != null)
        {
            try
            {
                myConfiguration.Save();
            }
            catch
            {
                // Keeps this instance's entries before the object is replaced and writes them over
                // the reread file, so a save rejected by the file on disk is retried once; a
                // second failure propagates to the caller.
                KeyValueConfigurationCollection pending = myConfiguration.AppSettings.Settings;
                OpenConfiguration();  // Перечитать файл в текущую структуру
                foreach (KeyValueConfigurationElement item in pending)
                {
                    ChangeUserValue(item.Key, item.Value);
                }
                myConfiguration.Save();   // Сохранить в нем изменения.
            }
        }
    }

    #region Представление установок разных типов.
    /// <summary>Задать/Обновить пользовательскую строковую настройку.</summary>
    public void SetStringValue(string key, string value)
    {
        ChangeUserValue(key, value);
    }

    /// <summary>Задать/Обновить пользовательскую целочисленную настройку.</summary>
    public void SetIntValue(string key, int value)
    {
        ChangeUserValue(key, value.ToString());
    }

    /// <summary>Задать/Обновить пользовательскую логическую настройку.</summary>            
    public void SetBoolValue(string key, bool value)
    {
        ChangeUserValue(key, value.ToString());
    }

    /// <summary>Задать/Обновить пользовательскую  double настройку.</summary>
    public void SetDoubleValue(string key, double value)
    {
        ChangeUserValue(key, DoubleToString(value));
    }

    /// <summary>Получить строковое значение по ключу в файле. Или значение по умолчанию.</summary>
    public string GetStringValue(string key, string defaultValue)
    {
        return GetUserValueT(key, defaultValue);
    }

    /// <summary>Получить целочисленное значение по ключу в файле. Или значение по умолчанию.</summary>
    public int GetIntValue(string key, int defaultValue)
    {
        // The default applies only when the key is absent or nothing is open; a stored value that
        // is not an integer makes Int32.Parse throw.
        return Int32.Parse(GetUserValueT(key, defaultValue.ToString()));
    }

    /// <summary>Получить логическое значение по ключу в файле. Или значение по умолчанию.</summary>            
    public bool GetBoolValue(string key, bool defaultValue)
    {
        // Stored text must be "True" or "False" in any case, the form SetBoolValue writes.
        return Boolean.Parse(GetUserValueT(key, defaultValue.ToString()));
    }

    /// <summary>Получить double значение по ключу в файле. Или значение по умолчанию.</summary>
    public double GetDoubleValue(string key, double defaultValue)
    {
        return StringToDouble(GetUserValueT(key, DoubleToString(defaultValue)));
    }

    #endregion

    #region Доячки.

    /// <summary>
    /// Does nothing until OpenConfiguration has succeeded; changes stay in memory until
    /// SaveConfiguration.
    /// </summary>
    void ChangeUserValue(string key, string value)  // ОБЩАЯ ОБРАБОТКА СТРОК.
    {
        if (myConfiguration != null)
        {
            KeyValueConfigurationElement customSetting = myConfiguration.AppSettings.Settings[key];

            if (customSetting != null)
            {
                customSetting.Value = value;
            }
            else
            {
                myConfiguration.AppSettings.Settings.Add(key, value);
            }
        }
    }

    string GetUserValueT(string key, string defaultValue)  // ОБЩАЯ ОБРАБОТКА чтения.
    {
        if (myConfiguration != null)
        {
            //get the desired key

            KeyValueConfigurationElement customSetting = myConfiguration.AppSettings.Settings[key];
            // If point exists return field value else return default
            // value.
            if (customSetting != null)
            {
                return customSetting.Value;
            }
        }
        return defaultValue;
    }

    /// <summary>
    /// Formats 0.1 in the current culture and looks at its second character: "0.1" leaves the flag
    /// false, "0,1" sets it.
    /// </summary>
    void InitializeSeparators()  // Инициализовать разделители дробной части
    {
        String temp = (0.1).ToString();
        char a = temp[1];

        if (a == ',')
        {
            isSeparatorComa = true;
        }
    }

    //******* ОБРАБОТКА ФОРМАТА ДАННЫХ с разделителями политки ДЛЯ ДАННЫХ. ********
    private String DoubleToString(double value) // Записать в файл double значения с разделителя в зависимости от региона.
    {
        // The file always holds a point: under a comma culture 2.5 formats as "2,5" and is written
        // as "2.5".
        string bodyDouble = value.ToString();
        if (isSeparatorComa)
        {
            bodyDouble = bodyDouble.Replace(',', '.');
        }
        return bodyDouble;
    }

    /// <summary>
    /// Reverses DoubleToString: "2.5" becomes "2,5" before parsing under a comma culture.
    /// </summary>
    double StringToDouble(string value)  // Получить из файла double значения с разделителя в зависимости от региона.
    {
        if (isSeparatorComa)
        {
            value = value.Replace('.', ',');
        }
        return Double.Parse(value);
    }
    #endregion
}
