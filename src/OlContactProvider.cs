/*
 * Reads every contact item under Outlook's default contacts folder and its subfolders into
 * OlContact objects, kept per folder name and in one flat list. It follows the same pattern as the
 * calendar provider: a constructor chain that stops at the first null, a one-time folder walk,
 * collections rebuilt on each Load, each COM item released right after reading, and progress,
 * conflict and completion events. ReadContact combines explicit reads, a reflection loop driven by
 * OutlookLabel, and helpers for dates, the picture and addresses.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace PriviZo.SDK.COM_InterOP
{
    public partial class OlContactProvider : IDisposable
    {
        private NativeObject olApp;
        private NativeObject olNamespace;
        private NativeObject olContactFolders;
        private bool isLoaded;
        private bool isGetAllFolders;
        /// <summary>
        /// Maps folder name to folder object; filled on the first Load only and released in
        /// Dispose.
        /// </summary>
        private Dictionary<string, NativeObject> mFolderDict = new Dictionary<string, NativeObject>();
        private Dictionary<string, List<OlContact>> mContactDict = new Dictionary<string, List<OlContact>>();
        private List<OlContact> mOlContactList = new List<OlContact>();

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

        public Dictionary<string, List<OlContact>> ContactDict
        {
            get { return mContactDict; }
            set { mContactDict = value; }
        }

        public List<OlContact> OlContactList
        {
            get { return mOlContactList; }
            set { mOlContactList = value; }
        }

        public event LoadingProgressDelegate LoadingProgress;

        public event LoadingCompletedDelegate LoadingCompleted;

        public event ConflictDataDelegate ConflictData;

        public void Load()
        {
            Load(OlLoadProcessType.Import);
        }

        /// <summary>
        /// Outlook's Class of a contact item; a contacts folder also holds distribution lists.
        /// </summary>
        private const int olContact = 40;

        /// <summary>
        /// Outlook's date for "none".
        /// </summary>
        private static readonly DateTime olNoDate = new DateTime(4501, 1, 1);

        public void Load(OlLoadProcessType processType)
        {
            if(olContactFolders==null)
            {
                return;
            }
            // Later Load calls reuse the folders found the first time.
            if(!isGetAllFolders)
            {
                OlCollection.GetAllFolders(olContactFolders, mFolderDict);
                isGetAllFolders = true;
            }
            if(isLoaded)
            {
                mContactDict.Clear();
                mOlContactList.Clear();
            }
            // Each folder gets an empty list even if it yields no contacts; item.Key must be one
            // of these names or the indexer throws.
            foreach (string folderName in mFolderDict.Keys)
            {
                mContactDict[folderName] = new List<OlContact>();
            }
            List<KeyValuePair<string, NativeObject>> items = OlCollection.GetItems(mFolderDict, olContact);
            foreach (KeyValuePair<string, NativeObject> item in items)
            {
                OlContact contact = ReadContact(item.Key, item.Value);
                item.Value.Dispose();
                // The search runs before the add, so it can only find an earlier contact; two
                // contacts whose three names are all null also match.
                OlContact loaded = mOlContactList.Find(c => c.FirstName==contact.FirstName && c.MiddleName==contact.MiddleName && c.LastName==contact.LastName);
                mContactDict[item.Key].Add(contact);
                mOlContactList.Add(contact);
                if(loaded!=null)
                {
                    ConflictData?.Invoke(loaded, contact);
                }
                // Counts restart at 1 on each Load because the list was cleared; with 4 items the
                // calls run from (1,4) to (4,4).
                LoadingProgress?.Invoke(mOlContactList.Count, items.Count);
            }
            isLoaded = true;
            LoadingCompleted?.Invoke(processType);
        }

        private static OlContact ReadContact(string folderName, NativeObject item)
        {
            OlContact contact = new OlContact(folderName);
            contact.FirstName = item.GetPropertyValue<string>("FirstName");
            contact.MiddleName = item.GetPropertyValue<string>("MiddleName");
            contact.LastName = item.GetPropertyValue<string>("LastName");
            contact.NickName = item.GetPropertyValue<string>("NickName");
            contact.Suffix = item.GetPropertyValue<string>("Suffix");
            contact.Title = item.GetPropertyValue<string>("Title");
            contact.Company = item.GetPropertyValue<string>("CompanyName");
            contact.Department = item.GetPropertyValue<string>("Department");
            contact.JobTitle = item.GetPropertyValue<string>("JobTitle");
            contact.Body = item.GetPropertyValue<string>("Body");
            contact.Birthday = GetDate(item, "Birthday");
            contact.Anniversary = GetDate(item, OutlookLabel.Anniversary);
            contact.HasPicture = item.GetPropertyValue<bool>("HasPicture");
            if(contact.HasPicture)
            {
                contact.Picture = GetPicture(item);
            }
            // Each public constant of OutlookLabel names an OlContact property, and only string
            // properties are copied, from the Outlook property of the same name. For example,
            // HomeFaxNumber is copied, Anniversary is skipped because it is DateTime?, and
            // Business, Home and Other match no property and are skipped.
            foreach (FieldInfo label in typeof(OutlookLabel).GetFields())
            {
                PropertyInfo property = typeof(OlContact).GetProperty((string)label.GetValue(null));
                if(property!=null && property.PropertyType==typeof(string))
                {
                    property.SetValue(contact, item.GetPropertyValue(property.Name));
                }
            }
            contact.BusinessAddress = GetAddress(item, OutlookLabel.Business);
            contact.HomeAddress = GetAddress(item, OutlookLabel.Home);
            contact.OtherAddress = GetAddress(item, OutlookLabel.Other);
            return contact;
        }

        private static DateTime? GetDate(NativeObject item, string propertyName)
        {
            // Outlook's none value compares equal to olNoDate, so an unset Birthday becomes null.
            DateTime date = item.GetPropertyValue<DateTime>(propertyName);
            return date==olNoDate ? (DateTime?)null : date;
        }

        private static Image GetPicture(NativeObject item)
        {
            Image picture = null;
            // Every attachment is released whether or not it matches; if several are named
            // ContactPicture.jpg the last one wins, and if none is, the result is null.
            foreach (NativeObject attachment in OlCollection.GetMembers(item, "Attachments"))
            {
                if(attachment.GetPropertyValue<string>("FileName")=="ContactPicture.jpg")
                {
                    // The attachment is written out with SaveAsFile, so it goes through a
                    // temporary file. Reading the bytes first lets the file be deleted, and the
                    // MemoryStream is left open because Image.FromStream needs its stream for the
                    // image's lifetime.
                    string path = Path.GetTempFileName();
                    attachment.InvokeMethod("SaveAsFile", path);
                    picture = Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
                    File.Delete(path);
                }
                attachment.Dispose();
            }
            return picture;
        }

        private static OlContactAddress GetAddress(NativeObject item, string kind)
        {
            OlContactAddress address = new OlContactAddress();
            // Property names are prefix plus suffix, e.g. Home gives HomeAddressStreet and
            // HomeAddressCity.
            address.Street = item.GetPropertyValue<string>(kind + "AddressStreet");
            address.City = item.GetPropertyValue<string>(kind + "AddressCity");
            address.State = item.GetPropertyValue<string>(kind + "AddressState");
            address.Zip = item.GetPropertyValue<string>(kind + "AddressPostalCode");
            address.Country = item.GetPropertyValue<string>(kind + "AddressCountry");
            // Concatenating null parts gives an empty string, so an address whose five parts are
            // all null or empty becomes null.
            return string.IsNullOrEmpty(address.Street + address.City + address.State + address.Zip + address.Country) ? null : address;
        }

        /// <summary>
        /// Releases what the provider holds; Outlook itself is the user's and keeps running.
        /// </summary>
        public void Dispose()
        {
            foreach (NativeObject folder in mFolderDict.Values)
            {
                folder.Dispose();
            }
            olContactFolders?.Dispose();
            olNamespace?.Dispose();
            olApp?.Dispose();
        }
    }
}
