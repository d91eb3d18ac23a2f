/// <summary>
/// Three internal setting enums; Variant runs 0 to 3 with the invisible forms after the visible
/// ones, while SettingCode and Flavor mark a missing value with Unset = 999, well outside their
/// used values.
/// </summary>
internal enum Variant
{
    SCH_PRIMARY = 0,
    SCH_SECONDARY = 1,
    SCH_PRIMARY_INVISIBLE = 2,
    SCH_SECONDARY_INVISIBLE = 3
}

internal enum SettingCode
{
    Code0 = 0,
    Code1 = 1,
    Code2 = 2,
    Code3 = 3,
    Code4 = 4,
    Code5 = 5,
    Code6 = 6,
    Code7 = 7,
    Code8 = 8,
    Code9 = 9,
    Code10 = 10,
    Code11 = 11,
    Code12 = 12,
    Code13 = 13,
    Code14 = 14,
    Code15 = 15,
    Code16 = 16,
    Code17 = 17,
    Code18 = 18,
    Code19 = 19,
    Code20 = 20,
    Code21 = 21,
    Code22 = 22,
    Code23 = 23,
    Code24 = 24,
    Code25 = 25,
    Code26 = 26,
    Code27 = 27,
    Unset = 999
}

internal enum Flavor
{
    Primary = 0,
    Secondary = 1,
    Unset = 999
}
