/*
 * Draws and erases a temporary preview of a rotated coordinate system in a Tekla drawing view. One
 * shared instance from Instance() holds the target view and the lines and texts it last inserted.
 * SetView has to come first, because drawing and removing both do nothing while the view is null.
 * DrawOrdinates inserts two crossing lines and X and Y labels and replaces the tracked objects
 * with them, so RemoveOrdinates can delete only the latest preview.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using Line = Tekla.Structures.Drawing.Line;

// 画面描画用クラス:シングルトン
internal class OrdinateDrawer
{
	private const DrawingColors PreviewColor = (DrawingColors)160;

	private static OrdinateDrawer instance;
	private View view;
	private List<Line> lines;
	private List<Text> texts;

	private OrdinateDrawer()
	{
		view = null;
		lines = new List<Line>();
		texts = new List<Text>();
	}

	public static OrdinateDrawer Instance()
	{
		if (instance == null)
		{
			instance = new OrdinateDrawer();
		}

		return instance;
	}

	public void SetView(View drawingView)
	{
		view = drawingView;
	}

	// 座標系プレビュー描画
	public void DrawOrdinates(Point origin, double angle, double size)
	{
		if (view != null)
		{
			// The diagonals at angle plus and minus 45 degrees form an X centred on the origin;
			// angle 0 gives 45 and 315 degrees.
			Vector diagonal1 = GetDirection(origin.X, origin.Y, angle + 45.0);
			Vector diagonal2 = GetDirection(origin.X, origin.Y, angle - 45.0);
			var lineAttributes = new Tekla.Structures.Drawing.Line.LineAttributes();
			LineTypeAttributes lineType = lineAttributes.Line;
			lineType.Color = PreviewColor;
			// Each line runs from origin minus to origin plus a unit diagonal times size times
			// view scale; size 10 at scale 20 gives 200 units on each side.
			var start1 = new Point(origin - (Point)(diagonal1.GetNormal() * size * view.Attributes.Scale));
			var start2 = new Point(origin + (Point)(diagonal2.GetNormal() * size * view.Attributes.Scale));
			var end2 = new Point(origin - (Point)(diagonal2.GetNormal() * size * view.Attributes.Scale));
			var end1 = new Point(origin + (Point)(diagonal1.GetNormal() * size * view.Attributes.Scale));
			var line1 = new Tekla.Structures.Drawing.Line(view, start1, end1, lineAttributes);
			var line2 = new Tekla.Structures.Drawing.Line(view, start2, end2, lineAttributes);
			line1.Insert();
			line2.Insert();
			Vector xDirection = GetDirection(origin.X, origin.Y, angle);
			// Both labels sit 10 scaled units from the origin, X along the angle and Y along the
			// angle plus 90.
			Point xLabelPoint = origin + (Point)(xDirection.GetNormal() * 10.0 * view.Attributes.Scale);
			Vector yDirection = GetDirection(origin.X, origin.Y, angle + 90.0);
			Point yLabelPoint = origin + (Point)(yDirection.GetNormal() * 10.0 * view.Attributes.Scale);
			var textAttributes = new Tekla.Structures.Drawing.Text.TextAttributes();
			textAttributes.Font.Bold = true;
			textAttributes.Font.Color = PreviewColor;
			textAttributes.Font.Height = 5.0;
			textAttributes.Font.Italic = false;
			textAttributes.Angle = 0.0;
			textAttributes.Frame.Type = FrameTypes.None;
			textAttributes.ArrowHead.ArrowPosition = ArrowheadPositions.None;
			textAttributes.PlacingAttributes.IsFixed = true;
			textAttributes.PreferredPlacing = PreferredTextPlacingTypes.PointPlacingType();
			var xLabel = new Tekla.Structures.Drawing.Text(view, xLabelPoint, StringTable.GetString(30355), textAttributes);
			xLabel.Insert();
			var yLabel = new Tekla.Structures.Drawing.Text(view, yLabelPoint, StringTable.GetString(30365), textAttributes);
			yLabel.Insert();
			// The lists are refilled only after insertion, so they hold just this call's two lines
			// and two texts.
			lines.Clear();
			lines.Add(line1);
			lines.Add(line2);
			texts.Clear();
			texts.Add(xLabel);
			texts.Add(yLabel);
		}
	}

	// 座標系プレビュー削除
	public void RemoveOrdinates()
	{
		if (view != null)
		{
			foreach (Line line in lines)
			{
				line.Select();
				line.Delete();
			}

			foreach (Text text in texts)
			{
				text.Select();
				text.Delete();
			}
		}
	}

	// 指定した角度の方向単位ベクトルを返す
	// 角度指定：度(°),正が反時計回り
	private Vector GetDirection(double x, double y, double angle)
	{
		Vector result = null;
		// Folds the angle into 0 to 360 for inputs from -360 upward; -45 becomes 315.
		angle = (angle + 360.0) % 360.0;
		int xSign = 1;
		int ySign = 1;
		double run = 1000.0;
		// Rise is the absolute tangent times 1000, and the quadrant signs restore the direction;
		// 135 degrees gives tan -1, rise 1000, signs (-1, +1), so the vector (-1000, 1000)
		// normalizes to about (-0.707, 0.707).
		double rise = Math.Abs(Math.Tan(angle * pelnovel.Constants.DEG_TO_RAD) * run);
		var origin = new Point(x, y);
		if (angle >= 0.0 && angle < 90.0)
		{
			xSign = 1;
			ySign = 1;
		}
		else if (angle >= 90.0 && angle < 180.0)
		{
			xSign = -1;
			ySign = 1;
		}
		else if (angle >= 180.0 && angle < 270.0)
		{
			xSign = -1;
			ySign = -1;
		}
		else if (angle >= 270.0 && angle < 360.0)
		{
			xSign = 1;
			ySign = -1;
		}

		// x and y only set an origin that is subtracted again, so the result depends only on the
		// angle.
		var endPoint = new Point(origin + new Point(run * xSign, rise * ySign, 0.0));
		result = new Vector(endPoint - origin);
		return result.GetNormal();
	}
}
