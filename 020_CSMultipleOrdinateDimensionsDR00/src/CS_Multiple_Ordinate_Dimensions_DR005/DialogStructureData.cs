/*
 * Holds the settings typed into a dialog: each write-only string property converts its text to an
 * int or double and stores it in a private field. When conversion throws, the field falls back to
 * zero instead of passing the error on. Doubles are parsed with a culture that the constructor
 * builds from a string table entry.
 */
using System;
using System.Globalization;

namespace CS_Multiple_Ordinate_Dimensions_DR005;

public class DialogStructureData
{
	/// <summary>
	/// Every double setter parses with this culture, so input must use its decimal separator.
	/// </summary>
	public CultureInfo culture_format;
	
	// 画面上の寸法線形タイプ番号
	private int lineCrankType;

	// 画面上の座標系回転基準角度
	private double coordSystemAngle;

	// 画面上の座標系原点X
	private double coordSystemOriginX;

	// 画面上の座標系原点Y
	private double coordSystemOriginY;

	// 画面上の注記間隔
	private double noteDistance;
	
	public DialogStructureData()
	{
		culture_format = new CultureInfo(StringTable.GetString(30367));
	}

	// 画面上の寸法線形タイプ設定プロパティ
	public string LineCrankType
	{
		set
		{
			try
			{
				// A null value converts to 0, while text such as "2.5" or "abc" throws and ends in
				// the catch, which also stores 0.
				lineCrankType = Convert.ToInt32(value);
			}
			catch
			{
				lineCrankType = 0;
			}
		}
	}

	// 画面上の座標系回転基準角度設定プロパティ
	public string CoordSystemAngle
	{
		set
		{
			try
			{
				// Any parse exception, such as for non-numeric text, leaves the angle at 0.0.
				coordSystemAngle = Convert.ToDouble(value, culture_format);
			}
			catch
			{
				coordSystemAngle = 0.0;
			}
		}
	}

	// 画面上の座標系原点X設定プロパティ
	public string CoordSystemOriginX
	{
		set
		{
			try
			{
				coordSystemOriginX = Convert.ToDouble(value, culture_format);
			}
			catch
			{
				coordSystemOriginX = 0.0;
			}
		}
	}

	// 画面上の座標系原点Y設定プロパティ
	public string CoordSystemOriginY
	{
		set
		{
			try
			{
				coordSystemOriginY = Convert.ToDouble(value, culture_format);
			}
			catch
			{
				coordSystemOriginY = 0.0;
			}
		}
	}

	// 画面上の注記間隔設定プロパティ
	public string NoteDistance
	{
		set
		{
			try
			{
				noteDistance = Convert.ToDouble(value, culture_format);
			}
			catch
			{
				noteDistance = 0.0;
			}
		}
	}
}
