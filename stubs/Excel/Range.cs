// Stand-in for Excel's Range: a block of cells of a Worksheet, counted from 1 as Excel does.
using System;

namespace Excel
{
    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int rows;
        private readonly int columns;

        internal Range(Worksheet sheet, int row, int column, int rows, int columns)
        {
            this.sheet = sheet;
            Row = row;
            Column = column;
            this.rows = rows;
            this.columns = columns;
        }

        public int Row { get; }

        public int Column { get; }

        public int Count => rows * columns;

        public Range Rows => new Range(sheet, Row, Column, rows, 1);

        public Range Columns => new Range(sheet, Row, Column, 1, columns);

        public Range this[int row, int column] => new Range(sheet, Row + row - 1, Column + column - 1, 1, 1);

        /// <summary>
        /// Only the top-left cell is checked here, unlike Excel, which gives null for a partly
        /// merged range.
        /// </summary>
        public bool MergeCells => sheet.GetMergeArea(Row, Column) != null;

        public Range MergeArea => sheet.GetMergeArea(Row, Column) ?? this;

        /// <summary>
        /// One cell's value, or for several cells an array of them counted from 1, as Excel gives.
        /// </summary>
        public object Value
        {
            get
            {
                if (Count == 1)
                {
                    return sheet.GetValue(Row, Column);
                }
                Array values = Array.CreateInstance(typeof(object), new[] { rows, columns }, new[] { 1, 1 });
                for (int r = 1; r <= rows; r++)
                {
                    for (int c = 1; c <= columns; c++)
                    {
                        values.SetValue(sheet.GetValue(Row + r - 1, Column + c - 1), r, c);
                    }
                }
                return values;
            }
            // Only the top-left cell is set here, unlike Excel, which writes the value into every
            // cell of the range.
            set { sheet.SetValue(Row, Column, value); }
        }

        internal bool Contains(int row, int column)
        {
            return row >= Row && row < Row + rows && column >= Column && column < Column + columns;
        }
    }
}
