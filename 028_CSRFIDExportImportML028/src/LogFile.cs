/*
 * Collects log events in memory, aligns them into two columns and writes them to a text file in
 * one pass. AddEvent stores each LogLine and formats it right away into logMessages, and
 * AddSeparator adds raw lines to the same list. WriteLogFile writes an optional banner and then
 * every message in order, and closes the writer through CloseLogFile. ReadLogFile reads the file
 * back line by line.
 */
using System.Collections.Generic;
using System.IO;

namespace CS_RFID_Export_Import_ML028
{
    public class LogFile
    {
        /// <summary>
        /// Formatted output lines in the order they were added, covering both events and
        /// separators; this is exactly what WriteLogFile writes.
        /// </summary>
        public List<string> logMessages { get; protected set; }
        /// <summary>
        /// Longest combined length of both parts of any event, without padding; it sets the width
        /// of the star banner.
        /// </summary>
        public int maxLineLength { get; protected set; }
        /// <summary>
        /// Longest first part of any event so far, which is the column where second parts start.
        /// </summary>
        public int maxHalfLineLength { get; protected set; }
        private StreamWriter m_streamWriter;
        public string path { get; protected set; }
        private string m_toolName;
        private List<LogLine> m_logLines;
        private bool m_overwriteLogFile;

        public LogFile(string path, string toolName, bool overwriteLogFile)
        {
            this.path = path;
            m_logLines = new List<LogLine>();
            logMessages = new List<string>();
            m_streamWriter = null;
            m_toolName = toolName;
            maxLineLength = 0;
            maxHalfLineLength = 0;
            m_overwriteLogFile = overwriteLogFile;
        }

        /// <summary>
        /// Add a new event to the log file
        /// </summary>
        public void AddEvent(LogLine newEvent)
        {
            m_logLines.Add(newEvent);

            // Widths only grow, so a line added before a longer first part keeps the narrower
            // padding it got when it was added.
            if (newEvent.lineFirstPart.Length > maxHalfLineLength)
            {
                maxHalfLineLength = newEvent.lineFirstPart.Length;
            }
            if (newEvent.lineFirstPart.Length + newEvent.lineSecondPart.Length > maxLineLength)
            {
                maxLineLength = newEvent.lineFirstPart.Length + newEvent.lineSecondPart.Length;
            }

            string formattedText;
            // Example: if the widest first part is "[Warning]" (9 chars), "[Info]" (6 chars) gets
            // 3 spaces so that its second part starts in the same column.
            if (newEvent.lineFirstPart.Length < maxHalfLineLength)
            {
                var count = maxHalfLineLength - newEvent.lineFirstPart.Length;
                formattedText = newEvent.lineFirstPart + new string(' ', count) + newEvent.lineSecondPart;
            }
            else
            {
                formattedText = newEvent.lineFirstPart + newEvent.lineSecondPart;
            }
            logMessages.Add(formattedText);
        }

        /// <summary>
        /// Add a separator for different tools
        /// </summary>
        public void AddSeparator(string separator = "***")
        {
            logMessages.Add(separator);
        }

        /// <summary>
        /// Write to the log file
        /// </summary>
        public void WriteLogFile()
        {
            // Recomputes both widths from the stored events; logMessages is already formatted, so
            // these widths only size the banner.
            foreach (LogLine iEvent in m_logLines)
            {
                if (iEvent.lineFirstPart.Length > maxHalfLineLength)
                {
                    maxHalfLineLength = iEvent.lineFirstPart.Length;
                }
                if (iEvent.lineFirstPart.Length + iEvent.lineSecondPart.Length > maxLineLength)
                {
                    maxLineLength = iEvent.lineFirstPart.Length + iEvent.lineSecondPart.Length;
                }
            }
            bool bNewFile = false;
            if (File.Exists(path))
            {
                // The second argument is append, so an existing file is extended unless
                // overwriting was requested, in which case it is replaced.
                m_streamWriter = new StreamWriter(path, !m_overwriteLogFile);
            }
            else
            {
                // A bare file name has an empty directory part, so directory creation is skipped
                // for it.
                string directory = Path.GetDirectoryName(path);
                if (!string.IsNullOrEmpty(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                m_streamWriter = new StreamWriter(path);
                bNewFile = true;
            }
            if (m_streamWriter.BaseStream.CanWrite)
            {
                // A replaced or new file gets star lines around the tool name, while an appended
                // file gets only a blank line that separates this run from earlier content.
                if (m_overwriteLogFile || bNewFile)
                {
                    m_streamWriter.WriteLine(new string('*', maxLineLength));
                    m_streamWriter.WriteLine(m_toolName);
                    m_streamWriter.WriteLine(new string('*', maxLineLength));
                }
                else
                {
                    m_streamWriter.WriteLine();
                }
                foreach (string message in logMessages)
                {
                    m_streamWriter.WriteLine(message);
                }
                m_streamWriter.Flush();
            }

            // The writer is closed here and recreated on the next call.
            CloseLogFile();
        }


        /// <summary>
        /// Read from the log file
        /// </summary>
        /// <returns>List with lines of the log file</returns>
        public List<string> ReadLogFile()
        {
            List<string> resultList = new List<string>();
            // The break makes this run at most once, so it works as an if, and a missing file
            // gives an empty list.
            while (File.Exists(path))
            {
                using (StreamReader sr = new StreamReader(path))
                {
                    if (sr.BaseStream.CanRead)
                    {
                        string result = null;
                        while ((result = sr.ReadLine()) != null)
                        {
                            resultList.Add(result);
                        }
                    }
                }
                break;
            }
            return resultList;
        }


        /// <summary>
        /// Final method after writing the log file
        /// </summary>
        public void CloseLogFile()
        {
            // The writer stays null until WriteLogFile runs, so an earlier call does nothing.
            if (m_streamWriter != null)
            {
                m_streamWriter.Close();
            }
        }
    }
}
