using System.Collections.Generic;
using ElmeVo;

/// <summary>
/// The stirrup dimensions per bar diameter from the dialog: the outer leg (type A), the inner leg
/// (type B), the corner bar size (type C), the one corner leg for all diameters (type D) and the
/// bending radius.
/// </summary>
internal class StirrupTable
{
    /// <summary>The bar diameters the dialog gives values for.</summary>
    private static readonly double[] Diameters = { 6d, 8d, 10d, 12d, 14d, 16d, 20d, 25d, 32d, 40d };

    public Dictionary<double, double> OuterLegs;
    public Dictionary<double, double> InnerLegs;
    public Dictionary<double, double> CornerSizes;
    public double? CornerLeg;
    public Dictionary<double, double> BendingRadii;

    public StirrupTable(Dictionary<double, double> typeA, Dictionary<double, double> typeB, Dictionary<double, double> typeC, double? typeD, Dictionary<double, double> bendingRadii)
    {
        OuterLegs = typeA;
        InnerLegs = typeB;
        CornerSizes = typeC;
        CornerLeg = typeD;
        BendingRadii = bendingRadii;
    }

    /// <summary>A table with every diameter the dialog knows, each at 0.</summary>
    public static Dictionary<double, double> CreateDiameterTable()
    {
        Dictionary<double, double> table = new Dictionary<double, double>();
        foreach (double diameter in Diameters)
            table[diameter] = 0d;
        return table;
    }

    /// <summary>
    /// Values the dialog left unset: the legs take the anchorage length of the diameter, the corner
    /// bar twice that, the radius the hook length of the diameter.
    /// </summary>
    public void Validate(ElmeVoPlugin plugin, WallRebarInput input)
    {
        foreach (double diameter in Diameters)
        {
            if (plugin.IsDefaultValue(OuterLegs[diameter]))
                OuterLegs[diameter] = input.ComputeBarLength(diameter);
            if (plugin.IsDefaultValue(InnerLegs[diameter]))
                InnerLegs[diameter] = input.ComputeBarLength(diameter);
            if (plugin.IsDefaultValue(CornerSizes[diameter]))
                CornerSizes[diameter] = 2d * input.ComputeBarLength(diameter);
            if (plugin.IsDefaultValue(BendingRadii[diameter]))
                BendingRadii[diameter] = input.CalculateHookLength(diameter);
        }
    }
}
