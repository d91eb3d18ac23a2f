/*
 * Connects to the Tekla Structures model and drawing editor and gathers what the rebar symbol
 * macro works on: attribute file names from the model and system folders, the active drawing's
 * type, the selected drawings, views, parts and reinforcements, and rebar point geometry. The
 * model and drawing handler are set only by CreateAndCheckConnectionToTS, so it must succeed
 * before any method that uses them. Callers fill the selection lists through the properties before
 * the view, part and rebar methods read them. Drawing objects made by the macro are tagged with
 * user properties by SaveInformationAboutObjectOwnerIntoUDA. The DeleteObjectsCreatedByThisMacro
 * methods later find objects by those tags, choose their scope from the form's clicked button, and
 * commit the active drawing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Tekla.Structures;
using Tekla.Structures.Drawing;
using Tekla.Structures.Drawing.UI;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Part = Tekla.Structures.Drawing.Part;
using Line = Tekla.Structures.Geometry3d.Line;

namespace CS_Draw_Rebar_Symbols_DR002
{
	public class TSManager
	{
		#region Constants

		/// <summary>
		/// Extensions passed to GetAttributeFilesNames, which strips them to give the bare
		/// attribute file names.
		/// </summary>
		public const string DrawingDimensionAttributeFileExtension = ".dim";
		
		public const string DrawingRebarAttributeFileExtension = ".drbr";

		public const string DrawingMeshAttributeFileExtension = ".drmsh";

		public const string DrawingAssociativeNoteAttributeFileExtension = ".note";

		/// <summary>
		/// Marker written on every object the macro tags; the delete methods remove only objects
		/// whose property holds exactly the value below.
		/// </summary>
		public const string CreatedByUDAPropertyName = "CS_DR002_CREA_BY";

		public const string CreatedByUDAPropertyCorrectValue = "CS_DR002_DRAW_REBAR_SYMBOLS_MACRO";
		
		/// <summary>
		/// Holds the model ID of the rebar's father part, compared in
		/// DeleteObjectsCreatedByThisMacroFromParts.
		/// </summary>
		public const string PartIDUDAPropertyName = "CS_DR002_PART_ID";
		
		/// <summary>
		/// Holds the rebar's model ID, compared in DeleteObjectsCreatedByThisMacroFromRebars.
		/// </summary>
		public const string RebarIDUDAPropertyName = "CS_DR002_REBAR_ID";

		#endregion

		#region Public enums

		/// <summary>
		/// Values produced by GetActiveDrawingType; IsOpenedSupportedDrawingType rejects NO_DRAWING
		/// and UNKNOWN_DRAWING and accepts the other three.
		/// </summary>
		public enum SupportedDrawingTypes
		{ 
			NO_DRAWING = 0 , 
			UNKNOWN_DRAWING , 
			MULTI_DRAWING , 
			GENERAL_ARRANGEMENT_DRAWING , 
			CAST_UNIT_DRAWING
		};

		#endregion

		private MainForm mainForm;

		/// <summary>
		/// Null until CreateAndCheckConnectionToTS runs, and may be left set even when that method
		/// reports failure.
		/// </summary>
		private Model model;

		private DrawingHandler drawingHandler;

		private List<Part> selectedParts;

		private List<View> selectedViews;

		/// <summary>
		/// Rebuilt only by GetSelectedDrawings, which is why the property below has no setter.
		/// </summary>
		private List<Drawing> selectedDrawings;

		private List<ReinforcementBase> selectedReinforcements;

		/// <summary>
		/// Searched by GetReinforcementIndexForGivenID, and indexed by position in
		/// CheckIfRebarIsSelected, so it must be assigned before either is called.
		/// </summary>
		private List<ReinforcementBase> reinforcements;

		public MainForm MainForm
		{ 
			get { return mainForm; }
		}

		public Model Model 
		{ 
			get { return model; }
		}

		public DrawingHandler DrawingHandler
		{
			get { return drawingHandler; }
		}

		public List<Part> SelectedParts
		{
			get { return selectedParts; }
			set { selectedParts = value; }
		}

		public List<View> SelectedViews
		{
			get { return selectedViews;}
			set { selectedViews = value;}
		}

		public List<Drawing> SelectedDrawings
		{
			get { return selectedDrawings; }
		}

		public List<ReinforcementBase> Reinforcements
		{
			get { return reinforcements; }
			set { reinforcements = value;}
		}

		public List<ReinforcementBase> SelectedReinforcements
		{
			get { return selectedReinforcements;}
			set { selectedReinforcements = value; }
		}

		public TSManager( MainForm mainForm )
		{
			this.mainForm = mainForm;
		}

		/// <summary>
		/// Returns false if either connection status is false or if creating the objects throws;
		/// the fields then hold whatever was made before the failure.
		/// </summary>
		public bool CreateAndCheckConnectionToTS()
		{
			bool isOk = true;

			try
			{
				// Cleared first so that a constructor that throws leaves null behind instead of
				// the objects from an earlier call.
				this.model = null;
				this.drawingHandler = null;

				this.model = new Model();

				bool modelConnStatus = this.model.GetConnectionStatus();

				this.drawingHandler = new DrawingHandler();

				bool drawingHandlerConnStatus = this.drawingHandler.GetConnectionStatus();

				if( !modelConnStatus || !drawingHandlerConnStatus)
				{
					isOk = false;
				}
			}
			catch (Exception ex)
			{
				isOk = false;
			}

			return isOk;
		}

		/// <summary>
		/// Only the first folder of a semicolon-separated option value is used; an unset option or
		/// any exception gives an empty string.
		/// </summary>
		public string GetPathToDrawingMacrosDirectory()
		{
			string pathToDrawingMacrosDirectory = "";

			List<string> pathsFromAdnavncedOptions = new List<string>();

			try
			{
				GetTeklaSystemDirectories( pathsFromAdnavncedOptions, "XS_DRAWING_MACRO_DIRECTORY" );

				if ( pathsFromAdnavncedOptions.Count > 0 )
				{
					pathToDrawingMacrosDirectory = pathsFromAdnavncedOptions[ 0 ] + "\\";
				}
			}
			catch ( Exception e )
			{
				pathToDrawingMacrosDirectory = "";
			}

			return pathToDrawingMacrosDirectory;
		}

		public string GetPathToModelAttributesDirectory()
		{
			string pathToModelAttrDir = "";

			try
			{
				// Uses the model from CreateAndCheckConnectionToTS; with a null model this call
				// throws and the catch below applies.
				ModelInfo modelInfo = this.model.GetInfo();

				// Gives an empty string if the model information cannot be read. The path ends with a
				// separator, as the file names joined to it expect.
				pathToModelAttrDir = modelInfo.ModelPath + "\\attributes\\";
			}
			catch( Exception e)
			{
				pathToModelAttrDir = "";
			}

			return pathToModelAttrDir;
		}

		/// <summary>
		/// Walks the folders from GetAttributeFilesDirectories in order and returns each base name
		/// once. When two folders hold the same name, the one found first keeps its place. A folder
		/// that is missing or throws while being read is skipped without affecting the others.
		/// </summary>
		public List<string> GetAttributeFilesNames( string attributeFileExtension )
		{
			List<string> attributeFilesNames = new List<string>();

			List<string> uniqueAttributeFilesDirectories = GetAttributeFilesDirectories();

			foreach( string currentAttrDir in uniqueAttributeFilesDirectories)
			{
				try
				{
					DirectoryInfo currentDirectoryInfo = new DirectoryInfo( currentAttrDir );

					if( currentDirectoryInfo.Exists )
					{
						FileInfo[] filesInCurrentDirectory = currentDirectoryInfo.GetFiles( "*" + attributeFileExtension );

						foreach (FileInfo currentFileInfo in filesInCurrentDirectory)
						{
							// The wildcard match is not relied on alone: the name must end with
							// the extension, and its first occurrence must be that ending. For
							// example "a.drbr.drbr" has its first ".drbr" at index 1 while 11 - 5
							// = 6, so it is skipped.
							bool fileHasGivenExtension = currentFileInfo.Name.EndsWith( attributeFileExtension );
							int indexOfTheGivenExtension = currentFileInfo.Name.IndexOf( attributeFileExtension, 0 );

							// Zero-length files are ignored even when the name matches.
							if( currentFileInfo.Length > 0 && fileHasGivenExtension && currentFileInfo.Name.Length - attributeFileExtension.Length == indexOfTheGivenExtension)
							{
								string filenameWithoutExtension = currentFileInfo.Name.Substring( 0, indexOfTheGivenExtension );

								if( filenameWithoutExtension.Length > 0 && !attributeFilesNames.Contains( filenameWithoutExtension ) )
								{
									attributeFilesNames.Add( filenameWithoutExtension );
								}
							}
						}
					}

				}
				catch( Exception ex)
				{
					// Nothing to do
				}
			}

			return attributeFilesNames;
		}

		/// <summary>
		/// The model attributes folder goes in first, then XS_FIRM, XS_PROJECT and XS_SYSTEM
		/// folders in that order. The second variable is the same list object as the first, so this
		/// one list is returned. The model entry can be an empty string when the model info could
		/// not be read.
		/// </summary>
		public List<string> GetAttributeFilesDirectories()
		{
			List<string> pathsFromAdvancedOptions = new List<string>();

			List<String> uniqueAttributeFilesDirectories = pathsFromAdvancedOptions;

			string pathToModelAttrDir = GetPathToModelAttributesDirectory();

			uniqueAttributeFilesDirectories.Add( pathToModelAttrDir );

			GetTeklaSystemDirectories( pathsFromAdvancedOptions, "XS_FIRM" );

			GetTeklaSystemDirectories( pathsFromAdvancedOptions, "XS_PROJECT" );

			GetTeklaSystemDirectories( pathsFromAdvancedOptions, "XS_SYSTEM" );

			return pathsFromAdvancedOptions;
		}

		/// <summary>
		/// Appends the option's folders to the given list in order, leaving the list unchanged when
		/// the option is missing or empty. Empty entries from the split are dropped, so
		/// "C:\a;;D:\b;" yields two folders. The duplicate check compares exact strings, so "C:\a"
		/// and "C:\a\" count as two different folders.
		/// </summary>
		public void GetTeklaSystemDirectories( List<string> directoriesList, string teklaVariableName )
		{
			string directoriesString = "";

			if( Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption( teklaVariableName, ref directoriesString ) && directoriesString != String.Empty)
			{
				string[] pathsFromAdvancedOptions = directoriesString.Split( new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries );
				// Collapses doubled backslashes so the same folder written in two ways is not
				// listed twice. A leading double backslash of a network share path is kept.
				for( int pathIndex = 0; pathIndex < pathsFromAdvancedOptions.Length; pathIndex++ )
				{
					pathsFromAdvancedOptions[ pathIndex ] = ( pathsFromAdvancedOptions[ pathIndex ].StartsWith( "\\\\" ) ? "\\" : "" ) + pathsFromAdvancedOptions[ pathIndex ].Replace( "\\\\", "\\" );
				}

				foreach( string currentDirectoryPath in pathsFromAdvancedOptions)
				{
					if( directoriesList.Contains( currentDirectoryPath ))
					{
						// Nothing to do
					}
					else
					{
						directoriesList.Add( currentDirectoryPath );
					}
				}
			}
		}

		/// <summary>
		/// Shows an error message box as a side effect for no drawing or an unsupported one. The
		/// GetAll...FromActiveDrawing methods call it, so they can show that dialog too.
		/// </summary>
		public bool IsOpenedSupportedDrawingType()
		{
			SupportedDrawingTypes activeDrawingType = GetActiveDrawingType();

			switch( activeDrawingType )
			{
				case SupportedDrawingTypes.NO_DRAWING:
					this.MainForm.ShowMessageBox( this.MainForm.Localization.GetText( "TextNoDrawingOpened" ), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error );
					break;
				case SupportedDrawingTypes.UNKNOWN_DRAWING:
					this.MainForm.ShowMessageBox( this.MainForm.Localization.GetText( "TextNoSupportedDrawingType" ), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					break;
				default:
					break;
			}

			if (activeDrawingType == SupportedDrawingTypes.NO_DRAWING || activeDrawingType == SupportedDrawingTypes.UNKNOWN_DRAWING )
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Needs the drawing handler to be connected. Cast unit drawings are tested first, and any
		/// drawing class not tested here maps to UNKNOWN_DRAWING.
		/// </summary>
		public SupportedDrawingTypes GetActiveDrawingType()
		{
			SupportedDrawingTypes drawingType = SupportedDrawingTypes.UNKNOWN_DRAWING;

			Drawing activeDrawing = drawingHandler.GetActiveDrawing();

			if (activeDrawing == null)
			{
				drawingType = SupportedDrawingTypes.NO_DRAWING;
			}
			else if (activeDrawing is CastUnitDrawing)
			{
				drawingType = SupportedDrawingTypes.CAST_UNIT_DRAWING;
			}
			else if (activeDrawing is MultiDrawing)
			{
				drawingType = SupportedDrawingTypes.MULTI_DRAWING;
			}
			else if (activeDrawing is GADrawing)
			{
				drawingType = SupportedDrawingTypes.GENERAL_ARRANGEMENT_DRAWING;
			}
			else
			{
				drawingType = SupportedDrawingTypes.UNKNOWN_DRAWING;
			}

			return drawingType;
		}

		/// <summary>
		/// Method returning the index of rebar part which is longest then the rest
		/// of a given rebar. The points are taken from the given list of rebar
		/// geometry points
		/// </summary>
		public int GetLongestRebarPartIndex( List<Point> rebarGeometryPoints) 
		{
			// The index i names the segment from point i to point i + 1. Only a strictly longer
			// segment replaces the current one, so ties keep the earliest. With fewer than two
			// points the result is 0. For points (0,0,0), (0,100,0), (300,100,0) the segments are
			// 100 and 300, giving 1.
			int longestPartIndex = 0;

			double maximumDistanceBetweenPoints = double.MinValue;

			for( int currentIndex = 0; currentIndex + 1 < rebarGeometryPoints.Count; currentIndex++ )
			{
				double distanceBetweenTwoPoints = Distance.PointToPoint( rebarGeometryPoints[currentIndex], rebarGeometryPoints[currentIndex + 1] );

				if( maximumDistanceBetweenPoints.CompareTo( distanceBetweenTwoPoints ) < 0 )
				{
					maximumDistanceBetweenPoints = distanceBetweenTwoPoints;

					longestPartIndex = currentIndex;
				}	
			}

			return longestPartIndex;
		}

		/// <summary>
		/// Returns -1 when no entry matches. When the same model rebar appears in several views,
		/// only the first index is returned.
		/// </summary>
		public int GetReinforcementIndexForGivenID( int modelObjectID )
		{
			int indexOfReinforcement = this.reinforcements.FindIndex( delegate( ReinforcementBase reinf )
			{
				return ( reinf.ModelIdentifier.ID == modelObjectID );
			} );

			return indexOfReinforcement;
		}

		/// <summary>
		/// A rebar counts as selected only if a selected object has the same model ID and lies in
		/// the same view. The same model rebar can be drawn in several views, and a selection in
		/// one view must not mark the others.
		/// </summary>
		public bool CheckIfRebarIsSelected( int currentViewRebarIndex, View rebarView )
		{
			int viewRebarId = this.reinforcements[currentViewRebarIndex].ModelIdentifier.ID;

			bool isRebarSelected = this.selectedReinforcements.Exists( delegate ( ReinforcementBase reinf )
			{
				return ( reinf.ModelIdentifier.ID == viewRebarId && 
						((DrawingObject)reinf).GetView().IsSameDatabaseObject( (DatabaseObject)rebarView ) );
			} );

			return isRebarSelected;
		}

		/// <summary>
		/// A wire counts as longitudinal when the straight line from its first to its last point is
		/// parallel to the mesh's start-to-end line; bends in between are ignored. The first such
		/// wire's index is returned along with the total count. When none exist both are 0, so
		/// callers must check the count before trusting the index.
		/// </summary>
		public void GetIndexAndNumberOfLongitudinalWiresInMesh( RebarMesh rebarMesh, out int indexOfLongitudinal, out int countOfLongitudinal )
		{
			ArrayList rebarGeometries = new ArrayList( rebarMesh.GetRebarGeometries( false ) ); // false because hooks are not needed

			indexOfLongitudinal = 0;

			countOfLongitudinal = 0;

			Line straightLine = new Line( rebarMesh.StartPoint, rebarMesh.EndPoint );

			for( int indexOfWire = 0; indexOfWire < rebarGeometries.Count; indexOfWire++ )
			{
				ArrayList pointsList = ( ( Tekla.Structures.Model.RebarGeometry )rebarGeometries[indexOfWire] ).Shape.Points;

				Line currentRebarLine = new Line( ( Point )pointsList[0], ( Point ) pointsList[pointsList.Count - 1] );

				if( Parallel.LineToLine( straightLine, currentRebarLine ) )
				{
					countOfLongitudinal++;

					if( countOfLongitudinal == 1 )
					{
						indexOfLongitudinal = indexOfWire;
					}
				}
			}
		}

		/// <summary>
		/// Gives the truncated 35 % position rather than the exact middle. For 10 bars: 9 * 0.35 =
		/// 3.15, so 3. For 1 bar the result is 0, and for 0 bars -0.35 truncates toward zero, also
		/// giving 0.
		/// </summary>
		public int GetIndexOfRebarInMiddleOfGroup( int numberOfRebars )
		{
			int rebarInMiddleIndex = (int)((numberOfRebars - 1) * 0.35);

			return rebarInMiddleIndex;
		}

		/// <summary>
		/// The end index is exclusive. Length is measured as the straight distance from first to
		/// last point, not along the bends. Only a strictly longer bar replaces the current one,
		/// and an empty range returns startRebarIndex.
		/// </summary>
		public int GetIndexOfLongestRebarFromList( List<List<Point>> rebarPointsList, int startRebarIndex, int endRebarIndex )
		{
			int indexOfLongestRebar = startRebarIndex;

			double maximumLengthOfRebar = double.MinValue;

			for( int currentRebarIndex = startRebarIndex; currentRebarIndex < endRebarIndex; currentRebarIndex++ )
			{
				double distanceBetweenStartAndEndPoint = Distance.PointToPoint( rebarPointsList[currentRebarIndex][0], rebarPointsList[currentRebarIndex][rebarPointsList[currentRebarIndex].Count - 1]);

				if( distanceBetweenStartAndEndPoint > maximumLengthOfRebar )
				{
					indexOfLongestRebar = currentRebarIndex;

					maximumLengthOfRebar = distanceBetweenStartAndEndPoint;
				}
			}

			return indexOfLongestRebar;
		}

		/// <summary>
		/// Builds one point list per rebar geometry, for example one per bar of a group. Geometries
		/// without points are dropped, so list positions can differ from geometry positions. Any
		/// exception returns null rather than an empty list, so callers must check for both.
		/// </summary>
		public List<List<Point>> GetRebarPoints( Reinforcement modelRebar, bool withHooks )
		{
			List<List<Point>> rebarPointsList = new List<List<Point>>();

			try
			{
				ArrayList modelRebarGeometries = modelRebar.GetRebarGeometries( withHooks );

				for( int rebarSegmentIndex = 0; rebarSegmentIndex < modelRebarGeometries.Count; rebarSegmentIndex++ )
				{
					ArrayList rebarPoints = ( (RebarGeometry)modelRebarGeometries[rebarSegmentIndex] ).Shape.Points;

					List<Point> pointsList = new List<Point>();
					
					for( int rebarPointIndex = 0; rebarPointIndex < rebarPoints.Count; rebarPointIndex++ )
					{
						Point currentPoint = ( (Point) rebarPoints[rebarPointIndex] );

						pointsList.Add( currentPoint );
					}

					if( pointsList.Count > 0 )
					{
						rebarPointsList.Add( pointsList );
					}
				}
			}
			catch
			{
				rebarPointsList = null;
			}

			return rebarPointsList;
		}

		/// <summary>
		/// Copies the longest bar in [startRebarIndex, endRebarIndex) and shifts it so its offset
		/// from the start bar becomes customPosition times the group width. The width is measured
		/// as the distance from the end bar's first point to the start bar's line. endRebarIndex
		/// must therefore be a valid index even though the longest-bar search excludes it. Example:
		/// width 1000, customPosition 0.5, longest bar 200 from the start bar gives a shift of 300.
		/// </summary>
		public List<Point> GetCustomizedRebarPoints( List<List<Point>> rebarsPoints, int startRebarIndex, int endRebarIndex, double customPosition, Point startPoint, Point endPoint, bool createNormalVector )
		{
			Line barLine1 = new Line( rebarsPoints[startRebarIndex][0], rebarsPoints[startRebarIndex][rebarsPoints[startRebarIndex].Count - 1] );
			Point pt1 = new Point( rebarsPoints[endRebarIndex][0] );
			double distGroupVSbar = Distance.PointToLine( pt1, barLine1 );

			int index = GetIndexOfLongestRebarFromList( rebarsPoints, startRebarIndex, endRebarIndex );

			double distSPvsBar = Distance.PointToLine( rebarsPoints[index][0], barLine1 );
			var vectorConst = distGroupVSbar * customPosition;
			var dist = vectorConst - distSPvsBar;

			Line line = new Line( startPoint, endPoint );

			Vector normalVector = null;
			if (createNormalVector )
			{
				// Turns the direction 90 degrees in the XY plane while keeping Z. The result is
				// perpendicular to the line only when the direction has no Z component, because
				// the dot product works out to Z squared.
				normalVector = new Vector( - line.Direction.Y, line.Direction.X, line.Direction.Z );
			}
			else
			{
				normalVector = line.Direction;
			}

			// Scales the vector to the shift length, so the translation below moves every point by
			// exactly that distance.
			normalVector.Normalize(dist);	

			List<Point> pointsList = new List<Point>();

			for( int indexOfPoint = 0; indexOfPoint < rebarsPoints[index].Count; indexOfPoint++ )
			{
				// New points are made so the caller's point lists stay unchanged.
				var pt = new Point( rebarsPoints[index][indexOfPoint].X, rebarsPoints[index][indexOfPoint].Y, rebarsPoints[index][indexOfPoint].Z );

				pt.Translate( normalVector.X, normalVector.Y, normalVector.Z );

				pointsList.Add( pt );
			}

			return pointsList;
		}

		/// <summary>
		/// Method collects the active drawing and all selected drawings into SelectedDrawings.
		/// The active drawing, if any, is the first one in the list
		/// </summary>
		public void GetSelectedDrawings()
		{
			this.selectedDrawings = new List<Drawing>();

			Drawing activeDrawing = drawingHandler.GetActiveDrawing();

			DrawingEnumerator drawingEnumerator = drawingHandler.GetDrawingSelector().GetSelected();

			if( activeDrawing == null )
			{
				// Nothing to do
			}
			else
			{
				selectedDrawings.Add( activeDrawing );
			}

			// The active drawing was already added first, so it is skipped here to avoid listing
			// it twice. With no active drawing, every selected drawing is added.
			while( drawingEnumerator.MoveNext() )
			{
				Drawing tempDrawing = drawingEnumerator.Current;

				if( activeDrawing == null )
				{
					// Nothing to do
				}
				else if( activeDrawing.IsSameDatabaseObject( tempDrawing ) )
				{
					continue;
				}

				selectedDrawings.Add( tempDrawing );
			}
		}

		/// <summary>
		/// Returns false only when no supported drawing is open; otherwise true, even when the list
		/// is empty. Objects that do not cast to T are dropped.
		/// </summary>
		public bool GetAllObjectsWithTypeFromActiveDrawing<T>( out List<T> allObjects) where T : class
		{
			allObjects = new List<T>();

			if( IsOpenedSupportedDrawingType() )
			{
				DrawingObjectEnumerator drawingObjectEnumerator = drawingHandler.GetActiveDrawing().GetSheet().GetAllObjects( typeof( T ) );

				while (drawingObjectEnumerator.MoveNext() == true)
				{
					T tempObject = drawingObjectEnumerator.Current as T;

					if( tempObject != null )
					{
						allObjects.Add( tempObject );
					}
				}
			}
			else
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// The selector yields every selected object, and the cast to T does the type filtering.
		/// </summary>
		public bool GetAllSelectedObjectsWithTypeFromActiveDrawing<T>( out List<T> allSelectedObjects ) where T : class
		{
			allSelectedObjects = new List<T>();

			if( IsOpenedSupportedDrawingType() )
			{
				DrawingObjectEnumerator drawingObjectEnumerator = drawingHandler.GetDrawingObjectSelector().GetSelected();

				while( drawingObjectEnumerator.MoveNext() == true )
				{
					T tempObject = drawingObjectEnumerator.Current as T;

					if( tempObject != null )
					{
						allSelectedObjects.Add( tempObject );
					}
				}
			}
			else
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// A null view gives an empty list instead of an error.
		/// </summary>
		public List<T> GetAllObjectsWithTypeFromView<T>( View view ) where T : class
		{
			List<T> allObjects = new List<T>();

			if( view != null )
			{
				DrawingObjectEnumerator drawingObjectEnumerator = view.GetAllObjects( typeof( T ) );

				while (drawingObjectEnumerator.MoveNext() == true)
				{
					T tempObject = drawingObjectEnumerator.Current as T;

					if( tempObject != null )
					{
						allObjects.Add( tempObject );
					}
				}
			}

			return allObjects;
		}

		/// <summary>
		/// Singles, groups, meshes and strands are added in that order, so index positions in the
		/// result follow that grouping.
		/// </summary>
		public List<ReinforcementBase> GetAllDrawingReinforcementsFromView( View view )
		{
			List<ReinforcementBase> reinforcements = new List<ReinforcementBase>();

			List<ReinforcementSingle> reinforcementSingles = GetAllObjectsWithTypeFromView<ReinforcementSingle>( view );

			foreach (ReinforcementSingle reinforcementSingle in reinforcementSingles)
			{
				reinforcements.Add( reinforcementSingle as ReinforcementBase );
			}

			List<ReinforcementGroup> reinforcementGroups = GetAllObjectsWithTypeFromView< ReinforcementGroup>( view );

			foreach( ReinforcementGroup reinforcementGroup in reinforcementGroups )
			{
				reinforcements.Add( reinforcementGroup as ReinforcementBase );
			}

			List<ReinforcementMesh> reinforcementMeshes = GetAllObjectsWithTypeFromView<ReinforcementMesh>( view );

			foreach( ReinforcementMesh mesh in reinforcementMeshes )
			{
				reinforcements.Add( mesh as ReinforcementBase );
			}

			List<ReinforcementStrand> reinforcementStrands = GetAllObjectsWithTypeFromView<ReinforcementStrand>( view );

			foreach( ReinforcementStrand strand in reinforcementStrands )
			{
				reinforcements.Add( strand as ReinforcementBase );
			}

			return reinforcements;
		}

		/// <summary>
		/// Replaces the whole drawing selection with this one object.
		/// </summary>
		public void SelectObjectInActiveDrawing( DrawingObject drawingObject )
		{
			DrawingObjectSelector drawingObjectSelector = drawingHandler.GetDrawingObjectSelector();
			drawingObjectSelector.UnselectAllObjects();
			drawingObjectSelector.SelectObject( drawingObject );
		}

		public void SelectObjectsInActiveDrawing( ArrayList drawingObjects )
		{
			DrawingObjectSelector drawingObjectSelector = drawingHandler.GetDrawingObjectSelector();
			drawingObjectSelector.UnselectAllObjects();
			drawingObjectSelector.SelectObjects( drawingObjects, false );
		}

		public void UnselectAllObjectsInActiveDrawing()
		{
			drawingHandler.GetDrawingObjectSelector().UnselectAllObjects();
		}

		/// <summary>
		/// The part ID comes from the model rebar's Father, so the rebar must have one. The parts
		/// delete method compares this value with the drawing part's model ID.
		/// </summary>
		public void SaveInformationAboutObjectOwnerIntoUDA( DatabaseObject drawingObject, MyBaseObject.ModelRebarInfo rebarInfo )
		{
			int partModelId = rebarInfo.ModelRebar.Father.Identifier.ID;

			int rebarModelId = rebarInfo.ModelRebar.Identifier.ID;

			drawingObject.SetUserProperty( CreatedByUDAPropertyName, CreatedByUDAPropertyCorrectValue );

			drawingObject.SetUserProperty( PartIDUDAPropertyName, partModelId );

			drawingObject.SetUserProperty( RebarIDUDAPropertyName, rebarModelId );
		}

		/// <summary>
		/// Within the whole active drawing, removes objects of type T carrying the marker, without
		/// checking part or rebar IDs. If no supported drawing is open, nothing is deleted and the
		/// error dialog is shown.
		/// </summary>
		public void DeleteObjectsCreatedByThisMacroFromDrawing<T>() where T : class
		{
			List<T> allPossibleObjectsToDelete = null;

			bool isSuccess = this.GetAllObjectsWithTypeFromActiveDrawing( out allPossibleObjectsToDelete );

			if( isSuccess )
			{
				for( int index = 0; index < allPossibleObjectsToDelete.Count; index++ )
				{
					DrawingObject drawingObject = allPossibleObjectsToDelete[index] as DrawingObject;

					if (drawingObject == null)
					{
						continue;
					}

					string createdByPropertyValue = "";
					bool successfulGetUserProperty = drawingObject.GetUserProperty( CreatedByUDAPropertyName, ref createdByPropertyValue );

					if( !successfulGetUserProperty )
					{
						continue;
					}

					if( createdByPropertyValue == CreatedByUDAPropertyCorrectValue )
					{
						drawingObject.Delete();
					}
				}
			}
		}

		/// <summary>
		/// Checks only the marker in each selected view; SelectedViews must not be null.
		/// </summary>
		public void DeleteObjectsCreatedByThisMacroFromViews<T>() where T : class
		{
			for( int indexOfView = 0; indexOfView < this.SelectedViews.Count; indexOfView++ )
			{
				List<T> allObjectsInCurrentView = GetAllObjectsWithTypeFromView<T>( this.SelectedViews[indexOfView]);

				for ( int index = 0; index < allObjectsInCurrentView.Count; index++ )
				{
					DrawingObject drawingObject = allObjectsInCurrentView[index] as DrawingObject;

					if( drawingObject == null )
					{
						continue;
					}

					string createdByPropertyValue = "";
					bool successfulGetUserProperty = drawingObject.GetUserProperty( CreatedByUDAPropertyName, ref createdByPropertyValue );

					if( successfulGetUserProperty && createdByPropertyValue == CreatedByUDAPropertyCorrectValue )
					{
						drawingObject.Delete();
					}
				}
			}
		}

		/// <summary>
		/// Deletes only objects whose stored part ID equals this part's model ID. Tagged objects
		/// belonging to other parts in the same view are kept, and both properties must be readable
		/// for a delete to happen.
		/// </summary>
		public void DeleteObjectsCreatedByThisMacroFromParts<T>() where T : class
		{
			foreach (Part part in this.SelectedParts)
			{
				View view = part.GetView() as View;

				if( view != null)
				{
					List<T> allObjectsInView = GetAllObjectsWithTypeFromView<T>( view );

					for( int index = 0; index < allObjectsInView.Count; index++ )
					{
						DrawingObject drawingObject = allObjectsInView[index] as DrawingObject;

						if (drawingObject == null)
						{
							continue;
						}

						string macroCreatedPropertyValue = "";
						bool wasPropertySuccessfullyAcquired = drawingObject.GetUserProperty( CreatedByUDAPropertyName, ref macroCreatedPropertyValue );

						int partIDPropertyValue = -1;
						bool wasPropertySuccessfullyAcquired2 = drawingObject.GetUserProperty( PartIDUDAPropertyName, ref partIDPropertyValue );

						if( wasPropertySuccessfullyAcquired && wasPropertySuccessfullyAcquired2 && 
							macroCreatedPropertyValue == CreatedByUDAPropertyCorrectValue &&
							partIDPropertyValue == part.ModelIdentifier.ID )
						{
							drawingObject.Delete();
						}
					}
				}
			}
		}

		/// <summary>
		/// Same rule as the parts method, but the stored rebar ID is compared with each selected
		/// reinforcement's model ID.
		/// </summary>
		public void DeleteObjectsCreatedByThisMacroFromRebars<T>() where T : class
		{
			foreach( ReinforcementBase rebar in this.SelectedReinforcements)
			{
				View view = rebar.GetView() as View;

				if( view != null)
				{
					List<T> allObjectsInView = GetAllObjectsWithTypeFromView<T>( view );

					for( int index = 0; index < allObjectsInView.Count; index++ )
					{
						DrawingObject drawingObject = allObjectsInView[index] as DrawingObject;

						if (drawingObject == null)
						{
							continue;
						}

						string macroCreatedPropertyValue = "";
						bool wasPropertySuccessfullyAcquired = drawingObject.GetUserProperty( CreatedByUDAPropertyName, ref macroCreatedPropertyValue );

						int rebarIDPropertyValue = -1;
						bool wasPropertySuccessfullyAcquired2 = drawingObject.GetUserProperty( RebarIDUDAPropertyName, ref rebarIDPropertyValue );

						if( wasPropertySuccessfullyAcquired && wasPropertySuccessfullyAcquired2 && 
							macroCreatedPropertyValue == CreatedByUDAPropertyCorrectValue &&
							rebarIDPropertyValue == rebar.ModelIdentifier.ID )
						{
							drawingObject.Delete();
						}
					}
				}
			}
		}

		/// <summary>
		/// The deletion scope follows the button last clicked on the form. Changes are committed in
		/// every case, including the default, so an active drawing must be open when this is
		/// called.
		/// </summary>
		public void DeleteObjectsCreatedByThisMacro<T>() where T : class
		{
			switch( this.MainForm.ActualClickedButton )
			{
				case MainForm.ButtonClickedOptions.SELECTED_DRAWINGS:
					DeleteObjectsCreatedByThisMacroFromDrawing<T>();
					break;
				case MainForm.ButtonClickedOptions.SELECTED_VIEWS:
					DeleteObjectsCreatedByThisMacroFromViews<T>();
					break;
				case MainForm.ButtonClickedOptions.SELECTED_PARTS:
					DeleteObjectsCreatedByThisMacroFromParts<T>();
					break;
				case MainForm.ButtonClickedOptions.SELECTED_REBARS:
					DeleteObjectsCreatedByThisMacroFromRebars<T>();
					break;
				default:
					break;
			}

			this.DrawingHandler.GetActiveDrawing().CommitChanges();
		}
	}
}
