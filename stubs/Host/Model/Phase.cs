// Part of the stand-in for the CAD host's API: a phase of the model (number, name, comment), kept in
// the store as <object type="Phase" PhaseNumber=".." PhaseName=".." PhaseComment=".."/> with its
// user attributes as <uda> children.
namespace Tekla.Structures.Model
{
    public class Phase : ModelObject
    {
        public int PhaseNumber { get; set; }
        public string PhaseName { get; set; } = string.Empty;
        public string PhaseComment { get; set; } = string.Empty;
        public int IsCurrentPhase { get; set; }

        public Phase() { }

        public Phase(int phaseNumber, string phaseName, string phaseComment, int isCurrentPhase)
        {
            PhaseNumber = phaseNumber;
            PhaseName = phaseName;
            PhaseComment = phaseComment;
            IsCurrentPhase = isCurrentPhase;
        }
    }
}
