/*
 * Collects roof-plate settings from a StructuresData record, fills in values left unset, and reads
 * the picked input points. The constructor copies the settings, maps numeric codes to flags and
 * enums, builds five user-attribute entries and then calls SetDefaults. SetDefaults pairs missing
 * edge slopes, sets unset offsets and overhangs to zero, converts degree slopes to percent and
 * takes default text from ResourceLoader. ReadInputs must be called afterwards to fill Points, and
 * it clears IsValid when there are not exactly four inputs or reading them throws. UserAttribute
 * checks each name/type/value triple and writes it to a ContourPlate as text, an integer or a
 * double.
 */
using pelnovel;
using JalbeRex;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using static Tekla.Structures.Model.Position;
using static Tekla.Structures.Plugins.PluginBase;
using Model = Tekla.Structures.Model.Model;

/// Model data for roof plates.

internal class RoofPlateBuilder {

	// Angles
	public double AngleEdge11, AngleEdge12, AngleEdge13, AngleEdge14, AngleEdge21, AngleEdge22, AngleEdge23, AngleEdge24;

	public Point OriginPoint;
	
	/// <summary>
	/// SetDefaults sets this to -1 when it is unset or negative, so only a positive value means a
	/// level-1 height was given.
	/// </summary>
	public double Level1MaxHeight { get; protected set; }
	public double OffsetE1 { get; protected set; }
	public double OffsetE2 { get; protected set; }
	public double OffsetE3 { get; protected set; }
	public double OffsetE4 { get; protected set; }
	public bool IsAboveDistanceType { get; protected set; }
	public double AboveDistance { get; protected set; }
	
	/// <summary>
	/// True when typeOfAngles is 0; after SetDefaults returns, all eight edge slopes are in percent
	/// whichever way this is set.
	/// </summary>
	public bool AnglesInDegrees { get; protected set; }

	public int HangOverType { get; protected set; }
	public int HangOverType1 { get; protected set; }
	public int HangOverType2 { get; protected set; }
	public int HangOverType3 { get; protected set; }
	public int HangOverType4 { get; protected set; }
	public double HangOverA { get; protected set; }
	public double HangOverB { get; protected set; }
	public double HangOverC { get; protected set; }
	public double HangOverD { get; protected set; }

	public CreateType2 CreateType { get; protected set; }
	public string PlateProfile { get; protected set; } //profile of panel plates
	public string PlatePrefix1 { get; protected set; }
	public int PlateStartNumber1 { get; protected set; }	
	public string PlatePrefix2 { get; protected set; }
	public int PlateStartNumber2 { get; protected set; }
	public string PlateMaterial { get; protected set; } 
	public string PlateName { get; protected set; }
	public string PlateClass { get; protected set; }
	public string PlateComment { get; protected set; }
	public DepthEnum PlateDepth { get; protected set; }
	public double PlateDepthValue { get; protected set; }
	public double MinimalAngle { get; protected set; }
	public double MaximalAngle { get; protected set; }
	public bool JoinPlates { get; protected set; }
	public bool FitPlates { get; protected set; }
	public bool UdaAreaReadOnly { get; protected set; }
	public string UdaArea { get; protected set; }
	/// <summary>
	/// Holds five entries, one per udaName/udaType/udaValue triple, including invalid ones; each
	/// entry carries its own IsValid flag.
	/// </summary>
	public List<UserAttribute> UserAttributes { get; protected set; } //UDA
	public Model Model { get; protected set; }
	/// <summary>
	/// The constructor sets this to true; within this class only ReadInputs clears it, and nothing
	/// sets it back.
	/// </summary>
	public bool IsValid { get; protected set; }
	public List<Point> Points { get; protected set; }

	public double Tolerance { get; set; }
	public bool IsEnabled { get; set; }

	public enum CreateType2 {

		Default, Single, Double, Triple, Quadruple,
		// The names PlateBuilder reads: plates only, model lines only, preview lines only; the others make all three.
		Plates = Single, ControlLines = Double, Preview = Triple
	}

	public class UserAttribute {

		public string AttributeName { get; protected set; }
		public int AttributeType { get; protected set; }
		public string AttributeValue { get; protected set; }
		public bool IsValid { get; protected set; }

		/// <summary>
		/// Any one of three checks can make the attribute invalid: a name that is the plugin
		/// default or empty, a type that is the plugin default, or a value that is the plugin
		/// default or empty. Example: name "X", type 1 and value "" give IsValid false.
		/// </summary>
		public UserAttribute (string name, int type, string value, CSRoofPlatesm024Plugin plugin) {

			AttributeName = name;
			AttributeType = type;
			AttributeValue = value;
			IsValid = true;

			if (plugin.IsDefaultValue (AttributeName) || AttributeName == string.Empty) {

				IsValid = false;
			}

			if (plugin.IsDefaultValue (AttributeType)) {

				IsValid = false;
			}

			if (plugin.IsDefaultValue (AttributeValue)) {

				IsValid = false;
			} else if (AttributeValue == string.Empty) {

				IsValid = false;
			}
		}

		/// <summary>
		/// Writes the value under AttributeName according to AttributeType: 0 as text, 1 as an int
		/// and 2 as a double; any other type writes nothing. This method does not check IsValid
		/// itself.
		/// </summary>
		public void ApplyToPlate (ContourPlate plate) {

			switch (AttributeType) {

				case 0: {

					plate.SetUserProperty (AttributeName, AttributeValue);
					break;
				}

				case 1: {

					// A value that Convert.ToInt32 cannot parse, such as "2.5", throws and the
					// exception is swallowed, so the plate gets no property for this attribute.
					try {

						plate.SetUserProperty (AttributeName, Convert.ToInt32 (AttributeValue));
					} catch {

					}
					break;
				}

				case 2: {

					try {

						plate.SetUserProperty (AttributeName, Convert.ToDouble (AttributeValue));
					} catch {

					}
					break;
				}
			}
		}
	}

	private CSRoofPlatesm024Plugin plugin;

	/// <summary>
	/// Holds the list passed to the most recent ReadInputs call.
	/// </summary>
	private List<InputDefinition> inputs;

	public RoofPlateBuilder (CSRoofPlatesm024Plugin pluginInstance, StructuresData data) {

		Model = new Model ();
		Points = null;

		plugin = pluginInstance;

		Tolerance = 10;

		// Code 0 means degrees; any other code leaves the slope values as percent.
		AnglesInDegrees = (data.typeOfAngles == 0);

		AngleEdge11 = data.angleEdge11;
		AngleEdge12 = data.angleEdge12;
		AngleEdge13 = data.angleEdge13;
		AngleEdge14 = data.angleEdge14;
		AngleEdge21 = data.angleEdge21;
		AngleEdge22 = data.angleEdge22;
		AngleEdge23 = data.angleEdge23;
		AngleEdge24 = data.angleEdge24;

		Level1MaxHeight = data.level1MaxH;

		OffsetE1 = data.offsetE1;
		OffsetE2 = data.offsetE2;
		OffsetE3 = data.offsetE3;
		OffsetE4 = data.offsetE4;

		AboveDistance = data.aboveDistance;
		IsAboveDistanceType = (data.typeOfAboveDist == 1);
		HangOverType = data.hangOverType;
		HangOverType1 = data.hangOverType1a;
		HangOverType2 = data.hangOverType2b;
		HangOverType3 = data.hangOverType3c;
		HangOverType4 = data.hangOverType4d;
		HangOverA = data.hangOverA;
		HangOverB = data.hangOverB;
		HangOverC = data.hangOverC;
		HangOverD = data.hangOverD;

		// CreateType stays Single for any typeOfCreate outside 1 to 4, such as 0. Code 1 gives
		// Default, and codes 2 to 4 give Double, Triple and Quadruple.
		CreateType = CreateType2.Single;
		PlateProfile = data.plProfile;
		PlatePrefix1 = data.plPrefix1;
		PlateStartNumber1 = data.plStartNumber1;
		PlatePrefix2 = data.plPrefix2;
		PlateStartNumber2 = data.plStartNumber2;
		PlateMaterial = data.plMaterial;
		PlateName = data.plName;
		PlateClass = data.PLClass;
		PlateComment = data.plComment;
		PlateDepthValue = data.plDepthValue;
		// The depth is MIDDLE unless plDepth is 1 (FRONT) or 2 (BEHIND).
		PlateDepth = DepthEnum.MIDDLE;
		MinimalAngle = data.minimalAngle;
		MaximalAngle = data.maximalAngle;

		if (data.plDepth == 1) {

			PlateDepth = DepthEnum.FRONT;
		} else if (data.plDepth == 2) {

			PlateDepth = DepthEnum.BEHIND;
		}

		if (data.typeOfCreate == 1) {

			CreateType = CreateType2.Default;
		} else if (data.typeOfCreate == 2) {

			CreateType = CreateType2.Double;
		} else if (data.typeOfCreate == 3) {

			CreateType = CreateType2.Triple;
		} else if (data.typeOfCreate == 4) {

			CreateType = CreateType2.Quadruple;
		}
		
		// These flags read their codes in opposite senses: udaAreaWrite 1 makes the area writable,
		// while joinPlates 0 and fitPlates 0 switch joining and fitting on.
		UdaAreaReadOnly = (data.udaAreaWrite != 1);
		UdaArea = data.udaArea;
		JoinPlates = (data.joinPlates == 0);
		FitPlates = (data.fitPlates == 0);

		UserAttributes = new List<UserAttribute> ();

		UserAttributes.Add (new UserAttribute (data.udaName1, data.udaType1, data.udaValue1, plugin));
		UserAttributes.Add (new UserAttribute (data.udaName2, data.udaType2, data.udaValue2, plugin));
		UserAttributes.Add (new UserAttribute (data.udaName3, data.udaType3, data.udaValue3, plugin));
		UserAttributes.Add (new UserAttribute (data.udaName4, data.udaType4, data.udaValue4, plugin));
		UserAttributes.Add (new UserAttribute (data.udaName5, data.udaType5, data.udaValue5, plugin));

		IsValid = true;

		// Runs last in the constructor because it rewrites the copied values in place; both the
		// fallbacks and the degree conversion act on what was read from data.
		SetDefaults ();
	}

	void SetDefaults () {

		//process ui data
		if (plugin.IsDefaultValue (Level1MaxHeight) || Level1MaxHeight < 0) {

			Level1MaxHeight = -1;
		}

		// The level-2 angles are set to zero only when a positive level-1 height exists and none
		// of the four was entered. A height of -1 from the step above fails Compare.GT, which
		// leaves those angles to the pairing rules below.
		if (Compare.GT (Level1MaxHeight, 0) && plugin.IsDefaultValue (AngleEdge21) && plugin.IsDefaultValue (AngleEdge22) && plugin.IsDefaultValue (AngleEdge23) && plugin.IsDefaultValue (AngleEdge24)) {

			AngleEdge21 = 0;
			AngleEdge22 = 0;
			AngleEdge23 = 0;
			AngleEdge24 = 0;
		}

		// Opposite edges are paired: 14 with 12, 11 with 13, 24 with 22 and 21 with 23. If one
		// angle of a pair was entered, the other copies it; if neither was, both get 40. Example:
		// AngleEdge12 = 30 with AngleEdge14 unset gives both the value 30.
		bool is1angle = plugin.IsDefaultValue (AngleEdge14);
		bool is2angle = plugin.IsDefaultValue (AngleEdge12);

		if (is1angle && !is2angle) {

			AngleEdge14 = AngleEdge12;
		} else if (!is1angle && is2angle) {

			AngleEdge12 = AngleEdge14;
		} else if (is1angle && is2angle) {

			AngleEdge14 = 40;
			AngleEdge12 = 40;
		}

		is1angle = plugin.IsDefaultValue (AngleEdge11);
		is2angle = plugin.IsDefaultValue (AngleEdge13);

		if (is1angle && !is2angle) {

			AngleEdge11 = AngleEdge13;
		} else if (!is1angle && is2angle) {

			AngleEdge13 = AngleEdge11;
		} else if (is1angle && is2angle) {

			AngleEdge11 = 40;
			AngleEdge13 = 40;
		}

		is1angle = plugin.IsDefaultValue (AngleEdge24);
		is2angle = plugin.IsDefaultValue (AngleEdge22);

		if (is1angle && !is2angle) {

			AngleEdge24 = AngleEdge22;
		} else if (!is1angle && is2angle) {

			AngleEdge22 = AngleEdge24;
		} else if (is1angle && is2angle) {

			AngleEdge24 = 40;
			AngleEdge22 = 40;
		}

		is1angle = plugin.IsDefaultValue (AngleEdge21);
		is2angle = plugin.IsDefaultValue (AngleEdge23);

		if (is1angle && !is2angle) {

			AngleEdge21 = AngleEdge23;
		} else if (!is1angle && is2angle) {

			AngleEdge23 = AngleEdge21;
		} else if (is1angle && is2angle) {

			AngleEdge23 = 40;
			AngleEdge21 = 40;
		}

		// Unset edge offsets and an unset above distance become 0, so later arithmetic never sees
		// the plugin's default marker.
		if (plugin.IsDefaultValue(OffsetE1)) {

			OffsetE1 = 0;
		}
		
		if (plugin.IsDefaultValue(OffsetE2)) {

			OffsetE2 = 0;
		}
		
		if (plugin.IsDefaultValue(OffsetE3)) {

			OffsetE3 = 0;
		}
		
		if (plugin.IsDefaultValue(OffsetE4)) {

			OffsetE4 = 0;
		}
		
		if (plugin.IsDefaultValue(AboveDistance)) {

			AboveDistance = 0;
		}

		// When degree mode is on, each slope is converted from degrees to radians, passed to
		// Math.Tan, and the result becomes a percent slope. With the default of 40 filled in
		// above, this gives 100 * tan(40 degrees).
		if (AnglesInDegrees) {

			// slope in percent
			AngleEdge11 = 100 * Math.Tan (AngleEdge11 * Math.PI / 180);
			AngleEdge12 = 100 * Math.Tan (AngleEdge12 * Math.PI / 180);
			AngleEdge13 = 100 * Math.Tan (AngleEdge13 * Math.PI / 180);
			AngleEdge14 = 100 * Math.Tan (AngleEdge14 * Math.PI / 180);
			
			// The level-2 slopes are converted the same way. For example, 45 degrees gives 100 *
			// tan(45°) = 100 percent, and 0 stays 0.
			AngleEdge21 = 100 * Math.Tan (AngleEdge21 * Math.PI / 180);
			AngleEdge22 = 100 * Math.Tan (AngleEdge22 * Math.PI / 180);
			AngleEdge23 = 100 * Math.Tan (AngleEdge23 * Math.PI / 180);
			AngleEdge24 = 100 * Math.Tan (AngleEdge24 * Math.PI / 180);
		}

		// Unset overhang types and overhang distances fall back to 0.
		if (plugin.IsDefaultValue(HangOverType)) {

			HangOverType = 0;
		}

		if (plugin.IsDefaultValue(HangOverType1)) {

			HangOverType1 = 0;
		}

		if (plugin.IsDefaultValue(HangOverType2)) {

			HangOverType2 = 0;
		}

		if (plugin.IsDefaultValue(HangOverType3)) {

			HangOverType3 = 0;
		}

		if (plugin.IsDefaultValue(HangOverType4)) {

			HangOverType4 = 0;
		}

		if (plugin.IsDefaultValue(HangOverA)) {

			HangOverA = 0;
		}

		if (plugin.IsDefaultValue(HangOverB)) {

			HangOverB = 0;
		}

		if (plugin.IsDefaultValue(HangOverC)) {

			HangOverC = 0;
		}

		if (plugin.IsDefaultValue(HangOverD)) {

			HangOverD = 0;
		}
		
		// Unset text settings are filled from ResourceLoader lookups; the start numbers fall back
		// to 1 and the comment falls back to an empty string.
		if (plugin.IsDefaultValue (PlateProfile)) {

			PlateProfile = ResourceLoader.LookupString (2221);
		}

		if (plugin.IsDefaultValue (PlatePrefix1)) {

			PlatePrefix1 = ResourceLoader.LookupString (2194);
		}

		if (plugin.IsDefaultValue (PlateStartNumber1)) {

			PlateStartNumber1 = 1;
		}

		if (plugin.IsDefaultValue (PlatePrefix2)) {

			PlatePrefix2 = ResourceLoader.LookupString (2196);
		}
		
		if (plugin.IsDefaultValue (PlateStartNumber2)) {

			PlateStartNumber2 = 1;
		}

		if (plugin.IsDefaultValue (PlateMaterial)) {

			PlateMaterial = ResourceLoader.LookupString (2199);
		}

		if (plugin.IsDefaultValue (PlateName)) {

			PlateName = ResourceLoader.LookupString (2177);
		}

		if (plugin.IsDefaultValue (PlateClass)) {

			PlateClass = ResourceLoader.LookupString (2182);
		}

		if (plugin.IsDefaultValue (PlateComment)) {

			PlateComment = "";
		}

		if (plugin.IsDefaultValue (PlateDepthValue)) {

			PlateDepthValue = 0;
		}

		// When a limit is left unset it becomes an unbounded MinValue or MaxValue, so any angle
		// passes that limit. A value that is set is first run through GeometryHelper.NormalizeAngle.
		if (plugin.IsDefaultValue (MinimalAngle)) {

			MinimalAngle = double.MinValue;
		} else {

			MinimalAngle = GeometryHelper.NormalizeAngle (MinimalAngle);
		}

		if (plugin.IsDefaultValue (MaximalAngle)) {

			MaximalAngle = double.MaxValue;
		} else {

			MaximalAngle = GeometryHelper.NormalizeAngle (MaximalAngle);
		}

		if (plugin.IsDefaultValue (UdaArea)) {

			UdaArea = ResourceLoader.LookupString (2184);
		}
	}

	/// <summary>
	/// Expects exactly four inputs, each giving a Point; it replaces Points with a new list built
	/// from them. Any other count, or any exception while reading, clears IsValid.
	/// </summary>
	public void ReadInputs (List<InputDefinition> inputList) {

		try {

            inputs = inputList;

            if (inputs != null && inputs.Count == 4) {

                Points = new List<Point>();

                for (int i = 0; i < inputList.Count; i++) {

                    // If GetInput or the Point construction throws here, Points keeps only the
                    // points read so far, and the catch below clears IsValid.
                    Points.Add (new Point (inputList [i].GetInput () as Point));
                }
			} else {

				IsValid = false;
			}

			// With a count other than four, Points stays null from the constructor unless an
			// earlier call filled it.
			if (Points == null || Points.Count == 0) {

				IsValid = false;

				return;
			}
		} catch {

			// Any exception while reading marks the builder invalid instead of passing the
			// exception to the caller.
			IsValid = false;
		}
	}
}
