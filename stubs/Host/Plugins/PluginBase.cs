// Part of the stand-in for the CAD host's API: the base of model plug-ins. The host runner
// (stubs/HostRunner) calls DefineInput() and then Run() with its result.
using System;
using System.Collections.Generic;

namespace Tekla.Structures.Plugins
{
    public abstract class PluginBase
    {
        public enum InputObjectDependency
        {
            INDEPENDENT,
            DEPENDENT,
            GEOMETRY_DEPENDENT,
            GEOMETRICALLY_DEPENDENT,
            NOT_DEPENDENT,
        }

        /// <summary>One input of the plug-in: a point, a list of points or an object's identifier.</summary>
        public class InputDefinition
        {
            private readonly object input;

            public InputDefinition(Tekla.Structures.Geometry3d.Point point) { input = point; }

            public InputDefinition(Tekla.Structures.Geometry3d.Point point1, Tekla.Structures.Geometry3d.Point point2)
            {
                input = new System.Collections.ArrayList { point1, point2 };
            }

            public InputDefinition(System.Collections.ArrayList points) { input = points; }

            public InputDefinition(Identifier identifier) { input = identifier; }

            public object GetInput()
            {
                return input;
            }
        }

        public abstract List<InputDefinition> DefineInput();

        public abstract bool Run(List<InputDefinition> Input);

        /// <summary>
        /// True for a data field that the attribute file left unset: the runner fills such fields
        /// with these markers (int.MinValue for numbers, an empty string for text).
        /// </summary>
        public bool IsDefaultValue(int value) { return value == DefaultInt; }

        public bool IsDefaultValue(double value) { return value == DefaultDouble; }

        public bool IsDefaultValue(string value) { return string.IsNullOrEmpty(value); }

        /// <summary>The markers of unset data fields.</summary>
        public const int DefaultInt = int.MinValue;
        public const double DefaultDouble = int.MinValue;
        public const string DefaultString = "";
    }
}
