namespace pelnovel.Programs
{
    /// <summary>
    /// Keys under which the tools store their program name and version in their settings files
    /// (the same keys Security persists).
    /// </summary>
    public static class AppsConstants
    {
        public const string PROGRAM_NAME = "PROGRAM_NAME";
        public const string PROGRAM_VERSION = "PROGRAM_VERSION";
    }
}
