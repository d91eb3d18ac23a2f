namespace ClipperLib
{
    public enum PolyType { ptSubject, ptClip };

    public enum ClipType { ctIntersection, ctUnion, ctDifference, ctXor };

    public enum PolyFillType { pftEvenOdd, pftNonZero, pftPositive, pftNegative };

    public enum JoinType { jtSquare, jtRound, jtMiter };
    public enum EndType { etClosed, etButt, etSquare, etRound };
}

namespace pelnovel
{
    public interface IConnectionWeld { System.Collections.Generic.List<Connection.weldStructureData> GetWeldStructureList(); }
}
