namespace ObroTra
{
    /// <summary>
    /// The setting of one side (not in the first commit), written from its callers: tt switches the
    /// side on, tu is the bevel size and tv also cuts the edges inside the side's group. The bevel
    /// and holes choices are combo indexes; index 0 of each list is the one that enables (the dialog
    /// enables the holes list on bevel index 0), so the default (1, 0, 1) cuts nothing.
    /// </summary>
    public class BevelSetting
    {
        public bool tt;
        public double tu;
        public bool tv;

        public BevelSetting(int bevelType, double cuts, int side)
        {
            tt = bevelType == 0;
            tu = cuts;
            tv = side == 0;
        }
    }
}
