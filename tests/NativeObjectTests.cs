using Xunit;

namespace PriviZo.SDK.COM_InterOP.Tests
{
    public class NativeObjectTests
    {
        [Fact]
        public void CallsLateBoundMembersOfTheObjectThatItsProgIdMakes()
        {
            using (NativeObject excel = NativeObject.CreateComInstance("Excel.Application"))
            using (NativeObject workbooks = NativeObject.CreateInstance(excel.GetPropertyValue("Workbooks")))
            using (NativeObject book = NativeObject.CreateInstance(workbooks.InvokeMetod<object>("Open", ExcelProviderTests.BookPath)))
            {
                NativeObject sheet = NativeObject.CreateInstance(NativeObject.CreateInstance(book["Worksheets"])["Item", 1]);
                // Item 2, 2 of Cells is the same cell that ExcelProviderTests reads as 42.
                NativeObject cell = NativeObject.CreateInstance(NativeObject.CreateInstance(sheet["Cells"])["Item", 2, 2]);
                Assert.Equal(42.0, cell["Value"]);
                cell["Value"] = "changed";
                Assert.Equal("changed", cell.GetPropertyValue<string>("Value"));
            }
            Assert.Null(NativeObject.CreateComInstance("Nothing.Serves"));
        }
    }
}
