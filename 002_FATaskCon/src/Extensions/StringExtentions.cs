/*
 * Adds a string extension that cuts a string into consecutive pieces of a fixed length; the last
 * piece is shorter when the length is not a multiple of count.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FATaskCon.Extensions
{
    public static class StringExtentions
    {
        public static string[] SubstringAtCount(this string self, int count)
        {
            var list = new List<string>();
            // max is the piece count rounded up. For example, length 10 with count 4 gives
            // ceil(2.5) = 3 pieces covering indexes 0-3, 4-7 and 8-9. An empty string gives 0
            // pieces and an empty array.
            var max = (int)Math.Ceiling(self.Length / (double)count);

            for (int i = 0; i < max; i++)
            {
                var startIndex = count * i;

                if (self.Length <= startIndex)
                    break;

                if (self.Length < startIndex + count)
                {
                    list.Add(self.Substring(startIndex));
                }
                else
                {
                    list.Add(self.Substring(startIndex, count));
                }
                    
            }

            return list.ToArray();
        }
    }
}
