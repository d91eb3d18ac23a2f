// Part of the stand-in for the CAD host's API: the options of printing a drawing.
namespace Tekla.Structures.Drawing
{
    public class PrintAttributes
    {
        public int NumberOfCopies { get; set; } = 1;
        public string PrinterInstance { get; set; } = string.Empty;
    }
}
