namespace CS_Node_Alignment_DR043
{
    /// <summary>
    /// How the alignment was started: from the command line (ALPROP=...), from the Align dialog
    /// (the dialog hands in the picked point and view), or with the point picked by TextModule.Run.
    /// </summary>
    public enum RunExecutionMethodType
    {
        BY_ARGUMENT,
        BY_DIALOG,
        MANUAL,
    }
}
