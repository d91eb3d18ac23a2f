using Tekla.Structures.Geometry3d;

namespace CS_Exchange_Coordinate_Points_m003
{
    /// <summary>
    /// One data row of an import file: the point name, its coordinates, a comment, the eight user
    /// attribute values and the part settings, in the export's column order.
    /// </summary>
    public class ImportFileRow
    {
        public string cpName = "";
        public Point origin = new Point();
        public string comment = "";
        public string uda1 = "";
        public string uda2 = "";
        public string uda3 = "";
        public string uda4 = "";
        public string uda5 = "";
        public string uda6 = "";
        public string uda7 = "";
        public string uda8 = "";
        public string profile = "";
        public string material = "";
        public string Class = "";
        public string partPrefix = "";
        public string assemblyPrefix = "";
        public int partStartNo = 1;
        public int assemblyStartNo = 1;
        public string finish = "";
    }
}
