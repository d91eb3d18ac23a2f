/*
 * Describes a link between two export entries as a pair of keys plus a sequence number that is
 * always set to 1. The first key comes from an AssemblyItem's name. For a part, it comes from its
 * assembly's report property, falling back to the part mark when the part has no assembly. The
 * second key is an assembly name, a part mark or a weld number, depending on the runtime type of
 * the second entry. CompareTo sorts links by first key, then by second key.
 */
using System;
using Tekla.Structures.Model;
using IniFile;

class PartLink : ConfigBase, IComparable<PartLink>
{
    public TruncatedText FirstKey { get; set; }

    public TruncatedText SecondKey { get; set; }

    public TruncatedInteger Sequence { get; set; }

    public TruncatedText Tag { get; set; }

    public bool IsShopWeld { get; set; }

    public PartLink(ExportSettings settings, ConfigBase first, ConfigBase second)
    {
        IniFile.IniFile readIniFile = settings.iniFile;
        FirstKey = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13457), ResourceLoader.LookupString(9377), 10));
        SecondKey = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13457), ResourceLoader.LookupString(13375), 8));
        Sequence = new TruncatedInteger(this.GetValue(readIniFile, ResourceLoader.LookupString(13457), ResourceLoader.LookupString(9567), 5));
        Tag = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13457), ResourceLoader.LookupString(13453), 3));
        IsShopWeld = false;

        RegisterFields(new FieldBase[] { FirstKey, SecondKey, Sequence, Tag });

        // Any first argument that is not exactly an AssemblyItem is treated as a PartEntry.
        Type type = first.GetType();
        if (type == typeof(AssemblyItem))
        {
            AssemblyItem item = first as AssemblyItem;
            FirstKey.Text = item.Name.Text;
        }
        else
        {
            PartEntry data = first as PartEntry;
            Assembly assembly = data.GetAssembly();
            if (assembly != null)
            {
                string txt = string.Empty;
                assembly.GetReportProperty(ResourceLoader.LookupString(9604), ref txt);
                FirstKey.Text = txt;
            }
            else
            {
                FirstKey.Text = data.Mark.Text;
            }
        }

        // The type checks are exact, so a type outside these three branches leaves SecondKey with
        // the value it was built with.
        type = second.GetType();
        if (type == typeof(AssemblyItem))
        {
            AssemblyItem item = second as AssemblyItem;
            SecondKey.Text = item.Name.Text;
        }
        else if (type == typeof(PartEntry))
        {
            PartEntry data = second as PartEntry;
            SecondKey.Text = data.Mark.Text;
        }
        else if (type == typeof(WeldLabel))
        {
            WeldLabel label = second as WeldLabel;
            SecondKey.Text = label.WeldNumber.Text;
            // For a weld whose ShopWeld is false, the first key is replaced by the name of the
            // weld's phase.
            if (!label.Weld.ShopWeld)
            {
                Phase weldPhase = new Phase();
                label.Weld.GetPhase(out weldPhase);
                FirstKey.Text = weldPhase.PhaseName;
                IsShopWeld = true;
            }
        }

        Sequence.Value = 1;
    }

    public int CompareTo(PartLink other)
    {
        int result = String.Compare(FirstKey.Text, other.FirstKey.Text);
        if (result == 0)
        {
            result = string.Compare(SecondKey.Text, other.SecondKey.Text);
        }
        return result;
    }

    public override bool IsValid()
    {
        // Tag is not needed for a link to be valid.
        return FirstKey.HasValue() && SecondKey.HasValue() && Sequence.HasValue();
    }


}
