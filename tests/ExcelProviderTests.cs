/*
 * Checks ExcelProvider against Book.xlsx, which lies beside the test binaries. Its first sheet
 * holds Fruit at 1,1, 42 at 2,2 and a 2-by-2 merged area from row 3, column 2. Its second sheet
 * starts with Second. The tests also check that a sheet or cell is handed out again until it is
 * disposed, and that opening a missing file throws.
 */
using System;
using System.IO;
using Xunit;

namespace PriviZo.SDK.COM_InterOP.Tests
{
    public class ExcelProviderTests
    {
        internal static readonly string BookPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Book.xlsx");

        [Fact]
        public void ReadsSheetsCellsAndMergedAreas()
        {
            using (ExcelProvider excel = new ExcelProvider())
            using (XlWorkBook book = excel.Open(BookPath))
            {
                Assert.Equal(2, book.SheetCount);
                XlSheet sheet = book.GetSheet(1);
                Assert.Equal(42.0, sheet.GetCell(2, 2).Value);
                // Cell 4,3 lies inside the merged area, and is expected to report the area's
                // top-left corner 3,2, its spans, its four cells and the value stored there.
                XlCell merged = sheet.GetCell(4, 3);
                Assert.Equal(new object[] { 3, 2, 2, 2, 4, true, "Merged" },
                    new object[] { merged.RowIndex, merged.ColIndex, merged.RowSpan, merged.ColSpan, merged.Count, merged.IsMerged, merged.Value });
                Assert.False(sheet.GetCell(2, 1).IsMerged);
                Assert.Equal("Second", book.GetSheet(2).GetCell(1, 1).Value);
            }
        }

        [Fact]
        public void HandsOutNoDisposedSheetOrCellAndThrowsForAMissingFile()
        {
            using (ExcelProvider excel = new ExcelProvider())
            {
                using (XlWorkBook book = excel.Open(BookPath))
                {
                    XlSheet sheet = book.GetSheet(1);
                    XlCell cell = sheet.GetCell(1, 1);
                    Assert.Same(cell, sheet.GetCell(1, 1));
                    cell.Dispose();
                    XlCell fresh = sheet.GetCell(1, 1);
                    Assert.NotSame(cell, fresh);
                    Assert.Equal("Fruit", fresh.Value);
                    sheet.Dispose();
                    Assert.NotSame(sheet, book.GetSheet(1));
                }
                Assert.ThrowsAny<Exception>(() => excel.Open(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Missing.xlsx")));
            }
        }
    }
}
