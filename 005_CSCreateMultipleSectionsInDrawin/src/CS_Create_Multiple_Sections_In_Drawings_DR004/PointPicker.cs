/*
 * Lets the user pick points in a drawing view, keeps only the X coordinate of each point, and
 * passes the gathered list and the picked view to the main form on its UI thread. Any exception
 * raised while picking or passing the points is caught and ignored, so the method just ends.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using pelnovel;
using drawings = Tekla.Structures.Drawing;

namespace CS_Create_Multiple_Sections_In_Drawings_DR004
{
    class PointPicker
    {
        private MainForm _mainForm;

        private ViewBase _view;
        /// <summary>
        /// This list is shared across calls and never cleared, so each call passes every point
        /// picked so far, not only the new ones.
        /// </summary>
        private List<Point> _points;
        public PointPicker(MainForm mainForm)
        {
            this._mainForm = mainForm;
            this._points = new List<Point>();
        }
        public void PickSectionPoints()
        {
            DrawingHandler DrawingHandler = new DrawingHandler();
            try
            {
                Tekla.Structures.Drawing.UI.Picker picker = DrawingHandler.GetPicker();
                if (picker != null)
                {
                    Tekla.Structures.Drawing.PointList pointlist = new Tekla.Structures.Drawing.PointList();
                    Tekla.Structures.Drawing.StringList stringlist = new Tekla.Structures.Drawing.StringList();
                    stringlist.Add("Pick the points");
                    picker.PickPoints(stringlist, out pointlist, out this._view);
                    if (pointlist.Count <= 0)
                    {
                        return;
                    }
                    Tekla.Structures.Drawing.View view = this._view as Tekla.Structures.Drawing.View;
                    for (int i = 0; i < pointlist.Count; i++)
                    {
                        Tekla.Structures.Geometry3d.Point point = pointlist[i];
                        // Only X is kept: a point picked at (350, 120, 0) is stored as (350, 0,
                        // 0).
                        point.Y = 0.0;
                        point.Z = 0.0;
                        this._points.Add(point);
                    }
                    if (this._points.Count <= 0)
                    {
                        return;
                    }
                    // Invoke runs the form's delegate on the thread that owns the form. The view
                    // passed is null when the picked view is not a drawing View, because of the
                    // earlier as-cast.
                    this._mainForm.Invoke(this._mainForm.addPickedPointDelegate, new object[]
                    {
                        this._points,
                        view
                    });
                }
            }
            catch
            {
            }
        }
    }
}
