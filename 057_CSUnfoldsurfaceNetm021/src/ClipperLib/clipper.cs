namespace ClipperLib
{
    public enum PolyType { ptSubject, ptClip };

    public enum ClipType { ctIntersection, ctUnion, ctDifference, ctXor };

    public enum PolyFillType { pftEvenOdd, pftNonZero, pftPositive, pftNegative };

    public enum JoinType { jtSquare, jtRound, jtMiter };
    public enum EndType { etClosed, etButt, etSquare, etRound };
}

// Kept out: the built copy of IConnectionWeld is 001_pelnovel/src/IConnectionWeld.cs.
#if PELNOVEL_COPY
namespace pelnovel
{
    public interface IConnectionWeld { System.Collections.Generic.List<Connection.weldStructureData> GetWeldStructureList(); }
}
#endif
