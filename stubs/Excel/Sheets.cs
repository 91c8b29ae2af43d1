// Stand-in for Excel's Sheets, counting from 1 as Excel does.
using System.Collections.Generic;

namespace Excel
{
    public class Sheets
    {
        internal readonly List<Worksheet> List = new List<Worksheet>();

        public int Count => List.Count;

        public Worksheet this[int index] => List[index - 1];
    }
}
