/*
 * Holds every setting of a border cladding profile plugin and fills in the values the form reports
 * as default. The constructor copies each value from a PluginData object into private fields,
 * keeps the CSBorderCladdingProfiles form for its IsDefaultValue checks, and leaves the two input
 * points null. SetInputDefinitions must be called next. It reads the start and end points from the
 * plugin inputs and sets InputsValid, then runs initialisation, which swaps default values for
 * fixed numbers, resource strings, or values derived from other settings or from the two points.
 * Readers then get the resolved values through the public getters.
 */
using CS_Border_cladding_profiles_Net_m023;
using System.Collections.Generic;
using Tekla.Structures.Plugins;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

/// <summary>
/// A plain state holder with no base class. Every setting lives in a private field behind a
/// property, so reading a property returns the value last written by the constructor, by
/// initialisation, or by a public setter where one exists.
/// </summary>
class BorderCladdingModel
{
    /// <summary>
    /// Exposed through SettingText, but neither the constructor nor initialisation assigns it, so
    /// it stays null unless a derived class sets it.
    /// </summary>
    string _settingText;
    //----------------- Controls
    int _CB1Main;
    /// <summary>
    /// Together with _CB1Main just above, these are the control switches. _CB1Main is read by
    /// initialisation: the value 1 changes how _CB1a1 and _CB1a2 are defaulted, and 0 or 1 picks
    /// the fallback for _CB1p2Distance. The ten splitting switches, five per group, each fall back
    /// to 0 on their own.
    /// </summary>
    int _CB2Splitting1;
    int _CB2Splitting2;
    int _CB2Splitting3;
    int _CB2Splitting4;
    int _CB2Splitting5;
    int _CB3Splitting1;
    int _CB3Splitting2;
    int _CB3Splitting3;
    int _CB3Splitting4;
    int _CB3Splitting5;
    //----------------- Base CB (edge_profile_1)
    double _CB1H;
    /// <summary>
    /// Base profile dimensions, starting with _CB1H just above, copied from PluginData. Most fall
    /// back to 0 in initialisation, but _CB1h1 and _CB1h2 fall back to 30 and _CB1b1 to 40.
    /// </summary>
    double _CB1V;
    double _CB1TopWidth;
    double _CB1LeftHeight;
    double _CB1LeftInnerHeight;
    double _CB1LeftDownHeight;
    double _CB1BottomLeftWidth;
    double _CB1BottomRightWidth;
    double _CB1RightHeight;
    double _CB1RightTopHeight;
    double _CB1ALength;
    double _CB1BLength;
    double _CB1CLength;
    /// <summary>
    /// _CB1a1 and _CB1a2 are resolved together when _CB1Main is 1, so _CB1a2 can inherit _CB1a1.
    /// For any other _CB1Main each falls back to 0 independently.
    /// </summary>
    double _CB1a1;
    double _CB1a2;
    double _CB1a3;
    double _CB1oh1Overlap;
    double _CB1oh2Overlap;
    double _CB1s1;
    double _CB1s2;
    /// <summary>
    /// _CB1p2Distance is the only base dimension whose fallback depends on _CB1Main: 2 when it is
    /// 0, otherwise 0.
    /// </summary>
    double _CB1p1Distance;
    double _CB1p2Distance;
    double _CB1h1;
    double _CB1h2;
    double _CB1b1;
    double _CB1LeftDWBoffset;
    double _CB1TopDWBoffset;
    /// <summary>
    /// Four profile selectors. Each falls back to 1, not 0, when the form reports it as default.
    /// </summary>
    int _cbProfile_1;
    int _cbProfile_2;
    int _cbProfile_3;
    int _cbProfile_4;
    //----------------- Plates
    double _plate1Thickness;
    /// <summary>
    /// Plate thicknesses, with _plate1Thickness just above, fall back to 1. _plate1Thickness also
    /// feeds the clip thickness fallback, which initialisation resolves after the plates.
    /// </summary>
    double _plate2Thickness;
    double _plate3Thickness;
    double _plate4Thickness;
    double _plate5Thickness;
    //----------------- Profiles Property
    string _profile1PartPrefix;
    /// <summary>
    /// Per-profile settings for five profiles, starting with _profile1PartPrefix above. String
    /// fallbacks come from ResourceDecoder.ResolveString, with one fixed id per kind of value
    /// shared by all five profiles and the clip; finish is the exception. Number fallbacks are 1.
    /// </summary>
    string _profile2PartPrefix;
    string _profile3PartPrefix;
    string _profile4PartPrefix;
    string _profile5PartPrefix;
    int _profile1PartNum;
    int _profile2PartNum;
    int _profile3PartNum;
    int _profile4PartNum;
    int _profile5PartNum;
    string _profile1AssPrefix;
    string _profile2AssPrefix;
    string _profile3AssPrefix;
    string _profile4AssPrefix;
    string _profile5AssPrefix;
    int _profile1AssNum;
    int _profile2AssNum;
    int _profile3AssNum;
    int _profile4AssNum;
    int _profile5AssNum;
    string _profile1Material;
    string _profile2Material;
    string _profile3Material;
    string _profile4Material;
    string _profile5Material;
    string _profile1Name;
    string _profile2Name;
    string _profile3Name;
    string _profile4Name;
    string _profile5Name;
    string _profile1Class;
    string _profile2Class;
    string _profile3Class;
    string _profile4Class;
    string _profile5Class;
    string _profile1UDA;
    string _profile2UDA;
    string _profile3UDA;
    string _profile4UDA;
    string _profile5UDA;
    /// <summary>
    /// initialisation gives the five profile finishes no fallback, so they keep whatever PluginData
    /// supplied.
    /// </summary>
    string _profile1Finish;
    string _profile2Finish;
    string _profile3Finish;
    string _profile4Finish;
    string _profile5Finish;
    /// <summary>
    /// Start and end offsets per profile. Each falls back to 0 on its own.
    /// </summary>
    double _profile1StartOffset;
    double _profile2StartOffset;
    double _profile3StartOffset;
    double _profile4StartOffset;
    double _profile5StartOffset;
    double _profile1EndOffset;
    double _profile2EndOffset;
    double _profile3EndOffset;
    double _profile4EndOffset;
    double _profile5EndOffset;
    //----------------- Division
    double _globalStartOffset;
    /// <summary>
    /// The division along the two input points, with _globalStartOffset just above. When some of
    /// the three are default, initialisation derives them from the others and from a value computed
    /// from the points. In every derived case, start + length + end equals that value.
    /// </summary>
    double _globalLength;
    double _globalEndOffset;
    /// <summary>
    /// Left and right lengths per profile fall back to the same profile's Lmax, which is why the
    /// Lmax fallbacks run first.
    /// </summary>
    double _profile1LeftLength;
    double _profile2LeftLength;
    double _profile3LeftLength;
    double _profile4LeftLength;
    double _profile5LeftLength;
    double _profile1RightLength;
    double _profile2RightLength;
    double _profile3RightLength;
    double _profile4RightLength;
    double _profile5RightLength;
    /// <summary>
    /// Maximum lengths per profile, each with a fallback of 6000.
    /// </summary>
    double _profile1Lmax;
    double _profile2Lmax;
    double _profile3Lmax;
    double _profile4Lmax;
    double _profile5Lmax;
    /// <summary>
    /// Overlaps per profile, each with a fallback of 200. Unlike the fields above, these and the
    /// Llist strings have public setters.
    /// </summary>
    double _profile1Overlap;
    double _profile2Overlap;
    double _profile3Overlap;
    double _profile4Overlap;
    double _profile5Overlap;
    /// <summary>
    /// The Llist strings get no fallback in initialisation and reach the object only through
    /// PluginData or their public setters.
    /// </summary>
    string _profile1Llist;
    string _profile2Llist;
    string _profile3Llist;
    string _profile4Llist;
    string _profile5Llist;
    //----------------- Clip property
    double _clipThickness;
    /// <summary>
    /// Clip settings, with _clipThickness just above, all with public setters. Thickness copies
    /// Plate1Thickness. Strings use the profile resource ids, with a separate id for finish. Counts
    /// fall back to 1, create and type to 0, length to 200, L1 and L2 to 50, and P1 and P2 to 0.
    /// </summary>
    string _clipPartPrefix;
    int _clipPartNum;
    string _clipAssPrefix;
    int _clipAssNum;
    string _clipMaterial;
    string _clipName;
    string _clipClass;
    string _clipUDA;
    string _clipFinish;
    int _clipCreate;
    int _clipType;
    double _clipLength;
    double _clipL1;
    double _clipL2;
    double _clipP1;
    double _clipP2;
    //Input Point
    private Point _P1;
    /// <summary>
    /// _P1 just above and _P2 are the start and end points. They stay null from the constructor
    /// until SetInputDefinitions assigns them, and every global division formula reads both.
    /// </summary>
    private Point _P2;

    //Main
    private List<PluginBase.InputDefinition> Inputs;
    /// <summary>
    /// Exposed as SelectedPart, but nothing in this class assigns it, so it stays null unless a
    /// derived class sets it.
    /// </summary>
    Tekla.Structures.Model.Part Part;
    /// <summary>
    /// Created in the constructor and exposed as TeklaModel.
    /// </summary>
    Tekla.Structures.Model.Model Model;
    /// <summary>
    /// The form is the only source of IsDefaultValue, which initialisation calls for nearly every
    /// setting, so it must not be null when SetInputDefinitions runs.
    /// </summary>
    CSBorderCladdingProfiles form;
    /// <summary>
    /// Set false by the constructor. SetInputDefinitions sets it true and clears it again when the
    /// input list is empty or null or when either input is not a Point.
    /// </summary>
    private bool _inputsValid;
    /// <summary>
    /// _useDefaults and _isReady are set true by the constructor and never changed anywhere in this
    /// class.
    /// </summary>
    private bool _useDefaults;
    private bool _isReady;

    public string SettingText
    {
        get { return this._settingText; }
        protected set { this._settingText = value; }
    }
    /// <summary>
    /// The properties from here through CbProfile4 wrap the control and base profile fields. Their
    /// setters are protected, so only this class or a derived one can change them after
    /// construction.
    /// </summary>
    public int Cb1Main
    {
        get { return this._CB1Main; }
        protected set { this._CB1Main = value; }
    }
    public int Cb2Splitting1
    {
        get { return this._CB2Splitting1; }
        protected set { this._CB2Splitting1 = value; }
    }
    public int Cb2Splitting2
    {
        get { return this._CB2Splitting2; }
        protected set { this._CB2Splitting2 = value; }
    }
    public int Cb2Splitting3
    {
        get { return this._CB2Splitting3; }
        protected set { this._CB2Splitting3 = value; }
    }
    public int Cb2Splitting4
    {
        get { return this._CB2Splitting4; }
        protected set { this._CB2Splitting4 = value; }
    }
    public int Cb2Splitting5
    {
        get { return this._CB2Splitting5; }
        protected set { this._CB2Splitting5 = value; }
    }
    public int Cb3Splitting1
    {
        get { return this._CB3Splitting1; }
        protected set { this._CB3Splitting1 = value; }
    }
    public int Cb3Splitting2
    {
        get { return this._CB3Splitting2; }
        protected set { this._CB3Splitting2 = value; }
    }
    public int Cb3Splitting3
    {
        get { return this._CB3Splitting3; }
        protected set { this._CB3Splitting3 = value; }
    }
    public int Cb3Splitting4
    {
        get { return this._CB3Splitting4; }
        protected set { this._CB3Splitting4 = value; }
    }
    public int Cb3Splitting5
    {
        get { return this._CB3Splitting5; }
        protected set { this._CB3Splitting5 = value; }
    }
    /// <summary>
    /// The Cb1H through Cb1CLength getters return the raw PluginData value until initialisation
    /// runs, and 0 afterwards if the form reported it as default.
    /// </summary>
    public double Cb1H
    {
        get { return this._CB1H; }
        protected set { this._CB1H = value; }
    }
    public double Cb1V
    {
        get { return this._CB1V; }
        protected set { this._CB1V = value; }
    }
    public double Cb1TopWidth
    {
        get { return this._CB1TopWidth; }
        protected set { this._CB1TopWidth = value; }
    }
    public double Cb1LeftHeight
    {
        get { return this._CB1LeftHeight; }
        protected set { this._CB1LeftHeight = value; }
    }
    public double Cb1LeftInnerHeight
    {
        get { return this._CB1LeftInnerHeight; }
        protected set { this._CB1LeftInnerHeight = value; }
    }
    public double Cb1LeftDownHeight
    {
        get { return this._CB1LeftDownHeight; }
        protected set { this._CB1LeftDownHeight = value; }
    }
    public double Cb1BottomLeftWidth
    {
        get { return this._CB1BottomLeftWidth; }
        protected set { this._CB1BottomLeftWidth = value; }
    }
    public double Cb1BottomRightWidth
    {
        get { return this._CB1BottomRightWidth; }
        protected set { this._CB1BottomRightWidth = value; }
    }
    public double Cb1RightHeight
    {
        get { return this._CB1RightHeight; }
        protected set { this._CB1RightHeight = value; }
    }
    public double Cb1RightTopHeight
    {
        get { return this._CB1RightTopHeight; }
        protected set { this._CB1RightTopHeight = value; }
    }
    public double Cb1ALength
    {
        get { return this._CB1ALength; }
        protected set { this._CB1ALength = value; }
    }
    public double Cb1BLength
    {
        get { return this._CB1BLength; }
        protected set { this._CB1BLength = value; }
    }
    public double Cb1CLength
    {
        get { return this._CB1CLength; }
        protected set { this._CB1CLength = value; }
    }
    /// <summary>
    /// Cb1A1 and Cb1A2 are the only pair whose fallbacks depend on each other, and only while
    /// Cb1Main is 1.
    /// </summary>
    public double Cb1A1
    {
        get { return this._CB1a1; }
        protected set { this._CB1a1 = value; }
    }
    public double Cb1A2
    {
        get { return this._CB1a2; }
        protected set { this._CB1a2 = value; }
    }
    public double Cb1A3
    {
        get { return this._CB1a3; }
        protected set { this._CB1a3 = value; }
    }
    public double Cb1Oh1Overlap
    {
        get { return this._CB1oh1Overlap; }
        protected set { this._CB1oh1Overlap = value; }
    }
    public double Cb1Oh2Overlap
    {
        get { return this._CB1oh2Overlap; }
        protected set { this._CB1oh2Overlap = value; }
    }
    public double Cb1S1
    {
        get { return this._CB1s1; }
        protected set { this._CB1s1 = value; }
    }
    public double Cb1S2
    {
        get { return this._CB1s2; }
        protected set { this._CB1s2 = value; }
    }
    public double Cb1P1Distance
    {
        get { return this._CB1p1Distance; }
        protected set { this._CB1p1Distance = value; }
    }
    public double Cb1P2Distance
    {
        get { return this._CB1p2Distance; }
        protected set { this._CB1p2Distance = value; }
    }
    /// <summary>
    /// Cb1H1, Cb1H2 and Cb1B1 are the base dimensions with non-zero fallbacks (30, 30 and 40).
    /// </summary>
    public double Cb1H1
    {
        get { return this._CB1h1; }
        protected set { this._CB1h1 = value; }
    }
    public double Cb1H2
    {
        get { return this._CB1h2; }
        protected set { this._CB1h2 = value; }
    }
    public double Cb1B1
    {
        get { return this._CB1b1; }
        protected set { this._CB1b1 = value; }
    }
    public double Cb1LeftDwbOffset
    {
        get { return this._CB1LeftDWBoffset; }
        protected set { this._CB1LeftDWBoffset = value; }
    }
    public double Cb1TopDwbOffset
    {
        get { return this._CB1TopDWBoffset; }
        protected set { this._CB1TopDWBoffset = value; }
    }
    public int CbProfile1
    {
        get { return this._cbProfile_1; }
        protected set { this._cbProfile_1 = value; }
    }
    public int CbProfile2
    {
        get { return this._cbProfile_2; }
        protected set { this._cbProfile_2 = value; }
    }
    public int CbProfile3
    {
        get { return this._cbProfile_3; }
        protected set { this._cbProfile_3 = value; }
    }
    public int CbProfile4
    {
        get { return this._cbProfile_4; }
        protected set { this._cbProfile_4 = value; }
    }
    /// <summary>
    /// Plate thickness properties, settable only inside this class or a derived one.
    /// Plate1Thickness is read again when ClipThickness is defaulted.
    /// </summary>
    public double Plate1Thickness
    {
        get { return this._plate1Thickness; }
        protected set { this._plate1Thickness = value; }
    }
    public double Plate2Thickness
    {
        get { return this._plate2Thickness; }
        protected set { this._plate2Thickness = value; }
    }
    public double Plate3Thickness
    {
        get { return this._plate3Thickness; }
        protected set { this._plate3Thickness = value; }
    }
    public double Plate4Thickness
    {
        get { return this._plate4Thickness; }
        protected set { this._plate4Thickness = value; }
    }
    public double Plate5Thickness
    {
        get { return this._plate5Thickness; }
        protected set { this._plate5Thickness = value; }
    }

    /// <summary>
    /// The profile identity properties, from part prefix through finish, all have protected
    /// setters. Each group of five is resolved in initialisation in this same order, with no
    /// fallback for the finishes.
    /// </summary>
    public string Profile1PartPrefix
    {
        get { return this._profile1PartPrefix; }
        protected set { this._profile1PartPrefix = value; }
    }
    public string Profile2PartPrefix
    {
        get { return this._profile2PartPrefix; }
        protected set { this._profile2PartPrefix = value; }
    }
    public string Profile3PartPrefix
    {
        get { return this._profile3PartPrefix; }
        protected set { this._profile3PartPrefix = value; }
    }
    public string Profile4PartPrefix
    {
        get { return this._profile4PartPrefix; }
        protected set { this._profile4PartPrefix = value; }
    }
    public string Profile5PartPrefix
    {
        get { return this._profile5PartPrefix; }
        protected set { this._profile5PartPrefix = value; }
    }
    public int Profile1PartNum
    {
        get { return this._profile1PartNum; }
        protected set { this._profile1PartNum = value; }
    }
    public int Profile2PartNum
    {
        get { return this._profile2PartNum; }
        protected set { this._profile2PartNum = value; }
    }
    public int Profile3PartNum
    {
        get { return this._profile3PartNum; }
        protected set { this._profile3PartNum = value; }
    }
    public int Profile4PartNum
    {
        get { return this._profile4PartNum; }
        protected set { this._profile4PartNum = value; }
    }
    public int Profile5PartNum
    {
        get { return this._profile5PartNum; }
        protected set { this._profile5PartNum = value; }
    }
    /// <summary>
    /// Assembly prefixes share one resource id across the five profiles and the clip.
    /// </summary>
    public string Profile1AssPrefix
    {
        get { return this._profile1AssPrefix; }
        protected set { this._profile1AssPrefix = value; }
    }
    public string Profile2AssPrefix
    {
        get { return this._profile2AssPrefix; }
        protected set { this._profile2AssPrefix = value; }
    }
    public string Profile3AssPrefix
    {
        get { return this._profile3AssPrefix; }
        protected set { this._profile3AssPrefix = value; }
    }
    public string Profile4AssPrefix
    {
        get { return this._profile4AssPrefix; }
        protected set { this._profile4AssPrefix = value; }
    }
    public string Profile5AssPrefix
    {
        get { return this._profile5AssPrefix; }
        protected set { this._profile5AssPrefix = value; }
    }
    public int Profile1AssNum
    {
        get { return this._profile1AssNum; }
        protected set { this._profile1AssNum = value; }
    }
    public int Profile2AssNum
    {
        get { return this._profile2AssNum; }
        protected set { this._profile2AssNum = value; }
    }
    public int Profile3AssNum
    {
        get { return this._profile3AssNum; }
        protected set { this._profile3AssNum = value; }
    }
    public int Profile4AssNum
    {
        get { return this._profile4AssNum; }
        protected set { this._profile4AssNum = value; }
    }
    public int Profile5AssNum
    {
        get { return this._profile5AssNum; }
        protected set { this._profile5AssNum = value; }
    }
    /// <summary>
    /// Material, name, class and user attribute strings each use their own resource id, repeated
    /// for the five profiles and the clip.
    /// </summary>
    public string Profile1Material
    {
        get { return this._profile1Material; }
        protected set { this._profile1Material = value; }
    }
    public string Profile2Material
    {
        get { return this._profile2Material; }
        protected set { this._profile2Material = value; }
    }
    public string Profile3Material
    {
        get { return this._profile3Material; }
        protected set { this._profile3Material = value; }
    }
    public string Profile4Material
    {
        get { return this._profile4Material; }
        protected set { this._profile4Material = value; }
    }
    public string Profile5Material
    {
        get { return this._profile5Material; }
        protected set { this._profile5Material = value; }
    }
    public string Profile1Name
    {
        get { return this._profile1Name; }
        protected set { this._profile1Name = value; }
    }
    public string Profile2Name
    {
        get { return this._profile2Name; }
        protected set { this._profile2Name = value; }
    }
    public string Profile3Name
    {
        get { return this._profile3Name; }
        protected set { this._profile3Name = value; }
    }
    public string Profile4Name
    {
        get { return this._profile4Name; }
        protected set { this._profile4Name = value; }
    }
    public string Profile5Name
    {
        get { return this._profile5Name; }
        protected set { this._profile5Name = value; }
    }
    public string Profile1Class
    {
        get { return this._profile1Class; }
        protected set { this._profile1Class = value; }
    }
    public string Profile2Class
    {
        get { return this._profile2Class; }
        protected set { this._profile2Class = value; }
    }
    public string Profile3Class
    {
        get { return this._profile3Class; }
        protected set { this._profile3Class = value; }
    }
    public string Profile4Class
    {
        get { return this._profile4Class; }
        protected set { this._profile4Class = value; }
    }
    public string Profile5Class
    {
        get { return this._profile5Class; }
        protected set { this._profile5Class = value; }
    }
    public string Profile1Uda
    {
        get { return this._profile1UDA; }
        protected set { this._profile1UDA = value; }
    }
    public string Profile2Uda
    {
        get { return this._profile2UDA; }
        protected set { this._profile2UDA = value; }
    }
    public string Profile3Uda
    {
        get { return this._profile3UDA; }
        protected set { this._profile3UDA = value; }
    }
    public string Profile4Uda
    {
        get { return this._profile4UDA; }
        protected set { this._profile4UDA = value; }
    }
    public string Profile5Uda
    {
        get { return this._profile5UDA; }
        protected set { this._profile5UDA = value; }
    }
    /// <summary>
    /// No fallback is applied to these five finishes, so a default finish from PluginData is
    /// returned unchanged.
    /// </summary>
    public string Profile1Finish
    {
        get { return this._profile1Finish; }
        protected set { this._profile1Finish = value; }
    }
    public string Profile2Finish
    {
        get { return this._profile2Finish; }
        protected set { this._profile2Finish = value; }
    }
    public string Profile3Finish
    {
        get { return this._profile3Finish; }
        protected set { this._profile3Finish = value; }
    }
    public string Profile4Finish
    {
        get { return this._profile4Finish; }
        protected set { this._profile4Finish = value; }
    }
    public string Profile5Finish
    {
        get { return this._profile5Finish; }
        protected set { this._profile5Finish = value; }
    }
    /// <summary>
    /// Start and end offsets per profile, each resolved independently to 0 when default.
    /// </summary>
    public double Profile1StartOffset
    {
        get { return this._profile1StartOffset; }
        protected set { this._profile1StartOffset = value; }
    }
    public double Profile2StartOffset
    {
        get { return this._profile2StartOffset; }
        protected set { this._profile2StartOffset = value; }
    }
    public double Profile3StartOffset
    {
        get { return this._profile3StartOffset; }
        protected set { this._profile3StartOffset = value; }
    }
    public double Profile4StartOffset
    {
        get { return this._profile4StartOffset; }
        protected set { this._profile4StartOffset = value; }
    }
    public double Profile5StartOffset
    {
        get { return this._profile5StartOffset; }
        protected set { this._profile5StartOffset = value; }
    }
    public double Profile1EndOffset
    {
        get { return this._profile1EndOffset; }
        protected set { this._profile1EndOffset = value; }
    }
    public double Profile2EndOffset
    {
        get { return this._profile2EndOffset; }
        protected set { this._profile2EndOffset = value; }
    }
    public double Profile3EndOffset
    {
        get { return this._profile3EndOffset; }
        protected set { this._profile3EndOffset = value; }
    }
    public double Profile4EndOffset
    {
        get { return this._profile4EndOffset; }
        protected set { this._profile4EndOffset = value; }
    }
    public double Profile5EndOffset
    {
        get { return this._profile5EndOffset; }
        protected set { this._profile5EndOffset = value; }
    }
    /// <summary>
    /// Before initialisation runs these hold the raw PluginData values. Afterwards they hold the
    /// division derived from the two input points.
    /// </summary>
    public double GlobalStartOffset
    {
        get { return this._globalStartOffset; }
        protected set { this._globalStartOffset = value; }
    }
    public double GlobalLength
    {
        get { return this._globalLength; }
        protected set { this._globalLength = value; }
    }
    public double GlobalEndOffset
    {
        get { return this._globalEndOffset; }
        protected set { this._globalEndOffset = value; }
    }
    /// <summary>
    /// Left and right lengths copy the profile's resolved Lmax when default, so their values after
    /// initialisation depend on Profile1Lmax through Profile5Lmax.
    /// </summary>
    public double Profile1LeftLength
    {
        get { return this._profile1LeftLength; }
        protected set { this._profile1LeftLength = value; }
    }
    public double Profile2LeftLength
    {
        get { return this._profile2LeftLength; }
        protected set { this._profile2LeftLength = value; }
    }
    public double Profile3LeftLength
    {
        get { return this._profile3LeftLength; }
        protected set { this._profile3LeftLength = value; }
    }
    public double Profile4LeftLength
    {
        get { return this._profile4LeftLength; }
        protected set { this._profile4LeftLength = value; }
    }
    public double Profile5LeftLength
    {
        get { return this._profile5LeftLength; }
        protected set { this._profile5LeftLength = value; }
    }
    public double Profile1RightLength
    {
        get { return this._profile1RightLength; }
        protected set { this._profile1RightLength = value; }
    }
    public double Profile2RightLength
    {
        get { return this._profile2RightLength; }
        protected set { this._profile2RightLength = value; }
    }
    public double Profile3RightLength
    {
        get { return this._profile3RightLength; }
        protected set { this._profile3RightLength = value; }
    }
    public double Profile4RightLength
    {
        get { return this._profile4RightLength; }
        protected set { this._profile4RightLength = value; }
    }
    public double Profile5RightLength
    {
        get { return this._profile5RightLength; }
        protected set { this._profile5RightLength = value; }
    }
    /// <summary>
    /// The Lmax values are resolved before the left and right lengths that read them.
    /// </summary>
    public double Profile1Lmax
    {
        get { return this._profile1Lmax; }
        protected set { this._profile1Lmax = value; }
    }
    public double Profile2Lmax
    {
        get { return this._profile2Lmax; }
        protected set { this._profile2Lmax = value; }
    }
    public double Profile3Lmax
    {
        get { return this._profile3Lmax; }
        protected set { this._profile3Lmax = value; }
    }
    public double Profile4Lmax
    {
        get { return this._profile4Lmax; }
        protected set { this._profile4Lmax = value; }
    }
    public double Profile5Lmax
    {
        get { return this._profile5Lmax; }
        protected set { this._profile5Lmax = value; }
    }
    /// <summary>
    /// From here the setters are public, so outside code can overwrite an overlap, Llist or clip
    /// value after initialisation has resolved it. Nothing recomputes dependent values when it
    /// does.
    /// </summary>
    public double Profile1Overlap
    {
        get { return this._profile1Overlap; }
        set { this._profile1Overlap = value; }
    }
    public double Profile2Overlap
    {
        get { return this._profile2Overlap; }
        set { this._profile2Overlap = value; }
    }
    public double Profile3Overlap
    {
        get { return this._profile3Overlap; }
        set { this._profile3Overlap = value; }
    }
    public double Profile4Overlap
    {
        get { return this._profile4Overlap; }
        set { this._profile4Overlap = value; }
    }
    public double Profile5Overlap
    {
        get { return this._profile5Overlap; }
        set { this._profile5Overlap = value; }
    }
    /// <summary>
    /// Llist properties are copied from PluginData and never defaulted here.
    /// </summary>
    public string Profile1Llist
    {
        get { return this._profile1Llist; }
        set { this._profile1Llist = value; }
    }
    public string Profile2Llist
    {
        get { return this._profile2Llist; }
        set { this._profile2Llist = value; }
    }
    public string Profile3Llist
    {
        get { return this._profile3Llist; }
        set { this._profile3Llist = value; }
    }
    public string Profile4Llist
    {
        get { return this._profile4Llist; }
        set { this._profile4Llist = value; }
    }
    public string Profile5Llist
    {
        get { return this._profile5Llist; }
        set { this._profile5Llist = value; }
    }
    /// <summary>
    /// ClipThickness falls back to the resolved Plate1Thickness, not to a fixed number.
    /// </summary>
    public double ClipThickness
    {
        get { return this._clipThickness; }
        set { this._clipThickness = value; }
    }

    public string ClipPartPrefix
    {
        get { return this._clipPartPrefix; }
        set { this._clipPartPrefix = value; }
    }
    public int ClipPartNum
    {
        get { return this._clipPartNum; }
        set { this._clipPartNum = value; }
    }
    public string ClipAssPrefix
    {
        get { return this._clipAssPrefix; }
        set { this._clipAssPrefix = value; }
    }
    public int ClipAssNum
    {
        get { return this._clipAssNum; }
        set { this._clipAssNum = value; }
    }
    public string ClipMaterial
    {
        get { return this._clipMaterial; }
        set { this._clipMaterial = value; }
    }
    public string ClipName
    {
        get { return this._clipName; }
        set { this._clipName = value; }
    }
    public string ClipClass
    {
        get { return this._clipClass; }
        set { this._clipClass = value; }
    }
    public string ClipUda
    {
        get { return this._clipUDA; }
        set { this._clipUDA = value; }
    }
    public string ClipFinish
    {
        get { return this._clipFinish; }
        set { this._clipFinish = value; }
    }
    /// <summary>
    /// ClipCreate and ClipType fall back to 0 when default.
    /// </summary>
    public int ClipCreate
    {
        get { return this._clipCreate; }
        set { this._clipCreate = value; }
    }
    public int ClipType
    {
        get { return this._clipType; }
        set { this._clipType = value; }
    }
    /// <summary>
    /// ClipLength falls back to 200, ClipL1 and ClipL2 to 50, and ClipP1 and ClipP2 to 0.
    /// </summary>
    public double ClipLength
    {
        get { return this._clipLength; }
        set { this._clipLength = value; }
    }
    public double ClipL1
    {
        get { return this._clipL1; }
        set { this._clipL1 = value; }
    }
    public double ClipL2
    {
        get { return this._clipL2; }
        set { this._clipL2 = value; }
    }
    public double ClipP1
    {
        get { return this._clipP1; }
        set { this._clipP1 = value; }
    }
    public double ClipP2
    {
        get { return this._clipP2; }
        set { this._clipP2 = value; }
    }

    /// <summary>
    /// Keeps whatever list SetInputDefinitions received, including null.
    /// </summary>
    public List<PluginBase.InputDefinition> InputDefinitions
    {
        get { return this.Inputs; }
        protected set { this.Inputs = value; }
    }
    /// <summary>
    /// Wraps Part, which stays null within this class.
    /// </summary>
    public Tekla.Structures.Model.Part SelectedPart
    {
        get { return this.Part; }
        protected set { this.Part = value; }
    }
    /// <summary>
    /// Wraps the Model instance created by the constructor.
    /// </summary>
    public Tekla.Structures.Model.Model TeklaModel
    {
        get { return this.Model; }
        protected set { this.Model = value; }
    }
    /// <summary>
    /// StartPoint and EndPoint have public setters. Assigning them after initialisation does not
    /// recompute the global division, which is derived only inside initialisation.
    /// </summary>
    public Point StartPoint
    {
        get { return _P1; }
        set { _P1 = value; }
    }
    public Point EndPoint
    {
        get { return _P2; }
        set { _P2 = value; }
    }
    /// <summary>
    /// The form whose IsDefaultValue drives every fallback in initialisation.
    /// </summary>
    public CSBorderCladdingProfiles CladdingProfiles
    {
        get { return this.form; }
        protected set { this.form = value; }
    }
    /// <summary>
    /// Reports whether SetInputDefinitions found two Point inputs.
    /// </summary>
    public bool InputsValid
    {
        get { return this._inputsValid; }
        protected set { this._inputsValid = value; }
    }
    /// <summary>
    /// UseDefaults and IsReady are set true by the constructor and not changed in this class.
    /// </summary>
    public bool UseDefaults
    {
        get { return this._useDefaults; }
        protected set { this._useDefaults = value; }
    }
    public bool IsReady
    {
        get { return this._isReady; }
        protected set { this._isReady = value; }
    }


    /// <summary>
    /// Copies every setting from PluginData field by field and applies no defaults. Defaults come
    /// later from initialisation, which runs only through SetInputDefinitions. The form passed here
    /// must be the one whose IsDefaultValue should judge these copied values.
    /// </summary>
    public BorderCladdingModel(CSBorderCladdingProfiles form, PluginData data)
    {
        //controls
        this.CladdingProfiles = form;
        // UseDefaults and IsReady start true. InputsValid is set false only after all values are
        // copied.
        this.UseDefaults = true;
        this.IsReady = true;
        // Straight copies, where PluginData names differ only in case or underscores, for example
        // data.cbProfile_1 into CbProfile1 and data.CB1a1 into Cb1A1.
        this.Cb1Main = data.CB1Main;
        this.Cb2Splitting1 = data.CB2Splitting1;
        this.Cb2Splitting2 = data.CB2Splitting2;
        this.Cb2Splitting3 = data.CB2Splitting3;
        this.Cb2Splitting4 = data.CB2Splitting4;
        this.Cb2Splitting5 = data.CB2Splitting5;
        this.Cb3Splitting1 = data.CB3Splitting1;
        this.Cb3Splitting2 = data.CB3Splitting2;
        this.Cb3Splitting3 = data.CB3Splitting3;
        this.Cb3Splitting4 = data.CB3Splitting4;
        this.Cb3Splitting5 = data.CB3Splitting5;
        this.Cb1H = data.CB1H;
        this.Cb1V = data.CB1V;
        this.Cb1TopWidth = data.CB1TopWidth;
        this.Cb1LeftHeight = data.CB1LeftHeight;
        this.Cb1LeftInnerHeight = data.CB1LeftInnerHeight;
        this.Cb1LeftDownHeight = data.CB1LeftDownHeight;
        this.Cb1BottomLeftWidth = data.CB1BottomLeftWidth;
        this.Cb1BottomRightWidth = data.CB1BottomRightWidth;
        this.Cb1RightHeight = data.CB1RightHeight;
        this.Cb1RightTopHeight = data.CB1RightTopHeight;
        this.Cb1ALength = data.CB1ALength;
        this.Cb1BLength = data.CB1BLength;
        this.Cb1CLength = data.CB1CLength;
        this.Cb1A1 = data.CB1a1;
        this.Cb1A2 = data.CB1a2;
        this.Cb1A3 = data.CB1a3;
        this.Cb1Oh1Overlap = data.CB1oh1Overlap;
        this.Cb1Oh2Overlap = data.CB1oh2Overlap;
        this.Cb1S1 = data.CB1s1;
        this.Cb1S2 = data.CB1s2;
        this.Cb1P1Distance = data.CB1p1Distance;
        this.Cb1P2Distance = data.CB1p2Distance;
        this.Cb1H1 = data.CB1h1;
        this.Cb1H2 = data.CB1h2;
        this.Cb1B1 = data.CB1b1;
        this.Cb1LeftDwbOffset = data.CB1LeftDWBoffset;
        this.Cb1TopDwbOffset = data.CB1TopDWBoffset;
        this.CbProfile1 = data.cbProfile_1;
        this.CbProfile2 = data.cbProfile_2;
        this.CbProfile3 = data.cbProfile_3;
        this.CbProfile4 = data.cbProfile_4;
        // Plate thicknesses and all per-profile settings are copied raw, so a value the form
        // counts as default stays in place until initialisation.
        this.Plate1Thickness = data.plate1Thickness;
        this.Plate2Thickness = data.plate2Thickness;
        this.Plate3Thickness = data.plate3Thickness;
        this.Plate4Thickness = data.plate4Thickness;
        this.Plate5Thickness = data.plate5Thickness;
        this.Profile1PartPrefix = data.profile1PartPrefix;
        this.Profile2PartPrefix = data.profile2PartPrefix;
        this.Profile3PartPrefix = data.profile3PartPrefix;
        this.Profile4PartPrefix = data.profile4PartPrefix;
        this.Profile5PartPrefix = data.profile5PartPrefix;
        this.Profile1PartNum = data.profile1PartNum;
        this.Profile2PartNum = data.profile2PartNum;
        this.Profile3PartNum = data.profile3PartNum;
        this.Profile4PartNum = data.profile4PartNum;
        this.Profile5PartNum = data.profile5PartNum;
        this.Profile1AssPrefix = data.profile1AssPrefix;
        this.Profile2AssPrefix = data.profile2AssPrefix;
        this.Profile3AssPrefix = data.profile3AssPrefix;
        this.Profile4AssPrefix = data.profile4AssPrefix;
        this.Profile5AssPrefix = data.profile5AssPrefix;
        this.Profile1AssNum = data.profile1AssNum;
        this.Profile2AssNum = data.profile2AssNum;
        this.Profile3AssNum = data.profile3AssNum;
        this.Profile4AssNum = data.profile4AssNum;
        this.Profile5AssNum = data.profile5AssNum;
        this.Profile1Material = data.profile1Material;
        this.Profile2Material = data.profile2Material;
        this.Profile3Material = data.profile3Material;
        this.Profile4Material = data.profile4Material;
        this.Profile5Material = data.profile5Material;
        this.Profile1Name = data.profile1Name;
        this.Profile2Name = data.profile2Name;
        this.Profile3Name = data.profile3Name;
        this.Profile4Name = data.profile4Name;
        this.Profile5Name = data.profile5Name;
        this.Profile1Class = data.profile1Class;
        this.Profile2Class = data.profile2Class;
        this.Profile3Class = data.profile3Class;
        this.Profile4Class = data.profile4Class;
        this.Profile5Class = data.profile5Class;
        this.Profile1Uda = data.profile1UDA;
        this.Profile2Uda = data.profile2UDA;
        this.Profile3Uda = data.profile3UDA;
        this.Profile4Uda = data.profile4UDA;
        this.Profile5Uda = data.profile5UDA;
        this.Profile1Finish = data.profile1Finish;
        this.Profile2Finish = data.profile2Finish;
        this.Profile3Finish = data.profile3Finish;
        this.Profile4Finish = data.profile4Finish;
        this.Profile5Finish = data.profile5Finish;
        this.Profile1StartOffset = data.profile1StartOffset;
        this.Profile2StartOffset = data.profile2StartOffset;
        this.Profile3StartOffset = data.profile3StartOffset;
        this.Profile4StartOffset = data.profile4StartOffset;
        this.Profile5StartOffset = data.profile5StartOffset;
        this.Profile1EndOffset = data.profile1EndOffset;
        this.Profile2EndOffset = data.profile2EndOffset;
        this.Profile3EndOffset = data.profile3EndOffset;
        this.Profile4EndOffset = data.profile4EndOffset;
        this.Profile5EndOffset = data.profile5EndOffset;
        // The global division values are copied raw here. They only become consistent with the
        // input points once initialisation runs.
        this.GlobalStartOffset = data.globalStartOffset;
        this.GlobalLength = data.globalLength;
        this.GlobalEndOffset = data.globalEndOffset;
        this.Profile1LeftLength = data.profile1LeftLength;
        this.Profile2LeftLength = data.profile2LeftLength;
        this.Profile3LeftLength = data.profile3LeftLength;
        this.Profile4LeftLength = data.profile4LeftLength;
        this.Profile5LeftLength = data.profile5LeftLength;
        this.Profile1RightLength = data.profile1RightLength;
        this.Profile2RightLength = data.profile2RightLength;
        this.Profile3RightLength = data.profile3RightLength;
        this.Profile4RightLength = data.profile4RightLength;
        this.Profile5RightLength = data.profile5RightLength;
        this.Profile1Lmax = data.profile1Lmax;
        this.Profile2Lmax = data.profile2Lmax;
        this.Profile3Lmax = data.profile3Lmax;
        this.Profile4Lmax = data.profile4Lmax;
        this.Profile5Lmax = data.profile5Lmax;
        // From here the copies go through public setters, with the same effect as a plain
        // assignment.
        this.Profile1Overlap = data.profile1Overlap;
        this.Profile2Overlap = data.profile2Overlap;
        this.Profile3Overlap = data.profile3Overlap;
        this.Profile4Overlap = data.profile4Overlap;
        this.Profile5Overlap = data.profile5Overlap;
        this.Profile1Llist = data.profile1Llist;
        this.Profile2Llist = data.profile2Llist;
        this.Profile3Llist = data.profile3Llist;
        this.Profile4Llist = data.profile4Llist;
        this.Profile5Llist = data.profile5Llist;
        this.ClipThickness = data.clipThickness;
        this.ClipPartPrefix = data.clipPartPrefix;
        this.ClipPartNum = data.clipPartNum;
        this.ClipAssPrefix = data.clipAssPrefix;
        this.ClipAssNum = data.clipAssNum;
        this.ClipMaterial = data.clipMaterial;
        this.ClipName = data.clipName;
        this.ClipClass = data.clipClass;
        this.ClipUda = data.clipUDA;
        this.ClipFinish = data.clipFinish;
        this.ClipCreate = data.clipCreate;
        this.ClipType = data.clipType;
        this.ClipLength = data.clipLength;
        this.ClipL1 = data.clipL1;
        this.ClipL2 = data.clipL2;
        this.ClipP1 = data.clipP1;
        this.ClipP2 = data.clipP2;

        // A new Model object is created for each BorderCladdingModel and exposed as TeklaModel.
        this.TeklaModel = new Tekla.Structures.Model.Model();
        // InputsValid stays false until SetInputDefinitions reports otherwise.
        this.InputsValid = false;


        // The points stay null until SetInputDefinitions, which is also the only caller of
        // initialisation. So the global division is never derived from these null values.
        this._P1 = null;
        this._P2 = null;

    }

    /// <summary>
    /// Stores the input list, reads its first two entries as the start and end points, sets
    /// InputsValid, then resolves defaults. There are three outcomes. If both inputs are Points,
    /// InputsValid stays true and initialisation runs. If the list is null or empty, InputsValid is
    /// false, both points become new Point objects, and initialisation still runs. If either input
    /// is not a Point, InputsValid is false and the method returns without resolving any default.
    /// </summary>
    public void SetInputDefinitions(List<PluginBase.InputDefinition> Input)
    {
        this.InputDefinitions = Input;
        // InputsValid is set true first. Only the failing branches below clear it.
        bool isReady = true;
        this.InputsValid = isReady;

        if (this.InputDefinitions != null && this.InputDefinitions.Count != 0)
        {
            // A non-empty list is read at indexes 0 and 1. The as casts give null for any input
            // that is not a Point, and that null is caught just below.
            this.StartPoint = Input[0].GetInput() as Point;
            this.EndPoint = Input[1].GetInput() as Point;
            // Returning here leaves every setting exactly as the constructor copied it, with no
            // defaults applied and StartPoint or EndPoint possibly null.
            if (this.StartPoint == null || this.EndPoint == null)
            {
                this.InputsValid = false;
                return;
            }
        }
        else
        {
            // With no inputs, both points are fresh default Point objects. That lets
            // initialisation run, and the global division is then derived from two identical
            // points.
            this.InputsValid = false;
            this.StartPoint = new Point();
            this.EndPoint = new Point();
        }

        // Reached only when both points are non-null, whether taken from the inputs or created as
        // default Points.
        this.initialisation();
    }

    /// <summary>
    /// Replaces each setting the form reports as default with a fallback, and the order matters.
    /// Cb1Main is resolved before the Cb1A1, Cb1A2 and Cb1P2Distance rules that read it. Lmax comes
    /// before the left and right lengths that copy it, and Plate1Thickness before ClipThickness.
    /// Many checks are while loops ending in break; each runs its body at most once, so it behaves
    /// like an if.
    /// </summary>
    private void initialisation()
    {
        //---!check default------------------
        bool _def01 = this.CladdingProfiles.IsDefaultValue(this.Cb1Main);
        // Cb1Main falls back to 0. That later selects a Cb1P2Distance fallback of 2 if
        // Cb1P2Distance is also default.
        while (_def01 == true)
        {
            this.Cb1Main = 0;
            break;
        }
        bool _def02 = this.CladdingProfiles.IsDefaultValue(this.Cb2Splitting1);
        while (_def02 == true)
        {
            this.Cb2Splitting1 = 0;
            break;
        }
        // The remaining splitting switches and the base dimensions up to Cb1CLength fall back to 0
        // one by one, each independent of the others.
        if (this.CladdingProfiles.IsDefaultValue(this.Cb2Splitting2))
        {
            this.Cb2Splitting2 = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb2Splitting3))
        {
            this.Cb2Splitting3 = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb2Splitting4))
        {
            this.Cb2Splitting4 = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb2Splitting5))
        {
            this.Cb2Splitting5 = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb3Splitting1))
        {
            this.Cb3Splitting1 = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb3Splitting2))
        {
            this.Cb3Splitting2 = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb3Splitting3))
        {
            this.Cb3Splitting3 = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb3Splitting4))
        {
            this.Cb3Splitting4 = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb3Splitting5))
        {
            this.Cb3Splitting5 = 0;
        }
        // These base dimensions are checked before the Cb1Main-dependent rules below, but none of
        // them is read by those rules.
        if (this.CladdingProfiles.IsDefaultValue(this.Cb1H))
        {
            this.Cb1H = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb1V))
        {
            this.Cb1V = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb1TopWidth))
        {
            this.Cb1TopWidth = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb1LeftHeight))
        {
            this.Cb1LeftHeight = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb1LeftInnerHeight))
        {
            this.Cb1LeftInnerHeight = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb1LeftDownHeight))
        {
            this.Cb1LeftDownHeight = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb1BottomLeftWidth))
        {
            this.Cb1BottomLeftWidth = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb1BottomRightWidth))
        {
            this.Cb1BottomRightWidth = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb1RightHeight))
        {
            this.Cb1RightHeight = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb1RightTopHeight))
        {
            this.Cb1RightTopHeight = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb1ALength))
        {
            this.Cb1ALength = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb1BLength))
        {
            this.Cb1BLength = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb1CLength))
        {
            this.Cb1CLength = 0;
        }
        // Runs only when Cb1Main is exactly 1. Both default flags are read before anything
        // changes, so at most one of the three inner blocks runs. Both default gives 0 and 0. Only
        // Cb1A2 default copies Cb1A1, so Cb1A1 = 15 gives Cb1A2 = 15. Only Cb1A1 default sets
        // Cb1A1 to 0 and keeps Cb1A2. Neither default leaves both as given.
        while (this.Cb1Main == 1)
        {
            bool _def03 = this.CladdingProfiles.IsDefaultValue(this.Cb1A1);
            bool _def04 = this.CladdingProfiles.IsDefaultValue(this.Cb1A2);
            while ((_def03 == true) && (_def04 == true))
            {
                this.Cb1A1 = 0;
                // Cb1A2 copies the 0 just written, so both end at 0.
                this.Cb1A2 = this.Cb1A1;
                break;
            }
            while ((_def03 == false) && (_def04 == true))
            {
                this.Cb1A2 = this.Cb1A1;
                break;
            }
            while ((_def03 == true) && (_def04 == false))
            {
                // Cb1A2 is kept as given here, so the pair can end unequal, for example 0 and 20.
                this.Cb1A1 = 0;
                break;
            }
            break;
        }
        // For any Cb1Main other than 1, Cb1A1 and Cb1A2 fall back to 0 independently. The two
        // outer loops test opposite conditions and neither changes Cb1Main, so exactly one of them
        // runs.
        while (this.Cb1Main != 1)
        {
            if (this.CladdingProfiles.IsDefaultValue(this.Cb1A1))
            {
                this.Cb1A1 = 0;
            }
            if (this.CladdingProfiles.IsDefaultValue(this.Cb1A2))
            {
                this.Cb1A2 = 0;
            }
            break;
        }
        // Cb1A3 is resolved independently of Cb1Main.
        if (this.CladdingProfiles.IsDefaultValue(this.Cb1A3))
        {
            this.Cb1A3 = 0;
        }
        // Cb1H1 and Cb1H2 fall back to 30 and Cb1B1 to 40, the only non-zero fallbacks among the
        // base dimensions.
        if (this.CladdingProfiles.IsDefaultValue(this.Cb1H1))
        {
            this.Cb1H1 = 30;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb1H2))
        {
            this.Cb1H2 = 30;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb1B1))
        {
            this.Cb1B1 = 40;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb1LeftDwbOffset))
        {
            this.Cb1LeftDwbOffset = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb1TopDwbOffset))
        {
            this.Cb1TopDwbOffset = 0;
        }
        // The overlap, s and p values of the base profile fall back to 0, except Cb1P2Distance
        // below.
        if (this.CladdingProfiles.IsDefaultValue(this.Cb1Oh1Overlap))
        {
            this.Cb1Oh1Overlap = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb1Oh2Overlap))
        {
            this.Cb1Oh2Overlap = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb1S1))
        {
            this.Cb1S1 = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb1S2))
        {
            this.Cb1S2 = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Cb1P1Distance))
        {
            this.Cb1P1Distance = 0;
        }
        // Cb1P2Distance falls back by mode: 2 when Cb1Main is 0, and 0 when it is 1. For any other
        // Cb1Main value it keeps the 0 written first.
        if (this.CladdingProfiles.IsDefaultValue(this.Cb1P2Distance))
        {
            this.Cb1P2Distance = 0;
            while (this.Cb1Main == 0)
            {
                this.Cb1P2Distance = 2;
                break;
            }
            while (this.Cb1Main == 1)
            {
                this.Cb1P2Distance = 0;
                break;
            }
        }
        // Profile selectors fall back to 1.
        if (this.CladdingProfiles.IsDefaultValue(this.CbProfile1))
        {
            this.CbProfile1 = 1;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.CbProfile2))
        {
            this.CbProfile2 = 1;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.CbProfile3))
        {
            this.CbProfile3 = 1;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.CbProfile4))
        {
            this.CbProfile4 = 1;
        }
        // Plate thicknesses fall back to 1. Plate1Thickness must be resolved here, before
        // ClipThickness copies it near the end.
        if (this.CladdingProfiles.IsDefaultValue(this.Plate1Thickness))
        {
            this.Plate1Thickness = 1;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Plate2Thickness))
        {
            this.Plate2Thickness = 1;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Plate3Thickness))
        {
            this.Plate3Thickness = 1;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Plate4Thickness))
        {
            this.Plate4Thickness = 1;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Plate5Thickness))
        {
            this.Plate5Thickness = 1;
        }
        // Profile part prefixes resolve from resource id 30053, the same id the clip part prefix
        // uses. The text itself comes from ResourceDecoder.
        if (this.CladdingProfiles.IsDefaultValue(this.Profile1PartPrefix))
        {
            this.Profile1PartPrefix = ResourceDecoder.ResolveString(30053);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile2PartPrefix))
        {
            this.Profile2PartPrefix = ResourceDecoder.ResolveString(30053);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile3PartPrefix))
        {
            this.Profile3PartPrefix = ResourceDecoder.ResolveString(30053);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile4PartPrefix))
        {
            this.Profile4PartPrefix = ResourceDecoder.ResolveString(30053);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile5PartPrefix))
        {
            this.Profile5PartPrefix = ResourceDecoder.ResolveString(30053);
        }
        // Part numbers fall back to 1 for each profile.
        if (this.CladdingProfiles.IsDefaultValue(this.Profile1PartNum))
        {
            this.Profile1PartNum = 1;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile2PartNum))
        {
            this.Profile2PartNum = 1;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile3PartNum))
        {
            this.Profile3PartNum = 1;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile4PartNum))
        {
            this.Profile4PartNum = 1;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile5PartNum))
        {
            this.Profile5PartNum = 1;
        }
        // Assembly prefixes use resource id 30055, shared with the clip assembly prefix.
        if (this.CladdingProfiles.IsDefaultValue(this.Profile1AssPrefix))
        {
            this.Profile1AssPrefix = ResourceDecoder.ResolveString(30055);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile2AssPrefix))
        {
            this.Profile2AssPrefix = ResourceDecoder.ResolveString(30055);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile3AssPrefix))
        {
            this.Profile3AssPrefix = ResourceDecoder.ResolveString(30055);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile4AssPrefix))
        {
            this.Profile4AssPrefix = ResourceDecoder.ResolveString(30055);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile5AssPrefix))
        {
            this.Profile5AssPrefix = ResourceDecoder.ResolveString(30055);
        }
        // Assembly numbers fall back to 1 for each profile.
        if (this.CladdingProfiles.IsDefaultValue(this.Profile1AssNum))
        {
            this.Profile1AssNum = 1;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile2AssNum))
        {
            this.Profile2AssNum = 1;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile3AssNum))
        {
            this.Profile3AssNum = 1;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile4AssNum))
        {
            this.Profile4AssNum = 1;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile5AssNum))
        {
            this.Profile5AssNum = 1;
        }
        // Materials use resource id 30049, shared with the clip material.
        if (this.CladdingProfiles.IsDefaultValue(this.Profile1Material))
        {
            this.Profile1Material = ResourceDecoder.ResolveString(30049);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile2Material))
        {
            this.Profile2Material = ResourceDecoder.ResolveString(30049);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile3Material))
        {
            this.Profile3Material = ResourceDecoder.ResolveString(30049);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile4Material))
        {
            this.Profile4Material = ResourceDecoder.ResolveString(30049);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile5Material))
        {
            this.Profile5Material = ResourceDecoder.ResolveString(30049);
        }
        // Names use resource id 30051, shared with the clip name.
        if (this.CladdingProfiles.IsDefaultValue(this.Profile1Name))
        {
            this.Profile1Name = ResourceDecoder.ResolveString(30051);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile2Name))
        {
            this.Profile2Name = ResourceDecoder.ResolveString(30051);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile3Name))
        {
            this.Profile3Name = ResourceDecoder.ResolveString(30051);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile4Name))
        {
            this.Profile4Name = ResourceDecoder.ResolveString(30051);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile5Name))
        {
            this.Profile5Name = ResourceDecoder.ResolveString(30051);
        }
        // Classes use resource id 30065, shared with the clip class.
        if (this.CladdingProfiles.IsDefaultValue(this.Profile1Class))
        {
            this.Profile1Class = ResourceDecoder.ResolveString(30065);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile2Class))
        {
            this.Profile2Class = ResourceDecoder.ResolveString(30065);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile3Class))
        {
            this.Profile3Class = ResourceDecoder.ResolveString(30065);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile4Class))
        {
            this.Profile4Class = ResourceDecoder.ResolveString(30065);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile5Class))
        {
            this.Profile5Class = ResourceDecoder.ResolveString(30065);
        }
        // User attribute strings use resource id 30067, shared with the clip.
        if (this.CladdingProfiles.IsDefaultValue(this.Profile1Uda))
        {
            this.Profile1Uda = ResourceDecoder.ResolveString(30067);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile2Uda))
        {
            this.Profile2Uda = ResourceDecoder.ResolveString(30067);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile3Uda))
        {
            this.Profile3Uda = ResourceDecoder.ResolveString(30067);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile4Uda))
        {
            this.Profile4Uda = ResourceDecoder.ResolveString(30067);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile5Uda))
        {
            this.Profile5Uda = ResourceDecoder.ResolveString(30067);
        }
        // The profile finishes are skipped, so the offsets come straight after the user attribute
        // strings and each falls back to 0.
        if (this.CladdingProfiles.IsDefaultValue(this.Profile1StartOffset))
        {
            this.Profile1StartOffset = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile2StartOffset))
        {
            this.Profile2StartOffset = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile3StartOffset))
        {
            this.Profile3StartOffset = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile4StartOffset))
        {
            this.Profile4StartOffset = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile5StartOffset))
        {
            this.Profile5StartOffset = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile1EndOffset))
        {
            this.Profile1EndOffset = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile2EndOffset))
        {
            this.Profile2EndOffset = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile3EndOffset))
        {
            this.Profile3EndOffset = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile4EndOffset))
        {
            this.Profile4EndOffset = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile5EndOffset))
        {
            this.Profile5EndOffset = 0;
        }
        // Eight blocks cover every default pattern of GlobalStartOffset, GlobalLength and
        // GlobalEndOffset. T below is the value pelnovel.Geo.GetDistanceBeetveenTwoPoints3D
        // returns for StartPoint and EndPoint, recomputed in each block. Each condition is
        // evaluated after earlier blocks have written, so a value written above can also meet a
        // later condition. This first block handles all three default: start 0, end 0, length T.
        while ((this.CladdingProfiles.IsDefaultValue(this.GlobalStartOffset) == true) && (this.CladdingProfiles.IsDefaultValue(this.GlobalLength) == true) && (this.CladdingProfiles.IsDefaultValue(this.GlobalEndOffset) == true))
        {
            this.GlobalStartOffset = 0;
            this.GlobalEndOffset = 0;
            this.GlobalLength = pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(this.StartPoint, this.EndPoint);
            break;
        }
        // Only the start is given. End becomes 0 and length becomes T minus start, so T = 9000
        // with start 500 gives length 8500.
        while ((this.CladdingProfiles.IsDefaultValue(this.GlobalStartOffset) == false) && (this.CladdingProfiles.IsDefaultValue(this.GlobalLength) == true) && (this.CladdingProfiles.IsDefaultValue(this.GlobalEndOffset) == true))
        {
            this.GlobalEndOffset = 0;
            this.GlobalLength = (pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(this.StartPoint, this.EndPoint) - this.GlobalStartOffset);
            break;
        }
        // Only the length is given, and the remainder is split evenly. T = 10000 with length 8000
        // gives start 1000 and end 1000. A length above T gives two equal negative offsets.
        while ((this.CladdingProfiles.IsDefaultValue(this.GlobalStartOffset) == true) && (this.CladdingProfiles.IsDefaultValue(this.GlobalLength) == false) && (this.CladdingProfiles.IsDefaultValue(this.GlobalEndOffset) == true))
        {
            double TLength = pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(this.StartPoint, this.EndPoint);
            this.GlobalStartOffset = ((TLength - this.GlobalLength) * 0.5);
            this.GlobalEndOffset = ((TLength - this.GlobalLength) * 0.5);
            break;
        }
        // Only the end is given. Start becomes 0 and length becomes T minus end.
        while ((this.CladdingProfiles.IsDefaultValue(this.GlobalStartOffset) == true) && (this.CladdingProfiles.IsDefaultValue(this.GlobalLength) == true) && (this.CladdingProfiles.IsDefaultValue(this.GlobalEndOffset) == false))
        {
            this.GlobalStartOffset = 0;
            this.GlobalLength = (pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(this.StartPoint, this.EndPoint) - this.GlobalEndOffset);
            break;
        }
        // Start and length are given, and end takes the remainder. T = 10000, start 500 and length
        // 9000 give end 500. Nothing clamps the result, so start + length above T gives a negative
        // end.
        while ((this.CladdingProfiles.IsDefaultValue(this.GlobalStartOffset) == false) && (this.CladdingProfiles.IsDefaultValue(this.GlobalLength) == false) && (this.CladdingProfiles.IsDefaultValue(this.GlobalEndOffset) == true))
        {
            this.GlobalEndOffset = pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(this.StartPoint, this.EndPoint) - this.GlobalStartOffset - this.GlobalLength;
            break;
        }
        // Length and end are given, and start takes the remainder. T = 10000, length 9000 and end
        // 200 give start 800.
        while ((this.CladdingProfiles.IsDefaultValue(this.GlobalStartOffset) == true) && (this.CladdingProfiles.IsDefaultValue(this.GlobalLength) == false) && (this.CladdingProfiles.IsDefaultValue(this.GlobalEndOffset) == false))
        {
            this.GlobalStartOffset = pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(this.StartPoint, this.EndPoint) - this.GlobalEndOffset - this.GlobalLength;
            break;
        }
        // Start and end are given, and length takes the remainder. T = 10000, start 300 and end
        // 700 give 9300.
        while ((this.CladdingProfiles.IsDefaultValue(this.GlobalStartOffset) == false) && (this.CladdingProfiles.IsDefaultValue(this.GlobalLength) == true) && (this.CladdingProfiles.IsDefaultValue(this.GlobalEndOffset) == false))
        {
            this.GlobalLength = pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(this.StartPoint, this.EndPoint) - this.GlobalStartOffset - this.GlobalEndOffset;
            break;
        }
        // All three are given. The given length is discarded and recomputed from the two offsets,
        // so the offsets win over a length that does not fit T.
        while ((this.CladdingProfiles.IsDefaultValue(this.GlobalStartOffset) == false) && (this.CladdingProfiles.IsDefaultValue(this.GlobalLength) == false) && (this.CladdingProfiles.IsDefaultValue(this.GlobalEndOffset) == false))
        {
            this.GlobalLength = pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(this.StartPoint, this.EndPoint) - this.GlobalStartOffset - this.GlobalEndOffset;
            break;
        }
        // Any of the three still reported as default after the blocks above becomes 0.
        if (this.CladdingProfiles.IsDefaultValue(this.GlobalStartOffset))
        {
            this.GlobalStartOffset = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.GlobalLength))
        {
            this.GlobalLength = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.GlobalEndOffset))
        {
            this.GlobalEndOffset = 0;
        }

        // Lmax falls back to 6000 per profile. This must come before the left and right length
        // fallbacks, which copy it.
        if (this.CladdingProfiles.IsDefaultValue(this.Profile1Lmax))
        {
            this.Profile1Lmax = 6000;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile2Lmax))
        {
            this.Profile2Lmax = 6000;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile3Lmax))
        {
            this.Profile3Lmax = 6000;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile4Lmax))
        {
            this.Profile4Lmax = 6000;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile5Lmax))
        {
            this.Profile5Lmax = 6000;
        }
        // Overlaps fall back to 200 per profile.
        if (this.CladdingProfiles.IsDefaultValue(this.Profile1Overlap))
        {
            this.Profile1Overlap = 200;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile2Overlap))
        {
            this.Profile2Overlap = 200;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile3Overlap))
        {
            this.Profile3Overlap = 200;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile4Overlap))
        {
            this.Profile4Overlap = 200;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile5Overlap))
        {
            this.Profile5Overlap = 200;
        }
        // Left lengths copy the resolved Lmax of the same profile. A default Profile1Lmax and
        // Profile1LeftLength both end at 6000, while a given Profile1Lmax of 4500 gives a default
        // left length of 4500.
        if (this.CladdingProfiles.IsDefaultValue(this.Profile1LeftLength))
        {
            this.Profile1LeftLength = this.Profile1Lmax;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile2LeftLength))
        {
            this.Profile2LeftLength = this.Profile2Lmax;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile3LeftLength))
        {
            this.Profile3LeftLength = this.Profile3Lmax;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile4LeftLength))
        {
            this.Profile4LeftLength = this.Profile4Lmax;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile5LeftLength))
        {
            this.Profile5LeftLength = this.Profile5Lmax;
        }
        // Right lengths follow the same rule, so a profile with both lengths default gets the same
        // value on each side.
        if (this.CladdingProfiles.IsDefaultValue(this.Profile1RightLength))
        {
            this.Profile1RightLength = this.Profile1Lmax;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile2RightLength))
        {
            this.Profile2RightLength = this.Profile2Lmax;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile3RightLength))
        {
            this.Profile3RightLength = this.Profile3Lmax;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile4RightLength))
        {
            this.Profile4RightLength = this.Profile4Lmax;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.Profile5RightLength))
        {
            this.Profile5RightLength = this.Profile5Lmax;
        }

        // ClipThickness copies the already-resolved Plate1Thickness, so a default clip with a
        // default first plate gets 1.
        if (this.CladdingProfiles.IsDefaultValue(this.ClipThickness))
        {
            this.ClipThickness = this.Plate1Thickness;
        }
        // Clip strings use the same resource ids as the matching profile strings: 30053, 30055,
        // 30049, 30051, 30065 and 30067.
        if (this.CladdingProfiles.IsDefaultValue(this.ClipPartPrefix))
        {
            this.ClipPartPrefix = ResourceDecoder.ResolveString(30053);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.ClipPartNum))
        {
            this.ClipPartNum = 1;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.ClipAssPrefix))
        {
            this.ClipAssPrefix = ResourceDecoder.ResolveString(30055);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.ClipAssNum))
        {
            this.ClipAssNum = 1;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.ClipMaterial))
        {
            this.ClipMaterial = ResourceDecoder.ResolveString(30049);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.ClipName))
        {
            this.ClipName = ResourceDecoder.ResolveString(30051);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.ClipClass))
        {
            this.ClipClass = ResourceDecoder.ResolveString(30065);
        }
        if (this.CladdingProfiles.IsDefaultValue(this.ClipUda))
        {
            this.ClipUda = ResourceDecoder.ResolveString(30067);
        }
        // The clip finish uses its own id, 30087. No profile finish has a fallback.
        if (this.CladdingProfiles.IsDefaultValue(this.ClipFinish))
        {
            this.ClipFinish = ResourceDecoder.ResolveString(30087);
        }
        // ClipCreate and ClipType fall back to 0.
        if (this.CladdingProfiles.IsDefaultValue(this.ClipCreate))
        {
            this.ClipCreate = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.ClipType))
        {
            this.ClipType = 0;
        }
        // ClipLength falls back to 200, and ClipL1 and ClipL2 to 50.
        if (this.CladdingProfiles.IsDefaultValue(this.ClipLength))
        {
            this.ClipLength = 200;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.ClipL1))
        {
            this.ClipL1 = 50;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.ClipL2))
        {
            this.ClipL2 = 50;
        }
        // ClipP1 and ClipP2 fall back to 0, the last fallbacks applied.
        if (this.CladdingProfiles.IsDefaultValue(this.ClipP1))
        {
            this.ClipP1 = 0;
        }
        if (this.CladdingProfiles.IsDefaultValue(this.ClipP2))
        {
            this.ClipP2 = 0;
        }
    }
}
