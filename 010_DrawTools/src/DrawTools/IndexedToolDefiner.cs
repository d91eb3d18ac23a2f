using Tekla.Structures.Drawing;

namespace DrawTools
{
    /// <summary>
    /// The concrete view dimensioning tools (tool 6 with index 1, tool 7 with index 2): each reads
    /// its own settings file (adding missing keys with their defaults); the settings hold no
    /// drawing work, so DoIt is the base's.
    /// </summary>
    internal sealed class IndexedToolDefiner : DrawingDefinerBase
    {
        public IndexedToolDefiner(DrawingHandler drawingHandler, int index)
        {
            if (index == 1)
            {
                DimConcreteView1Defs.GetInstance().ReadFromFile();
                DimConcreteView1Defs.GetInstance().SaveToFile();
            }
            else
            {
                DimConcreteView2Defs.GetInstance().ReadFromFile();
                DimConcreteView2Defs.GetInstance().SaveToFile();
            }
        }
    }
}
