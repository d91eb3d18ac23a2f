/*
 * Keeps named string, int, bool and double values in the appSettings section of a configuration
 * file chosen by path, with a default path from PayloadLoader.GetStoredString. Open must run
 * first: until it succeeds, writes are dropped and reads return the caller's default. Doubles are
 * stored with '.' as the decimal separator whatever the current culture, using a flag set once at
 * construction, and are converted back on read. Save persists changes; if saving fails it reopens
 * the file and reapplies the pending values.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Configuration;

namespace pelnovel
{
    public class Settings
    {
        string fileName = PayloadLoader.GetStoredString(32444);
        System.Configuration.Configuration configuration;
        /// <summary>
        /// True when the current culture writes decimals with a comma; FormatDouble and ParseDouble
        /// swap separators only in that case.
        /// </summary>
        bool _useComma=false;
        public Settings()
        {
            CheckSeparator();
        }
        public Settings(string file)
        {
            fileName = file;
            CheckSeparator();
        }
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
        public void Open()
        {
            try
            {
                ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
                fileMap.ExeConfigFilename = fileName;
                configuration = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
            }
            catch (Exception)
            {
                // When the file cannot be opened, an existing file is deleted and Open retried on
                // the fresh path; otherwise configuration keeps its earlier value, which is null
                // on the first call.
                try
                {
                    if (File.Exists(fileName))
                    {
                        File.Delete(fileName);
                        Open();
                    }
                }
                catch
                {
                }
            }
        }
        public void Save()
        {
            if (configuration != null)
            {
                try
                {
                    configuration.Save();
                }
                catch
                {
                    // The old collection is held before Open replaces configuration, so each key
                    // can be copied into the reopened file; an exception from the second save
                    // reaches the caller.
                    KeyValueConfigurationCollection pending = configuration.AppSettings.Settings;
                    Open();
                    foreach (string key in pending.AllKeys)
                        WriteValue(key, pending[key].Value);
                    configuration.Save();
                }
            }
        }
        public void Write(string name, string value)
        {
            WriteValue(name, value);
        }
        public void Write(string name, int value)
        {
            WriteValue(name, value.ToString());
        }
        public void Write(string name, bool value)
        {
            WriteValue(name, value.ToString());
        }
        public void Write(string name, double value)
        {
            WriteValue(name, FormatDouble(value));
        }
        public string Read(string name, string defaultValue)
        {
            return ReadValue(name, defaultValue);
        }
        public int Read(string name, int defaultValue)
        {
            // The default applies only to a missing key; a stored value that is not an integer
            // makes int.Parse throw.
            return int.Parse(ReadValue(name, defaultValue.ToString()));
        }
        public bool Read(string name, bool defaultValue)
        {
            return bool.Parse(ReadValue(name, defaultValue.ToString()));
        }
        public double Read(string name, double defaultValue)
        {
            return ParseDouble(ReadValue(name, FormatDouble(defaultValue)));
        }
        void WriteValue(string name, string value)
        {
            if (configuration != null)
            {
                // The indexer gives null for an absent name, so Add runs only for new names and
                // never adds a duplicate key.
                KeyValueConfigurationElement element = configuration.AppSettings.Settings[name];
                if (element != null)
                    element.Value = value;
                else
                    configuration.AppSettings.Settings.Add(name, value);
            }
        }
        string ReadValue(string name, string defaultValue)
        {
            if (configuration != null)
            {
                KeyValueConfigurationElement element = configuration.AppSettings.Settings[name];
                if (element != null)
                    return element.Value;
            }
            return defaultValue;
        }
        void CheckSeparator()
        {
            // 0.1m formats as "0.1" or "0,1", so index 1 holds the culture's decimal separator.
            string text = (0.1m).ToString();
            {
                switch (text[1])
                {
                    case ',':
                        _useComma = true;
                        break;
                    default:
                        break;
                }
            }
        }
        string FormatDouble(double value)
        {
            string text = value.ToString();
            if (_useComma)
            {
                // With a comma culture, 2.5 formats as "2,5" and is stored as "2.5".
                text = text.Replace(',', '.');
            }
            return text;
        }
        double ParseDouble(string value)
        {
            // Reverses FormatDouble: "2.5" becomes "2,5" before parsing in the current culture.
            if (_useComma)
                value = value.Replace('.', ',');
            return double.Parse(value);
        }
    }
}
