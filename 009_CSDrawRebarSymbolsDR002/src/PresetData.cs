using Tekla.Structures.Drawing;

namespace CS_Draw_Rebar_Symbols_DR002
{
    /// <summary>
    /// Fixed lists behind the dialog's choices.
    /// </summary>
    public static class PresetData
    {
        /// <summary>
        /// The drawing colour names of the line type (colour) lists, in the order of their items and
        /// of MainForm's penColors swatches; each name is a DrawingColors member.
        /// </summary>
        public static readonly string[] DRAW_LINE_TYPES = new string[]
        {
            DrawingColors.Invisible.ToString(), DrawingColors.Black.ToString(), DrawingColors.Red.ToString(), DrawingColors.Green.ToString(),
            DrawingColors.Blue.ToString(), DrawingColors.Cyan.ToString(), DrawingColors.Yellow.ToString(), DrawingColors.Magenta.ToString(),
            DrawingColors.Brown.ToString(), DrawingColors.DarkGreen.ToString(), DrawingColors.DarkBlue.ToString(), DrawingColors.DarkCyan.ToString(),
            DrawingColors.Orange.ToString(), DrawingColors.Gray.ToString()
        };
    }
}
