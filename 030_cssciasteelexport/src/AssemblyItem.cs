/*
 * Builds one export row for a Tekla assembly: it collects the assembly's secondary parts, sizes
 * each output field from the ini settings, and fills the fields from report and user properties of
 * the assembly and its main part. The number of child objects left after removing the main part
 * separates single-part from multi-part assemblies. That split picks the label setting and decides
 * whether the assembly drawing replaces the given drawing. The instance ParameterString reads from
 * DrawingContext, so it runs only after that is set. The static overload reads the assembly
 * itself. Items sort by name.
 */
using System;
using cs_scia_steel_export;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Datatype;
using Drawing = Tekla.Structures.Drawing;
using System.Globalization;
using Tekla.Structures.Catalogs;

using IniFile;

/// <summary>
/// Holds one assembly row; ConfigBase supplies ReadLength, RegisterFields and the IsValid contract
/// that this class overrides.
/// </summary>
class AssemblyItem : ConfigBase, IComparable<AssemblyItem>
{
    // Assembly
    #region Assembly
    /// <summary>Assembly object</summary>
    public Assembly Assembly { get; protected set; }

    /// <summary>Assembly related model objects</summary>
    public HashSet<ModelObject> ChildObjects { get; protected set; }

    /// <summary>Drawing the item data is taken from</summary>
    public DrawingRecord2 DrawingContext { get; protected set; }
    #endregion Assembly


    // String parameters
    #region String parameters
    /// <summary>Assembly name</summary>
    public TruncatedText Name { get; set; }

    /// <summary>Item identifier</summary>
    public TruncatedText Identifier { get; set; }

    /// <summary>Main part name</summary>
    public TruncatedText MainPartName { get; set; }

    /// <summary>Item label</summary>
    public TruncatedText Label { get; set; }

    /// <summary>Main part profile</summary>
    public TruncatedText Profile { get; set; }

    /// <summary>Description</summary>
    public TruncatedText Description { get; set; }

    /// <summary>Comment</summary>
    public TruncatedText Comment { get; set; }

    /// <summary>Phase</summary>
    public TruncatedText Phase { get; set; }

    /// <summary>Notes</summary>
    public TruncatedText Notes { get; set; }

    /// <summary>Revision</summary>
    public TruncatedText Revision { get; set; }
    #endregion String parameters


    // Integer parameters
    #region Integer parameters
    /// <summary>Material</summary>
    public TruncatedInteger Material { get; set; }
    #endregion Integer parameters


    // Double parameters
    #region Double parameters
    /// <summary>Assembly weight</summary>
    public RoundedDouble Weight { get; set; }

    /// <summary>Assembly volume</summary>
    public RoundedDouble Volume { get; set; }

    /// <summary>Assembly area</summary>
    public RoundedDouble Area { get; set; }
    #endregion Double parameters


    #region Constructors
    /// <summary>Constructor</summary>
    /// <param name="settings"></param>
    /// <param name="assembly"></param>
    /// <param name="drawing"></param>
    /// <param name="assemblyDrawing"></param>
    public AssemblyItem(ExportSettings settings, Assembly assembly, DrawingRecord2 drawing, DrawingRecord2 assemblyDrawing)
    {
        // The ini in the settings supplies the configured length of every field created below.
        IniFile.IniFile _ini = settings.ini;

        // Model objects required for assembly
        Assembly = assembly;
        // ChildObjects starts empty and is filled recursively with secondaries of the assembly and
        // of all its sub-assemblies; its final count decides the label path later.
        ChildObjects = new HashSet<ModelObject>();
        ConcreteParts(Assembly, ChildObjects);

        // Remove main part
        try
        {
            // The main part is taken out so that an assembly made of a main part alone ends with
            // ChildObjects.Count == 0.
            ChildObjects.Remove(Assembly.GetMainPart() as ModelObject);

            // A second pass matches by Identifier.ID and catches an entry for the main part that
            // the reference-based Remove above did not hit.
            ModelObject main_part = Assembly.GetMainPart() as ModelObject;
            ModelObject contextModelObject = null;
            foreach (ModelObject m in ChildObjects)
            {
                if (m.Identifier.ID == main_part.Identifier.ID)
                {
                    contextModelObject = m;
                    break;
                }
            }
            // If nothing matched, contextModelObject is null and HashSet.Remove(null) just returns
            // false. Any exception in this block is swallowed and construction continues with the
            // set as it stands.
            ChildObjects.Remove(contextModelObject);
        }
        catch
        {
        }

        // Create description features
        Name = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9377), 10));
        // Each field is created with a length read through ReadLength from the same ini section,
        // passing the number given as the last argument; both constructors use identical sections,
        // keys and numbers.
        Identifier = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9567), 5));
        MainPartName = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9540), 30));
        Label = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9585), 6));
        // The three double fields are RoundedDouble, each built with -1 as its second argument.
        Weight = new RoundedDouble(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9593), 10), -1);
        Volume = new RoundedDouble(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9568), 10), -1);
        Area = new RoundedDouble(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9578), 6), -1);
        Material = new TruncatedInteger(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9493), 8));
        Profile = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9498), 20));
        Description = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9517), 60));
        Comment = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9693), 10));
        Phase = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9669), 10));
        Notes = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9700), 50));
        Revision = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9705), 8));

        // Both constructors register the same fields in the same order; fields are registered
        // before any Text or Value is assigned.
        RegisterFields(new FieldBase[] { Name, Identifier, MainPartName, Label, Weight, Volume, Area, Material, Profile, Description, Comment, Phase, Notes, Revision });

        // Assign values
        Identifier.Text = ResourceLoader.LookupString(9862);

        // GetReportProperty writes through ref; resetting value1 to empty before each read keeps a
        // failed read from carrying the previous property's text into the next field.
        string value1 = string.Empty;
        this.Assembly.GetReportProperty(ResourceLoader.LookupString(9604), ref value1);
        Name.Text = value1;
        // MainPartName comes from the static overload, which reads the assembly and main part
        // directly and does not need a drawing.
        MainPartName.Text = ParameterString(settings.methodMainPartName, settings.userDefinedMainPartName, this.Assembly);

        value1 = string.Empty;
        // Profile is read from the main part, not from the assembly.
        Assembly.GetMainPart().GetReportProperty(ResourceLoader.LookupString(9609), ref value1);
        Profile.Text = value1;

        value1 = string.Empty;
        this.Assembly.GetUserProperty(ResourceLoader.LookupString(9662), ref value1);
        Comment.Text = value1;

        // The double is reset to 0 before each read, so a property that cannot be read gives 0
        // rather than the previous value.
        double d = 0;
        this.Assembly.GetReportProperty(ResourceLoader.LookupString(9638), ref d);
        Weight.Value = d;

        d = 0;
        this.Assembly.GetReportProperty(ResourceLoader.LookupString(9633), ref d);
        Area.Value = d;

        d = 0;
        this.Assembly.GetReportProperty(ResourceLoader.LookupString(9640), ref d);
        Volume.Value = d;

        // Assign drawing data
        if (drawing != null)
        {
            // The given drawing is the default DrawingContext; it is replaced by assemblyDrawing
            // only when the chosen label method is FromAssemblyDrawing and an assembly drawing
            // exists.
            this.DrawingContext = drawing;
            // Zero children means only the main part was found, for example a lone beam. Such an
            // item uses the part label settings; any other count uses the assembly label settings.
            if (ChildObjects.Count == 0)
            {
                // Single part assembly
                if (settings.methodLabelPart == ExportSettings.ReportColumn.FromAssemblyDrawing)
                {
                    // With FromAssemblyDrawing chosen but no assembly drawing, Label is left as
                    // created and DrawingContext keeps the part drawing.
                    if (assemblyDrawing != null)
                    {
                        this.DrawingContext = assemblyDrawing;
                        this.Label.Text = this.ParameterString(settings.methodLabelPartInherited, settings.userDefinedLabelPart);
                    }
                }
                else
                {
                    this.Label.Text = this.ParameterString(settings.methodLabelPart, settings.userDefinedLabelPart);
                }
                // Returning here keeps the multi-part branch below from overwriting the
                // single-part label.
                return;
            }

            // Assembly with more parts
            if (settings.methodLabelAssembly == ExportSettings.ReportColumn.FromAssemblyDrawing)
            {
                // The inherited method names which value to take from the assembly drawing once it
                // is the context.
                if (assemblyDrawing != null)
                {
                    this.DrawingContext = assemblyDrawing;
                    this.Label.Text = this.ParameterString(settings.methodLabelAssemblyInherited, settings.userDefinedLabelAssembly);
                }
                // Without an assembly drawing the label is not set from any other source.
                return;
            }

            // Reached only for a multi-part assembly with a non-null drawing and a label method
            // other than FromAssemblyDrawing. When drawing is null, Label is never assigned and
            // DrawingContext stays null.
            this.Label.Text = this.ParameterString(settings.methodLabelAssembly, settings.userDefinedLabelAssembly);
        }
    }

    /// <summary>
    /// Builds an item with no assembly and no drawing. ChildObjects stays empty and DrawingContext
    /// null, so the drawing-based ParameterString must not be called on it.
    /// </summary>
    public AssemblyItem(ExportSettings settings, string customPrefix)
    {
        IniFile.IniFile _ini = settings.ini;

        // Model objects required for assembly
        Assembly = null;
        ChildObjects = new HashSet<ModelObject>();

        // Create description features
        Name = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9377), 10));
        Identifier = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9567), 5));
        MainPartName = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9540), 30));
        Label = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9585), 6));
        Weight = new RoundedDouble(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9593), 10), -1);
        Volume = new RoundedDouble(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9568), 10), -1);
        Area = new RoundedDouble(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9578), 6), -1);
        Material = new TruncatedInteger(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9493), 8));
        Profile = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9498), 20));
        Description = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9517), 60));
        Comment = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9693), 10));
        Phase = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9669), 10));
        Notes = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9700), 50));
        Revision = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(9402), ResourceLoader.LookupString(9705), 8));

        RegisterFields(new FieldBase[] { Name, Identifier, MainPartName, Label, Weight, Volume, Area, Material, Profile, Description, Comment, Phase, Notes, Revision });

        // Assign values
        Identifier.Text = ResourceLoader.LookupString(9862);
        // Name and Label both carry the prefix; the numeric fields keep their initial values.
        Name.Text = customPrefix;
        Label.Text = customPrefix;
    }
    #endregion Constructors


    
    // IComparable
    #region IComparable
    public int CompareTo(AssemblyItem other)
    {
        // Orders items by Name.Text with the culture-sensitive string.Compare; equal names give 0.
        return string.Compare(Name.Text, other.Name.Text);
    }
    #endregion IComparable

    public override bool IsValid()
    {
        // Both fields must report a value; Identifier is assigned a fixed looked-up string in each
        // constructor, so Name is the field that usually decides.
        return Name.HasValue() && Identifier.HasValue();
    }


    /// <summary>Method get all parts of the assembly and save them to defined
    /// HashSet. From the concept no assembly can be in assembly.</summary>
    /// <param name="hash">HashSet to which the child model objects will be added</param>
    static void ConcreteParts(Assembly assembly, HashSet<ModelObject> hash)
    {
        ModelObjectEnumerator children = assembly.GetChildren();

        ArrayList childrenSecondary = assembly.GetSecondaries();
        ArrayList subAssemblies = assembly.GetSubAssemblies();

        // Sub-assemblies are walked first, each through the same method, so parts at every nesting
        // depth land in the one shared set.
        foreach (Assembly i in subAssemblies)
        {
            ConcreteParts(i, hash);
        }

        Type type;

        // Secondaries that are themselves exactly of type Assembly are recursed into instead of
        // added; the check compares exact types, not derived ones.
        foreach (ModelObject o in childrenSecondary)
        {
            type = o.GetType();
            if (type == typeof(Assembly))
            {
                ConcreteParts(o as Assembly, hash);
                continue;
            }
            else
            {
                try
                {
                    // Every other secondary is added; the HashSet keeps one entry per object, so a
                    // part reached twice is stored once.
                    ModelObject part = o;

                    if (part != null)
                    {
                        hash.Add(part);
                    }
                }
                catch
                {
                }
            }
        }
    }

    /// <summary>Value taken from the drawing of the item.</summary>
    /// <param name="aMethod">Source of the value</param>
    /// <param name="userDefinedString">User defined text or attribute name</param>
    /// <returns>String</returns>
    private string ParameterString(ExportSettings.ReportColumn aMethod, string userDefinedString)
    {
        string text = string.Empty;
        // int.MinValue and NaN mark "not read", so the attribute cases can tell which typed read
        // succeeded.
        int intResult = int.MinValue;
        double doubleResult = double.NaN;
        // drawingType is null when the context holds no drawing; the DrawingType case then falls
        // to its last branch.
        Type drawingType = this.DrawingContext.Drawing != null ? this.DrawingContext.Drawing.GetType() : null;
        string result = string.Empty;
        ModelObject mainPart;

        switch (aMethod)
        {
            case ExportSettings.ReportColumn.Name:
                result = this.DrawingContext.Drawing.Name;
                break;

            case ExportSettings.ReportColumn.Mark:
                result = this.DrawingContext.Drawing.Mark;
                break;

            case ExportSettings.ReportColumn.DrawingType:
                if (drawingType == typeof(Drawing.SinglePartDrawing))
                {
                    result = ResourceLoader.LookupString(10834);
                }
                else if (drawingType == typeof(Drawing.AssemblyDrawing))
                {
                    result = ResourceLoader.LookupString(10832);
                }
                else if (drawingType == typeof(Drawing.CastUnitDrawing))
                {
                    result = ResourceLoader.LookupString(10846);
                }
                else if (drawingType == typeof(Drawing.MultiDrawing))
                {
                    result = ResourceLoader.LookupString(10844);
                }
                else
                {
                    result = ResourceLoader.LookupString(10842);
                }
                break;

            case ExportSettings.ReportColumn.Title1:
                result = this.DrawingContext.Drawing.Title1;
                break;

            case ExportSettings.ReportColumn.Title2:
                result = this.DrawingContext.Drawing.Title2;
                break;

            case ExportSettings.ReportColumn.Title3:
                result = this.DrawingContext.Drawing.Title3;
                break;

            case ExportSettings.ReportColumn.TitleConcatenation:
                result = string.Concat(new string[]
                {
                    this.DrawingContext.Drawing.Title1,
                    ResourceLoader.LookupString(9174),
                    this.DrawingContext.Drawing.Title2,
                    ResourceLoader.LookupString(9174),
                    this.DrawingContext.Drawing.Title3
                });
                break;

            case ExportSettings.ReportColumn.DrawingCustomAttribute:
                this.DrawingContext.Drawing.GetUserProperty(ResourceLoader.LookupString(9662), ref text);
                result = text;
                break;

            case ExportSettings.ReportColumn.MainPartCustomAttribute:
                // Only drawing kinds 1 and 2 have their main part read here; any other kind
                // returns an empty string.
                if (this.DrawingContext.DrawingKind != 1 && this.DrawingContext.DrawingKind != 2)
                {
                    break;
                }
                mainPart = this.DrawingContext.Assembly.GetMainPart();
                mainPart.GetUserProperty(ResourceLoader.LookupString(9662), ref text);
                result = text;
                break;

            case ExportSettings.ReportColumn.DrawingAttribute:
                this.DrawingContext.Drawing.GetUserProperty(userDefinedString, ref text);
                // The same attribute is read as text, integer and double. The checks below let a
                // later successful read override an earlier one.
                this.DrawingContext.Drawing.GetUserProperty(userDefinedString, ref intResult);
                this.DrawingContext.Drawing.GetUserProperty(userDefinedString, ref doubleResult);
                // Order of precedence is text, then int, then double. Example: text "A" and double
                // 2.5 both read gives "2.5"; only int 12 read gives "12".
                if (text != string.Empty)
                {
                    result = text;
                }
                if (intResult != int.MinValue)
                {
                    result = intResult.ToString(CultureInfo.InvariantCulture);
                }
                if (!double.IsNaN(doubleResult))
                {
                    result = doubleResult.ToString(CultureInfo.InvariantCulture);
                }
                break;

            case ExportSettings.ReportColumn.MainPartAttribute:
                if (this.DrawingContext.DrawingKind != 1 && this.DrawingContext.DrawingKind != 2)
                {
                    break;
                }
                mainPart = this.DrawingContext.Assembly.GetMainPart();
                mainPart.GetUserProperty(userDefinedString, ref text);
                mainPart.GetUserProperty(userDefinedString, ref intResult);
                mainPart.GetUserProperty(userDefinedString, ref doubleResult);
                if (text != string.Empty)
                {
                    result = text;
                }
                if (intResult != int.MinValue)
                {
                    result = intResult.ToString(CultureInfo.InvariantCulture);
                }
                if (!double.IsNaN(doubleResult))
                {
                    result = doubleResult.ToString(CultureInfo.InvariantCulture);
                }
                break;

            case ExportSettings.ReportColumn.UserDefined:
                result = userDefinedString;
                break;

            case ExportSettings.ReportColumn.MarkWithoutSeparators:
                // Both looked-up separator strings are removed from the mark; other characters
                // stay.
                result = this.DrawingContext.Drawing.Mark.Replace(ResourceLoader.LookupString(10840), string.Empty).Replace(ResourceLoader.LookupString(10822), string.Empty);
                break;

            case ExportSettings.ReportColumn.Position:
                // Kind 1 takes the position from the assembly behind an assembly or cast unit
                // drawing; kind 2 takes it from the part behind a single-part drawing.
                if (this.DrawingContext.DrawingKind == 1)
                {
                    try
                    {
                        if (drawingType == typeof(Drawing.AssemblyDrawing))
                        {
                            Drawing.AssemblyDrawing aAssemblyDrawing = this.DrawingContext.Drawing as Drawing.AssemblyDrawing;
                            // A new Assembly given only the drawing's identifier is used to read
                            // the report property of the model object behind that identifier.
                            Assembly aTestAssembly = new Assembly();
                            aTestAssembly.Identifier = aAssemblyDrawing.AssemblyIdentifier;
                            aTestAssembly.GetReportProperty(ResourceLoader.LookupString(9604), ref result);
                        }
                        else if (drawingType == typeof(Drawing.CastUnitDrawing))
                        {
                            Drawing.CastUnitDrawing aCastUnitDrawing = this.DrawingContext.Drawing as Drawing.CastUnitDrawing;
                            // For a cast unit, a Beam object carries the identifier and a
                            // different report property is read.
                            Beam aCastUnitTestBeam = new Beam();
                            aCastUnitTestBeam.Identifier = aCastUnitDrawing.AssemblyIdentifier;
                            aCastUnitTestBeam.GetReportProperty(ResourceLoader.LookupString(10820), ref result);
                        }
                    }
                    catch
                    {
                    }
                }
                else if (this.DrawingContext.DrawingKind == 2)
                {
                    try
                    {
                        // Any exception in these reads is swallowed and result stays empty.
                        Drawing.SinglePartDrawing d2 = this.DrawingContext.Drawing as Drawing.SinglePartDrawing;
                        Beam aTestBeam = new Beam();
                        aTestBeam.Identifier = d2.PartIdentifier;
                        aTestBeam.GetReportProperty(ResourceLoader.LookupString(9609), ref result);
                    }
                    catch
                    {
                    }
                }
                break;

            default:
                break;
        }
        return result;
    }

    /// <summary>Value taken from the assembly and its main part.</summary>
    /// <param name="aMethod">Source of the value</param>
    /// <param name="userDefinedString">User defined text or attribute name</param>
    /// <param name="aAssembly">Assembly</param>
    /// <returns>String</returns>
    private static string ParameterString(ExportSettings.ReportColumn aMethod, string userDefinedString, Assembly aAssembly)
    {
        string result = string.Empty;
        ModelObject anModelObject = aAssembly.GetMainPart();
        // part is null when the main part is not a Part; Finish and Class then return an empty
        // string.
        Part part = anModelObject as Part;

        switch (aMethod)
        {
            case ExportSettings.ReportColumn.Name:
                result = aAssembly.Name;
                break;

            case ExportSettings.ReportColumn.Finish:
                if (part == null)
                {
                    break;
                }
                result = part.Finish;
                break;

            case ExportSettings.ReportColumn.Class:
                if (part == null)
                {
                    break;
                }
                result = part.Class;
                break;

            case ExportSettings.ReportColumn.MainPartCustomAttribute:
                // Reads the user property under a fixed looked-up name, not userDefinedString.
                anModelObject.GetUserProperty(ResourceLoader.LookupString(9662), ref result);
                break;

            case ExportSettings.ReportColumn.MainPartAttribute:
                int i = int.MinValue;
                double d = double.NaN;
                anModelObject.GetUserProperty(userDefinedString, ref result);
                anModelObject.GetUserProperty(userDefinedString, ref i);
                anModelObject.GetUserProperty(userDefinedString, ref d);
                // Here text wins when it is non-empty; an int is used only when no text was read,
                // and a double only when neither was. This is the reverse of the drawing overload,
                // where later reads override.
                if (result == string.Empty)
                {
                    try
                    {
                        if (i != int.MinValue)
                        {
                            result = i.ToString(CultureInfo.InvariantCulture);
                        }
                        else if (!double.IsNaN(d))
                        {
                            // A double is used only when one was read. The invariant culture sets
                            // the number format here, as in the drawing overload.
                            result = d.ToString(CultureInfo.InvariantCulture);
                        }
                    }
                    catch
                    {
                        result = string.Empty;
                    }
                }
                break;

            case ExportSettings.ReportColumn.UserDefined:
                // UserDefined returns the configured string itself, unread.
                result = userDefinedString;
                break;

            default:
                // Any other method, including the drawing-only ones, returns an empty string.
                break;
        }
        return result;
    }
}
