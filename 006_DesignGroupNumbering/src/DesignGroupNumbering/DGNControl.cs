/*
 * Groups Tekla Structures parts that match saved model filters and writes a series mark (prefix,
 * separator and a number or letters) into each part's DGN_PART_SERIES user property. The settings
 * are edited in a WinForms DataGrid and kept in .tsdgn text files. FormatSettingsTable gathers
 * filter names, either from Filterlist.txt or from the .SOB files in the given folders, and
 * CreateSettingsTable binds those names and the FALSE/TRUE choices to the grid. GroupSelectedParts
 * fills the shared parts table and view, marks parts changed since the stamp kept in
 * Lasttimestamp.txt, and saves a new stamp. PerformNumbering then walks that view for each filter
 * row, gives matching parts the same number, and clears the mark on every object outside the
 * filters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Tekla.Structures;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;
using Tekla.Structures.Model;
using Tekla.Structures.Model.History;
using Tekla.Structures.Model.Operations;
using T3sm = Tekla.Structures.Model;


namespace DesignGroupNumbering
{
    /// <summary>
    /// Holds the model connection, the filter and parts tables and the modification-stamp state
    /// that grouping and numbering share. Later steps read fields that earlier steps set:
    /// CreateSettingsTable needs the tables from FormatSettingsTable, GroupSelectedParts needs
    /// ModelInformation and mainForm, and numbering needs the parts view and enumerators from
    /// GroupSelectedParts.
    /// </summary>
    public class DGNControl
    {
        /// <summary>
        /// Country code families read from XS_COUNTRY_FORMAT_CODE. Only usimp and usmet change
        /// behaviour: they select the US report macro in CreateDGNReport.
        /// </summary>
        public enum CountryEnvironment : int
        {
            others          = 0,
            usimp           = 1,
            usmet           = 2,
        }

        /// <summary>
        /// Created in the constructor, so it is set on every instance. TSConnection is what checks
        /// whether it is actually connected to an open model.
        /// </summary>
        protected Tekla.Structures.Model.Model          m_TSModel           = null;
        /// <summary>
        /// Sorted view over m_PartsList, built by GroupSelectedParts. Both numbering methods and
        /// RemoveMarkForObjestNotInFilters read it, so it is null until a grouping has run.
        /// </summary>
        protected System.Data.DataView                  m_PartsDataView     = null;
        /// <summary>
        /// Single-column table whose Profile column holds filter names, not section profiles.
        /// FormatSettingsTable fills it, and it supplies the choices of the grid's Filter combo
        /// box.
        /// </summary>
        private   System.Data.DataTable                 Profiles            = null;
        /// <summary>
        /// Single-column table holding the FALSE and TRUE strings from Materiallist; it supplies
        /// the choices of the grid's Ignore combo box.
        /// </summary>
        private   System.Data.DataTable                 Materials           = null;
        /// <summary>
        /// One row per matching part per filter row. Every GroupSelectedParts call rebuilds it from
        /// scratch.
        /// </summary>
        private   System.Data.DataTable                 m_PartsList         = null;
        private   String[]                              Profilelist         = null;
        /// <summary>
        /// Set in the constructor to FALSE and TRUE. Index 1, TRUE, is the value numbering compares
        /// each row's Ignore cell against, case-insensitively, to switch length checks on.
        /// </summary>
        private   String[]                              Materiallist        = null;
        /// <summary>
        /// Set only by the private GetFilterList. FormatSettingsTable must therefore run before
        /// GroupSelectedParts reads ModelPath from it.
        /// </summary>
        private   T3sm.ModelInfo                        ModelInformation    = null;
        /// <summary>
        /// Searched in order (usimp, usmet, others) by GetCountryEnvironment; the first entry found
        /// inside the country code wins.
        /// </summary>
        protected string[]                              _SupportedEnv       = null;
        protected CountryEnvironment                    _CountryEnv         = CountryEnvironment.others;
        private   const string                          PENDDATA            = "XS_SYSTEM";
        /// <summary>
        /// Public so callers can read it. ReadFilterFiles and CreateDGNReport store the message of
        /// the exception they caught here.
        /// </summary>
        public    string                                _ErrorMessage       = null;
        /// <summary>
        /// Enumerator over all model objects, taken in GroupSelectedParts.
        /// RemoveMarkForObjestNotInFilters walks it without a Reset, so each clean-up depends on
        /// the fresh enumerator from the grouping that ran before it.
        /// </summary>
        private   ModelObjectEnumerator                 PartEnum            = null;
        /// <summary>
        /// Objects changed since the stored stamp. Only GroupSelectedParts with renumberAll false
        /// sets it, and every scan of it begins with Reset.
        /// </summary>
        private   ModelObjectEnumerator                 PartEnumModfied     = null;
        /// <summary>
        /// Size of PartEnumModfied. A value below 1 makes PerformNumberingForModifiedObjects return
        /// without numbering anything.
        /// </summary>
        private   Int32                                 ModelStampCount     = 0;
        /// <summary>
        /// Alphabet for numbering with letters, set by LoadValidCharsForNumbering. Its length is
        /// the base that ConvertStartNumberToChars counts in.
        /// </summary>
        private   Char[]                                m_ValidChars        = null;

        /// <summary>
        /// Folders searched for .SOB filter files. FormatSettingsTable hands them in.
        /// </summary>
        List<String> filterList;

        /// <summary>
        /// Owner form whose ProgressBarWindow is advanced during grouping and numbering. It stays
        /// null until SetMainForm is called.
        /// </summary>
        DesignGroupNumbering mainForm;

        /// <summary>
        /// Length differences smaller than this are treated as zero before the user's tolerance is
        /// applied.
        /// </summary>
        private const double DOUBLETOLERANCE = 0.001;

        /// <summary>
        /// Sets defaults only. Creating the Model object does not test the connection; TSConnection
        /// does that.
        /// </summary>
        public DGNControl()
        {
            string[] Supported = { "usimp", "usmet", "others" };
            _SupportedEnv = Supported;
            m_TSModel = new Tekla.Structures.Model.Model();

            string[] IgnoreValues = { "FALSE", "TRUE" };
            Materiallist = IgnoreValues;
        }

        /// <summary>
        /// Sets the dgnMain form referece to this class.
        /// </summary>
        /// <param name="mainForm">dgn MainForm reference</param>
        public void SetMainForm(DesignGroupNumbering mainForm)
        {
            this.mainForm = mainForm;
        }

        /// <summary>
        /// Returns false, after showing an error box, when the model object is missing, the
        /// connection is down, or the open model has an empty name. Each later check runs only
        /// while Status is still true, so at most one box appears per call.
        /// </summary>
        public bool TSConnection()
        {
            bool Status = true;

            if (m_TSModel == null)
            {
                DialogResult ExceptionResult;

                ExceptionResult = MessageBox.Show("Tekla Structures model is not running",
                    Application.ProductName.ToString(),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                Status = false;
            }

            if (Status && !m_TSModel.GetConnectionStatus())
            {
                System.Windows.Forms.MessageBox.Show("Tekla Structures model is not running",
                    Application.ProductName.ToString(),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                Status = false;
            }

            if (Status)
            {
                T3sm.ModelInfo    ModelInfo = m_TSModel.GetInfo();

                // An empty model name counts as no open model, even when the connection itself
                // answers.
                if (ModelInfo.ModelName.Length == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Tekla Structures model is not running",
                        Application.ProductName.ToString(),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Status = false;
                }
            }

            return (Status);
        }

        /// <summary>
        /// Sets _CountryEnv from the XS_COUNTRY_FORMAT_CODE advanced option by substring match; for
        /// example, a code of usimp gives usimp. If the option is missing or empty, or contains
        /// none of the supported names, the current value is kept, which is others on a new
        /// instance.
        /// </summary>
        protected void GetCountryEnvironment()
        {
            string  UIunit = "";
            bool    TSenv = Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_COUNTRY_FORMAT_CODE", ref UIunit);

            if ((TSenv) && UIunit.Length > 0)
            {
                for (Int32 indx = 0; indx < _SupportedEnv.Length; indx++)
                {
                    string Env = _SupportedEnv[indx];

                    // String.Contains is case-sensitive, so the country code must hold the entry
                    // in lower case to match. The ToUpper comparisons below only map an entry that
                    // already matched onto the enum.
                    if (UIunit.Contains(Env))
                    {
                        if (Env.ToUpper() == CountryEnvironment.usimp.ToString().ToUpper())
                        {
                            _CountryEnv = CountryEnvironment.usimp;
                        }
                        else if (Env.ToUpper() == CountryEnvironment.usmet.ToString().ToUpper())
                        {
                            _CountryEnv = CountryEnvironment.usmet;
                        }
                        else
                        {
                            _CountryEnv = CountryEnvironment.others; // Even if it is not in list of supported value then set it to others
                        }

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Builds the two combo-box source tables and a new, empty DGNSettings table with four
        /// string columns, replacing whatever table the caller passed in. It also stores the filter
        /// folders and, through the private GetFilterList, the model info that later file paths
        /// use. It returns true whenever it returns; errors from model or file access are not
        /// caught here.
        /// </summary>
        public bool FormatSettingsTable(ref System.Data.DataTable DGNSettingsTable, List<String> filtersDirectories)
        {
            this.filterList = filtersDirectories;

            Profiles = new System.Data.DataTable("Profiles");

            Materials = new System.Data.DataTable("Materials");

            this.Profiles.Columns.Add(new System.Data.DataColumn("Profile", System.Type.GetType("System.String")));

            this.Materials.Columns.Add(new System.Data.DataColumn("Material", System.Type.GetType("System.String")));

            // Fills Profilelist with the filter names and, as a side effect, records
            // ModelInformation for the stamp-file paths in GroupSelectedParts.
            GetFilterList(ref Profilelist);

            foreach (string ProfileList in Profilelist)
            {
                DataRow dr1 = Profiles.NewRow();
                dr1["Profile"] = ProfileList;
                Profiles.Rows.Add(dr1);

            }

            // Copies the FALSE and TRUE strings into the Materials table for the Ignore combo box.
            foreach (string MaterialList in Materiallist)
            {
                DataRow dr2 = Materials.NewRow();
                dr2["Material"] = MaterialList;
                Materials.Rows.Add(dr2);

            }

            // The table name must stay DGNSettings, because CreateSettingsTable maps its grid
            // style by that name.
            DGNSettingsTable = new System.Data.DataTable("DGNSettings");

            System.Data.DataColumn Filter = new System.Data.DataColumn("Filter", System.Type.GetType("System.String"));
            System.Data.DataColumn Prefix = new System.Data.DataColumn("Prefix", System.Type.GetType("System.String"));
            System.Data.DataColumn StartNumber = new System.Data.DataColumn("StartNumber", System.Type.GetType("System.String"));
            // Ignore is stored as text. Numbering compares it case-insensitively with TRUE, and
            // LoadSettings upper-cases it on reading.
            System.Data.DataColumn Ignore = new System.Data.DataColumn("Ignore", System.Type.GetType("System.String"));

            DGNSettingsTable.Columns.Add(Filter);
            DGNSettingsTable.Columns.Add(Prefix);
            DGNSettingsTable.Columns.Add(StartNumber);
            DGNSettingsTable.Columns.Add(Ignore);


            return (true);
        }

        /// <summary>
        /// Chooses the filter names offered in the grid. A Filterlist.txt in the model folder takes
        /// precedence and is used line by line in file order, with no sorting or clean-up; only
        /// without that file are the filter folders scanned.
        /// </summary>
        private void GetFilterList(ref string[] Profilelist)
        {
            int Count = 0;
            ArrayList filtersArrayList = new ArrayList();
            ModelInfo modelInfo = m_TSModel.GetInfo();
            this.ModelInformation = modelInfo;
            string filterListFilePath = this.ModelInformation.ModelPath + "\\" + "Filterlist.txt";

            if (File.Exists(filterListFilePath))
            {
                using (StreamReader sr = new StreamReader(filterListFilePath))
                {
                    while (!sr.EndOfStream)
                    {
                        // A blank line becomes an empty filter name as well.
                        string filterName = sr.ReadLine();
                        filtersArrayList.Add(filterName);
                    }
                }
            }
            else
            {
                // Calls the ArrayList overload, which collects the .SOB names from every folder in
                // filterList. Folders that do not exist add nothing.
                GetFilterList(ref filtersArrayList);

                // ArrayList.Sort uses the default, culture-aware string comparer, so the names
                // come out in alphabetical order before the clean-up passes below.
                filtersArrayList.Sort();

                for (int i = 0; i < filtersArrayList.Count; i++)
                {
                    if (filtersArrayList[i].Equals("Cutlength"))
                    {
                        filtersArrayList.RemoveAt(i);
                        i = 0;
                    }
                }

                for (int j = 0; j < filtersArrayList.Count; j++)
                {
                    int p = 1;
                    for (; p < filtersArrayList.Count - 1; p++)
                    {
                        if (p.Equals(j))
                        {
                            p = p + 1;
                        }

                        if (filtersArrayList[p].Equals(filtersArrayList[j]))
                        {
                            filtersArrayList.RemoveAt(p);
                            j = 0;
                        }
                    }
                }
            }
            // The names are copied into a new array. An empty list gives an empty array, and the
            // Filter combo box then has no choices.
            Profilelist = new string[filtersArrayList.Count];

            for (Count = 0; Count < filtersArrayList.Count; Count++)
            {
                Profilelist[Count] = filtersArrayList[Count] as string;
            }
        }


        /// <summary>
        /// Appends the names from each folder in filterList to the caller's list, so a name found
        /// in several folders appears several times. The returned flag is the result for the last
        /// folder only, and is true when filterList is empty.
        /// </summary>
        public bool GetFilterList(ref ArrayList filterList)
        {
            bool filterStatus = true;

            for (int i = 0; i < this.filterList.Count; i++)
            {
                bool status = false;
                string[] files = null;

                // On failure ReadFilterFiles leaves files null; the status test below keeps
                // AddRange from reaching it.
                status = ReadFilterFiles(this.filterList[i], ".SOB", out files);
                filterStatus = status;

                if (status == true && files.Length > 0)
                {
                    filterList.AddRange(files);
                }
            }

            return filterStatus;
        }

        /// <summary>
        /// Lists the files with the given extension in one folder and returns their names with that
        /// text removed; for example, Columns.SOB becomes Columns. A missing folder gives false and
        /// a null array. Only ApplicationException is caught, so I/O or access errors from GetFiles
        /// reach the caller.
        /// </summary>
        private bool ReadFilterFiles(string directoryPath, string filterExtension, out string[] filterNameCollection)
        {
            bool status = true;
            string FilterNames = "";
            filterNameCollection = null;

            try
            {
                if (System.IO.Directory.Exists(directoryPath))
                {
                    string[] filterPath = Directory.GetFiles(directoryPath, "*" + filterExtension);
                    filterNameCollection = new string[filterPath.Length];

                    for (int i = 0; i < filterPath.Length; i++)
                    {
                        System.IO.FileInfo filterFile = new System.IO.FileInfo(filterPath[i]);

                        FilterNames = filterFile.Name;
                        FilterNames = FilterNames.Replace(filterExtension, "");

                        filterNameCollection[i] = FilterNames;
                    }
                }
                else
                {
                    status = false;
                }
            }
            catch (System.ApplicationException systemApplicationException)
            {
                this._ErrorMessage = systemApplicationException.Message;
                status = false;
            }

            return (status);
        }

        /// <summary>
        /// Recreates the parts table on each call. GroupSelectedParts writes 0 into StartNumber for
        /// every row, so the view's sort orders the rows by Profile alone.
        /// </summary>
        public void CreatePartsTable()
        {
            m_PartsList = new System.Data.DataTable("Parts");

            m_PartsList.TableName = "Parts";

            m_PartsList.Columns.Add("Filter", typeof(System.String));
            m_PartsList.Columns.Add("PartId", typeof(Int32));
            m_PartsList.Columns.Add("Profile", typeof(String));
            m_PartsList.Columns.Add("Length", typeof(Double));
            m_PartsList.Columns.Add("Material", typeof(String));
            m_PartsList.Columns.Add("StartNumber", typeof(Int32));
        }

        /// <summary>
        /// Attaches a table style named DGNSettings to the grid and binds the grid to
        /// DGNSettingsTable. The style applies only because FormatSettingsTable gave the table that
        /// same name. Profiles and Materials from FormatSettingsTable must already exist for the
        /// two combo columns. The method always returns true.
        /// </summary>
        public bool CreateSettingsTable(ref System.Data.DataTable DGNSettingsTable,
            ref System.Windows.Forms.DataGrid GridSettings)
        {
            bool Status = true;

            DataGridTableStyle SettingsTableStyle = new DataGridTableStyle();

            SettingsTableStyle.MappingName = "DGNSettings";

            // Filter cells offer the names held in Profiles, that is, the filter list.
            DataGridColumnStyle FilterStyle = new DataGridComboBoxColumn("Filter",
                Profiles,
                "Profile",
                "Profile",
                GridSettings);

            // A new or null filter cell shows as blank instead of the grid's default null text.
            FilterStyle.NullText = string.Empty;

            FilterStyle.Width = 176;
            SettingsTableStyle.GridColumnStyles.Add(FilterStyle);

            DataGridColumnStyle PrefixStyle = new DataGridTextBoxColumn();

            PrefixStyle.HeaderText = "Prefix";
            PrefixStyle.MappingName = "Prefix";
            PrefixStyle.Width = 60;

            SettingsTableStyle.GridColumnStyles.Add(PrefixStyle);

            DataGridColumnStyle StartNumberStyle = new DataGridTextBoxColumn();

            StartNumberStyle.HeaderText = "StartNumber";
            StartNumberStyle.MappingName = "StartNumber";
            StartNumberStyle.Width = 90;

            SettingsTableStyle.GridColumnStyles.Add(StartNumberStyle);
            SettingsTableStyle.RowHeadersVisible = false;

            // Ignore Grid
            DataGridColumnStyle IgnoreStyle = new DataGridComboBoxColumn("Ignore"
                       , Materials
                       , "Material"
                       , "Material"
                       , GridSettings);
            // The Ignore column takes its choices from Materials, so a cell can hold only FALSE or
            // TRUE through the grid.
            IgnoreStyle.Width = 110;


            // Add this table style to the data grid.

            SettingsTableStyle.GridColumnStyles.Add(IgnoreStyle);

            GridSettings.TableStyles.Add(SettingsTableStyle);
            // With AllowNew off, the grid shows no empty row for adding. Rows enter the table only
            // from code, such as LoadSettings.
            DGNSettingsTable.DefaultView.AllowNew = false;
            GridSettings.DataSource = DGNSettingsTable;

            return (Status);
        }

        /// <summary>
        /// Exchanges all four cells of two rows, addressed by their position in a new default view,
        /// which follows table order. The destination's values are saved first as strings, so a
        /// null cell comes back as an empty string. Swapping a row with itself leaves it unchanged,
        /// and positions outside the view throw.
        /// </summary>
        public void SwapRow(System.Data.DataTable DGNSettingsTable, int Source, int Destination)
        {
            string[] Temp = new string[4];
            System.Data.DataView View = new System.Data.DataView(DGNSettingsTable);

            DataRowView SourceDataRow = View[Source];
            DataRowView DestinationDataRow = View[Destination];

            Temp[0] = System.Convert.ToString(DestinationDataRow["Filter"]);
            Temp[1] = System.Convert.ToString(DestinationDataRow["Prefix"]);
            Temp[2] = System.Convert.ToString(DestinationDataRow["StartNumber"]);
            Temp[3] = System.Convert.ToString(DestinationDataRow["Ignore"]);

            DestinationDataRow["Filter"] = SourceDataRow["Filter"];
            DestinationDataRow["Prefix"] = SourceDataRow["Prefix"];
            DestinationDataRow["StartNumber"] = SourceDataRow["StartNumber"];
            DestinationDataRow["Ignore"] = SourceDataRow["Ignore"];

            SourceDataRow["Filter"] = Temp[0];
            SourceDataRow["Prefix"] = Temp[1];
            SourceDataRow["StartNumber"] = Temp[2];
            SourceDataRow["Ignore"] = Temp[3];
        }

        /// <summary>
        /// Reads XS_REFERENCE_CHARS and keeps only its letters, so a value of A,B,C gives ABC. A
        /// missing or empty option falls back to A to Z. Letter order and any repeats are kept as
        /// given, so the option's order is the digit order that ConvertStartNumberToChars uses.
        /// </summary>
        public void LoadValidCharsForNumbering()
        {
            bool status = false;
            string TSValue = "";

            status = TeklaStructuresSettings.GetAdvancedOption("XS_REFERENCE_CHARS", ref TSValue);

            if(!status)
            {
                TSValue = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            }
            else if (status == true && TSValue.Equals(string.Empty))
            {
                TSValue = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            }
            else if ((status == true) && !TSValue.Equals(string.Empty))
            {
                StringBuilder ValidNamingCharacters = new StringBuilder(TSValue.Length);

                for (int iCount = 0; iCount < TSValue.Length; iCount++)
                {
                    // char.IsLetter accepts any Unicode letter, lower case and accented letters
                    // included.
                    if (char.IsLetter(TSValue[iCount]))
                    {
                        ValidNamingCharacters.Append(TSValue[iCount]);
                    }
                }

                TSValue = ValidNamingCharacters.ToString();
            }

            m_ValidChars = TSValue.ToCharArray();
        }

        /// <summary>
        /// Turns a positive number into letters in bijective base N, where N is the alphabet
        /// length, as spreadsheet columns do: with A to Z, 1 is A, 26 is Z, 27 is AA and 52 is AZ.
        /// Zero or a negative number gives an empty string. m_ValidChars must have been loaded by
        /// LoadValidCharsForNumbering first.
        /// </summary>
        public string ConvertStartNumberToChars(int StartNumber)
        {
            int i = StartNumber;
            int j = 0;

            if (i <= j)
            {
                return ("");
            }

            int rem = 0;
            StringBuilder letters = new StringBuilder(10);

            while (i > 0)
            {
                int ends;

                rem = i % m_ValidChars.Length;
                i = i / m_ValidChars.Length;

                // A zero remainder stands for the alphabet's last letter. Tracing 26: rem 0 and i
                // 1, so the letter is Z and i drops to 0. Without the decrement, 26 would come out
                // as AZ.
                if (rem == 0)
                {
                    ends = m_ValidChars.Length;
                    i--;
                }
                else
                {
                    ends = rem;
                }

                if (ends > 0)
                {
                    // ends counts from 1, so the array index is ends - 1. Letters are inserted at
                    // the front because the lowest digit is produced first.
                    letters.Insert(0, m_ValidChars[ends - 1]);
                }
            }

            return letters.ToString();
        }


        /// <summary>
        /// Loads the four user attributes that can split a series into partData. The three string
        /// fields are cleared first so that values from an earlier part cannot remain;
        /// dowellength_UDA is not reset here. Each _Status field holds the result returned by its
        /// read.
        /// </summary>
        public void GetPartUDAAttributes(Part part, ref PartData partData)
        {
            partData.comment2_UDA = "";
            partData.top_foundation_pile_UDA = "";
            partData.pile_bottom_diam_UDA = "";

            partData.comment2_Status = part.GetUserProperty("USER_FIELD_2", ref partData.comment2_UDA);
            partData.pile_bottom_diam_Status = part.GetUserProperty("PILE_BOTTOM_DIAM", ref partData.pile_bottom_diam_UDA);
            partData.top_foundation_pile_Status = part.GetUserProperty("TOP_FOUNDATION_PILE", ref partData.top_foundation_pile_UDA);
            partData.dowellength_Status = part.GetUserProperty("DOWELLENGTH", ref partData.dowellength_UDA);
        }

        /// <summary>
        /// Returns true when two lengths differ by more than the tolerance, that is, when they
        /// count as different. Differences under 0.001 are first treated as zero, so even with
        /// tolerance 0, lengths of 6000 and 6000.0005 count as equal, while 6000 and 6000.002
        /// differ.
        /// </summary>
        public bool CheckPartsLengthDifference(double lengthPart1, double lengthPart2, double partLengthTolerence)
        {
            double lenDiff = Math.Abs(lengthPart1 - lengthPart2);

            // Use tolerence of 0.001
            double comparisonResult = 0;

            if (lenDiff < DOUBLETOLERANCE)
            {
                comparisonResult = 0;
            }
            else
            {
                comparisonResult = lenDiff;
            }

            if (comparisonResult > partLengthTolerence)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// True only when all four attributes match exactly; string == compares ordinally and is
        /// case-sensitive. The ref parameters are only read.
        /// </summary>
        public bool ComparePartsUDAs(ref PartData partData1, ref PartData partData2)
        {
            if ((partData1.comment2_UDA == partData2.comment2_UDA) && (partData1.top_foundation_pile_UDA == partData2.top_foundation_pile_UDA) &&
                (partData1.pile_bottom_diam_UDA == partData2.pile_bottom_diam_UDA) && (partData1.dowellength_UDA == partData2.dowellength_UDA))
            {
                return true;
            }

            return false;
        }

        #region Perform Numbering

        /// <summary>
        /// Runs full or modified-only numbering, then clears the mark on objects that are not in
        /// the parts table. The modified-only path relies on the changed-object set that
        /// GroupSelectedParts builds only when its own renumberAll is false.
        /// </summary>
        public void PerformNumbering(System.Data.DataTable DGNSettingsTable, double lengthTolerance,
            string separator, bool numberWithLetters, bool compareUDA, bool renumberAll)
        {
            if (renumberAll)
            {
                this.PerformNumberingForAllObjects(DGNSettingsTable, lengthTolerance, separator, numberWithLetters, compareUDA);
            }
            else
            {
                this.PerformNumberingForModifiedObjects(DGNSettingsTable, lengthTolerance, separator, numberWithLetters, compareUDA);
            }

            //Removing DGN mark from the objects not included in the filter.
            RemoveMarkForObjestNotInFilters();
        }

        #region Perform Numbering For All Objects

        /// <summary>
        /// Performs the object numbering for all objects.
        /// </summary>
        /// <param name="DGNSettingsTable">DGN settings table.</param>
        /// <param name="lengthTolerance">Length tolerance.</param>
        /// <param name="separator">Separator character.</param>
        /// <param name="numberWithLetters">If renumbering is to occur with letters.</param>
        /// <param name="compareUDA">Compare existing UDAA while renumbering.</param>
        public void PerformNumberingForAllObjects(System.Data.DataTable DGNSettingsTable, double lengthTolerance,
            string separator, bool numberWithLetters, bool compareUDA)
        {
            // Filter rows are handled in table order, which SwapRow changes. When a part matches
            // several filter rows, the mark written by the later row is the one left on the part.
            System.Data.DataView View = new System.Data.DataView(DGNSettingsTable);

            // Iterate through each rows of settings table (filter rows).
            for (int dgnSettingRow = 0; dgnSettingRow < View.Count; dgnSettingRow++)
            {
                DataRowView dgnSettingDataRow = View[dgnSettingRow];

                string Prefix = System.Convert.ToString(dgnSettingDataRow["Prefix"]);
                string Num = System.Convert.ToString(dgnSettingDataRow["StartNumber"]);

                //If Renumbering set to letters and start number is empty then we take "A" as default renumber,
                if (numberWithLetters && Num == string.Empty)
                {
                    Num = "A";
                }
                int startnum = 1;
                // A start number that is not a number, such as the "A" set above, starts at 1.
                if (!int.TryParse(Num, out startnum)) startnum = 1;
                // Parts already numbered for this filter row, in processing order. The last entry
                // is compared with the next part, and the whole list is searched for an earlier
                // part to share a number with.
                List<PartData> CreatePartSeries = new List<PartData>();

                // Iterate through each rows of parts table for each filter.
                for (int partRow = 0; partRow < m_PartsDataView.Count; partRow++)
                {
                    this.mainForm.ProgressBarWindow.UpdateProgressBar();
                    DataRowView PartDataRow = m_PartsDataView[partRow];

                    if (dgnSettingDataRow["Filter"] == PartDataRow["Filter"])
                    {
                        Int32 PartID = System.Convert.ToInt32(PartDataRow["PartId"]);

                        // A part deleted since the grouping returns null here and is skipped
                        // without using up a number.
                        Part part = m_TSModel.SelectModelObject(new Tekla.Structures.Identifier(PartID)) as Part;

                        if (null != part)
                        {
                            PartData partData = new PartData();

                            GetPartUDAAttributes(part, ref partData);

                            partData.partID = PartID;
                            partData.profile = System.Convert.ToString(PartDataRow["Profile"]);
                            partData.material = System.Convert.ToString(PartDataRow["Material"]);
                            partData.length = System.Convert.ToDouble(PartDataRow["Length"]);

                            // First we assume that the series parts number is increment by one.
                            Int32 newNumber = startnum;
                            // Set when an earlier part's number is reused, so that startnum does
                            // not advance for this part.
                            bool returnUDA = false;

                            // If the created part is not the first part in a series then we compare with the previous created
                            // part series and check if previous part profile and material are same.
                            if (CreatePartSeries.Count > 0)
                            {
                                bool IsSame = true;

                                // If part profile is not same as previous part profile then check if part length
                                // is also in tolerence then step this part series to a new number (+1).

                                if (partData.profile != CreatePartSeries[CreatePartSeries.Count - 1].profile)
                                {
                                    // A profile change always opens a new number. Because the view
                                    // is sorted by profile, all parts of one profile in this
                                    // filter are adjacent, so a profile that has been left never
                                    // comes back later in the series.
                                    startnum++;
                                    IsSame = false;
                                }

                                // An Ignore value of TRUE switches length checks on. A length step
                                // from the previous part opens a new number; for example, with
                                // tolerance 5, lengths 6000 then 6010 differ by 10, which is more
                                // than 5, so startnum goes up.
                                if (IsSame && dgnSettingDataRow["Ignore"].ToString().ToUpper() == Materiallist[1].ToUpper())
                                {
                                    bool lengthdiff = CheckPartsLengthDifference(partData.length,
                                        CreatePartSeries[CreatePartSeries.Count - 1].length, lengthTolerance);
                                    if (lengthdiff)
                                    {
                                        startnum++;

                                        IsSame = false;
                                    }
                                }

                                if (IsSame)
                                {
                                    // Check the previous created part with the same profile and material and length difference is in tolerence.
                                    foreach (PartData getSimilarPart in CreatePartSeries)
                                    {
                                        // The search starts at the oldest entry, so the first
                                        // earlier part that matches decides the number, even when
                                        // later ones also match.
                                        if (partData.profile == getSimilarPart.profile && partData.material == getSimilarPart.material)
                                        {
                                            // Accepts this candidate either when lengths are not
                                            // checked or when its length is within tolerance of
                                            // this part.
                                            if (!(dgnSettingDataRow["Ignore"].ToString().ToUpper() == Materiallist[1].ToUpper())
                                            || !(CheckPartsLengthDifference(partData.length, getSimilarPart.length, lengthTolerance)))
                                            {
                                                if (compareUDA)
                                                {
                                                    // A foreach variable cannot be passed by ref, so the
                                                    // struct is copied first. An attribute mismatch
                                                    // moves the search on to the next candidate instead
                                                    // of ending it.
                                                    PartData similarPart = getSimilarPart;

                                                    if (!ComparePartsUDAs(ref partData, ref similarPart))
                                                    {
                                                        continue;
                                                    }
                                                }

                                                newNumber = getSimilarPart.startNumber;
                                                returnUDA = true;
                                                break;
                                            }
                                        }
                                    }

                                    // No earlier part matched (for example, same profile but a
                                    // different material), so this part takes a new number.
                                    if (!returnUDA)
                                    {
                                        startnum++;
                                    }
                                }
                            }

                            // Trace with StartNumber 10 and Ignore FALSE, in view order:
                            // IPE300/S235 gets 10; HEA200/S235 has a new profile and gets 11; a
                            // second HEA200/S235 reuses 11; HEA200/S355 finds no material match
                            // and gets 12.
                            if (returnUDA)
                            {
                                partData.startNumber = newNumber;
                            }
                            else
                            {
                                partData.startNumber = startnum;
                            }

                            // Now we have everything ready, lets set the created UserProperties to the part.
                            {
                                string setValue = "";

                                if (numberWithLetters)
                                {
                                    // With letters, number 1 becomes A, so prefix B and separator
                                    // - give B-A; without letters the same part gets B-1.
                                    setValue = Prefix + separator + ConvertStartNumberToChars(partData.startNumber);
                                }
                                else
                                {
                                    setValue = Prefix + separator + System.Convert.ToString(partData.startNumber);
                                }

                                // Added before the writes so that later parts can match it;
                                // startNumber is already set on this copy.
                                CreatePartSeries.Add(partData);

                                // Besides the mark, the values that went into the numbering are
                                // stored in DGN_ attributes. The modified-only path reads them
                                // back to decide whether a part's mark has to change.
                                part.SetUserProperty("DGN_PART_SERIES", setValue);
                                part.SetUserProperty("DGN_PROFILE", partData.profile);
                                part.SetUserProperty("DGN_MATERIAL", partData.material);
                                part.SetUserProperty("DGN_LENGTH", partData.length);
                                part.SetUserProperty("DGN_PARTID", partData.partID);
                                part.SetUserProperty("DGN_COMMENT2", partData.comment2_UDA);
                                part.SetUserProperty("DGN_TOP_FDTN_PILE", partData.top_foundation_pile_UDA);
                                part.SetUserProperty("DGN_PILE_BOTTOM_DIAM", partData.pile_bottom_diam_UDA);
                                part.SetUserProperty("DGN_DOWELLENGTH", partData.dowellength_UDA);
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Perform Numbering For Modified Objects

        /// <summary>
        /// Performs the numbering for modified objects.
        /// </summary>
        /// <param name="DGNSettingsTable">DGN settings table.</param>
        /// <param name="lengthTolerance">Length tolerance.</param>
        /// <param name="separator">Separator character.</param>
        /// <param name="numberWithLetters">If numbering with alphabets is used.</param>
        /// <param name="compareUDA">Compare existing UDAA while renumbering.</param>
        public void PerformNumberingForModifiedObjects(System.Data.DataTable DGNSettingsTable, double lengthTolerance,
            string separator, bool numberWithLetters, bool compareUDA)
        {
            // Nothing is numbered when the grouping found no changed objects. The mark clean-up in
            // PerformNumbering still runs afterwards.
            if (this.ModelStampCount < 1)
            {
                return;
            }

            System.Data.DataView DGNSettingsDataView = new System.Data.DataView(DGNSettingsTable);

            // Iterate through each rows of settings table (filter rows).
            for (int dgnSettingRow = 0; dgnSettingRow < DGNSettingsDataView.Count; dgnSettingRow++)
            {
                // Create part series only for an individual filter.
                List<PartData> CreatePartSeries = new List<PartData>();
                DataRowView dgnSettingsDataRow = DGNSettingsDataView[dgnSettingRow];

                string Prefix = System.Convert.ToString(dgnSettingsDataRow["Prefix"]);
                string Num = System.Convert.ToString(dgnSettingsDataRow["StartNumber"]);

                //If Renumbering set to letters and start number is empty then we take "A" as default renumber,
                if (numberWithLetters && Num == string.Empty)
                {
                    Num = "A";
                }

                int startnum = 1;
                // As in the full run, a start number that is not numeric, such as the default A,
                // starts at 1.
                if (!int.TryParse(Num, out startnum)) startnum = 1;

                // Iterate through each rows of Parts table for each filter.
                for (int partRow = 0; partRow < m_PartsDataView.Count; partRow++)
                {
                    this.mainForm.ProgressBarWindow.UpdateProgressBar();
                    DataRowView PartDataRow = m_PartsDataView[partRow];

                    if (dgnSettingsDataRow["Filter"] == PartDataRow["Filter"])
                    {
                        Int32 PartID = System.Convert.ToInt32(PartDataRow["PartId"]);

                        // The changed-object set is scanned again for every part row, so this
                        // collects, in view order, only those parts of the filter that changed
                        // since the stamp.
                        this.PartEnumModfied.Reset();

                        while (this.PartEnumModfied.MoveNext())
                        {
                            if (PartID == ((T3sm.ModelObject)(PartEnumModfied.Current)).Identifier.ID)
                            {
                                PartData partData = new PartData();

                                partData.partID = PartID;
                                partData.profile = System.Convert.ToString(PartDataRow["Profile"]);
                                partData.material = System.Convert.ToString(PartDataRow["Material"]);
                                partData.length = System.Convert.ToDouble(PartDataRow["Length"]);

                                CreatePartSeries.Add(partData);
                            }
                        }
                    }
                }

                // The series here holds only the changed parts of this filter and again starts at
                // StartNumber. Unchanged parts are not in it and keep their existing marks.
                for (int ipartSeries = 0; ipartSeries < CreatePartSeries.Count; ipartSeries++)
                {
                    this.mainForm.ProgressBarWindow.UpdateProgressBar();
                    Part part = m_TSModel.SelectModelObject(new Tekla.Structures.Identifier(CreatePartSeries[ipartSeries].partID)) as Part;
                    if (null != part)
                    {
                        PartData processingPart = CreatePartSeries[ipartSeries];

                        if (compareUDA)
                        {
                            // Attributes are loaded only when they will be compared. Otherwise
                            // these fields stay empty or zero, and nothing below reads them.
                            this.GetPartUDAAttributes(part, ref processingPart);
                        }

                        string UDAprofile = "";
                        string UDAmaterial = "";
                        double UDAlength = 0.0;
                        int UDAPartID = 0;
                        string UDAmark = "";

                        // Reads back what the last full run stored on the part. This path writes
                        // only DGN_PART_SERIES, so these DGN_ values are not updated here.
                        part.GetUserProperty("DGN_PROFILE", ref UDAprofile);
                        part.GetUserProperty("DGN_MATERIAL", ref UDAmaterial);
                        part.GetUserProperty("DGN_LENGTH", ref UDAlength);
                        part.GetUserProperty("DGN_PARTID", ref UDAPartID);
                        part.GetUserProperty("DGN_PART_SERIES", ref UDAmark);

                        string UDAcomment2 = "";
                        string UDAtop_foundation_pile = "";
                        string UDApile_bottom_diam = "";
                        int UDAdowellength = 0;

                        part.GetUserProperty("DGN_COMMENT2", ref UDAcomment2);
                        part.GetUserProperty("DGN_TOP_FDTN_PILE", ref UDAtop_foundation_pile);
                        part.GetUserProperty("DGN_PILE_BOTTOM_DIAM", ref UDApile_bottom_diam);
                        part.GetUserProperty("DGN_DOWELLENGTH", ref UDAdowellength);

                        // First we assume that the series parts number is increment by one.
                        int newNumber = startnum;
                        bool returnUDA = false;

                        // If the created part is not the first part in a series then we compare with the previous created
                        // part series and check if previous part profile and material are same.
                        if (ipartSeries > 0)
                        {
                            bool IsSame = true;

                            // If part profile is not same as previous part profile then check if part length
                            // is also in tolerence then step this part series to a new number (+1).

                            if (processingPart.profile != CreatePartSeries[ipartSeries - 1].profile)
                            {
                                startnum++;
                                IsSame = false;
                            }

                            if (IsSame && (dgnSettingsDataRow["Ignore"].ToString().ToUpper() == Materiallist[1].ToUpper()))
                            {
                                bool lengthdiff = CheckPartsLengthDifference(processingPart.length, CreatePartSeries[ipartSeries - 1].length, lengthTolerance);
                                if (lengthdiff == true)
                                {
                                    startnum++;
                                    IsSame = false;
                                }
                            }

                            if (IsSame)
                            {
                                // If part profile and material are sames then compare with the previous created part series.Take the first
                                // previous part series number if the profile, material and tolerence values are same.
                                foreach (PartData getSimilarPart in CreatePartSeries)
                                {
                                    if (processingPart.profile == getSimilarPart.profile && processingPart.material == getSimilarPart.material)
                                    {
                                        if (!(dgnSettingsDataRow["Ignore"].ToString().ToUpper() == Materiallist[1].ToUpper()) || !(CheckPartsLengthDifference(processingPart.length, getSimilarPart.length, lengthTolerance)))
                                        {
                                            if (compareUDA)
                                            {
                                                PartData similarPart = getSimilarPart;

                                                if (!ComparePartsUDAs(ref processingPart, ref similarPart))
                                                {
                                                    continue;
                                                }
                                            }

                                            newNumber = getSimilarPart.startNumber;
                                            returnUDA = true;
                                            break;
                                        }
                                    }
                                }

                                if (returnUDA == false)
                                {
                                    startnum++;
                                }
                            }

                        }

                        // Now we got the part series serial, assign it to the parts series.

                        if (returnUDA == true)
                        {
                            processingPart.startNumber = newNumber;
                        }
                        else
                        {
                            processingPart.startNumber = startnum;
                        }

                        // Now we have everything ready, lets set the created UserProperties to the part.
                        {
                            string setValue = "";

                            if (numberWithLetters)
                            {
                                setValue = Prefix + separator + ConvertStartNumberToChars(processingPart.startNumber);
                            }
                            else
                            {
                                setValue = Prefix + separator + System.Convert.ToString(processingPart.startNumber);
                            }

                            // PartData is a struct, so the updated copy must be written back.
                            // Otherwise later parts that match this one would read a startNumber
                            // of 0.
                            CreatePartSeries[ipartSeries] = processingPart;

                            // The mark is rewritten only when the part's id, profile, material or
                            // length differs from the DGN_ values stored on the part, or when it
                            // still holds the "XXX" that GroupSelectedParts put on modified parts.
                            // Other unchanged parts keep their mark.
                            if (UDAmark == "XXX"
                                || processingPart.partID != UDAPartID
                                || processingPart.profile != UDAprofile
                                || processingPart.material != UDAmaterial
                                || CheckPartsLengthDifference(processingPart.length, UDAlength, lengthTolerance))
                            {
                                part.SetUserProperty("DGN_PART_SERIES", setValue);
                            }
                            else if (compareUDA)
                            {
                                // With compareUDA, a change in any of the four attributes since
                                // the last full run also rewrites the mark.
                                if (processingPart.comment2_UDA != UDAcomment2
                                    || processingPart.top_foundation_pile_UDA != UDAtop_foundation_pile
                                    || processingPart.pile_bottom_diam_UDA != UDApile_bottom_diam
                                    || processingPart.dowellength_UDA != UDAdowellength)
                                {
                                    part.SetUserProperty("DGN_PART_SERIES", setValue);
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #endregion

        #region Group Selected Parts

        /// <summary>
        /// Rebuilds the parts table with one row per Beam, ContourPlate or PolyBeam that each
        /// settings row's filter returns, so a part matched by two filters gets two rows. Without
        /// renumberAll, it also finds the objects changed since the stamp in Lasttimestamp.txt and
        /// marks them. At the end it sorts the view and saves the current modification stamp.
        /// </summary>
        public void GroupSelectedParts(System.Data.DataTable DGNSettingsTable, bool renumberAll, bool compareUDA)
        {
            this.CreatePartsTable();

            this.m_PartsDataView = new DataView(this.m_PartsList);

            ModelObjectSelector modelSelector = m_TSModel.GetModelObjectSelector();
            // Kept both for the progress bar maximum and for the later pass in
            // RemoveMarkForObjestNotInFilters.
            this.PartEnum = modelSelector.GetAllObjects();

            // Uses mainForm, so SetMainForm must have been called before this.
            this.mainForm.ProgressBarWindow.SetProgressBarMaximun(PartEnum.GetSize());

            if (!renumberAll)
            {
                // Stays 0 when the model folder is missing, which leads to the current-stamp
                // branch below.
                int ChangesSinceStamp = 0;

                //Check if the model folder exist
                if (System.IO.Directory.Exists(ModelInformation.ModelPath))
                {
                    // The stamp file lives in the model folder. OpenOrCreate makes an empty file
                    // on first run, and that empty file is read as stamp 0.
                    FileStream Fileopen = new FileStream(ModelInformation.ModelPath + "\\" + "Lasttimestamp.txt", FileMode.OpenOrCreate, FileAccess.Read);
                    StreamReader sr = new StreamReader(Fileopen);
                    sr.DiscardBufferedData();
                    string Timestamp = sr.ReadToEnd();
                    sr.Close();
                    Fileopen.Close();

                    if (Timestamp.Length > 0)
                    {
                        // Convert.ToInt32 on a string allows surrounding white space, so the line
                        // break that WriteLine put after the stamp is accepted; any other text
                        // throws here.
                        ChangesSinceStamp = System.Convert.ToInt32(Timestamp);
                    }
                    else
                    {
                        ChangesSinceStamp = 0;
                    }
                }

                // Cleared so that a count left over from an earlier grouping does not carry into
                // this one.
                this.ModelStampCount = 0;

                //Checking if the modified UDA in previous model version exist.
                if (ChangesSinceStamp > 0)
                {
                    ModificationStamp modificationStamp = new ModificationStamp();
                    modificationStamp.LocalStamp = ChangesSinceStamp;
                    this.PartEnumModfied = ModelHistory.GetModifiedObjects(modificationStamp);
                    this.ModelStampCount = this.PartEnumModfied.GetSize();
                }
                else
                {
                    // With no saved stamp, the current stamp is used as the starting point for the
                    // changed-object query.
                    ModificationStamp MStamp = ModelHistory.GetCurrentModificationStamp();
                    this.PartEnumModfied = ModelHistory.GetModifiedObjects(MStamp);
                    this.ModelStampCount = this.PartEnumModfied.GetSize();
                }
            }

            System.Data.DataRowCollection setRows = DGNSettingsTable.Rows;

            for (int setRow = 0; setRow < setRows.Count; setRow++)
            {
                // Go through each rows of DGN Settings Table.
                DataRow dgnSettingDataRow = setRows[setRow];

                // Fetch objects that matches the filter filter by matching the filter name mentioned in the setting table.
                ModelObjectEnumerator enumerator = modelSelector.GetObjectsByFilterName(dgnSettingDataRow["Filter"].ToString());
                enumerator.SelectInstances = false;

                // An exception ends only this filter's scan, after its message is shown. The other
                // filter rows are still read, and the stamp is still written.
                try
                {
                    while (enumerator.MoveNext())
                    {
                        this.mainForm.ProgressBarWindow.UpdateProgressBar();

                        ModelObject modelObject = enumerator.Current;

                        // Filter only Beam, ConturPlate and PolyBeam objects.
                        if (modelObject is T3sm.Beam || modelObject is T3sm.ContourPlate || modelObject is T3sm.PolyBeam)
                        {
                            // Get UDA value
                            if (!renumberAll && ModelStampCount > 0)
                            {
                                // Reset is needed because the same changed-object set is scanned
                                // in full for every object the filter returns.
                                this.PartEnumModfied.Reset();

                                //Going through all modified objects after the timestamp.
                                while (this.PartEnumModfied.MoveNext())
                                {
                                    //Comparing filter objects versus modified objects.
                                    if ((enumerator.Current.Identifier.ID).Equals(PartEnumModfied.Current.Identifier.ID))
                                    {
                                        //Quoting to delete the old mark so when the mark is empty we will know that the part has been changed and it should be renumbered
                                        modelObject.SetUserProperty("DGN_PART_SERIES", "XXX");
                                    }
                                }
                            }

                            int partIdentifier = 0;
                            int partStartNumber = 0;
                            double partLength = 0.0;
                            string partProfile = "";
                            string partMaterial = "";
                            string partMark = "";

                            // Get report properties
                            modelObject.GetReportProperty("ID", ref partIdentifier);
                            modelObject.GetReportProperty("PROFILE", ref partProfile);
                            modelObject.GetReportProperty("MATERIAL", ref partMaterial);
                            modelObject.GetReportProperty("LENGTH", ref partLength);
                            modelObject.GetUserProperty("DGN_PART_SERIES", ref partMark);

                            // Start new number for new grouping or seriese.
                            partMark = partMark.Trim();

                            // NOTE : DGN_PART_SERIES is a type of "instring" this will clear the existing data of the started
                            // number. We need to completely remove this UDA completely and add it again with "text"
                            // type to avoid unwanted deletion.

                            //Changes made in order to work with the new scrip (recognizing the removed marks on the objects that were not under the previous filter).
                            partMark = string.Empty;

                            // One row per object per filter row. The Filter cell is copied from
                            // the settings row as it stands.
                            System.Data.DataRow dr = m_PartsList.NewRow();

                            dr["Filter"] = dgnSettingDataRow["Filter"];
                            dr["PartId"] = partIdentifier;
                            dr["Profile"] = partProfile;
                            dr["Length"] = partLength;
                            dr["Material"] = partMaterial;
                            dr["StartNumber"] = partStartNumber;

                            // Reset the mark.
                            partMark = "";
                            m_PartsList.Rows.Add(dr);
                        }
                    }
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message);
                }
            }

            //Sorting the results (so the grouping will be made properly).
            this.m_PartsDataView.Sort = "Profile DESC,StartNumber ASC";


            // Taken after all the writes above and saved as the starting point for the next
            // modified-only grouping.
            ModificationStamp modelStamp1 = ModelHistory.GetCurrentModificationStamp();

            //Check if the model folder exist
            if (System.IO.Directory.Exists(ModelInformation.ModelPath))
            {
                string stampFilePath = ModelInformation.ModelPath + "\\" + "Lasttimestamp.txt";
                if (System.IO.File.Exists(stampFilePath))
                {
                    // Deleted first so that the new stamp replaces the whole file instead of
                    // overwriting only its beginning, which OpenOrCreate with write access would
                    // do.
                    System.IO.File.Delete(stampFilePath);
                }

                FileStream fileopen1 = new FileStream(stampFilePath, FileMode.OpenOrCreate, FileAccess.Write);
                StreamWriter Writer = new StreamWriter(fileopen1);
                Writer.WriteLine(modelStamp1.LocalStamp);
                Writer.Close();
                fileopen1.Close();
            }
        }

        #endregion

        /// <summary>
        /// Clears DGN_PART_SERIES on every object from the all-objects enumerator whose ID is not
        /// in the parts view, so parts that left all filters lose their old mark. Each ID is looked
        /// up by a linear search over the collected list. The enumerator is walked without a Reset,
        /// so this relies on the enumerator a grouping has just taken.
        /// </summary>
        public void RemoveMarkForObjestNotInFilters()
        {
            List<int> partids = new List<int>();

            for (int iRowSeq = 0; iRowSeq < m_PartsDataView.Count; iRowSeq++)
            {
                DataRowView PartDataRow = m_PartsDataView[iRowSeq];

                Int32 PartID = System.Convert.ToInt32(PartDataRow["PartId"]);
                partids.Add(PartID);
            }

            PartEnum.SelectInstances = false;

            while (PartEnum.MoveNext())
            {
                this.mainForm.ProgressBarWindow.UpdateProgressBar();
                bool status = false;
                ModelObject moobj = PartEnum.Current;

                for (int iCount = 0; iCount < partids.Count; iCount++)
                {
                    if (moobj.Identifier.ID == partids[iCount])
                    {
                        status = true;
                        break;
                    }
                }

                if (!status)
                {
                    moobj.SetUserProperty("DGN_PART_SERIES", "");
                }
            }
        }

        /// <summary>
        /// Looks up two parts by ID and returns true only if all four attributes match; if either
        /// part is missing, it returns false. These are the same attributes that
        /// GetPartUDAAttributes reads, taken here straight from the model.
        /// </summary>
        public bool IsSameUDAAttributes(int Part1ID, int Part2ID)
        {
            Part part1 = m_TSModel.SelectModelObject(new Tekla.Structures.Identifier(Part1ID)) as Part;
            Part part2 = m_TSModel.SelectModelObject(new Tekla.Structures.Identifier(Part2ID)) as Part;

            // Check if the parts exist
            if (part1 == null || part2 == null)
            {
                return (false);
            }

            string Part1comment2_UDA = "";
            string Part1top_foundation_pile_UDA = "";
            string Part1pile_bottom_diam_UDA = "";
            int Part1dowellength_UDA = 0;


            part1.GetUserProperty("USER_FIELD_2", ref Part1comment2_UDA);
            part1.GetUserProperty("TOP_FOUNDATION_PILE", ref Part1top_foundation_pile_UDA);
            part1.GetUserProperty("PILE_BOTTOM_DIAM", ref Part1pile_bottom_diam_UDA);
            part1.GetUserProperty("DOWELLENGTH", ref Part1dowellength_UDA);

            string Part2comment2_UDA = "";
            string Part2top_foundation_pile_UDA = "";
            string Part2pile_bottom_diam_UDA = "";
            int Part2dowellength_UDA = 0;

            part2.GetUserProperty("USER_FIELD_2", ref Part2comment2_UDA);
            part2.GetUserProperty("TOP_FOUNDATION_PILE", ref Part2top_foundation_pile_UDA);
            part2.GetUserProperty("PILE_BOTTOM_DIAM", ref Part2pile_bottom_diam_UDA);
            part2.GetUserProperty("DOWELLENGTH", ref Part2dowellength_UDA);

            if (Part1comment2_UDA != Part2comment2_UDA)
            {
                return (false);
            }
            if (Part1top_foundation_pile_UDA != Part2top_foundation_pile_UDA)
            {
                return (false);
            }
            if (Part1pile_bottom_diam_UDA != Part2pile_bottom_diam_UDA)
            {
                return (false);
            }
            if (Part1dowellength_UDA != Part2dowellength_UDA)
            {
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// Reads a .tsdgn file in the layout SaveSettings writes: tab-separated key and value
        /// lines, with the global options first and then a block of four row keys per filter, each
        /// block ending in a blank line. The table is cleared first, so a missing file leaves it
        /// empty and leaves the ref options unchanged. Unknown keys, such as the DGN_SETTINGS
        /// header, and lines that do not split into exactly two parts are ignored.
        /// </summary>
        public void LoadSettings(string SettingsFolder, string SettingsLoadName, System.Data.DataTable DGNSettingsTable,
            ref string LengthTolerance, ref string NumberSeparator, ref bool NumberWithLetters, ref bool CompareUDA, ref bool RenumberAll)
        {
            bool Settingsfind = true;
            // The do-while body runs once; the break at its end leaves the loop.
            do
            {
                // Clear all the settings
                {
                    int iCount = 0;

                    // This loop runs once and clears every row of the table.
                    for (iCount = 0; iCount < 1; iCount++)
                    {
                        System.Data.DataRowCollection DataRowCollection = DGNSettingsTable.Rows;
                        DataRowCollection.Clear();
                    }
                }

                string Moname = System.IO.Path.Combine(SettingsFolder, SettingsLoadName + ".tsdgn");

                if (System.IO.File.Exists(Moname))
                {
                    string readname;
                    System.IO.StreamReader readername = new System.IO.StreamReader(Moname);

                    System.Data.DataRow dgnsettingsrow = DGNSettingsTable.NewRow();

                    int countrow = 0;
                    bool Values = false;

                    // Values records that a row block is open. Until a row key appears, a new row
                    // object is taken on each line, so every block is filled into a fresh row.
                    while (readername.Peek() >= 0)
                    {
                        if (Values == false)
                        {
                            dgnsettingsrow = DGNSettingsTable.NewRow();
                        }

                        readname = readername.ReadLine();

                        string[] Settings = readname.Split('\t');

                        // Load setting parameters
                        if (Settings.Length == 2)
                        {
                            if (Settings[0].Equals("DGN_SEPARATOR"))
                            {
                                NumberSeparator = Settings[1];
                            }
                            else if (Settings[0].Equals("DGN_LENGTH"))
                            {
                                // Commas become dots, so a tolerance saved with a decimal comma
                                // reads back in the same form SaveSettings writes.
                                LengthTolerance = Settings[1].Replace(',', '.');
                            }
                            else if (Settings[0].Equals("DGN_NUM_WITH_LETTERS"))
                            {
                                // Any value other than TRUE, in any letter case, gives false.
                                NumberWithLetters = Settings[1].ToUpper() == "TRUE" ? true : false;
                            }
                            else if (Settings[0].Equals("DGN_COMPARE_UDA"))
                            {
                                CompareUDA = Settings[1].ToUpper() == "TRUE" ? true : false;
                            }
                            else if (Settings[0].Equals("DGN_RENUMBER_ALL"))
                            {
                                RenumberAll = Settings[1].ToUpper() == "TRUE" ? true : false;
                            }

                            if (Settings[0].Equals("DGN_FILTER"))
                            {
                                dgnsettingsrow["Filter"] = Settings[1];
                                Values = true;
                                countrow++;
                            }

                            if (Settings[0].Equals("DGN_PREFIX"))
                            {
                                dgnsettingsrow["Prefix"] = Settings[1];
                                Values = true;
                                countrow++;
                            }

                            if (Settings[0].Equals("DGN_STARTNUMBER"))
                            {
                                dgnsettingsrow["StartNumber"] = Settings[1];
                                Values = true;
                                countrow++;
                            }

                            if (Settings[0].Equals("DGN_IGNOREMATL"))
                            {
                                // Upper-cased so that it matches the FALSE and TRUE choices in the
                                // Ignore combo box.
                                dgnsettingsrow["Ignore"] = Settings[1].ToUpper();
                                Values = true;
                                countrow++;
                            }
                        }

                        // Rows are all loaded now we can add to datagrid.
                        if (Values && (readname == ""))
                        {
                            // countrow counts key lines, not distinct keys, so a block is added
                            // only when it held exactly four row-key lines; any other block is
                            // dropped. Only a completely empty line closes a block, so the last
                            // block is added only if a blank line follows it, which SaveSettings
                            // always writes.
                            if (countrow == 4)
                            {
                                DGNSettingsTable.Rows.Add(dgnsettingsrow);

                                Values = false;
                                countrow = 0;

                            }
                            else
                            {
                                Values = false;
                            }

                            countrow = 0;
                        }
                    }

                    readername.Close();
                }

                break;
            }
            while (Settingsfind);
        }

        /// <summary>
        /// Writes the layout LoadSettings reads, creating the folder if it is missing and
        /// overwriting any file of that name. Rows are written in view order with a blank line
        /// after each. Any exception makes it return false, and the writer is closed in either
        /// case, so a partly written file can remain.
        /// </summary>
        public bool SaveSettings(string SettingsDirectory, string SettingsFileName, System.Data.DataTable DGNSettingsTable,
            string LengthTolerance, string NumberSeparator, bool NumberWithLetters, bool CompareUDA, bool RenumberAll)
        {
            bool Status = true;

            string sWrite = "";
            System.IO.StreamWriter sw = null;
            System.Data.DataView View = new DataView(DGNSettingsTable);

            try
            {
                // Create the settings folder if it does not exist.

                if (!Directory.Exists(SettingsDirectory))
                {
                    Directory.CreateDirectory(SettingsDirectory);
                }

                string SettingsFile = System.IO.Path.Combine(SettingsDirectory, SettingsFileName + ".tsdgn");

                sw = System.IO.File.CreateText(SettingsFile);

                // Write the headings for the settings
                sWrite = "DGN_SETTINGS\t" + SettingsFileName;
                sw.WriteLine(sWrite);
                sWrite = "DGN_SEPARATOR\t" + NumberSeparator;
                sw.WriteLine(sWrite);
                sWrite = "DGN_LENGTH\t" + LengthTolerance.Replace(',', '.');
                sw.WriteLine(sWrite);
                sWrite = "DGN_NUM_WITH_LETTERS\t" + (NumberWithLetters ? "TRUE" : "FALSE");
                sw.WriteLine(sWrite);
                sWrite = "DGN_COMPARE_UDA\t" + (CompareUDA ? "TRUE" : "FALSE");
                sw.WriteLine(sWrite);
                sWrite = "DGN_RENUMBER_ALL\t" + (RenumberAll ? "TRUE" : "FALSE");
                sw.WriteLine(sWrite);

                // Write Filter Items
                for (int iRowSeq = 0; iRowSeq < View.Count; iRowSeq++)
                {
                    DataRowView dvRow = View[iRowSeq];

                    // A null cell is written as an empty value. LoadSettings still counts that
                    // line toward the block's four keys.
                    sWrite = "DGN_FILTER\t" + dvRow["Filter"];
                    sw.WriteLine(sWrite);
                    sWrite = "DGN_PREFIX\t" + dvRow["Prefix"];
                    sw.WriteLine(sWrite);
                    sWrite = "DGN_STARTNUMBER\t" + dvRow["StartNumber"];
                    sw.WriteLine(sWrite);
                    sWrite = "DGN_IGNOREMATL\t" + dvRow["Ignore"];
                    sw.WriteLine(sWrite);
                    sw.WriteLine();
                }
            }
            catch (System.Exception)
            {
                Status = false;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }

            return (Status);
        }

        public bool CreateDGNReport()
        {
            GetCountryEnvironment();

            try
            {
                if ((this._CountryEnv.Equals(CountryEnvironment.usimp)) ||
                    (this._CountryEnv.Equals(CountryEnvironment.usmet)))
                {
                    Operation.RunMacro("@UsReport");
                }
                else
                {
                    Operation.RunMacro("@Report");
                }
            }
            catch (System.ArgumentException Arge)
            {
                this._ErrorMessage = Arge.Message;
                System.Windows.Forms.MessageBox.Show(_ErrorMessage, "Macro problem",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }

            return (true);
        }

        /// <summary>
        /// Value type holding one part's numbering inputs, its assigned number and its attribute
        /// values. Copies are independent, so a change made to a list element's copy has to be
        /// written back into the list.
        /// </summary>
        public struct PartData
        {
            public Int32 partID;
            public string profile;
            public string material;
            public double length;
            /// <summary>
            /// Number given by numbering; it becomes digits or letters in the mark.
            /// </summary>
            public int startNumber;

            public string comment2_UDA;
            public string top_foundation_pile_UDA;
            public string pile_bottom_diam_UDA;
            public int dowellength_UDA;

            /// <summary>
            /// Set by GetPartUDAAttributes from the result each read returns.
            /// </summary>
            public bool comment2_Status;
            public bool top_foundation_pile_Status;
            public bool pile_bottom_diam_Status;
            public bool dowellength_Status;
        }
    }
}
