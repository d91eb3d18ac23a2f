/*
 * Holds the slab bar settings the plugin works with: it copies values from a PluginData object
 * into public fields and keeps the selected part, the input list and any picked points. The
 * constructor copies the values and settles three choices. Bottom secondary bars may reuse the
 * bottom primary values, the top layer may reuse the bottom layer, and one cover thickness may
 * stand for all eight side distances. SetInputObjects must run afterwards. It resolves the first
 * input to a Part, may collect and transform points, and then calls SetDefaultPropertyValues to
 * replace values the owning plugin reports as default.
 */
namespace CS_Slab_Bars_Net_m018
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Timers;
    using System.Windows.Forms;

    using Tekla.Structures;
    using Tekla.Structures.Catalogs;
    using Tekla.Structures.Datatype;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;
    using Tekla.Structures.Model.UI;
    using Tekla.Structures.Plugins;

    using pelnovel;
    using Model = Tekla.Structures.Model.Model;

    /// <summary>
    /// Both the owning plugin and a PluginData are required at construction, since the only
    /// constructor takes them. The plugin is needed later, because SetDefaultPropertyValues asks it
    /// which values are unset.
    /// </summary>
    public class StructuresPluginData
    {
        /// <summary>
        /// SetDefaultPropertyValues sets these selector integers to 0 when the plugin reports them
        /// as unset.
        /// </summary>
        public int cuttingBars;
        public int secSpacingType;
        public int taperedGroup;
        public int groupTapered;
        public int priSpacingType;
        /// <summary>
        /// An unset overhang falls back to 25. A set negative overhang is raised to 0, so after
        /// SetDefaultPropertyValues none of the four is below zero.
        /// </summary>
        public double overhangSecEnd;
        public double overhangSecStart;
        public double overhangPrimStart;
        public double overhangPrimEnd;
        /// <summary>
        /// Falls back to 25 when unset.
        /// </summary>
        public double roundTolerance;
        /// <summary>
        /// When unset, takes bottomDistance, or 25 if bottomDistance is also unset at the moment
        /// coverHole is checked.
        /// </summary>
        public double coverHole;
        /// <summary>
        /// When unset, openSize falls back to 150 and minimumRebarLength to 100.
        /// </summary>
        public double openSize;
        public double minimumRebarLength;
        /// <summary>
        /// Falls back to 1 when unset, unlike the neighbouring selectors, which fall back to 0.
        /// </summary>
        public int placeCentral;

        // Border Properties
        public int topAsBott;
        /// <summary>
        /// The constructor reads topAsBott before these fields. A value of 1 gives the top layer
        /// its own data values, and any other raw value makes the top fields copy the bottom
        /// values.
        /// </summary>
        public int topRebars;
        public int bottRebars;
        public int primaryBarDir;
        /// <summary>
        /// Copied from the data's UpDirection property, not a property of the same name.
        /// </summary>
        public int directionUp;
        public int polygonDefinition;
        /// <summary>
        /// Both distances fall back to 25 when unset. bottomDistance also feeds coverHole's
        /// fallback.
        /// </summary>
        public double topDistance;
        public double bottomDistance;

        //Reinforment data top
        public int defineSecTop;
        /// <summary>
        /// Grades and diameters are strings, and unset ones fall back to
        /// ReinforcingBarConstants.DefaultGrade and DefaultDiameter.
        /// </summary>
        public string topGradePri;
        public string topDiaPri;
        public int spacTypTopPri;
        /// <summary>
        /// Unset spacings fall back to 200 and unset bar counts to 10. Unset spacing types fall
        /// back to 0.
        /// </summary>
        public double spacBarsTopPri;
        public int numberBarsTopPri;
        public string topGradeSec;
        public string topDiaSec;
        public int spacTypTopSec;
        public double spacBarsTopSec;
        public int numberBarsTopSec;
        /// <summary>
        /// Falls back to 1 when unset. When topAsBott is not 1, the constructor copies it from
        /// BarTypeBott.
        /// </summary>
        public int barTypeTop;

         //Reinforment data bottom
        public int defineSecBott;
        public string bottGradePri;
        public string bottDiaPri;
        public int spacTypBotPri;
        public double spacBarsBottPri;
        public int numberBarsBottPri;
        public string bottGradeSec;
        public string bottDiaSec;
        public int spacTypBotSec;
        public double spacBarsBottSec;
        public int numberBarsBottSec;
        public int barTypeBott;

        // Top Hook Data
        public int leftTopHookPri;
        public int leftBottHookPri;
        public int rightTopHookPri;
        public int rightBottHookPri;
        public int leftTopHookSec;
        public int leftBottHookSec;
        public int rightTopHookSec;
        public int rightBottHookSec;

        //Cover thickness
        public int coverType;
        /// <summary>
        /// Falls back to 25 when unset. This check runs before the per-side distances are checked,
        /// so those can inherit the result.
        /// </summary>
        public double coverThickness;
        public double topDisTop;
        public double rightDisTop;
        public double leftDisTop;
        public double bottomDisTop;
        /// <summary>
        /// Hook lengths fall back to 60 when unset. Each is copied from a data property with a
        /// shorter name, for example LeftTopLenPri.
        /// </summary>
        public double leftTopHookLengthPrimary;
        public double rightTopHookLengthPrimary;
        public double rightTopHookLengthSecondary;
        public double leftTopHookLenghtSecondary;
        public double topDisBott;
        public double rightDisBott;
        public double leftDisBott;
        public double bottomDisBott;
        public double leftBottomHookLengthPrimary;
        public double rightBottomHookLengthPrimary;
        public double rightBottomHookLengthSecondary;
        public double leftBottomHooklengthSecondary;
        /// <summary>
        /// Hook radii fall back to 40 when unset and are copied from the data's Rad properties.
        /// </summary>
        public double leftTopHookRadiusPrimary;
        public double leftBottomHookRadiusPrimary;
        public double rightTopHookRadiusPrimary;
        public double rightBottomHookRadiusPrimary;
        public double leftTopHookRadiusSecondary;
        public double leftBottomHookRadiusSecondary;
        public double rightTopHookRadiusSecondary;
        public double rightBottomHookRadiusSecondary;

        /// <summary>
        /// Numbering and naming per layer and direction. Unset prefixes and names become empty
        /// strings, and unset start numbers and classes come from ReinforcingBarConstants.
        /// </summary>
        public string topPriPrefix;
        public string topPriStart;
        public string topPriName;
        public string topPriClass;
        public string bottPriPrefix;
        public string bottPriStart;
        public string bottPriName;
        public string bottPriClass;
        public string topSecPrefix;
        public string topSecStart;
        public string topSecName;
        public string topSecClass;
        public string bottSecPrefix;
        public string bottSecStart;
        public string bottSecName;
        public string bottSecClass;

        /// <summary>
        /// Set by SetInputObjects from the first input definition. It stays null until then, and
        /// again when that lookup does not yield a Part.
        /// </summary>
        private Part partToBeReinforced = null;
        /// <summary>
        /// Readable and writable only through PartPoly. Nothing shown here assigns it apart from
        /// its initializer.
        /// </summary>
        private Part partToBeReinforcedPolygon = null;
        private List<PluginBase.InputDefinition> inputList;
        /// <summary>
        /// A Model created in the constructor. It is used to look up the selected object and to
        /// read the current work plane's transformation.
        /// </summary>
        private Model selModel;
        private CSBorderCladdingProfiles plugin;
        /// <summary>
        /// Becomes true only when SetInputObjects resolves a Part from a non-empty input list.
        /// </summary>
        private bool isInputValid = false;
        /// <summary>
        /// The constructor sets this to true, and nothing shown here changes it afterwards.
        /// </summary>
        private bool isPoint1Valid = false;

        // For association
        public List<Point> SelectedPoints = new List<Point>();

        /// <summary>
        /// The setter is protected, so only this class or a derived one can replace the list.
        /// SetInputObjects stores the caller's list itself.
        /// </summary>
        public List<PluginBase.InputDefinition> Input
        {
            get
            {
                return inputList;
            }
            protected set
            {
                inputList = value;
            }
        }

        public Model Model
        {
            get
            {
                return selModel;
            }
            protected set
            {
                selModel = value;
            }
        }

        /// <summary>
        /// The setter is public, so a caller can swap the part after SetInputObjects. That does not
        /// update IsInputValid.
        /// </summary>
        public Part Part
        {
            get
            {
                return partToBeReinforced;
            }
            set
            {
                partToBeReinforced = value;
            }
        }

        public Part PartPoly
        {
            get
            {
                return partToBeReinforcedPolygon;
            }
            set
            {
                partToBeReinforcedPolygon = value;
            }
        }

        /// <summary>
        /// The owning plugin, whose IsDefaultValue decides which fields SetDefaultPropertyValues
        /// replaces.
        /// </summary>
        public CSBorderCladdingProfiles Plugin
        {
            get
            {
                return plugin;
            }
            protected set
            {
                plugin = value;
            }
        }

        public bool IsInputValid
        {
            get
            {
                return isInputValid;
            }
            protected set
            {
                isInputValid = value;
            }
        }

        public bool IsPoint1Valid
        {
            get
            {
                return isPoint1Valid;
            }
            protected set
            {
                isPoint1Valid = value;
            }
        }

        /// <summary>
        /// Copies data into fields without any checks, so unset markers stay in place until
        /// SetInputObjects calls SetDefaultPropertyValues. All branch choices below use the raw
        /// data values.
        /// </summary>
        public StructuresPluginData(CSBorderCladdingProfiles parrent, PluginData data)
        {
            Plugin = parrent;
            isPoint1Valid = true;
            // Opens a new Model instance for this object. SetInputObjects depends on it for object
            // selection and work plane lookup.
            Model = new Model();
            isInputValid = false;
            partToBeReinforced = null;

            cuttingBars = data.CuttingBars;
            taperedGroup = data.TaperedGroup;
            roundTolerance = data.RoundTolerance;
            groupTapered = data.GroupTapered;
            priSpacingType = data.PriSpacingType;
            secSpacingType = data.SecSpacingType;
            overhangSecEnd = data.OverhangSecEnd;
            overhangSecStart = data.OverhangSecStart;
            overhangPrimStart = data.OverhangPrimStart;
            overhangPrimEnd = data.OverhangPrimEnd;
            coverHole = data.CoverHole;
            openSize = data.OpenSize;
            minimumRebarLength = data.MinRebarLength;
            primaryBarDir = data.PrimaryBarDir;
            directionUp = data.UpDirection;
            polygonDefinition = data.PolygonDefinition;
            placeCentral = data.PlaceCentral;
            topAsBott = data.TopAsBott;
            topRebars = data.TopRebars;
            bottRebars = data.BottRebars;
            topDistance = data.TopDistance;
            bottomDistance = data.BottomDistance;
            defineSecBott = data.DefineSecBott;
            bottGradePri = data.BottGradePri;
            bottDiaPri = data.BottDiaPri;
            spacTypBotPri = data.SpacTypBotPri;
            spacBarsBottPri = data.SpacBarsBottPri;
            numberBarsBottPri = data.NumberBarsBottPri;

            // Example: with DefineSecBott 1 and SpacBarsBottPri 150, spacBarsBottSec becomes 150,
            // whatever SpacBarsBottSec holds in the data.
            if (defineSecBott == 0)
            {
                bottGradeSec = data.BottGradeSec;
                bottDiaSec = data.BottDiaSec;
                spacTypBotSec = data.SpacTypBotSec;
                spacBarsBottSec = data.SpacBarsBottSec;
                numberBarsBottSec = data.NumberBarsBottSec;
            }
            else
            {
                bottGradeSec = data.BottGradePri;
                bottDiaSec = data.BottDiaPri;
                spacTypBotSec = data.SpacTypBotPri;
                spacBarsBottSec = data.SpacBarsBottPri;
                numberBarsBottSec = data.NumberBarsBottPri;
            }
            barTypeBott = data.BarTypeBott;

            // The top layer keeps its own data only when the raw TopAsBott is exactly 1. Here the
            // raw value, not the later default, decides.
            if (topAsBott == 1)
            {
                defineSecTop = data.DefineSecTop;
                topGradePri = data.TopGradePri;
                topDiaPri = data.TopDiaPri;
                spacTypTopPri = data.SpacTypTopPri;
                spacBarsTopPri = data.SpacBarsTopPri;
                numberBarsTopPri = data.NumberBarsTopPri;
                barTypeTop = data.BarTypeTop;

                // Same primary-to-secondary copy as the bottom layer, driven by the top layer's
                // own DefineSecTop.
                if (defineSecTop == 0)
                {
                    topGradeSec = data.TopGradeSec;
                    topDiaSec = data.TopDiaSec;
                    spacTypTopSec = data.SpacTypTopSec;
                    spacBarsTopSec = data.SpacBarsTopSec;
                    numberBarsTopSec = data.NumberBarsTopSec;
                }
                else
                {
                    topGradeSec = data.TopGradePri;
                    topDiaSec = data.TopDiaPri;
                    spacTypTopSec = data.SpacTypTopPri;
                    spacBarsTopSec = data.SpacBarsTopPri;
                    numberBarsTopSec = data.NumberBarsTopPri;
                }
            }
            else
            {
                // The bottom data is read again rather than copied from the fields above, so the
                // top layer mirrors the raw bottom values. This includes the bottom's
                // DefineSecBott choice and BarTypeBott.
                defineSecTop = data.DefineSecBott;
                topGradePri = data.BottGradePri;
                topDiaPri = data.BottDiaPri;
                spacTypTopPri = data.SpacTypBotPri;
                spacBarsTopPri = data.SpacBarsBottPri;
                numberBarsTopPri = data.NumberBarsBottPri;
                barTypeTop = data.BarTypeBott;

                // With DefineSecBott 0, the top secondary bars take the bottom secondary data
                // values. Otherwise they take the bottom primary values.
                if (defineSecTop == 0)
                {
                    topGradeSec = data.BottGradeSec;
                    topDiaSec = data.BottDiaSec;
                    spacTypTopSec = data.SpacTypBotSec;
                    spacBarsTopSec = data.SpacBarsBottSec;
                    numberBarsTopSec = data.NumberBarsBottSec;
                }
                else
                {
                    topGradeSec = data.BottGradePri;
                    topDiaSec = data.BottDiaPri;
                    spacTypTopSec = data.SpacTypBotPri;
                    spacBarsTopSec = data.SpacBarsBottPri;
                    numberBarsTopSec = data.NumberBarsBottPri;
                }
            }            
            leftTopHookPri = data.LeftTopHookPri;
            leftBottHookPri = data.LeftBottHookPri;
            rightTopHookPri = data.RightTopHookPri;
            rightBottHookPri = data.RightBottHookPri;
            leftTopHookSec = data.LeftTopHookSec;
            leftBottHookSec = data.LeftBottHookSec;
            rightTopHookSec = data.RightTopHookSec;
            rightBottHookSec = data.RightBottHookSec;

            coverType = data.CoverType;
            coverThickness =  data.CoverThickness;
            // Hook lengths are copied with no check. A value reported as unset is replaced later
            // by 60.
            leftBottomHookLengthPrimary = data.LeftBottLenPri;
            rightBottomHookLengthPrimary =   data.RightBottLenPri;
            rightBottomHookLengthSecondary =   data.RightBottLenSec;
            leftBottomHooklengthSecondary = data.LeftBottLenSec;
            leftTopHookLengthPrimary = data.LeftTopLenPri;
            rightTopHookLengthPrimary = data.RightTopLenPri;
            rightTopHookLengthSecondary = data.RightTopLenSec;
            leftTopHookLenghtSecondary = data.LeftTopLenSec;

            // Example: CoverType 0 and CoverThickness 30 make all eight distances 30, ignoring
            // TopDisTop and the other per-side data values.
            if(coverType == 0)
            {
                topDisTop = coverThickness;
                rightDisTop = coverThickness;
                leftDisTop = coverThickness;
                bottomDisTop = coverThickness;
                topDisBott = coverThickness;
                rightDisBott = coverThickness;
                leftDisBott = coverThickness;
                bottomDisBott = coverThickness;
            }
            else
            {
                // Per-side distances are copied as they are. Any that are still unset take
                // coverThickness in SetDefaultPropertyValues.
                topDisTop = data.TopDisTop;
                rightDisTop = data.RightDisTop;
                leftDisTop = data.LeftDisTop;
                bottomDisTop = data.BottomDisTop;
                topDisBott = data.TopDisBott;
                rightDisBott = data.RightDisBott;
                leftDisBott = data.LeftDisBott;
                bottomDisBott = data.BottomDisBott;
            }
            

            // Radii are copied with no check. Unset ones become 40 later.
            leftTopHookRadiusPrimary = data.LeftTopRadPri;
            leftBottomHookRadiusPrimary = data.LeftBottRadPri;
            rightTopHookRadiusPrimary = data.RightTopRadPri;
            rightBottomHookRadiusPrimary = data.RightBottRadPri;
            leftTopHookRadiusSecondary = data.LeftTopRadSec;
            leftBottomHookRadiusSecondary = data.LeftBottRadSec;
            rightTopHookRadiusSecondary = data.RightTopRadSec;
            rightBottomHookRadiusSecondary = data.RightBottRadSec;

            // Numbering and naming strings are copied as they are. Unset ones are filled later
            // from empty strings or ReinforcingBarConstants.
            topPriPrefix = data.TopPriPrefix;
            topPriStart = data.TopPriStart;
            topPriName = data.TopPriName;
            topPriClass = data.TopPriClass;

            bottPriPrefix = data.BottPriPrefix;
            bottPriStart = data.BottPriStart;
            bottPriName = data.BottPriName;
            bottPriClass = data.BottPriClass;

            topSecPrefix = data.TopSecPrefix;
            topSecStart = data.TopSecStart;
            topSecName = data.TopSecName;
            topSecClass = data.TopSecClass;

            bottSecPrefix = data.BottSecPrefix;
            bottSecStart = data.BottSecStart;
            bottSecName = data.BottSecName;
            bottSecClass = data.BottSecClass;
        }

        /// <summary>
        /// Call this after construction. It stores the input list, resolves the part, optionally
        /// collects association points, and fills unset values. The first input must resolve to an
        /// Identifier of a Part. With isMacro89, the second input must hold an ArrayList of Point.
        /// </summary>
        public void SetInputObjects(List<PluginBase.InputDefinition> inputPlugin, bool isMacro89)
        {
            Input = inputPlugin; // Set the input list of input definitions
            // Set up front. Every path below overwrites it, to true on success or false on a
            // missing or unresolved input.
            IsInputValid = true;

            // The loop body runs exactly once, because it always ends in break or return. The
            // return skips the defaults, while break falls through to them.
            while(true)
            {
                if (Input != null && Input.Count > 0)
                {
                    // The selected object is cast with as, so an object that is not a Part leaves
                    // Part null and takes the invalid path below.
                    Part = Model.SelectModelObject(Input[0].GetInput() as Identifier) as Part;

                    if (Part != null)
                    {
                        IsInputValid = true;

                        if (isMacro89)
                        {
                            // For association
                            ArrayList pointList = inputPlugin[1].GetInput() as ArrayList;

                            // Each Point is appended to any points already gathered by an earlier
                            // call.
                            foreach (Point pp in pointList)
                            {
                                SelectedPoints.Add(pp);
                            }

                            for(int z = 0; z < SelectedPoints.Count; z++)
                            {
                                // Uses the current work plane's TransformationMatrixToGlobal to
                                // convert each point from work plane coordinates to global ones
                                // before storing it back in place.
                                Tekla.Structures.Geometry3d.Point localPoint = Model.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToGlobal.Transform(SelectedPoints[z]);

                                SelectedPoints[z] = localPoint;
                            }
                        }
                    }
                    else
                    {
                        // Returning here skips SetDefaultPropertyValues, so every field keeps its
                        // raw value from the constructor.
                        IsInputValid = false;
                        return;
                    }
                }
                else
                {
                    // A null or empty input list marks the input invalid, but unlike a missing
                    // Part it still reaches SetDefaultPropertyValues.
                    IsInputValid = false;
                }
                break;
            }

            // Runs for a valid part and for an empty input list, but not when the first input
            // failed to resolve to a Part.
            SetDefaultPropertyValues();
        }

        /// <summary>
        /// Each check asks the owning plugin whether a field still holds its unset marker, and only
        /// those fields are replaced. Set values are kept, apart from overhangs, where negatives
        /// are raised to 0. The order of checks matters where one fallback reads another field.
        /// </summary>
        private void SetDefaultPropertyValues()
        {
            if (Plugin.IsDefaultValue(minimumRebarLength))
            {
                minimumRebarLength = 100;
            }

            // This check runs before bottomDistance gets its own fallback. Example: unset
            // coverHole with bottomDistance 40 gives 40, while unset coverHole with unset
            // bottomDistance gives 25.
            if (Plugin.IsDefaultValue(coverHole))
            {
                if(Plugin.IsDefaultValue(bottomDistance))
                {
                    coverHole = 25;
                }
                else
                {
                    coverHole = bottomDistance;
                }
            }

            if (Plugin.IsDefaultValue(openSize))
            {
                openSize = 150;
            }

            if (Plugin.IsDefaultValue(cuttingBars))
            {
                cuttingBars = 0;
            }

            if (Plugin.IsDefaultValue(secSpacingType))
            {
                secSpacingType = 0;
            }

            if (Plugin.IsDefaultValue(priSpacingType))
            {
                priSpacingType = 0;
            }

            if (Plugin.IsDefaultValue(groupTapered))
            {
                groupTapered = 0;
            }

            if (Plugin.IsDefaultValue(taperedGroup))
            {
                taperedGroup = 0;
            }

            if (Plugin.IsDefaultValue(roundTolerance))
            {
                roundTolerance = 25;
            }

            // Each overhang gets one of three outcomes: unset gives 25, a set value below zero
            // gives 0, and any other value is kept. For example, -10 becomes 0 and 30 stays 30.
            if (Plugin.IsDefaultValue(overhangSecEnd))
            {
                overhangSecEnd = 25;
            }
            else if (Compare.LT(overhangSecEnd, 0))
            {
                overhangSecEnd = 0; // Cannot be less than 0
            }
            if (Plugin.IsDefaultValue(overhangSecStart))
            {
                overhangSecStart = 25;
            }
            else if (Compare.LT(overhangSecStart, 0))
            {
                overhangSecStart = 0; // Cannot be less than 0
            }
            if (Plugin.IsDefaultValue(overhangPrimStart))
            {
                overhangPrimStart = 25;
            }
            else if (Compare.LT(overhangPrimStart, 0))
            {
                overhangPrimStart = 0; // Cannot be less than 0
            }
            if (Plugin.IsDefaultValue(overhangPrimEnd))
            {
                overhangPrimEnd = 25;
            }
            else if (Compare.LT(overhangPrimEnd, 0))
            {
                overhangPrimEnd = 0; // Cannot be less than 0
            }

            // These selector fallbacks change the fields only. The constructor's branches have
            // already run on the raw values and are not repeated.
            if (Plugin.IsDefaultValue(defineSecTop))
            {
                defineSecTop = 0;
            }

            if (Plugin.IsDefaultValue(defineSecBott))
            {
                defineSecBott = 0;
            }

            if (Plugin.IsDefaultValue(topAsBott))
            {
                topAsBott = 1;
            }

            if (Plugin.IsDefaultValue(placeCentral))
            {
                placeCentral = 1;
            }

            if (Plugin.IsDefaultValue(topRebars))
            {
                topRebars = 0;
            }

            if (Plugin.IsDefaultValue(bottRebars))
            {
                bottRebars = 0;
            }

            if (Plugin.IsDefaultValue(primaryBarDir))
            {
                primaryBarDir = 0;
            }

            if (Plugin.IsDefaultValue(directionUp))
            {
                directionUp = 0;
            }

            if (Plugin.IsDefaultValue(polygonDefinition))
            {
                polygonDefinition = 0;
            }

            if (Plugin.IsDefaultValue(topDistance))
            {
                topDistance = 25;
            }

            if (Plugin.IsDefaultValue(bottomDistance))
            {
                bottomDistance = 25;
            }

            if (Plugin.IsDefaultValue(leftTopHookPri))
            {
                leftTopHookPri = 0;
            }

            if (Plugin.IsDefaultValue(leftBottHookPri))
            {
                leftBottHookPri = 0;
            }

            if (Plugin.IsDefaultValue(rightTopHookPri))
            {
                rightTopHookPri = 0;
            }

            if (Plugin.IsDefaultValue(rightBottHookPri))
            {
                rightBottHookPri = 0;
            }

            if (Plugin.IsDefaultValue(leftTopHookSec))
            {
                leftTopHookSec = 0;
            }

            if (Plugin.IsDefaultValue(leftBottHookSec))
            {
                leftBottHookSec = 0;
            }

            if (Plugin.IsDefaultValue(rightTopHookSec))
            {
                rightTopHookSec = 0;
            }

            if (Plugin.IsDefaultValue(rightBottHookSec))
            {
                rightBottHookSec = 0;
            }

            // coverThickness is checked first so the per-side distances can inherit it. Example:
            // unset coverThickness and unset topDisTop both end up as 25, while coverThickness 35
            // gives an unset topDisTop 35.
            if (Plugin.IsDefaultValue(coverThickness))
            {
                coverThickness = 25;
            }
            if (Plugin.IsDefaultValue(topDisBott))
            {
                topDisBott = coverThickness;
            }
            if (Plugin.IsDefaultValue(rightDisBott))
            {
                rightDisBott = coverThickness;
            }

            if (Plugin.IsDefaultValue(leftDisBott))
            {
                leftDisBott = coverThickness;
            }

            if (Plugin.IsDefaultValue(bottomDisBott))
            {
                bottomDisBott = coverThickness;
            }

            if (Plugin.IsDefaultValue(bottomDisBott))
            {
                bottomDisBott = 0;
            }

            if (Plugin.IsDefaultValue(topDisTop))
            {
                topDisTop = coverThickness;
            }

            if (Plugin.IsDefaultValue(rightDisTop))
            {
                rightDisTop = coverThickness;
            }

            if (Plugin.IsDefaultValue(leftDisTop))
            {
                leftDisTop = coverThickness;
            }

            if (Plugin.IsDefaultValue(bottomDisTop))
            {
                bottomDisTop = coverThickness;
            }

            // Bottom Reinforcement
            if (Plugin.IsDefaultValue(bottGradePri))
            {
                bottGradePri = ReinforcingBarConstants.DefaultGrade;
            }
            if (Plugin.IsDefaultValue(bottDiaPri))
            {
                bottDiaPri = ReinforcingBarConstants.DefaultDiameter;
            }

            if (Plugin.IsDefaultValue(spacTypBotPri))
            {
                spacTypBotPri = 0;
            }

            if (Plugin.IsDefaultValue(spacBarsBottPri))
            {
                spacBarsBottPri = 200;
            }

            if (Plugin.IsDefaultValue(numberBarsBottPri))
            {
                numberBarsBottPri = 10;
            }

            if (Plugin.IsDefaultValue(bottGradeSec))
            {
                bottGradeSec = ReinforcingBarConstants.DefaultGrade;
            }
            if (Plugin.IsDefaultValue(bottDiaSec))
            {
                bottDiaSec = ReinforcingBarConstants.DefaultDiameter;
            }

            if (Plugin.IsDefaultValue(spacTypBotSec))
            {
                spacTypBotSec = 0;
            }

            if (Plugin.IsDefaultValue(spacBarsBottSec))
            {
                spacBarsBottSec = 200;
            }

            if (Plugin.IsDefaultValue(numberBarsBottSec))
            {
                numberBarsBottSec = 10;
            }
            if (Plugin.IsDefaultValue(barTypeBott))
            {
                barTypeBott = 1;
            }
            // Bottom hook lengths fall back to 60. The two left primary radii that follow fall
            // back to 40.
            if (Plugin.IsDefaultValue(leftBottomHookLengthPrimary))
            {
                leftBottomHookLengthPrimary = 60;
            }

            if (Plugin.IsDefaultValue(rightBottomHookLengthPrimary))
            {
                rightBottomHookLengthPrimary = 60;
            }

            if (Plugin.IsDefaultValue(rightBottomHookLengthSecondary))
            {
                rightBottomHookLengthSecondary = 60;
            }

            if (Plugin.IsDefaultValue(leftBottomHooklengthSecondary))
            {
                leftBottomHooklengthSecondary = 60;
            }

            if (Plugin.IsDefaultValue(leftTopHookRadiusPrimary))
            {
                leftTopHookRadiusPrimary = 40;
            }
            if (Plugin.IsDefaultValue(leftBottomHookRadiusPrimary))
            {
                leftBottomHookRadiusPrimary = 40;
            }

            // Top Reinforcement
            if (Plugin.IsDefaultValue(topGradePri))
            {
                topGradePri = ReinforcingBarConstants.DefaultGrade;
            }
            if (Plugin.IsDefaultValue(topDiaPri))
            {
                topDiaPri = ReinforcingBarConstants.DefaultDiameter;
            }

            if (Plugin.IsDefaultValue(spacTypTopPri))
            {
                spacTypTopPri = 0;
            }

            if (Plugin.IsDefaultValue(spacBarsTopPri))
            {
                spacBarsTopPri = 200;
            }

            if (Plugin.IsDefaultValue(numberBarsTopPri))
            {
                numberBarsTopPri = 10;
            }

            if (Plugin.IsDefaultValue(topGradeSec))
            {
                topGradeSec = ReinforcingBarConstants.DefaultGrade;
            }
            if (Plugin.IsDefaultValue(topDiaSec))
            {
                topDiaSec = ReinforcingBarConstants.DefaultDiameter;
            }

            if (Plugin.IsDefaultValue(spacTypTopSec))
            {
                spacTypTopSec = 0;
            }

            if (Plugin.IsDefaultValue(spacBarsTopSec))
            {
                spacBarsTopSec = 200;
            }

            if (Plugin.IsDefaultValue(numberBarsTopSec))
            {
                numberBarsTopSec = 10;
            }
            if (Plugin.IsDefaultValue(barTypeTop))
            {
                barTypeTop = 1;
            }
            if (Plugin.IsDefaultValue(leftTopHookLengthPrimary))
            {
                leftTopHookLengthPrimary = 60;
            }

            if (Plugin.IsDefaultValue(rightTopHookLengthPrimary))
            {
                rightTopHookLengthPrimary = 60;
            }

            if (Plugin.IsDefaultValue(rightTopHookLengthSecondary))
            {
                rightTopHookLengthSecondary = 60;
            }

            if (Plugin.IsDefaultValue(leftTopHookLenghtSecondary))
            {
                leftTopHookLenghtSecondary = 60;
            }
            // The remaining six hook radii fall back to 40, completing the eight radius fields.
            if (Plugin.IsDefaultValue(rightTopHookRadiusPrimary))
            {
                rightTopHookRadiusPrimary = 40;
            }
            if (Plugin.IsDefaultValue(rightBottomHookRadiusPrimary))
            {
                rightBottomHookRadiusPrimary = 40;
            }
            if (Plugin.IsDefaultValue(leftTopHookRadiusSecondary))
            {
                leftTopHookRadiusSecondary = 40;
            }
            if (Plugin.IsDefaultValue(leftBottomHookRadiusSecondary))
            {
                leftBottomHookRadiusSecondary = 40;
            }
            if (Plugin.IsDefaultValue(rightTopHookRadiusSecondary))
            {
                rightTopHookRadiusSecondary = 40;
            }
            if (Plugin.IsDefaultValue(rightBottomHookRadiusSecondary))
            {
                rightBottomHookRadiusSecondary = 40;
            }
            // Falls back to 1 here, after the constructor has already picked per-side or single
            // cover distances from the raw CoverType.
            if (Plugin.IsDefaultValue(coverType))
            {
                coverType = 1;
            }

            // Unset prefixes and names become empty strings. Start numbers and the four layer and
            // direction classes come from the matching ReinforcingBarConstants members.
            if (Plugin.IsDefaultValue(topPriPrefix))
            {
                topPriPrefix = "";
            }
            if (Plugin.IsDefaultValue(topPriStart))
            {
                topPriStart = ReinforcingBarConstants.DefaultStartNumber;
            }
            if (Plugin.IsDefaultValue(topPriName))
            {
                topPriName = "";
            }
            if (Plugin.IsDefaultValue(topPriClass))
            {
                topPriClass = ReinforcingBarConstants.DefaultTopPrimaryClass;
            }
            if (Plugin.IsDefaultValue(bottPriPrefix))
            {
                bottPriPrefix = "";
            }
            if (Plugin.IsDefaultValue(bottPriStart))
            {
                bottPriStart = ReinforcingBarConstants.DefaultStartNumber;
            }
            if (Plugin.IsDefaultValue(bottPriName))
            {
                bottPriName = "";
            }
            if (Plugin.IsDefaultValue(bottPriClass))
            {
                bottPriClass = ReinforcingBarConstants.DefaultBottomPrimaryClass;
            }
            if (Plugin.IsDefaultValue(topSecPrefix))
            {
                topSecPrefix = "";
            }
            if (Plugin.IsDefaultValue(topSecStart))
            {
                topSecStart = ReinforcingBarConstants.DefaultStartNumber;
            }
            if (Plugin.IsDefaultValue(topSecName))
            {
                topSecName = "";
            }
            if (Plugin.IsDefaultValue(topSecClass))
            {
                topSecClass = ReinforcingBarConstants.DefaultTopSecondaryClass;
            }
            if (Plugin.IsDefaultValue(bottSecPrefix))
            {
                bottSecPrefix = "";
            }
            if (Plugin.IsDefaultValue(bottSecStart))
            {
                bottSecStart = ReinforcingBarConstants.DefaultStartNumber;
            }
            if (Plugin.IsDefaultValue(bottSecName))
            {
                bottSecName = "";
            }
            if (Plugin.IsDefaultValue(bottSecClass))
            {
                bottSecClass = ReinforcingBarConstants.DefaultBottomSecondaryClass;
            }
            
        }

        /// <summary>
        /// Writes fallbacks into the given PluginData for four dropdown selectors, using the same
        /// values as SetDefaultPropertyValues: 0 for both secondary definitions, and 1 for
        /// TopAsBott and CoverType. Unlike SetDefaultPropertyValues, it changes the data object
        /// rather than this object's fields.
        /// </summary>
        private void SetDefaultPropertiesToDropDown(PluginData data)
        {
            if (Plugin.IsDefaultValue(data.DefineSecTop))
            {
                data.DefineSecTop = 0;
            }

            if (Plugin.IsDefaultValue(data.DefineSecBott))
            {
                data.DefineSecBott = 0;
            }

            if (Plugin.IsDefaultValue(data.TopAsBott))
            {
                data.TopAsBott = 1;
            }

            if (Plugin.IsDefaultValue(data.CoverType))
            {
                data.CoverType = 1;
            }
        }
    }
}
