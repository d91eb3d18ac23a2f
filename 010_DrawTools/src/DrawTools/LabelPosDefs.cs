/*
 * Holds the label-position settings, a front view name and a minimum distance to a wall edge, as
 * one shared instance stored in a definition file through pelnovel.Settings. LabelPosCommand reads
 * the instance from the file and writes it straight back when it is built, then uses the view name
 * to choose the views it searches.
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
  public class LabelPosDefs : DrawingDefinerDefBase
  {
    private static LabelPosDefs _instance = null;

    /// <summary>
    /// Created on the first call and returned on every later call, so all callers share the same
    /// values.
    /// </summary>
    public static LabelPosDefs GetInstance()
    {
      if (_instance == null)
        _instance = new LabelPosDefs();

      return _instance;
    }

    /// <summary>
    /// Built once with the fixed file name and reused by SaveToFile and ReadFromFile.
    /// </summary>
    public override pelnovel.Settings Settings
    {
      get
      {
        if( this.settings == null )
        {
          this.settings = new pelnovel.Settings("TS20_DR002_VER1-2.def");
        }
        return this.settings;
      }
    }

    string programName = "DR002 TS20.0";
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
    /// The version text is taken from EmbeddedStringTable.LookupString(33207) when the instance is
    /// built. It is written to the file but never read back.
    /// </summary>
    string versionNumber = EmbeddedStringTable.LookupString( 33207 );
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


    double minDistanceToEdgeOfWallInMillimeter;
    public double MinDistanceToEdgeOfWallInMillimeter
    {
      get { return minDistanceToEdgeOfWallInMillimeter; }
      set { minDistanceToEdgeOfWallInMillimeter = value; }
    }



    /// <summary>
    /// Writes the program name, version, view name and wall distance, then saves; it returns true
    /// in every case where no exception is thrown.
    /// </summary>
    public bool SaveToFile()
    {
      this.Settings.Open();

      this.Settings.Write( "ProgramName", this.programName );
      this.Settings.Write( "VersionNumber", this.versionNumber );
      this.Settings.Write( "TXT_FRONT_VIEW", this.NameOfFrontView );
      this.Settings.Write( "VALUE_MIN_SPACE_TO_WALL", this.MinDistanceToEdgeOfWallInMillimeter );

      this.Settings.Save();
      return true;
    }
    /// <summary>
    /// The result of HandleSettingFile is ignored. The minimum wall distance falls back to 10, and
    /// the view name falls back to "front_view".
    /// </summary>
    public override bool ReadFromFile( bool handleFile )
    {
      if( handleFile == true )
      {
        this.HandleSettingFile();
      }

      this.Settings.Open();

      this.NameOfFrontView = this.Settings.Read( "TXT_FRONT_VIEW", "front_view" );
      this.MinDistanceToEdgeOfWallInMillimeter =
           this.Settings.Read( "VALUE_MIN_SPACE_TO_WALL", 10 );

      return true;
    }

  } // -- end class - LabelPosDefs --

} // -- end namespace - DrawTools --
