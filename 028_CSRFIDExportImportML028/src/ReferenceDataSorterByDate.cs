/*
 * Orders RFIDObjectData by the date parsed from the value at position 7 of ObjectUdaList, earliest
 * first.
 */
using System;
using System.Collections.Generic;

namespace CS_RFID_Export_Import_ML028
{
    public class ReferenceDataSorterByDate : IComparer<RFIDObjectData>
    {
        public int Compare(RFIDObjectData refObj1, RFIDObjectData refObj2)
        {
			DateTime x;
			DateTime y;
			bool isDateTime1 = DateTime.TryParse(refObj1.ObjectUdaList[7].Value, out x);
			bool isDateTime2 = DateTime.TryParse(refObj2.ObjectUdaList[7].Value, out y);

			// Unparsable values sort after every parsed date, and two unparsable values compare
			// equal.
			if (isDateTime1 || isDateTime2)
			{
				if (!isDateTime1) return 1;
				if (!isDateTime2) return -1;
				return x.CompareTo(y);
			}

			return 0;
		}
	}
}
