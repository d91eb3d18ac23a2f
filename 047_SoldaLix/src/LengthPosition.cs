namespace SoldaLix
{
    /// <summary>The mark (1 to 3) whose text holds the pull-out element: mark 3, beyond the line end.</summary>
    public enum LengthPosition
    {
        longAndBendingRLHandling = 3
    }
}
