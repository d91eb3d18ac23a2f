using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TeklaControls
{
    public class Parsers
    {
        private const string THREE_DOTS = ".";
        private const string COMMA = ",";

        // number format info for geometric calculations according to windows regional settings
        private static System.Globalization.NumberFormatInfo m_NumberFormatInfo;
        /// <summary>
        /// A fixed format with "." as decimal separator and "," as group separator makes parsing
        /// independent of the Windows regional settings.
        /// </summary>
        static Parsers()
        {
            m_NumberFormatInfo = new System.Globalization.NumberFormatInfo();
            m_NumberFormatInfo.NumberDecimalSeparator = THREE_DOTS;
            m_NumberFormatInfo.NumberGroupSeparator = COMMA;
            m_NumberFormatInfo.CurrencyDecimalSeparator = THREE_DOTS;
            m_NumberFormatInfo.CurrencyGroupSeparator = COMMA;
            m_NumberFormatInfo.PercentDecimalSeparator = THREE_DOTS;
            m_NumberFormatInfo.PercentGroupSeparator = COMMA;
        }
        /// <summary>
        /// Turns string of dimension list (continuation) to 
        /// list of doubles in index order. 
        /// Rebars could have gaps in rebar spacing. Such spacing string should look like
        /// this: 150 2*100 50*2 900
        /// </summary>
        /// <param name="text">Spacing string</param>
        /// <returns>Returns list of doubles (omitting unparsable values).</returns>
        public static List<double> DistanceListToList(string text)
        {
            // Only spaces separate tokens, and empty runs are dropped. A null text throws here.
            string[] textParts = text.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            List<double> results = new List<double>();

            for (int i = 0; i < textParts.GetLength(0); i++)
            {
                if (textParts[i].IndexOf("*") > -1)
                {
                    // A token "2*100" gives a count of 2 and a value of 100, so 100 is added
                    // twice. An unparsable count becomes 1, and a count of zero or below adds
                    // nothing.
                    int division = Parsers.ParseInt(textParts[i].Split('*')[0], 1);
                    // An unparsable value after "*" becomes 0 and is still added, unlike a plain
                    // token. Only the first two "*" parts are read.
                    double value = Parsers.ParseDouble(textParts[i].Split('*')[1]);

                    for (int j = 0; j < division; j++)
                    {
                        results.Add(value);
                    }
                }
                else
                {
                    // double.MinValue marks a failed parse, so unparsable plain tokens are
                    // skipped. For "150 2*100 900" the result is 150, 100, 100, 900.
                    double value = Parsers.ParseDouble(textParts[i], double.MinValue);
                    if (value != double.MinValue)
                    {
                        results.Add(value);
                    }
                }

            }
            return results;
        }
        /// <summary>
        /// Turns string of dimension list (continuation) to 
        /// array of doubles in index order. 
        /// Rebars could have gaps in rebar spacing. Such spacing string should look like
        /// this: 150 2*100 50*2 900
        /// </summary>
        /// <param name="text">Spacing string</param>
        /// <returns>Returns array of doubles (omitting unparsable values).</returns>
        public static double[] DistanceListToArray(string text)
        {
            return DistanceListToList(text).ToArray();
        }


        public static double ParseDouble(string text)
        {
            return ParseDouble(text, 0);
        }
        /// <summary>
        /// Any parse failure, including null or overflow, returns def instead of throwing.
        /// </summary>
        public static double ParseDouble(string text, double def)
        {
            try
            {
                return double.Parse(text, m_NumberFormatInfo);
            }
            catch
            {
                return def;
            }
        }
        public static int ParseInt(string text)
        {
            return ParseInt(text, 0);
        }
        /// <summary>
        /// Parsed with the same fixed format as doubles. A failure returns def.
        /// </summary>
        public static int ParseInt(string text, int def)
        {
            try
            {
                return int.Parse(text, m_NumberFormatInfo);
            }
            catch
            {
                return def;
            }
        }
    }
}
