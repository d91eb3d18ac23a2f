/*
 * Holds 130 static string-to-int dictionaries as shared state for the whole process, plus a small
 * mutable pair of integer coordinates. No dictionary is created here, so each field stays null
 * until other code assigns it. Every reader must run after that assignment, or its first lookup
 * throws a NullReferenceException. Because the fields are static, one assignment is seen by all
 * callers, and replacing a field swaps the whole table for everyone at once. GridPosition has no
 * behaviour, so callers build and read it directly.
 */
using System.Collections.Generic;

/// <summary>
/// The class has only static fields and no constructor or methods, so an instance of it gives
/// nothing beyond what the fields already give through the type name.
/// </summary>
internal class LookupTables
{
    /// <summary>
    /// Each table maps a string key to an int. The indexer throws KeyNotFoundException for a
    /// missing key, so use TryGetValue or ContainsKey wherever a key may be absent. A null key
    /// throws ArgumentNullException.
    /// </summary>
    internal static Dictionary<string, int> CodeTable001;
    internal static Dictionary<string, int> CodeTable002;
    internal static Dictionary<string, int> CodeTable003;

    /// <summary>
    /// The blank-line grouping has no effect at run time, because every field here has the same
    /// type, internal access and static lifetime.
    /// </summary>
    internal static Dictionary<string, int> CodeTable004;
    internal static Dictionary<string, int> CodeTable005;
    internal static Dictionary<string, int> CodeTable006;
    internal static Dictionary<string, int> CodeTable007;

    internal static Dictionary<string, int> CodeTable008;
    internal static Dictionary<string, int> CodeTable009;
    internal static Dictionary<string, int> CodeTable010;
    internal static Dictionary<string, int> CodeTable011;

    internal static Dictionary<string, int> CodeTable012;
    internal static Dictionary<string, int> CodeTable013;
    internal static Dictionary<string, int> CodeTable014;

    internal static Dictionary<string, int> CodeTable015;
    internal static Dictionary<string, int> CodeTable016;
    internal static Dictionary<string, int> CodeTable017;

    internal static Dictionary<string, int> CodeTable018;
    /// <summary>
    /// Dictionary does not support concurrent writes. If these shared tables are filled or changed
    /// while other threads read them, callers need their own locking, or all filling must finish
    /// before any reads start.
    /// </summary>
    internal static Dictionary<string, int> CodeTable019;
    internal static Dictionary<string, int> CodeTable020;

    internal static Dictionary<string, int> CodeTable021;
    internal static Dictionary<string, int> CodeTable022;
    internal static Dictionary<string, int> CodeTable023;
    internal static Dictionary<string, int> CodeTable024;

    internal static Dictionary<string, int> CodeTable025;
    internal static Dictionary<string, int> CodeTable026;
    internal static Dictionary<string, int> CodeTable027;
    internal static Dictionary<string, int> CodeTable028;

    internal static Dictionary<string, int> CodeTable029;
    internal static Dictionary<string, int> CodeTable030;
    internal static Dictionary<string, int> CodeTable031;
    internal static Dictionary<string, int> CodeTable032;
    internal static Dictionary<string, int> CodeTable033;
    internal static Dictionary<string, int> CodeTable034;
    internal static Dictionary<string, int> CodeTable035;
    internal static Dictionary<string, int> CodeTable036;
    internal static Dictionary<string, int> CodeTable037;
    internal static Dictionary<string, int> CodeTable038;
    internal static Dictionary<string, int> CodeTable039;
    internal static Dictionary<string, int> CodeTable040;
    internal static Dictionary<string, int> CodeTable041;
    internal static Dictionary<string, int> CodeTable042;
    internal static Dictionary<string, int> CodeTable043;
    internal static Dictionary<string, int> CodeTable044;
    internal static Dictionary<string, int> CodeTable045;
    internal static Dictionary<string, int> CodeTable046;
    internal static Dictionary<string, int> CodeTable047;
    internal static Dictionary<string, int> CodeTable048;
    internal static Dictionary<string, int> CodeTable049;
    internal static Dictionary<string, int> CodeTable050;
    internal static Dictionary<string, int> CodeTable051;
    internal static Dictionary<string, int> CodeTable052;
    internal static Dictionary<string, int> CodeTable053;
    internal static Dictionary<string, int> CodeTable054;
    internal static Dictionary<string, int> CodeTable055;
    internal static Dictionary<string, int> CodeTable056;

    internal static Dictionary<string, int> CodeTable057;
    internal static Dictionary<string, int> CodeTable058;
    internal static Dictionary<string, int> CodeTable059;

    internal static Dictionary<string, int> CodeTable060;
    internal static Dictionary<string, int> CodeTable061;
    internal static Dictionary<string, int> CodeTable062;
    internal static Dictionary<string, int> CodeTable063;

    internal static Dictionary<string, int> CodeTable064;
    internal static Dictionary<string, int> CodeTable065;
    internal static Dictionary<string, int> CodeTable066;
    internal static Dictionary<string, int> CodeTable067;

    internal static Dictionary<string, int> CodeTable068;
    internal static Dictionary<string, int> CodeTable069;
    internal static Dictionary<string, int> CodeTable070;

    internal static Dictionary<string, int> CodeTable071;
    internal static Dictionary<string, int> CodeTable072;
    internal static Dictionary<string, int> CodeTable073;

    internal static Dictionary<string, int> CodeTable074;
    internal static Dictionary<string, int> CodeTable075;
    internal static Dictionary<string, int> CodeTable076;

    /// <summary>
    /// Assigning a new Dictionary to a field replaces the reference that all later readers see, but
    /// code that kept the old reference in a local variable goes on reading the old table.
    /// </summary>
    internal static Dictionary<string, int> CodeTable077;
    internal static Dictionary<string, int> CodeTable078;
    internal static Dictionary<string, int> CodeTable079;
    internal static Dictionary<string, int> CodeTable080;

    internal static Dictionary<string, int> CodeTable081;
    internal static Dictionary<string, int> CodeTable082;
    internal static Dictionary<string, int> CodeTable083;
    internal static Dictionary<string, int> CodeTable084;

    internal static Dictionary<string, int> CodeTable085;
    internal static Dictionary<string, int> CodeTable086;
    internal static Dictionary<string, int> CodeTable087;

    internal static Dictionary<string, int> CodeTable088;
    internal static Dictionary<string, int> CodeTable089;
    internal static Dictionary<string, int> CodeTable090;
    internal static Dictionary<string, int> CodeTable091;

    internal static Dictionary<string, int> CodeTable092;
    internal static Dictionary<string, int> CodeTable093;
    internal static Dictionary<string, int> CodeTable094;
    internal static Dictionary<string, int> CodeTable095;

    internal static Dictionary<string, int> CodeTable096;
    internal static Dictionary<string, int> CodeTable097;
    internal static Dictionary<string, int> CodeTable098;

    internal static Dictionary<string, int> CodeTable099;
    internal static Dictionary<string, int> CodeTable100;
    internal static Dictionary<string, int> CodeTable101;

    internal static Dictionary<string, int> CodeTable102;
    /// <summary>
    /// These are separate named fields, not an array, so the 130 tables cannot be indexed by number
    /// and each one is reached by its own name.
    /// </summary>
    internal static Dictionary<string, int> CodeTable103;
    internal static Dictionary<string, int> CodeTable104;

    internal static Dictionary<string, int> CodeTable105;
    internal static Dictionary<string, int> CodeTable106;
    internal static Dictionary<string, int> CodeTable107;
    internal static Dictionary<string, int> CodeTable108;

    internal static Dictionary<string, int> CodeTable109;
    internal static Dictionary<string, int> CodeTable110;
    internal static Dictionary<string, int> CodeTable111;
    internal static Dictionary<string, int> CodeTable112;

    internal static Dictionary<string, int> CodeTable113;
    internal static Dictionary<string, int> CodeTable114;
    internal static Dictionary<string, int> CodeTable115;

    internal static Dictionary<string, int> CodeTable116;
    internal static Dictionary<string, int> CodeTable117;
    internal static Dictionary<string, int> CodeTable118;
    internal static Dictionary<string, int> CodeTable119;

    internal static Dictionary<string, int> CodeTable120;
    internal static Dictionary<string, int> CodeTable121;
    internal static Dictionary<string, int> CodeTable122;
    internal static Dictionary<string, int> CodeTable123;

    internal static Dictionary<string, int> CodeTable124;
    internal static Dictionary<string, int> CodeTable125;
    internal static Dictionary<string, int> CodeTable126;

    internal static Dictionary<string, int> CodeTable127;
    internal static Dictionary<string, int> CodeTable128;
    internal static Dictionary<string, int> CodeTable129;

    internal static Dictionary<string, int> CodeTable130;
}

/// <summary>
/// This is a value type, so assignment, passing by value and reading from a
/// List&lt;GridPosition&gt; all make a copy, and setting X on a copy leaves the stored value
/// unchanged. For example, list[0].X = 5 does not compile, and var p = list[0]; p.X = 5; changes
/// only p.
/// </summary>
internal struct GridPosition
{
    /// <summary>
    /// X and Y take any int, negatives included, and both default(GridPosition) and new
    /// GridPosition() give X = 0, Y = 0.
    /// </summary>
    public int X;
    public int Y;
}
