// Part of the stand-in for the CAD host's API: a cast unit drawing.
namespace Tekla.Structures.Drawing
{
    public class CastUnitDrawing : Drawing
    {
        /// <summary>The cast unit's assembly drawn; stored as "AssemblyIdentifier.ID".</summary>
        public Identifier AssemblyIdentifier = new Identifier();
    }
}
