using System;
using System.Xml.Serialization;

using System.Collections;
using System.Collections.Generic;

namespace CS_Profile_dimensions_along_axis_Net_m046
{
  /// <summary>
  /// Holds information about profile dimension.
  /// </summary>
  public class DimensionHolesAlongProfile
  {
    #region Member variables

    /// <summary>
    /// Angle in degrees of the largest accepted deviation between a hole and the profile axis
    /// </summary>
    double zDimDeviation;

    /// <summary>
    /// Namespace dependent type of the view
    /// </summary>
    Tekla.Structures.Drawing.View zView;

    /// <summary>
    /// Tekla model
    /// </summary>
    Tekla.Structures.Model.Model zModel;

    /// <summary>
    /// The part to dimension
    /// </summary>
    Tekla.Structures.Drawing.Part zProfilePart;

    /// <summary>
    /// Point where the dimension text is inserted
    /// </summary>
    Tekla.Structures.Geometry3d.Point zTextPositionPoint;

    /// <summary>
    /// Minimum coordinates along the profile axis of the solid (X) and of the center line (Y)
    /// </summary>
    double zDimMinCoordinateX, zDimMinCoordinateY;

    /// <summary>
    /// Maximum coordinates along the profile axis of the solid (X) and of the center line (Y)
    /// </summary>
    double zDimMaxCoordinateX, zDimMaxCoordinateY;

    /// <summary>
    /// Lengths along the profile axis of the solid (X) and of the center line (Y)
    /// </summary>
    double zDimMinMaxLengthX, zDimMinMaxLengthY;

    /// <summary>
    /// Angles in degrees between the profile direction and the global X and Y axis
    /// </summary>
    double zDimLargestDimensionX, zDimLargestDimensionY;

    /// <summary>
    /// Reference to the dimension object used to format the distances
    /// </summary>
    Dimension zDimension;

    /// <summary>
    /// Holds the orientation type of holes in the profile to add to the dimension
    /// </summary>
    HoleOrientationTypes zHoleOrientationType;

    /// <summary>
    /// Holds the uniqueness type of holes in the profile to add to the dimension
    /// </summary>
    HoleUniqueDistanceTypes zHoleUniqueDistanceType;

    /// <summary>
    /// Holds the dimension types of holes in the profile to add to the dimension
    /// </summary>
    CombineEqualDimensionsTypes zDimensionCombineEqualType;

    /// <summary>
    /// Holds information if all or reference points are used when dimensioning holes
    /// </summary>
    DimensionRelatedTypes zDimensionRelatedType;

    /// <summary>
    /// Holds information about the text format used when displaying the dimensions
    /// </summary>
    TextFormatTypes zTextFormatType;

    /// <summary>
    /// Holds the name of the dimension setting to use
    /// </summary>
    string zDimensionSettingName;

    /// <summary>
    /// Holds the text size to used in the dimension set. Is typically only used when the
    /// dimensions are generated based on a dimension setting file
    /// </summary>
    double zFontSize;

    /// <summary>
    /// Holds the dimension set attributes used when laying out the dimension
    /// </summary>
    Tekla.Structures.Drawing.StraightDimensionSet.StraightDimensionSetAttributes zDimNodeAttributes;

    #endregion

    #region Properties

    /// <summary>
    /// Gets or sets the model.
    /// </summary>
    /// <value>The model.</value>
    public Tekla.Structures.Model.Model Model
    {
      get
      {
        // The connection to the model is created on first use and reused afterwards.
        if (zModel == null)
          zModel = new Tekla.Structures.Model.Model();

        return zModel;
      }
    }

    /// <summary>
    /// Setter for dimension setting name
    /// </summary>
    public string DimensionSettingName
    {
      set { zDimensionSettingName = value; }
    }

    /// <summary>
    /// Property setter, View
    /// </summary>
    public Tekla.Structures.Drawing.View View
    {
      set { zView = value; }
    }

    /// <summary>
    /// Property setter, Part to Dimension
    /// </summary>
    public Tekla.Structures.Drawing.Part ProfilePart
    {
      set { zProfilePart = value; }
    }

    /// <summary>
    /// Property setter, Coordinates of the point where the text is to be inserted
    /// </summary>
    public Tekla.Structures.Geometry3d.Point TextPositionPoint
    {
      set { zTextPositionPoint = value; }
    }

    /// <summary>
    /// Getter for property Dimension
    /// </summary>
    /// <value>Reference to the dimension</value>
    private Dimension Dimension
    {
      get { return zDimension; }
    }

    /// <summary>
    /// Integer setter for hole orientation
    /// </summary>
    public int HoleOrientationType
    {
      set
      {
        // Only 1 gives ALL; any other value gives SEENABLE.
        if (value == 1)
          zHoleOrientationType = HoleOrientationTypes.ALL;
        else
          zHoleOrientationType = HoleOrientationTypes.SEENABLE;
      }
    }

    /// <summary>
    /// Integer setter for uniqueness of positions
    /// </summary>
    public int HoleUniqueDistanceType
    {
      set
      {
        if (value == 1)
          zHoleUniqueDistanceType = HoleUniqueDistanceTypes.YES;
        else
          zHoleUniqueDistanceType = HoleUniqueDistanceTypes.NO;
      }
    }

    /// <summary>
    /// Integer setter for combine dimension
    /// </summary>
    public int CombineEqualDimensionsType
    {
      set
      {
        if (value == 1)
          zDimensionCombineEqualType = CombineEqualDimensionsTypes.YES;
        else
          zDimensionCombineEqualType = CombineEqualDimensionsTypes.NO;
      }
    }

    /// <summary>
    /// Integer setter for dimension type
    /// </summary>
    public int DimensionRelatedType
    {
      set
      {
        // 1 means PROFILE and 2 means REFERENCE_POINTS; any other value gives ALL_POINTS.
        switch (value)
        {
          case 1:
            zDimensionRelatedType = DimensionRelatedTypes.PROFILE;
            break;

          case 2:
            zDimensionRelatedType = DimensionRelatedTypes.REFERENCE_POINTS;
            break;

          default:
            zDimensionRelatedType = DimensionRelatedTypes.ALL_POINTS;
            break;
        }
      }
    }

    /// <summary>
    /// Integer setter for text format
    /// </summary>
    public int TextFormat
    {
      set
      {
        // Values outside 1–5 leave the previous format in place, which is NONE by default. NONE
        // adds no spaces and no total.
        switch (value)
        {
          case 1:
            zTextFormatType = TextFormatTypes.FULL_FULL;
            break;

          case 2:
            zTextFormatType = TextFormatTypes.SHORT_FULL;
            break;

          case 3:
            zTextFormatType = TextFormatTypes.SHORT_SHORT;
            break;

          case 4:
            zTextFormatType = TextFormatTypes.FULL_NO;
            break;

          case 5:
            zTextFormatType = TextFormatTypes.SHORT_NO;
            break;

        }
      }
    }

    /// <summary>
    /// String setter for font size
    /// </summary>
    public string FontSize
    {
      set
      {
        try
        {
          // The en-US culture is fixed so that "2.5" parses the same on every regional setting.
          // Any parse failure gives 0, which means "use the settings height".
          System.Globalization.CultureInfo CultInfo = new System.Globalization.CultureInfo("en-US");
          double Res = Convert.ToDouble(value, CultInfo);

          zFontSize = Res;
        }
        catch
        {
          zFontSize = 0.0;
        }
      }
    }

    /// <summary>
    /// Gets the dimension settings to be used when laying out the dimension set
    /// </summary>
    private Tekla.Structures.Drawing.StraightDimensionSet.StraightDimensionSetAttributes DimensionNodeAttributes
    {
      get
      {
        // The attributes are loaded once and cached, so a later change to DimensionSettingName has
        // no effect after the first use.
        if (zDimNodeAttributes == null)
        {
          Tekla.Structures.Drawing.ModelObject MO = null;

          // Try to read dimensionsettings from disk
          try
          {
            // Load the dimension settings from the file
            Tekla.Structures.Drawing.StraightDimension.StraightDimensionAttributes DimensionAttributes = new Tekla.Structures.Drawing.StraightDimension.StraightDimensionAttributes();

            // If either load throws, default set attributes are used and the setting name is
            // ignored without notice.
            DimensionAttributes.LoadAttributes(zDimensionSettingName);

            zDimNodeAttributes = new Tekla.Structures.Drawing.StraightDimensionSet.StraightDimensionSetAttributes(MO);
            zDimNodeAttributes.LoadAttributes(zDimensionSettingName);
          }
          catch
          {
            // Initialize the dimension settings with default attributes, if they could not
            // be read from disk
            zDimNodeAttributes = new Tekla.Structures.Drawing.StraightDimensionSet.StraightDimensionSetAttributes(MO);
          }
        }

        return zDimNodeAttributes;
      }
    }

    #endregion


    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="DimensionHolesAlongProfile"/> class.
    /// </summary>
    public DimensionHolesAlongProfile()
    {
    // Initialize to default settings
      zDimDeviation = 20.0;

      zHoleOrientationType = HoleOrientationTypes.NONE;
      zTextFormatType = TextFormatTypes.NONE;
      zHoleUniqueDistanceType = HoleUniqueDistanceTypes.NONE;

      zDimMinCoordinateX = 0.0;
      zDimMaxCoordinateX = 0.0;
      zDimMinCoordinateY = 0.0;
      zDimMaxCoordinateY = 0.0;
      zDimMinMaxLengthX = 0.0;
      zDimMinMaxLengthY = 0.0;
      zDimLargestDimensionX = 0.0;
      zDimLargestDimensionY = 0.0;
    }
    #endregion

    #region Private methods

    /// <summary>
    /// Creates a new dimension based on the supplied arguments
    /// </summary>
    /// <param name="view">The view to put the dimension in</param>
    /// <param name="dimensionName">The name of the dimensionset/chain</param>
    private void CreateDimensionObject(Tekla.Structures.Drawing.View view, string dimensionName)
    {
      // Crate the new dimension
      zDimension = new Dimension();

      zDimension.View = view;
      zDimension.DimensionName = dimensionName;
    }

    /// <summary>
    /// Gets the dimension string of the supplied distance
    /// </summary>
    /// <param name="distance">The distance to convert to a string</param>
    /// <returns>String representation of the distance</returns>
    private string GetDistanceString(double distance)
    {
      return zDimension.GetDistanceString(distance);
    }

    /// <summary>
    /// Creates the dimensions based on the values stored in the objects member variables
    /// </summary>
    public void DoIt()
    {
      if (zView != null)
      {
        if (zProfilePart != null)
        {
          if (zTextPositionPoint != null)
          {
            // Make sure that the view is active
            zView.Select();

            // Create a dimension object
            CreateDimensionObject(zView, zDimensionSettingName);

            // Create the work plane handler used for the coordinate system conversion and the
            // original work plane
            Tekla.Structures.Geometry3d.CoordinateSystem viewCoordinateSystem = zView.DisplayCoordinateSystem;
            // Every coordinate read below depends on the current transformation plane. The global
            // plane is set first so the later reset returns to a known state.
            Tekla.Structures.Model.WorkPlaneHandler workPlaneHandler = Model.GetWorkPlaneHandler();

            // Set the the transformation plane to default
            Tekla.Structures.Model.TransformationPlane transformationPlane = new Tekla.Structures.Model.TransformationPlane();
            workPlaneHandler.SetCurrentTransformationPlane(transformationPlane);

            // Now get the transformation plane so we can later reset it
            Tekla.Structures.Model.TransformationPlane currentTransformationPlane = workPlaneHandler.GetCurrentTransformationPlane();

            // Create a transformation based on the display coordinate system of the view
            Tekla.Structures.Model.TransformationPlane CurrentCoorSys = new Tekla.Structures.Model.TransformationPlane(viewCoordinateSystem);

            // Set the new coordinate system
            workPlaneHandler.SetCurrentTransformationPlane(CurrentCoorSys);


            // Get the part that the reference object refers to in the model
            Tekla.Structures.Model.Part modelPart = GetModelPart(zProfilePart);

            // Get the extend of the profile
            QuerryObjectYZBoundinbox(modelPart);

            // Create list to hold the coordiantes of the dimension, based on the center line of the part
            List<double> dimensionX = new List<double>();
            List<double> dimensionY = new List<double>();

            // Get the coordinates of the bolt holes
            GetHolesCenterline(modelPart, ref dimensionX);
            // Get the coordinates of the cuts
            GetHolesSolid(modelPart, ref dimensionY);

            // Merge the two sets of coordinates
            List<double> dimensionsPoints = new List<double>();
            MergeListsAndSort(dimensionX, dimensionY, ref dimensionsPoints);


            // The centre line is requested after the bounding box and holes have been read, and
            // its points are used for direction and placement.
            Tekla.Structures.Geometry3d.LineSegment Centerline = RetrieveProfileCenterLine(modelPart);

            // Spacings are derived from the merged, sorted hole coordinates and the profile ends;
            // an empty list still produces one entry holding the profile or centre line length.
            string Dimension = CreateDimensionArray(Centerline.Point1, Centerline.Point2, dimensionsPoints);

            // Insert the dimension in the current view
            AddDimensionInView(zView, Centerline, zTextPositionPoint, Dimension, DimensionNodeAttributes);

            // Reset the coordinate system - only if a part is selected
            workPlaneHandler.SetCurrentTransformationPlane(currentTransformationPlane);
          }
        }
      }
    }

    /// <summary>
    /// Adds the two lists and sorts the new list
    /// </summary>
    /// <param name="listA">First list, can be empty</param>
    /// <param name="listB">Second list, can be empty</param>
    /// <param name="outList">Resulting list</param>
    private void MergeListsAndSort(List<double> listA, List<double> listB, ref List<double> outList)
    {
      // Duplicates across both lists are dropped by exact double equality, not by a tolerance.
      // Near-equal positions from bolts and cuts can therefore both remain.
      if (listA != null && listB != null)
      {
        outList.Clear();

        foreach (double val in listA)
        {
          if (outList.Contains(val) == false)
            outList.Add(val);
        }

        foreach (double val in listB)
        {
          if (outList.Contains(val) == false)
            outList.Add(val);
        }
        outList.Sort();
      }
    }

    /// <summary>
    /// Sets settings for the supplied dimension node attributes
    /// </summary>
    /// <param name="dimensionNodeAttributesField">Dimension node attributes</param>
    /// <returns>Resulting dimension node attributes</returns>
    private Tekla.Structures.Drawing.Text.TextAttributes GetTextAttributes(Tekla.Structures.Drawing.StraightDimensionSet.StraightDimensionSetAttributes dimensionNodeAttributesField)
    {
      Tekla.Structures.Drawing.Text.TextAttributes TextSettings = new Tekla.Structures.Drawing.Text.TextAttributes();

      // This reads the cached field, not the parameter. It is filled because the caller passes
      // DimensionNodeAttributes, whose getter fills it.
      if (zDimNodeAttributes != null)
      {
        TextSettings.Font = zDimNodeAttributes.Text.Font;

        // A font size of 0, including one from an unparsable FontSize string, keeps the height
        // from the dimension settings.
        if (zFontSize != 0.0)
          TextSettings.Font.Height = zFontSize;
      }

      return TextSettings;
    }

    /// <summary>
    /// Insert a dimension set in the view
    /// </summary>
    /// <param name="view">The view to add the dimension in</param>
    /// <param name="lineSegment">Linsegment along which to place the dimension</param>
    /// <param name="point">Point on the screen where the dimension is placed</param>
    /// <param name="Dimension">String with the dimensions values</param>
    /// <param name="dimensionAttributes">Dimension settings to use</param>
    private void AddDimensionInView(Tekla.Structures.Drawing.View view,
                                   Tekla.Structures.Geometry3d.LineSegment lineSegment,
                                   Tekla.Structures.Geometry3d.Point point,
                                   string Dimension,
                                   Tekla.Structures.Drawing.StraightDimensionSet.StraightDimensionSetAttributes dimensionAttributes)
    {
      if (lineSegment != null &&
          point != null &&
          dimensionAttributes != null &&
          view != null)
      {
        // Make a copy of the points and make sure that the points that will
        // be used are in the x-y plane. This is only necessary when dimensioning
        // plane views
        Tekla.Structures.Geometry3d.Point P1 = lineSegment.Point1;
        Tekla.Structures.Geometry3d.Point P2 = lineSegment.Point2;
        // Z is flattened so that the placing line and the insertion point lie in the view plane.
        // This changes the caller's point objects, including zTextPositionPoint.
        P1.Z = 0.0;
        P2.Z = 0.0;
        point.Z = 0.0;

        // Dimension direction and placement
        Tekla.Structures.Drawing.AlongLinePlacing alongLinePlacing = new Tekla.Structures.Drawing.AlongLinePlacing(P1, P2);
        Tekla.Structures.Drawing.Text.TextAttributes Settings = GetTextAttributes(dimensionAttributes);

        // Dimension mark placing
        Settings.PreferredPlacing = Tekla.Structures.Drawing.PreferredMarkPlacingTypes
          .AlongLineOrWithLeaderLineAndParentObjectAlongPartPlacingType();

        Tekla.Structures.Drawing.Text tempText = new Tekla.Structures.Drawing.Text(view, point, Dimension, alongLinePlacing, Settings);

        tempText.Insert();
      }
    }

    /// <summary>
    /// Create the distance array between all the wanted coordinates
    /// </summary>
    /// <param name="Points">List with the coordinates to dimension</param>
    /// <returns>List with the distances</returns>
    private List<double> CreateDimensionList(List<double> Points)
    {
      // Holds the spacing between the points in the profile
      List<double> dimensionList = new List<double>();

      // Without any holes or openings only the length of the profile is added to the list
      if (Points.Count == 0)
      {
        if (zDimensionRelatedType == DimensionRelatedTypes.REFERENCE_POINTS || zDimensionRelatedType == DimensionRelatedTypes.ALL_POINTS)
        {
          // With no holes, the two point modes report the centre line length and PROFILE reports
          // the solid length.
          dimensionList.Add(zDimMaxCoordinateY - zDimMinCoordinateY); // Center line length
        }
        else
        {
          dimensionList.Add(zDimMaxCoordinateX - zDimMinCoordinateX); // Profile dimension
        }

        return dimensionList;
      }

      // Add the two locations of all holes and openings to the list
      if (zDimensionRelatedType == DimensionRelatedTypes.ALL_POINTS)
      {
        Points.Add(zDimMinCoordinateX);
        Points.Add(zDimMaxCoordinateX);
      }

      // Sort the list with hole locations
      Points.Sort();

      // If the profile is used, then dimension is measured from the profile end
      double ZeroPoint = 0.0;
      if (zDimensionRelatedType == DimensionRelatedTypes.PROFILE)
        ZeroPoint = zDimMinCoordinateX;
      else
        ZeroPoint = zDimMinCoordinateY;

      // Get the first dimensions and add it to the list
      double firstValue = Points[0] - ZeroPoint;
      // The last coordinate is captured before the loop so the closing distance to the profile end
      // can be formed. With points 100, 300 and an end at 500, the closing entry is 200.
      double temp = Points[Points.Count - 1];
      dimensionList.Add(firstValue);

      // Create the dimension between the points and add it to the list
      for (int Index = 0; Index < Points.Count - 1; Index++)
      {
        double distance = Points[Index + 1] - Points[Index];
        dimensionList.Add(distance);
      }

      // Create the distance to the end of the profile and add it to the list
      double final = 0.0;

      // Any mode other than the three listed leaves final at 0, so the closing entry becomes the
      // negative of the last coordinate.
      if (zDimensionRelatedType == DimensionRelatedTypes.REFERENCE_POINTS || zDimensionRelatedType == DimensionRelatedTypes.ALL_POINTS)
      {
        final = zDimMaxCoordinateY;
      }

      if (zDimensionRelatedType == DimensionRelatedTypes.PROFILE)
      {
        final = zDimMaxCoordinateX;
      }

      dimensionList.Add(final - temp);
      return dimensionList;
    }

    /// <summary>
    /// Calculate angles in degrees between vector and global x and y axis, around z axis.
    /// </summary>
    /// <param name="A">Vector to calculate angle from</param>
    private void SetAngles(Tekla.Structures.Geometry3d.Vector A)
    {
      Tekla.Structures.Geometry3d.Vector GlobalX = new Tekla.Structures.Geometry3d.Vector(1, 0, 0);
      Tekla.Structures.Geometry3d.Vector GlobalY = new Tekla.Structures.Geometry3d.Vector(0, 1, 0);

      // Calculate angles and set member variables
      zDimLargestDimensionX = CalculateAngle(GlobalX, A);
      zDimLargestDimensionY = CalculateAngle(GlobalY, A);
    }

    /// <summary>
    /// Calculates the angles between the two inpary vectors and returns the angle
    /// </summary>
    /// <param name="A">First of the vectors</param>
    /// <param name="B">Second of the vectors</param>
    /// <returns>The angle between the two vectors</returns>
    private double CalculateAngle(Tekla.Structures.Geometry3d.Vector A, Tekla.Structures.Geometry3d.Vector B)
    {
      double dot = 0.0;

      dot = A.GetAngleBetween(B) * pelnovel.Constants.RAD_TO_DEG;

      Tekla.Structures.Geometry3d.Vector angleVedtor = A.GetNormal().Cross(B.GetNormal()).GetNormal();

      // The sign of the cross product's Y component widens the result to the 0–360 range. Without
      // it, directions mirrored across the reference axis would give the same angle.
      if (pelnovel.Compare.GT(angleVedtor.Y, 0))
      {
        dot = 360 - dot;
      }
      return dot;
    }

    /// <summary>
    /// Create a list of the spacing in strings dependeing on settings
    /// </summary>
    /// <param name="dimensionList">The list with the spacings</param>
    /// <returns>List of spacings as strings</returns>
    private List<string> CreateDimensionStrings(List<double> dimensionList)
    {
      List<string> returnList = new List<string>();

      // If the combine type was never set, neither case matches and the list stays empty.
      switch (zDimensionCombineEqualType)
      {
        case CombineEqualDimensionsTypes.YES:
          double tempOld = double.MaxValue;
          int tempCount = 0;

          // FIrst create the list with new dimension values
          for (int x = 0; x < dimensionList.Count + 1; x++)
          {
            double tempValue = 0;
            if (x < dimensionList.Count)
            {
              tempValue = dimensionList[x];
            }

            if (x == 0)
            {
              tempOld = tempValue;
              tempCount = 1;
            }
            else
            {
              // Equality uses a tolerance compare, so nearly equal spacings merge into one group
              // and are printed with the first value of the run.
              if (pelnovel.Compare.EQ(tempValue, tempOld) == true)
              {
                // Count the number of dimensions
                tempCount++;
              }
              else
              {
                if (tempCount > 0)
                {
                  string strOld = GetDistanceString(tempOld);

                  string final = String.Empty;
                  string convertCount = Convert.ToString(tempCount);
                  string separator = "";

                  if (zTextFormatType == TextFormatTypes.FULL_FULL || zTextFormatType == TextFormatTypes.FULL_NO)
                    separator = " ";

                  if (tempCount == 1)
                  {
                    final = strOld;
                    returnList.Add(final);
                  }
                  else
                  {
                    // Runs of equal spacing become "(count x value)". In the FULL formats spaces
                    // surround the x, so three spacings of 50 read "(3 x 50)" in FULL and "(3x50)"
                    // in SHORT.
                    final = "(" + convertCount + separator + "x" + separator + strOld + ")";
                    returnList.Add(final);
                  }
                }
                else
                {
                  string NormalDimension = GetDistanceString(tempOld);
                  returnList.Add(NormalDimension);
                }
                // Reset the dimpension count
                tempCount = 1;
              }
              tempOld = tempValue;
            }
          }
          break;

        case CombineEqualDimensionsTypes.NO:
          // Create the values to display as strings
          for (int Index = 0; Index < dimensionList.Count; Index++)
          {
            double ReferenceValue = dimensionList[Index];

            string convertedDimension = GetDistanceString(ReferenceValue);
            returnList.Add(convertedDimension);
          }
          break;
      }

      return returnList;
    }

    /// <summary>
    /// Checks if the direction of the coordinates are reversed to the center line of the profile
    /// and reverses the list coordinates if necessary
    /// </summary>
    /// <param name="a">First of the points of the center line</param>
    /// <param name="b">Second of the points of the center line</param>
    /// <param name="dimensionList">The list to be controlled</param>
    private void CheckIfDirectionIsReversed(Tekla.Structures.Geometry3d.Point a, Tekla.Structures.Geometry3d.Point b, ref List<double> dimensionList)
    {
      bool isChanged = false;

      Tekla.Structures.Geometry3d.Vector profileVector = new Tekla.Structures.Geometry3d.Vector(b - a);
      SetAngles(profileVector);

      // The spacings are reversed when the profile points away from global +X, so the text reads
      // in the drawing's reading direction. A direction exactly along -Y is also reversed.
      if (pelnovel.Compare.GE(zDimLargestDimensionX, 180))
      {
        isChanged = true;
      }

      if (pelnovel.Compare.GT(zDimLargestDimensionX, 90) && pelnovel.Compare.LT(zDimLargestDimensionX, 180) &&
          pelnovel.Compare.GT(zDimLargestDimensionY, 0) && pelnovel.Compare.LT(zDimLargestDimensionY, 180))
      {
        isChanged = true;
      }
      else if (pelnovel.Compare.EQ(zDimLargestDimensionX, 90))
      {
        if (pelnovel.Compare.GE(zDimLargestDimensionY, 90))
        {
          isChanged = true;
        }
      }

      // Reverse the coordinates in the supplied arrays
      if (isChanged == true)
      {
        dimensionList.Reverse();
      }
    }



    /// <summary>
    /// Create the distance array between all the wanted coordinates
    /// </summary>
    /// <param name="a">First point of the centerline</param>
    /// <param name="b">Second point of the centerline</param>
    /// <param name="DistanceMeasurementPoints">List with the coordinates to dimension</param>
    /// <returns>A string with the dimensions</returns>
    private string CreateDimensionArray(Tekla.Structures.Geometry3d.Point a,
                                        Tekla.Structures.Geometry3d.Point b,
                                        List<double> DistanceMeasurementPoints)
    {
      // Define and set spacing string to be inserted in the view
      string dimensionArray = string.Empty;

      if (DistanceMeasurementPoints != null)
      {
        // Create the distance values arrays
        List<double> listHoleSpacing = CreateDimensionList(DistanceMeasurementPoints);

        // Create the final list because of the planned CombineEqualDimensionsTypes to come
        Tekla.Structures.Geometry3d.Point P1 = a;
        Tekla.Structures.Geometry3d.Point P2 = b;

        // Check if the direction of the measuring is reversed to the profile direction
        CheckIfDirectionIsReversed(P1, P2, ref listHoleSpacing);

        // Create the strings from the spacings
        List<string> dimensionStringList = CreateDimensionStrings(listHoleSpacing);

        // Holds the dimension symbols to used
        string dimensionSep = "";
        // Only the FULL formats put spaces around the "+" separators.
        if (zTextFormatType == TextFormatTypes.FULL_FULL || zTextFormatType == TextFormatTypes.FULL_NO)
          dimensionSep = " ";

        dimensionArray = "";

        // Create the first part of the string
        for (int Index = 0; Index < dimensionStringList.Count; Index++)
        {
          dimensionArray += dimensionStringList[Index];

          if (Index != dimensionStringList.Count - 1)
            dimensionArray += dimensionSep + "+" + dimensionSep;
        }

        string seperator = " ";
        if (zTextFormatType == TextFormatTypes.SHORT_SHORT)
          seperator = "";

        // Create the last part of the string
        if ((zTextFormatType != TextFormatTypes.FULL_NO && zTextFormatType != TextFormatTypes.SHORT_NO) && (DistanceMeasurementPoints.Count > 0))
        {
          double TotalDimensionsLength = 0.0;

          // The total uses the centre line length in both point modes and the solid length in
          // PROFILE mode, matching how CreateDimensionList picks its ends.
          if (zDimensionRelatedType == DimensionRelatedTypes.REFERENCE_POINTS || zDimensionRelatedType == DimensionRelatedTypes.ALL_POINTS)
            TotalDimensionsLength = zDimMinMaxLengthY;
          else
            TotalDimensionsLength = zDimMinMaxLengthX;

          string TotalDimension = GetDistanceString(TotalDimensionsLength);
          // An opening bracket comes before the total and no closing bracket is added after it.
          // SHORT_SHORT drops the spaces around it.
          dimensionArray += seperator + "(" + seperator + TotalDimension;
        }
      }

      return dimensionArray;
    }

    /// <summary>
    /// Create a list from a positions.
    /// </summary>
    /// <returns>List converted</returns>
    private List<string> ConvertPositionsList(List<double> positions)
    {
      // Resulting list
      List<string> c = new List<string>();

      foreach (double i in positions)
      {
        double Res = (double)i;

        string Res2 = GetDistanceString(Res);
        c.Add(Res2);
      }

      return c;
    }
    #endregion

    #region Private methods, getting profile info

    /// <summary>
    /// Function used to set min and max coordinates of the supplied solid
    /// </summary>
    /// <param name="profilePart">Part to process</param>
    private void QuerryObjectYZBoundinbox(Tekla.Structures.Model.Part profilePart)
    {
      if (profilePart != null)
      {
        pelnovel.SetPlane SetPlane = new pelnovel.SetPlane(Model);
        SetPlane.AddModelObjects(new Tekla.Structures.Model.ModelObject[] { profilePart });

        SetPlane.Begin(profilePart.GetCoordinateSystem());

        Tekla.Structures.Geometry3d.Point p1 = new Tekla.Structures.Geometry3d.Point();
        Tekla.Structures.Geometry3d.Point p2 = new Tekla.Structures.Geometry3d.Point();
        System.Collections.ArrayList Linjer = profilePart.GetCenterLine(false);
        // The centre line ends give the Y range, and the solid's bounding box gives the X range.
        // Both are read in the part's own coordinate system, where X runs along the profile.
        GetMinMaxPoints(Linjer, ref p1, ref p2);
        zDimMinCoordinateY = p1.X;
        zDimMaxCoordinateY = p2.X;
        zDimMinMaxLengthY = p2.X - p1.X;

        Tekla.Structures.Model.Solid MSolid = profilePart.GetSolid();
        zDimMinCoordinateX = MSolid.MinimumPoint.X;
        zDimMaxCoordinateX = MSolid.MaximumPoint.X;

        zDimMinMaxLengthX = (zDimMaxCoordinateX - zDimMinCoordinateX);

        SetPlane.End();
      }
    }

    /// <summary>
    /// Gets a lineseqment with the centerline from the supplied part
    /// </summary>
    /// <param name="profilePart">The part to process</param>
    /// <returns>Line segment with centerline of the part</returns>
    private Tekla.Structures.Geometry3d.LineSegment RetrieveProfileCenterLine(Tekla.Structures.Model.Part profilePart)
    {
      Tekla.Structures.Geometry3d.LineSegment centerline = new Tekla.Structures.Geometry3d.LineSegment();
      Tekla.Structures.Geometry3d.Point p1 = new Tekla.Structures.Geometry3d.Point();
      Tekla.Structures.Geometry3d.Point p2 = new Tekla.Structures.Geometry3d.Point();

      if (profilePart != null)
      {
        pelnovel.SetPlane SetPlane = new pelnovel.SetPlane(Model);
        SetPlane.AddModelObjects(new Tekla.Structures.Model.ModelObject[] { profilePart });

        SetPlane.Begin(profilePart.GetCoordinateSystem());
        System.Collections.ArrayList Linjer = profilePart.GetCenterLine(false);
        GetMinMaxPoints(Linjer, ref p1, ref p2);
        // These points are handed to SetPlane so that End transforms them from part coordinates
        // back into the view plane used for placement.
        SetPlane.AddPoints(p1, p2);
        SetPlane.End();
      }

      centerline.Point1 = p1;
      centerline.Point2 = p2;

      return centerline;
    }

    #endregion

    #region Private methods, getting holes and openings

    /// <summary>
    /// Gets the model part of the supplied drawing part
    /// </summary>
    /// <param name="positionDimensesPart">Drawing part to look up</param>
    /// <returns>The model part, or null</returns>
    private Tekla.Structures.Model.Part GetModelPart(Tekla.Structures.Drawing.Part positionDimensesPart)
    {
      Tekla.Structures.Model.Part profilePart = null;

      if (positionDimensesPart != null)
      {
        // The drawing part is selected before its ModelIdentifier is used to look up the model
        // part. The lookup returns null if the object is not a model Part.
        positionDimensesPart.Select();

        profilePart = Model.SelectModelObject(positionDimensesPart.ModelIdentifier) as Tekla.Structures.Model.Part;
      }

      return profilePart;
    }

      /// <summary>
      /// Function used to find all the bolt holes that are perpendicular and parallel with the profile
      /// </summary>
      /// <param name="profilePart">The profile to checkk for bolt holes - cannot be null</param>
      /// <param name="profileHolePositions">List with the coordinates thet lies on the profiles horizontal axis (x-axis)</param>
      private void GetHolesCenterline(Tekla.Structures.Model.Part profilePart, ref List<double> profileHolePositions)
    {
      if (profilePart != null)
      {
        // Select the part
        profilePart.Select();

        // Hold the two points that will make up the line segment to use when determining shortest distance between the line and holes
        Tekla.Structures.Geometry3d.Point boreCirclePoint1 = new Tekla.Structures.Geometry3d.Point(0, 0, 0);
        Tekla.Structures.Geometry3d.Point boreCirclePoint2 = new Tekla.Structures.Geometry3d.Point(0, 0, 1000);

        pelnovel.SetPlane SetPlane = new pelnovel.SetPlane(Model);
        SetPlane.AddModelObjects(new Tekla.Structures.Model.ModelObject[] { profilePart });
        SetPlane.AddPoints(boreCirclePoint1, boreCirclePoint2);

        // Setting the workplane to the same as the profiles
        SetPlane.Begin(profilePart.GetCoordinateSystem());

        // Create the list with all bolts
        Tekla.Structures.Model.ModelObjectEnumerator bolts = profilePart.GetBolts();
        bolts.SelectInstances = false;

        // Go through all bolts and sort out the ones to be dimensioned
        while (bolts.MoveNext())
        {
          if (bolts.Current is Tekla.Structures.Model.BoltGroup)
          {
            // Get the bolt from the enumerator
            Tekla.Structures.Model.BoltGroup Bolt = bolts.Current as Tekla.Structures.Model.BoltGroup;

            Bolt.Select();

            ArrayList boltList = new ArrayList();

            // Setup new reference
            pelnovel.SetPlane SetPlane2 = new pelnovel.SetPlane(Model);
            SetPlane2.AddModelObjects(new Tekla.Structures.Model.ModelObject[] { Bolt });
            SetPlane2.AddPoints(boreCirclePoint1, boreCirclePoint2);

            Tekla.Structures.Geometry3d.CoordinateSystem coordSystem = Bolt.GetCoordinateSystem();

            // Change the work plane to that of the bolt
            SetPlane2.Begin(coordSystem);

            Tekla.Structures.Geometry3d.Vector boltVector = new Tekla.Structures.Geometry3d.Vector(boreCirclePoint2 - boreCirclePoint1);
            Tekla.Structures.Geometry3d.Vector zVector = new Tekla.Structures.Geometry3d.Vector(0, 0, 1);

            // Bolt groups are tested against their own Z axis inside the bolt coordinate system.
            // With ALL, every group passes; with SEENABLE, the group must be within zDimDeviation
            // of the axis.
            if (compareOrientationVectors(boltVector, zVector))
            {
              // Get the floating point holes positions for the bolt
              boltList = Bolt.BoltPositions;
              // The bolt positions are registered with SetPlane2 before End, so that End can
              // transform them back into the profile system. After that, X is the position along
              // the profile axis.
              SetPlane2.AddArrayList(boltList);

              SetPlane2.End();

              // Merge the hole positions into the list of positions
              foreach (object point in boltList)
              {
                Tekla.Structures.Geometry3d.Point pontPoint = point as Tekla.Structures.Geometry3d.Point;

                if (pontPoint != null)
                {
                  double pontPointY = pontPoint.X;
                  {
                    // With the YES setting, positions within the tolerance compare of an existing
                    // one are skipped.
                    if (zHoleUniqueDistanceType == HoleUniqueDistanceTypes.YES)
                    {
                      if (CompareNumbers(profileHolePositions, pontPointY) == false)
                        profileHolePositions.Add(pontPointY);
                    }
                    else
                      profileHolePositions.Add(pontPointY);
                  }
                }
              }
            }
            else
              SetPlane2.End();
          }
        }

        // Finally we reset the workplane
        SetPlane.End();
      }
    }

    /// <summary>
    /// Checks that the two Vectors are perpendicular or parallel to each other within a given deviation set in member variable zDimDeviation
    /// </summary>
    /// <param name="vectorA">The first vector</param>
    /// <param name="vectorB">The second vector</param>
    /// <returns>True if parallel or perpendicular</returns>
    private bool compareOrientationVectors(Tekla.Structures.Geometry3d.Vector vectorA, Tekla.Structures.Geometry3d.Vector vectorB)
    {
      bool returnValue = false;
      if (vectorA != null)
      {
        bool v1 = vectorB != null;
        if (v1 == true)
        {
          // If the orientation type is still NONE from the constructor, nothing matches and no
          // holes are collected.
          if (zHoleOrientationType == HoleOrientationTypes.ALL)
          {
            returnValue = true;
          }
          else if (zHoleOrientationType == HoleOrientationTypes.SEENABLE)
          {
            // SEENABLE accepts vectors within zDimDeviation degrees of parallel or antiparallel.
            // With the default of 20, a hole tilted 15° passes and one tilted 30° does not.
            double normalanto = vectorA.GetNormal().GetAngleBetween(vectorB.GetNormal());

            normalanto *= pelnovel.Constants.RAD_TO_DEG;
            if (Math.Abs(normalanto) < zDimDeviation)
              returnValue = true;
            else if (Math.Abs(180.0 - normalanto) < zDimDeviation)
              returnValue = true;
          }
        }
      }

      return returnValue;
    }

    /// <summary>
    /// Compares a number with a list of numbers and returns true if the number is in the list
    /// </summary>
    /// <param name="numberList">List of numbers to compare with</param>
    /// <param name="checkNumber">Number to look for in the list</param>
    /// <returns>True if the supplied number is in the list</returns>
    private bool CompareNumbers(List<double> numberList, double checkNumber)
    {
      bool returnValue = false;

      foreach (double number in numberList)
      {
        double tempNumber = (double)number;

        // The scan continues after a match; only whether any element matched matters.
        if (pelnovel.Compare.EQ(tempNumber, checkNumber))
          returnValue = true;
      }

      return returnValue;
    }

      /// <summary>
      /// Function used to find all the cuts that are perpendicular and parallel with the profile
      /// based on the profiles solid
      /// </summary>
      /// <param name="profilePart">The profile to checkk for openingss - cannot be null</param>
      /// <param name="profileHolePositions">List with the coordinates thet lies on the profiles horizontal axis (x-axis)</param>
      private void GetHolesSolid(Tekla.Structures.Model.Part profilePart, ref List<double> profileHolePositions)
    {
      if (profilePart != null)
      {
        // Select the part
        profilePart.Select();

        // Hold the two points that will make up the line segment to use when determining shortest distance between the line and holes
        Tekla.Structures.Geometry3d.Point p1 = new Tekla.Structures.Geometry3d.Point(0, 0, 0);
        Tekla.Structures.Geometry3d.Point p2 = new Tekla.Structures.Geometry3d.Point(0, 0, 1000);

        pelnovel.SetPlane SetPlane = new pelnovel.SetPlane(Model);
        SetPlane.AddModelObjects(new Tekla.Structures.Model.ModelObject[] { profilePart });
        SetPlane.AddPoints(p1, p2);

        // Setting the workplane to the same as the profiles
        SetPlane.Begin(profilePart.GetCoordinateSystem());

        List<Tekla.Structures.Geometry3d.LineSegment> ProfileHoleRealPositions = new List<Tekla.Structures.Geometry3d.LineSegment>();

        // Create the list with all openings
        Tekla.Structures.Model.ModelObjectEnumerator childrenOfProfile = profilePart.GetChildren();
        childrenOfProfile.SelectInstances = false;

        // Go through all booleans on the part
        while (childrenOfProfile.MoveNext())
        {
          if (childrenOfProfile.Current is Tekla.Structures.Model.BooleanPart)
          {
            Tekla.Structures.Model.BooleanPart boolPart = childrenOfProfile.Current as Tekla.Structures.Model.BooleanPart;

            // Only cut booleans count as openings. Fitting and other boolean types are ignored.
            if (boolPart.Type == Tekla.Structures.Model.BooleanPart.BooleanTypeEnum.BOOLEAN_CUT)
            {
              boolPart.Select();

              //Waterjet class
              Tekla.Structures.Model.Part waterjetPart = boolPart.OperativePart;




              // Waterjet line segements
              if (waterjetPart != null)
              {
                Tekla.Structures.Geometry3d.Point holeP1 = null;
                Tekla.Structures.Geometry3d.Point holeP2 = null;

                Tekla.Structures.Geometry3d.CoordinateSystem CoorditanteSystem = waterjetPart.GetCoordinateSystem();

                pelnovel.SetPlane SetPlane2 = new pelnovel.SetPlane(Model);
                SetPlane2.AddModelObjects(new Tekla.Structures.Model.ModelObject[] { waterjetPart });
                SetPlane2.AddPoints(p1, p2);

                SetPlane2.Begin(CoorditanteSystem);
                ArrayList waterjetPositionsAsPoint = waterjetPart.GetCenterLine(false);

                GetMinMaxPoints(waterjetPositionsAsPoint, ref holeP1, ref holeP2);

                Tekla.Structures.Geometry3d.Vector boltVector = new Tekla.Structures.Geometry3d.Vector(p2 - p1);
                Tekla.Structures.Geometry3d.Vector waterjetVector = new Tekla.Structures.Geometry3d.Vector(holeP2 - holeP1);

                if (compareOrientationVectors(boltVector, waterjetVector))
                {

                  // The end points of the cut are registered before End, so they come back in
                  // profile coordinates and are then compared with the profile's length.
                  SetPlane2.AddPoints(holeP1);
                  SetPlane2.AddPoints(holeP2);
                  SetPlane2.End();
                  Tekla.Structures.Geometry3d.LineSegment newLineSegment = new Tekla.Structures.Geometry3d.LineSegment(holeP1, holeP2);
                  ProfileHoleRealPositions.Add(newLineSegment);
                }
                // No perpendicular/parallel holes on part, reset plane
                else
                  SetPlane2.End();
              }
            }
          }
        }

        // Cut the holes to fit inside the length of the profile
        FindIntersectionsOnSurfaces(profilePart, ProfileHoleRealPositions, ref profileHolePositions);

        // Now remove all holes that are not within the length of the profile
        FindPointsInsideProfile(ref profileHolePositions, zDimMinCoordinateX, zDimMaxCoordinateX);

        // Finally we reset the workplane
        SetPlane.End();
      }
    }

    /// <summary>
    /// Remove all points that are outside the supplied range. Used to remove
    /// point that are outside the length of the profile
    /// </summary>
    /// <param name="listOfPointsToControl">List with points to control</param>
    /// <param name="min">Min coordinate to accept</param>
    /// <param name="max">Max coordinate to accept</param>
    private void FindPointsInsideProfile(ref List<double> listOfPointsToControl, double min, double max)
    {
      // Remove all points that are outside the length of the profile, goes from the end
      // to the beginning to avoid problems
      for (int tempCount = listOfPointsToControl.Count - 1; tempCount >= 0; tempCount--)
      {
        double TempValue = listOfPointsToControl[tempCount];

        if (TempValue < min || TempValue > max)
        {
          listOfPointsToControl.RemoveAt(tempCount);
        }
      }
    }

    /// <summary>
    /// Function used to find the intersections between the profile plate surface and a given a list of line segments
    /// </summary>
    /// <param name="profilePart">The profile part which surface is being intersected it has to be
    /// in the proper coordinate system in order to function.</param>
    /// <param name="cutterList">A list of lines that are intersected with the profile part</param>
    /// <param name="holeDiameterList">A list of distances to the intersection of a line with the  profile plate. Meaning that should there be more than
    /// one intersection on that line, a distance will be added to list for each intersection point.</param>
    private void FindIntersectionsOnSurfaces(Tekla.Structures.Model.Part profilePart, List<Tekla.Structures.Geometry3d.LineSegment> cutterList, ref List<double> holeDiameterList)
    {
      if (profilePart != null)
      {
        // Loop through all line segments
        foreach (Tekla.Structures.Geometry3d.LineSegment lineCut in cutterList)
        {
          // Setup the vector in the direction of the cut
          Tekla.Structures.Geometry3d.Vector lineCutVector = new Tekla.Structures.Geometry3d.Vector(lineCut.Point2 - lineCut.Point1);

          // Create a plane at the origo with a normal and with the direction of the profile
          Tekla.Structures.Geometry3d.GeometricPlane holePerpendicularPlane = GetPerpendicularPlaneToHole(new Tekla.Structures.Geometry3d.Point(0, 0, 0), new Tekla.Structures.Geometry3d.Vector(1, 0, 0), lineCutVector);

          // Find the intersection points
          Tekla.Structures.Geometry3d.Point intersectionPoint = Tekla.Structures.Geometry3d.Intersection.LineSegmentToPlane(lineCut, holePerpendicularPlane);

          // Get the x value (in the plate) of the crossing point
          if (intersectionPoint != (Tekla.Structures.Geometry3d.Point)null)
          {
            double intersectionPointX = intersectionPoint.X;

            // Only add the distance if it is not already in the list
            if (zHoleUniqueDistanceType == HoleUniqueDistanceTypes.YES)
            {
              if (CompareNumbers(holeDiameterList, intersectionPointX) == false)
                holeDiameterList.Add(intersectionPointX);
            }
            else
              holeDiameterList.Add(intersectionPointX);
          }
        }
      }
    }

    /// <summary>
    /// Function used in the FindIntersection function in order to clear up the number of methods in the function
    /// </summary>
    /// <param name="origin">The origin for the plate, this could be its center</param>
    /// <param name="normal">The normal vector for the plate</param>
    /// <param name="tempVector">A vector how the new plane is oriented in relation to the normal vector</param>
    private Tekla.Structures.Geometry3d.GeometricPlane GetPerpendicularPlaneToHole(Tekla.Structures.Geometry3d.Point origin, Tekla.Structures.Geometry3d.Vector normal, Tekla.Structures.Geometry3d.Vector tempVector)
    {
      Tekla.Structures.Geometry3d.GeometricPlane returnPlane = null;

      Tekla.Structures.Geometry3d.Vector x = normal.Cross(tempVector);
      x.Normalize();

      returnPlane = new Tekla.Structures.Geometry3d.GeometricPlane(origin, normal, x);

      return returnPlane;
    }

    /// <summary>
    /// Gets a list with points and calculates the two points that are furthest from each other, two of these
    /// points will be returned outside the function
    /// </summary>
    /// <param name="listIn">Input list</param>
    /// <param name="p1">First possible point</param>
    /// <param name="p2">Second possible point</param>
    private void GetMinMaxPoints(System.Collections.ArrayList listIn, ref Tekla.Structures.Geometry3d.Point p1, ref Tekla.Structures.Geometry3d.Point p2)
    {
      // List of points not set to null
      List<Tekla.Structures.Geometry3d.Point> points = new List<Tekla.Structures.Geometry3d.Point>();

      // Convert the list to Point
      foreach (Object o in listIn)
      {
        Tekla.Structures.Geometry3d.Point point = o as Tekla.Structures.Geometry3d.Point;

        if (point != (Tekla.Structures.Geometry3d.Point)null)
        {
          points.Add(point);
        }
      }

      // Non-Point entries are discarded before counting.
      if (points.Count >= 2)
      {
        // p1 is always the first point, and p2 is the point farthest from it, not the farthest
        // pair overall. With fewer than two points, both refs stay unchanged.
        p1 = points[0];
        double TempDist = double.MinValue;

        // Get the distances between all points in and back to the first vertex
        for (int Index = 1; Index < points.Count; Index++)
        {
          Tekla.Structures.Geometry3d.Point TempPoint = points[Index];

          double NewTempDist = Tekla.Structures.Geometry3d.Distance.PointToPoint(p1, TempPoint);

          if (NewTempDist > TempDist)
          {
            TempDist = NewTempDist;
            p2 = TempPoint;
          }
        }
      }
    }


    #endregion
  }
}
