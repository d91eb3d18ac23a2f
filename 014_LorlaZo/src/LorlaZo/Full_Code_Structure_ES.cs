/*
 * Holds the values for one part and computes notch geometry from points. PartData is a plain
 * record: its constructor copies every argument into a property, and its millingCutterInfo is a
 * list of Notch objects. PartHeader holds amounts, three dimensions and three string groups, but
 * declares no constructor that sets them. Notch takes the two edge points and two inside points of
 * a NotchLines object, together with the part's first point, and turns them into depth, offset,
 * span and angles. The other Notch outputs are fixed constants. Every property in the three
 * classes has a public getter and a protected setter, so values change only through constructors
 * or derived classes.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using Microsoft.Win32;
using System.Windows.Forms;
using pelnovel;
using Tekla.Structures.Geometry3d;


namespace LorlaZo
{
    /// <summary>
    /// Immutable from outside once built: all setters are protected, so code outside the class and
    /// its subclasses can only read what the constructor received.
    /// </summary>
    public class PartData
    {
        private double _cutLength;
        private double _width;
        private double _height;
        private int _totalAmount;
        private int _processedAmount;
        private double _inPlaneAngleP1;
        private double _verticalDistanceP1;
        private double _inPlaneAngleP2;
        private double _verticalDistanceP2;
        private double _inPlaneAngleP3;
        private double _verticalDistanceP3;
        private double _inPlaneAngleP4;
        private double _verticalDistanceP4;
        private double _outPlaneAngleP1;
        private double _outPlaneAngleP2;
        private double _outPlaneAngleP3;
        private double _outPlaneAngleP4;
        private double _displayLength;
        private int _woodCodeValue;
        private int _valueIndex;
        private int _secondaryIndex;
        private int _priorityN4;
        private int _processingOrder;
        private int _groupNumber;
        private int _partRef;
        private int _subType;
        private int _referenceNumber;
        private int _headShapeLeft;
        private int _headShapeRight;
        private int _methodOfAngles;
        private int _cutPlanePosition;
        private int _priorityN14;
        private int _labelIndex;
        private int _markType;
        private int _reviewCode;
        private int _levelNumber;
        private int _sequenceNumber;
        private int _revisionNumber;
        private string _packNumber;
        private string _woodType;
        private string _grossSectionValue;
        private string _orderNumber;
        private string _netSectionSize;
        private string _supplierCodeValue;
        private string _contramalValue;
        private string _detailNumber;
        private string _code;
        private string _postProcessCode;
        private string _studMakingInfo;
        /// <summary>
        /// Unlike the other operation fields, which are strings, milling data is kept as structured
        /// Notch objects.
        /// </summary>
        private List<Notch> _millingCutterInfo;
        private string _drillingInfo;
        private string _secondaryInfo;
        private string _extraOperations;
        private double _pointOffset1;
        private double _pointOffset2;
        private double _pointOffset3;
        private double _pointOffset4;
        /// <summary>
        /// Each property wraps its private field with a public getter and a protected setter, and
        /// does no validation or conversion, so the stored value is exactly what was assigned.
        /// </summary>
        public double cutLength { get { return _cutLength; } protected set { _cutLength = value; } }
        public double width { get { return _width; } protected set { _width = value; } }
        public double height { get { return _height; } protected set { _height = value; } }
        public int totalAmount { get { return _totalAmount; } protected set { _totalAmount = value; } }
        public int processedAmount { get { return _processedAmount; } protected set { _processedAmount = value; } }
        public double inPlaneAngleP1 { get { return _inPlaneAngleP1; } protected set { _inPlaneAngleP1 = value; } }
        public double verticalDistanceP1 { get { return _verticalDistanceP1; } protected set { _verticalDistanceP1 = value; } }
        public double inPlaneAngleP2 { get { return _inPlaneAngleP2; } protected set { _inPlaneAngleP2 = value; } }
        public double verticalDistanceP2 { get { return _verticalDistanceP2; } protected set { _verticalDistanceP2 = value; } }
        public double inPlaneAngleP3 { get { return _inPlaneAngleP3; } protected set { _inPlaneAngleP3 = value; } }
        public double verticalDistanceP3 { get { return _verticalDistanceP3; } protected set { _verticalDistanceP3 = value; } }
        public double inPlaneAngleP4 { get { return _inPlaneAngleP4; } protected set { _inPlaneAngleP4 = value; } }
        public double verticalDistanceP4 { get { return _verticalDistanceP4; } protected set { _verticalDistanceP4 = value; } }
        public double outPlaneAngleP1 { get { return _outPlaneAngleP1; } protected set { _outPlaneAngleP1 = value; } }
        public double outPlaneAngleP2 { get { return _outPlaneAngleP2; } protected set { _outPlaneAngleP2 = value; } }
        public double outPlaneAngleP3 { get { return _outPlaneAngleP3; } protected set { _outPlaneAngleP3 = value; } }
        public double outPlaneAngleP4 { get { return _outPlaneAngleP4; } protected set { _outPlaneAngleP4 = value; } }
        public double displayLength { get { return _displayLength; } protected set { _displayLength = value; } }
        public int woodCodeValue { get { return _woodCodeValue; } protected set { _woodCodeValue = value; } }
        public int valueIndex { get { return _valueIndex; } protected set { _valueIndex = value; } }
        public int SecondaryIndex { get { return _secondaryIndex; } protected set { _secondaryIndex = value; } }
        public int priorityN4 { get { return _priorityN4; } protected set { _priorityN4 = value; } }
        public int ProcessingOrder { get { return _processingOrder; } protected set { _processingOrder = value; } }
        public int GroupNumber { get { return _groupNumber; } protected set { _groupNumber = value; } }
        public int partRef { get { return _partRef; } protected set { _partRef = value; } }
        public int SubType { get { return _subType; } protected set { _subType = value; } }
        public int referenceNumber { get { return _referenceNumber; } protected set { _referenceNumber = value; } }
        public int headShapeLeft { get { return _headShapeLeft; } protected set { _headShapeLeft = value; } }
        public int headShapeRight { get { return _headShapeRight; } protected set { _headShapeRight = value; } }
        public int methodOfAngles { get { return _methodOfAngles; } protected set { _methodOfAngles = value; } }
        public int cutPlanePosition { get { return _cutPlanePosition; } protected set { _cutPlanePosition = value; } }
        public int priorityN14 { get { return _priorityN14; } protected set { _priorityN14 = value; } }
        public int LabelIndex { get { return _labelIndex; } protected set { _labelIndex = value; } }
        public int MarkType { get { return _markType; } protected set { _markType = value; } }
        public int ReviewCode { get { return _reviewCode; } protected set { _reviewCode = value; } }
        public int LevelNumber { get { return _levelNumber; } protected set { _levelNumber = value; } }
        public int SequenceNumber { get { return _sequenceNumber; } protected set { _sequenceNumber = value; } }
        public int RevisionNumber { get { return _revisionNumber; } protected set { _revisionNumber = value; } }
        public string packNumber { get { return _packNumber; } protected set { _packNumber = value; } }
        public string woodType { get { return _woodType; } protected set { _woodType = value; } }
        public string grossSectionValue { get { return _grossSectionValue; } protected set { _grossSectionValue = value; } }
        public string orderNumber { get { return _orderNumber; } protected set { _orderNumber = value; } }
        public string netSectionSize { get { return _netSectionSize; } protected set { _netSectionSize = value; } }
        public string supplierCodeValue { get { return _supplierCodeValue; } protected set { _supplierCodeValue = value; } }
        public string contramalValue { get { return _contramalValue; } protected set { _contramalValue = value; } }
        public string detailNumber { get { return _detailNumber; } protected set { _detailNumber = value; } }
        public string code { get { return _code; } protected set { _code = value; } }
        public string postProcessCode { get { return _postProcessCode; } protected set { _postProcessCode = value; } }
        public string studMakingInfo { get { return _studMakingInfo; } protected set { _studMakingInfo = value; } }
        public List<Notch> millingCutterInfo { get { return _millingCutterInfo; } protected set { _millingCutterInfo = value; } }
        public string drillingInfo { get { return _drillingInfo; } protected set { _drillingInfo = value; } }
        public string SecondaryInfo { get { return _secondaryInfo; } protected set { _secondaryInfo = value; } }
        public string extraOperations { get { return _extraOperations; } protected set { _extraOperations = value; } }
        /// <summary>
        /// These receive the pointOffset constructor arguments, which are interleaved with the
        /// in-plane angles in the parameter list.
        /// </summary>
        public double PointOffset1 { get { return _pointOffset1; } protected set { _pointOffset1 = value; } }
        public double PointOffset2 { get { return _pointOffset2; } protected set { _pointOffset2 = value; } }
        public double PointOffset3 { get { return _pointOffset3; } protected set { _pointOffset3 = value; } }
        public double PointOffset4 { get { return _pointOffset4; } protected set { _pointOffset4 = value; } }

        /// <summary>
        /// This holds all the export values for one part. Every value comes straight from the
        /// arguments.
        /// </summary>
        public PartData(double cutLength, double width, double height, int totalAmount, int processedAmount, double inPlaneAngle1, double pointOffset1, double inPlaneAngle2, double pointOffset2, double inPlaneAngle3, double pointOffset3, double inPlaneAngle4, double pointOffset4, double outPlaneAngleP1, double outPlaneAngleP2, double outPlaneAngleP3, double outPlaneAngleP4, double displayLength, int woodCodeValue, int valueIndex, int secondaryIndex, int priorityN4, int processingOrder, int groupNumber, int partRef, int subType, int referenceNumber, int headShapeLeft, int headShapeRight, int methodOfAngles, int cutPlanePosition, int priorityN14, int labelIndex, int markType, int reviewCode, int levelNumber, int sequenceNumber, int revisionNumber, string packNumber, string woodType, string grossSectionValue, string orderNumber, string netSectionSize, string supplierCodeValue, string contramalValue, string detailNumber, string code, string postProcessCode, string studMakingInfo, List<Notch> millingCutterInfo, string drillingInfo, string secondaryInfo, string extraOperations) {
            this.cutLength = cutLength;
            // The display length is taken as given. The class itself never changes it
            // afterwards, since the setter is protected.
            this.displayLength = displayLength;
            this.width = width;
            this.height = height;
            this.totalAmount = totalAmount;
            this.processedAmount = processedAmount;
            // Arguments arrive in angle, offset, angle, offset order. Both are double, so swapping
            // a pair at a call site compiles and silently stores the wrong values; keep the
            // caller's order aligned with this one.
            this.inPlaneAngleP1 = inPlaneAngle1;
            this.PointOffset1 = pointOffset1;
            this.inPlaneAngleP2 = inPlaneAngle2;
            this.PointOffset2 = pointOffset2;
            this.inPlaneAngleP3 = inPlaneAngle3;
            this.PointOffset3 = pointOffset3;
            this.inPlaneAngleP4 = inPlaneAngle4;
            this.PointOffset4 = pointOffset4;
            this.outPlaneAngleP1 = outPlaneAngleP1;
            this.outPlaneAngleP2 = outPlaneAngleP2;
            this.outPlaneAngleP3 = outPlaneAngleP3;
            this.outPlaneAngleP4 = outPlaneAngleP4;
            // The int parameters are positional and many sit next to others of the same type. A
            // reordered argument produces no compile error, so changes to this signature need
            // every caller checked.
            this.woodCodeValue = woodCodeValue;
            this.valueIndex = valueIndex;
            this.SecondaryIndex = secondaryIndex;
            this.priorityN4 = priorityN4;
            this.ProcessingOrder = processingOrder;
            this.GroupNumber = groupNumber;
            this.partRef = partRef;
            this.SubType = subType;
            this.referenceNumber = referenceNumber;
            this.headShapeLeft = headShapeLeft;
            this.headShapeRight = headShapeRight;
            this.methodOfAngles = methodOfAngles;
            this.cutPlanePosition = cutPlanePosition;
            this.priorityN14 = priorityN14;
            this.LabelIndex = labelIndex;
            this.MarkType = markType;
            this.ReviewCode = reviewCode;
            this.LevelNumber = levelNumber;
            this.SequenceNumber = sequenceNumber;
            this.RevisionNumber = revisionNumber;
            // String arguments are stored without null or format checks; whatever the caller
            // passes, null included, is what the getters return.
            this.packNumber = packNumber;
            this.woodType = woodType;
            this.grossSectionValue = grossSectionValue;
            this.orderNumber = orderNumber;
            this.netSectionSize = netSectionSize;
            this.supplierCodeValue = supplierCodeValue;
            this.contramalValue = contramalValue;
            this.detailNumber = detailNumber;
            this.code = code;
            this.postProcessCode = postProcessCode;
            this.studMakingInfo = studMakingInfo;
            // List<Notch> is a reference type, so this stores the caller's list itself. Later
            // additions or removals on that list by the caller are visible through
            // millingCutterInfo.
            this.millingCutterInfo = millingCutterInfo;
            this.drillingInfo = drillingInfo;
            this.SecondaryInfo = secondaryInfo;
            this.extraOperations = extraOperations;
        }
    }
    /// <summary>
    /// With no constructor declared, instances start with zero amounts, zero dimensions and null
    /// strings. Because the setters are protected, only a derived class can give them other values.
    /// </summary>
    public class PartHeader
    {
        private int _totalAmount;
        private int _processedAmount;
        private double _length;
        private double _height;
        private double _width;
        /// <summary>
        /// These three string groups stay null unless a subclass assigns them.
        /// </summary>
        private string _nValues;
        private string _rValues;
        private string _sValues;
        public int totalAmount { get { return _totalAmount; } protected set { _totalAmount = value; } }
        public int processedAmount { get { return _processedAmount; } protected set { _processedAmount = value; } }
        public double length { get { return _length; } protected set { _length = value; } }
        public double height { get { return _height; } protected set { _height = value; } }
        public double width { get { return _width; } protected set { _width = value; } }
        public string nValues { get { return _nValues; } protected set { _nValues = value; } }
        public string rValues { get { return _rValues; } protected set { _rValues = value; } }
        public string sValues { get { return _sValues; } protected set { _sValues = value; } }
    }

    /// <summary>
    /// Datastructure to hold notch info for external usage
    /// </summary>
    public class Notch
    {
        private double _slopeAngle;
        private double _offsetX;
        private double _depth;
        private double _span;
        /// <summary>
        /// Declared as double, though the constructor writes only 1 or 0 here.
        /// </summary>
        private double _sideFlag;
        private int _typeCode;
        private double _leftAngle;
        private double _leftRotation;
        private double _rightAngle;
        private double _rightRotation;
        private int _styleCode;
        private double _rotation;
        private int _millingMode;
        private int _extraMode;
        public double SlopeAngle { get { return _slopeAngle; } protected set { _slopeAngle = value; } }
        public double OffsetX { get { return _offsetX; } protected set { _offsetX = value; } }
        public double Depth { get { return _depth; } protected set { _depth = value; } }
        public double Span { get { return _span; } protected set { _span = value; } }
        public double SideFlag { get { return _sideFlag; } protected set { _sideFlag = value; } }
        public int TypeCode { get { return _typeCode; } protected set { _typeCode = value; } }
        public double LeftAngle { get { return _leftAngle; } protected set { _leftAngle = value; } }
        public double LeftRotation { get { return _leftRotation; } protected set { _leftRotation = value; } }
        public double RightAngle { get { return _rightAngle; } protected set { _rightAngle = value; } }
        public double RightRotation { get { return _rightRotation; } protected set { _rightRotation = value; } }
        public int StyleCode { get { return _styleCode; } protected set { _styleCode = value; } }
        public double Rotation { get { return _rotation; } protected set { _rotation = value; } }
        public int MillingMode { get { return _millingMode; } protected set { _millingMode = value; } }
        public int ExtraMode { get { return _extraMode; } protected set { _extraMode = value; } }
        /// <summary>
        /// Constructor taking notch lines and calculating the notch depth, offset, span and angles,
        /// which are then accessible via properties
        /// </summary>
        /// <param name="notchLines"></param>
        /// <param name="partPoint1">first point of part</param>
        /// <param name="extraPointsList"></param>
        public Notch(NotchLines notchLines, Point partPoint1, List<Point> extraPointsList)
        {
            // Only the direction of these axes matters. The angle between two vectors ignores
            // their lengths, so the magnitude 100 has no effect on the results.
            Vector xAxis = new Vector(100, 0, 0);
            Vector zAxis;
            double firstDistance;
            double secondDistance;

            // Requires at least two entries in both edgePoints and insidePoints, since indices 0
            // and 1 are read directly. Each distance is an absolute Z difference. For example,
            // edge Z 100 and inside Z 60 give 40 whichever point is higher.
            firstDistance = Math.Abs(notchLines.edgePoints[0].Z - notchLines.insidePoints[0].Z);
            secondDistance = Math.Abs(notchLines.edgePoints[1].Z - notchLines.insidePoints[1].Z);

            // The direction of the z reference axis is decided from the first edge/inside pair
            // alone; the second pair does not affect SideFlag or zAxis.
            if (Compare.GT(notchLines.edgePoints[0].Z,notchLines.insidePoints[0].Z))
            {
                zAxis = new Vector(0, 0, +100);
                //cut plane inside the part
                this.SideFlag = 1;
            }
            else
            {
                zAxis = new Vector(0, 0, -100);
                //cut plane outside the part
                this.SideFlag = 0;
            }

            // This is the angle between the chosen z axis and the line running from inside point 0
            // to inside point 1, converted to degrees. For example, with zAxis (0,0,100) and
            // inside points differing by (20,0,-20), the angle is 135 degrees.
            this.SlopeAngle = GeometryExtensions.ToDegrees(zAxis.GetAngleBetween(new Vector(notchLines.insidePoints[1] - notchLines.insidePoints[0])));

            // Depth takes one of the two Z distances depending on Compare.GT. When it takes
            // secondDistance, the slope angle is mirrored about 90 degrees, so the 135 from the
            // example above becomes 45. The slope is then measured relative to the second pair
            // rather than the first.
            if (Compare.GT(secondDistance, firstDistance))
            {
                this.Depth = secondDistance;
                this.SlopeAngle = 180 - this.SlopeAngle;
            }
            else
            {
                this.Depth = firstDistance;
            }

            // The result is signed and measured along X only, relative to the part's first point.
            // For example, an edge X of 1250 and a part X of 1000 give 250, while an edge X of 900
            // gives -100.
            this.OffsetX = notchLines.edgePoints[0].X - partPoint1.X;
            // This is a full 3D distance between the inside points, so a Z difference adds to it.
            // The example vector (20,0,-20) gives a span of about 28.28.
            this.Span = Distance.PointToPoint(notchLines.insidePoints[1], notchLines.insidePoints[0]);
            // These outputs do not depend on the input points: the type, style and mode codes are
            // always 0, and the three rotations are always 90.
            this.TypeCode = 0;
            // Measured from the X axis to the line running from edge point 0 down to inside point
            // 0. For example, edge (1250,0,100) and inside (1250,0,60) give the vector (0,0,-40),
            // which is 90 degrees from X.
            this.LeftAngle = GeometryExtensions.ToDegrees(xAxis.GetAngleBetween(new Vector(notchLines.insidePoints[0] - notchLines.edgePoints[0])));
            this.LeftRotation = 90;
            // Same calculation for the second pair, from edge point 1 to inside point 1. Because
            // the angle is unsigned, two cuts that lean by equal amounts to opposite sides of the
            // X axis give the same value.
            this.RightAngle = GeometryExtensions.ToDegrees(xAxis.GetAngleBetween(new Vector(notchLines.insidePoints[1] - notchLines.edgePoints[1])));
            this.RightRotation = 90;
            this.StyleCode = 0;
            this.Rotation = 90;
            this.MillingMode = 0;
            this.ExtraMode = 0;
        }
    }
}
