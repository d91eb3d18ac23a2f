/*
 * Holds model-level export fields, each a TruncatedText sized from one section of the export ini.
 * The constructor creates and registers all fields, then fills only prefix and suffix from the
 * export settings; the other fields stay as created. Validity depends on the prefix alone.
 */
using System.Windows.Forms;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Datatype;
using Drawing = Tekla.Structures.Drawing;
using Tekla.Structures.Catalogs;

using IniFile;

/// <summary>Class containing basic model data</summary>
class ModelOptions : ConfigBase
{
    #region Fields
    /// <summary>Model</summary>
    public Tekla.Structures.Model.Model Model { get; protected set; }

    /// <summary>Prefix</summary>
    public TruncatedText Prefix { get; protected set; }

    /// <summary>Number</summary>
    public TruncatedText Number { get; protected set; }

    /// <summary>Description</summary>
    public TruncatedText Description { get; protected set; }

    /// <summary>Suffix</summary>
    public TruncatedText Suffix { get; protected set; }

    /// <summary>Status</summary>
    public TruncatedText Status { get; protected set; }

    /// <summary>Material</summary>
    public TruncatedText Material { get; protected set; }

    /// <summary>Finish</summary>
    public TruncatedText Finish { get; protected set; }

    /// <summary>Class</summary>
    public TruncatedText Class { get; protected set; }

    /// <summary>Grade</summary>
    public TruncatedText Grade { get; protected set; }

    /// <summary>Profile</summary>
    public TruncatedText Profile { get; protected set; }

    /// <summary>Coating</summary>
    public TruncatedText Coating { get; protected set; }

    /// <summary>Treatment</summary>
    public TruncatedText Treatment { get; protected set; }

    /// <summary>Supplier</summary>
    public TruncatedText Supplier { get; protected set; }

    /// <summary>Manufacturer</summary>
    public TruncatedText Manufacturer { get; protected set; }

    /// <summary>Batch</summary>
    public TruncatedText Batch { get; protected set; }

    /// <summary>Revision</summary>
    public TruncatedText Revision { get; protected set; }

    /// <summary>Owner</summary>
    public TruncatedText Owner { get; protected set; }

    /// <summary>Note</summary>
    public TruncatedText Note { get; protected set; }
    #endregion Fields


    /// <summary>
    /// Sizes every field from the ini in settings, passing the number given as the last argument to
    /// ReadLength. The model reference is stored as given.
    /// </summary>
    public ModelOptions(Tekla.Structures.Model.Model model, ExportSettings settings)
    {
        IniFile.IniFile _ini = settings.ini;

        Model = model;

        Prefix = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(10870), ResourceLoader.LookupString(9705), 8));
        Number = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(10870), ResourceLoader.LookupString(10872), 10));
        Description = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(10870), ResourceLoader.LookupString(10771), 50));
        Suffix = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(10870), ResourceLoader.LookupString(10761), 50));
        Status = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(10870), ResourceLoader.LookupString(10810), 10));
        Material = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(10870), ResourceLoader.LookupString(9493), 6));
        Finish = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(10870), ResourceLoader.LookupString(10786), 50));
        Class = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(10870), ResourceLoader.LookupString(10797), 30));
        Grade = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(10870), ResourceLoader.LookupString(10967), 6));
        Profile = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(10870), ResourceLoader.LookupString(10968), 12));
        Coating = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(10870), ResourceLoader.LookupString(10945), 30));
        Treatment = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(10870), ResourceLoader.LookupString(10953), 30));
        Supplier = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(10870), ResourceLoader.LookupString(11007), 30));
        Manufacturer = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(10870), ResourceLoader.LookupString(10980), 30));
        Batch = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(10870), ResourceLoader.LookupString(10899), 15));
        Revision = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(10870), ResourceLoader.LookupString(10933), 10));
        Owner = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(10870), ResourceLoader.LookupString(10936), 10));
        Note = new TruncatedText(ReadLength(_ini, ResourceLoader.LookupString(10870), ResourceLoader.LookupString(9567), 10));

        // All fields are registered before any text is assigned, in the order of their
        // declaration.
        RegisterFields(new FieldBase[] { Prefix, Number, Description, Suffix, Status, Material, Finish, Class, Grade, Profile, Coating, Treatment, Supplier, Manufacturer, Batch, Revision, Owner, Note });

        // Prefix and Suffix are the only fields filled here. Every other field keeps its initial
        // state unless set later through a member of this type, because the setters are protected.
        Prefix.Text = settings.exportPrefix;
        Suffix.Text = settings.exportSuffix;
    }

    public override bool IsValid()
    {
        // Only Prefix is checked, so an item with an empty suffix or any other empty field still
        // counts as valid.
        return Prefix.HasValue();
    }
}
