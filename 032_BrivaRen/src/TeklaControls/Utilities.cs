using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;

using Tekla.Structures.Model.UI;
using Tekla.Structures.Solid;
using Tekla.Structures.Dialog.UIControls;

namespace TeklaControls
{
    /// <summary>
    /// Provides the user interface language.
    /// </summary>
    public class Language
    {
        /// <summary>
        /// Returns Tekla U.I. language from environment variable if possible.
        /// </summary>
        public static string GetTeklaStructuresLanguage()
        {
            string lng = EnvironmentVariables.GetEnvironmentVariable("XS_LANGUAGE");
            // An unset or empty variable falls back to "ENGLISH".
            if (lng == null || lng == "") lng = "ENGLISH";
            return lng;
        }
    }

    /// <summary>
    /// Formats and parses strings to distance lists, doubles and integers.
    /// </summary>
    public class Parsers
    {
        private static NumberFormatInfo numFormat;
        private const string DecSep = ".";
        private const string GroupSep = ",";

        /// <summary>
        /// Fixed separators make parsing independent of the current culture: "1.5" is 1.5 even
        /// where the culture uses a decimal comma.
        /// </summary>
        static Parsers()
        {
            numFormat = new NumberFormatInfo();
            numFormat.NumberDecimalSeparator = DecSep;
            numFormat.NumberGroupSeparator = GroupSep;
            numFormat.CurrencyDecimalSeparator = DecSep;
            numFormat.CurrencyGroupSeparator = GroupSep;
            numFormat.PercentDecimalSeparator = DecSep;
            numFormat.PercentGroupSeparator = GroupSep;
        }

        /// <summary>
        /// Returns a list of doubles from a distance list string like 3*200 100 == { 200, 200, 200, 100 }
        /// </summary>
        public static List<double> DistanceListToList(string text)
        {
            // A null text throws here, before any parsing.
            text = text.Trim();
            // Only spaces separate items. Runs of spaces collapse, and a tab does not split.
            string[] items = text.Split(new char[] { ' '}, StringSplitOptions.RemoveEmptyEntries);
            List<double> values = new List<double>();
            for (int i = 0; i < items.Length; i++)
            {
                // If the value is a "repeating" value
                if (items[i].IndexOf('*') >= 0)
                {
                    // An unparseable count becomes 1 and an unparseable value 0. "x*200" gives
                    // {200}, "3*" gives {0, 0, 0}, and "2*3*4" gives {3, 3}. A negative count adds
                    // nothing.
                    int count = ParseInt(items[i].Split('*')[0], 1);
                    double value = ParseDouble(items[i].Split('*')[1]);
                    for (int x = 0; x < count; x++) values.Add(value);
                    continue; // Go to the next one
                }
                // If the value is not repeating
                double val = ParseDouble(items[i], double.MinValue);
                if (val == double.MinValue) continue; // Just pass if some error
                values.Add(val);
            }
            return values;
        }

        /// <summary>
        /// Returns an array of doubles from a distance list string like 3*200 100 == { 200, 200, 200, 100 }
        /// </summary>
        public static double[] DistanceListToArray(string text)
        {
            return DistanceListToList(text).ToArray();
        }

        /// <summary>
        /// Parses a double with point "." sign
        /// </summary>
        public static double ParseDouble(string text)
        {
            return ParseDouble(text, 0);
        }

        /// <summary>
        /// Parses a double with point "." sign. Returns "def" if conversion fails.
        /// </summary>
        public static double ParseDouble(string text, double def)
        {
            // Default double styles accept the ',' group separator, so "1,000.5" gives 1000.5.
            // Null or bad text returns def.
            try { return double.Parse(text, numFormat); } catch { return def; }
        }

        /// <summary>
        /// Parses an int with comma "," sign
        /// </summary>
        public static int ParseInt(string text)
        {
            return ParseInt(text, 0);
        }

        /// <summary>
        /// Parses an int with comma "," sign. Returns "def" if operation fails.
        /// </summary>
        public static int ParseInt(string text, int def)
        {
            // Default integer style rejects group separators, so "1,000" returns def. "12" gives
            // 12.
            try { return int.Parse(text, numFormat); } catch { return def; }
        }
    }
}
