using Tekla.Structures.Plugins;
using TSM = Tekla.Structures.Model;

namespace CS_Part_to_part_fitting
{
    /// <summary>
    /// The connection's working state: the model, the two parts Run selects, and the attributes
    /// taken from the data, each unset one (the host's default marker) as 0 or an empty text.
    /// </summary>
    internal class ConnectionState
    {
        public TSM.Model teklaModel = new TSM.Model();
        public TSM.Beam primaryPart;
        public TSM.Beam secondaryPart;

        public int connectionMode;
        public int selectionType;
        public double gap;
        public int elementsAssembly;
        public int weldPartsAssembly;

        public double weldAboveSize;
        public double weldBelowSize;
        public int weldAboveType;
        public int weldBelowType;
        public double weldAboveAngle;
        public double weldBelowAngle;
        public int weldAboveContour;
        public int weldBelowContour;
        public int weldAboveFinish;
        public int weldBelowFinish;
        public double weldAboveLength;
        public double weldBelowLength;
        public double weldAbovePitch;
        public double weldBelowPitch;
        public int weldAround;
        public int weldShop;
        public int weldIntermittent;
        public double weldRoot;
        public double weldRootOpening;
        public double weldEffectiveThroat;
        public string weldReference = string.Empty;

        /// <summary>The connection has no question of its own to ask, so it always goes on.</summary>
        public bool yesPressed = true;

        public ConnectionState(ConnectionBase plugin, StructuresData data)
        {
            connectionMode = Int(plugin, data.connectionMode);
            selectionType = Int(plugin, data.selectionType);
            gap = Double(plugin, data.gap);
            elementsAssembly = Int(plugin, data.elementsAssembly);
            weldPartsAssembly = Int(plugin, data.weldPartsAssembly);
            weldAboveSize = Double(plugin, data.weldAboveSize);
            weldBelowSize = Double(plugin, data.weldBelowSize);
            weldAboveType = Int(plugin, data.weldAboveType);
            weldBelowType = Int(plugin, data.weldBelowType);
            weldAboveAngle = Double(plugin, data.weldAboveAngle);
            weldBelowAngle = Double(plugin, data.weldBelowAngle);
            weldAboveContour = Int(plugin, data.weldAboveContour);
            weldBelowContour = Int(plugin, data.weldBelowContour);
            weldAboveFinish = Int(plugin, data.weldAboveFinish);
            weldBelowFinish = Int(plugin, data.weldBelowFinish);
            weldAboveLength = Double(plugin, data.weldAboveLength);
            weldBelowLength = Double(plugin, data.weldBelowLength);
            weldAbovePitch = Double(plugin, data.weldAbovePitch);
            weldBelowPitch = Double(plugin, data.weldBelowPitch);
            weldAround = Int(plugin, data.weldAround);
            weldShop = Int(plugin, data.weldShop);
            weldIntermittent = Int(plugin, data.weldIntermittent);
            weldRoot = Double(plugin, data.weldRoot);
            weldRootOpening = Double(plugin, data.weldRootOpening);
            weldEffectiveThroat = Double(plugin, data.weldEffectiveThroat);
            if (!plugin.IsDefaultValue(data.weldReference))
                weldReference = data.weldReference;
        }

        private static int Int(ConnectionBase plugin, int value)
        {
            return plugin.IsDefaultValue(value) ? 0 : value;
        }

        private static double Double(ConnectionBase plugin, double value)
        {
            return plugin.IsDefaultValue(value) ? 0.0 : value;
        }
    }
}
