// Test helper: answers the next open/save file dialog with a file name (typed into its name box,
// then Open/Save pressed), as a user picks a file under Xvfb.
using System;
using System.Linq;
using System.Windows.Forms;

internal sealed class FileDialogAnswer : IDisposable
{
    private readonly Timer timer = new Timer { Interval = 50 };

    public FileDialogAnswer(string fileName)
    {
        timer.Tick += (sender, e) =>
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Controls.OfType<ComboBox>().Any());
            if (dialog == null) return;
            timer.Stop();
            dialog.Controls.OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = fileName;
            dialog.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        };
        timer.Start();
    }

    public void Dispose()
    {
        timer.Dispose();
    }
}
