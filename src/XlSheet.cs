using System;
using System.Collections.Generic;

namespace PriviZo.SDK.COM_InterOP
{
    public partial class XlSheet : IDisposable
    {
        private NativeObject sheet;
        private Dictionary<string, XlCell> dict = new Dictionary<string, XlCell>();
        /// <summary>
        /// The sheet keeps the given native object; the dictionary caches cells by string key.
        /// </summary>
        internal XlSheet(NativeObject xlItem)
        {
            sheet = xlItem;
        }

        public event EventHandler Disposing;
    }
}
