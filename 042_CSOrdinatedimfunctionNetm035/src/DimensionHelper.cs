/*
 * Turns the plugin's StructuresData into working values. The constructor copies every dialog field
 * into a public field, then CreateDefaultValues replaces each one the plugin reports as unset with
 * 0 or an empty string. StartInput later stores the input definitions and reads the first one.
 * IsActive starts true and is cleared when there is no input or reading it throws.
 */
using System.Collections.Generic;
using Tekla.Structures.Plugins;
using static Tekla.Structures.Plugins.DrawingPluginBase;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using CS_Ordinate_dim_function_Net_m035;

/// <summary>
/// Declarations and functions for default values.
/// </summary>
internal class DimensionHelper
{
	#region Constructor
	public DimensionHelper(CSOrdinatedimfunctionNetm035Plugin plugin, StructuresData data)
	{
		this.IsActive = true;

		this.plugin = plugin;

		this.CurrentModel = new Model();

		this.LineCrankType = data.lineCrankType;
		this.CsAngle = data.CSAngle;
		this.CsOriginX = data.CSOriginX;
		this.CsOriginY = data.CSOriginY;
		this.DimensionDistance = data.dimensionDistance;
		this.NoteAngle = data.noteAngleA;
		this.NoteDistance = data.noteDistance;
		this.SloppedDistance = data.sloppedDistanceB;
		this.DimensionPropertyName = data.dimensionPropertyName;
		this.LabelPosition = data.labelPosition;

		// This call must come after the copy from data, because it tests the copied values.
		this.CreateDefaultValues();
	}
	#endregion

	#region Fetch user input
	/// <summary>
	/// Sets plugin user input
	/// </summary>
	public void StartInput(List<Tekla.Structures.Plugins.DrawingPluginBase.InputDefinition> InputList)
	{
		try
		{
			this.inputList = InputList;

			if (this.inputList != null && this.inputList.Count != 0) //form is used
			{
				// Only the first input definition is read, and its returned value is discarded.
				InputList[0].GetInput();
			}
			else //no input available
			{
				this.IsActive = false;
			}
		}
		catch //fail safe
		{
			// Any exception while reading input is swallowed; the only sign of it is IsActive
			// becoming false.
			this.IsActive = false;
		}
	}
	#endregion

	#region Default Value Functions
	/// <summary>
	/// Creates all default values so you can test the plugin without the user input form.
	/// </summary>
	private void CreateDefaultValues()
	{
		// IsDefaultValue from the plugin base tells whether a value was left unset in the dialog.
		// Each unset numeric value becomes 0, so an unset angle or origin, for example, acts as
		// zero.
		if (this.plugin.IsDefaultValue(this.LineCrankType))
		{
			this.LineCrankType = 0;
		}

		if (this.plugin.IsDefaultValue(this.CsAngle))
		{
			this.CsAngle = 0;
		}

		if (this.plugin.IsDefaultValue(this.CsOriginX))
		{
			this.CsOriginX = 0;
		}

		if (this.plugin.IsDefaultValue(this.CsOriginY))
		{
			this.CsOriginY = 0;
		}

		if (this.plugin.IsDefaultValue(this.NoteAngle))
		{
			this.NoteAngle = 0;
		}

		if (this.plugin.IsDefaultValue(this.NoteDistance))
		{
			this.NoteDistance = 0;
		}

		if (this.plugin.IsDefaultValue(this.DimensionDistance))
		{
			this.DimensionDistance = 0;
		}

		if (this.plugin.IsDefaultValue(this.SloppedDistance))
		{
			this.SloppedDistance = 0;
		}

		if (this.plugin.IsDefaultValue(this.DimensionPropertyName))
		{
			// An unset property name becomes an empty string rather than null.
			this.DimensionPropertyName = string.Empty;
		}

		if (this.plugin.IsDefaultValue(this.LabelPosition))
		{
			this.LabelPosition = 0;
		}
	}
	#endregion

	#region Private Properties
	private List<Tekla.Structures.Plugins.DrawingPluginBase.InputDefinition> inputList;
	private CSOrdinatedimfunctionNetm035Plugin plugin;
	private Model modelField;
	private bool isActiveField;
	private ModelObject currentModelObject;
	#endregion

	#region Public Properties
	/// <summary>
	/// The setters are protected, so code outside this class and its subclasses can read these
	/// properties but cannot replace them.
	/// </summary>
	public Model CurrentModel
	{
		get
		{
			return this.modelField;
		}
		protected set
		{
			this.modelField = value;
		}
	}

	public bool IsActive
	{
		get
		{
			return this.isActiveField;
		}
		protected set
		{
			this.isActiveField = value;
		}
	}

	public ModelObject CurrentModelObject
	{
		get
		{
			return this.currentModelObject;
		}
		protected set
		{
			this.currentModelObject = value;
		}
	}

	public int LineCrankType;
	public double CsAngle;
	public double CsOriginX;
	public double CsOriginY;
	public double NoteDistance;
	public double DimensionDistance;
	public double NoteAngle;
	public double SloppedDistance;
	public string DimensionPropertyName;
	public int LabelPosition;
	#endregion
}
