namespace BraraLia
{
    /// <summary>
    /// One row of the materials sheet: the material name.
    /// </summary>
    public class MaterialSheetRow
    {
        public string material = "";
    }
}
