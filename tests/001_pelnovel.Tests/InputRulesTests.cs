using System.Collections.Generic;
using pelnovel;
using Xunit;

public class InputRulesTests
{
    [Fact]
    public void CompareCountsValuesWithinToleranceAsEqual()
    {
        Assert.True(Compare.EQ(100.0, 100.0005));
        Assert.False(Compare.GT(100.0005, 100.0));
        Assert.True(Compare.GE(99.9995, 100.0));
        Assert.True(Compare.LT(99.99, 100.0));
        Assert.False(Compare.NZ(-0.0004));
    }

    [Fact]
    public void ListsParseWithSeparatorsRepeatsAndBadItems()
    {
        List<double> values = null;
        Assert.Equal(3, Input.ParseFloatList("2.6;0  15 x", ref values));
        Assert.Equal(new[] { 2.6, 0, 15 }, values);

        Assert.Equal(4, Input.ParseDistanceList("150 2*100 900", ref values));
        Assert.Equal(new[] { 150.0, 100, 100, 900 }, values);

        List<int> ints = new List<int> { 7 };
        Input.ParseIntList("1 2.5 3", ref ints);
        Assert.Equal(new[] { 1, 3 }, ints);
    }

    [Fact]
    public void DefReplacesOnlyUnsetValues()
    {
        double unset = Constants.DEF, set = 0.0;
        string text = Constants.DEF_STR;
        Assert.True(Input.Def(ref unset, 50.0));
        Assert.False(Input.Def(ref set, 50.0));
        Input.Def(ref text, "M16");
        Assert.Equal(new object[] { 50.0, 0.0, "M16" }, new object[] { unset, set, text });
    }
}
