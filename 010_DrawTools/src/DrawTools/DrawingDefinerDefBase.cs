/*
 * Base class for per-tool settings holders, plus static helpers that route a settings path or
 * module name to the matching tool's singleton. WriteDefaultConfigurationFile and SetSettingName
 * reduce a path to the text after its last backslash and then after its last dot. They compare
 * that text against a fixed series of looked-up names, and the first match acts on that tool.
 * GetSettingName does the same lookup on a module name and returns the tool's current file name.
 * HandleSettingFile points Settings.FileName at the first place the file exists: the model folder,
 * then folders taken from Tekla Structures advanced options. The GetDimList overloads rebuild
 * typed lists from numbered keys, using the notExisting sentinel to detect missing ones.
 */
using pelnovel;
using DrawTools.Core;
using System;
using System.Collections.Generic;
using System.IO;
using Tekla.Structures;
using Tekla.Structures.Drawing;
using Tekla.Structures.Drawing.UI;
using Tekla.Structures.Model;
using Model = Tekla.Structures.Model.Model;

namespace DrawTools
{
    /// <summary>
    /// Subclasses override Settings and ReadFromFile. Base members that use Settings, such as
    /// HandleSettingFile and GetDimList, only work in a subclass whose getter returns an object.
    /// </summary>
    public class DrawingDefinerDefBase
    {
        //================================================

        protected DrawingDefinerDefBase()
        {
        
            // Caps every numbered-key list at indexes 0 to 99. notExisting is passed as the
            // fallback to Read so that a missing key can be told apart from a stored value.
            this.numDimRefs                      = 100;
			this.notExisting = EmbeddedStringTable.LookupString(36821);
        }



        //---------------------------------
        // Accessing Settings
        virtual public Settings  Settings
        {
            get
            {
                // The base getter returns null, so the base version is never used on its own.
                return (null);
            }
            set
            {
                // Stores into the shared field. An overriding getter that returns this field when
                // it is non-null, as CreateSymbolsDefs does, will then return the new object.
                settings = value;
            }
        }
        public string SettingName
        {
            set
            {
                // Write-only. Each assignment builds a new Settings for the given file, discarding
                // the previous object and its file name.
                settingName = value;
                Settings    = new Settings(value);
            }
        }
        

        public FileHandler FileHandler
        {
            get
            {
                return (FileHandler.GetInstance());
            }
        }
        
        //--------------------------------------

        public bool ReadFromFile()
        {
            // The parameterless overload always searches for the settings file first.
            return (ReadFromFile(true));
        }
        virtual public bool ReadFromFile(bool handleFile)
        {
            return (false);
        }
        //-------------------------------------------------------------------------
        //
        // Handling settings
        // 
        //-------------------------------------------------------------------------

        public static void  WriteDefaultConfigurationFile(string fullFileName)
        {
            // An empty path does nothing.
            if (fullFileName.Length == 0)
            {
                return;
            }

            // Example: "C:\dir\tool.part.ext" splits to the short name "tool.part.ext", and the
            // split on '.' below gives "ext". A name without a dot yields the whole short name.
            string[] fileNameParts = fullFileName.Split('\\');

            if (fileNameParts.Length == 0)
            {
                return;
            }

            string shortFileName = fileNameParts[fileNameParts.Length - 1];
            if (shortFileName.Length == 0)
            {
                return;
            }

            string[] fileNameParts2 = shortFileName.Split('.');
            if (fileNameParts2.Length == 0)
            {
                return;
            }

            string rootFileName;

            rootFileName = fileNameParts2[fileNameParts2.Length - 1];

            // On a match, the tool's ReadFromFile(false) loads values from its current Settings
            // file with fallbacks and no file search. SaveToFile then writes them back, so the
            // file ends up holding the full set of keys. For CreateSymbolsDefs the lists become
            // one default entry each. Only the first match runs, and text matching no name leaves
            // every file unchanged.
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36802)))
            {
                CreateSymbolsDefs.GetInstance().ReadFromFile(false);
                CreateSymbolsDefs.GetInstance().SaveToFile();
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36860)))
            {
                CurvedDimlinesDefs.GetInstance().ReadFromFile(false);
                CurvedDimlinesDefs.GetInstance().SaveToFile();
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36847)))
            {
                DimCogDefs.GetInstance().ReadFromFile(false);
                DimCogDefs.GetInstance().SaveToFile();
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36838)))
            {
                DimConcreteView1Defs.GetInstance().ReadFromFile(false);
                DimConcreteView1Defs.GetInstance().SaveToFile();
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36758)))
            {
                DimConcreteView2Defs.GetInstance().ReadFromFile(false);
                DimConcreteView2Defs.GetInstance().SaveToFile();
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36743)))
            {
                DimTopViewDefs.GetInstance().ReadFromFile(false);
                DimTopViewDefs.GetInstance().SaveToFile();
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36786)))
            {
                GridDimDefs.GetInstance().ReadFromFile(false);
                GridDimDefs.GetInstance().SaveToFile();
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36778)))
            {
                LabelPosDefs.GetInstance().ReadFromFile(false);
                LabelPosDefs.GetInstance().SaveToFile();
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36780)))
            {
                LoadViewSettingDefs.GetInstance().ReadFromFile(false);
                LoadViewSettingDefs.GetInstance().SaveToFile();
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36700)))
            {
                SetAbsDimDefs.GetInstance().ReadFromFile(false);
                SetAbsDimDefs.GetInstance().SaveToFile();
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36682)))
            {
                SymCastMoldSideDefs.GetInstance().ReadFromFile(false);
                SymCastMoldSideDefs.GetInstance().SaveToFile();
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36730)))
            {
                SymFoundationPilesDefs.GetInstance().ReadFromFile(false);
                SymFoundationPilesDefs.GetInstance().SaveToFile();
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36713)))
            {
                TopViewDepthDefs.GetInstance().ReadFromFile(false);
                TopViewDepthDefs.GetInstance().SaveToFile();
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36634)))
            {
                DepositMarksDefs.GetInstance().ReadFromFile(false);
                DepositMarksDefs.GetInstance().SaveToFile();
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36631)))
            {
                WizardDefs.GetInstance().ReadFromFile(false);
                WizardDefs.GetInstance().SaveToFile();
                return;
            }
        }
        //-------------------------------
        public static void  SetSettingName(string settingName)
        {
            // Uses the same path reduction as WriteDefaultConfigurationFile and also returns when
            // the last segment is empty, as for a name ending in a dot.
            if (settingName.Length == 0)
            {
                return;
            }

            string[] fileNameParts = settingName.Split('\\');

            if (fileNameParts.Length == 0)
            {
                return;
            }

            string shortFileName = fileNameParts[fileNameParts.Length - 1];
            if (shortFileName.Length == 0)
            {
                return;
            }

            string[] fileNameParts2 = shortFileName.Split('.');
            if (fileNameParts2.Length == 0)
            {
                return;
            }

            string rootFileName;

            rootFileName = fileNameParts2[fileNameParts2.Length - 1];
            if (rootFileName.Length <= 0)
            {
                return;
            }

            // The matching tool receives the full path, not the reduced segment, and gets a new
            // Settings object pointing at it. Any earlier redirect by HandleSettingFile is
            // replaced.
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36802)))
            {
                CreateSymbolsDefs.GetInstance().SettingName  = settingName;
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36860)))
            {
                CurvedDimlinesDefs.GetInstance().SettingName  = settingName;
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36847)))
            {
                DimCogDefs.GetInstance().SettingName  = settingName;
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36634)))
            {
                DepositMarksDefs.GetInstance().SettingName  = settingName;
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36838)))
            {
                DimConcreteView1Defs.GetInstance().SettingName  = settingName;
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36758)))
            {
                DimConcreteView2Defs.GetInstance().SettingName  = settingName;
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36743)))
            {
                DimTopViewDefs.GetInstance().SettingName  = settingName;
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36786)))
            {
                GridDimDefs.GetInstance().SettingName  = settingName;
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36778)))
            {
                LabelPosDefs.GetInstance().SettingName  = settingName;
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36780)))
            {
                LoadViewSettingDefs.GetInstance().SettingName  = settingName;
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36700)))
            {
                SetAbsDimDefs.GetInstance().SettingName  = settingName;
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36682)))
            {
                SymCastMoldSideDefs.GetInstance().SettingName  = settingName;
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36730)))
            {
                SymFoundationPilesDefs.GetInstance().SettingName  = settingName;
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36713)))
            {
                TopViewDepthDefs.GetInstance().SettingName  = settingName;
                return;
            }
            if (rootFileName.Equals(EmbeddedStringTable.LookupString(36631)))
            {
                WizardDefs.GetInstance().SettingName  = settingName;
                return;
            }
        }
        //-----------------------------------------
        public static string  GetSettingName(string moduleName)
        {
            // Unlike the two helpers above, the argument is compared as given, with no path or dot
            // reduction. An unknown or empty name returns an empty string.
            if (moduleName.Length <= 0)
            {
                return (string.Empty);
            }

            if (moduleName.Equals(EmbeddedStringTable.LookupString(36802)))
            {
                // Reading Settings can create that tool's default Settings object if none exists
                // yet.
                return (CreateSymbolsDefs.GetInstance().Settings.FileName);
            }
            if (moduleName.Equals(EmbeddedStringTable.LookupString(36860)))
            {
                return (CurvedDimlinesDefs.GetInstance().Settings.FileName);
            }
            if (moduleName.Equals(EmbeddedStringTable.LookupString(36847)))
            {
                return (DimCogDefs.GetInstance().Settings.FileName);
            }
            if (moduleName.Equals(EmbeddedStringTable.LookupString(36634)))
            {
                return (DepositMarksDefs.GetInstance().Settings.FileName);
            }
            if (moduleName.Equals(EmbeddedStringTable.LookupString(36838)))
            {
                return (DimConcreteView1Defs.GetInstance().Settings.FileName);
            }
            if (moduleName.Equals(EmbeddedStringTable.LookupString(36758)))
            {
                return (DimConcreteView2Defs.GetInstance().Settings.FileName);
            }
            if (moduleName.Equals(EmbeddedStringTable.LookupString(36743)))
            {
                return (DimTopViewDefs.GetInstance().Settings.FileName);
            }
            if (moduleName.Equals(EmbeddedStringTable.LookupString(36786)))
            {
                return (GridDimDefs.GetInstance().Settings.FileName);
            }
            if (moduleName.Equals(EmbeddedStringTable.LookupString(36778)))
            {
                return (LabelPosDefs.GetInstance().Settings.FileName);
            }
            if (moduleName.Equals(EmbeddedStringTable.LookupString(36780)))
            {
                return (LoadViewSettingDefs.GetInstance().Settings.FileName);
            }
            if (moduleName.Equals(EmbeddedStringTable.LookupString(36700)))
            {
                return (SetAbsDimDefs.GetInstance().Settings.FileName);
            }
            if (moduleName.Equals(EmbeddedStringTable.LookupString(36682)))
            {
                return (SymCastMoldSideDefs.GetInstance().Settings.FileName);
            }
            if (moduleName.Equals(EmbeddedStringTable.LookupString(36730)))
            {
                return (SymFoundationPilesDefs.GetInstance().Settings.FileName);
            }
            if (moduleName.Equals(EmbeddedStringTable.LookupString(36713)))
            {
                return (TopViewDepthDefs.GetInstance().Settings.FileName);
            }
            if (moduleName.Equals(EmbeddedStringTable.LookupString(36631)))
            {
                return (WizardDefs.GetInstance().Settings.FileName);
            }
            return (string.Empty);
        }
        //-----------------------------------
        // Handle settings file
        //-----------------------------------

        protected bool HandleSettingFile()
        {

            // The two outer loops run at most once; break leaves the search as soon as a file is
            // found.
            bool foundIt = false;

            // Only the file name part of the current Settings.FileName is kept, and each candidate
            // folder is combined with it.
            string fileNameWithoutPath = Path.GetFileName(Settings.FileName);

            while (true)
                {
                if (true)
                    {
                    string modelFolder;


                    Model model             = new Model();
                    // When no model is connected the inner loop is skipped, foundIt stays false,
                    // the warning is logged and FileName is left unchanged.
                    bool  modelIsConnected  = model.GetConnectionStatus();

                    while (modelIsConnected)
                        {
                        modelFolder       = model.GetInfo().ModelPath;
                        if (modelFolder[modelFolder.Length-1] != '\\')
                            {
                            modelFolder += EmbeddedStringTable.LookupString(35450);
                            }

                        string settingName = modelFolder + EmbeddedStringTable.LookupString(35448) + fileNameWithoutPath;

                        // FileName is set to the model-folder candidate before checking that it
                        // exists. If no later folder has the file, later Open and Save calls use
                        // this model-folder path. The later candidates replace FileName only when
                        // their file exists.
                        Settings.FileName = settingName;

                        foundIt = File.Exists(settingName);
                        if (foundIt)
                            {
                            break;
                            }

                        // If not found in model folder use setting from advanced options

                        TeklaStructuresSettings.GetAdvancedOption(EmbeddedStringTable.LookupString(35348), ref modelFolder);
                        // An empty option value skips this candidate; otherwise a trailing
                        // backslash is ensured before the file name is appended.
                        if (modelFolder.Length > 0)
                            {
                            if (modelFolder[modelFolder.Length - 1] != '\\')
                                {
                                modelFolder += EmbeddedStringTable.LookupString(35450);
                                }

                            settingName = modelFolder + fileNameWithoutPath;

                            foundIt     = File.Exists(settingName);
                            if (foundIt)
                                {
                                Settings.FileName = settingName;
                                }
                            }

                        if (foundIt)
                            {
                            break;
                            }
                        // The second single-folder option, tried only when the first gave no file.
                        TeklaStructuresSettings.GetAdvancedOption(EmbeddedStringTable.LookupString(35331), ref modelFolder);
                        if (modelFolder.Length > 0)
                            {
                            if (modelFolder[modelFolder.Length - 1] != '\\')
                                {
                                modelFolder += EmbeddedStringTable.LookupString(35450);
                                }

                            settingName = modelFolder + fileNameWithoutPath;

                            foundIt = File.Exists(settingName);
                            if (foundIt)
                                {
                                Settings.FileName = settingName;
                                }
                            }

                        if (foundIt)
                            {
                            break;
                            }


                        TeklaStructuresSettings.GetAdvancedOption(EmbeddedStringTable.LookupString(35387), ref modelFolder);
                        // The option is a semicolon-separated folder list; empty entries are
                        // dropped and each entry is trimmed. Example: "C:\a; C:\b\" gives the
                        // candidates "C:\a\" and "C:\b\", and the first existing file wins.
                        string[] folders = modelFolder.Split(new char[]{';'}, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string folder in folders)
                            {
                            modelFolder = folder.Trim();
                            if (modelFolder.Length == 0)
                                {
                                continue;
                                }
                             if (modelFolder[modelFolder.Length-1] != '\\')
                                {
                                modelFolder += EmbeddedStringTable.LookupString(35450);
                                }
                            settingName = modelFolder + fileNameWithoutPath;
                            foundIt     = File.Exists(settingName);
                            if (foundIt)
                                {
                                Settings.FileName = settingName;
                                break;
                                }
                            }
                        // Leaves the inner loop after one pass whether or not anything was found.
                        break;
                        }
                    if (foundIt)
                        {
                        break;
                        }
                    // The message shows Settings.FileName as it stands after the search. With a
                    // connected model that is the model-folder candidate; otherwise it is the
                    // original name.
                    Logger.GetInstance().AddWarning(EmbeddedStringTable.LookupString(36622) + Settings.FileName + EmbeddedStringTable.LookupString(36669), LogItemInformationType.NOTHING);
                    }
                break;
                }
            return (foundIt);
        }

        //------------------------------------------------------------------
        //
        // Handling list of strings
        //
        //------------------------------------------------------------------
        protected void GetDimList(string dimOrgStr, ref List<string> lstDim)
        {
            int     index;
            string  valueStr;
            string  strToUse;
            string  settingsStr;

            // get dimension list
   
            strToUse    =  notExisting;

            // Tries keys prefix+0 to prefix+(numDimRefs-1). A value equal to the sentinel,
            // ignoring case, counts as missing. Gaps collapse: if only keys 0, 2 and 5 exist, the
            // result has 3 entries and their original indexes are lost.
            lstDim.Clear();
            for(index=0 ; index<this.numDimRefs ; index++)
                {
                settingsStr         = dimOrgStr + index.ToString(EmbeddedStringTable.LookupString(36642));

                valueStr            = Settings.Read(settingsStr, strToUse);
                if (string.Compare(valueStr, strToUse, true) == 0)
                    {
                    continue;
                    }

                lstDim.Add(valueStr);
                }
        }
        //------------------------------------------------------------------
        //
        // Handling list of bool
        //
        //------------------------------------------------------------------
        protected void GetDimList(string dimOrgStr, ref List<bool> lstDim)
        {
            int     index;
            string  valueStr;
            string  strToUse;
            bool    valueNmbr;
            string  settingsStr;

            // get dimension list
   
            strToUse    = notExisting;
            valueNmbr   = false;

            // Values that Convert.ToBoolean cannot parse throw and are dropped silently, so the
            // list can be shorter than the number of keys found.
            lstDim.Clear();
            for(index=0 ; index<this.numDimRefs ; index++)
                {
                settingsStr         = dimOrgStr + index.ToString(EmbeddedStringTable.LookupString(36642));

                valueStr            = Settings.Read(settingsStr, strToUse);
                if (string.Compare(valueStr, strToUse, true) == 0)
                    {
                    continue;
                    }

                try
                    {
                    valueNmbr       = Convert.ToBoolean(valueStr);
                    lstDim.Add(valueNmbr);
                    }
                catch
                    {
                    }
                }
        }
        //------------------------------------------------------------------
        //
        // Handling list of integers
        //
        //------------------------------------------------------------------
        protected void GetDimList(string dimOrgStr, ref List<int> lstDim)
        {
            int     index;
            string  valueStr;
            string  strToUse;
            int     valueNmbr;
            string  settingsStr;

            // get dimension list
   
            strToUse    = notExisting;
            valueNmbr   = 0;

            // Convert.ToInt32 throws on non-integer or out-of-range text, and such entries are
            // skipped. For example, "12" adds 12 and "1.5" adds nothing.
            lstDim.Clear();
            for(index=0 ; index<this.numDimRefs ; index++)
                {
                settingsStr         = dimOrgStr + index.ToString(EmbeddedStringTable.LookupString(36642));

                valueStr            = Settings.Read(settingsStr, strToUse);
                if (string.Compare(valueStr, strToUse, true) == 0)
                    {
                    continue;
                    }
                try
                    {
                    valueNmbr       = Convert.ToInt32(valueStr);
                    lstDim.Add(valueNmbr);
                    }
                catch
                    {
                    }
                }
        }
        //------------------------------------------------------------------
        //
        // Handling list of doubles
        //
        //------------------------------------------------------------------
        protected void GetDimList(string dimOrgStr, ref List<double> lstDim)
        {
            int     index;
            string  valueStr;
            string  strToUse;
            double  valueNmbr;
            string  settingsStr;

            // get dimension list
   
            strToUse    = notExisting;
            valueNmbr   = 0.0;

            lstDim.Clear();
            for(index=0 ; index<this.numDimRefs ; index++)
                {
                settingsStr         = dimOrgStr + index.ToString(EmbeddedStringTable.LookupString(36642));

                valueStr            = Settings.Read(settingsStr, strToUse);
                if (string.Compare(valueStr, strToUse, true) == 0)
                    {
                    continue;
                    }
                try
                    {
                    valueNmbr       = Convert.ToDouble(valueStr);
                    lstDim.Add(valueNmbr);
                    }
                catch
                    {
                    }
                }
        }
        //------------------------------------------------------------------
        //
        // Handling list of strings and a second list of integers. The 
        // integer list gives the index of each string in the original
        // sequence
        //
        //------------------------------------------------------------------
        protected void GetDim2List(string dimOrgStr, ref List<string> lstDim, ref List<int> lstSequence)
        {
            int     index;
            string  valueStr;
            string  strToUse;
            string  settingsStr;

            strToUse     = notExisting;

            // Both lists are cleared together and grow together, so they always have equal length.
            // Keys 0, 2 and 5 give three values in lstDim and lstSequence [0, 2, 5].
            lstDim.Clear();
            lstSequence.Clear();
            for(index=0 ; index<this.numDimRefs ; index++)
                {
                settingsStr     = dimOrgStr + index.ToString(EmbeddedStringTable.LookupString(36642));

                valueStr        = Settings.Read(settingsStr, strToUse);

                if (string.Compare(valueStr, strToUse, true) == 0)
                    {
                    continue;
                    }

                lstDim.Add(valueStr);
                lstSequence.Add(index);
                }
        }


        //---------------------------------
        // Identify
        protected string                notExisting;

        /// <summary>
        /// Backing field for Settings, filled by subclass getters or by the Settings setter.
        /// </summary>
        protected Settings              settings;
        protected string                settingName;
        
        /// <summary>
        /// Count of numbered keys tried per list, set to 100 in the constructor.
        /// </summary>
        protected int                   numDimRefs;
    }
}
