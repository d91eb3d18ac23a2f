using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using TSM = Tekla.Structures.Model;

namespace pelnovel.Solid
{
    /// <summary>The box around the solids of every part of an assembly (its sub-assemblies included), in the current work plane.</summary>
    public class AssemblySolid
    {
        public Point MinimumPoint;
        public Point MaximumPoint;

        public AssemblySolid(TSM.Model model, TSM.Assembly assembly)
        {
            List<TSM.Part> parts = new List<TSM.Part>();
            Collect(assembly, parts);
            Point minimum, maximum;
            ComponentSolid.Bounds(parts, out minimum, out maximum);
            MinimumPoint = minimum;
            MaximumPoint = maximum;
        }

        private static void Collect(TSM.Assembly assembly, List<TSM.Part> parts)
        {
            TSM.Part main = assembly.GetMainPart();
            if (main != null) parts.Add(main);
            foreach (object secondary in assembly.GetSecondaries())
            {
                if (secondary is TSM.Part) parts.Add((TSM.Part)secondary);
            }
            foreach (object subAssembly in assembly.GetSubAssemblies())
            {
                if (subAssembly is TSM.Assembly) Collect((TSM.Assembly)subAssembly, parts);
            }
        }
    }
}
