/// <summary>
/// One flat outline of the unfolded tree in plate-local integers: its points with one
/// chamfer per point, the plate assemblies merged into it (its own first) and the plate
/// made from it.
/// </summary>
class PlateCluster
{
    public System.Collections.Generic.List<ClipperLib.IntPoint> Points = new System.Collections.Generic.List<ClipperLib.IntPoint>();
    public System.Collections.Generic.List<Tekla.Structures.Model.Chamfer> Chamfers = new System.Collections.Generic.List<Tekla.Structures.Model.Chamfer>();
    public System.Collections.Generic.List<PlateAssembly> Members = new System.Collections.Generic.List<PlateAssembly>();
    public Tekla.Structures.Model.ContourPlate Plate;

    public PlateCluster(PlateAssembly owner)
    {
        this.Members.Add(owner);
    }

    /// <summary>Records an assembly whose outline went into this cluster.</summary>
    public void AddMember(PlateAssembly member)
    {
        if (!this.Members.Contains(member))
            this.Members.Add(member);
    }

    /// <summary>Keeps the plate made from this cluster.</summary>
    public void SetPlate(Tekla.Structures.Model.ContourPlate plate)
    {
        this.Plate = plate;
    }
}
