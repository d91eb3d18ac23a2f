/*
 * Holds the plugin's input values. Each public field carries a StructuresField attribute, and the
 * Tekla plugin framework fills it from the dialog attribute with the same quoted name. The fields
 * are grouped into regions, most headed by a comment naming a dialog tab: sheet, filter, negative
 * profiles, lev, labels and rectangle. The class has no methods, so any checking, defaulting or
 * reading of these values happens in the code that consumes the data object.
 */
using System.Windows.Forms;

using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;
using Point = Tekla.Structures.Geometry3d.Point;
using Tekla.Structures.Plugins;

namespace CS_Unfold_surface_Net_m021
{
    /// <summary>
    /// The binding key is the quoted string in each attribute, not the C# field name. For example,
    /// the attribute WeldingSizeAbove feeds the field weldingSizeAbove. A field can be renamed
    /// without effect, but changing a quoted name cuts the link to the dialog attribute of that
    /// name.
    /// </summary>
    public class StructuresData
    {
        #region
        //Вкладка Sheet
        [StructuresField("plProfile")]
        public string plProfile;

        /// <summary>
        /// Prefix and start number work as a numbering pair, as do pl2Prefix and pl2StartNumber
        /// below. Each field's type (string, int or double) has to match the type of the dialog
        /// attribute it binds to.
        /// </summary>
        [StructuresField("plPrefix")]
        public string plPrefix;

        [StructuresField("plStartNumber")]
        public int plStartNumber;

        [StructuresField("pl2Prefix")]
        public string pl2Prefix;

        [StructuresField("pl2StartNumber")]
        public int pl2StartNumber;

        [StructuresField("plMaterial")]
        public string plMaterial;

        [StructuresField("plName")]
        public string plName;

        [StructuresField("plClass")]
        public int plClass;

        [StructuresField("typeResult")]
        public int typeResult;

        [StructuresField("distanceOne")]
        public double distanceOne;

        #region Unlimited cuts
        /// <summary>
        /// This nested region gathers a profile, a numbering pair, a material, a name and a class
        /// with the welding and angle-text settings that follow.
        /// </summary>
        [StructuresField("bigCuts")]
        public int bigCuts;

        [StructuresField("unliCreate")]
        public int unliCreate;

        [StructuresField("unliProfile")]
        public string unliProfile;

        [StructuresField("unliPrefix")]
        public string unliPrefix;

        [StructuresField("unliStartNumber")]
        public int unliStartNumber;

        [StructuresField("unliMaterial")]
        public string unliMaterial;

        [StructuresField("unliName")]
        public string unliName;

        [StructuresField("unliClass")]
        public int unliClass;

        [StructuresField("bigAttach")]
        public int bigAttach;

        /// <summary>
        /// The welding values come in Above/Below pairs for size, type, angle, contour, finish,
        /// length and pitch, followed by single values. The attribute names start upper-case while
        /// the fields start lower-case; that is harmless, because binding uses the quoted name.
        /// </summary>
        [StructuresField("WeldingSizeAbove")]
        public double weldingSizeAbove;

        [StructuresField("WeldingSizeBelow")]
        public double weldingSizeBelow;

        [StructuresField("WeldingTypeAbove")]
        public int weldingTypeAbove;

        [StructuresField("WeldingTypeBelow")]
        public int weldingTypeBelow;

        [StructuresField("WeldingAngleAbove")]
        public double weldingAngleAbove;

        [StructuresField("WeldingAngleBelow")]
        public double weldingAngleBelow;

        [StructuresField("WeldingContourAbove")]
        public int weldingContourAbove;

        [StructuresField("WeldingContourBelow")]
        public int weldingContourBelow;

        [StructuresField("WeldingFinishAbove")]
        public int weldingFinishAbove;

        [StructuresField("WeldingFinishBelow")]
        public int weldingFinishBelow;

        [StructuresField("WeldingLengthAbove")]
        public double weldingLengthAbove;

        [StructuresField("WeldingLengthBelow")]
        public double weldingLengthBelow;

        [StructuresField("WeldingPitchAbove")]
        public double weldingPitchAbove;

        [StructuresField("WeldingPitchBelow")]
        public double weldingPitchBelow;

        [StructuresField("WeldingEdge")]
        public int weldingEdge;

        [StructuresField("WeldingShop")]
        public int weldingShop;

        [StructuresField("WeldingRFT")]
        public double weldingRFT;

        [StructuresField("WeldingStitch")]
        public int weldingStitch;

        [StructuresField("WeldingEfThroat")]
        public double weldingEfThroat;

        [StructuresField("WeldingRootOpening")]
        public double weldingRootOpening;

        [StructuresField("textAnglePref")]
        public string textAnglePref;

        [StructuresField("textAngleType")]
        public int textAngleType;

        [StructuresField("textAnglePost")]
        public string textAnglePost;
        #endregion
        #region
        //Вкладка Filter
        [StructuresField("nbpClasses")]
        public string nbpClasses;

        [StructuresField("nbpNames")]
        public string nbpNames;

        [StructuresField("nbpFilter")]
        public string nbpFilter;

        [StructuresField("nbpDistance")]
        public double nbpDistance;
        #endregion
        #region
        //Вкладка Negative profiles
        [StructuresField("neiNegProfile")]
        public string neiNegProfile;

        [StructuresField("neiNegVolCreate")]
        public int neiNegVolCreate;

        [StructuresField("neiProfilesCreate")]
        public int neiProfilesCreate;

        [StructuresField("neiProfile1")]
        public string neiProfile1;

        /// <summary>
        /// neiProfile2 is a double although neiProfile1 is a string. The dialog attribute named
        /// neiProfile2 therefore has to be numeric for the value to carry over.
        /// </summary>
        [StructuresField("neiProfile2")]
        public double neiProfile2;

        /// <summary>
        /// Two prefix and start-number pairs (1 and 2) share the single material, name and class
        /// fields below.
        /// </summary>
        [StructuresField("neiPrefix1")]
        public string neiPrefix1;

        [StructuresField("neiPrefix2")]
        public string neiPrefix2;

        [StructuresField("neiStartNumber1")]
        public int neiStartNumber1;

        [StructuresField("neiStartNumber2")]
        public int neiStartNumber2;

        [StructuresField("neiMaterial")]
        public string neiMaterial;

        [StructuresField("neiName")]
        public string neiName;

        [StructuresField("neiClass")]
        public int neiClass;

        /// <summary>
        /// These five fields are strings whose values are names; whether they are empty is left for
        /// the consuming code to test.
        /// </summary>
        [StructuresField("neiUDAPartPos")]
        public string neiUDAPartPos;

        [StructuresField("neiUDAAssPos")]
        public string neiUDAAssPos;

        [StructuresField("neiUDAName")]
        public string neiUDAName;

        [StructuresField("neiUDAProfile")]
        public string neiUDAProfile;

        [StructuresField("neiUDAClass")]
        public string neiUDAClass;

        [StructuresField("neiAttach")]
        public int neiAttach;
        #endregion
        #region
        //Вкладка Lev
        [StructuresField("levCreate")]
        public int levCreate;

        [StructuresField("levProfile")]
        public string levProfile;

        [StructuresField("levPrefix")]
        public string levPrefix;

        [StructuresField("levStartNumber")]
        public int levStartNumber;

        [StructuresField("levMaterial")]
        public string levMaterial;

        [StructuresField("levClass")]
        public int levClass;

        [StructuresField("levLength")]
        public double levLength;
        #endregion
        #region
        //Вкладка Labels
        [StructuresField("levUDA")]
        public string levUDA;

        [StructuresField("levNameType")]
        public int levNameType;

        [StructuresField("levName")]
        public string levName;

        [StructuresField("levRefer")]
        public int levRefer;

        [StructuresField("levAttach")]
        public int levAttach;
        #endregion 
        #region
        //Вкладка Rectangle
        [StructuresField("recCalculate")]
        public int recCalculate;

        /// <summary>
        /// recLength and recWidth are text rather than numbers, so they hold whatever the dialog
        /// enters. recOffset is the only numeric size in this region.
        /// </summary>
        [StructuresField("recLength")]
        public string recLength;

        [StructuresField("recWidth")]
        public string recWidth;

        [StructuresField("recPrefix")]
        public string recPrefix;

        [StructuresField("recStartNumber")]
        public int recStartNumber;

        [StructuresField("recMaterial")]
        public string recMaterial;

        [StructuresField("recName")]
        public string recName;

        [StructuresField("recClass")]
        public int recClass;

        [StructuresField("recOffset")]
        public double recOffset;
        #endregion
        #endregion
    };
}
