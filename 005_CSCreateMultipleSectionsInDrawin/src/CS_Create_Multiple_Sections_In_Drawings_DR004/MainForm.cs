/*
 * Runs a Tekla Structures dialog that gathers section-mark settings, lists view attribute files
 * and preview bitmaps from the Tekla folders, and turns picked drawing points into sections. Load
 * sets the language and localization files. Shown then calls FillAllContent, which needs working
 * model and drawing connections before it fills the combo boxes, and the application exits if any
 * step fails. "Pick points" starts a background thread that runs PointPicker. Points and their
 * view reach AddPoints, which is wrapped in addPickedPointDelegate; it collects them in pointList
 * and passes them with the current settings to SectionMarker. When the form closes or Tekla
 * Structures exits, a running picker thread is aborted, and on FormClosing the exit event is
 * unregistered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using DrawingHandler = Tekla.Structures.Drawing.DrawingHandler;
using Model = Tekla.Structures.Model.Model;
using ModelEvents = Tekla.Structures.Model.Events;
using Point = Tekla.Structures.Geometry3d.Point;
using View = Tekla.Structures.Drawing.View;

namespace CS_Create_Multiple_Sections_In_Drawings_DR004
{
    public class MainForm : Form
    {
        #region Variables

        /// <summary>
        /// Public instance whose Language and translation file are set in the Load handler, next to
        /// the shared LocalizeForm.Localization.
        /// </summary>
        public Localization Localization;
        /// <summary>
        /// Created by CreateAndCheckConnectionToTS; GetPathToModelAttributesDirectory reads it, so
        /// the connection must be made before attribute folders are listed, as FillAllContent does.
        /// </summary>
        private Model ts_Model;
        private DrawingHandler ts_DrawingHandler;
        /// <summary>
        /// Script object passed to the constructor and exposed read-only through the Akit property.
        /// </summary>
        private Tekla.Technology.Akit.IScript Akit_;
        private const string m_bitmapUrlDepth = "cs_dr004_depth_dimension.bmp";
        /// <summary>
        /// File name appended straight to the bitmaps directory path in FillPagePoints to load the
        /// logo.
        /// </summary>
        private const string m_bitmapUrlLogo = "cs_rentalin_logo.bmp";
        private TeklaControls.TeklaSaveLoadControl m_TeklaSaveLoadControl5;
        private Bitmap[] m_picturesControlArray;
        /// <summary>
        /// Size of each section-mark preview: it sets the combo item height (93), the combo width
        /// (290 + 23 = 313) and the size of the fallback text bitmaps.
        /// </summary>
        private Size m_pictureSize = new Size(290, 93);
        /// <summary>
        /// Preview files for the section-mark combo; the position of each entry is the style index
        /// that AddPoints passes to SectionMarker.
        /// </summary>
        private string[] m_picturesUrlArray = new[]
                                                        {
                                                            "cs_create_dimensions_in_all_drawings_dwg_preview_1.bmp",
                                                            "cs_create_dimensions_in_all_drawings_dwg_preview_2.bmp",
                                                            "cs_create_dimensions_in_all_drawings_dwg_preview_3.bmp",
                                                            "cs_create_dimensions_in_all_drawings_dwg_preview_4.bmp"
                                                        };
        /// <summary>
        /// Fallback texts paired by index with m_picturesUrlArray; the text at index i is drawn
        /// when preview i cannot be loaded.
        /// </summary>
        private string[] m_picturesStringArray = new[]
                                                                {
                                                                    "cs_create_dimensions_in_all_drawings_dwg_text_2.bmp",
                                                                    "cs_create_dimensions_in_all_drawings_dwg_text_1.bmp",
                                                                    "cs_create_dimensions_in_all_drawings_dwg_text_3.bmp",
                                                                    "cs_create_dimensions_in_all_drawings_dwg_text_4.bmp"
                                                                };
        /// <summary>
        /// Invoked from the TeklaStructuresExit handler registered in the constructor.
        /// </summary>
        public CloseDialog closeDialogDelegate;
        public ModelEvents TSEvents;
        /// <summary>
        /// Set true only after the exit event has been registered; FormClosing unregisters only
        /// when it is true, and CloseMyDialog clears it first.
        /// </summary>
        private bool callFromAkit = false;
        /// <summary>
        /// Points gathered from the picker; each Pick click clears it, and AddPoints only appends,
        /// so one pick session accumulates across calls.
        /// </summary>
        private List<Point> pointList;
        public AddPickedPoint addPickedPointDelegate;
        /// <summary>
        /// Backing field of pointsPickerThread; holding it lets the click handler refuse to start a
        /// second picker while one is alive.
        /// </summary>
        private Thread pickerThread;
        /// <summary>
        /// Extension used to find view attribute files; GetAttributeFilesNames strips it from the
        /// names shown in the combo.
        /// </summary>
        public const string DrawingViewAttributeFileExtension = ".vi";

        #endregion Variables

        #region Controls

        private IContainer components = null;
        private TabControl tabControl_main;
        private TabPage tabPage_points;
        private TabPage tabPage_help;
        private Button cancelButton;
        private Button pointSelectionButton;
        private Label label_version;
        private Label label_build;
        private PictureBox pictureBox_help;
        private ComboBox comboBox_sectionMarkStyle;
        private Label label_minus;
        private Label label_plus;
        private TextBox textBox_minus;
        private TextBox textBox_plus;
        private PictureBox pictureBox_cs_logo;
        private Label label_attributeFile;
        private ComboBox comboBox_findMacrosinProgramFolder;
        private Label label_depthText;
        private ComboBox comboBox_depthStringStyle;
        private TextBox textBox_prefixString;
        private TextBox textBox_depthDimensionAttributeString;
        private Label label_nextLetter;
        private CheckBox checkBox_depthDimensionUsesAttribFile;
        private CheckBox checkBox_autoDisableSelectedPoints;
        private CheckBox checkBox_ignoreDoubles;
        private Label label_version_csLibserver_protected;
        private Label label_libraryServer;
        private Label label_tsVersion;

        #endregion Controls

        #region Delegates

        /// <summary>
        /// Signature of CloseMyDialog, used so the Tekla exit event can close this dialog.
        /// </summary>
        public delegate void CloseDialog();

        /// <summary>
        /// Signature of AddPoints: the points picked plus the drawing view they belong to.
        /// </summary>
        public delegate void AddPickedPoint(List<Point> pickedPoints, View pickedView);

        #endregion Delegates

        #region Constructor and destructor

        /// <summary>
        /// Builds the controls, sets up localization and window position, stores the script object,
        /// then tries to hook the Tekla exit event.
        /// </summary>
        public MainForm(Tekla.Technology.Akit.IScript akit_in)
        {
            InitializeComponent();
            Localization = new Localization();
            new pelnovel.UIPosition(this);

            // Seeds the start-letter box, which AddPoints later overwrites with the next free
            // letter.
            textBox_depthDimensionAttributeString.Text = pelnovel.Constants.m_defaultTeklaSettingsMapUrl;

            Akit_ = akit_in;
            pointList = new List<Point>();
            addPickedPointDelegate = new AddPickedPoint(AddPoints);

            // If creating or registering ModelEvents throws, the error is swallowed and
            // callFromAkit stays false, so FormClosing will not try to unregister.
            try
            {
                closeDialogDelegate = new CloseDialog(CloseMyDialog);
                TSEvents = new ModelEvents();
                // When Tekla Structures shuts down, CloseMyDialog runs and aborts the picker and
                // exits the application.
                TSEvents.TeklaStructuresExit += delegate { closeDialogDelegate.Invoke(); };
                TSEvents.Register();
                callFromAkit = true;
            }
            catch { }
        }

        #endregion Constructor and destructor

        #region Properties

        public Tekla.Technology.Akit.IScript Akit
        {
            get
            {
                return Akit_;
            }
        }

        /// <summary>
        /// Exposes the picker thread; only this class and derived classes can replace it.
        /// </summary>
        public Thread pointsPickerThread
        {
            get
            {
                return pickerThread;
            }
            protected set
            {
                pickerThread = value;
            }
        }

        #endregion Properties

        #region AKIT_Methods

        /// <summary>
        /// The parameter shadows the field, hence this.pointList. A null view ignores the call.
        /// Each incoming point is added as a new Point, and the whole accumulated list goes to
        /// ProcessSections every time, so a first call with 2 points and a second with 3 hand it 2
        /// and then 5 points.
        /// </summary>
        public void AddPoints(List<Point> pointList, View pickedView)
        {
            if (pickedView != null)
            {
                foreach (Point point in pointList)
                {
                    Point newPoint = new Point(point);
                    this.pointList.Add(newPoint);
                }

                int pointCount = this.pointList.Count;
                if (pointCount > 0)
                {
                    // Reads every setting at call time: mark style index, plus and minus depth
                    // texts, depth text style index, prefix, selected attribute file name, start
                    // letter text and the three check boxes.
                    SectionMarker sectionParametersData = new SectionMarker(comboBox_sectionMarkStyle.SelectedIndex,
                                               textBox_plus.Text, textBox_minus.Text, comboBox_depthStringStyle.SelectedIndex,
                                               textBox_prefixString.Text, (string)comboBox_findMacrosinProgramFolder.SelectedItem,
                                               textBox_depthDimensionAttributeString.Text, checkBox_autoDisableSelectedPoints.Checked,
                                               checkBox_depthDimensionUsesAttribFile.Checked, checkBox_ignoreDoubles.Checked);
                    // The marker gets this form as owner before processing.
                    sectionParametersData.OwnerForm = this;
                    sectionParametersData.ProcessSections(true, this.pointList, pickedView);

                    // Writes the marker's next letter back in upper case, so the next run
                    // continues the lettering from there.
                    textBox_depthDimensionAttributeString.Text = sectionParametersData.NextLetter.ToUpper();
                }
            }
        }

        /// <summary>
        /// Shows a modal message box owned by this form, using the form title as caption.
        /// </summary>
        public void ShowMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            MessageBox.Show(this, text, this.Text, buttons, icon);
        }

        /// <summary>
        /// Order matters: connection first, then the combo boxes, which need the model path for
        /// attribute folders, then the save/load control. Any false return makes the Shown handler
        /// exit the application.
        /// </summary>
        private bool FillAllContent()
        {
            if (CreateAndCheckConnectionToTS() == false)
            {
                System.Windows.Forms.DialogResult dlgResult = MessageBox.Show(this,
                                     "Cannot connect to Tekla Structures.", this.Text,
                                     MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            if (FillPagePoints() == false)
            {
                return false;
            }

            // custom save and open
            string teklaLanguage = TeklaControls.Language.GetTeklaStructuresLanguage();
            // Save/load control created at run time for this dialog name and the current Tekla
            // language, docked at the top, and added only after the fields are filled.
            m_TeklaSaveLoadControl5 = new TeklaControls.TeklaSaveLoadControl("CS_Create_Multiple_Sections_In_Drawings_DR004",
                                                                             teklaLanguage);
            m_TeklaSaveLoadControl5.Dock = System.Windows.Forms.DockStyle.Top;
            m_TeklaSaveLoadControl5.Name = "teklaSaveLoadControl1";
            m_TeklaSaveLoadControl5.TabIndex = 1;
            Controls.Add(m_TeklaSaveLoadControl5);
            m_TeklaSaveLoadControl5.InitializeFileList();

            // Logo
            label_version.Text = LocalizeForm.Localization.GetText("Version: ") + "1.0.0.0";
            // Help tab label showing the Tekla Structures version from the constants helper.
            label_tsVersion.Text = pelnovel.Constants.GetTSVersion();

            return true;
        }

        /// <summary>
        /// Fills mark styles, then attribute files; either failure stops here. The logo is
        /// optional: an empty bitmaps path skips it and a load failure hides the picture box.
        /// </summary>
        private bool FillPagePoints()
        {
            if (FillTabDimensionStyles() == false)
                return false;

            if (FillTabPointsStyles() == false)
            {
                return false;
            }

            // Index 0 is "No depth text"; changing the selection fires
            // comboBoxDepthText_SelectedValueChanged, which disables the prefix box.
            comboBox_depthStringStyle.SelectedIndex = 0;

            // Create image from bitmap in TEKLA LIBRARY_BITMAPS folder
            string path = GetPathToTeklaBitmapsDirectory();
            if (path != string.Empty)
            {
                try
                {
                    Bitmap bitmap = CreateBitmapObjectFromAbsolutePathBitmap(path, m_bitmapUrlLogo);

                    // Update visible
                    pictureBox_cs_logo.Image = bitmap;
                    pictureBox_cs_logo.Visible = true;
                }
                catch (Exception)
                {
                    // Not exist
                    pictureBox_cs_logo.Visible = false;
                    pictureBox_cs_logo.Image = null;
                }
            }

            return true;
        }

        /// <summary>
        /// Loads the preview bitmaps first; a null array aborts. The combo holds the file names as
        /// items, but owner drawing shows the bitmap with the same index instead of the text.
        /// </summary>
        private bool FillTabDimensionStyles()
        {
            m_picturesControlArray = CreatePictureBoxArrayBitmaps(m_picturesUrlArray,
                                                                        m_pictureSize,
                                                                       m_picturesStringArray);
            if (m_picturesControlArray == null)
                return false;

            // Fill combobox
            comboBox_sectionMarkStyle.Items.AddRange(m_picturesUrlArray);

            // Set DrawMode to draw own item
            comboBox_sectionMarkStyle.DrawMode = DrawMode.OwnerDrawFixed;
            comboBox_sectionMarkStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_sectionMarkStyle.ItemHeight = m_pictureSize.Height;
            // Width is the picture width plus 23 pixels, e.g. 290 + 23 = 313, leaving room for the
            // drop-down arrow.
            comboBox_sectionMarkStyle.Size = new Size(m_pictureSize.Width + 23, comboBox_sectionMarkStyle.Size.Height);
            // With one visible slot per style (4), the list opens without a scroll bar.
            comboBox_sectionMarkStyle.MaxDropDownItems = m_picturesUrlArray.Length;

            comboBox_sectionMarkStyle.Text = string.Empty;

            // Select first
            comboBox_sectionMarkStyle.SelectedIndex = 0;

            return true;
        }

        /// <summary>
        /// Final order: the none entry at 0, the default depth attribute next if it was found, then
        /// the rest alphabetically. Found {"b", "a", default} becomes {none, default, "a", "b"}.
        /// Only an exception during listing fails; finding no files still succeeds with just the
        /// none entry.
        /// </summary>
        private bool FillTabPointsStyles()
        {
            // Get all attribute filenames
            List<string> attributeFileNames = new List<string>();
            bool res = GetAttributeFilesNames(DrawingViewAttributeFileExtension, attributeFileNames);

            if (res == false)
            {
                ShowMessageBox(LocalizeForm.Localization.GetText("No attribute file found.") + pelnovel.Constants.stringNewLineChar,
                               MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            // Sort alphabetical
            attributeFileNames.Sort();

            // Move default to the front
            if (attributeFileNames.Contains(pelnovel.Constants.m_defaultTeklaAttributeUsedToShowDepth))
            {
                attributeFileNames.Remove(pelnovel.Constants.m_defaultTeklaAttributeUsedToShowDepth);
                attributeFileNames.Insert(0, pelnovel.Constants.m_defaultTeklaAttributeUsedToShowDepth);
            }

            // Move NONE (no attribute) to position 0
            attributeFileNames.Insert(0, pelnovel.Constants.stringNoneAttribute);
            // The array order is the order the user sees and the item AddPoints reads via
            // SelectedItem.
            string[] arrayFiles = attributeFileNames.ToArray();

            // Fill combobox
            comboBox_findMacrosinProgramFolder.Items.AddRange(arrayFiles);

            // Select first
            comboBox_findMacrosinProgramFolder.SelectedIndex = 0;

            return true;
        }

        /// <summary>
        /// Builds one bitmap per URL. A missing file is replaced by a text bitmap with a warning;
        /// if even that fails, an error is shown and null is returned, which stops
        /// FillTabDimensionStyles.
        /// </summary>
        private Bitmap[] CreatePictureBoxArrayBitmaps(string[] arrayUrls, Size pictureSize, string[] arrayTextsImages)
        {
            Bitmap[] arrayBitmaps;

            // Create bitmaps from URLs
            string path = GetPathToTeklaBitmapsDirectory();
            if (path == null)
            {
                System.Windows.Forms.DialogResult dlgResult = MessageBox.Show(LocalizeForm.Localization.GetText("Unable to get Tekla Lib Folder from environment settings.") + pelnovel.Constants.stringNewLineChar,
                                     this.Text,
                                     MessageBoxButtons.OK, MessageBoxIcon.Error);

                return null;
            }

            // Initialize
            arrayBitmaps = new Bitmap[arrayUrls.Length];

            for (int i = 0; i < arrayUrls.Length; i++)
            {
                try
                {
                    arrayBitmaps[i] = CreateBitmapObjectFromAbsolutePathBitmap(path, arrayUrls[i]);
                }
                catch (Exception)
                {
                    // Create blank bitmap with text
                    arrayBitmaps[i] = CreateBitmapObjectWithString(pictureSize, arrayTextsImages[i]);
                    if (arrayBitmaps[i] == null)
                    {
                        System.Windows.Forms.MessageBox.Show(LocalizeForm.Localization.GetText("Unable to find bitmap file.") +
                                                            pelnovel.Constants.stringNewLineChar + path +
                                                            arrayUrls[i], this.Text,
                                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(LocalizeForm.Localization.GetText("Unable to find bitmap file.") +
                                                            pelnovel.Constants.stringNewLineChar + path +
                                                            arrayUrls[i], this.Text,
                                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

            return arrayBitmaps;
        }

        /// <summary>
        /// The directory path and file name are joined by plain concatenation. The colour of the
        /// top-left pixel becomes transparent. A missing or unreadable file throws, and callers
        /// catch it.
        /// </summary>
        private Bitmap CreateBitmapObjectFromAbsolutePathBitmap(string path, string bitmapName)
        {
            Bitmap bitmap = Image.FromFile(path + bitmapName) as Bitmap;
            bitmap.MakeTransparent(bitmap.GetPixel(0, 0));

            return bitmap;
        }

        /// <summary>
        /// Draws the text in black on a white 24-bit bitmap using the form's font, then makes the
        /// top-left (white) colour transparent. Returns null if any step throws.
        /// </summary>
        private Bitmap CreateBitmapObjectWithString(Size pictureSize, string textPicture)
        {
            Bitmap bitmap = null;

            try
            {
                // Without transparency
                bitmap = new Bitmap(pictureSize.Width, pictureSize.Height,
                                        PixelFormat.Format24bppRgb);
                Graphics graphics = Graphics.FromImage(bitmap);
                // white background
                graphics.FillRectangle(Brushes.White, new Rectangle(0, 0, bitmap.Size.Width, bitmap.Size.Height));
                // text
                graphics.DrawString(textPicture, Font, new SolidBrush(Color.Black), new RectangleF(0, 0, bitmap.Size.Width, bitmap.Size.Height));
                graphics.Dispose();
                bitmap.MakeTransparent(bitmap.GetPixel(0, 0));
            }
            catch (Exception)
            {
                // Not found
                bitmap = null;
            }

            return bitmap;
        }

        /// <summary>
        /// Clears both handles, then creates the model and drawing handlers; both must report a
        /// connection for true. An exception also yields false, and handles created before the
        /// failure stay assigned.
        /// </summary>
        public bool CreateAndCheckConnectionToTS()
        {
            bool totalCreation = true;

            try
            {
                ts_Model = null;
                ts_DrawingHandler = null;

                // First create Model and .dll are loaded from person's local folder
                ts_Model = new Tekla.Structures.Model.Model();
                bool modelTSConnection = ts_Model.GetConnectionStatus();

                // Next DrawingHandler
                ts_DrawingHandler = new Tekla.Structures.Drawing.DrawingHandler();
                bool drawingsTSConnection = ts_DrawingHandler.GetConnectionStatus();

                // Any of them is not available
                if (modelTSConnection == false || drawingsTSConnection == false)
                {
                    totalCreation = false;
                }
            }
            catch (Exception)
            {
                totalCreation = false;
            }

            return totalCreation;
        }

        /// <summary>
        /// Reads the user programs advanced option, swaps the ROOT marker for the VARIABLE marker
        /// and appends the macros folder suffix. An unset option, an empty value or an exception
        /// gives an empty string.
        /// </summary>
        public string GetPathToTeklaMacroDirectory()
        {
            string attributeValue = string.Empty;
            try
            {
                bool teklaResult = Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(pelnovel.Constants.m_UserProgramsDirectoryEnvironmentVariableName,
                                                    ref attributeValue);
                if (teklaResult)
                {
                    if (attributeValue != string.Empty)
                    {
                        // Replace from shared ROOT (as 2016) to internal VARIABLE (as 2017)
                        attributeValue = attributeValue.Replace(pelnovel.Constants.ROOT, pelnovel.Constants.VARIABLE);
                        attributeValue += pelnovel.Constants.stringMacros;
                    }
                    else
                    {
                        attributeValue = string.Empty;
                    }
                }
                else
                {
                    attributeValue = string.Empty;
                }
            }
            catch (Exception)
            {
                attributeValue = string.Empty;
            }

            return attributeValue;
        }

        /// <summary>
        /// Same pattern as the macro path, but without the ROOT replacement; the bitmaps suffix is
        /// appended only to a non-empty option value.
        /// </summary>
        public string GetPathToTeklaBitmapsDirectory()
        {
            string attributeValue = string.Empty;
            try
            {
                bool teklaResult = Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(pelnovel.Constants.m_UserFilesLibraryDirectoryEnvironmentVariableName,
                                                        ref attributeValue);
                if (teklaResult)
                {
                    if (attributeValue != string.Empty)
                    {
                        attributeValue += pelnovel.Constants.stringBitmaps;
                    }
                    else
                    {
                        attributeValue = string.Empty;
                    }
                }
                else
                {
                    attributeValue = string.Empty;
                }
            }
            catch (Exception)
            {
                attributeValue = string.Empty;
            }

            return attributeValue;
        }

        /// <summary>
        /// Model path plus the attributes suffix; any exception, including an unset ts_Model, gives
        /// an empty string.
        /// </summary>
        public string GetPathToModelAttributesDirectory()
        {
            string attributeValue = string.Empty;
            try
            {
                Tekla.Structures.Model.ModelInfo modelInfo = ts_Model.GetInfo();
                attributeValue = modelInfo.ModelPath + pelnovel.Constants.stringAttributes;
            }
            catch (Exception)
            {
                attributeValue = string.Empty;
            }

            return attributeValue;
        }

        /// <summary>
        /// Folders are scanned in the order GetAttributeFilesDirectories gives, so a name found in
        /// several folders is listed once, from the first. Missing folders are skipped. An
        /// exception returns false, but names added before it stay in the list.
        /// </summary>
        public bool GetAttributeFilesNames(string attributeFileExtension, List<string> attributeFileNames)
        {
            bool res = true;
            List<string> attributeFilesDirectories = GetAttributeFilesDirectories();

            try
            {
                for (int index = 0; index < attributeFilesDirectories.Count; index++)
                {
                    DirectoryInfo folder = new DirectoryInfo(attributeFilesDirectories[index]);
                    if (folder.Exists)
                    {
                        // The wildcard match is filtered again below: the extension must end the
                        // name and be its first occurrence. "plan.vi": 7 − 3 = 4 = IndexOf, giving
                        // "plan". "a.vi.vi": IndexOf is 1, not 4, so it is skipped.
                        FileInfo[] files = folder.GetFiles(pelnovel.Constants.m_regularExpAllChars + attributeFileExtension);
                        foreach (FileInfo myFile in files)
                        {
                            bool endsWithExtension = myFile.Name.EndsWith(attributeFileExtension);
                            int extensionIndex = myFile.Name.IndexOf(attributeFileExtension, 0);
                            // Empty (zero-byte) files are never listed.
                            if (myFile.Length > 0)
                            {
                                if (endsWithExtension && myFile.Name.Length - attributeFileExtension.Length == extensionIndex)
                                {
                                    string subName = myFile.Name.Substring(0, extensionIndex);
                                    if (subName.Length > 0 && !attributeFileNames.Contains(subName))
                                        attributeFileNames.Add(subName);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                res = false;
            }

            return res;
        }

        /// <summary>
        /// Priority order: model attributes folder, then project, firm and system folders. The
        /// model path is always added; duplicate checks happen only for the Tekla option folders.
        /// </summary>
        public List<string> GetAttributeFilesDirectories()
        {
            List<string> attributeFilesDirectories = new List<string>();

            // First priority to model folder
            attributeFilesDirectories.Add(GetPathToModelAttributesDirectory());

            // Attributes folder as defined in Settings->Advanced Options: XS_PROJECT, XS_FIRM and XS_SYSTEM (in this order)
            GetTeklaSystemDirectories(attributeFilesDirectories, pelnovel.Constants.m_UserProjectDirectoryEnvironmentVariableName);
            GetTeklaSystemDirectories(attributeFilesDirectories, pelnovel.Constants.m_UserFirmDirectoryEnvironmentVariableName);
            GetTeklaSystemDirectories(attributeFilesDirectories, pelnovel.Constants.m_UserSystemDirectoryEnvironmentVariableName);

            return attributeFilesDirectories;
        }

        /// <summary>
        /// An option may hold several folders separated by ';'. Empty entries are dropped and a
        /// path already in the list, by exact string match, is not added again.
        /// </summary>
        public void GetTeklaSystemDirectories(List<string> directoriesList, string teklaVariableName)
        {
            string attributeValue = string.Empty;
            bool teklaResult = Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(teklaVariableName,
                                                ref attributeValue);

            if (teklaResult && attributeValue != string.Empty)
            {
                // Replace from shared ROOT (as 2016) to internal VARIABLE (as 2017)
                attributeValue = attributeValue.Replace(pelnovel.Constants.ROOT, pelnovel.Constants.VARIABLE);

                string[] tekla_folder_paths = attributeValue.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                // Get list of directories
                foreach (string folder_path in tekla_folder_paths)
                {
                    if (!directoriesList.Contains(folder_path))
                    {
                        directoriesList.Add(folder_path);
                    }
                }
            }
        }

        /// <summary>
        /// Draws the bitmap for the item index. Indexes outside the array, including −1 when
        /// nothing is selected, draw nothing. The edit portion and disabled state get only the
        /// image plus a focus rectangle.
        /// </summary>
        private void DrawComboBoxItemPicture(DrawItemEventArgs e, Bitmap[] bitmaps)
        {
            if (e.Index < 0 || e.Index >= bitmaps.Length)
            {
                return;
            }

            if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled ||
                (e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
            {
                e.Graphics.DrawImageUnscaled(bitmaps[e.Index], e.Bounds);
                if ((e.State & DrawItemState.Focus) == DrawItemState.Focus)
                {
                    e.DrawFocusRectangle();
                }
            }
            else
            {
                e.Graphics.DrawImageUnscaled(bitmaps[e.Index], e.Bounds);
                // List items get a one-pixel outline in the item back colour, which is the
                // highlight colour for the hovered item. Width − 1 and Height − 1 keep the
                // rectangle inside the bounds.
                e.Graphics.DrawRectangle(new Pen(e.BackColor), e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
            }
        }

        /// <summary>
        /// Runs on the picker thread: hands this form to a PointPicker and starts picking.
        /// </summary>
        private void DealWithPointPicker()
        {
            PointPicker pointPicker = new PointPicker(this);
            pointPicker.PickSectionPoints();
        }

        #endregion AKIT_Methods

        #region "Event Handlers"

        /// <summary>
        /// The list is emptied before the alive check, so a click during picking still clears it; a
        /// new thread starts only if none exists or the previous one has finished.
        /// </summary>
        private void pointSelectionButton_Click(object sender, EventArgs e)
        {
            if (pointList != null)
            {
                pointList.Clear();
            }

            if (pointsPickerThread != null)
            {
                if (pointsPickerThread.IsAlive)
                {
                    return;
                }
            }

            pointsPickerThread =
              new Thread(new ThreadStart(DealWithPointPicker));
            pointsPickerThread.Start();
        }

        /// <summary>
        /// Application.Exit closes the form, so Connecting_FormClosing still runs its clean-up.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Localizes again after filling, so text on content added at run time, such as the
        /// save/load control, is translated too; a failed fill exits the application.
        /// </summary>
        private void MyDialog_Shown(object sender, System.EventArgs e)
        {
            bool result = FillAllContent();

            // Localization
            LocalizeForm.Localization.Localize(this);

            if (result)
            {
                return;
            }

            Application.Exit();
        }

        /// <summary>
        /// Clears callFromAkit first, so the FormClosing raised by Application.Exit does not repeat
        /// the abort or unregister.
        /// </summary>
        public void CloseMyDialog()
        {
            callFromAkit = false;
            if (pointsPickerThread != null)
            {
                pointsPickerThread.Abort();
            }

            Application.Exit();
        }

        /// <summary>
        /// Only when the exit event was registered: aborts a running picker thread and unregisters
        /// the Tekla events.
        /// </summary>
        private void Connecting_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (callFromAkit == true)
            {
                if (pointsPickerThread != null)
                {
                    if (pointsPickerThread.IsAlive)
                    {
                        pointsPickerThread.Abort();
                    }
                }

                TSEvents.UnRegister();
            }
        }

        /// <summary>
        /// Owner-draw handler of the mark style combo, drawing from the preview array built in
        /// FillTabDimensionStyles.
        /// </summary>
        void drawItemComboboxSectionMarkstyle(object sender, DrawItemEventArgs e)
        {
            DrawComboBoxItemPicture(e, m_picturesControlArray);
        }

        void comboBoxDepthText_SelectedValueChanged(object sender, EventArgs e)
        {
            // Index 2 is "Prefix and depth"; only that style uses the prefix text.
            if (comboBox_depthStringStyle.SelectedIndex == 2)
            {
                // atribute code
                textBox_prefixString.Enabled = true;
            }
            else
            {
                textBox_prefixString.Enabled = false;
            }
        }

        void checkBoxPrefixCheckedChanged(object sender, EventArgs e)
        {
            // The start-letter box is editable only while "Set start letter" is checked.
            textBox_depthDimensionAttributeString.Enabled = checkBox_autoDisableSelectedPoints.Checked;
        }

        /// <summary>
        /// Runs before Shown. Reads XS_LANGUAGE for the language and loads translations from the
        /// Localization subfolder of the project folder into both localization objects. The result
        /// of GetAdvancedOption is ignored, so an unset option leaves only the subfolder name.
        /// </summary>
        private void cs_net_dimensions_Load(object sender, EventArgs e)
        {
            string projectFolder = string.Empty;
            Dialogs.SetSettings(string.Empty);
            // Important: XS_LANGUAGE is an internal Tekla variable, example  XS_LANGUAGE=ENGLISH (in 2017 two words no spaces in a single context)
            Localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue("XS_LANGUAGE");
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(pelnovel.Constants.m_UserProjectDirectoryEnvironmentVariableName,
                                                    ref projectFolder);
            projectFolder = Path.Combine(projectFolder, pelnovel.Constants.Localization);
            LocalizeForm.Localization.LoadFile(projectFolder);
            Localization.LoadFile(projectFolder);
            LocalizeForm.Localization.Localize(this);
            // assemby properties
            label_version_csLibserver_protected.Text = pelnovel.Constants.GetProtectedVersion();
        }
        #endregion "Event Handlers"

        #region Overrides

        /// <summary>
        /// Disposes designer components only on explicit disposal, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and lays out every control and wires the handlers that drive the form: owner
        /// drawing, depth style change, start-letter toggle, both buttons, and FormClosing, Load
        /// and Shown. "Ignore double points" starts checked.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            tabControl_main = new TabControl();
            tabPage_points = new TabPage();
            checkBox_ignoreDoubles = new CheckBox();
            checkBox_autoDisableSelectedPoints = new CheckBox();
            checkBox_depthDimensionUsesAttribFile = new CheckBox();
            textBox_depthDimensionAttributeString = new TextBox();
            label_nextLetter = new Label();
            textBox_prefixString = new TextBox();
            comboBox_depthStringStyle = new ComboBox();
            label_depthText = new Label();
            label_attributeFile = new Label();
            comboBox_findMacrosinProgramFolder = new ComboBox();
            pictureBox_cs_logo = new PictureBox();
            textBox_minus = new TextBox();
            textBox_plus = new TextBox();
            label_minus = new Label();
            label_plus = new Label();
            comboBox_sectionMarkStyle = new ComboBox();
            tabPage_help = new TabPage();
            label_version_csLibserver_protected = new Label();
            label_libraryServer = new Label();
            label_tsVersion = new Label();
            pictureBox_help = new PictureBox();
            label_build = new Label();
            label_version = new Label();
            cancelButton = new Button();
            pointSelectionButton = new Button();
            tabControl_main.SuspendLayout();
            tabPage_points.SuspendLayout();
            ((ISupportInitialize)pictureBox_cs_logo).BeginInit();
            tabPage_help.SuspendLayout();
            ((ISupportInitialize)pictureBox_help).BeginInit();
            SuspendLayout();
            // 
            // tabControl_main
            // 
            tabControl_main.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl_main.Controls.Add(tabPage_points);
            tabControl_main.Controls.Add(tabPage_help);
            tabControl_main.Location = new System.Drawing.Point(8, 52);
            tabControl_main.Name = "tabControl_main";
            tabControl_main.SelectedIndex = 0;
            tabControl_main.Size = new Size(782, 304);
            tabControl_main.TabIndex = 0;
            // 
            // tabPage_points
            // 
            tabPage_points.BackColor = SystemColors.Control;
            tabPage_points.Controls.Add(checkBox_ignoreDoubles);
            tabPage_points.Controls.Add(checkBox_autoDisableSelectedPoints);
            tabPage_points.Controls.Add(checkBox_depthDimensionUsesAttribFile);
            tabPage_points.Controls.Add(textBox_depthDimensionAttributeString);
            tabPage_points.Controls.Add(label_nextLetter);
            tabPage_points.Controls.Add(textBox_prefixString);
            tabPage_points.Controls.Add(comboBox_depthStringStyle);
            tabPage_points.Controls.Add(label_depthText);
            tabPage_points.Controls.Add(label_attributeFile);
            tabPage_points.Controls.Add(comboBox_findMacrosinProgramFolder);
            tabPage_points.Controls.Add(pictureBox_cs_logo);
            tabPage_points.Controls.Add(textBox_minus);
            tabPage_points.Controls.Add(textBox_plus);
            tabPage_points.Controls.Add(label_minus);
            tabPage_points.Controls.Add(label_plus);
            tabPage_points.Controls.Add(comboBox_sectionMarkStyle);
            tabPage_points.Location = new System.Drawing.Point(4, 22);
            tabPage_points.Name = "tabPage_points";
            tabPage_points.Padding = new Padding(3);
            tabPage_points.Size = new Size(774, 278);
            tabPage_points.TabIndex = 0;
            tabPage_points.Text = "Sections";
            // 
            // checkBox_ignoreDoubles
            // 
            checkBox_ignoreDoubles.AutoSize = true;
            checkBox_ignoreDoubles.Checked = true;
            checkBox_ignoreDoubles.CheckState = CheckState.Checked;
            checkBox_ignoreDoubles.Location = new System.Drawing.Point(599, 158);
            checkBox_ignoreDoubles.Name = "checkBox_ignoreDoubles";
            checkBox_ignoreDoubles.Size = new Size(169, 17);
            checkBox_ignoreDoubles.TabIndex = 26;
            checkBox_ignoreDoubles.Text = "Ignore double points";
            checkBox_ignoreDoubles.UseVisualStyleBackColor = true;
            // 
            // checkBox_autoDisableSelectedPoints
            // 
            checkBox_autoDisableSelectedPoints.AutoSize = true;
            checkBox_autoDisableSelectedPoints.Location = new System.Drawing.Point(373, 158);
            checkBox_autoDisableSelectedPoints.Name = "checkBox_autoDisableSelectedPoints";
            checkBox_autoDisableSelectedPoints.Size = new Size(149, 17);
            checkBox_autoDisableSelectedPoints.TabIndex = 25;
            checkBox_autoDisableSelectedPoints.Text = "Set start letter";
            checkBox_autoDisableSelectedPoints.UseVisualStyleBackColor = true;
            checkBox_autoDisableSelectedPoints.CheckedChanged += new EventHandler(checkBoxPrefixCheckedChanged);
            // 
            // checkBox_depthDimensionUsesAttribFile
            // 
            checkBox_depthDimensionUsesAttribFile.AutoSize = true;
            checkBox_depthDimensionUsesAttribFile.Location = new System.Drawing.Point(394, 222);
            checkBox_depthDimensionUsesAttribFile.Name = "checkBox_depthDimensionUsesAttribFile";
            checkBox_depthDimensionUsesAttribFile.Size = new Size(173, 17);
            checkBox_depthDimensionUsesAttribFile.TabIndex = 24;
            checkBox_depthDimensionUsesAttribFile.Text = "Use attribute file for depth";
            checkBox_depthDimensionUsesAttribFile.UseVisualStyleBackColor = true;
            // 
            // textBox_depthDimensionAttributeString
            // 
            textBox_depthDimensionAttributeString.Location = new System.Drawing.Point(461, 186);
            textBox_depthDimensionAttributeString.Name = "textBox_depthDimensionAttributeString";
            textBox_depthDimensionAttributeString.Size = new Size(34, 20);
            textBox_depthDimensionAttributeString.TabIndex = 22;
            // 
            // label_nextLetter
            // 
            label_nextLetter.AutoSize = true;
            label_nextLetter.Location = new System.Drawing.Point(391, 189);
            label_nextLetter.Name = "label_nextLetter";
            label_nextLetter.Size = new Size(80, 13);
            label_nextLetter.TabIndex = 21;
            label_nextLetter.Text = "Next letter:";
            // 
            // textBox_prefixString
            // 
            textBox_prefixString.Location = new System.Drawing.Point(678, 103);
            textBox_prefixString.Name = "textBox_prefixString";
            textBox_prefixString.Size = new Size(80, 20);
            textBox_prefixString.TabIndex = 20;
            // 
            // comboBox_depthStringStyle
            // 
            comboBox_depthStringStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_depthStringStyle.FormattingEnabled = true;
            comboBox_depthStringStyle.Items.AddRange(new object[]
                                                         {
                                                             "No depth text",
                                                             "Depth",
                                                             "Prefix and depth"
                                                         });
            comboBox_depthStringStyle.Location = new System.Drawing.Point(461, 102);
            comboBox_depthStringStyle.Name = "comboBox_depthStringStyle";
            comboBox_depthStringStyle.Size = new Size(200, 21);
            comboBox_depthStringStyle.TabIndex = 19;
            comboBox_depthStringStyle.SelectedValueChanged += new EventHandler(comboBoxDepthText_SelectedValueChanged);
            // 
            // label_depthText
            // 
            label_depthText.AutoSize = true;
            label_depthText.Location = new System.Drawing.Point(370, 105);
            label_depthText.Name = "label_depthText";
            label_depthText.Size = new Size(56, 13);
            label_depthText.TabIndex = 18;
            label_depthText.Text = "Depth text:";
            // 
            // label_attributeFile
            // 
            label_attributeFile.AutoSize = true;
            label_attributeFile.Location = new System.Drawing.Point(370, 28);
            label_attributeFile.Name = "label_attributeFile";
            label_attributeFile.Size = new Size(101, 13);
            label_attributeFile.TabIndex = 17;
            label_attributeFile.Text = "View attribute file:";
            // 
            // comboBox_findMacrosinProgramFolder
            // 
            comboBox_findMacrosinProgramFolder.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_findMacrosinProgramFolder.FormattingEnabled = true;
            comboBox_findMacrosinProgramFolder.Location = new System.Drawing.Point(461, 25);
            comboBox_findMacrosinProgramFolder.Name = "comboBox_findMacrosinProgramFolder";
            comboBox_findMacrosinProgramFolder.Size = new Size(200, 21);
            comboBox_findMacrosinProgramFolder.TabIndex = 16;
            // 
            // pictureBox_cs_logo
            // 
            pictureBox_cs_logo.Location = new System.Drawing.Point(109, 45);
            pictureBox_cs_logo.Name = "pictureBox_cs_logo";
            pictureBox_cs_logo.Size = new Size(95, 16);
            pictureBox_cs_logo.TabIndex = 15;
            pictureBox_cs_logo.TabStop = false;
            // 
            // textBox_minus
            // 
            textBox_minus.Location = new System.Drawing.Point(162, 25);
            textBox_minus.Name = "textBox_minus";
            textBox_minus.Size = new Size(80, 20);
            textBox_minus.TabIndex = 14;
            // 
            // textBox_plus
            // 
            textBox_plus.Location = new System.Drawing.Point(64, 25);
            textBox_plus.Name = "textBox_plus";
            textBox_plus.Size = new Size(80, 20);
            textBox_plus.TabIndex = 13;
            // 
            // label_minus
            // 
            label_minus.AutoSize = true;
            label_minus.Location = new System.Drawing.Point(159, 9);
            label_minus.Name = "label_minus";
            label_minus.Size = new Size(76, 13);
            label_minus.TabIndex = 12;
            label_minus.Text = "Minus depth";
            // 
            // label_plus
            // 
            label_plus.AutoSize = true;
            label_plus.Location = new System.Drawing.Point(61, 9);
            label_plus.Name = "label_plus";
            label_plus.Size = new Size(90, 13);
            label_plus.TabIndex = 11;
            label_plus.Text = "Plus depth";
            // 
            // comboBox_sectionMarkStyle
            // 
            comboBox_sectionMarkStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_sectionMarkStyle.FormattingEnabled = true;
            comboBox_sectionMarkStyle.Location = new System.Drawing.Point(18, 62);
            comboBox_sectionMarkStyle.Name = "comboBox_sectionMarkStyle";
            comboBox_sectionMarkStyle.Size = new Size(313, 21);
            comboBox_sectionMarkStyle.TabIndex = 10;
            comboBox_sectionMarkStyle.DrawItem += new DrawItemEventHandler(drawItemComboboxSectionMarkstyle);
            // 
            // tabPage_help
            // 
            tabPage_help.BackColor = SystemColors.Control;
            tabPage_help.Controls.Add(label_version_csLibserver_protected);
            tabPage_help.Controls.Add(label_libraryServer);
            tabPage_help.Controls.Add(label_tsVersion);
            tabPage_help.Controls.Add(pictureBox_help);
            tabPage_help.Controls.Add(label_build);
            tabPage_help.Controls.Add(label_version);
            tabPage_help.Location = new System.Drawing.Point(4, 22);
            tabPage_help.Name = "tabPage_help";
            tabPage_help.Padding = new Padding(3);
            tabPage_help.Size = new Size(774, 278);
            tabPage_help.TabIndex = 1;
            tabPage_help.Text = "Help";
            // 
            // label_version_csLibserver_protected
            // 
            label_version_csLibserver_protected.AutoSize = true;
            label_version_csLibserver_protected.Location = new System.Drawing.Point(333, 14);
            label_version_csLibserver_protected.Name = "label_version_csLibserver_protected";
            label_version_csLibserver_protected.Size = new Size(0, 13);
            label_version_csLibserver_protected.TabIndex = 6;
            // 
            // label_libraryServer
            // 
            label_libraryServer.AutoSize = true;
            label_libraryServer.Location = new System.Drawing.Point(239, 14);
            label_libraryServer.Name = "label_libraryServer";
            label_libraryServer.Size = new Size(61, 13);
            label_libraryServer.TabIndex = 5;
            label_libraryServer.Text = "Library:";
            // 
            // label_tsVersion
            // 
            label_tsVersion.AutoSize = true;
            label_tsVersion.Location = new System.Drawing.Point(102, 14);
            label_tsVersion.Name = "label_tsVersion";
            label_tsVersion.Size = new Size(45, 13);
            label_tsVersion.TabIndex = 4;
            label_tsVersion.Text = "TS";
            // 
            // pictureBox_help
            // 
            pictureBox_help.Image = (Image)resources.GetObject("pictureBox_help.Image");
            pictureBox_help.Location = new System.Drawing.Point(15, 30);
            pictureBox_help.Name = "pictureBox_help";
            pictureBox_help.Size = new Size(155, 155);
            pictureBox_help.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_help.TabIndex = 2;
            pictureBox_help.TabStop = false;
            // 
            // label_build
            // 
            label_build.AutoSize = true;
            label_build.Location = new System.Drawing.Point(181, 14);
            label_build.Name = "label_build";
            label_build.Size = new Size(52, 13);
            label_build.TabIndex = 1;
            label_build.Text = "Build:";
            // 
            // label_version
            // 
            label_version.AutoSize = true;
            label_version.Location = new System.Drawing.Point(32, 14);
            label_version.Name = "label_version";
            label_version.Size = new Size(64, 13);
            label_version.TabIndex = 0;
            label_version.Text = "Version: ";
            // 
            // cancelButton
            // 
            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cancelButton.Location = new System.Drawing.Point(690, 362);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(90, 40);
            cancelButton.TabIndex = 6;
            cancelButton.Text = "Cancel";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += new EventHandler(cancelButton_Click);
            // 
            // pointSelectionButton
            // 
            pointSelectionButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            pointSelectionButton.Location = new System.Drawing.Point(12, 362);
            pointSelectionButton.Name = "pointSelectionButton";
            pointSelectionButton.Size = new Size(159, 40);
            pointSelectionButton.TabIndex = 5;
            pointSelectionButton.Text = "Pick points";
            pointSelectionButton.UseVisualStyleBackColor = true;
            pointSelectionButton.Click += new EventHandler(pointSelectionButton_Click);
            // 
            // MainForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(798, 411);
            Controls.Add(pointSelectionButton);
            Controls.Add(cancelButton);
            Controls.Add(tabControl_main);
            MaximizeBox = false;
            MaximumSize = new Size(1500, 1200);
            MinimumSize = new Size(804, 308);
            Name = "MainForm";
            Text = "Create multiple sections in drawings";
            FormClosing += new FormClosingEventHandler(Connecting_FormClosing);
            Load += new EventHandler(cs_net_dimensions_Load);
            Shown += new EventHandler(MyDialog_Shown);
            tabControl_main.ResumeLayout(false);
            tabPage_points.ResumeLayout(false);
            tabPage_points.PerformLayout();
            ((ISupportInitialize)pictureBox_cs_logo).EndInit();
            tabPage_help.ResumeLayout(false);
            tabPage_help.PerformLayout();
            ((ISupportInitialize)pictureBox_help).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
