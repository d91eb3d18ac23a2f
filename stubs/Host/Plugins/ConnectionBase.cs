// Part of the stand-in for the CAD host's API: the base of connection plug-ins. The runner hands in
// the primary and secondary objects and the points from the <pick> entries, then calls Run().
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Plugins
{
    public abstract class ConnectionBase
    {
        public enum SecondaryType
        {
            SECONDARYTYPE_ZERO,
            SECONDARYTYPE_ONE,
            SECONDARYTYPE_TWO,
            SECONDARYTYPE_MULTIPLE,
        }

        public Identifier Primary { get; set; } = new Identifier();

        public List<Identifier> Secondaries { get; set; } = new List<Identifier>();

        public List<Point> Positions { get; set; } = new List<Point>();

        public abstract bool Run();

        public bool IsDefaultValue(int value) { return value == PluginBase.DefaultInt; }

        public bool IsDefaultValue(double value) { return value == PluginBase.DefaultDouble; }

        public bool IsDefaultValue(string value) { return string.IsNullOrEmpty(value); }
    }
}
