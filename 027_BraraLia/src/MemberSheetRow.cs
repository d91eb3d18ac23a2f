namespace BraraLia
{
    /// <summary>
    /// One row of the members sheet: the 0-based number of the line the member lies on.
    /// </summary>
    public class MemberSheetRow
    {
        public int lineNo;
    }
}
