/*
 * Holds the values of the plugin's properties dialog: each public field is bound through its
 * StructuresField attribute to a named dialog attribute. DimensionHelper copies every field into
 * its own members when it is constructed.
 */
using System;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Datatype;

namespace CS_Ordinate_dim_function_Net_m035
{
	/// <summary>
	/// Attribute class for properties dialog.
	/// </summary>
	public class StructuresData
	{
		#region Fields
		[StructuresField("line_crank")]
		public int lineCrankType;

		[StructuresField("csangle")]
		public double CSAngle;

		[StructuresField("csoriginx")]
		public double CSOriginX;

		[StructuresField("csoriginy")]
		public double CSOriginY;

		[StructuresField("note_dist")]
		public double noteDistance;

		[StructuresField("dim_dist")]
		public double dimensionDistance;

		[StructuresField("note_angle")]
		public double noteAngleA;

		[StructuresField("slop_dist")]
		public double sloppedDistanceB;

		/// <summary>
		/// This is the only string field; DimensionHelper replaces it with an empty string when the
		/// plugin reports it as a default value.
		/// </summary>
		[StructuresField("dim_prop_name")]
		public string dimensionPropertyName;

		[StructuresField("label_pos")]
		public int labelPosition;
		#endregion
	}
}
