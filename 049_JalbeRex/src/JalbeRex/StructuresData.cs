/*
 * Holds the plugin dialog's attribute values, which reach the plugin constructor and from there
 * RoofPlateBuilder. Each public field is bound through StructuresField to the attribute named in
 * its string. The fields fall into groups: per-edge angles in two sets, edge offsets, hang-over
 * types and sizes, plate properties and numbering, and five user-defined attribute slots.
 */
using Tekla.Structures.Plugins;

namespace JalbeRex
{
	public class StructuresData
	{
    #region Fields

    /// <summary>
    /// The trailing digit pairs the value with one of the four edges, 1 to 4; the 2x set below
    /// repeats the pattern.
    /// </summary>
    [StructuresField("angleEdge11")]
    public double angleEdge11;
    [StructuresField("angleEdge12")]
    public double angleEdge12;
    [StructuresField("angleEdge13")]
    public double angleEdge13;
    [StructuresField("angleEdge14")]
    public double angleEdge14;

    [StructuresField("angleEdge21")]
    public double angleEdge21;
    [StructuresField("angleEdge22")]
    public double angleEdge22;
    [StructuresField("angleEdge23")]
    public double angleEdge23;
    [StructuresField("angleEdge24")]
    public double angleEdge24;

    [StructuresField("level1MaxH")]
    public double level1MaxH;

    /// <summary>
    /// One offset per edge, numbered E1 to E4 like the angle fields.
    /// </summary>
    [StructuresField("offsetE1")]
    public double offsetE1;
    [StructuresField("offsetE2")]
    public double offsetE2;
    [StructuresField("offsetE3")]
    public double offsetE3;
    [StructuresField("offsetE4")]
    public double offsetE4;


    [StructuresField("typeOfAboveDist")]
    public int typeOfAboveDist;
    [StructuresField("aboveDistance")]
    public double aboveDistance;

    [StructuresField("typeOfAngles")]
    public int typeOfAngles;

    /// <summary>
    /// hangOverType is a general switch, and the suffixed fields 1a to 4d pair each edge number
    /// with the letters A to D used by the hangOverA to hangOverD sizes.
    /// </summary>
    [StructuresField("hangOverType")]
    public int hangOverType;
    [StructuresField("hangOverType1a")]
    public int hangOverType1a;
    [StructuresField("hangOverType2b")]
    public int hangOverType2b;
    [StructuresField("hangOverType3c")]
    public int hangOverType3c;
    [StructuresField("hangOverType4d")]
    public int hangOverType4d;

    [StructuresField("hangOverA")]
    public double hangOverA;
    [StructuresField("hangOverB")]
    public double hangOverB;
    [StructuresField("hangOverC")]
    public double hangOverC;
    [StructuresField("hangOverD")]
    public double hangOverD;


    [StructuresField("typeOfCreate")]
    public int typeOfCreate;

    [StructuresField("plProfile")]
    public string plProfile;

    /// <summary>
    /// Two independent prefix and start-number pairs, selected by suffix 1 or 2.
    /// </summary>
    [StructuresField("plPrefix1")]
    public string plPrefix1;
    [StructuresField("plStartNumber1")]
    public int plStartNumber1;

    [StructuresField("plPrefix2")]
    public string plPrefix2;
    [StructuresField("plStartNumber2")]
    public int plStartNumber2;

    [StructuresField("plMaterial")]
    public string plMaterial;

    [StructuresField("plName")]
    public string plName;
    /// <summary>
    /// The binding key is the attribute string, not the field name, so this field maps to plClass
    /// despite its different casing.
    /// </summary>
    [StructuresField("plClass")]
    public string PLClass;

    [StructuresField("plComment")]
    public string plComment;

    /// <summary>
    /// Integer switch paired with the double plDepthValue that follows.
    /// </summary>
    [StructuresField("plDepth")]
    public int plDepth;
    [StructuresField("plDepthValue")]
    public double plDepthValue;

    /// <summary>
    /// Lower and upper angle bounds kept as doubles in the same units as the dialog supplies.
    /// </summary>
    [StructuresField("minimalAngle")]
    public double minimalAngle;
    [StructuresField("maximalAngle")]
    public double maximalAngle;

    /// <summary>
    /// Integer flags like these read 0 until the dialog sets them.
    /// </summary>
    [StructuresField("joinPlates")]
    public int joinPlates;
    [StructuresField("fitPlates")]
    public int fitPlates;

    [StructuresField("udaAreaWrite")]
    public int udaAreaWrite;
    [StructuresField("udaArea")]
    public string udaArea;

    //1 UDA
    [StructuresField("udaName1")]
    public string udaName1;
      
    /// <summary>
    /// Each of the five numbered UDA slots holds a name, an integer type and a value stored as a
    /// string.
    /// </summary>
    [StructuresField("udaType1")]
    public int udaType1;
      
    [StructuresField("udaValue1")]
    public string udaValue1;

    //2 UDA
    [StructuresField("udaName2")]
    public string udaName2;

    [StructuresField("udaType2")]
    public int udaType2;

    [StructuresField("udaValue2")]
    public string udaValue2;

    //3 UDA
    [StructuresField("udaName3")]
    public string udaName3;

    [StructuresField("udaType3")]
    public int udaType3;

    [StructuresField("udaValue3")]
    public string udaValue3;

    //4 UDA
    [StructuresField("udaName4")]
    public string udaName4;

    [StructuresField("udaType4")]
    public int udaType4;

    [StructuresField("udaValue4")]
    public string udaValue4;

    //5 UDA
    [StructuresField("udaName5")]
    public string udaName5;

    [StructuresField("udaType5")]
    public int udaType5;

    [StructuresField("udaValue5")]
    public string udaValue5;


    #endregion

    /// <summary>
    /// Fields keep language defaults until the plugin framework assigns them: 0 for numbers and
    /// null for strings.
    /// </summary>
    public StructuresData()
    {
    }
  }
}
