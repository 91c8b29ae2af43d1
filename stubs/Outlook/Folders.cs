// Stand-in for Outlook's Folders, the folders below a folder.
namespace Outlook
{
    public class Folders : Collection<MAPIFolder>
    {
        public MAPIFolder Add(string name)
        {
            MAPIFolder folder = new MAPIFolder(name);
            List.Add(folder);
            return folder;
        }
    }
}
