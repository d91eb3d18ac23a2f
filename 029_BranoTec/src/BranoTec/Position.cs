/*
 * Declares a three-member enum naming the positions Start, End and Profile.
 */
using Tekla.Structures.Geometry3d;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Filtering;
using Tekla.Structures.Model.Operations;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace BranoTec
{
    /// <summary>
    /// Members get the default int values 0, 1 and 2 in declaration order, so reordering them
    /// changes any stored numbers.
    /// </summary>
    public enum Position
    {
        Start,
        End,
        Profile
    }
}
