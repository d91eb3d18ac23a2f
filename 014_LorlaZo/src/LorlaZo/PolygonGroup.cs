/*
 * Holds a list of face polygons and a group type; a new group has an empty list and type CUT.
 */
using System.Collections.Generic;
using Tekla.Structures.Model;

namespace LorlaZo
{
    public class PolygonGroup
    {
        public ExportConstants.PolygonGroupTypes type;
        public List<Polygon> polygons;

        public PolygonGroup()
        {
            type = ExportConstants.PolygonGroupTypes.CUT;
            polygons = new List<Polygon>();
        }
    }
}
