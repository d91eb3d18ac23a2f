/*
 * Works out, for a cut on a Tekla beam, whether it lies on the beam's start or end face, which
 * face of the beam it cuts, and two angles of that face in degrees against the beam's local axes.
 * The constructor does all the work. It branches on the cut's runtime type (BooleanPart, CutPlane
 * or Fitting) and reads face points inside SetPlane Begin/End blocks, testing whether they have Z
 * zero there. It stores the matching face in cutFace. When a face is found, its normal is compared
 * with the normals of the beam's local planes, and the helper methods fold each result into the 0
 * to 90 degree range.
 */
namespace BranoTec
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;
    using Tekla.Structures.Solid;
    using pelnovel;
    using Tekla.Structures.Model.UI;
    using Face = Tekla.Structures.Solid.Face;
    using Point = Tekla.Structures.Geometry3d.Point;
    using Solid = Tekla.Structures.Model.Solid;
    using Vector = Tekla.Structures.Geometry3d.Vector;
    using Model = Tekla.Structures.Model.Model;
    public class DataCut
    {
        /// <summary>
        /// Stays null unless one of the type branches finds a face; when set it is read through its
        /// first three points, so it needs at least three.
        /// </summary>
        public List<Point> cutFace { get; set; }
        /// <summary>
        /// Assigned only for a BooleanPart cut: the faces of the beam including its cuts.
        /// </summary>
        public List<List<Point>> faces { get; set; }
        public ModelObject cut { get; protected set; }
        public Type typeCut { get; protected set; }
        public bool isStart { get; protected set; }
        public bool isEnd { get; protected set; }
        /// <summary>
        /// Degrees folded into 0 to 90; left at 0 when no cut face was found.
        /// </summary>
        public double angleY { get; protected set; }
        public double angleZ { get; protected set; }

        /// <summary>
        /// startEndFace holds the points of the beam face to compare against; for CutPlane and
        /// Fitting cuts the same list object may become cutFace.
        /// </summary>
        public DataCut(ModelObject inputCut, Tekla.Structures.Model.Beam inputBeam, List<Point> startEndFace)
        {
            cut = inputCut;
            typeCut = cut.GetType();

            // Check cut is start or end
            bool isStartCheck = false;
            bool isEndCheck = false;
            List<List<Point>> facesPointsOp = null;

            new Intersect.LineSolidIntersect(new Model());
            if (typeCut == typeof(BooleanPart))
            {
                cut.Select();
                (cut as BooleanPart).OperativePart.Select();

                faces = Intersect.GetPartFacesPointsWithCuts(inputBeam);
                facesPointsOp = Intersect.GetPartFacesPointsWithCuts((cut as BooleanPart).OperativePart);

                // Only beam faces with as many points as startEndFace are compared, and they must
                // match it in the same cyclic order.
                foreach (var facePoints in faces)
                {
                    if (facePoints.Count == startEndFace.Count)
                    {
                        if (checkTwoFaceIsSame(facePoints, startEndFace))
                        {
                            isStartCheck = true;

                            // Is start point face or end point face?
                            foreach (var point in facePoints)
                            {
                                // The flag is cleared as soon as any point lies at neither the
                                // minimum nor the maximum X of the beam solid, so it stays set only
                                // when every point matches one of them.
                                if (Compare.NE(point.X, inputBeam.GetSolid().MinimumPoint.X) && Compare.NE(point.X, inputBeam.GetSolid().MaximumPoint.X))
                                {
                                    isStartCheck = false;
                                }
                            }
                        }
                    }
                }
            }

            // isStart is set when no beam face matched startEndFace with all of its points at the
            // solid's minimum or maximum X.
            isStart = !isStartCheck;
            isEnd = !isEndCheck;

            // Set SetPlane
            SetPlane setPlane = new SetPlane(new Model());

            // If cut is start or end
            if (isStart || isEnd)
            {
                // The Z test runs between Begin and End, with the cut's coordinate system set;
                // startEndFace becomes cutFace only if none of its points has a non-zero Z there.
                if (typeCut == typeof(CutPlane))
                {
                    foreach (var point in startEndFace)
                    {
                        setPlane.AddPoints(point);
                    }
                    setPlane.Begin(cut.GetCoordinateSystem());

                    try
                    {
                        bool isEndFace = true;
                        foreach (var point in startEndFace)
                        {
                            if (Compare.NE(point.Z, 0.0))
                            {
                                isEndFace = false;
                                break;
                            }
                        }

                        if (isEndFace)
                        {
                            this.cutFace = startEndFace;
                        }
                    }
                    catch { }

                    // End sits outside the try, so the plane is closed even when the test throws.
                    setPlane.End();
                }
            }

            if (isStart || isEnd)
            {
                // Every face of the operative part is registered once; each beam face then defines
                // a plane from its first point and the directions to its second and last points,
                // so every face needs at least two points.
                if (typeCut == typeof(BooleanPart))
                {
                    foreach (var face in facesPointsOp)
                    {
                        foreach (var point in face)
                        {
                            setPlane.AddPoints(point);
                        }
                    }

                    foreach (var face in faces)
                    {
                        setPlane.Begin(face[0], Geo.GetVectorLineSegment(face[0], face[1]), Geo.GetVectorLineSegment(face[0], face[face.Count - 1]));
                        try
                        {
                            // The beam face becomes cutFace when any operative face lies wholly at
                            // Z zero in its plane; the inner break stops at the first such face,
                            // but the outer loop goes on, so the last matching beam face wins.
                            foreach (var facePoints in facesPointsOp)
                            {
                                var isEndFace = true;

                                foreach (var point in facePoints)
                                {
                                    if (Compare.NE(point.Z, 0.0))
                                    {
                                        isEndFace = false;
                                        break;
                                    }
                                }

                                if (isEndFace)
                                {
                                    this.cutFace = face;
                                    break;
                                }
                            }
                        }
                        catch { }

                        setPlane.End();
                    }
                }
            }

            if (isStart || isEnd)
            {
                // Same test as the CutPlane branch, in the fitting's coordinate system.
                if (typeCut == typeof(Fitting))
                {
                    foreach (var point in startEndFace)
                    {
                        setPlane.AddPoints(point);
                    }
                    setPlane.Begin(cut.GetCoordinateSystem());

                    try
                    {
                        bool isEndFace = true;
                        foreach (var point in startEndFace)
                        {
                            if (Compare.NE(point.Z, 0.0))
                            {
                                isEndFace = false;
                                break;
                            }
                        }

                        if (isEndFace)
                        {
                            this.cutFace = startEndFace;
                        }
                    }
                    catch { }

                    setPlane.End();
                }
            }

            // If Not start-end angle is not define
            if (cutFace != null)
            {
                // The normal is built from the edges joining cutFace[1] with cutFace[0] and
                // cutFace[2].
                Vector normalFace = getNormalVector(cutFace[1], cutFace[0], cutFace[2]);

                SetPlane setPlaneBeam = new SetPlane(new Model());
                Point zero = null;
                Point x = null;
                Point y = null;
                Point z = null;
                // Points 1000 along each beam axis are registered while the beam's coordinate
                // system is set; for an end cut they point the other way, which flips the
                // reference normals below.
                setPlaneBeam.Begin(inputBeam.GetCoordinateSystem());
                try
                {
                    zero = new Point(0, 0, 0);
                    x = new Point(1000, 0, 0);
                    y = new Point(0, 1000, 0);
                    z = new Point(0, 0, 1000);
                    if (isEnd)
                    {
                        x = new Point(-1000, 0, 0);
                        y = new Point(0, -1000, 0);
                        z = new Point(0, 0, -1000);
                    }
                    setPlaneBeam.AddPoints(zero, x, y, z);
                }
                catch { }
                setPlaneBeam.End();

                // Normals of the planes through x, zero, y and through x, zero, z, that is, of the
                // beam's local XY and XZ planes.
                Vector xNoZ = getNormalVector(x, zero, y);
                Vector xNoY = getNormalVector(x, zero, z);

                // The angle between the face normal and the reference normal, in radians up to a
                // full turn, becomes degrees and then its offset from a right angle: 120 degrees
                // gives 30, 90 gives 0.
                angleY = getAngleBetweenTwoVectorNotZeroOverOnVectorNormal(normalFace, xNoZ);
                angleY = angleToRadiants(angleY);
                angleY = Math.Abs(angleY) - 90;

                angleZ = getAngleBetweenTwoVectorNotZeroOverOnVectorNormal(normalFace, xNoY);
                angleZ = angleToRadiants(angleZ);
                angleZ = Math.Abs(angleZ) - 90;

                // A non-zero result is replaced by its complement, so 30 becomes 60, while 0 stays
                // 0.
                angleY = angleNotZero(angleY);
                angleZ = angleNotZero(angleZ);

                angleY = angleToReal(angleY);
                angleZ = angleToReal(angleZ);

                // Unless Excel.angleCut is 1, each folded angle is replaced by its complement
                // within 0 to 90, so 60 becomes 30.
                if (Excel.angleCut != 1)
                {
                    angleY = 90 - Math.Abs(angleY);
                    angleZ = 90 - Math.Abs(angleZ);

                    angleY = angleToReal(angleY);
                    angleZ = angleToReal(angleZ);
                }

                // An angle of 90 or 180 is reported as 0.
                if (Compare.EQ(Math.Abs(angleY), 90) || Compare.EQ(Math.Abs(angleY), 180))
                {
                    angleY = 0;
                }

                if (Compare.EQ(Math.Abs(angleZ), 90))
                {
                    angleZ = 0;
                }
                else if (Compare.EQ(Math.Abs(angleZ), 180))
                {
                    angleZ = 0;
                }
            }
            setPlane.End();
        } // Constructor

        /// <summary>
        /// True when a equals b rotated cyclically in the same winding order: a=[P2,P3,P1] against
        /// b=[P1,P2,P3] finds a[0] at t=1, then matches b[1], b[2], b[0]. Reversed order, or a
        /// first point missing from b, gives false. a must not be empty, and the wrap subtracts
        /// b.Count only once, which the caller's equal-count check covers.
        /// </summary>
        bool checkTwoFaceIsSame(List<Point> a, List<Point> b)
        {
            bool result = false;
            int t;
            for (t = 0; t < b.Count; t++)
            {
                if (Geo.CompareTwoPoints3D(a[0], b[t]))
                {
                    break;
                }
            }

            if (t < b.Count)
            {
                result = true;

                int n = 0;
                int position;
                foreach (var point in a)
                {
                    position = n + t;
                    if (position >= b.Count)
                    {
                        position -= b.Count;
                    }

                    if (!Geo.CompareTwoPoints3D(point, b[position]))
                    {
                        result = false;
                        break;
                    }

                    n++;
                }
            }

            return result;
        }

        /// <summary>
        /// When the cross product's Z is positive, the unsigned angle is replaced by 2π minus it,
        /// so the side of b relative to a picks the value over a full turn.
        /// </summary>
        static double getAngleBetweenTwoVectorNotZeroOverOnVectorNormal(Vector a, Vector b)
        {
            double angle = 0;
            angle = a.GetAngleBetween(b);
            if (Compare.GT(a.Cross(b).Z, 0))
            {
                angle = 2 * Math.PI - angle;
            }
            return angle;
        }
        /// <summary>
        /// Cross product of the vectors between a and the points b and c; it is normal to the plane
        /// of the three points, and its direction follows their order.
        /// </summary>
        Vector getNormalVector(Point a, Point b, Point c)
        {
            Vector ab = Geo.GetVectorLineSegment(b, a);
            Vector ac = Geo.GetVectorLineSegment(c, a);
            return ab.Cross(ac); ;
        }
        double angleNotZero(double angle1)
        {
            if (Compare.NE(angle1, 0))
                angle1 = 90 - Math.Abs(angle1);
            return angle1;
        }
        /// <summary>
        /// Multiplies by 180/π, so radians become degrees: π gives 180.
        /// </summary>
        double angleToRadiants(double angle1)
        {
            return angle1 * 57.29577951308232;
        }
        /// <summary>
        /// Brings the angle into 0 to 360 by whole turns, then folds it onto 0 to 90: 200 gives 20,
        /// 100 gives 80, -30 gives 30.
        /// </summary>
        double angleToReal(double angle)
        {
            double result = angle;

            while (Compare.LT(result, 0))
            {
                result = result + 360;
            }

            while (Compare.GE(result, 360))
            {
                result = result - 360;
            }

            if (Compare.GE(result, 180))
            {
                result = result - 180;
            }

            if (Compare.GE(result, 90))
            {
                result = 180 - result;
            }
            return result;
        }
    }
}
