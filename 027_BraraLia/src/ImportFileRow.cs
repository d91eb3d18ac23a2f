namespace BraraLia
{
    using Tekla.Structures.Geometry3d;

    /// <summary>
    /// One row of a delimited text export: the profile, the start and end points and the point
    /// that gives the rotation about the member's axis.
    /// </summary>
    public class ImportFileRow
    {
        public string profile = "";
        public Point startPoint = new Point();
        public Point endPoint = new Point();
        public Point rotationPointZ = new Point();
    }
}
