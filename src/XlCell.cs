/*
 * Wraps one Excel cell or one merged area, together with its 1-based top-left position and its
 * size. XlSheet builds and caches it, and listens to Disposing so it can drop the cell from the
 * cache before the range is released.
 */
using System;

namespace PriviZo.SDK.COM_InterOP
{
    public partial class XlCell : IDisposable
    {
        private NativeObject cell;
        private int mRowindex;

        private int mColindex;

        private int mRowspan;

        private int mColspan;

        private int mCellscount;

        private bool mIsmerged;

        internal XlCell(NativeObject cell, int rowindex, int colindex)
        {
            this.cell = cell;
            mRowindex = rowindex;
            mColindex = colindex;
            mRowspan = 1;
            mColspan = 1;
            mCellscount = 1;
        }
        /// <summary>
        /// Used for merged areas; Count is the product of the spans, e.g. 2 rows by 3 columns gives
        /// 6.
        /// </summary>
        internal XlCell(NativeObject cell, int rowindex, int colindex, int rowspan, int colspan)
        {
            this.cell = cell;
            mRowindex = rowindex;
            mColindex = colindex;
            mRowspan = rowspan;
            mColspan = colspan;
            mCellscount = rowspan * colspan;
            mIsmerged = true;
        }

        /// <summary>
        /// The setters change only these numbers, not the range the cell wraps.
        /// </summary>
        public int RowIndex { get => mRowindex; set => mRowindex = value; }

        public int ColIndex { get => mColindex; set => mColindex = value; }

        public int RowSpan { get => mRowspan; set => mRowspan = value; }

        public int ColSpan { get => mColspan; set => mColspan = value; }

        public int Count { get => mCellscount; }

        public bool IsMerged { get => mIsmerged; }

        /// <summary>
        /// For a merged area, the value of its top-left cell.
        /// </summary>
        public object Value
        {
            get
            {
                object value = cell.GetPropertyValue("Value");
                Array values = value as Array;
                // A multi-cell range returns a 2-D array; its lower bounds are read rather than
                // assumed to be 0 or 1.
                return values==null ? value : values.GetValue(values.GetLowerBound(0), values.GetLowerBound(1));
            }
        }

        public event EventHandler Disposing;

        public void Dispose()
        {
            // Raised before the release so that the sheet cache forgets this cell first.
            Disposing?.Invoke(this, EventArgs.Empty);
            cell.Dispose();
        }
    }
}
