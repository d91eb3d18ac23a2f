using System;
using System.Windows.Forms;

namespace CS_BTL_Export__BELVATOR_
{
    /// <summary>
    /// Settings collected by the export dialog and read by the exporter; most options are stored as
    /// combo box indexes, so the numbers in the field comments are the meaning of each index.
    /// </summary>
    public class DialogData
    {
        #region Properties

        #region Main

        //TAB. OK / CANCEL / APPLY
        public int // 0 = PART FILTER, 1 = CURRENT VIEW, 2 = MODEL
            partFilter;
        public int // 0 = BTL V.1.0, 1 = BTL V.1.1, 2 = Xml V.1.0
            exportVersion;
        public string // Output File prefix, default = "BTL_/Parts_"+ProjectInfo.Number;
            exportPath;
        public int // Show Log at the end of the export process 0 = False, 1 = True
            showLog;
        public int // Log Types, 0 = Only Errors, 1 = Warnings & Errors, 2 = Info & Warnings & Errors
            logEventTypes;
        public int // 0 = CREATE NEW LOG, 1 = OVERWRITE LOG
            overwriteLog;
        public int // EXPORT ADDITIONAL PROCESSINGS [DRAW AXES] [AXES COLOR]
            drawAxes;
        public int // EXPORT ADDITIONAL PROCESSINGS [USE FRAMING IPROFILES] [USE FRAMING BPROFILES], 0 = None, 1 = IProfiles, 2 = Bprofiles
            framing;
        public int // EXPORT ADDITIONAL PROCESSINGS [USE NAILS], 0 = False, 1 = True 
            nails;
        public int // EXPORT UNIT 0 = MM, 1 = INCH, 2 = FEET
            scale;
        /// <summary>
        /// Read by PartItem; 1 uses ASSEMBLY_POS, 2 joins PART_POS and ASSEMBLY_POS with " Z", and
        /// any other value uses PART_POS.
        /// </summary>
        public int // EXTRA PARAMETERS [ASSEMBLY NUMBER] 0 = Direct, 1 = Main Part, 2 = Assembly
            BTLAssemblyNo;
        /// <summary>
        /// Held as an int, although the field comment describes it as true/false.
        /// </summary>
        public int // EXPORT ADDITIONAL PROCESSINGS [SIDE CUTS],  false = XML algorithm, true = BTLx algorithm
            sideCuts;
        public int // USE PART REFERENCE PLANES, 0 = No, 1 = Yes
            useRefPlane;
        /// <summary>
        /// Read by PartItem; any value outside 1 to 4 falls back to the part name alone.
        /// </summary>
        public int // PARTS DESIGNATION TYPE, 0 = Part Name, 1 = Part Name + Assembly No., 2 = Part Name + Part No., 3 = Assembly No., 4 = Part No.
            designation;

        //TAB. EXTRA PARAMETERS
        public int
            extraPar1TypeCombo,
            extraPar2TypeCombo,
            extraPar3TypeCombo;
        /// <summary>
        /// Used as a literal text for the Text type and as a user attribute name for the UDA type;
        /// other types ignore it.
        /// </summary>
        public string
            extraPar1Value,
            extraPar2Value,
            extraPar3Value;
        /// <summary>
        /// Each type decides how ExtraParameter fills its value; Extra1 to Extra3 always come from
        /// these three slots, in order.
        /// </summary>
        public ExportConstants.ExtraParameterTypes
            extraPar1Type,
            extraPar2Type,
            extraPar3Type;

        #endregion Main

        #region Settins

        //TAB. SETTINGS

        //PARAMETERS
        public bool // EXPORT DRILLING
            exportDrilling;
        public bool // EXPORT SLOT
            exportSlot;
        public bool // EXPORT CUT
            exportCut;
        public bool // EXPORT DOUBLE CUT
            exportDoubleCut;
        public bool // EXPORT LONG CUT
            exportLongCut;
        public bool // EXPORT RIDGE CUT
            exportRidgeCut;
        public bool // EXPORT VALLEY CUT
            exportValleyCut;
        public bool // EXPORT RIDGE LAP
            exportRidgeLap;
        public bool // EXPORT BIRDS MOUTH
            exportBirdsMouth;
        public bool // EXPORT BLOCKHOUSE HL
            exportBlockHouseHL;
        public bool // EXPORT TENON
            exportTenon;
        public bool // EXPORT MORTISE BACK
            exportMortise;
        public bool // EXPORT MORTISE FRONT
            exportMortiseFront;

        //NAMES
        public string // Drilling Names
            drillingNames;
        public string // Slot Names
            slotNames;
        public string // Ridge lap Names
            ridgeLapNames;
        public string // Birds mouth Names
            birdsMouthNames;
        public string // Double cut Names
            doubleCutNames;
        public string // Long cut Names
            longCutNames;
        public string // Ridge cut Names
            ridgeCutNames;
        public string // Valley cut Names
            valleyCutNames;
        public string // Blockhouse HL Names
            blockHouseHLNames;
        public string // Tenon Names
            tenonNames;
        public string // Mortise Names
            mortiseNames;
        public string // Mortise backside Names
            mortiseFrontNames;

        //DRILLING SET VOLDEFINED LOADS IF:
        public string // Contains (empty => no filter), pattern name begins with
            drillSectionPrefix; // in XML version: All DRILLINGS which has PLATE_SIZE property named DRILLING_ will has defined loads depending on it's diameter
        /// <summary>
        /// Values are in millimetres regardless of the chosen export unit.
        /// </summary>
        public double // The diameter that separates small and big holes (in the radius variable), [mm]
            drillMaxDiameter; // in XML version: [mm] All DRILL_CIRCLES which diameter is bigger than DRILL_MAX_DIA will be presented by BT_HSR type, smaller - BT_HS1

        #endregion Settins

        #region Project

        //TAB. PROGRAMINFO
        public TSProjectInfo projectInfo;

        #endregion Project

        #endregion Properties
    }
}
