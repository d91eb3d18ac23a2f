// Part of the stand-in for the CAD host's API: the contour of a plate or polybeam (ContourPoint list).
using System.Collections;

namespace Tekla.Structures.Model
{
    public class Contour
    {
        public ArrayList ContourPoints = new ArrayList();

        public void AddContourPoint(ContourPoint point)
        {
            ContourPoints.Add(point);
        }
    }
}
