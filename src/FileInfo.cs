/*
 * Plain per-drawing record with public fields; a new one is unprocessed, at index -1, with an
 * empty log path.
 */
namespace DrawingListUC
{
    class FileInfo
    {
        public string _fileName;
        public string _timeDate;
        public string _logFile;
        public bool   _status;
        public int    _index;
        public bool _processed;

        public FileInfo()
        {
            _index = -1;
            _processed = false;
            _logFile = "";
        }
    }

}
