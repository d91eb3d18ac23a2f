using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Dialog;

namespace JalmeRo
{
    /// <summary>
    /// This structure is used to store info from IFC Dialog
    /// </summary>
    public class IFCDialogData
    {
        /// <summary>
        /// list containing IFCData for each row
        /// </summary>
        public List<IFCData> _listOfIFCData;
        /// <summary>
        /// index of the first parameter column gathered from Excel sheet
        /// </summary>
        public int _firstParameterColumnNo;
        /// <summary>
        /// bool which stores the state of the showing the dialog
        /// </summary>
        public bool isShown;

        /// <summary>
        /// The column number is zero-based, with 0 meaning sheet column "A".
        /// </summary>
        public IFCDialogData(int firstParameterColumnNo)        
        {
            this._firstParameterColumnNo = firstParameterColumnNo;
            // The list starts empty, so the dialog opens with no rows until the caller fills it.
            this._listOfIFCData = new List<IFCData>();
        }
    }
}
