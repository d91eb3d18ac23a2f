/*
 * Sets the form's three static mark item strings to empty once, before the form type is first
 * used.
 */
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures;

namespace SoldaLix
{
    public partial class SoldaLixForm : PluginFormBase
    {
        static SoldaLixForm()
        {
            mark2Items = "";      
            mark1Items = "";
            mark3Items = "";
        }
    }
}
