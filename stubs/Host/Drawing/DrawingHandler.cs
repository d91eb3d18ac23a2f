// Part of the stand-in for the CAD host's API: lists the model's drawings and opens one (the one
// marked active="true" in model.xml is open); hands out the drawing picker.
using System.Linq;
using System.Xml.Linq;
using Tekla.Structures.Model;

namespace Tekla.Structures.Drawing
{
    public class DrawingHandler
    {
        /// <summary>When drawing changes reach the screen; the stand-in stores every change at once.</summary>
        public enum MessageExecutionModeEnum
        {
            INSTANT,
            BY_COMMIT,
            BY_CALLER,
        }

        private static MessageExecutionModeEnum messageExecutionMode = MessageExecutionModeEnum.INSTANT;

        /// <summary>Sets the mode and answers the one set before.</summary>
        public static MessageExecutionModeEnum SetMessageExecutionStatus(MessageExecutionModeEnum mode)
        {
            MessageExecutionModeEnum previous = messageExecutionMode;
            messageExecutionMode = mode;
            return previous;
        }

        public static MessageExecutionModeEnum GetMessageExecutionStatus()
        {
            return messageExecutionMode;
        }

        /// <summary>True when the model is there (MODEL_FOLDER names a folder with a model.xml).</summary>
        public bool GetConnectionStatus()
        {
            return ModelStore.Connected;
        }

        /// <summary>The open drawing, or null when none is open.</summary>
        public Drawing GetActiveDrawing()
        {
            return DrawingStore.Load(DrawingStore.ActiveDrawing) as Drawing;
        }

        public DrawingEnumerator GetDrawings()
        {
            return new DrawingEnumerator(DrawingStore.LoadAll<Drawing>(DrawingStore.Drawings));
        }

        /// <summary>Opens the drawing (it becomes the only active one).</summary>
        public bool SetActiveDrawing(Drawing drawing)
        {
            XElement element = drawing == null ? null : drawing.StoredElement;
            if (element == null) return false;
            foreach (XElement other in DrawingStore.Drawings)
                other.SetAttributeValue("active", null);
            element.SetAttributeValue("active", "true");
            return true;
        }

        public bool SetActiveDrawing(Drawing drawing, bool showDrawing)
        {
            return SetActiveDrawing(drawing);
        }

        /// <summary>Closes the open drawing, writing the model back first when asked to save.</summary>
        public bool CloseActiveDrawing(bool saveDrawing)
        {
            XElement active = DrawingStore.ActiveDrawing;
            if (active == null) return false;
            active.SetAttributeValue("active", null);
            if (saveDrawing) ModelStore.Save();
            return true;
        }

        public bool CloseActiveDrawing()
        {
            return CloseActiveDrawing(true);
        }

        /// <summary>Saves the open drawing (writes the model back); false when none is open.</summary>
        public bool SaveActiveDrawing()
        {
            if (DrawingStore.ActiveDrawing == null) return false;
            return ModelStore.Save();
        }

        public UI.Picker GetPicker()
        {
            return new UI.Picker();
        }

        public UI.DrawingSelector GetDrawingSelector()
        {
            return new UI.DrawingSelector();
        }

        public UI.DrawingObjectSelector GetDrawingObjectSelector()
        {
            return new UI.DrawingObjectSelector();
        }

        /// <summary>Prints the drawing to the file: the stand-in writes a one-line text page (its mark and name).</summary>
        public bool PrintDrawing(Drawing drawing, PrintAttributes attributes, string fileName)
        {
            System.IO.File.WriteAllText(fileName, drawing.Mark + " " + drawing.Name);
            return true;
        }
    }
}
