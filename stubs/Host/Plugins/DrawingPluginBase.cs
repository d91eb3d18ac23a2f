// Part of the stand-in for the CAD host's API: the base of drawing plug-ins. The host runner calls
// DefineInput() and then Run() with its result, as for model plug-ins.
using System.Collections.Generic;

namespace Tekla.Structures.Plugins
{
    public abstract class DrawingPluginBase
    {
        /// <summary>One input of a drawing plug-in (made by the drawing tools' input definition factory).</summary>
        public class InputDefinition
        {
            internal InputDefinition(object view, object input)
            {
                View = view;
                Input = input;
            }

            /// <summary>The drawing view the input was picked in.</summary>
            internal object View { get; }

            /// <summary>The picked point(s) or drawing object(s).</summary>
            internal object Input { get; }

            /// <summary>The picked point(s) or drawing object(s).</summary>
            public object GetInput()
            {
                return Input;
            }
        }

        public abstract List<InputDefinition> DefineInput();

        public abstract bool Run(List<InputDefinition> Input);

        public bool IsDefaultValue(int value) { return value == PluginBase.DefaultInt; }

        public bool IsDefaultValue(double value) { return value == PluginBase.DefaultDouble; }

        public bool IsDefaultValue(string value) { return string.IsNullOrEmpty(value); }
    }
}
