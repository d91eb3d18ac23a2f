/// <summary>
/// One flat outline of the unfolded tree in plate-local integers: its points (bed) with one
/// chamfer per point (cn), the plate assemblies merged into it (bee, its own first) and the plate
/// made from it.
/// </summary>
class PlateCluster
{
    public System.Collections.Generic.List<ClipperLib.IntPoint> bed = new System.Collections.Generic.List<ClipperLib.IntPoint>();
    public System.Collections.Generic.List<Tekla.Structures.Model.Chamfer> cn = new System.Collections.Generic.List<Tekla.Structures.Model.Chamfer>();
    public System.Collections.Generic.List<PlateAssembly> bee = new System.Collections.Generic.List<PlateAssembly>();
    public Tekla.Structures.Model.ContourPlate Plate;

    public PlateCluster(PlateAssembly owner)
    {
        this.bee.Add(owner);
    }

    /// <summary>Records an assembly whose outline went into this cluster.</summary>
    public void cu(PlateAssembly member)
    {
        if (!this.bee.Contains(member))
            this.bee.Add(member);
    }

    /// <summary>Keeps the plate made from this cluster.</summary>
    public void cv(Tekla.Structures.Model.ContourPlate plate)
    {
        this.Plate = plate;
    }
}
