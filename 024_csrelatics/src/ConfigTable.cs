/// <summary>
/// One table of the service's settings: its key name and the title the service gives its rows.
/// </summary>
internal class ConfigTable
{
    public ConfigTable(string name, string title)
    {
        Name = name;
        Title = title;
    }

    public string Name { get; private set; }

    public string Title { get; private set; }
}
