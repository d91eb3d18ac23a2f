namespace ObroTra
{
    /// <summary>
    /// The setting of one side, written from its callers: Enabled switches the
    /// side on, BevelSize is the bevel size and CutsInnerEdges also cuts the edges inside the side's group. The bevel
    /// and holes choices are combo indexes; index 0 of each list is the one that enables (the dialog
    /// enables the holes list on bevel index 0), so the default (1, 0, 1) cuts nothing.
    /// </summary>
    public class BevelSetting
    {
        public bool Enabled;
        public double BevelSize;
        public bool CutsInnerEdges;

        public BevelSetting(int bevelType, double cuts, int side)
        {
            Enabled = bevelType == 0;
            BevelSize = cuts;
            CutsInnerEdges = side == 0;
        }
    }
}
