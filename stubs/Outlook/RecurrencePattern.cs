// Stand-in for Outlook's RecurrencePattern; RecurrenceType holds the value of Outlook's OlRecurrenceType.
using System;

namespace Outlook
{
    public class RecurrencePattern
    {
        public int RecurrenceType { get; set; }
        public int Interval { get; set; } = 1;
        public bool NoEndDate { get; set; } = true;
        private DateTime patternEndDate;

        /// <summary>
        /// Setting an end date ends the pattern, as in Outlook.
        /// </summary>
        public DateTime PatternEndDate
        {
            get { return patternEndDate; }
            set
            {
                patternEndDate = value;
                NoEndDate = false;
            }
        }

        public Collection<Exception> Exceptions { get; } = new Collection<Exception>();

        public AppointmentItem GetOccurrence(DateTime startDate)
        {
            return AppointmentItem.Occurrence(this, startDate);
        }
    }
}
