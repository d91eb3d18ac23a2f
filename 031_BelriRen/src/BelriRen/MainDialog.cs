/*
 * Holds the state of the main Tekla Structures dialog: settings shared by every instance, the
 * WinForms controls, grid columns, workers and timer that make up the form, and the working data
 * behind them. Most members are private properties that only read or write a backing field, so
 * setting one changes nothing else. ActiveModelInfo is the exception: its setter builds two path
 * strings from the model's path and name and copies them into two text boxes. A few collections
 * and strings are public, some with protected setters, so outside code can read them and change
 * the returned collections but cannot swap the instances.
 */
namespace BelriRen
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public partial class MainDialog : Tekla.Structures.Dialog.ApplicationFormBase
    {
        /// <summary>
        /// These four are static readonly, so all dialog instances share one value each, and it can
        /// only be assigned in an initializer or a static constructor.
        /// </summary>
        private static readonly string[] typeNames;
        private static readonly string[] optionNames;
        private static readonly string FilterFileSuffix;
        private static readonly int PollInterval;
        /// <summary>
        /// Unlike the fields above, these are static but writable, so every MainDialog instance
        /// reads and changes the same value; a change made through one dialog is seen by all of
        /// them.
        /// </summary>
        private static TypeOfUI selectedUI;
        private static TypeOfVolume volumeType;
        /// <summary>
        /// Internal static field with no property in between: any class in the assembly can read or
        /// overwrite it directly.
        /// </summary>
        internal static TypeOfTool CurrentTool;
        private Tekla.Structures.Model.ModelInfo activeModelInfo;
        /// <summary>
        /// These public fields can be replaced outright by any code that holds the dialog. As
        /// reference-type fields they stay null until something assigns them.
        /// </summary>
        public AddPartItem addPartItemDelegate;
        public AddSnakeItem addSnakeItemDelegate;
        public CloseDialog closeDialogDelegate;
        public selectedNewPart selectedNewPartDelegate;
        public firstSelected firstSelectedDelegate;
        public newLoadModel newModelLoadDelegate;
        public SetProgres setProgresDelegate;

        #region Current Variables

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// A Windows Forms Timer raises Tick on the UI thread, so its handler can touch controls
        /// directly, but a slow handler blocks the whole form while it runs.
        /// </summary>
        private System.Windows.Forms.Timer animationTimer;
        private Tekla.Structures.Dialog.UIControls.SaveLoad settingsStore;
        private System.Windows.Forms.TableLayoutPanel rootLayout;
        /// <summary>
        /// A BackgroundWorker runs DoWork on a thread-pool thread, so controls must not be touched
        /// there. When the worker is started from the UI thread, ProgressChanged and
        /// RunWorkerCompleted come back on the UI thread, and that is where control updates belong.
        /// </summary>
        private BackgroundWorker PartWorker;
        private TabControl mainTabs;
        private TabPage setupTab;
        private TableLayoutPanel setupLayout;
        private TableLayoutPanel pathLayout;
        private CheckBox advancedCheckBox;
        private TextBox SnakeCountBox;
        private TextBox StepBox;
        private Label modelPathLabel;
        private TableLayoutPanel progressLayout;
        private Label progressLabel;
        private ProgressBar progressBar;
        private TableLayoutPanel gridLayout;
        private Label StatusLabel;
        private DataGridView partsGrid;
        private TableLayoutPanel buttonLayout;
        private TableLayoutPanel actionLayout;
        private Button selectButton;
        private Button clearButton;
        private Button applyButton;
        private TableLayoutPanel comboLayout;
        private ComboBox FirstSnakeCombo;
        private ComboBox SecondSnakeCombo;
        private ComboBox ThirdSnakeCombo;
        private Button pickButton;
        private Button pickSnakeButton;
        private Button resetButton;
        private Panel snakePanel;
        private Label snakeLabel;
        private NumericUpDown repeatCountBox;
        private TabPage optionsTab;
        private GroupBox optionsGroup;
        private Label optionLabel1;
        private Label optionLabel2;
        private ComboBox nameFilterBox;
        private ComboBox optionCombo2;
        private ComboBox modeBox;
        private GroupBox spacingGroup;
        private Label spacingLabel1;
        private Label spacingLabel2;
        private CheckBox rangeSelectCheckBox;
        private Label spacingLabel3;
        private Label spacingLabel4;
        private NumericUpDown spacingUpDown1;
        private NumericUpDown intervalNumeric;
        private NumericUpDown countNumeric;
        private Button spacingButton;
        private TabPage imageTab;
        private PictureBox previewPicture;
        private Label imageLabel1;
        private Label imageLabel2;
        private Label imageLabel3;
        private TabPage listTab;
        private TableLayoutPanel listLayout;
        private Button listButton1;
        private Button listButton2;
        private ComboBox listCombo;
        private Button listButton3;
        private Button listButton4;
        private Button listButton5;
        private TextBox listTextBox;
        private TableLayoutPanel listButtonLayout;
        private TabPage infoTab;
        private GroupBox infoGroup;
        private Label infoLabel1;
        private Label infoLabel2;
        private Label infoLabel3;
        private Label infoLabel4;
        private Label infoLabel5;
        private TextBox infoTextBox1;
        private TextBox infoTextBox2;
        private TextBox infoTextBox3;
        private TextBox infoTextBox4;
        private TextBox infoTextBox5;
        private Label infoLabel6;
        private Label infoLabel7;
        private Label infoLabel8;
        private Label infoLabel9;
        private Label infoLabel10;
        private Label infoLabel11;
        private ComboBox filterEnableComboBox;
        private Label infoLabel12;
        private TextBox filterTextBox;
        private Label infoLabel13;
        private GroupBox dateGroup;
        private TextBox dateTextBox1;
        private Label dateLabel1;
        private TextBox dateTextBox2;
        private Label dateLabel2;
        private Label dateLabel3;
        private DateTimePicker datePicker;
        private TextBox dateTextBox3;
        private Label dateLabel4;
        private TextBox dateTextBox4;
        private Label dateLabel5;
        private TextBox dateTextBox5;
        private Label dateLabel6;
        private TextBox dateTextBox6;
        private Label dateLabel7;
        private Button dateButton;
        private TextBox PartPrefixBox;
        private Label dateLabel8;
        private ComboBox dateCombo;
        private Button dateButton2;
        private GroupBox checkGroup;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private HelpProvider helpProvider;
        private TableLayoutPanel menuLayout;
        private ComboBox menuCombo;
        private ContextMenuStrip gridMenu;
        private ContextMenuStrip snakeMenu;
        private ToolStripMenuItem gridMenuItem;
        private Label menuLabel1;
        private TextBox menuTextBox;
        private Label menuLabel2;
        private ComboBox menuCombo2;
        private ComboBox endPositionBox;
        private ToolStripMenuItem snakeMenuItem1;
        private ToolStripMenuItem snakeMenuItem2;
        private ToolStripTextBox sequenceNumberBox;
        private ToolStripMenuItem snakeMenuItem3;
        private TextBox sixthDoubleTextBox;
        private Label snakeLabel2;
        private TextBox fifthDoubleTextBox;
        private Label snakeLabel3;
        private TextBox fourthDoubleTextBox;
        private Label snakeLabel4;
        private TableLayoutPanel snakeLayout;
        private DataGridView selectionGrid;
        private TableLayoutPanel layoutPanel;
        private Label snakeLabel5;
        private Label snakeLabel6;
        private Label snakeLabel7;
        private Label snakeLabel8;
        private Label snakeLabel9;
        private FlowLayoutPanel flowPanel;
        private Button flowButton1;
        private Button flowButton2;
        private Label flowLabel;
        private Button flowButton3;
        private ToolStripMenuItem flowMenuItem;
        private ToolStripSeparator menuSeparator;
        private GroupBox endGroup;
        private ComboBox endCombo1;
        private ComboBox endCombo2;
        private TextBox endTextBox;
        private CalendarColumn calendarColumn1;
        private ComboBox endCombo3;
        private Label endLabel1;
        private ToolStripMenuItem endMenuItem;
        private ComboBox endCombo4;
        private Label endLabel2;
        private Label endLabel3;
        private ImageList imageList1;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Label endLabel4;
        private ComboBox endCombo5;
        private ComboBox endCombo6;
        private CheckBox confirmOverwriteCheckBox;
        private TableLayoutPanel endLayout;
        private Button endButton1;
        private Button endButton2;
        private TextBox pathTextBox;
        private Button endButton3;
        private CheckBox endCheck2;
        private TableLayoutPanel endLayout2;
        private Button endButton4;
        private Button endButton5;
        private TextBox nameTextBox;
        private Button endButton6;
        private CheckBox endCheck3;
        /// <summary>
        /// The same threading rule as PartWorker applies: no control access inside DoWork.
        /// </summary>
        private BackgroundWorker SnakeWorker;
        private ComboBox loadCombo;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox modelCombo;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox secondaryComboBox;
        private Label loadLabel1;
        private Label loadLabel2;

        private DataGridViewTextBoxColumn gridColumn1;
        private DataGridViewTextBoxColumn gridColumn2;
        private DataGridViewTextBoxColumn gridColumn3;
        private DataGridViewTextBoxColumn gridColumn4;
        private DataGridViewTextBoxColumn gridColumn5;
        private DataGridViewTextBoxColumn gridColumn6;
        private DataGridViewTextBoxColumn gridColumn7;
        private DataGridViewTextBoxColumn firstColumnA;
        private DataGridViewTextBoxColumn firstColumnB;
        private DataGridViewTextBoxColumn gridColumn10;
        private DataGridViewTextBoxColumn gridColumn11;
        private DataGridViewTextBoxColumn gridColumn12;
        private DataGridViewTextBoxColumn gridColumn13;
        private DataGridViewTextBoxColumn gridColumn14;
        private DataGridViewTextBoxColumn gridColumn15;
        private DataGridViewTextBoxColumn fourthColumnB;
        private DataGridViewTextBoxColumn fourthColumnA;
        private DataGridViewTextBoxColumn fourthColumnC;
        private DataGridViewTextBoxColumn fifthColumnA;
        private DataGridViewTextBoxColumn fifthColumnB;
        private DataGridViewComboBoxColumn comboColumn1;
        private DataGridViewComboBoxColumn comboColumn2;
        private DataGridViewTextBoxColumn gridColumn21;
        private DataGridViewTextBoxColumn gridColumn22;
        private DataGridViewTextBoxColumn descriptionColumn;
        private CalendarColumn calendarColumn2;
        private DataGridViewComboBoxColumn comboColumn3;
        private DataGridViewComboBoxColumn categoryColumn;
        private DataGridViewTextBoxColumn gridColumn24;
        private DataGridViewTextBoxColumn gridColumn25;
        private DataGridViewTextBoxColumn depthColumn;
        private DataGridViewTextBoxColumn gridColumn27;
        private DataGridViewTextBoxColumn gridColumn28;
        private DataGridViewTextBoxColumn gridColumn29;
        private DataGridViewTextBoxColumn endPointColumn;
        private DataGridViewTextBoxColumn gridColumn31;
        private DataGridViewTextBoxColumn gridColumn32;
        private DataGridViewTextBoxColumn gridColumn33;
        private DataGridViewTextBoxColumn gridColumn34;
        private DataGridViewTextBoxColumn angleColumn;
        private DataGridViewTextBoxColumn gridColumn36;
        private DataGridViewTextBoxColumn areaColumn;
        private DataGridViewTextBoxColumn gridColumn38;
        private DataGridViewTextBoxColumn gridColumn39;
        private DataGridViewTextBoxColumn gridColumn40;
        private DataGridViewTextBoxColumn gridColumn41;
        private DataGridViewTextBoxColumn gridColumn42;
        private DataGridViewTextBoxColumn gridColumn43;
        private Tekla.Structures.Model.Events modelEvents;               // Implementace TeklaStructuresAPI událostí.
        /// <summary>
        /// The list holds only references. Removing a Thread from it neither stops nor joins that
        /// thread.
        /// </summary>
        private List<Thread> pickerThreads;              // Vlákna, které se spouští, pokud se chce vybírat model z DataGridView.
        private List<int> repetitiveIds;                 // Ukládání id prvků, které existují více, protože se generují pro více souborů.
        /// <summary>
        /// Dictionary keys are unique: Add with an existing key throws ArgumentException, while the
        /// indexer silently overwrites the stored ModelObject.
        /// </summary>
        private Dictionary<int, Tekla.Structures.Model.ModelObject> snakeObjects;
        /// <summary>
        /// Outside code reads these two strings through pickSnakesString and pickPartsString. Only
        /// this class or a subclass can change them.
        /// </summary>
        private string pickSnakesText;
        private string pickPartsText;

        #endregion

        #region New Variables

        /// <summary>
        /// Backing fields for the private properties below. Each property wraps its field one to
        /// one. Reference-type fields start as null and value-type fields as their defaults until
        /// something assigns them.
        /// </summary>
        private int pickerIndex;
        private bool isSelecting;
        private ColorTable pickerState;
        private PartListBuilder viewState;
        private int stepCount;
        private string modelPathText;
        private string modelNameText;
        private string modelPathFull;
        private string partsPathText;
        /// <summary>
        /// Six independent booleans, all false until set. Nothing in this file links them, so any
        /// combination of values is possible.
        /// </summary>
        private bool flagOne;
        private bool flagTwo;
        private bool flagThree;
        private bool flagFour;
        private bool flagFive;
        private bool flagSix;
        private Tekla.Structures.Model.Model currentModel;
        private string pendingMessage;
        private List<string> nameList;
        private int itemCount;
        private bool isLoaded;
        private TypeFilters filterMode;
        private ModelPropertyForm filterState;
        private AttributeNames viewerState;
        private int rowCount;
        private List<int> idList;
        /// <summary>
        /// A nested list: the outer list holds groups and each inner list holds DataAnimate items.
        /// The outer list and each inner list can each be null separately.
        /// </summary>
        private List<List<DataAnimate>> animationGroups;
        /// <summary>
        /// Running, paused and busy are separate flags. Nothing here stops a state such as paused
        /// while not running; the code that sets them decides which combinations occur.
        /// </summary>
        private bool isRunning;
        private bool isPaused;
        private bool isBusy;
        private int phase;
        private List<int> pendingIds;
        private List<int> selectedIds;
        private List<int> hiddenIds;
        private List<int> markedIds;
        private TypeOfSnake snakeMode;
        /// <summary>
        /// Both coordinates start at 0 until assigned.
        /// </summary>
        private int originX;
        private int originY;
        /// <summary>
        /// Rectangle is a struct, so this field starts as Rectangle.Empty, with X, Y, Width and
        /// Height all 0.
        /// </summary>
        private Rectangle highlightArea;
        private List<int> orderIds;
        private int offset;
        private int scale;
        #endregion

        /// <summary>
        /// Wraps the static volumeType field, so a value set here is seen by every dialog instance.
        /// The setter only stores the value, with no check or notification.
        /// </summary>
        internal static TypeOfVolume VolumeKind
        {
            get { return volumeType; }
            set
            {
                volumeType = value;
            }
        }

        /// <summary>
        /// Outside code can read the Events object and work with it. Only this class or a derived
        /// class can replace the instance.
        /// </summary>
        public Tekla.Structures.Model.Events TSEvents
        {
            get { return modelEvents; }
            protected set { modelEvents = value; }
        }

        /// <summary>
        /// The getter returns the live list, so callers can add or remove threads even though they
        /// cannot replace the list itself.
        /// </summary>
        public List<Thread> partsPickerThreads
        {
            get { return pickerThreads; }
            protected set { pickerThreads = value; }
        }

        /// <summary>
        /// Both accessors are public. The getter hands out the same list instance, so callers can
        /// change it in place, and any caller can also swap it for another list or for null.
        /// </summary>
        public List<int> repetivePartsId
        {
            get { return repetitiveIds; }
            set { repetitiveIds = value; }
        }

        /// <summary>
        /// Like repetivePartsId: a public getter and setter over one shared dictionary instance,
        /// with no copy made in either direction.
        /// </summary>
        public Dictionary<int, Tekla.Structures.Model.ModelObject> snakesForSelecting
        {
            get { return snakeObjects; }
            set { snakeObjects = value; }
        }

        /// <summary>
        /// Readable from outside, but only this class or a subclass can replace the text.
        /// </summary>
        public string pickSnakesString
        {
            get { return pickSnakesText; }
            protected set { pickSnakesText = value; }
        }

        public string pickPartsString
        {
            get { return pickPartsText; }
            protected set { pickPartsText = value; }
        }

        /// <summary>
        /// From here down, the private properties pass straight through to their fields. There is
        /// no validation, range check or change notification, so negatives, zero and null are
        /// stored as given.
        /// </summary>
        private int PickerIndex
        {
            get { return pickerIndex; }
            set { pickerIndex = value; }
        }

        private bool IsSelecting
        {
            get { return isSelecting; }
            set { isSelecting = value; }
        }

        private ColorTable PickerState
        {
            get { return pickerState; }
            set { pickerState = value; }
        }

        private PartListBuilder ViewState
        {
            get { return viewState; }
            set { viewState = value; }
        }

        private int StepCount
        {
            get { return stepCount; }
            set { stepCount = value; }
        }

        private string ModelPathText
        {
            get { return modelPathText; }
            set { modelPathText = value; }
        }

        private string ModelNameText
        {
            get { return modelNameText; }
            set { modelNameText = value; }
        }

        private string ModelPathFull
        {
            get { return modelPathFull; }
            set { modelPathFull = value; }
        }

        private string PartsPathText
        {
            get { return partsPathText; }
            set { partsPathText = value; }
        }

        /// <summary>
        /// The six flag properties map one to one onto flagOne through flagSix, with no side
        /// effects.
        /// </summary>
        private bool FlagOne
        {
            get { return flagOne; }
            set { flagOne = value; }
        }

        private bool FlagTwo
        {
            get { return flagTwo; }
            set { flagTwo = value; }
        }

        private bool FlagThree
        {
            get { return flagThree; }
            set { flagThree = value; }
        }

        private bool FlagFour
        {
            get { return flagFour; }
            set { flagFour = value; }
        }

        private bool FlagFive
        {
            get { return flagFive; }
            set { flagFive = value; }
        }

        private bool FlagSix
        {
            get { return flagSix; }
            set { flagSix = value; }
        }

        private Tekla.Structures.Model.Model CurrentModel
        {
            get { return currentModel; }
            set { currentModel = value; }
        }

        #region ModelInfo
        /// <summary>
        /// Setting this property also derives ModelPathText and ModelPathFull. For example, with
        /// ModelPath "P" and ModelName "N", ModelPathText becomes "P" + the cached string for 4530
        /// + "N" + the cached string for 7888. ModelPathFull is built the same way but ends with
        /// the cached string for 7885.
        /// </summary>
        private Tekla.Structures.Model.ModelInfo ActiveModelInfo
        {
            get { return activeModelInfo; }
            set
            {
                // The field is assigned first, so the getter already returns the new object even
                // if a later step throws. If the value is null, the next line throws
                // NullReferenceException after the field has already been replaced.
                activeModelInfo = value;
                // The two strings share the prefix of path, the cached string for 4530 and the
                // name. They differ only in the final cached string.
                ModelPathText = activeModelInfo.ModelPath + StringResourceCache.GetCachedString(4530) + activeModelInfo.ModelName + StringResourceCache.GetCachedString(7888);
                ModelPathFull = activeModelInfo.ModelPath + StringResourceCache.GetCachedString(4530) + activeModelInfo.ModelName + StringResourceCache.GetCachedString(7885);
                // Any exception from the two assignments is swallowed. If a text box is still
                // null, for example, its update is skipped, and the derived properties keep their
                // new values. If only the second assignment fails, the first box has already been
                // updated.
                try
                {
                    // The box names do not match what they show: pathTextBox receives
                    // ModelPathText, and nameTextBox receives ModelPathFull.
                    pathTextBox.Text = ModelPathText;
                    nameTextBox.Text = ModelPathFull;
                }
                catch { }
            }
        }
        #endregion

        private string PendingMessage
        {
            get { return pendingMessage; }
            set { pendingMessage = value; }
        }

        private List<string> NameList
        {
            get { return nameList; }
            set { nameList = value; }
        }

        private int ItemCount
        {
            get { return itemCount; }
            set { itemCount = value; }
        }

        /// <summary>
        /// The setter only stores the flag. Nothing else runs when the loaded state changes.
        /// </summary>
        private bool IsLoaded
        {
            get { return isLoaded; }
            set
            {
                isLoaded = value;
            }
        }

        private TypeFilters FilterMode
        {
            get { return filterMode; }
            set { filterMode = value; }
        }

        private ModelPropertyForm FilterState
        {
            get { return filterState; }
            set { filterState = value; }
        }

        private AttributeNames ViewerState
        {
            get { return viewerState; }
            set { viewerState = value; }
        }

        private int RowCount
        {
            get { return rowCount; }
            set { rowCount = value; }
        }

        private List<int> IdList
        {
            get { return idList; }
            set { idList = value; }
        }

        /// <summary>
        /// Returns the stored outer list itself, so callers can change its groups in place.
        /// </summary>
        private List<List<DataAnimate>> AnimationGroups
        {
            get { return animationGroups; }
            set { animationGroups = value; }
        }

        /// <summary>
        /// These three setters are independent, so setting one never clears or sets another.
        /// </summary>
        private bool IsRunning
        {
            get { return isRunning; }
            set { isRunning = value; }
        }

        private bool IsPaused
        {
            get { return isPaused; }
            set { isPaused = value; }
        }

        private bool IsBusy
        {
            get { return isBusy; }
            set { isBusy = value; }
        }

        private int Phase
        {
            get { return phase; }
            set { phase = value; }
        }

        /// <summary>
        /// Each of these id-list properties returns the live list, and its setter swaps the
        /// reference without copying. Two properties can end up pointing at the same list if one
        /// value is assigned to both.
        /// </summary>
        private List<int> PendingIds
        {
            get { return pendingIds; }
            set { pendingIds = value; }
        }

        private List<int> SelectedIds
        {
            get { return selectedIds; }
            set { selectedIds = value; }
        }

        private List<int> HiddenIds
        {
            get { return hiddenIds; }
            set { hiddenIds = value; }
        }

        private List<int> MarkedIds
        {
            get { return markedIds; }
            set { markedIds = value; }
        }

        /// <summary>
        /// Stores the mode as given, with no check that it is a defined member of TypeOfSnake.
        /// </summary>
        private TypeOfSnake SnakeMode
        {
            get { return snakeMode; }
            set { snakeMode = value; }
        }

        private int OriginX
        {
            get { return originX; }
            set { originX = value; }
        }

        private int OriginY
        {
            get { return originY; }
            set { originY = value; }
        }

        /// <summary>
        /// Because Rectangle is a struct, the getter returns a copy. A statement such as
        /// HighlightArea.Width = 5 does not compile; assign a whole new Rectangle instead.
        /// </summary>
        private Rectangle HighlightArea
        {
            get { return highlightArea; }
            set { highlightArea = value; }
        }

        private List<int> OrderIds
        {
            get { return orderIds; }
            set { orderIds = value; }
        }

        /// <summary>
        /// Offset and Scale are stored unchanged, including zero and negative values.
        /// </summary>
        private int Offset
        {
            get { return offset; }
            set { offset = value; }
        }

        /// <summary>
        /// No lower bound is enforced, so Scale can hold 0 or a negative number.
        /// </summary>
        private int Scale
        {
            get { return scale; }
            set { scale = value; }
        }
    }
}
