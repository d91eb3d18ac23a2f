using Tekla.Structures.Drawing;

namespace SoldaLix
{
    /// <summary>
    /// The dialog's lists: the line types of the line-type drop-downs, the colour names of the
    /// colour drop-downs and the mark items of the three item lists, each in drop-down order.
    /// </summary>
    public static class Constants
    {
        /// <summary>Line types by drop-down index (the seven pictures of the line-type lists).</summary>
        public static LineTypes[] m_lineTypes = new LineTypes[]
        {
            LineTypes.SolidLine,
            LineTypes.DashedLine,
            LineTypes.SlashedLine,
            LineTypes.DashDot,
            LineTypes.DottedLine,
            LineTypes.DashDoubleDot,
            LineTypes.SlashDash
        };

        /// <summary>
        /// Colours by drop-down index, as DrawingColors names (RGMarking matches them by name, so
        /// each must be a member's exact name).
        /// </summary>
        public static string[] m_SymbolColorComboboxColorNames = new string[]
        {
            "Black", "Red", "DarkGreen", "DarkBlue", "Brown", "Orange", "Magenta", "Gray",
            "Green", "Blue", "Cyan", "Yellow", "DarkCyan", "Invisible"
        };

        /// <summary>
        /// Localization keys of the mark items, indexed by their code (RebarPropertyType), so the
        /// order must follow that enum.
        /// </summary>
        public static string[] ListBoxItems = new string[]
        {
            "Name",
            "Grade",
            "Size",
            "Class",
            "Length",
            "NumberOfRebars",
            "Mark",
            "PositionNumber",
            "GradeValue",
            "BendingRadius",
            "BendingLength",
            "BendingShape",
            "JointLength",
            "IrregularType",
            "CountPrefix",
            "UserDefinedText",
            "UserAttribute",
            "Symbol",
            "SegmentLengths",
            "PartLabel",
            "Pullout"
        };
    }
}
