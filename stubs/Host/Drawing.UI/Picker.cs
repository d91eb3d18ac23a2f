// Part of the stand-in for the CAD host's API: the drawing picker. Its answers come, in order, from
// the <pick> entries of model.xml: <pick type="point" value="x y z" view="101"/> is a point in the
// coordinates of the view with that id (no view: the first view of the open drawing, else its
// sheet). With none left (or one of another kind next) it throws as when the user interrupts.
using System;
using System.Linq;
using System.Xml.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace Tekla.Structures.Drawing.UI
{
    public class Picker
    {
        internal const string InterruptMessage = "User interrupt";

        public void PickPoint(string prompt, out Point pickedPoint, out ViewBase pickedView)
        {
            XElement pick = Next("point");
            pickedPoint = ModelStore.ParsePoint((string)pick.Attribute("value"));
            pickedView = ViewOf(pick);
        }

        /// <summary>Two points picked in one go; the view is the first point's.</summary>
        public void PickTwoPoints(string firstPrompt, string secondPrompt, out Point firstPoint, out Point secondPoint, out ViewBase pickedView)
        {
            PickPoint(firstPrompt, out firstPoint, out pickedView);
            ViewBase secondView;
            PickPoint(secondPrompt, out secondPoint, out secondView);
        }

        /// <summary>The points picked one after another until the user ends (the next pick is not a point, or none is left); the view is the first point's.</summary>
        public void PickPoints(StringList prompts, out PointList pickedPoints, out ViewBase pickedView)
        {
            pickedPoints = new PointList();
            pickedView = null;
            Point point;
            PickPoint(prompts != null && prompts.Count > 0 ? prompts[0] : string.Empty, out point, out pickedView);
            pickedPoints.Add(point);
            XElement pick;
            while ((pick = ModelStore.PeekPick()) != null && (string)pick.Attribute("type") == "point")
                pickedPoints.Add(ModelStore.ParsePoint((string)ModelStore.NextPick().Attribute("value")));
        }

        /// <summary>The view the pick names, else the first view of the open drawing, else its sheet.</summary>
        private static ViewBase ViewOf(XElement pick)
        {
            XElement view = DrawingStore.Find(ModelStore.ParseInt((string)pick.Attribute("view")));
            if (view != null) return ViewBase.Of(view);
            XElement drawing = DrawingStore.ActiveDrawing;
            if (drawing == null) return null;
            return ViewBase.Of(drawing.Elements(DrawingStore.ViewElement).FirstOrDefault() ?? drawing);
        }

        private static XElement Next(string kind)
        {
            XElement pick = ModelStore.PeekPick();
            if (pick == null || (string)pick.Attribute("type") != kind) throw new ApplicationException(InterruptMessage);
            return ModelStore.NextPick();
        }
    }
}
