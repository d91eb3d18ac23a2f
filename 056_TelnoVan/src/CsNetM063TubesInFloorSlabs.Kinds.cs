namespace TelnoVan
{
    public partial class CsNetM063TubesInFloorSlabs
    {
        /// <summary>Where a tube meets a slab face: the run's start or end, or a face in between.</summary>
        public enum pipeSlabExit
        {
            start,
            end,
            inside,
            outside
        }
    }
}
