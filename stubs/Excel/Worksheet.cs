// Stand-in for Excel's Worksheet: the values and merged areas of one sheet that ExcelDataReader read.
using System.Collections.Generic;
using ExcelDataReader;

namespace Excel
{
    public class Worksheet
    {
        private readonly Dictionary<(int, int), object> values = new Dictionary<(int, int), object>();
        private readonly List<Range> mergeAreas = new List<Range>();

        internal Worksheet(IExcelDataReader reader)
        {
            int row = 0;
            while (reader.Read())
            {
                row++;
                for (int col = 1; col <= reader.FieldCount; col++)
                {
                    values[(row, col)] = reader.GetValue(col - 1);
                }
            }
            foreach (CellRange area in reader.MergeCells ?? new CellRange[0])
            {
                mergeAreas.Add(new Range(this, area.FromRow + 1, area.FromColumn + 1, area.ToRow - area.FromRow + 1, area.ToColumn - area.FromColumn + 1));
            }
        }

        /// <summary>
        /// Every cell of the sheet, as Excel's grid has them.
        /// </summary>
        public Range Cells => new Range(this, 1, 1, 1048576, 16384);

        internal object GetValue(int row, int col)
        {
            object value;
            values.TryGetValue((row, col), out value);
            return value;
        }

        internal void SetValue(int row, int col, object value)
        {
            values[(row, col)] = value;
        }

        internal Range GetMergeArea(int row, int col)
        {
            return mergeAreas.Find(area => area.Contains(row, col));
        }
    }
}
