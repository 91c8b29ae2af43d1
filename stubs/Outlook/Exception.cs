// Stand-in for Outlook's Exception: an occurrence of a recurring appointment that was changed or deleted.
using System;

namespace Outlook
{
    public class Exception
    {
        internal Exception(DateTime originalDate)
        {
            OriginalDate = originalDate;
        }

        public DateTime OriginalDate { get; }
    }
}
