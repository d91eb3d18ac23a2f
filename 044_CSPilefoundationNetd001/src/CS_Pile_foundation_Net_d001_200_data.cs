/*
 * Holds the values of a Tekla Structures plugin. StructuresData's public fields are each tied by a
 * StructuresField attribute to a named plugin attribute, so the plugin framework can match them by
 * those names. ConcreteDefaultsCS is a plain holder of concrete and rebar settings with no
 * attribute binding, and its constructor gives every field a defined starting value.
 */
using System;
using Tekla.Structures.Plugins;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Model;

namespace CS_Pile_foundation_Net_d001
{
    /// <summary>
    /// The string in each StructuresField, not the C# field name, is the attribute key, so renaming
    /// a field keeps its binding while changing the string breaks it.
    /// </summary>
    public class StructuresData
    {
        [StructuresField("dowelHeight")]
        public double dowelHeight;
        [StructuresField("inColumnHeight")]
        public double inColumnHeight;
        [StructuresField("height")]
        public double height;

        [StructuresField("xoffset")]
        public double xoffset;
        [StructuresField("yoffset")]
        public double yoffset;

        [StructuresField("columnRound")]
        public double columnRound;
        [StructuresField("roundOffset")]
        public double roundOffset;

        [StructuresField("layoutPoint")]
        public int layoutPoint;
        /// <summary>
        /// The key here is "layoutPointSet" while the field is layoutPointSettings, so searches by
        /// field name will not find the key.
        /// </summary>
        [StructuresField("layoutPointSet")]
        public String layoutPointSettings;
        
        [StructuresField("fsMax")]
        public int fsMax;
        [StructuresField("fdMax")]
        public int fdMax;

        [StructuresField("comment1")]
        public String comment1;
        [StructuresField("comment2")]
        public String comment2;

        [StructuresField("levelCB")]
        public int levelCB;

        /// <summary>
        /// Keys such as "pile.profile" and "prefix_pile.pos2" contain dots and must be kept exactly
        /// as written.
        /// </summary>
        [StructuresField("pile.profile")]
        public String pileProfile;
        [StructuresField("prefix_pile.pos")]
        public String pilePrefPart;
        [StructuresField("startno_pile.pos")]
        public int pileStartPart;
        [StructuresField("pile.material")]
        public String pileMaterial;
        [StructuresField("prefix_pile.pos2")]
        public String pilePrefAsmb;
        [StructuresField("startno_pile.pos2")]
        public int pileStartAsmb;
        [StructuresField("pileName")]
        public String pileName;
        [StructuresField("pile.group")]
        public int pileGroup;

        [StructuresField("cutOutCB")]
        public int cutOutCB;

        [StructuresField("udaProperty")]
        public String udaProperty;
        [StructuresField("udaText")]
        public String udaText;

        [StructuresField("overlength")]
        public double overlength;
        
        [StructuresField("pileCUType")]
        public int pileCUType;
    }

    /// <summary>
    /// No attribute marks these fields, so the plugin framework does not fill them from attribute
    /// keys.
    /// </summary>
    public class ConcreteDefaultsCS
    {
        public String mainRebarDiameter;
        public String mainRebarQual;
        public String secRebarDiameter;
        public String secRebarQual;
        public String rebarDiameter;
        public String rebarQual;
        public String coverThicnkness;
        public String concreteQuality;
        public int castUnitToPrim;
        public int castUnitLoosePart;
        public double takenLevel;

        /// <summary>
        /// The text fields start as empty strings rather than null, so reading them before
        /// assignment gives "". castUnitToPrim and castUnitLoosePart start at 1, and takenLevel
        /// starts at 0.0.
        /// </summary>
        public ConcreteDefaultsCS()
        {
            mainRebarDiameter = "";
            mainRebarQual = "";
            secRebarDiameter = "";
            secRebarQual = "";
            rebarDiameter = "";
            rebarQual = "";
            coverThicnkness = "";
            concreteQuality = "";
            castUnitToPrim = 1;
            castUnitLoosePart = 1;
            takenLevel = 0.0;
        }
    }
}
