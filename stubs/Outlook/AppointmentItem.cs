// Stand-in for Outlook's AppointmentItem, with the properties that the library reads.
using System;

namespace Outlook
{
    public class AppointmentItem
    {
        private RecurrencePattern pattern;
        private RecurrencePattern occurrenceOf;

        public int Class => 26;
        public string Subject { get; set; }
        public string Location { get; set; }
        public string Body { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public bool AllDayEvent { get; set; }
        public bool ReminderSet { get; set; }
        public int ReminderMinutesBeforeStart { get; set; }

        public bool IsRecurring => pattern != null;

        /// <summary>
        /// Makes the appointment recur, as in Outlook.
        /// </summary>
        public RecurrencePattern GetRecurrencePattern()
        {
            return pattern ?? (pattern = new RecurrencePattern());
        }

        internal static AppointmentItem Occurrence(RecurrencePattern occurrenceOf, DateTime start)
        {
            return new AppointmentItem { occurrenceOf = occurrenceOf, Start = start };
        }

        /// <summary>
        /// Only an occurrence is deleted here: it becomes an exception of its pattern, as in Outlook.
        /// </summary>
        public void Delete()
        {
            occurrenceOf.Exceptions.List.Add(new Exception(Start));
        }
    }
}
