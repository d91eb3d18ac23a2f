/*
 * Dialog in which the user enters a license key. LicenseManager.CheckLicense shows it modally and,
 * after OK, reads the key back through GetRegistryKey. The constructor builds the designer
 * controls and then runs InitializeForm.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

public sealed partial class LicenseKeyForm : Form
{
    private string registryKey;
    private IContainer components;
    private Button button1;
    private TextBox textBox1;
    private Button button2;

    [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation")]
    private static extern long GetVolumeInformation(
            string pathName,
            StringBuilder volumeNameBuffer,
            uint volumeNameSize,
            ref uint volumeSerialNumber,
            ref uint maximumComponentLength,
            ref uint fileSystemFlags,
            StringBuilder fileSystemNameBuffer,
            uint fileSystemNameSize);

    public LicenseKeyForm()
    {
        InitializeComponent();
        InitializeForm();
    }

    protected override void Dispose(bool disposing)
    {
        // The container is released only on an explicit Dispose, not on a finalizer call.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
