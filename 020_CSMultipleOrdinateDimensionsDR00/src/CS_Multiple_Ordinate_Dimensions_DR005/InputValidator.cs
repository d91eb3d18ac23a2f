using System;
using System.Collections.Generic;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;

namespace CS_Multiple_Ordinate_Dimensions_DR005
{
    /// <summary>
    /// Runs the drawing picks of the dialog on its picker threads and hands each result to the
    /// dialog through its public delegates. An interrupted pick hands nothing.
    /// </summary>
    internal class InputValidator
    {
        private MainDialog dialog;

        public InputValidator(MainDialog dialog)
        {
            this.dialog = dialog;
        }

        /// <summary>
        /// Picks the origin and a point on the X axis in the active drawing; only a complete pair
        /// is handed to the dialog.
        /// </summary>
        public void PickCoordSystemPoints()
        {
            Tekla.Structures.Drawing.UI.Picker picker = new DrawingHandler().GetPicker();
            List<Point> points = new List<Point>();
            Point point;
            ViewBase view;
            try
            {
                picker.PickPoint("Pick the origin", out point, out view);
                points.Add(point);
                picker.PickPoint("Pick a point on the X axis", out point, out view);
                points.Add(point);
            }
            catch (Exception)
            {
                return;
            }

            this.InvokeOnDialog(this.dialog.setPickedCoordSystemPointsDelegate, points);
        }

        /// <summary>
        /// Picks one dimension point, shows the coordinate system cross (of the given paper size,
        /// at the given rotation) in the picked view and hands the point and view to the dialog.
        /// False when the user ends the picking.
        /// </summary>
        public bool PickDimensionPoint(double rotation, double size)
        {
            Tekla.Structures.Drawing.UI.Picker picker = new DrawingHandler().GetPicker();
            Point point;
            ViewBase pickedView;
            try
            {
                picker.PickPoint("Pick a point to dimension", out point, out pickedView);
            }
            catch (Exception)
            {
                return false;
            }

            View view = pickedView as View;
            if (view != null)
            {
                OrdinateDrawer drawer = OrdinateDrawer.Instance();
                drawer.SetView(view);
                drawer.RemoveOrdinates();
                drawer.DrawOrdinates(this.dialog.CoordSystemOrigin, rotation, size);
            }

            this.InvokeOnDialog(this.dialog.setPickedPointOrdinateDimensionDelegate, point, view);
            return true;
        }

        /// <summary>Calls the delegate on the dialog's thread when the dialog is shown.</summary>
        private void InvokeOnDialog(Delegate handler, params object[] args)
        {
            if (this.dialog.IsHandleCreated && this.dialog.InvokeRequired)
            {
                this.dialog.Invoke(handler, args);
            }
            else
            {
                handler.DynamicInvoke(args);
            }
        }
    }
}
