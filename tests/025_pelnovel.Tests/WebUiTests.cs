using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using CS_RelaticsWebUI;
using Tekla.Structures.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The web UI form behind the licence check, on a copy of model.xml (one selected beam). The form
// keeps its settings in the user's app-data folder, here a new folder per test. Under Mono the
// browser control has no engine: it loads no page, so the page-side steps (the login fields, the
// object frame, the ids on the page, all named by hidden strings) are never reached.
public class WebUiTests
{
    private static RelaticsWebUIForm Open(bool newUser = true)
    {
        string folder = Path.Combine(Path.GetTempPath(), "webui-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"), Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        if (newUser)
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(folder, "data"));
        var form = new RelaticsWebUIForm();
        form.Show();
        return form;
    }

    private static T Field<T>(RelaticsWebUIForm form, string name)
    {
        return (T)typeof(RelaticsWebUIForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    private static void Call(RelaticsWebUIForm form, string name, params object[] args)
    {
        typeof(RelaticsWebUIForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
    }

    [Fact]
    public void StartIsRefusedByTheLicenceCheck()
    {
        using (var closer = new ModalCloser())
        {
            typeof(RelaticsWebUIForm).Assembly.GetType("WebUiLauncher").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            closer.WaitFor(1);
            Assert.Equal(1, closer.Closed);
        }
        Assert.Empty(Application.OpenForms);
    }

    [Fact]
    public void SettingsAreWrittenOnCloseAndReadBackOnLoad()
    {
        RelaticsWebUIForm form = Open();
        Field<TextBox>(form, "urlTextBox").Text = "http://127.0.0.1:8123/";
        Field<TextBox>(form, "txtProject").Text = "P1";
        Field<TextBox>(form, "txtDis").Text = "D1";
        Field<CheckBox>(form, "chmRememberLastSettings").Checked = false;
        Field<CheckBox>(form, "chmFollowObject").Checked = false;
        form.Close();

        form = Open(false);
        Assert.Equal("http://127.0.0.1:8123/", Field<TextBox>(form, "urlTextBox").Text);
        Assert.Equal("P1", Field<TextBox>(form, "txtProject").Text);
        Assert.Equal("D1", Field<TextBox>(form, "txtDis").Text);
        Assert.False(Field<CheckBox>(form, "chmRememberLastSettings").Checked);
        Assert.False(Field<CheckBox>(form, "chmFollowObject").Checked);
        Assert.True(Field<CheckBox>(form, "chmMarkLastSelection").Checked);
        form.Dispose();
    }

    [Fact]
    public void RememberedLoginStopsAtTheHiddenVector()
    {
        // The user and password are encrypted with a hidden initialization vector; its placeholder
        // is no block long, so closing with "remember" checked throws before the settings are written.
        RelaticsWebUIForm form = Open();
        Assert.ThrowsAny<System.Security.Cryptography.CryptographicException>(() => form.Close());
        Assert.Equal(new[] { "#24918" }, File.ReadAllLines(Path.Combine(Application.LocalUserAppDataPath, "#32046")));
        form.Dispose();
    }

    [Fact]
    public void SaveSendsNoLoginAndReportsTheFailure()
    {
        // The login request's method and header are hidden strings, so the request fails before it is sent.
        var service = new TcpListener(IPAddress.Loopback, 0);
        service.Start();
        RelaticsWebUIForm form = Open();
        Field<TextBox>(form, "urlTextBox").Text = "http://127.0.0.1:" + ((IPEndPoint)service.LocalEndpoint).Port + "/";
        Field<TextBox>(form, "userTextBox").Text = "user";
        Field<TextBox>(form, "passwordTextBox").Text = "secret";
        Field<TextBox>(form, "txtProject").Text = Guid.NewGuid().ToString();
        Field<TextBox>(form, "txtDis").Text = Guid.NewGuid().ToString();
        using (var closer = new ModalCloser())
        {
            Call(form, "btmSave_Click", null, EventArgs.Empty);
            Assert.Equal(1, closer.Closed);
        }
        Assert.False(service.Pending());
        service.Stop();
        form.Dispose();
    }

    [Fact]
    public void OpenDrawingOfAMissingFileShowsTheError()
    {
        RelaticsWebUIForm form = Open();
        using (var closer = new ModalCloser())
        {
            new RelaticsWebUIForm.JavaScriptManager(form).OpenDrawing(Path.Combine(Path.GetTempPath(), "missing.pdf"));
            Assert.Equal(1, closer.Closed);
        }
        form.Dispose();
    }

    [Fact]
    public void SelectionChangeIsTakenUpButFindsNoPageAddress()
    {
        // The beam's page id is read from a user attribute whose name is a hidden string: the
        // selection is handled (command phase started) but no address is built.
        RelaticsWebUIForm form = Open();
        ((Delegate)typeof(Events).GetField("SelectionChange", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form.TSEvents)).DynamicInvoke();
        Assert.False(Field<bool>(form, "first"));
        Assert.True(Field<Timer>(form, "timer2").Enabled);
        Assert.False(Field<Timer>(form, "drawingTimer").Enabled);
        Call(form, "CommandFinished", null, EventArgs.Empty);
        Assert.True(Field<bool>(form, "first"));
        form.Dispose();
    }

    [Fact]
    public void PageWithoutObjectSelectsNothing()
    {
        RelaticsWebUIForm form = Open();
        Call(form, "NavigateBrowser", "http://127.0.0.1:8123/page");
        Assert.True(Field<bool>(form, "first"));
        Assert.False(Field<Timer>(form, "timer2").Enabled);
        form.Dispose();
    }
}
