/*
 * Outlook's numbers for the default calendar and contacts folders.
 */
namespace PriviZo.SDK.COM_InterOP
{
    public enum OlDefaultFolders
    {
        olFolderCalendar = 9,
        olFolderContacts = 10
    }
}
