/*
 * Shows the phases of the open Tekla Structures model in a list, together with the user fields
 * UI_Prop, UI_Prop1 and UI_Prop2, and writes the rows back into the model. It can also save and
 * load those rows as semicolon-separated text files. The list view is the shared state:
 * btnGetPhases_Click and ImportFile fill it, while btnApply_Click and WriteSettingsOnClick read
 * it, so a list loaded from a file only reaches the model through Apply. A saved list is named by
 * its file name without the extension. Each save or load looks first in the model's "ops.txt"
 * folder and then in the folders of the XS_FIRM, envprofdir_usa and envdir advanced options, and
 * the first existing file is used. On load the form is localized and the combo box is filled, and
 * a file named settings is loaded at once; the constructor ends the process if no model is open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using Tekla.Structures;
using Tekla.Structures.Datatype;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Dialog.UIControls;
using static Tekla.Structures.Dialog.UIControls.LocalizeForm;

namespace PhaseCopyTool
{
    public partial class Form1 : ApplicationFormBase
    {
        
        /// <summary>
        /// The model connection. Every phase read or write goes through it, and so does every
        /// ModelPath lookup that locates the "ops.txt" folder.
        /// </summary>
        public Model TeklaModel;
        /// <summary>
        /// Kept in a field so Form1_FormClosed can unregister the same instance that the
        /// constructor registered.
        /// </summary>
        Tekla.Structures.Model.Events teklaEvents;
        public Form1()
        {
            InitializeComponent();
            new pelnovel.UIPosition(this);
            TeklaModel = new Model();
            // With no model open, the process exits with code -1 right after the message box, so
            // nothing below runs without a connection.
            if (!TeklaModel.GetConnectionStatus())
            {
                MessageBox.Show(
                    "The Tekla Model Database is not Open." + Environment.NewLine + "Please Open the Model to use this Program", 
                    "No Database Connection", 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error
                );
                Environment.Exit(-1);
            }

            // Setup Event Handling
            teklaEvents = new Tekla.Structures.Model.Events();
            // The handler is attached before Register is called. The registration is undone in
            // Form1_FormClosed.
            teklaEvents.TeklaStructuresExit += new Tekla.Structures.Model.Events.TeklaStructuresExitDelegate(teklaEvents_TeklaStructuresExit);
            teklaEvents.Register();
            lblVer.Text = pelnovel.Constants.GetTSVersion();
            lblVerType.Text = "NorthAmerican";
            
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fills the list with one row per model phase, in the order the collection returns them.
        /// The number goes in the item text, and the name, comment and the three user fields go in
        /// sub-items 1 to 5. btnApply_Click and WriteSettingsOnClick index into this same six-cell
        /// layout.
        /// </summary>
        private void btnGetPhases_Click(object sender, EventArgs e)
        {
            // Poll the available phases in the model
            PhaseCollection phases = TeklaModel.GetPhases();
            // The list is cleared before BeginUpdate, so pressing the button again replaces the
            // rows instead of adding to them.
            lvPhases.Items.Clear();
            lvPhases.BeginUpdate();
            

            ListViewItem lvi;
            ListViewItem.ListViewSubItem lvsi;
            foreach (Phase p in phases)
            {
                lvi = new ListViewItem();
                lvi.Text = p.PhaseNumber.ToString();
                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = p.PhaseName;
                lvi.SubItems.Add(lvsi);
                lvsi = new ListViewItem.ListViewSubItem();
                lvsi.Text = p.PhaseComment;
                lvi.SubItems.Add(lvsi);
                lvsi = new ListViewItem.ListViewSubItem();
                // The value starts as an empty string, so the cell is empty unless GetUserProperty
                // fills it in.
                string UI_Prop = "";
                p.GetUserProperty("UI_Prop", ref UI_Prop);
                lvsi.Text = UI_Prop;
                lvi.SubItems.Add(lvsi);
                lvsi = new ListViewItem.ListViewSubItem();
                string UI_Prop1 = "";
                p.GetUserProperty("UI_Prop1", ref UI_Prop1);
                lvsi.Text = UI_Prop1;
                lvi.SubItems.Add(lvsi);
                lvsi = new ListViewItem.ListViewSubItem();
                string UI_Prop2 = "";
                p.GetUserProperty("UI_Prop2", ref UI_Prop2);
                lvsi.Text = UI_Prop2;
                lvi.SubItems.Add(lvsi);
                lvPhases.Items.Add(lvi);
            }
            lvPhases.EndUpdate();
            
        }

        /// <summary>
        /// Writes the list into the model in two passes. The first pass inserts a phase for each
        /// row whose number is not yet in the model. The second pass updates each existing phase
        /// whose number matches a row. Int32.Parse must accept each row's text, and sub-items 1 to
        /// 5 are read from each row.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            PhaseCollection phases = TeklaModel.GetPhases();
            // Holds the numbers of the phases that existed before this click, which decides
            // between insert and modify.
            List<int> phaseList = new List<int>();
            foreach(Phase p in phases)
            {
                phaseList.Add(p.PhaseNumber);
            }
            int row = 0;
            for (row = 0; row < lvPhases.Items.Count; row++)
            {
                if (phaseList.Contains(Int32.Parse(lvPhases.Items[row].Text.ToString())) == false)
                {
                    // Example: if the model has phases 1 and 2, a row "7", "Roof", "", "a", "b",
                    // "c" inserts phase 7 named Roof, with an empty comment and the fields a, b
                    // and c.
                    Phase newPhase = new Phase(Int32.Parse(lvPhases.Items[row].Text.ToString()), lvPhases.Items[row].SubItems[1].Text.ToString(), lvPhases.Items[row].SubItems[2].Text.ToString(), 1);
                    // Inserted first, so the user fields are set on a phase that exists in the model.
                    newPhase.Insert();
                    newPhase.SetUserProperty("UI_Prop", lvPhases.Items[row].SubItems[3].Text.ToString());
                    newPhase.SetUserProperty("UI_Prop1", lvPhases.Items[row].SubItems[4].Text.ToString());
                    newPhase.SetUserProperty("UI_Prop2", lvPhases.Items[row].SubItems[5].Text.ToString());
                }
            }
            // phases was read before the inserts, so a row inserted above finds no match here and
            // is not modified again. If two rows carry the same existing number, both modify that
            // phase, and the later row wins.
            for (row = 0; row < lvPhases.Items.Count; row++)
            {
                foreach (Phase p in phases)
                {                   
                    if (p.PhaseNumber == Int32.Parse(lvPhases.Items[row].Text.ToString()))
                    {
                        // This assigns the number the phase was matched on, so the number stays
                        // the same. Only the name, the comment and the three fields change.
                        p.PhaseNumber = Int32.Parse(lvPhases.Items[row].Text.ToString());
                        p.PhaseName = lvPhases.Items[row].SubItems[1].Text.ToString();
                        p.PhaseComment = lvPhases.Items[row].SubItems[2].Text.ToString();
                        p.Modify();
                        p.SetUserProperty("UI_Prop", lvPhases.Items[row].SubItems[3].Text.ToString());
                        p.SetUserProperty("UI_Prop1", lvPhases.Items[row].SubItems[4].Text.ToString());
                        p.SetUserProperty("UI_Prop2", lvPhases.Items[row].SubItems[5].Text.ToString());
                        // The break stops the search at the first match, so at most one phase is
                        // updated per row.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// This overwrites an existing named list with the current rows. Only a file whose name is
        /// selected in the combo box and which already exists is written. The search order is the
        /// model folder, then XS_FIRM, then envprofdir_usa, then envdir. The first hit wins, and
        /// found stops the later searches.
        /// </summary>
        private void btnImportSettings_Click(object sender, EventArgs e)
        {
            bool found = false;
            // A file found in the model folder sets found, and that skips all three option
            // searches. The option values are still read.
            CheckForSelectedPath(ref found);
            String firmFolders = "";
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_FIRM", ref firmFolders);                
            if (!found)
            {
                CheckPathForSettingsOnClick(firmFolders, ref found);
            }
            String profileFolders = "";                
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("envprofdir_usa", ref profileFolders);
            if (!found)
            {
                CheckPathForSettingsOnClick(profileFolders, ref found);
            }
            String environmentFolders = "";
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("envdir", ref environmentFolders);
            if (!found)
            {
                CheckPathForSettingsOnClick(environmentFolders, ref found);
            }
        }

        /// <summary>
        /// Creates or overwrites the file at path with one line per row. Each line holds the item
        /// text, then up to five sub-items, joined by ";". Example: row 3 with the name Erection,
        /// an empty comment and the fields A, B and C gives "3;Erection;;A;B;C". ImportFile reads
        /// this layout back.
        /// </summary>
        private void WriteSettingsOnClick(String path)
        {
            // StreamWriter(path) truncates an existing file, so none of its old lines are kept.
            System.IO.StreamWriter writer = new System.IO.StreamWriter(path);
            for (int row = 0; row < lvPhases.Items.Count; row++)
            {
                String line = lvPhases.Items[row].Text.ToString();                
                // The column < Count guard keeps rows with fewer cells from throwing. Such rows are
                // written with fewer fields.
                for (int column = 1; (column <= 5) && column < lvPhases.Items[row].SubItems.Count; column++)
                {
                    line = line + ";" + lvPhases.Items[row].SubItems[column].Text;
                }
                writer.WriteLine(line);
            }
            writer.Close();
        }

        /// <summary>
        /// The option value may hold several folders separated by ";". Each folder is joined to the
        /// file name without adding a separator. For "C:/firm/" this gives "C:\firm\name.txt", so a
        /// folder must end with a slash or backslash to be matched. Forward slashes are turned into
        /// the system's separator before the path is compared with the Directory.GetFiles results.
        /// </summary>
        private void CheckPathForSettingsOnClick(String path, ref bool found)
        {
            var files = new List<String>();
            // An empty option value searches nothing and leaves found unchanged.
            if (path != "")
            {
                char[] separator = new char[] { ';' };
                string[] folders = path.Split(separator);
                foreach (string folder in folders)
                {
                    string settingsPath = folder;
                    settingsPath = settingsPath.Replace('/', Path.DirectorySeparatorChar);
                    if (Directory.Exists(settingsPath))
                    {
                        string[] files_in_dir = Directory.GetFiles(settingsPath);
                        files = files_in_dir.ToList();
                        settingsPath = settingsPath + cmbExportSettings.Text + ".txt";
                        // List.Contains compares the strings exactly. The folder text with the
                        // name and ".txt" appended must match the path in the GetFiles listing
                        // character for character, including letter case.
                        bool exists = files.Contains(settingsPath);
                        if (exists == true)
                        {
                            WriteSettingsOnClick(settingsPath);
                            found = true;
                            // The search stops at the first hit, so later folders of this option
                            // are not searched, and the caller's found skips the remaining
                            // options.
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Searches the same way as CheckPathForSettingsOnClick, but takes the file name from
        /// txtExportSettings instead of the combo box. It only overwrites a file that already
        /// exists; btnExport_Click creates new files.
        /// </summary>
        private void CheckPathForNewSettings(String path, ref bool found)
        {
            var files = new List<String>();
            if (path != "")
            {
                char[] separator = new char[] { ';' };
                string[] folders = path.Split(separator);
                foreach (string folder in folders)
                {
                    string settingsPath = folder;
                    settingsPath = settingsPath.Replace('/', Path.DirectorySeparatorChar);
                    if (Directory.Exists(settingsPath))
                    {
                        string[] files_in_dir = Directory.GetFiles(settingsPath);
                        files = files_in_dir.ToList();
                        settingsPath = settingsPath + txtExportSettings.Text + ".txt";
                        bool exists = files.Contains(settingsPath);
                        if (exists == true)
                        {
                            WriteSettingsOnClick(settingsPath);
                            found = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the list under the name typed in txtExportSettings. If a file of that name exists,
        /// the first one found is overwritten, searching the model folder, then XS_FIRM,
        /// envprofdir_usa and envdir. Only when none exists is a new file created in the model's
        /// "ops.txt" folder and the combo box refilled.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            bool found = false;
            CheckForNewPath(ref found);
            String firmFolders = "";
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_FIRM", ref firmFolders);
            if (!found)
            {
                CheckPathForNewSettings(firmFolders, ref found);
            }
            String profileFolders = "";                
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("envprofdir_usa", ref profileFolders);
            if (!found)
            {
                CheckPathForNewSettings(profileFolders, ref found);
            }
            String environmentFolders = "";
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("envdir", ref environmentFolders);
            if (!found)
            {
                CheckPathForNewSettings(environmentFolders, ref found);
            }
            // A file that already existed is already listed, so this path returns without
            // refreshing the combo box.
            if (found)
            {
                return;
            }
            String model_path = TeklaModel.GetInfo().ModelPath;                
            model_path += "\\ops.txt";
            // The path is joined with "\\" strings, and the folder exists because CheckForNewPath
            // created it. Example: a model at C:\m and the name Site give C:\m\ops.txt\Site.txt.
            model_path = model_path + "\\" + txtExportSettings.Text + ".txt";
            WriteSettingsOnClick(model_path);
            // The refresh can also call ImportSettings when it finds a list named settings. That
            // may replace the rows just saved with the contents of the file selected in the combo
            // box.
            RefreshSettingsCombobox();
        }

        /// <summary>
        /// Overwrites the file "&lt;model&gt;\ops.txt\&lt;combo text&gt;.txt" with the rows if it
        /// is already in the folder listing. "ops.txt" is a folder here and is made on first use.
        /// </summary>
        private void CheckForSelectedPath(ref bool found)
        {
            bool check = false;
            var files = new List<String>();
            String model_path = TeklaModel.GetInfo().ModelPath;
            model_path += "\\ops.txt";
            // The folder is created here so that Directory.GetFiles below does not throw on a
            // model that has none yet.
            bool directory_check = Directory.Exists(model_path);
            if (!directory_check)
            {
                Directory.CreateDirectory(model_path);
            }
            String[] dir_files = Directory.GetFiles(model_path);
            files = dir_files.ToList();
            // Joined with the system's separator, as Directory.GetFiles gives the paths it lists.
            model_path = Path.Combine(model_path, cmbExportSettings.Text + ".txt");
            check = files.Contains(model_path);
            if (check == true)
            {
                WriteSettingsOnClick(model_path);
                found = true;
            }
        }

        /// <summary>
        /// Works like CheckForSelectedPath but takes the name from txtExportSettings.
        /// btnExport_Click calls it before searching the option folders.
        /// </summary>
        private void CheckForNewPath(ref bool found)
        {
            bool check = false;
            var files = new List<String>();
            String model_path = TeklaModel.GetInfo().ModelPath;
            model_path += "\\ops.txt";
            bool directory_check = Directory.Exists(model_path);
            if (!directory_check)
            {
                Directory.CreateDirectory(model_path);
            }
            String[] dir_files = Directory.GetFiles(model_path);
            files = dir_files.ToList();
            // Joined with the system's separator, as Directory.GetFiles gives the paths it lists.
            model_path = Path.Combine(model_path, txtExportSettings.Text + ".txt");
            check = files.Contains(model_path);
            if (check == true)
            {
                WriteSettingsOnClick(model_path);
                found = true;
            }

        }

        /// <summary>
        /// Loads a saved list into the list view only. The rows reach the model when Apply is
        /// clicked.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {   
            bool found = false;
            ImportSettings(found);

        }

        /// <summary>
        /// found is passed by value. Inside, it only carries the "already found" state between
        /// the four searches and never reaches the caller.
        /// </summary>
        private void ImportSettings(bool found)
        {
            // Uses the same order as the save methods: the model folder first, then the folders of
            // the three options. The first existing file with the combo box name is loaded.
            ImportSettingsCheckModelPath(ref found);
            String firmFolders = "";
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_FIRM", ref firmFolders);
            if (!found)
            {
                ImportSettingsCheckPathForSettings(firmFolders, ref found);
            }
            String profileFolders = "";                
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("envprofdir_usa", ref profileFolders);
            if (!found)
            {
                ImportSettingsCheckPathForSettings(profileFolders, ref found);
            }
            String environmentFolders = "";
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("envdir", ref environmentFolders);
            if (!found)
            {
                ImportSettingsCheckPathForSettings(environmentFolders, ref found);
            }
        }

        /// <summary>
        /// Like the export helpers, this creates the "ops.txt" folder if it is missing, so GetFiles
        /// does not throw on a fresh model.
        /// </summary>
        private void ImportSettingsCheckModelPath(ref bool found)
        {
            bool check = false;
            var files = new List<String>();
            String model_path = TeklaModel.GetInfo().ModelPath;
            model_path += "\\ops.txt";
            Directory.CreateDirectory(model_path);
            String[] dir_files = Directory.GetFiles(model_path);
            files = dir_files.ToList();
            // Joined with the system's separator, as Directory.GetFiles gives the paths it lists.
            model_path = Path.Combine(model_path, cmbExportSettings.Text + ".txt");
            check = files.Contains(model_path);
            if (check == true)
            {
                ImportFile(model_path);
                found = true;
            }
        }

        /// <summary>
        /// Replaces all rows with the file's lines. Empty lines are skipped. Each other line is
        /// split on ";": the first field becomes the item text and up to five more fields become
        /// sub-items, and any fields past the sixth are dropped. Example: the line "4;Walls" gives
        /// a row with two cells, and WriteSettingsOnClick writes it back as "4;Walls".
        /// </summary>
        private void ImportFile(String path)
        {
            String line = "";
            StreamReader reader = new StreamReader(path);
            // The list is cleared even when the file has no lines, so an empty file leaves an
            // empty list.
            lvPhases.Items.Clear();
            lvPhases.BeginUpdate();
            while ((line = reader.ReadLine()) != null)
            {
                if (line != "")
                {
                    String[] fields = line.Split(';');
                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = fields[0];
                    int column;
                    for (column = 1; column <= 5; column++)
                    {
                        if (column >= fields.Length)
                        {
                            break;
                        }
                        ListViewItem.ListViewSubItem lvsi = new ListViewItem.ListViewSubItem();
                        lvsi.Text = fields[column];
                        lvi.SubItems.Add(lvsi);
                    }
                    lvPhases.Items.Add(lvi);
                }
            }
            reader.Close();
            lvPhases.EndUpdate();
        }

        /// <summary>
        /// Searches the same way as CheckPathForSettingsOnClick but loads the file instead of
        /// writing it. Here Directory.Exists checks the folder text before the forward slashes are
        /// replaced.
        /// </summary>
        private void ImportSettingsCheckPathForSettings(String path, ref bool found)
        {
            bool check = false;
            var files = new List<String>();
            if (path != "")
            {
                char[] separator = new char[] { ';' };
                string[] folders = path.Split(separator);
                foreach (string folder in folders)
                {
                    string settingsPath = folder;
                    if (Directory.Exists(settingsPath))
                    {
                        settingsPath = settingsPath.Replace('/', Path.DirectorySeparatorChar);
                        string[] files_in_dir = Directory.GetFiles(settingsPath);
                        files = files_in_dir.ToList();
                        settingsPath = settingsPath + cmbExportSettings.Text + ".txt";
                        check = files.Contains(settingsPath);
                        if (check == true)
                        {
                            ImportFile(settingsPath);
                            found = true;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the combo box from the .txt files in the model's "ops.txt" folder and in each
        /// folder of the three options. A name already listed is skipped, so a name found in
        /// several places appears once, from the first place searched.
        /// </summary>
        private void RefreshSettingsCombobox()
        {
            cmbExportSettings.Items.Clear();
            cmbExportSettings.SelectedText = "";
            // Both the selection and the text are cleared, so a name found later in the search can
            // set the text from scratch.
            cmbExportSettings.Text = "";
            RefreshSettingsComboboxModelPath();
            String firmFolders = "";
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_FIRM", ref firmFolders);
            RefreshSettingsComboboxCheckForPath(firmFolders);
            String profileFolders = "";            
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("envprofdir_usa", ref profileFolders);
            RefreshSettingsComboboxCheckForPath(profileFolders);
            String environmentFolders = "";
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("envdir", ref environmentFolders);
            RefreshSettingsComboboxCheckForPath(environmentFolders);
        }

        private void RefreshSettingsComboboxModelPath()
        {
            String model_path = TeklaModel.GetInfo().ModelPath;            
            model_path += "\\ops.txt";
            bool directory_check = Directory.Exists(model_path);
            if (!directory_check)
            {
                Directory.CreateDirectory(model_path);
            }
            String[] files_in_dir = Directory.GetFiles(model_path);
            foreach (String file in files_in_dir)
            {
                // The ".txt" test matches anywhere in the full path, not only at the extension.
                // The listed name is the part of the file name before its first dot, so
                // "site.v2.txt" is listed as "site".
                if (file.Contains(".txt"))
                {
                    char[] pathSeparators = new char[] { '\\', '/' };
                    string[] pathParts = file.Split(pathSeparators);
                    string fileName = pathParts[pathParts.Length - 1];
                    char[] dotSeparator = new char[] { '.' };
                    string[] nameParts = fileName.Split(dotSeparator);
                    if (!cmbExportSettings.Items.Contains(nameParts[0]))
                    {
                        cmbExportSettings.Items.Add(nameParts[0]);
                        // Example: a file Settings.txt is listed as "Settings". Its lower case
                        // equals "settings", so with txtExportSettings empty, "settings" is placed
                        // in the combo box text.
                        if (nameParts[0].ToLower() == "settings")
                        {
                            if (txtExportSettings.Text == "")
                            {
                                cmbExportSettings.SelectedText = "settings";
                            }
                            else
                            {
                                cmbExportSettings.SelectedText = txtExportSettings.Text;
                            }
                            // This runs during the refresh. The list view is reloaded from the
                            // file that exactly matches the combo text, if one exists, whenever a
                            // settings file is added here.
                            ImportSettings(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// All "/" in the whole option value are turned into "\\" before the value is split on ";".
        /// Each folder's files are then listed by the same name rules as in
        /// RefreshSettingsComboboxModelPath, including the automatic load of a settings list.
        /// </summary>
        private void RefreshSettingsComboboxCheckForPath(String path)
        {
            path = path.Replace("/", "\\");
            if (path != "")
            {
                char[] separator = new char[] { ';' };
                string[] folders = path.Split(separator);
                foreach (string folder in folders)
                {
                    // A folder that does not exist, including an empty part left by a trailing
                    // ";", is skipped.
                    if (Directory.Exists(folder))
                    {
                        string[] files_in_dir = Directory.GetFiles(folder);
                        foreach (string file in files_in_dir)
                        {
                            if (file.Contains(".txt"))
                            {
                                char[] pathSeparators = new char[] { '\\', '/' };
                                string[] pathParts = file.Split(pathSeparators);
                                string fileName = pathParts[pathParts.Length - 1];
                                char[] dotSeparator = new char[] { '.' };
                                string[] nameParts = fileName.Split(dotSeparator);
                                if (!cmbExportSettings.Items.Contains(nameParts[0]))
                                {
                                    cmbExportSettings.Items.Add(nameParts[0]);
                                    if (nameParts[0].ToLower() == "settings")
                                    {
                                        if (txtExportSettings.Text == "")
                                        {
                                            cmbExportSettings.SelectedText = "settings";
                                        }
                                        else
                                        {
                                            cmbExportSettings.SelectedText = txtExportSettings.Text;
                                        }
                                        ImportSettings(false);
                                    }
                                }
                            }
                        }

                    }
                }
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any exception from UnRegister is swallowed, so it never stops the form from closing.
            try
            {
                if (teklaEvents != null)
                {
                    teklaEvents.UnRegister();   // Unsubscribe to events
                }
            }
            catch (System.Exception) { } // if TSAdmin working Object disposed exception
        }

        /// <summary>
        /// Closing the form here raises FormClosed, which then unregisters the events.
        /// </summary>
        private void teklaEvents_TeklaStructuresExit()
        {
            this.Close();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Select GUI language
            string languageFile = null;
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_DIR", ref languageFile);
            // XS_DIR is joined to "UI_binaries" by plain concatenation, so the option value must
            // end with a separator for the path to point inside that folder.
            languageFile = languageFile + "UI_binaries";
            languageFile = System.IO.Path.Combine(languageFile, "Language.ini");
            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.LoadFile(languageFile);
            lblProtectedVersion.Text = pelnovel.Constants.GetProtectedVersion();
            // The language file is loaded first so that Localize can use it to translate the
            // form's texts.
            Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.Localize(this);

            // This runs after localization and can load a settings list into the list view before
            // the user clicks anything.
            RefreshSettingsCombobox();
            InitializeHelp();

        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // HelpNamespace is set only when InitializeHelp finds the help file. Otherwise
            // File.Exists returns false and the click does nothing.
            if (File.Exists(myhelpProvider.HelpNamespace))
            {
                Help.ShowHelp(this, myhelpProvider.HelpNamespace, myhelpProvider.GetHelpKeyword(this));
            }
        }

        /// <summary>
        /// Looks for PhaseCopy.chm in the XS_SYSTEM folder, then in XS_FIRM, then under
        /// ProgramData\Tekla\Structures inside XS_COMPANY. Each later step runs only if the earlier
        /// path does not exist, and if no path exists the help provider is left unset.
        /// </summary>
        public void InitializeHelp()
        {
            string file_name = "PhaseCopy.chm";
            string optionFolder = string.Empty;
            pelnovel.Misc.GetTeklaAdvancedOption("XS_SYSTEM", ref optionFolder);
            string path = Path.Combine(optionFolder, file_name);
            if (!File.Exists(path))
            {
                pelnovel.Misc.GetTeklaAdvancedOption("XS_FIRM", ref optionFolder);
                path = Path.Combine(optionFolder, file_name);
            }
            if (!File.Exists(path))
            {
                pelnovel.Misc.GetTeklaAdvancedOption("XS_COMPANY", ref optionFolder);
                path = Path.Combine(optionFolder, "ProgramData\\Tekla\\Structures");
                path = Path.Combine(path, file_name);
            }
            if (File.Exists(path))
            {
                myhelpProvider.HelpNamespace = path;
                myhelpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
                // The keyword opens this topic in the file, because the navigator is set to Topic.
                myhelpProvider.SetHelpKeyword(this, "_PhaseCopy");
            }
        }
    }
}
