using System;
using System.Collections.Generic;
using System.Globalization;

namespace pelnovel
{
    /// <summary>
    /// Input helpers of the plug-ins: defaults for values the dialog left unset
    /// (Constants.DEF, Constants.DEF_STR) and parsing of the list fields of the dialogs.
    /// </summary>
    public static class Input
    {
        private static readonly char[] ListSeparators = new char[] { ' ', '\t', ';' };

        /// <summary>Sets value to defaultValue when it is unset (Constants.DEF). Returns true when it did.</summary>
        public static bool Def(ref double value, double defaultValue)
        {
            if (value == Constants.DEF || double.IsNaN(value))
            {
                value = defaultValue;
                return true;
            }
            return false;
        }

        /// <summary>Sets value to defaultValue when it is unset (Constants.DEF). Returns true when it did.</summary>
        public static bool Def(ref int value, int defaultValue)
        {
            if (value == (int)Constants.DEF)
            {
                value = defaultValue;
                return true;
            }
            return false;
        }

        /// <summary>Sets value to defaultValue when it is unset (null or Constants.DEF_STR). Returns true when it did.</summary>
        public static bool Def(ref string value, string defaultValue)
        {
            if (value == null || value == Constants.DEF_STR)
            {
                value = defaultValue;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Parses numbers separated by spaces, tabs or ';' (decimal point '.'), e.g. "100 200;300".
        /// Items that are no numbers are skipped. The list is replaced by the values; returns their count.
        /// </summary>
        public static int ParseFloatList(string text, ref List<double> list)
        {
            List<double> values = new List<double>();
            foreach (string item in Split(text))
            {
                double value;
                if (TryParse(item, out value))
                    values.Add(value);
            }
            list = values;
            return values.Count;
        }

        /// <summary>
        /// Parses whole numbers separated by spaces, tabs or ';', e.g. "1 2 3". Items that are no
        /// whole numbers are skipped. The list is replaced by the values; returns their count.
        /// </summary>
        public static int ParseIntList(string text, ref List<int> list)
        {
            List<int> values = new List<int>();
            foreach (string item in Split(text))
            {
                int value;
                if (int.TryParse(item, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                    values.Add(value);
            }
            list = values;
            return values.Count;
        }

        /// <summary>
        /// Splits text into its items separated by spaces, tabs or ';', e.g. "BEAM PLATE" gives
        /// "BEAM", "PLATE". The list is replaced by the items; returns their count.
        /// </summary>
        public static int ParseStringList(string text, ref List<string> list)
        {
            list = new List<string>(Split(text));
            return list.Count;
        }

        /// <summary>
        /// Parses a distance list: items separated by spaces, tabs or ';', each either a value or
        /// "count*value", e.g. "150 2*100 900" gives 150, 100, 100, 900. Unreadable items are
        /// skipped. The list is replaced by the distances; returns their count.
        /// </summary>
        public static int ParseDistanceList(string text, ref List<double> list)
        {
            List<double> values = new List<double>();
            foreach (string item in Split(text))
            {
                int star = item.IndexOf('*');
                double value;
                if (star < 0)
                {
                    if (TryParse(item, out value))
                        values.Add(value);
                    continue;
                }
                int count;
                if (int.TryParse(item.Substring(0, star), NumberStyles.Integer, CultureInfo.InvariantCulture, out count)
                    && TryParse(item.Substring(star + 1), out value))
                {
                    for (int i = 0; i < count; i++)
                        values.Add(value);
                }
            }
            list = values;
            return values.Count;
        }

        private static string[] Split(string text)
        {
            if (text == null)
                return new string[0];
            return text.Split(ListSeparators, StringSplitOptions.RemoveEmptyEntries);
        }

        private static bool TryParse(string item, out double value)
        {
            return double.TryParse(item, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }
    }
}
