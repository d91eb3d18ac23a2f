namespace BraraLia
{
    using Tekla.Structures.Model;

    /// <summary>
    /// One row of the longitudinal reinforcement sheet: its member set, layer position (0 top,
    /// 1 bottom), bars, diameter and x range (mm), and the cover and father beam set on import.
    /// </summary>
    public class LongitudalRebar
    {
        public int setOfMembersNo;
        public int position;
        public int noOfBars;
        public double diameter;
        public double xMin;
        public double xMax;
        public double coverThicknes;
        public Beam father;
    }
}
