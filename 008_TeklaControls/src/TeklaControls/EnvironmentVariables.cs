/*
 * Resolves Tekla Structures environment settings by name and caches each result for the life of
 * the process. A value first comes from the process environment; a matching line in a fixed
 * environment file replaces it, and a match in a settings ini file built from two preloaded values
 * replaces it again. Unresolved or failed lookups are stored as empty strings, so callers receive
 * "" rather than null.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Model;
using System.Windows.Forms;
using System.IO;

namespace TeklaControls
{
    public static class EnvironmentVariables
    {
        /// <summary>
        /// Once a key is stored, its value is never re-read, even if the environment or files
        /// change later.
        /// </summary>
        private static SortedList<string, string> _envVariables = new SortedList<string, string>();

        /// <summary>
        /// The ini-file step in Add needs both of these keys cached. During the first call neither
        /// is cached and during the second only the first is, so the ini file is consulted only for
        /// keys added afterwards.
        /// </summary>
        static EnvironmentVariables()
        {
            Add(ResourceStrings.pg(29054));
            Add(ResourceStrings.pg(29048));
        }

        /// <summary>
        /// A miss resolves and caches the key through Add, then reads it back.
        /// </summary>
        public static string GetEnvironmentVariable(string variableName)
        {
            if (_envVariables.ContainsKey(variableName))
            {
                return _envVariables[variableName];
            }
            else
            {
                Add(variableName);
                return Get(variableName);
            }
        }

        public static void Add(string key)
        {
            if (_envVariables.ContainsKey(key))
                return;

            string value = string.Empty;

            try
            {
                bool connected;
                bool ready = false;

                ModelAccess.ConnectToModel(out connected);

                // ready is never set to true, so this branch runs whether or not the model
                // connection succeeded.
                if (!connected || !ready)
                {
                    value = Environment.GetEnvironmentVariable(key);

                    // TeklaStructures environmental file
                    if (File.Exists(ResourceStrings.pg(29041)))
                    {
                        StreamReader sr = File.OpenText(ResourceStrings.pg(29041));

                        string line = sr.ReadLine();
                        // A line whose name only starts with the key, such as key "AB" against a
                        // line beginning "ABC", fails the check because the rest of that line does
                        // not begin with the separator.
                        while (line != null)
                        {
                            // A line matches when the key is followed by the separator. The value
                            // starts after the first separator.
                            if (line.StartsWith(key) && line.Substring(key.Length).TrimStart().StartsWith(ResourceStrings.pg(29029)))
                            {
                                value = line.Substring(line.IndexOf(ResourceStrings.pg(29029)) + 1);
                                break;
                            }
                            line = sr.ReadLine();
                        }
                        sr.Close();
                    }
                    // Try load it also from Current environment under settings folder
                    if (_envVariables.ContainsKey(ResourceStrings.pg(29054)) && _envVariables.ContainsKey(ResourceStrings.pg(29048)))
                    {
                        string iniFile = _envVariables[ResourceStrings.pg(29054)] + ResourceStrings.pg(29027) + _envVariables[ResourceStrings.pg(29048)] + ResourceStrings.pg(28952);

                        if (File.Exists(iniFile))
                        {
                            StreamReader sr = File.OpenText(iniFile);

                            string line = sr.ReadLine();
                            while (line != null)
                            {
                                if (line.StartsWith(key) && line.Substring(key.Length).TrimStart().StartsWith(ResourceStrings.pg(29029)))
                                {
                                    value = line.Substring(line.IndexOf(ResourceStrings.pg(29029)) + 1);
                                    break;
                                }
                                line = sr.ReadLine();
                            }
                            sr.Close();
                        }
                    }
                }

                // Null means the variable is unset and no file line matched; it is stored as an
                // empty string.
                if (value == null) 
                    value = "";

                _envVariables.Add(key, value);
            }
            catch (Exception ex)
            {
                // The key is still cached as empty after an error, so the message box appears once
                // per key and later calls return "".
                MessageBox.Show(ex.Message + " StackTrace:" + ex.StackTrace);
                _envVariables.Add(key, "");
            }
        }

        /// <summary>
        /// Returns an empty string for a key that is not cached, without trying to resolve it.
        /// </summary>
        public static string Get(string key)
        {
            if (_envVariables.ContainsKey(key))
            {
                return _envVariables[key];
            }

            return string.Empty;
        }

    }

}
