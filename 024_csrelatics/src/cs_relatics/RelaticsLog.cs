/*
 * Records start and end times for the phases of an import, export, drawing-export or
 * package-creation run, and saves a formatted summary of each run to a text log in the model
 * folder. The caller sets the Start/End properties, TypeOperation and NumberOfExportedParts, then
 * calls SaveResult. SaveResult reads the existing file through FetchRecentEvents and
 * ParseRecentEvents, puts the new entry first, and rewrites the file through GetRecentLog. The
 * newest entry is at the top, and older entries drop off once the cap is reached. GetMessage only
 * reads the file back as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Tekla.Structures.Model;
using System.IO;
using System.Windows.Forms;
using Tekla.Structures.Model.UI;

namespace cs_relatics
{
    public class RelaticsLog
    {
        #region Constants
        /// <summary>
        /// The file sits in the current model's ModelPath, so each model keeps its own log.
        /// </summary>
        private const string c_sFileName = "CS_Relatics_Export_Import_ML045_log.txt";
        /// <summary>
        /// ParseRecentEvents stops after 29 old entries, and SaveResult then inserts one new entry,
        /// so the file holds at most 30.
        /// </summary>
        private const int c_nMaxSavedEvents = 30;
        /// <summary>
        /// Written after every entry and also used to split the file when it is read back. Changing
        /// it means older files no longer split into entries, and entry text must never contain
        /// this line.
        /// </summary>
        private const string c_sSeparatorLine = "---------------------------------------------------------------------------------------";
        #endregion

        #region Enums
        /// <summary>
        /// GetPackagesInfo has no branch in CreateLogEvent. Its entry gets no header line and only
        /// the total and scan times.
        /// </summary>
        public enum OperationType
        {
            Import,
            Export,
            ExportDrawings,
            GetPackagesInfo,
            CreatingPackages
        }
        #endregion

        #region Properties
        /// <summary>
        /// Unset timestamps keep the default DateTime value. When both ends of a phase are unset,
        /// their difference is zero and the phase shows "0 min 0 sec".
        /// </summary>
        public DateTime EndComparingModel { get; set; }
        public DateTime EndImportExport { get; set; }
        public DateTime EndOperation { get; set; }
        public DateTime EndScanRelaticsModel { get; set; }
        public DateTime EndScanTeklaModel { get; set; }
        public DateTime EndSendingData { get; set; }
        public int NumberOfExportedParts { get; set; }
        /// <summary>
        /// When false, SaveResult neither reads nor writes the log file.
        /// </summary>
        public bool SaveLog { get; set; }
        public DateTime StartComparingModel { get; set; }
        public DateTime StartImportExport { get; set; }
        public DateTime StartOperation { get; set; }
        public DateTime StartScanRelaticsModel { get; set; }
        public DateTime StartScanTeklaModel { get; set; }
        public DateTime StartSendingData { get; set; }
        public OperationType TypeOperation { get; set; }
        #endregion

        #region Fields
        /// <summary>
        /// Holds the parsed entries plus the new one during a save. FetchRecentEvents replaces this
        /// list on every save, so the list made in the constructor is only used until the first
        /// save.
        /// </summary>
        List<LogEvent> m_logList;
        #endregion
        
        #region Constructors
        public RelaticsLog()
        {
            StartOperation = new DateTime();
            StartScanRelaticsModel = new DateTime();
            StartScanTeklaModel = new DateTime();
            StartComparingModel = new DateTime();
            StartImportExport = new DateTime();
            StartSendingData = new DateTime();
            EndSendingData = new DateTime();
            EndImportExport = new DateTime();
            EndComparingModel = new DateTime();
            EndScanTeklaModel = new DateTime();
            EndScanRelaticsModel = new DateTime();
            EndOperation = new DateTime();
            TypeOperation = OperationType.Export;
            NumberOfExportedParts = 0;
            SaveLog = true;
            m_logList = new List<LogEvent>();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns the whole file text, or an empty string when no log exists yet. It does not use
        /// m_logList.
        /// </summary>
        public string GetMessage(Model model)
        {
            string logMessage = string.Empty;
            string strFile = Path.Combine(model.GetInfo().ModelPath, c_sFileName);
            if (File.Exists(strFile))
            {
                logMessage = File.ReadAllText(strFile);
            }
            return logMessage;
        }

        /// <summary>
        /// FetchRecentEvents must run before the insert, because it replaces m_logList and would
        /// discard an entry inserted earlier.
        /// </summary>
        public void SaveResult(Model model)
        {
            if (SaveLog)
            {
                string strFile = Path.Combine(model.GetInfo().ModelPath, c_sFileName);
                FetchRecentEvents(model);
                // Index 0 makes the newest run the first entry in the file.
                m_logList.Insert(0, CreateLogEvent(model));
                // WriteAllText overwrites the file, so entries beyond the parse cap are dropped
                // here.
                File.WriteAllText(strFile, GetRecentLog());
            }
        }
        #endregion

        #region Local methods

        /// <summary>
        /// Builds one multi-line entry from the timestamps. Every line ends with a newline, so the
        /// separator added by GetRecentLog starts on its own line. When SaveLog is false, the entry
        /// text stays empty.
        /// </summary>
        private LogEvent CreateLogEvent(Model model)
        {
            LogEvent logEvent = new LogEvent();
            StringBuilder fullMessage = new StringBuilder();

            if (SaveLog)
            {
                string strFile = Path.Combine(model.GetInfo().ModelPath, c_sFileName);
                if (TypeOperation == OperationType.Export)
                {
                    // "G" is the general date/time format of the current culture: short date
                    // followed by long time.
                    fullMessage.Append(Messages.StartExport + StartOperation.ToString("G") + Environment.NewLine);
                }
                else if (TypeOperation == OperationType.Import)
                {
                    fullMessage.Append(Messages.StartImport + StartOperation.ToString("G") + Environment.NewLine);
                }
                else if (TypeOperation == OperationType.ExportDrawings)
                {
                    fullMessage.Append(Messages.StartDrawExport + StartOperation.ToString("G") + Environment.NewLine);
                }
                else if (TypeOperation == OperationType.CreatingPackages)
                {
                    fullMessage.Append(Messages.StartCreatingPackages + StartOperation.ToString("G") + Environment.NewLine);
                }

                // Minutes and seconds are split by hand. For 2.5 total minutes, Floor gives 2 and
                // (0.5)*60 gives 30, so the line reads "2 min 30 sec". For 125.25 seconds: 2.0875
                // min, giving 2 and 0.0875*60 = 5.25 sec.
                TimeSpan operationTime = EndOperation.Subtract(StartOperation);
                double valMinutes = operationTime.TotalMinutes;
                double integerPart = Math.Floor(valMinutes);
                // Rounding to two decimals keeps fractions of a second in the text, for example
                // 5.25 sec.
                double fractionalPart = Math.Round((valMinutes - integerPart) * 60, 2);
                fullMessage.Append(Messages.TotalTime + integerPart + " min " + fractionalPart + " sec" + Environment.NewLine);

                TimeSpan modelScanTime = EndScanTeklaModel.Subtract(StartScanTeklaModel);
                valMinutes = modelScanTime.TotalMinutes;
                integerPart = Math.Floor(valMinutes);
                fractionalPart = Math.Round((valMinutes - integerPart) * 60, 2);
                fullMessage.Append(Messages.ModelScan + integerPart + " min " + fractionalPart + " sec" + Environment.NewLine);

                TimeSpan serverScanTime = EndScanRelaticsModel.Subtract(StartScanRelaticsModel);
                valMinutes = serverScanTime.TotalMinutes;
                integerPart = Math.Floor(valMinutes);
                fractionalPart = Math.Round((valMinutes - integerPart) * 60, 2);
                fullMessage.Append(Messages.RelaticsModelScan + integerPart + " min " + fractionalPart + " sec" + Environment.NewLine);

                // Export is the only type that logs comparison, import/export and sending times
                // together with the part count.
                if (TypeOperation == OperationType.Export)
                {
                    TimeSpan compareScanTime = EndComparingModel.Subtract(StartComparingModel);
                    valMinutes = compareScanTime.TotalMinutes;
                    integerPart = Math.Floor(valMinutes);
                    fractionalPart = Math.Round((valMinutes - integerPart) * 60, 2);
                    fullMessage.Append(Messages.ModelComparison + integerPart + " min " + fractionalPart + " sec" + Environment.NewLine);

                    TimeSpan importExportTime = EndImportExport.Subtract(StartImportExport);
                    valMinutes = importExportTime.TotalMinutes;
                    integerPart = Math.Floor(valMinutes);
                    fractionalPart = Math.Round((valMinutes - integerPart) * 60, 2);
                    fullMessage.Append(Messages.ImportExportTime + integerPart + " min " + fractionalPart + " sec" + Environment.NewLine);

                    TimeSpan sendingDataTime = EndSendingData.Subtract(StartSendingData);
                    valMinutes = sendingDataTime.TotalMinutes;
                    integerPart = Math.Floor(valMinutes);
                    fractionalPart = Math.Round((valMinutes - integerPart) * 60, 2);
                    fullMessage.Append(Messages.SendingDataTime + integerPart + " min " + fractionalPart + " sec" + Environment.NewLine);

                    fullMessage.Append(Messages.ExportedParts + NumberOfExportedParts.ToString() + Environment.NewLine);
                }
                else if (TypeOperation == OperationType.Import)
                {
                    // Import logs comparison time and import time but no sending time. It still
                    // writes NumberOfExportedParts under the ExportedParts label.
                    TimeSpan compareScanTime = EndComparingModel.Subtract(StartComparingModel);
                    valMinutes = compareScanTime.TotalMinutes;
                    integerPart = Math.Floor(valMinutes);
                    fractionalPart = Math.Round((valMinutes - integerPart) * 60, 2);
                    fullMessage.Append(Messages.ModelComparison + integerPart + " min " + fractionalPart + " sec" + Environment.NewLine);

                    TimeSpan importExportTime = EndImportExport.Subtract(StartImportExport);
                    valMinutes = importExportTime.TotalMinutes;
                    integerPart = Math.Floor(valMinutes);
                    fractionalPart = Math.Round((valMinutes - integerPart) * 60, 2);
                    fullMessage.Append(Messages.ImportTime + integerPart + " min " + fractionalPart + " sec" + Environment.NewLine);

                    fullMessage.Append(Messages.ExportedParts + NumberOfExportedParts.ToString() + Environment.NewLine);

                }
                else if (TypeOperation == OperationType.ExportDrawings)
                {
                    // Drawing export logs only the sending time after the common total and scan
                    // lines.
                    TimeSpan sendingDataTime = EndSendingData.Subtract(StartSendingData);
                    valMinutes = sendingDataTime.TotalMinutes;
                    integerPart = Math.Floor(valMinutes);
                    fractionalPart = Math.Round((valMinutes - integerPart) * 60, 2);
                    fullMessage.Append(Messages.SendingDataTime + integerPart + " min " + fractionalPart + " sec" + Environment.NewLine);
                }
                else if (TypeOperation == OperationType.CreatingPackages)
                {
                    // Package creation adds the same sending-time line as drawing export.
                    TimeSpan sendingDataTime = EndSendingData.Subtract(StartSendingData);
                    valMinutes = sendingDataTime.TotalMinutes;
                    integerPart = Math.Floor(valMinutes);
                    fractionalPart = Math.Round((valMinutes - integerPart) * 60, 2);
                    fullMessage.Append(Messages.SendingDataTime + integerPart + " min " + fractionalPart + " sec" + Environment.NewLine);
                }

                logEvent.Text = fullMessage.ToString();
            }
            return logEvent;
        }

        /// <summary>
        /// Turns the file text back into LogEvent entries. Splitting on the separator removes it,
        /// and RemoveEmptyEntries drops empty pieces. Each piece after the first begins with the
        /// newline that GetRecentLog wrote after the previous separator.
        /// </summary>
        private void ParseRecentEvents(string message)
        {
            string recentMessage = message;
            string[] recentMessages = recentMessage.Split(new string[] { c_sSeparatorLine }, StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < recentMessages.Length; ++i)
            {
                // A piece that is only a newline is the remainder after the last separator in the
                // file. Skipping it stops a blank entry from being kept.
                if ((recentMessages[i] != Environment.NewLine))
                {
                    // Min keeps the character comparison inside the bounds of the piece.
                    int valLength = Math.Min(recentMessages[i].Length, Environment.NewLine.Length);
                    bool startsWithLineSeparator = true;
                    for (int k = 0; k < valLength; ++k)
                    {
                        startsWithLineSeparator = startsWithLineSeparator && recentMessages[i][k] == Environment.NewLine[k];
                    }
                    // Removing the leading newline makes the stored text match what CreateLogEvent
                    // produced, so the blank lines do not build up on each rewrite.
                    if (startsWithLineSeparator)
                    {
                        recentMessages[i] = recentMessages[i].Substring(Environment.NewLine.Length);
                    }

                    LogEvent logEvent = new LogEvent();
                    logEvent.Text = recentMessages[i];
                    m_logList.Add(logEvent);
                    // At 29 parsed entries parsing stops. Together with the new entry inserted by
                    // SaveResult, this gives c_nMaxSavedEvents.
                    if (m_logList.Count >= c_nMaxSavedEvents - 1)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Writes each entry followed by the separator and a newline, in list order, so the first
        /// entry in the list ends up at the top of the file.
        /// </summary>
        private string GetRecentLog()
        {
            string val = string.Empty;

            foreach (LogEvent logEvent in m_logList)
            {
                val += logEvent.Text;
                val += c_sSeparatorLine + Environment.NewLine;
            }
            return val;
        }

        /// <summary>
        /// Discards the current list and rebuilds it from the file. When no file exists, the list
        /// stays empty and the new entry is the only one written.
        /// </summary>
        private void FetchRecentEvents(Model model)
        {
            m_logList = new List<LogEvent>();
            string logMessage = string.Empty;

            string strFile = Path.Combine(model.GetInfo().ModelPath, c_sFileName);
            if (File.Exists(strFile))
            {
                logMessage = File.ReadAllText(strFile);
                ParseRecentEvents(logMessage);            
            }
        }
        #endregion

        /// <summary>
        /// Holds the text of one log entry. The text can span several lines.
        /// </summary>
        public class LogEvent
        {
            #region Fields
            string m_Text;
            #endregion

            #region Constructors
            public LogEvent()
            {
                Text = string.Empty;
            }
            #endregion

            #region Properties

            public string Text
            {
                get
                {
                    return m_Text;
                }
                set
                {
                    m_Text = value;
                }
            }
            #endregion
        }
    }
}
