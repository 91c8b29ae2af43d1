// Stand-in for Outlook's NameSpace: the store with its default contacts and calendar folders.
using PriviZo.SDK.COM_InterOP;

namespace Outlook
{
    public class NameSpace
    {
        private readonly MAPIFolder contacts = new MAPIFolder("Contacts");
        private readonly MAPIFolder calendar = new MAPIFolder("Calendar");

        public MAPIFolder GetDefaultFolder(OlDefaultFolders folderType)
        {
            return folderType == OlDefaultFolders.olFolderContacts ? contacts : calendar;
        }
    }
}
