/*
 * Holds dialog values: an export selection, an export path and five strings of part names.
 */
namespace CS_Matrix_Kozijn_Export_Import_DRABERIA
{
    public class DialogData
    {
        public int exportSelection;
        public string exportPath;
        public string outerFrameNames;
        public string innerFrameNames;
        public string windowNames;
        public string doorNames;
        public string panelNames;
    }
}
