namespace CS_Brick_wall_splitting_Net_m033
{
    /// <summary>
    /// An object that cuts the wall. The plug-in keeps a list of them; no member of it is read.
    /// </summary>
    public class CutObject
    {
    }
}
