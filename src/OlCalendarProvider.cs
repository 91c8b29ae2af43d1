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
        private Dictionary<string, NativeObject> mFolderDict = new Dictionary<string, NativeObject>();
        private Dictionary<string, List<OlCalendarEventEntity>> mOlCalendarEventEntityDict = new Dictionary<string, List<OlCalendarEventEntity>>();
        private List<OlCalendarEventEntity> mOlCalendarEventEntityList = new List<OlCalendarEventEntity>();

        /// <summary>
        /// Same null-guarded chain as the contact provider, aimed at the default calendar folder.
        /// </summary>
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

        /// <summary>
        /// Events grouped by calendar name; the setter replaces the dictionary.
        /// </summary>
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
        /// <summary>
        /// Default load runs as an import.
        /// </summary>
        public void Load()
        {
            Load(OlLoadProcessType.Import);
        }
    }
}
