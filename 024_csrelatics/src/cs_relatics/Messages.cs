namespace cs_relatics
{
    /// <summary>The labels of the run log's lines.</summary>
    internal static class Messages
    {
        public const string StartExport = "Export started: ";
        public const string StartImport = "Import started: ";
        public const string StartDrawExport = "Drawing export started: ";
        public const string StartCreatingPackages = "Creating packages started: ";
        public const string TotalTime = "Total time: ";
        public const string ModelScan = "Model scan: ";
        public const string RelaticsModelScan = "Service model scan: ";
        public const string ModelComparison = "Model comparison: ";
        public const string ImportExportTime = "Export time: ";
        public const string ImportTime = "Import time: ";
        public const string SendingDataTime = "Sending data: ";
        public const string ExportedParts = "Exported parts: ";
    }
}
