/*
 * Builds the default layout for the weld report: forty-four columns, each a bool flag and an int
 * position, with unit text and decimal counts for the above and below lengths. The constructor
 * turns every flag on, numbers the columns 0 to 43, and appends one localized header text per
 * column to the caller's list through ResourceLoader.GetSharedValue. Column order comes only from
 * the Position fields, not from the order the fields are declared in. weld_GUID leads at 0 and
 * origin_New sits at 2, unlike the other headers, where the new-origin column is at 1.
 */
using System.Collections.Generic;

namespace RevisionToolReport
{
	public class WeldHeader
	{
		/// <summary>
		/// Fields come in pairs, a flag and its Position; the two length pairs also carry a Unit
		/// and a Dec field.
		/// </summary>
		public bool angle_Above;
		public int angle_AbovePosition;
		public bool angle_Below;
		public int angle_BelowPosition;
		public bool around_Weld;
		public int around_WeldPosition;
		public bool connect_Assemblies;
		public int connect_AssembliesPosition;
		public bool contour_Above;
		public int contour_AbovePosition;
		public bool contour_Below;
		public int contour_BelowPosition;
		public bool effective_Throat_Above;
		public int effective_Throat_AbovePosition;
		public bool effective_Throat_Below;
		public int effective_Throat_BelowPosition;
		public bool electrode_Classification;
		public int electrode_ClassificationPosition;
		public bool electrode_Coefficient;
		public int electrode_CoefficientPosition;
		public bool electrode_Strength;
		public int electrode_StrengthPosition;
		public bool finish_Above;
		public int finish_AbovePosition;
		public bool finish_Below;
		public int finish_BelowPosition;
		public bool length_Above;
		public int length_AboveDec;
		public int length_AbovePosition;
		public string length_AboveUnit;
		public bool length_Below;
		public int length_BelowDec;
		public int length_BelowPosition;
		public string length_BelowUnit;
		public bool main_Object_ID;
		public int main_Object_IDPosition;
		public bool ndt_Inspection;
		public int ndt_InspectionPosition;
		public bool origin_New;
		public int origin_NewPosition;
		public bool pitch_Above;
		public int pitch_AbovePosition;
		public bool pitch_Below;
		public int pitch_BelowPosition;
		public bool position_Weld;
		public int position_WeldPosition;
		public bool prefix_Above_Line;
		public int prefix_Above_LinePosition;
		public bool prefix_Below_Line;
		public int prefix_Below_LinePosition;
		public bool proces_Type;
		public int proces_TypePosition;
		public bool reference_Text;
		public int reference_TextPosition;
		public bool root_Face_Above;
		public int root_Face_AbovePosition;
		public bool root_Face_Below;
		public int root_Face_BelowPosition;
		public bool root_Opening_Above;
		public int root_Opening_AbovePosition;
		public bool root_Opening_Below;
		public int root_Opening_BelowPosition;
		public bool secondary_Object_ID;
		public int secondary_Object_IDPosition;
		public bool shop_Weld;
		public int shop_WeldPosition;
		public bool size_Above;
		public int size_AbovePosition;
		public bool size_Below;
		public int size_BelowPosition;
		public bool standard;
		public int standardPosition;
		public bool total_Points;
		public int total_PointsPosition;
		public bool type_Above;
		public int type_AbovePosition;
		public bool type_Below;
		public int type_BelowPosition;
		public bool weld_GUID;
		public int weld_GUIDPosition;
		public bool weld_Changed_Global;
		public int weld_Changed_GlobalPosition;
		public bool weld_Changed_Local;
		public int weld_Changed_LocalPosition;
		public bool weld_ID;
		public int weld_IDPosition;
		/// <summary>
		/// weld_Number is declared ahead of weld_Number_Prefix and its position, but the
		/// constructor gives weld_Number 39 and the prefix 40.
		/// </summary>
		public bool weld_Number;
		public bool weld_Number_Prefix;
		public int weld_Number_PrefixPosition;
		public int weld_NumberPosition;
		public bool weld_Type;
		public int weld_TypePosition;

		/// <summary>
		/// The list is only appended to, never read; with a non-empty weldOrderList, the header for
		/// position n sits at index n plus the earlier count.
		/// </summary>
		public WeldHeader(ref List<string> weldOrderList)
		{
			// Eleven assignment chains set all forty-four flags true; a flag left out would keep
			// the default false.
			weld_GUID = weld_ID = origin_New = weld_Type = angle_Above = angle_Below = true;
			around_Weld = connect_Assemblies = contour_Above = contour_Below = true;
			effective_Throat_Above = effective_Throat_Below = true;
			electrode_Classification = electrode_Coefficient = electrode_Strength = true;
			finish_Above = finish_Below = length_Above = length_Below = true;
			main_Object_ID = secondary_Object_ID = ndt_Inspection = true;
			pitch_Above = pitch_Below = position_Weld = prefix_Above_Line = prefix_Below_Line = true;
			proces_Type = reference_Text = root_Face_Above = root_Face_Below = true;
			root_Opening_Above = root_Opening_Below = shop_Weld = size_Above = size_Below = true;
			standard = type_Above = type_Below = weld_Number = weld_Number_Prefix = true;
			weld_Changed_Global = weld_Changed_Local = total_Points = true;

			// Positions 0 to 43, each used once and in the same order as the keys below.
			weld_GUIDPosition = 0;
			weld_IDPosition = 1;
			origin_NewPosition = 2;
			weld_TypePosition = 3;
			angle_AbovePosition = 4;
			angle_BelowPosition = 5;
			around_WeldPosition = 6;
			connect_AssembliesPosition = 7;
			contour_AbovePosition = 8;
			contour_BelowPosition = 9;
			effective_Throat_AbovePosition = 10;
			effective_Throat_BelowPosition = 11;
			electrode_ClassificationPosition = 12;
			electrode_CoefficientPosition = 13;
			electrode_StrengthPosition = 14;
			finish_AbovePosition = 15;
			finish_BelowPosition = 16;
			length_AbovePosition = 17;
			length_BelowPosition = 18;
			main_Object_IDPosition = 19;
			secondary_Object_IDPosition = 20;
			ndt_InspectionPosition = 21;
			pitch_AbovePosition = 22;
			pitch_BelowPosition = 23;
			position_WeldPosition = 24;
			prefix_Above_LinePosition = 25;
			prefix_Below_LinePosition = 26;
			proces_TypePosition = 27;
			reference_TextPosition = 28;
			root_Face_AbovePosition = 29;
			root_Face_BelowPosition = 30;
			root_Opening_AbovePosition = 31;
			root_Opening_BelowPosition = 32;
			shop_WeldPosition = 33;
			size_AbovePosition = 34;
			size_BelowPosition = 35;
			standardPosition = 36;
			type_AbovePosition = 37;
			type_BelowPosition = 38;
			weld_NumberPosition = 39;
			weld_Number_PrefixPosition = 40;
			weld_Changed_GlobalPosition = 41;
			weld_Changed_LocalPosition = 42;
			total_PointsPosition = 43;

			// Both lengths use key 34562, the same length unit key as the part and bolt headers.
			length_AboveUnit = ResourceLoader.GetSharedValue(34562);
			length_BelowUnit = ResourceLoader.GetSharedValue(34562);
			// Weld lengths start with two decimals, where part and bolt lengths start with 0.
			length_AboveDec = 2;
			length_BelowDec = 2;

			// Forty-four keys, eleven per row. 8219 at index 2 lines up with origin_NewPosition 2,
			// and 26497 at index 36 lines up with standardPosition 36; BoltHeader uses 26497 at
			// its standard position 3.
			int[] columnKeys =
			{
				26715, 26733, 8219, 26741, 26751, 26627, 26647, 26651, 26678, 27588, 27594,
				27617, 27640, 27537, 27567, 27578, 27471, 27484, 27489, 27510, 27397, 27409,
				27424, 27444, 27448, 27342, 27352, 27370, 27390, 27277, 27293, 27309, 27320,
				27211, 27229, 27232, 26497, 27243, 27262, 27137, 27157, 27168, 27196, 28111
			};
			// One GetSharedValue call per key, added in array order.
			foreach (int columnKey in columnKeys)
			{
				weldOrderList.Add(ResourceLoader.GetSharedValue(columnKey));
			}
		}
	}
}
