using System;
using System.Collections.Generic;
using Outlook;

namespace PriviZo.SDK.COM_InterOP.Example
{
    /// <summary>
    /// Prints the workbook named on the command line, then the contacts and events that it puts into the
    /// stand-in Outlook, as the providers load them back.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            // args[0] must be given; with no argument the index throws before anything is printed.
            using (ExcelProvider excel = new ExcelProvider())
            using (XlWorkBook book = excel.Open(args[0]))
            {
                for (int index = 1; index <= book.SheetCount; index++)
                {
                    Console.WriteLine("Sheet " + index);
                    XlSheet sheet = book.GetSheet(index);
                    // A sheet ends at the first row whose column 1 is empty, even if later rows
                    // hold data.
                    for (int row = 1; sheet.GetCell(row, 1).Value != null; row++)
                    {
                        List<string> cells = new List<string>();
                        // The next cell is read at column cells.Count + 1. With values in columns
                        // 1 and 2 and column 3 empty, it reads columns 1, 2 and 3 and prints two
                        // cells.
                        for (XlCell cell = sheet.GetCell(row, 1); cell.Value != null; cell = sheet.GetCell(row, cells.Count + 1))
                        {
                            cells.Add(cell.IsMerged ? $"{cell.Value} (merged {cell.RowSpan}x{cell.ColSpan})" : cell.Value.ToString());
                        }
                        Console.WriteLine("  " + string.Join(" | ", cells));
                    }
                }
            }

            NameSpace outlook = new Outlook.Application().GetNamespace("MAPI");
            MAPIFolder contacts = outlook.GetDefaultFolder(OlDefaultFolders.olFolderContacts);
            // The same name is added in Contacts and in a new subfolder Work, so the contact
            // provider meets it twice and raises ConflictData.
            foreach (MAPIFolder folder in new[] { contacts, contacts.Folders.Add("Work") })
            {
                ContactItem contact = (ContactItem)folder.Items.Add("IPM.Contact");
                contact.FirstName = "Ann";
                contact.LastName = "Lee";
            }
            AppointmentItem review = (AppointmentItem)outlook.GetDefaultFolder(OlDefaultFolders.olFolderCalendar).Items.Add("IPM.Appointment");
            review.Subject = "Review";
            review.Start = new DateTime(2027, 1, 4, 10, 0, 0);
            // Calling GetRecurrencePattern makes the event recur, and RecurrenceType stays 0, the
            // value of olRecursDaily.
            review.GetRecurrencePattern().Interval = 2;

            using (OlContactProvider provider = new OlContactProvider())
            {
                // Handlers are attached before Load because the events fire during it.
                provider.LoadingProgress += (current, total) => Console.WriteLine($"  loaded {current} of {total}");
                provider.ConflictData += (loadedData, conflictData) => Console.WriteLine("  conflict with one already loaded");
                provider.LoadingCompleted += processType => Console.WriteLine("  completed: " + processType);
                provider.Load();
                provider.OlContactList.ForEach(contact => Console.WriteLine($"{contact.Folder}: {contact.FirstName} {contact.LastName}"));
            }
            using (OlCalendarProvider provider = new OlCalendarProvider())
            {
                provider.LoadingProgress += (current, total) => Console.WriteLine($"  loaded {current} of {total}");
                provider.LoadingCompleted += processType => Console.WriteLine("  completed: " + processType);
                provider.Load();
                provider.OlCalendarEventEntityList.ForEach(entity => Console.WriteLine($"{entity.CalendarName}: {entity.EventName} {entity.Start:g}, every {entity.Interval} {entity.RepeatTypes}"));
            }
        }
    }
}
