using System.Collections.Generic;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;

namespace CS_Brick_wall_splitting_Net_m033
{
    /// <summary>
    /// Working copy of StructuresData for one run: the entered values, unset ones replaced by fixed
    /// defaults (the "from wall" and "keep" choices default to yes), the user attributes to write,
    /// and the wall taken from the input.
    /// </summary>
    public class PluginSettings
    {
        private CSBrickWallSplittingPlugin plugin;
        private StructuresData data;
        private List<Part> copiedParts;

        public string OpeningListInt;
        public string OpeningListString;
        public string CuttingListInt;
        public string CuttingListString;
        public string CuttingsPointCutGroup;
        public string CuttingsGroup;
        public double WallLocationX;
        public double WallLocationY;
        public double WallLocationZ;
        public int HorizontalSensitivityType;
        public int _ConnectToPlateCF;
        public double _TrimAllowance;
        public int _ConnectToPlateP;
        public double PolygonSensitivity;
        public int _HorizontalDistanceList;
        public int _VerticalDistanceList;
        public int CreateWhichResultingBrickFirst;
        public int ConnectionToParts;
        public int WallToBrickConnection;
        public int WallToPartConnection;
        public bool CompClassFromWall;
        public int CompClass;
        public bool CompNameFromWall;
        public string CompString;
        public bool CompPrefixFromWall;
        public string CompPrefixString;
        public bool CompAssemblyPrefixFromWall;
        public string CompAssemblyPrefixString;
        public bool CompStartNumberFromWall;
        public int CompStartnumberint;
        public bool CompAssemblyStartNumberFromWall;
        public int CompAssemblystartnumberint;
        public bool BeamKeepClass;
        public int BeamClass;
        public bool BeamKeepName;
        public string BeamName;
        public bool BeamKeepPartPrefix;
        public string BeamPartPrefix;
        public bool BeamKeepPartStartNumber;
        public int BeamPartStartNumber;
        public bool BeamKeepAssemblyPrefix;
        public string BeamAssemblyPrefix;
        public bool BeamKeepAssemblyStartNumber;
        public int BeamAssemblyStartNumber;
        public bool EmbedKeepClass;
        public int EmbedClass;
        public bool EmbedKeepName;
        public string EmbedName;
        public bool EmbedKeepPartPrefix;
        public string EmbedPartPrefix;
        public bool EmbedKeepPartStartNumber;
        public int EmbedPartStartNumber;
        public bool EmbedKeepAssemblyPrefix;
        public string EmbedAssemblyPrefix;
        public bool EmbedKeepAssemblyStartNumber;
        public int EmbedAssemblyStartNumber;

        /// <summary>The user attributes written on the results.</summary>
        public List<UDAdata> UDataList;

        /// <summary>The picked wall, once GetCutList found it in the input.</summary>
        public ModelObject WallSelected;

        /// <summary>True once GetCutList found the picked wall in the model.</summary>
        public bool IsWallandPickPointChosen;

        public PluginSettings(CSBrickWallSplittingPlugin plugin, StructuresData data)
        {
            this.plugin = plugin;
            this.data = data;
            copiedParts = new List<Part>();

            OpeningListInt = data.OpeningListInt ?? string.Empty;
            OpeningListString = data.OpeningListString ?? string.Empty;
            CuttingListInt = data.CuttingListInt ?? string.Empty;
            CuttingListString = data.CuttingListString ?? string.Empty;
            CuttingsPointCutGroup = data.CuttingsPointCutGroup ?? string.Empty;
            CuttingsGroup = data.CuttingsGroup ?? string.Empty;
            WallLocationX = Double(data.WallLocationX, 0.0);
            WallLocationY = Double(data.WallLocationY, 0.0);
            WallLocationZ = Double(data.WallLocationZ, 0.0);
            HorizontalSensitivityType = Int(data.HorizontalSensitivityType, 1);
            _ConnectToPlateCF = Int(data.ConnectToPlateCF, 3);
            _TrimAllowance = Double(data.TrimAllowance, 0.0);
            _ConnectToPlateP = Int(data.ConnectToPlateP, 3);
            PolygonSensitivity = Double(data.PolygonSensitivity, 0.0);
            _HorizontalDistanceList = Int(data.HorizontalDistanceList, 1);
            _VerticalDistanceList = Int(data.VerticalDistanceList, 1);
            CreateWhichResultingBrickFirst = Int(data.CreateWhichResultingBrickFirst, 1);
            ConnectionToParts = data.ConnectionToParts;
            WallToBrickConnection = data.WallToBrickConnection;
            WallToPartConnection = data.WallToPartConnection;
            CompClassFromWall = Int(data.CompClassFromWall, 1) == 1;
            CompClass = Int(data.CompClass, 1);
            CompNameFromWall = Int(data.CompNameFromWall, 1) == 1;
            CompString = data.CompString ?? string.Empty;
            CompPrefixFromWall = Int(data.CompPrefixFromWall, 1) == 1;
            CompPrefixString = data.CompPrefixString ?? string.Empty;
            CompAssemblyPrefixFromWall = Int(data.CompAssemblyPrefixFromWall, 1) == 1;
            CompAssemblyPrefixString = data.CompAssemblyPrefixString ?? string.Empty;
            CompStartNumberFromWall = Int(data.CompStartNumberFromWall, 1) == 1;
            CompStartnumberint = Int(data.CompStartnumberint, 1);
            CompAssemblyStartNumberFromWall = Int(data.CompAssemblyStartNumberFromWall, 1) == 1;
            CompAssemblystartnumberint = Int(data.CompAssemblystartnumberint, 1);
            BeamKeepClass = Int(data.BeamKeepClass, 1) == 1;
            BeamClass = Int(data.BeamClass, 1);
            BeamKeepName = Int(data.BeamKeepName, 1) == 1;
            BeamName = data.BeamName ?? string.Empty;
            BeamKeepPartPrefix = Int(data.BeamKeepPartPrefix, 1) == 1;
            BeamPartPrefix = data.BeamPartPrefix ?? string.Empty;
            BeamKeepPartStartNumber = Int(data.BeamKeepPartStartNumber, 1) == 1;
            BeamPartStartNumber = Int(data.BeamPartStartNumber, 1);
            BeamKeepAssemblyPrefix = Int(data.BeamKeepAssemblyPrefix, 1) == 1;
            BeamAssemblyPrefix = data.BeamAssemblyPrefix ?? string.Empty;
            BeamKeepAssemblyStartNumber = Int(data.BeamKeepAssemblyStartNumber, 1) == 1;
            BeamAssemblyStartNumber = Int(data.BeamAssemblyStartNumber, 1);
            EmbedKeepClass = Int(data.EmbedKeepClass, 1) == 1;
            EmbedClass = Int(data.EmbedClass, 1);
            EmbedKeepName = Int(data.EmbedKeepName, 1) == 1;
            EmbedName = data.EmbedName ?? string.Empty;
            EmbedKeepPartPrefix = Int(data.EmbedKeepPartPrefix, 1) == 1;
            EmbedPartPrefix = data.EmbedPartPrefix ?? string.Empty;
            EmbedKeepPartStartNumber = Int(data.EmbedKeepPartStartNumber, 1) == 1;
            EmbedPartStartNumber = Int(data.EmbedPartStartNumber, 1);
            EmbedKeepAssemblyPrefix = Int(data.EmbedKeepAssemblyPrefix, 1) == 1;
            EmbedAssemblyPrefix = data.EmbedAssemblyPrefix ?? string.Empty;
            EmbedKeepAssemblyStartNumber = Int(data.EmbedKeepAssemblyStartNumber, 1) == 1;
            EmbedAssemblyStartNumber = Int(data.EmbedAssemblyStartNumber, 1);

            // Rows whose name, type, value or target was left unset are kept but not usable.
            UDataList = new List<UDAdata>();
            UDataList.Add(new UDAdata(data.UdaName1, data.UdaType1, data.UdaValue1, data.UdaConnectWith1, plugin));
            UDataList.Add(new UDAdata(data.UdaName2, data.UdaType2, data.UdaValue2, data.UdaConnectWith2, plugin));
            UDataList.Add(new UDAdata(data.UdaName3, data.UdaType3, data.UdaValue3, data.UdaConnectWith3, plugin));
        }

        /// <summary>
        /// Takes the wall from the input: the first object identifier in it, selected from the model.
        /// </summary>
        public void GetCutList(List<PluginBase.InputDefinition> input)
        {
            WallSelected = null;
            if (input != null)
            {
                foreach (PluginBase.InputDefinition definition in input)
                {
                    Identifier id = definition.GetInput() as Identifier;
                    if (id != null)
                    {
                        WallSelected = plugin.Model.SelectModelObject(id);
                        break;
                    }
                }
            }
            IsWallandPickPointChosen = WallSelected != null;
        }

        /// <summary>
        /// Notes a cutting part that was copied beside the bricks.
        /// </summary>
        public void RegisterCopiedPart(Part part)
        {
            if (part != null && !copiedParts.Contains(part))
            {
                copiedParts.Add(part);
            }
        }

        /// <summary>
        /// Adds to UDataList, for each copied cutting part, the text attributes named in
        /// CopiedPartsAttributes with the part's values, so the bricks and embedded parts made next
        /// carry them.
        /// </summary>
        public void ApplyCopiedParts()
        {
            List<string> names = new List<string>();
            pelnovel.Input.ParseStringList(data.CopiedPartsAttributes ?? string.Empty, ref names);
            foreach (Part part in copiedParts)
            {
                foreach (string name in names)
                {
                    UDataList.Add(new UDAdata(name, 0, plugin, part));
                }
            }
        }

        private int Int(int value, int defaultValue)
        {
            return plugin.IsDefaultValue(value) ? defaultValue : value;
        }

        private double Double(double value, double defaultValue)
        {
            return plugin.IsDefaultValue(value) ? defaultValue : value;
        }
    }
}
