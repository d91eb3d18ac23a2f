using System.IO;

/// <summary>
/// The web UI's own settings (mark last selection, follow object, select last drawing), each a
/// text value kept in a settings file in the user's app-data folder: ht() reads them, hu() writes
/// them. Not in the first commit; written from the form's calls.
/// </summary>
internal class AppSettings
{
    /// <summary>One stored setting; wj is its text.</summary>
    internal class Setting
    {
        public string wj = string.Empty;
    }

    public Setting we = new Setting();
    public Setting wf = new Setting();
    public Setting wd = new Setting();

    private readonly pelnovel.Settings settings = new pelnovel.Settings(Path.Combine(System.Windows.Forms.Application.LocalUserAppDataPath, "RelaticsWebUI.config"));

    public void ht()
    {
        settings.Open();
        we.wj = settings.Read("MarkLastSelection", we.wj);
        wf.wj = settings.Read("FollowObject", wf.wj);
        wd.wj = settings.Read("SelectLastDrawing", wd.wj);
    }

    public void hu()
    {
        settings.Open();
        settings.Write("MarkLastSelection", we.wj);
        settings.Write("FollowObject", wf.wj);
        settings.Write("SelectLastDrawing", wd.wj);
        settings.Save();
    }
}
