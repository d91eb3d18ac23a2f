// Part of the stand-in for the CAD host's API: the model picker. Its answers come, in order, from
// the <pick> entries of model.xml (points in global coordinates, handed out in the current work
// plane); with none left (or one of another kind next) it throws as when the user interrupts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model.UI
{
    public class Picker
    {
        public enum PickObjectEnum { PICK_ONE_OBJECT, PICK_ONE_PART }

        public enum PickObjectsEnum { PICK_N_OBJECTS, PICK_N_PARTS }

        public enum PickPointEnum { PICK_ONE_POINT, PICK_TWO_POINTS, PICK_POLYGON, PICK_LINE }

        internal const string InterruptMessage = "User interrupt";

        public Point PickPoint()
        {
            return PickPoint(string.Empty);
        }

        public Point PickPoint(string prompt)
        {
            XElement pick = Next("point");
            return ModelStore.ToLocal.Transform(ModelStore.ParsePoint((string)pick.Attribute("value")));
        }

        public ArrayList PickPoints(PickPointEnum type)
        {
            return PickPoints(type, string.Empty);
        }

        /// <summary>Two points for PICK_TWO_POINTS; otherwise every point entry next in the file.</summary>
        public ArrayList PickPoints(PickPointEnum type, string prompt)
        {
            var points = new ArrayList { PickPoint(prompt) };
            if (type == PickPointEnum.PICK_TWO_POINTS) points.Add(PickPoint(prompt));
            else if (type != PickPointEnum.PICK_ONE_POINT)
                while (NextIs("point")) points.Add(PickPoint(prompt));
            return points;
        }

        /// <summary>A line: the next two point entries.</summary>
        public ArrayList PickLine()
        {
            return PickLine(string.Empty);
        }

        public ArrayList PickLine(string prompt)
        {
            return PickPoints(PickPointEnum.PICK_TWO_POINTS, prompt);
        }

        public ModelObject PickObject(PickObjectEnum type)
        {
            return PickObject(type, string.Empty);
        }

        public ModelObject PickObject(PickObjectEnum type, string prompt)
        {
            XElement pick = Next("object");
            XElement stored = ModelStore.Find(ModelStore.ParseInt((string)pick.Attribute("id")));
            return stored == null ? null : ObjectXml.Load(stored);
        }

        public ModelObjectEnumerator PickObjects(PickObjectsEnum type)
        {
            return PickObjects(type, string.Empty);
        }

        /// <summary>Every object entry next in the file (at least one).</summary>
        public ModelObjectEnumerator PickObjects(PickObjectsEnum type, string prompt)
        {
            var objects = new List<ModelObject> { PickObject(PickObjectEnum.PICK_ONE_OBJECT, prompt) };
            while (NextIs("object")) objects.Add(PickObject(PickObjectEnum.PICK_ONE_OBJECT, prompt));
            objects.RemoveAll(o => o == null || type == PickObjectsEnum.PICK_N_PARTS && !(o is Part));
            return new ModelObjectEnumerator(objects);
        }

        private static XElement Next(string kind)
        {
            if (!NextIs(kind)) throw new ApplicationException(InterruptMessage);
            return ModelStore.NextPick();
        }

        private static bool NextIs(string kind)
        {
            XElement pick = ModelStore.PeekPick();
            return pick != null && (string)pick.Attribute("type") == kind;
        }
    }
}
