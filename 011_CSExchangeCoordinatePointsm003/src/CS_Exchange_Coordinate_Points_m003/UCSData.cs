using Tekla.Structures.Geometry3d;

namespace CS_Exchange_Coordinate_Points_m003
{
    /// <summary>
    /// One user coordinate system: its origin and axes (global), the ID of its custom part and of
    /// its X axis beam, and the comment written on that beam.
    /// </summary>
    public class UCSData
    {
        public Point origin = new Point();
        public Vector vectorX = new Vector(1000, 0, 0);
        public Vector vectorY = new Vector(0, 1000, 0);
        public int UCS_ID;
        public int UCS_X_ID;
        public string UCS_X_comment = "";

        /// <summary>
        /// The text shown in the checked lists: the comment and the part ID. The stand-alone global
        /// entry shows its comment alone, which is GLOBAL_UCS_NAME.
        /// </summary>
        public string GetFullName()
        {
            if (UCS_ID == constants.GLOBAL_UCS_SYMBOLIC_ID)
                return UCS_X_comment;
            return UCS_X_comment + " (" + UCS_ID + ")";
        }
    }
}
