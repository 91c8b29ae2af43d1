// Stand-in for Outlook's DistListItem, a distribution list in a contacts folder.
namespace Outlook
{
    public class DistListItem
    {
        public int Class => 69;
    }
}
