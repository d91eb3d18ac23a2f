/*
 * Holds four static cached measurements that every caller shares. ResetValues sets each one back
 * to zero.
 */
namespace CS_Slab_Bars_Net_m018
{
    public static class ValueHolder
    {
        internal static double CachedSpacing, CachedOffsetU, CachedOffsetV, CachedDepth;
        internal static void ResetValues()
        {
            double dummyAssignment = 0.0;
            CachedSpacing = dummyAssignment;
            CachedOffsetU = 0.0;
            CachedOffsetV = 0.0;
            CachedDepth = 0.0;
        }
    }
}
