/*
 * Reads the report values and end-cut geometry of one Tekla beam into a Property object. The
 * constructor fetches double, string and integer report values into one hashtable, copies them
 * into typed properties and may complement the end angles. It then sets a work plane from the
 * beam's coordinate system and calls TransPerBeam to pair cut planes, fittings and boolean parts
 * with end faces of the beam's solid. Each pair becomes a DataCut, sorted into startCuts or
 * endCuts by the beam end its face lies nearer in X. CheckForDuplicatedPoints and IdenticalIslands
 * keep at most one face per boolean and no repeated face, and Face_GeometricPlane_Intersection
 * keeps a face only when its plane and the cut plane do not intersect.
 */
using Tekla.Structures.Model;
using System.Collections;
using System.Collections.Generic;
using System;
using Tekla.Structures.Geometry3d;
using pelnovel;
using Tekla.Structures.Solid;
namespace BranoTec
{
   /// <summary>
   /// Every value is filled once in the constructor, though each property also has a public setter.
   /// </summary>
   public class Property
    {
        /// <summary>
        /// Select reloads the beam from the model first, so the beam must exist there before its
        /// report values are read.
        /// </summary>
        public Property(Tekla.Structures.Model.Beam beam)
        {
            beam.Select();
            // Names are split by value type because each Get...ReportProperties call fetches only
            // its own type; a name in the wrong list leaves its key missing or typed differently
            // from the cast that reads it.
            ArrayList doubleList = new ArrayList();
            ArrayList strList = new ArrayList();
            ArrayList intList = new ArrayList();
            startCuts = new List<DataCut>();
            endCuts = new List<DataCut>();
            doubleList.Add(StringTable.aey(44890));
            doubleList.Add(StringTable.aey(44880));
            doubleList.Add(StringTable.aey(44887));
            strList.Add(StringTable.aey(44878));
            strList.Add(StringTable.aey(44870));
            strList.Add(StringTable.aey(44915));
            doubleList.Add(StringTable.aey(44908));
            doubleList.Add(StringTable.aey(44899));
            doubleList.Add(StringTable.aey(43162));
            strList.Add(StringTable.aey(43167));
            strList.Add(StringTable.aey(43144));
            doubleList.Add(StringTable.aey(43151));
            doubleList.Add(StringTable.aey(43196));
            doubleList.Add(StringTable.aey(43177));
            doubleList.Add(StringTable.aey(43174));
            intList.Add(StringTable.aey(34664));
            strList.Add(StringTable.aey(43219));
            strList.Add(StringTable.aey(43208));
            // All three calls write into the same hstb keyed by the requested name, so the reads
            // below look values up with the same StringTable.aey numbers used to request them.
            beam.GetDoubleReportProperties(doubleList,   ref hstb);
            beam.GetStringReportProperties(strList,      ref hstb);
            beam.GetIntegerReportProperties(intList,     ref hstb);
            // Each cast unboxes to the type the value was requested as: doubles from doubleList,
            // strings from strList, and the single integer from intList.
            Width = (double)hstb[StringTable.aey(44890)];
            Height = (double)hstb[StringTable.aey(44880)];
            Length = (double)hstb[StringTable.aey(44887)];
            Profile = (string)hstb[StringTable.aey(44878)];
            Assembly_pos = (string)hstb[StringTable.aey(44870)];
            Part_pos = (string)hstb[StringTable.aey(44915)];
            Weight = (double)hstb[StringTable.aey(44908)];
            Volume = (double)hstb[StringTable.aey(44899)];
            Surface = (double)hstb[StringTable.aey(43162)];
            Material = (string)hstb[StringTable.aey(43167)];
            Finish = (string)hstb[StringTable.aey(43144)];
            end1AngleY = (double)hstb[StringTable.aey(43151)];
            end1AngleZ = (double)hstb[StringTable.aey(43196)];
            end2AngleY = (double)hstb[StringTable.aey(43177)];
            end2AngleZ = (double)hstb[StringTable.aey(43174)];
            hasHoles = (int)hstb[StringTable.aey(34664)];
            Name = (string)hstb[StringTable.aey(43219)];
            Class_Attr = (string)hstb[StringTable.aey(43208)];
            // With this report item selected, each end angle is turned into its complement by ComplementAngle.
            // A zero angle stays zero.
            if (Excel.selectedItems.Contains(ListItem.ItemType.ANGLES_SHAPES))
            {
                end1AngleY = ComplementAngle(end1AngleY);
                end1AngleZ = ComplementAngle(end1AngleZ);
                end2AngleY = ComplementAngle(end2AngleY);
                end2AngleZ = ComplementAngle(end2AngleZ);
            }
            beam.GetBooleans();
            // Reset here and set to 1 inside TransPerBeam when a cut plane or boolean part is
            // found; fittings alone leave it at 0.
            hasCuts = 0;
            // The plane is begun with the beam's coordinate system before any geometry is read,
            // and ended in the finally block so it is closed even if the cut scan throws.
            pelnovel.SetPlane sp = new pelnovel.SetPlane(new Tekla.Structures.Model.Model());
            sp.Begin(beam.GetCoordinateSystem());
            try
            {
                beam.Select();
                List<ModelObject> allBool = new List<ModelObject>();
                // The two lists come back index-aligned: the face stored at k belongs to the
                // boolean stored at k, and both can be shorter than the beam's boolean count.
                List<List<Tekla.Structures.Geometry3d.Point>> facesBF = TransPerBeam(beam, out allBool);
                if (allBool.Count > 0 && facesBF!=null && facesBF.Count > 0)
                    {
                    double dist1, dist2;
                    // Each collected boolean is paired with the face at the same index, so each
                    // boolean gives one DataCut entry.
                    for (int k = 0; k < allBool.Count && k < facesBF.Count; k++)
                    {
                        ModelObject mo = allBool[k];
                        List<Tekla.Structures.Geometry3d.Point> pl = facesBF[k];
                        {
                            // The face's first vertex decides the end: dist2 greater than dist1
                            // means it is nearer the start point. Example: start X 0, end X 6000,
                            // vertex X 40 gives dist1 40 and dist2 5960, so a start cut; equal
                            // distances go to endCuts.
                            dist1 = System.Math.Abs(pl[0].X - beam.StartPoint.X);
                            dist2 = System.Math.Abs(pl[0].X - beam.EndPoint.X);
                            if (mo != null)
                            {
                                if (Compare.GT(dist2, dist1))
                                    startCuts.Add(new DataCut(mo, beam,pl));
                                else
                                    endCuts.Add(new DataCut(mo, beam, pl));
                            }
                        }
                    }
                }
            }
            finally
            {
                sp.End();
            }
        }

        /// <summary>
        /// Returns end faces matched to the beam's booleans and, through allBool, the boolean
        /// matched to each at the same index. Only objects whose type is exactly CutPlane, Fitting
        /// or BooleanPart are considered; with none, the solid is never read and both lists come
        /// back empty. It returns as soon as every boolean has a face.
        /// </summary>
        private List<List<Tekla.Structures.Geometry3d.Point>> TransPerBeam(Tekla.Structures.Model.Beam beam,  out List<ModelObject> allBool)
        {
            List<List<Tekla.Structures.Geometry3d.Point>> pointsTBP = new List<List<Tekla.Structures.Geometry3d.Point>>();
            ModelObjectEnumerator moe = beam.GetBooleans();
            List<ModelObject> booleans = new List<ModelObject>();
            allBool = new List<ModelObject>();
            while (moe.MoveNext())
            {
                ModelObject mo = moe.Current;
                if (mo.GetType() == typeof(CutPlane))
                {
                    hasCuts = 1;
                    booleans.Add(mo);
                }
                if (mo.GetType() == typeof(Fitting))
                    booleans.Add(mo);

                if (mo.GetType() == typeof(BooleanPart))
                {
                    booleans.Add(mo);
                    hasCuts = 1;
                }
                    
            }
            if (booleans.Count > 0)
            {
                Solid solid = beam.GetSolid();
                FaceEnumerator fe = solid.GetFaceEnumerator();
                while (fe.MoveNext())
                {
                    // Each loop of each face is tested on its own, so one face with inner loops
                    // can give more than one candidate.
                    Tekla.Structures.Solid.Face face = fe.Current as Tekla.Structures.Solid.Face;
                    Tekla.Structures.Solid.LoopEnumerator le = face.GetLoopEnumerator();
                    while (le.MoveNext())
                    {
                        Tekla.Structures.Solid.Loop loop = le.Current as Tekla.Structures.Solid.Loop;
                        Tekla.Structures.Solid.VertexEnumerator ve = loop.GetVertexEnumerator();
                        List<Tekla.Structures.Geometry3d.Point> pList = new List<Tekla.Structures.Geometry3d.Point>();
                        // allX0 ends true only for a loop touching exactly one of the solid's
                        // minimum or maximum X, that is a loop lying at an end of the beam; a loop
                        // touching neither stays false.
                        bool allX0 = false;
                        bool hasMin = false, hasMax = false; ;
                        Tekla.Structures.Geometry3d.Point p;
                        while (ve.MoveNext())
                        {

                            p = ve.Current as Tekla.Structures.Geometry3d.Point;
                            if (Compare.EQ(p.X, beam.GetSolid().MaximumPoint.X))
                            {
                                allX0 = true;
                                hasMax = true;
                            }
                            else if (Compare.EQ(p.X, beam.GetSolid().MinimumPoint.X))
                            {
                                allX0 = true;
                                hasMin = true;
                            }
                            // A loop reaching both X extremes runs along the beam and is dropped
                            // at once. Example: a side face with vertices at X 0 then X 6000 sets
                            // hasMin at the first and breaks at the second.
                            if (Compare.EQ(p.X, beam.GetSolid().MaximumPoint.X) && hasMin)
                            {
                                allX0 = false;
                                break;
                            }
                            else if (Compare.EQ(p.X, beam.GetSolid().MinimumPoint.X) && hasMax)
                            {
                                allX0 = false;
                                break;
                            }
                            pList.Add(p);
                        }
                        if (allX0)
                        {
                            for (int i = 0; i < booleans.Count; i++)
                            {
                                List<Tekla.Structures.Geometry3d.Point> pPali = new List<Tekla.Structures.Geometry3d.Point>();
                                // Loops with fewer than four vertices are skipped;
                                // Face_GeometricPlane_Intersection builds the face plane from the
                                // first three points.
                                if (pList.Count > 3)
                                {
                                    if (booleans[i].GetType() == typeof(CutPlane))
                                    {
                                        ModelObject ModelObject_Id = null;
                                        Tekla.Structures.Model.Plane p1 = (booleans[i] as CutPlane).Plane;
                                        // The cut's plane is rebuilt as a GeometricPlane from its
                                        // origin and two in-plane axes.
                                        Tekla.Structures.Geometry3d.GeometricPlane gp = new Tekla.Structures.Geometry3d.GeometricPlane(p1.Origin, p1.AxisX, p1.AxisY);
                                        pPali = Face_GeometricPlane_Intersection(pList, gp);
                                        // The face is stored only when the pair is new;
                                        // ModelObject_Id is non-null exactly then, and adding it
                                        // keeps allBool in step with pointsTBP.
                                        pointsTBP = CheckForDuplicatedPoints(pPali, pointsTBP, booleans[i], allBool, out ModelObject_Id);
                                        if (ModelObject_Id != null)
                                            allBool.Add(ModelObject_Id);
                                        // Once each boolean has a face nothing is left to match,
                                        // so the scan returns early.
                                        if (pointsTBP.Count == booleans.Count)
                                            return pointsTBP;
                                    }
                                    else if (booleans[i].GetType() == typeof(Tekla.Structures.Model.Fitting))
                                    {
                                        ModelObject ModelObject_Id = null;
                                        Tekla.Structures.Model.Plane p1 = (booleans[i] as Tekla.Structures.Model.Fitting).Plane;
                                        Tekla.Structures.Geometry3d.GeometricPlane gp = new Tekla.Structures.Geometry3d.GeometricPlane(p1.Origin, p1.AxisX, p1.AxisY);
                                        pPali = Face_GeometricPlane_Intersection(pList, gp);
                                        pointsTBP = CheckForDuplicatedPoints(pPali, pointsTBP, booleans[i], allBool, out ModelObject_Id);
                                        if (ModelObject_Id != null)
                                            allBool.Add(ModelObject_Id);
                                        if (pointsTBP.Count == booleans.Count)
                                            return pointsTBP;
                                    }
                                    else
                                    {
                                        // A boolean part has no single plane, so each face of its
                                        // operative part, as given by
                                        // Intersect.GetPartFacesPointsWithCuts, is tried as a cut
                                        // plane built from its first three points.
                                        List<List<Tekla.Structures.Geometry3d.Point>> pointsTBP_secondary = Intersect.GetPartFacesPointsWithCuts((booleans[i] as BooleanPart).OperativePart);

                                        foreach (List<Tekla.Structures.Geometry3d.Point> plPoint in pointsTBP_secondary)
                                        {
                                            if (plPoint.Count > 3)
                                            {
                                                ModelObject ModelObject_Id = null;
                                                Tekla.Structures.Geometry3d.Point p00 = plPoint[0];
                                                Tekla.Structures.Geometry3d.Vector v1 = new Tekla.Structures.Geometry3d.Vector(plPoint[1] - p00);
                                                Tekla.Structures.Geometry3d.Vector v2 = new Tekla.Structures.Geometry3d.Vector(plPoint[2] - p00);
                                                Tekla.Structures.Geometry3d.GeometricPlane gp = new Tekla.Structures.Geometry3d.GeometricPlane(p00, v1, v2);
                                                pPali = Face_GeometricPlane_Intersection(pList, gp);
                                                pointsTBP = CheckForDuplicatedPoints(pPali, pointsTBP, booleans[i], allBool, out ModelObject_Id);
                                                if (ModelObject_Id != null)
                                                    allBool.Add(ModelObject_Id);
                                                if (pointsTBP.Count == booleans.Count)
                                                    return pointsTBP;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached when faces run out before every boolean is matched; the constructor's loop
            // stops at the shorter of the two lists.
            return pointsTBP;
        }

        /// <summary>
        /// Adds pList as a new face only if it is not empty, does not repeat a stored face, and
        /// mObj has no face yet. On success mObj comes back through ModelObject_Id, which the
        /// caller adds to booleans. This gives at most one face per boolean.
        /// </summary>
        private List<List<Tekla.Structures.Geometry3d.Point>> CheckForDuplicatedPoints(List<Tekla.Structures.Geometry3d.Point> pList, List<List<Tekla.Structures.Geometry3d.Point>> pointsTBP, ModelObject mObj, List<ModelObject> booleans, out ModelObject ModelObject_Id)
        {
            ModelObject mObjToAdd = null;
            bool add = pList.Count > 0;
            if (add)
            {
                // IdenticalIslands reads pList[0], which the Count check above guarantees exists.
                foreach (List<Tekla.Structures.Geometry3d.Point> pl in pointsTBP)
                {
                    if (IdenticalIslands(pList, pl))
                    {
                        add = false;
                        break;
                    }
                }
            }

            if (add)
                if (!booleans.Contains(mObj))
                {
                    pointsTBP.Add(pList);
                    mObjToAdd = mObj;
                }

            ModelObject_Id = mObjToAdd;
            return pointsTBP;
        }

        /// <summary>
        /// Returns pList itself when the face's plane, taken through its first three points, and gp
        /// have no line of intersection, which Intersection.PlaneToPlane reports as null, as for
        /// parallel planes; otherwise returns an empty list, which the caller treats as no match.
        /// The three points must not be collinear for the face plane to be defined.
        /// </summary>
        private List<Tekla.Structures.Geometry3d.Point> Face_GeometricPlane_Intersection(List<Tekla.Structures.Geometry3d.Point> pList, GeometricPlane gp)
        {
            List<Tekla.Structures.Geometry3d.Point> pList_00 = new List<Tekla.Structures.Geometry3d.Point>();
            Tekla.Structures.Geometry3d.Point p0 = pList[0];
            Tekla.Structures.Geometry3d.Vector v1 = new Tekla.Structures.Geometry3d.Vector(pList[1] - p0);
            Tekla.Structures.Geometry3d.Vector v2 = new Tekla.Structures.Geometry3d.Vector(pList[2] - p0);
            Tekla.Structures.Geometry3d.GeometricPlane g1 = new Tekla.Structures.Geometry3d.GeometricPlane(p0, v1, v2);
            if (Tekla.Structures.Geometry3d.Intersection.PlaneToPlane(g1, gp) == null)
                pList_00 = pList;

            return pList_00;
        }

        /// <summary>
        /// Non-zero angles become 90 minus their magnitude: 30 and -30 both give 60, 90 gives 0,
        /// 120 gives -30. A value that Compare.NE does not tell apart from 0 is returned unchanged.
        /// </summary>
        private double ComplementAngle(double angle)
        {
            if (Compare.NE(angle, 0))
                angle = 90 - System.Math.Abs(angle);
            return angle;
        }

        /// <summary>
        /// Two loops count as the same island when pl2, read cyclically from the point equal to
        /// pl1[0], matches each point of pl1 in order. Example: pl1 A,B,C,D and pl2 C,D,A,B give
        /// offset 2, then A=pl2[2], B=pl2[3], C=pl2[0] after wrapping, D=pl2[1], so true. The
        /// reversed order D,C,B,A fails at B, and a pl1[0] missing from pl2 gives false.
        /// </summary>
        private bool IdenticalIslands(List<Tekla.Structures.Geometry3d.Point> pl1, List<Tekla.Structures.Geometry3d.Point> pl2)
        {
            bool same = false;
            int offset = 0;
            for (offset = 0; offset < pl2.Count; offset++)
            {
                if (!Geo.CompareTwoPoints3D(pl1[0], pl2[offset]))
                    continue;
                else
                    break;
            }
            if (offset < pl2.Count)
            {
                same = true;
                int step = 0;
                foreach (Tekla.Structures.Geometry3d.Point pt in pl1)
                {
                    int j = step + offset;
                    // The index wraps once past the end of pl2 to continue the cyclic walk.
                    if (j >= pl2.Count)
                        j = j - pl2.Count;
                    if (!Geo.CompareTwoPoints3D(pt, pl2[j]))
                    {
                        same = false;
                        break;
                    }
                    step++;
                }
            }
            return same;
        }

        #region Properties
        /// <summary>
        /// Plain wrappers over the fields in Data Per Part; the constructor fills them through
        /// these setters.
        /// </summary>
        public double Length { get { return L; } set { L = value; } }
        public string Profile { get { return p; } set { p = value; } }
        public string Material { get { return material; } set { material = value; } }
        public string Finish { get { return finish; } set { finish = value; } }
        public double Width { get { return Wi; } set { Wi = value; } }
        public double Height { get { return H; } set { H = value; } }
        public string Assembly_pos { get { return assembly; } set { assembly = value; } }
        public string Part_pos { get { return part; } set { part = value; } }
        public double Weight { get { return weight_T; } set { weight_T = value; } }
        public double Volume { get { return volume_T; } set { volume_T = value; } }
        public double Surface { get { return surface_T; } set { surface_T = value; } }
        public double end1AngleY { get { return A1; } set { A1 = value; } }
        public double end1AngleZ { get { return A1R; } set { A1R = value; } }
        public double end2AngleY { get { return A2; } set { A2 = value; } }
        public double end2AngleZ { get { return A2R; } set { A2R = value; } }
        public int hasHoles { get { return holes; } set { holes = value; } }
        public int hasCuts { get { return cuts; } set { cuts = value; } }
        public string Name { get { return name; } set { name = value; } }
        public string Class_Attr { get { return class_; } set { class_ = value; } }
        /// <summary>
        /// Both lists are created at the start of the constructor, so a beam without cuts has empty
        /// lists, not null ones.
        /// </summary>
        public List<DataCut> startCuts { get; set; }
        public List<DataCut> endCuts { get; set; }
        #endregion

        #region Data Per Part
        //properties per part//
        System.Collections.Hashtable hstb = new System.Collections.Hashtable(); //hashtable to get properties
        double L;
        string p;
        string material;
        string finish;
        double Wi, H;
        string assembly;
        string part;
        double weight_T;                //weight total
        double volume_T;                //volume total
        double surface_T;
        /// <summary>
        /// A1 to A2R back the end angle properties and hold the complemented values when
        /// ANGLES_SHAPES is selected.
        /// </summary>
        double A1;              //angle1
        double A1R;             //angle2
        double A2;              //angle3
        double A2R;             //angle4
        int holes;              //has holes
        /// <summary>
        /// Only ever 0 or 1: 0 from the constructor, 1 from TransPerBeam.
        /// </summary>
        int cuts;               //has cuts
        string name;            //part name => beam.Name
        string class_;          //property from tekla class
        #endregion
    }

}
