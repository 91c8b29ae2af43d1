// Stand-in for what Outlook's collections share: Count, and Item counting from 1.
using System.Collections.Generic;

namespace Outlook
{
    public class Collection<T>
    {
        internal readonly List<T> List = new List<T>();

        public int Count => List.Count;

        public T Item(int index)
        {
            return List[index - 1];
        }
    }
}
