using System;
using System.Collections.Generic;
namespace PriviZo.SDK.COM_InterOP
{
    public partial class XlWorkBook : IDisposable
    {
        private NativeObject book;
        private NativeObject sheets;
        private Dictionary<int, XlSheet> sheetDict = new Dictionary<int, XlSheet>();

        /// <summary>
        /// Sheets stays null when the workbook exposes no Worksheets object, so code using it has
        /// to allow for null.
        /// </summary>
        internal XlWorkBook(NativeObject book)
        {
            this.book = book;
            object oSheets = book.GetPropertyValue("Worksheets");
            if(oSheets!=null)
            {
                sheets = NativeObject.CreateInstance(oSheets);
            }
        }
    }
}
