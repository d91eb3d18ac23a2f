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
    // A beam along X, 6000 long, shown in a front view (view Z toward -Y); it is drawn as drawing part 11.
    private const string Beam =
        "<profile name=\"HEA200\" height=\"190\" width=\"200\"/>" +
        "<object type=\"Beam\" id=\"1\" Profile=\"HEA200\" StartPoint=\"{0}\" EndPoint=\"{1}\"/>";

    // Three bolts through the web at 1000, 1500 and 2000, and a cut through the web at 3000.
    private const string Holes =
        "<object type=\"BoltArray\" id=\"2\" PartToBoltTo=\"1\"><point value=\"1000 0 50\"/><point value=\"1500 0 50\"/><point value=\"2000 0 50\"/></object>" +
        "<object type=\"Beam\" id=\"3\" Profile=\"D30\" StartPoint=\"3000 -300 0\" EndPoint=\"3000 300 0\"/>" +
        "<object type=\"BooleanPart\" id=\"4\" Father=\"1\" OperativePart=\"3\"/>";

    private const string Drawing =
        "<drawing type=\"AssemblyDrawing\" id=\"9\" Name=\"A1\" active=\"true\">" +
        "<view type=\"View\" id=\"10\" Name=\"front\" DisplayCoordinateSystem.AxisY=\"0 0 1\">" +
        "<object type=\"Part\" id=\"11\" ModelIdentifier.ID=\"1\"/></view></drawing>";

    private static string NewModel(string content, string dimensionSettings = null)
    {
        string folder = Path.Combine(Path.GetTempPath(), "dim046-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(folder, "attributes"));
        File.WriteAllText(Path.Combine(folder, "model.xml"), "<model name=\"T\">" + content + Drawing + "</model>");
        if (dimensionSettings != null)
            File.WriteAllText(Path.Combine(folder, "attributes", "holes.dim"), dimensionSettings);
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        return folder;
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
    [InlineData("0 0 0", "6000 0 0")]
    [InlineData("6000 0 0", "0 0 0")]
    public void HolesAndCutsGiveTheChainOfSpacingsAlongTheProfile(string start, string end)
    {
        NewModel(string.Format(Beam, start, end) + Holes, "Text.Font.Height=3.5\n");

        Text text = Dimension().Single();

        Assert.Equal("1000 + (2 x 500) + 1000 + 3000 ( 6000", text.TextString);
        Assert.Equal(new Point(3000, 400, 0), text.InsertionPoint);
        Assert.Equal(3.5, text.Attributes.Font.Height);
        Assert.Equal("AlongLineOrWithLeaderLineAndParentObjectAlongPartPlacing", text.Attributes.PreferredPlacing.Name);
    }

    [Fact]
    public void WithoutHolesOrSettingsFileTheProfileLengthIsWrittenInDefaultText()
    {
        NewModel(string.Format(Beam, "0 0 0", "6000 0 0"));

        Text text = Dimension(d => d.FontSize = "not a number").Single();

        Assert.Equal("6000", text.TextString);
        Assert.Equal(2.5, text.Attributes.Font.Height);
    }
}
