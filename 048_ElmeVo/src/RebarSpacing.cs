/*
 * Turns the user's text fields into lists of rebar types, standard diameters, offsets and
 * spacings, each handed out by a Next* getter with its own cursor. Construction pads the offset
 * lists with a leading 0 and picks the Tekla spacing type. Validate fills empty type and diameter
 * lists with defaults and resets their cursors; a getter on an empty list would index -1, so
 * Validate should run first. When a cursor reaches the end of its list, the getter keeps returning
 * the last value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Tekla.Structures;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;

using pelnovel;
using ElmeVo;

/// <summary>
/// Parses the user's type, diameter and offset lists and hands them out in order through the Next*
/// properties.
/// </summary>
internal class RebarSpacing
{
	/// <summary>
	/// One cursor per list, each moved only by its own Next* getter; the type and diameter cursors
	/// are reset by the constructors and Validate.
	/// </summary>
	private int typeIndex;
	private int typeSecondIndex;
	private int typeThirdIndex;
	private int diameterIndex;
	private int diameterSecondIndex;
	private int diameterThirdIndex;
	/// <summary>
	/// The offset cursors are reset only by the copy constructor; Validate leaves them where they
	/// are.
	/// </summary>
	private int offsetIndex;
	private int offsetSecondIndex;
	private int offsetThirdIndex;
	private List<int> types = null;
	private List<int> typesSecond = null;
	private List<int> typesThird = null;
	private List<double> diameters = null;
	private List<double> diametersSecond = null;
	private List<double> diametersThird = null;
	/// <summary>
	/// The constructor puts a 0 ahead of the parsed offsets, so the first NextOffset returns 0.
	/// </summary>
	public List<double> Offsets = null;
	/// <summary>
	/// Holds one exact count or spacing for spacing types 0 to 5, or the parsed list for any other
	/// type; NextOffsetSecond reads it.
	/// </summary>
	public List<double> SpacingValues = null;
	/// <summary>
	/// The parsed reversed-offset input in reverse order behind a leading 0; e.g. input 30 then 60
	/// gives [0, 60, 30].
	/// </summary>
	public List<double> OffsetsReversed = null;
	/// <summary>
	/// Returns types in order and advances. Past the end it repeats the last type without
	/// advancing, e.g. [2, 5] yields 2, 5, 5, 5.
	/// </summary>
	public int NextType
	{
		get
		{
			if (this.typeIndex < this.types.Count)
				return this.types[this.typeIndex++];
			return this.types[this.types.Count - 1];
		}
	}
	public int NextTypeSecond
	{
		get
		{
			if (this.typeSecondIndex < this.typesSecond.Count)
				return this.typesSecond[this.typeSecondIndex++];
			return this.typesSecond[this.typesSecond.Count - 1];
		}
	}
	public int NextTypeThird
	{
		get
		{
			if (this.typeThirdIndex < this.typesThird.Count)
				return this.typesThird[this.typeThirdIndex++];
			return this.typesThird[this.typesThird.Count - 1];
		}
	}
	public double NextDiameter
	{
		get
		{
			if (this.diameterIndex < this.diameters.Count)
				return this.diameters[this.diameterIndex++];
			return this.diameters[this.diameters.Count - 1];
		}
	}
	public double NextDiameterSecond
	{
		get
		{
			if (this.diameterSecondIndex < this.diametersSecond.Count)
				return this.diametersSecond[this.diameterSecondIndex++];
			return this.diametersSecond[this.diametersSecond.Count - 1];
		}
	}
	public double NextDiameterThird
	{
		get
		{
			if (this.diameterThirdIndex < this.diametersThird.Count)
				return this.diametersThird[this.diameterThirdIndex++];
			return this.diametersThird[this.diametersThird.Count - 1];
		}
	}
	/// <summary>
	/// Largest diameter over all three lists, recomputed by UpdateMaxDiameter.
	/// </summary>
	public double MaxDiameter
	{
		get;
		protected set;
	}
	public double NextOffset
	{
		get
		{
			if (this.offsetIndex < this.Offsets.Count)
				return this.Offsets[this.offsetIndex++];
			return this.Offsets[this.Offsets.Count - 1];
		}
	}
	public double NextOffsetSecond
	{
		get
		{
			if (this.offsetSecondIndex < this.SpacingValues.Count)
				return this.SpacingValues[this.offsetSecondIndex++];
			return this.SpacingValues[this.SpacingValues.Count - 1];
		}
	}
	public double NextOffsetThird
	{
		get
		{
			if (this.offsetThirdIndex < this.OffsetsReversed.Count)
				return this.OffsetsReversed[this.offsetThirdIndex++];
			return this.OffsetsReversed[this.OffsetsReversed.Count - 1];
		}
	}
	public Tekla.Structures.Model.BaseRebarGroup.RebarGroupSpacingTypeEnum SpacingType
	{
		get;
		protected set;
	}
	/// <summary>
	/// A spacingType of 0 to 5 selects a fixed Tekla spacing type and replaces the parsed spacing
	/// list with one value: rebarNumber for 0, spacingValue for 1 to 5. Any other number keeps the
	/// parsed spacingValuesText as exact spacings.
	/// </summary>
	public RebarSpacing(string typeText, string typeSecondText, string typeThirdText, string diameterText, string diameterSecondText, string diameterThirdText, string offsetText, int rebarNumber, double spacingValue, string spacingValuesText, string offsetReversedText, int spacingType)
	{
		this.Offsets = new List<double>();
		this.SpacingValues = new List<double>();
		this.OffsetsReversed = new List<double>();

		// Commas become points, so a decimal comma such as 12,5 is read as 12.5.
		int offsetCount = pelnovel.Input.ParseFloatList(offsetText.Replace(',', '.'), ref this.Offsets);
		// Validate later relies on this leading 0: a list with one item means the user gave no
		// offsets.
		this.Offsets.Insert(0, 0.0);
		pelnovel.Input.ParseFloatList(spacingValuesText.Replace(',', '.'), ref this.SpacingValues);
		pelnovel.Input.ParseFloatList(offsetReversedText.Replace(',', '.'), ref this.OffsetsReversed);
		// Reversing before the insert keeps the 0 at the front rather than the back.
		this.OffsetsReversed.Reverse();
		this.OffsetsReversed.Insert(0, 0.0);

		this.types = ParseTypes(typeText);
		this.typesSecond = ParseTypes(typeSecondText);
		this.typesThird = ParseTypes(typeThirdText);
		// The third type and diameter lists are reversed to match OffsetsReversed.
		this.typesThird.Reverse();
		this.typeIndex = 0;
		this.typeSecondIndex = 0;
		this.typeThirdIndex = 0;
		this.diameters = ParseDiameters(diameterText);
		this.diametersSecond = ParseDiameters(diameterSecondText);
		this.diametersThird = ParseDiameters(diameterThirdText);
		this.diametersThird.Reverse();
		this.diameterIndex = 0;
		this.diameterSecondIndex = 0;
		this.diameterThirdIndex = 0;
		// Runs after all three diameter lists are parsed, since it reads each of them.
		this.UpdateMaxDiameter();
		if (spacingType == 0)
		{
			this.SpacingType = Tekla.Structures.Model.BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER;
			this.SpacingValues.Clear();
			this.SpacingValues.Add(System.Convert.ToDouble(rebarNumber));
		}
		else if (spacingType == 1)
		{
			this.SpacingType = Tekla.Structures.Model.BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_TARGET_SPACE;
			this.SpacingValues.Clear();
			this.SpacingValues.Add(spacingValue);
		}
		else if (spacingType == 2)
		{
			this.SpacingType = Tekla.Structures.Model.BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACE_FLEX_AT_START;
			this.SpacingValues.Clear();
			this.SpacingValues.Add(spacingValue);
		}
		else if (spacingType == 3)
		{
			this.SpacingType = Tekla.Structures.Model.BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACE_FLEX_AT_END;
			this.SpacingValues.Clear();
			this.SpacingValues.Add(spacingValue);
		}
		else if (spacingType == 4)
		{
			this.SpacingType = Tekla.Structures.Model.BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACE_FLEX_AT_MIDDLE;
			this.SpacingValues.Clear();
			this.SpacingValues.Add(spacingValue);
		}
		else if (spacingType == 5)
		{
			this.SpacingType = Tekla.Structures.Model.BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACE_FLEX_AT_BOTH;
			this.SpacingValues.Clear();
			this.SpacingValues.Add(spacingValue);
		}
		else
		{
			this.SpacingType = Tekla.Structures.Model.BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACINGS;
		}
	}
	/// <summary>
	/// Copies each list so the two instances do not share them, and starts every cursor at 0,
	/// including the offset cursors. MaxDiameter is recomputed from the copied diameters.
	/// </summary>
	public RebarSpacing(RebarSpacing source)
	{
		this.types = new List<int>(source.types);
		this.typesSecond = new List<int>(source.typesSecond);
		this.typesThird = new List<int>(source.typesThird);

		this.diameters = new List<double>(source.diameters);
		this.diametersSecond = new List<double>(source.diametersSecond);
		this.diametersThird = new List<double>(source.diametersThird);

		this.OffsetsReversed = new List<double>(source.OffsetsReversed);
		this.SpacingValues = new List<double>(source.SpacingValues);
		this.Offsets = new List<double>(source.Offsets);
		this.SpacingType = source.SpacingType;
		this.UpdateMaxDiameter();
		this.typeIndex = 0;
		this.typeSecondIndex = 0;
		this.typeThirdIndex = 0;
		this.diameterIndex = 0;
		this.diameterSecondIndex = 0;
		this.diameterThirdIndex = 0;
		this.offsetIndex = 0;
		this.offsetSecondIndex = 0;
		this.offsetThirdIndex = 0;
	}
	/// <summary>
	/// Takes the largest diameter of the first list, or 8 when that list is empty, and then lets
	/// the second and third lists raise it. E.g. [] with [12] gives 12, and [6] with [] gives 6.
	/// </summary>
	private void UpdateMaxDiameter()
	{
		MaxDiameter = 0;
		foreach (double diameter in this.diameters)
		{
			if (Compare.GT(diameter, MaxDiameter))
				MaxDiameter = diameter;
		}
		if (this.diameters.Count == 0)
			MaxDiameter = 8; // default value
		if (this.diametersSecond != null)
		{
			foreach (double diameter in this.diametersSecond)
			{
				if (Compare.GT(diameter, MaxDiameter))
					MaxDiameter = diameter;
			}
		}
		if (this.diametersThird != null)
		{
			foreach (double diameter in this.diametersThird)
			{
				if (Compare.GT(diameter, MaxDiameter))
					MaxDiameter = diameter;
			}
		}
	}
	/// <summary>
	/// Only these ten sizes pass ParseDiameters; the single | makes every test run.
	/// </summary>
	private bool IsStandardDiameter(double diameter)
	{
		return Compare.EQ(diameter, 6) |
			Compare.EQ(diameter, 8) |
			Compare.EQ(diameter, 10) |
			Compare.EQ(diameter, 12) |
			Compare.EQ(diameter, 14) |
			Compare.EQ(diameter, 16) |
			Compare.EQ(diameter, 20) |
			Compare.EQ(diameter, 25) |
			Compare.EQ(diameter, 32) |
			Compare.EQ(diameter, 40);
	}
	/// <summary>
	/// Keeps rounded types from 1 to 12 only; e.g. "2,6;0;15" gives [3], and 0 and 15 are dropped.
	/// </summary>
	private List<int> ParseTypes(string text)
	{
		List<double> values = new List<double>();
		List<int> result = new List<int>();
		pelnovel.Input.ParseFloatList(text.Replace(',', '.'), ref values);
		foreach (double value in values)
		{
			// Math.Round rounds halves to even here, so 2.5 becomes 2 and 3.5 becomes 4 before the
			// range test.
			var rounded = Math.Round(value, 0);
			if (Compare.GT(rounded, 0) && (Compare.LT(rounded, 13)))
			{
				result.Add(System.Convert.ToInt32(rounded));
			}
		}
		return result;
	}
	/// <summary>
	/// Rounds each value and keeps only standard sizes, e.g. 12.4, 11 and 16 give [12, 16]. The
	/// kept values are whole numbers stored as doubles.
	/// </summary>
	private List<double> ParseDiameters(string text)
	{
		List<double> values = new List<double>();
		List<double> result = new List<double>();
		pelnovel.Input.ParseFloatList(text.Replace(',', '.'), ref values);
		foreach (double value in values)
		{
			var rounded = Math.Round(value, 0);
			if (this.IsStandardDiameter(rounded))
			{
				result.Add(System.Convert.ToInt32(rounded));
			}
		}
		return result;
	}
	/// <summary>
	/// Fills in defaults so the Next* getters have values. Returns false only when a rounded
	/// spacing is 0 or less while both offset lists are empty. The lists are changed even when the
	/// result is false.
	/// </summary>
	public bool Validate(ElmeVoPlugin plugin)
	{
		bool result = true;
		{
			// typeTotal is captured before the loop, so the loop only runs when types started
			// empty.
			int typeTotal = this.types.Count, nextType = 1;

			// check vectors correctness
			if (this.typesSecond.Count == 0) this.typesSecond.Add(1);
			if (this.typesThird.Count == 0) this.typesThird.Add(1);
			// Each empty diameter list gets 8, matching the fallback in UpdateMaxDiameter; the
			// empty second and third type lists above get type 1.
			if (this.diameters.Count == 0) this.diameters.Add(8);
			if (this.diametersSecond.Count == 0) this.diametersSecond.Add(8);
			if (this.diametersThird.Count == 0) this.diametersThird.Add(8);

			// A count of 1 is only the constructor's leading 0, so the list is cleared to mean no
			// offsets. After this, NextOffset and NextOffsetThird must not be read on an emptied
			// list, since their fallback indexes -1.
			if (this.Offsets.Count == 1)
				this.Offsets.Clear();
			if (this.OffsetsReversed.Count == 1)
				this.OffsetsReversed.Clear();

			// if no "pit dist" defined, we set it = 150
			if (this.SpacingValues.Count == 0 &&
				this.Offsets.Count == 0 &&
				this.OffsetsReversed.Count == 0)
			{
				this.SpacingValues.Add(150);
			}
			// For an exact count, a default value becomes 1 bar; for the other single-value types
			// it becomes 150. Because the exact-spacings test comes first in the && chain,
			// SpacingValues[0] is not read for that type, whose list can be empty.
			if (SpacingType == Tekla.Structures.Model.BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER)
			{
				if (plugin.IsDefaultValue(this.SpacingValues[0]))
					this.SpacingValues[0] = 1;
			}
			else if (SpacingType != Tekla.Structures.Model.BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACINGS &&
				SpacingType != Tekla.Structures.Model.BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER &&
				plugin.IsDefaultValue(this.SpacingValues[0]))
				this.SpacingValues[0] = 150;

			// Rounds each spacing to whole units with halves to even, e.g. 0.4 becomes 0. A
			// spacing of 0 or less fails validation only when both offset lists are empty.
			for (int index = 0; index < this.SpacingValues.Count; index++)
			{
				this.SpacingValues[index] = Math.Round(this.SpacingValues[index], 0);
				if (this.SpacingValues[index] <= 0 && this.Offsets.Count == 0 && this.OffsetsReversed.Count == 0)
					result = false;
			}
			// Type and diameter cursors restart at 0; the offset cursors are left unchanged.
			this.typeIndex = 0;
			this.typeSecondIndex = 0;
			this.typeThirdIndex = 0;

			this.diameterIndex = 0;
			this.diameterSecondIndex = 0;
			this.diameterThirdIndex = 0;

			// Adds a single type of 1 when the list is empty; the loop stops after one pass.
			while (typeTotal == 0)
			{
				this.types.Add(nextType++);
				typeTotal = this.types.Count;
			}

			// Recomputed because defaults may have just been added to the diameter lists.
			this.UpdateMaxDiameter();
		}
		return result;
	}
}
