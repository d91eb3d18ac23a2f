using System;
using System.Collections.Generic;
using System.IO;
using Tekla.Structures.Model;


namespace TeklaControls
{
    /// <summary>
    /// Holds the search order for attribute property files: the model folder first, then the
    /// XS_FIRM, XS_PROJECT and XS_SYSTEM folders. Lookups return the first match, so the order of
    /// this list decides which file wins.
    /// </summary>
    public class EnvironmentFiles
    {
        /// <summary>
        /// Set and get for the PropertyFileDirectories property.<br />
        /// Will return the list of directories for property files<br /> 
        /// <example> This sample shows how to use the PropertyFileDirectories property
        /// <code>
        ///ModelAccess.ConnectToModel()<br />
        ///mySavedPropertyFileDirectories = EnvironmentFiles.PropertyFileDirectories;<br />
        ///EnvironmentFiles.PropertyFileDirectories = mySavedPropertyFileDirectories;
        /// </code>
        /// </example>
        /// </summary>
        public static List<string> PropertyFileDirectories { get; set; } = GetStandardPropertyFileDirectories();


        /// <summary>
        /// Can be used to set standard directories in which property files are stored<br /> 
        /// <example> This sample shows how to use the GetStandardPropertyFileDirectories method
        /// <code>
        ///ModelAccess.ConnectToModel()<br />
        ///<br />
        ///List<string> tempList = EnvironmentFiles.GetStandardPropertyFileDirectories();
        /// </code>
        /// </example>
        /// </summary>
        public static List<string> GetStandardPropertyFileDirectories()
        {
            // Builds the list in search order. Any exception leaves the list with whatever was
            // added before it, so a partial list is possible.
            List<string> propertyFileDirectories = new List<string>();
            try
            {
                Model model;
                if (ModelAccess.ConnectToModel(out model))
                {
                    // The model's own attributes folder takes priority. The ifc\attributes folder
                    // is used only when the plain attributes folder does not exist.
                    string strModelPath = model.GetInfo().ModelPath;
                    if (IsValidDirectory(strModelPath + @"\attributes"))
                    {
                        propertyFileDirectories.Add(strModelPath + @"\attributes");
                    }
                    else if (IsValidDirectory(strModelPath + @"\ifc\attributes"))
                    {
                        propertyFileDirectories.Add(strModelPath + @"\ifc\attributes");
                    }
                }

                // The relative path is tried only when no model folder was found, for example when
                // there is no connection to a model.
                if (propertyFileDirectories.Count == 0 && IsValidDirectory(@"\attributes"))
                {
                    propertyFileDirectories.Add(@"\attributes");
                }

                // Company, project and system folders are added after the model folder and in this
                // order, which sets their precedence in GetAttributeFile.
                AddToPropertyFileDirectories(propertyFileDirectories, "XS_FIRM");

                AddToPropertyFileDirectories(propertyFileDirectories, "XS_PROJECT");

                AddToPropertyFileDirectories(propertyFileDirectories, "XS_SYSTEM");
            }
            catch (Exception e)
            {
                Console.WriteLine(@"Error: {0}
                {1}", e.Message, e.StackTrace);
            }

            return propertyFileDirectories;
        }


        /// <summary>
        /// Evaluates if a string contains a valid directory<br /> 
        /// <example> This sample shows how to use the IsValidDirectory method
        /// <code> 
        ///EnvironmentFiles.IsValidDirectory(@"c:\windows");
        /// </code>
        /// </example>
        /// </summary>
        public static bool IsValidDirectory(string directory)
        {
            // An empty or null path counts as invalid without touching the file system.
            if (directory == null || directory == "")
                return false;
            return Directory.Exists(directory);
        }


        private static void AddToPropertyFileDirectories(List<string> propertyFileDirectories, string key)
        {
            // An unset variable comes back as an empty string, which splits into a single empty
            // entry. IsValidDirectory then rejects that entry, so nothing is added.
            foreach (string directory in EnvironmentVariables.GetEnvironmentVariable(key).Split(';')) // multiple directories can be separated by ;
            {
                // Entries that still hold the literal %XSPROGRAM% token are rewritten before the
                // existence check. Entries that do not exist afterwards are skipped.
                string strLocalDirectory = directory.Replace(@"%XSPROGRAM%", @"XS_SYSTEM");
                if (!IsValidDirectory(strLocalDirectory))
                    continue;
                propertyFileDirectories.Add(strLocalDirectory);
            }
        }

        /// <summary>
        /// Returns a list of all files with a given file extension in the property file directories<br /> 
        /// <example> This sample shows how to use the GetMultiDirectoryFileList method
        /// <code>
        ///ModelAccess.ConnectToModel()<br />
        ///<br />
        ///List<string> listAttributeOnlyFile = EnvironmentFiles.GetMultiDirectoryFileList("SD");
        /// </code>
        /// </example>
        /// </summary>
        public static List<string> GetMultiDirectoryFileList(string fileExtension)
        {
            return GetMultiDirectoryFileList(PropertyFileDirectories, fileExtension);
        }

        /// <summary>
        /// Returns a list of all files with a given file extension and the given list of directories<br /> 
        /// <example> This sample shows how to use the GetMultiDirectoryFileList method
        /// <code>
        ///ModelAccess.ConnectToModel()<br />
        ///<br />
        ///List<string> listAttributeOnlyFile = EnvironmentFiles.GetMultiDirectoryFileList(EnvironmentFiles.PropertyFileDirectories, "SD");
        /// </code>
        /// </example>
        /// </summary>
        public static List<string> GetMultiDirectoryFileList(List<string> searchDirectories, string fileExtension)
        {
            List<string> fileSet = new List<string>();

            // Callers pass the extension without the dot, e.g. "SD" becomes ".SD".
            fileExtension = "." + fileExtension;

            foreach (string directory in searchDirectories)
            {
                try
                {
                    if (Directory.Exists(directory))
                    {
                        DirectoryInfo directoryInfo = new DirectoryInfo(directory);
                        // The pattern match is followed by an exact Extension comparison, so only
                        // files whose extension equals the given one are kept.
                        FileInfo[] fileList = directoryInfo.GetFiles("*" + fileExtension);

                        foreach (FileInfo file in fileList)
                        {
                            if (file != null && file.Exists && file.Extension == fileExtension)
                            {
                                // Stores the name without its extension, e.g. "DIALOG_TEST.SD"
                                // becomes "DIALOG_TEST". A name found in several folders is listed
                                // once.
                                string strTempFileName = file.Name.Substring(0, file.Name.Length - fileExtension.Length);
                                if (!fileSet.Contains(strTempFileName))
                                {
                                    fileSet.Add(strTempFileName);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // An error in one folder is shown to the user and the search goes on with the
                    // next folder.
                    System.Windows.Forms.MessageBox.Show(e.Message + "\n" + e.StackTrace);
                }
            }

            // The final list is sorted with the natural comparer, which puts uppercase before
            // lowercase at the first differing character.
            fileSet.Sort(NaturalComparers.NaturalStringComparer.CompareNatural);

            return fileSet;
        }

        /// <summary>
        /// Returns the FileInfo of the file which is found first in PropertyFileDirectories by file search order<br /> 
        /// <example> This sample shows how to use the GetAttributeFile method
        /// <code>
        ///ModelAccess.ConnectToModel()<br />
        ///<br />
        ///FileInfo fileInformation = EnvironmentFiles.GetAttributeFile("DIALOG_TEST.SD");
        /// </code>
        /// </example>
        /// </summary>
        public static FileInfo GetAttributeFile(string fileName)
        {
            return GetAttributeFile(PropertyFileDirectories, fileName);
        }

        /// <summary>
        /// Returns the FileInfo of the file which is found first in the given list of directories by file search order<br /> 
        /// <example> This sample shows how to use the GetAttributeFile method
        /// <code>
        ///ModelAccess.ConnectToModel()<br />
        ///<br />
        ///FileInfo fileInformation = EnvironmentFiles.GetAttributeFile(EnvironmentFiles.PropertyFileDirectories, "DIALOG_TEST.SD");
        /// </code>
        /// </example>
        /// </summary>
        public static FileInfo GetAttributeFile(List<string> searchDirectories, string fileName)
        {
            try
            {
                foreach (string directory in searchDirectories)
                {
                    string propertyFileDirectory = directory;
                    if (propertyFileDirectory != "" && !propertyFileDirectory.EndsWith(@"\") && !propertyFileDirectory.EndsWith("/") && !fileName.StartsWith(@"\") && !fileName.StartsWith("/"))
                        propertyFileDirectory += @"\";
                    // A backslash is placed between the directory and file name when neither
                    // supplies one. The first folder in list order that has the file wins. Null is returned
                    // when no folder has it or an error occurs.
                    if (File.Exists(propertyFileDirectory + fileName))
                    {
                        FileInfo propertyFileInfo = new FileInfo(propertyFileDirectory + fileName);
                        return propertyFileInfo;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(@"Error: {0}
                {1}", e.Message, e.StackTrace);
            }

            return null;
        }
    }
}
