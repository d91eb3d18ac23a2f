/*
 * Holds the dialog values saved for each plugin instance, each bound by its StructuresField name;
 * PluginContext copies them into its own settings when the plugin is built.
 */
using Tekla.Structures.Plugins;
namespace CS_Connecting_tubes_Net_m037
{
    public class StructuresData
    {
        [StructuresField("embedsProfile")]
        public string embedsProfile;

        [StructuresField("prefixEmbeds")]
        public string prefixEmbeds;

        [StructuresField("prefix2Embeds")]
        public string prefix2Embeds;

        [StructuresField("startNumEmbeds")]
        public int startNumEmbeds;

        [StructuresField("startNum2Embeds")]
        public int startNum2Embeds;

        [StructuresField("embedsMaterial")]
        public string embedsMaterial;

        [StructuresField("nameEmbeds")]
        public string nameEmbeds;

        [StructuresField("classEmbeds")]
        public string classEmbeds;

        [StructuresField("commentEmbeds")]
        public string commentEmbeds;

        [StructuresField("cutoutsProfile")]
        public string cutoutsProfile;

        /// <summary>
        /// Space-separated offsets, each a number or count*value, added to the X of each tube
        /// point.
        /// </summary>
        [StructuresField("offsetX")]
        public string offsetX;

        [StructuresField("offsetY")]
        public string offsetY;
    }
}
