// Stand-in for Excel's Application, the host program that these machines lack: NativeObject.CreateComInstance
// makes it by its ProgID. It has only the members that the library calls.
using System.Runtime.InteropServices;

namespace Excel
{
    [ProgId("Excel.Application")]
    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit()
        {
        }
    }
}
