/*
 * Supplies the current date for the licence expiry check and holds a client for the daytime
 * service on TCP port 13. The static constructor fills a list of thirteen server names from the
 * string table the first time the class is used. GetDate returns the local machine's date.
 */
using System;
using System.IO;
using System.Net.Sockets;

namespace pelnovel
{
    public static class ActualDate
    {
        private const int LOCAL_MACHINE_TIMEZONE = 2;
        private static string[] timeServers;

        public static DateTime GetDate()
        {
            return DateTime.Today;
        }

        /// <summary>
        /// Reads the server's whole reply, then checks two fixed columns against strings from the
        /// table. Any connect or read error, or a mismatch, gives DateTime.MinValue.
        /// </summary>
        private static DateTime GetNetworkTime(string server)
        {
            string message;
            try
            {
                TcpClient tcpClient = new TcpClient(server, 13);
                StreamReader streamReader = new StreamReader(tcpClient.GetStream());
                message = streamReader.ReadToEnd();
                streamReader.Close();
            }
            catch (Exception)
            {
                return DateTime.MinValue;
            }
            if (message.Substring(38, 9) != EmbeddedPayloadLoader.LookupCachedString(21291))
                return DateTime.MinValue;
            if (message.Substring(30, 1) != EmbeddedPayloadLoader.LookupCachedString(21281))
                return DateTime.MinValue;
            // Fields are read by fixed column: a five-digit day count at 1, then two-digit year,
            // month and day at 7, 10 and 13.
            int julianDay = int.Parse(message.Substring(1, 5));
            int year = int.Parse(message.Substring(7, 2));
            int month = int.Parse(message.Substring(10, 2));
            int day = int.Parse(message.Substring(13, 2));
            // The time fields are parsed and then dropped, so the result is always midnight. A
            // non-numeric field throws FormatException to the caller, because these parses sit
            // outside the try block.
            int.Parse(message.Substring(16, 2));
            int.Parse(message.Substring(19, 2));
            int.Parse(message.Substring(22, 2));
            if (julianDay < 15020)
                return DateTime.MinValue;
            // A day count of 60000 with year field "24" gives 2024. A count of 40000 with "95"
            // gives 1995. Counts below 15020 were already rejected.
            if (julianDay > 51544)
                year += 2000;
            else
                year += 1900;
            return new DateTime(year, month, day, 0, 0, 0);
        }

        static ActualDate()
        {
            string[] strArray = new string[13];
            strArray[0] = EmbeddedPayloadLoader.LookupCachedString(21311);
            strArray[1] = EmbeddedPayloadLoader.LookupCachedString(21299);
            strArray[2] = EmbeddedPayloadLoader.LookupCachedString(21191);
            strArray[3] = EmbeddedPayloadLoader.LookupCachedString(21209);
            strArray[4] = EmbeddedPayloadLoader.LookupCachedString(21227);
            strArray[5] = EmbeddedPayloadLoader.LookupCachedString(21245);
            strArray[6] = EmbeddedPayloadLoader.LookupCachedString(21134);
            strArray[7] = EmbeddedPayloadLoader.LookupCachedString(21120);
            strArray[8] = EmbeddedPayloadLoader.LookupCachedString(21139);
            strArray[9] = EmbeddedPayloadLoader.LookupCachedString(21158);
            strArray[10] = EmbeddedPayloadLoader.LookupCachedString(21177);
            strArray[11] = EmbeddedPayloadLoader.LookupCachedString(21068);
            strArray[12] = EmbeddedPayloadLoader.LookupCachedString(21085);
            ActualDate.timeServers = strArray;
        }
    }
}
