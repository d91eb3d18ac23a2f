/*
 * Orders strings so that, at the first position where two strings differ, an uppercase letter
 * sorts before a lowercase one. Other differences, and strings that match over their shared
 * length, fall back to a comparison of the whole strings under the current thread culture.
 * CompareCaseAware serves as a Comparison delegate for List.Sort, and Compare applies the same
 * rule through IComparer.
 */
using System;
using System.Collections.Generic;

internal class StringComparers
{
    public class CaseAwareStringComparer : System.IComparable<string>, System.Collections.IComparer
    {
        /// <summary>
        /// "Ab" against "ab" differs at index 0, where 'A' is upper and 'a' lower, so it returns
        /// -1. "ab" against "abc" never differs within two characters, so the culture comparer
        /// decides.
        /// </summary>
        public static int CompareCaseAware(string a, string b)
        {
            char[] aArray = a.ToCharArray();
            char[] bArray = b.ToCharArray();
            int length = aArray.Length < bArray.Length ? aArray.Length : bArray.Length;

            for (int i = 0; i < length; i++)
            {
                if (aArray[i] == bArray[i]) continue;
                else
                {
                    if (Char.IsUpper(aArray[i]) && Char.IsLower(bArray[i])) return -1;
                    else if (Char.IsUpper(bArray[i]) && Char.IsLower(aArray[i])) return 1;
                    else return new System.Collections.Comparer(System.Threading.Thread.CurrentThread.CurrentCulture).Compare(a, b);
                }
            }
            return new System.Collections.Comparer(System.Threading.Thread.CurrentThread.CurrentCulture).Compare(a, b);
        }

        public int CompareTo(string value)
        {
            return this.Compare(this.ToString(), value);
        }

        public int Compare(object x, object y)
        {
            // The case rule applies only when both arguments are strings by type name; any other
            // pair goes straight to the culture comparer at the end.
            if (x.GetType().Name.ToLower() == "string")
                if (y.GetType().Name.ToLower() == "string")
                {
                    char[] aArray = ((string)x).ToCharArray();
                    char[] bArray = ((string)y).ToCharArray();
                    int length = aArray.Length < bArray.Length ? aArray.Length : bArray.Length;

                    for (int i = 0; i < length; i++)
                    {
                        if (aArray[i] == bArray[i]) continue;
                        else
                        {
                            if (Char.IsUpper(aArray[i]) && Char.IsLower(bArray[i])) return -1;
                            else if (Char.IsUpper(bArray[i]) && Char.IsLower(aArray[i])) return 1;
                            else return new System.Collections.Comparer(System.Threading.Thread.CurrentThread.CurrentCulture).Compare(x, y);
                        }
                    }
                }
            return new System.Collections.Comparer(System.Threading.Thread.CurrentThread.CurrentCulture).Compare(x, y);
        }
    }
}
