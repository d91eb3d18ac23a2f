namespace CS_RFID_Export_Import_ML028
{
    /// <summary>
    /// Constants of the tool: the kinds of event a log line carries.
    /// </summary>
    public static class RFIDConstants
    {
        public enum eventType
        {
            INFO,
            ERROR
        }
    }
}
