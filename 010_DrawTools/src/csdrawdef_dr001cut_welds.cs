/// <summary>
/// Plain data holders: label offsets, text, format and visibility; a coordinate with a validity
/// flag; and symbol text, code and size.
/// </summary>
internal class PlacementRecord
{
	public double XOffset;
	public double YOffset;
	public string LabelText;
	public string LabelFormat;
	public bool IsVisible;

	public PlacementRecord()
	{
	}
}

internal class CoordinateRecord
{
	public double X;
	public double Y;
	public double Z;
	public bool IsValid;

	public CoordinateRecord()
	{
	}
}

internal class SymbolRecord
{
	public string SymbolText;
	public int SymbolCode;
	public int SymbolSize;

	public SymbolRecord()
	{
	}
}
