// Part of the stand-in for the CAD host's API: a bolt group of bolts on a circle; its bolt positions are given in model.xml.
namespace Tekla.Structures.Model
{
    public class BoltCircle : BoltGroup
    {
        public double NumberOfBolts;
        public double Diameter;
    }
}
