// Test helper: closes the modal dialogs (message boxes and the like) that a job opens, so a test
// can run the form's own handlers under Xvfb. Counts what it closed.
using System;
using System.Linq;
using System.Windows.Forms;

internal sealed class ModalCloser : IDisposable
{
    private readonly Timer timer = new Timer { Interval = 50 };

    public int Closed { get; private set; }

    public ModalCloser()
    {
        timer.Tick += (sender, e) =>
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                Closed++;
                form.Close();
            }
        };
        timer.Start();
    }

    public void Dispose()
    {
        timer.Dispose();
    }
}
