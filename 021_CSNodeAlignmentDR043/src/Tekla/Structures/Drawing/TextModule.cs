using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

using Tekla.Structures.Drawing.UI;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace Tekla.Structures.Drawing
{
    /// <summary>
    /// Text alignment tool that aligns views, texts and marks on a drawing.
    /// (module definition)
    /// </summary>
    public class TextModule
    {
        #region Public Defines

        private const string SettingsFileName = "standard.sbl";

        private const string SettingsBackupFileName = "standard.sbl_nodeAlignmentBackup";

        private const string ApplicationName = "Tekla Structures";

        private const string SelectionMessage = "Select objects to align and then start the command again.";

        /// <summary>
        /// XS_DIR: Name of main directory of Tekla Structures installation
        /// </summary>
        public const string CS_XSDIR = "XS_DIR";

        /// <summary>
        /// Advanced option that enables imperial input.
        /// </summary>
        public const string CS_XS_IMPERIAL_INPUT = "XS_IMPERIAL_INPUT";
        
        /// <summary>
        /// File name that contains the dialog and message box texts.
        /// </summary>
        public const string CS_AIL_MESSAGE_FILE = "CS_Node_Alignment_(DR043).ail";

        /// <summary>
        /// Default spacing used in alignment operations.
        /// </summary>
        public const double CD_SPACING_DEF = 0.0;
        #endregion

        /// <summary>
        /// Alignment methods
        /// </summary>
        public enum Alignment
        {
            Left = 1,

            Center = 2,

            Right = 3,

            Top = 4,

            Middle = 5,

            Bottom = 6,

            Horizontal = 7,

            Vertical = 8,

        }

        #region protected Members

        /// <summary>
        /// indicates whether user will align tekla drawing objects based on their selection
        /// </summary>
        protected bool _DrawingSelectedParts;

        /// <summary>
        /// indicates whether the connection to the active drawing is established
        /// </summary>
        protected bool _DrawingConnection;

        /// <summary>
        /// determines whether user align items with referenced to its picked point
        /// </summary>
        protected bool _AlignWithPickPoint;

        /// <summary>
        /// height of the reference view
        /// </summary>
        protected double _Height;

        /// <summary>
        /// width of the reference view
        /// </summary>
        protected double _Width;

        /// <summary>
        /// current width of a selected drawing item
        /// </summary>
        protected double _CurWidth;

        /// <summary>
        /// view chosen by user to align with selected items
        /// </summary>
        protected Tekla.Structures.Drawing.View _PickerPointView;

        /// <summary>
        /// current drawing
        /// </summary>
        protected Tekla.Structures.Drawing.Drawing _ActiveDrawing;

        /// <summary>
        /// Tekla Drawing Handler
        /// </summary>
        protected Tekla.Structures.Drawing.DrawingHandler _DrawHandler;

        /// <summary>
        /// Tekla Structures Active Model
        /// </summary>
        protected Tekla.Structures.Model.Model _TSModel;

        /// <summary>
        /// default align point
        /// </summary>
        protected Tekla.Structures.Geometry3d.Point _InsertionPoint;

        /// <summary>
        /// reference point used to aligning drawing items
        /// </summary>
        protected Tekla.Structures.Geometry3d.Point _FirstPoint = new Tekla.Structures.Geometry3d.Point();

        /// <summary>
        /// reference point used to aligning drawing items
        /// </summary>
        protected Tekla.Structures.Geometry3d.Point _AlignPointRef = new Tekla.Structures.Geometry3d.Point();

        /// <summary>
        /// current absolute coordinates of origin
        /// </summary>
        protected Tekla.Structures.Geometry3d.Point _CurrentOriginPoint = new Tekla.Structures.Geometry3d.Point();

        /// <summary>
        /// picker point in sheet coordinate
        /// </summary>
        protected Tekla.Structures.Geometry3d.Point _PickerSheetPoint = new Tekla.Structures.Geometry3d.Point();

        /// <summary>
        /// arraylist for all selected drawing items for aligning tool
        /// </summary>
        protected System.Collections.ArrayList _DrawingElementList;

        /// <summary>
        /// container view of the drawing sheet
        /// </summary>
        protected Tekla.Structures.Drawing.ContainerView _DrawingSheet;

        /// <summary>
        /// viewbase container of the picked point geometry
        /// </summary>
        protected Tekla.Structures.Drawing.ViewBase _DrawingSheetViewBase;

        /// <summary>
        /// Icon
        /// </summary>
        protected System.Drawing.Icon _TeklaIcon;

        #endregion

        #region Private Delarations

        /// <summary>
        /// When this flag is true the dialogs and message boxes will always be on top of all windows.  The default value is false.
        /// </summary>
        private bool _TopMost;

        /// <summary>
        /// Indicates whether imperial units are used in input.  The default value is false.
        /// </summary>
        private bool _UseImperialUnits;

        /// <summary>
        /// Handle pointer back to Tekla Structrures... The application-win32-window handle created internally by Tekla Structures.
        /// </summary>
        private System.Windows.Forms.IWin32Window _MainWindow;

        /// <summary>
        /// Localization of the dialog and message texts
        /// </summary>
        private Tekla.Structures.Dialog.Localization _Localization;

        /// <summary>
        /// Drawing object types that can be aligned
        /// </summary>
        private System.Type[] _AlignableTypes;

        /// <summary>
        /// view currently used for aligning
        /// </summary>
        private View _ActiveView;

        /// <summary>
        /// determines whether the settings file was created for a temporary change
        /// </summary>
        private bool _SettingsFileCreated;

        #endregion

        #region Public Members

        /// <summary>
        /// returns the last number that user specified for Horizonal alignment
        /// </summary>
        public double lastHorizontalAlignValue;

        /// <summary>
        /// returns the last number that user specified for Vertical alignment
        /// </summary>
        public double lastVerticalAlignValue;

        #endregion

        /// <summary>
        /// A flag determining the program flow.  When it is RunExecutionMethodType.MANUAL the user picks the point to align with,
        /// otherwise the passed point is used.
        /// </summary>
        private CS_Node_Alignment_DR043.RunExecutionMethodType _RunType;

        #region Align Distribution calls

        /// <summary>
        /// Main Method that triggers the alignment plugin.
        /// </summary>
        public void Run(Tekla.Structures.Drawing.TextModule.Alignment AlignmentMethod, Tekla.Structures.Geometry3d.Point pickedPoint, Tekla.Structures.Drawing.View pickedView, CS_Node_Alignment_DR043.RunExecutionMethodType runType)
        {
            // The licence check runs before anything else. When it is refused, the method returns
            // without a message or any drawing access.
            pelnovel.Security ver = pelnovel.Security.GetInstance();
            // Insert for build -------------------------------------------------------------
            ver.SecretProgramNameString = "CS Node Alignment (DR043)";
            ver.SecretVersionNumberString = "2.1.0.0";
            if (ver.ObtainPermission() == false)
                return;
            // End build -------------------------------------------------------------

            RunAlignment(AlignmentMethod, pickedPoint, pickedView, runType);
        }

        /// <summary>
        /// The alignment that the licence check in Run guards.
        /// </summary>
        internal void RunAlignment(Tekla.Structures.Drawing.TextModule.Alignment AlignmentMethod, Tekla.Structures.Geometry3d.Point pickedPoint, Tekla.Structures.Drawing.View pickedView, CS_Node_Alignment_DR043.RunExecutionMethodType runType)
        {
            bool BasedOnPickPoint = true;

            double Spacings = CD_SPACING_DEF;

            CS_Node_Alignment_DR043.EqualSpacing DialogBox = new CS_Node_Alignment_DR043.EqualSpacing();

            // Set vertical and horizontal property
            DialogBox.SetAlignment(AlignmentMethod);

            // Lets reference values that used last time (session).
            lastHorizontalAlignValue = Program.OffsetX;
            // Spacings from the previous run are loaded from Program, so they persist only while
            // that state lives.
            lastVerticalAlignValue = Program.OffsetY;

            Tekla.Structures.Geometry3d.Point pickedPt = pickedPoint;
            ViewBase pickedV = pickedView;
            this._RunType = runType;

            // "CATCH-ALL" exceptional handling code by canceling this program.
            try
            {
                DialogBox.AlignmentService = this;
                DialogBox.TopMost = this.TopMost;

                // Reset the insertion point.
                this._InsertionPoint = null;

                // Reset Tekla Icons
                if (this._TeklaIcon != null) { DialogBox.Icon = this._TeklaIcon; }
                else { DialogBox.ShowIcon = false; }
                
                View oView = pickedV as View;
                // An empty selection shows a message inside IsDrawingObjectsSelected and ends the
                // run.
                if (IsDrawingObjectsSelected() == true)
                {
                    // Run Align selected objects
                    if (BasedOnPickPoint == false)
                    {
                        if (AlignmentMethod == Alignment.Vertical || AlignmentMethod == Alignment.Horizontal)
                        {
                            DialogBox.ShowDialog(this._MainWindow);

                            // Retreive the spacings between the drawing objects.
                            Spacings = DialogBox.GetSpacings();
                            if (DialogBox.GetCancel() == true)
                            {
                                /// Method used to align drawing objects by default and base on user selection.
                                this.AlignAllObjectsByPoint(oView, AlignmentMethod, Spacings, BasedOnPickPoint);
                            }
                        }
                        else
                        {
                            /// Method used to align drawing objects by default and base on user selection.
                            this.AlignAllObjectsByPoint(oView, AlignmentMethod, Spacings, BasedOnPickPoint);
                        }
                    }
                    // Run Align objects using pickpoint tool
                    else
                    {
                        // Choose a point to align drawing objects towards
                        if (this._RunType == CS_Node_Alignment_DR043.RunExecutionMethodType.MANUAL)
                        {
                            // In manual mode the picker overwrites the point and view passed in
                            // (the view is taken again from the pick). In other modes the passed
                            // values are used as given.
                            Tekla.Structures.Drawing.UI.Picker Picker = _DrawHandler.GetPicker();
                            Picker.PickPoint("Pick a point to align with", out pickedPt, out pickedV);
                            oView = pickedV as View;
                        }

                        // A null point skips alignment, but the spacing is still stored below.
                        if (pickedPt != null)
                        {
                            if (AlignmentMethod == Alignment.Vertical || AlignmentMethod == Alignment.Horizontal)
                            {
                                DialogBox.ShowDialog(this._MainWindow);

                                // Retreive the spacings between the drawing objects.
                                Spacings = DialogBox.GetSpacings();
                                if (DialogBox.GetCancel() == false)
                                {
                                    /// Method used to align drawing objects by default and base on user selection.
                                    this.AlignAllObjectsByPoint(oView, pickedV, pickedPt, AlignmentMethod, Spacings, BasedOnPickPoint);
                                }
                            }
                            else
                            {
                                /// Method used to align drawing objects by default and base on user selection.
                                this.AlignAllObjectsByPoint(oView, pickedV, pickedPt, AlignmentMethod, Spacings, BasedOnPickPoint);
                            }
                        }
                    }

                    // Store the last number that user specified.
                    SetLastAlignValue(AlignmentMethod, Spacings);
                }
            }
            catch (Exception ExcptMsg)
            {
                // Every exception is reported to the user and ends the run. Changes not yet
                // committed are not committed.
                Debug.WriteLine(ExcptMsg.Message);
                MessageBox.Show(ExcptMsg.ToString());
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Set the last align values
        /// </summary>
        /// <param name="AlignmentMethod">The alignment method</param>
        /// <param name="Spacing">The spacing between the aligend objects</param>
        public void SetLastAlignValue(Tekla.Structures.Drawing.TextModule.Alignment AlignmentMethod, double Spacing)
        {
            // Only distributions remember a spacing; the other alignment methods leave both
            // offsets unchanged.
            switch (AlignmentMethod)
            {
                case TextModule.Alignment.Horizontal:
                    {
                        Program.OffsetX = Spacing;
                        break;
                    }
                case TextModule.Alignment.Vertical:
                    {
                        Program.OffsetY = Spacing;
                        break;
                    }
            }
            return;
        }

        /// <summary>
        /// Constructor initialization
        /// </summary>
        /// <param name="runType">The program execution type (manual/diagram)</param>
        public TextModule(CS_Node_Alignment_DR043.RunExecutionMethodType runType)
            : base()
        {
            // Reset Variables
            this._TopMost = false;
            this._UseImperialUnits = false;
            this._DrawingSelectedParts = true;
            this._DrawingElementList = new System.Collections.ArrayList();

            // Only these exact types are accepted. FillTeklaDrawingObjectList compares with
            // GetType, so subclasses not listed here are ignored.
            this._AlignableTypes = new System.Type[8];
            this._AlignableTypes[0] = typeof(Text);
            this._AlignableTypes[1] = typeof(MarkBase);
            this._AlignableTypes[2] = typeof(Mark);
            this._AlignableTypes[3] = typeof(MarkSet);
            this._AlignableTypes[4] = typeof(View);
            this._AlignableTypes[5] = typeof(GridLine);
            this._AlignableTypes[6] = typeof(Symbol);
            this._AlignableTypes[7] = typeof(StraightDimensionSet);

            // Connecting in the constructor can show error message boxes before any run starts.
            GetTeklaConnection();
        }

        /// <summary>
        /// Property that returns the actual view scale
        /// </summary>
        public double ActuallViewScale
        {
            get
            {
                double scale = 1.0;
                // Selecting the view before reading its attributes makes the scale read current
                // values. The scale is 1.0 when there is no view or the read fails.
                if (this._ActiveView != null)
                {
                    this._ActiveView.Select();
                }
                // get the scale of the active view
                try { scale = this._ActiveView.Attributes.Scale; }
                catch { }
                return scale;
            }
        }

        /// <summary>
        /// Flag to use US imperial units in input
        /// </summary>
        public bool UseUSImperialUnitsInInput
        {
            get { return this._UseImperialUnits; }
            set { this._UseImperialUnits = value; }
        }

        /// <summary>
        /// Connects to the active drawing and, when connected, loads the icon and the unit settings.
        /// </summary>
        public void GetTeklaConnection()
        {
            GetTeklaDrawingConnection();

            // The icon and imperial unit settings are loaded only when a drawing is open.
            if (_DrawingConnection == true)
            {
                GetTeklaStructureConnection();
                SetUnitsBasedOnUserTekSettings();
            }
        }

        /// <summary>
        /// Active model object
        /// </summary>
        public Tekla.Structures.Model.Model TeklaActiveModel
        {
            get { return _TSModel; }
        }

        /// <summary>
        /// Localization of the dialog and message texts
        /// </summary>
        public Tekla.Structures.Dialog.Localization TSLocalization
        {
            get { return this._Localization; }
        }

        /// <summary>
        /// Integration of the Tekla Structures main window
        /// </summary>
        public System.Windows.Forms.IWin32Window TeklaStructuresMainWindow
        {
            get { return this._MainWindow; }
            set { this._MainWindow = value; }
        }

        /// <summary>
        /// Makes the UI top most
        /// </summary>
        public bool TopMost
        {
            get { return this._TopMost; }
            set { this._TopMost = value; }
        }

        /// <summary>
        /// Property that contians the Tekla Icon
        /// </summary>
        public System.Drawing.Icon TeklaIcon
        {
            get { return _TeklaIcon; }
            set { _TeklaIcon = value; }
        }

        /// <summary>
        /// Indicates whether the connection to the active drawing is established
        /// </summary>
        public bool TeklaDrawingConnection
        {
            get { return _DrawingConnection; }
            set { _DrawingConnection = value; }
        }

        /// <summary>
        /// Title used in the message boxes
        /// </summary>
        public string ServiceApplicationName
        {
            get { return ApplicationName; }
        }

        /// <summary>
        /// Tekla Drawing Handler
        /// </summary>
        public Tekla.Structures.Drawing.DrawingHandler TeklaDrawingHandle
        {
            get { return _DrawHandler; }
        }

        /// <summary>
        /// Indicates whether the drawing editor is open
        /// </summary>
        public bool IsDrawingIsEditorOpen
        {
            get { return Tekla.Structures.TeklaStructures.Drawing.IsEditorOpen; }
        }

        /// <summary>
        /// Indicates whether Tekla Structures is running
        /// </summary>
        public bool IsTSRunning
        {
            get { return Tekla.Structures.TeklaStructures.IsRunning; }
        }

        /// <summary>
        /// To couple itself with Tekla Drawing connection.
        /// </summary>
        public void GetTeklaDrawingConnection()
        {

            this._TSModel = new Tekla.Structures.Model.Model();
            this._DrawHandler = new DrawingHandler();

            // Validate connection to a model & drawing
            bool IsTSNeutrality = this._TSModel.GetConnectionStatus();
            // When the model is not connected, the drawing status check is skipped and the active
            // drawing is still requested.
            if (IsTSNeutrality == true)
            {
                bool DrawConnection = this._DrawHandler.GetConnectionStatus();
                if (DrawConnection == false)
                {
                    DialogResult Result = MessageBox.Show(PayloadLoader.GetCachedString(9061),
                        this.ServiceApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // If disconnected, just return.
                    this._DrawingConnection = false;
                    return;
                }
            }

            this._ActiveDrawing = this._DrawHandler.GetActiveDrawing();

            if (this._ActiveDrawing == null)
            {
                MessageBox.Show(PayloadLoader.GetCachedString(9031),
                         this.ServiceApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);

                this._DrawingConnection = false;
                return;
            }
            else
            {
                // Instant execution mode is set before any object is modified.
                DrawingHandler.SetMessageExecutionStatus(DrawingHandler.MessageExecutionModeEnum.INSTANT);
            }
            _DrawingConnection = true;

            // Localization is read only after a drawing is found, so TSLocalization stays null
            // otherwise and callers fall back to fixed texts.
            this.ReadTeklaLocalizationSettings();
        }

        #endregion Public Methods

        #region Alignment Methods Public Members

        /// <summary>
        /// Method used to align drawing objects by default and base on user selection.
        /// </summary>
        /// <param name="Views"></param>
        /// <param name="AlignMethod"></param>
        /// <param name="Space"></param>
        /// <param name="BasedOnPickPoint"></param>
        /// <returns></returns>
        public bool AlignAllObjectsByPoint(View Views, Tekla.Structures.Drawing.TextModule.Alignment AlignMethod, double Space, bool BasedOnPickPoint)
        {
            bool Flag = false;
            bool Selection = false;

            System.Collections.ArrayList IDList = new System.Collections.ArrayList();
            System.Collections.ArrayList AlignObjects = new System.Collections.ArrayList();

            // instantiates an instance for Picker dialog
            Tekla.Structures.Drawing.UI.DrawingObjectSelector oDrawingObjectSelector = this._DrawHandler.GetDrawingObjectSelector();

            this._DrawingSheet = this._ActiveDrawing.GetSheet();

            // Set the current view
            Views.Select();
            this._ActiveView = Views;  // active View

            // Apply with User Selection
            DrawingObjectEnumerator oDrawObjEnum;
            if (_DrawingSelectedParts == true)
                oDrawObjEnum = oDrawingObjectSelector.GetSelected();   // if true, user selected items to be aligned
            else
                oDrawObjEnum = Views.GetAllObjects(this._AlignableTypes);           // if false, align without selection


            // Nothing is moved when no alignable type is found or when the text-or-view dialog is
            // cancelled.
            if (this.FillTeklaDrawingObjectList(oDrawObjEnum, ref AlignObjects) > 0 && this.ViewOrMarkSelection(AlignObjects, ref Selection))
            {
                // The zero point here is only passed on to dimension set placement. Without a
                // picked point, dimension sets are measured from the origin.
                IDList = this.StoreObjectsInArrayList(AlignObjects, Selection, AlignMethod, Space, new Tekla.Structures.Geometry3d.Point(0, 0, 0));

                // Adjust Space for horizontal or vertical alignment in accordance with view scale if any drawing object is inside a view
                if ((AlignMethod == Alignment.Horizontal || AlignMethod == Alignment.Vertical) && (this._DrawingSheetViewBase.IsSameDatabaseObject(this._DrawingSheet) == false))
                {
                    if (Views.Attributes.Scale > 0)
                    {
                        Space = Space / Views.Attributes.Scale;
                    }
                }
                this.AlignmentStart(IDList, AlignObjects, Selection, Space, AlignMethod);
                this._ActiveDrawing.CommitChanges();
            }

            return Flag;
        }

        /// <summary>
        /// Method used to align drawing objects by default and base on picked point.
        /// </summary>
        /// <param name="Views"></param>
        /// <param name="PickPointViewBase"></param>
        /// <param name="PointPicked"></param>
        /// <param name="AlignMethod"></param>
        /// <param name="Space"></param>
        /// <param name="BasedOnPickPoint"></param>
        /// <returns></returns>
        public bool AlignAllObjectsByPoint(View Views, Tekla.Structures.Drawing.ViewBase PickPointViewBase, Tekla.Structures.Geometry3d.Point PointPicked, TextModule.Alignment AlignMethod, double Space, bool BasedOnPickPoint)
        {
            bool Flag = false;
            bool Selection = false;

            System.Collections.ArrayList IDList = new System.Collections.ArrayList();
            System.Collections.ArrayList AlignObjects = new System.Collections.ArrayList();

            ViewBase currentPickPointView = PickPointViewBase;
            if (currentPickPointView != null)
            {
                this._DrawingSheetViewBase = PickPointViewBase;
                PickPointViewBase.Select();
            }

            // find out the current ActiveView
            this._PickerPointView = PickPointViewBase as View;

            // determines whether to align all objects with user selection
            this._AlignWithPickPoint = BasedOnPickPoint;

            // instantiates an instance for Picker dialog
            Tekla.Structures.Drawing.UI.DrawingObjectSelector oDrawingObjectSelector = this._DrawHandler.GetDrawingObjectSelector();

            // Set the current view
            Views.Select();
            this._ActiveView = Views;  // active View

            this._DrawingSheet = this._ActiveDrawing.GetSheet();

            // Apply with User Selection
            DrawingObjectEnumerator oDrawObjEnum;
            if (_DrawingSelectedParts == true)
                oDrawObjEnum = oDrawingObjectSelector.GetSelected();   // if true, user selected items to be aligned
            else
                oDrawObjEnum = Views.GetAllObjects(this._AlignableTypes);           // if false, align without selection


            if (this.FillTeklaDrawingObjectList(oDrawObjEnum, ref AlignObjects) > 0 && this.ViewOrMarkSelection(AlignObjects, ref Selection))
            {
                // The picked point is converted to sheet coordinates once. Every later reference
                // is kept in the same frame.
                this._PickerSheetPoint = Tekla.Structures.Drawing.Tools.DrawingCoordinateConverter.Convert(this._DrawingSheetViewBase, this._DrawingSheet, PointPicked);
                IDList = this.StoreObjectsInArrayList(AlignObjects, Selection, AlignMethod, Space, PointPicked);
                // Adjust Space for horizontal or vertical alignment in accordance with view scale if any drawing object is inside a view
                if ((AlignMethod == Alignment.Horizontal ||
                     AlignMethod == Alignment.Vertical) &&
                    (this._DrawingSheetViewBase.IsSameDatabaseObject(this._DrawingSheet) == false) && Views.Attributes.Scale > 0)
                {
                    // The spacing is divided by the view scale before any object is moved.
                    // Example: 500 at scale 50 becomes 10.
                    Space = Space / Views.Attributes.Scale;
                }

                this.AlignmentStart(IDList, AlignObjects, Selection, Space, AlignMethod);
                // Changes are committed only once, after all objects have been moved.
                this._ActiveDrawing.CommitChanges();
            }

            return Flag;
        }

        /// <summary>
        /// to determine that user selected any drawing objects on active drawing view
        /// if not, a dialog box will pop-up to inform user "select objects to align and then start the command again."
        /// </summary>
        /// <returns>
        /// true, if user selected any drawing objects on current drawing view
        /// false, if user doesn't select any drawing objects
        /// </returns>
        public bool IsDrawingObjectsSelected()
        {
            DrawingObjectEnumerator SelectedObjects;
            int selectedCount = 0;

            if (_DrawingSelectedParts == true)
            {
                Tekla.Structures.Drawing.UI.DrawingObjectSelector DOSelector = this._DrawHandler.GetDrawingObjectSelector();
                SelectedObjects = DOSelector.GetSelected();
                // Instance counting is turned off before the size is read, so the count reflects
                // the selected objects.
                SelectedObjects.SelectInstances = false;
                selectedCount = SelectedObjects.GetSize();
            }
            else
            {
                SelectedObjects = this._DrawHandler.GetActiveDrawing().GetSheet().GetAllObjects(this._AlignableTypes);
            }

            // The size is read again here for both branches.
            if (SelectedObjects != null) { selectedCount = SelectedObjects.GetSize(); }

            if (selectedCount <= 0)
            {
                string showMessage = "Select objects to align and then start the command again.";
                if (this.TSLocalization != null) { showMessage = TSLocalization.GetText(PayloadLoader.GetCachedString(8980)); }

                MessageBox.Show(this._MainWindow, showMessage, this.ServiceApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Add applicable objects from Drawing Enumerator to Drawing ObjectList
        /// </summary>
        /// <param name="Draw_ObjEnum"></param>
        /// <param name="DrawingObjList"></param>
        /// <returns></returns>
        private int FillTeklaDrawingObjectList(DrawingObjectEnumerator Draw_ObjEnum, ref System.Collections.ArrayList DrawingObjList)
        {
            // Loop through selected drawing objects on drawing view
            while (Draw_ObjEnum.MoveNext())
            {
                // The first exact type match adds the object once, so an object is never listed
                // twice. The list is appended to, not cleared.
                for (int j = 0; j < this._AlignableTypes.Length; j++)
                {
                    System.Type myType = this._AlignableTypes[j];
                    Tekla.Structures.Drawing.DrawingObject drawingObj = Draw_ObjEnum.Current;

                    // add drawing object views,markers,text or dimensions to list to be aligned
                    if (drawingObj.GetType() == myType)
                    {
                        DrawingObjList.Add(drawingObj);
                        break;
                    }
                }
            }
            return DrawingObjList.Count;
        }

        /// <summary>
        /// Loads the application icon from the installation directory
        /// </summary>
        private void GetTeklaStructureConnection()
        {
            string iconPath = Environment.GetEnvironmentVariable("XS_DIR");
            // Without the icon file, the dialogs hide their icon.
            if (File.Exists(iconPath + @"\nt\bitmaps\cs_node_alignment_logo.ico"))
            {
                _TeklaIcon = new System.Drawing.Icon(iconPath + @"\nt\bitmaps\cs_node_alignment_logo.ico");
            }

        }

        /// <summary>
        /// Switches the distance units to fractional inches when imperial input is used
        /// </summary>
        private void SetUnitsBasedOnUserTekSettings()
        {
            string imperialInput = "";
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(PayloadLoader.GetCachedString(9204), ref imperialInput);

            // Only an exact match of the option value switches to inches. The fractional format
            // and unit type are process-wide settings and stay set after the run.
            if (imperialInput == PayloadLoader.GetCachedString(12073))
            {
                this._UseImperialUnits = true;
                Tekla.Structures.Datatype.Distance.CurrentUnitType = Tekla.Structures.Datatype.Distance.UnitType.Inch;
                Tekla.Structures.Datatype.Distance.UseFractionalFormat = true;
            }
        }

        /// <summary>
        /// Reads the message file for the dialog and message box texts in the user's language
        /// </summary>
        /// <returns>true if the localization was loaded</returns>
        private bool ReadTeklaLocalizationSettings()
        {
            bool loaded = true;
            string language = "";
            string messageFile = "";
            string xsDir = "";

            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_DIR", ref xsDir);
            xsDir += PayloadLoader.GetCachedString(9167);
            messageFile = xsDir + PayloadLoader.GetCachedString(9126);

            // A missing or unreadable message file leaves localization null, and only a warning is
            // shown.
            if (File.Exists(messageFile))
            {
                try
                {
                    language = GetLanguage();
                    this._Localization = new Tekla.Structures.Dialog.Localization(messageFile, language);
                }
                catch (Exception ExcptMsg)
                {
                    loaded = false;
                    MessageBox.Show(PayloadLoader.GetCachedString(9092) + ExcptMsg.Message, this.ServiceApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                loaded = false;
                MessageBox.Show(PayloadLoader.GetCachedString(8806) + messageFile, this.ServiceApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            return loaded;
        }

        /// <summary>
        /// Maps the language setting of Tekla Structures to the language of the message file
        /// </summary>
        /// <returns>The language name used by the localization</returns>
        private string GetLanguage()
        {
            string language = "";
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(PayloadLoader.GetCachedString(8770), ref language);

            if (language != null)
            {
                // The two arrays are parallel: entry i of the language settings maps to entry i of
                // the localization languages, so both must keep the same length and order.
                int[] languageSettings = { 8782, 8790, 8796, 8741, 8746, 8754, 8762, 8709, 8726, 8938, 8944, 8903, 8913, 8918 };
                int[] localizationLanguages = { 8926, 8866, 8870, 8874, 8878, 8882, 8886, 8890, 8894, 8834, 8838, 8842, 8846, 8850 };

                for (int i = 0; i < languageSettings.Length; i++)
                {
                    if (language == PayloadLoader.GetCachedString(languageSettings[i]))
                        return PayloadLoader.GetCachedString(localizationLanguages[i]);
                }
            }

            // Any unmatched or null language falls back to the first localization language.
            return PayloadLoader.GetCachedString(8926);
        }

        /// <summary>
        /// Default method used to align drawing objects when user clicked [Align with Specified Points]
        /// </summary>
        /// <param name="CurrentView"></param>
        /// <param name="AlignedID"></param>
        /// <param name="AlignMethod"></param>
        /// <param name="Spacings"></param>
        /// <param name="Flag"></param>
        /// <returns></returns>
        protected int AlignView(Tekla.Structures.Drawing.View CurrentView, object AlignedID, Tekla.Structures.Drawing.TextModule.Alignment AlignMethod, double Spacings, bool Flag)
        {
            double CurWidth = 0.0;

            DatabaseObject AlignedObject = AlignedID as DrawingObject;

            // As in AlignMarkGridText, only the view matching the current key is changed, and the
            // first such view sets the reference.
            if (CurrentView.IsSameDatabaseObject(AlignedObject) == true)
            {
                Flag = true;
                if (this._InsertionPoint == null)
                {
                    // Used by MarkGrid and Attribute to adjust it's distance from the reference point.
                    this._InsertionPoint = CurrentView.Origin;

                    if (this._AlignWithPickPoint == false)
                    {
                        this._Height = CurrentView.Height;
                        this._Width = CurrentView.Width;
                        this._AlignPointRef = this.InitialRefPoint(AlignMethod, CurrentView);
                    }
                    else
                    {
                        this._AlignPointRef = this._PickerSheetPoint;
                        this.InitPickerPoint(AlignMethod, CurrentView);
                    }
                }
                else
                {
                    switch (AlignMethod)
                    {
                        case Alignment.Left:
                            CurrentView.Origin.Y = CurrentView.Origin.Y;

                            // refer to border line, not text itself
                            CurWidth = CurrentView.Origin.X - CurrentView.GetAxisAlignedBoundingBox().UpperLeft.X;
                            // The origin is placed so the bounding box edge lands on the
                            // reference. Example: origin X 120, box left 100, reference X 50 gives
                            // a new origin X of 70.
                            CurrentView.Origin.X = this._AlignPointRef.X + CurWidth;
                            break;
                        case Alignment.Center:
                            CurrentView.Origin.Y = CurrentView.Origin.Y;

                            // refer to border line, not text itself
                            CurWidth = CurrentView.Origin.X - CurrentView.GetAxisAlignedBoundingBox().UpperLeft.X;
                            // The view is centered on the width of the reference view. Example:
                            // reference width 200 and view width 100 shift it by 50.
                            CurrentView.Origin.X = this._AlignPointRef.X + (_Width - CurrentView.Width) / 2 + CurWidth;
                            break;
                        case Alignment.Right:
                            CurrentView.Origin.Y = CurrentView.Origin.Y;
                            CurWidth = CurrentView.Origin.X - CurrentView.GetAxisAlignedBoundingBox().UpperLeft.X;
                            CurrentView.Origin.X = this._AlignPointRef.X - CurrentView.Width + _Width + CurWidth;
                            break;
                        case Alignment.Top:
                            CurrentView.Origin.X = CurrentView.Origin.X;

                            // refer to upper left border line, not text itself
                            CurWidth = CurrentView.Origin.Y - CurrentView.GetAxisAlignedBoundingBox().UpperLeft.Y;
                            CurrentView.Origin.Y = this._AlignPointRef.Y + CurWidth;
                            break;
                        case Alignment.Middle:
                            CurrentView.Origin.X = CurrentView.Origin.X;

                            // refer to lower left border to align middle, lower left, and right together
                            CurWidth = CurrentView.Origin.Y - CurrentView.GetAxisAlignedBoundingBox().LowerLeft.Y;
                            CurrentView.Origin.Y = this._AlignPointRef.Y + (_Height - CurrentView.Height) / 2 + CurWidth;
                            break;
                        case Alignment.Bottom:
                            CurrentView.Origin.X = CurrentView.Origin.X;

                            // refer to lower left border line
                            CurWidth = CurrentView.Origin.Y - CurrentView.GetAxisAlignedBoundingBox().LowerLeft.Y;
                            CurrentView.Origin.Y = this._AlignPointRef.Y + CurWidth;
                            break;
                        case Alignment.Vertical:
                            CurrentView.Origin.X = CurrentView.Origin.X;

                            // refer to view lower left border line
                            CurWidth = CurrentView.Origin.Y - CurrentView.GetAxisAlignedBoundingBox().LowerLeft.Y;
                            // The view is placed one spacing plus its own height below the
                            // previous bottom edge. Its new bottom then becomes the reference for
                            // the next view.
                            CurrentView.Origin.Y = this._AlignPointRef.Y - Spacings - CurrentView.Height + CurWidth;

                            // assign the view border lowest point to reference point for aligning next item with spacings.
                            this._AlignPointRef.Y = CurrentView.GetAxisAlignedBoundingBox().LowerLeft.Y;
                            break;
                        case Alignment.Horizontal:
                            CurrentView.Origin.Y = CurrentView.Origin.Y;

                            // refer to view lower right border
                            CurWidth = CurrentView.Origin.X - CurrentView.GetAxisAlignedBoundingBox().LowerRight.X;
                            // The view's right edge is placed one spacing plus its width to the
                            // right of the previous right edge, so its left edge sits one spacing
                            // after that edge.
                            CurrentView.Origin.X = this._AlignPointRef.X + Spacings + CurrentView.Width + CurWidth;

                            // assign the view border right most point to reference point for aligning next item with spacings.
                            this._AlignPointRef.X = CurrentView.GetAxisAlignedBoundingBox().LowerRight.X;
                            break;
                    }
                    CurrentView.Modify();
                }
            }

            return 1;
        }

        /// <summary>
        /// Default method used to align drawing objects when user clicked [Align with Specified Points]
        /// </summary>
        /// <param name="DrawingObj"></param>
        /// <param name="AlignedID"></param>
        /// <param name="AlignMethod"></param>
        /// <param name="Spacings"></param>
        /// <param name="Flag"></param>
        /// <returns></returns>
        protected int AlignMarkGridText(DrawingObject DrawingObj, object AlignedID, Alignment AlignMethod, double Spacings, bool Flag)
        {
            View view = null;
            ViewBase viewBase = null;
            double viewScale = 0.0;

            Text Text = null;
            MarkBase Mark = null;
            Symbol Symbol = null;

            RectangleBoundingBox objectBbox = null;
            Tekla.Structures.Geometry3d.Point objectPoint = null;

            // acquire & compare IDs of between ClassID and drawing ID.
            DatabaseObject AlignedObject = AlignedID as DrawingObject;

            if (DrawingObj is Text)
            {
                Text = DrawingObj as Text;
                objectBbox = Text.GetAxisAlignedBoundingBox();
                objectPoint = Text.InsertionPoint;

                viewBase = Text.GetView();
                view = viewBase as View;
                viewScale = 1.0;
            }
            else if (DrawingObj is MarkBase)
            {
                Mark = DrawingObj as MarkBase;
                objectBbox = Mark.GetAxisAlignedBoundingBox();
                objectPoint = Mark.InsertionPoint;

                viewBase = Mark.GetView();
                view = viewBase as View;
            }
            else if (DrawingObj is Symbol)
            {
                Symbol = DrawingObj as Symbol;
                objectBbox = Symbol.GetAxisAlignedBoundingBox();
                objectPoint = Symbol.InsertionPoint;

                viewBase = Symbol.GetView();
                view = viewBase as View;
            }

            if (view != null)
            {
                view.Select();
                viewScale = view.Attributes.Scale;
                // The spacing entered is scaled into view units. Example: scale 20 and spacing 10
                // give 200 view units, which prints as 10 on the sheet.
                Spacings = Spacings * viewScale;
            }

            // Only the object that owns the current key is moved. This method is called for every
            // listed object on every key.
            if (((Tekla.Structures.Drawing.DatabaseObject)DrawingObj).IsSameDatabaseObject(AlignedObject) == true)
            {
                Flag = true;
                // A null insertion point marks the first key of a run. That object only fixes the
                // reference point, or is moved to the picked point, and later objects are aligned
                // against it.
                if (this._InsertionPoint == null)
                {
                    // Used by MarkGrid and Attribute to adjust it's distance from the reference point.
                     this._InsertionPoint = this._PickerSheetPoint;

                    if (this._AlignWithPickPoint == false)
                    {
                        this._AlignPointRef = this.InitialRefPoint(AlignMethod, DrawingObj);
                    }
                    else if (this._AlignWithPickPoint == true)
                    {
                        this._AlignPointRef = this._PickerSheetPoint;

                        // The picked point is held in sheet coordinates and converted into the
                        // object's view before InitPickerPoint moves the object.
                        this._AlignPointRef = Tekla.Structures.Drawing.Tools.DrawingCoordinateConverter.Convert(this._DrawingSheet, viewBase, this._AlignPointRef);

                        this.InitPickerPoint(AlignMethod, DrawingObj);
                    }
                    // The reference is always stored in sheet coordinates between objects, so the
                    // next object may lie in a different view.
                    this._AlignPointRef = Tekla.Structures.Drawing.Tools.DrawingCoordinateConverter.Convert(viewBase, this._DrawingSheet, this._AlignPointRef);
                }
                else
                {
                    // The reference is converted into this object's view before any coordinate
                    // math, and converted back after the move.
                    this._AlignPointRef = Tekla.Structures.Drawing.Tools.DrawingCoordinateConverter.Convert(this._DrawingSheet, viewBase, this._AlignPointRef);

                    switch (AlignMethod)
                    {
                        case Alignment.Left:
                            // The offset from the bounding box edge to the insertion point keeps
                            // the box edge on the reference, not the insertion point. Example:
                            // insertion X 30, box left 25, reference X 10 gives a new insertion X
                            // of 15.
                            this._CurWidth = objectPoint.X - objectBbox.UpperLeft.X;  // refer to border line, not text itself
                            objectPoint.X = this._AlignPointRef.X + this._CurWidth;

                            // assign upper left text point to reference point for aligning next text
                            if (Mark != null)
                                this._AlignPointRef = Mark.GetAxisAlignedBoundingBox().UpperLeft;
                            break;
                        case Alignment.Center:
                            // Center only copies X, and Middle only copies Y. The reference is not
                            // advanced, so all objects share the first object's line.
                            objectPoint.X = this._AlignPointRef.X; // don't need recompute align point for it gets reverted.
                            break;
                        case Alignment.Right:
                            this._CurWidth = objectBbox.UpperRight.X - objectPoint.X;
                            objectPoint.X = this._AlignPointRef.X - this._CurWidth;

                            // assign upper right text point to reference point for aligning next text
                            if (Mark != null)
                                this._AlignPointRef = Mark.GetAxisAlignedBoundingBox().UpperRight;
                            break;
                        case Alignment.Top:
                            this._CurWidth = objectBbox.UpperLeft.Y - objectPoint.Y;
                            objectPoint.Y = this._AlignPointRef.Y - this._CurWidth;

                            // assign upper left text point to reference point for aligning next text
                            if (Mark != null)
                                this._AlignPointRef = Mark.GetAxisAlignedBoundingBox().UpperLeft;
                            break;
                        case Alignment.Middle:
                            objectPoint.Y = this._AlignPointRef.Y; // don't need recompute align point for it gets reverted.

                            break;
                        case Alignment.Bottom:
                            this._CurWidth = objectBbox.LowerLeft.Y - objectPoint.Y;      // refer to border line, not insertion point of the text
                            objectPoint.Y = this._AlignPointRef.Y - this._CurWidth;

                            // assign lower left text point to reference point for aligning next text
                            if (Mark != null)
                                this._AlignPointRef = Mark.GetAxisAlignedBoundingBox().LowerLeft;
                            break;
                        case Alignment.Horizontal:
                            this._CurWidth = objectBbox.UpperRight.X - objectPoint.X;     // refer to border line, not insertion point of the text
                            // Each object is placed one spacing to the right of the previous one,
                            // and the reference then moves to this object's upper-right corner.
                            // For a symbol the upper-left corner is used.
                            objectPoint.X = this._AlignPointRef.X + this._CurWidth + Spacings;

                            // assign upper right text point to reference point for aligning next text
                            if (Text != null)
                                this._AlignPointRef = Text.GetAxisAlignedBoundingBox().UpperRight;
                            else if (Mark != null)
                                this._AlignPointRef = Mark.GetAxisAlignedBoundingBox().UpperRight;

                            else if (Symbol != null)
                                this._AlignPointRef = Symbol.GetAxisAlignedBoundingBox().UpperLeft;

                            break;
                        case Alignment.Vertical:
                            this._CurWidth = objectBbox.LowerLeft.Y - objectPoint.Y;      // refer to border line, not text itself
                            // Each object is placed one spacing below the previous one, and the
                            // reference moves to its lower-left corner.
                            objectPoint.Y = this._AlignPointRef.Y + this._CurWidth - Spacings;

                            // assign lower left text point to reference point for aligning next text
                            if (Text != null)
                                this._AlignPointRef = Text.GetAxisAlignedBoundingBox().LowerLeft;
                            else if (Mark != null)
                                this._AlignPointRef = Mark.GetAxisAlignedBoundingBox().LowerLeft;

                            else if (Symbol != null)
                                this._AlignPointRef = Symbol.GetAxisAlignedBoundingBox().UpperLeft;

                            break;
                    }
                    // The reference is converted back to sheet coordinates before the next object
                    // reads it.
                    this._AlignPointRef = Tekla.Structures.Drawing.Tools.DrawingCoordinateConverter.Convert(viewBase, this._DrawingSheet, this._AlignPointRef);
                    DrawingObj.Modify();
                }
            }

            return 1;
        }
        
        /// <summary>
        /// Aligns the drawing objects in the order of the sorted keys.
        /// </summary>
        /// <param name="IDList"></param>
        /// <param name="AlignObjects"></param>
        /// <param name="Selection"></param>
        /// <param name="Space"></param>
        /// <param name="AlignMethod"></param>
        /// <returns></returns>
        protected int AlignmentStart(System.Collections.ArrayList IDList, System.Collections.ArrayList AlignObjects, bool Selection, double Space, Alignment AlignMethod)
        {
            Tekla.Structures.Geometry3d.Point oPoint1 = new Tekla.Structures.Geometry3d.Point();
            Tekla.Structures.Geometry3d.Point oPoint2 = new Tekla.Structures.Geometry3d.Point();

            bool FirstRound = false;

            foreach (ClassId IDClass in IDList)  // for this loop, id is collect from ClassId.
            {
                FirstRound = false;

                // The inner loop scans the whole object list for every key, so alignment costs
                // keys times objects calls.
                for (int i = 0; (FirstRound == false) && (i < AlignObjects.Count); i++)
                {
                    // When views were chosen, only views are moved, and when texts were chosen,
                    // only texts, marks and symbols are moved. Grid lines and dimension sets get
                    // keys or handling elsewhere but are not moved here.
                    if (Selection == false)
                    {
                        if (AlignObjects[i] is View)
                        {
                            View oView = AlignObjects[i] as View;
                            oView.Select();

                            this.AlignView(oView, IDClass.ID, AlignMethod, Space, FirstRound);
                        }
                    }
                    else
                    {
                        if (AlignObjects[i] is Text)
                        {
                            Text Text = AlignObjects[i] as Text;
                            Text.Select();

                            if (this.AlignMarkGridText(Text, IDClass.ID, AlignMethod, Space, FirstRound) == 1)
                                continue;
                        }
                        else if (AlignObjects[i] is MarkBase)
                        {
                            MarkBase Mark = AlignObjects[i] as MarkBase;
                            Mark.Select();

                            if (this.AlignMarkGridText(Mark, IDClass.ID, AlignMethod, Space, FirstRound) == 1)
                                continue;
                        }
                        else if (AlignObjects[i] is Symbol)
                        {
                            Symbol Symbol = AlignObjects[i] as Symbol;
                            Symbol.Select();

                            if (this.AlignMarkGridText(Symbol, IDClass.ID, AlignMethod, Space, FirstRound) == 1)
                                continue;
                        }
                    }
                }
            }

            return 1;
        }

        /// <summary>
        /// Collects the sort keys of the drawing objects and sorts them by their location.
        /// </summary>
        /// <param name="AlignObjects"></param>
        /// <param name="Selection"></param>
        /// <param name="AlignMethod"></param>
        /// <param name="Space"></param>
        /// <param name="PickedPoint"></param>
        /// <returns></returns>
        protected System.Collections.ArrayList StoreObjectsInArrayList(System.Collections.ArrayList AlignObjects, bool Selection, Alignment AlignMethod, double Space, Tekla.Structures.Geometry3d.Point PickedPoint)
        {
            double x = 0.0;
            double y = 0.0;
            double firstX = 0.0;
            double firstY = 0.0;
            double tolerance = 0.0001;
            int addX=0;
            int addY=0;
            bool addKey = false;

            Text TextObj = null;
            MarkBase MarkBaseObj = null;
            GridLine GridLineObj = null;
            Symbol SymbolObj = null;
            StraightDimensionSet objStraightDimensionSet = null;
            Tekla.Structures.Geometry3d.Point oPoint = new Tekla.Structures.Geometry3d.Point();
            Tekla.Structures.Geometry3d.Point oUppLowerPoint = new Tekla.Structures.Geometry3d.Point();

            System.Collections.ArrayList DrawingObjectKeys = new System.Collections.ArrayList();

            // Set the default view as the drawing sheet view
            ViewBase VBGetView = this._DrawingSheetViewBase;
            System.Collections.ArrayList objectlistExceptForStrDimSet = new System.Collections.ArrayList();

            for (int i = 0; (i < AlignObjects.Count); i++)
            {
                addKey = false;
                if (Selection == false)
                {
                    if (AlignObjects[i] is View)
                    {
                        View ViewObj = AlignObjects[i] as View;
                        ViewObj.Select();

                        // The key is the upper-left X and the upper-left Y plus the view height;
                        // it is only used for ordering.
                        y = ViewObj.GetAxisAlignedBoundingBox().UpperLeft.Y + ViewObj.Height;
                        x = ViewObj.GetAxisAlignedBoundingBox().UpperLeft.X;

                        // some special case when more than one marker/view/ or label are located at the same point
                        if (Math.Abs(x - firstX) < tolerance)
                        {
                            addX = 1; //yes
                        }

                        if (Math.Abs(y - firstY) < tolerance)
                        {
                            addY = 1; //yes
                        }

                        firstX = x;
                        firstY = y;
                        DrawingObjectKeys.Add(new ClassId(AlignObjects[i], x, y));   // Key/Space is collect from Drawing objects.
                    }
                    // Without a text selection only views get keys; every other object is skipped.
                    continue;
                }
                else
                {
                    if (AlignObjects[i] is Text)
                    {
                        TextObj = AlignObjects[i] as Text;
                        VBGetView = TextObj.GetView();
                        View VB_Text = VBGetView as View;
                        if (VB_Text != null)
                        {
                            VB_Text.Select();
                        }

                        TextObj.Select();

                        oPoint = TextObj.GetAxisAlignedBoundingBox().UpperLeft;    // refer to upper left border
                        addKey = true;
                    }
                    else if (AlignObjects[i] is MarkBase)
                    {
                        MarkBaseObj = AlignObjects[i] as MarkBase;
                        VBGetView = MarkBaseObj.GetView();
                        View VB_Weld = VBGetView as View;
                        if (VB_Weld != null)
                        {
                            VB_Weld.Select();
                        }

                        MarkBaseObj.Select();

                        oPoint = MarkBaseObj.GetAxisAlignedBoundingBox().UpperLeft;    // refer to upper left border
                        addKey = true;
                    }
                    else if (AlignObjects[i] is GridLine)
                    {
                        GridLineObj = AlignObjects[i] as GridLine;
                        GridLineObj.Select();

                        VBGetView = GridLineObj.GetView();
                        View VB_Grid = VBGetView as View;
                        if (VB_Grid != null)
                        {
                            VB_Grid.Select();
                        }

                        // A grid line is keyed by the upper-left corner of its start label.
                        oPoint = GridLineObj.StartLabel.GetAxisAlignedBoundingBox().UpperLeft;    // refer to upper left border
                        addKey = true;
                    }
                    else if (AlignObjects[i] is Symbol)
                    {
                        SymbolObj = AlignObjects[i] as Symbol;
                        SymbolObj.Select();

                        VBGetView = SymbolObj.GetView();
                        View VB_Symbol = VBGetView as View;
                        if (VB_Symbol != null)
                        {
                            VB_Symbol.Select();
                        }

                        oPoint = SymbolObj.GetAxisAlignedBoundingBox().UpperLeft;    // refer to upper left border
                        addKey = true;
                    }
                    else if (AlignObjects[i] is StraightDimensionSet)
                    {
                        objStraightDimensionSet = AlignObjects[i] as StraightDimensionSet;
                        objStraightDimensionSet.Select();

                        VBGetView = objStraightDimensionSet.GetView();
                        View VB_Dim = VBGetView as View;

                        // Dimension sets get no key. They are collected and handled separately by
                        // AlignStraightDimensionSet_Vertical.
                        objectlistExceptForStrDimSet.Add(objStraightDimensionSet);

                        if (VB_Dim != null)
                        {
                            VB_Dim.Select();
                        }
                    }

                    if (addKey == true)
                    {
                        // convert the border point to sheet coordinates
                        oUppLowerPoint = Tekla.Structures.Drawing.Tools.DrawingCoordinateConverter.Convert(VBGetView, this._DrawingSheet, oPoint);
                        x = oUppLowerPoint.X;
                        y = oUppLowerPoint.Y;

                        // some special case when more than one text are located at the same point
                        if (Math.Abs(x - firstX) < tolerance)
                            addX = 1;

                        if (Math.Abs(y - firstY) < tolerance)
                            addY = 1;

                        firstX = x;
                        firstY = y;
                        DrawingObjectKeys.Add(new ClassId(AlignObjects[i], x, y));    // id is collect from ClassId.
                    }
                }
            }

            // Align StraightDimensionSet
            if (objectlistExceptForStrDimSet.Count != 0)
            {
                // Dimension sets are recreated and deleted here, before the other objects are
                // sorted or moved.
                this.AlignStraightDimensionSet_Vertical(objectlistExceptForStrDimSet, PickedPoint, Space, AlignMethod);
            }

            // Sort by Location Coordinates
            if (AlignMethod == Alignment.Horizontal || AlignMethod == Alignment.Left || AlignMethod == Alignment.Right || AlignMethod == Alignment.Center)
            {
                // When objects share an X for a horizontal distribution, they are ordered top to
                // bottom by Y instead. Otherwise they are ordered left to right by X.
                if (AlignMethod == Alignment.Horizontal && addX == 1)
                {
                    ClassId.SortOrder = ClassId.SortMethod.YCoord;
                    DrawingObjectKeys.Sort();
                    DrawingObjectKeys.Reverse();
                }
                else
                {
                    ClassId.SortOrder = ClassId.SortMethod.XCoord;
                    DrawingObjectKeys.Sort();
                }
            }
            else if (AlignMethod == Alignment.Vertical || AlignMethod == Alignment.Top || AlignMethod == Alignment.Bottom || AlignMethod == Alignment.Middle)
            {
                // When objects share a Y for a vertical distribution, they are ordered left to
                // right by X. Otherwise Y is sorted and reversed, so the topmost object comes
                // first.
                if (AlignMethod == Alignment.Vertical && addY == 1)
                {
                    ClassId.SortOrder = ClassId.SortMethod.XCoord;
                    DrawingObjectKeys.Sort();
                }
                else
                {
                    ClassId.SortOrder = ClassId.SortMethod.YCoord;
                    DrawingObjectKeys.Sort();
                    DrawingObjectKeys.Reverse();
                }
            }

            // The returned keys carry the drawing objects themselves. AlignmentStart matches
            // objects against them in this sorted order, and the first key becomes the reference.
            return DrawingObjectKeys;  // for this method, all true class ID have to forward to caller method.
            // forward 'Key' to save it in a list, since key = Tekla object, therefore, Tekla object is passed as well.
        }

        /// <summary>
        /// Performs the vertical or horizontal alignment for the Straigth Dimension sets
        /// </summary>
        /// <param name="objectlistExceptForStrDimSet"></param>
        /// <param name="PickedPoint"></param>
        /// <param name="Space"></param>
        /// <param name="AlignMethod"></param>
        private void AlignStraightDimensionSet_Vertical(ArrayList objectlistExceptForStrDimSet, Tekla.Structures.Geometry3d.Point PickedPoint, double Space, Alignment AlignMethod)
        {
            ArrayList objectKeys_SDS = new System.Collections.ArrayList();

            foreach (object obj in objectlistExceptForStrDimSet)
            {
                StraightDimensionSet strSetTarget = obj as StraightDimensionSet;

                if (strSetTarget == null)
                    continue;

                StraightDimensionSet strSet = obj as StraightDimensionSet;
                if (strSet == null)
                    continue;

                DrawingObjectEnumerator enumerator = strSet.GetObjects();

                // only the first dimension of the set gives the sort key
                bool isFirstDimension = true;
                // Only the first dimension gives the sort key. The flag makes later iterations
                // skip, but the loop still runs to the end of the enumerator.
                while (enumerator.MoveNext())
                {
                    if (isFirstDimension == false)
                        continue;

                    StraightDimension strDim = enumerator.Current as StraightDimension;
                    if (strDim != null)
                    {
                        Tekla.Structures.Geometry3d.Point dimLineFirstPoint = strDim.StartPoint;
                        Tekla.Structures.Geometry3d.Point dimLineSecondPoint = null;

                        Tekla.Structures.Geometry3d.Vector up = strDim.UpDirection.GetNormal() * strDim.Distance;

                        dimLineSecondPoint = dimLineFirstPoint + (Tekla.Structures.Geometry3d.Point)up;

                        Tekla.Structures.Geometry3d.Vector targetVector = new Tekla.Structures.Geometry3d.Vector(dimLineSecondPoint);

                        double key = 0;
                        if (AlignMethod == Alignment.Vertical)
                        {
                            // For a vertical distribution the key is the negated Y of the
                            // dimension line, so the ascending sort puts the top set first.
                            key = new Tekla.Structures.Geometry3d.Vector(0, -1, 0).Dot(targetVector);
                            ClassId sortKey = new ClassId(strSet, 0, key);
                            objectKeys_SDS.Add(sortKey);

                            // The static sort order is set here for the Sort call below. Only
                            // Vertical and Horizontal set it, so other methods sort with whatever
                            // order is left from an earlier call.
                            ClassId.SortOrder = ClassId.SortMethod.YCoord;

                        }
                        else if (AlignMethod == Alignment.Horizontal)
                        {
                            // For a horizontal distribution the key is the X of the dimension
                            // line, so the ascending sort puts the leftmost set first.
                            key = new Tekla.Structures.Geometry3d.Vector(1, 0, 0).Dot(targetVector);
                            ClassId sortKey = new ClassId(strSet, key, 0);
                            objectKeys_SDS.Add(sortKey);

                            ClassId.SortOrder = ClassId.SortMethod.XCoord;
                        }
                    }

                    isFirstDimension = false;
                }
            }


            objectKeys_SDS.Sort();

            // A negative spacing reverses the sorted order, so sets are stacked from the other
            // end. Only the sign of Space picks the direction; its size is applied through
            // Math.Abs below.
            if (Space < 0)
            {
                objectKeys_SDS.Reverse();
            }

            double totalSpace = 0;
            foreach (object keyObject in objectKeys_SDS)
            {
                if ((keyObject as ClassId).ID is StraightDimensionSet)
                {
                    StraightDimensionSet strSet = (keyObject as ClassId).ID as StraightDimensionSet;

                    if (strSet != null)
                    {

                        strSet.Select();

                        double distanceToDimSetRefPt = 0;
                        Tekla.Structures.Geometry3d.Vector up = null;

                        Tekla.Structures.Drawing.PointList pList = new Tekla.Structures.Drawing.PointList();

                        DrawingObjectEnumerator enumerator = strSet.GetObjects();

                        bool needUp = true;

                        while (enumerator.MoveNext())
                        {
                            StraightDimension strDim = enumerator.Current as StraightDimension;

                            if (strDim != null)
                            {
                                if (needUp == true)
                                {
                                    // Offset from the first dimension's start point to the picked
                                    // point. Its component along the placing axis becomes the
                                    // distance of the recreated set, which puts the first set on
                                    // the picked point.
                                    Tekla.Structures.Geometry3d.Vector toPickedPoint = new Tekla.Structures.Geometry3d.Vector(PickedPoint - strDim.StartPoint);
                                    distanceToDimSetRefPt = 0;

                                    if (AlignMethod == Alignment.Vertical)
                                    {
                                        distanceToDimSetRefPt = new Tekla.Structures.Geometry3d.Vector(0, 1, 0).Dot(toPickedPoint);
                                        double spacingSign = Math.Sign(Space);
                                        // Each later set is moved one more spacing away. Example,
                                        // vertical with Space = 10 and a picked point 50 above the
                                        // start point: the distances are 50, 40, 30 for the first,
                                        // second and third set.
                                        distanceToDimSetRefPt = distanceToDimSetRefPt - totalSpace * spacingSign;
                                        up = new Tekla.Structures.Geometry3d.Vector(0, 1, 0);
                                    }
                                    else if (AlignMethod == Alignment.Horizontal)
                                    {
                                        distanceToDimSetRefPt = new Tekla.Structures.Geometry3d.Vector(1, 0, 0).Dot(toPickedPoint);
                                        double spacingSign = Math.Sign(Space);
                                        // The horizontal case adds the accumulated spacing instead
                                        // of subtracting it, so sets step to the right for a
                                        // positive Space.
                                        distanceToDimSetRefPt = distanceToDimSetRefPt + totalSpace * spacingSign;
                                        up = new Tekla.Structures.Geometry3d.Vector(1, 0, 0);
                                    }
                                }

                                needUp = false;
                            }

                            // The point list collects each distinct start and end point once, so
                            // dimensions that share points do not produce duplicate measure
                            // points.
                            if (!pList.Contains(strDim.StartPoint))
                                pList.Add(strDim.StartPoint);

                            if (!pList.Contains(strDim.EndPoint))
                                pList.Add(strDim.EndPoint);
                        }

                        StraightDimensionSetHandler myHandler = new StraightDimensionSetHandler();
                        StraightDimensionSet.StraightDimensionSetAttributes attr = strSet.Attributes;
                        // Free placing keeps the new set at the computed distance instead of
                        // letting automatic placing move it.
                        attr.Placing.Placing = DimensionSetBaseAttributes.Placings.Free;
                        // The set is recreated in the active view, not edited in place. The
                        // originals are deleted only after all new sets exist.
                        myHandler.CreateDimensionSet(this._ActiveView, pList, up, distanceToDimSetRefPt, attr);
                    }
                }

                // The total grows for every key, so the first set gets no extra offset and each
                // later set gets one more spacing.
                totalSpace = totalSpace + Math.Abs(Space);
            }

            // Delete the original dimension sets
            foreach (object obj in objectKeys_SDS)
            {
                // Only sets that got a key, and so were recreated above, are deleted.
                if ((obj as ClassId).ID is StraightDimensionSet)
                {
                    StraightDimensionSet dimSetBase = (obj as ClassId).ID as StraightDimensionSet;
                    if (dimSetBase != null)
                        dimSetBase.Delete();
                }

            }
        }

        /// <summary>
        /// Validate selected type of marks to align(do not break all marks).
        /// </summary>
        /// <param name="AlignObjects">List of drawing objects</param>
        /// <param name="SelectionType">VIEW or MARK SELECTION FILTER</param>
        /// <returns></returns>
        protected bool ViewOrMarkSelection(System.Collections.ArrayList AlignObjects, ref bool SelectionType)
        {
            bool hasMarks = false;
            bool hasViews = false;
            bool alignTexts = false;
            bool Result = true;

            int i = 0;
            for (i = 0; i < AlignObjects.Count; i++)
            {
                // Anything that is not a view counts as a mark or text. The loop stops once both
                // kinds are seen.
                if (AlignObjects[i] is View)
                    hasViews = true;
                else
                    hasMarks = true;

                if (hasViews == true && hasMarks == true)
                    break;
            }

            if (hasViews == true)
            {                
                if (hasMarks == true)
                {
                    CS_Node_Alignment_DR043.AlignTextView DialogBox = new CS_Node_Alignment_DR043.AlignTextView();
                    DialogBox.TopMost = this.TopMost;
                    DialogBox.AlignmentService = this;

                    // Reset Tekla Icons
                    if (this._TeklaIcon != null) { DialogBox.Icon = this._TeklaIcon; }
                    else { DialogBox.ShowIcon = false; }

                    // A mixed selection asks the user whether to align texts or views. Cancel
                    // makes the caller skip alignment.
                    if (DialogBox.ShowDialog(this._MainWindow) == DialogResult.OK)
                    {
                        if (DialogBox.Texts.Checked == true)
                        {
                            alignTexts = true;
                        }
                        else if (DialogBox.Views.Checked == true)
                        {
                            alignTexts = false;
                        }
                    }
                    else
                    {
                        Result = false;
                    }
                }
            }
            else if (hasViews == false)
            {
                if (hasMarks == true)
                {                
                    alignTexts = true;
                }
                else
                {                
                    // An empty list returns false, so nothing is aligned.
                    alignTexts = false;
                    Result = false;
                }
            }
            
            SelectionType = alignTexts;  /// Check for Marks and Views
            return Result;
        }

        /// <summary>
        /// Set initial reference point for aligning other drawing objects.
        /// </summary>
        /// <param name="AlignMethod"></param>
        /// <param name="CurrentView"></param>
        /// <returns>Drawing coordinate point found</returns>
        protected Tekla.Structures.Geometry3d.Point InitialRefPoint(Alignment AlignMethod, View CurrentView)
        {
            Tekla.Structures.Geometry3d.Point InitialRefPoint = new Tekla.Structures.Geometry3d.Point();

            switch (AlignMethod)
            {
                case Alignment.Left:
                    InitialRefPoint = CurrentView.GetAxisAlignedBoundingBox().UpperLeft;
                    break;
                case Alignment.Center:
                    // The reference corner follows the alignment: Left, Right and Top use the
                    // upper-left corner, Center, Middle, Bottom and Vertical use the lower-left
                    // corner, and Horizontal uses the lower-right corner.
                    InitialRefPoint = CurrentView.GetAxisAlignedBoundingBox().LowerLeft;
                    break;
                case Alignment.Right:
                    InitialRefPoint = CurrentView.GetAxisAlignedBoundingBox().UpperLeft;
                    break;
                case Alignment.Top:
                    InitialRefPoint = CurrentView.GetAxisAlignedBoundingBox().UpperLeft;
                    break;
                case Alignment.Middle:
                    InitialRefPoint = CurrentView.GetAxisAlignedBoundingBox().LowerLeft;
                    break;
                case Alignment.Bottom:
                    InitialRefPoint = CurrentView.GetAxisAlignedBoundingBox().LowerLeft;
                    break;
                case Alignment.Vertical:
                    InitialRefPoint = CurrentView.GetAxisAlignedBoundingBox().LowerLeft;
                    break;
                case Alignment.Horizontal:
                    InitialRefPoint = CurrentView.GetAxisAlignedBoundingBox().LowerRight;
                    break;
            }

            return InitialRefPoint;
        }

        /// <summary>
        /// Sets the initial reference point for aligning other drawing objects.
        /// </summary>
        /// <param name="AlignMethod">Alignment specification</param>
        /// <param name="DrawingObj">Drawing object to be referenced from</param>
        /// <returns>Drawing coordinate point</returns>
        protected Tekla.Structures.Geometry3d.Point InitialRefPoint(Alignment AlignMethod, DrawingObject DrawingObj)
        {
            Tekla.Structures.Geometry3d.Point InitialRefPoint = new Tekla.Structures.Geometry3d.Point();

            Text Text = null;
            MarkBase Mark = null;
            RectangleBoundingBox objectBbox = null;

            Tekla.Structures.Geometry3d.Point objInsPoint = null;
            if (DrawingObj is Text)
            {
                Text = DrawingObj as Text;
                objectBbox = Text.GetAxisAlignedBoundingBox();
                objInsPoint = Text.InsertionPoint;
            }
            else if (DrawingObj is MarkBase)
            {
                Mark = DrawingObj as MarkBase;
                objectBbox = Mark.GetAxisAlignedBoundingBox();
                objInsPoint = Mark.InsertionPoint;
            }

            switch (AlignMethod)
            {                
                case Alignment.Left:
                    InitialRefPoint = objectBbox.UpperLeft;
                    break;
                case Alignment.Center:
                    InitialRefPoint = objectBbox.UpperLeft;
                    // Center takes X from the insertion point and Y from the box top.
                    InitialRefPoint.X = objInsPoint.X;
                    break;
                case Alignment.Right:
                    InitialRefPoint = objectBbox.UpperRight;
                    break;
                case Alignment.Top:
                    InitialRefPoint = objectBbox.UpperLeft;
                    break;
                case Alignment.Middle:
                    // Middle uses the insertion point itself as the reference.
                    InitialRefPoint = objInsPoint;
                    break;
                case Alignment.Bottom:
                    InitialRefPoint = objectBbox.LowerLeft;
                    break;
                case Alignment.Vertical:
                    InitialRefPoint = objectBbox.LowerLeft;
                    break;
                case Alignment.Horizontal:
                    InitialRefPoint = objectBbox.UpperRight;
                    break;
            }

            return InitialRefPoint;
        }

        /// <summary>
        /// Moves the first view to the picked point.
        /// </summary>
        /// <param name="AlignMethod"></param>
        /// <param name="CurrentView"></param>
        /// <returns></returns>
        protected bool InitPickerPoint(Alignment AlignMethod, View CurrentView)
        {
            bool Flag = true;
            double CurWidth = 0.0;

            // temporarily replace the settings file
            if (this.AliasChanges() == false)
                return Flag;

            // These cases match AlignView, except that the first view is placed without spacing,
            // because it goes directly to the picked point.
            switch (AlignMethod)
            {
                case Alignment.Left:
                    CurrentView.Origin.Y = CurrentView.Origin.Y;

                    // refer to border line, not origin of the view
                    CurWidth = CurrentView.Origin.X - CurrentView.GetAxisAlignedBoundingBox().UpperLeft.X;
                    CurrentView.Origin.X = this._AlignPointRef.X + CurWidth;
                    break;

                case Alignment.Center:
                    CurrentView.Origin.Y = CurrentView.Origin.Y;

                    // refer to border line, not origin of the view                            
                    CurWidth = CurrentView.Origin.X - CurrentView.GetAxisAlignedBoundingBox().UpperLeft.X;
                    CurrentView.Origin.X = this._AlignPointRef.X + (_Width - CurrentView.Width) / 2 + CurWidth;
                    break;

                case Alignment.Right:
                    CurrentView.Origin.Y = CurrentView.Origin.Y;

                    // refer to border line, not origin of the view                            
                    CurWidth = CurrentView.Origin.X - CurrentView.GetAxisAlignedBoundingBox().UpperLeft.X;
                    CurrentView.Origin.X = this._AlignPointRef.X - CurrentView.Width + _Width + CurWidth;
                    break;

                case Alignment.Top:
                    CurrentView.Origin.X = CurrentView.Origin.X;

                    // refer to view upper left border line
                    CurWidth = CurrentView.Origin.Y - CurrentView.GetAxisAlignedBoundingBox().UpperLeft.Y;
                    CurrentView.Origin.Y = this._AlignPointRef.Y + CurWidth;
                    break;

                case Alignment.Middle:
                    CurrentView.Origin.X = CurrentView.Origin.X;

                    // refer to border line, not origin of the view
                    CurWidth = CurrentView.Origin.Y - CurrentView.GetAxisAlignedBoundingBox().LowerLeft.Y;
                    CurrentView.Origin.Y = this._AlignPointRef.Y + (this._Height - CurrentView.Height) / 2 + CurWidth;
                    break;

                case Alignment.Bottom:
                    CurrentView.Origin.X = CurrentView.Origin.X;

                    // refer to border line, not origin of the view
                    CurWidth = CurrentView.Origin.Y - CurrentView.GetAxisAlignedBoundingBox().LowerLeft.Y;
                    CurrentView.Origin.Y = this._AlignPointRef.Y + CurWidth;
                    break;

                case Alignment.Vertical:
                    CurrentView.Origin.X = CurrentView.Origin.X;

                    // refer to view lower left border line
                    CurWidth = CurrentView.Origin.Y - CurrentView.GetAxisAlignedBoundingBox().LowerLeft.Y;
                    CurrentView.Origin.Y = this._AlignPointRef.Y - CurrentView.Height + CurWidth;

                    // assign the view border lowest point to reference point for aligning next item with spacings.
                    this._AlignPointRef.Y = CurrentView.GetAxisAlignedBoundingBox().LowerLeft.Y;
                    break;

                case Alignment.Horizontal:
                    CurrentView.Origin.Y = CurrentView.Origin.Y;

                    // refer to view lower right border
                    CurWidth = CurrentView.Origin.X - CurrentView.GetAxisAlignedBoundingBox().LowerRight.X;
                    CurrentView.Origin.X = this._AlignPointRef.X + CurrentView.Width + CurWidth;

                    // assign the view border right most point to reference point for aligning next view with spacings.
                    this._AlignPointRef.X = CurrentView.GetAxisAlignedBoundingBox().LowerRight.X;
                    break;
            }
            // The view is modified while the temporary settings file is in place. RestoreChanges
            // must follow immediately.
            CurrentView.Modify();

            // restore the settings file
            this.RestoreChanges();

            return Flag;
        }

        /// <summary>
        /// Moves the first drawing object to the picked point.
        /// </summary>
        /// <param name="AlignMethod"></param>
        /// <param name="DrawingObj"></param>
        /// <returns></returns>
        protected bool InitPickerPoint(Alignment AlignMethod, DrawingObject DrawingObj)
        {
            bool Flag = true;
            Text Text = null;
            MarkBase Mark = null;
            Symbol Symbol = null;

            RectangleBoundingBox oBbox = null;

            Tekla.Structures.Geometry3d.Point objInsPoint = null;
            if (DrawingObj is Text)
            {
                Text = DrawingObj as Text;
                oBbox = Text.GetAxisAlignedBoundingBox();
                objInsPoint = Text.InsertionPoint;
            }
            else if (DrawingObj is MarkBase)
            {
                Mark = DrawingObj as MarkBase;
                oBbox = Mark.GetAxisAlignedBoundingBox();
                objInsPoint = Mark.InsertionPoint;
            }
            else if (DrawingObj is Symbol)
            {
                Symbol = DrawingObj as Symbol;
                oBbox = Symbol.GetAxisAlignedBoundingBox();
                objInsPoint = Symbol.InsertionPoint;
            }

            // These cases mirror AlignMarkGridText without spacing. For Center and Middle, only
            // the relevant coordinate is copied from the picked reference.
            switch (AlignMethod)
            {
                case Alignment.Left:
                    this._CurWidth = objInsPoint.X - oBbox.UpperLeft.X;  //// refer to border line, not text itself
                    objInsPoint.X = this._AlignPointRef.X + this._CurWidth;
                    break;
                case Alignment.Center:
                    objInsPoint.X = this._AlignPointRef.X;  /// don't need recompute align point for it gets reverted.
                    break;
                case Alignment.Right:
                    this._CurWidth = oBbox.UpperRight.X - objInsPoint.X;
                    objInsPoint.X = this._AlignPointRef.X - this._CurWidth;
                    break;
                case Alignment.Top:
                    this._CurWidth = oBbox.UpperLeft.Y - objInsPoint.Y;  /// refer to border line, not insertion point of the text
                    objInsPoint.Y = this._AlignPointRef.Y - this._CurWidth;
                    break;
                case Alignment.Middle:
                    objInsPoint.Y = this._AlignPointRef.Y;  /// don't need recompute align point for it gets reverted.
                    break;
                case Alignment.Bottom:
                    this._CurWidth = oBbox.LowerLeft.Y - objInsPoint.Y;  /// refer to border line, not insertion point of the text
                    objInsPoint.Y = this._AlignPointRef.Y - this._CurWidth;
                    break;
                case Alignment.Vertical:
                    this._CurWidth = oBbox.LowerLeft.Y - objInsPoint.Y;      /// refer to border line, not text itself
                    // The first object's box edge is placed on the picked point, and its edge
                    // becomes the reference for the next object.
                    objInsPoint.Y = this._AlignPointRef.Y + this._CurWidth;

                    // assign lower left text point to reference point for aligning next text
                    if (Text != null)
                        this._AlignPointRef = Text.GetAxisAlignedBoundingBox().LowerLeft;
                    else if (Mark != null)
                        this._AlignPointRef = Mark.GetAxisAlignedBoundingBox().LowerLeft;

                    break;
                case Alignment.Horizontal:
                    this._CurWidth = oBbox.UpperRight.X - objInsPoint.X;  // refer to border line, not insertion point of the text
                    objInsPoint.X = this._AlignPointRef.X + this._CurWidth;

                    // assign upper right text point to reference point for aligning next text
                    if (Text != null)
                        this._AlignPointRef = Text.GetAxisAlignedBoundingBox().UpperRight;
                    else if (Mark != null)
                        this._AlignPointRef = Mark.GetAxisAlignedBoundingBox().UpperRight;

                    break;
            }
            DrawingObj.Modify();

            return Flag;
        }

        /// <summary>
        /// Rename file if temporary changes are needed.
        /// </summary>
        /// <returns></returns>
        private bool AliasChanges()
        {
            bool success = true;

            StreamWriter xWriter = null;
            string attributesDirectory = this.GetPathToModelAttributesDirectory();
                        
            try
            {
                FileInfo existingFile = new FileInfo(attributesDirectory + SettingsFileName);
                if (existingFile.Exists)
                {
                    // The existing settings file is copied aside first, overwriting any earlier
                    // backup, because CreateText below truncates it. RestoreChanges copies this
                    // backup back afterwards.
                    existingFile.CopyTo(attributesDirectory + SettingsBackupFileName, true);

                    xWriter = existingFile.CreateText();
                    xWriter.WriteLine(PayloadLoader.GetCachedString(9560));
                    xWriter.WriteLine(PayloadLoader.GetCachedString(9529));
                    xWriter.WriteLine(PayloadLoader.GetCachedString(9497));

                    // False tells RestoreChanges to restore the file from the backup copy instead
                    // of deleting it.
                    this._SettingsFileCreated = false;      // Exists, not created
                }
                else
                {
                    xWriter = existingFile.CreateText();
                    xWriter.WriteLine(PayloadLoader.GetCachedString(9560));
                    xWriter.WriteLine(PayloadLoader.GetCachedString(9529));
                    xWriter.WriteLine(PayloadLoader.GetCachedString(9497));

                    // True tells RestoreChanges that no user file existed before, so the temporary
                    // file is deleted rather than restored.
                    this._SettingsFileCreated = true;      // created, must be deleted after use
                }
            }
            catch
            {
                // Any failure makes InitPickerPoint return before it moves the view, so the first
                // view is not moved to the picked point.
                success = false;
            }
            finally
            {
                // The writer is closed in every case, so the settings file is not left locked
                // while Tekla Structures reads it during Modify.
                if (xWriter != null)
                {
                    xWriter.Flush();
                    xWriter.Close();
                }
            }
            return success;
        }

        /// <summary>
        /// Restore file if temporary changes were initiated.
        /// </summary>
        private void RestoreChanges()
        {
            string attributesDirectory = this.GetPathToModelAttributesDirectory();
            try
            {
                // Just delete the file created for the operation.
                if (this._SettingsFileCreated == true)
                { System.IO.File.Delete(attributesDirectory + SettingsFileName); }
                    
                // Pull back original before temporary changes.
                else if (this._SettingsFileCreated == false)
                {
                    FileInfo existingFile = new FileInfo(attributesDirectory + SettingsBackupFileName);
                    if (existingFile.Exists)
                    {
                        // The backup is copied back over the temporary file and then removed. A
                        // missing backup leaves the temporary file in place.
                        existingFile.CopyTo(attributesDirectory + SettingsFileName, true);
                        existingFile.Delete();
                    }
                }
            }
            catch (System.Exception)
            { }
        }

        /// <summary>
        /// Gets the path to the attributes directory of the model
        /// </summary>
        /// <returns>The path of the attributes directory</returns>
        public string GetPathToModelAttributesDirectory()
        {
            string path = "";
            try
            {
                Tekla.Structures.Model.Model CurrentModel = new Tekla.Structures.Model.Model();
                Tekla.Structures.Model.ModelInfo CurrentModelInfo = CurrentModel.GetInfo();
                // The path ends with a separator because callers append bare file names to it.
                path = CurrentModelInfo.ModelPath + @"\attributes\";
            }
            catch (System.Exception)
            {
                // On failure the path is empty, and the settings file names are then used as they
                // stand.
                path = "";
            }
            return path;
        }

        #endregion
    }
}
