// Stand-in for Excel's Workbook, with only the members that the library calls.
namespace Excel
{
    public class Workbook
    {
        internal Workbook(Sheets worksheets)
        {
            Worksheets = worksheets;
        }

        public Sheets Worksheets { get; }

        public void Close(bool saveChanges)
        {
        }
    }
}
