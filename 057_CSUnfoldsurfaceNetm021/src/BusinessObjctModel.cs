/// <summary>
/// Model constants of the part: the class a part carries while it is handed to a boolean as its
/// operative part (the host's class for boolean operative parts).
/// </summary>
internal static class BusinessObjctModel
{
    public static readonly string TEMP_SUBPART_CLASS = Tekla.Structures.Model.BooleanPart.BooleanOperativeClassName;
}
