// Part of the stand-in for the CAD host's API: a bolt group of bolts at listed offsets; its bolt positions are given in model.xml,
// its offsets kept as written (space-separated).
namespace Tekla.Structures.Model
{
    public class BoltXYList : BoltGroup
    {
        public string BoltDistX = string.Empty;
        public string BoltDistY = string.Empty;

        public int GetBoltDistXCount()
        {
            return BoltDistX.Length == 0 ? 0 : BoltDistX.Split(' ').Length;
        }

        public int GetBoltDistYCount()
        {
            return BoltDistY.Length == 0 ? 0 : BoltDistY.Split(' ').Length;
        }

        public double GetBoltDistX(int index)
        {
            return ModelStore.ParseDouble(BoltDistX.Split(' ')[index]);
        }

        public double GetBoltDistY(int index)
        {
            return ModelStore.ParseDouble(BoltDistY.Split(' ')[index]);
        }
    }
}
