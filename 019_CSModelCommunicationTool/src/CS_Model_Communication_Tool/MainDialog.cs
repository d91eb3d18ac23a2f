/*
 * Reconciles a parts list read from an XML file with objects in the open Tekla Structures model,
 * and shows both side by side in two grids. Load_Click parses Part elements into work.SourceParts.
 * btnCompareData_Click starts the BackgroundWorker, which gathers candidate model objects, runs
 * the enabled tests against each source row and fills work.DisplayParts, work.ModelObjects and
 * work.IndexMappings, adding one display entry per source row. Scrolling, sorting and selection
 * are then kept in step between the grids and the model through that shared state. The sortChange
 * and scrollChange flags stop the events raised by these changes from feeding back into
 * themselves. The matched list can be written back to XML, and order, assembly and weight values
 * can be stored in the model through ModelSynchronizer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using pelnovel;

using TeklaTSE = Tekla.Structures.Model.Events;
using TeklaTSM = Tekla.Structures.Model;
using Localization = Tekla.Structures.Dialog.Localization;
using TUIL = Tekla.Structures.Model.UI;
using CS_BlindAtributes;
using CS_Model_Communication_Tool.Properties;
using Settings = CS_Model_Communication_Tool.Properties.Settings;


namespace CS_Model_Communication_Tool
{    
    public partial class MainDialog : Tekla.Structures.Dialog.ApplicationFormBase
    {
        /// <summary>
        /// Backing field for MyTeklaModel; assigned once in the constructor and then only read.
        /// </summary>
        private Tekla.Structures.Model.Model _MyTeklaModel;
        /// <summary>
        /// Model connection used for the connection check, object queries, the model path shown as
        /// the file dialogs' start folder, and CommitChanges after a selection.
        /// </summary>
        private Tekla.Structures.Model.Model MyTeklaModel
        {
            get { return _MyTeklaModel; }
            set { _MyTeklaModel = value; }
        }
        /// <summary>
        /// Backing field for TSEvents.
        /// </summary>
        private TeklaTSE _MyTeklaEvents;
        /// <summary>
        /// Tekla event source: registered in the constructor and unregistered in
        /// MainDialog_FormClosing, but only while visible is still true.
        /// </summary>
        public TeklaTSE TSEvents
        {
            get { return _MyTeklaEvents; }
            protected set { _MyTeklaEvents = value; }
        }

        /// <summary>
        /// Delegate types for callbacks. Several of them are passed to Control.Invoke, so a call
        /// made from the worker thread or a Tekla event thread runs on the UI thread, where the
        /// controls may be touched.
        /// </summary>
        public delegate void CloseDialog();
        public delegate void GetModel();
        public delegate void SetProgres(int number);
        /// <summary>
        /// Signature shared by every matching test: A is a row from the data file, B is the string
        /// array bw_DoWork builds for a model candidate, laid out as ID, COG X, COG Y, COG Z,
        /// bottom, top, material and order number.
        /// </summary>
        public delegate bool Testos(DataPart A, string[] B);
        public delegate void firstSelected(int i);
        public delegate void selectedNewPart();

        /// <summary>
        /// Kind of file last loaded; set from the root element name in Load_Click, which assigns
        /// only the first two values.
        /// </summary>
        public enum TypeOfDatabase
        {
            DatabasePartsSequencer,
            DatabasePartsSequencerTruckLoad,
            DatabaseTruckLoad
        }
        /// <summary>
        /// Static, so the last loaded file kind is shared by all instances; it is not reset when a
        /// new file fails to show a known root element.
        /// </summary>
        public static TypeOfDatabase typeOfDatabase;

        /// <summary>
        /// Shared state for both grids. SourceParts holds the file rows; DisplayParts and
        /// ModelObjects grow together, one entry per source row during a compare; IndexMappings is
        /// indexed by source row, with TargetIndex giving the display row and SourceIndex the file
        /// row.
        /// </summary>
        private ModelSynchronizer work;
        public CloseDialog closeDialogDelegate;
        /// <summary>
        /// True while the Tekla events are still registered. CloseMyDialog clears it before
        /// exiting, so MainDialog_FormClosing does not unregister again after Tekla itself has
        /// closed.
        /// </summary>
        private bool visible;
        public selectedNewPart selectedNewPartDelegate;
        /// <summary>
        /// Tests in a fixed order: 0 ID, 1 COG, 2 bottom, 3 top, 4 material, 5 order number.
        /// GetTests stores these positions in testIndexes, so reordering the list changes which
        /// combo box enables which test.
        /// </summary>
        public List<Delegate> testsListDelegate;
        public firstSelected firstSelectedDelegate;
        public GetModel getModelDelegate;
        public SetProgres setProgresDelegate;
        /// <summary>
        /// Positions in testsListDelegate of the tests enabled for the current compare; rebuilt by
        /// GetTests before each run.
        /// </summary>
        List<int> testIndexes;
        /// <summary>
        /// True when the compare scans every object in the model, false when it scans only the
        /// objects selected in the model; set by GetModels.
        /// </summary>
        private bool selectInModel;
        /// <summary>
        /// Indexes of the selected data-file rows, sorted in descending order by
        /// GetSelectedDataFileRows.
        /// </summary>
        private List<int> selectedRows;
        /// <summary>
        /// Indexes of the selected model-grid rows, sorted in descending order. They index
        /// ModelObjects directly in SelectCorrespondingInModel.
        /// </summary>
        List<int> selectedNewRows;
        /// <summary>
        /// True when idle. Sorting and selection sync set it to false while they change grid rows,
        /// so the CellClick, MouseCaptureChanged and Tekla selection events raised meanwhile are
        /// ignored.
        /// </summary>
        private bool sortChange;
        /// <summary>
        /// Re-entrancy guard for scroll mirroring: moving one grid raises Scroll on the other,
        /// which would otherwise echo back.
        /// </summary>
        private bool scrollChange;


        public MainDialog()
        {
            // Controls must exist before InitializeForm and the code below set their text and
            // values.
            InitializeComponent();
            InitializeForm();
            MyTeklaModel = new TeklaTSM.Model();
           
            // Without a live Tekla Structures session nothing in the dialog can work, so the
            // process ends with exit code -1 after the message.
            if (!MyTeklaModel.GetConnectionStatus())
            {
                MessageBox.Show("Connection with Tekla is not exist.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.Environment.Exit(-1);
            }
            tbTSversion.Text = Constants.GetTSVersion();

            // The synchronizer is built on the same model connection, so its save methods write
            // into the model this dialog reads from.
            work = new ModelSynchronizer(MyTeklaModel);
            closeDialogDelegate = new CloseDialog(CloseMyDialog);
            selectedNewPartDelegate = new selectedNewPart(SelectedNewPartsInModel);
            firstSelectedDelegate = new firstSelected(FirstSelect);
            getModelDelegate = new GetModel(GetModels);
            setProgresDelegate = new SetProgres(SetProgresBar);
            testIndexes = new List<int>();
            selectedRows = new List<int>();
            selectedNewRows = new List<int>();
            sortChange = true;

            TSEvents = new TeklaTSE();
            // Tekla shutting down closes the dialog through CloseMyDialog, which also stops
            // FormClosing from unregistering events a second time.
            TSEvents.TeklaStructuresExit += delegate() { closeDialogDelegate(); };
            // Tekla may raise this off the UI thread; SelectedNewPartsInModel checks
            // InvokeRequired and re-dispatches itself.
            TSEvents.SelectionChange += delegate() { selectedNewPartDelegate(); };
            TSEvents.Register();
            visible = true;
            scrollChange = true;

            // The order of these adds defines the indexes GetTests uses; Tests reaches each entry
            // by position and casts it back to Testos.
            testsListDelegate = new List<Delegate>();
            testsListDelegate.Add(new Testos(TestID));
            testsListDelegate.Add(new Testos(TestCOG));
            testsListDelegate.Add(new Testos(TestBottom));
            testsListDelegate.Add(new Testos(TestTop));
            testsListDelegate.Add(new Testos(TestMaterial));
            testsListDelegate.Add(new Testos(TestOrderUDA));
            // Sets control defaults directly; SetAdvanceOptions later sets the same defaults again
            // through SetAttributeValue when the form loads.
            Initialize();
        }

        #region Sets
        /// <summary>
        /// Handler for the form Load event, also called again by the defaults button. It localizes
        /// the form, locates the help file, sets default attribute values, and restores window size
        /// and column widths from user settings.
        /// </summary>
        private void SetAdvanceOptions(object sender, EventArgs e)
        {
            string local_data_path = "";
            // Resets the dialog settings path to an empty string before the language is read.
            Tekla.Structures.Dialog.Dialogs.SetSettings(String.Empty);
            Localization l = this.Localization;
            // The form language comes from the Tekla advanced option XS_LANGUAGE.
            l.Language = (String) Tekla.Structures.Datatype.Settings.GetValue("XS_LANGUAGE");
            pelnovel.Misc.GetTeklaAdvancedOption("XS_USER_APPLICATION_DIRECTORY", ref local_data_path);
            // Message texts come from Messages.tml in the user application directory, loaded
            // before the form is localized with them.
            local_data_path = System.IO.Path.Combine(local_data_path, "Messages.tml");
            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.LoadFile(local_data_path);
            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.Localize(this);
            // The version label is filled after localization so the localizer does not overwrite
            // it.
            lbVersion.Text = Constants.GetProtectedVersion();

            //Help path
            string help_file_name = "067_model_communication_tools.mht";
            // The help file is looked up in three places: first the system directory, then the
            // firm directory, then a system folder under the data directory. Each later lookup
            // runs only if the file was not found in the earlier one.
            string data_directory = string.Empty;
            pelnovel.Misc.GetTeklaAdvancedOption("XS_SYSTEM_DIRECTORY", ref data_directory);
            string help_file = System.IO.Path.Combine(data_directory, help_file_name);
            if (!File.Exists(help_file))
            {
                pelnovel.Misc.GetTeklaAdvancedOption("XS_FIRM", ref data_directory);
                help_file = System.IO.Path.Combine(data_directory, help_file_name);
            }
            if (!File.Exists(help_file))
            {
                pelnovel.Misc.GetTeklaAdvancedOption("XS_DATA_DIRECTORY", ref data_directory);
                help_file = System.IO.Path.Combine(data_directory, "system");
                help_file = System.IO.Path.Combine(help_file, help_file_name);
            }
            // If none of the three paths exists, the help settings from InitializeComponent stay
            // as they are.
            if (File.Exists(help_file))
            {                                       
                helpProvider.HelpNamespace = help_file;
                helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
                helpProvider.SetHelpKeyword(this, "018_Model_Osnovne_strukturne_mere");
                saveLoad.HelpUrl = help_file;
                // The save/load control uses the same help file and keyword as the form.
                saveLoad.HelpKeyword = helpProvider.GetHelpKeyword(this);
            }

            // These defaults go through SetAttributeValue for the controls bound to attributes in
            // InitializeComponent. The order-number combo defaults to index 1, which leaves the
            // order test off in GetTests, while the other five tests default to index 0 and are
            // on.
            SetAttributeValue(tbOrderUDA, ResourceLoader.LookupString(5344));
            SetAttributeValue(tbAssemblyUDA, ResourceLoader.LookupString(5356));
            SetAttributeValue(tbWeight, ResourceLoader.LookupString(6932));
            SetAttributeValue(cbModelType, 0);
            SetAttributeValue(ckbSelectAndZoom, false);
            SetAttributeValue(cbIDType, 0);
            SetAttributeValue(cbCOGCompare, 0);
            SetAttributeValue(cbBottomCompare, 0);
            SetAttributeValue(cbTopCompare, 0);
            SetAttributeValue(cbmaterialCompare, 0);
            SetAttributeValue(cbOrderCompare, 1);
            SetAttributeValue(tbTolerancCOGX, ResourceLoader.LookupString(6937));
            SetAttributeValue(tbTolerancCOGY, ResourceLoader.LookupString(6937));
            SetAttributeValue(tbTolerancCOGZ, ResourceLoader.LookupString(6937));
            SetAttributeValue(tbTolerancBottom, ResourceLoader.LookupString(6917));
            SetAttributeValue(tbTopTolerance, ResourceLoader.LookupString(6917));

            // Selecting the second tab and then the first makes the tab switch run once while the
            // main tab ends up selected.
            tcDialogMenu.SelectedIndex = 1;
            tcDialogMenu.SelectedIndex = 0;

            // Window size and each grid column width are restored from user settings that
            // MainDialog_FormClosing writes back.
            this.Width = Settings.Default.FormSizeWidth;
            this.Height = Settings.Default.FormSizeHeight;

            // Columns are looked up by the Name strings set in InitializeComponent, so renaming a
            // column there also needs a change here.
            dataGRWDataFile.Columns["Order_DataFile"].Width = Settings.Default.DataFileColumnOrder;
            dataGRWDataFile.Columns["ID_DataFile"].Width = Settings.Default.DataFileColumnID;
            dataGRWDataFile.Columns["AssemblyPosition_DataFile"].Width = Settings.Default.DataFileColumnAssemblyPosition;
            dataGRWDataFile.Columns["PartAssembly_DataFile"].Width = Settings.Default.DataFileColumnPartAssembly;
            dataGRWDataFile.Columns["Name_DataFile"].Width = Settings.Default.DataFileColumnName;
            dataGRWDataFile.Columns["Selection_DataFile"].Width = Settings.Default.DataFileColumnSection;
            dataGRWDataFile.Columns["Class_DataFile"].Width = Settings.Default.DataFileColumnClass;
            dataGRWDataFile.Columns["BottomLevel_DataFile"].Width = Settings.Default.DataFileColumnBottomLevel;
            dataGRWDataFile.Columns["TopLevel_DataFile"].Width = Settings.Default.DataFileColumnTopLevel;
            dataGRWDataFile.Columns["COGX_DataFile"].Width = Settings.Default.DataFileColumnCOGX;
            dataGRWDataFile.Columns["COGY_DataFile"].Width = Settings.Default.DataFileColumnCOGY;
            dataGRWDataFile.Columns["COGZ_DataFile"].Width = Settings.Default.DataFileColumnCOGZ;
            dataGRWDataFile.Columns["Material_DataFile"].Width = Settings.Default.DataFileColumnMatType;
            dataGRWDataFile.Columns["Weight_DataFile"].Width = Settings.Default.DataFileColumWeight;

            dataGRWModel.Columns["Order_Model"].Width = Settings.Default.CorespondingPartColumnOrder;
            dataGRWModel.Columns["ID_Model"].Width = Settings.Default.CorespondingPartColumnID;
            dataGRWModel.Columns["AssemblyPosition_Model"].Width = Settings.Default.CorespondingPartColumnAssemblyPosition;
            dataGRWModel.Columns["PartAssembly_Model"].Width = Settings.Default.CorespondingPartColumnnPartAssembly;
            dataGRWModel.Columns["Name_Model"].Width = Settings.Default.CorespondingPartColumnName;
            dataGRWModel.Columns["Selection_Model"].Width = Settings.Default.CorespondingPartColumnSection;
            dataGRWModel.Columns["Class_Model"].Width = Settings.Default.CorespondingPartColumnClass;
            dataGRWModel.Columns["BottomLevel_Model"].Width = Settings.Default.CorespondingPartColumnBottomLevel;
            dataGRWModel.Columns["TopLevel_Model"].Width = Settings.Default.CorespondingPartColumnTopLevel;
            dataGRWModel.Columns["COGX_Model"].Width = Settings.Default.CorespondingPartColumnCOGX;
            dataGRWModel.Columns["COGY_Model"].Width = Settings.Default.CorespondingPartColumnCOGY;
            dataGRWModel.Columns["COGZ_Model"].Width = Settings.Default.CorespondingPartColumnCOGZ;
            dataGRWModel.Columns["Material_Model"].Width = Settings.Default.CorespondingPartColumnnMatType;
            dataGRWModel.Columns["Weight_Model"].Width = Settings.Default.CorespondingPartColumnnWeight;

            // If the restored top-left corner lies outside the primary screen's working area, the
            // window is moved to (0, 0) so it is not opened off-screen.
            if (this.Location.Y > Screen.PrimaryScreen.WorkingArea.Bottom ||
                this.Location.Y < Screen.PrimaryScreen.WorkingArea.Top ||
                this.Location.X > Screen.PrimaryScreen.WorkingArea.Right ||
                this.Location.X < Screen.PrimaryScreen.WorkingArea.Left)
            {
                this.Location = new System.Drawing.Point(0, 0);
            }

            new UIPosition(this, false);
        }

        /// <summary>
        /// Discards the saved user settings, then repeats the load-time setup and the Shown
        /// localization, so sizes, widths and options return to their defaults.
        /// </summary>
        private void SetAdvanceDefaultOptions(object sender, System.EventArgs e)
        {
            Settings.Default.Reset();
            SetAdvanceOptions(this, e);
            MainDialog_Shown(this, e);
        }

        #endregion
        #region Form Events
        /// <summary>
        /// Stores window size and column widths so SetAdvanceOptions can restore them on the next
        /// start, then saves the settings file.
        /// </summary>
        private void MainDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Skipped after CloseMyDialog has run on Tekla exit, because visible is already false
            // then.
            if (visible)
            {
                TSEvents.UnRegister();
            }
            visible = false;
            Settings.Default.FormSizeWidth = this.Width;
            Settings.Default.FormSizeHeight = this.Height;
            // Thirteen of the fourteen columns are stored for each grid; the weight columns are
            // written by neither block.
            Settings.Default.DataFileColumnOrder = dataGRWDataFile.Columns["Order_DataFile"].Width;
            Settings.Default.DataFileColumnID = dataGRWDataFile.Columns["ID_DataFile"].Width;
            Settings.Default.DataFileColumnAssemblyPosition = dataGRWDataFile.Columns["AssemblyPosition_DataFile"].Width;
            Settings.Default.DataFileColumnPartAssembly = dataGRWDataFile.Columns["PartAssembly_DataFile"].Width;
            Settings.Default.DataFileColumnName = dataGRWDataFile.Columns["Name_DataFile"].Width;
            Settings.Default.DataFileColumnSection = dataGRWDataFile.Columns["Selection_DataFile"].Width;
            Settings.Default.DataFileColumnClass = dataGRWDataFile.Columns["Class_DataFile"].Width;
            Settings.Default.DataFileColumnBottomLevel = dataGRWDataFile.Columns["BottomLevel_DataFile"].Width;
            Settings.Default.DataFileColumnTopLevel = dataGRWDataFile.Columns["TopLevel_DataFile"].Width;
            Settings.Default.DataFileColumnCOGX = dataGRWDataFile.Columns["COGX_DataFile"].Width;
            Settings.Default.DataFileColumnCOGY = dataGRWDataFile.Columns["COGY_DataFile"].Width;
            Settings.Default.DataFileColumnCOGZ = dataGRWDataFile.Columns["COGZ_DataFile"].Width;
            Settings.Default.DataFileColumnMatType = dataGRWDataFile.Columns["Material_DataFile"].Width;

            Settings.Default.CorespondingPartColumnOrder = dataGRWModel.Columns["Order_Model"].Width;
            Settings.Default.CorespondingPartColumnID = dataGRWModel.Columns["ID_Model"].Width;
            Settings.Default.CorespondingPartColumnAssemblyPosition = dataGRWModel.Columns["AssemblyPosition_Model"].Width;
            Settings.Default.CorespondingPartColumnnPartAssembly = dataGRWModel.Columns["PartAssembly_Model"].Width;
            Settings.Default.CorespondingPartColumnName = dataGRWModel.Columns["Name_Model"].Width;
            Settings.Default.CorespondingPartColumnSection = dataGRWModel.Columns["Selection_Model"].Width;
            Settings.Default.CorespondingPartColumnClass = dataGRWModel.Columns["Class_Model"].Width;
            Settings.Default.CorespondingPartColumnBottomLevel = dataGRWModel.Columns["BottomLevel_Model"].Width;
            Settings.Default.CorespondingPartColumnTopLevel = dataGRWModel.Columns["TopLevel_Model"].Width;
            Settings.Default.CorespondingPartColumnCOGX = dataGRWModel.Columns["COGX_Model"].Width;
            Settings.Default.CorespondingPartColumnCOGY = dataGRWModel.Columns["COGY_Model"].Width;
            Settings.Default.CorespondingPartColumnCOGZ = dataGRWModel.Columns["COGZ_Model"].Width;
            Settings.Default.CorespondingPartColumnnMatType = dataGRWModel.Columns["Material_Model"].Width;

            // Persists the user settings; without this call the values above would be lost when
            // the process ends.
            Settings.Default.Save();
        }
        /// <summary>
        /// Localizes the form once more after it is first shown.
        /// </summary>
        private void MainDialog_Shown(object sender, EventArgs e)
        {
            this.Localization.Localize(this);
        }
        #endregion
        /// <summary>
        /// Runs on Tekla exit. It clears visible first so the FormClosing raised by
        /// Application.Exit skips TSEvents.UnRegister.
        /// </summary>
        public void CloseMyDialog()
        {
            visible = false;
            Application.Exit();
        }

        #region Init
        /// <summary>
        /// Sets the default options straight on the controls during construction, matching the
        /// values SetAttributeValue applies at load.
        /// </summary>
        private void Initialize()
        {
            cbIDType.SelectedIndex = 0;
            cbCOGCompare.SelectedIndex = 0;
            cbBottomCompare.SelectedIndex = 0;
            cbTopCompare.SelectedIndex = 0;
            cbmaterialCompare.SelectedIndex = 0;
            cbOrderCompare.SelectedIndex = 1;
            tbTolerancCOGX.Text = ResourceLoader.LookupString(6937);
            tbTolerancCOGY.Text = ResourceLoader.LookupString(6937);
            tbTolerancCOGZ.Text = ResourceLoader.LookupString(6937);
            tbTolerancBottom.Text = ResourceLoader.LookupString(6917);
            tbTopTolerance.Text = ResourceLoader.LookupString(6917);
            tbOrderUDA.Text = ResourceLoader.LookupString(5344);
            tbAssemblyUDA.Text = ResourceLoader.LookupString(5356);
            cbModelType.SelectedIndex = 0;
        }

        #endregion
        #region Data Grid View Model and Data File

        /// <summary>
        /// Refills the data-file grid from SourceParts in their current order; a row's grid index
        /// is its SourceParts index, which IndexMappings and the selection sync rely on.
        /// </summary>
        private void InitializeGridViews()
        {
            dataGRWDataFile.Rows.Clear();
            foreach (DataPart dataPart in work.SourceParts)
            {
                dataGRWDataFile.Rows.Add(dataPart.GetRowData());
            }
        }
        /// <summary>
        /// Refills the model grid from DisplayParts and paints yellow every row whose order number
        /// differs from the source row at the same index. It assumes the display entry at index i
        /// pairs with source entry i, which bw_DoWork keeps by adding one display entry per source
        /// row in order.
        /// </summary>
        private void CheckOrderNumbers()
        {
            dataGRWModel.Rows.Clear();
            for (int i = 0; i < work.DisplayParts.Count; i++)
            {

                dataGRWModel.Rows.Add(work.DisplayParts[i].GetRowData());
                int partNumber;
                int modelNumber;
                try
                {
                    // orderNumber is nullable; reading Value on a missing number throws, and the
                    // catch substitutes a sentinel.
                    partNumber = work.SourceParts[i].orderNumber.Value;
                }
                catch
                {
                    // The two sentinels differ on purpose: with MinValue for a missing file number
                    // and MaxValue for a missing model number, a row missing both is still
                    // flagged. For example, a placeholder row and a source row without an Order
                    // attribute compare int.MinValue with int.MaxValue and turn yellow.
                    partNumber = int.MinValue;
                }
                try
                {
                    modelNumber = work.DisplayParts[i].orderNumber.Value;
                }
                catch
                {
                    modelNumber = int.MaxValue;
                }


                // Example: file order 12 and model order 12 leave the row white; file order 12 and
                // model order 0 make every cell in the row yellow.
                if (partNumber != modelNumber)
                {
                    foreach (DataGridViewCell item in dataGRWModel.Rows[i].Cells)
                    {
                        item.Style.BackColor = Color.Yellow;
                    }
                }

            }
        }

        #endregion
        #region Scrolls
        /// <summary>
        /// Mirrors the data-file grid's scroll position onto the model grid.
        /// </summary>
        private void dataGRWDataFile_Scroll(object sender, ScrollEventArgs e)
        {
            if (!this.scrollChange)
            {
                return;
            }
            // Cleared before moving the other grid, because that move raises its Scroll event,
            // which returns at once while this flag is false.
            this.scrollChange = false;
            // Any non-horizontal scroll is treated as vertical, and e.NewValue is used as the
            // first displayed row index of the other grid. The RowCount check skips grids with
            // fewer than two rows.
            if (e.ScrollOrientation != ScrollOrientation.HorizontalScroll && dataGRWModel.RowCount > 1)
            {
                dataGRWModel.FirstDisplayedScrollingRowIndex = e.NewValue;
            }
            // Horizontal scrolls copy the first displayed column index across, so both grids show
            // the same columns.
            if (e.ScrollOrientation != ScrollOrientation.VerticalScroll)
            {
                dataGRWModel.FirstDisplayedScrollingColumnIndex = dataGRWDataFile.FirstDisplayedScrollingColumnIndex;
            }
            this.scrollChange = true;
        }
        /// <summary>
        /// Mirror of dataGRWDataFile_Scroll in the other direction, sharing the same scrollChange
        /// guard.
        /// </summary>
        private void dataGRWModel_Scroll(object sender, ScrollEventArgs e)
        {
            if (!this.scrollChange)
            {
                return;
            }
            this.scrollChange = false;

            if (e.ScrollOrientation != ScrollOrientation.HorizontalScroll && dataGRWDataFile.RowCount > 1)
            {
                dataGRWDataFile.FirstDisplayedScrollingRowIndex = e.NewValue;
            }
            if (e.ScrollOrientation != ScrollOrientation.VerticalScroll)
            {
                dataGRWDataFile.FirstDisplayedScrollingColumnIndex = dataGRWModel.FirstDisplayedScrollingColumnIndex;
            }
            this.scrollChange = true;
        }
        #endregion
        #region Buttons events

        /// <summary>
        /// Reads a Parts Sequencer XML file into work.SourceParts, then rebuilds both grids. Only a
        /// file whose first element is PartsSequencer or PartsSequencerTF is accepted, and only
        /// Part elements after that root element produce rows.
        /// </summary>
        private void Load_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFile = new OpenFileDialog();
            // All three filters use the same XML reader below; the extension does not change how
            // the file is parsed.
            openFile.Filter =
                "XML (*.xml)|*.xml|" +
                "Parts Sequencer (*.psq)|*.psq|" +
                "Truck Load (*.tld)|*.tld";
            openFile.FilterIndex = 0;

            openFile.InitialDirectory = MyTeklaModel.GetInfo().ModelPath;
            bool fileOpened = false;

            // The four collections are cleared only once a file has been chosen; cancelling the
            // dialog keeps the previous data.
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                work.SourceParts.Clear();
                work.DisplayParts.Clear();
                work.IndexMappings.Clear();
                work.ModelObjects.Clear();
            }
            else
            {
                return;
            }

            // The current culture is saved and replaced by the invariant culture so int.Parse and
            // double.Parse below read values such as "1234.5" the same way whatever the user's
            // locale is.
            CultureInfo oldCI = new CultureInfo(System.Windows.Forms.Application.CurrentCulture.LCID);

            Application.CurrentCulture = CultureInfo.InvariantCulture;

            try
            {
                using (XmlReader reader = XmlReader.Create(openFile.FileName))
                {
                    while (reader.Read())
                        switch (reader.NodeType)
                        {
                            // Until a recognized root element has been seen, fileOpened stays
                            // false and all elements are ignored, so a file with any other root
                            // produces no rows.
                            case XmlNodeType.Element:
                                if (!fileOpened)
                                {
                                    if (reader.Name == "PartsSequencer")
                                    {
                                        fileOpened = true;
                                        typeOfDatabase = TypeOfDatabase.DatabasePartsSequencer;
                                    }
                                    else if (reader.Name == "PartsSequencerTF")
                                    {
                                        fileOpened = true;
                                        typeOfDatabase = TypeOfDatabase.DatabasePartsSequencerTruckLoad;
                                    }
                                }
                                else
                                {
                                    // Each Part element becomes one DataPart. Elements with other
                                    // names after the root add nothing.
                                    if (reader.Name == "Part")
                                    {
                                        DataPart newDataPart = new DataPart();
                                        // Attributes are read one at a time; known names fill
                                        // typed fields, and a value that fails to parse leaves
                                        // that field unset instead of stopping the load.
                                        while (reader.MoveToNextAttribute())
                                        {
                                            switch (reader.Name)
                                            {
                                                case "Order":
                                                    try
                                                    {
                                                        newDataPart.orderNumber = int.Parse(reader.Value);
                                                        // This continue (and those in the other cases) moves
                                                        // to the next attribute of the outer while loop, so
                                                        // the blind-attribute code after the switch runs
                                                        // only for attribute names not handled here.
                                                        continue;
                                                    }
                                                    catch { continue; }
                                                case "ID":
                                                    try
                                                    {
                                                        newDataPart.ID = int.Parse(reader.Value);
                                                        continue;
                                                    }
                                                    catch { continue; }
                                                case "Assembly":
                                                    try
                                                    {
                                                        newDataPart.assembly = reader.Value;
                                                        continue;
                                                    }
                                                    catch { continue; }
                                                case "PartAssembly":
                                                    try
                                                    {
                                                        newDataPart.partAssembly = reader.Value;
                                                        continue;
                                                    }
                                                    catch { continue; }
                                                case "Name":
                                                    try
                                                    {
                                                        newDataPart.name = reader.Value;
                                                        continue;
                                                    }
                                                    catch { continue; }
                                                case "Selection":
                                                    try
                                                    {
                                                        newDataPart.selection = reader.Value;
                                                        continue;
                                                    }
                                                    catch { continue; }
                                                case "Class":
                                                    try
                                                    {
                                                        newDataPart.classPart = int.Parse(reader.Value);
                                                        continue;
                                                    }
                                                    catch { continue; }
                                                case "Bottom":
                                                    try
                                                    {
                                                        newDataPart.bottomLevel = double.Parse(reader.Value);
                                                        continue;
                                                    }
                                                    catch { continue; }
                                                case "Top":
                                                    try
                                                    {
                                                        newDataPart.topLevel = double.Parse(reader.Value);
                                                        continue;
                                                    }
                                                    catch { continue; }
                                                case "COG_X":
                                                    try
                                                    {
                                                        newDataPart.COGX = double.Parse(reader.Value);
                                                        continue;
                                                    }
                                                    catch { continue; }
                                                case "COG_Y":
                                                    try
                                                    {
                                                        newDataPart.COGY = double.Parse(reader.Value);
                                                        continue;
                                                    }
                                                    catch { continue; }
                                                case "COG_Z":
                                                    try
                                                    {
                                                        newDataPart.COGZ = double.Parse(reader.Value);
                                                        continue;
                                                    }
                                                    catch { continue; }
                                                case "MATERIAL":
                                                    try
                                                    {
                                                        newDataPart.material = reader.Value;
                                                        continue;
                                                    }
                                                    catch { continue; }
                                                case "Weight":
                                                    try
                                                    {
                                                        newDataPart.weight = double.Parse(reader.Value);
                                                        continue;
                                                    }
                                                    catch { continue; }

                                            }

                                            // Unknown attributes are kept as name/value pairs on
                                            // the part, so other_Click can write them back
                                            // unchanged.
                                            BlindAtributes.BlindAtribute ba = new BlindAtributes.BlindAtribute(reader.Name, reader.Value);
                                            newDataPart.blindAtributes.AddNewAtribut(ba);
                                        }
                                        // Added in file order; this index becomes the part's row
                                        // in the data-file grid.
                                        work.SourceParts.Add(newDataPart);
                                    }
                                }
                                break;
                        }
                }

                // The grids are rebuilt even if reading fails part way: the catch shows whatever
                // parts were collected before the error.
                InitializeGridViews();
                CheckOrderNumbers();
            }
            catch
            {
                InitializeGridViews();
                CheckOrderNumbers();
            }

            // The user's culture is restored after both the success and the failure paths.
            Application.CurrentCulture = oldCI;
        }
        /// <summary>
        /// Writes the matched model data to XML in the same format Load_Click reads, using a
        /// PartsSequencer root and one Part element per matched row.
        /// </summary>
        private void other_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter =
                "XML (*.xml)|*.xml|" +
                "Parts Sequencer (*.psq)|*.psq|" +
                "Truck Load (*.tld)|*.tld";
            dialog.FilterIndex = 0;
            dialog.InitialDirectory = MyTeklaModel.GetInfo().ModelPath;
            if (dialog.ShowDialog() != DialogResult.OK) return;
            CultureInfo oldCI = new CultureInfo(System.Windows.Forms.Application.CurrentCulture.LCID);

            // Switched to the invariant culture while writing; the doubles below also go through
            // ToStringDouble, which formats with the invariant culture.
            Application.CurrentCulture = CultureInfo.InvariantCulture;

            XmlWriter writer = XmlWriter.Create(dialog.FileName);

            try
            {
                writer.WriteStartDocument();
                writer.WriteWhitespace(ResourceLoader.LookupString(7164));
                // The root is always written as PartsSequencer, whichever file kind was loaded.
                writer.WriteStartElement("PartsSequencer");
                writer.WriteWhitespace(ResourceLoader.LookupString(7164));
                // Loops over DisplayParts and reads ModelObjects and SourceParts at the same
                // index, so all three lists must have the same length and pairing, as bw_DoWork
                // builds them.
                for (int i = 0; i < work.DisplayParts.Count; i++)
                {
                    // Placeholder rows for unmatched source parts are paired with a Grid object,
                    // so this check leaves them out of the file.
                    if (work.ModelObjects[i].GetType() != typeof(Tekla.Structures.Model.Grid))
                    {
                        writer.WriteStartElement("Part");
                        // Nullable ints format as an empty string when they have no value, so a
                        // missing order number or class is written as an empty attribute.
                        writer.WriteAttributeString("Order", work.DisplayParts[i].orderNumber.ToString());
                        writer.WriteAttributeString("ID", work.DisplayParts[i].ID.ToString());
                        writer.WriteAttributeString("Assembly", work.DisplayParts[i].assembly);
                        writer.WriteAttributeString("PartAssembly", work.DisplayParts[i].partAssembly);
                        writer.WriteAttributeString("Name", work.DisplayParts[i].name);
                        writer.WriteAttributeString("Selection", work.DisplayParts[i].selection);
                        writer.WriteAttributeString("Class", work.DisplayParts[i].classPart.ToString());
                        // Missing doubles are written as 0 through GetValueOrDefault.
                        writer.WriteAttributeString("Bottom", ToStringDouble(work.DisplayParts[i].bottomLevel.GetValueOrDefault()));
                        writer.WriteAttributeString("Top", ToStringDouble(work.DisplayParts[i].topLevel.GetValueOrDefault()));
                        writer.WriteAttributeString("COG_X", ToStringDouble(work.DisplayParts[i].COGX.GetValueOrDefault()));
                        writer.WriteAttributeString("COG_Y", ToStringDouble(work.DisplayParts[i].COGY.GetValueOrDefault()));
                        writer.WriteAttributeString("COG_Z", ToStringDouble(work.DisplayParts[i].COGZ.GetValueOrDefault()));
                        writer.WriteAttributeString("MATERIAL", work.DisplayParts[i].material);
                        writer.WriteAttributeString("Weight", ToStringDouble(work.DisplayParts[i].weight.GetValueOrDefault()));
                        // Blind attributes come from the source row at the same index, so each
                        // Part written keeps the extra attributes of the file row it was matched
                        // to.
                        foreach (var item in work.SourceParts[i].blindAtributes.atributies)
                        {
                            writer.WriteAttributeString(item.name, item.value);
                        }
                        writer.WriteFullEndElement();
                        writer.WriteWhitespace(ResourceLoader.LookupString(7164));
                    }
                }
                // Closes the PartsSequencer root.
                writer.WriteFullEndElement();
                writer.WriteWhitespace(ResourceLoader.LookupString(7164));
                writer.WriteEndDocument();
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }
            Application.CurrentCulture = oldCI;
        }
        /// <summary>
        /// Rebuilds testIndexes from the combo boxes on the Settings tab. A test is enabled when
        /// its combo is on the first item or has no selection (index 0 or -1); any later item turns
        /// it off.
        /// </summary>
        public void GetTests()
        {
            testIndexes.Clear();
            if (cbIDType.SelectedIndex <= 0)
                testIndexes.Add(0);
            if (cbCOGCompare.SelectedIndex <= 0)
                testIndexes.Add(1);
            if (cbBottomCompare.SelectedIndex <= 0)
                testIndexes.Add(2);
            if (cbTopCompare.SelectedIndex <= 0)
                testIndexes.Add(3);
            if (cbmaterialCompare.SelectedIndex <= 0)
                testIndexes.Add(4);
            if (cbOrderCompare.SelectedIndex <= 0)
                testIndexes.Add(5);
        }
        /// <summary>
        /// Picks the candidate source for the next compare: combo index 0 (or none) scans all model
        /// objects, any other index scans only the objects selected in the model. Called through
        /// Invoke from the worker, so the combo is read on the UI thread.
        /// </summary>
        public void GetModels()
        {
            if (cbModelType.SelectedIndex <= 0)
            {
                selectInModel = true;
                return;

            }
            selectInModel = false;
        }
        /// <summary>
        /// Sets the progress bar range to 1 to number and resets it to 1. ReportProgress values are
        /// used as absolute positions, not percentages. Example: 10 source parts and 40 model
        /// objects give a Maximum of 50; the scan reports 1 to 40 and the matching loop 41 to 50.
        /// </summary>
        public void SetProgresBar(int number)
        {
            progBarCorespondingParts.Minimum = 1;
            progBarCorespondingParts.Maximum = number;
            progBarCorespondingParts.Value = 1;
        }
        /// <summary>
        /// Worker for the compare. It first collects candidate model objects and a string summary
        /// of each; then, for each source row in order, it takes the first candidate that passes
        /// every enabled test, or a placeholder when none does. Results go into work, and
        /// bw_RunWorkerCompleted shows them.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Parallel lists: selectedAndTested[j] is the model object and partInfo[j] its
            // summary, so the matching loop below uses one index j for both.
            List<TeklaTSM.ModelObject> selectedAndTested = new List<TeklaTSM.ModelObject>();
            List<string[]> partInfo = new List<string[]>();

            // Starts at 1 to match the progress bar Minimum set by SetProgresBar.
            int progress = 1;
            // Mappings are reset and DisplayParts cleared so each source row gets exactly one new
            // display entry in this run.
            work.ResetMappings();
            work.DisplayParts.Clear();
            ((MainDialog)e.Argument).Invoke(getModelDelegate);

            //get Selected Objects in model and test elements
            if (selectInModel)
            {
                // All objects in the model; the progress maximum adds their count to the number of
                // source rows, since both loops report one step per item.
                var container = MyTeklaModel.GetModelObjectSelector().GetAllObjects();
                ((MainDialog)e.Argument).Invoke(setProgresDelegate, work.SourceParts.Count + container.GetSize());
                while (container.MoveNext())
                {
                    // Checked for each candidate; returning with e.Cancel set leaves work partly
                    // filled, which bw_RunWorkerCompleted clears.
                    if (bw.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // Exceptions for a single object are swallowed so one failing object does not
                    // stop the scan; progress is still reported for it.
                    try
                    {
                        if (container.Current != null)
                        {
                            Type type = container.Current.GetType();
                            // Exact type comparison: only these five types become candidates.
                            if (type == typeof(TeklaTSM.Part) || type == typeof(TeklaTSM.Beam) || type == typeof(TeklaTSM.ContourPlate) || type == typeof(TeklaTSM.PolyBeam) || type == typeof(TeklaTSM.Assembly))
                            {
                                TeklaTSM.ModelObject modelObject = container.Current;
                                double COGXValue = 0;
                                modelObject.GetReportProperty("COG_X", ref COGXValue);
                                double COGYValue = 0;
                                modelObject.GetReportProperty("COG_Y", ref COGYValue);
                                double COGZValue = 0;
                                modelObject.GetReportProperty("COG_Z", ref COGZValue);
                                double bottomValue = 0;
                                modelObject.GetReportProperty("BOTTOM_LEVEL", ref bottomValue);
                                double topValue = 0;
                                modelObject.GetReportProperty("TOP_LEVEL", ref topValue);
                                string materialString = "";
                                modelObject.GetReportProperty("MATERIAL", ref materialString);
                                // The order number stays 0 when no attribute name is given or the
                                // object does not have it.
                                int orderNumber = 0;


                                if (tbOrderUDA.Text != string.Empty)
                                {
                                    modelObject.GetUserProperty(tbOrderUDA.Text, ref orderNumber);
                                }

                                // For an assembly, bottom level, top level and material fall back
                                // to the main part's values when the assembly reports 0 or an
                                // empty string. A real level of exactly 0 also takes the fallback.
                                if (type == typeof(TeklaTSM.Assembly))
                                {
                                    TeklaTSM.Assembly assembly = (TeklaTSM.Assembly)modelObject;
                                    TeklaTSM.ModelObject mainPart = assembly.GetMainPart();
                                    // type is reused here for the main part's type.
                                    type = mainPart.GetType();
                                    if (mainPart != null && (type == typeof(TeklaTSM.Part) || type == typeof(TeklaTSM.Beam) || type == typeof(TeklaTSM.ContourPlate) || type == typeof(TeklaTSM.PolyBeam)))
                                    {
                                        if (bottomValue == 0)
                                        {
                                            mainPart.GetReportProperty("BOTTOM_LEVEL", ref bottomValue);
                                        }
                                        if (topValue == 0)
                                        {
                                            mainPart.GetReportProperty("TOP_LEVEL", ref topValue);
                                        }
                                        if (materialString == "")
                                        {
                                            mainPart.GetReportProperty("MATERIAL", ref materialString);
                                        }
                                    }
                                }

                                // Values are rounded to whole units before being turned into
                                // strings, so the tests compare rounded numbers. Math.Round rounds
                                // halves to even: 1234.5 becomes 1234 and 1235.5 becomes 1236.
                                bottomValue = Math.Round(bottomValue, 0);
                                topValue = Math.Round(topValue, 0);
                                COGXValue = Math.Round(COGXValue, 0);
                                COGYValue = Math.Round(COGYValue, 0);
                                COGZValue = Math.Round(COGZValue, 0);
                                // Field order here fixes the B indexes the tests read: 0 ID, 1 to
                                // 3 COG, 4 bottom, 5 top, 6 material, 7 order number.
                                string[] info = new string[]{
                            modelObject.Identifier.ID.ToString(),
                            COGXValue.ToString(),
                            COGYValue.ToString(),
                            COGZValue.ToString(),
                            bottomValue.ToString(),
                            topValue.ToString(),
                            materialString,
                            orderNumber.ToString()
                        };
                                partInfo.Add(info);
                                selectedAndTested.Add(modelObject);
                            }
                        }
                    }
                    catch { }

                    // One progress step per enumerated object, whether it became a candidate or
                    // not.
                    bw.ReportProgress(progress++);
                }

            }
            else
            {
                // Same collection as the branch above, but the candidates are only the objects
                // currently selected in the model.
                var container = new TeklaTSM.UI.ModelObjectSelector().GetSelectedObjects();
                ((MainDialog)e.Argument).Invoke(setProgresDelegate, work.SourceParts.Count + container.GetSize());
                while (container.MoveNext())
                {
                    if (bw.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    try
                    {
                        if (container.Current != null)
                        {
                            Type type = container.Current.GetType();

                            if (type == typeof(TeklaTSM.Part) || type == typeof(TeklaTSM.Beam) || type == typeof(TeklaTSM.ContourPlate) || type == typeof(TeklaTSM.PolyBeam) || type == typeof(TeklaTSM.Assembly))
                            {
                                TeklaTSM.ModelObject modelObject = container.Current;
                                double COGXValue = 0;
                                modelObject.GetReportProperty("COG_X", ref COGXValue);
                                double COGYValue = 0;
                                modelObject.GetReportProperty("COG_Y", ref COGYValue);
                                double COGZValue = 0;
                                modelObject.GetReportProperty("COG_Z", ref COGZValue);
                                double bottomValue = 0;
                                modelObject.GetReportProperty("BOTTOM_LEVEL", ref bottomValue);
                                double topValue = 0;
                                modelObject.GetReportProperty("TOP_LEVEL", ref topValue);
                                string materialString = "";
                                modelObject.GetReportProperty("MATERIAL", ref materialString);
                                int orderNumber = 0;
                                if (tbOrderUDA.Text != string.Empty)
                                {
                                    modelObject.GetUserProperty(tbOrderUDA.Text, ref orderNumber);
                                }
                                if (type == typeof(TeklaTSM.Assembly))
                                {
                                    TeklaTSM.Assembly assembly = (TeklaTSM.Assembly)modelObject;
                                    TeklaTSM.ModelObject mainPart = assembly.GetMainPart();
                                    type = mainPart.GetType();
                                    if (mainPart != null && (type == typeof(TeklaTSM.Part) || type == typeof(TeklaTSM.Beam) || type == typeof(TeklaTSM.ContourPlate) || type == typeof(TeklaTSM.PolyBeam)))
                                    {
                                        if (bottomValue == 0)
                                        {
                                            mainPart.GetReportProperty("BOTTOM_LEVEL", ref bottomValue);
                                        }
                                        if (topValue == 0)
                                        {
                                            mainPart.GetReportProperty("TOP_LEVEL", ref topValue);
                                        }
                                        if (materialString == "")
                                        {
                                            mainPart.GetReportProperty("MATERIAL", ref materialString);
                                        }
                                    }
                                }

                                bottomValue = Math.Round(bottomValue, 0);
                                topValue = Math.Round(topValue, 0);
                                COGXValue = Math.Round(COGXValue, 0);
                                COGYValue = Math.Round(COGYValue, 0);
                                COGZValue = Math.Round(COGZValue, 0);
                                string[] info = new string[]{
                            modelObject.Identifier.ID.ToString(),
                            COGXValue.ToString(),
                            COGYValue.ToString(),
                            COGZValue.ToString(),
                            bottomValue.ToString(),
                            topValue.ToString(),
                            materialString,
                            orderNumber.ToString()
                        };
                                partInfo.Add(info);
                                selectedAndTested.Add(modelObject);
                            }
                        }
                    }
                    catch { }

                    bw.ReportProgress(progress++);
                }
            }
            //select
            int j = 0;
            int k = 0;
            bool matched = false;

            // For each source row k, the candidates are tried in order j and the first acceptable
            // one wins. Candidates are not removed after a match, so one model object can be
            // paired with several source rows.
            foreach (DataPart dpart in work.SourceParts)
            {
                matched = false;
                foreach (string[] part in partInfo)
                {
                    if (bw.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    // All candidates were already filtered to these types when collected, so this
                    // check passes for every entry.
                    if (selectedAndTested[j].GetType() == typeof(TeklaTSM.Part) ||
                        selectedAndTested[j].GetType() == typeof(TeklaTSM.Beam) ||
                        selectedAndTested[j].GetType() == typeof(TeklaTSM.PolyBeam) ||
                        selectedAndTested[j].GetType() == typeof(TeklaTSM.ContourPlate) ||
                        selectedAndTested[j].GetType() == typeof(TeklaTSM.Assembly))
                    {

                        // Tests combines only the tests enabled in testIndexes; with none enabled,
                        // every candidate passes and the first acceptable one is taken.
                        if (Tests(dpart, part))
                        {

                            // Assemblies pair only with rows marked "Assembly", and such rows pair
                            // only with assemblies. A part against an assembly row, or an assembly
                            // against a part row, is skipped even when the tests pass.
                            if (selectedAndTested[j].GetType() == typeof(TeklaTSM.Assembly) || dpart.partAssembly == "Assembly")
                            {
                                // Both sides are assemblies, so the pair is accepted.
                                if (selectedAndTested[j].GetType() == typeof(TeklaTSM.Assembly) && dpart.partAssembly == "Assembly")
                                {
                                    work.DisplayParts.Add(GetDataPart(selectedAndTested[j]));
                                    work.IndexMappings[k].TargetIndex = work.DisplayParts.Count - 1;
                                    work.ModelObjects.Add(selectedAndTested[j]);
                                    matched = true;
                                    break;
                                }
                                // Advances j by hand because continue skips the j++ at the end of
                                // the loop body; without it the parallel indexes would drift
                                // apart.
                                j++;
                                continue;
                            }
                            // The display entry is rebuilt from the model object by GetDataPart,
                            // so the model grid shows model values, including assembly position
                            // and weight that the candidate summary lacks.
                            work.DisplayParts.Add(GetDataPart(selectedAndTested[j]));
                            work.IndexMappings[k].TargetIndex = work.DisplayParts.Count - 1;
                            work.ModelObjects.Add(selectedAndTested[j]);
                            matched = true;
                            break;
                        }
                    }
                    j++;
                }
                // No candidate matched, so a placeholder row with ID -1 is added and paired with a
                // new Grid object. This keeps DisplayParts, ModelObjects and SourceParts the same
                // length, which CheckOrderNumbers and the save routine rely on. The save routine
                // skips Grid entries when writing. Each placeholder gets its own negative id, so
                // the rebuild after a sort, which pairs rows by id, keeps them apart.
                if (!matched)
                {
                    DataPart dPart = new DataPart();
                    dPart.ID = -1;
                    work.DisplayParts.Add(dPart);
                    work.IndexMappings[k].TargetIndex = work.DisplayParts.Count - 1;
                    TeklaTSM.Grid g = new TeklaTSM.Grid();
                    g.Identifier = new Tekla.Structures.Identifier(-1 - k);
                    work.ModelObjects.Add(g);
                }
                // j restarts for the next source row, so every row scans all candidates from the
                // first.
                j = 0;
                k++;
                // One progress step per source row, after the candidate steps.
                bw.ReportProgress(progress++);
            }
            // A non-null Result marks a finished run; a cancelled run returns earlier without
            // setting it.
            e.Result = "OK";
        }
        /// <summary>
        /// Runs on the UI thread after the worker ends. On cancel, the partial results are
        /// discarded so the model grid shows empty; either way the model grid is rebuilt and the
        /// progress controls are hidden.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                // Mappings and display entries are cleared together, so no mapping points at a
                // display row that no longer exists.
                work.ResetMappings();

                work.DisplayParts.Clear();

                CheckOrderNumbers();

            }
            else
            {
                CheckOrderNumbers();
            }
            progBarCorespondingParts.Visible = false;
            btnCancelCorresponding.Visible = false;
        }
        /// <summary>
        /// The reported value is an absolute position within the range set by SetProgresBar.
        /// </summary>
        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progBarCorespondingParts.Value = e.ProgressPercentage;
        }
        /// <summary>
        /// Asks the worker to stop; it checks CancellationPending between items, so it may run a
        /// little longer. The progress controls are hidden at once, and hidden again in
        /// bw_RunWorkerCompleted.
        /// </summary>
        private void btnCancelCorresponding_Click(object sender, EventArgs e)
        {
            if (bw.IsBusy)
            {
                bw.CancelAsync();
            }
            progBarCorespondingParts.Visible = false;
            btnCancelCorresponding.Visible = false;
        }
        /// <summary>
        /// Starts a compare. Nothing happens until a file has been loaded.
        /// </summary>
        private void btnCompareData_Click(object sender, EventArgs e)
        {
            if (work.SourceParts.Count <= 0)
            {
                return;
            }

            progBarCorespondingParts.Visible = true;
            btnCancelCorresponding.Visible = true;
            progBarCorespondingParts.Value = 1;
            // Clearing DisplayParts and rebuilding the model grid empties it while the worker
            // runs.
            work.DisplayParts.Clear();
            CheckOrderNumbers();
            // Tests are picked on the UI thread before the worker starts, so the set stays fixed
            // for the whole run.
            GetTests();
            // The form itself is passed as the argument so the worker can Invoke back onto the UI
            // thread.
            bw.RunWorkerAsync(this);
        }

        #endregion

        #region Grid View Events (selections)

        /// <summary>
        /// Mouse release after a drag-select, a cell click, or an arrow key each push the data-file
        /// selection to the model grid and the model.
        /// </summary>
        private void dataGRWDataFile_MouseCaptureChanged(object sender, EventArgs e)
        {
            SyncFromDataFile();
        }
        private void dataGRWDataFile_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SyncFromDataFile();
        }
        private void dataGRWDataFile_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete is ignored; only Up and Down trigger a sync.
            if (e.KeyCode == Keys.Delete)
            {
                return;
            }
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                SyncFromDataFile();
            }
        }
        /// <summary>
        /// Copies the data-file selection to the model grid through IndexMappings, then selects the
        /// matching objects in the model. sortChange is cleared for the duration so selection
        /// events raised meanwhile are ignored.
        /// </summary>
        private void SyncFromDataFile()
        {
            if (!sortChange)
            {
                return;
            }
            sortChange = false;
            // The steps run in this order because each one reads the list the previous one filled:
            // selectedRows, then the model grid selection, then selectedNewRows.
            GetSelectedDataFileRows();
            SelectModelRowsFromDataFile();
            GetSelectedModelRows();
            SelectCorrespondingInModel();
            sortChange = true;
        }

        /// <summary>
        /// The same three triggers as the data-file grid, in the other direction.
        /// </summary>
        private void dataGRWModel_MouseCaptureChanged(object sender, EventArgs e)
        {
            SyncFromModel();
        }
        private void dataGRWModel_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SyncFromModel();
        }
        private void dataGRWModel_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                return;
            }
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                SyncFromModel();
            }
        }
        /// <summary>
        /// Copies the model-grid selection to the data-file grid, then selects the matching objects
        /// in the model.
        /// </summary>
        private void SyncFromModel()
        {
            if (!sortChange)
            {
                return;
            }
            sortChange = false;
            GetSelectedModelRows();
            SelectDataFileRowsFromModel();
            // selectedNewRows is read again from the model grid just before the model selection is
            // made from it.
            GetSelectedModelRows();
            SelectCorrespondingInModel();
            sortChange = true;
        }

        /// <summary>
        /// Clears the model grid's selection, then selects the display row mapped to each selected
        /// source row.
        /// </summary>
        private void SelectModelRowsFromDataFile()
        {
            foreach (DataGridViewRow row in dataGRWModel.Rows)
            {
                row.Selected = false;
            }
            // No mappings means no compare has run yet, so only the clearing takes effect.
            if (work.IndexMappings.Count == 0)
            {
                return;
            }
            foreach (int sourceRow in selectedRows)
            {
                // Rows past the mapping list or mapped to -1 have no display row and are skipped.
                if (sourceRow >= work.IndexMappings.Count || work.IndexMappings[sourceRow].TargetIndex == -1)
                {
                    continue;
                }
                this.dataGRWModel.Rows[work.IndexMappings[sourceRow].TargetIndex].Selected = true;
            }
        }
        /// <summary>
        /// Reverse of SelectModelRowsFromDataFile: clears the data-file selection, then, for each
        /// selected display row, selects every source row whose mapping points to it. Because one
        /// model object can match several source rows, one display row can select several file
        /// rows.
        /// </summary>
        private void SelectDataFileRowsFromModel()
        {
            foreach (DataGridViewRow row in dataGRWDataFile.Rows)
            {
                row.Selected = false;
            }
            if (work.IndexMappings.Count == 0)
            {
                return;
            }
            foreach (int displayRow in selectedNewRows)
            {
                if (displayRow >= work.IndexMappings.Count)
                {
                    continue;
                }
                // Linear search over all mappings for each selected row, so the cost grows with
                // selected rows times source rows.
                foreach (ModelSynchronizer.IndexMap indexMap in work.IndexMappings)
                {
                    if (displayRow == indexMap.TargetIndex)
                    {
                        dataGRWDataFile.Rows[indexMap.SourceIndex].Selected = true;
                    }
                }
            }
        }
        /// <summary>
        /// Clears the selection in both grids.
        /// </summary>
        private void ClearSelections()
        {
            for (int i = 0; i < dataGRWDataFile.Rows.Count; i++)
            {
                dataGRWDataFile.Rows[i].Selected = false;
            }
            for (int i = 0; i < dataGRWModel.Rows.Count; i++)
            {
                dataGRWModel.Rows[i].Selected = false;
            }
        }

        #endregion

        #region Selection in model
        /// <summary>
        /// Selects in the model the objects behind the selected model-grid rows and, if the zoom
        /// box is ticked, zooms to their extent.
        /// </summary>
        private void SelectCorrespondingInModel()
        {
            TUIL.ModelObjectSelector modelObjectSelector = new TUIL.ModelObjectSelector();
            ArrayList selectedObjects = new ArrayList();
            Tekla.Structures.Geometry3d.AABB zoomBox = new Tekla.Structures.Geometry3d.AABB();
            bool hasSolid = false;
            zoomBox.MaxPoint = new Tekla.Structures.Geometry3d.Point(0.0, 0.0, 0.0);
            // The box starts inverted, Max at the origin and Min at double.MaxValue on each axis,
            // so the first solid replaces both corners.
            zoomBox.MinPoint = new Tekla.Structures.Geometry3d.Point(double.MaxValue, double.MaxValue, double.MaxValue);

            for (int i = 0; i < selectedNewRows.Count; i++)
            {
                // A row index beyond ModelObjects (grid and lists out of step) stops the method
                // before anything is selected or committed.
                if (work.ModelObjects.Count <= selectedNewRows[i])
                {
                    return;
                }
                selectedObjects.Add(work.ModelObjects[selectedNewRows[i]]);

                // Grid placeholders are added to the selection list but are neither parts nor
                // assemblies, so they add nothing to the zoom box.
                Type type = work.ModelObjects[selectedNewRows[i]].GetType();
                if (type == typeof(TeklaTSM.Part) || type == typeof(TeklaTSM.Beam) || type == typeof(TeklaTSM.ContourPlate) || type == typeof(TeklaTSM.PolyBeam))
                {
                    TeklaTSM.Solid solid = ((TeklaTSM.Part)work.ModelObjects[selectedNewRows[i]]).GetSolid();
                    // Corners are kept by distance from the origin, not axis by axis. Example:
                    // with solid maxima (1000, 0, 0) and (0, 500, 500), lengths 1000 and about
                    // 707, the first is kept as MaxPoint.
                    if (CompareLength(solid.MaximumPoint, zoomBox.MaxPoint))
                    {
                        zoomBox.MaxPoint = solid.MaximumPoint;
                    }
                    if (!CompareLength(solid.MinimumPoint, zoomBox.MinPoint))
                    {
                        zoomBox.MinPoint = solid.MinimumPoint;
                    }
                    hasSolid = true;
                }
                else if (type == typeof(TeklaTSM.Assembly))
                {
                    TeklaTSM.Assembly assembly = (TeklaTSM.Assembly)work.ModelObjects[selectedNewRows[i]];
                    List<TeklaTSM.Part> parts = new List<TeklaTSM.Part>();
                    // An assembly adds every part found by GetAllParts to the box; the assembly
                    // itself, not its parts, is what gets selected.
                    GetAllParts(assembly, ref parts);

                    foreach (TeklaTSM.Part part in parts)
                    {
                        TeklaTSM.Solid solid = part.GetSolid();
                        if (CompareLength(solid.MaximumPoint, zoomBox.MaxPoint))
                        {
                            zoomBox.MaxPoint = solid.MaximumPoint;
                        }
                        if (!CompareLength(solid.MinimumPoint, zoomBox.MinPoint))
                        {
                            zoomBox.MinPoint = solid.MinimumPoint;
                        }
                        hasSolid = true;
                    }
                }
            }

            // Zoom needs at least one part solid and the select-and-zoom box ticked; selection
            // happens either way.
            if (hasSolid && ckbSelectAndZoom.Checked)
            {
                TUIL.ViewHandler.ZoomToBoundingBox(zoomBox);
            }
            // Selecting in the model can raise Tekla's SelectionChange event and so reach
            // SelectedNewPartsInModel.
            modelObjectSelector.Select(selectedObjects);
            MyTeklaModel.CommitChanges();
        }
        /// <summary>
        /// Recursively collects the parts of an assembly from three sources: its main part, its
        /// sub-assemblies and its children. Nested assemblies are followed through. No check
        /// removes duplicates, so a part reached by more than one route is added again.
        /// </summary>
        private void GetAllParts(TeklaTSM.Assembly assembly, ref List<TeklaTSM.Part> parts)
        {
            TeklaTSM.ModelObject mainPart = assembly.GetMainPart();
            Type type = mainPart.GetType();
            if (type == typeof(TeklaTSM.Beam) || type == typeof(TeklaTSM.ContourPlate) || type == typeof(TeklaTSM.PolyBeam) || type == typeof(TeklaTSM.Part))
            {
                parts.Add((TeklaTSM.Part)mainPart);
            }
            else if (type == typeof(TeklaTSM.Assembly))
            {
                GetAllParts((TeklaTSM.Assembly)mainPart, ref parts);
            }

            // Sub-assemblies may be assemblies, followed recursively, or parts, added directly.
            foreach (object subAssembly in assembly.GetSubAssemblies())
            {
                type = subAssembly.GetType();
                if (type == typeof(TeklaTSM.Assembly))
                {
                    GetAllParts((TeklaTSM.Assembly)subAssembly, ref parts);
                }
                else if (type == typeof(TeklaTSM.Beam) || type == typeof(TeklaTSM.ContourPlate) || type == typeof(TeklaTSM.PolyBeam) || type == typeof(TeklaTSM.Part))
                {
                    parts.Add((TeklaTSM.Part)subAssembly);
                }
            }

            // Children are walked one by one, and an error on one child is swallowed so the rest
            // are still read.
            TeklaTSM.ModelObjectEnumerator children = assembly.GetChildren();
            while (children.MoveNext())
            {
                try
                {
                    if (children.Current != null)
                    {
                        type = children.Current.GetType();
                        if (type == typeof(TeklaTSM.Beam) || type == typeof(TeklaTSM.ContourPlate) || type == typeof(TeklaTSM.PolyBeam) || type == typeof(TeklaTSM.Part))
                        {
                            parts.Add((TeklaTSM.Part)children.Current);
                        }
                        else if (type == typeof(TeklaTSM.Assembly))
                        {
                            GetAllParts((TeklaTSM.Assembly)children.Current, ref parts);
                        }
                    }
                }
                catch { }
            }
        }
        #endregion

        #region Selections and clicks
        /// <summary>
        /// Scrolls the model grid so the given row is the first visible one; reached through Invoke
        /// from SelectedNewPartsInModel.
        /// </summary>
        public void FirstSelect(int index)
        {
            this.dataGRWModel.FirstDisplayedScrollingRowIndex = index;
        }
        /// <summary>
        /// Writes order numbers into the model under the attribute name typed in tbOrderUDA. The
        /// grid is rebuilt afterwards so the yellow mismatch marks reflect the new state. An empty
        /// name shows an error and writes nothing.
        /// </summary>
        private void btnSaveOrder_Click(object sender, EventArgs e)
        {
            string propertyName = tbOrderUDA.Text;
            if (propertyName != string.Empty)
            {
                work.SaveOrderNumbers(propertyName);
                CheckOrderNumbers();
                return;
            }
            MessageBox.Show(Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText("TEST_ERROR"), Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText("TEST_ERROR_HEADLINE"), MessageBoxButtons.OK, MessageBoxIcon.Hand);

        }
        /// <summary>
        /// Stores assembly data under the attribute name in tbAssemblyUDA; unlike the order and
        /// weight buttons, the grid is not rebuilt afterwards.
        /// </summary>
        private void btnSaveAssembly_Click(object sender, EventArgs e)
        {
            string propertyName = tbAssemblyUDA.Text;
            if (propertyName != string.Empty)
            {
                work.SaveAssemblyProperty(propertyName);
                return;
            }
            MessageBox.Show(Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText("TEST_ERROR"), Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText("TEST_ERROR_HEADLINE"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        /// <summary>
        /// Stores weights under the attribute name in tbWeight and then rebuilds the model grid; an
        /// empty name shows a localized error instead.
        /// </summary>
        private void btnSaveWeight_Click(object sender, EventArgs e)
        {
            string propertyName = tbWeight.Text;
            if (propertyName != string.Empty)
            {
                work.SaveWeightProperty(propertyName);
                CheckOrderNumbers();
                return;
            }
            MessageBox.Show(Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(ResourceLoader.LookupString(6744)), Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText("TEST_ERROR_HEADLINE"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        #endregion

        /// <summary>
        /// Builds a DataPart from a model object: report properties for levels, COG, material and
        /// assembly position, the order-number attribute if named, and the weight report property
        /// named in tbWeight. Parts and assemblies are filled differently; any other type yields an
        /// empty row with ID -1.
        /// </summary>
        public DataPart GetDataPart(TeklaTSM.ModelObject modelObject)
        {
            int orderNumber = 0;
            // Order number and weight stay 0 when their name boxes are empty or the object lacks
            // the value.
            if (tbOrderUDA.Text != string.Empty)
            {
                modelObject.GetUserProperty(tbOrderUDA.Text, ref orderNumber);
            }
            double bottomValue = 0.0;
            modelObject.GetReportProperty("BOTTOM_LEVEL", ref bottomValue);
            double topValue = 0.0;
            modelObject.GetReportProperty("TOP_LEVEL", ref topValue);
            double COGXValue = 0.0;
            modelObject.GetReportProperty("COG_X", ref COGXValue);
            double COGYValue = 0.0;
            modelObject.GetReportProperty("COG_Y", ref COGYValue);
            double COGZValue = 0.0;
            modelObject.GetReportProperty("COG_Z", ref COGZValue);
            string materialString = "";
            modelObject.GetReportProperty("MATERIAL", ref materialString);
            string assembly_position = "";
            modelObject.GetReportProperty("ASSEMBLY_POS", ref assembly_position);
            double weight = 0.0;
            if (tbWeight.Text != string.Empty)
            {
                modelObject.GetReportProperty(tbWeight.Text, ref weight);
            }
            // Rounded the same way as in bw_DoWork, so what the grid shows matches what was
            // tested.
            bottomValue = Math.Round(bottomValue, 0);
            topValue = Math.Round(topValue, 0);
            COGXValue = Math.Round(COGXValue, 0);
            COGYValue = Math.Round(COGYValue, 0);
            COGZValue = Math.Round(COGZValue, 0);

            Type type = modelObject.GetType();
            // Exact type check; a part row gets its profile string as selection and its class
            // converted to int.
            if (type == typeof(TeklaTSM.Part) || type == typeof(TeklaTSM.Beam) || type == typeof(TeklaTSM.ContourPlate) || type == typeof(TeklaTSM.PolyBeam))
            {
                TeklaTSM.Part part = (TeklaTSM.Part)modelObject;
                DataPart dataPart = new DataPart();
                dataPart.orderNumber = orderNumber;
                dataPart.ID = part.Identifier.ID;
                dataPart.assembly = assembly_position;
                dataPart.partAssembly = "Part";
                dataPart.name = part.Name;
                dataPart.selection = part.Profile.ProfileString;
                // Convert.ToInt32 throws when the class text is not a number.
                dataPart.classPart = Convert.ToInt32(part.Class);
                dataPart.bottomLevel = bottomValue;
                dataPart.topLevel = topValue;
                dataPart.COGX = COGXValue;
                dataPart.COGY = COGYValue;
                dataPart.COGZ = COGZValue;
                dataPart.material = materialString;
                dataPart.weight = weight;
                return dataPart;
            }
            // Assembly rows start with an empty selection and class 0, which are replaced from the
            // main part when it is a part.
            if (type == typeof(TeklaTSM.Assembly))
            {
                TeklaTSM.Assembly assembly = (TeklaTSM.Assembly)modelObject;
                TeklaTSM.ModelObject mainPart = assembly.GetMainPart();
                DataPart dataPart = new DataPart();
                dataPart.orderNumber = orderNumber;
                dataPart.ID = assembly.Identifier.ID;
                dataPart.partAssembly = "Assembly";
                dataPart.name = assembly.Name;
                dataPart.selection = "";
                dataPart.classPart = 0;
                dataPart.weight = weight;
                type = mainPart.GetType();
                if (mainPart != null && (type == typeof(TeklaTSM.Part) || type == typeof(TeklaTSM.Beam) || type == typeof(TeklaTSM.ContourPlate) || type == typeof(TeklaTSM.PolyBeam)))
                {
                    TeklaTSM.Part part = (TeklaTSM.Part)mainPart;
                    dataPart.selection = part.Profile.ProfileString;
                    dataPart.classPart = Convert.ToInt32(part.Class);
                    // Like bw_DoWork, assembly position, levels and material fall back to the main
                    // part only when the assembly's own value is empty or exactly 0.
                    if (assembly_position == "")
                    {
                        mainPart.GetReportProperty("ASSEMBLY_POS", ref assembly_position);
                    }
                    // The fallback levels are rounded again, because the rounding above ran before
                    // the fallback.
                    if (bottomValue == 0.0)
                    {
                        mainPart.GetReportProperty("BOTTOM_LEVEL", ref bottomValue);
                        bottomValue = Math.Round(bottomValue, 0);
                    }
                    if (topValue == 0.0)
                    {
                        mainPart.GetReportProperty("TOP_LEVEL", ref topValue);
                        topValue = Math.Round(topValue, 0);
                    }
                    if (materialString == "")
                    {
                        mainPart.GetReportProperty("MATERIAL", ref materialString);
                    }
                }
                dataPart.assembly = assembly_position;
                dataPart.bottomLevel = bottomValue;
                dataPart.topLevel = topValue;
                dataPart.COGX = COGXValue;
                dataPart.COGY = COGYValue;
                dataPart.COGZ = COGZValue;
                dataPart.material = materialString;
                return dataPart;
            }
            // Unknown types produce a row with ID -1, like the placeholder rows made in bw_DoWork.
            DataPart emptyDataPart = new DataPart();
            emptyDataPart.ID = -1;
            return emptyDataPart;
        }
        /// <summary>
        /// Parses with the current thread's culture and returns 0.0 when parsing fails; for
        /// example, "abc" gives 0.0.
        /// </summary>
        public static double ParseDouble(string s)
        {
            double result = 0.0;
            try
            {
                result = double.Parse(s, System.Threading.Thread.CurrentThread.CurrentCulture);
            }
            catch
            {
                result = 0.0;
            }
            return result;
        }
        /// <summary>
        /// Formats with the invariant culture, so 1234.5 becomes "1234.5" whatever the user's
        /// locale.
        /// </summary>
        public static string ToStringDouble(double d)
        {
            string returnString = d.ToString(CultureInfo.InvariantCulture);
            return returnString;
        }

        #region Sorting
        /// <summary>
        /// Sorts the source rows by the clicked column, then rebuilds both grids. sortChange blocks
        /// the selection events raised while the rows are replaced.
        /// </summary>
        private void dataGRWDataFile_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (sortChange)
            {
                sortChange = false;
                // Toggles the header glyph and returns the new direction, so repeated clicks
                // alternate.
                SortOrder sortOrder = DataGridViewSort(dataGRWDataFile, e.ColumnIndex);
                // Only SourceParts is reordered here; the rebuild below refills both grids from
                // work.
                work.SortParts(GetEnumIndex(e.ColumnIndex), sortOrder);
                InitializeGridViews();
                CheckOrderNumbers();
                sortChange = true;
            }
        }
        /// <summary>
        /// Same as the data-file header click, but sorts the display side through SortDisplayParts.
        /// </summary>
        private void dataGRWModel_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (sortChange)
            {
                sortChange = false;
                SortOrder sortOrder = DataGridViewSort(dataGRWModel, e.ColumnIndex);
                work.SortDisplayParts(GetEnumIndex(e.ColumnIndex), sortOrder);
                InitializeGridViews();
                CheckOrderNumbers();
                sortChange = true;
            }
        }

        /// <summary>
        /// Maps a grid column index to a sort key. The cases follow the column order set in
        /// InitializeComponent, so adding or moving a column needs a change here. Index 0 and any
        /// index outside 1 to 13 fall back to OrderNumber.
        /// </summary>
        private ModelSynchronizer.SortColumn GetEnumIndex(int index)
        {
            ModelSynchronizer.SortColumn result = ModelSynchronizer.SortColumn.OrderNumber;
            switch (index)
            {
                case 1:
                    result = ModelSynchronizer.SortColumn.Id;
                    break;
                case 2:
                    result = ModelSynchronizer.SortColumn.Assembly;
                    break;
                case 3:
                    result = ModelSynchronizer.SortColumn.PartAssembly;
                    break;
                case 4:
                    result = ModelSynchronizer.SortColumn.Name;
                    break;
                case 5:
                    result = ModelSynchronizer.SortColumn.Selection;
                    break;
                case 6:
                    result = ModelSynchronizer.SortColumn.ClassPart;
                    break;
                case 7:
                    result = ModelSynchronizer.SortColumn.BottomLevel;
                    break;
                case 8:
                    result = ModelSynchronizer.SortColumn.TopLevel;
                    break;
                case 9:
                    result = ModelSynchronizer.SortColumn.CogX;
                    break;
                case 10:
                    result = ModelSynchronizer.SortColumn.CogY;
                    break;
                case 11:
                    result = ModelSynchronizer.SortColumn.CogZ;
                    break;
                case 12:
                    result = ModelSynchronizer.SortColumn.Material;
                    break;
                case 13:
                    result = ModelSynchronizer.SortColumn.Weight;
                    break;
            }
            return result;
        }
        /// <summary>
        /// Reads the column's current glyph: Ascending becomes Descending, and anything else (None
        /// or Descending) becomes Ascending. The glyph is set here by hand because the columns use
        /// programmatic sorting.
        /// </summary>
        private SortOrder DataGridViewSort(DataGridView type, int columnIndex)
        {
            switch (type.Columns[columnIndex].HeaderCell.SortGlyphDirection)
            {
                case SortOrder.Ascending:
                    type.Columns[columnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    return SortOrder.Descending;
                default:
                    type.Columns[columnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    return SortOrder.Ascending;
            }
        }
        #endregion

        #region Tests

        /// <summary>
        /// Combines the enabled tests with AND and stops at the first failure. With no enabled
        /// tests the result is true, so every candidate passes.
        /// </summary>
        public bool Tests(DataPart A, string[] B)
        {
            bool result = true;
            for (int i = 0; i < testIndexes.Count; i++)
            {
                // testIndexes holds positions in testsListDelegate, and each entry is cast back to
                // Testos before the call.
                result = result & ((Testos)testsListDelegate[testIndexes[i]])(A, B);
                if (!result)
                {
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// Compares the file ID as text with the candidate's ID string; a row without an ID never
        /// matches.
        /// </summary>
        public bool TestID(DataPart A, string[] B)
        {
            return A.ID.ToString() == B[0];
        }
        /// <summary>
        /// True when each COG axis differs by no more than its tolerance. Example: file X 1000,
        /// model X 1003, tolerance 5 gives a difference of 3, which passes on that axis.
        /// </summary>
        public bool TestCOG(DataPart A, string[] B)
        {
            double COGXValue = A.COGX.GetValueOrDefault();
            double COGYValue = A.COGY.GetValueOrDefault();
            double COGZValue = A.COGZ.GetValueOrDefault();
            double anotherCOGX = double.Parse(B[1]);
            double anotherCOGY = double.Parse(B[2]);
            double anotherCOGZ = double.Parse(B[3]);
            double toleranceX = 0.0;
            double toleranceY = 0.0;
            double toleranceZ = 0.0;
            // Tolerances are read from the text boxes on each call; text that does not parse
            // becomes 0, which requires an exact match of the rounded values.
            try
            {
                toleranceX = double.Parse(tbTolerancCOGX.Text);
            }
            catch
            {
                toleranceX = 0.0;
            }
            try
            {
                toleranceY = double.Parse(tbTolerancCOGY.Text);
            }
            catch
            {
                toleranceY = 0.0;
            }
            try
            {
                toleranceZ = double.Parse(tbTolerancCOGZ.Text);
            }
            catch
            {
                toleranceZ = 0.0;
            }
            // Z is only checked after X and Y have both passed.
            if (Math.Abs(COGXValue - anotherCOGX) <= toleranceX && Math.Abs(COGYValue - anotherCOGY) <= toleranceY)
            {
                return Math.Abs(COGZValue - anotherCOGZ) <= toleranceZ;
            }
            return false;
        }
        /// <summary>
        /// Passes when the bottom levels differ by no more than the tolerance; an unparsable
        /// tolerance means exact match.
        /// </summary>
        public bool TestBottom(DataPart A, string[] B)
        {
            double bottomValue = A.bottomLevel.GetValueOrDefault();
            double anotherBottom = double.Parse(B[4]);
            double tolerance = 0.0;
            try
            {
                tolerance = double.Parse(tbTolerancBottom.Text);
            }
            catch
            {
                tolerance = 0.0;
            }
            return Math.Abs(bottomValue - anotherBottom) <= tolerance;
        }
        /// <summary>
        /// Same rule as TestBottom, using the top level and tbTopTolerance.
        /// </summary>
        public bool TestTop(DataPart A, string[] B)
        {
            double topValue = A.topLevel.GetValueOrDefault();
            double anotherTop = double.Parse(B[5]);
            double tolerance = 0.0;
            try
            {
                tolerance = double.Parse(tbTopTolerance.Text);
            }
            catch
            {
                tolerance = 0.0;
            }
            return Math.Abs(topValue - anotherTop) <= tolerance;
        }
        /// <summary>
        /// Exact, case-sensitive string comparison of the material names.
        /// </summary>
        public bool TestMaterial(DataPart A, string[] B)
        {
            return A.material == B[6];
        }
        /// <summary>
        /// Compares the order number as text. A file row without an order number formats as an
        /// empty string, so it never equals a model value such as "0".
        /// </summary>
        public bool TestOrderUDA(DataPart A, string[] B)
        {
            return A.orderNumber.ToString() == B[7];
        }
        /// <summary>
        /// Plain ordinal string equality.
        /// </summary>
        public bool Test(string A, string B)
        {
            return A == B;
        }
        /// <summary>
        /// True when point a is farther from the origin than point b; used to choose the zoom box
        /// corners.
        /// </summary>
        private bool CompareLength(Tekla.Structures.Geometry3d.Point a, Tekla.Structures.Geometry3d.Point b)
        {
            double lenghtA = Math.Sqrt((a.X * a.X) + (a.Y * a.Y) + (a.Z * a.Z));
            double lenghtB = Math.Sqrt((b.X * b.X) + (b.Y * b.Y) + (b.Z * b.Z));
            return lenghtA > lenghtB;
        }

        #endregion

        #region Selected rows
        /// <summary>
        /// Collects the selected data-file row indexes and sorts them in descending order.
        /// </summary>
        private void GetSelectedDataFileRows()
        {
            selectedRows.Clear();
            for (int i = 0; i < dataGRWDataFile.SelectedRows.Count; i++)
            {
                selectedRows.Add(dataGRWDataFile.SelectedRows[i].Index);
            }
            selectedRows.Sort();
            selectedRows.Reverse();
        }
        /// <summary>
        /// Collects the selected model-grid row indexes into selectedNewRows, sorted in descending
        /// order.
        /// </summary>
        private void GetSelectedModelRows()
        {
            selectedNewRows.Clear();
            for (int i = 0; i < dataGRWModel.SelectedRows.Count; i++)
            {
                selectedNewRows.Add(dataGRWModel.SelectedRows[i].Index);
            }
            selectedNewRows.Sort();
            selectedNewRows.Reverse();
        }
        #endregion

        /// <summary>
        /// Handles Tekla's SelectionChange: selects in the model grid the rows of the selected
        /// model objects, scrolls to the first one found, and then copies that selection to the
        /// data-file grid.
        /// </summary>
        private void SelectedNewPartsInModel()
        {
            // Tekla can raise this off the UI thread, so the call is sent again through Invoke,
            // which runs it on the UI thread and returns.
            if (InvokeRequired)
            {
                Invoke(selectedNewPartDelegate);
                return;
            }
            // While a sort or grid-driven sync has sortChange cleared, the grid selection is not
            // rebuilt from the model; the two lines at the end still run.
            if (sortChange)
            {
                TeklaTSM.ModelObjectEnumerator modelObjectEnumerator = new TUIL.ModelObjectSelector().GetSelectedObjects();
                ClearSelections();
                bool firstScrollModel = true;
                while (modelObjectEnumerator.MoveNext())
                {
                    if (modelObjectEnumerator.Current != null)
                    {
                        Type type = modelObjectEnumerator.Current.GetType();
                        if (type == typeof(TeklaTSM.Part) || type == typeof(TeklaTSM.Beam) || type == typeof(TeklaTSM.ContourPlate) || type == typeof(TeklaTSM.PolyBeam) || type == typeof(TeklaTSM.Assembly))
                        {
                            // Finds the model-grid row for the object's ID; a negative result
                            // means the object is not among the displayed rows.
                            int rowIndex = work.FindIndexByIdentifier(modelObjectEnumerator.Current.Identifier.ID.ToString());
                            if (rowIndex >= 0)
                            {
                                dataGRWModel.Rows[rowIndex].Selected = true;
                                // Only the first matched object scrolls the grid, so the view does
                                // not jump once for each selected object.
                                if (firstScrollModel)
                                {
                                    Invoke(firstSelectedDelegate, rowIndex);
                                    firstScrollModel = false;
                                }
                            }
                        }
                    }
                }
            }
            // Runs even when the block above was skipped, so the data-file grid follows whatever
            // the model grid currently shows as selected.
            GetSelectedModelRows();
            SelectDataFileRowsFromModel();
        }

    }

}
