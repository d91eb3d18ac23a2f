using System;
using System.Net.Sockets;
using System.IO;

public static class NetworkTime  // Класс для работы с сетью. Получение данных времени из сети.
{
    //  ИСПОЛЬЗУЕТСЯ для получения времени дня из сети Интернет.
    private static string[] Servers = {"ntp2.vniiftri.ru", "ntp.ix.ru", "ntps1-0.uni-erlangen.de",
  "time.kriss.re.kr", "ntps1-1.cs.tu-berlin.de" };

    /// <summary>Из сетевого сервера получает дату в виде объекта DateTime.</summary>
    /// <returns>Если дата получена - дата с сервера, иначе текущая дата компьютера.</returns>
    public static DateTime GetNetworkTime() // Из сетевого сервера получает дату в виде объекта DateTime.
    {
        // A configured TimeServer replaces the built-in list entirely.
        string[] servers = UpdateRentalinLicence.Properties.Settings.Default.TimeServer.Length > 0
            ? new[] { UpdateRentalinLicence.Properties.Settings.Default.TimeServer } : Servers;
        for (int i = 0; i < servers.Length; i++)
        {
            DateTime dt = GetNetworkTime(servers[i]);
            // MinValue marks a failed server; the first success wins.
            if (dt > DateTime.MinValue) return dt;
        }
        // The local clock's date when every server fails.
        return DateTime.Today;
    }

    /// <summary>Получить дату с указанного сервера.</summary>
    private static DateTime GetNetworkTime(string server)
    {
        string rec;
        // Подключение к этому порту будет произведено.
        int port = 13;

        try
        {
            // The port 13 daytime service sends one line and closes, so ReadToEnd returns.
            TcpClient t = new TcpClient(server, port);
            StreamReader sr = new StreamReader(t.GetStream());

            rec = sr.ReadToEnd();
            sr.Close();
        }
        catch (Exception)
        {
            return DateTime.MinValue;
        }

        // 47 characters are needed for the fixed-position checks below.
        if (rec.Length < 47) return DateTime.MinValue;

        // Минимальная совместимость с RFC 867.
        if (rec.Substring(38, 9) != "UTC(NIST)") return DateTime.MinValue;
        if (rec.Substring(30, 1) != " ") return DateTime.MinValue;

        int mjd = Int32.Parse(rec.Substring(1, 5));
        int yr = Int32.Parse(rec.Substring(7, 2));
        int mo = Int32.Parse(rec.Substring(10, 2));
        int dy = Int32.Parse(rec.Substring(13, 2));
        int hr = Int32.Parse(rec.Substring(16, 2));
        int mm = Int32.Parse(rec.Substring(19, 2));
        int sc = Int32.Parse(rec.Substring(22, 2));

        if (mjd < 15020) return DateTime.MinValue;

        // The two-digit year is widened by the day number: above 51544 means 20xx, otherwise 19xx.
        if (mjd > 51544) yr += 2000;
        else yr += 1900;

        // Only the date is kept; the result is midnight of that day.
        return new DateTime(yr, mo, dy, 0, 0, 0);
    }
}
