// Stand-in for Outlook's Application, the host program that these machines lack, made by its ProgID. As one
// running Outlook serves every client, all its Application objects share one store, which starts empty.
using System.Runtime.InteropServices;

namespace Outlook
{
    [ProgId("Outlook.Application")]
    public class Application
    {
        private static NameSpace session = new NameSpace();

        public NameSpace GetNamespace(string type)
        {
            return session;
        }

        /// <summary>
        /// Empties the shared store, so that a test starts from an empty Outlook.
        /// </summary>
        public static void Reset()
        {
            session = new NameSpace();
        }
    }
}
