/*
 * Reads every appointment under Outlook's default calendar and its subfolders into
 * OlCalendarEventEntity objects, kept both per folder name and in one flat list. The constructor
 * chains Outlook.Application, the MAPI namespace and the default calendar folder, leaving later
 * fields null if an earlier step yields nothing; in that case Load returns at once. Load finds
 * folders once, rebuilds both collections on every call, releases each COM item right after
 * reading it and raises progress, conflict and completion events as it goes.
 */
using System;
using System.Collections.Generic;

namespace PriviZo.SDK.COM_InterOP
{
    public partial class OlCalendarProvider : IDisposable
    {
        private NativeObject olApp;
        private NativeObject olNamespace;
        private NativeObject olCalendarFolders;
        private bool isLoaded;
        private bool isGetAllFolders;
        /// <summary>
        /// Maps folder name to folder object; filled on the first Load and kept until Dispose.
        /// </summary>
        private Dictionary<string, NativeObject> mFolderDict = new Dictionary<string, NativeObject>();
        private Dictionary<string, List<OlCalendarEventEntity>> mOlCalendarEventEntityDict = new Dictionary<string, List<OlCalendarEventEntity>>();
        private List<OlCalendarEventEntity> mOlCalendarEventEntityList = new List<OlCalendarEventEntity>();

        public OlCalendarProvider()
        {
            olApp = NativeObject.CreateComInstance("Outlook.Application");
            if(olApp!=null)
            {
                olNamespace = NativeObject.CreateInstance(olApp.InvokeMethod("GetNamespace", "mapi"));
            }
            if(olNamespace!=null)
            {
                olCalendarFolders = NativeObject.CreateInstance(olNamespace.InvokeMethod("GetDefaultFolder", OlDefaultFolders.olFolderCalendar));
            }
        }

        public Dictionary<string, List<OlCalendarEventEntity>> OlCalendarEventEntityDict
        {
            get { return mOlCalendarEventEntityDict; }
            set { mOlCalendarEventEntityDict = value; }
        }

        public List<OlCalendarEventEntity> OlCalendarEventEntityList
        {
            get { return mOlCalendarEventEntityList; }
            set { mOlCalendarEventEntityList = value; }
        }

        public event LoadingProgressDelegate LoadingProgress;

        public event LoadingCompletedDelegate LoadingCompleted;

        public event ConflictDataDelegate ConflictData;
        public void Load()
        {
            Load(OlLoadProcessType.Import);
        }

        /// <summary>
        /// Item class passed to GetItems, in the same way the contact provider passes its contact
        /// class.
        /// </summary>
        private const int olAppointment = 26;

        public void Load(OlLoadProcessType processType)
        {
            if(olCalendarFolders==null)
            {
                return;
            }
            // The folder walk runs once; later Load calls reuse the folder set found the first
            // time.
            if(!isGetAllFolders)
            {
                OlCollection.GetAllFolders(olCalendarFolders, mFolderDict);
                isGetAllFolders = true;
            }
            // A repeat Load empties both collections in place, so callers that hold references to
            // them see the new contents.
            if(isLoaded)
            {
                mOlCalendarEventEntityDict.Clear();
                mOlCalendarEventEntityList.Clear();
            }
            // Every folder gets a list, even one with no appointments; item.Key below must be one
            // of these names or the indexer throws.
            foreach (string calendarName in mFolderDict.Keys)
            {
                mOlCalendarEventEntityDict[calendarName] = new List<OlCalendarEventEntity>();
            }
            List<KeyValuePair<string, NativeObject>> items = OlCollection.GetItems(mFolderDict, olAppointment);
            foreach (KeyValuePair<string, NativeObject> item in items)
            {
                OlCalendarEventEntity entity = ReadEvent(item.Key, item.Value);
                item.Value.Dispose();
                // The search runs before the new entity is added, so it can only find an earlier
                // one with the same EventName and Start; both are kept and both are passed to
                // ConflictData.
                OlCalendarEventEntity loaded = mOlCalendarEventEntityList.Find(e => e.EventName==entity.EventName && e.Start==entity.Start);
                mOlCalendarEventEntityDict[item.Key].Add(entity);
                mOlCalendarEventEntityList.Add(entity);
                if(loaded!=null)
                {
                    ConflictData?.Invoke(loaded, entity);
                }
                // Reports items done against the total, e.g. with 3 items the calls are (1,3),
                // (2,3), (3,3).
                LoadingProgress?.Invoke(mOlCalendarEventEntityList.Count, items.Count);
            }
            isLoaded = true;
            LoadingCompleted?.Invoke(processType);
        }

        /// <summary>
        /// Builds the entity from fixed Outlook property names, and the caller disposes the item
        /// afterwards. Recurrence fields and exception dates are read only when IsRecurring is
        /// true, through a pattern object that the using block releases.
        /// </summary>
        private static OlCalendarEventEntity ReadEvent(string calendarName, NativeObject item)
        {
            OlCalendarEventEntity entity = new OlCalendarEventEntity(calendarName);
            entity.EventName = item.GetPropertyValue<string>("Subject");
            entity.Location = item.GetPropertyValue<string>("Location");
            entity.Description = item.GetPropertyValue<string>("Body");
            entity.Start = item.GetPropertyValue<DateTime>("Start");
            entity.End = item.GetPropertyValue<DateTime>("End");
            entity.IsAllday = item.GetPropertyValue<bool>("AllDayEvent");
            entity.IsAlert = item.GetPropertyValue<bool>("ReminderSet");
            entity.AlertBefore = item.GetPropertyValue<int>("ReminderMinutesBeforeStart");
            if(item.GetPropertyValue<bool>("IsRecurring"))
            {
                using (NativeObject pattern = NativeObject.CreateInstance(item.InvokeMethod("GetRecurrencePattern")))
                {
                    // RecurrenceType comes back as an int and is cast to OlRepeatTypes without a
                    // range check.
                    entity.RepeatTypes = (OlRepeatTypes)pattern.GetPropertyValue<int>("RecurrenceType");
                    entity.Interval = pattern.GetPropertyValue<int>("Interval");
                    entity.RepeatForever = pattern.GetPropertyValue<bool>("NoEndDate");
                    if(!entity.RepeatForever)
                    {
                        entity.RepeatEndTime = pattern.GetPropertyValue<DateTime>("PatternEndDate");
                    }
                    foreach (NativeObject exception in OlCollection.GetMembers(pattern, "Exceptions"))
                    {
                        entity.LstExceptionDate.Add(exception.GetPropertyValue<DateTime>("OriginalDate"));
                        exception.Dispose();
                    }
                }
            }
            return entity;
        }

        /// <summary>
        /// Sends no Quit, unlike ExcelProvider; each NativeObject.Dispose is harmless if repeated.
        /// </summary>
        public void Dispose()
        {
            foreach (NativeObject folder in mFolderDict.Values)
            {
                folder.Dispose();
            }
            olCalendarFolders?.Dispose();
            olNamespace?.Dispose();
            olApp?.Dispose();
        }
    }
}
