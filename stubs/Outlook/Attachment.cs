// Stand-in for Outlook's Attachment: a named file kept in memory.
using System.IO;

namespace Outlook
{
    public class Attachment
    {
        private readonly byte[] content;

        internal Attachment(string fileName, byte[] content)
        {
            FileName = fileName;
            this.content = content;
        }

        public string FileName { get; }

        public void SaveAsFile(string path)
        {
            File.WriteAllBytes(path, content);
        }
    }
}
