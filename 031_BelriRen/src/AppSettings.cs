/*
 * Keeps 56 user options in static fields and moves them to and from a small XML file kept in a
 * folder derived from the per-user configuration path. Load walks the file, maps each attribute
 * name through GetAttributeIndexes to a case in one switch, parses the value into one property,
 * and uses that option's default when parsing fails. Save writes every option back under the same
 * names and in the same order. ResetToDefaults puts the in-memory values back to their initial
 * values without touching the file. Load and Save both switch the thread to the invariant culture
 * while parsing or formatting, so numbers and booleans survive a round trip.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Windows.Forms;
using System.Configuration;

/// <summary>
/// Everything is static, so the whole process shares one copy of each option, and whatever a
/// property holds when Save runs is what lands in the file. There is no constructor; the starting
/// values come from the field initializers below, which run when the class is first used.
/// </summary>
static class AppSettings
{
    //properties
    public static int IntOption01
    {
        get { return warning_confirm_assembly_phase_and_sub_assembly_phase; }
        set { warning_confirm_assembly_phase_and_sub_assembly_phase = value; }
    }
    /// <summary>
    /// IntOption01 defaults to 1170 and IntOption02 to 500, each through its own constant, and
    /// IntOption03 defaults to 0. These three are the only int options outside the two default
    /// groups.
    /// </summary>
    public static int IntOption02
    {
        get { return warning_overwrite; }
        set { warning_overwrite = value; }
    }
    public static int IntOption03
    {
        get { return warningLocalX; }
        set { warningLocalX = value; }
    }
    /// <summary>
    /// The bool options are spread across the attribute table: BoolOption01 to BoolOption03 are
    /// indexes 3 to 5, BoolOption04 is index 6, and BoolOption05 is the very last index, 55. Adding
    /// or moving an option therefore means keeping its property, its table entry, its Load case,
    /// its Save line and its reset line in step.
    /// </summary>
    public static bool BoolOption01
    {
        get { return boolShowSequenceButton; }
        set { boolShowSequenceButton = value; }
    }
    public static bool BoolOption02
    {
        get { return boolShowDateTime; }
        set { boolShowDateTime = value; }
    }
    public static bool BoolOption03
    {
        get { return boolShowPaintData; }
        set { boolShowPaintData = value; }
    }
    /// <summary>
    /// BoolOption04 and BoolOption05 differ from the first three bool options only in that their
    /// attribute names come from StringResourceCache rather than from string literals.
    /// </summary>
    public static bool BoolOption04
    {
        get { return boolOption04; }
        set { boolOption04 = value; }
    }
    public static bool BoolOption05
    {
        get { return boolOption05; }
        set { boolOption05 = value; }
    }
    /// <summary>
    /// IntOption04 through IntOption26, 23 options, default to DefaultGroupOneValue, 49. In the
    /// attribute table each one sits at its property number plus three, so IntOption04 is index 7
    /// and IntOption26 is index 29.
    /// </summary>
    public static int IntOption04
    {
        get { return intOption04; }
        set { intOption04 = value; }
    }
    public static int IntOption05
    {
        get { return intOption05; }
        set { intOption05 = value; }
    }
    public static int IntOption06
    {
        get { return intOption06; }
        set { intOption06 = value; }
    }
    public static int IntOption07
    {
        get { return intOption07; }
        set { intOption07 = value; }
    }
    public static int IntOption08
    {
        get { return intOption08; }
        set { intOption08 = value; }
    }
    public static int IntOption09
    {
        get { return intOption09; }
        set { intOption09 = value; }
    }
    public static int IntOption10
    {
        get { return intOption10; }
        set { intOption10 = value; }
    }
    public static int IntOption11
    {
        get { return intOption11; }
        set { intOption11 = value; }
    }
    public static int IntOption12
    {
        get { return intOption12; }
        set { intOption12 = value; }
    }
    /// <summary>
    /// Worked example of the plus-three rule: IntOption13 is read from the attribute at index 16
    /// and becomes 49 if that value does not parse.
    /// </summary>
    public static int IntOption13
    {
        get { return intOption13; }
        set { intOption13 = value; }
    }
    public static int IntOption14
    {
        get { return intOption14; }
        set { intOption14 = value; }
    }
    public static int IntOption15
    {
        get { return intOption15; }
        set { intOption15 = value; }
    }
    public static int IntOption16
    {
        get { return intOption16; }
        set { intOption16 = value; }
    }
    public static int IntOption17
    {
        get { return intOption17; }
        set { intOption17 = value; }
    }
    public static int IntOption18
    {
        get { return intOption18; }
        set { intOption18 = value; }
    }
    public static int IntOption19
    {
        get { return intOption19; }
        set { intOption19 = value; }
    }
    public static int IntOption20
    {
        get { return intOption20; }
        set { intOption20 = value; }
    }
    public static int IntOption21
    {
        get { return intOption21; }
        set { intOption21 = value; }
    }
    public static int IntOption22
    {
        get { return intOption22; }
        set { intOption22 = value; }
    }
    public static int IntOption23
    {
        get { return intOption23; }
        set { intOption23 = value; }
    }
    public static int IntOption24
    {
        get { return intOption24; }
        set { intOption24 = value; }
    }
    public static int IntOption25
    {
        get { return intOption25; }
        set { intOption25 = value; }
    }
    /// <summary>
    /// IntOption26 is the last option of the first group. Its field initializer, its Load fallback
    /// and its reset value all use DefaultGroupOneValue, so moving an option to the other group
    /// means changing all three.
    /// </summary>
    public static int IntOption26
    {
        get { return intOption26; }
        set { intOption26 = value; }
    }
    /// <summary>
    /// IntOption27 through IntOption51, 25 options, default to DefaultGroupTwoValue, 45, and follow
    /// the same plus-three rule: IntOption27 is index 30 and IntOption51 is index 54.
    /// </summary>
    public static int IntOption27
    {
        get { return intOption27; }
        set { intOption27 = value; }
    }
    public static int IntOption28
    {
        get { return intOption28; }
        set { intOption28 = value; }
    }
    public static int IntOption29
    {
        get { return intOption29; }
        set { intOption29 = value; }
    }
    public static int IntOption30
    {
        get { return intOption30; }
        set { intOption30 = value; }
    }
    public static int IntOption31
    {
        get { return intOption31; }
        set { intOption31 = value; }
    }
    public static int IntOption32
    {
        get { return intOption32; }
        set { intOption32 = value; }
    }
    /// <summary>
    /// IntOption33 is index 36; a value such as "60" is stored as 60, and "six" falls back to 45.
    /// </summary>
    public static int IntOption33
    {
        get { return intOption33; }
        set { intOption33 = value; }
    }
    public static int IntOption34
    {
        get { return intOption34; }
        set { intOption34 = value; }
    }
    public static int IntOption35
    {
        get { return intOption35; }
        set { intOption35 = value; }
    }
    public static int IntOption36
    {
        get { return intOption36; }
        set { intOption36 = value; }
    }
    public static int IntOption37
    {
        get { return intOption37; }
        set { intOption37 = value; }
    }
    public static int IntOption38
    {
        get { return intOption38; }
        set { intOption38 = value; }
    }
    /// <summary>
    /// Another mapping example: IntOption39 is read from the attribute at index 42 and, if that
    /// value fails to parse, becomes 45.
    /// </summary>
    public static int IntOption39
    {
        get { return intOption39; }
        set { intOption39 = value; }
    }
    public static int IntOption40
    {
        get { return intOption40; }
        set { intOption40 = value; }
    }
    public static int IntOption41
    {
        get { return intOption41; }
        set { intOption41 = value; }
    }
    public static int IntOption42
    {
        get { return intOption42; }
        set { intOption42 = value; }
    }
    public static int IntOption43
    {
        get { return intOption43; }
        set { intOption43 = value; }
    }
    public static int IntOption44
    {
        get { return intOption44; }
        set { intOption44 = value; }
    }
    public static int IntOption45
    {
        get { return intOption45; }
        set { intOption45 = value; }
    }
    public static int IntOption46
    {
        get { return intOption46; }
        set { intOption46 = value; }
    }
    public static int IntOption47
    {
        get { return intOption47; }
        set { intOption47 = value; }
    }
    public static int IntOption48
    {
        get { return intOption48; }
        set { intOption48 = value; }
    }
    public static int IntOption49
    {
        get { return intOption49; }
        set { intOption49 = value; }
    }
    public static int IntOption50
    {
        get { return intOption50; }
        set { intOption50 = value; }
    }
    /// <summary>
    /// IntOption51 is the highest-numbered int option. In both the index table and Save, its
    /// attribute comes just before BoolOption05's.
    /// </summary>
    public static int IntOption51
    {
        get { return intOption51; }
        set { intOption51 = value; }
    }

    /// <summary>
    /// Path of the per-user settings file. It is derived from the roaming-and-local exe
    /// configuration path with the exe folder's evidence suffix (such as ".exe_Url_" and the
    /// hash of the install location) removed, so the settings file sits beside the user.config
    /// folder layout rather than inside it, and is never the framework's own user.config.
    /// </summary>
    private static string configFile = Regex.Replace(ConfigurationManager.OpenExeConfiguration(
    ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath, @"(\.exe)?_[^\\/.]+(?=[\\/][^\\/]+[\\/]user\.config$)", "");

    /// <summary>
    /// These initializers name constants declared further down, which works because constants are
    /// compile-time values. A non-constant static field used in the same way would still hold 0,
    /// because static initializers run in source order.
    /// </summary>
    private static int warning_confirm_assembly_phase_and_sub_assembly_phase
        = WarningConfirmAssemblyPhaseAndSubAssemblyPhase;
    private static int warning_overwrite = WarningOverwrite;

    /// <summary>
    /// The 0 default is a bare literal that is repeated in Load's fallback and in ResetToDefaults.
    /// A new default for IntOption03 has to be written in all three places.
    /// </summary>
    private static int warningLocalX = 0;

    /// <summary>
    /// All five bool defaults are true. The same literal true is written again in each of Load's
    /// catch blocks and in ResetToDefaults, so an unreadable value and a reset both give true.
    /// </summary>
    private static bool boolShowSequenceButton = true;
    private static bool boolShowDateTime = true;
    private static bool boolShowPaintData = true;
    private static bool boolOption04 = true;
    private static bool boolOption05 = true;

    /// <summary>
    /// These values hold until Load finds a parsable attribute for the option. Load never resets an
    /// option whose attribute is missing, so such an option keeps whatever value it had before the
    /// call. That is the initializer value only if nothing set the option earlier.
    /// </summary>
    private static int intOption04 = DefaultGroupOneValue;
    private static int intOption05 = DefaultGroupOneValue;
    private static int intOption06 = DefaultGroupOneValue;
    private static int intOption07 = DefaultGroupOneValue;
    private static int intOption08 = DefaultGroupOneValue;
    private static int intOption09 = DefaultGroupOneValue;
    private static int intOption10 = DefaultGroupOneValue;
    private static int intOption11 = DefaultGroupOneValue;
    private static int intOption12 = DefaultGroupOneValue;
    private static int intOption13 = DefaultGroupOneValue;
    private static int intOption14 = DefaultGroupOneValue;
    private static int intOption15 = DefaultGroupOneValue;
    private static int intOption16 = DefaultGroupOneValue;
    private static int intOption17 = DefaultGroupOneValue;
    private static int intOption18 = DefaultGroupOneValue;
    private static int intOption19 = DefaultGroupOneValue;
    private static int intOption20 = DefaultGroupOneValue;
    private static int intOption21 = DefaultGroupOneValue;
    private static int intOption22 = DefaultGroupOneValue;
    private static int intOption23 = DefaultGroupOneValue;
    private static int intOption24 = DefaultGroupOneValue;
    private static int intOption25 = DefaultGroupOneValue;
    private static int intOption26 = DefaultGroupOneValue;

    /// <summary>
    /// The second group uses 45 instead of 49. The split at IntOption27 has to match the switch in
    /// Load, where the fallback changes from the group-one constant to the group-two constant at
    /// case 30.
    /// </summary>
    private static int intOption27 = DefaultGroupTwoValue;
    private static int intOption28 = DefaultGroupTwoValue;
    private static int intOption29 = DefaultGroupTwoValue;
    private static int intOption30 = DefaultGroupTwoValue;
    private static int intOption31 = DefaultGroupTwoValue;
    private static int intOption32 = DefaultGroupTwoValue;
    private static int intOption33 = DefaultGroupTwoValue;
    private static int intOption34 = DefaultGroupTwoValue;
    private static int intOption35 = DefaultGroupTwoValue;
    private static int intOption36 = DefaultGroupTwoValue;
    private static int intOption37 = DefaultGroupTwoValue;
    private static int intOption38 = DefaultGroupTwoValue;
    private static int intOption39 = DefaultGroupTwoValue;
    private static int intOption40 = DefaultGroupTwoValue;
    private static int intOption41 = DefaultGroupTwoValue;
    private static int intOption42 = DefaultGroupTwoValue;
    private static int intOption43 = DefaultGroupTwoValue;
    private static int intOption44 = DefaultGroupTwoValue;
    private static int intOption45 = DefaultGroupTwoValue;
    private static int intOption46 = DefaultGroupTwoValue;
    private static int intOption47 = DefaultGroupTwoValue;
    private static int intOption48 = DefaultGroupTwoValue;
    private static int intOption49 = DefaultGroupTwoValue;
    private static int intOption50 = DefaultGroupTwoValue;
    private static int intOption51 = DefaultGroupTwoValue;

    //end properties

    private static Dictionary<string, int> attributeIndexes;


    //consts WarningValues
    private const int WarningConfirmAssemblyPhaseAndSubAssemblyPhase = 1170;
    /// <summary>
    /// Each constant serves as its option's initial value, as Load's fallback and as the reset
    /// value, so changing it here moves all three together.
    /// </summary>
    private const int WarningOverwrite = 500;
    //

    //consts DefaultValues
    private const int DefaultGroupOneValue = 49;
    /// <summary>
    /// The two group defaults, 49 and 45, cover 23 and 25 options. Every use reads the constant, so
    /// editing a value here changes the initializer, the Load fallback and the reset value
    /// together, unlike the literal defaults of the bool options and IntOption03.
    /// </summary>
    private const int DefaultGroupTwoValue = 45;
    //

    private static Dictionary<string, int> GetAttributeIndexes()
    {
        // Builds the map from attribute name to case number the first time it is called, then
        // returns the same cached dictionary. The keys are the attribute names Save writes, and
        // the values are the case labels in Load's switch. The default string comparer is used, so
        // a name that differs only in letter case is not found, and Load skips that attribute.
        if (attributeIndexes == null)
        {
            // The capacity of 56 equals the number of entries added, indexes 0 to 55, so the table
            // never has to grow while it is being filled.
            Dictionary<string, int> indexes = new Dictionary<string, int>(56);
            // The first six keys are literals that match the literal names in Save. Indexes 0 to 2
            // are the three standalone int options, and 3 to 5 are the first three bool options.
            indexes.Add("warning_confirm_assembly_phase_and_sub_assembly_phase", 0);
            indexes.Add("warning_overwrite", 1);
            indexes.Add("warningLocalX", 2);
            indexes.Add("bool_showSequenceButton", 3);
            indexes.Add("bool_show_dateTime", 4);
            indexes.Add("bool_show_paint_data", 5);
            // From here on the keys come from StringResourceCache. Save asks for the same numbers
            // in the same order, which is what makes a written name equal a key here. Index 6 is
            // BoolOption04, and indexes 7 to 29 are IntOption04 to IntOption26.
            indexes.Add(StringResourceCache.GetCachedString(5396), 6);
            indexes.Add(StringResourceCache.GetCachedString(5376), 7);
            indexes.Add(StringResourceCache.GetCachedString(5436), 8);
            indexes.Add(StringResourceCache.GetCachedString(5419), 9);
            indexes.Add(StringResourceCache.GetCachedString(5596), 10);
            indexes.Add(StringResourceCache.GetCachedString(5569), 11);
            indexes.Add(StringResourceCache.GetCachedString(5630), 12);
            indexes.Add(StringResourceCache.GetCachedString(5608), 13);
            indexes.Add(StringResourceCache.GetCachedString(5604), 14);
            indexes.Add(StringResourceCache.GetCachedString(5514), 15);
            indexes.Add(StringResourceCache.GetCachedString(5563), 16);
            indexes.Add(StringResourceCache.GetCachedString(5552), 17);
            indexes.Add(StringResourceCache.GetCachedString(5549), 18);
            indexes.Add(StringResourceCache.GetCachedString(6746), 19);
            indexes.Add(StringResourceCache.GetCachedString(6740), 20);
            indexes.Add(StringResourceCache.GetCachedString(6778), 21);
            indexes.Add(StringResourceCache.GetCachedString(6773), 22);
            indexes.Add(StringResourceCache.GetCachedString(6680), 23);
            indexes.Add(StringResourceCache.GetCachedString(6659), 24);
            indexes.Add(StringResourceCache.GetCachedString(6711), 25);
            indexes.Add(StringResourceCache.GetCachedString(6874), 26);
            indexes.Add(StringResourceCache.GetCachedString(6850), 27);
            indexes.Add(StringResourceCache.GetCachedString(6891), 28);
            indexes.Add(StringResourceCache.GetCachedString(6810), 29);
            // Index 30 starts the second group: IntOption27 is here, and the group runs up to
            // IntOption51 at index 54.
            indexes.Add(StringResourceCache.GetCachedString(6806), 30);
            indexes.Add(StringResourceCache.GetCachedString(6784), 31);
            indexes.Add(StringResourceCache.GetCachedString(6832), 32);
            indexes.Add(StringResourceCache.GetCachedString(6816), 33);
            indexes.Add(StringResourceCache.GetCachedString(6997), 34);
            indexes.Add(StringResourceCache.GetCachedString(7032), 35);
            indexes.Add(StringResourceCache.GetCachedString(7010), 36);
            indexes.Add(StringResourceCache.GetCachedString(6925), 37);
            indexes.Add(StringResourceCache.GetCachedString(6967), 38);
            indexes.Add(StringResourceCache.GetCachedString(7122), 39);
            indexes.Add(StringResourceCache.GetCachedString(7109), 40);
            indexes.Add(StringResourceCache.GetCachedString(7149), 41);
            indexes.Add(StringResourceCache.GetCachedString(7060), 42);
            indexes.Add(StringResourceCache.GetCachedString(7102), 43);
            // The numbers passed to StringResourceCache do not follow index order. Only the
            // pairing of each number with its index matters, and Save has to use the same number
            // for the same property.
            indexes.Add(StringResourceCache.GetCachedString(6233), 44);
            indexes.Add(StringResourceCache.GetCachedString(6211), 45);
            indexes.Add(StringResourceCache.GetCachedString(6254), 46);
            indexes.Add(StringResourceCache.GetCachedString(6165), 47);
            indexes.Add(StringResourceCache.GetCachedString(6195), 48);
            indexes.Add(StringResourceCache.GetCachedString(6354), 49);
            indexes.Add(StringResourceCache.GetCachedString(6392), 50);
            indexes.Add(StringResourceCache.GetCachedString(6303), 51);
            indexes.Add(StringResourceCache.GetCachedString(6277), 52);
            indexes.Add(StringResourceCache.GetCachedString(6307), 53);
            indexes.Add(StringResourceCache.GetCachedString(6474), 54);
            // Index 55, BoolOption05, is the only entry after the second group. Save keeps the
            // same position by writing it last.
            indexes.Add(StringResourceCache.GetCachedString(6520), 55);
            // The cache is assigned only after all 56 calls to Add succeed. Add throws on a
            // duplicate or null key, so if two cached strings were equal the field would stay null
            // and the next call would build the map again. Inside Load that exception lands in the
            // outer catch, so no attribute from the file is applied.
            attributeIndexes = indexes;
        }
        return attributeIndexes;
    }

    /// <summary>
    /// Reads the settings file into the properties. When the file is missing, nothing changes. Any
    /// exception while opening or reading, such as malformed XML, is swallowed by the outer catch:
    /// attributes applied before the error keep their new values, and the rest keep their old ones.
    /// Calling Load twice on an unchanged file gives the same result as calling it once.
    /// </summary>
    public static void Load()
    {
        // The user's culture is captured by its LCID before the thread's culture is replaced, so
        // it can be put back when reading ends.
        CultureInfo ci = new CultureInfo(Application.CurrentCulture.LCID);
        // Int32.Parse uses the current culture's sign symbols. Parsing under the invariant culture
        // matches Save, which formats under the same culture, so a saved "-5" reads back as -5
        // whatever the user's regional settings are.
        System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

        FileInfo fConfig = new FileInfo(configFile);
        if (fConfig.Exists)
        {
            // The try covers opening the file as well as reading it, so a file that exists but
            // cannot be opened, for example because another process has locked it, is handled the
            // same way as a broken file.
            try
            {
                // Stays false until the root BelriRen element is seen. configCSST elements
                // that appear before that root are ignored.
                bool isConfig = false; //is this cs sequence config
                // The using block closes the file on every path, including the one where the catch
                // below swallows an exception.
                using (XmlReader reader = XmlReader.Create(configFile))
                {
                    // Read visits nodes in document order. Attributes are not visited as nodes of
                    // their own; they are reached from their element with MoveToNextAttribute.
                    while (reader.Read())
                    {
                        // Only element nodes have a case. Text, whitespace, comments and end tags
                        // match nothing and are passed over.
                        switch (reader.NodeType)
                        {
                            case XmlNodeType.Element: // The node is an element.
                                // The first BelriRen element found anywhere switches this
                                // on, and it is never switched back off.
                                if (!isConfig)
                                {
                                    // Element names are compared with ==, which is ordinal and
                                    // case-sensitive, so only an exact "BelriRen" starts the
                                    // section. Attributes on the BelriRen element itself are not
                                    // read, because the else branch runs only for elements that
                                    // come after it.
                                    if (reader.Name == "BelriRen")
                                        isConfig = true;
                                }
                                else
                                {
                                    // Every configCSST element after BelriRen is read, at any
                                    // depth. If there are several, they are applied in document
                                    // order, and a later value for the same option replaces an
                                    // earlier one.
                                    if (reader.Name == "configCSST")
                                    {
                                        // MoveToNextAttribute steps through the element's
                                        // attributes in file order and returns false after the
                                        // last one. The next Read still continues from the
                                        // element, so its children are not skipped.
                                        while (reader.MoveToNextAttribute()) // Read the attributes.
                                        {
                                            //if nodeName == null - pass
                                            if (reader.Name == null)
                                                continue;

                                            int index;
                                            // Names missing from the map are skipped without
                                            // error, so unrelated attributes are allowed. If a key
                                            // is renamed in GetAttributeIndexes, files written
                                            // with the old name leave that option unread.
                                            if (!GetAttributeIndexes().TryGetValue(reader.Name, out index))
                                                continue;

                                            // Every case has the same shape: parse reader.Value
                                            // into one property and, on any exception, set that
                                            // property to its default. An unreadable value
                                            // therefore replaces a value loaded or set earlier,
                                            // while a missing attribute leaves the value alone.
                                            // The order of attributes in the file does not matter,
                                            // since the case is chosen from the name.
                                            switch (index)
                                            {
                                                case 0:
                                                    try
                                                    {
                                                        // Int32.Parse throws on an empty value, on text, on
                                                        // decimals such as "12.5" and on numbers outside the
                                                        // int range such as "3000000000". Each of these
                                                        // lands in the catch and sets 1170.
                                                        IntOption01 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        // The fallback is the constant, not the value the
                                                        // option held before Load, so one bad attribute
                                                        // undoes an earlier assignment to that option.
                                                        IntOption01 = WarningConfirmAssemblyPhaseAndSubAssemblyPhase;
                                                    }
                                                    break;

                                                case 1:
                                                    try
                                                    {
                                                        // Example: warning_overwrite="abc" throws
                                                        // FormatException and IntOption02 becomes 500, while
                                                        // " 600 " parses to 600, because surrounding white
                                                        // space is allowed.
                                                        IntOption02 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption02 = WarningOverwrite;
                                                    }
                                                    break;

                                                case 2:
                                                    try
                                                    {
                                                        // A negative value such as "-7" parses and is kept,
                                                        // since nothing checks a range.
                                                        IntOption03 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption03 = 0;
                                                    }
                                                    break;

                                                case 3:
                                                    try
                                                    {
                                                        // Boolean.Parse accepts "True" or "False" in any
                                                        // letter case, with surrounding white space allowed.
                                                        // "1", "yes" or an empty value throws, and the
                                                        // option becomes true.
                                                        BoolOption01 = Boolean.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        BoolOption01 = true;
                                                    }
                                                    break;

                                                case 4:
                                                    try
                                                    {
                                                        BoolOption02 = Boolean.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        BoolOption02 = true;
                                                    }
                                                    break;

                                                case 5:
                                                    try
                                                    {
                                                        BoolOption03 = Boolean.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        BoolOption03 = true;
                                                    }
                                                    break;

                                                case 6:
                                                    try
                                                    {
                                                        // Index 6 is keyed by a cached string rather than a
                                                        // literal, but it is parsed and defaulted exactly
                                                        // like the three bool options before it.
                                                        BoolOption04 = Boolean.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        BoolOption04 = true;
                                                    }
                                                    break;

                                                case 7:
                                                    try
                                                    {
                                                        // From this case through case 29, each case sets the
                                                        // property numbered index minus three and falls back
                                                        // to DefaultGroupOneValue, 49.
                                                        IntOption04 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption04 = DefaultGroupOneValue;
                                                    }
                                                    break;

                                                case 8:
                                                    try
                                                    {
                                                        IntOption05 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption05 = DefaultGroupOneValue;
                                                    }
                                                    break;

                                                case 9:
                                                    try
                                                    {
                                                        IntOption06 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption06 = DefaultGroupOneValue;
                                                    }
                                                    break;

                                                case 10:
                                                    try
                                                    {
                                                        IntOption07 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption07 = DefaultGroupOneValue;
                                                    }
                                                    break;

                                                case 11:
                                                    try
                                                    {
                                                        IntOption08 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption08 = DefaultGroupOneValue;
                                                    }
                                                    break;

                                                case 12:
                                                    try
                                                    {
                                                        IntOption09 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption09 = DefaultGroupOneValue;
                                                    }
                                                    break;

                                                case 13:
                                                    try
                                                    {
                                                        IntOption10 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption10 = DefaultGroupOneValue;
                                                    }
                                                    break;

                                                case 14:
                                                    try
                                                    {
                                                        IntOption11 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption11 = DefaultGroupOneValue;
                                                    }
                                                    break;

                                                case 15:
                                                    try
                                                    {
                                                        IntOption12 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption12 = DefaultGroupOneValue;
                                                    }
                                                    break;

                                                case 16:
                                                    try
                                                    {
                                                        IntOption13 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption13 = DefaultGroupOneValue;
                                                    }
                                                    break;

                                                case 17:
                                                    try
                                                    {
                                                        IntOption14 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption14 = DefaultGroupOneValue;
                                                    }
                                                    break;

                                                case 18:
                                                    try
                                                    {
                                                        IntOption15 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption15 = DefaultGroupOneValue;
                                                    }
                                                    break;

                                                case 19:
                                                    try
                                                    {
                                                        IntOption16 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption16 = DefaultGroupOneValue;
                                                    }
                                                    break;

                                                case 20:
                                                    try
                                                    {
                                                        // Worked example: index 20 maps to IntOption17. A
                                                        // value of "52" sets it to 52, and "52a" throws,
                                                        // which sets it to 49.
                                                        IntOption17 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption17 = DefaultGroupOneValue;
                                                    }
                                                    break;

                                                case 21:
                                                    try
                                                    {
                                                        IntOption18 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption18 = DefaultGroupOneValue;
                                                    }
                                                    break;

                                                case 22:
                                                    try
                                                    {
                                                        IntOption19 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption19 = DefaultGroupOneValue;
                                                    }
                                                    break;

                                                case 23:
                                                    try
                                                    {
                                                        IntOption20 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption20 = DefaultGroupOneValue;
                                                    }
                                                    break;

                                                case 24:
                                                    try
                                                    {
                                                        IntOption21 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption21 = DefaultGroupOneValue;
                                                    }
                                                    break;

                                                case 25:
                                                    try
                                                    {
                                                        IntOption22 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption22 = DefaultGroupOneValue;
                                                    }
                                                    break;

                                                case 26:
                                                    try
                                                    {
                                                        IntOption23 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption23 = DefaultGroupOneValue;
                                                    }
                                                    break;

                                                case 27:
                                                    try
                                                    {
                                                        IntOption24 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption24 = DefaultGroupOneValue;
                                                    }
                                                    break;

                                                case 28:
                                                    try
                                                    {
                                                        IntOption25 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption25 = DefaultGroupOneValue;
                                                    }
                                                    break;

                                                case 29:
                                                    try
                                                    {
                                                        // Case 29, IntOption26, is the last case that falls
                                                        // back to the group-one constant.
                                                        IntOption26 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption26 = DefaultGroupOneValue;
                                                    }
                                                    break;

                                                case 30:
                                                    try
                                                    {
                                                        // From this case through case 54 the fallback is
                                                        // DefaultGroupTwoValue, 45. For instance, an empty
                                                        // value at index 30 sets IntOption27 to 45.
                                                        IntOption27 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption27 = DefaultGroupTwoValue;
                                                    }
                                                    break;

                                                case 31:
                                                    try
                                                    {
                                                        IntOption28 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption28 = DefaultGroupTwoValue;
                                                    }
                                                    break;

                                                case 32:
                                                    try
                                                    {
                                                        IntOption29 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption29 = DefaultGroupTwoValue;
                                                    }
                                                    break;

                                                case 33:
                                                    try
                                                    {
                                                        IntOption30 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption30 = DefaultGroupTwoValue;
                                                    }
                                                    break;

                                                case 34:
                                                    try
                                                    {
                                                        IntOption31 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption31 = DefaultGroupTwoValue;
                                                    }
                                                    break;

                                                case 35:
                                                    try
                                                    {
                                                        IntOption32 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption32 = DefaultGroupTwoValue;
                                                    }
                                                    break;

                                                case 36:
                                                    try
                                                    {
                                                        IntOption33 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption33 = DefaultGroupTwoValue;
                                                    }
                                                    break;

                                                case 37:
                                                    try
                                                    {
                                                        IntOption34 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption34 = DefaultGroupTwoValue;
                                                    }
                                                    break;

                                                case 38:
                                                    try
                                                    {
                                                        IntOption35 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption35 = DefaultGroupTwoValue;
                                                    }
                                                    break;

                                                case 39:
                                                    try
                                                    {
                                                        IntOption36 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption36 = DefaultGroupTwoValue;
                                                    }
                                                    break;

                                                case 40:
                                                    try
                                                    {
                                                        // Case 40 holds IntOption37. As in every group-two
                                                        // case, a value in the int range is stored
                                                        // unchanged, even when it is far from 45.
                                                        IntOption37 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption37 = DefaultGroupTwoValue;
                                                    }
                                                    break;

                                                case 41:
                                                    try
                                                    {
                                                        IntOption38 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption38 = DefaultGroupTwoValue;
                                                    }
                                                    break;

                                                case 42:
                                                    try
                                                    {
                                                        IntOption39 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption39 = DefaultGroupTwoValue;
                                                    }
                                                    break;

                                                case 43:
                                                    try
                                                    {
                                                        IntOption40 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption40 = DefaultGroupTwoValue;
                                                    }
                                                    break;

                                                case 44:
                                                    try
                                                    {
                                                        IntOption41 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption41 = DefaultGroupTwoValue;
                                                    }
                                                    break;

                                                case 45:
                                                    try
                                                    {
                                                        IntOption42 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption42 = DefaultGroupTwoValue;
                                                    }
                                                    break;

                                                case 46:
                                                    try
                                                    {
                                                        IntOption43 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption43 = DefaultGroupTwoValue;
                                                    }
                                                    break;

                                                case 47:
                                                    try
                                                    {
                                                        IntOption44 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption44 = DefaultGroupTwoValue;
                                                    }
                                                    break;

                                                case 48:
                                                    try
                                                    {
                                                        IntOption45 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption45 = DefaultGroupTwoValue;
                                                    }
                                                    break;

                                                case 49:
                                                    try
                                                    {
                                                        IntOption46 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption46 = DefaultGroupTwoValue;
                                                    }
                                                    break;

                                                case 50:
                                                    try
                                                    {
                                                        IntOption47 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption47 = DefaultGroupTwoValue;
                                                    }
                                                    break;

                                                case 51:
                                                    try
                                                    {
                                                        IntOption48 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption48 = DefaultGroupTwoValue;
                                                    }
                                                    break;

                                                case 52:
                                                    try
                                                    {
                                                        IntOption49 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption49 = DefaultGroupTwoValue;
                                                    }
                                                    break;

                                                case 53:
                                                    try
                                                    {
                                                        IntOption50 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption50 = DefaultGroupTwoValue;
                                                    }
                                                    break;

                                                case 54:
                                                    try
                                                    {
                                                        // Case 54 sets IntOption51, the last int option. A
                                                        // value of "2147483647" parses, while "2147483648"
                                                        // overflows, throws, and gives 45.
                                                        IntOption51 = Int32.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        IntOption51 = DefaultGroupTwoValue;
                                                    }
                                                    break;

                                                case 55:
                                                    try
                                                    {
                                                        // Index 55, BoolOption05, is handled last, with the
                                                        // same true fallback as the other bool options.
                                                        BoolOption05 = Boolean.Parse(reader.Value);
                                                    }
                                                    catch
                                                    {
                                                        BoolOption05 = true;
                                                    }
                                                    break;
                                            }
                                        }
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            catch
            {
                //nothing to do
            }
        }

        // Reached both after a normal read and after a swallowed exception, since the catch does
        // not rethrow. It restores the culture captured at the start.
        System.Threading.Thread.CurrentThread.CurrentCulture = ci;
    }

    /// <summary>
    /// Overwrites the settings file with every option under the root BelriRen and a single
    /// configCSST element. The attribute names must match the ones in GetAttributeIndexes so that
    /// Load can read them back.
    /// </summary>
    public static void Save()
    {
        //Get old Culture
        CultureInfo ci = new CultureInfo(Application.CurrentCulture.LCID);
        // Under the invariant culture, int.ToString gives plain digits with a leading "-" for
        // negatives, and bool.ToString gives "True" or "False". Load parses both forms back.
        System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

        XmlWriter xmlSC;

        // XmlWriter.Create truncates an existing file before anything is written. If writing fails
        // part way, the file is left truncated or incomplete. The settings folder is not the
        // framework's, so it is made first.
        Directory.CreateDirectory(Path.GetDirectoryName(configFile));
        // Create with just a path uses the default writer settings: UTF-8 and no indentation. That
        // is why the line breaks are written explicitly below.
        xmlSC = XmlWriter.Create(configFile);

        // This try has no catch, so exceptions are not swallowed here as they are in Load; the
        // caller sees them.
        try
        {
            xmlSC.WriteStartDocument();
            // The explicit line breaks put the declaration, the BelriRen start tag, the configCSST
            // element and the BelriRen end tag each on its own line.
            xmlSC.WriteWhitespace("\r\n");
            // The root name must stay exactly "BelriRen": Load ignores everything until it sees an
            // element with that name.
            xmlSC.WriteStartElement("BelriRen");
            xmlSC.WriteWhitespace("\r\n");
            // All 56 options become attributes of this one element, so they all sit on a single
            // line in the file.
            xmlSC.WriteStartElement("configCSST");


            // The literal names here must match the literal keys in GetAttributeIndexes character
            // for character, including letter case, because the lookup is case-sensitive.
            xmlSC.WriteAttributeString("warning_confirm_assembly_phase_and_sub_assembly_phase",
               IntOption01.ToString());

            xmlSC.WriteAttributeString("warning_overwrite", IntOption02.ToString());

            xmlSC.WriteAttributeString("warningLocalX", IntOption03.ToString());

            xmlSC.WriteAttributeString("bool_showSequenceButton", BoolOption01.ToString());

            xmlSC.WriteAttributeString("bool_show_dateTime", BoolOption02.ToString());

            xmlSC.WriteAttributeString("bool_show_paint_data", BoolOption03.ToString());

            // From here on, each name is fetched with the same StringResourceCache number as its
            // key in the index table, in the same order.
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(5396), BoolOption04.ToString());

            // The writer rejects a repeated attribute name on one element. If two cached strings
            // were equal, this write would throw, the exception would leave Save after the writer
            // is disposed, and the file would keep only what had been written so far.
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(5376), IntOption04.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(5436), IntOption05.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(5419), IntOption06.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(5596), IntOption07.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(5569), IntOption08.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(5630), IntOption09.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(5608), IntOption10.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(5604), IntOption11.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(5514), IntOption12.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(5563), IntOption13.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(5552), IntOption14.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(5549), IntOption15.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6746), IntOption16.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6740), IntOption17.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6778), IntOption18.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6773), IntOption19.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6680), IntOption20.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6659), IntOption21.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6711), IntOption22.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6874), IntOption23.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6850), IntOption24.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6891), IntOption25.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6810), IntOption26.ToString());
            // The second group starts with IntOption27. Save writes whatever each property holds,
            // so an option that was never loaded or set is written with its initializer value, 45
            // for this group.
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6806), IntOption27.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6784), IntOption28.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6832), IntOption29.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6816), IntOption30.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6997), IntOption31.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(7032), IntOption32.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(7010), IntOption33.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6925), IntOption34.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6967), IntOption35.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(7122), IntOption36.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(7109), IntOption37.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(7149), IntOption38.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(7060), IntOption39.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(7102), IntOption40.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6233), IntOption41.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6211), IntOption42.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6254), IntOption43.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6165), IntOption44.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6195), IntOption45.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6354), IntOption46.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6392), IntOption47.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6303), IntOption48.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6277), IntOption49.ToString());
            // IntOption50 and IntOption51 are the last int options, at indexes 53 and 54 of the
            // table.
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6307), IntOption50.ToString());
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6474), IntOption51.ToString());

            // BoolOption05 is written last, after all the int options, matching its position at
            // index 55.
            xmlSC.WriteAttributeString(StringResourceCache.GetCachedString(6520), BoolOption05.ToString());


            // WriteFullEndElement always writes a separate closing tag, so configCSST is never
            // self-closed. Load reads either form the same way.
            xmlSC.WriteFullEndElement(); // configCSST
            xmlSC.WriteWhitespace("\r\n");
            xmlSC.WriteFullEndElement(); // BelriRen
            xmlSC.WriteWhitespace("\r\n");
            // WriteEndDocument would close any elements still open; both are already closed here,
            // so it only ends the document.
            xmlSC.WriteEndDocument();

        }
        finally
        {
            // Disposing the writer flushes buffered output and closes the file. An exception from
            // the writes propagates to the caller after this block runs, and the culture line
            // after the block is then not reached.
            if (xmlSC != null)
                ((IDisposable)xmlSC).Dispose();
        }

        //Set old Culture
        Application.CurrentCulture = ci;
    }

    /// <summary>
    /// Sets all 56 options back to the values their field initializers give. Only memory changes:
    /// the file keeps its contents until Save is called, and a Load before that brings the file's
    /// values back.
    /// </summary>
    public static void ResetToDefaults()
    {
        // These are the same constants used by the initializers and by Load's fallbacks, so all
        // three places stay in step when a constant changes.
        IntOption01 = WarningConfirmAssemblyPhaseAndSubAssemblyPhase;
        IntOption02 = WarningOverwrite;
        // The literal 0 is the same as IntOption03's initializer and Load fallback.
        IntOption03 = 0;

        BoolOption01 = true;

        BoolOption02 = true;

        BoolOption03 = true;

        BoolOption04 = true;

        // BoolOption05 is reset with the other bool options here, even though in the file it comes
        // after all the int options.
        BoolOption05 = true;

        // The 23 options of the first group, set to 49 each.
        IntOption04 = DefaultGroupOneValue;
        IntOption05 = DefaultGroupOneValue;
        IntOption06 = DefaultGroupOneValue;
        IntOption07 = DefaultGroupOneValue;
        IntOption08 = DefaultGroupOneValue;
        IntOption09 = DefaultGroupOneValue;
        IntOption10 = DefaultGroupOneValue;
        IntOption11 = DefaultGroupOneValue;
        IntOption12 = DefaultGroupOneValue;
        IntOption13 = DefaultGroupOneValue;
        IntOption14 = DefaultGroupOneValue;
        IntOption15 = DefaultGroupOneValue;
        IntOption16 = DefaultGroupOneValue;
        IntOption17 = DefaultGroupOneValue;
        IntOption18 = DefaultGroupOneValue;
        IntOption19 = DefaultGroupOneValue;
        IntOption20 = DefaultGroupOneValue;
        IntOption21 = DefaultGroupOneValue;
        IntOption22 = DefaultGroupOneValue;
        IntOption23 = DefaultGroupOneValue;
        IntOption24 = DefaultGroupOneValue;
        IntOption25 = DefaultGroupOneValue;
        IntOption26 = DefaultGroupOneValue;

        // The 25 options of the second group, set to 45 each. The split point has to match the
        // initializers and the switch in Load.
        IntOption27 = DefaultGroupTwoValue;
        IntOption28 = DefaultGroupTwoValue;
        IntOption29 = DefaultGroupTwoValue;
        IntOption30 = DefaultGroupTwoValue;
        IntOption31 = DefaultGroupTwoValue;
        IntOption32 = DefaultGroupTwoValue;
        IntOption33 = DefaultGroupTwoValue;
        IntOption34 = DefaultGroupTwoValue;
        IntOption35 = DefaultGroupTwoValue;
        IntOption36 = DefaultGroupTwoValue;
        IntOption37 = DefaultGroupTwoValue;
        IntOption38 = DefaultGroupTwoValue;
        IntOption39 = DefaultGroupTwoValue;
        IntOption40 = DefaultGroupTwoValue;
        IntOption41 = DefaultGroupTwoValue;
        IntOption42 = DefaultGroupTwoValue;
        IntOption43 = DefaultGroupTwoValue;
        IntOption44 = DefaultGroupTwoValue;
        IntOption45 = DefaultGroupTwoValue;
        IntOption46 = DefaultGroupTwoValue;
        IntOption47 = DefaultGroupTwoValue;
        IntOption48 = DefaultGroupTwoValue;
        IntOption49 = DefaultGroupTwoValue;
        IntOption50 = DefaultGroupTwoValue;
        // Calling Save after this writes all of these defaults to the file, replacing whatever
        // values it held.
        IntOption51 = DefaultGroupTwoValue;
    }
}
