/*
 * Declares the plugin attributes that Tekla Structures fills in before the plugin runs: each
 * public field is tied by its StructuresField attribute to a named dialog attribute, and its value
 * is read from that attribute. The fields fall into a main beam group, a SupHand group with
 * profile, numbering and part properties, weld settings split into Above and Below pairs, and a
 * load magnitude with an int flag. PluginSettings copies each field once in its constructor and
 * replaces unset ones with fallbacks afterwards.
 */
using Tekla.Structures.Plugins;
using pelnovel;
namespace CS_Trimming_steel_Net_m036
{
    /// <summary>
    /// Holds plain public fields with no logic; the attribute string, not the field name, is the
    /// binding key, so the Welding keys start with a capital letter while their fields do not.
    /// </summary>
    public class StructuresData
    {
        [StructuresField("mainBeamOffset")]
        public double mainBeamOffset;

        [StructuresField("supHandOffset")]
        public double supHandOffset;

        [StructuresField("supHandLength")]
        public double supHandLength;

        [StructuresField("mainBeamProfile")]
        public string mainBeamProfile;

        [StructuresField("prefixMainBeam")]
        public string prefixMainBeam;

        [StructuresField("prefix2MainBeam")]
        public string prefix2MainBeam;

        /// <summary>
        /// Numbering start values are ints; a value left unset keeps the dialog's default marker,
        /// which ApplyDefaultValues in PluginSettings checks for and replaces with 0.
        /// </summary>
        [StructuresField("startNumMBeam")]
        public int startNumMBeam;

        [StructuresField("startNum2MBeam")]
        public int startNum2MBeam;

        [StructuresField("mainBeamMaterial")]
        public string mainBeamMaterial;

        [StructuresField("nameMBeam")]
        public string nameMBeam;

        [StructuresField("classMBeam")]
        public string classMBeam;

        [StructuresField("commentMBeam")]
        public string commentMBeam;

        [StructuresField("supHandProfile")]
        public string supHandProfile;

        [StructuresField("prefixSupHand")]
        public string prefixSupHand;

        [StructuresField("prefix2SupHand")]
        public string prefix2SupHand;

        [StructuresField("startNumSHand")]
        public int startNumSHand;

        [StructuresField("startNum2SHand")]
        public int startNum2SHand;

        [StructuresField("supHandMaterial")]
        public string supHandMaterial;

        [StructuresField("nameSupHand")]
        public string nameSupHand;

        [StructuresField("classSupHand")]
        public string classSupHand;

        [StructuresField("commentSupHand")]
        public string commentSupHand;

        /// <summary>
        /// Weld fields come in Above and Below pairs with matching dialog keys; the int-typed ones
        /// are codes, and PluginSettings sets 0 as their fallback.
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

        [StructuresField("WeldingText")]
        public string weldingText;

        [StructuresField("WeldingEfThroat")]
        public double weldingEfThroat;

        [StructuresField("WeldingRootOpening")]
        public double weldingRootOpening;

        [StructuresField("WeldingConnect")]
        public int weldingConnect;

        /// <summary>
        /// Load magnitude; PluginSettings turns an unset value, or one for which Compare.ZR returns
        /// true, into -999.
        /// </summary>
        [StructuresField("magnitude_Z")]
        public double magnitude_Z;

        /// <summary>
        /// Int flag read from the dialog; ApplyDefaultValues sets it to 0 when unset.
        /// </summary>
        [StructuresField("createPointLoad")]
        public int createPointLoad;
    }
}
