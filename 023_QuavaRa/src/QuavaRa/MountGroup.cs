using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using pelnovel;

namespace QuavaRa
{
    /// <summary>
    /// Embeds and fittings mounted on one concrete part: the main part that founded the group,
    /// every part in it (the main part first) and their joint bounds.
    /// </summary>
    public class MountGroup : BasePropertiesEnhanced
    {
        public PartInfo mainPart;
        public List<PartInfo> parts;

        public MountGroup(PartInfo mainPart, Point min, Point max)
        {
            this.mainPart = mainPart;
            this.parts = new List<PartInfo>();
            this.parts.Add(mainPart);
            this.minimumPoint = new Point(min);
            this.maximumPoint = new Point(max);
        }

        /// <summary>
        /// Widens the group's bounds so they also cover min and max.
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
        /// The group's volume and weight are those of its parts together.
        /// </summary>
        public void setVolumeAndWeight()
        {
            volume = 0;
            weight = 0;
            foreach (PartInfo part in parts)
            {
                volume += part.volume;
                weight += part.weight;
            }
        }
    }
}
