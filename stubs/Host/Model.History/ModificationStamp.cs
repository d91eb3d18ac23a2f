// Part of the stand-in for the CAD host's API: a point in the model's modification history.
namespace Tekla.Structures.Model.History
{
    public class ModificationStamp
    {
        /// <summary>The model's modification number at this point (see ModelHistory).</summary>
        public int LocalStamp { get; set; }
    }
}
