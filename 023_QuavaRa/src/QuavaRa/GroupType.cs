namespace QuavaRa
{
    /// <summary>
    /// How reinforcement is grouped (the index of the group type combo): by name, compared with
    /// the group's mark, or by class, compared with its position number.
    /// </summary>
    public enum GroupType
    {
        Reinforcement_Group,
        Position,
        NAME = Reinforcement_Group,
        CLASS = Position
    }
}
