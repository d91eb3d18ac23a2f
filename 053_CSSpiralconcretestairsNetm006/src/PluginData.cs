using Tekla.Structures.Plugins;

namespace CS_Spiral_concrete_stairs_Net_m006
{
    /// <summary>
    /// Dialog-bound attributes of the stair; the StructuresField names match the dialog's
    /// attribute names. An unset number arrives as Constants.DEF, an unset text as "".
    /// </summary>
    public class PluginData
    {
        // Bottom and top of the stair: mode (combo index) and typed value.
        [StructuresField("bottomComboBoxIndex")]
        public int bottomComboBoxIndex;
        [StructuresField("bottomBoxValue")]
        public double bottomBoxValue;
        [StructuresField("topComboBoxIndex")]
        public int topComboBoxIndex;
        [StructuresField("topBoxValue")]
        public double topBoxValue;
        [StructuresField("bottomOffsetBoxValue")]
        public double bottomOffsetBoxValue;
        [StructuresField("topOffsetBoxValue")]
        public double topOffsetBoxValue;

        // Steps.
        [StructuresField("stepLevelBoxValue")]
        public double stepLevelBoxValue;
        [StructuresField("firstStepBoxValue")]
        public double firstStepBoxValue;
        [StructuresField("lastStepBoxValue")]
        public double lastStepBoxValue;
        [StructuresField("depthBoxValue")]
        public double depthBoxValue;
        [StructuresField("materialBoxString")]
        public string materialBoxString;
        [StructuresField("classBoxString")]
        public string classBoxString;
        [StructuresField("nameBoxString")]
        public string nameBoxString;
        [StructuresField("prefixBoxValue")]
        public string prefixBoxValue;
        [StructuresField("startNumberBoxValue")]
        public int startNumberBoxValue;

        // Anti-slip nosing.
        [StructuresField("antiScrtCboxValue")]
        public int antiScrtCboxValue;
        [StructuresField("profileBoxValue")]
        public string profileBoxValue;
        [StructuresField("antiSMatBoxValue")]
        public string antiSMatBoxValue;
        [StructuresField("antiSClassBoxValue")]
        public string antiSClassBoxValue;
        [StructuresField("antiSNameBoxValue")]
        public string antiSNameBoxValue;
        [StructuresField("antiSPrefixBoxValue")]
        public string antiSPrefixBoxValue;
        [StructuresField("antiSStartNBoxValue")]
        public int antiSStartNBoxValue;
        [StructuresField("rotationCBoxValue")]
        public int rotationCBoxValue;
        [StructuresField("planeOffBox")]
        public double planeOffBox;
        [StructuresField("depthOffBoxValue")]
        public double depthOffBoxValue;
        [StructuresField("noseStartOffBoxValue")]
        public double noseStartOffBoxValue;
        [StructuresField("noseEndOffBoxValue")]
        public double noseEndOffBoxValue;
        [StructuresField("footAntiBoxValue")]
        public int footAntiBoxValue;
        [StructuresField("cutOutBoxValue")]
        public int cutOutBoxValue;
        [StructuresField("incInCastUBoxValue")]
        public int incInCastUBoxValue;

        // Assembly: a cast unit for concrete steps, shop welds for steel steps.
        [StructuresField("crtAsmblyBoxValue")]
        public int crtAsmblyBoxValue;
    }
}
