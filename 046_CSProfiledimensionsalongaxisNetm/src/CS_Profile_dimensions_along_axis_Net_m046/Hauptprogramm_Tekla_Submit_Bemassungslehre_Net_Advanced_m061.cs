/*
 * Declares five option enums covering hole orientation, unique hole distances, combining equal
 * dimensions, text format and what dimensions relate to. Each enum starts with NONE.
 */
using System.Windows.Forms;
using pelnovel;
using Tekla.Structures;
using Tekla.Structures.Datatype;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using Distance = Tekla.Structures.Geometry3d.Distance;
using Line = Tekla.Structures.Geometry3d.Line;
using Point = Tekla.Structures.Geometry3d.Point;
using Vector = Tekla.Structures.Geometry3d.Vector;
namespace CS_Profile_dimensions_along_axis_Net_m046
{
	public enum HoleOrientationTypes
	{
		NONE,
		ALL,
		SEENABLE
	}
	public enum HoleUniqueDistanceTypes
	{
		NONE,
		YES,
		NO
	}
	public enum CombineEqualDimensionsTypes
	{
		NONE,
		YES,
		NO
	}
	public enum TextFormatTypes
	{
		NONE,
		FULL_FULL,
		SHORT_FULL,
		SHORT_SHORT,
		FULL_NO,
		SHORT_NO
	};
	public enum DimensionRelatedTypes
	{
		NONE,
		PROFILE,
		REFERENCE_POINTS,
		ALL_POINTS
	};
}
