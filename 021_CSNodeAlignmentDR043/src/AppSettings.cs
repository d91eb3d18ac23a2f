/*
 * Keeps the application's settings in static fields and stores them through one pelnovel.Settings
 * object bound to a fixed profile file name. SaveSettings writes all four values, while
 * LoadSettings reads back only the two numeric ones, so Title and Caption always keep their
 * constructor values.
 */
using System.Resources;
using Tekla.Structures.Model;

internal static class AppSettings
{
    public static string SettingsFileName;

    private static readonly pelnovel.Settings settings;
    private static readonly string title;
    private static readonly string caption;
    private static double spacing, margin;

    static AppSettings()
    {
        SettingsFileName = "CS_Node_Alignment_DR043.Profile.ini";
        settings = new pelnovel.Settings(SettingsFileName);
        title = "-row -1";
        caption = "Alignment";
    }

    public static bool SaveSettings()
    {
        // Both methods call Open before any Write or Read; Save then commits the writes.
        settings.Open();
        settings.Write("ROW", title);
        settings.Write("TITLE", caption);
        settings.Write("LINE DISTANCE", spacing);
        settings.Write("TEXT MARGIN", margin);
        settings.Save();
        return true;
    }

    public static bool LoadSettings()
    {
        settings.Open();
        spacing = settings.Read("LINE DISTANCE", 0.0);
        margin = settings.Read("TEXT MARGIN", 0.0);
        return true;
    }

    public static string Title { get { return title; } set { } }

    public static string Caption { get { return caption; } }

    public static double Spacing { get { return spacing; } set { spacing = value; } }

    public static double Margin { get { return margin; } set { margin = value; } }

    /// <summary>
    /// Setting FilePath points the settings object at another file, so set it before calling
    /// LoadSettings or SaveSettings.
    /// </summary>
    public static string FilePath { get { return settings.FileName; } set { settings.FileName = value; } }
}
