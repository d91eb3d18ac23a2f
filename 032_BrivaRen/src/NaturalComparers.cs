using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

/// <summary>
/// String ordering that sorts an uppercase letter before a lowercase one at the first differing
/// position, then falls back to culture-aware comparison.
/// </summary>
internal class NaturalComparers
{
    /// <summary>
    /// This class will overload the sort for file listing
    /// </summary>
    public class NaturalStringComparer : IComparable<string>, IComparer
    {
        /// <summary>
        /// This will compare two string values of the same elements
        /// </summary>
        public static int CompareNatural(string x, string y)
        {
            // Only the first differing character is checked for a case difference, e.g. "Ab" sorts
            // before "ab". Any other difference is settled by the current culture's comparer on
            // the whole strings.
            char[] charArray1 = x.ToCharArray();
            char[] charArray2 = y.ToCharArray();

            int charArray1Length = charArray1.Length;
            int charArray2Length = charArray2.Length;
            
            int maxCharArrayLength = (charArray2Length > charArray1Length) ? charArray1Length : charArray2Length;

            for (int i = 0; i < maxCharArrayLength; i++)
            {
                if (charArray1[i] != charArray2[i])
                {
                    // to sort uppercase before lowercase
                    if (Char.IsUpper(charArray1[i]) && Char.IsLower(charArray2[i]))
                        return -1;
                    // to sort uppercase before lowercase
                    if (Char.IsUpper(charArray2[i]) && Char.IsLower(charArray1[i]))
                        return 1;

                    // to sort as normal char
                    return new Comparer(Thread.CurrentThread.CurrentCulture).Compare(x, y);
                }
            }

            // default system comparer
            return new Comparer(Thread.CurrentThread.CurrentCulture).Compare(x, y);
        }

        public int CompareTo(string value)
        {
            // Passes this comparer's string form as the first argument, so both sides are strings.
            return Compare(ToString(), value);
        }

        /// <summary>
        /// This will compare two objects of the same element
        /// </summary>
        public int Compare(object x, object y)
        {
            // The case rule applies only when both arguments are strings. Anything else goes
            // straight to the culture comparer.
            if (x.GetType().Name.ToLower() == "string" && y.GetType().Name.ToLower() == "string")
            {
                char[] charArray1 = ((string)x).ToCharArray();
                char[] charArray2 = ((string)y).ToCharArray();
                int maxCharArrayLength = (charArray1.Length < charArray2.Length) ? charArray1.Length : charArray2.Length; 
                
                for (int i = 0; i < maxCharArrayLength; i++)
                {
                    if (charArray1[i] != charArray2[i])
                    {
                        // to sort uppercase before lowercase
                        if (Char.IsUpper(charArray1[i]) && Char.IsLower(charArray2[i]))
                            return -1;
                        // to sort uppercase before lowercase
                        if (Char.IsUpper(charArray2[i]) && Char.IsLower(charArray1[i]))
                            return 1;
                        // Stops at the first differing character. The culture comparer then
                        // decides.
                        break;
                    }
                }
            }

            // default system comparer
            return new Comparer(Thread.CurrentThread.CurrentCulture).Compare(x, y);
        }

    }

}
