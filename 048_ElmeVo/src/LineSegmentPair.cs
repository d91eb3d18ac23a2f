/*
 * Holds two 2D line segments plus a side tag, an alignment tag and a sign (Scale, 1 or -1) that
 * marks a pair as flipped. New pairs take consecutive ids from a shared static counter. The copy
 * constructor keeps the source's id but gives the copy its own Point objects. HorizontalGap and
 * VerticalLength are read from the X and Y coordinates of the segment ends, and SetFlipped and
 * ToggleFlip only ever write 1 or -1 into Scale.
 */
using System;
using System.Windows.Forms;

using Tekla.Structures;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;

using pelnovel;
using ElmeVo;

internal class LineSegmentPair
{
	/// <summary>
	/// Shared by all pairs: the default constructor reads it and then increments it, so the first
	/// pair gets id 0 and the next gets 1.
	/// </summary>
	public static int InstanceCount = 0;
	private int id = 0;
	private Tekla.Structures.Geometry3d.LineSegment firstSegment = null;
	private Tekla.Structures.Geometry3d.LineSegment secondSegment = null;
	private double scale = 0;
	public int Id
	{
		get
		{
			return this.id;
		}
		protected set
		{
			this.id = value;
		}
	}
	public Tekla.Structures.Geometry3d.LineSegment FirstSegment
	{
		get
		{
			return this.firstSegment;
		}
		set
		{
			this.firstSegment = value;
		}
	}
	public Tekla.Structures.Geometry3d.LineSegment SecondSegment
	{
		get
		{
			return this.secondSegment;
		}
		set
		{
			this.secondSegment = value;
		}
	}
	/// <summary>
	/// Measures along X only, from the first segment's Point1 to the second segment's Point2,
	/// ignoring Y; e.g. X values 100 and 350 give 250. Both segments must be non-null.
	/// </summary>
	public double HorizontalGap
	{
		get
		{
			return Math.Abs(this.FirstSegment.Point1.X - this.SecondSegment.Point2.X);
		}
	}
	/// <summary>
	/// Y extent of the first segment alone; e.g. Point1.Y = 0 and Point2.Y = -300 give 300.
	/// </summary>
	public double VerticalLength
	{
		get
		{
			return Math.Abs(this.FirstSegment.Point1.Y - this.FirstSegment.Point2.Y);
		}
	}
	public SideKind StartSide
	{
		get;
		set;
	}
	public AlignKind EndSide
	{
		get;
		set;
	}
	public double Scale
	{
		get
		{
			return this.scale;
		}
		protected set
		{
			this.scale = value;
		}
	}
	public enum SideKind
	{
		None,
		Inner,
		Outer,
		Center,
		Custom,
		// The faces the slicer makes, and the names the builders and spacings read them by: the
		// start, middle (None) and end faces carry the horizontal bars, the cross face the vertical
		// ones; the end face runs opposite to the start face.
		Start,
		End,
		Cross,
		Corner,
		/// <summary>
		/// Each alias shares the value of the member it names, so Middle == None and Top == Cross
		/// compare equal and cannot be told apart at run time.
		/// </summary>
		Middle = None,
		Main = None,
		Above = Start,
		Below = End,
		Opposite = End,
		Vertical = Cross,
		Top = Cross,
		Bottom = Corner
	}
	public enum AlignKind
	{
		Default,
		Top,
		Bottom,
		Middle,
		Free,
		// The directions the slicer's faces run in, and the names the work plane reads them by.
		NegativeY,
		PositiveY,
		NegativeX,
		PositiveX,
		/// <summary>
		/// As in SideKind, these aliases share values with the members they name, e.g. Front ==
		/// NegativeY.
		/// </summary>
		Front = NegativeY,
		Back = PositiveY,
		Left = NegativeX
	}
	public LineSegmentPair()
	{
		this.Scale = 1;
		this.Id = InstanceCount++;
		this.FirstSegment = new Tekla.Structures.Geometry3d.LineSegment();
		this.SecondSegment = new Tekla.Structures.Geometry3d.LineSegment();
		this.StartSide = LineSegmentPair.SideKind.Custom;
		this.EndSide = LineSegmentPair.AlignKind.Free;
	}
	/// <summary>
	/// Keeps the source's Id and leaves InstanceCount alone, so the copy and its source share an
	/// id. The new Point objects let the copy's segments be moved without moving the source's.
	/// </summary>
	public LineSegmentPair(LineSegmentPair source)
	{
		this.StartSide = source.StartSide;
		this.EndSide = source.EndSide;
		this.Scale = source.Scale;
		this.Id = source.Id;
		this.FirstSegment = new Tekla.Structures.Geometry3d.LineSegment(new Tekla.Structures.Geometry3d.Point(source.FirstSegment.Point1), new Tekla.Structures.Geometry3d.Point(source.FirstSegment.Point2));
		this.SecondSegment = new Tekla.Structures.Geometry3d.LineSegment(new Tekla.Structures.Geometry3d.Point(source.SecondSegment.Point1), new Tekla.Structures.Geometry3d.Point(source.SecondSegment.Point2));
	}
	public void SetFlipped(bool flipped)
	{
		if (flipped)
		{
			this.Scale = -1;
		}
		else
		{
			this.Scale = 1;
		}
	}
	/// <summary>
	/// Sets this pair's Scale to the opposite of the other pair's: -1 there gives 1 here, and any
	/// other value gives -1. This pair's own Scale is not read.
	/// </summary>
	public void ToggleFlip(LineSegmentPair other)
	{
		if (Compare.EQ(other.Scale, -1))
		{
			this.Scale = 1;
		}
		else
		{
			this.Scale = -1;
		}
	}
}
