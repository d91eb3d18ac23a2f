/*
 * Plain holder for the export options passed to the background export.
 */
using System;

namespace LorlaZo
{
    public class DialogData
    {
        public Int32 exportSelection;
        public string exportPath;
        public Int32 sawListType;

        public DialogData() { }

    }
}
