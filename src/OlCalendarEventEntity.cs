/*
 * Holds one Outlook appointment as plain values, filled by OlCalendarProvider.ReadEvent, which
 * compares EventName and Start to spot duplicates. Every field is a settable property with no
 * checks; the date fields start at DateTime.MinValue until set, and the exception-date list starts
 * empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace PriviZo.SDK.COM_InterOP
{
    public class OlCalendarEventEntity
    {
        public OlCalendarEventEntity()
        {
        }

        /// <summary>
        /// CalendarName is the folder-name key under which the provider files this entity.
        /// </summary>
        public OlCalendarEventEntity(string calendarname)
        {
            mCalendarName = calendarname;
        }

        private string mCalendarName;
        public string CalendarName
        {
            get { return mCalendarName; }
            set { mCalendarName = value; }
        }

        private string mEventName;

        public string EventName
        {
            get { return mEventName; }
            set { mEventName = value; }
        }
        private string mLocation;

        public string Location
        {
            get { return mLocation; }
            set { mLocation = value; }
        }

        private string mDescription;

        public string Description
        {
            get { return mDescription; }
            set { mDescription = value; }
        }

        /// <summary>
        /// Start comes straight from the item and, together with EventName, decides whether two
        /// loaded events conflict.
        /// </summary>
        private DateTime mStart = DateTime.MinValue;

        public DateTime Start
        {
            get { return mStart; }
            set { mStart = value; }
        }

        private DateTime mEnd = DateTime.MinValue;
        public DateTime End
        {
            get { return mEnd; }
            set { mEnd = value; }
        }

        private bool mIsAllday;
        public bool IsAllday
        {
            get { return mIsAllday; }
            set { mIsAllday = value; }
        }

        private OlRepeatTypes mRepeatTypes;
        public OlRepeatTypes RepeatTypes
        {
            get { return mRepeatTypes; }
            set { mRepeatTypes = value; }
        }

        /// <summary>
        /// When true, the provider skips PatternEndDate, so RepeatEndTime stays at
        /// DateTime.MinValue.
        /// </summary>
        private bool mRepeatForever;
        public bool RepeatForever
        {
            get { return mRepeatForever; }
            set { mRepeatForever = value; }
        }

        private DateTime mRepeatEndTime = DateTime.MinValue;
        public DateTime RepeatEndTime
        {
            get { return mRepeatEndTime; }
            set { mRepeatEndTime = value; }
        }

        /// <summary>
        /// Read from the pattern as an int and widened here to long.
        /// </summary>
        private long mInterval;
        public long Interval
        {
            get { return mInterval; }
            set { mInterval = value; }
        }

        private bool mIsAlert;
        public bool IsAlert
        {
            get { return mIsAlert; }
            set { mIsAlert = value; }
        }

        /// <summary>
        /// Taken from ReminderMinutesBeforeStart, so it counts minutes; it is read whether or not
        /// IsAlert is set.
        /// </summary>
        private int mAlertBefore;
        public int AlertBefore
        {
            get { return mAlertBefore; }
            set { mAlertBefore = value; }
        }

        /// <summary>
        /// ReadEvent never sets it, so after a load it is 0.
        /// </summary>
        private int mReAlertBefore;
        public int ReAlertBefore
        {
            get { return mReAlertBefore; }
            set { mReAlertBefore = value; }
        }

        /// <summary>
        /// One OriginalDate per entry of the pattern's Exceptions, in the order returned; the
        /// setter can replace the list, even with null.
        /// </summary>
        private List<DateTime> mLstExceptionDate = new List<DateTime>();

        public List<DateTime> LstExceptionDate
        {
            get { return mLstExceptionDate; }
            set { mLstExceptionDate = value; }
        }
    }
}
