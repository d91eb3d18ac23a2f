/*
 * Cuts a string into consecutive pieces of a fixed length.
 */
using System.Collections.Generic;

namespace ElmeVo
{
public static class Tools
    {
        public static IEnumerable<string> SplitByLength(this string s, int length)
        {
            for (var i = 0; i < s.Length; i += length)
            {
                // The last piece is shorter when the length does not divide evenly: "abcdefg"
                // split by 3 gives "abc", "def", "g", and an empty string gives no pieces.
                if (i + length > s.Length)
                {
                    yield return s.Substring(i);
                }
                else
                {
                    yield return s.Substring(i, length);
                }
            }
        }
    }
}
