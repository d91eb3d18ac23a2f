/*
 * Builds section views across a main part in the active assembly or cast-unit drawing, then marks
 * them on the main view and lines them up beside it. The constructor turns the dialog strings and
 * indices into cut depths, scale source, placing side and scan direction. ProcessSections drives
 * the run: it connects, reads the main beam, and makes one vertical cut segment and one
 * SectionViewBuilder per given point. It then deletes earlier tool-made marks, inserts each
 * prepared view, adds the marks and places the views. Labels, segments and builders are matched by
 * list position, and the work plane is restored at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using CS_Create_Multiple_Sections_In_Drawings_DR004;
using Tekla.Structures;
using Tekla.Structures.Drawing;
using Tekla.Structures.Drawing.Tools;
using Tekla.Structures.Drawing.UI;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Part = Tekla.Structures.Model.Part;
using View = Tekla.Structures.Drawing.View;

internal class SectionMarker
{
    public const string ViewAttributesName = "csdr004viewattributes";

    private Tekla.Structures.Model.Model m_model;

    private DrawingHandler m_drawingHandler;

    private Tekla.Structures.Drawing.Drawing mActiveDrawing;

    public View CurrentView;

    /// <summary>
    /// Set only by ConnectToModel, and true only once every connection and drawing-type check has
    /// passed; ProcessSections stops right after connecting when it is false.
    /// </summary>
    private bool mSettingsOk;

    private Beam mMainBeam;

    private List<Point> mPartAxisPointsList;

    private List<SectionViewBuilder> mSideOutlinesList;

    private List<LineSegment> mSectionsLinesList;

    private double mCutPlaneDepthPositive;

    private double mCutPlaneDepthNegative;

    private ViewPlacingDirrection mViewPlacingDirrection;

    private SectionViewScanDirrection mScanDirrection;

    private TakeScaleFrom mScaleOption;

    private string mViewAttributeFile;

    private double mUserScale;

    private string mAvailableLabels;

    private int mCurrentLabelAddingIndex;

    /// <summary>
    /// Collects every letter handed out by getLabel, in order; InsertSectionMarks reads it by
    /// position, so its letters must line up with mSectionsLinesList.
    /// </summary>
    private string mLabelsSoFar;

    private string mLastLabel;

    /// <summary>
    /// One enumerator over the main view's objects, shared with every SectionViewBuilder and with
    /// DeleteOldSectionMarks, so its position depends on whoever read it last.
    /// </summary>
    private DrawingObjectEnumerator mDrawingObjectsEnumerator;

    protected bool createSectionMarks;

    /// <summary>
    /// A mark counts as tool-made only when this property holds exactly the value written in
    /// InsertSectionMarks; DeleteOldSectionMarks removes only those.
    /// </summary>
    protected string userPropertyKey = "CS_section_auto_mark";

    protected bool removeExistingMarks = true;

    protected bool updateItemViews = true;

    private List<Identifier> mDependOnPartIdentifiers;

    private MainForm m_form;

    public SectionMarker(int placeDirrection, string cutPlaneP, string cutPlaneN,
	    int scalefromtakenIN, string userScale, string attribFile,
	    string startLabel, bool createMarks, bool removeMarks,
	    bool updateViews)
    {
      new DrawingHandler();
      mSideOutlinesList = new List<SectionViewBuilder>();
      mPartAxisPointsList = new List<Point>();
      mSectionsLinesList = new List<LineSegment>();
      mViewAttributeFile = string.Empty;
      mAvailableLabels = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
      removeExistingMarks = removeMarks;
      createSectionMarks = createMarks;
      updateItemViews = updateViews;
      mDependOnPartIdentifiers = new List<Identifier>();
      // The start letter picks the first label: "c" becomes "C" at index 2. A string not found in
      // the alphabet gives -1, which is reset to 0, meaning "A".
      mCurrentLabelAddingIndex = mAvailableLabels.LastIndexOf(startLabel.ToUpper());
      if (mCurrentLabelAddingIndex < 0) mCurrentLabelAddingIndex = 0;
      // Parsing with en-US means a dot is read as the decimal separator, e.g. "12.5" gives 12.5
      // whatever the machine locale.
      CultureInfo cultureInfo = new CultureInfo("en-US");
      try {
	// A parse failure is swallowed. Values parsed before it keep their numbers, the rest stay 0,
	// and the finally block still sets direction, scale source and attribute file.
	try {
	  if (cutPlaneP.Length == 0)
	    mCutPlaneDepthPositive = 0.0;
	  else
	    mCutPlaneDepthPositive = Convert.ToDouble(cutPlaneP, cultureInfo);
	  if (cutPlaneN.Length == 0)
	    CutPlaneDepthNegative = 0.0;
	  else
	    mCutPlaneDepthNegative = Convert.ToDouble(cutPlaneN, cultureInfo);
	  if (userScale.Length > 0)
	    mUserScale = Convert.ToDouble(userScale, cultureInfo);
	} catch {
	}
      } finally {
	// Index 0 gives right/positive, 1 gives right/negative, 2 gives left/positive, and any other
	// value gives left/negative.
	if (placeDirrection == 0) {
	  mViewPlacingDirrection = ViewPlacingDirrection.RIGHT;
	  mScanDirrection = SectionViewScanDirrection.POSITIVE;
	} else if (placeDirrection == 1) {
	  mViewPlacingDirrection = ViewPlacingDirrection.RIGHT;
	  mScanDirrection = SectionViewScanDirrection.NEGATIVE;
	} else if (placeDirrection == 2) {
	  mViewPlacingDirrection = ViewPlacingDirrection.LEFT;
	  mScanDirrection = SectionViewScanDirrection.POSITIVE;
	} else {
	  mViewPlacingDirrection = ViewPlacingDirrection.LEFT;
	  mScanDirrection = SectionViewScanDirrection.NEGATIVE;
	}
	mViewAttributeFile = attribFile;
	// Zero or a negative value takes the scale from the main view, 1 from the attribute file, and
	// anything larger from the user value.
	if (scalefromtakenIN <= 0)
	  mScaleOption = TakeScaleFrom.MAIN_VIEW;
	else if (scalefromtakenIN == 1)
	  mScaleOption = TakeScaleFrom.ATTRIBUTE_FILE;
	else
	  mScaleOption = TakeScaleFrom.USER_VALUE;
      }
    }

  public double CutPlaneDepthNegative {
	get { return mCutPlaneDepthNegative; }
	set { mCutPlaneDepthNegative = value; }
    }

  public double CutPlaneDepthPositive {
	get { return mCutPlaneDepthPositive; }
	set { mCutPlaneDepthPositive = value; }
    }

  public Beam MainBeam { get { return mMainBeam; } }

  public double UserScale { get { return mUserScale; } }

  public ViewPlacingDirrection PlacingDirection {
	get { return mViewPlacingDirrection; }
    }

  public SectionViewScanDirrection ScanDirection {
	get { return mScanDirrection; }
    }

  public TakeScaleFrom ScaleSource { get { return mScaleOption; } }

  public string AttributesFile {
	get { return mViewAttributeFile; }
	set { mViewAttributeFile = value; }
    }

  public List<Identifier> ConnectedParts {
	get { return mDependOnPartIdentifiers; }
	set { mDependOnPartIdentifiers = value; }
    }

  /// <summary>
  /// Reading this property does not advance the index, but it still appends the letter to
  /// mLabelsSoFar and sets mLastLabel.
  /// </summary>
  public string NextLetter {
	get {
	    return getLabel(false);
	}
    }

  /// <summary>
  /// The modulo wraps past Z. Starting at "Y" with advance true, successive calls return Y, Z, then
  /// A, because index 26 % 26 is 0.
  /// </summary>
  private string getLabel(bool advance)
    {
	var text = string.Empty;
	var labelIndex = mCurrentLabelAddingIndex % mAvailableLabels.Length;
	text = mAvailableLabels.Substring(labelIndex, 1);
	if (advance) mCurrentLabelAddingIndex++;
	mLastLabel = text;
	mLabelsSoFar += text;
	return text;
    }

  /// <summary>
  /// Creates the model and drawing handler used by the rest of the class, so SelectSingleObject
  /// needs this to have run first.
  /// </summary>
  public void ConnectToModel()
    {
	m_model = new Tekla.Structures.Model.Model();
	m_drawingHandler = new DrawingHandler();
	var connectionStatus = m_model.GetConnectionStatus();
	// The drawing connection is checked only when the model reports a connection. Otherwise the
	// code goes straight on to ask for the active drawing.
	if (connectionStatus) {
	  var drawingConnected = m_drawingHandler.GetConnectionStatus();
	  if (!drawingConnected) {
	    MessageBox.Show("Can't connect to Tekla Structures",
				string.Empty, MessageBoxButtons.OK,
				MessageBoxIcon.Hand);
	    mSettingsOk = false;
	    return;
	  }
	}
	mActiveDrawing = m_drawingHandler.GetActiveDrawing();
	if (mActiveDrawing == null) {
	  MessageBox.Show
	      ("No active drawing selected. Create the sketch in an assembly drawing.",
	      string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
	  mSettingsOk = false;
	  return;
	}
	// Any drawing that is neither a cast-unit nor an assembly drawing is rejected, because
	// getPartConnections reads the assembly identifier from one of those two types.
	if (!(mActiveDrawing is CastUnitDrawing)) {
	  if (!(mActiveDrawing is AssemblyDrawing)) {
	    MessageBox.Show
		("Wrong drawing type selected. Create the sketch in an assembly or cast unit drawing.",
		string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
	    mSettingsOk = false;
	    return;
	  }
	}
	DrawingHandler.SetMessageExecutionStatus(DrawingHandler.
	    MessageExecutionModeEnum.BY_CALLER);
	mSettingsOk = true;
    }

  /// <summary>
  /// Needs mMainBeam, so it must run after getPartConnections. It adds one segment per axis point
  /// to mSectionsLinesList, in the same order as the points.
  /// </summary>
  private void getSideOutLineFromStartAndEndAxisPoints()
    {
	Point highEnd = null;
	Point lowEnd = null;
	if (MainBeam == null) return;
	var assembly = MainBeam.GetAssembly();
	var assemblySolid = new pelnovel.Solid.AssemblySolid(m_model, assembly);
	LineSegment lineSegment;
	foreach (var item in mPartAxisPointsList) {
	  // The segment runs in Y only, 100 beyond the assembly solid on both sides. For a solid
	  // spanning Y 0 to 400 and a point at X 1500, it goes from (1500, 500, Z) down to (1500,
	  // -100, Z).
	  lowEnd = new Point(item.X, assemblySolid.MinimumPoint.Y - 100.0, item.Z);
	  highEnd = new Point(item.X, assemblySolid.MaximumPoint.Y + 100.0,
		  item.Z);
	  lineSegment = new LineSegment(highEnd, lowEnd);
	  this.mSectionsLinesList.Add(lineSegment);
	}
      }

  /// <summary>
  /// Each builder takes its label through getLabel(true), so builder i and segment i share the same
  /// point and letter i of mLabelsSoFar.
  /// </summary>
  private void createViewHelperObjects()
    {
	for (var i = 0; i < mPartAxisPointsList.Count; i++) {
	  var item = new SectionViewBuilder(m_model, mActiveDrawing, this)
	      {
		  OriginPoint = mPartAxisPointsList[i],
		  ViewNameSuffix = getLabel(true),
		  objectEnumerator = mDrawingObjectsEnumerator
	      };
	  mSideOutlinesList.Add(item);
	}
      }

  /// <summary>
  /// Finds the drawing's assembly in the model and keeps its main part only if it is a Beam.
  /// Otherwise mMainBeam keeps whatever value it had, and ProcessSections skips view creation while
  /// it is null.
  /// </summary>
  private void getPartConnections()
    {
	if (CurrentView == null) return;
	Identifier identifier;
	var castUnitDrawing = mActiveDrawing as CastUnitDrawing;
	if (castUnitDrawing == null)
	  identifier = (mActiveDrawing as AssemblyDrawing).AssemblyIdentifier;
	else
	  identifier = castUnitDrawing.AssemblyIdentifier;
	var assembly =
	    (Assembly) m_model.SelectModelObject(identifier);
	var beam = assembly.GetMainPart() as Beam;
	if (beam != null) mMainBeam = beam;
	if (mMainBeam == null) return;
	// Identifiers are appended without clearing, so the list exposed through ConnectedParts grows
	// with each call.
	var connectedParts = pelnovel.Connection.GetConnectedParts(mMainBeam);
	foreach (var part in connectedParts)
	  mDependOnPartIdentifiers.Add(part.Identifier);
      }

  private void makeSureSomeDefinitionValuesReceived()
    {
	// Called before any helper is built, passing both cut depths by reference with 100.0.
	pelnovel.Input.Def(ref mCutPlaneDepthPositive, 100.0);
	pelnovel.Input.Def(ref mCutPlaneDepthNegative, 100.0);
    }

  /// <summary>
  /// Draws one mark per segment, labelled by the letter at the same position in mLabelsSoFar, so it
  /// relies on createViewHelperObjects having run for the same points.
  /// </summary>
  public void InsertSectionMarks(View view)
    {
	if (view == null) return;
	var markIndex = 0;
	var markOffset = 3.0;
	var isNegativeScan = false;
	if (ScanDirection == SectionViewScanDirrection.NEGATIVE)
	  isNegativeScan = true;
	var scale = view.Attributes.Scale;
	foreach (var line in mSectionsLinesList) {
	  var markStart = line.Point1;
	  var markEnd = line.Point2;
	  if (isNegativeScan) {
	    // The offset is 3 paper units times the view scale. At scale 20 the high end moves by
	    // (-60, +60) and the low end by (-60, -60), so the mark is 60 longer at each end and 60 to
	    // the left.
	    markStart += new Point(-1.0 * markOffset * scale, markOffset * scale, 0.0);
	    markEnd += new Point(-1.0 * markOffset * scale,
		    -1.0 * markOffset * scale, 0.0);
	    // For a negative scan the mark is built from the low end to the high end, the reverse of
	    // the positive case, which flips the mark's direction.
	    var sectionMark = new SectionMark(view, markEnd, markStart) { Attributes = { MarkName = mLabelsSoFar.Substring(markIndex, 1).ToUpper() } };
	    sectionMark.Insert();
	    // The tag is set after Insert and saved with Modify; DeleteOldSectionMarks later looks for
	    // this exact value.
	    sectionMark.SetUserProperty(userPropertyKey,
		"cs_generated_section_by_drawing_tool");
	    sectionMark.Modify();
	  } else {
	    var sectionMark2 = new SectionMark(view, markStart, markEnd) { Attributes = { MarkName = mLabelsSoFar.Substring(markIndex, 1).ToUpper() } };
	    sectionMark2.Insert();
	    sectionMark2.SetUserProperty(userPropertyKey,
		"cs_generated_section_by_drawing_tool");
	    sectionMark2.Modify();
	  }
	  markIndex++;
	}
      }

  /// <summary>
  /// Moves every section view beside the main view on the chosen side. Views are spaced one after
  /// another in X and share one vertical shift, so they stay level with each other.
  /// </summary>
  private void AlignViewAccordingPositionInDrawingHeigthWise()
    {
	var axisAlignedBoundingBox = CurrentView.GetAxisAlignedBoundingBox();
	var frameOrigin = CurrentView.FrameOrigin;
	var edgeX = axisAlignedBoundingBox.LowerLeft.X;
	// The running edge starts at the box's lower-left X for left placing and at its width for
	// right placing. For a main box 300 wide placed right, section views 80 and 50 wide get X
	// offsets 386 and 442.
	if (PlacingDirection == ViewPlacingDirrection.RIGHT)
	  edgeX = axisAlignedBoundingBox.Width;
	var drawingHandler = new DrawingHandler();
	var sheet = drawingHandler.GetActiveDrawing().GetSheet();
	var orginStart = CurrentView.DisplayCoordinateSystem.Origin;
	DrawingCoordinateConverter.Convert(CurrentView, sheet, orginStart);
	var referenceTaken = false;
	var referenceY = 0.0;
	IEnumerator enumerator = mSideOutlinesList.GetEnumerator();
	while (enumerator.MoveNext()) {
	  var drawingView = enumerator.Current as SectionViewBuilder;
	  var viewByLabel = drawingView.GetSectionView();
	  if (viewByLabel == null) continue;
	  viewByLabel.Select();
	  var viewBox =
	      viewByLabel.GetAxisAlignedBoundingBox();
	  var point = viewByLabel.DisplayCoordinateSystem.Origin;
	  DrawingCoordinateConverter.Convert(viewByLabel, sheet, point);
	  var relativeOrigin = viewByLabel.Origin - frameOrigin;
	  var offset = new Point(edgeX, 0.0, 0.0);
	  // Each view is placed one width plus a 6 unit gap beyond the previous one. edgeX carries the
	  // running X edge from one view to the next.
	  if (PlacingDirection == ViewPlacingDirrection.RIGHT)
	    offset.X += viewBox.Width + 6.0;
	  else
	    offset.X -= viewBox.Width + 6.0;
	  var frameOffsetY = viewByLabel.FrameOrigin.Y -
	      CurrentView.FrameOrigin.Y;
	  offset.Y = -frameOffsetY;
	  var newOrigin = relativeOrigin + offset;
	  // The first view that resolves sets the reference height. Every view then gets the same
	  // shift, so the first view's origin Y matches the main view's origin Y.
	  if (!referenceTaken) {
	    referenceY = newOrigin.Y;
	    referenceTaken = true;
	  }
	  var shiftY = CurrentView.Origin.Y - referenceY;
	  newOrigin += new Vector(0.0, shiftY, 0.0);
	  drawingView.MoveOrigin(newOrigin);
	  edgeX = offset.X;
	}
	// Changes are saved through ModifyView in a second pass, after every origin has been moved.
	enumerator.Reset();
	while (enumerator.MoveNext()) {
	  var viewHelp = enumerator.Current as SectionViewBuilder;
	  viewHelp.ModifyView();
	}
      }

  /// <summary>
  /// Returns true if at least one tool-tagged section mark was deleted. Marks without the tag, or
  /// with any other value, are left in place.
  /// </summary>
  public bool DeleteOldSectionMarks(DrawingObjectEnumerator enumerator)
    {
	var result = false;
	// The enumerator is shared with the builders, so it is rewound before it is scanned.
	enumerator.Reset();
	while (enumerator.MoveNext()) {
	  var isToolMark = false;
	  var sectionMark = enumerator.Current as SectionMark;
	  if (sectionMark == null) continue;
	  var userproperty = string.Empty;
	  sectionMark.GetUserProperty(userPropertyKey, ref userproperty);
	  if (userproperty.Length > 0 && userproperty.Equals("cs_generated_section_by_drawing_tool")) isToolMark = true;
	  if (!isToolMark) continue;
	  sectionMark.Delete();
	  result = true;
	}
	return result;
      }

  /// <summary>
  /// The startPlacing argument is not read here. The points and main view come from the caller, and
  /// nothing runs past ConnectToModel unless its checks pass.
  /// </summary>
  public void ProcessSections(bool startPlacing,
	List<Point> mainViewPointList, View mainViewOriginal)
    {
	var anyPrepared = false;
	CurrentView = mainViewOriginal;
	ConnectToModel();
	// The points are stored before the settings check, so they stay on the object even when the
	// run stops there.
	mPartAxisPointsList = mainViewPointList;
	if (!mSettingsOk) return;
	// Labels restart empty for each run so that mark letters line up with this run's segments.
	mLabelsSoFar = string.Empty;
	makeSureSomeDefinitionValuesReceived();
	var originalPlane =
	    m_model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
	if (CurrentView != null) {
	  mDrawingObjectsEnumerator = CurrentView.GetAllObjects();
	  // The global plane is captured here so it can be restored after work in the view's
	  // coordinate system.
	  m_model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane());
	  var globalPlane =
	      m_model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
	  // Segments and helpers are all built while the view's display coordinate system is the
	  // current plane.
	  m_model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane(CurrentView.DisplayCoordinateSystem));
	  getPartConnections();
	  getSideOutLineFromStartAndEndAxisPoints();
	  createViewHelperObjects();
	  if (mMainBeam != null) {
	    if (removeExistingMarks)
	      DeleteOldSectionMarks(mDrawingObjectsEnumerator);
	    foreach (var viewHelpObject in mSideOutlinesList) {
	      // anyPrepared is OR-ed, so once any helper prepares its section, every later helper is
	      // scaled and inserted without checking its own result.
	      anyPrepared |= viewHelpObject.PrepareSection();
	      if (!anyPrepared) continue;
	      viewHelpObject.ApplyScale();
	      viewHelpObject.InsertView();
	      if (updateItemViews)
		viewHelpObject.RemoveUnselectedObjects();
	    }
	    // Marks and alignment run only when at least one helper prepared its section.
	    if (anyPrepared) {
	      if (createSectionMarks) InsertSectionMarks(CurrentView);
	      AlignViewAccordingPositionInDrawingHeigthWise();
	    }
	  }
	  m_model.GetWorkPlaneHandler().SetCurrentTransformationPlane(globalPlane);
	}
	// The plane that was current before the call is restored, even when there is no current view.
	m_model.GetWorkPlaneHandler().SetCurrentTransformationPlane(originalPlane);
      }

  public MainForm OwnerForm {
	get { return m_form; }
	set { m_form = value; }
    }

  /// <summary>
  /// Clears the current selection first, so only the given object stays selected.
  /// </summary>
  public void SelectSingleObject(DrawingObject drawingObject)
    {
	var drawingObjectSelector = m_drawingHandler.GetDrawingObjectSelector();
	drawingObjectSelector.UnselectAllObjects();
	drawingObjectSelector.SelectObject(drawingObject);
    }

  public void SelectView(View view)
    {
	SelectSingleObject(view);
	// After the view is selected, the attribute file name is set to "selected".
	AttributesFile = "selected";
    }
}
