/*
 * Declares a one-method contract for types that supply their weld data as a list of
 * Connection.weldStructureData entries.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Point = Tekla.Structures.Geometry3d.Point;
using Position = Tekla.Structures.Model.Position;
using Polygon = Tekla.Structures.Geometry3d.Polygon;


namespace pelnovel
{
    public interface IConnectionWeld
    {
        List<Connection.weldStructureData> GetWeldStructureList();
    }
}
