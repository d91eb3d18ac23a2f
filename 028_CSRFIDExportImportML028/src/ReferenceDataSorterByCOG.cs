/*
 * Orders RFIDObjectData by centre-of-gravity coordinates, comparing Z first, then X, then Y, each
 * ascending, so objects sort by height before plan position.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CS_RFID_Export_Import_ML028
{
    public class ReferenceDataSorterByCOG : IComparer<RFIDObjectData>
    {
        public int Compare(RFIDObjectData refObj1, RFIDObjectData refObj2)
        {
            int result;

            result = refObj1.cogZ.CompareTo(refObj2.cogZ);
			if (result == 0)
			{
				result = refObj1.cogX.CompareTo(refObj2.cogX);
				if (result == 0)
					result = refObj1.cogY.CompareTo(refObj2.cogY);
			}

			return result;
        }
    }
}
