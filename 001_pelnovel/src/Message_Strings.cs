namespace pelnovel
{
    /// <summary>
    /// Message box texts shared by the tools.
    /// </summary>
    public static class Message_Strings
    {
        public const string NOT_CONNECTED = "Not connected to the modelling application. Start it and open a model first.";
        public const string MESSAGEBOXERROR_STRING = "Error";
    }
}
