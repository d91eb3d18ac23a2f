// Part of the stand-in for the CAD host's API: an assembly drawing.
namespace Tekla.Structures.Drawing
{
    public class AssemblyDrawing : Drawing
    {
        /// <summary>The assembly drawn; stored as "AssemblyIdentifier.ID".</summary>
        public Identifier AssemblyIdentifier = new Identifier();
    }
}
