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
        public enum CastUnitTypeEnum { PRECAST, CAST_IN_PLACE }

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

        /// <summary>The points that define the part (reference line or contour), in the object's coordinates.</summary>
        internal abstract IList<Point> DefiningPoints { get; }

        /// <summary>The assembly the part is the main part or a secondary of.</summary>
        public Assembly GetAssembly()
        {
            return Assembly.Of(this);
        }

        /// <summary>The reference line's points (with offsets for a beam), in the current plane.</summary>
        public ArrayList GetCenterLine(bool withCutsFittings)
        {
            return new ArrayList(DefiningPoints.Select(p => (object)new Point(p)).ToList());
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

        /// <summary>The height and width of the profile from its catalog entry (0 where unknown).</summary>
        internal void ProfileSize(out double height, out double width)
        {
            XElement entry = ModelStore.Catalog("profile", Profile.ProfileString);
            height = entry == null ? 0.0 : ModelStore.ParseDouble((string)entry.Attribute("height"));
            width = entry == null ? 0.0 : ModelStore.ParseDouble((string)entry.Attribute("width"));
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
            }
            AABB box = global.GlobalBox();
            Point centre = box.GetCenterPoint();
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

        /// <summary>The bounding box of the part (this object's coordinates are taken as global).</summary>
        internal virtual AABB GlobalBox()
        {
            IList<Point> points = DefiningPoints;
            if (points.Count == 0) return new AABB();
            AABB box = new AABB(points[0], points[0]);
            foreach (Point point in points) box = box + point;
            return box;
        }
    }
}
