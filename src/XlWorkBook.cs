/*
 * Wraps an open workbook and its Worksheets collection, caching XlSheet wrappers by index. Dispose
 * releases the cached sheets, closes the workbook without saving and releases it.
 */
using System;
using System.Collections.Generic;
namespace PriviZo.SDK.COM_InterOP
{
    public partial class XlWorkBook : IDisposable
    {
        private NativeObject book;
        private NativeObject sheets;
        private Dictionary<int, XlSheet> sheetDict = new Dictionary<int, XlSheet>();

        internal XlWorkBook(NativeObject book)
        {
            this.book = book;
            object oSheets = book.GetPropertyValue("Worksheets");
            // A null Worksheets value leaves sheets null, which both SheetCount and GetSheet
            // check.
            if(oSheets!=null)
            {
                sheets = NativeObject.CreateInstance(oSheets);
            }
        }

        public int SheetCount
        {
            get { return sheets==null ? 0 : sheets.GetPropertyValue<int>("Count"); }
        }

        /// <summary>
        /// 1-based, as Excel counts; null when the workbook has no sheets.
        /// </summary>
        public XlSheet GetSheet(int index)
        {
            XlSheet sheet = null;
            if(sheets!=null && !sheetDict.TryGetValue(index, out sheet))
            {
                sheet = new XlSheet(NativeObject.CreateInstance(sheets["Item", index]));
                sheet.Disposing += (sender, e) => sheetDict.Remove(index);
                sheetDict[index] = sheet;
            }
            return sheet;
        }

        public void Dispose()
        {
            // Copied first because each sheet's Disposing handler removes it from sheetDict.
            foreach (XlSheet sheet in new List<XlSheet>(sheetDict.Values))
            {
                sheet.Dispose();
            }
            sheets?.Dispose();
            // The false argument is SaveChanges, so any edits are discarded.
            book.InvokeMethod("Close", false);
            book.Dispose();
        }
    }
}
