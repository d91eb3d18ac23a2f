/*
 * Names the part attributes used in this code, and tags each one with a StringValue attribute that
 * holds an uppercase text key.
 */
namespace BelriRen
{
    /// <summary>
    /// Each value is numbered explicitly from 0 to 14, so reordering the members keeps their
    /// numbers. No two members share a text key.
    /// </summary>
    public enum AttributeTypes
    {
        [StringValue("NAME")]
        Name = 0,
        [StringValue("CLASS")]
        Class = 1,
        [StringValue("ASSEMBLYPOSITION")]
        AssemblyPosition = 2,
        [StringValue("PROFILE")]
        Profile = 3,
        [StringValue("TOPLEVEL")]
        TopLevel = 4,
        [StringValue("BOTTOMLEVEL")]
        BottomLevel = 5,
        [StringValue("COGX")]
        COGX = 6,
        [StringValue("COGY")]
        COGY = 7,
        [StringValue("COGZ")]
        COGZ = 8,
        /// <summary>
        /// The member is named Matrial but its key is MATERIAL, because the key comes from the
        /// attribute and not from the member name.
        /// </summary>
        [StringValue("MATERIAL")]
        Matrial = 9,
        [StringValue("WEIGHT")]
        Weight = 10,
        [StringValue("VOLUME")]
        Volume = 11,
        [StringValue("LENGTH")]
        Length = 12,
        [StringValue("HEIGHT")]
        Height = 13,
        [StringValue("WIDTH")]
        Width = 14
    }
}
