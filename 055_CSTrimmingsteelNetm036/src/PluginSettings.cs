/*
 * Copies the dialog values from StructuresData into settings for the plugin run, resolves the
 * first picked input to a model object, and replaces values left unset in the dialog with
 * fallbacks. The constructor snapshots every field and opens a Tekla model connection.
 * LoadSelectedObject then stores the input list and looks up the selected object, clearing IsValid
 * on any failure. ApplyDefaultValues asks the owning plugin whether each value is still a default
 * and, if so, assigns a fixed fallback. IsValid starts true and is only ever cleared, so callers
 * check it after loading before using SelectedObject.
 */
using System.Collections.Generic;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using pelnovel;
using CS_Trimming_steel_Net_m036;
using PointL = Tekla.Structures.Geometry3d.Point;
using ViewL = Tekla.Structures.Model.UI.View;

/// <summary>
/// Public fields mirror StructuresData one for one under PascalCase names, so adding a dialog
/// attribute means adding a field here, a copy in the constructor, and usually a fallback branch in
/// ApplyDefaultValues.
/// </summary>
class PluginSettings
{
	/// <summary>
	/// Input list kept from the last LoadSelectedObject call; only its first entry is read.
	/// </summary>
	private List<Tekla.Structures.Plugins.PluginBase.InputDefinition> m_mainIDs;

	/// <summary>
	/// Owning plugin, used only to ask IsDefaultValue about each field.
	/// </summary>
	private CSTrimmingsteelNetm036Plugin m_plugin;

	public double MainBeamOffset;

	public double SupHandOffset;

	public double SupHandLength;

	public string MainBeamProfile;

	public string PrefixMainBeam;

	public string Prefix2MainBeam;

	public int StartNumMBeam;

	public int StartNum2MBeam;

	public string MainBeamMaterial;

	public string NameMBeam;

	public string ClassMBeam;

	public string CommentMBeam;

	public string SupHandProfile;

	public string PrefixSupHand;

	public string Prefix2SupHand;

	public int StartNumSHand;

	public int StartNum2SHand;

	public string SupHandMaterial;

	public string NameSupHand;

	public string ClassSupHand;

	public string CommentSupHand;

	public double WeldingSizeAbove;

	public double WeldingSizeBelow;

	public int WeldingTypeAbove;

	public int WeldingTypeBelow;

	public double WeldingAngleAbove;

	public double WeldingAngleBelow;

	public int WeldingContourAbove;

	public int WeldingContourBelow;

	public int WeldingFinishAbove;

	public int WeldingFinishBelow;

	public double WeldingLengthAbove;

	public double WeldingLengthBelow;

	public double WeldingPitchAbove;

	public double WeldingPitchBelow;

	public int WeldingEdge;

	public int WeldingShop;

	public double WeldingRFT;

	public int WeldingStitch;

	public string WeldingText;

	public double WeldingEfThroat;

	public double WeldingRootOpening;

	public int WeldingConnect;

	public double MagnitudeZ;

	public int CreatePointLoad;

	/// <summary>
	/// Model connection created in the constructor and used to look up the selected object by
	/// identifier.
	/// </summary>
	public Tekla.Structures.Model.Model TeklaModel {get;protected set;}

	/// <summary>
	/// True from construction; set false when no inputs are given, when the lookup yields null, or
	/// when any exception is thrown while loading.
	/// </summary>
	public bool IsValid {get;protected set;}

	public Tekla.Structures.Model.ModelObject SelectedObject {get;protected set;}

	/// <summary>
	/// Takes the values as they are, including unset ones; fallbacks come only from
	/// ApplyDefaultValues. A null data argument throws on the first field read, after the model has
	/// been created.
	/// </summary>
	public PluginSettings(CSTrimmingsteelNetm036Plugin m_plugin,StructuresData data)
	{
		this.IsValid = true;
		this.m_plugin = m_plugin;
		this.TeklaModel = new Tekla.Structures.Model.Model();
		this.MainBeamOffset = data.mainBeamOffset;
		this.SupHandOffset = data.supHandOffset;
		this.SupHandLength = data.supHandLength;
		this.MainBeamProfile = data.mainBeamProfile;
		this.PrefixMainBeam = data.prefixMainBeam;
		this.Prefix2MainBeam = data.prefix2MainBeam;
		this.StartNumMBeam = data.startNumMBeam;
		this.StartNum2MBeam = data.startNum2MBeam;
		this.MainBeamMaterial = data.mainBeamMaterial;
		this.NameMBeam = data.nameMBeam;
		this.ClassMBeam = data.classMBeam;
		this.CommentMBeam = data.commentMBeam;
		this.SupHandProfile = data.supHandProfile;
		this.PrefixSupHand = data.prefixSupHand;
		this.Prefix2SupHand = data.prefix2SupHand;
		this.StartNumSHand = data.startNumSHand;
		this.StartNum2SHand = data.startNum2SHand;
		this.SupHandMaterial = data.supHandMaterial;
		this.NameSupHand = data.nameSupHand;
		this.ClassSupHand = data.classSupHand;
		this.CommentSupHand = data.commentSupHand;
		this.WeldingSizeAbove = data.weldingSizeAbove;
		this.WeldingSizeBelow = data.weldingSizeBelow;
		this.WeldingTypeAbove = data.weldingTypeAbove;
		this.WeldingTypeBelow = data.weldingTypeBelow;
		this.WeldingAngleAbove = data.weldingAngleAbove;
		this.WeldingAngleBelow = data.weldingAngleBelow;
		this.WeldingContourAbove = data.weldingContourAbove;
		this.WeldingContourBelow = data.weldingContourBelow;
		this.WeldingFinishAbove = data.weldingFinishAbove;
		this.WeldingFinishBelow = data.weldingFinishBelow;
		this.WeldingLengthAbove = data.weldingLengthAbove;
		this.WeldingLengthBelow = data.weldingLengthBelow;
		this.WeldingPitchAbove = data.weldingPitchAbove;
		this.WeldingPitchBelow = data.weldingPitchBelow;
		this.WeldingEdge = data.weldingEdge;
		this.WeldingShop = data.weldingShop;
		this.WeldingRFT = data.weldingRFT;
		this.WeldingStitch = data.weldingStitch;
		this.WeldingText = data.weldingText;
		this.WeldingEfThroat = data.weldingEfThroat;
		this.WeldingRootOpening = data.weldingRootOpening;
		this.WeldingConnect = data.weldingConnect;
		this.MagnitudeZ = data.magnitude_Z;
		this.CreatePointLoad = data.createPointLoad;
	}

	/// <summary>
	/// Reads the first input definition as an Identifier and selects the matching model object; any
	/// later inputs are ignored.
	/// </summary>
	public void LoadSelectedObject(List<Tekla.Structures.Plugins.PluginBase.InputDefinition> m_mainIDs)
	{
		try
		{
			this.m_mainIDs = m_mainIDs;
			// A null or empty list leaves SelectedObject unchanged and marks the settings invalid.
			if ((this.m_mainIDs != null) && (this.m_mainIDs.Count != 0))
			{
				Tekla.Structures.Identifier iden = m_mainIDs[0].GetInput() as Tekla.Structures.Identifier;
				this.SelectedObject = this.TeklaModel.SelectModelObject(iden);
			}
			else
			{
				this.IsValid = false;
			}
			// Covers a lookup that finds nothing as well as the empty-input branch, so IsValid
			// reflects whether an object is actually available.
			if (this.SelectedObject == null)
			{
				this.IsValid = false;
			}
		}
		catch
		{
			// Any exception from reading the input or selecting the object is swallowed; the only
			// trace is IsValid becoming false.
			this.IsValid = false;
		}
	}

	/// <summary>
	/// For each field the fallback is assigned only when the plugin reports the value as still
	/// default, so values the user entered are kept. Many branches assign 0 or an empty string,
	/// which swaps the dialog's default marker for a plain usable value.
	/// </summary>
	public void ApplyDefaultValues()
	{
		if (this.m_plugin.IsDefaultValue(this.MainBeamOffset))
		{
			// MainBeamOffset falls back to 15.0, assigned through a local variable.
			double add = 15.0;
			this.MainBeamOffset = add;
		}
		if (this.m_plugin.IsDefaultValue(this.SupHandOffset))
		{
			this.SupHandOffset = 0;
		}
		// Length also treats an explicit 0 as unset, so a user-entered length of 0 becomes 120.
		if (this.m_plugin.IsDefaultValue(this.SupHandLength) || this.SupHandLength == 0)
		{
			this.SupHandLength = 120;
		}
		// Main beam profile falls back to an empty string, unlike SupHandProfile, which falls back
		// to PL20.
		if (this.m_plugin.IsDefaultValue(this.MainBeamProfile))
		{
			this.MainBeamProfile = "";
		}
		// Both material fields fall back to S355.
		if (this.m_plugin.IsDefaultValue(this.MainBeamMaterial))
		{
			this.MainBeamMaterial = "S355";
		}
		if (this.m_plugin.IsDefaultValue(this.PrefixMainBeam))
		{
			this.PrefixMainBeam = "";
		}
		if (this.m_plugin.IsDefaultValue(this.Prefix2MainBeam))
		{
			this.Prefix2MainBeam = "";
		}
		if (this.m_plugin.IsDefaultValue(this.StartNumMBeam))
		{
			this.StartNumMBeam = 0;
		}
		if (this.m_plugin.IsDefaultValue(this.StartNum2MBeam))
		{
			this.StartNum2MBeam = 0;
		}
		// Name fallbacks are Beam here and Plate for the SupHand group; both class fallbacks are
		// the string 3.
		if (this.m_plugin.IsDefaultValue(this.NameMBeam))
		{
			this.NameMBeam = "Beam";
		}
		if (this.m_plugin.IsDefaultValue(this.ClassMBeam))
		{
			this.ClassMBeam = "3";
		}
		if (this.m_plugin.IsDefaultValue(this.CommentMBeam))
		{
			this.CommentMBeam = "";
		}
		if (this.m_plugin.IsDefaultValue(this.SupHandProfile))
		{
			this.SupHandProfile = "PL20";
		}
		if (this.m_plugin.IsDefaultValue(this.SupHandMaterial))
		{
			this.SupHandMaterial = "S355";
		}
		if (this.m_plugin.IsDefaultValue(this.PrefixSupHand))
		{
			this.PrefixSupHand = "";
		}
		if (this.m_plugin.IsDefaultValue(this.Prefix2SupHand))
		{
			this.Prefix2SupHand = "";
		}
		if (this.m_plugin.IsDefaultValue(this.StartNumSHand))
		{
			this.StartNumSHand = 0;
		}
		if (this.m_plugin.IsDefaultValue(this.StartNum2SHand))
		{
			this.StartNum2SHand = 0;
		}
		if (this.m_plugin.IsDefaultValue(this.NameSupHand))
		{
			this.NameSupHand = "Plate";
		}
		if (this.m_plugin.IsDefaultValue(this.ClassSupHand))
		{
			this.ClassSupHand = "3";
		}
		if (this.m_plugin.IsDefaultValue(this.CommentSupHand))
		{
			this.CommentSupHand = "";
		}
		if (this.m_plugin.IsDefaultValue(this.WeldingSizeAbove))
		{
			this.WeldingSizeAbove = 0.0;
		}
		if (this.m_plugin.IsDefaultValue(this.WeldingSizeBelow))
		{
			this.WeldingSizeBelow = 0.0;
		}
		if (this.m_plugin.IsDefaultValue(this.WeldingTypeAbove))
		{
			this.WeldingTypeAbove = 0;
		}
		if (this.m_plugin.IsDefaultValue(this.WeldingTypeBelow))
		{
			this.WeldingTypeBelow = 0;
		}
		if (this.m_plugin.IsDefaultValue(this.WeldingAngleAbove))
		{
			this.WeldingAngleAbove = 0;
		}
		if (this.m_plugin.IsDefaultValue(this.WeldingAngleBelow))
		{
			this.WeldingAngleBelow = 0;
		}
		if (this.m_plugin.IsDefaultValue(this.WeldingContourAbove))
		{
			this.WeldingContourAbove = 0;
		}
		if (this.m_plugin.IsDefaultValue(this.WeldingContourBelow))
		{
			this.WeldingContourBelow = 0;
		}
		if (this.m_plugin.IsDefaultValue(this.WeldingFinishAbove))
		{
			this.WeldingFinishAbove = 0;
		}
		if (this.m_plugin.IsDefaultValue(this.WeldingFinishBelow))
		{
			this.WeldingFinishBelow = 0;
		}
		if (this.m_plugin.IsDefaultValue(this.WeldingLengthAbove))
		{
			this.WeldingLengthAbove = 0.0;
		}
		if (this.m_plugin.IsDefaultValue(this.WeldingLengthBelow))
		{
			this.WeldingLengthBelow = 0.0;
		}
		if (this.m_plugin.IsDefaultValue(this.WeldingPitchAbove))
		{
			this.WeldingPitchAbove = 0.0;
		}
		if (this.m_plugin.IsDefaultValue(this.WeldingPitchBelow))
		{
			this.WeldingPitchBelow = 0.0;
		}
		if (this.m_plugin.IsDefaultValue(this.WeldingEdge))
		{
			this.WeldingEdge = 0;
		}
		if (this.m_plugin.IsDefaultValue(this.WeldingShop))
		{
			this.WeldingShop = 0;
		}
		if (this.m_plugin.IsDefaultValue(this.WeldingRFT))
		{
			this.WeldingRFT = 0;
		}
		if (this.m_plugin.IsDefaultValue(this.WeldingStitch))
		{
			this.WeldingStitch = 0;
		}
		if (this.m_plugin.IsDefaultValue(this.WeldingText))
		{
			this.WeldingText = "";
		}
		if (this.m_plugin.IsDefaultValue(this.WeldingEfThroat))
		{
			this.WeldingEfThroat = 0;
		}
		if (this.m_plugin.IsDefaultValue(this.WeldingRootOpening))
		{
			this.WeldingRootOpening = 0;
		}
		if (this.m_plugin.IsDefaultValue(this.WeldingConnect))
		{
			this.WeldingConnect = 0;
		}
		// Unlike the other numbers, a value for which Compare.ZR returns true is replaced as well;
		// both that case and an unset value become -999.
		if (this.m_plugin.IsDefaultValue(this.MagnitudeZ) || Compare.ZR(this.MagnitudeZ))
		{
			this.MagnitudeZ = -999;
		}
		if (this.m_plugin.IsDefaultValue(this.CreatePointLoad))
		{
			this.CreatePointLoad = 0;
		}
	}
}
