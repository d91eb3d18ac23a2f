/*
 * Holds the grid-dimension settings as one shared instance and stores them in a definition file
 * through pelnovel.Settings. GridDimCommand gets the instance and calls ReadFromFile, then
 * SaveToFile, when it is built. It then reads these properties while it moves grid marks, widens
 * the view and places dimension sets. Each property maps to one fixed key.
 */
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
  public class GridDimDefs : DrawingDefinerDefBase
  {
    private static GridDimDefs _instance = null;

    /// <summary>
    /// Created on the first call and returned on every later call, so the command and any other
    /// caller share the same values.
    /// </summary>
    public static GridDimDefs GetInstance()
    {
      if (_instance == null)
        _instance = new GridDimDefs();

      return _instance;
    }

    /// <summary>
    /// Built once with the fixed file name and reused by both SaveToFile and ReadFromFile.
    /// </summary>
    public override pelnovel.Settings Settings
    {
      get
      {
        if( this.settings == null )
        {
          this.settings = new pelnovel.Settings("TS20_DR035_VER1-2.def");
        }
        return this.settings;
      }
    }

    /// <summary>
    /// SaveToFile writes this value, but ReadFromFile never reads it, and the setter keeps it
    /// fixed.
    /// </summary>
    string programName = "DR035 TS20.0";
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

    string versionNumber = "1.2";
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

    string nameOfFrontView;
    public string NameOfFrontView
    {
      get { return nameOfFrontView; }
      set { nameOfFrontView = value; }
    }


    /// <summary>
    /// GridDimCommand compares this distance with the X gap between the assembly and the view
    /// restriction box; MinFreeSpaceToGridHor plays the same part for the Y gap.
    /// </summary>
    int minFreeSpaceToGrid;
    public int MinFreeSpaceToGrid
    {
      get { return minFreeSpaceToGrid; }
      set { minFreeSpaceToGrid = value; }
    }

    double minFreeSpaceToGridHor;
    public double MinFreeSpaceToGridHor
    {
      get { return minFreeSpaceToGridHor; }
      set { minFreeSpaceToGridHor = value; }
    }
    
    
    /// <summary>
    /// GridDimCommand multiplies this by the view scale to get the offset of the dimension set
    /// placed below; HorDistanceVertDimLineGrid is used the same way for the set placed to the
    /// left.
    /// </summary>
    double distanceDimLineGrid;
    public double DistanceDimLineGrid
    {
      get { return distanceDimLineGrid; }
      set { distanceDimLineGrid = value; }
    }

    double horDistanceVertDimLineGrid;
    public double HorDistanceVertDimLineGrid
    {
      get { return horDistanceVertDimLineGrid; }
      set { horDistanceVertDimLineGrid = value; }
    }

    /// <summary>
    /// GridDimCommand adds this to the larger of the two dimension distances to get the grid's
    /// offset at the start of the line.
    /// </summary>
    public int OffsetGridMark
    {
      get { return offsetGridMark; }
      set { offsetGridMark = value; }
    }
    int offsetGridMark;

    public bool SaveToFile()
    {
      this.Settings.Open();

      this.Settings.Write( "ProgramName", this.programName );
      this.Settings.Write( "VersionNumber", this.versionNumber );
      this.Settings.Write( "TXT_FRONT_VIEW", this.NameOfFrontView );
      this.Settings.Write( "VALUE_SPACE_TO_VIEW_FRAME", this.MinFreeSpaceToGrid );
      this.Settings.Write( "VALUE_SPACE_TO_VIEW_FRAME_HOR", this.MinFreeSpaceToGridHor );
      this.Settings.Write( "VALUE_DIMLINE_DISTANCE", this.DistanceDimLineGrid );
      this.Settings.Write( "VALUE_DIMLINE_DISTANCE_HOR", this.HorDistanceVertDimLineGrid );
      this.Settings.Write( "ValueOffsetGridMarkI", this.OffsetGridMark );

      this.Settings.Save();
      return true;
    }
    /// <summary>
    /// HandleSettingFile runs only when handleFile is true, and its result is ignored. Every
    /// property is then read with its default: "front_view", 500, 500, 12.5, 12.5 and 5.
    /// </summary>
    public override bool ReadFromFile( bool handleFile )
    {
      if( handleFile == true )
      {
        this.HandleSettingFile();
      }

      this.Settings.Open();

      this.NameOfFrontView = this.Settings.Read( "TXT_FRONT_VIEW", "front_view" );
      this.MinFreeSpaceToGrid = this.Settings.Read( "VALUE_SPACE_TO_VIEW_FRAME", 500 );
      this.MinFreeSpaceToGridHor = this.Settings.Read( "VALUE_SPACE_TO_VIEW_FRAME_HOR", 500 );
      this.DistanceDimLineGrid = this.Settings.Read( "VALUE_DIMLINE_DISTANCE", 12.5 );
      this.HorDistanceVertDimLineGrid = this.Settings.Read( "VALUE_DIMLINE_DISTANCE_HOR", 12.5 );
      this.OffsetGridMark = this.Settings.Read( "ValueOffsetGridMarkI", 5 );

      return true;
    }

  } // -- end class - GridDimDefs --

} // -- end namespace - DrawTools --
