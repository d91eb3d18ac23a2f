/*
 * Wraps one DrawingRecord2 as a drawing row: four fields are set up from the settings ini file,
 * handed to ConfigBase through RegisterFields, then filled from the drawing's sheet number, title
 * and a date. IsValid and CompareTo let callers drop incomplete rows and sort the rest by name.
 */
using System;
using cs_scia_steel_export;
using IniFile;

class DrawingRecord : ConfigBase, IComparable<DrawingRecord>
{
    public DrawingRecord2 Data { get; protected set; }

    public TruncatedInteger Sequence { get; set; }

    public TruncatedText Name { get; set; }

    public TruncatedText Date { get; set; }

    public TruncatedText Title { get; set; }

    public DrawingRecord(ExportSettings settings, DrawingRecord2 drawing)
    {
        IniFile.IniFile readIniFile = settings.iniFile;
        Data = drawing;
        Sequence = new TruncatedInteger(this.GetValue(readIniFile, ResourceLoader.LookupString(13804), ResourceLoader.LookupString(13714), 6));
        Name = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13804), ResourceLoader.LookupString(9585), 6));
        Date = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13804), ResourceLoader.LookupString(11159), 10));
        Title = new TruncatedText(this.GetValue(readIniFile, ResourceLoader.LookupString(13804), ResourceLoader.LookupString(13700), 40));

        RegisterFields(new FieldBase[] { Sequence, Name, Date, Title });

        Sequence.Value = Data.SheetNumber.Value;
        Name.Text = Data.Title.Text;

        // Sheet numbers 0 and 1 take the creation date and any other number takes the modification
        // date. Either date is formatted with a looked-up pattern, and its dots become slashes.
        if (Sequence.Value == 0 || Sequence.Value == 1)
        {
            Date.Text = Data.Drawing.CreationDate.ToString(ResourceLoader.LookupString(13710)).Replace('.', '/');
        }
        else
        {
            Date.Text = Data.Drawing.ModificationDate.ToString(ResourceLoader.LookupString(13710)).Replace('.', '/');
        }
    }

    public int CompareTo(DrawingRecord other)
    {
        return string.Compare(Name.Text, other.Name.Text);
    }

    public override bool IsValid()
    {
        return Sequence.HasValue() && Name.HasValue();
    }
}
