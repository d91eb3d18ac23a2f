// Part of the stand-in for the CAD host's API: makes the inputs of drawing plug-ins (a point picked
// in a view) and reads them back.
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Plugins;

namespace Tekla.Structures.Drawing.Tools
{
    public static class InputDefinitionFactory
    {
        public static DrawingPluginBase.InputDefinition CreateInputDefinition(ViewBase view, Point point)
        {
            return new DrawingPluginBase.InputDefinition(view, new Point(point));
        }

        public static DrawingPluginBase.InputDefinition CreateInputDefinition(ViewBase view, DrawingObject drawingObject)
        {
            return new DrawingPluginBase.InputDefinition(view, drawingObject);
        }

        /// <summary>The view the input was picked in.</summary>
        public static ViewBase GetView(DrawingPluginBase.InputDefinition input)
        {
            return input.View as ViewBase;
        }

        /// <summary>The picked point (view coordinates), or null when the input is not a point.</summary>
        public static Point GetPoint(DrawingPluginBase.InputDefinition input)
        {
            Point point = input.Input as Point;
            return point == null ? null : new Point(point);
        }

        /// <summary>The selected drawing object, or null when the input is not one.</summary>
        public static DrawingObject GetDrawingObject(DrawingPluginBase.InputDefinition input)
        {
            return input.Input as DrawingObject;
        }
    }
}
