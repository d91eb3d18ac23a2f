using System;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// The settings section the service answers to the settings query: its tables
/// (&lt;table name=".." title=".."/&gt;) and its query and import templates
/// (&lt;template kind=".." source=".." name=".."/&gt;).
/// </summary>
internal class ConfigSection
{
    private List<ConfigTable> tables = new List<ConfigTable>();

    public static ConfigSection ParseSection(XmlNode node, ref List<FileTarget> targets)
    {
        ConfigSection section = new ConfigSection();
        foreach (XmlNode child in node.ChildNodes)
        {
            if (child.Name == "table")
            {
                section.tables.Add(new ConfigTable(child.Attributes["name"].Value, child.Attributes["title"].Value));
            }
            else if (child.Name == "template")
            {
                ExportConstants.TemplateKind kind = (ExportConstants.TemplateKind)Enum.Parse(typeof(ExportConstants.TemplateKind), child.Attributes["kind"].Value);
                targets.Add(new FileTarget(kind, child.Attributes["source"].Value, child.Attributes["name"].Value));
            }
        }
        return section;
    }

    /// <summary>Null when the section has no table of that name.</summary>
    public ConfigTable FindTable(string name)
    {
        return tables.Find(t => t.Name == name);
    }
}
