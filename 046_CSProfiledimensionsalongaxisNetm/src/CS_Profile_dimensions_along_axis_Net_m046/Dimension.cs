using System;
using System.Globalization;

namespace CS_Profile_dimensions_along_axis_Net_m046
{
  /// <summary>
  /// The dimension of a view and dimension setting, used to write distances as dimension text.
  /// </summary>
  public class Dimension
  {
    /// <summary>
    /// The view the dimension is placed in
    /// </summary>
    public Tekla.Structures.Drawing.View View { get; set; }

    /// <summary>
    /// The name of the dimension setting of the dimension
    /// </summary>
    public string DimensionName { get; set; }

    /// <summary>
    /// Gets the distance as dimension text: rounded to whole millimetres, without a decimal separator
    /// </summary>
    /// <param name="distance">The distance to convert to a string</param>
    /// <returns>String representation of the distance</returns>
    public string GetDistanceString(double distance)
    {
      return Math.Round(distance, MidpointRounding.AwayFromZero).ToString("0", CultureInfo.InvariantCulture);
    }
  }
}
