/*
 * Wraps a Tekla model Part together with values read from its report properties (material, weight,
 * volume, assembly position and part position), plus collections of related items: reinforcement,
 * mount groups, girders, surfaces, insulation and ignored parts. The constructor creates every
 * collection empty and then reads the report properties, so a new instance is filled without any
 * further call. SetMinMax widens an inherited bounding box, and SetVolumeAndWeight refreshes
 * weight and volume from the part. Equality is decided by the wrapped part's model identifier.
 */
using System;
using System.Collections.Generic;

using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

using pelnovel;

namespace QuavaRa
{
    public class PartInfo : BasePropertiesEnhanced
    {
        /// <summary>
        /// The wrapped model object; every report property read goes through it, so it must be
        /// assigned before parseBydettedInfo runs.
        /// </summary>
        public Part part;
        private Type m_type;
        private Boolean m_mountPart;
        private Double m_angle;
        private String m_material;
        private String m_ass_pos;
        private String m_part_pos;

        public ProductTypeEnum productType;

        public System.Collections.ArrayList reinforcement;
        public List<MountGroup> mountGroups;
        public List<GirderInfo> girders;
        public List<SurfaceInfo> surfaces;
        public List<PartInfo> insulation;
        public List<Part> ignoredParts;

        public Type type { get { return m_type; } set { m_type = value; } }
        private Boolean mountPart { get { return m_mountPart; } set { m_mountPart = value; } }
        public Double angle { get { return m_angle; } set { m_angle = value; } }
        public String material { get { return m_material; } set { m_material = value; } }
        public String ass_pos { get { return m_ass_pos; } set { m_ass_pos = value; } }
        public String part_pos { get { return m_part_pos; } set { m_part_pos = value; } }

        /// <summary>
        /// The part is assigned before parseBydettedInfo is called, because that method reads
        /// report properties from it; a null part therefore makes the constructor fail. All six
        /// collections start empty rather than null, so callers can add to them right away.
        /// </summary>
        public PartInfo(Type type, Boolean mountPart, Part part)
        {
            this.type = type;
            this.mountPart = mountPart;
            this.part = part;

            this.reinforcement = new System.Collections.ArrayList();
            this.mountGroups = new List<MountGroup>();
            this.girders = new List<GirderInfo>();
            this.surfaces = new List<SurfaceInfo>();
            this.insulation = new List<PartInfo>();
            this.ignoredParts = new List<Part>();

            parseBydettedInfo();
        }

        /// <summary>
        /// Widens the inherited minimumPoint and maximumPoint so the box also covers min and max,
        /// one axis at a time; the box never shrinks. For example, with maximumPoint.X at 5, a
        /// max.X of 10 makes it 10, while a max.X of 3 leaves it at 5. The comparisons use
        /// Compare.GT and Compare.LT.
        /// </summary>
        public void SetMinMax(Point min, Point max)
        {
            maximumPoint.X = (Compare.GT(max.X, maximumPoint.X)) ? max.X : maximumPoint.X;
            minimumPoint.X = (Compare.LT(min.X, minimumPoint.X)) ? min.X : minimumPoint.X;
            maximumPoint.Y = (Compare.GT(max.Y, maximumPoint.Y)) ? max.Y : maximumPoint.Y;
            minimumPoint.Y = (Compare.LT(min.Y, minimumPoint.Y)) ? min.Y : minimumPoint.Y;
            maximumPoint.Z = (Compare.GT(max.Z, maximumPoint.Z)) ? max.Z : maximumPoint.Z;
            minimumPoint.Z = (Compare.LT(min.Z, minimumPoint.Z)) ? min.Z : minimumPoint.Z;
        }

        /// <summary>
        /// Rereads VOLUME and WEIGHT from the part. The volume is divided by 1e9, so 2.5e9 becomes
        /// 2.5.
        /// </summary>
        public void SetVolumeAndWeight()
        {
            Double volume = 0;
            Double weight = 0;

            this.part.GetReportProperty("VOLUME", ref volume);
            this.part.GetReportProperty("WEIGHT", ref weight);

            this.volume = volume / 1e+9;
            this.weight = weight;
        }

        /// <summary>
        /// Returns true only for a Part whose Identifier.ID equals that of the wrapped part; null
        /// or an object of any other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            Part part = obj as Part;

            if (part == null)
            {
                return false;
            }

            if (part.Identifier.ID == this.part.Identifier.ID)
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Copies five report properties of the part onto this instance. Each string local starts
        /// empty and each number starts at 0 before it is read.
        /// </summary>
        private void parseBydettedInfo()
        {
            String material = "";
            part.GetReportProperty("MATERIAL", ref material);

            this.material = material;

            Double weight = 0;
            this.part.GetReportProperty("WEIGHT", ref weight);
            // Weight and volume are rounded to ExportController.RoundingDigits decimals;
            // SetVolumeAndWeight later overwrites them unrounded.
            this.weight = Math.Round(weight, ExportController.RoundingDigits);

            Double volume = 0;
            part.GetReportProperty("VOLUME", ref volume);
            this.volume = Math.Round(volume / 1e+9, ExportController.RoundingDigits);

            String ass_pos = "";
            part.GetReportProperty("ASSEMBLY_POS", ref ass_pos);

            this.ass_pos = ass_pos;

            String part_pos = "";
            part.GetReportProperty("PART_POS", ref part_pos);

            this.part_pos = part_pos;
        }

    }
}
