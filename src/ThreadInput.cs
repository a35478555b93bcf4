/*
 * Bundles the settings and file list handed to a worker thread. The constructor starts with an
 * empty file list, no event, nCreateImage 2, diagnostic mode on and nestedScript 0, while the
 * other numeric fields start at zero.
 */
using System.Collections.Generic;
using System.Threading;

namespace DrawingListUC
{
    class ThreadInput
    {
        public object acadObject;
        public List<FileInfo> _FileInfolist;
        public string scriptFile;
        public string startUpScript;
        public int _restartDWGCount;
        public AutoResetEvent ThreadEvent;
        public string logLocation;
        public int nCreateImage;
        public bool bDiagnosticMode;
        public int timeout;
        public int nestedScript;
        public string commandLineExePath = "";

        public ThreadInput()
        {
            _FileInfolist = new List<FileInfo>();
            ThreadEvent = null;
            nCreateImage = 2;
            bDiagnosticMode = true;
            nestedScript = 0;
        }
    }
}
