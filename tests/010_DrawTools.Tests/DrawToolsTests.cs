using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Tekla.Structures.Drawing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DrawToolsTests
{
    private static string NewModel()
    {
        string folder = Path.Combine(Path.GetTempPath(), "010_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"), Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        Directory.SetCurrentDirectory(folder);
        return folder;
    }

    [Fact]
    public void GridDimensionsAreDrawnInTheFrontView()
    {
        string folder = NewModel();
        DrawingHandler dh = new DrawingHandler();
        Drawing drawing = dh.GetActiveDrawing();
        new GridDimCommand(dh).DoIt(drawing, true);
        new Tekla.Structures.Model.Model().CommitChanges();
        XElement view = XDocument.Load(Path.Combine(folder, "model.xml")).Descendants("view").First();
        Assert.Contains(view.Elements("object"), o => (string)o.Attribute("type") == "StraightDimensionSet");
    }
}
