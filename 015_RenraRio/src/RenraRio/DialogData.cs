/*
 * Holds the settings gathered from the export dialog as plain public fields, with no logic of its
 * own. It is handed to BoardPart, which passes each of the five extra-parameter slots to
 * ExtraParameter. Each slot has a name, a combo index, a value and an enum type. Only the name,
 * the enum type and the value are read by the BoardPart code. The remaining fields group
 * per-processing export switches, their matching name strings, drilling settings and project
 * information.
 */
namespace RenraRio
{
    public class DialogData
    {
        public int partFilter;
        public string exportPath;
        public int showLog;
        public int logEventTypes;
        public int overwriteLog;
        public int drawAxes;
        public int SCAssemblyNo;
        public string extParBVX1Name;
        /// <summary>
        /// Combo index kept next to the enum type in extraParBVX1Type; BoardPart passes the enum,
        /// not this index, to ExtraParameter.
        /// </summary>
        public int extParBVX1TypeCombo;
        /// <summary>
        /// Passed to ExtraParameter as guiValue: literal text for the Text type, an attribute name
        /// for UDA, and not read for other types.
        /// </summary>
        public string extParBVX1Value;
        public ExportConstants.ExtraParameterTypes extraParBVX1Type;
        public string extParBVX2Name;
        public int extParBVX2TypeCombo;
        public string extParBVX2Value;
        public ExportConstants.ExtraParameterTypes extraParBVX2Type;
        public string extParBVX3Name;
        public int extParBVX3TypeCombo;
        public string extParBVX3Value;
        public ExportConstants.ExtraParameterTypes extraParBVX3Type;
        public string extParBVX4Name;
        public int extParBVX4TypeCombo;
        public string extParBVX4Value;
        public ExportConstants.ExtraParameterTypes extraParBVX4Type;
        public string extParBVX5Name;
        public int extParBVX5TypeCombo;
        public string extParBVX5Value;
        public ExportConstants.ExtraParameterTypes extraParBVX5Type;
        /// <summary>
        /// Export switches, one for each processing kind, each paired with a names string below.
        /// </summary>
        public bool exportDrilling;
        public bool exportSlot;
        public bool exportCut;
        public bool exportDoubleCut;
        public bool exportLongCut;
        public bool exportRidgeCut;
        public bool exportValleyCut;
        public bool exportLap;
        public bool exportBirdsMouth;
        public bool exportHousing;
        public bool exportBlockHouseHL;
        public string drillingNames;
        public string slotNames;
        public string lapNames;
        public string birdsMouthNames;
        public string housingNames;
        public string doubleCutNames;
        public string longCutNames;
        public string ridgeCutNames;
        public string valleyCutNames;
        public string blockHouseHLNames;
        public string drillSectionPrefix;
        public double drillMaxDiameter;
        public TSProjectInfo projectInfo;
    }
}
