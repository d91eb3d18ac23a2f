/*
 * Lets a user pick a two-point coordinate system and then a series of points in one view of the
 * active drawing, and passes those points and the dialog's settings to an OrdinateDimensionWriter,
 * which creates ordinate dimensions. Each picking session runs on its own background thread,
 * started from a button handler, that drives an InputValidator built with this dialog. The public
 * delegate fields point at the methods that fill coordSystemPoints and dimensionPoints, which
 * those threads and the UI thread share. Two flags make each button handler do nothing while
 * either picking session is running. Closing the form unregisters the model events and aborts any
 * picker thread still running.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using Tekla.Structures.Dialog.UIControls;

namespace CS_Multiple_Ordinate_Dimensions_DR005
{
    /// <summary>
    /// Form derived from the Tekla dialog base; the controls it creates in InitializeComponent are
    /// also bound to attribute names through structuresExtender.
    /// </summary>
    public class MainDialog : Tekla.Structures.Dialog.ApplicationFormBase
    {

        #region "FIELDS"
        /// <summary>
        /// Picked coordinate system points with Z set to 0, origin first. The coordinate system
        /// button handler clears the list before each picking session, so the display logic can
        /// count from zero.
        /// </summary>
        private List<Tekla.Structures.Geometry3d.Point> coordSystemPoints;
        public SetPickedPointsCoordSystem setPickedCoordSystemPointsDelegate;
        /// <summary>
        /// Flattened dimension points, all from the view of the first point. Cleared each time the
        /// send button starts a new picking session.
        /// </summary>
        private List<Tekla.Structures.Geometry3d.Point> dimensionPoints;
        public SetPickedPointOrdinateDimension setPickedPointOrdinateDimensionDelegate;
        /// <summary>
        /// Set and reset by the coordinate system picker thread itself. Both button handlers check
        /// it before starting anything.
        /// </summary>
        private bool coordSystemPointsPickerActive;
        /// <summary>
        /// True while the dimension picking loop and the dimension creation after it are running.
        /// </summary>
        private bool dimensionPointsPickerActive;
        public SetPickedView setPickedViewDelegate;
        /// <summary>
        /// Receives the settings text at click time and the points once picking ends, then creates
        /// the dimensions.
        /// </summary>
        private OrdinateDimensionWriter dpHandling;
        private Tekla.Structures.Drawing.Drawing activeDrawing;
        public List<string> settingFileList;
        /// <summary>
        /// Fixed en-US culture, so values written to the text boxes use the same decimal format
        /// that getInputRotation parses back.
        /// </summary>
        public System.Globalization.CultureInfo culture_format;
        private Tekla.Structures.Datatype.Distance.UnitType currentLengthUnitType;
        /// <summary>
        /// View fixed by the first accepted dimension point. Later points from any other view are
        /// dropped.
        /// </summary>
        private Tekla.Structures.Drawing.View viewOfTargetPoints;
        public Tekla.Structures.Model.Model model;
        /// <summary>
        /// Bound to CloseMyDialog so the Tekla exit event can close the form on the UI thread.
        /// </summary>
        public CloseDialog closeDialogDelegate;

        private IContainer components;
        private Button pickNewCoordSys_button;
        private Button selectSavedCoordSys_button;
        private Button pickDimensionPoints_button;
        private Button selectSavedPoints_button;
        private Button modifySavedPoints_button;
        private TextBox xOriginDBField;
        private TextBox yOriginDBField;
        private Label label46;
        private Label label48;
        private Button saveEditedCoordSys_button;
        private Button loadEditedCoordSys_button;
        private Button saveNewCoordSys_button;
        private Button selectLoadedCoordSys_button;
        private CheckBox selectLastCoordSys_CB;
        private ProfileCatalog profileCatalog1;
        private TextBox tB;
        private MaterialCatalog materialCatalog1;
        private SaveLoad saveLoad1;
        private TabControl tabControl1;
        private TabPage page1;
        private TabPage page2;
        private Label tsVersion_lbl;
        private Label label4;
        private PictureBox canvasScale_pb;
        private Label UI_InProgress_lbl;
        private Label label1;
        private Label labelInformation_lbl;
        private Button sendToDrawing_btn;
        private HelpProvider fileHelpProvider;
        private Button exit_btn;
        private CheckBox use_textPlacement_chk;
        private ImageListComboBox textPlacement_cmb;
        private ImageList textPlacement_PropImageList;
        private CheckBox use_inputRotation_chk;
        private TextBox inputRotation_txt;
        private ComboBox textStyle_cmb;
        private CheckBox useSelectedTextStyle_chk;
        private Label label42;
        private CheckBox use_pointType_chk;
        private ImageListComboBox pointTypeIL;
        private ImageList pointTypeIL_PropImageList;
        private PictureBox pictureBox3;
        private PictureBox dimensionSetupGuid_pb;
        private Label label41;
        private Label label43;
        private CheckBox use_TextCustomOffset_chk;
        private TextBox TextCustomOffset_botton_txt;
        private CheckBox use_XpointCustomOffset_chk;
        private TextBox XpointCustomOffset_left_txt;
        private CheckBox use_DimLineCustomOffset_chk;
        private TextBox DimLineCustomOffset_top_txt;
        private CheckBox use_YpointCustomOffset_chk;
        private TextBox YpointCustomOffset_right_txt;
        private CheckBox use_yOrigin_chk;
        private CheckBox use_xOrigin_chk;
        private TextBox yOrigin_txt;
        private TextBox xOrigin_txt;
        private Label label38;
        private Label label39;
        private Label label40;
        private Label label44;
        private Button selectCoordSystem_btn;
        #endregion
        #region "DELEGATES"
        /// <summary>
        /// Null until the coordinate system button first starts picking. A new thread is created
        /// only when the previous one is no longer alive.
        /// </summary>
        public Thread coordSystemPointsPickerThread { get; protected set; }
        /// <summary>
        /// Started by the send button. The thread's own method checks this property before writing
        /// dimensions.
        /// </summary>
        public Thread ordinateDimensionPointsPickerThread { get; protected set; }
        #endregion

        // Handling Tekla Structures Model Events! 
        public Tekla.Structures.Model.Events TSEvents { get; protected set; }

        /// <summary>
        /// Gives the first picked point, or a default-constructed point while nothing has been
        /// picked yet.
        /// </summary>
        public Tekla.Structures.Geometry3d.Point CoordSystemOrigin
        {
            get
            {
                if ( this.coordSystemPoints.Count > 0 )
                {
                    return coordSystemPoints[0];
                }else{
                    return new Tekla.Structures.Geometry3d.Point();
                }
            }
        }
        
        /// <summary>
        /// Direction from the origin to the second point, used for the rotation angle. Example:
        /// origin (100,0,0) and second point (100,50,0) give (0,50,0). Any count other than exactly
        /// two, one or three included, falls back to (1,0,0).
        /// </summary>
        public Tekla.Structures.Geometry3d.Vector CoordSystemVector
        {
            get
            {
                if ( this.coordSystemPoints.Count == 2 )
                {
                    Tekla.Structures.Geometry3d.Vector v;
                    v = new Tekla.Structures.Geometry3d.Vector( (coordSystemPoints[1] - coordSystemPoints[0]) );
                    return v;
                }else{
                    // Default Coordinate System
                    return new Tekla.Structures.Geometry3d.Vector( 1,0,0);
                }
            }
        }

        #region "GRAPHICAL USER INTERFACE"
        #region "CONSTRUCTOR"
        /// <summary>
        /// The order matters. The controls must exist before InitializeForm and before the
        /// constructor writes the labels. setupDelegates must create the point lists before any
        /// handler can touch them. The model connection check comes last and ends the whole
        /// process, not just the form.
        /// </summary>
        public MainDialog() {
            
            this.InitializeComponent();
            this.InitializeForm();

            this.setupDelegates();
            

            // Settings are loaded before the current unit type is read. cnvtFromTSUnit repeats the
            // same pairing each time it converts.
            Tekla.Structures.Dialog.Dialogs.SetSettings("");
            this.currentLengthUnitType = Tekla.Structures.Datatype.Distance.CurrentUnitType;

            this.coordSystemPointsPickerActive = false;
            this.dimensionPointsPickerActive = false;
            this.culture_format = new System.Globalization.CultureInfo("en-US");
            this.settingFileList = new List<string>();

            pelnovel.UIPosition MainDialogWinPosition = new pelnovel.UIPosition(this);
            this.closeDialogDelegate = new CloseDialog( CloseMyDialog );
            this.dpHandling = new OrdinateDimensionWriter();

            // For Catching TS Events!
            try
            {
                // If construction fails, TSEvents stays null, and MainDialog_FormClosed checks for
                // that before unregistering. Any exception here is swallowed, so the dialog still
                // opens without the exit notification.
                this.TSEvents = new Tekla.Structures.Model.Events();
                this.TSEvents.TeklaStructuresExit += new Tekla.Structures.Model.Events.TeklaStructuresExitDelegate(this.OnTeklaStructuresExit);
                this.TSEvents.Register();
            }
            catch
            {
                // Silent catch!
            }
            
            this.tsVersion_lbl.Text = pelnovel.Constants.GetTSVersion();
            this.UI_InProgress_lbl.Text = "Idle, No Dimension is Generated yet";
            
            this.model = new Tekla.Structures.Model.Model();

            // This parses as (!status) == true, so the branch runs when no connection is reported.
            // The message is shown first, then Environment.Exit(-1) ends the process.
            if (!this.model.GetConnectionStatus() == true)
            {
                string msg = "Can't Acquire Tekla Structures Connection Status!" + Environment.NewLine + "Closing Execution...";
                System.Windows.Forms.MessageBox.Show(msg, "ERROR! Multiple Ordinate Dimensions", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                Environment.Exit(-1);
            }
        }

        /// <summary>
        /// Creates both point lists and binds the public delegates to this instance's methods. Note
        /// that setPickedViewDelegate is bound to CreateMultipleDimensions.
        /// </summary>
        private void setupDelegates()
        {
            this.coordSystemPoints = new List<Tekla.Structures.Geometry3d.Point>();
            this.setPickedCoordSystemPointsDelegate = new SetPickedPointsCoordSystem(this.SetPickedCoordSystemPoints);

            this.dimensionPoints = new List<Tekla.Structures.Geometry3d.Point>();
            this.setPickedViewDelegate = new SetPickedView(this.CreateMultipleDimensions);
            this.setPickedPointOrdinateDimensionDelegate = new SetPickedPointOrdinateDimension(this.SetPickedDimensionPointAndView);
        }
        #endregion
        #endregion
        #region "FUNCTIONS"
        #region For Managing Settings in Application

        /// <summary>
        /// Fills the text style list with the standard setting files found in the environment.
        /// </summary>
        private void loadSettingsItems()
        {
            // The file list is gathered across all standard property directories and replaces the
            // previous one. The combo box is cleared first, so reloading does not duplicate
            // entries.
            List<string> directories = EnvironmentFiles.GetStandardPropertyFileDirectories();
            this.settingFileList = EnvironmentFiles.GetMultiDirectoryFileList(directories, StringTable.GetString(30460));
            this.textStyle_cmb.Items.Clear();
            foreach (string settingFile in this.settingFileList)
            {
                this.textStyle_cmb.Items.Add(settingFile);
            }
        }
        #endregion
        #region "Point Capturing"
        /// <summary>
        /// Appends flattened copies of the passed points; the caller's points are left unchanged.
        /// The origin and rotation boxes are updated only when the running total is exactly two. A
        /// single call that takes the total past two leaves them as they were.
        /// </summary>
        public void SetPickedCoordSystemPoints(List<Tekla.Structures.Geometry3d.Point> pointList)
        {
            Tekla.Structures.Geometry3d.Point pConverted;
            foreach (Tekla.Structures.Geometry3d.Point pnt in pointList)
            {
                pConverted = new Tekla.Structures.Geometry3d.Point(pnt);
                pConverted.Z = 0;
                this.coordSystemPoints.Add(pConverted);
            }

            // Displaying related values!
            if (this.coordSystemPoints.Count == 2)
            {
                #region "Coordinate System Origin And Orientation Settings"
                #region "Coordinate System Origin Position Settings"
                string s_Val_X = string.Empty;
                try
                {
                    // The picked values are treated as millimetres and converted to the current
                    // unit. If anything throws, the box shows the text "T.S. Not Connected!"
                    // instead of a number.
                    s_Val_X = Convert.ToString(this.cnvtFromTSUnit(CoordSystemOrigin.X), this.culture_format);
                }
                catch
                {
                    s_Val_X = "T.S. Not Connected!";
                }

                string s_Val_Y = string.Empty;
                try
                {
                    s_Val_Y = Convert.ToString(this.cnvtFromTSUnit(CoordSystemOrigin.Y), this.culture_format);
                }
                catch
                {
                    s_Val_Y = "T.S. Not Connected!";
                }

                this.xOrigin_txt.Text = s_Val_X;
                this.SetAttributeValue(this.xOrigin_txt, s_Val_X);
                this.yOrigin_txt.Text = s_Val_Y;
                this.SetAttributeValue(this.yOrigin_txt, s_Val_Y);
                #endregion
                #region "Coordinate System Orientation Settings"
                Tekla.Structures.Geometry3d.Vector x_axis = new Tekla.Structures.Geometry3d.Vector(1.0, 0.0, 0);

                // GetAngleBetween gives an unsigned angle in radians, between 0 and π, which is
                // then turned into degrees. The sign is added below from the Y positions.
                double angle_in_degree = x_axis.GetNormal().GetAngleBetween(this.CoordSystemVector.GetNormal());
                angle_in_degree = angle_in_degree * pelnovel.Constants.RAD_TO_DEG;

                // A second point below the origin means a negative angle
                bool Not_Flipped = true;
                Tekla.Structures.Geometry3d.Vector y_axis = new Tekla.Structures.Geometry3d.Vector(0.0, 1.0, 0);
                double originY, secondPointY;
                // Reads the Y values from the passed list, not from coordSystemPoints. This needs
                // the list to hold at least two points whenever the total reaches two. Example:
                // origin (0,0) and second point (0,-100) give 90 degrees, and the lower second
                // point turns the text into "-90".
                originY = y_axis.GetNormal().Dot(new Tekla.Structures.Geometry3d.Vector(pointList[0]));
                secondPointY = y_axis.GetNormal().Dot(new Tekla.Structures.Geometry3d.Vector(pointList[1]));

                // Compared through pelnovel.Compare.LT. When the second point is at the same
                // height as the origin, no sign is added, so a horizontal pick gives "0" or "180".
                if ( pelnovel.Compare.LT( secondPointY, originY ) )
                {
                    Not_Flipped = false;
                }

                // Setting the input string
                string s_Val_for_textbox = "T.S. Not Connected!";
                try
                {
                    s_Val_for_textbox = Convert.ToString(angle_in_degree, this.culture_format);
                }
                catch
                {
                    s_Val_for_textbox = "T.S. Not Connected!";
                }
                if (Not_Flipped == false)
                {
                    s_Val_for_textbox = "-" + s_Val_for_textbox;
                }
                // The rotation text goes to both the box and its attribute value. getInputRotation
                // later reads it back from the box.
                this.inputRotation_txt.Text = s_Val_for_textbox;
                this.SetAttributeValue(this.inputRotation_txt, s_Val_for_textbox);
                #endregion
                #endregion
            }
        }

        /// <summary>
        /// The first accepted point fixes viewOfTargetPoints. Later points are added only when
        /// IsSameDatabaseObject matches that view. Points from other views, null points and null
        /// views are dropped without any message. Z is always set to 0.
        /// </summary>
        public void SetPickedDimensionPointAndView(Tekla.Structures.Geometry3d.Point point, Tekla.Structures.Drawing.View view)
        {
            if (point != null)
            {
                if (this.dimensionPoints != null)
                {
                    if (view != null)
                    {
                        if (this.dimensionPoints.Count == 0)
                        {
                            this.dimensionPoints.Add( new Tekla.Structures.Geometry3d.Point(point.X, point.Y, 0));
                            this.viewOfTargetPoints = view;
                        }
                        else
                        {
                            if (this.viewOfTargetPoints != null)
                            {
                                if (this.viewOfTargetPoints.IsSameDatabaseObject(view))
                                {
                                    this.dimensionPoints.Add( new Tekla.Structures.Geometry3d.Point(point.X, point.Y, 0));
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        ///  Stops the coordinate system picking when a view has been picked
        /// </summary>
        /// <param name="view">Current Active View</param>
        public void CreateMultipleDimensions(Tekla.Structures.Drawing.View view)
        {
            if (this.coordSystemPointsPickerThread != null)
            {
                this.coordSystemPointsPickerThread.Abort();
            }
        }

        /// <summary>
        /// Treats val as millimetres and returns it in the current unit type. Example: 25.4 gives 1
        /// when the current unit is inches, and stays 25.4 when it is millimetres.
        /// </summary>
        private double cnvtFromTSUnit(double val)
        {
            Tekla.Structures.Dialog.Dialogs.SetSettings("");
            Tekla.Structures.Datatype.Distance.UnitType currentUnit = Tekla.Structures.Datatype.Distance.CurrentUnitType;
            Tekla.Structures.Datatype.Distance user_d = new Tekla.Structures.Datatype.Distance(val, Tekla.Structures.Datatype.Distance.UnitType.Millimeter);
            return user_d.ConvertTo(currentUnit);
        }

        /// <summary>
        /// Runs on the coordinate system picker thread. The finally block clears the flag even when
        /// picking throws or the thread is aborted, so the buttons become usable again.
        /// </summary>
        private void PickCoordSystemPointDelegate()
        {
            this.coordSystemPointsPickerActive = true;
            try
            {
                InputValidator validator = new InputValidator(this);
                validator.PickCoordSystemPoints();
            }
            finally
            {
                this.coordSystemPointsPickerActive = false;
            }
        }

        /// <summary>
        /// Parses the rotation box with en-US rules. Any failure, such as the text "T.S. Not
        /// Connected!" or an empty box, gives 0. Example: "-90" gives -90.
        /// </summary>
        private double getInputRotation()
        {
            double rotation = 0;
            string rotationText = this.inputRotation_txt.Text;
            try
            {
                System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-US");
                rotation = Convert.ToDouble(rotationText, culture);
            }
            catch
            {
                rotation = 0;
            }
            return rotation;
        }

        /// <summary>
        /// Runs on the dimension picker thread. It keeps picking while PickDimensionPoint returns
        /// true, and reads the rotation again before each pick, so changes to the box apply to the
        /// next point.
        /// </summary>
        private void PickOrdinateDimensionPointDelegate()
        {
            InputValidator validator = new InputValidator(this);
            this.dimensionPointsPickerActive = true;

            bool pickNext;
            do
            {
                double rotation = this.getInputRotation();
                pickNext = validator.PickDimensionPoint(rotation, 50.0);
            }
            while (pickNext);

            // This runs on that same thread, so IsAlive is true whenever the property still holds
            // it. In that case the temporary ordinates are removed before the real dimensions are
            // written.
            if (this.ordinateDimensionPointsPickerThread != null && this.ordinateDimensionPointsPickerThread.IsAlive)
            {
                OrdinateDrawer drawer = OrdinateDrawer.Instance();
                drawer.RemoveOrdinates();

                // View, then points, then CreateDimensions: the writer gets the view of the first
                // accepted point and a copy of every kept point, in the order they were picked.
                this.dpHandling.SetView(this.viewOfTargetPoints);
                Tekla.Structures.Drawing.PointList points = new Tekla.Structures.Drawing.PointList();
                foreach (Tekla.Structures.Geometry3d.Point dimensionPoint in this.dimensionPoints)
                {
                    points.Add(dimensionPoint);
                }
                this.dpHandling.SetPoints(points);
                this.dpHandling.CreateDimensions();
            }
            this.dimensionPointsPickerActive = false;
        }

        #endregion

        #endregion

        #region "USER INTERFACE EVENT HANDLER"
        #region "FORM EVENTS"
        /// <summary>
        /// localizeButtonText must run after languageSetting, because it reads from the dictionary
        /// that languageSetting loads into LocalizeForm.Localization.
        /// </summary>
        private void MainDialog_Load(object sender, EventArgs e)
        {
            // Init Helps!
            this.InitializeHelp();

            this.loadSettingsItems();

            this.languageSetting();

            this.localizeButtonText();
        }

        /// <summary>
        /// Button text is the localized lookup of one string table entry, with a second entry added
        /// to the end as it is.
        /// </summary>
        private void localizeButtonText()
        {
            string buttonText = LocalizeForm.Localization.GetText(StringTable.GetString(30456));
            buttonText += StringTable.GetString(30210);
            this.selectCoordSystem_btn.Text = buttonText;
        }

        /// <summary>
        /// Invoke runs Close on the thread that owns the form, so the Tekla exit callback can call
        /// this from any thread.
        /// </summary>
        public void CloseMyDialog()
        {
            this.Invoke(new MethodInvoker(this.Close)); // Handling Thead-Invokation!     
        }

        private void OnTeklaStructuresExit()
        {
            this.closeDialogDelegate();
        }
        
        /// <summary>
        /// The language comes from XS_LANGUAGE, and the dictionary path is XS_FIRM joined with
        /// LocalizationDictionary.txt. The same file is loaded into the shared LocalizeForm
        /// localization, which relabels this form, and into the form's own Localization.
        /// </summary>
        private void languageSetting()
        {
            string environment_path = "";
            Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);
            // Common Part!
            this.Localization.Language = ((string)Tekla.Structures.Datatype.Settings.GetValue("XS_LANGUAGE"));
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_FIRM", ref environment_path);
            string table_path = Path.Combine(environment_path, "LocalizationDictionary.txt");
            LocalizeForm.Localization.LoadFile(table_path);
            LocalizeForm.Localization.Localize(this);
            // Individual Part!
            this.Localization.LoadFile(table_path);
            
            this.labelInformation_lbl.Text = pelnovel.Constants.GetProtectedVersion();
        }

        /// <summary>
        /// Looks for the help file in three places in turn: under the first advanced option, then
        /// under the second, then under XS_PROJECT\MacroHelps. If none of them exists, the help
        /// provider is left without a namespace, so help does nothing.
        /// </summary>
        public void InitializeHelp()
        {
            string helpFile = StringTable.GetString(30303);

            string advancedTSoption = string.Empty;
            string helpFileName = string.Empty;
            pelnovel.Misc.GetTeklaAdvancedOption(StringTable.GetString(30316), ref advancedTSoption);
            helpFileName = Path.Combine(advancedTSoption, helpFile);

            if (File.Exists(helpFileName) == false)
            {
                pelnovel.Misc.GetTeklaAdvancedOption(StringTable.GetString(30321), ref advancedTSoption);
                helpFileName = Path.Combine(advancedTSoption, helpFile);
            }
            if (File.Exists(helpFileName) == false)
            {
                // Searching Macro Help in other directories!!
                pelnovel.Misc.GetTeklaAdvancedOption("XS_PROJECT", ref advancedTSoption);
                helpFileName = Path.Combine(advancedTSoption, @"MacroHelps");
                helpFileName = Path.Combine(helpFileName, helpFile);
            }
            if (File.Exists(helpFileName) == true)
            {
                fileHelpProvider.HelpNamespace = helpFileName;
                fileHelpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
                fileHelpProvider.SetHelpKeyword(this, StringTable.GetString(30628));
            }
        }
        #endregion
        #region "TabControl1 Button Events"
        /// <summary>
        /// Starts a coordinate system picking session only when neither session is running and an
        /// active drawing exists. If the drawing handler reports no connection, nothing happens and
        /// no message is shown.
        /// </summary>
        private void SelectCoordSystemButton_Click(object sender, EventArgs e)
        {
            if (this.coordSystemPointsPickerActive == false)
            {
                if (this.dimensionPointsPickerActive == false)
                {
                    Tekla.Structures.Drawing.DrawingHandler myDrawingHandler = new Tekla.Structures.Drawing.DrawingHandler();
                    if (myDrawingHandler.GetConnectionStatus() == true)
                    {
                        Tekla.Structures.Drawing.Drawing currentDrawing = myDrawingHandler.GetActiveDrawing();
                        if (currentDrawing != null)
                        {
                            // The list is cleared before the thread starts, so
                            // SetPickedCoordSystemPoints counts the new picks from zero and fills
                            // the boxes when the total reaches two.
                            this.coordSystemPoints.Clear();
                            if (coordSystemPointsPickerThread == null || !coordSystemPointsPickerThread.IsAlive)
                            {
                                coordSystemPointsPickerThread = new Thread(new ThreadStart(this.PickCoordSystemPointDelegate));
                                coordSystemPointsPickerThread.Start();
                            }
                        }
                        else
                        {
                            MessageBox.Show(LocalizeForm.Localization.GetText("Open_a_drawing_and_let_its_active"), "ERROR! Multiple Ordinate Dimensions", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }
        #endregion
        #region FORM CONTROLS EVENTS
        /// <summary>
        /// Copies the settings to the writer as raw text at click time, clears the old dimension
        /// points, and starts the dimension picking thread. Later changes to these boxes do not
        /// reach the writer for this run. The rotation is the exception: it is read again per pick
        /// for picking only.
        /// </summary>
        private void sendToDrawing_signal_Click(object sender, EventArgs e)
        {
            if (this.coordSystemPointsPickerActive == false)
            {
                if (this.dimensionPointsPickerActive == false)
                {
                    Tekla.Structures.Drawing.DrawingHandler myDrawingHandler = new Tekla.Structures.Drawing.DrawingHandler();
                    if (myDrawingHandler.GetConnectionStatus() == true)
                    {
                        Tekla.Structures.Drawing.Drawing currentDrawing = myDrawingHandler.GetActiveDrawing(); //GetActiveDrawing is optimum choice over GetCurrentDrawing
                        if (currentDrawing != null)
                        {
                            // The active drawing is fetched a second time and stored. The error
                            // branch below runs only if this second call returns null.
                            this.activeDrawing = myDrawingHandler.GetActiveDrawing();
                            if (activeDrawing != null)
                            {
                                // Clear All Related Item before picking!
                                this.dimensionPoints.Clear();

                                this.dpHandling.rotation = this.inputRotation_txt.Text;
                                this.dpHandling.xOrigin = this.xOrigin_txt.Text;
                                this.dpHandling.yOrigin = this.yOrigin_txt.Text;

                                this.dpHandling.yPointOffset = this.YpointCustomOffset_right_txt.Text;
                                this.dpHandling.dimLineOffset = this.DimLineCustomOffset_top_txt.Text;
                                this.dpHandling.xPointOffset = this.XpointCustomOffset_left_txt.Text;
                                this.dpHandling.textOffset = this.TextCustomOffset_botton_txt.Text;

                                this.dpHandling.selectedPointTypeCmbIndx = this.pointTypeIL.SelectedIndex;
                                this.dpHandling.textStyle = this.textStyle_cmb.Text;
                                this.dpHandling.selectedTextPlacementCmbInx = this.textPlacement_cmb.SelectedIndex; 

                                if (ordinateDimensionPointsPickerThread == null || !ordinateDimensionPointsPickerThread.IsAlive)
                                {
                                    this.ordinateDimensionPointsPickerThread = new Thread(new ThreadStart(this.PickOrdinateDimensionPointDelegate));
                                    this.ordinateDimensionPointsPickerThread.Start();
                                }
                            }
                            else
                            {
                                MessageBox.Show(LocalizeForm.Localization.GetText("Open_a_drawing_and_let_its_active"), "ERROR! Multiple Ordinate Dimensions", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Tekla's main window is activated before the form closes. MainDialog_FormClosed then runs
        /// the cleanup.
        /// </summary>
        private void exit_btn_Click(object sender, EventArgs e)
        {
            Tekla.Structures.TeklaStructures.MainWindow.Activate(); // Activating Tekla Structures!
            this.Close(); // Closing the currect form
        }
        /// <summary>
        /// The coordinate system thread is aborted whenever it exists; the dimension thread only
        /// while it is alive. Any exception during cleanup is swallowed, so closing always
        /// completes.
        /// </summary>
        private void MainDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (this.TSEvents != null)
                {
                    this.TSEvents.UnRegister();
                }

                // **** For terminating any running process before exit ****
                if (this.coordSystemPointsPickerThread != null)
                {
                    this.coordSystemPointsPickerThread.Abort();
                }
                if (this.ordinateDimensionPointsPickerThread != null)
                {
                    if (this.ordinateDimensionPointsPickerThread.IsAlive)
                    {
                        this.ordinateDimensionPointsPickerThread.Abort();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion FORM CONTROLS EVENTS   

        #endregion

        /// <summary>
        /// Releases the components container, which owns the two image lists, before the base form
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places every control and wires the form's Load and FormClosed handlers. The
        /// structuresExtender calls give the option controls attribute names, attribute type names
        /// and filter check boxes, and give the rest null.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainDialog));
            this.pickNewCoordSys_button = new System.Windows.Forms.Button();
            this.selectSavedCoordSys_button = new System.Windows.Forms.Button();
            this.pickDimensionPoints_button = new System.Windows.Forms.Button();
            this.selectSavedPoints_button = new System.Windows.Forms.Button();
            this.modifySavedPoints_button = new System.Windows.Forms.Button();
            this.xOriginDBField = new System.Windows.Forms.TextBox();
            this.yOriginDBField = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.saveEditedCoordSys_button = new System.Windows.Forms.Button();
            this.loadEditedCoordSys_button = new System.Windows.Forms.Button();
            this.saveNewCoordSys_button = new System.Windows.Forms.Button();
            this.selectLoadedCoordSys_button = new System.Windows.Forms.Button();
            this.selectLastCoordSys_CB = new System.Windows.Forms.CheckBox();
            this.profileCatalog1 = new Tekla.Structures.Dialog.UIControls.ProfileCatalog();
            this.tB = new System.Windows.Forms.TextBox();
            this.materialCatalog1 = new Tekla.Structures.Dialog.UIControls.MaterialCatalog();
            this.saveLoad1 = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.page1 = new System.Windows.Forms.TabPage();
            this.use_textPlacement_chk = new System.Windows.Forms.CheckBox();
            this.textPlacement_cmb = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.textPlacement_PropImageList = new System.Windows.Forms.ImageList(this.components);
            this.use_inputRotation_chk = new System.Windows.Forms.CheckBox();
            this.inputRotation_txt = new System.Windows.Forms.TextBox();
            this.textStyle_cmb = new System.Windows.Forms.ComboBox();
            this.useSelectedTextStyle_chk = new System.Windows.Forms.CheckBox();
            this.label42 = new System.Windows.Forms.Label();
            this.use_pointType_chk = new System.Windows.Forms.CheckBox();
            this.pointTypeIL = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.pointTypeIL_PropImageList = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.dimensionSetupGuid_pb = new System.Windows.Forms.PictureBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.use_TextCustomOffset_chk = new System.Windows.Forms.CheckBox();
            this.TextCustomOffset_botton_txt = new System.Windows.Forms.TextBox();
            this.use_XpointCustomOffset_chk = new System.Windows.Forms.CheckBox();
            this.XpointCustomOffset_left_txt = new System.Windows.Forms.TextBox();
            this.use_DimLineCustomOffset_chk = new System.Windows.Forms.CheckBox();
            this.DimLineCustomOffset_top_txt = new System.Windows.Forms.TextBox();
            this.use_YpointCustomOffset_chk = new System.Windows.Forms.CheckBox();
            this.YpointCustomOffset_right_txt = new System.Windows.Forms.TextBox();
            this.use_yOrigin_chk = new System.Windows.Forms.CheckBox();
            this.use_xOrigin_chk = new System.Windows.Forms.CheckBox();
            this.yOrigin_txt = new System.Windows.Forms.TextBox();
            this.xOrigin_txt = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.selectCoordSystem_btn = new System.Windows.Forms.Button();
            this.page2 = new System.Windows.Forms.TabPage();
            this.labelInformation_lbl = new System.Windows.Forms.Label();
            this.UI_InProgress_lbl = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tsVersion_lbl = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.canvasScale_pb = new System.Windows.Forms.PictureBox();
            this.sendToDrawing_btn = new System.Windows.Forms.Button();
            this.fileHelpProvider = new System.Windows.Forms.HelpProvider();
            this.exit_btn = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.page1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dimensionSetupGuid_pb)).BeginInit();
            this.page2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.canvasScale_pb)).BeginInit();
            this.SuspendLayout();
            // 
            // pickNewCoordSys_button
            // 
            this.structuresExtender.SetAttributeName(this.pickNewCoordSys_button, null);
            this.structuresExtender.SetAttributeTypeName(this.pickNewCoordSys_button, null);
            this.structuresExtender.SetBindPropertyName(this.pickNewCoordSys_button, null);
            this.pickNewCoordSys_button.Location = new System.Drawing.Point(-323, 17);
            this.pickNewCoordSys_button.Name = "pickNewCoordSys_button";
            this.pickNewCoordSys_button.Size = new System.Drawing.Size(96, 23);
            this.pickNewCoordSys_button.TabIndex = 0;
            this.pickNewCoordSys_button.Text = "Pick New Master Origin";
            this.pickNewCoordSys_button.UseVisualStyleBackColor = true;
            // 
            // selectSavedCoordSys_button
            // 
            this.structuresExtender.SetAttributeName(this.selectSavedCoordSys_button, null);
            this.structuresExtender.SetAttributeTypeName(this.selectSavedCoordSys_button, null);
            this.structuresExtender.SetBindPropertyName(this.selectSavedCoordSys_button, null);
            this.selectSavedCoordSys_button.Location = new System.Drawing.Point(-196, 16);
            this.selectSavedCoordSys_button.Name = "selectSavedCoordSys_button";
            this.selectSavedCoordSys_button.Size = new System.Drawing.Size(134, 24);
            this.selectSavedCoordSys_button.TabIndex = 1;
            this.selectSavedCoordSys_button.Text = "Select Preferable Saved Origin";
            this.selectSavedCoordSys_button.UseVisualStyleBackColor = true;
            // 
            // pickDimensionPoints_button
            // 
            this.structuresExtender.SetAttributeName(this.pickDimensionPoints_button, null);
            this.structuresExtender.SetAttributeTypeName(this.pickDimensionPoints_button, null);
            this.structuresExtender.SetBindPropertyName(this.pickDimensionPoints_button, null);
            this.pickDimensionPoints_button.Location = new System.Drawing.Point(170, 12);
            this.pickDimensionPoints_button.Name = "pickDimensionPoints_button";
            this.pickDimensionPoints_button.Size = new System.Drawing.Size(126, 23);
            this.pickDimensionPoints_button.TabIndex = 3;
            this.pickDimensionPoints_button.Text = "Refer to Points";
            this.pickDimensionPoints_button.UseVisualStyleBackColor = true;
            // 
            // selectSavedPoints_button
            // 
            this.structuresExtender.SetAttributeName(this.selectSavedPoints_button, null);
            this.structuresExtender.SetAttributeTypeName(this.selectSavedPoints_button, null);
            this.structuresExtender.SetBindPropertyName(this.selectSavedPoints_button, null);
            this.selectSavedPoints_button.Location = new System.Drawing.Point(22, 12);
            this.selectSavedPoints_button.Name = "selectSavedPoints_button";
            this.selectSavedPoints_button.Size = new System.Drawing.Size(126, 23);
            this.selectSavedPoints_button.TabIndex = 4;
            this.selectSavedPoints_button.Text = "Pick New Points";
            this.selectSavedPoints_button.UseVisualStyleBackColor = true;
            // 
            // modifySavedPoints_button
            // 
            this.structuresExtender.SetAttributeName(this.modifySavedPoints_button, null);
            this.structuresExtender.SetAttributeTypeName(this.modifySavedPoints_button, null);
            this.structuresExtender.SetBindPropertyName(this.modifySavedPoints_button, null);
            this.modifySavedPoints_button.Location = new System.Drawing.Point(320, 12);
            this.modifySavedPoints_button.Name = "modifySavedPoints_button";
            this.modifySavedPoints_button.Size = new System.Drawing.Size(75, 23);
            this.modifySavedPoints_button.TabIndex = 5;
            this.modifySavedPoints_button.Text = StringTable.GetString(29856);
            this.modifySavedPoints_button.UseVisualStyleBackColor = true;
            // 
            // xOriginDBField
            // 
            this.structuresExtender.SetAttributeName(this.xOriginDBField, null);
            this.structuresExtender.SetAttributeTypeName(this.xOriginDBField, null);
            this.structuresExtender.SetBindPropertyName(this.xOriginDBField, null);
            this.xOriginDBField.Location = new System.Drawing.Point(-313, -178);
            this.xOriginDBField.Name = "xOriginDBField";
            this.xOriginDBField.Size = new System.Drawing.Size(136, 20);
            this.xOriginDBField.TabIndex = 7;
            // 
            // yOriginDBField
            // 
            this.structuresExtender.SetAttributeName(this.yOriginDBField, null);
            this.structuresExtender.SetAttributeTypeName(this.yOriginDBField, null);
            this.structuresExtender.SetBindPropertyName(this.yOriginDBField, null);
            this.yOriginDBField.Location = new System.Drawing.Point(-106, -178);
            this.yOriginDBField.Name = "yOriginDBField";
            this.yOriginDBField.Size = new System.Drawing.Size(142, 20);
            this.yOriginDBField.TabIndex = 8;
            // 
            // label46
            // 
            this.structuresExtender.SetAttributeName(this.label46, null);
            this.structuresExtender.SetAttributeTypeName(this.label46, null);
            this.label46.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label46, null);
            this.label46.Location = new System.Drawing.Point(-309, -200);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(69, 13);
            this.label46.TabIndex = 9;
            this.label46.Text = "Origin X Coor.";
            // 
            // label48
            // 
            this.structuresExtender.SetAttributeName(this.label48, null);
            this.structuresExtender.SetAttributeTypeName(this.label48, null);
            this.label48.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label48, null);
            this.label48.Location = new System.Drawing.Point(-109, -200);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(69, 13);
            this.label48.TabIndex = 10;
            this.label48.Text = "Origin Y Coor.";
            // 
            // saveEditedCoordSys_button
            // 
            this.structuresExtender.SetAttributeName(this.saveEditedCoordSys_button, null);
            this.structuresExtender.SetAttributeTypeName(this.saveEditedCoordSys_button, null);
            this.structuresExtender.SetBindPropertyName(this.saveEditedCoordSys_button, null);
            this.saveEditedCoordSys_button.Location = new System.Drawing.Point(-321, -134);
            this.saveEditedCoordSys_button.Name = "saveEditedCoordSys_button";
            this.saveEditedCoordSys_button.Size = new System.Drawing.Size(75, 23);
            this.saveEditedCoordSys_button.TabIndex = 12;
            this.saveEditedCoordSys_button.Text = "Save Origin";
            this.saveEditedCoordSys_button.UseVisualStyleBackColor = true;
            // 
            // loadEditedCoordSys_button
            // 
            this.structuresExtender.SetAttributeName(this.loadEditedCoordSys_button, null);
            this.structuresExtender.SetAttributeTypeName(this.loadEditedCoordSys_button, null);
            this.structuresExtender.SetBindPropertyName(this.loadEditedCoordSys_button, null);
            this.loadEditedCoordSys_button.Location = new System.Drawing.Point(-323, -87);
            this.loadEditedCoordSys_button.Name = "loadEditedCoordSys_button";
            this.loadEditedCoordSys_button.Size = new System.Drawing.Size(75, 23);
            this.loadEditedCoordSys_button.TabIndex = 13;
            this.loadEditedCoordSys_button.Text = "Load Origin";
            this.loadEditedCoordSys_button.UseVisualStyleBackColor = true;
            // 
            // saveNewCoordSys_button
            // 
            this.structuresExtender.SetAttributeName(this.saveNewCoordSys_button, null);
            this.structuresExtender.SetAttributeTypeName(this.saveNewCoordSys_button, null);
            this.structuresExtender.SetBindPropertyName(this.saveNewCoordSys_button, null);
            this.saveNewCoordSys_button.Location = new System.Drawing.Point(-204, -87);
            this.saveNewCoordSys_button.Name = "saveNewCoordSys_button";
            this.saveNewCoordSys_button.Size = new System.Drawing.Size(118, 23);
            this.saveNewCoordSys_button.TabIndex = 15;
            this.saveNewCoordSys_button.Text = StringTable.GetString(29713);
            this.saveNewCoordSys_button.UseVisualStyleBackColor = true;
            // 
            // selectLoadedCoordSys_button
            // 
            this.structuresExtender.SetAttributeName(this.selectLoadedCoordSys_button, null);
            this.structuresExtender.SetAttributeTypeName(this.selectLoadedCoordSys_button, null);
            this.structuresExtender.SetBindPropertyName(this.selectLoadedCoordSys_button, null);
            this.selectLoadedCoordSys_button.Location = new System.Drawing.Point(-204, -42);
            this.selectLoadedCoordSys_button.Name = "selectLoadedCoordSys_button";
            this.selectLoadedCoordSys_button.Size = new System.Drawing.Size(142, 23);
            this.selectLoadedCoordSys_button.TabIndex = 16;
            this.selectLoadedCoordSys_button.Text = StringTable.GetString(29759);
            this.selectLoadedCoordSys_button.UseVisualStyleBackColor = true;
            // 
            // selectLastCoordSys_CB
            // 
            this.structuresExtender.SetAttributeName(this.selectLastCoordSys_CB, null);
            this.structuresExtender.SetAttributeTypeName(this.selectLastCoordSys_CB, null);
            this.selectLastCoordSys_CB.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.selectLastCoordSys_CB, null);
            this.selectLastCoordSys_CB.Location = new System.Drawing.Point(-44, -42);
            this.selectLastCoordSys_CB.Name = "selectLastCoordSys_CB";
            this.selectLastCoordSys_CB.Size = new System.Drawing.Size(102, 17);
            this.selectLastCoordSys_CB.TabIndex = 17;
            this.selectLastCoordSys_CB.Text = StringTable.GetString(29797);
            this.selectLastCoordSys_CB.UseVisualStyleBackColor = true;
            // 
            // profileCatalog1
            // 
            this.structuresExtender.SetAttributeName(this.profileCatalog1, null);
            this.structuresExtender.SetAttributeTypeName(this.profileCatalog1, null);
            this.profileCatalog1.BackColor = System.Drawing.Color.Transparent;
            this.structuresExtender.SetBindPropertyName(this.profileCatalog1, null);
            this.profileCatalog1.Location = new System.Drawing.Point(231, -106);
            this.profileCatalog1.Name = "profileCatalog1";
            this.profileCatalog1.SelectedProfile = "";
            this.profileCatalog1.Size = new System.Drawing.Size(88, 27);
            this.profileCatalog1.TabIndex = 18;
            // 
            // tB
            // 
            this.structuresExtender.SetAttributeName(this.tB, null);
            this.structuresExtender.SetAttributeTypeName(this.tB, null);
            this.structuresExtender.SetBindPropertyName(this.tB, null);
            this.tB.Location = new System.Drawing.Point(121, -99);
            this.tB.Name = "tB";
            this.tB.Size = new System.Drawing.Size(100, 20);
            this.tB.TabIndex = 19;
            // 
            // materialCatalog1
            // 
            this.structuresExtender.SetAttributeName(this.materialCatalog1, null);
            this.structuresExtender.SetAttributeTypeName(this.materialCatalog1, null);
            this.materialCatalog1.BackColor = System.Drawing.Color.Transparent;
            this.structuresExtender.SetBindPropertyName(this.materialCatalog1, null);
            this.materialCatalog1.Location = new System.Drawing.Point(241, -41);
            this.materialCatalog1.Name = "materialCatalog1";
            this.materialCatalog1.SelectedMaterial = "";
            this.materialCatalog1.Size = new System.Drawing.Size(88, 27);
            this.materialCatalog1.TabIndex = 20;
            // 
            // saveLoad1
            // 
            this.structuresExtender.SetAttributeName(this.saveLoad1, null);
            this.structuresExtender.SetAttributeTypeName(this.saveLoad1, null);
            this.saveLoad1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.saveLoad1, null);
            this.saveLoad1.Dock = System.Windows.Forms.DockStyle.Top;
            this.saveLoad1.HelpFileType = Tekla.Structures.Dialog.UIControls.SaveLoad.HelpFileTypeEnum.General;
            this.saveLoad1.HelpKeyword = "";
            this.saveLoad1.HelpUrl = "";
            this.saveLoad1.Location = new System.Drawing.Point(0, 0);
            this.saveLoad1.Name = "saveLoad1";
            this.saveLoad1.SaveAsText = "";
            this.saveLoad1.Size = new System.Drawing.Size(614, 43);
            this.saveLoad1.TabIndex = 21;
            this.saveLoad1.UserDefinedHelpFilePath = null;
            // 
            // tabControl1
            // 
            this.structuresExtender.SetAttributeName(this.tabControl1, null);
            this.structuresExtender.SetAttributeTypeName(this.tabControl1, null);
            this.structuresExtender.SetBindPropertyName(this.tabControl1, null);
            this.tabControl1.Controls.Add(this.page1);
            this.tabControl1.Controls.Add(this.page2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 43);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(614, 434);
            this.tabControl1.TabIndex = 24;
            // 
            // page1
            // 
            this.structuresExtender.SetAttributeName(this.page1, null);
            this.structuresExtender.SetAttributeTypeName(this.page1, null);
            this.structuresExtender.SetBindPropertyName(this.page1, null);
            this.page1.Controls.Add(this.use_textPlacement_chk);
            this.page1.Controls.Add(this.textPlacement_cmb);
            this.page1.Controls.Add(this.use_inputRotation_chk);
            this.page1.Controls.Add(this.inputRotation_txt);
            this.page1.Controls.Add(this.textStyle_cmb);
            this.page1.Controls.Add(this.useSelectedTextStyle_chk);
            this.page1.Controls.Add(this.label42);
            this.page1.Controls.Add(this.use_pointType_chk);
            this.page1.Controls.Add(this.pointTypeIL);
            this.page1.Controls.Add(this.pictureBox3);
            this.page1.Controls.Add(this.dimensionSetupGuid_pb);
            this.page1.Controls.Add(this.label41);
            this.page1.Controls.Add(this.label43);
            this.page1.Controls.Add(this.use_TextCustomOffset_chk);
            this.page1.Controls.Add(this.TextCustomOffset_botton_txt);
            this.page1.Controls.Add(this.use_XpointCustomOffset_chk);
            this.page1.Controls.Add(this.XpointCustomOffset_left_txt);
            this.page1.Controls.Add(this.use_DimLineCustomOffset_chk);
            this.page1.Controls.Add(this.DimLineCustomOffset_top_txt);
            this.page1.Controls.Add(this.use_YpointCustomOffset_chk);
            this.page1.Controls.Add(this.YpointCustomOffset_right_txt);
            this.page1.Controls.Add(this.use_yOrigin_chk);
            this.page1.Controls.Add(this.use_xOrigin_chk);
            this.page1.Controls.Add(this.yOrigin_txt);
            this.page1.Controls.Add(this.xOrigin_txt);
            this.page1.Controls.Add(this.label38);
            this.page1.Controls.Add(this.label39);
            this.page1.Controls.Add(this.label40);
            this.page1.Controls.Add(this.label44);
            this.page1.Controls.Add(this.selectCoordSystem_btn);
            this.page1.Controls.Add(this.pickNewCoordSys_button);
            this.page1.Controls.Add(this.selectSavedCoordSys_button);
            this.page1.Controls.Add(this.materialCatalog1);
            this.page1.Controls.Add(this.xOriginDBField);
            this.page1.Controls.Add(this.tB);
            this.page1.Controls.Add(this.yOriginDBField);
            this.page1.Controls.Add(this.profileCatalog1);
            this.page1.Controls.Add(this.label46);
            this.page1.Controls.Add(this.selectLastCoordSys_CB);
            this.page1.Controls.Add(this.label48);
            this.page1.Controls.Add(this.selectLoadedCoordSys_button);
            this.page1.Controls.Add(this.saveEditedCoordSys_button);
            this.page1.Controls.Add(this.saveNewCoordSys_button);
            this.page1.Controls.Add(this.loadEditedCoordSys_button);
            this.page1.Location = new System.Drawing.Point(4, 22);
            this.page1.Name = "page1";
            this.page1.Padding = new System.Windows.Forms.Padding(3);
            this.page1.Size = new System.Drawing.Size(606, 408);
            this.page1.TabIndex = 0;
            this.page1.Text = "Dimensioning";
            this.page1.UseVisualStyleBackColor = true;
            // 
            // use_textPlacement_chk
            // 
            this.structuresExtender.SetAttributeName(this.use_textPlacement_chk, "Right_option");
            this.structuresExtender.SetAttributeTypeName(this.use_textPlacement_chk, null);
            this.use_textPlacement_chk.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.use_textPlacement_chk, null);
            this.structuresExtender.SetIsFilter(this.use_textPlacement_chk, true);
            this.use_textPlacement_chk.Location = new System.Drawing.Point(440, 44);
            this.use_textPlacement_chk.Name = "use_textPlacement_chk";
            this.use_textPlacement_chk.Size = new System.Drawing.Size(15, 14);
            this.use_textPlacement_chk.TabIndex = 62;
            this.use_textPlacement_chk.UseVisualStyleBackColor = true;
            // 
            // textPlacement_cmb
            // 
            this.structuresExtender.SetAttributeName(this.textPlacement_cmb, "Right_option");
            this.structuresExtender.SetAttributeTypeName(this.textPlacement_cmb, StringTable.GetString(30181));
            this.textPlacement_cmb.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.textPlacement_cmb.BackColor = System.Drawing.Color.Transparent;
            this.textPlacement_cmb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.textPlacement_cmb, StringTable.GetString(30189));
            this.textPlacement_cmb.DefaultValue = "";
            this.textPlacement_cmb.HoverColor = System.Drawing.Color.DodgerBlue;
            this.textPlacement_cmb.ImageList = this.textPlacement_PropImageList;
            this.textPlacement_cmb.Location = new System.Drawing.Point(463, 39);
            this.textPlacement_cmb.MaximumSize = new System.Drawing.Size(81, 65);
            this.textPlacement_cmb.MinimumSize = new System.Drawing.Size(101, 71);
            this.textPlacement_cmb.Name = "textPlacement_cmb";
            this.textPlacement_cmb.SelectedIndex = 0;
            this.textPlacement_cmb.SelectedItem = resources.GetObject(StringTable.GetString(29969));
            this.textPlacement_cmb.Size = new System.Drawing.Size(101, 71);
            this.textPlacement_cmb.TabIndex = 61;
            this.textPlacement_cmb.ToolTipText = "";
            // 
            // textPlacement_PropImageList
            // 
            this.textPlacement_PropImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString(30020))));
            this.textPlacement_PropImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.textPlacement_PropImageList.Images.SetKeyName(0, "Menu_Txt_textLeftCenter.bmp");
            this.textPlacement_PropImageList.Images.SetKeyName(1, "Menu_Txt_textRightCenter.bmp");
            this.textPlacement_PropImageList.Images.SetKeyName(2, "Menu_Txt_textCentered.bmp");
            // 
            // use_inputRotation_chk
            // 
            this.structuresExtender.SetAttributeName(this.use_inputRotation_chk, "Left_option");
            this.structuresExtender.SetAttributeTypeName(this.use_inputRotation_chk, null);
            this.use_inputRotation_chk.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.use_inputRotation_chk, null);
            this.structuresExtender.SetIsFilter(this.use_inputRotation_chk, true);
            this.use_inputRotation_chk.Location = new System.Drawing.Point(138, 312);
            this.use_inputRotation_chk.Name = "use_inputRotation_chk";
            this.use_inputRotation_chk.Size = new System.Drawing.Size(15, 14);
            this.use_inputRotation_chk.TabIndex = 60;
            this.use_inputRotation_chk.UseVisualStyleBackColor = true;
            // 
            // inputRotation_txt
            // 
            this.structuresExtender.SetAttributeName(this.inputRotation_txt, "Left_option");
            this.structuresExtender.SetAttributeTypeName(this.inputRotation_txt, StringTable.GetString(29354));
            this.structuresExtender.SetBindPropertyName(this.inputRotation_txt, "Text");
            this.inputRotation_txt.Location = new System.Drawing.Point(159, 309);
            this.inputRotation_txt.Name = "inputRotation_txt";
            this.inputRotation_txt.Size = new System.Drawing.Size(100, 20);
            this.inputRotation_txt.TabIndex = 59;
            // 
            // textStyle_cmb
            // 
            this.structuresExtender.SetAttributeName(this.textStyle_cmb, "Middle_option");
            this.structuresExtender.SetAttributeTypeName(this.textStyle_cmb, StringTable.GetString(29393));
            this.structuresExtender.SetBindPropertyName(this.textStyle_cmb, "Text");
            this.textStyle_cmb.FormattingEnabled = true;
            this.textStyle_cmb.Location = new System.Drawing.Point(261, 253);
            this.textStyle_cmb.Name = "textStyle_cmb";
            this.textStyle_cmb.Size = new System.Drawing.Size(210, 21);
            this.textStyle_cmb.TabIndex = 58;
            // 
            // useSelectedTextStyle_chk
            // 
            this.structuresExtender.SetAttributeName(this.useSelectedTextStyle_chk, "Middle_option");
            this.structuresExtender.SetAttributeTypeName(this.useSelectedTextStyle_chk, null);
            this.useSelectedTextStyle_chk.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.useSelectedTextStyle_chk, null);
            this.structuresExtender.SetIsFilter(this.useSelectedTextStyle_chk, true);
            this.useSelectedTextStyle_chk.Location = new System.Drawing.Point(240, 256);
            this.useSelectedTextStyle_chk.Name = "useSelectedTextStyle_chk";
            this.useSelectedTextStyle_chk.Size = new System.Drawing.Size(15, 14);
            this.useSelectedTextStyle_chk.TabIndex = 57;
            this.useSelectedTextStyle_chk.UseVisualStyleBackColor = true;
            // 
            // label42
            // 
            this.structuresExtender.SetAttributeName(this.label42, null);
            this.structuresExtender.SetAttributeTypeName(this.label42, null);
            this.label42.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label42, null);
            this.label42.Location = new System.Drawing.Point(43, 257);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(125, 13);
            this.label42.TabIndex = 56;
            this.label42.Text = StringTable.GetString(29427);
            // 
            // use_pointType_chk
            // 
            this.structuresExtender.SetAttributeName(this.use_pointType_chk, StringTable.GetString(29204));
            this.structuresExtender.SetAttributeTypeName(this.use_pointType_chk, null);
            this.use_pointType_chk.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.use_pointType_chk, null);
            this.structuresExtender.SetIsFilter(this.use_pointType_chk, true);
            this.use_pointType_chk.Location = new System.Drawing.Point(226, 80);
            this.use_pointType_chk.Name = "use_pointType_chk";
            this.use_pointType_chk.Size = new System.Drawing.Size(15, 14);
            this.use_pointType_chk.TabIndex = 55;
            this.use_pointType_chk.UseVisualStyleBackColor = true;
            // 
            // pointTypeIL
            // 
            this.structuresExtender.SetAttributeName(this.pointTypeIL, StringTable.GetString(29204));
            this.structuresExtender.SetAttributeTypeName(this.pointTypeIL, StringTable.GetString(30181));
            this.pointTypeIL.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pointTypeIL.BackColor = System.Drawing.Color.Transparent;
            this.pointTypeIL.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.pointTypeIL, StringTable.GetString(30189));
            this.pointTypeIL.DefaultValue = "";
            this.pointTypeIL.HoverColor = System.Drawing.Color.DodgerBlue;
            this.pointTypeIL.ImageList = this.pointTypeIL_PropImageList;
            this.pointTypeIL.Location = new System.Drawing.Point(245, 69);
            this.pointTypeIL.MaximumSize = new System.Drawing.Size(74, 61);
            this.pointTypeIL.MinimumSize = new System.Drawing.Size(94, 67);
            this.pointTypeIL.Name = "pointTypeIL";
            this.pointTypeIL.SelectedIndex = 0;
            this.pointTypeIL.SelectedItem = resources.GetObject(StringTable.GetString(29243));
            this.pointTypeIL.Size = new System.Drawing.Size(94, 67);
            this.pointTypeIL.TabIndex = 54;
            this.pointTypeIL.ToolTipText = "";
            // 
            // pointTypeIL_PropImageList
            // 
            this.pointTypeIL_PropImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString(29282))));
            this.pointTypeIL_PropImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.pointTypeIL_PropImageList.Images.SetKeyName(0, "OrdinatePoint_type_BGC.bmp");
            this.pointTypeIL_PropImageList.Images.SetKeyName(1, "OrdinatePoint_type_BLC.bmp");
            // 
            // pictureBox3
            // 
            this.structuresExtender.SetAttributeName(this.pictureBox3, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBox3, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBox3, null);
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(29603))));
            this.pictureBox3.Location = new System.Drawing.Point(294, 39);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(102, 59);
            this.pictureBox3.TabIndex = 53;
            this.pictureBox3.TabStop = false;
            // 
            // dimensionSetupGuid_pb
            // 
            this.structuresExtender.SetAttributeName(this.dimensionSetupGuid_pb, null);
            this.structuresExtender.SetAttributeTypeName(this.dimensionSetupGuid_pb, null);
            this.structuresExtender.SetBindPropertyName(this.dimensionSetupGuid_pb, null);
            this.dimensionSetupGuid_pb.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(29647))));
            this.dimensionSetupGuid_pb.InitialImage = null;
            this.dimensionSetupGuid_pb.Location = new System.Drawing.Point(90, 106);
            this.dimensionSetupGuid_pb.Name = "dimensionSetupGuid_pb";
            this.dimensionSetupGuid_pb.Size = new System.Drawing.Size(155, 93);
            this.dimensionSetupGuid_pb.TabIndex = 52;
            this.dimensionSetupGuid_pb.TabStop = false;
            // 
            // label41
            // 
            this.structuresExtender.SetAttributeName(this.label41, null);
            this.structuresExtender.SetAttributeTypeName(this.label41, null);
            this.label41.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label41, null);
            this.label41.Location = new System.Drawing.Point(257, 180);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(60, 13);
            this.label41.TabIndex = 51;
            this.label41.Text = "Automatic ?";
            // 
            // label43
            // 
            this.structuresExtender.SetAttributeName(this.label43, null);
            this.structuresExtender.SetAttributeTypeName(this.label43, null);
            this.label43.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label43, null);
            this.label43.Location = new System.Drawing.Point(256, 145);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(69, 13);
            this.label43.TabIndex = 50;
            this.label43.Text = "Angle Format";
            // 
            // use_TextCustomOffset_chk
            // 
            this.structuresExtender.SetAttributeName(this.use_TextCustomOffset_chk, StringTable.GetString(29466));
            this.structuresExtender.SetAttributeTypeName(this.use_TextCustomOffset_chk, null);
            this.use_TextCustomOffset_chk.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.use_TextCustomOffset_chk, null);
            this.structuresExtender.SetIsFilter(this.use_TextCustomOffset_chk, true);
            this.use_TextCustomOffset_chk.Location = new System.Drawing.Point(335, 179);
            this.use_TextCustomOffset_chk.Name = "use_TextCustomOffset_chk";
            this.use_TextCustomOffset_chk.Size = new System.Drawing.Size(15, 14);
            this.use_TextCustomOffset_chk.TabIndex = 49;
            this.use_TextCustomOffset_chk.UseVisualStyleBackColor = true;
            // 
            // TextCustomOffset_botton_txt
            // 
            this.structuresExtender.SetAttributeName(this.TextCustomOffset_botton_txt, StringTable.GetString(29466));
            this.structuresExtender.SetAttributeTypeName(this.TextCustomOffset_botton_txt, StringTable.GetString(29494));
            this.structuresExtender.SetBindPropertyName(this.TextCustomOffset_botton_txt, null);
            this.TextCustomOffset_botton_txt.Location = new System.Drawing.Point(356, 176);
            this.TextCustomOffset_botton_txt.Name = "TextCustomOffset_botton_txt";
            this.TextCustomOffset_botton_txt.Size = new System.Drawing.Size(61, 20);
            this.TextCustomOffset_botton_txt.TabIndex = 48;
            // 
            // use_XpointCustomOffset_chk
            // 
            this.structuresExtender.SetAttributeName(this.use_XpointCustomOffset_chk, StringTable.GetString(29504));
            this.structuresExtender.SetAttributeTypeName(this.use_XpointCustomOffset_chk, null);
            this.use_XpointCustomOffset_chk.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.use_XpointCustomOffset_chk, null);
            this.structuresExtender.SetIsFilter(this.use_XpointCustomOffset_chk, true);
            this.use_XpointCustomOffset_chk.Location = new System.Drawing.Point(335, 145);
            this.use_XpointCustomOffset_chk.Name = "use_XpointCustomOffset_chk";
            this.use_XpointCustomOffset_chk.Size = new System.Drawing.Size(15, 14);
            this.use_XpointCustomOffset_chk.TabIndex = 47;
            this.use_XpointCustomOffset_chk.UseVisualStyleBackColor = true;
            // 
            // XpointCustomOffset_left_txt
            // 
            this.structuresExtender.SetAttributeName(this.XpointCustomOffset_left_txt, StringTable.GetString(29504));
            this.structuresExtender.SetAttributeTypeName(this.XpointCustomOffset_left_txt, StringTable.GetString(29354));
            this.structuresExtender.SetBindPropertyName(this.XpointCustomOffset_left_txt, null);
            this.XpointCustomOffset_left_txt.Location = new System.Drawing.Point(356, 142);
            this.XpointCustomOffset_left_txt.Name = "XpointCustomOffset_left_txt";
            this.XpointCustomOffset_left_txt.Size = new System.Drawing.Size(61, 20);
            this.XpointCustomOffset_left_txt.TabIndex = 46;
            // 
            // use_DimLineCustomOffset_chk
            // 
            this.structuresExtender.SetAttributeName(this.use_DimLineCustomOffset_chk, StringTable.GetString(29542));
            this.structuresExtender.SetAttributeTypeName(this.use_DimLineCustomOffset_chk, null);
            this.use_DimLineCustomOffset_chk.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.use_DimLineCustomOffset_chk, null);
            this.structuresExtender.SetIsFilter(this.use_DimLineCustomOffset_chk, true);
            this.use_DimLineCustomOffset_chk.Location = new System.Drawing.Point(123, 217);
            this.use_DimLineCustomOffset_chk.Name = "use_DimLineCustomOffset_chk";
            this.use_DimLineCustomOffset_chk.Size = new System.Drawing.Size(15, 14);
            this.use_DimLineCustomOffset_chk.TabIndex = 45;
            this.use_DimLineCustomOffset_chk.UseVisualStyleBackColor = true;
            // 
            // DimLineCustomOffset_top_txt
            // 
            this.structuresExtender.SetAttributeName(this.DimLineCustomOffset_top_txt, StringTable.GetString(29542));
            this.structuresExtender.SetAttributeTypeName(this.DimLineCustomOffset_top_txt, StringTable.GetString(29494));
            this.structuresExtender.SetBindPropertyName(this.DimLineCustomOffset_top_txt, null);
            this.DimLineCustomOffset_top_txt.Location = new System.Drawing.Point(144, 214);
            this.DimLineCustomOffset_top_txt.Name = "DimLineCustomOffset_top_txt";
            this.DimLineCustomOffset_top_txt.Size = new System.Drawing.Size(63, 20);
            this.DimLineCustomOffset_top_txt.TabIndex = 44;
            // 
            // use_YpointCustomOffset_chk
            // 
            this.structuresExtender.SetAttributeName(this.use_YpointCustomOffset_chk, StringTable.GetString(28809));
            this.structuresExtender.SetAttributeTypeName(this.use_YpointCustomOffset_chk, null);
            this.use_YpointCustomOffset_chk.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.use_YpointCustomOffset_chk, null);
            this.structuresExtender.SetIsFilter(this.use_YpointCustomOffset_chk, true);
            this.use_YpointCustomOffset_chk.Location = new System.Drawing.Point(273, 15);
            this.use_YpointCustomOffset_chk.Name = "use_YpointCustomOffset_chk";
            this.use_YpointCustomOffset_chk.Size = new System.Drawing.Size(15, 14);
            this.use_YpointCustomOffset_chk.TabIndex = 43;
            this.use_YpointCustomOffset_chk.UseVisualStyleBackColor = true;
            // 
            // YpointCustomOffset_right_txt
            // 
            this.structuresExtender.SetAttributeName(this.YpointCustomOffset_right_txt, StringTable.GetString(28809));
            this.structuresExtender.SetAttributeTypeName(this.YpointCustomOffset_right_txt, StringTable.GetString(29494));
            this.structuresExtender.SetBindPropertyName(this.YpointCustomOffset_right_txt, null);
            this.YpointCustomOffset_right_txt.Location = new System.Drawing.Point(294, 13);
            this.YpointCustomOffset_right_txt.Name = "YpointCustomOffset_right_txt";
            this.YpointCustomOffset_right_txt.Size = new System.Drawing.Size(62, 20);
            this.YpointCustomOffset_right_txt.TabIndex = 42;
            // 
            // use_yOrigin_chk
            // 
            this.structuresExtender.SetAttributeName(this.use_yOrigin_chk, StringTable.GetString(28849));
            this.structuresExtender.SetAttributeTypeName(this.use_yOrigin_chk, null);
            this.use_yOrigin_chk.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.use_yOrigin_chk, null);
            this.structuresExtender.SetIsFilter(this.use_yOrigin_chk, true);
            this.use_yOrigin_chk.Location = new System.Drawing.Point(138, 378);
            this.use_yOrigin_chk.Name = "use_yOrigin_chk";
            this.use_yOrigin_chk.Size = new System.Drawing.Size(15, 14);
            this.use_yOrigin_chk.TabIndex = 41;
            this.use_yOrigin_chk.UseVisualStyleBackColor = true;
            // 
            // use_xOrigin_chk
            // 
            this.structuresExtender.SetAttributeName(this.use_xOrigin_chk, StringTable.GetString(28885));
            this.structuresExtender.SetAttributeTypeName(this.use_xOrigin_chk, null);
            this.use_xOrigin_chk.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.use_xOrigin_chk, null);
            this.structuresExtender.SetIsFilter(this.use_xOrigin_chk, true);
            this.use_xOrigin_chk.Location = new System.Drawing.Point(138, 343);
            this.use_xOrigin_chk.Name = "use_xOrigin_chk";
            this.use_xOrigin_chk.Size = new System.Drawing.Size(15, 14);
            this.use_xOrigin_chk.TabIndex = 40;
            this.use_xOrigin_chk.UseVisualStyleBackColor = true;
            // 
            // yOrigin_txt
            // 
            this.structuresExtender.SetAttributeName(this.yOrigin_txt, StringTable.GetString(28849));
            this.structuresExtender.SetAttributeTypeName(this.yOrigin_txt, StringTable.GetString(29494));
            this.structuresExtender.SetBindPropertyName(this.yOrigin_txt, "Text");
            this.yOrigin_txt.Location = new System.Drawing.Point(159, 375);
            this.yOrigin_txt.Name = "yOrigin_txt";
            this.yOrigin_txt.Size = new System.Drawing.Size(100, 20);
            this.yOrigin_txt.TabIndex = 39;
            // 
            // xOrigin_txt
            // 
            this.structuresExtender.SetAttributeName(this.xOrigin_txt, StringTable.GetString(28885));
            this.structuresExtender.SetAttributeTypeName(this.xOrigin_txt, StringTable.GetString(29494));
            this.structuresExtender.SetBindPropertyName(this.xOrigin_txt, "Text");
            this.xOrigin_txt.Location = new System.Drawing.Point(159, 343);
            this.xOrigin_txt.Name = "xOrigin_txt";
            this.xOrigin_txt.Size = new System.Drawing.Size(100, 20);
            this.xOrigin_txt.TabIndex = 38;
            // 
            // label38
            // 
            this.structuresExtender.SetAttributeName(this.label38, null);
            this.structuresExtender.SetAttributeTypeName(this.label38, null);
            this.label38.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label38, null);
            this.label38.Location = new System.Drawing.Point(104, 376);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(20, 13);
            this.label38.TabIndex = 37;
            this.label38.Text = StringTable.GetString(28694);
            // 
            // label39
            // 
            this.structuresExtender.SetAttributeName(this.label39, null);
            this.structuresExtender.SetAttributeTypeName(this.label39, null);
            this.label39.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label39, null);
            this.label39.Location = new System.Drawing.Point(104, 351);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(20, 13);
            this.label39.TabIndex = 36;
            this.label39.Text = StringTable.GetString(28696);
            // 
            // label40
            // 
            this.structuresExtender.SetAttributeName(this.label40, null);
            this.structuresExtender.SetAttributeTypeName(this.label40, null);
            this.label40.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label40, null);
            this.label40.Location = new System.Drawing.Point(42, 351);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(56, 13);
            this.label40.TabIndex = 35;
            this.label40.Text = StringTable.GetString(28707);
            // 
            // label44
            // 
            this.structuresExtender.SetAttributeName(this.label44, null);
            this.structuresExtender.SetAttributeTypeName(this.label44, null);
            this.label44.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label44, null);
            this.label44.Location = new System.Drawing.Point(42, 316);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(56, 13);
            this.label44.TabIndex = 34;
            this.label44.Text = StringTable.GetString(28735);
            // 
            // selectCoordSystem_btn
            // 
            this.structuresExtender.SetAttributeName(this.selectCoordSystem_btn, null);
            this.structuresExtender.SetAttributeTypeName(this.selectCoordSystem_btn, null);
            this.structuresExtender.SetBindPropertyName(this.selectCoordSystem_btn, null);
            this.selectCoordSystem_btn.Location = new System.Drawing.Point(281, 341);
            this.selectCoordSystem_btn.Name = "selectCoordSystem_btn";
            this.selectCoordSystem_btn.Size = new System.Drawing.Size(75, 23);
            this.selectCoordSystem_btn.TabIndex = 33;
            this.selectCoordSystem_btn.UseVisualStyleBackColor = true;
            this.selectCoordSystem_btn.Click += new System.EventHandler(this.SelectCoordSystemButton_Click);
            // 
            // page2
            // 
            this.structuresExtender.SetAttributeName(this.page2, null);
            this.structuresExtender.SetAttributeTypeName(this.page2, null);
            this.structuresExtender.SetBindPropertyName(this.page2, null);
            this.page2.Controls.Add(this.labelInformation_lbl);
            this.page2.Controls.Add(this.UI_InProgress_lbl);
            this.page2.Controls.Add(this.label1);
            this.page2.Controls.Add(this.tsVersion_lbl);
            this.page2.Controls.Add(this.label4);
            this.page2.Controls.Add(this.canvasScale_pb);
            this.page2.Location = new System.Drawing.Point(4, 22);
            this.page2.Name = "page2";
            this.page2.Padding = new System.Windows.Forms.Padding(3);
            this.page2.Size = new System.Drawing.Size(606, 408);
            this.page2.TabIndex = 1;
            this.page2.Text = "Guide and Information";
            this.page2.UseVisualStyleBackColor = true;
            // 
            // labelInformation_lbl
            // 
            this.structuresExtender.SetAttributeName(this.labelInformation_lbl, null);
            this.structuresExtender.SetAttributeTypeName(this.labelInformation_lbl, null);
            this.labelInformation_lbl.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelInformation_lbl, null);
            this.labelInformation_lbl.Location = new System.Drawing.Point(333, 14);
            this.labelInformation_lbl.Name = "labelInformation_lbl";
            this.labelInformation_lbl.Size = new System.Drawing.Size(0, 13);
            this.labelInformation_lbl.TabIndex = 5;
            // 
            // UI_InProgress_lbl
            // 
            this.structuresExtender.SetAttributeName(this.UI_InProgress_lbl, null);
            this.structuresExtender.SetAttributeTypeName(this.UI_InProgress_lbl, null);
            this.UI_InProgress_lbl.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.UI_InProgress_lbl, null);
            this.UI_InProgress_lbl.Location = new System.Drawing.Point(239, 14);
            this.UI_InProgress_lbl.Name = "UI_InProgress_lbl";
            this.UI_InProgress_lbl.Size = new System.Drawing.Size(55, 13);
            this.UI_InProgress_lbl.TabIndex = 4;
            this.UI_InProgress_lbl.Text = "v2 Service";
            // 
            // label1
            // 
            this.structuresExtender.SetAttributeName(this.label1, null);
            this.structuresExtender.SetAttributeTypeName(this.label1, null);
            this.label1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label1, null);
            this.label1.Location = new System.Drawing.Point(181, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Designed";
            // 
            // tsVersion_lbl
            // 
            this.structuresExtender.SetAttributeName(this.tsVersion_lbl, null);
            this.structuresExtender.SetAttributeTypeName(this.tsVersion_lbl, null);
            this.tsVersion_lbl.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.tsVersion_lbl, null);
            this.tsVersion_lbl.Location = new System.Drawing.Point(102, 14);
            this.tsVersion_lbl.Name = "tsVersion_lbl";
            this.tsVersion_lbl.Size = new System.Drawing.Size(21, 13);
            this.tsVersion_lbl.TabIndex = 2;
            this.tsVersion_lbl.Text = "v19";
            // 
            // label4
            // 
            this.structuresExtender.SetAttributeName(this.label4, null);
            this.structuresExtender.SetAttributeTypeName(this.label4, null);
            this.label4.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label4, null);
            this.label4.Location = new System.Drawing.Point(32, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Tekla v19 @";
            // 
            // canvasScale_pb
            // 
            this.structuresExtender.SetAttributeName(this.canvasScale_pb, null);
            this.structuresExtender.SetAttributeTypeName(this.canvasScale_pb, null);
            this.structuresExtender.SetBindPropertyName(this.canvasScale_pb, null);
            this.canvasScale_pb.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(29123))));
            this.canvasScale_pb.Location = new System.Drawing.Point(15, 30);
            this.canvasScale_pb.Name = "canvasScale_pb";
            this.canvasScale_pb.Size = new System.Drawing.Size(155, 155);
            this.canvasScale_pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.canvasScale_pb.TabIndex = 0;
            this.canvasScale_pb.TabStop = false;
            // 
            // sendToDrawing_btn
            // 
            this.structuresExtender.SetAttributeName(this.sendToDrawing_btn, null);
            this.structuresExtender.SetAttributeTypeName(this.sendToDrawing_btn, null);
            this.structuresExtender.SetBindPropertyName(this.sendToDrawing_btn, null);
            this.sendToDrawing_btn.Location = new System.Drawing.Point(35, 482);
            this.sendToDrawing_btn.Name = "sendToDrawing_btn";
            this.sendToDrawing_btn.Size = new System.Drawing.Size(93, 23);
            this.sendToDrawing_btn.TabIndex = 25;
            this.sendToDrawing_btn.Text = "Save Settings";
            this.sendToDrawing_btn.UseVisualStyleBackColor = true;
            this.sendToDrawing_btn.Click += new System.EventHandler(this.sendToDrawing_signal_Click);
            // 
            // exit_btn
            // 
            this.structuresExtender.SetAttributeName(this.exit_btn, null);
            this.structuresExtender.SetAttributeTypeName(this.exit_btn, null);
            this.structuresExtender.SetBindPropertyName(this.exit_btn, null);
            this.exit_btn.Location = new System.Drawing.Point(465, 483);
            this.exit_btn.Name = "exit_btn";
            this.exit_btn.Size = new System.Drawing.Size(75, 23);
            this.exit_btn.TabIndex = 26;
            this.exit_btn.Text = "Cancel";
            this.exit_btn.UseVisualStyleBackColor = true;
            this.exit_btn.Click += new System.EventHandler(this.exit_btn_Click);
            // 
            // MainDialog
            // 
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new System.Drawing.Size(614, 513);
            this.Controls.Add(this.exit_btn);
            this.Controls.Add(this.sendToDrawing_btn);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.saveLoad1);
            this.Controls.Add(this.modifySavedPoints_button);
            this.Controls.Add(this.selectSavedPoints_button);
            this.Controls.Add(this.pickDimensionPoints_button);
            this.MaximumSize = new System.Drawing.Size(630, 551);
            this.MinimumSize = new System.Drawing.Size(630, 551);
            this.Name = "MainDialog";
            this.Text = StringTable.GetString(28975);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainDialog_FormClosed);
            this.Load += new System.EventHandler(this.MainDialog_Load);
            this.tabControl1.ResumeLayout(false);
            this.page1.ResumeLayout(false);
            this.page1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dimensionSetupGuid_pb)).EndInit();
            this.page2.ResumeLayout(false);
            this.page2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.canvasScale_pb)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The signatures match CloseMyDialog, SetPickedDimensionPointAndView,
        /// SetPickedCoordSystemPoints and CreateMultipleDimensions, which the constructor and
        /// setupDelegates bind to the public fields.
        /// </summary>
        public delegate void CloseDialog();
        public delegate void SetPickedPointOrdinateDimension(Tekla.Structures.Geometry3d.Point pickedPoint, Tekla.Structures.Drawing.View pickedView);
        public delegate void SetPickedPointsCoordSystem(List<Tekla.Structures.Geometry3d.Point> pickedPoints);
        public delegate void SetPickedView(Tekla.Structures.Drawing.View pickedView);
    }
}
