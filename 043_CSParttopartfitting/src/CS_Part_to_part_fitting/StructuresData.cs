using Tekla.Structures.Plugins;

namespace CS_Part_to_part_fitting
{
    /// <summary>
    /// The connection's attributes, as its attribute file carries them. The dialog's own attribute
    /// names are hidden strings, so the file it writes does not reach these fields.
    /// </summary>
    public class StructuresData
    {
        /// <summary>0 direct, 1 sequence, 2 reversed sequence, 3 forward, 4 reverse fit.</summary>
        [StructuresField("connectionMode")]
        public int connectionMode;

        /// <summary>0 to 5: which fittings a sequence mode adds.</summary>
        [StructuresField("selectionType")]
        public int selectionType;

        [StructuresField("gap")]
        public double gap;

        /// <summary>0 modify the secondaries, 1 add the beam, 2 add its assembly, 3 add a weld.</summary>
        [StructuresField("elementsAssembly")]
        public int elementsAssembly;

        [StructuresField("weldPartsAssembly")]
        public int weldPartsAssembly;

        [StructuresField("weldAboveSize")]
        public double weldAboveSize;

        [StructuresField("weldBelowSize")]
        public double weldBelowSize;

        [StructuresField("weldAboveType")]
        public int weldAboveType;

        [StructuresField("weldBelowType")]
        public int weldBelowType;

        [StructuresField("weldAboveAngle")]
        public double weldAboveAngle;

        [StructuresField("weldBelowAngle")]
        public double weldBelowAngle;

        [StructuresField("weldAboveContour")]
        public int weldAboveContour;

        [StructuresField("weldBelowContour")]
        public int weldBelowContour;

        [StructuresField("weldAboveFinish")]
        public int weldAboveFinish;

        [StructuresField("weldBelowFinish")]
        public int weldBelowFinish;

        [StructuresField("weldAboveLength")]
        public double weldAboveLength;

        [StructuresField("weldBelowLength")]
        public double weldBelowLength;

        [StructuresField("weldAbovePitch")]
        public double weldAbovePitch;

        [StructuresField("weldBelowPitch")]
        public double weldBelowPitch;

        [StructuresField("weldAround")]
        public int weldAround;

        [StructuresField("weldShop")]
        public int weldShop;

        [StructuresField("weldIntermittent")]
        public int weldIntermittent;

        [StructuresField("weldRoot")]
        public double weldRoot;

        [StructuresField("weldRootOpening")]
        public double weldRootOpening;

        [StructuresField("weldEffectiveThroat")]
        public double weldEffectiveThroat;

        [StructuresField("weldReference")]
        public string weldReference;
    }
}
