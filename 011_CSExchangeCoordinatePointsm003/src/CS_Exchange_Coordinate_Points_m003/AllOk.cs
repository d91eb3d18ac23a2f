/*
 * Holds one flag saying whether startup may go on; it starts as true.
 */
namespace CS_Exchange_Coordinate_Points_m003
{
    public class AllOk
    {
        public bool allDone = true;
    }
}
