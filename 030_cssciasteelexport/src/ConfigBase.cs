// The base of the export's records: a record registers its column fields in their order and gives
// them as one line of the export file. Each column's width is read from the settings INI (the
// record's section, the column's key); the width the record gives is used where the file has none.
using System.Linq;

internal abstract class ConfigBase
{
    /// <summary>The separator between the columns of a record's line.</summary>
    public const string Separator = ",";

    private FieldBase[] fields = new FieldBase[0];

    protected void RegisterFields(FieldBase[] fieldList)
    {
        fields = fieldList;
    }

    /// <summary>The registration under the name WeldLabel calls it by.</summary>
    protected void EvaluateAll(FieldBase[] fieldList)
    {
        RegisterFields(fieldList);
    }

    /// <summary>The column width the INI gives under section and key, else the given width.</summary>
    protected int GetValue(IniFile.IniFile ini, string section, string key, int width)
    {
        int value;
        if (ini != null && int.TryParse(ini.IniReadValue(section, key), out value))
        {
            return value;
        }
        return width;
    }

    // The same read under the names the other records call it by.
    protected int ReadLength(IniFile.IniFile ini, string section, string key, int width)
    {
        return GetValue(ini, section, key, width);
    }

    protected int ReadField(IniFile.IniFile ini, string section, string key, int width)
    {
        return GetValue(ini, section, key, width);
    }

    protected int ReadColumnSetting(IniFile.IniFile ini, string section, string key, int width)
    {
        return GetValue(ini, section, key, width);
    }

    public virtual bool IsValid()
    {
        return true;
    }

    /// <summary>The validity under the name the cs_scia_steel_export records give it.</summary>
    public virtual bool IsSet()
    {
        return IsValid();
    }

    /// <summary>The record's line: its registered fields' texts, in order, between separators.</summary>
    public string ToLine()
    {
        return string.Join(Separator, fields.Select(f => f.ToFieldString()).ToArray());
    }
}
