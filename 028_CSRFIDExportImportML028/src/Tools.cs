using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CS_RFID_Export_Import_ML028
{
    public static class Tools
    {
        /// <summary>
        /// Adjusts filtered list by removing all elements, which don't
        /// have at least same data as on indexes.
        /// </summary>
        /// <param name="referenceObjects">List of Reference objects.</param>
        /// <param name="dataToBeWritten">Array of data to be written to Tekla detail.</param>
        /// <param name="indexes">List of indexes of data to be checked.</param>
        public static void AdjustRecords(this List<RFIDObjectData> referenceObjects, string[] dataToBeWritten, params int[] indexes)
        {
            // Each index narrows the list in turn, so earlier indexes take precedence over later
            // ones.
            foreach (int index in indexes)
            {
                List<RFIDObjectData> adjustedList = new List<RFIDObjectData>();
                adjustedList.AddRange(referenceObjects);

                foreach (RFIDObjectData refObj in referenceObjects)
                {
                    // Compares against the same slot of dataToBeWritten, so that array must follow
                    // the UDA_Names order.
                    if (refObj.ObjectUdaList[index].Value != dataToBeWritten[index])
                        adjustedList.Remove(refObj);
                }

                // If no record matches this index, the filter is skipped and the list keeps its
                // previous records rather than becoming empty.
                if (adjustedList.Count > 0)
                {
                    referenceObjects.Clear();
                    referenceObjects.AddRange(adjustedList);
                }
            }
        }
    }
}
