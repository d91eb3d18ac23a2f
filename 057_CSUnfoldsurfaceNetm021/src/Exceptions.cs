using System;
using System.Collections.Generic;

class ModelBuildException : Exception
{
    public ModelBuildException(string message) : base(message)
    {

    }
}

/// <summary>
/// A model point that collects plates and segment weights until InsertBeams creates the lower
/// and/or upper bar centred on it.
/// </summary>
class PlateBeamPoint : Tekla.Structures.Geometry3d.Point
{
    UnfoldSettings setting;
    Tekla.Structures.Model.Beam beamNet2;
    Tekla.Structures.Model.Beam beamNet;
    List<double> lengths;
    int count;
    string prefix;
    /// <summary>
    /// Both maps are keyed by model object ID, so a plate reached from several segments is attached
    /// only once.
    /// </summary>
    Dictionary<int, Tekla.Structures.Model.ContourPlate> partsInFirstBeam = new Dictionary<int, Tekla.Structures.Model.ContourPlate>();
    Dictionary<int, Tekla.Structures.Model.ContourPlate> partsInSecondBeam = new Dictionary<int, Tekla.Structures.Model.ContourPlate>();
    /// <summary>
    /// The first segment's plate goes to the lower bar and its related parts to the upper bar; a
    /// duplicate ID in relatedParts throws here, unlike in AddPlates.
    /// </summary>
    public PlateBeamPoint(UnfoldSettings setting, SegmentInput z, Tekla.Structures.Model.ContourPlate cp, List<Tekla.Structures.Model.ContourPlate> relatedParts) : base(z.BasePoint)
    {
        this.setting = setting;
        this.lengths = new List<double>();
        this.lengths.Add(z.Weight);
        this.prefix = this.setting.LevUda;
        this.count = this.setting.Decimals;
        this.partsInFirstBeam.Add(cp.Identifier.ID, cp);
        foreach (Tekla.Structures.Model.ContourPlate _cp in relatedParts)
        {
            this.partsInSecondBeam.Add(_cp.Identifier.ID, _cp);
        }
        // Second (top) result type means no lower bar, None (bottom) means no upper bar; any other value creates
        // both.
        if (setting.ResultType != UnfoldSettings.ResultType2.Second)
        {
            this.beamNet = new Tekla.Structures.Model.Beam();
            this.beamNet.Name = setting.LevName;
            this.beamNet.Class = setting.LevClass.ToString();
            this.beamNet.Material.MaterialString = setting.LevMaterial;
            this.beamNet.Profile.ProfileString = setting.LevProfile;
            this.beamNet.PartNumber.Prefix = setting.LevPrefix;
            this.beamNet.PartNumber.StartNumber = setting.LevStartNumber;
            this.beamNet.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
            // The bar is centred on X and runs from +X to -X, e.g. a length of 200 spans X+100 to
            //
            double width = setting.LevLength / 2;
            this.beamNet.StartPoint = new Tekla.Structures.Geometry3d.Point(X + width, Y, Z);
            this.beamNet.EndPoint = new Tekla.Structures.Geometry3d.Point(X - width, Y, Z);
        }
        else
        {
            this.beamNet = null;
        }
        if (setting.ResultType != UnfoldSettings.ResultType2.None)
        {
            this.beamNet2 = new Tekla.Structures.Model.Beam();
            this.beamNet2.Name = setting.LevName;
            this.beamNet2.Class = setting.LevClass.ToString();
            this.beamNet2.Material.MaterialString = setting.LevMaterial;
            this.beamNet2.Profile.ProfileString = setting.LevProfile;
            this.beamNet2.PartNumber.Prefix = setting.LevPrefix;
            this.beamNet2.PartNumber.StartNumber = setting.LevStartNumber;
            this.beamNet2.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
            double width = setting.LevLength / 2;
            // The upper bar sits DistanceOne above the point along Z, the lower one at the point
            // itself.
            this.beamNet2.StartPoint = new Tekla.Structures.Geometry3d.Point(X + width, Y, Z + setting.DistanceOne);
            this.beamNet2.EndPoint = new Tekla.Structures.Geometry3d.Point(X - width, Y, Z + setting.DistanceOne);
        }
        else
        {
            this.beamNet2 = null;
        }
    }

    /// <summary>
    /// Call once per point: the index is appended to the name each time, so a second call would
    /// append it again and insert a new bar.
    /// </summary>
    public void InsertBeams(int index)
    {
        if (beamNet != null)
        {
            if (setting.LevNameType)
            {
                beamNet.Name = beamNet.Name + index.ToString();
            }
            // The bar must be inserted before attaching, since assembly and weld need a part that
            // exists in the model.
            beamNet.Insert();
            foreach (Tekla.Structures.Model.ContourPlate cp in partsInFirstBeam.Values)
            {
                // Any attach mode other than None (assembly) or Start (weld) leaves the plates unconnected.
                if (setting.LevAttach == UnfoldSettings.AttachMode.None)
                {
                    ModelHelpers.AddToAssembly(cp, beamNet);
                }
                else if (setting.LevAttach == UnfoldSettings.AttachMode.Start)
                {
                    ModelHelpers.CreateWeld(cp, beamNet, false, setting, 0);
                }
            }
            // An empty attribute name skips writing the attribute.
            if (this.prefix != "")
            {
                double length = 0;
                foreach (double l in this.lengths)
                {
                    length += l;
                }
                // The average of all collected weights, e.g. 3 and 5 give 4; the list always holds
                // at least the constructor's value, so the count is never zero.
                length = length / this.lengths.Count;
                beamNet.SetUserProperty(this.prefix, length);
            }
        }
        if (beamNet2 != null)
        {
            if (setting.LevNameType)
            {
                beamNet2.Name = beamNet2.Name + index.ToString();
            }
            beamNet2.Insert();
            foreach (Tekla.Structures.Model.ContourPlate cp in partsInSecondBeam.Values)
            {
                if (setting.LevAttach == UnfoldSettings.AttachMode.None)
                {
                    ModelHelpers.AddToAssembly(cp, beamNet2);
                }
                else if (setting.LevAttach == UnfoldSettings.AttachMode.Start)
                {
                    ModelHelpers.CreateWeld(cp, beamNet2, false, setting, 0);
                }
            }
            if (this.prefix != "")
            {
                double length2 = 0;
                foreach (double l2 in this.lengths)
                {
                    length2 += l2;
                }
                length2 = length2 / this.lengths.Count;
                beamNet2.SetUserProperty(this.prefix, length2);
            }
        }
    }

    /// <summary>
    /// Merges another segment into this point; every call adds its weight to the average even when
    /// its plates are already known.
    /// </summary>
    public void AddPlates(SegmentInput z, Tekla.Structures.Model.ContourPlate cp, List<Tekla.Structures.Model.ContourPlate> relatedParts)
    {
        this.lengths.Add(z.Weight);
        if (!this.partsInFirstBeam.ContainsKey(cp.Identifier.ID))
        {
            this.partsInFirstBeam.Add(cp.Identifier.ID, cp);
        }
        foreach (Tekla.Structures.Model.ContourPlate _cp in relatedParts)
        {
            if (!this.partsInSecondBeam.ContainsKey(_cp.Identifier.ID))
            {
                this.partsInSecondBeam.Add(_cp.Identifier.ID, _cp);
            }

        }
    }

    public class SegmentInput
    {
        public Tekla.Structures.Geometry3d.Point BasePoint;
        public double Weight;
        public SegmentInput(Tekla.Structures.Geometry3d.Point basePoint, double weight)
        {
            this.BasePoint = basePoint;
            this.Weight = weight;
        }
    }
}
