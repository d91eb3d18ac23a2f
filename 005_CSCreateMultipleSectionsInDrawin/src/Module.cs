/*
 * Holds one static helper that hands back the integer it receives, keeping no state and changing
 * nothing.
 */
using System.Windows.Forms;

using Tekla.Structures;
using Tekla.Structures.Datatype;
using Tekla.Structures.Model;
using Tekla.Structures.Drawing;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model.UI;

using Akit5;
using T3D53 = Tekla.Structures.Drawing.UI;


internal
class Module
{
  

    /// <summary>
    /// Any int, including zero and negative values, comes back exactly as passed.
    /// </summary>
    public static int Echo(int value)
    
    {

        return value;
    }


}
