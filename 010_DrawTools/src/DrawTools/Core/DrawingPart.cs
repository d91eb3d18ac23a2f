using System;
using Tekla.Structures.Geometry3d;
using sdt = Tekla.Structures.Drawing;

namespace DrawTools.Core
{
    /// <summary>
    /// Represents a part on a drawing.
    /// </summary>
    public class DrawingPart
    {
        /// <summary>
        /// The drawing identifier of the part.
        /// </summary>
        public Tekla.Structures.Identifier drwId;

        /// <summary>
        /// Whether the part is a concrete object.
        /// </summary>
        public Boolean isConcrete;

        /// <summary>
        /// A cached reference to the part's LineSegment.
        /// </summary>
        LineSegment objectReferenceLine;

        /// <summary>
        /// Retrieves the part's LineSegment.
        /// </summary>
        public LineSegment ObjectReferenceLine
        {
            get
            {
                // Computed lazily and cached; it stays null for non-Beam parts or while modelP is
                // null, and is retried on later reads.
                if (objectReferenceLine == null)
                {
                    if (modelP != null)
                    {
                        Tekla.Structures.Model.Beam beam = modelP as Tekla.Structures.Model.Beam;
                        if (beam != null)
                        {
                            // Built from the beam's points at first access; changes to the beam
                            // after that are not reflected.
                            objectReferenceLine = new LineSegment(beam.StartPoint, beam.EndPoint);
                        }
                    }
                }
                return objectReferenceLine;
            }
        }

        /// <summary>
        /// Reference to model's part object.
        /// </summary>
        public Tekla.Structures.Model.Part modelP;

        /// <summary>
        /// Reference to model's modelobject
        /// </summary>
        public Tekla.Structures.Model.ModelObject modelPart;
    }
}
