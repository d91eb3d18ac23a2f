using System;
using System.Collections.Generic;
using Tekla.Structures.Model;
using System.Windows.Forms;
using System.IO;

namespace TeklaControls
{
    public class EnvironmentFiles
    {
        // list holds strings of directory paths whose content is searched
        private static List<string> m_PropertyFileDirectories = EnvironmentFiles.GetStandardPropertyFileDirectories();

        // accessors
        public static List<string> PropertyFileDirectories
        {
            set { m_PropertyFileDirectories = value; }
            get { return m_PropertyFileDirectories; }
        }

        /// <summary>
        /// Search order is the model ATTRIBUTES folder, then the private fallback only when the
        /// model gave none, then the folders in the three environment variables. Lookups take the
        /// first match, so earlier folders win.
        /// </summary>
        public static List<string> GetStandardPropertyFileDirectories()
        {
            List<string> propertyDirectories = new List<string>();

            try
            {
                // Using Tekla.Structures.Model.Model class to access environment paths from Tekla Structures

                Model model;

                if (ModelAccess.ConnectToModel(out model))
                {
                    string modelDirectory = model.GetInfo().ModelPath;

                    // Upper case is tried first, and only one casing of the model folder is ever
                    // added.
                    if (IsValidDirectory(modelDirectory + @"\ATTRIBUTES\"))
                    {
                        propertyDirectories.Add(modelDirectory + @"\ATTRIBUTES\");
                    }
                    else
                    {
                        if (IsValidDirectory(modelDirectory + @"\attributes\"))
                            propertyDirectories.Add(modelDirectory + @"\attributes\");
                    }
                }

                if (propertyDirectories.Count == 0 && IsValidDirectory(@"C:\TEKLA\PRIVATE\ATTRIBUTES\"))
                {
                    propertyDirectories.Add(@"C:\TEKLA\PRIVATE\ATTRIBUTES\");
                }

                // Using TeklaStructures_Dir to access environment paths from Tekla Structures
                AddExistingPathsToList(propertyDirectories, "TeklaStructures_Dir");

                // Using TEKLA_PP_DIR to access environment paths from Tekla Structures
                AddExistingPathsToList(propertyDirectories, "TEKLA_PP_DIR");

                // Using TEKLA_PP_ATTRIBUTES to access environment paths from Tekla Structures
                AddExistingPathsToList(propertyDirectories, "TEKLA_PP_ATTRIBUTES");
            }
            catch (Exception ex)
            {
                Console.WriteLine( "Exception! > \t {0} \nStackTrace:\t {1}", ex.Message, ex.StackTrace);
            }

            return propertyDirectories;
        }

        private static void AddExistingPathsToList(List<string> propertyDirectories, string environmentVariable)
        {
            // Entries are split on ";" and "/" is turned into "\". Only existing folders are kept,
            // and none get a trailing separator added.
            string[] directoryParts =
                EnvironmentVariables.GetEnvironmentVariable(environmentVariable).Split(new char[] { ';' });

            foreach (string part in directoryParts)
            {
                string fixedPart = part.Replace(@"/", @"\");

                if (IsValidDirectory(fixedPart))
                    propertyDirectories.Add(fixedPart);
            }
        }
        public static bool IsValidDirectory(string directory)
        {
            if (directory == null || directory == "")
                return false;

            return Directory.Exists(directory);
        }

        #region Files

        /// <summary>
        /// Gets all files in specefied directories
        /// </summary>
        /// <param name="fileExtension">String value like "xml" or "xsp" to search for</param>
        /// <returns> List with file names without extension if found </returns>
        public static List<string> GetMultiDirectoryFileList(string fileExtension)
        {
            return GetMultiDirectoryFileList(m_PropertyFileDirectories, fileExtension);
        }

        public static List<string> GetMultiDirectoryFileList(List<string> searchDirectories, string fileExtension)
        {
            List<string> resultFileList = new List<string>();
            // The extension is given without the dot, e.g. "xsp" becomes ".xsp".
            fileExtension = "." + fileExtension;

            foreach (string searchDirectory in searchDirectories)
            {
                try
                {
                    if (Directory.Exists(searchDirectory))
                    {
                        DirectoryInfo directoryInfo = new DirectoryInfo(searchDirectory);

                        // param: "*.fileExtension"
                        FileInfo[] fileInfoTable = directoryInfo.GetFiles("*" + fileExtension);

                        foreach (FileInfo fileInfo in fileInfoTable)
                        {
                            // The exact end check drops matches that the wildcard pattern lets
                            // through, such as longer extensions; extensions may hold dots.
                            if (fileInfo != null && fileInfo.Exists && fileInfo.Name.EndsWith(fileExtension))
                            {
                                // "beam.xsp" gives "beam".
                                string fileName = fileInfo.Name.Substring(0, fileInfo.Name.Length - fileExtension.Length);

                                // Normaally only one attribute file with same filename should be found from multiple directory paths, so contains filter is used.
                                if ( ! resultFileList.Contains(fileName))
                                    resultFileList.Add(fileName);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + " StackTrace:" + ex.StackTrace);
                }
            }

            // The sort places upper case before lower case at the first differing character.
            resultFileList.Sort(new Comparison<string>(StringComparers.CaseAwareStringComparer.CompareCaseAware));
            return resultFileList;
        }

        public static FileInfo GetAttributeFile(string fileName)
        {
            return GetAttributeFile(m_PropertyFileDirectories, fileName);
        }


        // Method for checking if given attributes file exist and returns it or null if not finded.
        public static FileInfo GetAttributeFile(List<string> searchDirectories, string fileName)
        {
            try
            {
                foreach (string searchDirectory in searchDirectories)
                {
                    string currentPath = searchDirectory;

                    // file was found 
                    if (System.IO.File.Exists(Path.Combine(currentPath, fileName)))
                        return new System.IO.FileInfo(Path.Combine(currentPath, fileName));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception! > \t {0} \nStackTrace:\t {1}", ex.Message, ex.StackTrace);
            }

            return null;
        }

        #endregion
    }
}
