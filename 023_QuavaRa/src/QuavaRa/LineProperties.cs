using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace QuavaRa
{
    /// <summary>
    /// One edge of a layer contour with its edge attributes and the offsets of its top and bottom
    /// edges from the line.
    /// </summary>
    public class LineProperties
    {
        /// <summary>
        /// Edge attribute codes the user redefined on the dialog (default code to the new code),
        /// filled before each export.
        /// </summary>
        public static Dictionary<short, short> userRedefinedAtributes;

        public LineSegment line;
        public List<LineAttribute> lineAttributes;
        public double topDifference;
        public double bottomDifference;

        /// <summary>
        /// The code of each edge attribute; an edge's code is the sum of its attributes' codes
        /// (a clean edge is 0), the codes the dialog's attribute lists redefine.
        /// </summary>
        public static readonly Dictionary<LineAttribute, short> attributeCodes = new Dictionary<LineAttribute, short>
        {
            { LineAttribute.CLEAN_EDGE, 0 },
            { LineAttribute.NO_CHAMFER_TOP, 1 },
            { LineAttribute.CURVE_TOP, 2 },
            { LineAttribute.CURVE_BOTTOM, 4 },
            { LineAttribute.NO_CHAMFER_BOTTOM, 8 },
            { LineAttribute.GROUTING_JOINT, 16 },
            { LineAttribute.FEMALE, 32 },
            { LineAttribute.MALE, 64 },
            { LineAttribute.SPECIAL_FORMWORK, 128 }
        };

        /// <summary>
        /// The edge's code in hexadecimal, as the user redefined it where he did.
        /// </summary>
        public string GetHexCode()
        {
            short code = 0;
            foreach (LineAttribute attribute in lineAttributes)
                code |= attributeCodes[attribute];
            short redefined;
            if (userRedefinedAtributes.TryGetValue(code, out redefined))
                code = redefined;
            return code.ToString("X");
        }

        public LineProperties(Point start, Point end)
            : this(start, end, new List<LineAttribute>(), 0, 0)
        {
        }

        public LineProperties(Point start, Point end, List<LineAttribute> lineAttributes, double topDifference, double bottomDifference)
        {
            this.line = new LineSegment(new Point(start), new Point(end));
            this.lineAttributes = new List<LineAttribute>(lineAttributes);
            this.topDifference = topDifference;
            this.bottomDifference = bottomDifference;
        }
    }
}
