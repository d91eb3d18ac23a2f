// Test helper: closes the modal dialogs (message boxes and the like) that a job opens, so a test
// can run the form's own handlers under Xvfb. Counts what it closed; a dialog of another thread
// (the licence check's) is closed on its own thread.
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
                if (form.InvokeRequired)
                    form.BeginInvoke(new Action(form.Close));
                else
                    form.Close();
            }
        };
        timer.Start();
    }

    /// <summary>Pumps messages until <paramref name="count"/> dialogs were closed and none is open, ten seconds at most.</summary>
    public void WaitFor(int count)
    {
        for (DateTime end = DateTime.Now.AddSeconds(10); (Closed < count || Application.OpenForms.Cast<Form>().Any(f => f.Modal)) && DateTime.Now < end; )
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
    }

    public void Dispose()
    {
        timer.Dispose();
    }
}
