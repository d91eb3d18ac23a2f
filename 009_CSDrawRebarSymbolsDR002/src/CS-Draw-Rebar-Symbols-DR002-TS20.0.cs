/*
 * Adds dimension lines to rebar groups in a drawing view and drives the drawing macros that create
 * and restyle them. For each rebar, MyDimensionLine takes a snapshot of the view's straight
 * dimensions, selects the rebar and asks MacroBuilder to run a distribution-line macro. It then
 * finds the new dimension by comparing the view before and after. Depending on
 * CreateDimensionLines, it restyles and keeps that line, adds auxiliary dimensions from its ends
 * to the part solid, or deletes it after use. MacroBuilder writes each macro from fixed line
 * arrays, runs it, waits on a named event and then deletes the file. Per-instance flags make each
 * macro kind stop running after its first call that returns true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;

using Tekla.Structures.Geometry3d; // Point, Line, Vector, Matrix
using TSG = Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Model.Operations; // Operation
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using TSM = Tekla.Structures.Model;

using Tekla.Structures;
using Tekla.Structures.Drawing;
using TSD = Tekla.Structures.Drawing;

namespace CS_Draw_Rebar_Symbols_DR002
{
	/// <summary>
	/// Holds the dimensioning mode, the attribute files and the distances used for the rebars of
	/// one part view, along with the TSManager and MacroBuilder it shares with the rest of the
	/// program.
	/// </summary>
	public class MyDimensionLine
	{
		// Create distribution dimension line option
		public enum CreateDimensionLinesOptions
		{
			/// <summary>
			/// NO makes CreateDimensionLinesForRebarsInView return at once. Values 1 to 3 keep the
			/// distribution line, while 4 and 5 delete it after using its geometry. The SMALLEST
			/// values add at most one auxiliary dimension and the 2 values add up to two.
			/// </summary>
			NO = 0,
			ONLY_DISTRIBUTION_LINES = 1,
			DISTRIBUTION_LINES_AND_SMALLEST_DIMENSION_LINE = 2,
			DISTRIBUTION_LINES_AND_2_DIMENSION_LINES = 3,
			ONLY_SMALLEST_DIMENSION_LINE = 4,
			ONLY_2_DIMENSION_LINES = 5
		}

		private TSManager tsManager;
		private MacroBuilder macroBuilder;

		public TSManager TSManager
		{
			get{ return tsManager; }
		}

		public MacroBuilder MacroBuilder
		{
			get{ return macroBuilder; }
		}

		private MyDimensionLine.CreateDimensionLinesOptions createDimensionLines;
		public MyDimensionLine.CreateDimensionLinesOptions CreateDimensionLines
		{
			get{ return createDimensionLines; }
			set{ createDimensionLines = value; }
		}

		/// <summary>
		/// When null or empty, the distribution line keeps whatever properties the creation macro
		/// gave it.
		/// </summary>
		private string dimensionLinesAttributeFile;
		public string DimensionLinesAttributeFile
		{
			get{ return dimensionLinesAttributeFile; }
			set{ dimensionLinesAttributeFile = value; }
		}

		private string auxiliaryDimensionLinesAttributeFile;
		public string AuxiliaryDimensionLinesAttributeFile
		{
			get{ return auxiliaryDimensionLinesAttributeFile; }
			set{ auxiliaryDimensionLinesAttributeFile = value; }
		}

		/// <summary>
		/// For the DISTRIBUTION_LINES_AND modes this is added on top of the distribution line's own
		/// distance; for the ONLY modes it is the whole offset of the auxiliary dimension.
		/// </summary>
		private double auxiliaryDimensionLinesOffset;
		public double AuxiliaryDimensionLinesOffset
		{
			get{ return auxiliaryDimensionLinesOffset; }
			set{ auxiliaryDimensionLinesOffset = value; }
		}

		/// <summary>
		/// An auxiliary dimension is drawn only when its length exceeds this value by more than
		/// 0.0001.
		/// </summary>
		private double auxiliaryDimensionLinesMinimumDistance;
		public double AuxiliaryDimensionLinesMinimumDistance
		{
			get{ return auxiliaryDimensionLinesMinimumDistance; }
			set{ auxiliaryDimensionLinesMinimumDistance = value; }
		}

		public MyDimensionLine(TSManager tsManager, MacroBuilder macroBuilder)
		{
			this.tsManager = tsManager;
			this.macroBuilder = macroBuilder;
			this.createDimensionLines = MyDimensionLine.CreateDimensionLinesOptions.NO;
			this.dimensionLinesAttributeFile = "";
			this.auxiliaryDimensionLinesAttributeFile = "";
			this.auxiliaryDimensionLinesOffset = 0.0;
			this.auxiliaryDimensionLinesMinimumDistance = 0.0;
		}

		/// <summary>
		/// Applies DimensionLinesAttributeFile to one dimension by selecting it and running the
		/// modify-dimension macro. The generated macro acts on the current selection, so the
		/// selection is cleared afterwards.
		/// </summary>
		private void CreateDistributionLineProperty(TSD.StraightDimension dimension)
		{
			if (String.IsNullOrEmpty(this.DimensionLinesAttributeFile))
			{
				return;
			}

			ArrayList selectObjects = new ArrayList();
			selectObjects.Add(dimension);

			this.TSManager.SelectObjectsInActiveDrawing(selectObjects);
			this.MacroBuilder.RunMacroModifyDimensionLineProperties(this.DimensionLinesAttributeFile);

			this.TSManager.DrawingHandler.GetDrawingObjectSelector().UnselectAllObjects();
		}

		/// <summary>
		/// Selects the rebar at rebarInfo.RebarIndex, then runs the macro that creates a
		/// distribution dimension for the selected rebar group.
		/// </summary>
		private void SelectPartAndCreateDistributionDimensionLine(MyBaseObject.ModelRebarInfo rebarInfo, TSD.View partDrawingView)
		{
			ArrayList selectObjects = new ArrayList();
			selectObjects.Add(this.TSManager.Reinforcements[rebarInfo.RebarIndex]);

			this.TSManager.SelectObjectsInActiveDrawing(selectObjects);
			this.MacroBuilder.RunMacroCreateDistributionDimensionLineForRebarGroup();

			this.TSManager.DrawingHandler.GetDrawingObjectSelector().UnselectAllObjects();
		}

		/// <summary>
		/// Returns the first dimension in the "after" list whose database object matches none in
		/// the "before" list, or null when nothing new appeared. A null result can also come from a
		/// macro that was skipped because its flag was already set.
		/// </summary>
		private TSD.StraightDimension GetCreatedDistributionLine(List<TSD.StraightDimension> objectsBeforeCommand, List<TSD.StraightDimension> allObjectsAfterCommand)
		{
			StraightDimension createdDistributionLine = null;
			for (int i = 0; i < allObjectsAfterCommand.Count; ++i)
			{
				if (objectsBeforeCommand.FindIndex(object1 => object1.IsSameDatabaseObject(allObjectsAfterCommand[i])) == -1)
				{
					// Found new DatabaseObject
					createdDistributionLine = allObjectsAfterCommand[i];
					break;
				}
			}

			return createdDistributionLine;
		}

		/// <summary>
		/// Draws one or two dimensions that run from an end of the distribution line out to the far
		/// face of the part solid, along the line's own axis. It handles only lines parallel to the
		/// X or Y axis; any other line returns without drawing.
		/// </summary>
		private void CreateAuxiliaryDimensions(TSM.Part modelPart, TSD.View partDrawingView, TSD.StraightDimension dimension, MyBaseObject.ModelRebarInfo rebarInfo)
		{
			// Rays run 10 units past the solid's bounding box so that they cross the solid's full
			// extent.
			double defaultTranslation = 10.0;

			TSM.Solid solid = modelPart.GetSolid();
			// Axis O - X
			TSG.Line axisOX = new TSG.Line(new Point(0.0, 0.0, 0.0), new Point(solid.MaximumPoint.X, 0.0, 0.0));
			// Axis O - Y
			TSG.Line axisOY = new TSG.Line(new Point(0.0, 0.0, 0.0), new Point(0.0, solid.MaximumPoint.Y, 0.0));
			// Whether this line is parallel to the X or the Y axis line decides which branch below
			// sets up the rays.
			TSG.Line lineOfDimension = new TSG.Line(dimension.StartPoint, dimension.EndPoint);
			// The up direction is flattened to XY and scaled to the dimension's Distance, so
			// translating a point by it lands on the drawn dimension line.
			Vector upDirectionOfDimension = new Vector(dimension.UpDirection.X, dimension.UpDirection.Y, 0.0);
			double numOfTranslation = upDirectionOfDimension.Normalize(dimension.Distance);

			Point translationPoint1 = null;
			Point translationPoint2 = null;

			Point originalPoint1 = null;
			Point originalPoint2 = null;

			Vector translationVector = new Vector();
			double upTranslationValue = 0.0;

			if (Parallel.LineToLine(axisOX, lineOfDimension))
			{
				// Point1 is the end with the smaller X and its ray goes toward MinimumPoint.X -
				// 10; the other end's ray goes toward MaximumPoint.X + 10. For example, ends at X
				// 200 and 800 with a solid spanning 0 to 1000 give rays 200→-10 and 800→1010.
				if (dimension.StartPoint.X < dimension.EndPoint.X)
				{
					translationPoint1 = new Point(dimension.StartPoint.X, dimension.StartPoint.Y, 0.0);
					translationPoint2 = new Point(solid.MinimumPoint.X - defaultTranslation, dimension.StartPoint.Y, 0.0);

					originalPoint1 = new Point(dimension.EndPoint.X, dimension.EndPoint.Y, 0.0);
					originalPoint2 = new Point(solid.MaximumPoint.X + defaultTranslation, dimension.EndPoint.Y, 0.0);
				}
				else
				{
					translationPoint1 = new Point(dimension.EndPoint.X, dimension.EndPoint.Y, 0.0);
					translationPoint2 = new Point(solid.MinimumPoint.X - defaultTranslation, dimension.EndPoint.Y, 0.0);

					originalPoint1 = new Point(dimension.StartPoint.X, dimension.StartPoint.Y, 0.0);
					originalPoint2 = new Point(solid.MaximumPoint.X + defaultTranslation, dimension.StartPoint.Y, 0.0);
				}

				Vector upDirectionToHorizontalDimensionLine = new Vector(0.0, 1.0, 0.0);
				upDirectionToHorizontalDimensionLine.Normalize(this.AuxiliaryDimensionLinesOffset);
				Point transformedPointOfTranslationPoint1 = new Point(translationPoint1);
				transformedPointOfTranslationPoint1.Translate(upDirectionOfDimension.X, upDirectionOfDimension.Y, upDirectionOfDimension.Z);
				transformedPointOfTranslationPoint1.Translate(upDirectionToHorizontalDimensionLine.X, upDirectionToHorizontalDimensionLine.Y, upDirectionToHorizontalDimensionLine.Z);
				// The offset is the Y shift from the end point to the dimension line plus
				// AuxiliaryDimensionLinesOffset. For example, up (0,1), Distance 50 and offset 20
				// give 70, while up (0,-1) gives -30.
				upTranslationValue = transformedPointOfTranslationPoint1.Y - translationPoint1.Y;

				translationVector = new Vector(0.0, 1.0, 0.0);
			}
			else if (Parallel.LineToLine(axisOY, lineOfDimension))
			{
				// This mirrors the X branch using Y coordinates: the lower-Y end's ray goes toward
				// MinimumPoint.Y - 10 and the other end's toward MaximumPoint.Y + 10.
				if (dimension.StartPoint.Y < dimension.EndPoint.Y)
				{
					translationPoint1 = new Point(dimension.StartPoint.X, dimension.StartPoint.Y, 0.0);
					translationPoint2 = new Point(dimension.StartPoint.X, solid.MinimumPoint.Y - defaultTranslation, 0.0);

					originalPoint1 = new Point(dimension.EndPoint.X, dimension.EndPoint.Y, 0.0);
					originalPoint2 = new Point(dimension.EndPoint.X, solid.MaximumPoint.Y + defaultTranslation, 0.0);
				}
				else
				{
					translationPoint1 = new Point(dimension.EndPoint.X, dimension.EndPoint.Y, 0.0);
					translationPoint2 = new Point(dimension.EndPoint.X, solid.MinimumPoint.Y - defaultTranslation, 0.0);

					originalPoint1 = new Point(dimension.StartPoint.X, dimension.StartPoint.Y, 0.0);
					originalPoint2 = new Point(dimension.StartPoint.X, solid.MaximumPoint.Y + defaultTranslation, 0.0);
				}

				Vector upDirectionToVerticalDimensionLine = new Vector(1.0, 0.0, 0.0);
				upDirectionToVerticalDimensionLine.Normalize(this.AuxiliaryDimensionLinesOffset);
				Point transformedPointOfTranslationPoint1 = new Point(translationPoint1);
				transformedPointOfTranslationPoint1.Translate(upDirectionOfDimension.X, upDirectionOfDimension.Y, upDirectionOfDimension.Z);
				transformedPointOfTranslationPoint1.Translate(upDirectionToVerticalDimensionLine.X, upDirectionToVerticalDimensionLine.Y, upDirectionToVerticalDimensionLine.Z);
				// The X shift here works like the Y shift in the horizontal case, measured with
				// the horizontal unit vector.
				upTranslationValue = transformedPointOfTranslationPoint1.X - translationPoint1.X;

				translationVector = new Vector(1.0, 0.0, 0.0);
			}
			else
			{
				return;
			}

			// Each list holds the points where the ray from one end crosses the solid's faces.
			ArrayList intersectionPointList1 = solid.Intersect(translationPoint1, translationPoint2);
			ArrayList intersectionPointList2 = solid.Intersect(originalPoint1, originalPoint2);

			// The farthest crossing from the rebar end is used as the other end of the auxiliary
			// dimension. A side with no crossing keeps distance Double.MaxValue, so it loses the
			// comparison in the smallest-line mode.
			Point intersectionPoint1 = GetFarthestPointFromStartPointOfLine(translationPoint1, intersectionPointList1);
			double distance1 = Double.MaxValue;
			if (intersectionPoint1 != null)
			{
				distance1 = Distance.PointToPoint(translationPoint1, intersectionPoint1);
			}

			Point intersectionPoint2 = GetFarthestPointFromStartPointOfLine(originalPoint1, intersectionPointList2);
			double distance2 = Double.MaxValue;
			if (intersectionPoint2 != null)
			{
				distance2 = Distance.PointToPoint(originalPoint1, intersectionPoint2);
			}

			// In these modes the distribution line is deleted later, so the offset is measured
			// from the end points alone.
			if (this.CreateDimensionLines == MyDimensionLine.CreateDimensionLinesOptions.ONLY_SMALLEST_DIMENSION_LINE ||
				this.CreateDimensionLines == MyDimensionLine.CreateDimensionLinesOptions.ONLY_2_DIMENSION_LINES)
			{
				upTranslationValue = this.AuxiliaryDimensionLinesOffset;
			}

			// Only the shorter side is drawn, and a tie goes to side 1. For example, distances 300
			// and 500 draw only side 1. If side 1 is chosen but falls under the minimum, side 2 is
			// still not drawn.
			if (this.CreateDimensionLines == MyDimensionLine.CreateDimensionLinesOptions.DISTRIBUTION_LINES_AND_SMALLEST_DIMENSION_LINE ||
				this.CreateDimensionLines == MyDimensionLine.CreateDimensionLinesOptions.ONLY_SMALLEST_DIMENSION_LINE)
			{
				bool hasAuxiliaryDimensions = false;
				if (intersectionPoint1 != null && distance1 <= distance2)
				{
					hasAuxiliaryDimensions = true;
					// For example, with minimum 100, a distance of 100.00005 is skipped and
					// 100.001 is drawn.
					if ((distance1 - this.AuxiliaryDimensionLinesMinimumDistance) > 0.0001)
					{
						CreateAuxiliaryDimension(partDrawingView, translationPoint1, intersectionPoint1, translationVector, upTranslationValue, this.AuxiliaryDimensionLinesAttributeFile, rebarInfo);
					}
				}
				if (!hasAuxiliaryDimensions && intersectionPoint2 != null && distance2 <= distance1 && (distance2 - this.AuxiliaryDimensionLinesMinimumDistance) > 0.0001)
				{
					CreateAuxiliaryDimension(partDrawingView, originalPoint1, intersectionPoint2, translationVector, upTranslationValue, this.AuxiliaryDimensionLinesAttributeFile, rebarInfo);
				}
			}
			else if (this.CreateDimensionLines == MyDimensionLine.CreateDimensionLinesOptions.DISTRIBUTION_LINES_AND_2_DIMENSION_LINES ||
				this.CreateDimensionLines == MyDimensionLine.CreateDimensionLinesOptions.ONLY_2_DIMENSION_LINES)
			{
				if (intersectionPoint1 != null && (distance1 - this.AuxiliaryDimensionLinesMinimumDistance) > 0.0001)
				{
					CreateAuxiliaryDimension(partDrawingView, translationPoint1, intersectionPoint1, translationVector, upTranslationValue, this.AuxiliaryDimensionLinesAttributeFile, rebarInfo);
				}
				if (intersectionPoint2 != null && (distance2 - this.AuxiliaryDimensionLinesMinimumDistance) > 0.0001)
				{
					CreateAuxiliaryDimension(partDrawingView, originalPoint1, intersectionPoint2, translationVector, upTranslationValue, this.AuxiliaryDimensionLinesAttributeFile, rebarInfo);
				}
			}
		}

		/// <summary>
		/// Returns the point in the list farthest from startPointOfLine, or null for an empty list.
		/// Starting at Double.MinValue lets the first point always win its comparison.
		/// </summary>
		private Point GetFarthestPointFromStartPointOfLine(Point startPointOfLine, ArrayList points)
		{
			int outputIndex = 0;
			double maximumDistance = Double.MinValue;
			for (int index = 0; index < points.Count; ++index)
			{
				// Find max value
				double distanceFromTheRebarPointToIntersectionPoint = Distance.PointToPoint(startPointOfLine, (Point) points[index]);
				if (distanceFromTheRebarPointToIntersectionPoint > maximumDistance)
				{
					maximumDistance = distanceFromTheRebarPointToIntersectionPoint;
					outputIndex = index;
				}
			}

			if (points.Count <= 0)
			{
				return null;
			}
			else 
			{
				return (Point) points[outputIndex];
			}
		}

		/// <summary>
		/// Builds a fixed-placement straight dimension between copies of the two points in the
		/// given direction and offset, with attributes seeded from the rebar and then loaded from
		/// the file. It inserts the dimension and records the rebar owner in its UDAs.
		/// </summary>
		private void CreateAuxiliaryDimension(TSD.View drawingView, Point point1, Point point2, Vector translationVector, double offset, string attributeFileName, MyBaseObject.ModelRebarInfo rebarInfo)
		{
			TSD.StraightDimensionSet.StraightDimensionSetAttributes attribute = 
				new TSD.StraightDimensionSet.StraightDimensionSetAttributes(this.TSManager.Reinforcements[rebarInfo.RebarIndex]);
			attribute.LoadAttributes(attributeFileName);
			// Fixed placing keeps the dimension at the computed offset; without it the dimension
			// may be placed automatically.
			attribute.Placing.Placing = TSD.DimensionSetBaseAttributes.Placings.Fixed;
			TSD.StraightDimension dimension = new TSD.StraightDimension(drawingView, 
				new Point(point1), 
				new Point(point2), 
				translationVector,
				offset,
				attribute);
			dimension.Insert();
			this.TSManager.SaveInformationAboutObjectOwnerIntoUDA(dimension, rebarInfo);
		}

		/// <summary>
		/// Runs for each rebar in order, because the diff for each rebar only works if its own
		/// macro has finished before the next snapshot is taken. An empty list or mode NO returns
		/// without touching the drawing.
		/// </summary>
		public void CreateDimensionLinesForRebarsInView(TSD.View partDrawingView, TSM.Part modelPart, List<MyBaseObject.ModelRebarInfo> rebars)
		{
			if (this.CreateDimensionLines == MyDimensionLine.CreateDimensionLinesOptions.NO ||
				rebars.Count == 0)
			{
				return;
			}

			foreach (var rebarInfo in rebars)
			{
				// The before and after snapshots bracket the macro call, so the new distribution
				// line is found only by comparing them.
				List<TSD.StraightDimension> objectsBeforeCommand = this.TSManager.GetAllObjectsWithTypeFromView<StraightDimension>(partDrawingView);
				SelectPartAndCreateDistributionDimensionLine(rebarInfo, partDrawingView);
				List<TSD.StraightDimension> allObjectsAfterCommand = this.TSManager.GetAllObjectsWithTypeFromView<StraightDimension>(partDrawingView);
				TSD.StraightDimension createdDistributionLine = GetCreatedDistributionLine(objectsBeforeCommand, allObjectsAfterCommand);
				if (createdDistributionLine != null)
				{
					objectsBeforeCommand.Add(createdDistributionLine);
					// ONLY_DISTRIBUTION_LINES restyles and tags the line. The two
					// DISTRIBUTION_LINES_AND modes also add auxiliary dimensions, and the ONLY
					// modes use the line only for geometry.
					if (this.CreateDimensionLines == MyDimensionLine.CreateDimensionLinesOptions.ONLY_DISTRIBUTION_LINES)
					{
						CreateDistributionLineProperty(createdDistributionLine);
						this.TSManager.SaveInformationAboutObjectOwnerIntoUDA(createdDistributionLine, rebarInfo);
					}
					else if (
						this.CreateDimensionLines == MyDimensionLine.CreateDimensionLinesOptions.DISTRIBUTION_LINES_AND_SMALLEST_DIMENSION_LINE ||
						this.CreateDimensionLines == MyDimensionLine.CreateDimensionLinesOptions.DISTRIBUTION_LINES_AND_2_DIMENSION_LINES)
					{
						CreateDistributionLineProperty(createdDistributionLine);
						this.TSManager.SaveInformationAboutObjectOwnerIntoUDA(createdDistributionLine, rebarInfo);
						CreateAuxiliaryDimensions(modelPart, partDrawingView, createdDistributionLine, rebarInfo);

					}
					else if (
						this.CreateDimensionLines == MyDimensionLine.CreateDimensionLinesOptions.ONLY_SMALLEST_DIMENSION_LINE ||
						this.CreateDimensionLines == MyDimensionLine.CreateDimensionLinesOptions.ONLY_2_DIMENSION_LINES)
					{
						CreateAuxiliaryDimensions(modelPart, partDrawingView, createdDistributionLine, rebarInfo);
						// Deletion comes after CreateAuxiliaryDimensions because that method reads
						// the line's points, up direction and distance.
						createdDistributionLine.Delete();
					}
				}
			}
		}
	}
}

namespace CS_Draw_Rebar_Symbols_DR002
{
	/// <summary>
	/// Writes C# macro files from fixed line arrays into the drawing macros directory, runs them,
	/// and removes them afterwards.
	/// </summary>
	public class MacroBuilder
	{
		// Create Tekla Structures macros
		private const string modifyMeshTempFileName = "temp_csdr002_modify_mesh.cs";
		private const string createDistributionLineTempFileName = "temp_csdr002_create_dis_line.cs";
		private const string modifyDimensionLineTempFileName = "temp_csdr002_modify_dim_line.cs";
		private const string macroFileContentPassFeature = "CSDR002DRSYMBOLS";
		/// <summary>
		/// RunMacro receives this relative prefix plus the file name, while WriteMacroFile writes
		/// into the directory from GetPathToDrawingMacrosDirectory; both must refer to the same
		/// folder for the written file to be the one that runs.
		/// </summary>
		private const string pathToDrawingsDirectory = @"..\drawings\";

		/// <summary>
		/// Each flag turns its RunMacro method into a no-op for the rest of this instance's life
		/// once a write has failed or RunMacroFile has returned true.
		/// </summary>
		private bool hasRunCreateDistributionLineMacro = false;
		private bool hasRunModifyDimensionLineMacro = false;
		private bool hasRunModifyMeshMacro = false;

		private MainForm mainForm;
		public MainForm MainForm { get { return mainForm; } }
		private TSManager tsManager;
		public TSManager TSManager { get { return tsManager; } }

		public MacroBuilder(MainForm mainForm, TSManager tsManager)
		{
			this.mainForm = mainForm;
			this.tsManager = tsManager;
			this.hasRunModifyMeshMacro = false;
			this.hasRunCreateDistributionLineMacro = false;
			this.hasRunModifyDimensionLineMacro = false;
		}

		#region MacroBuilder
		private readonly string[] macroFileNameSuffixes = 
		{
			"",
			"",
			"",
		};

		/// <summary>
		/// Element 4 holds the #FILENAME# placeholder that MergeMacroFile2 and MergeMacroFile5
		/// replace by index. Inserting or removing lines above it would break that replacement.
		/// </summary>
		private readonly string[] macroFileRequiredLinesModifyMesh = 
		{
			"if (selectedObject != null)",
			"{",
			"	object __object__ = selectedObject;",
			"	object __class_reference__ = Attributes.GetClassReferenceForAttributeQuery(__object__);",
			"	string attributeFileName = \"#FILENAME#\";",
			"	bool __return_value__ = Attributes.InitializeFromFile(__object__, attributeFileName);",
			"}",
		};

		private readonly string[] macroFileRequiredLinesSaveMesh = 
		{
			"if (selectedObject != null)",
			"{",
			"	object __object__ = selectedObject;",
			"	object selection;",
			"	selection = Tekla.Technology.Akit.UserScript.GetSelection();",
			"	object __dialog__ = null;",
			"	Type __type__ = selection.GetType();",
			"	object o;",
			"	try { o = __type__.InvokeMember(\"SaveAttributesToFile\", System.Reflection.BindingFlags.InvokeMethod, null, selection, new object[] { __dialog__, __object__, true, false, true, true, true, true, true }); }",
			"	catch (System.Reflection.TargetInvocationException te)",
			"	{",
			"		throw te.InnerException;",
			"	}",
			"}",
		};

		/// <summary>
		/// This body runs inside Run, between the header and closing lines.
		/// </summary>
		private readonly string[] macroFileRequiredLinesCreateDistributionDimensionLineWithRebarGroup = 
		{
			"callBack();",
		};

		private readonly string[] macroFileRequiredLinesAfterContent = 
		{
			"",
			"",
			"",
			"",
			"",
			"",
		};

		private readonly string[] macroFileRequiredLinesEnd = 
		{
			"// The rest can be left as is : part of the macro framework",
			"}",
			"}",
		};

		/// <summary>
		/// The header opens the script's namespace, class and Run method; the body lines written by
		/// WriteMacroFile go straight after it.
		/// </summary>
		private readonly string[] macroFileContentPassFeatureLines = 
		{
			"using System;",
			"using System.IO;",
			"using System.Collections;",
			"using System.Windows.Forms; //For MessageBox",
			"using Tekla.Structures.Model;",       //do not remove
			"using Tekla.Structures.Model.UI;", 
			"using Tekla.Structures.Model.Operations;",
			"using Tekla.Structures.Drawing;",
			"using Tekla.Structures.Geometry3d;",
			"using System.Diagnostics;",
			"using Tekla.Structures.Datatype;",
			"namespace Tekla.Technology.Akit.UserScript",  //do not change this line
			"{",
			"public class Script",
			"{",
			"static public void Run(Tekla.Technology.Akit.IScript akit)",
			"{",
		};

		/// <summary>
		/// ToArray copies the template, so the shared array keeps its placeholder for later calls.
		/// The file name is inserted as it is, inside a C# string literal.
		/// </summary>
		private string[] MergeMacroFile2(string filename)
		{
			string[] newLines = this.macroFileRequiredLinesModifyMesh.ToArray();
			newLines[4] = newLines[4].Replace("#FILENAME#", filename);
			return newLines;
		}

		/// <summary>
		/// Uses the same template and replacement as MergeMacroFile2.
		/// </summary>
		private string[] MergeMacroFile5(string filename)
		{
			string[] newLines = this.macroFileRequiredLinesModifyMesh.ToArray();
			newLines[4] = newLines[4].Replace("#FILENAME#", filename);
			return newLines;
		}
		#endregion // MacroBuilder

		#region WriteAndRunMacro
		/// <summary>
		/// Assembles the header, the given lines, the after-content lines and the closing lines,
		/// then writes them to the macros directory. It returns false and sets errorMsg on any
		/// exception.
		/// </summary>
		private bool WriteMacroFile(string macroFileName, string[] lines, ref string errorMsg)
		{
			bool isSuccessful = true;

			string dir = this.TSManager.GetPathToDrawingMacrosDirectory();
			// When the directory lookup returns an empty string, nothing is written and the method
			// still reports success.
			if(dir == String.Empty)
				return isSuccessful;
			
			string path = dir + macroFileName;

			try
			{
				StringBuilder content = new StringBuilder(2048);

				foreach(string newLine in this.macroFileContentPassFeatureLines)
					content.AppendLine(newLine);

				foreach(string newLine in lines)
					content.AppendLine(newLine);

				foreach(string newLine in this.macroFileRequiredLinesAfterContent)
					content.AppendLine(newLine);

				foreach(string newLine in this.macroFileRequiredLinesEnd)
					content.AppendLine(newLine);

				// WriteAllText replaces any existing file with the same name.
				File.WriteAllText(path, content.ToString());
			}
			catch(Exception e)
			{
				errorMsg = e.Message;
				isSuccessful = false;
			}

			return isSuccessful;
		}

		/// <summary>
		/// Called from finally blocks, so it runs after every attempt, successful or not. Any
		/// exception during deletion is swallowed.
		/// </summary>
		private void DeleteMacroFileWhenError(string filename)
		{
			string drawingMacrosDir = this.TSManager.GetPathToDrawingMacrosDirectory();
			string __filename = Path.GetFileNameWithoutExtension(filename);
			try
			{
				foreach(string i in this.macroFileNameSuffixes)
				{
					string __filename0 = __filename + i;
					string drawingMacroFilePath = Path.Combine(drawingMacrosDir, __filename0);

					if(File.Exists(drawingMacroFilePath))
						File.Delete(drawingMacroFilePath);
				}
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Returns false only when the named event is signalled within 5 seconds. It returns true
		/// when the event already existed, when the wait times out, or when an exception occurs,
		/// and only the exception case also sets callBackMsg.
		/// </summary>
		private bool RunMacroFile(string filename, ref string callBackMsg)
		{
			bool hasFailed = false;
			EventWaitHandle eventWaitHandle = null;

			try
			{
				bool createdNew = false;
				// A manual-reset handle with this fixed name is created unsignalled. The
				// createdNew flag is false when a handle with that name already exists.
				eventWaitHandle = new EventWaitHandle(false, EventResetMode.ManualReset, "EventWaitHandle.CSDR002.SecondApplicationLaunched", out createdNew);
				
				if(eventWaitHandle == null || !createdNew)
					return true;

				string macroFullPath = Path.Combine(pathToDrawingsDirectory, filename);
				Operation.RunMacro(macroFullPath);

				// The wait is at most 5000 ms.
				if(!eventWaitHandle.WaitOne(5000))
					return true;
			}
			catch(Exception e)
			{
				callBackMsg = e.Message;
				hasFailed = true;
			}
			finally
			{
				if(eventWaitHandle != null) eventWaitHandle.Close();
			}
			return hasFailed;
		}

		/// <summary>
		/// Applies meshAttributeFileName to the current selection through a generated macro. Once
		/// the write fails or RunMacroFile returns true, later calls do nothing.
		/// </summary>
		public void RunMacroModifyDrawingMeshProperties(string meshAttributeFileName)
		{
			if (this.hasRunModifyMeshMacro)
				return;

			try
			{
				string errorString = "";
				string[] newLines = this.MergeMacroFile2(meshAttributeFileName);
				if (this.WriteMacroFile(modifyMeshTempFileName, newLines, ref errorString))
				{
					// A true result sets the flag, so this macro kind is not run again by this
					// instance.
					bool hasMacroFailed = this.RunMacroFile(modifyMeshTempFileName, ref errorString);
					if (hasMacroFailed)
						this.hasRunModifyMeshMacro = true;
				}
				else
				{ 
					// A write failure is shown to the user with a localized message and also
					// disables this macro kind.
					string msg = this.MainForm.Localization.GetText("runMacroError") + "\nError Message : " + errorString;
					this.MainForm.ShowMessageBox(msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.hasRunModifyMeshMacro = true;
				}
			}
			finally { DeleteMacroFileWhenError(modifyMeshTempFileName); }
		}

		/// <summary>
		/// Runs the callBack macro on the current selection, with the same skip-flag and error
		/// handling as the other RunMacro methods.
		/// </summary>
		public void RunMacroCreateDistributionDimensionLineForRebarGroup()
		{
			if (this.hasRunCreateDistributionLineMacro)
				return;
			
			try
			{
				string errorString = "";
				if (this.WriteMacroFile(createDistributionLineTempFileName, this.macroFileRequiredLinesCreateDistributionDimensionLineWithRebarGroup, ref errorString))
				{
					bool hasMacroFailed = this.RunMacroFile(createDistributionLineTempFileName, ref errorString);
					if (hasMacroFailed)
						this.hasRunCreateDistributionLineMacro = true;
				}
				else
				{ 
					string msg = this.MainForm.Localization.GetText("createDistributionMacroError") + "\nError Message : " + errorString;
					this.MainForm.ShowMessageBox(msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.hasRunCreateDistributionLineMacro = true;
				}
			}
			finally { DeleteMacroFileWhenError(createDistributionLineTempFileName); }
		}

		/// <summary>
		/// Applies dimensionLineAttributeFile to the currently selected dimension, with the same
		/// skip-flag and error handling as the other RunMacro methods.
		/// </summary>
		public void RunMacroModifyDimensionLineProperties(string dimensionLineAttributeFile)
		{
			if (this.hasRunModifyDimensionLineMacro)
				return;
			
			try
			{
				string errorString = "";
				string[] newLines = this.MergeMacroFile5(dimensionLineAttributeFile);
				if (this.WriteMacroFile(modifyDimensionLineTempFileName, newLines, ref errorString))
				{
					bool hasMacroFailed = this.RunMacroFile(modifyDimensionLineTempFileName, ref errorString);
					if (hasMacroFailed)
						this.hasRunModifyDimensionLineMacro = true;
				}
				else
				{ 
					string msg = this.MainForm.Localization.GetText("modifyDimLineMacroError") + "\nError Message : " + errorString;
					this.MainForm.ShowMessageBox(msg, MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.hasRunModifyDimensionLineMacro = true;
				}
			}
			finally { DeleteMacroFileWhenError(modifyDimensionLineTempFileName); }
		}
		#endregion // WriteAndRunMacro
	}
}
