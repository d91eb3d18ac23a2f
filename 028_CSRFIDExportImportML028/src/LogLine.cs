/*
 * Holds one log entry as a bracketed first part, which LogFile pads so columns line up, and a
 * second part with the details.
 */
using System;

namespace CS_RFID_Export_Import_ML028
{
    public class LogLine
    {
        public string lineFirstPart { get; protected set; }
        public string lineSecondPart { get; protected set; }

        public LogLine(string id, string message, object type)
        {
            // Example: id "42", message "saved" and type "Info" give "[Info]" and "[Part '42']:
            // saved"; type is formatted through its ToString.
            this.lineFirstPart = string.Format("[{0}]", type);
            this.lineSecondPart = string.Format("[Part '{0}']: {1}", id, message);
        }

        public LogLine(string message, object type, DateTime time, string summary = "")
        {
            this.lineFirstPart = string.Format("[{0}]", type);
            this.lineSecondPart = string.Format("[{0}]\t[{1}]\t[{2}]", message, time, summary);
        }

        public LogLine(string message, object type)
        {
            this.lineFirstPart = string.Format("[{0}]", type);
            this.lineSecondPart = string.Format("[{0}]", message);
        }

        public LogLine(string message)
        {
            // Here the message itself fills the first part, so it alone counts toward the
            // alignment width.
            this.lineFirstPart = string.Format("[{0}]", message);
            this.lineSecondPart = string.Empty;
        }
    }
}
