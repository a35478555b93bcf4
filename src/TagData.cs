/*
 * Holds a drawing name and a status flag behind properties; a new instance has status true and a
 * null name.
 */
using System.Windows.Forms;

namespace DrawingListUC
{   
    class TagData
    {
        private string _dwgName;
        private bool _status;

        public TagData()
        {
            _status = true;
        }

        public string DwgName
        {
            get { return _dwgName; }
            set { _dwgName = value; }
        }

        public bool status
        {
            get { return _status; }
            set { _status = value; }
        }
    }
}
