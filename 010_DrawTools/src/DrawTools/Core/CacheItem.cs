/*
 * Holds one cache entry for CacheBase: the request string and data type that together form the
 * key, and the list returned for them.
 */
using System.Collections;

namespace DrawTools.Core
{
    public class CacheItem
    {
        private string _request;
        private int _dataType;
        private ArrayList _dataRecord;

        public CacheItem()
        {

        }

        public string Request
        {
            get
            {
                return _request;
            }
            set
            {
                _request = value;
            }
        }

        public int DataType
        {
            get
            {
                return _dataType;
            }
            set
            {
                _dataType = value;
            }
        }

        /// <summary>
        /// Holds the same ArrayList that GetData returns, so changes a caller makes to that list
        /// show up in later lookups.
        /// </summary>
        public ArrayList DataRecord
        {
            get
            {
                return _dataRecord;
            }
            set
            {
                _dataRecord = value;
            }
        }
    }
}
