using System.IO;

/// <summary>
/// The web UI's own settings (mark last selection, follow object, select last drawing), each a
/// text value kept in a settings file in the user's app-data folder: Load() reads them, Save()
/// writes them.
/// </summary>
internal class AppSettings
{
    /// <summary>One stored setting; Value is its text.</summary>
    internal class Setting
    {
        public string Value = string.Empty;
    }

    public Setting MarkLastSelection = new Setting();
    public Setting FollowObject = new Setting();
    public Setting SelectLastDrawing = new Setting();

    private readonly pelnovel.Settings settings = new pelnovel.Settings(Path.Combine(System.Windows.Forms.Application.LocalUserAppDataPath, "RelaticsWebUI.config"));

    public void Load()
    {
        settings.Open();
        MarkLastSelection.Value = settings.Read("MarkLastSelection", MarkLastSelection.Value);
        FollowObject.Value = settings.Read("FollowObject", FollowObject.Value);
        SelectLastDrawing.Value = settings.Read("SelectLastDrawing", SelectLastDrawing.Value);
    }

    public void Save()
    {
        settings.Open();
        settings.Write("MarkLastSelection", MarkLastSelection.Value);
        settings.Write("FollowObject", FollowObject.Value);
        settings.Write("SelectLastDrawing", SelectLastDrawing.Value);
        settings.Save();
    }
}
