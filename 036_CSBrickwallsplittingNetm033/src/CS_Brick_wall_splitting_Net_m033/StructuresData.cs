using Tekla.Structures.Plugins;

namespace CS_Brick_wall_splitting_Net_m033
{
    /// <summary>
    /// The plug-in's attributes, as its attribute file carries them. The dialog's own attribute
    /// names are hidden strings, so the file it writes does not reach these fields.
    /// </summary>
    public class StructuresData
    {
        /// <summary>Classes of the parts whose lines cut the wall into pieces (openings), separated by spaces.</summary>
        [StructuresField("OpeningListInt")]
        public string OpeningListInt;

        /// <summary>Names of the parts whose lines cut the wall into pieces.</summary>
        [StructuresField("OpeningListString")]
        public string OpeningListString;

        /// <summary>Classes of the parts that are copied and cut the bricks.</summary>
        [StructuresField("CuttingListInt")]
        public string CuttingListInt;

        /// <summary>Names of the parts that are copied and cut the bricks.</summary>
        [StructuresField("CuttingListString")]
        public string CuttingListString;

        /// <summary>Classes of the parts embedded in the bricks (copied with the brick they lie in).</summary>
        [StructuresField("CuttingsPointCutGroup")]
        public string CuttingsPointCutGroup;

        /// <summary>Names of the parts embedded in the bricks.</summary>
        [StructuresField("CuttingsGroup")]
        public string CuttingsGroup;

        /// <summary>Offset of the bricks from the wall along its length.</summary>
        [StructuresField("WallLocationX")]
        public double WallLocationX;

        /// <summary>Offset of the bricks from the wall upwards.</summary>
        [StructuresField("WallLocationY")]
        public double WallLocationY;

        /// <summary>Offset of the bricks from the wall across its thickness.</summary>
        [StructuresField("WallLocationZ")]
        public double WallLocationZ;

        /// <summary>How far horizontal cuts reach: 1 through all, 2 through the pieces they touch, 3 only lines linked across.</summary>
        [StructuresField("HorizontalSensitivityType")]
        public int HorizontalSensitivityType;

        /// <summary>Gap at horizontal cuts: 1 none, 2 the value, 0 or 3 the cutting part's width.</summary>
        [StructuresField("ConnectToPlateCF")]
        public int ConnectToPlateCF;

        /// <summary>Gap at horizontal cuts when its type is value.</summary>
        [StructuresField("TrimAllowance")]
        public double TrimAllowance;

        /// <summary>Gap at vertical cuts: 1 none, 2 the value, 0 or 3 the cutting part's width.</summary>
        [StructuresField("ConnectToPlateP")]
        public int ConnectToPlateP;

        /// <summary>Gap at vertical cuts when its type is value.</summary>
        [StructuresField("PolygonSensitivity")]
        public double PolygonSensitivity;

        /// <summary>Where a horizontal cutting beam cuts: 1 its centre line, 2 its reference points.</summary>
        [StructuresField("HorizontalDistanceList")]
        public int HorizontalDistanceList;

        /// <summary>Where a vertical cutting beam cuts: 1 its centre line, 2 its reference points.</summary>
        [StructuresField("VerticalDistanceList")]
        public int VerticalDistanceList;

        /// <summary>Bricks made as 1 contour plates, 2 beams.</summary>
        [StructuresField("CreateWhichResultingBrickFirst")]
        public int CreateWhichResultingBrickFirst;

        /// <summary>Copied and embedded parts joined to their brick: 0 as sub-assembly, 1 welded, else not.</summary>
        [StructuresField("ConnectionToParts")]
        public int ConnectionToParts;

        /// <summary>Bricks joined to the wall: 1 cast unit, 2 weld, 3 sub-assembly, else not.</summary>
        [StructuresField("WallToBrickConnection")]
        public int WallToBrickConnection;

        /// <summary>Copied parts joined to the wall: 1 cast unit, 2 weld, 3 sub-assembly, else not.</summary>
        [StructuresField("WallToPartConnection")]
        public int WallToPartConnection;

        /// <summary>1: bricks take the wall's class, 0: CompClass.</summary>
        [StructuresField("CompClassFromWall")]
        public int CompClassFromWall;

        /// <summary>Class of the bricks.</summary>
        [StructuresField("CompClass")]
        public int CompClass;

        /// <summary>1: bricks take the wall's name, 0: CompString.</summary>
        [StructuresField("CompNameFromWall")]
        public int CompNameFromWall;

        /// <summary>Name of the bricks.</summary>
        [StructuresField("CompString")]
        public string CompString;

        /// <summary>1: bricks take the wall's part prefix (and a plate brick its assembly prefix), 0: the given ones.</summary>
        [StructuresField("CompPrefixFromWall")]
        public int CompPrefixFromWall;

        /// <summary>Part prefix of the bricks.</summary>
        [StructuresField("CompPrefixString")]
        public string CompPrefixString;

        /// <summary>1: beam bricks take the wall's assembly prefix, 0: CompAssemblyPrefixString.</summary>
        [StructuresField("CompAssemblyPrefixFromWall")]
        public int CompAssemblyPrefixFromWall;

        /// <summary>Assembly prefix of the bricks.</summary>
        [StructuresField("CompAssemblyPrefixString")]
        public string CompAssemblyPrefixString;

        /// <summary>1: bricks take the wall's part start number, 0: CompStartnumberint.</summary>
        [StructuresField("CompStartNumberFromWall")]
        public int CompStartNumberFromWall;

        /// <summary>Part start number of the bricks.</summary>
        [StructuresField("CompStartnumberint")]
        public int CompStartnumberint;

        /// <summary>1: bricks take the wall's assembly start number, 0: CompAssemblystartnumberint.</summary>
        [StructuresField("CompAssemblyStartNumberFromWall")]
        public int CompAssemblyStartNumberFromWall;

        /// <summary>Assembly start number of the bricks.</summary>
        [StructuresField("CompAssemblystartnumberint")]
        public int CompAssemblystartnumberint;

        /// <summary>1: the copied cutting beams keep their class, 0: BeamClass.</summary>
        [StructuresField("BeamKeepClass")]
        public int BeamKeepClass;

        /// <summary>Class of the copied cutting beams.</summary>
        [StructuresField("BeamClass")]
        public int BeamClass;

        /// <summary>1: the copied cutting beams keep their name, 0: BeamName.</summary>
        [StructuresField("BeamKeepName")]
        public int BeamKeepName;

        /// <summary>Name of the copied cutting beams.</summary>
        [StructuresField("BeamName")]
        public string BeamName;

        /// <summary>1: the copied cutting beams keep their part prefix.</summary>
        [StructuresField("BeamKeepPartPrefix")]
        public int BeamKeepPartPrefix;

        /// <summary>Part prefix of the copied cutting beams.</summary>
        [StructuresField("BeamPartPrefix")]
        public string BeamPartPrefix;

        /// <summary>1: the copied cutting beams keep their part start number.</summary>
        [StructuresField("BeamKeepPartStartNumber")]
        public int BeamKeepPartStartNumber;

        /// <summary>Part start number of the copied cutting beams.</summary>
        [StructuresField("BeamPartStartNumber")]
        public int BeamPartStartNumber;

        /// <summary>1: the copied cutting beams keep their assembly prefix.</summary>
        [StructuresField("BeamKeepAssemblyPrefix")]
        public int BeamKeepAssemblyPrefix;

        /// <summary>Assembly prefix of the copied cutting beams.</summary>
        [StructuresField("BeamAssemblyPrefix")]
        public string BeamAssemblyPrefix;

        /// <summary>1: the copied cutting beams keep their assembly start number.</summary>
        [StructuresField("BeamKeepAssemblyStartNumber")]
        public int BeamKeepAssemblyStartNumber;

        /// <summary>Assembly start number of the copied cutting beams.</summary>
        [StructuresField("BeamAssemblyStartNumber")]
        public int BeamAssemblyStartNumber;

        /// <summary>1: the copied embedded parts keep their class, 0: EmbedClass.</summary>
        [StructuresField("EmbedKeepClass")]
        public int EmbedKeepClass;

        /// <summary>Class of the copied embedded parts.</summary>
        [StructuresField("EmbedClass")]
        public int EmbedClass;

        /// <summary>1: the copied embedded parts keep their name, 0: EmbedName.</summary>
        [StructuresField("EmbedKeepName")]
        public int EmbedKeepName;

        /// <summary>Name of the copied embedded parts.</summary>
        [StructuresField("EmbedName")]
        public string EmbedName;

        /// <summary>1: the copied embedded parts keep their part prefix.</summary>
        [StructuresField("EmbedKeepPartPrefix")]
        public int EmbedKeepPartPrefix;

        /// <summary>Part prefix of the copied embedded parts.</summary>
        [StructuresField("EmbedPartPrefix")]
        public string EmbedPartPrefix;

        /// <summary>1: the copied embedded parts keep their part start number.</summary>
        [StructuresField("EmbedKeepPartStartNumber")]
        public int EmbedKeepPartStartNumber;

        /// <summary>Part start number of the copied embedded parts.</summary>
        [StructuresField("EmbedPartStartNumber")]
        public int EmbedPartStartNumber;

        /// <summary>1: the copied embedded parts keep their assembly prefix.</summary>
        [StructuresField("EmbedKeepAssemblyPrefix")]
        public int EmbedKeepAssemblyPrefix;

        /// <summary>Assembly prefix of the copied embedded parts.</summary>
        [StructuresField("EmbedAssemblyPrefix")]
        public string EmbedAssemblyPrefix;

        /// <summary>1: the copied embedded parts keep their assembly start number.</summary>
        [StructuresField("EmbedKeepAssemblyStartNumber")]
        public int EmbedKeepAssemblyStartNumber;

        /// <summary>Assembly start number of the copied embedded parts.</summary>
        [StructuresField("EmbedAssemblyStartNumber")]
        public int EmbedAssemblyStartNumber;

        /// <summary>User attribute 1 written on the results: its name.</summary>
        [StructuresField("UdaName1")]
        public string UdaName1;

        /// <summary>Its type: 0 text, 1 integer, 2 number.</summary>
        [StructuresField("UdaType1")]
        public int UdaType1;

        /// <summary>Its value.</summary>
        [StructuresField("UdaValue1")]
        public string UdaValue1;

        /// <summary>Written on: 0 bricks, 1 copied beams, 2 both, 3 embedded parts.</summary>
        [StructuresField("UdaConnectWith1")]
        public int UdaConnectWith1;

        /// <summary>User attribute 2 written on the results: its name.</summary>
        [StructuresField("UdaName2")]
        public string UdaName2;

        /// <summary>Its type: 0 text, 1 integer, 2 number.</summary>
        [StructuresField("UdaType2")]
        public int UdaType2;

        /// <summary>Its value.</summary>
        [StructuresField("UdaValue2")]
        public string UdaValue2;

        /// <summary>Written on: 0 bricks, 1 copied beams, 2 both, 3 embedded parts.</summary>
        [StructuresField("UdaConnectWith2")]
        public int UdaConnectWith2;

        /// <summary>User attribute 3 written on the results: its name.</summary>
        [StructuresField("UdaName3")]
        public string UdaName3;

        /// <summary>Its type: 0 text, 1 integer, 2 number.</summary>
        [StructuresField("UdaType3")]
        public int UdaType3;

        /// <summary>Its value.</summary>
        [StructuresField("UdaValue3")]
        public string UdaValue3;

        /// <summary>Written on: 0 bricks, 1 copied beams, 2 both, 3 embedded parts.</summary>
        [StructuresField("UdaConnectWith3")]
        public int UdaConnectWith3;

        /// <summary>Names of the text attributes that the copied cutting beams hand on to the bricks and embedded parts.</summary>
        [StructuresField("CopiedPartsAttributes")]
        public string CopiedPartsAttributes;
    }
}
