/*
 * Orders Beam objects for a sort by a ranked list of criteria held in the static criteriumOrder,
 * which every instance shares and which must be filled before Compare runs. Compare walks that
 * list from the front, and the first criterion whose two values differ decides the order. The last
 * criterion always returns its own result, even when the values are equal. Each value is passed to
 * one of three helpers, for integers, doubles or strings, which gives the ascending result and
 * flips its sign when the criterion is descending. Unknown criteria and unresolved user-defined
 * attributes end the comparison as equal.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Datatype;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;

using BranoTec;

namespace BranoTec
{
    //property comparer class for multiple criteria
    public class PropertyComparer : IComparer<Beam>
    {
        //criterium order
        public static List<ListItem> criteriumOrder;

        //compare
        public int Compare(Beam x, Beam y)
        {
            //loop over list
            int criterium = 0;
            // The loop advances only through the break-and-increment path at its bottom, so each
            // criterion is looked at once and in list order. An empty list skips the loop and
            // returns 0, which treats all beams as equal; a null list throws when Count is read.
            while (criterium < criteriumOrder.Count)
            {
                #region compare
                //switch criterium enum
                switch (criteriumOrder[criterium].type)
                {
                    #region string
                    case ListItem.ItemType.PROFILE:
                        // Every case follows the same rule. If the values differ, or this is the
                        // last criterion, the helper's result is returned. Otherwise break leaves
                        // only the switch, not the loop, and the next criterion breaks the tie. On
                        // the last criterion with equal strings, CompareOrdinal returns 0 anyway.
                        if (criterium == criteriumOrder.Count - 1 || x.properties.Profile != y.properties.Profile)
                            return nonNumericComparison(x.properties.Profile, y.properties.Profile, criteriumOrder[criterium].ascending);
                        else
                            break;
                    case ListItem.ItemType.PART_POS:
                        if (criterium == criteriumOrder.Count - 1 || x.properties.Part_pos != y.properties.Part_pos)
                            return nonNumericComparison(x.properties.Part_pos, y.properties.Part_pos, criteriumOrder[criterium].ascending);
                        else
                            break;
                    case ListItem.ItemType.ASS_POS:
                        if (criterium == criteriumOrder.Count - 1 || x.properties.Assembly_pos != y.properties.Assembly_pos)
                            return nonNumericComparison(x.properties.Assembly_pos, y.properties.Assembly_pos, criteriumOrder[criterium].ascending);
                        else
                            break;
                    case ListItem.ItemType.FINISH:
                        if (criterium == criteriumOrder.Count - 1 || x.properties.Finish != y.properties.Finish)
                            return nonNumericComparison(x.properties.Finish, y.properties.Finish, criteriumOrder[criterium].ascending);
                        else
                            break;
                    case ListItem.ItemType.NAME:
                        if (criterium == criteriumOrder.Count - 1 || x.properties.Name != y.properties.Name)
                            return nonNumericComparison(x.properties.Name, y.properties.Name, criteriumOrder[criterium].ascending);
                        else
                            break;
                    case ListItem.ItemType.CLASS_ATTR:
                        if (criterium == criteriumOrder.Count - 1 || x.properties.Class_Attr != y.properties.Class_Attr)
                            return nonNumericComparison(x.properties.Class_Attr, y.properties.Class_Attr, criteriumOrder[criterium].ascending);
                        else
                            break;
                    case ListItem.ItemType.MATERIAL:
                        if (criterium == criteriumOrder.Count - 1 || x.properties.Material != y.properties.Material)
                            return nonNumericComparison(x.properties.Material, y.properties.Material, criteriumOrder[criterium].ascending);
                        else
                            break;
                    #endregion

                    #region int
                    // The count comes from the beam's own Number, not from its properties, and the
                    // *_SUM cases below multiply by that same Number.
                    case ListItem.ItemType.AMOUNT:
                        if (criterium == criteriumOrder.Count - 1 || x.Number != y.Number)
                            return numericComparison(x.Number, y.Number, criteriumOrder[criterium].ascending);
                        else
                            break;
                    case ListItem.ItemType.HAS_CUTS:
                        // The cut and hole flags are passed to the integer helper, so a larger
                        // stored value ranks after a smaller one when ascending.
                        if (criterium == criteriumOrder.Count - 1 || x.properties.hasCuts != y.properties.hasCuts)
                            return numericComparison(x.properties.hasCuts, y.properties.hasCuts, criteriumOrder[criterium].ascending);
                        else
                            break;
                    case ListItem.ItemType.HAS_HOLES:
                        if (criterium == criteriumOrder.Count - 1 || x.properties.hasHoles != y.properties.hasHoles)
                            return numericComparison(x.properties.hasHoles, y.properties.hasHoles, criteriumOrder[criterium].ascending);
                        else
                            break;
                    #endregion

                    #region double
                    // Double criteria are tested with exact != before the helper, so values that
                    // differ only by rounding still count as different and decide the order.
                    case ListItem.ItemType.FACE_AREA_GROSS:
                        if (criterium == criteriumOrder.Count - 1 || x.properties.faceAreaGross != y.properties.faceAreaGross)
                            return doubleComparison(x.properties.faceAreaGross, y.properties.faceAreaGross, criteriumOrder[criterium].ascending);
                        else
                            break;
                    case ListItem.ItemType.FACE_AREA_GROSS_SUM:
                        // The totals are worked out before the test, so the order depends on the
                        // whole quantity and not on one piece. For example, 2.5 times 4 and 5
                        // times 2 both give 10, tie, and fall through to the next criterion.
                        double xFaceAreaGrossSum = x.properties.faceAreaGross*x.Number;
                        double yFaceAreaGrossSum = y.properties.faceAreaGross*y.Number;
                        if (criterium == criteriumOrder.Count - 1 || xFaceAreaGrossSum != yFaceAreaGrossSum)
                            return doubleComparison(xFaceAreaGrossSum, yFaceAreaGrossSum, criteriumOrder[criterium].ascending);
                        else
                            break;
                    case ListItem.ItemType.FACE_AREA_NETTO:
                        if (criterium == criteriumOrder.Count - 1 || x.properties.faceAreaNett != y.properties.faceAreaNett)
                            return doubleComparison(x.properties.faceAreaNett, y.properties.faceAreaNett, criteriumOrder[criterium].ascending);
                        else
                            break;
                    case ListItem.ItemType.FACE_AREA_NETTO_SUM:
                        // Same totalling as the gross area case above, applied to the net face
                        // area.
                        double xFaceAreaNetSum = x.properties.faceAreaNett * x.Number;
                        double yFaceAreaNetSum = y.properties.faceAreaNett * y.Number;
                        if (criterium == criteriumOrder.Count - 1 || xFaceAreaNetSum != yFaceAreaNetSum)
                            return doubleComparison(xFaceAreaNetSum, yFaceAreaNetSum, criteriumOrder[criterium].ascending);
                        else
                            break;
                    case ListItem.ItemType.LENGTH_GROSS:
                        if (criterium == criteriumOrder.Count - 1 || x.properties.LengthBruto != y.properties.LengthBruto)
                            return doubleComparison(x.properties.LengthBruto, y.properties.LengthBruto, criteriumOrder[criterium].ascending);
                        else
                            break;
                    case ListItem.ItemType.LENGTH_GROSS_SUM:
                        // The total length is the gross length per piece times Number, so a
                        // shorter beam with a larger count can rank after a longer single beam.
                        double xLengthGrossSum = x.properties.LengthBruto * x.Number;
                        double yLengthGrossSum = y.properties.LengthBruto * y.Number;
                        if (criterium == criteriumOrder.Count - 1 || xLengthGrossSum != yLengthGrossSum)
                            return doubleComparison(xLengthGrossSum, yLengthGrossSum, criteriumOrder[criterium].ascending);
                        else
                            break;
                    case ListItem.ItemType.LENGTH_NETTO:
                        if (criterium == criteriumOrder.Count - 1 || x.properties.LengthNetto != y.properties.LengthNetto)
                            return doubleComparison(x.properties.LengthNetto, y.properties.LengthNetto, criteriumOrder[criterium].ascending);
                        else
                            break;
                    case ListItem.ItemType.LENGTH_NETTO_SUM:
                        double xLengthNetSum = x.properties.LengthNetto * x.Number;
                        double yLengthNetSum = y.properties.LengthNetto * y.Number;
                        if (criterium == criteriumOrder.Count - 1 || xLengthNetSum != yLengthNetSum)
                            return doubleComparison(xLengthNetSum, yLengthNetSum, criteriumOrder[criterium].ascending);
                        else
                            break;
                    case ListItem.ItemType.SURFACE:
                        if (criterium == criteriumOrder.Count - 1 || x.properties.Surface != y.properties.Surface)
                            return doubleComparison(x.properties.Surface, y.properties.Surface, criteriumOrder[criterium].ascending);
                        else
                            break;
                    case ListItem.ItemType.SURFACE_SUM:
                        // Surface, volume and weight totals follow the same multiply-then-compare
                        // pattern as the area and length totals.
                        double xSurfaceSum = x.properties.Surface * x.Number;
                        double ySurfaceSum = y.properties.Surface * y.Number;
                        if (criterium == criteriumOrder.Count - 1 || xSurfaceSum != ySurfaceSum)
                            return doubleComparison(xSurfaceSum, ySurfaceSum, criteriumOrder[criterium].ascending);
                        else
                            break;
                    case ListItem.ItemType.VOLUME:
                        if (criterium == criteriumOrder.Count - 1 || x.properties.Volume != y.properties.Volume)
                            return doubleComparison(x.properties.Volume, y.properties.Volume, criteriumOrder[criterium].ascending);
                        else
                            break;
                    case ListItem.ItemType.VOLUME_SUM:
                        double xVolumeSum = x.properties.Volume * x.Number;
                        double yVolumeSum = y.properties.Volume * y.Number;
                        if (criterium == criteriumOrder.Count - 1 || xVolumeSum != yVolumeSum)
                            return doubleComparison(xVolumeSum, yVolumeSum, criteriumOrder[criterium].ascending);
                        else
                            break;
                    case ListItem.ItemType.WEIGHT:
                        if (criterium == criteriumOrder.Count - 1 || x.properties.Weight != y.properties.Weight)
                            return doubleComparison(x.properties.Weight, y.properties.Weight, criteriumOrder[criterium].ascending);
                        else
                            break;
                    case ListItem.ItemType.WEIGHT_SUM:
                        double xWeightSum = x.properties.Weight * x.Number;
                        double yWeightSum = y.properties.Weight * y.Number;
                        if (criterium == criteriumOrder.Count - 1 || xWeightSum != yWeightSum)
                            return doubleComparison(xWeightSum, yWeightSum, criteriumOrder[criterium].ascending);
                        else
                            break;
                    #endregion

                    #region user defined
                    case ListItem.ItemType.USER_DEFINED:
                        // A user-defined criterion is looked up by its name in
                        // Beam.userAttributeTypes. If the name is missing, 0 is returned at once,
                        // so the criteria after it are never consulted.
                        if (!Beam.userAttributeTypes.ContainsKey(criteriumOrder[criterium].name))
                            return 0;
                        
                        // The registered type picks both how the attribute is read from the part
                        // and which helper compares it. Only double, int and string are handled.
                        if (Beam.userAttributeTypes[criteriumOrder[criterium].name] == typeof(double))
                        {
                            // Both values start at 0. The boolean that GetUserProperty returns is
                            // not used, so the comparison uses whatever the ref variables hold
                            // after the calls.
                            double xValueUserD = 0;
                            double yValueUserD = 0;

                            x.part.GetUserProperty(criteriumOrder[criterium].name, ref xValueUserD);
                            y.part.GetUserProperty(criteriumOrder[criterium].name, ref yValueUserD);

                            if (criterium == criteriumOrder.Count - 1 || xValueUserD != yValueUserD)
                                return doubleComparison(xValueUserD, yValueUserD, criteriumOrder[criterium].ascending);
                            else
                                break;
                        }
                        else if (Beam.userAttributeTypes[criteriumOrder[criterium].name] == typeof(int))
                        {
                            // Same read-and-compare steps as the double branch, with ints passed
                            // to the integer helper.
                            int xValueUserI = 0;
                            int yValueUserI = 0;

                            x.part.GetUserProperty(criteriumOrder[criterium].name, ref xValueUserI);
                            y.part.GetUserProperty(criteriumOrder[criterium].name, ref yValueUserI);

                            if (criterium == criteriumOrder.Count - 1 || xValueUserI != yValueUserI)
                                return numericComparison(xValueUserI, yValueUserI, criteriumOrder[criterium].ascending);
                            else
                                break;
                        }
                        else if (Beam.userAttributeTypes[criteriumOrder[criterium].name] == typeof(string))
                        {
                            // String attributes start as empty strings before the read and are
                            // then compared ordinally, like the built-in text criteria.
                            string xValueUserS = "";
                            string yValueUserS = "";

                            x.part.GetUserProperty(criteriumOrder[criterium].name, ref xValueUserS);
                            y.part.GetUserProperty(criteriumOrder[criterium].name, ref yValueUserS);

                            if (criterium == criteriumOrder.Count - 1 || xValueUserS != yValueUserS)
                                return nonNumericComparison(xValueUserS, yValueUserS, criteriumOrder[criterium].ascending);
                            else
                                break;
                        }
                        // Reached when the registered type is not double, int or string. The beams
                        // are treated as equal and later criteria are skipped.
                        return 0;
                    #endregion
                    // An item type with no case here also ends the comparison as equal, whatever
                    // criteria follow it.
                    default:
                        return 0;
                }
                #endregion

                //jump to next one
                criterium++;
            }

            // The last criterion always returns, so this line is reached only when criteriumOrder
            // has no entries.
            return 0;
        }

        //compare int numbers
        private int numericComparison(int x, int y, bool ascending)
        {
            // The do-while body runs exactly once because of the break, so the result is just a
            // three-way sign of the two values.
            int comp = 0;
            do
            {
                int xValue = x;
                int yValue = y;
                // Maps the pair to -1, 0 or 1. For example, 3 against 5 gives -1, and a descending
                // criterion turns that into 1, putting the 5 first.
                comp = xValue == yValue ? 0 : (xValue>yValue ? 1 : -1 );
                break;
            } while (true);
            
            if (ascending)
                return comp;

            // Negating -1, 0 or 1 cannot overflow, so descending is simply the mirror of
            // ascending.
            return comp * (-1);
        }

        //compare doubles
        private int doubleComparison(double x, double y, bool ascending)
        {
            // Same single-pass pattern as the integer helper, applied to doubles.
            int comp = 0;
            do{
                double xValue = x;
                double yValue = y;
                // Equality is exact, so 0.1+0.2 against 0.3 gives 1 rather than 0. If either side
                // is NaN, both == and > are false, so the result is -1 whichever side holds it.
                comp = xValue == yValue ? 0 : (xValue>yValue ? 1 : -1 );
                break;
            }while(true);
            
            // Descending flips the sign. For example, a weight of 12.5 against 8.0 gives 1
            // ascending and -1 descending.
            if (ascending)
                return comp;
            
            return comp * (-1);
        }

        //compare strings
        private int nonNumericComparison(string x, string y, bool ascending)
        {
            // CompareOrdinal compares UTF-16 code units, so case matters: "B" sorts before "a",
            // and "10" before "9". A null string sorts before any non-null one. The result can be
            // any signed difference, not just -1, 0 or 1, but negating it still reverses the order
            // for descending.
            if (ascending)
                return string.CompareOrdinal(x, y);
            else
                return string.CompareOrdinal(x, y) * (-1);
        }
    }
}
