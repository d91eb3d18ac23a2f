/// <summary>
/// A group of part name prefixes (';'-separated) dimensioned together, with the material of the
/// first concrete part found in it (-1 while none is found).
/// </summary>
internal class GroupPrefix
{
    public string strPrefix;
    public int intFoundMaterial;
}
