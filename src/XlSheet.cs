/*
 * Hands out XlCell wrappers for a worksheet, cached by requested row and column, so repeated calls
 * return the same object until it is disposed. Dispose releases every cached cell, raises
 * Disposing for the workbook cache, then releases the sheet.
 */
using System;
using System.Collections.Generic;

namespace PriviZo.SDK.COM_InterOP
{
    public partial class XlSheet : IDisposable
    {
        private NativeObject sheet;
        private Dictionary<string, XlCell> cellDict = new Dictionary<string, XlCell>();
        internal XlSheet(NativeObject sheet)
        {
            this.sheet = sheet;
        }

        public event EventHandler Disposing;

        /// <summary>
        /// Row and column are 1-based; a cell inside a merged area stands for the whole area.
        /// </summary>
        public XlCell GetCell(int row, int col)
        {
            // The key is the requested position, so two cells in one merged area give two XlCell
            // objects, each holding the whole area.
            string key = row + "," + col;
            XlCell xlCell;
            if(!cellDict.TryGetValue(key, out xlCell))
            {
                NativeObject cells = NativeObject.CreateInstance(sheet.GetPropertyValue("Cells"));
                NativeObject cell = NativeObject.CreateInstance(cells["Item", row, col]);
                cells.Dispose();
                // E.g. with A1:B2 merged, GetCell(2, 2) returns RowIndex 1, ColIndex 1, RowSpan 2,
                // ColSpan 2 and Count 4, cached under "2,2".
                if(cell.GetPropertyValue<bool>("MergeCells"))
                {
                    NativeObject area = NativeObject.CreateInstance(cell.GetPropertyValue("MergeArea"));
                    cell.Dispose();
                    xlCell = new XlCell(area, area.GetPropertyValue<int>("Row"), area.GetPropertyValue<int>("Column"), Count(area, "Rows"), Count(area, "Columns"));
                }
                else
                {
                    xlCell = new XlCell(cell, row, col);
                }
                xlCell.Disposing += (sender, e) => cellDict.Remove(key);
                cellDict[key] = xlCell;
            }
            return xlCell;
        }

        private static int Count(NativeObject range, string propertyName)
        {
            using (NativeObject part = NativeObject.CreateInstance(range.GetPropertyValue(propertyName)))
            {
                return part.GetPropertyValue<int>("Count");
            }
        }

        public void Dispose()
        {
            // Copied first because each Dispose removes its entry from cellDict through the
            // Disposing handler, and changing a dictionary while enumerating it throws.
            foreach (XlCell cell in new List<XlCell>(cellDict.Values))
            {
                cell.Dispose();
            }
            Disposing?.Invoke(this, EventArgs.Empty);
            sheet.Dispose();
        }
    }
}
