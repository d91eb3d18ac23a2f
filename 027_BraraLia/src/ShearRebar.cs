namespace BraraLia
{
    using Tekla.Structures.Model;

    /// <summary>
    /// One row of the shear reinforcement sheet: item number, member set, bars, diameter, x range
    /// and spacing (mm), number of sections, and the father beam set on import.
    /// </summary>
    public class ShearRebar
    {
        public int itemNo;
        public int setOfMembersNo;
        public int noOfBars;
        public int diameter;
        public double xMin;
        public double xMax;
        public double spacing;
        public int noOfSections;
        public Beam father;
    }
}
