using Tekla.Structures.Plugins;

namespace CS_Hollow_Core_Lifting_Tool_Net_m020
{
    /// <summary>
    /// Dialog-bound attributes of the plug-in; each StructuresField name is the attribute the dialog saves.
    /// </summary>
    public class PluginData
    {
        [StructuresField("cutType")]
        public int cutType;

        [StructuresField("fillingMaterial")]
        public string fillingMaterial;

        [StructuresField("length")]
        public double length;

        [StructuresField("lifterAngle")]
        public double lifterAngle;

        [StructuresField("lifterComponent")]
        public string lifterComponent;

        [StructuresField("lifterOffsetDx")]
        public double lifterOffsetDx;

        [StructuresField("lifterOffsetDy")]
        public double lifterOffsetDy;

        [StructuresField("lifterOffsetDz")]
        public double lifterOffsetDz;

        [StructuresField("lifterProperties")]
        public string lifterProperties;

        [StructuresField("lifterRotation")]
        public int lifterRotation;

        [StructuresField("lifterUpDirection")]
        public int lifterUpDirection;

        [StructuresField("location")]
        public int location;
    }
}
