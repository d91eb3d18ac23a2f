/*
 * Computes an axis-aligned box around an assembly and its nested sub-assemblies by widening one
 * shared min/max pair with the extents of each part's solid. The four-argument constructor opens a
 * SetPlane on the main part's coordinate system before the scan. It hands the bounds and the box's
 * eight corners to that SetPlane, then closes it. It then reorders the corners with
 * PointDistanceSorter and keeps the first and last corners as MinPoint and MaxPoint. The static
 * ReferencePoint is set by the first such instance and is the sort reference for every later one,
 * so construction order changes the results. The two-argument constructor keeps only the raw
 * bounds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

using pelnovel;
using Model = Tekla.Structures.Model.Model;

class AssemblyBounds
{
    // variables
    public static Point ReferencePoint;

    // properties
    private Point minPoint { get; set; }
    public Point MinPoint // Point with minimal values (XYZ) in assembly
    {
        get { return this.minPoint; }
        protected set { minPoint = value; }
    }
    private Point maxPoint { get; set; }
    public Point MaxPoint // Point with maximal values (XYZ) in assembly
    {
        get { return this.maxPoint; }
        protected set { maxPoint = value; }
    }

    // constructors
    /// <summary>
    /// Rotate points based on input coordinate system
    /// </summary>
    /// <param name="inputAssebly"></param>
    /// <param name="model"></param>
    /// <param name="iteration"></param>
    public AssemblyBounds( Assembly inputAssebly, Model model, int iteration, List<string> assembliesToAvoid )
    {
        ModelObject mainPart = inputAssebly.GetMainPart();
        SetPlane set = new SetPlane( model );
        // Begin is called before any bounds are gathered, and End only after every corner has been
        // added, so the part scan and the corner list both happen between the two calls.
        set.Begin( mainPart.GetCoordinateSystem() );

        // Sentinel start values: any real coordinate is below double.MaxValue and above
        // double.MinValue, so the first part's extents replace them.
        MinPoint = new Point( double.MaxValue, double.MaxValue, double.MaxValue );
        MaxPoint = new Point( double.MinValue, double.MinValue, double.MinValue );

        this.abelMinMax( inputAssebly );
        // Sub-assemblies whose ID string is in assembliesToAvoid are left out, together with
        // everything nested below them.
        this.iterateAssemblies( inputAssebly, assembliesToAvoid );

        set.AddPoints( MinPoint, MaxPoint );

        // Corners of the box spanned by MinPoint and MaxPoint, the four at minimum Z first, then
        // the four at maximum Z; they are new objects, so later writes to MinPoint and MaxPoint do
        // not alter them.
        List<Point> pointsList = new List<Point>();
        pointsList.Add( new Point( MinPoint.X, MinPoint.Y, MinPoint.Z ) );
        pointsList.Add( new Point( MinPoint.X, MaxPoint.Y, MinPoint.Z ) );
        pointsList.Add( new Point( MaxPoint.X, MaxPoint.Y, MinPoint.Z ) );
        pointsList.Add( new Point( MaxPoint.X, MinPoint.Y, MinPoint.Z ) );
        pointsList.Add( new Point( MaxPoint.X, MinPoint.Y, MaxPoint.Z ) );
        pointsList.Add( new Point( MinPoint.X, MinPoint.Y, MaxPoint.Z ) );
        pointsList.Add( new Point( MinPoint.X, MaxPoint.Y, MaxPoint.Z ) );
        pointsList.Add( new Point( MaxPoint.X, MaxPoint.Y, MaxPoint.Z ) );

        this.pointsToSetPlane( pointsList, set );

        set.End();

        // Only the first instance finds no reference, and its corners are sorted against a default
        // Point.
        if( AssemblyBounds.ReferencePoint == null )
        {
            pointsList.Sort( new CS_BTL_Export__BELVATOR_.PointDistanceSorter( new Point() ) );
        }
        else
        {
            pointsList.Sort( new CS_BTL_Export__BELVATOR_.PointDistanceSorter( AssemblyBounds.ReferencePoint ) );
        }


        // The first sorted corner replaces MinPoint and the last replaces MaxPoint, so these are
        // corners picked by the sort rather than per-axis minimum and maximum.
        MinPoint.X = pointsList[0].X;
        MinPoint.Y = pointsList[0].Y;
        MinPoint.Z = pointsList[0].Z;

        MaxPoint.X = pointsList[pointsList.Count - 1].X;
        MaxPoint.Y = pointsList[pointsList.Count - 1].Y;
        MaxPoint.Z = pointsList[pointsList.Count - 1].Z;

        //
        //  Set value of main point
        if( AssemblyBounds.ReferencePoint == null )
        {
            // Copy of MinPoint, so the shared reference does not follow later changes to this
            // instance.
            AssemblyBounds.ReferencePoint = new Point( this.MinPoint );
        }
    }

    /// <summary>
    /// Only AABB assembly
    /// </summary>
    /// <param name="inputAssebly"></param>
    /// <param name="model"></param>
    public AssemblyBounds( Assembly inputAssebly, Model model )
    {
        ModelObject mainPart = inputAssebly.GetMainPart();
        SetPlane set = new SetPlane( model );

        // Only the raw per-axis bounds are produced here: no sub-assembly is skipped and no
        // corners are built or sorted.
        MinPoint = new Point( double.MaxValue, double.MaxValue, double.MaxValue );
        MaxPoint = new Point( double.MinValue, double.MinValue, double.MinValue );

        this.abelMinMax( inputAssebly );
        this.iterateAssemblies( inputAssebly );
    }
    private void pointsToSetPlane( List<Point> inputList, SetPlane setPlane )
    {
        for( int i = 0; i < inputList.Count; i++ )
        {
            setPlane.AddPoints( inputList[i] );
        }
    }

    // methods
    /// <summary>
    /// Iterate through sub assemblies
    /// </summary>
    /// <param name="inputAssembly"></param>
    private void iterateAssemblies( Assembly inputAssembly, List<string> assembliesToAvoid = null )
    {
        // Depth-first: each sub-assembly's parts are merged before its own sub-assemblies are
        // visited. IDs are compared as decimal strings, so the avoid list must hold them in that
        // form.
        ArrayList subAssembriesList = inputAssembly.GetSubAssemblies();

        foreach( Assembly subAssembly in subAssembriesList )
        {
            if( assembliesToAvoid != null )
            {
                if( assembliesToAvoid.Contains( subAssembly.Identifier.ID.ToString() ) )
                {
                    continue;
                }
            }

            this.abelMinMax( subAssembly );
            this.iterateAssemblies( subAssembly, assembliesToAvoid );
        }
    }

    /// <summary>
    /// Write all min & max values from secondaries and main part in assembly
    /// </summary>
    /// <param name="inputAssembly"></param>
    private void abelMinMax( Assembly inputAssembly )
    {
        ArrayList partsList = inputAssembly.GetSecondaries();
        // The main part is appended so even an assembly without secondaries adds at least one
        // solid.
        partsList.Add( inputAssembly.GetMainPart() );

        foreach( Part part in partsList )
        {
            Solid currentSolid = part.GetSolid();
            Point min = currentSolid.MinimumPoint;
            Point max = currentSolid.MaximumPoint;

            // Both corners of each solid go through ExpandMinMax on every axis, because either
            // value can lower the minimum or raise the maximum; e.g. a first solid spanning X
            // 10..40 sets min and max X to 10, then max X to 40. Values within Compare tolerance
            // of a bound do not replace it.
            GeometryExtensions.ExpandMinMax( min.X, ref MinPoint.X, ref MaxPoint.X );
            GeometryExtensions.ExpandMinMax( min.Y, ref MinPoint.Y, ref MaxPoint.Y );
            GeometryExtensions.ExpandMinMax( min.Z, ref MinPoint.Z, ref MaxPoint.Z );

            GeometryExtensions.ExpandMinMax( max.X, ref MinPoint.X, ref MaxPoint.X );
            GeometryExtensions.ExpandMinMax( max.Y, ref MinPoint.Y, ref MaxPoint.Y );
            GeometryExtensions.ExpandMinMax( max.Z, ref MinPoint.Z, ref MaxPoint.Z );
        }
    }
}
