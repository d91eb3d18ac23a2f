/*
 * Builds pairs of BTL side-cut processings for a beam whose start and end points are moved step by
 * step by transformation matrices. The constructor takes the beam's start and end points, plus two
 * sizes from the part's user properties. Each ApplyTransform call moves both stored points by its
 * matrix, so successive calls compose, and then appends one cut at each point. The caller's id
 * counter is advanced across calls, so each pair gets consecutive ids.
 */
using System;
using System.Collections.Generic;
using CS_BTL_Export__BELVATOR_;
using TSG = Tekla.Structures.Geometry3d;
using TSM = Tekla.Structures.Model;

internal class PartProcessingBuilder
{
    private TSG.Point
        currentOrigin,
        referencePoint;

    private int
        width;
    private double
        height;

    private List<Processing>
        newSideCuts;

    public List<Processing> Processings
    {
        get { return this.newSideCuts; }
        protected set { this.newSideCuts = value; }
    }

    /// <summary>
    /// The exported part must be a Tekla Beam; for any other part the cast gives null and reading
    /// StartPoint throws. The width is truncated to an int, so 120.7 becomes 120.
    /// </summary>
    public PartProcessingBuilder(PartItem inputPart)
    {
        TSM.Beam beam = inputPart.exportedPart as TSM.Beam;
        this.Processings = new List<Processing>();
        this.currentOrigin = new TSG.Point(beam.StartPoint);
        this.referencePoint = new TSG.Point(beam.EndPoint);
        this.width = (int)inputPart.GetDoubleProperty("HEIGHT", "WIDTH");
        this.height = inputPart.GetDoubleProperty("LENGTH", "PROD_LENGTH");
    }

    public void ApplyTransform(TSG.Matrix transformationMatrix, ref int id, int refSide, double profileHeight)
    {
        this.currentOrigin = transformationMatrix.Transform(this.currentOrigin);
        this.referencePoint = transformationMatrix.Transform(this.referencePoint);

        // Arguments are evaluated left to right. With id 5, the first cut gets id 5 and SimilarID
        // 6, the second gets id 6 and SimilarID 0, and id leaves as 7.
        this.Processings.Add(this.CreateSideCut(this.currentOrigin, id, ++id, this.width, this.height, 0, refSide, profileHeight));
        this.Processings.Add(this.CreateSideCut(this.referencePoint, id++, 0, this.width, this.height, 1, refSide, profileHeight));
    }

    private Processing CreateSideCut(TSG.Point cutPoint, int processId, int pairedId, int depth, double slope, int cutType, int refSide, double profileHeight)
    {
        ReferencePlane defaultPlane = new ReferencePlane(0, 0, 0, 100, 0, 0, 0, 100, 0);
        string keyPrefix;
        int btlRefSide;
        double startY;

        // For a negative refSide, StartY is measured from the opposite face, so profileHeight 200
        // and Z 30 give 170. In both cases StartZ takes the point's Y.
        if (refSide >= 0)
        {
            keyPrefix = "Z";
            btlRefSide = 1;
            startY = cutPoint.Z;
        }
        else
        {
            keyPrefix = "-Z";
            btlRefSide = 3;
            startY = profileHeight - cutPoint.Z;
        }

        return new Processing(
            keyPrefix + ";number:" + processId.ToString(),
            ExportConstants.BTLProcessingsTypes.BTL_PT_SIDE1_CUT,
            btlRefSide,
            defaultPlane,
            processId,
            new ProcessingParameter("StartX", cutPoint.X),
            new ProcessingParameter("StartY", startY),
            new ProcessingParameter("StartZ", cutPoint.Y),
            new ProcessingParameter("Slope1", 0),
            new ProcessingParameter("Slope2", 0),
            new ProcessingParameter("EndAngle", 0),
            new ProcessingParameter("Type", cutType),
            new ProcessingParameter("SimilarID", pairedId),
            new ProcessingParameter("X offset", 0),
            new ProcessingParameter("PerpOffset", 0),
            new ProcessingParameter("Assembly", 0),
            new ProcessingParameter("output mode", 20),
            new ProcessingParameter("Y depth", depth),
            new ProcessingParameter("X slope", slope)
        );
    }
}
