/*
 * Compares RFIDObjectData by the string value at a chosen ObjectUdaList position, ascending or
 * descending as set at construction.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CS_RFID_Export_Import_ML028
{
    public class ReferenceDataSorterByString : IComparer<RFIDObjectData>
    {
        private SortOrder _order;
        private int _udaIndex;

        public ReferenceDataSorterByString(SortOrder sortOrder, int index)
        {
            _order = sortOrder;
            _udaIndex = index;
        }

        public int Compare(RFIDObjectData refObj1, RFIDObjectData refObj2)
        {
            if (_order == SortOrder.Ascending)
                return refObj1.ObjectUdaList[_udaIndex].Value.CompareTo(refObj2.ObjectUdaList[_udaIndex].Value);

            // Any order other than Ascending, including None, swaps the operands rather than
            // negating the result, which gives descending order.
            return refObj2.ObjectUdaList[_udaIndex].Value.CompareTo(refObj1.ObjectUdaList[_udaIndex].Value);
        }
    }
}
