/*
 * Saves and restores the values of the text boxes, combo boxes, radio buttons and check boxes on
 * the parent of this control, one "name~value" line per control, in attribute files listed in the
 * combo box. The three buttons wired in InitializeComponent lead to SaveToSelectedFile,
 * LoadAttributes and SaveAttributes, and all of these walk the parent's control tree recursively.
 * Saving writes through SaveAttributes(string) and SaveControlAttributes. Loading finds the file,
 * blanks the controls with ClearControls and then sets them from each line with FillControls. The
 * control must already have a Parent before anything is saved or loaded, and InitializeFileList
 * fills the list after construction.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Collections.Generic;
using Tekla.Structures.Dialog.UIControls;

namespace TeklaControls
{
    #region Tekla Save Load Control
    /// <summary>
    /// SaveLoadControl
    /// </summary>
    /// -------------------------------------------------------------------
    /// Control between AttributeFileSaving and AttributeFileLoading events
    /// -------------------------------------------------------------------
    public partial class TeklaSaveLoadControl : UserControl
    {
        /// <summary>
        /// Directories returned by EnvironmentFiles: loading searches all of them, and saving
        /// always writes into the first one. The field stays null if the lookup in
        /// InitializeTeklaSaveLoadDialogs throws.
        /// </summary>
        private List<string> _configurationFileDirectories;

        #region Private Variables
        /// <summary>
        /// Extension without dots, used both to filter the file list and to build file names. The
        /// FileExtension setter normally replaces this default.
        /// </summary>
        private string _ExtensionType = "txt";
        private string _pathToHelpFile;

        /// <summary>
        /// Backing delegates for the four public events; each one is null while it has no
        /// subscribers. Every raise in this class passes null as both sender and arguments, so
        /// handlers must not depend on either.
        /// </summary>
        private EventHandler _EventHandlerAttributesLoading;
        private EventHandler _EventHandlerAttributesLoaded;
        private EventHandler _EventHandlerAttributesSaving;
        private EventHandler _EventHandlerAttributesSaved;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fileExtension">File extension</param>
        /// <param name="language">Language of the dialog</param>
        public TeklaSaveLoadControl(string fileExtension, string language)
        {
            // The designer fields must exist before anything below touches the combo box or text
            // box.
            InitializeComponent();
            SetLanguage(language);

            FileExtension = fileExtension;
            
            InitializeTeklaSaveLoadDialogs();
        }

        private void InitializeTeklaSaveLoadDialogs()
        {
            try
            {
                // An exception here only shows a message box, so the control is still constructed,
                // but with no directory list.
                _configurationFileDirectories = EnvironmentFiles.GetStandardPropertyFileDirectories();
            }
            catch (Exception exc)
            {
                MessageBox.Show("InitializeTeklaSaveLoadDialogs: " + exc.Message + "\r\n" + exc.StackTrace);
            }
        }

        private void SetLanguage(string language)
        {
        }

        #region Public methods
        /// <summary>
        /// Sets the read file extension
        /// </summary>
        public string FileExtension
        {
            get { return _ExtensionType; }
            // Trims dots from both ends, so ".txt" and "txt." are both stored as "txt". A null
            // value throws because Trim is called on it.
            set { _ExtensionType = value.Trim(new char[] { '.' }); }
        }
        /// <summary>
        /// Get "Save as" textbox value or sets the predefined value in the textbox
        /// </summary>
        public string SaveAsText
        {
            get { return saveAsTextBox.Text; }
            set
            {
                // Null is turned into an empty string, so the getter never returns null because of
                // this setter.
                if (value != null)
                    saveAsTextBox.Text = value;
                else
                    saveAsTextBox.Text = "";
            }
        }
        /// <summary>
        /// Returns the "Save as / Load" combobox text
        /// </summary>
        public string SaveLoadText
        {
            // The combo box uses DropDownList style, so this is the selected entry's text, or
            // empty when nothing is selected.
            get { return fileComboBox.Text; }
        }
        /// <summary>
        /// Sets and gets the path to the help file
        /// </summary>
        public string PathToHelpFile
        {
            get { return _pathToHelpFile; }
            set { _pathToHelpFile = value; }
        }
        /// <summary>
        /// Populates dialog with files from modifiable properties directory.
        /// </summary>
        public void InitializeFileList()
        {
            try
            {
                // The list must be filled first, because the Contains check below looks for an
                // entry in it.
                ReadFileList();
                // When an entry named "Autosaved" exists, it is selected and loaded at once, so
                // the dialog starts with those values.
                if (fileComboBox.Items.Contains("Autosaved"))
                {
                    fileComboBox.Text = "Autosaved";
                    // Calls the click handler directly; the handler ignores both of its arguments.
                    LoadAttributes(null, null);
                }
                this.Focus();
            }
            catch (Exception exc)
            {
                MessageBox.Show("InitializeFileList: " + exc.Message + "\r\n" + exc.StackTrace);
            }
        }

        #endregion

        #region Events
        /// <summary>
        /// Event Handler AttributesLoading is raised when the dialog starts reading the attributes.
        /// </summary>
        public event EventHandler AttributesLoading
        {
            // Lock-free subscribe: take the current delegate, build the combined one, and swap it
            // in only if the field still holds what was read. If another thread changed the field
            // in between, the loop retries with the new value.
            add
            {
                EventHandler eventHandlerAttributesLoading;
                EventHandler eventHandlerValue = _EventHandlerAttributesLoading;
                do
                {
                    eventHandlerAttributesLoading = eventHandlerValue;
                    eventHandlerValue = System.Threading.Interlocked.CompareExchange(ref _EventHandlerAttributesLoading, (EventHandler)Delegate.Combine(eventHandlerAttributesLoading, value), eventHandlerAttributesLoading);
                } while (!ReferenceEquals(eventHandlerValue, eventHandlerAttributesLoading));
            }
            // Same compare-and-swap loop as add, but Delegate.Remove builds the new delegate.
            remove
            {
                EventHandler eventHandlerAttributesLoading;
                EventHandler eventHandlerValue = _EventHandlerAttributesLoading;
                do
                {
                    eventHandlerAttributesLoading = eventHandlerValue;
                    eventHandlerValue = System.Threading.Interlocked.CompareExchange(ref _EventHandlerAttributesLoading, (EventHandler)Delegate.Remove(eventHandlerAttributesLoading, value), eventHandlerAttributesLoading);
                } while (!ReferenceEquals(eventHandlerValue, eventHandlerAttributesLoading));
            }
        }

        /// <summary>
        /// Event Handler AttributesLoaded is raised when the dialog finishes reading file.
        /// </summary>
        public event EventHandler AttributesLoaded
        {
            // Same compare-and-swap pattern as AttributesLoading, here on the Loaded field.
            add
            {
                EventHandler eventHandlerAttributesLoaded;
                EventHandler eventHandlerValue = _EventHandlerAttributesLoaded;
                do
                {
                    eventHandlerAttributesLoaded = eventHandlerValue;
                    eventHandlerValue = System.Threading.Interlocked.CompareExchange(ref _EventHandlerAttributesLoaded, (EventHandler)Delegate.Combine(eventHandlerAttributesLoaded, value), eventHandlerAttributesLoaded);
                } while (!ReferenceEquals(eventHandlerValue, eventHandlerAttributesLoaded));
            }
            remove
            {
                EventHandler eventHandlerAttributesLoaded;
                EventHandler eventHandlerValue = _EventHandlerAttributesLoaded;
                do
                {
                    eventHandlerAttributesLoaded = eventHandlerValue;
                    eventHandlerValue = System.Threading.Interlocked.CompareExchange(ref _EventHandlerAttributesLoaded, (EventHandler)Delegate.Remove(eventHandlerAttributesLoaded, value), eventHandlerAttributesLoaded);
                } while (!ReferenceEquals(eventHandlerValue, eventHandlerAttributesLoaded));
            }
        }

        /// <summary>
        /// Event Handler AttributesSaving is raised when the dialog starts saving attributes.
        /// </summary>
        public event EventHandler AttributesSaving
        {
            // Same compare-and-swap pattern, here on the Saving field.
            add
            {
                EventHandler eventHandlerAttributesSaving;
                EventHandler eventHandlerValue = _EventHandlerAttributesSaving;
                do
                {
                    eventHandlerAttributesSaving = eventHandlerValue;
                    eventHandlerValue = System.Threading.Interlocked.CompareExchange(ref _EventHandlerAttributesSaving, (EventHandler)Delegate.Combine(eventHandlerAttributesSaving, value), eventHandlerAttributesSaving);
                } while (!ReferenceEquals(eventHandlerValue, eventHandlerAttributesSaving));
            }
            remove
            {
                EventHandler eventHandlerAttributesSaving;
                EventHandler eventHandlerValue = _EventHandlerAttributesSaving;
                do
                {
                    eventHandlerAttributesSaving = eventHandlerValue;
                    eventHandlerValue = System.Threading.Interlocked.CompareExchange(ref _EventHandlerAttributesSaving, (EventHandler)Delegate.Remove(eventHandlerAttributesSaving, value), eventHandlerAttributesSaving);
                } while (!ReferenceEquals(eventHandlerValue, eventHandlerAttributesSaving));
            }
        }

        /// <summary>
        /// Event Handler AttributesSaved is raised when the dialog finishes saving data.
        /// </summary>
        public event EventHandler AttributesSaved
        {
            // Same compare-and-swap pattern, here on the Saved field.
            add
            {
                EventHandler eventHandlerAttributesLoaded;
                EventHandler eventHandlerValue = _EventHandlerAttributesSaved;
                do
                {
                    eventHandlerAttributesLoaded = eventHandlerValue;
                    eventHandlerValue = System.Threading.Interlocked.CompareExchange(ref _EventHandlerAttributesSaved, (EventHandler)Delegate.Combine(eventHandlerAttributesLoaded, value), eventHandlerAttributesLoaded);
                } while (!ReferenceEquals(eventHandlerValue, eventHandlerAttributesLoaded));
            }
            remove
            {
                EventHandler eventHandlerAttributesLoaded;
                EventHandler eventHandlerValue = _EventHandlerAttributesSaved;
                do
                {
                    eventHandlerAttributesLoaded = eventHandlerValue;
                    eventHandlerValue = System.Threading.Interlocked.CompareExchange(ref _EventHandlerAttributesSaved, (EventHandler)Delegate.Remove(eventHandlerAttributesLoaded, value), eventHandlerAttributesLoaded);
                } while (!ReferenceEquals(eventHandlerValue, eventHandlerAttributesLoaded));
            }
        }
        #endregion

        #region Private Methods
        private void ReadFileList()
        {
            try
            {
                // The combo is rebuilt from scratch on each call, so files deleted on disk
                // disappear from it and new ones appear.
                List<string> list = EnvironmentFiles.GetMultiDirectoryFileList(this._configurationFileDirectories, this._ExtensionType);
                fileComboBox.Items.Clear();
                foreach (string str in list)
                {
                    fileComboBox.Items.Add(str);
                }
                // Sorted keeps the entries in alphabetical order no matter which directory each
                // came from.
                fileComboBox.Sorted = true;
                fileComboBox.Update();
            }
            catch (Exception exc)
            {
                MessageBox.Show("ReadFileList: " + exc.Message + "\r\n" + exc.StackTrace);
            }
        }

        /// <summary>
        /// Saves current attributes into the file selected in the combobox.
        /// Fires AttributesSaving event.
        /// </summary>
        private void SaveToSelectedFile(object obj, EventArgs e)
        {
            // Any exception from a Saving handler is swallowed, so saving goes ahead anyway.
            if (_EventHandlerAttributesSaving != null)
            {
                try
                {
                    _EventHandlerAttributesSaving(null, null);
                }
                catch { }
            }
            // Writes to the entry selected in the combo box. An empty selection makes
            // SaveAttributes return false at once, so nothing is written and Saved is not raised.
            if (SaveAttributes(fileComboBox.Text) && _EventHandlerAttributesSaved != null)
            {
                try
                {
                    _EventHandlerAttributesSaved(null, null);
                }
                catch { }
            }
        }

        /// <summary>
        /// Populates the dialog with the data from previously saved file.
        /// Fires AttributesLoading and AttributesLoaded events.
        /// </summary>
        private void LoadAttributes(object obj, EventArgs e)
        {
            try
            {
                EventHandler eventHandlerAttributesLoading = _EventHandlerAttributesLoading;
                // Unlike the save paths, an exception from a Loading handler is not swallowed
                // here. It goes to the outer catch, which skips both the file read and the Loaded
                // event.
                if (eventHandlerAttributesLoading != null) _EventHandlerAttributesLoading(null, null);
                // Combo entries are treated as names without an extension; for example,
                // "Autosaved" with extension "txt" is looked up as "Autosaved.txt" across all
                // configured directories.
                FileInfo file = EnvironmentFiles.GetAttributeFile(this._configurationFileDirectories, fileComboBox.Text + "." + _ExtensionType);
                // A missing file only shows a message. Execution still falls through to raise
                // AttributesLoaded, with no controls cleared or changed.
                if (file == null)
                {
                    MessageBox.Show("Cannot load attributes!\r\n" + "File: " + fileComboBox.Text + "." + _ExtensionType + " missing. Either save attributes before loading, or close the dialog and try again.");
                }
                else
                {
                    //  Loop through controls and delete the contents
                    ClearControls(Parent);
                    // Every value-holding control is blanked before reading, so controls with no
                    // line in the file stay empty after the load.
                    using (StreamReader sr = new StreamReader(file.FullName))
                    {
                        String line = sr.ReadLine();
                        while (line != null)
                        {
                            // The check "> 0" requires a non-empty name, so lines that lack '~' or
                            // start with it are skipped.
                            if (line.IndexOf('~') > 0)
                            {
                                // Splits at the first '~'; for example, "txtWidth~ 200 " gives the
                                // name "txtWidth" and the data "200". Later '~' characters stay in
                                // the data, and surrounding spaces are trimmed away.
                                String sName = line.Substring(0, line.IndexOf('~'));
                                String sData = line.Substring(line.IndexOf('~') + 1).Trim();
                                // Each line starts a full walk of the parent's control tree, and
                                // every control whose name matches is filled.
                                FillControls(Parent, sName, sData);
                            }
                            line = sr.ReadLine();
                        }
                    }
                }
                EventHandler eventHandlerAttributesLoaded = _EventHandlerAttributesLoaded;
                if (eventHandlerAttributesLoaded != null) _EventHandlerAttributesLoaded(null, null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Stores current attributes as expected: In a file with predefined name and extension, in a common directory.
        /// Fires AttributesSaving event.
        /// </summary>
        private void SaveAttributes(object obj, EventArgs e)
        {
            // Saving-handler exceptions are swallowed here too, so the write is attempted
            // regardless.
            EventHandler eventHandlerAttributesSaving = _EventHandlerAttributesSaving;
            if (eventHandlerAttributesSaving != null)
            {
                try
                {
                    _EventHandlerAttributesSaving(null, null);
                }
                catch { }
            }
            // Saves under the name typed in the Save-as box, not the combo selection.
            if (SaveAttributes(saveAsTextBox.Text))
            {
                // The list is re-read so the new file appears in it, and then the combo is set to
                // the new name. In DropDownList style, this selects the entry only if the
                // refreshed list contains that exact text.
                ReadFileList();
                fileComboBox.Text = saveAsTextBox.Text;
                // Saved fires only after a successful write, and any exception from its handlers
                // is swallowed.
                EventHandler eventHandlerAttributesSaved = _EventHandlerAttributesSaved;
                if (eventHandlerAttributesSaved != null)
                {
                    try
                    {
                        _EventHandlerAttributesSaved(null, null);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Opens a help window
        /// </summary>
        private void ShowHelpFile(object obj, EventArgs e)
        {
            // With no help path set, the Help button does nothing.
            if (!string.IsNullOrEmpty(PathToHelpFile))
            {
                // Opens the file with HelpNavigator.Topic and no topic name.
                Help.ShowHelp(this, PathToHelpFile, HelpNavigator.Topic);
            }
        }
        /// <summary>
        /// Saves current attributes in the file.
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        private Boolean SaveAttributes(string filename)
        {
            // Null or empty names are rejected before any file is opened, and the callers read
            // false as "nothing saved".
            if (filename == null || filename == "") return false;
            try
            {
                // The path is the first directory joined directly with the name and extension; for
                // example, name "test" with extension "txt" gives directory[0] + "test.txt". The
                // directory list must not be empty.
                using (StreamWriter sw = new StreamWriter(_configurationFileDirectories[0] + filename + "." + _ExtensionType))
                {
                    // Only the parent's tree is written, starting from its direct children, and
                    // controls are written in the order they appear in the Controls collections.
                    foreach (Control c in this.Parent.Controls)
                    {
                        SaveControlAttributes(c, sw);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only errors from creating or closing the writer reach this point. Errors inside
                // SaveControlAttributes are shown there and still let this method return true.
                MessageBox.Show("Cannot save attributes!\r\n" + ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the attributes of a control and its children to the file.
        /// </summary>
        private void SaveControlAttributes(Control c, StreamWriter sw)
        {
            try
            {
                // The control's own file selector and name box are skipped, so a saved file never
                // stores which file or name was chosen.
                if (c.Equals(fileComboBox)) return;
                if (c.Equals(saveAsTextBox)) return;
                // A control with children is only a container here: its children are written, but
                // the control itself is not. This covers the group box and table panel of this
                // control as well.
                if (c.HasChildren)
                {
                    foreach (Control child in c.Controls)
                    {
                        SaveControlAttributes(child, sw);
                    }
                    return;
                }
                // Types are tested with "is", so subclasses of these controls are written as well.
                if (c is TextBox)
                {
                    TextBox txt = (TextBox)c;
                    sw.WriteLine(txt.Name + "~" + txt.Text);
                    return;
                }
                if (c is ComboBox)
                {
                    ComboBox cmd = (ComboBox)c;
                    // A combo is stored by selected index, not by text; -1 means no selection.
                    sw.WriteLine(cmd.Name + "~" + cmd.SelectedIndex);
                    return;
                }
                if (c is RadioButton)
                {
                    RadioButton rdb = (RadioButton)c;
                    // Stored as bool.ToString, "True" or "False", which bool.Parse in FillControls
                    // reads back.
                    sw.WriteLine(rdb.Name + "~" + rdb.Checked);
                    return;
                }
                if (c is CheckBox)
                {
                    CheckBox chk = (CheckBox)c;
                    // Stored as the enum name "Checked", "Unchecked" or "Indeterminate", which
                    // GetChkState maps back.
                    sw.WriteLine(chk.Name + "~" + chk.CheckState);
                    return;
                }
                    
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + "\r\n" + exc.StackTrace);
            }
            return;
        }

        /// <summary>
        /// Recursive method to clear the existing controls before loading predefined attribute data to the dialog
        /// </summary>
        private void ClearControls(Control c)
        {
            try
            {
                // The same two controls are skipped here as in saving, so loading never wipes the
                // file selection or the typed name.
                if (c.Equals(fileComboBox)) return;
                if (c.Equals(saveAsTextBox)) return;
                if (c.HasChildren)
                {
                    foreach (Control child in c.Controls)
                    {
                        ClearControls(child);
                    }
                    return;
                }
                // Matching is by exact runtime type name, so subclasses that SaveControlAttributes
                // writes through its "is" tests are neither cleared here nor filled in
                // FillControls.
                switch (c.GetType().Name)
                {
                    case "TextBox":
                        TextBox txt = (TextBox)c;
                        txt.Text = "";
                        return;
                    case "ComboBox":
                        ComboBox cmd = (ComboBox)c;
                        // Blanks the text; for a DropDownList combo this has no matching item, so
                        // the combo ends up with no selection.
                        cmd.Text = "";
                        return;
                    case "RadioButton":
                        RadioButton rdb = (RadioButton)c;
                        rdb.Checked = false;
                        return;
                    case "CheckBox":
                        CheckBox chk = (CheckBox)c;
                        chk.CheckState = CheckState.Unchecked;
                        return;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + "\r\n" + exc.StackTrace);
            }
            return;
        }

        /// <summary>
        /// Controls how previously saved data is filled into the dialog
        /// </summary>
        /// <param name="c"></param>
        /// <param name="name"></param>
        /// <param name="value"></param>
        private void FillControls(Control c, string name, string value)
        {
            try
            {
                // Containers are recursed into but never matched by name themselves, which mirrors
                // how SaveControlAttributes writes only leaf controls.
                if(c.HasChildren)
                {
                    foreach (Control child in c.Controls)
                    {
                        FillControls(child, name, value);
                    }
                    return;
                }
                // Check if name matches to save some time iterating over different kinds of controls
                if (c.Name == name)
                {

                    switch (c.GetType().Name)
                    {
                        // fill in textbox data
                        case "TextBox":
                            TextBox txt = (TextBox)c;
                            txt.Text = value;
                            break;

                        // fill in combobox data (range checking)
                        case "ComboBox":
                            ComboBox cmd = (ComboBox)c;
                            int iValue = 0;
                            // TryParse sets iValue to 0 when parsing fails, so non-numeric data
                            // selects the first entry. A parsed index outside 0..Count-1 is also
                            // reset to 0; for example, 5 in a three-item combo gives 0.
                            if (Int32.TryParse(value, out iValue))
                            {
                                if (iValue < 0 || iValue > cmd.Items.Count - 1)
                                {
                                    iValue = 0;
                                }
                            }
                            cmd.SelectedIndex = iValue;
                            break;

                        // fill in radiobutton data
                        case "RadioButton":
                            RadioButton rdb = (RadioButton)c;
                            // bool.Parse accepts "True" or "False" in any case. Any other text
                            // throws, and the catch below shows it.
                            rdb.Checked = bool.Parse(value);
                            break;

                        // fill in checkbox data
                        case "CheckBox":
                            CheckBox chk = (CheckBox)c;
                            chk.CheckState = GetChkState(value);
                            break;
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message + "\r\n" + exc.StackTrace);
            }
            return;
        }

        /// <summary>
        /// Gives the check box state corresponding to the read string
        /// (checked, unchecked, indeterminate)
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private CheckState GetChkState(string c)
        {
            // Only the exact strings "Unchecked" and "Checked" are recognized; any other text,
            // including "Indeterminate" or a differently cased word, gives Indeterminate.
            switch (c)
            {
                case "Unchecked":
                    return CheckState.Unchecked;

                case "Checked":
                    return CheckState.Checked;
            }
            return CheckState.Indeterminate;
        }
        #endregion
    }
    #endregion
}
