/*
 * Four static offsets are shared by every caller in the process, so values persist between runs
 * until ResetOffsets zeroes all four.
 */
namespace CS_Slab_Bars_Net_m018 
{
    public class RebarOffsetValueHolder
    {
        internal static double FirstOffset;
        internal static double SecondOffset;
        internal static double ThirdOffset;
        internal static double FourthOffset;

        internal static void ResetOffsets()
        {
            double barDraggedIn = 0;
            FirstOffset = barDraggedIn;
            SecondOffset = 0;
            ThirdOffset = 0;
            FourthOffset = 0;
        }
    }
}
