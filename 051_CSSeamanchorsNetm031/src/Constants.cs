using Tekla.Structures.Model;

/// <summary>
/// The seam anchor builder's own sizes and codes (the shared pelnovel.Constants is another class).
/// </summary>
internal static class Constants
{
    /// <summary>Detail and custom-component slots: two on the secondary beam, two on the main beam.</summary>
    public const int SlotCount = 4;
    /// <summary>Most extra distances or extra details of one list; the position lists hold three such lists.</summary>
    public const int MaxListCount = 20;
    /// <summary>Input points of a custom component: the hit point and the direction point.</summary>
    public const int InputPointCount = 2;
    /// <summary>Detail type placed as a component (the macro) along the seam instead of as a detail.</summary>
    public const int ComponentDetailType = 2;
    /// <summary>Joint types of the macro that take the hit point only.</summary>
    public const int HitPointJointA = 0;
    public const int HitPointJointB = 1;
    /// <summary>Joint types of the macro that take the face points before the hit point.</summary>
    public const int FacePointsJointA = 2;
    public const int FacePointsJointB = 3;

    /// <summary>A created component and how its parts are joined to the slot's beam.</summary>
    public struct ConnectionEntry
    {
        public Beam Beam;
        public Component Component;
        public Weld Weld;
        public pelnovel.Constants.ConnectionType ConnectionType;
    }
}
