/*
 * Wraps one girder bar with its contour points and reads the bar's diameter from its model object.
 */
using System.Collections;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace QuavaRa
{
    public class GirderRebarInfo
    {
        public ModelObject part;
        public bool straight;
        public ArrayList points;
        public double diameter;
        public GirderRebarInfo(ModelObject part, ArrayList contour, bool straight)
        {
            this.part = part;
            points = contour;
            this.straight = straight;
       
            // The type checks are exact, so subclasses fall through. Beam and PolyBeam read the
            // REBARDIAMETER report property, SingleRebar uses the diameter of its first rebar
            // geometry, and any other type keeps diameter at its default 0.
            if (part.GetType() == typeof(Beam) || part.GetType() == typeof(PolyBeam))
            {
                diameter = 0;
                part.GetReportProperty("REBARDIAMETER", ref diameter);
            }
            else if (part.GetType() == typeof(SingleRebar))
            {
                diameter = ((part as SingleRebar).GetRebarGeometries(false)[0] as RebarGeometry).Diameter;
            }
        }
    }
}
