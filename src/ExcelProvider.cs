/*
 * Starts Excel by ProgID, keeps its Workbooks collection, opens files as XlWorkBook wrappers and
 * shuts Excel down on Dispose. Open and Dispose use both fields without null checks, so they rely
 * on the constructor having succeeded. Dispose releases Workbooks, sends Quit, then releases the
 * application object.
 */
using System;
namespace PriviZo.SDK.COM_InterOP
{
    public partial class ExcelProvider :IDisposable
    {
        /// <summary>
        /// Here a failed create or a null Workbooks result throws ApplicationException, unlike the
        /// Outlook providers, which leave fields null.
        /// </summary>
        public ExcelProvider()
        {
            xlApp = NativeObject.CreateComInstance("Excel.Application");
            if(xlApp==null)
            {
                throw new ApplicationException("Excel.Application create failed.");
            }
            object oWorkbooks = xlApp.GetPropertyValue("Workbooks");
            if(oWorkbooks==null)
            {
                throw new ApplicationException("Workbooks Get faild.");
            }
            workbooks = NativeObject.CreateInstance(oWorkbooks);
        }

        /// <summary>
        /// Only the file name is passed to Workbooks.Open; disposing the returned XlWorkBook closes
        /// that workbook without saving.
        /// </summary>
        public XlWorkBook Open(string fileName)
        {
            return new XlWorkBook(NativeObject.CreateInstance(workbooks.InvokeMethod("Open", fileName)));
        }

        public void Dispose()
        {
            workbooks.Dispose();
            xlApp.InvokeMethod("Quit");
            xlApp.Dispose();
        }

        NativeObject xlApp;
        NativeObject workbooks;
    }
}
