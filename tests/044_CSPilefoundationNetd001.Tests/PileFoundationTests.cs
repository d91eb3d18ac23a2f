using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using CS_Pile_foundation_Net_d001;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Plugins;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PileFoundationTests
{
    /// <summary>Runs the job behind the licence check on a fresh copy of model.xml; returns the committed model.</summary>
    private static XElement Pile(int primary, Point position, Action<StructuresData> set)
    {
        string folder = Path.Combine(Path.GetTempPath(), "044_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"), Path.Combine(folder, "model.xml"));
        Environment.SetEnvironmentVariable("MODEL_FOLDER", folder);
        // Fields the dialog left empty, as the runner hands them in.
        var data = new StructuresData();
        foreach (FieldInfo field in typeof(StructuresData).GetFields())
            field.SetValue(data, field.FieldType == typeof(string) ? (object)"" : field.FieldType == typeof(int) ? (object)int.MinValue : (double)int.MinValue);
        set(data);
        var plugin = new CsNetD001PileFoundation(data) { Primary = new Identifier(primary), Positions = new List<Point> { position } };
        plugin.CreatePile();
        new Tekla.Structures.Model.Model().CommitChanges();
        return XDocument.Load(Path.Combine(folder, "model.xml")).Root;
    }

    private static XElement Object(XElement model, string type)
    {
        return model.Elements("object").Single(e => (string)e.Attribute("type") == type);
    }

    private static string Uda(XElement o, string name)
    {
        return (string)o.Elements("uda").Single(u => (string)u.Attribute("name") == name).Attribute("value");
    }

    [Fact]
    public void PileUnderFoundationBeamIsCutInWithItsAttributesAndLayoutPoint()
    {
        XElement model = Pile(1, new Point(1500, 0, 400), d =>
        {
            d.pileProfile = "D400"; d.pileMaterial = "C25/30"; d.pileName = "PILE"; d.pileGroup = 5;
            d.pilePrefAsmb = "P"; d.pileStartAsmb = 2; d.pilePrefPart = "p"; d.pileStartPart = 3; d.pileCUType = 0;
            d.height = 2700; d.dowelHeight = 200; d.inColumnHeight = 20; d.cutOutCB = 0; d.fsMax = 500;
            d.comment1 = "A1"; d.udaProperty = "USER_FIELD_1"; d.udaText = "x";
            d.layoutPoint = 1; d.layoutPointSettings = "standard";
        });

        XElement pile = model.Elements("object").Single(e => (string)e.Attribute("Name") == "PILE");
        Assert.Equal("1500 0 -180", (string)pile.Attribute("StartPoint"));
        Assert.Equal("1500 0 -2700", (string)pile.Attribute("EndPoint"));
        Assert.Equal(new[] { "D400", "C25/30", "5", "P", "2", "p", "3", "CAST_IN_PLACE" },
            new[] { "Profile", "Material", "Class", "AssemblyNumber.Prefix", "AssemblyNumber.StartNumber", "PartNumber.Prefix", "PartNumber.StartNumber", "CastUnitType" }
                .Select(a => (string)pile.Attribute(a)));
        Assert.Equal(new[] { "A1", "200", "20", "500", "x", "-180" },
            new[] { "CN_REAL_OBRAZ", "CN_DOWEL_H", "CN_INCOL_H", "CN_F_S_MAX", "USER_FIELD_1", "RAWBP" }.Select(n => Uda(pile, n)));
        Assert.Equal("1500 0 -380", (string)Object(model, "CutPlane").Attribute("Plane.Origin"));
        Assert.Equal("1", (string)Object(model, "BooleanPart").Attribute("Father"));
        XElement layout = Object(model, "Component");
        Assert.Equal(new[] { "cs_net_rentalin_layout_point", "-100000", "standard", "1500 0 -380" },
            new[] { (string)layout.Attribute("Name"), (string)layout.Attribute("Number"), (string)layout.Attribute("attributes"), (string)layout.Element("input").Attribute("value") });
        // The helper parts that read the defaults and the global points are gone again.
        Assert.DoesNotContain(model.Elements("object"), e => (string)e.Attribute("Profile") == "BOX50X50X20");
    }

    [Fact]
    public void EmptyFieldsUnderAPlateTakeTheDefaultsAndNeitherCutNorLayoutPoint()
    {
        XElement model = Pile(2, new Point(11000, 1000, 300), d => { });

        XElement pile = model.Elements("object").Single(e => (string)e.Attribute("Class") == "2");
        Assert.Equal(new[] { "11000 1000 -80", "11000 1000 -2700", "C30/37", "D400" },
            new[] { "StartPoint", "EndPoint", "Material", "Profile" }.Select(a => (string)pile.Attribute(a)));
        Assert.DoesNotContain(model.Elements("object"), e => (string)e.Attribute("type") == "BooleanPart" || (string)e.Attribute("type") == "Component");
        Assert.DoesNotContain(pile.Elements("uda"), u => (string)u.Attribute("name") == "CN_F_S_MAX");
    }

    [Fact]
    public void PolybeamPileStandsOnTheNearestSideWithOverlengthAndRoundedLength()
    {
        XElement model = Pile(3, new Point(22000, 100, 400), d => { d.pileName = "PILE"; d.xoffset = 100; d.overlength = 300; d.columnRound = 50; d.cutOutCB = 0; });

        XElement pile = model.Elements("object").Single(e => (string)e.Attribute("Name") == "PILE");
        // Top: footing bottom -400 + 20 + overlength 300, raised 30 so the length 2650 is a multiple of 50.
        Assert.Equal("22100 0 -50", (string)pile.Attribute("StartPoint"));
        Assert.Equal("3", (string)Object(model, "BooleanPart").Attribute("Father"));
    }
}
