using System.Collections.Generic;

namespace cs_relatics
{
    /// <summary>
    /// The program's export and import choices: which parts and attributes are read, how drawings
    /// are named, exported and sent.
    /// </summary>
    public class ExportImportSettings
    {
        public enum SendOptions
        {
            Mail,
            Upload
        }

        public enum DrawingUploadMethod
        {
            Upload,
            KeepLocalCopyAndUpload,
            KeepLocalCopyWithoutUpload
        }

        public enum DrawingDataTypes
        {
            Name,
            Mark,
            Title1,
            Title2,
            Title3,
            Title1Title2Title3,
            Type,
            Comment,
            Custom
        }

        /// <summary>One step of a custom drawing name or description.</summary>
        public class Command
        {
            public enum CommandType
            {
                UDA,
                Name,
                Mark,
                Title1,
                Title2,
                Title3,
                Type,
                Value
            }

            public CommandType TypeCommand { get; set; }

            public string Value { get; set; }
        }

        public ExportImportSettings()
        {
            PackageName = string.Empty;
            DrawingPackageName = string.Empty;
            DrawingKeepCopyPath = string.Empty;
            UDAInt = new List<string>();
            UDADouble = new List<string>();
            UDAString = new List<string>();
            DrawingNameCommands = new List<Command>();
            DrawingDescriptionCommands = new List<Command>();
            GetBeams = true;
            GetContourPlates = true;
            GetPolyBeams = true;
            DrawingExportPDF = true;
        }

        public string PackageName { get; set; }
        public SendOptions SendOption { get; set; }
        public string DrawingPackageName { get; set; }
        public SendOptions DrawingPackageMethod { get; set; }
        public bool DrawingCreatePackage { get; set; }

        public List<string> UDAInt { get; set; }
        public List<string> UDADouble { get; set; }
        public List<string> UDAString { get; set; }

        public bool GetBeams { get; set; }
        public bool GetContourPlates { get; set; }
        public bool GetPolyBeams { get; set; }
        public bool GetReferenceModels { get; set; }

        public bool DrawingExportAsCurrent { get; set; }
        public bool DrawingExportDXF { get; set; }
        public bool DrawingExportDWG { get; set; }
        public bool DrawingExportPDF { get; set; }
        public DrawingUploadMethod DrawingKeepLocal { get; set; }
        public string DrawingKeepCopyPath { get; set; }
        public DrawingDataTypes DrawingName { get; set; }
        public DrawingDataTypes DrawingDescription { get; set; }
        public List<Command> DrawingNameCommands { get; set; }
        public List<Command> DrawingDescriptionCommands { get; set; }
    }
}
