/*
 * Supplies the date used for licence expiry checks. GetDate returns the local machine's current
 * date with the time set to midnight. A private helper can instead query a daytime service over
 * TCP port 13 and parse its fixed-column reply into a date, returning DateTime.MinValue when the
 * connection fails or the reply's marker fields do not match. The static constructor fills a
 * thirteen-entry label table before the class is first used.
 */
using System;
using System.Net.Sockets;
using System.IO;

namespace pelnovel
{
    public static class ActualDate
    {
        /// <summary>
        /// Reads the local clock, so the licence check follows whatever date the machine is set to.
        /// </summary>
        public static DateTime GetDate()
        {
                return DateTime.Today;
        }
        private const Int32 TimeZoneOffset = 2;
        private static string[] _monthsOfYear;

        /// <summary>
        /// Reads the whole reply and checks two fixed offsets. Then it parses a two-digit year,
        /// month and day at fixed columns and returns midnight of that day.
        /// </summary>
        private static DateTime GetNetworkTime(string timeServerDomain)
        {
            //     JJJJJ YY MM DD HH mm SS DST TZ
            //     48013 08-03-30 21:50:42 10 0 0 1067.0 UTC(NIST) *
            //     remote time and date
            string response;
            // Any socket or stream error ends here with DateTime.MinValue, which callers must
            // treat as "no time available".
            try
            {
                //create a tcp connection to 'daytime' service port 13
                TcpClient client = new TcpClient(timeServerDomain, 13);

                //read response string from stream and close object
                StreamReader reader = new StreamReader(client.GetStream());
                response = reader.ReadToEnd();
                reader.Close();
            }
            catch (Exception ex)
            {
                return DateTime.MinValue;
            }

            //check response
            if (response.Substring(38, 9) != "UTC(NIST)")
                return DateTime.MinValue;
            // A single character at offset 30 must be "1"; any other value rejects the reply.
            if (response.Substring(30, 1) != "1")
                return DateTime.MinValue;

            //parse day
            int julianDay = Int32.Parse(response.Substring(1, 5));
            int year = Int32.Parse(response.Substring(7, 2));
            int month = Int32.Parse(response.Substring(10, 2));
            int day = Int32.Parse(response.Substring(13, 2));
            // The hour, minute and second fields are parsed only so that a non-numeric field
            // throws a FormatException out of this method; their values are discarded.
            Int32.Parse(response.Substring(16, 2));
            Int32.Parse(response.Substring(19, 2));
            Int32.Parse(response.Substring(22, 2));
            if (julianDay < 15020)
                return DateTime.MinValue; //date before 1900
            if (julianDay > 51544)
            {
                year += 2000; //date after 2000
            }
            else
            {
                year += 1900; //date in between 1900 and 2000
            }
            return new DateTime(year, month, day, 0, 0, 0);
        }

        static ActualDate()
        {
            // Indices 0 to 11 hold three-letter month abbreviations in calendar order. Index 12
            // holds the same literal that Security.AdvancedCheckSerialNumber treats as "no expiry
            // date".
            string[] array = new string[13];

            string[] array2 = array;
            int i1 = 0;
            array2[i1] = "Jan";
            array2[1] = "Feb";
            array2[2] = "Mar";
            array2[3] = "Apr";
            array2[4] = "May";
            array2[5] = "Jun";
            array2[6] = "Jul";
            array2[7] = "Aug";
            array2[8] = "Sep";
            array2[9] = "Oct";
            array2[10] = "Nov";
            array2[11] = "Dec";
            array2[12] = @"Feb 30 2012";
            _monthsOfYear = array2;
        }
    }
}
