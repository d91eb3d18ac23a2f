using System;
using System.Collections.Generic;
using Tekla.Structures.Model;

/// <summary>
/// This part's half of ExportConstants (the other half, with Reset, Messages and the file helpers,
/// stands in 025_pelnovel/src/FileSystemUtils.cs): the link keys, the service's templates and the
/// drawing export's programs.
/// </summary>
internal static partial class ExportConstants
{
    public enum TemplateKind
    {
        SettingsQuery,
        ModelListQuery,
        ModelQuery,
        ModelDetailQuery,
        ModelCompareQuery,
        ModelInfo,
        GroupQuery,
        PackageQuery,
        ModelImport,
        PartImport,
        RelationImport,
        PropertyImport,
        UserAttributeImport,
        ReportPropertyImport,
        ObjectImport,
        LinkImport,
        LinkRemovalImport,
        ProjectImport,
        DrawingImport,
        DrawingRevisionImport,
        DrawingObjectImport,
        DrawingPartImport,
        DrawingAssemblyImport,
        DrawingReferenceImport,
        PackageImport,
        PackageItemImport
    }

    public const string PartKey = "Part";
    public const string SubAssemblyKey = "SubAssembly";
    public const string UserAttributeKey = "UserAttribute";
    public const string DefaultEventID = "UserAttribute";
    public const string ModelObjectAttributeLink = "ReferenceModelObjectAttribute";
    public const string PartLink = "ModelPart";
    public const string ModelObjectLink = "ReferenceModelObject";
    public const string ReferenceModelLink = "ModelReferenceModel";
    public const string UserAttributeLink = "UserAttributeLink";
    public const string DrawingLink = "DrawingItem";
    public const string DrawingItemLink = "DrawingItemRevision";
    public const string DrawingRemovedLink = "DrawingItemRemoved";

    /// <summary>The printer the drawings are printed to as images.</summary>
    public const string ImagePrinterName = "PNG";

    /// <summary>The program that turns a printed image into a PDF.</summary>
    public const string PdfConverterProgram = "convert";

    private static Dictionary<TemplateKind, FileTarget> templates;

    /// <summary>
    /// The service's query and import templates by kind. Each kind answers its own name until the
    /// settings query gives the service's template for it.
    /// </summary>
    public static Dictionary<TemplateKind, FileTarget> Templates
    {
        get
        {
            if (templates == null)
                ResetTemplates();
            return templates;
        }
    }

    public static Dictionary<TemplateKind, FileTarget> FileTargets
    {
        get { return Templates; }
    }

    private static void ResetTemplates()
    {
        templates = new Dictionary<TemplateKind, FileTarget>();
        foreach (TemplateKind kind in Enum.GetValues(typeof(TemplateKind)))
            templates[kind] = new FileTarget(kind, string.Empty, kind.ToString());
    }

    /// <summary>Takes the service's templates over the defaults.</summary>
    public static void ApplyConfiguration(ConfigSection section, List<FileTarget> targets)
    {
        foreach (FileTarget target in targets)
            Templates[target.Kind] = target;
    }

    /// <summary>
    /// A picked object can take a bar mark when it is a straight part (a beam or a contour plate,
    /// not a bent poly-beam) whose assembly is a top-level one, and the row has a mark description.
    /// </summary>
    public static bool CheckIfFatherBentAssembly(ModelObject modelObject, string description)
    {
        if (string.IsNullOrEmpty(description))
            return false;
        Part part = modelObject as Part;
        if (part == null || part is PolyBeam)
            return false;
        Assembly assembly = part.GetAssembly();
        return assembly == null || assembly.GetAssembly() == null;
    }

    /// <summary>
    /// Whether a kept file of this extension (".PDF", ".DWG", ...) that already exists is kept as a
    /// renamed duplicate (true) rather than replaced.
    /// </summary>
    public static bool GetUseDupliSettings(string extension)
    {
        return extension == ".PDF";
    }
}
