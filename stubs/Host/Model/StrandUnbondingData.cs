// Part of the stand-in for the CAD host's API: the unbonded lengths of a prestressing strand, from
// its start and end and to both sides of its middle.
namespace Tekla.Structures.Model
{
    public class StrandUnbondingData
    {
        public double FromStart;
        public double FromEnd;
        public double MiddleToStart;
        public double MiddleToEnd;
        public int StrandIndex;
    }
}
