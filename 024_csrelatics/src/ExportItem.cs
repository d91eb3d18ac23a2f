/*
 * Holds one exportable file entry, with key, path and source properties and an export state, plus
 * static helpers that build entries from XML and move drawing files into a keep-copy folder.
 * ReadFromXml creates an item and fixes its state with SetState, while the State setter changes
 * every value except Exported. CopyFilesToKeepPath walks a file array and, for each file, copies
 * it into the keep folder or renames it in place when its name is already taken there. It then
 * re-points the PathField of the matching items in the model's drawings. MarkDuplicate sorts
 * same-named items into duplicate and remaining lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using cs_relatics;

internal class ExportItem : ModelNodeBase
{
    #region Set Elements keys
    /// <summary>
    /// The State setter keeps only Exported as passed and maps every other value to Current or
    /// Pending, so the remaining states can be stored only through SetState.
    /// </summary>
    public enum ItemState
    {
        Pending,
        Current,
        Exported,
        Skipped,
        Unchanged,
        Modified,
        Removed,
        None,
        PartsXmlDataObject,
        DetailsXmlDataObject,
        BillOfMaterialItemXmlDataObject
    };
    #endregion

    #region Private Fields
    private ItemState _state;
    private ObjectProperty _keyField;
    private ObjectProperty _pathField;
    private ObjectProperty _sourceField;
    private string _sourceId;
    #endregion

    #region Public Properties
    /// <summary>
    /// The constructor also registers these property objects in Parameters, so replacing one
    /// through a setter leaves the Parameters entry pointing at the old object.
    /// </summary>
    public ObjectProperty KeyField
    {
        get
        {
            return _keyField;
        }
        set
        {
            _keyField = value;
        }
    }
    public ObjectProperty PathField
    {
        get
        {
            return _pathField;
        }
        set
        {
            _pathField = value;
        }
    }
    public ObjectProperty SourceField
    {
        get
        {
            return _sourceField;
        }
        set
        {
            _sourceField = value;
        }
    }
    /// <summary>
    /// Any value other than Exported is replaced: with ExportSettings.DrawingExportAsCurrent set it
    /// becomes Current, otherwise Pending. For example, setting Skipped with that flag off stores
    /// Pending.
    /// </summary>
    public ItemState State
    {
        get
        {
            return _state;
        }
        set
        {
            if (value == ItemState.Exported)
                _state = value;
            else if (ExportSettings.DrawingExportAsCurrent)
                _state = ItemState.Current;
            else
                _state = ItemState.Pending;
        }
    }
    public string SourceId
    {
        get
        {
            return _sourceId;
        }
        set
        {
            _sourceId = value;
        }
    }
    #endregion

    #region Constructors
    /// <summary>
    /// Assigning State here goes through the setter, so the stored state is Current or Pending
    /// depending on DrawingExportAsCurrent. The three properties are added to Parameters under
    /// their own names, so they can be reached by name.
    /// </summary>
    public ExportItem(ExportImportSettings myset)
        : base(myset)
    {
        State = ItemState.Current;
        _keyField = new ObjectProperty(PayloadLoader.GetCachedString(23329));
        _sourceField = new ObjectProperty(PayloadLoader.GetCachedString(23356));
        _pathField = new ObjectProperty(PayloadLoader.GetCachedString(23351));

        this.Parameters.Add(_keyField.Name, _keyField);
        this.Parameters.Add(_sourceField.Name, _sourceField);
        this.Parameters.Add(_pathField.Name, _pathField);
    }

    #endregion

    #region Methods

    /// <summary>
    /// Moves each drawing file into Settings.DrawingKeepCopyPath and updates the items that refer
    /// to it. DwgItems entries with the file's name are taken out of DwgItems into duplicatedItems.
    /// A name clash in the keep folder then either renames the source file and retries it, or
    /// reuses the existing copy. Array slots are nulled or replaced in place, so the caller's array
    /// changes.
    /// </summary>
    public static void CopyFilesToKeepPath(ExportImportSettings Settings, FileInfo[] myDrawingFiles, List<ExportItem> DwgItems, ModelExport modelExport)
    {
        //Skip special files
        for (int i = 0; i < myDrawingFiles.Length; i++)
            if (myDrawingFiles[i].Name == PayloadLoader.GetCachedString(23346))
                myDrawingFiles[i] = null;

        // Created when absent so the File.Copy calls below have a target folder.
        DirectoryInfo drawingKeepCopyDirInfo = new DirectoryInfo(Settings.DrawingKeepCopyPath);

        if (!drawingKeepCopyDirInfo.Exists)
            drawingKeepCopyDirInfo.Create();

        // renameNumber counts rename attempts for the current file and goes back to 1 once the
        // file is placed; duplicatedItems keeps the matched items across those retries.
        int renameNumber = 1;
        List<ExportItem> duplicatedItems = new List<ExportItem>();
        for (int i = 0; i < myDrawingFiles.Length; i++)
        {
            if (myDrawingFiles[i] != null)
            {
                // The listing is taken again for each file, so copies made earlier in this call
                // count as clashes.
                FileInfo[] myDestdrawingFiles = drawingKeepCopyDirInfo.GetFiles();

                // Refilled only when empty, so a file revisited after a rename keeps the items
                // matched under its earlier name instead of looking for items named like the
                // renamed file.
                if (duplicatedItems.Count == 0)
                {
                    //Filling file ref
                    foreach (ExportItem fc in DwgItems)
                        if (fc.Name == myDrawingFiles[i].Name)
                            duplicatedItems.Add(fc);

                    //Removing not dupli items
                    if (duplicatedItems.Count != 0)
                        foreach (ExportItem myfc2 in duplicatedItems)
                            DwgItems.Remove(myfc2);
                }

                bool duplicated = false;
                bool toRename = true;

                // A clash is an exact, case-sensitive name match with a file already in the keep
                // folder. The upper-cased extension, e.g. ".DWG", then decides through
                // GetUseDupliSettings whether to rename.
                for (int j = 0; j < myDestdrawingFiles.Length; j++)
                    if (myDrawingFiles[i].Name == myDestdrawingFiles[j].Name)
                    {
                        duplicated = true;
                        toRename = ExportConstants.GetUseDupliSettings(Path.GetExtension(myDrawingFiles[i].Name).ToUpper());
                        break;
                    }

                if (duplicated)
                {
                    if (toRename)
                    {
                        string removedDir = Path.GetDirectoryName(myDrawingFiles[i].FullName);
                        // The new name uses the first matching item's name plus a counter, e.g.
                        // "A.dwg" with counter 2 becomes "A2.dwg" in the source folder;
                        // the file's own name is used when no item matches.
                        string removedFile = Path.GetFileNameWithoutExtension(duplicatedItems.Count != 0 ? duplicatedItems[0].Name : myDrawingFiles[i].Name);
                        string removedFileExt = Path.GetExtension(myDrawingFiles[i].FullName);
                        removedDir = Path.Combine(removedDir, Path.ChangeExtension(removedFile + renameNumber.ToString(), removedFileExt));
                        // File.Copy without overwrite throws if the new name already exists in the
                        // source folder; after the copy the original is deleted and the array slot
                        // holds the renamed file.
                        File.Copy(myDrawingFiles[i].FullName, removedDir);
                        FileInfo removedFileInfo = new FileInfo(removedDir);
                        myDrawingFiles[i].Delete();
                        myDrawingFiles[i] = removedFileInfo;

                        renameNumber = renameNumber + 1;
                        // Stepping i back makes the loop's increment revisit this slot, so the
                        // renamed file is checked against the keep folder again; a further clash
                        // uses the next counter, e.g. A1 then A2.
                        i = i - 1;
                    }
                    else
                    {
                        // No copy is made in this branch: the file already in the keep folder is
                        // reused and the items are pointed at it.
                        string myDestPath = Path.Combine(Settings.DrawingKeepCopyPath, myDrawingFiles[i].Name);

                        //Change opening path for dupli files
                        foreach (ExportItem myfc in duplicatedItems)
                            foreach (DrawingExport obj in modelExport.Drawings)
                                if (obj.Id == myfc.SourceId)
                                {
                                    // Only items not yet Exported are re-pointed, and the break
                                    // stops after the first drawing whose Id matches.
                                    foreach (ExportItem mylinkedfc in obj.Items)
                                        if (mylinkedfc.State != ItemState.Exported && mylinkedfc.Name == myfc.Name)
                                            mylinkedfc.PathField.Value = myDestPath;
                                    break;
                                }

                        renameNumber = 1;
                        duplicatedItems.Clear();
                    }
                }
                else
                {
                    // No file of this name was listed in the keep folder, so the file is copied
                    // there before the items are re-pointed to the copy.
                    string myDestPath = Path.Combine(Settings.DrawingKeepCopyPath, myDrawingFiles[i].Name);
                    File.Copy(myDrawingFiles[i].FullName, myDestPath);

                    //Change opening path
                    foreach (ExportItem myfc in duplicatedItems)
                        foreach (DrawingExport obj in modelExport.Drawings)
                            if (obj.Id == myfc.SourceId)
                            {
                                foreach (ExportItem mylinkedfc in obj.Items)
                                    if (mylinkedfc.State != ItemState.Exported && mylinkedfc.Name == myfc.Name)
                                        mylinkedfc.PathField.Value = myDestPath;
                                break;
                            }

                    // Ends the file's sequence so the next file starts at counter 1 and refills
                    // duplicatedItems.
                    renameNumber = 1;
                    duplicatedItems.Clear();
                }
            }
        }
    }

    /// <summary>
    /// Fills Id and Name from two attributes; a missing attribute makes the indexer return null and
    /// .Value throw. Each child node is then handed to ObjectProperty.ReadProperty.
    /// </summary>
    public static ExportItem ReadFromXml(XmlNode ItemNode, ExportImportSettings settings, ItemState state)
    {
        ExportItem myItem = new ExportItem(settings);

        myItem.Id = ItemNode.Attributes[PayloadLoader.GetCachedString(22711)].Value;
        myItem.Name = ItemNode.Attributes[PayloadLoader.GetCachedString(22704)].Value;

        #region Prop parsing
        foreach (XmlNode subNode in ItemNode.ChildNodes)
            ObjectProperty.ReadProperty(subNode, myItem);
        #endregion

        // SetState stores the passed state as is, whereas assigning State would turn anything but
        // Exported into Current or Pending.
        myItem.SetState(state);

        return myItem;
    }

    /// <summary>
    /// Acts only when other has the same Name as this item. With the extension's duplicate setting
    /// on, other is added to duplicates and marked Exported and successful. Otherwise, if done
    /// already holds an Exported item of that name, this item leaves remaining and other is
    /// untouched; if not, other is marked as in the first case.
    /// </summary>
    public void MarkDuplicate(ExportItem other, List<ExportItem> duplicates, List<ExportItem> remaining, List<ExportItem> done)
    {
        if (Name == other.Name)
        {
            bool useDupliSettings = ExportConstants.GetUseDupliSettings(Path.GetExtension(Name).ToUpper());
            if (useDupliSettings)
            {
                duplicates.Add(other);
                // Exported passes through the State setter unchanged.
                other.State = ItemState.Exported;
                other.IsSuccessful = true;
                return;
            }

            bool alreadyExported = false;
            foreach (ExportItem item in done)
                if (item.State == ItemState.Exported && Name == item.Name)
                {
                    alreadyExported = true;
                    break;
                }

            if (alreadyExported)
            {
                remaining.Remove(this);
                return;
            }

            duplicates.Add(other);
            other.State = ItemState.Exported;
            other.IsSuccessful = true;
        }
    }

    /// <summary>
    /// Bypasses the State setter's mapping; ReadFromXml uses it to keep the state it was given.
    /// </summary>
    public void SetState(ItemState state)
    {
        _state = state;
    }

    /// <summary>
    /// Returns the same cached string for every item.
    /// </summary>
    public override string ToString()
    {
        return PayloadLoader.GetCachedString(22833);
    }

    #endregion
}
