// Stand-in for Excel's Workbooks: opens a real .xlsx file through ExcelDataReader.
using System.IO;
using ExcelDataReader;

namespace Excel
{
    public class Workbooks
    {
        /// <summary>
        /// Throws, as Excel does, for a file that is not there.
        /// </summary>
        public Workbook Open(string fileName)
        {
            Sheets sheets = new Sheets();
            using (FileStream stream = File.OpenRead(fileName))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    sheets.List.Add(new Worksheet(reader));
                }
                while (reader.NextResult());
            }
            return new Workbook(sheets);
        }
    }
}
