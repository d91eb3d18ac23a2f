/*
 * Memoizes lists of records by request string: the public GetData looks up the subclass's dataType
 * and the request in an in-memory list. On a miss it calls the subclass's CreateNewRecord once and
 * stores the result. Subclasses supply record creation and the warning text, which is logged
 * whenever the returned list is empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using pelnovel;


namespace DrawTools.Core
{
    /// <summary>
    /// Abstract for all cache util classes...
    /// </summary>
    public abstract class CacheBase
    {
        /// <summary>
        /// Linear list of entries; each lookup scans every entry, so cost grows with the number of
        /// distinct requests.
        /// </summary>
        private List<CacheItem> _dataContainer;

        /// <summary>
        /// Part of the cache key together with the request string; it stays 0 unless a subclass
        /// sets it.
        /// </summary>
        protected int dataType;
        protected bool allowWarning;

        protected abstract ArrayList CreateNewRecord(string requestString);
        protected abstract string GetWarningText(string requestString);


        public CacheBase()
        {
            _dataContainer = new List<CacheItem>();
            allowWarning = true;
        }

        public void Clear()
        {
            _dataContainer.Clear();
        }


        //get data from cache, if there is no cached data, a new record will be created
        public ArrayList GetData(string requestString)
        {
            ArrayList arrResult = new ArrayList();
            ArrayList arrData = GetData(dataType, requestString);

            arrResult = arrData;

            // Empty results are cached too, so the warning is logged on every call for that
            // request, not only the first.
            if (arrResult.Count == 0)
            {
                if (allowWarning)
                {
                    string warninString = GetWarningText(requestString);
                    Logger.GetInstance().AddWarning(warninString, LogItemInformationType.NOTHING);
                }
            }

            return arrResult;
        }


        private ArrayList GetData(int iType, string requestString)
        {
            bool b_complete = false;

            ArrayList arrData = new ArrayList();

            foreach (CacheItem ci in _dataContainer)
            {
                if ((ci.DataType == iType) && (ci.Request.Equals(requestString)))
                {
                    arrData = ci.DataRecord;
                    b_complete = true;
                }
            }

            if (!b_complete)
            {
                arrData = CreateNewRecord(requestString);

                CacheItem item = new CacheItem();
                item.DataType = iType;
                item.Request = requestString;
                item.DataRecord = arrData;
                _dataContainer.Add(item);
            }
            return arrData;
        }
    }
}
