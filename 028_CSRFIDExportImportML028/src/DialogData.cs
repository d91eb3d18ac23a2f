/*
 * Holds dialog settings as public fields: zoom and import path, automatic checking with its
 * interval, export path and a selection index.
 */
using Tekla.Structures;
using Tekla.Structures.Datatype;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

namespace CS_RFID_Export_Import_ML028
{
    public class DialogData
    {

        public bool zoom;
        public string importPath;

        public bool autoCheck;
        public int checkInterval;

        public string exportPath;

        public int selection;

        public DialogData()
        {
        }
    }
}
