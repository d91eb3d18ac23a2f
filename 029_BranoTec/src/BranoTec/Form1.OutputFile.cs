using System;
using System.Windows.Forms;
using Tekla.Structures.Dialog;

namespace BranoTec
{
    // The helper the dialog's other halves call but none of them holds.
    public partial class Form1 : ApplicationFormBase
    {
        /// <summary>
        /// Opening the file afterwards is offered only while an output file is named.
        /// </summary>
        private void chkOutputFileOnly()
        {
            openAfterExportCheck.Enabled = outputFileBox.Text.Length > 0;
        }
    }
}
