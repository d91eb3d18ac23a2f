/*
 * Wraps a Tekla beam or polybeam as an ordered list of straight VirtualBeam pieces and keeps
 * totals for the whole member. A plain beam gives one piece. A polybeam is first split by
 * SplittBeam into straight beams inserted into the model, one per contour segment, which carry
 * over its cuts and end fittings, and each becomes a VirtualBeam. The start coordinate system
 * comes from the first piece and the end ones from the last, while net and gross lengths are
 * summed over all pieces. Clear removes the model beams behind the pieces of a polybeam.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Model;
using pelnovel;
using Tekla.Structures.Geometry3d;
using Tekla.Structures;


namespace BranoTec
{
/// <summary>
/// 
/// Stores overall informations about beam
/// 
/// </summary>
    public class Beam
    {
        Tekla.Structures.Model.Model model;
        public List<VirtualBeam> beams;
        public PropertyMainPart properties;
        public Tekla.Structures.Model.Part part;
        public static Dictionary<string, Type> userAttributeTypes;
        /// <summary>
        /// Returns the first piece, or null when the list is null or empty; setting it replaces the
        /// first piece, or appends when the list is empty.
        /// </summary>
        public VirtualBeam first 
        {
            get
            {
                if (beams != null && beams.Count > 0)
                {
                    return beams[0];
                }
                return null;
            }
            set
            {
                if (beams.Count > 0)
                {
                    beams[0] = value;
                }
                else
                {
                    beams.Add(value);
                }
            }
        }
        /// <summary>
        /// Same rules as first, applied to the final piece; with a single piece, first and last are
        /// the same element.
        /// </summary>
        public VirtualBeam last
        {
            get
            {
                if (beams != null && beams.Count > 0)
                {
                    return beams[beams.Count-1];
                }
                return null;
            }
            set
            {
                if (beams.Count > 0)
                {
                    beams[beams.Count - 1] = value;
                }
                else
                {
                    beams.Add(value);
                }
            }
        }
        double _lengthNetto;
        double _lengthBruto;

        Tekla.Structures.Geometry3d.CoordinateSystem _endCooFront;
        Tekla.Structures.Geometry3d.CoordinateSystem _endCooTop;
        Tekla.Structures.Geometry3d.CoordinateSystem _startCoo;
        int _number;

        public double lengthNetto
        {
            get { return _lengthNetto; }
            set { _lengthNetto = value; }
        }
        public double lengthBruto
        {
            get { return _lengthBruto; }
            set { _lengthBruto = value; }
        }
        public Tekla.Structures.Geometry3d.CoordinateSystem EndCooFront
        {
            get { return _endCooFront; }
            set { _endCooFront = value; }
        }
        public Tekla.Structures.Geometry3d.CoordinateSystem EndCooTop
        {
            get { return _endCooTop; }
            set { _endCooTop = value; }
        }
        public Tekla.Structures.Geometry3d.CoordinateSystem StartCoo
        {
            get { return _startCoo; }
            set { _startCoo = value; }
        }
        public int Number
        {
            get { return _number; }
            set { _number = value; }
        }

        /// <summary>
        /// Single-piece case: the one VirtualBeam supplies both the start and end coordinate
        /// systems, and the summing loop runs once.
        /// </summary>
        public Beam(Tekla.Structures.Model.Beam inputBeam, Tekla.Structures.Model.Model inputModel, int length, bool isFiltrOn, bool isPlate, bool plateExport)
        {
            model = inputModel;
            part = inputBeam;
            beams = new List<VirtualBeam>();
            beams.Add(new VirtualBeam(inputBeam, model, length));
            properties = new PropertyMainPart(this, isFiltrOn, isPlate, plateExport);
            lengthNetto = 0.0;
            EndCooFront = beams[0].EndCooFront;
            EndCooTop = beams[0].EndCooTop;
            StartCoo = beams[0].StartCoo;
            Number = 1;
            foreach (var b in beams)
            {
                lengthNetto += b.lengthNetto;
                // The gross total starts from the field default of 0, so only the net total is
                // zeroed explicitly.
                lengthBruto += b.lengthBruto;
            }
        }
        /// <summary>
        /// Pieces follow contour order, so StartCoo is taken from the first piece and both end
        /// systems from the last. At least one piece must survive SplittBeam; with an empty list
        /// the end-system lookup throws ArgumentOutOfRangeException.
        /// </summary>
        public Beam(Tekla.Structures.Model.PolyBeam inputBeam, Tekla.Structures.Model.Model inputModel, int length, bool isFiltrOn, bool isPlate, bool plateExport)
        {
            model = inputModel;
            part = inputBeam;
            beams = new List<VirtualBeam>();
            List<Tekla.Structures.Model.Beam> splittetBeams = SplittBeam(inputBeam);
            foreach (var b in splittetBeams)
            {
                beams.Add(new VirtualBeam(b, model, length));
            }
            properties = new PropertyMainPart(this, isFiltrOn, isPlate, plateExport);
            lengthNetto = 0.0;
            EndCooFront = beams[beams.Count - 1].EndCooFront;
            EndCooTop = beams[beams.Count - 1].EndCooTop;
            StartCoo = beams[0].StartCoo;
            Number = 1;
            // Net and gross lengths are summed over all pieces.
            foreach (var b in beams)
            {
                lengthNetto += b.lengthNetto;
                lengthBruto += b.lengthBruto;
            }
        }
        /// <summary>
        /// For a polybeam, deletes from the model the beam held by each piece; for a plain beam
        /// nothing is deleted. The check is on the exact runtime type.
        /// </summary>
        public void Clear()
        {
            if (part.GetType() == typeof(Tekla.Structures.Model.PolyBeam))
            {
                foreach (var bs in beams)
                {
                    bs.beam.Delete();
                }
            }
        }

        /// <summary>
        /// Builds one straight beam per consecutive pair of contour points, copying material,
        /// profile, position and deforming data, inserts it, and reapplies the polybeam's cut
        /// planes and boolean cuts to every piece and its fittings only to the end pieces. Pieces
        /// that fail to insert are skipped, and pieces with an empty or degenerate solid are
        /// deleted again, so the result can be shorter than the segment count.
        /// </summary>
        static List<Tekla.Structures.Model.Beam> SplittBeam(Tekla.Structures.Model.PolyBeam begin)
        {
            List<Tekla.Structures.Model.Beam> beams = new List<Tekla.Structures.Model.Beam>();
            List<Tekla.Structures.Geometry3d.Point> pnts = new List<Tekla.Structures.Geometry3d.Point>();
            // Each contour point is copied into a new Point, so the new beams never share point
            // objects with the polybeam's contour.
            foreach (var p in begin.Contour.ContourPoints)
            {
                pnts.Add(new Tekla.Structures.Geometry3d.Point(p as Tekla.Structures.Geometry3d.Point));
            }
            Tekla.Structures.Model.ModelObjectEnumerator _part = begin.GetBooleans();
            List<Tekla.Structures.Model.ModelObject> components = new List<Tekla.Structures.Model.ModelObject>();
            List<Tekla.Structures.Model.Fitting> fitts = new List<Tekla.Structures.Model.Fitting>();
            // Types are matched exactly, so only CutPlane, BooleanPart and Fitting objects are
            // collected; anything else is ignored.
            while (_part.MoveNext())
            {
                var type = _part.Current.GetType();
                if (type == typeof(Tekla.Structures.Model.CutPlane) || type == typeof(Tekla.Structures.Model.BooleanPart))
                {
                    components.Add(_part.Current);
                }
                else if (type == typeof(Tekla.Structures.Model.Fitting))
                {
                    fitts.Add(_part.Current as Tekla.Structures.Model.Fitting);
                }
            }
            List<Fitting> fittings = new List<Fitting>();
            // Each fitting is assigned to one end by comparing the distance from its plane origin
            // to the first contour point with the distance to the last.
            if (fitts.Count > 0)
            {
                var pBegin = pnts[0];
                var pEnd = pnts[(pnts.Count - 1)];
                double distBeg, distEnd;
                foreach (var f in fitts)
                {
                    distBeg = Geo.GetDistanceBeetveenTwoPoints3D(pBegin, f.Plane.Origin);
                    distEnd = Geo.GetDistanceBeetveenTwoPoints3D(pEnd, f.Plane.Origin);
                    fittings.Add(new Fitting(f,Compare.LE(distBeg,distEnd)));
                }
            }
            // isFirstOne stays true until an inserted piece passes the end-fitting step; isLastOne
            // is recomputed for each segment.
            bool isFirstOne = true;
            bool isLastOne = false;
            // Example: 4 contour points give segments 0-1, 1-2 and 2-3; 0-1 is the first, and 2-3
            // is the last because j equals 3.
            for(int i = 0; i < (pnts.Count-1); i++)
            {
                int j = i + 1;
                isLastOne = j == (pnts.Count - 1);
                Tekla.Structures.Model.Beam beam = new Tekla.Structures.Model.Beam();
                beam.StartPoint = new Tekla.Structures.Geometry3d.Point(pnts[i]);
                beam.EndPoint = new Tekla.Structures.Geometry3d.Point(pnts[j]);
                beam.DeformingData = pelnovel.Model.CopyDeformingData(begin.DeformingData);
                beam.Material = begin.Material;
                beam.Position = pelnovel.Model.CopyPosition(begin.Position);
                beam.Profile = begin.Profile;
                // Class is the two indices joined as text, e.g. "01" for the first segment and
                // "910" for segment 9-10.
                beam.Class = i.ToString() + j.ToString();
                // Cuts and fittings are only added to a beam that was inserted, since they need it
                // as their Father in the model.
                if (beam.Insert())
                {
                    foreach (var comp in components)
                    {
                        var component = comp.GetType();
                        if (component == typeof(Tekla.Structures.Model.CutPlane))
                        {
                            var c = comp as Tekla.Structures.Model.CutPlane;
                            Tekla.Structures.Model.CutPlane _CutPlane = new CutPlane();
                            _CutPlane.Father = beam;
                            _CutPlane.Plane.AxisX = new Tekla.Structures.Geometry3d.Vector(new Tekla.Structures.Geometry3d.Point(c.Plane.AxisX));
                            _CutPlane.Plane.AxisY = new Tekla.Structures.Geometry3d.Vector(new Tekla.Structures.Geometry3d.Point(c.Plane.AxisY));
                            _CutPlane.Plane.Origin = new Tekla.Structures.Geometry3d.Point(new Vector(c.Plane.Origin));
                            _CutPlane.Insert();
                        }
                        else if (component == typeof(Tekla.Structures.Model.BooleanPart))
                        {
                            var b = comp as Tekla.Structures.Model.BooleanPart;
                            // The operative part of each boolean is applied as a cut on the new
                            // piece.
                            pelnovel.Model.PartCutByExistingPart(beam, b.OperativePart);
                        }
                    }
                    if ((isFirstOne || isLastOne))
                    {
                        foreach (Fitting fit in fittings)
                        {
                            // A fitting goes on the first piece when flagged for the first end, or
                            // on the last piece otherwise. With only two contour points the single
                            // piece is both first and last, so it receives every fitting.
                            if (fit.useOnFirst && isFirstOne != false || !fit.useOnFirst && isLastOne != false)
                            {
                                Tekla.Structures.Model.Fitting _fitting = new Tekla.Structures.Model.Fitting();
                                _fitting.Father = beam;
                                _fitting.Plane.AxisX = new Tekla.Structures.Geometry3d.Vector(new Tekla.Structures.Geometry3d.Point(fit.fitting.Plane.AxisX));
                                _fitting.Plane.AxisY = new Tekla.Structures.Geometry3d.Vector(new Tekla.Structures.Geometry3d.Point(fit.fitting.Plane.AxisY));
                                _fitting.Plane.Origin = new Tekla.Structures.Geometry3d.Point(fit.fitting.Plane.Origin);
                                _fitting.Insert();
                            }
                        }
                        // Cleared only after an inserted piece, so if the first segment fails to
                        // insert, the next inserted piece still receives the start fittings.
                        isFirstOne = false;
                    }
                    var visionSolid = beam.GetSolid();
                    // A piece is dropped when it has no solid, is missing a bounding point, or its
                    // maximum and minimum points compare as the same point under
                    // Geo.CompareTwoPoints3D.
                    if (visionSolid == null || visionSolid.MaximumPoint == null || visionSolid.MinimumPoint == null || Geo.CompareTwoPoints3D(visionSolid.MaximumPoint, visionSolid.MinimumPoint))
                    {
                        beam.Delete();
                    }
                    else
                    {
                        beams.Add(beam);
                    }
                }
            }
            return beams;
        }
    }
}
