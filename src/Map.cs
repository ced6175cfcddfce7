/*
 * Describes one remote map file: its display name, its file name on the server and its size in
 * bytes from the listing. ToString gives the list text, so 5,242,880 bytes shows as "Field (5.00
 * MB)". As a struct, it compares equal by field values.
 */
using System;

namespace Belsanix.MapDownloader
{
    public struct Map
    {
        private string _name;
        private string _file;
        private long _size;

        public string DisplayName
        {
            get { return _name; }
            set { _name = value; }
        }

        public string FileName
        {
            get { return _file; }
            set { _file = value; }
        }

        public long FileSize
        {
            get { return _size; }
            set { _size = value; }
        }

        public Map(string display_name, string file_name, long size)
        {
            _name = display_name;
            _file = file_name;
            _size = size;
        }

        public override string ToString()
        {
            return String.Format("{0} ({1:0.00} MB)", _name, ((_size / 1024.0) / 1024.0));
        }
    }
}
