// Part of the stand-in for the CAD host's API: a line load between two points (P1 at the start, P2
// at the end, as the load form uses them).
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class LoadLine : Load
    {
        public enum LoadFormLineEnum
        {
            LOAD_FORM_LINE_1 = 1,
            LOAD_FORM_LINE_2,
            LOAD_FORM_LINE_3,
            LOAD_FORM_LINE_4,
        }

        public Point Position1 = new Point();
        public Point Position2 = new Point();
        public Vector P1 = new Vector();
        public Vector P2 = new Vector();
        public LoadFormLineEnum LoadForm = LoadFormLineEnum.LOAD_FORM_LINE_1;

        internal override IEnumerable<Point> PlacingPoints
        {
            get { return new[] { Position1, Position2 }; }
        }
    }
}
