using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using TSM = Tekla.Structures.Model;

namespace pelnovel.Solid
{
    /// <summary>The box around the solids of every part a component made, in the current work plane.</summary>
    public class ComponentSolid
    {
        public Point MinimumPoint;
        public Point MaximumPoint;

        public ComponentSolid(TSM.Model model, TSM.Component component)
        {
            List<TSM.Part> parts = new List<TSM.Part>();
            Collect(component, parts);
            Point minimum, maximum;
            Bounds(parts, out minimum, out maximum);
            MinimumPoint = minimum;
            MaximumPoint = maximum;
        }

        private static void Collect(TSM.ModelObject modelObject, List<TSM.Part> parts)
        {
            TSM.ModelObjectEnumerator children = modelObject.GetChildren();
            while (children.MoveNext())
            {
                if (children.Current is TSM.Part) parts.Add((TSM.Part)children.Current);
                else if (children.Current is TSM.Component) Collect(children.Current, parts);
            }
        }

        /// <summary>The smallest and largest coordinates of the parts' solids; the origin twice when there are none.</summary>
        internal static void Bounds(List<TSM.Part> parts, out Point minimum, out Point maximum)
        {
            minimum = null;
            maximum = null;
            foreach (TSM.Part part in parts)
            {
                TSM.Solid solid = part.GetSolid();
                if (minimum == null)
                {
                    minimum = new Point(solid.MinimumPoint);
                    maximum = new Point(solid.MaximumPoint);
                    continue;
                }
                minimum = new Point(Math.Min(minimum.X, solid.MinimumPoint.X), Math.Min(minimum.Y, solid.MinimumPoint.Y), Math.Min(minimum.Z, solid.MinimumPoint.Z));
                maximum = new Point(Math.Max(maximum.X, solid.MaximumPoint.X), Math.Max(maximum.Y, solid.MaximumPoint.Y), Math.Max(maximum.Z, solid.MaximumPoint.Z));
            }
            minimum = minimum ?? new Point();
            maximum = maximum ?? new Point();
        }
    }
}
