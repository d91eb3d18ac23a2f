using System;
using System.Collections.Generic;

using DrawTools;
using Tekla.Structures.Drawing;
using Tekla.Structures.Model;

/// <summary>
/// collects the files configured for the drawing and their extensions.
/// </summary>
internal sealed class DrawingWizard : DrawingDefinerBase
{
    private string lastValue;

    private List<string> fileExtensions = new List<string>();
    private List<string> filePaths = new List<string>();

    private WizardDefs def
    {
        get { return WizardDefs.GetInstance(); }
    }

    public List<string> FileExtensions
    {
        get { return fileExtensions; }
    }

    public List<string> FilePaths
    {
        get { return filePaths; }
    }

    #region "constructors"
    /// <summary>
    /// This is the constructor which reads the settings.
    /// </summary>
    public DrawingWizard()
    {
        //Programname
        udaProgramNameValue = def.ProgramName;
        //Read Settings
        def.ReadFromFile();
        def.SaveToFile();  // Update file to reflect all defaults
    }

    #endregion "constructors"

    #region "Methods"
    /// <summary>
    /// Collects the file paths configured for the name of the drawing and their extensions.
    /// </summary>
    public override void DoIt(Drawing drw, bool saveWorkInTool)
    {
        Model mm = new Model();

        // A drawing with an empty name leaves both lists unchanged from the previous run.
        if (mm != null && drw != null)
        {
            int k = drw.Name.Length;
            int i = 0;

            if (k > i)
            {
                lastValue = drw.Name;

                // The lists are cleared before each run so paths of an earlier drawing do not
                // carry over.
                filePaths.Clear();
                fileExtensions.Clear();

                ReadFilePaths();
                ReadFileExtensions();
            }
        }
    } // End of DoIt

    /// <summary>
    /// Reads the file paths of the first configuration whose drawing names hold the drawing name.
    /// </summary>
    private void ReadFilePaths()
    {
        bool found = false;
        string configuration = string.Empty;

        for (int i = 0; i < def.lstNameOfDrawing.Count; i++)
        {
            // Once a match is found, later configurations are skipped, so the first matching entry
            // wins.
            if (found) continue;

            // Drawing names within one entry are separated by ';' and compared trimmed and
            // case-sensitive.
            string[] drawingNames = def.lstNameOfDrawing[i].Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string drawingName in drawingNames)
            {
                if (lastValue.Equals(drawingName.Trim()))
                {
                    try
                    {
                        // A configuration list shorter than the name list throws here; the entry
                        // is then skipped and the search goes on.
                        configuration = def.lstConfiguration[i];
                        found = true;
                    }
                    catch
                    {
                    }
                }
            }
        }

        if (!found) return;

        string[] paths = configuration.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < paths.Length; i++)
        {
            filePaths.Add(paths[i].Trim());
        }
    }

    /// <summary>
    /// Reads the extensions of all collected file paths.
    /// </summary>
    private void ReadFileExtensions()
    {
        foreach (string filePath in filePaths)
        {
            // The extension is the text after the last '.' of the last path segment, e.g.
            // "C:\\a\\plan.PDF" gives "pdf".
            string[] pathParts = filePath.Split('\\');
            string fileName = pathParts[pathParts.Length - 1];
            string[] nameParts = fileName.Split('.');
            string extension = nameParts[nameParts.Length - 1];

            // A name without a dot yields the whole name as its extension, and a trailing dot
            // yields an empty one that is skipped.
            if (extension.Length > 0)
            {
                extension = extension.ToLower();
                fileExtensions.Add(extension);
            }
        }
    }
    #endregion "Methods"
} // End of Class DrawingWizard
