/*
 * Lets the user pick one point in an open drawing for each PickPoints call, then hands every point
 * gathered so far, plus the view it was picked in, to the Align form. Points accumulate in one
 * list for the picker's lifetime, and the form's delegate runs through Invoke on the form's UI
 * thread.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Drawing.UI;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Drawing;
using CS_Node_Alignment_DR043;

internal class PointPicker
{
    Align alignForm;

    public PointPicker(Align align)
    {
        alignForm = align;
        pickedPoints = new List<Point>();
    }

    ViewBase pickedView;
    List<Point> pickedPoints;

    public void PickPoints()
    {
        DrawingHandler drawingHandler = new DrawingHandler();
        try
        {
            Picker picker = drawingHandler.GetPicker();
            if (null != picker)
            {
                Point point = null;
                picker.PickPoint("#1006111", out point, out pickedView);
                if (null != point)
                {
                    // This is null when the picked view is not a View, and the form receives it as
                    // it is.
                    View view = pickedView as View;
                    // X and Y are kept (top, middle and bottom align to the picked Y); Z is
                    // dropped.
                    point.Z = 0.0;
                    pickedPoints.Add(point);
                    if (pickedPoints.Count > 0)
                    {
                        alignForm.Invoke(alignForm.addPickedPointDelegate, new object[] { pickedPoints, view });
                    }
                }
            }
        }
        catch (Exception ex)
        {
            string message = ex.Message;
        }
    }
}
