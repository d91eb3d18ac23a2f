/*
 * Holds the plugin's stored settings as public fields that Tekla fills from the attributes named
 * in each StructuresField. The plugin constructor hands this object to RebarMarkingSettings. The
 * attribute strings, not the C# field names, link a field to its stored value, so changing a
 * string no longer matches values saved under the old name. A field must keep the type of the
 * attribute it is bound to.
 */
using Tekla.Structures.Plugins;

namespace SoldaLix
{
    public class StructuresData
    {
        [StructuresField("imageListBox1")]
        public int imageListBox1;
        [StructuresField("imageListBox21")]
        public int imageListBox21;
        [StructuresField("imageListBox4")]
        public int imageListBox4;
        /// <summary>
        /// Sizes and distances are doubles; ints hold the list selections, flags, positions,
        /// colours and line types.
        /// </summary>
        [StructuresField("A1Property")]
        public double A1Property;
        [StructuresField("A2Property")]
        public double A2Property;
        [StructuresField("BProperty")]
        public double BProperty;
        [StructuresField("d1Property")]
        public double d1Property;
        [StructuresField("d2Property")]
        public double d2Property;
        [StructuresField("hProperty")]
        public double hProperty;
        [StructuresField("vProperty")]
        public double vProperty;
        [StructuresField("eProperty")]
        public double eProperty;
        [StructuresField("b1Property")]
        public double b1Property;
        [StructuresField("b2Property")]
        public double b2Property;
        [StructuresField("aProperty")]
        public double aProperty;
        [StructuresField("cProperty")]
        public double cProperty;
        [StructuresField("markDirection")]
        public int markDirection;
        /// <summary>
        /// Marks 1, 2 and 3 each have the same five fields: two text strings, a create flag and a
        /// rebar position as ints, and an item string. Only mark 3 adds a distance.
        /// </summary>
        [StructuresField("textMark1")]
        public string textMark1;
        [StructuresField("textMark1Rebar")]
        public string textMark1Rebar;
        [StructuresField("createMark1")]
        public int createMark1;
        [StructuresField("rebarPosMark1")]
        public int rebarPosMark1;
        [StructuresField("mark1Items")]
        public string mark1Items;
        [StructuresField("textMark2")]
        public string textMark2;
        [StructuresField("textMark2Rebar")]
        public string textMark2Rebar;
        [StructuresField("createMark2")]
        public int createMark2;
        [StructuresField("rebarPosMark2")]
        public int rebarPosMark2;
        [StructuresField("mark2Items")]
        public string mark2Items;
        [StructuresField("textMark3")]
        public string textMark3;
        [StructuresField("textMark3Rebar")]
        public string textMark3Rebar;
        [StructuresField("createMark3")]
        public int createMark3;
        [StructuresField("rebarPosMark3")]
        public int rebarPosMark3;
        [StructuresField("mark3Items")]
        public string mark3Items;
        [StructuresField("mark3Dist")]
        public double mark3Dist;
        /// <summary>
        /// Two line type and colour pairs are stored as ints, the second marked by the suffix 2.
        /// </summary>
        [StructuresField("lineType")]
        public int lineType;
        [StructuresField("lineColor")]
        public int lineColor;
        [StructuresField("lineType2")]
        public int lineType2;
        [StructuresField("lineColor2")]
        public int lineColor2;
        [StructuresField("imageListBox5")]
        public int imageListBox5;
        [StructuresField("aPropertyLS")]
        public double aPropertyLS;
        /// <summary>
        /// The symbol and line-length settings repeat from symbolFile2 on, with the same names plus
        /// the suffix 2 and the same types.
        /// </summary>
        [StructuresField("symbolFile")]
        public string symbolFile;
        [StructuresField("pointSymbol")]
        public int pointSymbol;
        [StructuresField("symbolColor")]
        public int symbolColor;
        [StructuresField("symbolHeight")]
        public double symbolHeight;
        [StructuresField("lineLengthBig")]
        public double lineLengthBig;
        [StructuresField("lineLengthSmall")]
        public double lineLengthSmall;
        [StructuresField("imageListBox61")]
        public int imageListBox61;
        [StructuresField("smallLineColor")]
        public int smallLineColor;
        [StructuresField("smallLineType")]
        public int smallLineType;
        [StructuresField("symbolFile2")]
        public string symbolFile2;
        [StructuresField("pointSymbol2")]
        public int pointSymbol2;
        [StructuresField("symbolColor2")]
        public int symbolColor2;
        [StructuresField("symbolHeight2")]
        public double symbolHeight2;
        [StructuresField("lineLengthBig2")]
        public double lineLengthBig2;
        [StructuresField("lineLengthSmall2")]
        public double lineLengthSmall2;
        [StructuresField("imageListBox62")]
        public int imageListBox62;
        [StructuresField("smallLineColor2")]
        public int smallLineColor2;
        [StructuresField("smallLineType2")]
        public int smallLineType2;
    }
}
