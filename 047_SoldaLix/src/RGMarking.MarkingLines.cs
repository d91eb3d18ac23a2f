/*
 * Draws two lines in a drawing view from one point: a red one along the first direction and a dark
 * green one along the second, each 2000 units long.
 */
using System.Windows.Forms;


using Tekla.Structures;
using Tekla.Structures.Model;

using Tekla.Structures.Plugins;
using Tekla.Structures.Drawing;
using Tekla.Structures.Model.UI;
using DrawingGO = Tekla.Structures.Drawing.GraphicObject;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Solid;
using Tekla.Structures.Drawing.Symbols;

namespace SoldaLix
{
    public partial class RGMarking
    {
        private void DrawMarkingLines(Tekla.Structures.Drawing.View oView, Point p2, Vector VInX, Vector VInY)
        {
            Tekla.Structures.Drawing.Line.LineAttributes red = new Tekla.Structures.Drawing.Line.LineAttributes();
            red.Line.Color = Tekla.Structures.Drawing.DrawingColors.Red;
            Tekla.Structures.Drawing.Line.LineAttributes green = new Tekla.Structures.Drawing.Line.LineAttributes();
            green.Line.Color = Tekla.Structures.Drawing.DrawingColors.DarkGreen;
            // GetNormal scales each direction to unit length, so length is always 2000; for
            // example VInX of (3,0,0) ends at p2 plus (2000,0,0).
            Tekla.Structures.Drawing.Line l1 = new Tekla.Structures.Drawing.Line(oView, p2, p2 + (VInX.GetNormal()) * 2000, red);
            Tekla.Structures.Drawing.Line l2 = new Tekla.Structures.Drawing.Line(oView, p2, p2 + (VInY.GetNormal()) * 2000, green);
            // Constructing the lines only builds them; Insert adds each to the view.
            l1.Insert();
            l2.Insert();
        }
    }
}
