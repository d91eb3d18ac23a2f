// Part of the stand-in for the CAD host's API: the base of beams, plates and polybeams.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public abstract class Part : ModelObject
    {
        // CAST_UNIT_TYPE_PRECAST: the same value under the name 012 calls it by.
        public enum CastUnitTypeEnum { PRECAST, CAST_IN_PLACE, CAST_UNIT_TYPE_PRECAST = PRECAST }

        public string Name = string.Empty;
        public Profile Profile = new Profile();
        public Material Material = new Material();
        public string Class = string.Empty;
        public string Finish = string.Empty;
        public Position Position = new Position();
        public NumberingSeries PartNumber = new NumberingSeries();
        public NumberingSeries AssemblyNumber = new NumberingSeries();
        public CastUnitTypeEnum CastUnitType = CastUnitTypeEnum.PRECAST;
        public DeformingData DeformingData = new DeformingData();
        public int PourPhase;

        /// <summary>The label SetLabel gave the part (kept with the object, not written to the file).</summary>
        internal string Label;

        public bool SetLabel(string label)
        {
            Label = label;
            return true;
        }

        /// <summary>The points that define the part (reference line or contour), in the object's coordinates.</summary>
        internal abstract IList<Point> DefiningPoints { get; }

        /// <summary>The assembly the part is the main part or a secondary of.</summary>
        public Assembly GetAssembly()
        {
            return Assembly.Of(this);
        }

        /// <summary>The bolt groups that bolt this part (as the part bolted to or the part bolted).</summary>
        public ModelObjectEnumerator GetBolts()
        {
            string id = Identifier.ID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return new ModelObjectEnumerator(ModelStore.Objects.Where(e => Identifier.ID > 0
                && ((string)e.Attribute("PartToBoltTo") == id || (string)e.Attribute("PartToBeBolted") == id))
                .Select(ObjectXml.Load).OfType<BoltGroup>().ToList());
        }

        /// <summary>The welds that weld this part (as the main or the secondary object).</summary>
        public ModelObjectEnumerator GetWelds()
        {
            string id = Identifier.ID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return new ModelObjectEnumerator(ModelStore.Objects.Where(e => Identifier.ID > 0
                && ((string)e.Attribute("MainObject") == id || (string)e.Attribute("SecondaryObject") == id))
                .Select(ObjectXml.Load).OfType<BaseWeld>().ToList());
        }

        /// <summary>The reinforcement that belongs to this part (whose Father it is).</summary>
        public ModelObjectEnumerator GetReinforcements()
        {
            string id = Identifier.ID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return new ModelObjectEnumerator(ModelStore.Objects.Where(e => Identifier.ID > 0 && (string)e.Attribute("Father") == id)
                .Select(ObjectXml.Load).OfType<Reinforcement>().ToList());
        }

        /// <summary>The surface treatments laid on this part (whose Father it is).</summary>
        public ModelObjectEnumerator GetSurfaceTreatments()
        {
            string id = Identifier.ID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return new ModelObjectEnumerator(ModelStore.Objects.Where(e => Identifier.ID > 0 && (string)e.Attribute("Father") == id)
                .Select(ObjectXml.Load).OfType<SurfaceTreatment>().ToList());
        }

        /// <summary>The cuts and fittings of this part: the booleans, cut planes and fittings whose Father it is.</summary>
        public ModelObjectEnumerator GetBooleans()
        {
            string id = Identifier.ID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return new ModelObjectEnumerator(ModelStore.Objects.Where(e => Identifier.ID > 0 && (string)e.Attribute("Father") == id)
                .Select(ObjectXml.Load).Where(o => o is BooleanPart || o is CutPlane || o is Fitting).ToList());
        }

        /// <summary>The reference line's points (with offsets for a beam), in the current plane (as stored, for a part in the model).</summary>
        public ArrayList GetCenterLine(bool withCutsFittings)
        {
            return new ArrayList((InCurrentPlane() ?? this).DefiningPoints.Select(p => (object)new Point(p)).ToList());
        }

        /// <summary>The stored part read into the current plane (the host answers from the model, whatever plane the object was read in); null when not stored.</summary>
        internal Part InCurrentPlane()
        {
            XElement stored = StoredElement;
            return stored == null ? null : ObjectXml.Load(stored) as Part;
        }

        /// <summary>This part as stored, read in global coordinates.</summary>
        internal Part GlobalCopy()
        {
            XElement stored = StoredElement;
            if (stored == null) return null;
            var copy = (Part)Activator.CreateInstance(GetType(), true);
            ObjectXml.Read(stored, copy, null);
            return copy;
        }

        /// <summary>
        /// The height and width of the profile from its catalog entry; for a profile not in the
        /// catalog, the numbers its name carries (P300*50: 300 by 50; PL20: 20 by 20); 0 where none.
        /// </summary>
        internal void ProfileSize(out double height, out double width)
        {
            XElement entry = ModelStore.Catalog("profile", Profile.ProfileString);
            if (entry != null)
            {
                height = ModelStore.ParseDouble((string)entry.Attribute("height"));
                width = ModelStore.ParseDouble((string)entry.Attribute("width"));
                return;
            }
            var numbers = System.Text.RegularExpressions.Regex.Matches(Profile.ProfileString ?? string.Empty, @"\d+(\.\d+)?")
                .Cast<System.Text.RegularExpressions.Match>().Select(m => ModelStore.ParseDouble(m.Value)).ToList();
            height = numbers.Count > 0 ? numbers[0] : 0.0;
            width = numbers.Count > 1 ? numbers[1] : height;
        }

        public Solid GetSolid()
        {
            return GetSolid(Solid.SolidCreationTypeEnum.NORMAL);
        }

        /// <summary>The part's plain solid (see Solid; as stored, for a part in the model).</summary>
        public Solid GetSolid(Solid.SolidCreationTypeEnum type)
        {
            return new Solid((GlobalCopy() ?? InGlobal()).GlobalFaces());
        }

        /// <summary>This object's values, read in global coordinates.</summary>
        internal Part InGlobal()
        {
            var copy = (Part)Activator.CreateInstance(GetType(), true);
            ObjectXml.Read(ObjectXml.Write(this, ModelStore.ToGlobal), copy, null);
            return copy;
        }

        /// <summary>The faces of the solid, this object's coordinates taken as global.</summary>
        internal virtual List<Tekla.Structures.Solid.Face> GlobalFaces()
        {
            return new List<Tekla.Structures.Solid.Face>();
        }

        /// <summary>
        /// The box of a beam between two points: height along the part's Y (turned by the rotation:
        /// FRONT 0, TOP 90, BACK 180, BELOW 270 degrees, plus the offset), width along its Z; the
        /// plane setting moves it along Y (LEFT above the line, RIGHT below), the depth along Z
        /// (FRONT in front, BEHIND behind), each plus its offset.
        /// </summary>
        internal List<Tekla.Structures.Solid.Face> BeamBox(Point start, Point end, Offset startOffset, Offset endOffset)
        {
            CoordinateSystem axes = Beam.AxisSystem(start, end);
            Vector x = new Vector(axes.AxisX), y = new Vector(axes.AxisY), z = Vector.Cross(x, y);
            Point from = start + x * startOffset.Dx + y * startOffset.Dy + z * startOffset.Dz;
            Point to = end + x * endOffset.Dx + y * endOffset.Dy + z * endOffset.Dz;
            double height, width;
            ProfileSize(out height, out width);
            double angle = ((int)Position.Rotation * 90.0 + Position.RotationOffset) * Math.PI / 180.0;
            Vector heightAxis = y * Math.Cos(angle) + z * Math.Sin(angle);
            Vector widthAxis = z * Math.Cos(angle) - y * Math.Sin(angle);
            var corners = new List<Vector>
            {
                heightAxis * (height / 2) + widthAxis * (width / 2), heightAxis * (height / 2) - widthAxis * (width / 2),
                heightAxis * (-height / 2) - widthAxis * (width / 2), heightAxis * (-height / 2) + widthAxis * (width / 2),
            };
            double yMin = corners.Min(c => Vector.Dot(c, y)), yMax = corners.Max(c => Vector.Dot(c, y));
            double zMin = corners.Min(c => Vector.Dot(c, z)), zMax = corners.Max(c => Vector.Dot(c, z));
            double yShift = Position.PlaneOffset + (Position.Plane == Position.PlaneEnum.LEFT ? -yMin : Position.Plane == Position.PlaneEnum.RIGHT ? -yMax : 0.0);
            double zShift = Position.DepthOffset + (Position.Depth == Position.DepthEnum.FRONT ? -zMin : Position.Depth == Position.DepthEnum.BEHIND ? -zMax : 0.0);
            Vector shift = y * yShift + z * zShift;
            List<Point> section = corners.Select(c => from + c + shift).ToList();
            return Solid.WithCores(Solid.Prism(section, new Vector(to - from), Identifier), ModelStore.Catalog("profile", Profile.ProfileString),
                from + shift, heightAxis, widthAxis, new Vector(to - from), Identifier);
        }

        internal override bool ComputedReportProperty(string name, out object value)
        {
            value = null;
            Part global = GlobalCopy();
            if (global == null) return base.ComputedReportProperty(name, out value);
            switch (name)
            {
                case "NAME": value = global.Name; return true;
                case "PROFILE": value = global.Profile.ProfileString; return true;
                case "MATERIAL": value = global.Material.MaterialString; return true;
                case "CLASS": value = global.Class; return true;
                case "FINISH": value = global.Finish; return true;
                case "LENGTH": value = global.ReportLength(); return true;
                case "HEIGHT":
                case "WIDTH":
                    double height, width;
                    global.ProfileSize(out height, out width);
                    value = name == "HEIGHT" ? height : width;
                    return true;
            }
            AABB box = global.GlobalBox();
            Point centre = box.GetCenterPoint();
            if (name == "BOTTOM_LEVEL" || name == "TOP_LEVEL")
            {
                value = name == "BOTTOM_LEVEL" ? box.MinPoint.Z : box.MaxPoint.Z;
                return true;
            }
            string axis = name.Length > 0 ? name.Substring(name.Length - 1) : string.Empty;
            Func<Point, double> coordinate = axis == "X" ? (Func<Point, double>)(p => p.X) : axis == "Y" ? p => p.Y : axis == "Z" ? p => p.Z : (Func<Point, double>)null;
            if (coordinate != null)
            {
                string stem = name.Substring(0, name.Length - 1).TrimEnd('_', '.');
                switch (stem)
                {
                    case "COG":
                    case "CENTER_OF_GRAVITY": value = coordinate(centre); return true;
                    case "BOUNDING_BOX_MIN": value = coordinate(box.MinPoint); return true;
                    case "BOUNDING_BOX_MAX": value = coordinate(box.MaxPoint); return true;
                    case "START": value = coordinate(global.DefiningPoints[0]); return true;
                    case "END": value = coordinate(global.DefiningPoints[global.DefiningPoints.Count - 1]); return true;
                }
            }
            return base.ComputedReportProperty(name, out value);
        }

        /// <summary>The length reported: the reference line's length.</summary>
        internal virtual double ReportLength()
        {
            IList<Point> points = DefiningPoints;
            double length = 0.0;
            for (int i = 1; i < points.Count; i++) length += Distance.PointToPoint(points[i - 1], points[i]);
            return length;
        }

        /// <summary>The bounding box of the part's solid (the defining points where it has none; this object's coordinates are taken as global).</summary>
        internal virtual AABB GlobalBox()
        {
            List<Tekla.Structures.Solid.Face> faces = GlobalFaces();
            IList<Point> points = faces.Count > 0 ? faces.SelectMany(f => f.Vertices).ToList() : DefiningPoints;
            if (points.Count == 0) return new AABB();
            AABB box = new AABB(points[0], points[0]);
            foreach (Point point in points) box = box + point;
            return box;
        }
    }
}
