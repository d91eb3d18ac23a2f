// The column fields of the export's records (TruncatedText, TruncatedInteger, RoundedDouble): each
// gives its value as the text of its column, and says whether it holds a value.
internal interface FieldBase
{
    string ToFieldString();

    bool HasValue();
}
