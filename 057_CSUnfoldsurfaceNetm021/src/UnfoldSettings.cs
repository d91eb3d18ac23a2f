/*
 * Turns the plugin dialog's StructuresData into typed, normalized settings for an unfold operation
 * and resolves the point and model object the user picked. The constructor copies each dialog
 * field into a property, maps integer option codes onto the nested enums and Tekla weld types, and
 * builds a PartFilter from the name and class lists. It then calls CheckData, which replaces any
 * value the plugin reports as a default with null, an empty string, a localized string or a fixed
 * number. LoadSelection is a separate call that fills SelectedPoint and SelectedObject and clears
 * IsValid when they cannot be resolved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using pelnovel;
using TS = Tekla.Structures;
using TSM = Tekla.Structures.Model;
using TSG = Tekla.Structures.Geometry3d;
using T3D = Tekla.Structures.Model.UI;
using TSD = Tekla.Structures.Dialog;
using TSP = Tekla.Structures.Plugins;
using CS_Unfold_surface_Net_m021;

/// <summary>
/// Read-only settings holder: all properties have protected setters, so code outside the class and
/// its subclasses can only read the values fixed by the constructor and LoadSelection.
/// </summary>
internal class UnfoldSettings
{
    /// <summary>
    /// Keeps the input list passed to LoadSelection; its first entry is read as the picked point
    /// and its second as the picked object's identifier.
    /// </summary>
    private List<TSP.PluginBase.InputDefinition> selectList;
    /// <summary>
    /// Used by CheckData, whose IsDefaultValue calls decide which dialog values count as unset and
    /// must be replaced.
    /// </summary>
    private CSUnfoldsurfaceNetm021Plugin plugin;

    #region Public variables
    // Firs part
    public TSM.Model Model { get; protected set; }
    /// <summary>
    /// Set to true by the constructor; only LoadSelection sets it to false, when the input list is
    /// null or empty, an entry cannot be read, or the point or object does not resolve.
    /// </summary>
    public bool IsValid { get; protected set; }
    /// <summary>
    /// Number of decimals configured for distance units, read once when the settings are built.
    /// </summary>
    public int Decimals { get; protected set; }
    public TSM.ModelObject SelectedObject { get; protected set; }
    public TSG.Point SelectedPoint { get; protected set; }
    #endregion
    
    #region Variables for plugin window
    // Unfold ratio
    public string Profile { get; protected set; }
    public string Prefix { get; protected set; }
    public string Prefix2 { get; protected set; }
    /// <summary>
    /// Nullable so that CheckData can turn a default start number into null, meaning no start
    /// number was given.
    /// </summary>
    public int? StartNumber { get; protected set; }
    public int? StartNumber2 { get; protected set; }
    public string Material { get; protected set; }
    public string Name { get; protected set; }
    /// <summary>
    /// Null after CheckData when the dialog class is a default value or below 1.
    /// </summary>
    public int? Class { get; protected set; }
    public ResultType2 ResultType { get; protected set; }
    public double DistanceOne { get; protected set; }
    public CutMode BigCuts { get; protected set; }
    
    // Unviersal plate
    public bool UnliCreate { get; protected set; }
    public string UnliProfile { get; protected set; }
    public string UnliPrefix { get; protected set; }
    public int UnliStartNumber { get; protected set; }
    public string UnliMaterial { get; protected set; }
    public string UnliName { get; protected set; }
    public int UnliClass { get; protected set; }
    public AttachMode BigAttach { get; protected set; }
    
    // Welding
    public double WeldSizeAbove { get; protected set; }
    public double WeldSizeBelow { get; protected set; }
    public TSM.BaseWeld.WeldTypeEnum WeldTypeAbove { get; protected set; }
    public TSM.BaseWeld.WeldTypeEnum WeldTypeBelow { get; protected set; }
    public double WeldAngleAbove { get; protected set; }
    public double WeldAngleBelow { get; protected set; }
    public int WeldContourAbove { get; protected set; }
    public int WeldContourBelow { get; protected set; }
    public int WeldFinishAbove { get; protected set; }
    public int WeldFinishBelow { get; protected set; }
    public double WeldLengthAbove { get; protected set; }
    public double WeldLengthBelow { get; protected set; }
    public double WeldPitchAbove { get; protected set; }
    public double WeldPitchBelow { get; protected set; }
    public int WeldEdge { get; protected set; }
    public int WeldShop { get; protected set; }
    public double WeldRft { get; protected set; }
    public int WeldStitch { get; protected set; }
    public double WeldEfThroat { get; protected set; }
    public double WeldRootOpening { get; protected set; }


    // Texts
    public string TextAnglePref { get; protected set; }
    public int TextAngleType { get; protected set; }
    public string TextAnglePost { get; protected set; }

    // No bolt plates
    public PartFilter NeighbourFilter { get; protected set; }

    // Negative volumes
    public string NegProfile { get; protected set; }
    public bool NegVolumeOff { get; protected set; }

    // Negative inclinations
    public ProfileCreation ProfilesCreate { get; protected set; }
    public string NeiProfile1 { get; protected set; }
    public double NeiProfile2 { get; protected set; }
    public string NeiPrefix1 { get; protected set; }
    public string NeiPrefix2 { get; protected set; }
    public int NeiStartNumber1 { get; protected set; }
    public int NeiStartNumber2 { get; protected set; }
    public string NeiMaterial { get; protected set; }
    public string NeiName { get; protected set; }
    public int NeiClass { get; protected set; }
    public string NeiUdaPartPos { get; protected set; }
    public string NeiUdaAssPos { get; protected set; }
    public string NeiUdaName { get; protected set; }
    public string NeiUdaProfile { get; protected set; }
    public string NeiUdaClass { get; protected set; }
    public AttachMode NeiAttach { get; protected set; }

    // Create lines
    public bool LevCreate { get; protected set; }
    public string LevProfile { get; protected set; }
    public string LevPrefix { get; protected set; }
    public int LevStartNumber { get; protected set; }
    public string LevMaterial { get; protected set; }
    public int LevClass { get; protected set; }
    public double LevLength { get; protected set; }
    public string LevUda { get; protected set; }
    public bool LevNameType { get; protected set; }
    public string LevName { get; protected set; }
    public ReferenceMode LevRefer { get; protected set; }
    public AttachMode LevAttach { get; protected set; }

    // Create rectangles
    public RecessCalc RecCalculate { get; protected set; }
    public string RecLength { get; protected set; }
    public string RecWidth { get; protected set; }
    public string RecPrefix { get; protected set; }
    public int RecStartNumber { get; protected set; }
    public string RecMaterial { get; protected set; }
    public string RecName { get; protected set; }
    public int RecClass { get; protected set; }
    public double RecOffset { get; protected set; }
    #endregion
    
    /// <summary>
    /// Order matters here: every property is first copied or mapped from data, and only then does
    /// CheckData normalize the values, so the checks see the raw dialog input.
    /// </summary>
    public UnfoldSettings(CSUnfoldsurfaceNetm021Plugin plugin, StructuresData data)
    {
        IsValid = true;

        #region Variables for Object    
        this.plugin = plugin;
        Model = new TSM.Model();

        // Queried from the dialog framework's unit settings, not from data, so it follows the
        // current distance unit configuration.
        Decimals = TSD.FormBase.GetUnitDecimals(TSD.dotdiaUnitTypes_e.distance);
        #endregion
        
        #region Variables for plugin window
        // All unfolds
        Profile = data.plProfile;
        Prefix = data.plPrefix;
        StartNumber = data.plStartNumber;
        Material = data.plMaterial;
        Name = data.plName;
        Class = data.plClass;
        Prefix2 = data.pl2Prefix;
        StartNumber2 = data.pl2StartNumber;
        DistanceOne = data.distanceOne;
        // Dialog code 1 selects Second (enum value 2) and 2 selects First (enum value 1); any
        // other code leaves None.
        ResultType = ResultType2.None;
        if (data.typeResult == 1)
        {
            ResultType = ResultType2.Second;
            // With result type Second the distance from the dialog is discarded, so DistanceOne is
            // 0 whatever was entered.
            DistanceOne = 0;
        }
        else if (data.typeResult == 2)
        {
            ResultType = ResultType2.First;
        }
        // Code 1 maps to Primary, 2 to Secondary, and any other value to None.
        BigCuts = CutMode.None;
        if (data.bigCuts == 1)
        {
            BigCuts = CutMode.Primary;
        }
        else if (data.bigCuts == 2)
        {
            BigCuts = CutMode.Secondary;
        }

        // Universal plate
        UnliCreate = data.unliCreate == 1;
        UnliProfile = data.unliProfile;
        UnliPrefix = data.unliPrefix;
        UnliStartNumber = data.unliStartNumber;
        UnliMaterial = data.unliMaterial;
        UnliName = data.unliName;
        UnliClass = data.unliClass;
        // Only code 1 is mapped, to Start; every other code, including 2, gives None for this
        // attach mode.
        BigAttach = AttachMode.None;
        if (data.bigAttach == 1)
        {
            BigAttach = AttachMode.Start;
        }

        // Welding
        WeldSizeAbove = data.weldingSizeAbove;
        WeldSizeBelow = data.weldingSizeBelow;
        // The dialog stores weld types as integers; IntToWeldTypeEnum turns codes 0 to 26 into the
        // Tekla enum and anything else into WELD_TYPE_NONE.
        WeldTypeAbove = IntToWeldTypeEnum(data.weldingTypeAbove);
        WeldTypeBelow = IntToWeldTypeEnum(data.weldingTypeBelow);
        WeldAngleAbove = data.weldingAngleAbove;
        WeldAngleBelow = data.weldingAngleBelow;
        WeldContourAbove = data.weldingContourAbove;
        WeldContourBelow = data.weldingContourBelow;
        WeldFinishAbove = data.weldingFinishAbove;
        WeldFinishBelow = data.weldingFinishBelow;
        WeldLengthAbove = data.weldingLengthAbove;
        WeldLengthBelow = data.weldingLengthBelow;
        WeldPitchAbove = data.weldingPitchAbove;
        WeldPitchBelow = data.weldingPitchBelow;
        WeldEdge = data.weldingEdge;
        WeldShop = data.weldingShop;
        WeldRft = data.weldingRFT;
        WeldStitch = data.weldingStitch;
        WeldEfThroat = data.weldingEfThroat;
        WeldRootOpening = data.weldingRootOpening;


        // Text
        TextAnglePref = data.textAnglePref;
        TextAnglePost = data.textAnglePost;
        // Only code 1 is kept; any other angle text type code becomes 0.
        TextAngleType = 0;
        if (data.textAngleType == 1)
        {
            TextAngleType = 1;
        }

        // No bolt plates
        NeighbourFilter = new PartFilter(data.nbpFilter,
                                            data.nbpDistance);            
        // Names and classes may be separated by spaces, commas or semicolons. Adjacent separators
        // yield empty entries, for example "A, B" splits into "A", "" and "B".
        string[] namefil = data.nbpNames.Split(new char[] { ' ', ',', ';' });
        string[] klasfil = data.nbpClasses.Split(new char[] { ' ', ',', ';' });
        foreach (string nf in namefil)
        {
            // Empty pieces from the split are skipped so they never become filter entries;
            // duplicates are dropped inside AddName and AddClass.
            if (nf != "")
            {
                NeighbourFilter.AddName(nf);
            }
        }
        foreach (string cf in klasfil)
        {
            if (cf != "")
            {
                NeighbourFilter.AddClass(cf);
            }
        }

        // Negative volumes
        NegProfile = data.neiNegProfile;
        // Inverted flag: NegVolumeOff is true only when the dialog value is 0, so any other value
        // leaves negative volumes enabled.
        NegVolumeOff = data.neiNegVolCreate == 0;

        // Negative inclinations
        ProfilesCreate = ProfileCreation.None;
        // Dialog 1 shows both prefix rows (a pair of profiles), 2 the one-profile fields.
        if (data.neiProfilesCreate == 1)
        {
            ProfilesCreate = ProfileCreation.Double;
        }
        else if (data.neiProfilesCreate == 2)
        {
            ProfilesCreate = ProfileCreation.Single;
        }
        NeiProfile1 = data.neiProfile1;
        NeiProfile2 = data.neiProfile2;
        NeiPrefix1 = data.neiPrefix1;
        NeiPrefix2 = data.neiPrefix2;
        NeiStartNumber1 = data.neiStartNumber1;
        NeiStartNumber2 = data.neiStartNumber2;
        NeiMaterial = data.neiMaterial;
        NeiName = data.neiName;
        NeiClass = data.neiClass;
        NeiUdaPartPos = data.neiUDAPartPos;
        NeiUdaAssPos = data.neiUDAAssPos;
        NeiUdaName = data.neiUDAName;
        NeiUdaProfile = data.neiUDAProfile;
        NeiUdaClass = data.neiUDAClass;
        // Code 1 maps to Start, 2 to End, and any other value to None.
        NeiAttach = AttachMode.None;
        if (data.neiAttach == 1)
        {
            NeiAttach = AttachMode.Start;
        }
        else if (data.neiAttach == 2)
        {
            NeiAttach = AttachMode.End;
        }

        // Create lines
        LevCreate = data.levCreate == 1;
        LevNameType = data.levNameType == 1;
        LevProfile = data.levProfile;
        LevPrefix = data.levPrefix;
        LevStartNumber = data.levStartNumber;
        LevMaterial = data.levMaterial;
        LevClass = data.levClass;
        LevLength = data.levLength;
        LevUda = data.levUDA;
        LevName = data.levName;
        // Dialog codes 1, 2 and 3 map to Start, Middle and End, which hold enum values 0, 1 and 2;
        // any other code gives Unset (3).
        LevRefer = ReferenceMode.Unset;
        if (data.levRefer == 1)
        {
            LevRefer = ReferenceMode.Start;
        }
        else if (data.levRefer == 2)
        {
            LevRefer = ReferenceMode.Middle;
        }
        else if (data.levRefer == 3)
        {
            LevRefer = ReferenceMode.End;
        }
        LevAttach = AttachMode.None;
        if (data.levAttach == 1)
        {
            LevAttach = AttachMode.Start;
        }
        else if (data.levAttach == 2)
        {
            LevAttach = AttachMode.End;
        }

        // Create rectangle
        RecCalculate = RecessCalc.None;
        if (data.recCalculate == 1)
        {
            RecCalculate = RecessCalc.ByLength;
        }
        else if (data.recCalculate == 2)
        {
            RecCalculate = RecessCalc.ByWidth;
        }
        else if (data.recCalculate == 3)
        {
            RecCalculate = RecessCalc.Both;
        }
        RecLength = data.recLength;
        RecWidth = data.recWidth;
        RecPrefix = data.recPrefix;
        RecStartNumber = data.recStartNumber;
        RecMaterial = data.recMaterial;
        RecName = data.recName;
        RecClass = data.recClass;
        RecOffset = data.recOffset;
        #endregion

        // Must run after every property has been assigned above, because it rewrites those
        // properties in place.
        CheckData();
    }

    /// <summary>
    /// Reads the plugin input list: entry 0 must be a point and entry 1 an identifier of a model
    /// object. Any failure leaves IsValid false rather than throwing.
    /// </summary>
    public void LoadSelection(List<TSP.PluginBase.InputDefinition> requestInput)
    {
        try
        {
            selectList = requestInput;
            // A null list marks the settings invalid; the null check further down then also trips,
            // since nothing was selected.
            if (selectList == null)
            {
                IsValid = false;
            }
            // Get objects
            else if (selectList.Count != 0)
            {
                // The as-casts give null when an entry has another type, which the null check
                // below then turns into IsValid false.
                SelectedPoint = requestInput[0].GetInput() as TSG.Point;
                // A list with a single entry throws here when index 1 is read, and the catch block
                // below marks the settings invalid.
                TS.Identifier id = requestInput[1].GetInput() as TS.Identifier;
                // The identifier is resolved against the model created in the constructor; an id
                // that matches nothing leaves SelectedObject null.
                SelectedObject = Model.SelectModelObject(id);                    
            }
            else
            {
                IsValid = false;
            }
            
            // Runs for every branch above, so a selection that only partly resolves is still
            // rejected.
            if (SelectedObject == null || SelectedPoint == null)
            {
                IsValid = false; return;
            }
        }
        catch
        {
            // Any exception while reading or resolving the input is swallowed and reported only
            // through IsValid.
            IsValid = false;
        }
    }

    
    /// <summary>
    /// Normalizes the raw dialog values section by section. Unfold ratio fields left at a default
    /// become null, meaning not set, while the other sections get usable fallbacks: empty strings,
    /// localized strings, start number 1, class 99 (1 for rectangles) or 0 for numbers.
    /// </summary>
    private void CheckData()
    {
        #region Main tab

        #region Unfold Ratio
        // Unfold ratio profile
        string reducedProfile = "";
        bool beforeNumber = true;
        bool hasSeparator = false;
        foreach (char ch in Profile)
        {
            if (!char.IsDigit(ch))
            {
                if (beforeNumber)
                {
                    if (ch != '.' || ch != ',')
                    {
                        reducedProfile += ch;
                        continue;
                    }
                }
            }
            if (char.IsDigit(ch))
            {
                reducedProfile += ch;
                beforeNumber = false;
            }
            else
            {
                // After the first digit, any non-digit other than a single "." or "," ends the
                // scan, and so does a second separator.
                if (ch != '.' && ch != ',' || hasSeparator)
                {
                    break;
                }
                reducedProfile += ch;
                beforeNumber = false;
                hasSeparator = true;
            }
        }
        // The shortened profile is tested for the default value only after trimming, so a default
        // marker is compared in its reduced form.
        Profile = reducedProfile;
        if (plugin.IsDefaultValue(Profile))
        {
            Profile = null;
        }

        // Unfold ratio prefix
        if (plugin.IsDefaultValue(Prefix))
        {
            Prefix = null;
        }
        if (plugin.IsDefaultValue(Prefix2))
        {
            Prefix2 = null;
        }
        // A null start number is replaced by the default constant before the test, so it counts as
        // a default and stays null.
        if (plugin.IsDefaultValue(StartNumber.GetValueOrDefault(Convert.ToInt32(Constants.DEF))))
        {
            StartNumber = null;
        }
        if (plugin.IsDefaultValue(StartNumber2.GetValueOrDefault(Convert.ToInt32(Constants.DEF))))
        {
            StartNumber2 = null;
        }

        // Unfold ratio plate material
        if (plugin.IsDefaultValue(Material))
        {
            Material = null;
        }

        // Unfold ratio plate name
        if (plugin.IsDefaultValue(Name))
        {
            Name = null;
        }

        // Unfold ratio plate class
        if (plugin.IsDefaultValue(Class.GetValueOrDefault(Convert.ToInt32(Constants.DEF))) || Class < 1)
        {
            Class = null;
        }

        // Unfold ratio plate distance ones objects
        if (plugin.IsDefaultValue(DistanceOne))
        {
            DistanceOne = 0;
        }
        #endregion


        #region Universal plate
        // Universal plate profile
        if (plugin.IsDefaultValue(UnliProfile))
        {
            UnliProfile = LocalStrings.GetString(26219);
        }

        // Universal plate prefix
        if (plugin.IsDefaultValue(UnliPrefix))
        {
            UnliPrefix = "";
        }

        // Universal plate start number
        if (plugin.IsDefaultValue(UnliStartNumber))
        {
            UnliStartNumber = 1;
        }

        // Universal plate material                
        if (plugin.IsDefaultValue(UnliMaterial))
        {
            UnliMaterial = "";
        }

        // Universal plate name
        if (plugin.IsDefaultValue(UnliName))
        {
            UnliName = LocalStrings.GetString(26190);
        }

        // Universal plate class
        if (plugin.IsDefaultValue(UnliClass) || UnliClass < 1)
        {
            UnliClass = 99;
        }
        #endregion


        #region Welding
        // Welding plane
        if (plugin.IsDefaultValue(WeldSizeAbove))
        {
            WeldSizeAbove = 0;                
        }
        if (plugin.IsDefaultValue(WeldSizeBelow))
        {
            WeldSizeBelow = 0;
        }
        if (plugin.IsDefaultValue(WeldAngleAbove))
        {
            WeldAngleAbove = 0;                
        }
        if (plugin.IsDefaultValue(WeldAngleBelow))
        {
            WeldAngleBelow = 0;
        }
        if (plugin.IsDefaultValue(WeldContourAbove))
        {
            WeldContourAbove = 0;
        }
        if (plugin.IsDefaultValue(WeldContourBelow))
        {
            WeldContourBelow = 0;
        }
        if (plugin.IsDefaultValue(WeldFinishAbove))
        {
            WeldFinishAbove = 0;
        }
        if (plugin.IsDefaultValue(WeldFinishBelow))
        {
            WeldFinishBelow = 0;
        }
        if (plugin.IsDefaultValue(WeldLengthAbove))
        {
            WeldLengthAbove = 0;
        }
        if (plugin.IsDefaultValue(WeldLengthBelow))
        {
            WeldLengthBelow = 0;
        }
        if (plugin.IsDefaultValue(WeldPitchAbove))
        {
            WeldPitchAbove = 0;
        }
        if (plugin.IsDefaultValue(WeldPitchBelow))
        {
            WeldPitchBelow = 0;
        }
        if (plugin.IsDefaultValue(WeldEdge))
        {
            WeldEdge = 0;
        }
        if (plugin.IsDefaultValue(WeldShop))
        {
            WeldShop = 0;
        }
        if (plugin.IsDefaultValue(WeldRft))
        {
            WeldRft = 0;
        }
        if (plugin.IsDefaultValue(WeldStitch))
        {
            WeldStitch = 0;
        }
        if (plugin.IsDefaultValue(WeldEfThroat))
        {
            WeldEfThroat = 0;
        }
        if (plugin.IsDefaultValue(WeldRootOpening))
        {
            WeldRootOpening = 0;
        }
        #endregion
        

        #region Texts
        // Default angle text prefixes and suffixes become empty strings so they can be
        // concatenated without further checks.
        if (plugin.IsDefaultValue(TextAnglePref))
        {
            TextAnglePref = "";
        }
        if (plugin.IsDefaultValue(TextAnglePost))
        {
            TextAnglePost = "";
        }
        #endregion
        #endregion


        #region Negative volume
        // Negative volume profile
        if (plugin.IsDefaultValue(NegProfile))
        {
            NegProfile = LocalStrings.GetString(26176);
        }
        #endregion


        #region Negative inclination
        // Negative inclination profile
        if (plugin.IsDefaultValue(NeiProfile1))
        {
            NeiProfile1 = LocalStrings.GetString(26176);
        }
        // NeiProfile2 is numeric, so its default becomes 1 rather than a string.
        if (plugin.IsDefaultValue(NeiProfile2))
        {
            NeiProfile2 = 1;
        }

        // Negative inclination prefix
        if (plugin.IsDefaultValue(NeiPrefix1))
        {
            NeiPrefix1 = "";
        }
        if (plugin.IsDefaultValue(NeiPrefix2))
        {
            NeiPrefix2 = "";
        }

        // Negative inclination start number
        if (plugin.IsDefaultValue(NeiStartNumber1))
        {
            NeiStartNumber1 = 1;
        }
        if (plugin.IsDefaultValue(NeiStartNumber2))
        {
            NeiStartNumber2 = 1;
        }

        // Negative inclination plate material
        if (plugin.IsDefaultValue(NeiMaterial))
        {
            NeiMaterial = "";
        }

        // Negative inclination plate name
        if (plugin.IsDefaultValue(NeiName))
        {
            NeiName = LocalStrings.GetString(26236);
        }

        // Negative inclination plate class
        if (plugin.IsDefaultValue(NeiClass) || NeiClass < 1)
        {
            NeiClass = 99;
        }

        // Negative inclination plate UDA part
        if (plugin.IsDefaultValue(NeiUdaPartPos))
        {
            NeiUdaPartPos = "";
        }
        if (plugin.IsDefaultValue(NeiUdaAssPos))
        {
            NeiUdaAssPos = "";
        }
        if (plugin.IsDefaultValue(NeiUdaName))
        {
            NeiUdaName = "";
        }
        if (plugin.IsDefaultValue(NeiUdaProfile))
        {
            NeiUdaProfile = "";
        }
        if (plugin.IsDefaultValue(NeiUdaClass))
        {
            NeiUdaClass = "";
        }
        #endregion


        #region Levels
        // Levels profile
        if (plugin.IsDefaultValue(LevProfile))
        {
            LevProfile = LocalStrings.GetString(26219);
        }

        // Levels prefix
        if (plugin.IsDefaultValue(LevPrefix))
        {
            LevPrefix = LocalStrings.GetString(26213);
        }

        // Levels start number
        if (plugin.IsDefaultValue(LevStartNumber))
        {
            LevStartNumber = 1;
        }

        // Levels plate material
        if (plugin.IsDefaultValue(LevMaterial))
        {
            LevMaterial = "";
        }

        // Levels plate class
        if (plugin.IsDefaultValue(LevClass) || LevClass <= 0)
        {
            LevClass = 99;
        }

        // Levels plate length
        if (plugin.IsDefaultValue(LevLength) || LevLength <= 0)
        {
            LevLength = 10;
        }

        // Levels plate UDA
        if (plugin.IsDefaultValue(LevUda))
        {
            LevUda = "";
        }

        // Levels name
        if (plugin.IsDefaultValue(LevName))
        {
            if (LevNameType)
            {
                LevName = LocalStrings.GetString(26213);
            }
            else
            {
                LevName = LocalStrings.GetString(26211);
            }
        }
        #endregion


        #region Rectangle
        // Rectangle length
        if (plugin.IsDefaultValue(RecLength))
        {
            RecLength = "";
        }

        // Rectangle width
        if (plugin.IsDefaultValue(RecWidth))
        {
            RecWidth = "";
        }

        // Rectangle prefix
        if (plugin.IsDefaultValue(RecPrefix))
        {
            RecPrefix = "";
        }

        // Rectangle start number
        if (plugin.IsDefaultValue(RecStartNumber))
        {
            RecStartNumber = 1;
        }

        // Rectangle plate material
        if (plugin.IsDefaultValue(RecMaterial))
        {
            RecMaterial = "";
        }

        // Rectangle plate name
        if (plugin.IsDefaultValue(RecName))
        {
            RecName = LocalStrings.GetString(26269);
        }

        // Rectangle plate class
        if (plugin.IsDefaultValue(RecClass) || RecClass < 1)
        {
            RecClass = 1;
        }

        // Rectangle plate offset
        if (plugin.IsDefaultValue(RecOffset))
        {
            RecOffset = 0;
        }
        #endregion
    }

    #region Other function
    /// <summary>
    /// Maps dialog weld type codes to the Tekla weld enum one to one, in order from 0 to 26; for
    /// example 1 gives WELD_TYPE_FILLET.
    /// </summary>
    private TSM.BaseWeld.WeldTypeEnum IntToWeldTypeEnum(int a)
    {
        TSM.BaseWeld.WeldTypeEnum result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_NONE;
        switch (a)
        {
            case 0:
                result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_NONE;
                break;
            case 1:
                result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_FILLET;
                break;
            case 2:
                result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_BEVEL_GROOVE_SINGLE_V_BUTT;
                break;
            case 3:
                result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_BEVEL_GROOVE_SINGLE_BEVEL_BUTT;
                break;
            case 4:
                result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_SQUARE_GROOVE_SQUARE_BUTT;
                break;
            case 5:
                result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_SINGLE_V_BUTT_WITH_BROAD_ROOT_FACE;
                break;
            case 6:
                result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_SINGLE_BEVEL_BUTT_WITH_BROAD_ROOT_FACE;
                break;
            case 7:
                result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_U_GROOVE_SINGLE_U_BUTT;
                break;
            case 8:
                result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_J_GROOVE_J_BUTT;
                break;
            case 9:
                result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_FLARE_V_GROOVE;
                break;
            case 10:
                result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_FLARE_BEVEL_GROOVE;
                break;
            case 11:
                result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_EDGE_FLANGE;
                break;
            case 12:
                result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_CORNER_FLANGE;
                break;
            case 13:
                result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_PLUG;
                break;
            case 14:
                result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_BEVEL_BACKING;
                break;
            case 15:
                result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_SPOT;
                break;
            case 16:
                result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_SEAM;
                break;
            case 17:
                result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_SLOT;
                break;
            case 18:
                result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_PARTIAL_PENETRATION_SINGLE_BEVEL_BUTT_PLUS_FILLET;
                break;
            case 19:
                result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_PARTIAL_PENETRATION_SQUARE_GROOVE_PLUS_FILLET;
                break;
            case 20:
                result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_MELT_THROUGH;
                break;
            case 21:
                result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_STEEP_FLANKED_BEVEL_GROOVE_SINGLE_V_BUTT;
                break;
            case 22:
                result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_STEEP_FLANKED_BEVEL_GROOVE_SINGLE_BEVEL_BUTT;
                break;
            case 23:
                result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_EDGE;
                break;
            case 24:
                result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_ISO_SURFACING;
                break;
            case 25:
                result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_FOLD;
                break;
            case 26:
                result = TSM.BaseWeld.WeldTypeEnum.WELD_TYPE_INCLINED;
                break;
            // Codes outside 0 to 26, negative ones included, keep the initial WELD_TYPE_NONE.
            default:
                break;
        }
        return result;
    }
    /// <summary>
    /// Collects part names and classes from the dialog and tests parts against them; Label and
    /// Distance are only stored here for other code to read.
    /// </summary>
    public class PartFilter
    {
        private List<string> nameFilter;
        private List<string> classFilter;

        public string Label { get; protected set; }
        public double Distance { get; protected set; }

        public PartFilter(string label, double distance)
        {
            nameFilter = new List<string>();
            classFilter = new List<string>();

            if (label == "")
                Label = LocalStrings.GetString(26226);
            else
                Label = label;

            // A distance that Compare.LT reports as below zero is clamped to 0, so Distance is
            // never negative.
            if (Compare.LT(distance, 0))
                Distance = 0;
            else
                Distance = distance;
        }
        /// <summary>
        /// Duplicate names are ignored, so each name appears once in the list; comparison is exact
        /// and case sensitive.
        /// </summary>
        public void AddName(string name)
        {
            if (!nameFilter.Contains(name))
            {
                nameFilter.Add(name);
            }
        }
        /// <summary>
        /// Same deduplication as AddName, applied to class strings.
        /// </summary>
        public void AddClass(string className)
        {
            if (!classFilter.Contains(className))
            {
                classFilter.Add(className);
            }
        }

        /// <summary>
        /// With both lists filled, a part must match a name and a class. With only classes, the
        /// class alone decides; with only names, the name alone decides. With both lists empty
        /// nothing matches. For example, names {"BEAM"} and no classes match any part named "BEAM".
        /// </summary>
        public bool Matches(TSM.Part part)
        {
            bool matches = nameFilter.Contains(part.Name) && classFilter.Contains(part.Class);
            if (nameFilter.Count == 0)
            {
                matches |= classFilter.Contains(part.Class);
            }
            else if (classFilter.Count == 0)
            {
                matches |= nameFilter.Contains(part.Name);
            }
            return matches;
        }
    }

    /// <summary>
    /// The constructor maps dialog code 1 to Second and code 2 to First, so the enum values do not
    /// equal the dialog codes.
    /// </summary>
    public enum ResultType2
    {
        None = 0,
        First = 1,
        Second = 2,
    }

    public enum CutMode
    {
        None = 0,
        Primary = 1,
        Secondary = 2,
    }

    /// <summary>
    /// Unset has the highest value here, unlike the other enums, where 0 means None.
    /// </summary>
    public enum ReferenceMode
    {
        Start = 0,
        Middle = 1,
        End = 2,
        Unset = 3,
    }

    public enum ProfileCreation
    {
        None = 0,
        Single = 1,
        Double = 2,
    }

    /// <summary>
    /// The constructor fills NeiAttach and LevAttach with Start or End, but BigAttach only with
    /// None or Start.
    /// </summary>
    public enum AttachMode
    {
        None = 0,
        Start = 1,
        End = 2,
    }

    /// <summary>
    /// Chosen from dialog codes 1 to 3 in the constructor; any other code leaves None.
    /// </summary>
    public enum RecessCalc
    {
        None = 0,
        ByLength = 1,
        ByWidth = 2,
        Both = 3,
    }
    #endregion
}
