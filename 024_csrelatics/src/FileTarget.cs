/// <summary>
/// One query or import template of the web service: the source it belongs to and its name.
/// </summary>
internal class FileTarget
{
    public FileTarget(ExportConstants.TemplateKind kind, string source, string name)
    {
        Kind = kind;
        Source = source;
        Name = name;
    }

    public ExportConstants.TemplateKind Kind { get; private set; }

    public string Source { get; private set; }

    public string Name { get; private set; }
}
