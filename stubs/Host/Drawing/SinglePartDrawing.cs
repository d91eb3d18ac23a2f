// Part of the stand-in for the CAD host's API: a single-part drawing.
namespace Tekla.Structures.Drawing
{
    public class SinglePartDrawing : Drawing
    {
        /// <summary>The part drawn; stored as "PartIdentifier.ID".</summary>
        public Identifier PartIdentifier = new Identifier();
    }
}
