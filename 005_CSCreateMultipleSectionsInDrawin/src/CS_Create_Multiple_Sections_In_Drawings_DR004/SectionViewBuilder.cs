/*
 * Builds a section view on the drawing sheet around the assembly of a chosen beam, using the
 * parameters held in a SectionMarker. PrepareSection takes the X and Y bounds of the assembly,
 * uses the cut depths as Z limits, and creates a view object with that box. The other public
 * methods then position the view, apply attributes and scale, and insert or modify it. All of them
 * act on the view stored in _view, so PrepareSection must run first. Two static-style helpers read
 * an option value from a text file and search for a view attributes file.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using pelnovel;
using drawings = Tekla.Structures.Drawing;
using View = Tekla.Structures.Drawing.View;
using Model = Tekla.Structures.Model.Model;

namespace CS_Create_Multiple_Sections_In_Drawings_DR004
{
    class SectionViewBuilder
    {
        #region Fileds

        /// <summary>
        /// Origin point of the section
        /// </summary>
        public Point OriginPoint;

        private View _view; //view
        private Drawing _drawing;
        private Model _model;
        /// <summary>
        /// Restriction box set in PrepareSection, used when the view is created, and set again in
        /// ApplyScale.
        /// </summary>
        private AABB _bbox; //box defining part
        ArrayList _partList;
        private double _dbOffset = 100;

        private string _sectionName;

        /// <summary>
        /// Source of every setting read by the properties: beam, base view, cut depths, scale and
        /// directions.
        /// </summary>
        public SectionMarker settings;

        public DrawingObjectEnumerator objectEnumerator;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="model">Model</param>
        /// <param name="drawing">Current drawing</param>
        /// <param name="section">Section creator params</param>
        public SectionViewBuilder(Model model, Drawing drawing, SectionMarker section)
		{
            this._drawing = drawing;
            this._model = model;
            this.settings = section;
            _partList = new ArrayList();
		}

		#endregion

		#region Properties

        /// <summary>
        /// Section's name
        /// </summary>
        public string ViewNameSuffix
        {
            get { return _sectionName; }
            set { _sectionName = value; }
        }

        public Beam SectionBeam
        {
            get { return settings.MainBeam; }
        }
        
        public View BaseView
        {
            get { return settings.CurrentView; }
        }

        /// <summary>
        /// Upper offset is the negative cut-plane depth and lower offset the positive one; both bound
        /// the box along the local Z axis.
        /// </summary>
        public double UpperOffset
        {
            get { return settings.CutPlaneDepthNegative; }
        }
        public double LowerOffset
        {
            get { return settings.CutPlaneDepthPositive; }
        }
        public double UserScale
        {
            get { return settings.UserScale; }
        }
        public ViewPlacingDirrection PlacingDirection
        {
            get { return settings.PlacingDirection; }
        }
        public SectionViewScanDirrection ScanDirection
        {
            get { return settings.ScanDirection; }
        }
        public TakeScaleFrom ScaleSource
        {
            get { return settings.ScaleSource; }
        }
        public string AttributesFile
        {
            get { return settings.AttributesFile; }
            set { settings.AttributesFile = value; }
        }

        #endregion


        #region Methods

        /// <summary>
        /// Calculates the section box and creates the view
        /// </summary>
        /// <returns>True if the view was created</returns>
        public bool PrepareSection()
        {
            // Only OriginPoint.X is read; the Y and Z of the section origin are always zero.
            bool ret = false;

            Point initPoint1 = new Point(OriginPoint.X, 0, 0);
            CoordinateSystem coordinateSystem;
            // The scan direction only flips the sign of the X axis (Z or -Z); the Y axis stays
            // global Y in both cases.
            if (ScanDirection == SectionViewScanDirrection.NEGATIVE)
            {
                coordinateSystem = new CoordinateSystem(
                        initPoint1,
                        new Vector(0.0, 0.0, -1.0),
                        new Vector(0.0, 1.0, 0.0));
            }
            else
            {
                coordinateSystem = new CoordinateSystem(
                        initPoint1,
                        new Vector(0.0, 0.0, 1.0),
                        new Vector(0.0, 1.0, 0.0));
            }

            SetPlane setPlane = new SetPlane(_model);
            setPlane.Begin(coordinateSystem);

            #region Find Boundary

            // find boundary parts
            Assembly assemblyTmp = SectionBeam.GetAssembly();

            pelnovel.Solid.AssemblySolid assemblySolid = new pelnovel.Solid.AssemblySolid(_model, assemblyTmp);

            // The box spans the assembly's minimum to maximum X and Y, and -LowerOffset to
            // UpperOffset in Z. For example, offsets of 200 and 150 give Z from -200 to 150.
            Point outPointResult = new Point(assemblySolid.MinimumPoint.X, assemblySolid.MinimumPoint.Y, -LowerOffset);
            Point outPointResult2 = new Point(assemblySolid.MaximumPoint.X, assemblySolid.MaximumPoint.Y, UpperOffset);

            _bbox = new AABB(outPointResult, outPointResult2);


            #endregion


            // The view is created while the plane set by Begin is active; End runs only
            // afterwards.
            ret = CreatedView(); // creat view on the drawing. It does not interte the modell

            setPlane.End();

            return ret;
        }
        public View GetSectionView()
        {
            return _view;
        }

        /// <summary>
        /// Always returns true once the constructor call and naming succeed.
        /// </summary>
        private bool CreatedView()
        {
            bool ret = false;


            CoordinateSystem cs = new CoordinateSystem(new Point(0, 0, 0),
                                                       new Vector(1, 0, 0), new Vector(0, 1, 0));
            Point point = new Point(0, 0, 0);
            // The axis points sit 100 units along X and Y. After both points and the origin are
            // mapped to global, P1 - point and P2 - point give the view's X and Y axes.
            Point P1 = new Point(100, 0, 0);
            Point P2 = new Point(0, 100, 0);

            TransformationPlane transPlane = new TransformationPlane(cs);
            Matrix matrix1 = transPlane.TransformationMatrixToGlobal;
            point = matrix1.Transform(point);
            P1 = matrix1.Transform(P1);
            P2 = matrix1.Transform(P2);

            CoordinateSystem cs1 = new CoordinateSystem(point, new Vector(P1 - point),
                                                        new Vector(P2 - point));


            // The view is placed on the drawing's sheet, using cs1 as both its view and display
            // coordinate system.
            ContainerView containerView = _drawing.GetSheet();


            if (AttributesFile.Length > 0)
                this._view = new View(containerView, cs1, cs1, this._bbox);
            else
            {
                this._view = new View(containerView, cs1, cs1, this._bbox);
            }

            // ViewNameSuffix must be set before PrepareSection, because ToUpper is called on it. A
            // suffix of "a" gives the name "VIEW_A-A".
            _view.Name = "VIEW_" + _sectionName.ToUpper() + "-" + _sectionName.ToUpper();



            ret = true;

            return ret;
        }
        public void MoveOrigin(Point newPoint)
        {
            // The origin change is not sent to the drawing here; it takes effect on a later
            // ModifyView or Insert.
            SetOrigin(newPoint, false);

        }
        public void SetOrigin(Point newPoint, bool modify)
        {
            drawings.View v = _view;
            Point vtemp = newPoint;

            v.Origin = vtemp;
            if (modify)
            {
                // Modify is called only when asked, so several changes can be batched into one
                // update.
                _view.Modify();
            }

        }
        public void ModifyView()
        {        
            _view.Modify();
        }
        public void SetFrameOrigin(Point newPoint)
        {
            // Selects the view, sets the frame origin from the point's coordinates as a vector,
            // then commits the change at once.
            this._view.Select();
            this._view.FrameOrigin = new Vector(newPoint);
            this._view.Modify();
        }
        /// <summary>
        /// Returns the text that follows optionName on the first line of the file whose first
        /// space-separated word is optionName. It returns an empty string when the model is not
        /// connected, the file is missing, or no line matches.
        /// </summary>
        public static string ReadAttributeValue(Model model,string filePath,string optionName)
        {
            string value = string.Empty;

            // The loop body runs at most once because of the break at its end; it serves as a
            // guarded block.
            while (model.GetConnectionStatus() && File.Exists(filePath))
            {
                StreamReader sr = new StreamReader(filePath);
                try
                {
                    bool retFlag = true;
                    string line;

                    while (retFlag && sr.Peek() > (-1))
                    {
                        line = sr.ReadLine();

                        // Contains is only a quick filter. The exact match is the first token, so
                        // a line "xscale 2" does not match "scale".
                        if (line.Contains(optionName))
                        {
                            string[] parts = line.Split(' ');
                            if (parts.Length >= 2 && parts[0].Equals(optionName))
                            {
                                // The remaining tokens are joined with single spaces. "scale 1 20"
                                // gives "1 20", and "scale  20" (two spaces) gives " 20", because
                                // Split keeps the empty token.
                                for (int j = 1; j < parts.Length; ++j)
                                {
                                    value += parts[j];

                                    if (j < parts.Length - 1)
                                        value += ' ';
                                }
                                sr.Close();
                                retFlag = false;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Read errors are shown to the user, and whatever value was gathered so far is
                    // still returned.
                    MessageBox.Show(e.Message);
                }
                finally
                {
                    sr.Close();
                }

                break;
             }

            if (value.Equals(string.Empty))
                value = string.Empty;

            return value;
        }
        /// <summary>
        /// Looks for the view attributes file "fileName.vi". The model folder is tried first, then
        /// the folder lists from the advanced options.
        /// </summary>
        public bool FindAttributesFile(Model model, string fileName, string optionToLook, bool errorMessage, ref string outPath)
        {
            bool ret = false;

            string optionValue = fileName + MainForm.DrawingViewAttributeFileExtension;

            string modelPath = model.GetInfo().ModelPath;

            // Adds a trailing backslash so that "attributes\" can be appended directly.
            if (modelPath[(modelPath.Length - 1)] != '\\')
                modelPath += '\\';

            // First Check model dir
            string tmpFN = modelPath + "attributes\\"  + optionValue;
            ret = File.Exists(tmpFN);
            if (ret)
            {
                outPath = tmpFN;
            }
            else
            {
                StringBuilder searchPath = new StringBuilder();
                
                // Second, advanced options - TeklaStructuresDatabase.UDA
                TeklaStructuresSettings.GetAdvancedOption("XS_UDA_DATABASES", ref modelPath);
                searchPath.Append(modelPath + ";");

                // Third, advanced options - UserDefinedAttributesPath
                TeklaStructuresSettings.GetAdvancedOption("XS_USER_DEFINED_ATTRIBUTES_PATH", ref modelPath);
                searchPath.Append(modelPath + ";");

                // Forth, advanced options - DrawingAttributes
                TeklaStructuresSettings.GetAdvancedOption("XS_DRAWING_ATTRIBUTES_PATH", ref modelPath);
                searchPath.Append(modelPath + ";");

                modelPath = searchPath.ToString();
                // RemoveEmptyEntries drops the gaps left by empty options or doubled separators.
                string[] paths =  modelPath.Split(
                       new char[] { ';' },
                           StringSplitOptions.RemoveEmptyEntries);

                foreach (string path1 in paths)
                {

                    modelPath = path1.Trim();

                    if (modelPath.Length > 0)
                    {
                        // Each folder is trimmed and given a trailing backslash. Its "attributes"
                        // subfolder is checked, and the first folder holding the file wins.
                        if (modelPath[(modelPath.Length - 1)] != @"\"[0])
                            modelPath += @"\";

                        tmpFN = modelPath + "attributes" + @"\" + optionValue;
                        ret = File.Exists(tmpFN);
                        if (ret)
                        {
                            outPath = tmpFN;
                            break;
                        }
                    }
                }

            }
            // The message is shown only after both the model folder and every configured folder
            // have failed.
            if (!ret && errorMessage)
            {
                MessageBox.Show("Can't find attributes file");
            }

            return ret;
        }
        /// <summary>
        /// Apply view attributes to the created view
        /// </summary>
        public void LoadAttributesAndInsert()
        {
            View.ViewAttributes ViewAttributes = new View.ViewAttributes();
            // The attributes are loaded by name into the view's current attributes, and the view
            // is then inserted into the drawing.
            _view.Attributes.LoadAttributes(AttributesFile);
            _view.Insert();
        }
        /// <summary>
        /// Removes parts that are not in the connected parts list
        /// </summary>
        /// <returns>True if any part was removed</returns>
        public bool RemoveUnselectedObjects()
        {
            bool ret = false;

            DrawingObjectEnumerator doe = _view.GetAllObjects();

            while (doe.MoveNext())
            {
                drawings.Part p = doe.Current as drawings.Part;

                if (p == null)
                    continue;

                bool skip = false;
                foreach (Identifier i in settings.ConnectedParts)
                {

                    if (i.Equals(p.ModelIdentifier))
                    {
                        skip = true;
                    }
                }

                if (skip)
                    continue;

                p.Delete();

                ret = true;
            }

            return ret;

        }
        public void ApplyScale()
        {
            // With "manual", the base view is selected first; otherwise the attributes file is
            // applied directly.
            if (AttributesFile == "manual")
            {
                CheckAttributesFile(BaseView);
            }
            else
            {
                CheckAttributesFile();
            }

            // Scale is set after the attributes are applied, so it overrides any scale from the
            // file. Other ScaleSource values keep the scale the view already has.
            switch (ScaleSource)
            {
                case TakeScaleFrom.BASE_VIEW:
                    this._view.Attributes.Scale = BaseView.Attributes.Scale;
                    break;
                case TakeScaleFrom.USER_VALUE:
                    // A user scale of 0 falls back to the base view's scale.
                    if (UserScale == 0)
                    {
                        this._view.Attributes.Scale = BaseView.Attributes.Scale;
                    }
                    else
                    {
                        this._view.Attributes.Scale = UserScale;
                    }
                    break;
            }

            // The restriction box is set again after the attributes may have been replaced.
            this._view.RestrictionBox = _bbox;
        }
        public void InsertView()
        {
            _view.Insert();

        }
        /// <summary>
        /// Selects the base view and applies the attributes file
        /// </summary>
        /// <param name="baseView">baseview</param>
        private void CheckAttributesFile(View baseView)
        {
            // When baseView is null, nothing is selected and no attributes file is applied.
            if (baseView != null)
            {
                settings.SelectView(baseView);
                CheckAttributesFile();
            }
        }

        private void CheckAttributesFile()
        {
            if (AttributesFile.Length > 0)
            {
                string foundPath = string.Empty;
                // Searching with errorMessage set to true shows a message when the file is not
                // found. The found path is not used afterwards; LoadAttributes is given the
                // attributes file name.
                bool found = FindAttributesFile(this._model, AttributesFile, "XS_DRAWING_ATTRIBUTES_PATH", true, ref foundPath);

                if (found)
                {
                    View.ViewAttributes nAttributes = new View.ViewAttributes();
                    // The view's attributes are replaced only when loading succeeds. Fixed placing
                    // and undeformed display are then forced on, whatever the file says.
                    if (nAttributes.LoadAttributes(AttributesFile))
                    {
                        this._view.Attributes = nAttributes;
                        this._view.Attributes.FixedViewPlacing = true;
                        this._view.Attributes.UndeformedView = true;
                    }
                }
            }
        }

        #endregion
    }
}
