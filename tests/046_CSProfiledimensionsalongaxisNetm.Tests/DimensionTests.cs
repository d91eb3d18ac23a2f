using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CS_Profile_dimensions_along_axis_Net_m046;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DimensionTests
{
    /// <summary>A copy of the sample model (and its dimension settings "holes") in a new model folder.</summary>
    private static void NewModel(Func<XDocument, XDocument> change = null, bool settings = true)
    {
        string folder = Path.Combine(Path.GetTempPath(), "dim046-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(folder, "attributes"));
        string sample = AppDomain.CurrentDomain.BaseDirectory;
        XDocument model = XDocument.Load(Path.Combine(sample, "model.xml"));
        (change == null ? model : change(model)).Save(Path.Combine(folder, "model.xml"));
        if (settings)
            File.Copy(Path.Combine(sample, "attributes", "holes.dim"), Path.Combine(folder, "attributes", "holes.dim"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
    }

    /// <summary>Dimensions the drawing part of the view as a user of the library does, and returns the texts of the view.</summary>
    private static Text[] Dimension(Action<DimensionHolesAlongProfile> settings = null)
    {
        View view = (View)new DrawingHandler().GetActiveDrawing().GetSheet().GetViews().Cast<object>().Single();
        var dimension = new DimensionHolesAlongProfile
        {
            View = view,
            ProfilePart = view.GetObjects().Cast<object>().OfType<Part>().Single(),
            TextPositionPoint = new Point(3000, 400, 0),
            DimensionSettingName = "holes",
            HoleOrientationType = 2, HoleUniqueDistanceType = 1, CombineEqualDimensionsType = 1, DimensionRelatedType = 1, TextFormat = 1,
        };
        settings?.Invoke(dimension);
        dimension.DoIt();
        return view.GetObjects().Cast<object>().OfType<Text>().ToArray();
    }

    // A beam drawn from right to left gives its spacings reversed, so the chain reads left to right the same.
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void HolesAndCutsGiveTheChainOfSpacingsAlongTheProfile(bool rightToLeft)
    {
        NewModel(model => rightToLeft ? XDocument.Parse(model.ToString().Replace("StartPoint=\"0 0 0\" EndPoint=\"6000 0 0\"", "StartPoint=\"6000 0 0\" EndPoint=\"0 0 0\"")) : model);

        Text text = Dimension().Single();

        Assert.Equal("1000 + (2 x 500) + 1000 + 3000 ( 6000", text.TextString);
        Assert.Equal(new Point(3000, 400, 0), text.InsertionPoint);
        Assert.Equal(3.5, text.Attributes.Font.Height);
        Assert.Equal("AlongLineOrWithLeaderLineAndParentObjectAlongPartPlacing", text.Attributes.PreferredPlacing.Name);
    }

    [Fact]
    public void WithoutHolesOrSettingsFileTheProfileLengthIsWrittenInDefaultText()
    {
        NewModel(model => { model.Root.Elements("object").Where(o => (string)o.Attribute("id") != "1").Remove(); return model; }, settings: false);

        Text text = Dimension(d => d.FontSize = "not a number").Single();

        Assert.Equal("6000", text.TextString);
        Assert.Equal(2.5, text.Attributes.Font.Height);
    }
}
