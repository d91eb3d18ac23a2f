using System;
using Tekla.Structures;
using Tekla.Structures.Model;

/// <summary>
/// The project's details that the timber exports (002, 015) write into their file headers: the
/// open model's project number, name and designer, the host's language, this computer and user, and
/// the version text the export dialog passes in. Declared outside any namespace, as both parts'
/// DialogData name it without a using line.
/// </summary>
public class TSProjectInfo
{
    public string projectNumber = string.Empty;
    public string projectName = string.Empty;
    public string projectArchitect = string.Empty;
    public string language = string.Empty;
    public string computerName = Environment.MachineName;
    public string userName = Environment.UserName;
    public string aplicationVersion;

    public TSProjectInfo(string version)
    {
        aplicationVersion = version;
        Model model = new Model();
        if (model.GetConnectionStatus())
        {
            ProjectInfo info = model.GetProjectInfo();
            projectNumber = info.ProjectNumber;
            projectName = info.Name;
            projectArchitect = info.Designer;
        }
        TeklaStructuresSettings.GetAdvancedOption("XS_LANGUAGE", ref language);
    }
}
