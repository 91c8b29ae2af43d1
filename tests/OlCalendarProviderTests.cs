using System;
using System.Collections.Generic;
using Outlook;
using Xunit;

namespace PriviZo.SDK.COM_InterOP.Tests
{
    [Collection("Outlook")]
    public class OlCalendarProviderTests
    {
        private readonly MAPIFolder calendar;

        public OlCalendarProviderTests()
        {
            // Reset must come before GetNamespace; otherwise the folder would belong to the old
            // store rather than the new one that later Application objects return.
            Outlook.Application.Reset();
            calendar = new Outlook.Application().GetNamespace("MAPI").GetDefaultFolder(OlDefaultFolders.olFolderCalendar);
        }

        private static AppointmentItem AddEvent(MAPIFolder folder, string subject, DateTime start)
        {
            AppointmentItem appointment = (AppointmentItem)folder.Items.Add("IPM.Appointment");
            appointment.Subject = subject;
            appointment.Start = start;
            return appointment;
        }

        [Fact]
        public void LoadsEveryEventOfEveryCalendarFolder()
        {
            AppointmentItem holiday = AddEvent(calendar, "Holiday", new DateTime(2026, 12, 24));
            holiday.End = new DateTime(2026, 12, 25);
            holiday.AllDayEvent = true;
            holiday.ReminderSet = true;
            holiday.ReminderMinutesBeforeStart = 1440;
            holiday.Body = "No work";
            RecurrencePattern fortnightly = AddEvent(calendar, "Review", new DateTime(2026, 1, 5, 10, 0, 0)).GetRecurrencePattern();
            fortnightly.RecurrenceType = (int)OlRepeatTypes.olRecursWeekly;
            fortnightly.Interval = 2;
            // Deleting this occurrence records an Exception with its start, which is expected back
            // as the single entry of LstExceptionDate.
            fortnightly.GetOccurrence(new DateTime(2026, 1, 19, 10, 0, 0)).Delete();
            RecurrencePattern monthly = AddEvent(calendar.Folders.Add("Team"), "Report", new DateTime(2026, 2, 1)).GetRecurrencePattern();
            monthly.RecurrenceType = (int)OlRepeatTypes.olRecursMonthly;
            // Setting PatternEndDate also clears NoEndDate, so RepeatForever is expected false
            // here. The fortnightly pattern keeps true, with RepeatEndTime left at
            // DateTime.MinValue.
            monthly.PatternEndDate = new DateTime(2026, 6, 1);

            using (OlCalendarProvider provider = new OlCalendarProvider())
            {
                provider.Load();

                List<OlCalendarEventEntity> events = provider.OlCalendarEventEntityDict["Calendar"];
                // The holiday never called GetRecurrencePattern, so Interval, a long, is expected
                // to be 0, although a new pattern starts at 1.
                Assert.Equal(new object[] { "Holiday", "No work", new DateTime(2026, 12, 25), true, true, 1440, 0L },
                    new object[] { events[0].EventName, events[0].Description, events[0].End, events[0].IsAllday, events[0].IsAlert, events[0].AlertBefore, events[0].Interval });
                Assert.Equal(new object[] { OlRepeatTypes.olRecursWeekly, 2L, true, DateTime.MinValue, new DateTime(2026, 1, 19, 10, 0, 0) },
                    new object[] { events[1].RepeatTypes, events[1].Interval, events[1].RepeatForever, events[1].RepeatEndTime, Assert.Single(events[1].LstExceptionDate) });
                OlCalendarEventEntity report = Assert.Single(provider.OlCalendarEventEntityDict["Team"]);
                Assert.Equal(new object[] { "Team", OlRepeatTypes.olRecursMonthly, false, new DateTime(2026, 6, 1) },
                    new object[] { report.CalendarName, report.RepeatTypes, report.RepeatForever, report.RepeatEndTime });
                Assert.Equal(3, provider.OlCalendarEventEntityList.Count);
            }
        }

        [Fact]
        public void RaisesConflictDataForAnEventWithTheSameNameAndStart()
        {
            AddEvent(calendar, "Review", new DateTime(2026, 1, 5, 10, 0, 0));
            AddEvent(calendar, "Review", new DateTime(2026, 1, 5, 11, 0, 0));
            AddEvent(calendar.Folders.Add("Team"), "Review", new DateTime(2026, 1, 5, 10, 0, 0));
            List<object> conflicts = new List<object>();

            using (OlCalendarProvider provider = new OlCalendarProvider())
            {
                provider.ConflictData += (loadedData, conflictData) => conflicts.AddRange(new[] { loadedData, conflictData });
                provider.Load();
                // Only the 10:00 event in Team matches the 10:00 one in Calendar by name and
                // start, since the 11:00 one differs in start. So one pair is raised, the earlier
                // item first.
                Assert.Equal(new[] { provider.OlCalendarEventEntityList[0], provider.OlCalendarEventEntityList[2] }, conflicts);
            }
        }
    }
}
