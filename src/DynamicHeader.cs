/*
 * Splits one column's header text on '|' into its stacked titles, top row first; "A|B" gives depth
 * 2.
 */
using System;

namespace DynamicMutipleRowHeaderSilverlighGrid
{
    public class DynamicHeader
    {
        public int HeaderDepth { get; set; }
        public string[] Headers { get; set; }
        public DynamicHeader(string header)
        {
            Headers = header.Split('|');
            HeaderDepth = Headers.Length;
        }
    }
}
