/// <summary>
/// Holds named compile-time values (ints, doubles, strings and bools) and two four-value enums used
/// elsewhere. Each const is copied into the code that uses it at compile time, so a change here
/// takes effect only after that code is rebuilt.
/// </summary>
internal static class Constants
{
    public const string Setting01 = "Steel_Undefined";
    public const string Setting02 = "";
    public const string Setting03 = "99";
    public const string Setting04 = "";
    public const string Setting05 = "P";
    public const string Setting06 = "A";
    public const int Setting07 = 0;
    public const int Setting08 = 1;
    public const int Setting09 = 0;
    public const int Setting10 = 1;
    public const int Setting11 = 1;
    public const int Setting12 = 1;
    public const int Setting13 = 0;
    public const int Setting14 = 1;
    public const int Setting15 = 2;
    public const int Setting16 = 0;
    public const int Setting17 = 1;
    public const int Setting18 = 0;
    public const int Setting19 = 1;
    public const int Setting20 = 1;
    public const int Setting21 = 0;
    public const int Setting22 = 0;
    public const int Setting23 = 1;
    public const int Setting24 = 0;
    public const int Setting25 = 1;
    public const int Setting26 = 0;
    public const int Setting27 = 1;
    public const int Setting28 = 0;
    public const int Setting29 = 1;
    public const int Setting30 = 0;
    public const int Setting31 = 1;
    public const double Setting32 = 25d;
    public const int Setting33 = 0;
    public const int Setting34 = 0;
    public const int Setting35 = 0;
    public const int Setting36 = 0;
    public const string Setting37 = "Undefined";
    /// <summary>
    /// Some settings hold digits as strings, not ints, so comparing them with a number needs a
    /// parse first, and ordinal string order puts "14" before "8".
    /// </summary>
    public const string Setting38 = "8";
    public const int Setting39 = 0;
    public const double Setting40 = 200d;
    public const int Setting41 = 10;
    public const double Setting42 = 25d;
    public const int Setting43 = 1;
    public const double Setting44 = 25d;
    public const int Setting45 = 0;
    public const double Setting46 = 60d;
    public const double Setting47 = 40d;
    public const string Setting48 = "";
    public const string Setting49 = "1";
    public const string Setting50 = "";
    public const string Setting51 = "14";
    public const string Setting52 = "";
    public const string Setting53 = "3";
    public const string Setting54 = "9";
    public const string Setting55 = "13";
    /// <summary>
    /// Setting56 to Setting60 run 0 to 4, and the later runs (61 to 67, 68 to 74, 75 to 78, 82 to
    /// 84) each restart at 0. Values from different runs therefore compare equal and can't be told
    /// apart by number alone.
    /// </summary>
    public const int Setting56 = 0;
    public const int Setting57 = 1;
    public const int Setting58 = 2;
    public const int Setting59 = 3;
    public const int Setting60 = 4;
    public const int Setting61 = 0;
    public const int Setting62 = 1;
    public const int Setting63 = 2;
    public const int Setting64 = 3;
    public const int Setting65 = 4;
    public const int Setting66 = 5;
    public const int Setting67 = 6;
    public const int Setting68 = 0;
    public const int Setting69 = 1;
    public const int Setting70 = 2;
    public const int Setting71 = 3;
    public const int Setting72 = 4;
    public const int Setting73 = 5;
    public const int Setting74 = 6;
    public const int Setting75 = 0;
    public const int Setting76 = 1;
    public const int Setting77 = 2;
    public const int Setting78 = 3;
    public const bool Setting79 = true;
    public const bool Setting80 = false;
    public const double Setting81 = 0.2;
    public const int Setting82 = 0;
    public const int Setting83 = 1;
    public const int Setting84 = 2;

    /// <summary>
    /// Backed by int with explicit values 0 to 3, so casting 2 gives ThirdValue; casting any other
    /// int also compiles but names no member.
    /// </summary>
    public enum FirstEnum : int
    {
        FirstValue = 0,
        SecondValue = 1,
        ThirdValue = 2,
        FourthValue = 3,
    }

    /// <summary>
    /// The alias names add no new values, since each equals one of the four options. Bottom_Fix,
    /// BottomPrimary, Left and FirstOption are all 0, so ToString on such a value may return any of
    /// the names that share it.
    /// </summary>
    public enum SecondEnum : int
    {
        FirstOption = 0,
        SecondOption = 1,
        ThirdOption = 2,
        FourthOption = 3,
        // The names the callers give these four values: the layer and direction of a bar group,
        // the same layer's hook set, and the placing sides.
        BottomPrimary = FirstOption, BottomSecondary = SecondOption, TopPrimary = ThirdOption, TopSecondary = FourthOption,
        Bottom_Fix = BottomPrimary, Bottom_Fix_End = BottomSecondary, Top_Fix = TopPrimary, Top_Fix_End = TopSecondary,
        Left = FirstOption, Right = SecondOption, LowerLeft = ThirdOption, LowerRight = FourthOption,
    }
}
