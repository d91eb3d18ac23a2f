/*
 * Looks up configuration values by name and keeps each result in a static sorted list, so later
 * lookups of the same key do no file or model work. A lookup first asks the connected model's
 * advanced options. When there is no connection or the option is not read, it takes the process
 * environment variable. A matching line in a tekla_environment_variables.dat in the working
 * directory then overrides that value, and a matching line in the XSPROGRAM\XSUSERPROFILE folder
 * overrides it again. Failures still cache an empty string, so each key is read at most once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Tekla.Structures;

namespace TeklaControls
{
    /// <summary>
    /// Reads and caches Tekla Structures environment variables.
    /// </summary>
    public static class EnvironmentVariables
    {

        /// <summary>
        /// Stored values are never null: Add turns a null result into "" before storing it.
        /// </summary>
        private static SortedList<string, string> environmentVariableList = new SortedList<string, string>();

        /// <summary>
        /// Set SortedList of environment variables
        /// </summary>
        static EnvironmentVariables()
        {
            // Order matters here: the second file's path is built from these two cached keys.
            // While these two keys are being read, both are not yet in the list, so that file is
            // skipped for them.
            Add("XSPROGRAM");
            Add("XSUSERPROFILE");
        }

        /// <summary>
        /// Gets the value of the environment variable
        /// </summary>
        public static string GetEnvironmentVariable(string variableName)
        {
            if (environmentVariableList.ContainsKey(variableName))
                return environmentVariableList[variableName];

            // Add always stores something for the key, empty on failure, so the Get that follows
            // returns the value just cached.
            Add(variableName);
            return Get(variableName);
        }

        /// <summary>
        /// Adds the specified key
        /// </summary>
        public static void Add(string key)
        {
            // SortedList.Add throws on a duplicate key, so this early return keeps a key from
            // being stored twice.
            if (environmentVariableList.ContainsKey(key))
                return;

            string strEnvironmentVariableValue = string.Empty;
            
            try
            {
                bool connectedToModel;
                // The connection result alone decides whether advanced options are tried.
                ModelAccess.ConnectToModel(out connectedToModel);

                bool ReadAdvancedOption = false;
                if(connectedToModel)
                    ReadAdvancedOption = TeklaStructuresSettings.GetAdvancedOption(key, ref strEnvironmentVariableValue);

                // Fall back to the process environment and the environment files
                if (!connectedToModel || !ReadAdvancedOption)
                {
                    // This may be null when the variable is unset; the null is turned into ""
                    // further down.
                    strEnvironmentVariableValue = Environment.GetEnvironmentVariable(key);

                    if (File.Exists("tekla_environment_variables.dat"))
                    {
                        StreamReader environmentFileReader = File.OpenText("tekla_environment_variables.dat");

                        string line = environmentFileReader.ReadLine();
                        while (line != null)
                        {
                            // A line matches when the key is followed by "=", so the key "XS" does
                            // not match a line for "XS_FIRM". The first matching line is used.
                            if (line.StartsWith(key) && line.Substring(key.Length).TrimStart().StartsWith("="))
                            {
                                // The value is everything after the first "=".
                                strEnvironmentVariableValue = line.Substring(line.IndexOf("=") + 1);
                                // The value is not trimmed, so the line "XS_FIRM= C:\firm" yields
                                // " C:\firm" with its leading space.
                                break;
                            }
                            line = environmentFileReader.ReadLine();
                        }

                        environmentFileReader.Close();
                    }

                    // A match in this file replaces any value found earlier; when no line matches,
                    // the earlier value stays.
                    if (environmentVariableList.ContainsKey("XSPROGRAM") && environmentVariableList.ContainsKey("XSUSERPROFILE"))
                    {
                        string environmentFilename = environmentVariableList["XSPROGRAM"] + @"\" + environmentVariableList["XSUSERPROFILE"] + @"\tekla_environment_variables.dat";
                        if (File.Exists(environmentFilename))
                        {
                            StreamReader environmentFileReader = File.OpenText(environmentFilename);

                            string line = environmentFileReader.ReadLine();
                            while (line != null)
                            {
                                if (line.StartsWith(key) && line.Substring(key.Length).TrimStart().StartsWith("="))
                                {
                                    strEnvironmentVariableValue = line.Substring(line.IndexOf("=") + 1);
                                    break;
                                }
                                line = environmentFileReader.ReadLine();
                            }

                            environmentFileReader.Close();
                        }
                    }
                }

                strEnvironmentVariableValue = (strEnvironmentVariableValue == null) ? "" : strEnvironmentVariableValue;

                environmentVariableList.Add(key, strEnvironmentVariableValue);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message + "\n" + e.StackTrace);

                environmentVariableList.Add(key, "");
            }
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        public static string Get(string key)
        {
            // Get never triggers a lookup: keys not yet cached give an empty string.
            if (environmentVariableList.ContainsKey(key))
                return environmentVariableList[key];
            else
                return string.Empty;
        }
        
    }
}
