/*
 * Holds the settings for dimensioning a top view as one shared instance and moves them between
 * memory and a definition file through pelnovel.Settings. Callers get the instance from
 * GetInstance, call ReadFromFile to fill the properties from the file or from built-in defaults,
 * and call SaveToFile to write them back. Scalar values are stored under fixed keys. Each of the
 * four string lists is stored one entry per key, where the key is a prefix plus an index. The
 * Settings object is created on first use and shared by both methods, so they always act on the
 * same file object.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Dialog;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Solid;
using Tekla.Structures.Datatype;
using Microsoft.Win32;
using System.Windows.Forms.Design;
using DrawTools.Core;

namespace DrawTools
{
  public class DimTopViewDefs : DrawingDefinerDefBase
  {
    private static DimTopViewDefs _instance = null;

    /// <summary>
    /// Creates the instance on the first call and returns that same instance on every later call,
    /// so all callers read and change one set of values.
    /// </summary>
    public static DimTopViewDefs GetInstance()
    {
      if (_instance == null)
        _instance = new DimTopViewDefs();

      return _instance;
    }

    /// <summary>
    /// The settings object is built with the fixed file name on first access and then reused, so
    /// the Open, Read, Write and Save calls in both methods share it.
    /// </summary>
    public override pelnovel.Settings Settings
    {
      get
      {
        if( this.settings == null )
        {
          this.settings = new pelnovel.Settings("TS20_DR001_Drawing_definer.def");
        }
        return this.settings;
      }
    }

    public string ProgramName
    {
      get
      {
        return programName;
      }
      set
      {
        //Do not change any values
      }
    }

    /// <summary>
    /// A fixed value: the setter ignores its input, and ReadFromFile never reads this key back, so
    /// SaveToFile only writes it out.
    /// </summary>
    string programName = "DR001 TS21.0";

    public string VersionNumber
    {
      get
      {
        return versionNumber;
      }
      set
      {
      }
    }
    string versionNumber = "1.2";

    public string NameOfTopView
    {
      get { return nameOfTopView; }
      set { nameOfTopView = value; }
    }
    string nameOfTopView;

    public double DistanceDimLinePrimary
    {
      get { return distanceDimLinePrimary; }
      set { distanceDimLinePrimary = value; }
    }
    double distanceDimLinePrimary;

    public double DistanceDimLineSecondary
    {
      get { return distanceDimLineSecondary; }
      set { distanceDimLineSecondary = value; }
    }
    double distanceDimLineSecondary;

    public double DistanceDimLineInsert
    {
      get { return distanceDimLineInsert; }
      set { distanceDimLineInsert = value; }
    }
    double distanceDimLineInsert;

    public bool DimAllInserts
    {
      get { return dimAllInserts; }
      set { dimAllInserts = value; }
    }
    bool dimAllInserts;

    public bool DimInsertIfInMiddleOfTopView
    {
      get { return dimInsertIfInMiddleOfTopView; }
      set { dimInsertIfInMiddleOfTopView = value; }
    }
    bool dimInsertIfInMiddleOfTopView;


    public bool DimInsertToCastAndMoldSide
    {
      get { return dimInsertToCastAndMoldSide; }
      set { dimInsertToCastAndMoldSide = value; }
    }
    bool dimInsertToCastAndMoldSide;

    public bool DrawDimlinesMatSteel
    {
      get { return drawDimlinesMatSteel; }
      set { drawDimlinesMatSteel = value; }
    }
    bool drawDimlinesMatSteel;

    public bool DrawDimlinesMatOthers
    {
      get { return drawDimlinesMatOthers; }
      set { drawDimlinesMatOthers = value; }
    }
    bool drawDimlinesMatOthers;

    public bool DrawDimlinesMatConcrete
    {
      get { return drawDimlinesMatConcrete; }
      set { drawDimlinesMatConcrete = value; }
    }
    bool drawDimlinesMatConcrete;

    public bool DrawDimlinesTotal
    {
      get { return drawDimlinesTotal; }
      set { drawDimlinesTotal = value; }
    }
    bool drawDimlinesTotal;

    public double StartDistanceHorizontalDimensionLineBottom
    {
      get { return startDistanceHorizontalDimensionLineBottom; }
      set { startDistanceHorizontalDimensionLineBottom = value; }
    }
    double startDistanceHorizontalDimensionLineBottom;

    public double StepDistanceHorizontalDimensionLine
    {
      get { return stepDistanceHorizontalDimensionLine; }
      set { stepDistanceHorizontalDimensionLine = value; }
    }
    double stepDistanceHorizontalDimensionLine;

    public int NoDimLineIfDistanceSmallerThan
    {
      get { return noDimLineIfDistanceSmallerThan; }
      set { noDimLineIfDistanceSmallerThan = value; }
    }
    int noDimLineIfDistanceSmallerThan;

    /// <summary>
    /// Each list is paired with the key prefix constant declared after it. SaveToFile adds an index
    /// to that prefix to form one key per entry, and ReadFromFile passes the same prefix to
    /// GetDimList.
    /// </summary>
    public List< string > lstDimIgnore = new List<string>();

    const string VALUE_STR_DIM_REF_IGNORE = "valueStrDimRefIgnore";
    public List< string > lstDimMiddleRef = new List<string>();

    const string VALUE_STR_DIM_MIDDLE_REF = "valueStrDimInsertRef";
    public List< string > lstPrefixForGroupingParts = new List<string>();

    const string VALUE_STR_PREFIX_GROUP_PART = "valuePrefixGroupingParts";
    public List< string > lstDimLineSettings = new List<string>();

    const string VALUE_STR_DIMLINE_SETTINGS = "valueStrDimLineSettings";

    public int DimLineDimensionType
    {
      get { return dimLineDimensionType; }
      set { dimLineDimensionType = value; }
    }
    int dimLineDimensionType;


    public bool UseSelectionfilterInsteadOfName
    {
      get { return useSelectionfilterInsteadOfName; }
      set { useSelectionfilterInsteadOfName = value; }
    }

    protected bool useSelectionfilterInsteadOfName;

    /// <summary>
    /// Opens the settings, writes every scalar property under its key, writes the list entries,
    /// then saves. It returns true whenever no exception is thrown, because no write result is
    /// checked.
    /// </summary>
    public bool SaveToFile()
    {
      this.Settings.Open();

      this.Settings.Write( "ProgramName", this.programName );
      this.Settings.Write( "VersionNumber", this.versionNumber );

      // The key for the view name comes from EmbeddedStringTable.LookupString(33336). ReadFromFile
      // uses the same lookup, so the two calls must stay matched.
      this.Settings.Write( EmbeddedStringTable.LookupString( 33336 ), this.NameOfTopView );

      this.Settings.Write( "VALUE_DISTANCE_DIMLINE_SUMMATION", this.DistanceDimLinePrimary );
      this.Settings.Write( "VALUE_DISTANCE_DIMLINE_INNER_PARTS", this.DistanceDimLineSecondary );
      this.Settings.Write( "VALUE_DISTANCE_DIMLINE_INSERTS", this.DistanceDimLineInsert );

      this.Settings.Write( "VALUE_MEASURE_ALL_INSERT", this.DimAllInserts );
      this.Settings.Write( "VALUE_MEASURE_MIDDLE_INSERT", this.DimInsertIfInMiddleOfTopView );
      this.Settings.Write( "VALUE_MEASURE_CAST_AND_MOLD", this.DimInsertToCastAndMoldSide );

      this.Settings.Write( "VALUE_MEASURE_MAT_STEEL", this.DrawDimlinesMatSteel );
      this.Settings.Write( "VALUE_MEASURE_MAT_OTHERS", this.DrawDimlinesMatOthers );
      this.Settings.Write( "VALUE_MEASURE_MAT_CONCRETE", this.DrawDimlinesMatConcrete );
      this.Settings.Write( "VALUE_MEASURE_BOTTOM", this.DrawDimlinesTotal );

      this.Settings.Write( "VALUE_DISTANCE_HORIZONTAL_DIMENSION_START", this.StartDistanceHorizontalDimensionLineBottom );
      this.Settings.Write( "VALUE_DISTANCE_HORIZONTAL_DIMENSION_STEP", this.StepDistanceHorizontalDimensionLine );
      this.Settings.Write( "VALUE_NO_DIMLINE_IF_DISTANCE_SMALLER_THAN", this.NoDimLineIfDistanceSmallerThan );

      this.Settings.Write( "VALUE_DIMLINE_DIMENSION_TYPE", this.DimLineDimensionType );

      this.Settings.Write( "value_use_selectionfilter", this.UseSelectionfilterInsteadOfName );

      // An index i is written only when it is below both numDimRefs and the list's count, so
      // entries at or past numDimRefs are never saved. The key is the prefix followed by i
      // formatted with the string from LookupString(36642). For example, with three entries in
      // lstDimIgnore and numDimRefs above three, keys are written for indexes 0, 1 and 2, and the
      // loop then runs on without writing more.
      string pkey = "";
      for( int i = 0; i < numDimRefs; i++ )
      {
        if( this.lstDimIgnore.Count > i )
        {
          pkey = VALUE_STR_DIM_REF_IGNORE + i.ToString( EmbeddedStringTable.LookupString( 36642 ) );
          this.Settings.Write( pkey, this.lstDimIgnore[ i ] );
        }
      }

      for( int i = 0; i < numDimRefs; i++ )
      {
        if( this.lstDimMiddleRef.Count > i )
        {
          pkey = VALUE_STR_DIM_MIDDLE_REF + i.ToString( EmbeddedStringTable.LookupString( 36642 ) );
          this.Settings.Write( pkey, this.lstDimMiddleRef[ i ] );
        }
      }

      for( int i = 0; i < numDimRefs; i++ )
      {
        if( this.lstPrefixForGroupingParts.Count > i )
        {
          pkey = VALUE_STR_PREFIX_GROUP_PART + i.ToString( EmbeddedStringTable.LookupString( 36642 ) );
          this.Settings.Write( pkey, this.lstPrefixForGroupingParts[ i ] );
        }
      }

      for( int i = 0; i < numDimRefs; i++ )
      {
        if( this.lstDimLineSettings.Count > i )
        {
          pkey = VALUE_STR_DIMLINE_SETTINGS + i.ToString( EmbeddedStringTable.LookupString( 36642 ) );
          this.Settings.Write( pkey, this.lstDimLineSettings[ i ] );
        }
      }

      this.Settings.Save();
      return true;
    }

    /// <summary>
    /// The handleFile flag decides whether HandleSettingFile runs, and that call's result alone
    /// decides whether the four lists come from the file. Every scalar property is read either way,
    /// each with the literal shown here as its default.
    /// </summary>
    public override bool ReadFromFile( bool handleFile )
    {
      bool hasSettingFile = false;
      // When handleFile is false, hasSettingFile stays false. The lists are then reset to the
      // built-in defaults below, even if the file holds list entries.
      if( handleFile == true )
      {
        hasSettingFile = this.HandleSettingFile();
      }

      this.Settings.Open();

      this.NameOfTopView = this.Settings.Read( EmbeddedStringTable.LookupString( 33336 ), "top_view" );

      this.DistanceDimLinePrimary = this.Settings.Read( "VALUE_DISTANCE_DIMLINE_SUMMATION", 20 );
      this.DistanceDimLineSecondary = this.Settings.Read( "VALUE_DISTANCE_DIMLINE_INNER_PARTS", 5 );
      this.DistanceDimLineInsert = this.Settings.Read( "VALUE_DISTANCE_DIMLINE_INSERTS", 5 );

      this.DimAllInserts = this.Settings.Read( "VALUE_MEASURE_ALL_INSERT", true );
      this.DimInsertIfInMiddleOfTopView = this.Settings.Read( "VALUE_MEASURE_MIDDLE_INSERT", true );
      this.DimInsertToCastAndMoldSide = this.Settings.Read( "VALUE_MEASURE_CAST_AND_MOLD", false );
      this.DrawDimlinesMatSteel = this.Settings.Read( "VALUE_MEASURE_MAT_STEEL", true );
      this.DrawDimlinesMatOthers = this.Settings.Read( "VALUE_MEASURE_MAT_OTHERS", true );
      this.DrawDimlinesMatConcrete = this.Settings.Read( "VALUE_MEASURE_MAT_CONCRETE", true );
      this.DrawDimlinesTotal = this.Settings.Read( "VALUE_MEASURE_BOTTOM", true );

      this.StartDistanceHorizontalDimensionLineBottom = this.Settings.Read( "VALUE_DISTANCE_HORIZONTAL_DIMENSION_START", 15 );

      this.StepDistanceHorizontalDimensionLine = this.Settings.Read( "VALUE_DISTANCE_HORIZONTAL_DIMENSION_STEP", 6.5 );

      this.NoDimLineIfDistanceSmallerThan = this.Settings.Read( "VALUE_NO_DIMLINE_IF_DISTANCE_SMALLER_THAN", 36 );

      this.DimLineDimensionType = this.Settings.Read( "VALUE_DIMLINE_DIMENSION_TYPE", 0 );

      this.UseSelectionfilterInsteadOfName = this.Settings.Read( "value_use_selectionfilter", false );

      // Each list is passed by ref with the same key prefix that SaveToFile uses, so the saved
      // entries are read back into their matching list.
      if( hasSettingFile )
      {
        this.GetDimList( VALUE_STR_DIM_REF_IGNORE, ref lstDimIgnore );
        this.GetDimList( VALUE_STR_DIM_MIDDLE_REF, ref lstDimMiddleRef );
        this.GetDimList( VALUE_STR_PREFIX_GROUP_PART, ref lstPrefixForGroupingParts );
        this.GetDimList( VALUE_STR_DIMLINE_SETTINGS, ref lstDimLineSettings );
        return true;
      }

      // Without a setting file, each list is cleared before its two default entries are added, so
      // repeated calls do not pile up duplicates.
      lstDimIgnore.Clear();
      lstDimMiddleRef.Clear();
      lstPrefixForGroupingParts.Clear();
      lstDimLineSettings.Clear();
      lstDimIgnore.Add( "Connect plate" );
      lstDimIgnore.Add( "Base Plate" );
      lstDimMiddleRef.Add( "HiltiAnchor" );
      lstDimMiddleRef.Add( "Column insert:INS-B-01.01" );
      lstPrefixForGroupingParts.Add( "FndIns" );
      lstPrefixForGroupingParts.Add( "PCCol" );
      lstDimLineSettings.Add( "0.1,0,0,0" );
      lstDimLineSettings.Add( "0,0.1,0,0" );

      // Returns true on both paths; the result of HandleSettingFile only changes where the lists
      // come from.
      return true;
    }

  } // -- end class - DimTopViewDefs --

} // -- end namespace - DrawTools --
