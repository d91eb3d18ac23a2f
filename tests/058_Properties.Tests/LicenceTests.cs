using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

public class LicenceTests
{
    private static string PressOk(string key)
    {
        using (var form = new MainForm())
        using (new ModalCloser())
        {
            form.Controls["textBox1"].Text = key;
            typeof(MainForm).GetMethod("button1_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }
        return LicenseManager.GetInstance().statusMessage;
    }

    // The expiry clock as the shipped program reads it: Mono takes the settings from the entry
    // assembly's config, so 058_Properties.exe is started in its own domain and asked once its window is up.
    private static DateTime ClockOfTheStartedProgram()
    {
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "058_Properties.exe");
        AppDomain domain = AppDomain.CreateDomain("058_Properties", null,
            new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = exe + ".config" });
        try
        {
            domain.DoCallBack(AskClockWhenIdle);
            domain.ExecuteAssembly(exe);
            return (DateTime)domain.GetData("clock");
        }
        finally
        {
            AppDomain.Unload(domain);
        }
    }

    private static void AskClockWhenIdle()
    {
        EventHandler ask = null;
        ask = (sender, e) =>
        {
            Application.Idle -= ask;
            AppDomain.CurrentDomain.SetData("clock", NetworkTime.GetNetworkTime());
            Application.Exit();
        };
        Application.Idle += ask;
    }

    private static object SavedKey()
    {
        using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Constrsoft"))
        {
            return key == null ? null : key.GetValue("Skeleton");
        }
    }

    [Fact]
    public void MadeUpKeyIsRefusedAndNotSaved()
    {
        LicenseManager.GetInstance().statusMessage = string.Empty;
        string before = SavedKey() as string;

        string message = PressOk("ABCDE-12345-XYZ");

        Assert.StartsWith("Данные поврежденны!", message);
        Assert.Equal(before, SavedKey() as string);
    }

    [Fact]
    public void EmptyFieldAsksNothing()
    {
        LicenseManager.GetInstance().statusMessage = "untouched";

        Assert.Equal("untouched", PressOk(string.Empty));
    }

    [Fact]
    public async Task ExpiryClockComesFromTheConfiguredTimeServerOrToday()
    {
        // Refused on loopback: the check falls back to the computer's date.
        Assert.Equal(DateTime.Today, ClockOfTheStartedProgram());

        var listener = new TcpListener(IPAddress.Loopback, 13);
        listener.Start();
        try
        {
            Task serve = Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    byte[] line = Encoding.ASCII.GetBytes("\n61000 25-11-20 10:00:00 50 0  0 50.0 UTC(NIST) * \n");
                    client.GetStream().Write(line, 0, line.Length);
                }
            });
            Assert.Equal(new DateTime(2025, 11, 20), ClockOfTheStartedProgram());
            await serve;
        }
        finally
        {
            listener.Stop();
        }
    }
}
