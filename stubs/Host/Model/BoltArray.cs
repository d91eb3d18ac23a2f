// Part of the stand-in for the CAD host's API: a bolt group of rows and columns; its bolt positions are given in model.xml,
// its spacings kept as written.
namespace Tekla.Structures.Model
{
    public class BoltArray : BoltGroup
    {
        /// <summary>The bolt spacings along the group (X) and across it (Y), space-separated in the order added.</summary>
        public string BoltDistX = string.Empty;
        public string BoltDistY = string.Empty;

        public void AddBoltDistX(double distance)
        {
            BoltDistX = (BoltDistX.Length == 0 ? string.Empty : BoltDistX + " ") + ModelStore.FormatDouble(distance);
        }

        public void AddBoltDistY(double distance)
        {
            BoltDistY = (BoltDistY.Length == 0 ? string.Empty : BoltDistY + " ") + ModelStore.FormatDouble(distance);
        }
    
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
