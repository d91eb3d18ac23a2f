/*
 * Orders RFIDObjectData by centre-of-gravity Z, then X, then Y. A full coordinate tie is broken by
 * a date parsed from the value at position 7 of ObjectUdaList.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CS_RFID_Export_Import_ML028
{
    public class ReferenceDataSorterByCOGAndDate : IComparer<RFIDObjectData>
    {
        public int Compare(RFIDObjectData refObj1, RFIDObjectData refObj2)
        {
			DateTime x;
			DateTime y;
			int result;

			result = refObj1.cogZ.CompareTo(refObj2.cogZ);
			if (result == 0)
			{
				result = refObj1.cogX.CompareTo(refObj2.cogX);
				if (result == 0)
				{
					result = refObj1.cogY.CompareTo(refObj2.cogY);
					if (result == 0)
					{
						bool isDateTime1 = DateTime.TryParse(refObj1.ObjectUdaList[7].Value, out x);
						bool isDateTime2 = DateTime.TryParse(refObj2.ObjectUdaList[7].Value, out y);
						// A value that fails to parse sorts after one that parses. If neither
						// parses, the objects compare equal.
						if (isDateTime1 || isDateTime2)
						{
							if (!isDateTime1 && isDateTime2) return 1;
							if (!isDateTime2) return -1;
							return x.CompareTo(y);
						}
						else result = 0;
					}
				}
			}

			return result;
        }
    }
}
