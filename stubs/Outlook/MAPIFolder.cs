// Stand-in for Outlook's MAPIFolder: a named folder with its items and the folders below it.
namespace Outlook
{
    public class MAPIFolder
    {
        internal MAPIFolder(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public Folders Folders { get; } = new Folders();

        public Items Items { get; } = new Items();
    }
}
