namespace BraraLia
{
    using System.Collections;

    /// <summary>
    /// One row of the sets-of-members sheet: its description, type and the 0-based positions of
    /// its members (int).
    /// </summary>
    public class SetsOfMembers
    {
        public string description = "";
        public string type = "";
        public ArrayList positionsOfMembers = new ArrayList();
    }
}
