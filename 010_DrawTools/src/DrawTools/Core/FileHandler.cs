/*
 * Locates and lists settings files for a Tekla Structures model by probing several folders: the
 * model's attributes folder and the folders named by the XS_FIRM, XS_USER_PROPERTIES_DIRECTORY and
 * XS_EXTERNAL_USER_PROPERTIES_DIRECTORY advanced options. XS_FIRM may hold several paths separated
 * by semicolons. CheckFileExistence looks for one named file and stops at the first hit.
 * GetSettingFilePath gathers every file with an extension from all folders and merges them through
 * AddItemIntoFileNameList, so a later folder's file replaces an earlier one with the same name.
 * Errors while writing or listing a directory are logged to the Logger singleton instead of being
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DrawTools.Core
{
    public class FileHandler
    {
        /// <summary>
        /// Holds the object handed out by GetInstance; it stays null until the first call creates
        /// it, and later calls return that same object.
        /// </summary>
        private static FileHandler instance = null;
        public static FileHandler GetInstance()
        {
            if (instance == null)
            {
                instance = new FileHandler();
            }
            return instance;
        }
        /// <summary>
        /// Writes the text gathered in stream to fileName and replaces any existing file, because
        /// Write(object) writes the writer's ToString. Any exception, such as a bad path or denied
        /// access, is logged by message only and not rethrown, so the caller cannot tell success
        /// from failure.
        /// </summary>
        public void WriteStringToFile(String fileName, StringWriter stream)
        {
            try
            {
                StreamWriter file = new StreamWriter(fileName);
                file.Write(stream);
                file.Close();
            }
            catch (Exception e)
            {
                Logger.GetInstance().AddException(e.Message, LogItemInformationType.NOTHING);
            }
        }

        /// <summary>
        /// Returns true if filenm.ext exists in a searched folder. The search order is the model
        /// attributes folder, the external user properties directory, the user properties
        /// directory, then each XS_FIRM entry, and the first hit ends the search. For filenm
        /// "standard" and ext "cs", the first probe is &lt;ModelPath&gt;\attributes\standard.cs. If
        /// nothing is found and errorWhenNotFound is set, a warning with errTxt appended is logged,
        /// but the return value is the same.
        /// </summary>
        public bool CheckFileExistence(Tekla.Structures.Model.Model myModel, String filenm, String ext,
            bool errorWhenNotFound, String errTxt)
        {
            String filename = filenm + "." + ext;

            bool isExistence = false;
            String path = myModel.GetInfo().ModelPath;
            // Adds a trailing backslash so the folder and the file name join into one path; each
            // folder below gets the same step.
            if (path[path.Length - 1] != '\\')
            {
                path += "\\";
            }
            String filepath = path + "attributes\\" + filename;
            isExistence = File.Exists(filepath);
            if (!isExistence)
            {
                // path is passed by ref and receives the option value; when the value is empty,
                // this folder is skipped.
                Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_EXTERNAL_USER_PROPERTIES_DIRECTORY", ref path);
                if (path.Length > 0)
                {
                    if (path[path.Length - 1] != '\\')
                    {
                        path += "\\";
                    }
                    filepath = path + filename;
                    isExistence = File.Exists(filepath);
                }
                if (!isExistence)
                {
                    Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_USER_PROPERTIES_DIRECTORY", ref path);
                    if (path.Length > 0)
                    {
                        if (path[path.Length - 1] != '\\')
                        {
                            path += "\\";
                        }
                        filepath = path + filename;
                        isExistence = File.Exists(filepath);
                    }
                    if (!isExistence)
                    {
                        // Empty entries between semicolons are dropped, and each remaining folder
                        // is trimmed and probed in order until the file is found.
                        Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_FIRM", ref path);
                        string[] sArray = path.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string item in sArray)
                        {
                            path = item.Trim();
                            if (path[path.Length - 1] != '\\')
                            {
                                path += "\\";
                            }
                            filepath = path + filename;
                            isExistence = File.Exists(filepath);
                            if (isExistence) { break; }
                        }
                    }
                }
            }
            if (!isExistence && errorWhenNotFound)
            {
                Logger.GetInstance().AddWarning("The "+ filenm + " file " + " cann't be found" + errTxt + "!", LogItemInformationType.NOTHING);
            }
            return isExistence;
        }

        /// <summary>
        /// Returns the full paths of files in pathName that match *.fileExtension. A missing or
        /// unreadable folder is logged, and the list collected so far, normally empty, is returned.
        /// </summary>
        private List<string> GetFilesInDirectory(string pathName, string fileExtension)
        {
            List<string> fileLileNames = new List<string>();

            DirectoryInfo dir = new DirectoryInfo(pathName);
            try
            {
                FileInfo[] fileList;
                // Finds the files in the directory depending on what the method is called with
                fileList = dir.GetFiles("*." + fileExtension);
                foreach (FileInfo item in fileList)
                {
                    fileLileNames.Add(item.FullName);
                }
            }
            catch (Exception o)
            {
                Logger.GetInstance().AddException(o.Message, LogItemInformationType.NOTHING);
            }
            return fileLileNames;
        }

        /// <summary>
        /// Collects full paths of files with the given extension from the XS_FIRM folders, the user
        /// properties directory, the external user properties directory and finally the model
        /// attributes folder. Because the merge replaces entries with the same file name, the later
        /// folder wins, so a model attributes file overrides a same-named firm default. Without a
        /// model connection, the result is an empty list.
        /// </summary>
        public List<string> GetSettingFilePath(string extension)
        {
            List<string> lstFile = new List<string>();
            bool isEmptySearch = extension.Contains("*");
            String newExt;
            if (isEmptySearch)
            {
                newExt = extension;
            }
            else
            {
                newExt = extension;
            }


            Tekla.Structures.Model.Model myModel = new Tekla.Structures.Model.Model();
            if (myModel.GetConnectionStatus())
            {
                List<string> lstFiles = new List<string>();

                string path = myModel.GetInfo().ModelPath;
                string oPath = path;

                Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_FIRM", ref oPath);
                
                string[] strArray = oPath.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string items in strArray)
                {
                    oPath = items.Trim();
                    if (oPath[oPath.Length - 1] != '\\')
                    {
                        oPath += "\\";
                    }
                    lstFiles.Clear();
                    lstFiles = GetFilesInDirectory(oPath, newExt);
                    foreach (string item in lstFiles)
                    {
                        AddItemIntoFileNameList(item, ref lstFile);
                    }
                }

                Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_USER_PROPERTIES_DIRECTORY", ref oPath);

                if (oPath.Length > 0)
                {
                    if (oPath[oPath.Length - 1] != '\\')
                    {
                        oPath += "\\";
                    }
                    lstFiles.Clear();
                    lstFiles = GetFilesInDirectory(oPath, newExt);
                    foreach (string item in lstFiles)
                    {
                        AddItemIntoFileNameList(item, ref lstFile);
                    }
                }
                
                Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_EXTERNAL_USER_PROPERTIES_DIRECTORY", ref oPath);

                if (oPath.Length > 0)
                {
                    if (oPath[oPath.Length - 1] != '\\')
                    {
                        oPath += "\\";
                    }
                    lstFiles.Clear();
                    lstFiles = GetFilesInDirectory(oPath, newExt);
                    foreach (string item in lstFiles)
                    {
                        AddItemIntoFileNameList(item, ref lstFile);
                    }
                }
                
                // The model attributes folder is scanned last so that its files override
                // same-named files found earlier.
                oPath = myModel.GetInfo().ModelPath;
                if (oPath[oPath.Length - 1] != '\\')
                {
                    oPath += "\\";
                }
                oPath += "attributes\\";

                lstFiles.Clear();
                lstFiles = GetFilesInDirectory(oPath, newExt);

                foreach (string item in lstFiles)
                {
                    AddItemIntoFileNameList(item, ref lstFile);
                }
            }
            return lstFile;
        }
        /// <summary>
        /// Merges file into list by file name only. The text after the last backslash is matched
        /// against the end of each entry with a backslash in front, so "a.cs" does not match
        /// "ba.cs". Every matching entry is replaced by file; if none match, file is appended. For
        /// example, with list ["C:\firm\a.cs"], adding "D:\m\attributes\a.cs" replaces that entry,
        /// while "D:\m\attributes\b.cs" is appended. The match is case-sensitive.
        /// </summary>
        public void AddItemIntoFileNameList(string file, ref List<string> list)
        {
            string[] strTempArray = file.Split(new char[] { '\\' });
            string name = strTempArray[strTempArray.Length - 1];
            bool haveSameName;

            int min = name.Length;
            // Both branches return, so the body runs at most once. If file ends with a backslash,
            // name is empty, the loop never runs and nothing is added.
            for (int i = 0; i < min; ++i)
            {
                haveSameName = false;
                for (int j = 0; j < list.Count; j++)
                {
                    if (list[j].Trim().EndsWith("\\" + name.Trim()))
                    {
                        haveSameName = true;
                    }
                }
                if (haveSameName)
                {
                    for (int j = 0; j < list.Count; j++)
                    {
                        if (list[j].Trim().EndsWith("\\" + name.Trim()))
                        {
                            list[j] = file;
                        }
                    }
                    return;
                }
                else
                {
                    list.Add(file);
                    return;
                }
            }
        }
    }
}
