namespace BraraLia
{
    /// <summary>
    /// The profile a rebar headline gives for one set of members (1-based set number).
    /// </summary>
    public class SetOfMembersProfile
    {
        public int setOfMembersNo;
        public string profile = "";
    }
}
