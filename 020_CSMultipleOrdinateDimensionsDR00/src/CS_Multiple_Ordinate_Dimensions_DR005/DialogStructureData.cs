using System;
using System.Globalization;

namespace CS_Multiple_Ordinate_Dimensions_DR005;

public class DialogStructureData
{
	public CultureInfo culture_format;
	
	// 画面上の寸法線形タイプ番号
	private int at;

	// 画面上の座標系回転基準角度
	private double au;

	// 画面上の座標系原点X
	private double av;

	// 画面上の座標系原点Y
	private double aw;

	// 画面上の注記間隔
	private double ax;
	
	public DialogStructureData()
	{
		// One fixed culture parses every number, so the decimal separator does not follow the
		// user's locale.
		culture_format = new CultureInfo(StringTable.GetString(30367));
	}

	// 画面上の寸法線形タイプ設定プロパティ
	public string LineCrankType
	{
		set
		{
			// Unparsable or overflowing text falls back to 0; null also gives 0 through Convert.
			try
			{
				at = Convert.ToInt32(value);
			}
			catch
			{
				at = 0;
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
				// A bad angle becomes 0, leaving the coordinate system unrotated.
				au = Convert.ToDouble(value, culture_format);
			}
			catch
			{
				au = 0.0;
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
				av = Convert.ToDouble(value, culture_format);
			}
			catch
			{
				av = 0.0;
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
				aw = Convert.ToDouble(value, culture_format);
			}
			catch
			{
				aw = 0.0;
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
				ax = Convert.ToDouble(value, culture_format);
			}
			catch
			{
				ax = 0.0;
			}
		}
	}
}
