/*
 * Splits a selected wall's plan outline into up to four face objects, each a pair of parallel line
 * segments, built from three picked points and the part solid's MinimumPoint and MaximumPoint.
 * BuildFaces decides from the first two points whether the wall runs along X or Y. It then builds
 * a start, middle and end face along that axis with every Z forced to 0, and sets one shared flip
 * flag on them from their direction and the Cb11Direction setting. It then calls BuildFourthFace
 * for a cross face reaching toward the third point, and finally RemoveDegenerateFaces, which nulls
 * faces whose rounded direction disagrees in sign with the middle face or whose X and Y components
 * sum to zero. Callers read the results through the four face properties, which are null before
 * BuildFaces and may be null after it.
 */
using System;

internal class SectionSlicer
{
    /// <summary>
    /// Supplies the selected part, the three picked points and the Cb11Direction flag; every build
    /// step reads from it and nothing in this class writes to it.
    /// </summary>
    private WallRebarInput input;

    /// <summary>
    /// Face slots are filled by BuildFaces, and RemoveDegenerateFaces can set any of them back to
    /// null, so every reader has to check each face before use.
    /// </summary>
    private LineSegmentPair firstFace;

    private LineSegmentPair secondFace;

    private LineSegmentPair thirdFace;

    private LineSegmentPair fourthFace = null;
    /// <summary>
    /// Setters are protected, so only this class or a subclass can replace a face; outside code
    /// only reads them.
    /// </summary>
    public LineSegmentPair FirstFace
    {
        get{return this.firstFace;}
        protected set {this.firstFace = value; }
        
    }
    public LineSegmentPair SecondFace
    {
        get { return this.secondFace; }
        protected set { this.secondFace = value; }

    }
    public LineSegmentPair ThirdFace
    {
        get { return this.thirdFace; }
        protected set { this.thirdFace = value; }

    }
    public LineSegmentPair FourthFace
    {
        get { return this.fourthFace; }
        protected set { this.fourthFace = value; }

    }
    /// <summary>
    /// Leaves every face null; nothing is computed until BuildFaces is called.
    /// </summary>
    public SectionSlicer(WallRebarInput settings) {
        this.input = settings;
        this.FirstFace = null;
        this.SecondFace = null;
        this.ThirdFace = null;
        this.FourthFace = null;
    }
    public void BuildFaces() {
        // Only the solid's MinimumPoint and MaximumPoint are used below, to stretch the first and
        // third faces out to the part's extent along the wall axis.
        Tekla.Structures.Model.Solid solid = this.input.SelectedPart.GetSolid();
        // X and Y spans between the first and second points. The smaller span decides which axis
        // the wall runs along. For example, points (0,0) and (200,3000) give spanX=200 and
        // spanY=3000, so the wall is taken to run along Y.
        double spanX = Math.Abs(this.input.FirstPoint.X - this.input.SecondPoint.X);
        double spanY = Math.Abs(this.input.FirstPoint.Y - this.input.SecondPoint.Y);
        
        
        
            // Each call replaces the faces with fresh objects, so running BuildFaces again
            // rebuilds them instead of adding to earlier results.
            this.FirstFace = new LineSegmentPair();
            this.SecondFace = new LineSegmentPair();
            this.ThirdFace = new LineSegmentPair();
            this.FirstFace.StartSide = LineSegmentPair.SideKind.Start;
            this.SecondFace.StartSide = LineSegmentPair.SideKind.Middle;
            this.ThirdFace.StartSide = LineSegmentPair.SideKind.End;
            // Wall runs along Y. Each point is built as a new Point and its Z set to 0, so the
            // faces lie in plan and the input points themselves are not edited; the second segment
            // of each pair repeats the first at ThirdPoint.X.
            if (pelnovel.Compare.LT(spanX, spanY))
            {
                this.FirstFace.FirstSegment.Point2 = new Tekla.Structures.Geometry3d.Point(this.input.FirstPoint);
                this.FirstFace.FirstSegment.Point2.Z = 0.0;
                this.FirstFace.SecondSegment.Point2 = new Tekla.Structures.Geometry3d.Point(this.input.FirstPoint);
                this.FirstFace.SecondSegment.Point2.X = this.input.ThirdPoint.X;
                this.FirstFace.SecondSegment.Point2.Z = 0.0;
                // The middle face spans FirstPoint to SecondPoint, with its second segment offset
                // to ThirdPoint.X.
                this.SecondFace.FirstSegment.Point1 = new Tekla.Structures.Geometry3d.Point(this.input.FirstPoint);
                this.SecondFace.FirstSegment.Point1.Z = 0.0;
                this.SecondFace.SecondSegment.Point1 = new Tekla.Structures.Geometry3d.Point(this.input.FirstPoint);
                this.SecondFace.SecondSegment.Point1.X = this.input.ThirdPoint.X;
                this.SecondFace.SecondSegment.Point1.Z = 0.0;
                this.SecondFace.FirstSegment.Point2 = new Tekla.Structures.Geometry3d.Point(this.input.SecondPoint);
                this.SecondFace.FirstSegment.Point2.Z = 0.0;
                this.SecondFace.SecondSegment.Point2 = new Tekla.Structures.Geometry3d.Point(this.input.SecondPoint);
                this.SecondFace.SecondSegment.Point2.X = this.input.ThirdPoint.X;
                this.SecondFace.SecondSegment.Point2.Z = 0.0;
                this.ThirdFace.FirstSegment.Point1 = new Tekla.Structures.Geometry3d.Point(this.input.SecondPoint);
                this.ThirdFace.FirstSegment.Point1.Z = 0.0;
                this.ThirdFace.SecondSegment.Point1 = new Tekla.Structures.Geometry3d.Point(this.input.SecondPoint);
                this.ThirdFace.SecondSegment.Point1.X = this.input.ThirdPoint.X;
                this.ThirdFace.SecondSegment.Point1.Z = 0.0;
                // The FirstPoint end is extended to the solid's Y bound on its side and the
                // SecondPoint end to the opposite bound. For example FirstPoint (0,2500),
                // SecondPoint (0,500) and a solid from Y=0 to Y=3000 give a first face from 3000
                // to 2500, a middle face from 2500 to 500 and a third face from 500 to 0, all
                // heading in -Y.
                if (pelnovel.Compare.GT(this.input.FirstPoint.Y, this.input.SecondPoint.Y))
                {
                    this.FirstFace.FirstSegment.Point1 = new Tekla.Structures.Geometry3d.Point(this.input.FirstPoint.X, solid.MaximumPoint.Y, 0.0);
                    this.FirstFace.SecondSegment.Point1 = new Tekla.Structures.Geometry3d.Point(this.input.ThirdPoint.X, solid.MaximumPoint.Y, 0.0);
                    this.ThirdFace.FirstSegment.Point2 = new Tekla.Structures.Geometry3d.Point(this.input.SecondPoint.X, solid.MinimumPoint.Y, 0.0);
                    this.ThirdFace.SecondSegment.Point2 = new Tekla.Structures.Geometry3d.Point(this.input.ThirdPoint.X, solid.MinimumPoint.Y, 0.0);
                    // All three faces get the same EndSide, naming the direction of travel from
                    // FirstPoint toward SecondPoint.
                    this.FirstFace.EndSide = LineSegmentPair.AlignKind.NegativeY;
                    this.SecondFace.EndSide = LineSegmentPair.AlignKind.NegativeY;
                    this.ThirdFace.EndSide = LineSegmentPair.AlignKind.NegativeY;
                }
                else
                {
                    this.FirstFace.FirstSegment.Point1 = new Tekla.Structures.Geometry3d.Point(this.input.FirstPoint.X, solid.MinimumPoint.Y, 0.0);
                    this.FirstFace.SecondSegment.Point1 = new Tekla.Structures.Geometry3d.Point(this.input.ThirdPoint.X, solid.MinimumPoint.Y, 0.0);
                    this.ThirdFace.FirstSegment.Point2 = new Tekla.Structures.Geometry3d.Point(this.input.SecondPoint.X, solid.MaximumPoint.Y, 0.0);
                    this.ThirdFace.SecondSegment.Point2 = new Tekla.Structures.Geometry3d.Point(this.input.ThirdPoint.X, solid.MaximumPoint.Y, 0.0);
                    this.FirstFace.EndSide = LineSegmentPair.AlignKind.PositiveY;
                    this.SecondFace.EndSide = LineSegmentPair.AlignKind.PositiveY;
                    this.ThirdFace.EndSide = LineSegmentPair.AlignKind.PositiveY;
                }
            }
            else
            {
                // Wall runs along X, taken whenever the LT test above fails: the same construction
                // with X and Y swapped, offsetting second segments to ThirdPoint.Y and extending
                // to the solid's X bounds.
                this.FirstFace.FirstSegment.Point2 = new Tekla.Structures.Geometry3d.Point(this.input.FirstPoint);
                this.FirstFace.FirstSegment.Point2.Z = 0.0;
                this.FirstFace.SecondSegment.Point2 = new Tekla.Structures.Geometry3d.Point(this.input.FirstPoint);
                this.FirstFace.SecondSegment.Point2.Y = this.input.ThirdPoint.Y;
                this.FirstFace.SecondSegment.Point2.Z = 0.0;
                this.SecondFace.FirstSegment.Point1 = new Tekla.Structures.Geometry3d.Point(this.input.FirstPoint);
                this.SecondFace.FirstSegment.Point1.Z = 0.0;
                this.SecondFace.SecondSegment.Point1 = new Tekla.Structures.Geometry3d.Point(this.input.FirstPoint);
                this.SecondFace.SecondSegment.Point1.Y = this.input.ThirdPoint.Y;
                this.SecondFace.SecondSegment.Point1.Z = 0.0;
                this.SecondFace.FirstSegment.Point2 = new Tekla.Structures.Geometry3d.Point(this.input.SecondPoint);
                this.SecondFace.FirstSegment.Point2.Z = 0.0;
                this.SecondFace.SecondSegment.Point2 = new Tekla.Structures.Geometry3d.Point(this.input.SecondPoint);
                this.SecondFace.SecondSegment.Point2.Y = this.input.ThirdPoint.Y;
                this.SecondFace.SecondSegment.Point2.Z = 0.0;
                this.ThirdFace.FirstSegment.Point1 = new Tekla.Structures.Geometry3d.Point(this.input.SecondPoint);
                this.ThirdFace.FirstSegment.Point1.Z = 0.0;
                this.ThirdFace.SecondSegment.Point1 = new Tekla.Structures.Geometry3d.Point(this.input.SecondPoint);
                this.ThirdFace.SecondSegment.Point1.Y = this.input.ThirdPoint.Y;
                this.ThirdFace.SecondSegment.Point1.Z = 0.0;
                if (pelnovel.Compare.GT(this.input.FirstPoint.X, this.input.SecondPoint.X))
                {
                    this.FirstFace.FirstSegment.Point1 = new Tekla.Structures.Geometry3d.Point(solid.MaximumPoint.X, this.input.FirstPoint.Y, 0.0);
                    this.FirstFace.SecondSegment.Point1 = new Tekla.Structures.Geometry3d.Point(solid.MaximumPoint.X, this.input.ThirdPoint.Y, 0.0);
                    this.ThirdFace.FirstSegment.Point2 = new Tekla.Structures.Geometry3d.Point(solid.MinimumPoint.X, this.input.SecondPoint.Y, 0.0);
                    this.ThirdFace.SecondSegment.Point2 = new Tekla.Structures.Geometry3d.Point(solid.MinimumPoint.X, this.input.ThirdPoint.Y, 0.0);
                    this.FirstFace.EndSide = LineSegmentPair.AlignKind.NegativeX;
                    this.SecondFace.EndSide = LineSegmentPair.AlignKind.NegativeX;
                    this.ThirdFace.EndSide = LineSegmentPair.AlignKind.NegativeX;
                }
                else
                {
                    this.FirstFace.FirstSegment.Point1 = new Tekla.Structures.Geometry3d.Point(solid.MinimumPoint.X, this.input.FirstPoint.Y, 0.0);
                    this.FirstFace.SecondSegment.Point1 = new Tekla.Structures.Geometry3d.Point(solid.MinimumPoint.X, this.input.ThirdPoint.Y, 0.0);
                    this.ThirdFace.FirstSegment.Point2 = new Tekla.Structures.Geometry3d.Point(solid.MaximumPoint.X, this.input.SecondPoint.Y, 0.0);
                    this.ThirdFace.SecondSegment.Point2 = new Tekla.Structures.Geometry3d.Point(solid.MaximumPoint.X, this.input.ThirdPoint.Y, 0.0);
                    this.FirstFace.EndSide = LineSegmentPair.AlignKind.PositiveX;
                    this.SecondFace.EndSide = LineSegmentPair.AlignKind.PositiveX;
                    this.ThirdFace.EndSide = LineSegmentPair.AlignKind.PositiveX;
                }
            }
            // One flip flag is shared by the three faces: along Y it starts true for PositiveY
            // travel, along X for NegativeX travel. For example a Y wall whose FirstPoint lies
            // below SecondPoint gets PositiveY, so flipped is true, or false when Cb11Direction is
            // 1.
            if (pelnovel.Compare.LT(spanX, spanY))
            {
                bool flipped = this.FirstFace.EndSide == LineSegmentPair.AlignKind.PositiveY;
                // Only the value 1 inverts the flag; any other Cb11Direction leaves it as derived
                // from EndSide.
                if (this.input.Cb11Direction == 1)
                {
                    flipped = !flipped;
                }
                this.FirstFace.SetFlipped(flipped);
                this.SecondFace.SetFlipped(flipped);
                this.ThirdFace.SetFlipped(flipped);
            }
            else
            {
                bool flipped = this.FirstFace.EndSide == LineSegmentPair.AlignKind.NegativeX;
                if (this.input.Cb11Direction == 1)
                {
                    flipped = !flipped;
                }
                this.FirstFace.SetFlipped(flipped);
                this.SecondFace.SetFlipped(flipped);
                this.ThirdFace.SetFlipped(flipped);
            }
            // BuildFourthFace has to run before RemoveDegenerateFaces, which reads FourthFace's
            // segment and may null SecondFace, the face that BuildFourthFace hands to ToggleFlip.
            this.BuildFourthFace();        this.RemoveDegenerateFaces();
    }
    /// <summary>
    /// Builds the cross face from FirstPoint's line toward ThirdPoint, with one segment at
    /// FirstPoint's along-wall coordinate and one at SecondPoint's; it recomputes the spans itself
    /// instead of receiving them from BuildFaces.
    /// </summary>
    private void BuildFourthFace() {
        Tekla.Structures.Model.Solid solid = this.input.SelectedPart.GetSolid();
        double spanX = Math.Abs(this.input.FirstPoint.X - this.input.SecondPoint.X);
        double spanY = Math.Abs(this.input.FirstPoint.Y - this.input.SecondPoint.Y);
        
        {
            
                this.FourthFace = new LineSegmentPair();
                this.FourthFace.StartSide = LineSegmentPair.SideKind.Cross;
            // Taken only when spanX is strictly greater, so the cross face runs in Y. For example
            // FirstPoint (0,0), SecondPoint (4000,100), ThirdPoint (0,200) give segments
            // (0,0)-(0,200) and (4000,0)-(4000,200) with PositiveY.
            if (pelnovel.Compare.GT(spanX, spanY))
            {
                this.FourthFace.FirstSegment.Point1 = new Tekla.Structures.Geometry3d.Point(this.input.FirstPoint);
                this.FourthFace.FirstSegment.Point1.Z = 0.0;
                this.FourthFace.SecondSegment.Point1 = new Tekla.Structures.Geometry3d.Point(this.input.FirstPoint);
                this.FourthFace.SecondSegment.Point1.X = this.input.SecondPoint.X;
                this.FourthFace.SecondSegment.Point1.Z = 0.0;
                this.FourthFace.FirstSegment.Point2 = new Tekla.Structures.Geometry3d.Point(this.input.ThirdPoint);
                this.FourthFace.FirstSegment.Point2.X = this.input.FirstPoint.X;
                this.FourthFace.FirstSegment.Point2.Z = 0.0;
                this.FourthFace.SecondSegment.Point2 = new Tekla.Structures.Geometry3d.Point(this.input.ThirdPoint);
                this.FourthFace.SecondSegment.Point2.X = this.input.SecondPoint.X;
                this.FourthFace.SecondSegment.Point2.Z = 0.0;
                // EndSide follows the direction from FirstPoint.Y to ThirdPoint.Y; whenever
                // FirstPoint.Y is not greater, PositiveY is used.
                if (pelnovel.Compare.GT(this.input.FirstPoint.Y, this.input.ThirdPoint.Y))
                {
                    this.FourthFace.EndSide = LineSegmentPair.AlignKind.NegativeY;
                }
                else
                {
                    this.FourthFace.EndSide = LineSegmentPair.AlignKind.PositiveY;
                }
                // ToggleFlip receives SecondFace, which BuildFaces has already flipped by this
                // point; the return skips the branch below.
                this.FourthFace.ToggleFlip(this.SecondFace);
                return;
            }
            // Reached when spanX is not greater than spanY: the same cross face with X and Y
            // swapped, running in X from FirstPoint.X to ThirdPoint.X at Y = FirstPoint.Y and Y =
            // SecondPoint.Y.
            this.FourthFace.FirstSegment.Point1 = new Tekla.Structures.Geometry3d.Point(this.input.FirstPoint);
            this.FourthFace.FirstSegment.Point1.Z = 0.0;
            this.FourthFace.SecondSegment.Point1 = new Tekla.Structures.Geometry3d.Point(this.input.FirstPoint);
            this.FourthFace.SecondSegment.Point1.Y = this.input.SecondPoint.Y;
            this.FourthFace.SecondSegment.Point1.Z = 0.0;
            this.FourthFace.FirstSegment.Point2 = new Tekla.Structures.Geometry3d.Point(this.input.ThirdPoint);
            this.FourthFace.FirstSegment.Point2.Y = this.input.FirstPoint.Y;
            this.FourthFace.FirstSegment.Point2.Z = 0.0;
            this.FourthFace.SecondSegment.Point2 = new Tekla.Structures.Geometry3d.Point(this.input.ThirdPoint);
            this.FourthFace.SecondSegment.Point2.Y = this.input.SecondPoint.Y;
            this.FourthFace.SecondSegment.Point2.Z = 0.0;
            if (pelnovel.Compare.GT(this.input.FirstPoint.X, this.input.ThirdPoint.X))
            {
                this.FourthFace.EndSide = LineSegmentPair.AlignKind.NegativeX;
            }
            else
            {
                this.FourthFace.EndSide = LineSegmentPair.AlignKind.PositiveX;
            }
            this.FourthFace.ToggleFlip(this.SecondFace);
        }
    }
    /// <summary>
    /// Prunes faces by their first segment's direction. The first and third faces are dropped when
    /// any rounded X, Y or Z component differs in sign from the middle face's. Any face, the fourth
    /// included, is dropped when its rounded X and Y sum to zero. The fourth face gets only the sum
    /// test.
    /// </summary>
    private void RemoveDegenerateFaces() {
        // Directions are rounded to whole numbers first, so small fractional components become
        // zero before the sign tests; for example (0.3, -1999.6, 0) becomes (0, -2000, 0).
        Tekla.Structures.Geometry3d.Vector middleDirection = this.RoundVector(pelnovel.Geo.GetVectorLineSegment(this.SecondFace.FirstSegment));
        Tekla.Structures.Geometry3d.Vector firstDirection = this.RoundVector(pelnovel.Geo.GetVectorLineSegment(this.FirstFace.FirstSegment));
        Tekla.Structures.Geometry3d.Vector thirdDirection = this.RoundVector(pelnovel.Geo.GetVectorLineSegment(this.ThirdFace.FirstSegment));
        Tekla.Structures.Geometry3d.Vector fourthDirection = this.RoundVector(pelnovel.Geo.GetVectorLineSegment(this.FourthFace.FirstSegment));
        bool middleXNegative = pelnovel.Compare.LT(middleDirection.X, 0.0);
        bool middleYNegative = pelnovel.Compare.LT(middleDirection.Y, 0.0);
        bool middleZNegative = pelnovel.Compare.LT(middleDirection.Z, 0.0);
        bool firstXNegative = pelnovel.Compare.LT(firstDirection.X, 0.0);
        bool firstYNegative = pelnovel.Compare.LT(firstDirection.Y, 0.0);
        bool firstZNegative = pelnovel.Compare.LT(firstDirection.Z, 0.0);
        bool thirdXNegative = pelnovel.Compare.LT(thirdDirection.X, 0.0);
        bool thirdYNegative = pelnovel.Compare.LT(thirdDirection.Y, 0.0);
        bool thirdZNegative = pelnovel.Compare.LT(thirdDirection.Z, 0.0);
        // Example: with a middle direction (0,-2000,0), a first direction (0,-500,0) matches every
        // sign and is kept, while (0,300,0) differs in Y and is removed.
        if (middleXNegative != firstXNegative || middleYNegative != firstYNegative || middleZNegative != firstZNegative)
        {
            this.FirstFace = null;
        }
        if (middleXNegative != thirdXNegative || middleYNegative != thirdYNegative || middleZNegative != thirdZNegative)
        {
            this.ThirdFace = null;
        }
        // These sum tests use the vectors computed above, so nulling a face earlier in this method
        // never changes a later check. For example, a direction of (0,0,0) sums to 0 and the face
        // is removed.
        if (pelnovel.Compare.EQ(middleDirection.X + middleDirection.Y, 0.0))
        {
            this.SecondFace = null;
        }
        if (pelnovel.Compare.EQ(firstDirection.X + firstDirection.Y, 0.0))
        {
            this.FirstFace = null;
        }
        if (pelnovel.Compare.EQ(thirdDirection.X + thirdDirection.Y, 0.0))
        {
            this.ThirdFace = null;
        }
        if (pelnovel.Compare.EQ(fourthDirection.X + fourthDirection.Y, 0.0))
        {
            this.FourthFace = null;
        }
    }
    /// <summary>
    /// Rounds each component to a whole number on a new Vector built from source; Math.Round with
    /// no mode rounds halves to even, so 0.5 becomes 0 and 1.5 becomes 2.
    /// </summary>
    private Tekla.Structures.Geometry3d.Vector RoundVector(Tekla.Structures.Geometry3d.Vector source) {
        Tekla.Structures.Geometry3d.Vector vector = new Tekla.Structures.Geometry3d.Vector(source);
        vector.X = Math.Round(vector.X, 0);
        vector.Y = Math.Round(vector.Y, 0);
        vector.Z = Math.Round(vector.Z, 0);
        return vector;
    }
    /// <summary>
    /// Exception type that carries a SliceErrorCode with its message; the code is set in the
    /// constructor, and because the setter is protected, outside code cannot change it afterward.
    /// </summary>
    public class SliceException : Exception {
        public enum SliceErrorCode
        {
            Default,
            Warning,
            Failure
        }
        private SliceErrorCode errorCode;
        public SliceErrorCode ErrorCode
        {
            get{return this.errorCode;}
            protected set{this.errorCode = value;}
        }
        public SliceException(string message, SliceErrorCode code) : base(message) {
            this.ErrorCode = code;
        }
    }
}
