namespace CS_Calendar_day_Converter
{
    /// <summary>
    /// The user attribute types the converter reads and writes: the order of the type combo boxes.
    /// </summary>
    public enum UDATYPES
    {
        TEXT,
        INTEGER,
        REAL
    }
}
