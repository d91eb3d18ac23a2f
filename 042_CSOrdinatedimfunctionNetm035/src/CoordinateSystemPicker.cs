/*
 * Lets the user pick two points in an open drawing and hands them to the form that owns this
 * picker. The points have their Z set to zero and are collected in a list created once in the
 * constructor. The list is passed to the form only when it holds exactly two points. Any exception
 * during picking ends the call without reporting anything.
 */
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Drawing;
using Tekla.Structures.Drawing.UI;
using CS_Ordinate_dim_function_Net_m035;
using CS_Ordinate_dim_function_Net_m035.Properties;

/// <summary>
/// Holder class for pick points
/// </summary>
internal class CoordinateSystemPicker
{
	#region Constructor
	public CoordinateSystemPicker(CSOrdinatedimfunctionNetm035Form parent)
	{
		this.parent = parent;
		this.pickedPointsList = new List<Point>();
	}
	#endregion

	#region Public methods
	public void PickCoordinateSystemPoints()
	{
		DrawingHandler drawingHandlerInstance = new DrawingHandler();

		try
		{
			if (drawingHandlerInstance.GetConnectionStatus())
			{
				Model model = new Model();
				Picker createNewPicker = drawingHandlerInstance.GetPicker();

				if (createNewPicker != null)
				{
					PointList pointList = new PointList();

					Point pickPoint1 = null;
					Point pickPoint2 = null;
					createNewPicker.PickTwoPoints(Resources.PickPointOne, Resources.PickPointTwo, out pickPoint1, out pickPoint2, out this.pickOnView);
					// Each point is added only when it is non-null, so the count check below
					// passes only when both picks succeeded.
					if (pickPoint1 != null)
					{
						pointList.Add(pickPoint1);
					}
					if (pickPoint2 != null)
					{
						pointList.Add(pickPoint2);
					}

					if (pointList.Count == 2) //both points have been picked
					{
						for (int i = 0; i < pointList.Count; i++)
						{
							Point p = pointList[i];
							p.Z = 0; //we use only x and y of picked points.

							this.pickedPointsList.Add(p);
						}

						if (this.pickedPointsList.Count == 2)
						{
							// Invoke runs the form's delegate on the form's own thread, passing
							// the accumulated list.
							this.parent.Invoke(this.parent.setPickedCoordSystemPointsDelegate, this.pickedPointsList);
						}
					}
				}
			}
		}
		catch
		{
		}
	}
	#endregion

	#region Private fields
	private CSOrdinatedimfunctionNetm035Form parent;
	private ViewBase pickOnView;
	private List<Point> pickedPointsList;
	#endregion
}
