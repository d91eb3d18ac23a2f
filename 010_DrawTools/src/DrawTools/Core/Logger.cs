/*
 * Collects log entries from a processing run in memory and turns them into a text report. One
 * shared instance comes from GetInstance. Begin clears earlier entries and writes a header, and
 * the Add methods append LoggerItem entries stamped with the currently active drawing and tool
 * names. End removes repeated entries, counts them, and writes each item followed by a statistics
 * block. SaveToFile hands the accumulated StringWriter to FileHandler, so it must come after End
 * for the file to contain the items and counts. LoggerItem holds one entry, with a separate text
 * slot for each kind, and formats itself line by line.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DrawTools.Core
{
    /// <summary>
    /// Logger to collect the messages of the process.
    /// Writes these informations to a string writer that can be saved to a file
    /// </summary>
    public class Logger
    {
        #region Singelton Pattern

        /// <summary>
        /// Created by GetInstance on the first call and then shared by every caller for the rest of
        /// the program. Begin, not a new instance, is what starts a fresh log.
        /// </summary>
        private static Logger _uniqueInstance;

        /// <summary>
        /// Get required unique instance of LOGGER class
        /// </summary>
        /// <returns></returns>
        public static Logger GetInstance()
        {
            // Only the first call constructs the logger; later calls get the same object with
            // whatever items and text earlier runs left in it.
            if (_uniqueInstance == null)
                _uniqueInstance = new Logger();
            return _uniqueInstance;
        }

        #endregion //Singelton Pattern

        #region Fields

        /// <summary>
        /// Entries in the order they were added. During End, CorrectLogItems rewrites this same
        /// list so that it keeps only the first occurrence of each entry.
        /// </summary>
        private List<LoggerItem> _items = new List<LoggerItem>();

        /// <summary>
        /// The report text. ResetInformations replaces it with a new empty writer, so anything
        /// written before Begin is lost.
        /// </summary>
        private StringWriter _writer;
        /// <summary>
        /// Set by InitMessageCounters to the number of items that have none of error, warning or
        /// exception text.
        /// </summary>
        private int _infoMesssageCount;
        private string _modelPath;
        private string _activeDrawingName;
        private string _activeToolName;

        /// <summary>
        /// All counters stay at zero until End calls InitMessageCounters, because the Add methods
        /// do not touch them. NumberWarnings, NumberErrors and NumberExceptions therefore read 0
        /// during a run and reflect only the last End.
        /// </summary>
        private int TextCount = 0;
        private int WarningsCount = 0;
        private int InfoCount = 0;
        private int ErrorCount = 0;
        private int ExceptionCount = 0;

        #endregion //Fields

        /// <summary>
        /// The item list also comes from the field initializer. ResetInformations then creates the
        /// writer and zeroes the counters, so the instance can take items before Begin is ever
        /// called.
        /// </summary>
        private Logger()
        {
            _items = new List<LoggerItem>();
            _activeDrawingName = string.Empty;
            _activeToolName = string.Empty;
            ResetInformations();
        }

        /// <summary>
        /// Clears both the collected items and the report text. Begin calls this, so calling Begin
        /// in the middle of a run discards everything gathered so far.
        /// </summary>
        private void ResetInformations()
        {
            _writer = new StringWriter();
            _infoMesssageCount = 0;
            TextCount = 0;
            WarningsCount = 0;
            InfoCount = 0;
            ErrorCount = 0;
            ExceptionCount = 0;
            _items.Clear();
        }

        /// <summary>
        /// Sets the model path
        /// </summary>
        public string ModelPath
        {
            set { _modelPath = value; }
        }

        /// <summary>
        /// The name stays active until DeactivateDrawing or the next ActivateDrawing, and is copied
        /// into each item added meanwhile. Changing it later does not alter items already added.
        /// </summary>
        public void ActivateDrawing(String drw)
        {
            _activeDrawingName = drw;
        }
        public void DeactivateDrawing()
        {
            _activeDrawingName = string.Empty;
        }

        /// <summary>
        /// Works like the drawing name. It also matters to CorrectLogItems: only items added while
        /// a non-empty tool name is active can be merged as duplicates.
        /// </summary>
        public void ActivateTool(string tool)
        {
            _activeToolName = tool;
        }
        public void DeactivateTool()
        {
            _activeToolName = string.Empty;
        }

        /// <summary>
        /// Retrieves the number of collected warning messages
        /// </summary>
        public int NumberWarnings
        {
            get { return WarningsCount; }
        }

        /// <summary>
        /// Retrieves the number of collected error messages
        /// </summary>
        public int NumberErrors
        {
            get { return ErrorCount; }
        }

        /// <summary>
        /// Retrieves the number of collected exception messages
        /// </summary>
        public int NumberExceptions
        {
            get { return ExceptionCount; }
        }

        /// <summary>
        /// Recounts from scratch over the list left by CorrectLogItems, so the figures describe
        /// exactly what gets written. An item counts once for each non-empty slot. Example: the
        /// items {warning}, {error and warning} and {plain text} give 2 warnings, 1 error and 1
        /// item without label.
        /// </summary>
        private void InitMessageCounters()
        {
            int counterWithLabel = 0;
            int counterWithoutLabel = 0;
            int counterWarnings = 0;
            int counterErrors = 0;
            int counterInfos = 0;
            int counterExceptions = 0;

            foreach (LoggerItem item in this._items)
            {
                if (item.ContainsText)
                    counterWithLabel++;
                if (item.ContainsErrorText)
                    counterErrors++;
                if (item.ContainsWarningText)
                    counterWarnings++;
                if (item.ContainsInfoText)
                    counterInfos++;
                if (item.ContainsExceptionText)
                    counterExceptions++;
                // Plain-text and info-only items land here, because info text does not count as a
                // label.
                if (!item.ContainsErrorText && !item.ContainsWarningText && !item.ContainsExceptionText)
                    counterWithoutLabel++;
            }

            TextCount = counterWithLabel;
            ErrorCount = counterErrors;
            ExceptionCount = counterExceptions;
            WarningsCount = counterWarnings;
            InfoCount = counterInfos;
            _infoMesssageCount = counterWithoutLabel;
        }

        #region Methods

        /// <summary>
        /// Begin of window logging.
        /// Resets the string writer and initializes the date-time stamp for later logBook 
        /// </summary>
        public void Begin()
        {
            // The reset comes first so the header is the first thing in the fresh writer.
            ResetInformations();
            string dateTimeLog = DateTimeLog();
            // The header line is a looked-up string followed by the program name and, in
            // parentheses, the version, both taken from DefaultSetting.
            string pathLogString = EmbeddedStringTable.LookupString(35274) + DefaultSetting.GetInstance().ProgramName + " (" + DefaultSetting.GetInstance().VersionNumber + ") ";
            _writer.WriteLine(pathLogString);
            _writer.WriteLine(dateTimeLog);
            _writer.WriteLine();
            _writer.WriteLine();
            _writer.WriteLine("Process started.");
            _writer.WriteLine();
        }

        /// <summary>
        /// Ends the logging.
        /// Removes duplicate items, counts the messages and writes them with the closing lines to string writer.
        /// </summary>
        public void End()
        {
            // The order matters: duplicates are removed before counting, and both happen before
            // writing, so the statistics match the items that appear in the report.
            CorrectLogItems();
            InitMessageCounters();
            // WriteCompleteLog writes every item straight into _writer and returns an empty
            // string. The following WriteLine therefore only adds one blank line between the items
            // and the statistics.
            string log = WriteCompleteLog();
            _writer.WriteLine(log);
            // Written last because it uses the counters just set by InitMessageCounters.
            WriteStatisticsLines();
        }

        /// <summary>
        /// These two-argument overloads pass false for isFirstOfGroup. The flag is stored on the
        /// item, but output and duplicate detection here do not read it.
        /// </summary>
        public void AddText(string text, LogItemInformationType logInforation)
        {
            AddText(text, logInforation, false);
        }
        /// <summary>
        /// Each Add method fills exactly one text slot and leaves the others empty, and
        /// WriteCompleteText and the counters key on which slot that is. The text must not be null,
        /// because End reads its Length and calls Equals on it. An empty string produces an item
        /// that writes nothing.
        /// </summary>
        public void AddText(string text, LogItemInformationType logInforation, bool isFirstOfGroup)
        {
            LoggerItem item = new LoggerItem();
            item.DrawingName = _activeDrawingName;
            item.ToolName = _activeToolName;
            item.Text = text;
            item.IsFirstOfGroup = isFirstOfGroup;
            item.InformationType = logInforation;
            _items.Add(item);
        }

        public void AddError(string errorText, LogItemInformationType logInforation)
        {
            AddError(errorText, logInforation, false);
        }
        /// <summary>
        /// After End this item counts toward NumberErrors. It is written with the "ERROR - " prefix
        /// unless its type is DRAWINGNAME or TOOLNAME.
        /// </summary>
        public void AddError(string errorText, LogItemInformationType logInforation, bool isFirstOfGroup)
        {
            LoggerItem item = new LoggerItem();
            item.DrawingName = _activeDrawingName;
            item.ToolName = _activeToolName;
            item.ErrorText = errorText;
            item.IsFirstOfGroup = isFirstOfGroup;
            item.InformationType = logInforation;
            _items.Add(item);
        }

        public void AddWarning(string warningText, LogItemInformationType logInforation)
        {
            AddWarning(warningText, logInforation, false);
        }
        /// <summary>
        /// After End this item counts toward NumberWarnings and is written with the "WARNING - "
        /// prefix for types other than DRAWINGNAME and TOOLNAME.
        /// </summary>
        public void AddWarning(string warningText, LogItemInformationType logInforation, bool isFirstOfGroup)
        {
            LoggerItem item = new LoggerItem();
            item.DrawingName = _activeDrawingName;
            item.ToolName = _activeToolName;
            item.WarningText = warningText;
            item.IsFirstOfGroup = isFirstOfGroup;
            item.InformationType = logInforation;
            _items.Add(item);
        }

        public void AddInfo(string infoText, LogItemInformationType logInforation)
        {
            AddInfo(infoText, logInforation, false);
        }
        /// <summary>
        /// Info items are indented by four spaces when written, and they count as unlabeled items
        /// rather than toward any public statistic.
        /// </summary>
        public void AddInfo(string infoText, LogItemInformationType logInforation, bool isFirstOfGroup)
        {
            LoggerItem item = new LoggerItem();
            item.DrawingName = _activeDrawingName;
            item.ToolName = _activeToolName;
            item.InfoText = infoText;
            item.IsFirstOfGroup = isFirstOfGroup;
            item.InformationType = logInforation;
            _items.Add(item);
        }

        public void AddException(string exceptionText, LogItemInformationType logInforation)
        {
            AddException(exceptionText, logInforation, false);
        }
        /// <summary>
        /// After End this item counts toward NumberExceptions and is written with the "EXCEPTION -
        /// " prefix for types other than DRAWINGNAME and TOOLNAME.
        /// </summary>
        public void AddException(string exceptionText, LogItemInformationType logInforation, bool isFirstOfGroup)
        {
            LoggerItem item = new LoggerItem();
            item.DrawingName = _activeDrawingName;
            item.ToolName = _activeToolName;
            item.ExceptionText = exceptionText;
            item.IsFirstOfGroup = isFirstOfGroup;
            item.InformationType = logInforation;
            _items.Add(item);
        }

        /// <summary>
        /// Reads the date-time from system and creates log string for logBook
        /// </summary>
        /// <returns>Log string for logBook</returns>
        private string DateTimeLog()
        {
            // Uses local time, formatted with the current culture's default date and time pattern.
            DateTime now = DateTime.Now;
            return String.Format("Start processing - {0}", now);
        }

        /// <summary>
        /// The first line is a looked-up heading; the three counts come from the last
        /// InitMessageCounters run.
        /// </summary>
        private void WriteStatisticsLines()
        {
            _writer.WriteLine();
            _writer.WriteLine(EmbeddedStringTable.LookupString(35209));
            _writer.WriteLine();
            _writer.WriteLine("Number of warnings: " + WarningsCount.ToString());
            _writer.WriteLine("Number of errors: " + ErrorCount.ToString());
            _writer.WriteLine("Number of exceptions: " + ExceptionCount.ToString());
        }

        /// <summary>
        /// Writes the texts of all collected items to the string writer
        /// </summary>
        /// <returns></returns>
        private string WriteCompleteLog()
        {
            // Stays empty, because each item writes directly to _writer, in list order.
            string log = string.Empty;
            foreach (LoggerItem item in _items)
                item.WriteCompleteText(_writer);
            return log;
        }

        /// <summary>
        /// Save log to file
        /// </summary>
        /// <param name="fileName">Full path the file</param>
        public void SaveToFile(string fileName)
        {
            // Saves whatever the writer holds at this moment: only the header after Begin, or the
            // whole report after End.
            FileHandler.GetInstance().WriteStringToFile(fileName, _writer);
        }

        /// <summary>
        /// Keeps the first occurrence of each entry and drops later copies. Two items match only if
        /// the drawing name, the tool name and all five text slots are equal and both tool names
        /// are non-empty; InformationType and IsFirstOfGroup are not compared. Example: the same
        /// warning logged twice under tool "A" is written once, but logged twice with no active
        /// tool it is written twice. Every item is compared with all items kept so far, so the cost
        /// grows with the square of the count.
        /// </summary>
        private void CorrectLogItems()
        {

            List<LoggerItem> correctedItemList = new List<LoggerItem>(); 
            foreach (LoggerItem item in this._items)
            {
                bool found = false;
                foreach (LoggerItem itemAg in correctedItemList)
                {
                    // The two length checks stop entries with an empty tool name from ever
                    // matching, so entries logged outside any tool are all kept.
                    if (item.DrawingName.Equals(itemAg.DrawingName)
                        && item.ToolName.Equals(itemAg.ToolName)
                        && item.ToolName.Length>0 && itemAg.ToolName.Length>0
                        && item.InfoText.Equals(itemAg.InfoText)
                        && item.Text.Equals(itemAg.Text)
                        && item.WarningText.Equals(itemAg.WarningText)
                        && item.ErrorText.Equals(itemAg.ErrorText)
                        && item.ExceptionText.Equals(itemAg.ExceptionText)
                        )
                        found = true;
                }
                if (!found)
                    correctedItemList.Add(item);
            }
            // Refills the existing list object rather than assigning the new one.
            this._items.Clear();
            this._items.AddRange(correctedItemList);
        }

        #endregion //Methods
    }

    /// <summary>
    /// One log entry. Every string field starts out empty, so Length checks and Equals calls work
    /// without null tests, provided no setter receives null.
    /// </summary>
    public class LoggerItem
    {
        #region FieldsItem

        private bool _isFirstOfGroup;

        /// <summary>
        /// Decides how WriteCompleteText renders each non-empty slot. DRAWINGNAME and TOOLNAME
        /// print headers built from the names instead of the slot text.
        /// </summary>
        public LogItemInformationType InformationType;

        private string _text = string.Empty;
        private string _warningText = string.Empty;
        private string _errrorText = string.Empty;
        private string _infoText = string.Empty;
        private string _exceptionText = string.Empty;
        private string _drawingName = string.Empty;
        private string _toolName = string.Empty;

        #endregion //Fields

        public LoggerItem()
        {
            _isFirstOfGroup = false;
            _text = string.Empty;
            _warningText = string.Empty;
            _errrorText = string.Empty;
            _infoText = string.Empty;
            _exceptionText = string.Empty;
            _drawingName = string.Empty;
            _toolName = string.Empty;
        }

        public string DrawingName
        { get { return _drawingName; } set { _drawingName = value; } }

        public string ToolName
        { get { return _toolName; } set { _toolName = value; } }

        public bool IsFirstOfGroup
        {
            get { return _isFirstOfGroup; }
            set { _isFirstOfGroup = value; }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        public string WarningText
        {
            get { return _warningText; }
            set { _warningText = value; }
        }

        public string ErrorText
        {
            get { return _errrorText; }
            set { _errrorText = value; }
        }

        public string InfoText
        {
            get { return _infoText; }
            set { _infoText = value; }
        }

        public string ExceptionText
        {
            get { return _exceptionText; }
            set { _exceptionText = value; }
        }

        /// <summary>
        /// Retrieves whether the object contain a text
        /// </summary>
        public bool ContainsText
        {
            get { return _text.Length > 0; }
        }

        /// <summary>
        /// Retrieves whether the object contain a info text and if the text isn't empty
        /// </summary>
        public bool ContainsInfoText
        {
            get { return _infoText.Length > 0; }
        }

        /// <summary>
        /// Retrieves whether the object contain a error text and if the text isn't empty
        /// </summary>
        public bool ContainsErrorText
        {
            get { return _errrorText.Length > 0; }
        }

        /// <summary>
        /// Retrieves whether the object contain a warning text and if the text isn't empty
        /// </summary>
        public bool ContainsWarningText
        {
            get { return _warningText.Length > 0; }
        }

        /// <summary>
        /// Retrieves whether the object contain a exception text and if the text isn't empty
        /// </summary>
        public bool ContainsExceptionText
        {
            get { return _exceptionText.Length > 0; }
        }

        /// <summary>
        /// Writes one line per non-empty slot, in the fixed order text, info, warning, error,
        /// exception. A DRAWINGNAME item writes a blank line plus "Drawing &lt;name&gt; " for each
        /// slot, a TOOLNAME item writes "  &lt;tool&gt; ", and any other type writes the slot text
        /// with its prefix. Example: WarningText "gap" with type NOTHING gives "WARNING - gap",
        /// while the same item with type TOOLNAME and tool "T" gives "  &lt;T&gt; " and drops
        /// "gap".
        /// </summary>
        public void WriteCompleteText(StringWriter stream)
        {
            if (this.ContainsText)
            {
                switch (this.InformationType)
                {
                    case LogItemInformationType.DRAWINGNAME:
                        stream.WriteLine();
                        stream.WriteLine("Drawing <" + DrawingName + "> ");
                        break;
                    case LogItemInformationType.TOOLNAME:
                        stream.WriteLine("  <" + ToolName + "> ");
                        break;

                    default:
                        // The four-space indent places plain text below the two-space tool header.
                        stream.WriteLine("    " + this.Text);
                        break;
                }
            }

            if (this.ContainsInfoText)
            {
                if(this.InformationType==LogItemInformationType.DRAWINGNAME)
                {
                    stream.WriteLine();
                    stream.WriteLine("Drawing <" + DrawingName + "> ");
                }
                else if (this.InformationType == LogItemInformationType.TOOLNAME)
                {
                    stream.WriteLine("  <" + ToolName + "> ");
                }
                else
                {
                    stream.WriteLine("    " + this.InfoText);
                }
            }
            if (this.ContainsWarningText)
            {
                if (this.InformationType == LogItemInformationType.DRAWINGNAME)
                {
                    stream.WriteLine();
                    stream.WriteLine("Drawing <" + DrawingName + "> ");
                }
                else if (this.InformationType == LogItemInformationType.TOOLNAME)
                {
                    stream.WriteLine("  <" + ToolName + "> ");
                }
                else
                {
                    stream.WriteLine("WARNING - " + this.WarningText);
                }
            }
            if (this.ContainsErrorText)
            {
                if (this.InformationType == LogItemInformationType.DRAWINGNAME)
                {
                    stream.WriteLine();
                    stream.WriteLine("Drawing <" + DrawingName + "> ");
                }
                else if (this.InformationType == LogItemInformationType.TOOLNAME)
                {
                    stream.WriteLine("  <" + ToolName + "> ");
                }
                else
                {
                    stream.WriteLine("ERROR - " + this.ErrorText);
                }
            }
            if (this.ContainsExceptionText)
            {
                if (this.InformationType == LogItemInformationType.DRAWINGNAME)
                {
                    stream.WriteLine();
                    stream.WriteLine("Drawing <" + DrawingName + "> ");
                }
                else if (this.InformationType == LogItemInformationType.TOOLNAME)
                {
                    stream.WriteLine("  <" + ToolName + "> ");
                }
                else
                {
                    stream.WriteLine("EXCEPTION - " + this.ExceptionText);
                }
            }
        }
    }
}
