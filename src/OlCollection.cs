using System.Collections.Generic;

namespace PriviZo.SDK.COM_InterOP
{
    /// <summary>
    /// Reads Outlook's collections, which count from 1, for both providers.
    /// </summary>
    internal static class OlCollection
    {
        internal static List<NativeObject> GetMembers(NativeObject owner, string collectionName)
        {
            List<NativeObject> members = new List<NativeObject>();
            using (NativeObject collection = NativeObject.CreateInstance(owner.GetPropertyValue(collectionName)))
            {
                int count = collection.GetPropertyValue<int>("Count");
                for (int i = 1; i <= count; i++)
                {
                    members.Add(NativeObject.CreateInstance(collection.InvokeMethod("Item", i)));
                }
            }
            return members;
        }

        /// <summary>
        /// Puts the folder and every folder below it into folderDict by folder name.
        /// </summary>
        internal static void GetAllFolders(NativeObject folder, Dictionary<string, NativeObject> folderDict)
        {
            folderDict[folder.GetPropertyValue<string>("Name")] = folder;
            foreach (NativeObject subFolder in GetMembers(folder, "Folders"))
            {
                GetAllFolders(subFolder, folderDict);
            }
        }

        /// <summary>
        /// The items of the folders whose Class is itemClass, each with its folder's name.
        /// </summary>
        internal static List<KeyValuePair<string, NativeObject>> GetItems(Dictionary<string, NativeObject> folderDict, int itemClass)
        {
            List<KeyValuePair<string, NativeObject>> items = new List<KeyValuePair<string, NativeObject>>();
            foreach (KeyValuePair<string, NativeObject> folder in folderDict)
            {
                foreach (NativeObject item in GetMembers(folder.Value, "Items"))
                {
                    if(item.GetPropertyValue<int>("Class")==itemClass)
                    {
                        items.Add(new KeyValuePair<string, NativeObject>(folder.Key, item));
                    }
                    else
                    {
                        item.Dispose();
                    }
                }
            }
            return items;
        }
    }
}
