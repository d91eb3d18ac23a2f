// Part of the stand-in for the CAD host's API: the geometry of one bar of a reinforcement (its
// bent line through the bar's points).
using System.Collections;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class RebarGeometry
    {
        public PolyLine Shape { get; private set; }

        /// <summary>The bar's diameter: its reinforcement's size read as a number (0 when the size is not one).</summary>
        public double Diameter { get; private set; }

        /// <summary>One radius per bend (inner point) of the bar; the stand-in's bars bend sharply (0).</summary>
        public ArrayList BendingRadiuses { get; private set; } = new ArrayList();

        internal RebarGeometry(PolyLine shape)
        {
            Shape = shape;
            for (int i = 2; i < shape.Points.Count; i++) BendingRadiuses.Add(0.0);
        }

        internal RebarGeometry(PolyLine shape, double diameter) : this(shape)
        {
            Diameter = diameter;
        }
    }
}
