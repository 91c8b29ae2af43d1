using System;
using System.Collections.Generic;

namespace PriviZo.SDK.COM_InterOP
{
    public partial class OlContactProvider : IDisposable
    {
        private NativeObject olApp;
        private NativeObject olNamespace;
        private NativeObject olContactFolders;
        private bool isLoaded;
        private bool isGetAllFolders;
        private Dictionary<string, NativeObject> mFolderDict = new Dictionary<string, NativeObject>();
        private Dictionary<string, List<OlContact>> mContactDict = new Dictionary<string, List<OlContact>>();
        private List<OlContact> mOlContactList = new List<OlContact>();

        /// <summary>
        /// Each step runs only if the one before gave a non-null object, so with Outlook missing
        /// the fields stay null and no exception is thrown here.
        /// </summary>
        public OlContactProvider()
        {
            olApp = NativeObject.CreateComInstance("Outlook.Application");
            if(olApp!=null)
            {
                olNamespace = NativeObject.CreateInstance(olApp.InvokeMethod("GetNamespace", "mapi"));
            }
            if(olNamespace!=null)
            {
                olContactFolders = NativeObject.CreateInstance(olNamespace.InvokeMethod("GetDefaultFolder", OlDefaultFolders.olFolderContacts));
            }
        }

        /// <summary>
        /// Contacts grouped by folder name; the setter replaces the whole dictionary.
        /// </summary>
        public Dictionary<string, List<OlContact>> ContactDict
        {
            get { return mContactDict; }
            set { mContactDict = value; }
        }

        /// <summary>
        /// Flat list of loaded contacts; the setter replaces the list.
        /// </summary>
        public List<OlContact> OlContactList
        {
            get { return mOlContactList; }
            set { mOlContactList = value; }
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
