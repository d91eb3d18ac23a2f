/*
 * Shows the result of a revision comparison of a Tekla Structures model in a read-only
 * DataGridView and lets the user find the listed objects in the model. Each Fill method clears the
 * grid columns and rebuilds them from a key list and header flags. It then adds rows for changed
 * items, stored as old/new pairs, followed by inactive, deleted or missing ones, each with a
 * localized row header; every report except the weld report ends in a column holding coordinate
 * text for removed items. Clicking a row or moving with the arrow keys calls SelectRows, which
 * selects each row's object by id and zooms to its bounds; when the object no longer exists, it
 * inserts temporary marker beams at coordinates kept in the grid or in the SQLite database. Those
 * markers live in createdBeams and are deleted on the next selection and when the form closes,
 * each time followed by CommitChanges.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Globalization;
using System.Windows.Forms;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Point = Tekla.Structures.Geometry3d.Point;

/// <summary>
/// Holds one report at a time in ReportGrid. Rows are labelled by their HeaderCell text, and
/// SelectRows reads that text back to decide how to locate a row whose object is gone, so the
/// header keys set by the Fill methods and the ones compared in SelectRows must stay in step.
/// </summary>
internal class RevisionReportForm : Form
{
	/// <summary>
	/// The model that SelectRows queries, inserts markers into and commits; the constructor assigns
	/// it from its model argument.
	/// </summary>
	public Model Model;
	/// <summary>
	/// Last selected-row count, stored only by the arrow-key handler; the click handler passes its
	/// count straight to SelectRows instead.
	/// </summary>
	private int selectedRowCount;
	/// <summary>
	/// Connection supplied by the caller and used only by the missing-weld branch of SelectRows;
	/// the form never disposes it.
	/// </summary>
	private SQLiteConnection connection;
	/// <summary>
	/// Companion form that supplies Localization, the revision list boxes read through
	/// ReadSelectedIndex and ReadIdList, and the owner window for message boxes.
	/// </summary>
	private RevisionReportForm2 settings;
	/// <summary>
	/// Disposed in Dispose only when it is not null.
	/// </summary>
	private IContainer components;
	/// <summary>
	/// Public grid rebuilt by every Fill method; column header texts are localized strings, and
	/// FindExitColumn and SelectRows find columns by matching that text rather than by position.
	/// </summary>
	public DataGridView ReportGrid;
	/// <summary>
	/// Created checked. When checked, a single selected row zooms straight to its object and
	/// several rows zoom once to their combined box; each Fill method hides it when all of its
	/// input lists are empty.
	/// </summary>
	private CheckBox zoomCheckBox;

	/// <summary>
	/// The constructor sets this and immediately calls Localization on it, so it must not be null
	/// at that point.
	/// </summary>
	public RevisionReportForm2 Settings
	{
		get
		{
			return settings;
		}
		set
		{
			settings = value;
		}
	}

	/// <summary>
	/// Marker beams inserted by SelectRows for rows whose object is no longer in the model;
	/// DeleteCreatedBeams deletes them from the model and empties this list.
	/// </summary>
	private List<Beam> createdBeams = new List<Beam>();

	/// <summary>
	/// Shared-string ids for the bolt report keys. FindKey returns a key's position here, and that
	/// position is the case label in FillBoltReport, so entry order fixes which column a key
	/// becomes; inserting or moving an entry renumbers every later case.
	/// </summary>
	private static readonly int[] BoltKeyIds = new int[]
	{
		8216, 26500, 26497, 26506, 9177, 26519, 26526, 26532, 26542, 26551,
		26438, 26453, 26457, 26470, 26479, 26486, 26493, 26372, 26371, 26378,
		26387, 26404, 26402, 26408, 26424, 26311, 26318, 26325, 26332, 26354
	};

	/// <summary>
	/// Shared-string ids for the 44 weld report keys, used the same way by FillWeldReport: the
	/// position FindKey returns selects both the column and how many entry fields the key consumes.
	/// If two entries gave the same string, the earlier position would win.
	/// </summary>
	private static readonly int[] WeldKeyIds = new int[]
	{
		26715, 26733, 8219, 26741, 26751, 26627, 26647, 26651, 26678, 27588,
		27594, 27617, 27640, 27537, 27567, 27578, 27471, 27484, 27489, 27510,
		27397, 27409, 27424, 27444, 27448, 27342, 27352, 27370, 27390, 27277,
		27293, 27309, 27320, 27211, 27229, 27232, 26497, 27243, 27262, 27137,
		27157, 27168, 27196, 28111
	};

	/// <summary>
	/// Stores the connection, builds the controls, applies title, TopMost and settings, then
	/// localizes the finished control tree; Localize comes last because it needs both the controls
	/// and Settings to exist.
	/// </summary>
	public RevisionReportForm(Model model, bool topMost, string title, RevisionReportForm2 settingsForm, SQLiteConnection sqlConnection)
	{
		connection = sqlConnection;
		InitializeComponent();
		new pelnovel.UIPosition(this, false);
		Model = model;
		TopMost = topMost;
		// Window title is a fixed prefix followed by the caller's title.
		Text = "CS Revision Report Tool - " + title;
		Settings = settingsForm;
		Settings.Localization.Localize(this);
	}

	/// <summary>
	/// Linear search: fetches the shared string of each id in order and returns the index of the
	/// first one equal to key, or -1 when key is null or nothing matches. For example, a key equal
	/// to the string of 26500 in BoltKeyIds gives 1, which FillBoltReport treats as the size
	/// column. Strings are fetched afresh on every call, so the fill loops repeat this work for
	/// each key of each row.
	/// </summary>
	private static int FindKey(int[] keyIds, string key)
	{
		if (key == null)
		{
			return -1;
		}
		for (int index = 0; index < keyIds.Length; index++)
		{
			if (ResourceLoader.GetSharedValue(keyIds[index]) == key)
			{
				return index;
			}
		}
		return -1;
	}

	public void FillPartReport(ArrayList inactiveParts, ArrayList changedParts, ArrayList deletedParts, List<int> boltChangedIds, Model model)
	{
		// Hides the zoom option when there is nothing to show; nothing in this class makes it
		// visible again afterwards.
		if (inactiveParts.Count < 1 && changedParts.Count < 1 && deletedParts.Count < 1)
		{
			zoomCheckBox.Visible = false;
		}
		// The header constructor and LoadPartReport fill the key list and the header flags, with
		// shared string 8504 as the loader's third argument. Keys fix column order; flags decide
		// which keys get a column.
		List<string> keys = new List<string>();
		RevisionToolReport.PartHeader header = new RevisionToolReport.PartHeader(ref keys);
		ReportLoader loader = new ReportLoader(Settings);
		loader.LoadPartReport(ref header, ref keys, ResourceLoader.GetSharedValue(8504));
		ReportGrid.Columns.Clear();
		// Each known key adds at most one column, in key order, and only when its header flag is
		// set; unknown keys add nothing. The row loops below use the same key order and flags,
		// which is what keeps every value under its own column.
		for (int keyIndex = 0; keyIndex < keys.Count; keyIndex++)
		{
			switch (keys[keyIndex])
			{
				case "pid":
					if (header.partsId)
					{
						// The id column's localized header 8985 is the text SelectRows searches
						// for to read object ids.
						ReportGrid.Columns.Add("pid", Settings.Localization.GetText(ResourceLoader.GetSharedValue(8985)));
					}
					break;
				case "pn":
					if (header.partNumber)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(34407), Settings.Localization.GetText(ResourceLoader.GetSharedValue(34408)));
					}
					break;
				case "ac":
					if (header.assemblyNumber)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(34429), Settings.Localization.GetText(ResourceLoader.GetSharedValue(34306)));
					}
					break;
				case "phase":
					if (header.phase)
					{
						ReportGrid.Columns.Add("phase", Settings.Localization.GetText(ResourceLoader.GetSharedValue(9013)));
					}
					break;
				case "profile":
					if (header.profile)
					{
						ReportGrid.Columns.Add("profile", Settings.Localization.GetText(ResourceLoader.GetSharedValue(9016)));
					}
					break;
				case "material":
					if (header.material)
					{
						ReportGrid.Columns.Add("material", Settings.Localization.GetText(ResourceLoader.GetSharedValue(8909)));
					}
					break;
				case "length":
					if (header.length)
					{
						ReportGrid.Columns.Add("length", Settings.Localization.GetText(ResourceLoader.GetSharedValue(8915)));
					}
					break;
				case "weight":
					if (header.weight)
					{
						ReportGrid.Columns.Add("weight", Settings.Localization.GetText(ResourceLoader.GetSharedValue(8935)));
					}
					break;
				case "volume":
					if (header.volume)
					{
						ReportGrid.Columns.Add("volume", Settings.Localization.GetText(ResourceLoader.GetSharedValue(8939)));
					}
					break;
				case "area":
					if (header.area)
					{
						ReportGrid.Columns.Add("area", Settings.Localization.GetText(ResourceLoader.GetSharedValue(8959)));
					}
					break;
				case "name":
					if (header.name)
					{
						ReportGrid.Columns.Add("name", Settings.Localization.GetText(ResourceLoader.GetSharedValue(8833)));
					}
					break;
				case "finish":
					if (header.finish)
					{
						ReportGrid.Columns.Add("finish", Settings.Localization.GetText(ResourceLoader.GetSharedValue(8843)));
					}
					break;
				case "class":
					if (header.classNumber)
					{
						ReportGrid.Columns.Add("class", Settings.Localization.GetText(ResourceLoader.GetSharedValue(8857)));
					}
					break;
				case "referenceLine":
					if (header.referenceLine)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(34326), Settings.Localization.GetText(ResourceLoader.GetSharedValue(34348)));
					}
					break;
				case "geoLocal":
					if (header.geometryLocal)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35271), Settings.Localization.GetText(ResourceLoader.GetSharedValue(35293)));
					}
					break;
				case "geoGlob":
					if (header.geometryGlobal)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35312), Settings.Localization.GetText(ResourceLoader.GetSharedValue(35215)));
					}
					break;
				case "bolts":
					if (header.boltsChanged)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35235), Settings.Localization.GetText(ResourceLoader.GetSharedValue(35249)));
					}
					break;
			}
		}
		// The last column is always added, whatever the keys; FindExitColumn finds it by this
		// localized header text. Deleted rows put coordinate text here, other rows an empty
		// string.
		ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35148), Settings.Localization.GetText(ResourceLoader.GetSharedValue(35155)));
		// changedParts holds pairs: index row is the old entry and row + 1 the new one, so 3
		// changed parts take 6 entries and fill grid rows 0, 1 and 2 (row / 2).
		for (int row = 0; row < changedParts.Count; row += 2)
		{
			ArrayList oldPart = changedParts[row] as ArrayList;
			ArrayList newPart = changedParts[row + 1] as ArrayList;
			// Each of the four change cells starts as shared value 3620 and becomes 3623 when its
			// test below finds a difference.
			string referenceLine = ResourceLoader.GetSharedValue(3620);
			string geometryLocal = ResourceLoader.GetSharedValue(3620);
			string geometryGlobal = ResourceLoader.GetSharedValue(3620);
			string bolts = ResourceLoader.GetSharedValue(3620);
			// Reference-line test: fields 13 to 15 are parsed as doubles and compared with
			// pelnovel.Compare.EQ, field 16 as an integer; any difference marks the cell. Parsing
			// uses the current culture, so the stored text has to match it.
			if (!pelnovel.Compare.EQ(double.Parse(oldPart[13].ToString()), double.Parse(newPart[13].ToString())) || !pelnovel.Compare.EQ(double.Parse(oldPart[14].ToString()), double.Parse(newPart[14].ToString())) || !pelnovel.Compare.EQ(double.Parse(oldPart[15].ToString()), double.Parse(newPart[15].ToString())) || int.Parse(oldPart[16].ToString()) != int.Parse(newPart[16].ToString()))
			{
				referenceLine = ResourceLoader.GetSharedValue(3623);
			}
			// Local-geometry test covers fields 20 to 23, the profile text in field 4 and fields 7
			// to 9, which are the fields shown below as weight, volume and area.
			if (!pelnovel.Compare.EQ(double.Parse(oldPart[21].ToString()), double.Parse(newPart[21].ToString())) || !pelnovel.Compare.EQ(double.Parse(oldPart[22].ToString()), double.Parse(newPart[22].ToString())) || !pelnovel.Compare.EQ(double.Parse(oldPart[23].ToString()), double.Parse(newPart[23].ToString())) || int.Parse(oldPart[20].ToString()) != int.Parse(newPart[20].ToString()) || !(oldPart[4].ToString() == newPart[4].ToString()) || !pelnovel.Compare.EQ(double.Parse(oldPart[7].ToString()), double.Parse(newPart[7].ToString())) || !pelnovel.Compare.EQ(double.Parse(oldPart[8].ToString()), double.Parse(newPart[8].ToString())) || !pelnovel.Compare.EQ(double.Parse(oldPart[9].ToString()), double.Parse(newPart[9].ToString())))
			{
				geometryLocal = ResourceLoader.GetSharedValue(3623);
			}
			// Global-geometry test compares fields 17 to 19 only.
			if (!pelnovel.Compare.EQ(double.Parse(oldPart[17].ToString()), double.Parse(newPart[17].ToString())) || !pelnovel.Compare.EQ(double.Parse(oldPart[18].ToString()), double.Parse(newPart[18].ToString())) || !pelnovel.Compare.EQ(double.Parse(oldPart[19].ToString()), double.Parse(newPart[19].ToString())))
			{
				geometryGlobal = ResourceLoader.GetSharedValue(3623);
			}
			// A part whose id is in boltChangedIds gets its local, global and bolt cells all
			// marked, and one occurrence of the id is removed from the caller's list, so this call
			// changes that list.
			if (boltChangedIds.Contains(int.Parse(oldPart[0].ToString())))
			{
				boltChangedIds.Remove(int.Parse(oldPart[0].ToString()));
				geometryLocal = ResourceLoader.GetSharedValue(3623);
				geometryGlobal = ResourceLoader.GetSharedValue(3623);
				bolts = ResourceLoader.GetSharedValue(3623);
			}
			// Values are added in the same key order and under the same flags as the columns;
			// displayed data comes from the new entry.
			List<string> values = new List<string>();
			for (int keyIndex = 0; keyIndex < keys.Count; keyIndex++)
			{
				switch (keys[keyIndex])
				{
					case "pid":
						if (header.partsId)
						{
							values.Add(newPart[0].ToString());
						}
						break;
					case "pn":
						if (header.partNumber)
						{
							values.Add(newPart[1].ToString());
						}
						break;
					case "ac":
						if (header.assemblyNumber)
						{
							values.Add(newPart[2].ToString());
						}
						break;
					case "phase":
						if (header.phase)
						{
							values.Add(newPart[3].ToString());
						}
						break;
					case "profile":
						if (header.profile)
						{
							values.Add(newPart[4].ToString());
						}
						break;
					case "material":
						if (header.material)
						{
							values.Add(newPart[5].ToString());
						}
						break;
					case "length":
						if (header.length)
						{
							// Length, weight, volume and area pass through
							// ReportLoader.ParseScaledValue with the unit and decimal settings
							// held in the header; other fields are shown as stored.
							values.Add(loader.ParseScaledValue(header.lengthUnit, newPart[6].ToString(), header.lengthDec).ToString());
						}
						break;
					case "weight":
						if (header.weight)
						{
							values.Add(loader.ParseScaledValue(header.weightUnit, newPart[7].ToString(), header.weightDec).ToString());
						}
						break;
					case "volume":
						if (header.volume)
						{
							values.Add(loader.ParseScaledValue(header.volumeUnit, newPart[8].ToString(), header.volumeDec).ToString());
						}
						break;
					case "area":
						if (header.area)
						{
							values.Add(loader.ParseScaledValue(header.areaUnit, newPart[9].ToString(), header.areaDec).ToString());
						}
						break;
					case "name":
						if (header.name)
						{
							values.Add(newPart[10].ToString());
						}
						break;
					case "finish":
						if (header.finish)
						{
							values.Add(newPart[11].ToString());
						}
						break;
					case "class":
						if (header.classNumber)
						{
							values.Add(newPart[12].ToString());
						}
						break;
					case "referenceLine":
						if (header.referenceLine)
						{
							values.Add(referenceLine);
						}
						break;
					case "geoLocal":
						if (header.geometryLocal)
						{
							values.Add(geometryLocal);
						}
						break;
					case "geoGlob":
						if (header.geometryGlobal)
						{
							values.Add(geometryGlobal);
						}
						break;
					case "bolts":
						if (header.boltsChanged)
						{
							values.Add(bolts);
						}
						break;
				}
			}
			// Empty value for the final coordinate column.
			values.Add("");
			ReportGrid.Rows.Add(values.ToArray());
			// Indexing by row / 2 labels the row just added, because changed parts are the first
			// rows in the emptied grid.
			ReportGrid.Rows[row / 2].HeaderCell.Value = Settings.Localization.GetText(ResourceLoader.GetSharedValue(35183));
		}
		// Inactive parts follow the changed ones at grid row changedParts.Count / 2 + row, so with
		// 3 pairs (6 entries) the second inactive part lands in grid row 4.
		for (int row = 0; row < inactiveParts.Count; row++)
		{
			ArrayList part = inactiveParts[row] as ArrayList;
			List<string> values = new List<string>();
			for (int keyIndex = 0; keyIndex < keys.Count; keyIndex++)
			{
				switch (keys[keyIndex])
				{
					case "pid":
						if (header.partsId)
						{
							values.Add(part[0].ToString());
						}
						break;
					case "pn":
						if (header.partNumber)
						{
							values.Add(part[1].ToString());
						}
						break;
					case "ac":
						if (header.assemblyNumber)
						{
							values.Add(part[2].ToString());
						}
						break;
					case "phase":
						if (header.phase)
						{
							values.Add(part[3].ToString());
						}
						break;
					case "profile":
						if (header.profile)
						{
							values.Add(part[4].ToString());
						}
						break;
					case "material":
						if (header.material)
						{
							values.Add(part[5].ToString());
						}
						break;
					case "length":
						if (header.length)
						{
							values.Add(loader.ParseScaledValue(header.lengthUnit, part[6].ToString(), header.lengthDec).ToString());
						}
						break;
					case "weight":
						if (header.weight)
						{
							values.Add(loader.ParseScaledValue(header.weightUnit, part[7].ToString(), header.weightDec).ToString());
						}
						break;
					case "volume":
						if (header.volume)
						{
							values.Add(loader.ParseScaledValue(header.volumeUnit, part[8].ToString(), header.volumeDec).ToString());
						}
						break;
					case "area":
						if (header.area)
						{
							values.Add(loader.ParseScaledValue(header.areaUnit, part[9].ToString(), header.areaDec).ToString());
						}
						break;
					case "name":
						if (header.name)
						{
							values.Add(part[10].ToString());
						}
						break;
					case "finish":
						if (header.finish)
						{
							values.Add(part[11].ToString());
						}
						break;
					case "class":
						if (header.classNumber)
						{
							values.Add(part[12].ToString());
						}
						break;
					// Change cells have no meaning without an old entry; the empty strings only
					// keep later values in their columns.
					case "referenceLine":
						if (header.referenceLine)
						{
							values.Add("");
						}
						break;
					case "geoLocal":
						if (header.geometryLocal)
						{
							values.Add("");
						}
						break;
					case "geoGlob":
						if (header.geometryGlobal)
						{
							values.Add("");
						}
						break;
					case "bolts":
						if (header.boltsChanged)
						{
							values.Add("");
						}
						break;
				}
			}
			values.Add("");
			ReportGrid.Rows.Add(values.ToArray());
			ReportGrid.Rows[changedParts.Count / 2 + row].HeaderCell.Value = Settings.Localization.GetText(ResourceLoader.GetSharedValue(8745));
		}
		// Deleted parts follow the changed and inactive rows and carry their coordinates in the
		// final column.
		for (int row = 0; row < deletedParts.Count; row++)
		{
			ArrayList part = deletedParts[row] as ArrayList;
			List<string> values = new List<string>();
			for (int keyIndex = 0; keyIndex < keys.Count; keyIndex++)
			{
				switch (keys[keyIndex])
				{
					case "pid":
						if (header.partsId)
						{
							values.Add(part[0].ToString());
						}
						break;
					case "pn":
						if (header.partNumber)
						{
							values.Add(part[1].ToString());
						}
						break;
					case "ac":
						if (header.assemblyNumber)
						{
							values.Add(part[2].ToString());
						}
						break;
					case "phase":
						if (header.phase)
						{
							values.Add(part[3].ToString());
						}
						break;
					case "profile":
						if (header.profile)
						{
							values.Add(part[4].ToString());
						}
						break;
					case "material":
						if (header.material)
						{
							values.Add(part[5].ToString());
						}
						break;
					case "length":
						if (header.length)
						{
							values.Add(loader.ParseScaledValue(header.lengthUnit, part[6].ToString(), header.lengthDec).ToString());
						}
						break;
					case "weight":
						if (header.weight)
						{
							values.Add(loader.ParseScaledValue(header.weightUnit, part[7].ToString(), header.weightDec).ToString());
						}
						break;
					case "volume":
						if (header.volume)
						{
							values.Add(loader.ParseScaledValue(header.volumeUnit, part[8].ToString(), header.volumeDec).ToString());
						}
						break;
					case "area":
						if (header.area)
						{
							values.Add(loader.ParseScaledValue(header.areaUnit, part[9].ToString(), header.areaDec).ToString());
						}
						break;
					case "name":
						if (header.name)
						{
							values.Add(part[10].ToString());
						}
						break;
					case "finish":
						if (header.finish)
						{
							values.Add(part[11].ToString());
						}
						break;
					case "class":
						if (header.classNumber)
						{
							values.Add(part[12].ToString());
						}
						break;
					case "referenceLine":
						if (header.referenceLine)
						{
							values.Add("");
						}
						break;
					case "geoLocal":
						if (header.geometryLocal)
						{
							values.Add("");
						}
						break;
					case "geoGlob":
						if (header.geometryGlobal)
						{
							values.Add("");
						}
						break;
					case "bolts":
						if (header.boltsChanged)
						{
							values.Add("");
						}
						break;
				}
			}
			// Writes fields 13 to 15 and 16 to 18 as two bracketed groups separated by " <mm> ",
			// with commas turned into dots. SelectRows later takes the first and last
			// space-separated groups, drops their brackets, splits on commas and parses with en-US
			// culture, so this text must keep that shape.
			values.Add("(" + part[13].ToString().Replace(',', '.') + ResourceLoader.GetSharedValue(9872) + part[14].ToString().Replace(',', '.') + ResourceLoader.GetSharedValue(9872) + part[15].ToString().Replace(',', '.') + ") <mm> (" + part[16].ToString().Replace(',', '.') + ResourceLoader.GetSharedValue(9872) + part[17].ToString().Replace(',', '.') + ResourceLoader.GetSharedValue(9872) + part[18].ToString().Replace(',', '.') + ")");
			ReportGrid.Rows.Add(values.ToArray());
			// Row offset is the changed pairs plus the inactive parts; 2 pairs and 3 inactive
			// parts put the first deleted part in grid row 5. Header 9695 is what SelectRows
			// checks before rebuilding a marker from this row.
			ReportGrid.Rows[changedParts.Count / 2 + inactiveParts.Count + row].HeaderCell.Value = Settings.Localization.GetText(ResourceLoader.GetSharedValue(9695));
		}
	}

	/// <summary>
	/// Passes the number of currently selected rows; which cell was clicked does not matter.
	/// </summary>
	private void OnReportGridCellClick(object sender, DataGridViewCellEventArgs e)
	{
		int count = ReportGrid.Rows.GetRowCount(DataGridViewElementStates.Selected);
		SelectRows(count);
	}

	/// <summary>
	/// Returns the index of the first column whose header text equals localized 35155, the final
	/// column the part, bolt and assembly reports add, or -100 when none matches. A -100 index
	/// makes the cell lookup in SelectRows throw, so that row ends in the error message.
	/// </summary>
	private int FindExitColumn()
	{
		int column = -100;
		for (int index = 0; index < ReportGrid.Columns.Count; index++)
		{
			if (ReportGrid.Columns[index].HeaderCell.Value.ToString() == Settings.Localization.GetText(ResourceLoader.GetSharedValue(35155)))
			{
				column = index;
				break;
			}
		}
		return column;
	}

	/// <summary>
	/// Finds the objects of the first selectedCount selected rows in the model, selects them and
	/// zooms. Existing objects are found by id; rows whose object is gone get a temporary marker
	/// beam built from coordinates in the grid or the database. Each row runs in its own try, so a
	/// failing row shows a message while the others still run, and the model is committed once at
	/// the end.
	/// </summary>
	private void SelectRows(int selectedCount)
	{
		Tekla.Structures.Model.UI.ModelObjectSelector selector = new Tekla.Structures.Model.UI.ModelObjectSelector();
		// With nothing selected it returns before DeleteCreatedBeams, so markers from the previous
		// selection remain.
		if (selectedCount <= 0)
		{
			return;
		}
		// Collects every object to select; it grows across rows and is handed to the selector
		// after each row.
		ArrayList objects = new ArrayList();
		// Old markers go first so only the current selection's markers exist afterwards.
		DeleteCreatedBeams();
		// Union bounds for the multi-row zoom; both stay null until ExtendBounds first runs.
		Point boundsMin = null;
		Point boundsMax = null;
		for (int rowIndex = 0; rowIndex < selectedCount; rowIndex++)
		{
			// Per-row box filled by the helper methods; a new Point starts at the origin, which is
			// what remains when a helper leaves it unchanged.
			Point minPoint = new Point();
			Point maxPoint = new Point();
			try
			{
				Tekla.Structures.Identifier identifier = new Tekla.Structures.Identifier();
				// The id column is found by its localized header text because the key list decides
				// where it sits; if the report has no id column the index stays -100 and the row
				// fails into the catch.
				int idColumn = -100;
				string idHeader = Settings.Localization.GetText(ResourceLoader.GetSharedValue(8985));
				for (int column = 0; column < ReportGrid.Columns.Count; column++)
				{
					if (ReportGrid.Columns[column].HeaderCell.Value.ToString() == idHeader)
					{
						idColumn = column;
						break;
					}
				}
				identifier.ID = int.Parse(ReportGrid.SelectedRows[rowIndex].Cells[idColumn].Value.ToString());
				// SelectModelObject gives null when no object with this id exists any more; such
				// rows go to the header-based branch further down.
				ModelObject modelObject = Model.SelectModelObject(identifier);
				if (modelObject != null)
				{
					objects.Add(modelObject);
					// The object kind is chosen by comparing ToString with shared strings. Bolt
					// groups, welds and assemblies get their box from helper methods; beams, poly
					// beams and contour plates use the minimum and maximum points of their solid.
					if (modelObject.ToString() == ResourceLoader.GetSharedValue(35073))
					{
						BoltArray boltArray = modelObject as BoltArray;
						// Select reads the bolt group from the model before its BoltPositions are
						// used.
						boltArray.Select();
						GetPointsBounds(ref minPoint, ref maxPoint, boltArray.BoltPositions);
						// One row with zoom on zooms at once; every other case adds the box to the
						// union, which is only zoomed to when more than one row is selected.
						if (selectedCount == 1 && zoomCheckBox.Checked)
						{
							ViewHandler.ZoomToBoundingBox(new AABB(minPoint, maxPoint));
						}
						else
						{
							ExtendBounds(ref boundsMin, ref boundsMax, minPoint, maxPoint);
						}
					}
					else if (modelObject.ToString() == ResourceLoader.GetSharedValue(35106))
					{
						BoltCircle boltCircle = modelObject as BoltCircle;
						boltCircle.Select();
						GetPointsBounds(ref minPoint, ref maxPoint, boltCircle.BoltPositions);
						if (selectedCount == 1 && zoomCheckBox.Checked)
						{
							ViewHandler.ZoomToBoundingBox(new AABB(minPoint, maxPoint));
						}
						else
						{
							ExtendBounds(ref boundsMin, ref boundsMax, minPoint, maxPoint);
						}
					}
					else if (modelObject.ToString() == ResourceLoader.GetSharedValue(35020))
					{
						BoltXYList boltList = modelObject as BoltXYList;
						boltList.Select();
						GetPointsBounds(ref minPoint, ref maxPoint, boltList.BoltPositions);
						if (selectedCount == 1 && zoomCheckBox.Checked)
						{
							ViewHandler.ZoomToBoundingBox(new AABB(minPoint, maxPoint));
						}
						else
						{
							ExtendBounds(ref boundsMin, ref boundsMax, minPoint, maxPoint);
						}
					}
					else if (modelObject.ToString() == ResourceLoader.GetSharedValue(4371))
					{
						Beam beam = modelObject as Beam;
						Solid solid = beam.GetSolid();
						if (selectedCount == 1 && zoomCheckBox.Checked)
						{
							ViewHandler.ZoomToBoundingBox(new AABB(solid.MinimumPoint, solid.MaximumPoint));
						}
						else
						{
							ExtendBounds(ref boundsMin, ref boundsMax, solid.MinimumPoint, solid.MaximumPoint);
						}
					}
					else if (modelObject.ToString() == ResourceLoader.GetSharedValue(4439))
					{
						PolyBeam polyBeam = modelObject as PolyBeam;
						Solid solid = polyBeam.GetSolid();
						if (selectedCount == 1 && zoomCheckBox.Checked)
						{
							ViewHandler.ZoomToBoundingBox(new AABB(solid.MinimumPoint, solid.MaximumPoint));
						}
						else
						{
							ExtendBounds(ref boundsMin, ref boundsMax, solid.MinimumPoint, solid.MaximumPoint);
						}
					}
					else if (modelObject.ToString() == ResourceLoader.GetSharedValue(4471))
					{
						ContourPlate plate = modelObject as ContourPlate;
						Solid solid = plate.GetSolid();
						if (selectedCount == 1 && zoomCheckBox.Checked)
						{
							ViewHandler.ZoomToBoundingBox(new AABB(solid.MinimumPoint, solid.MaximumPoint));
						}
						else
						{
							ExtendBounds(ref boundsMin, ref boundsMax, solid.MinimumPoint, solid.MaximumPoint);
						}
					}
					else if (modelObject.ToString() == ResourceLoader.GetSharedValue(35054))
					{
						Assembly assembly = modelObject as Assembly;
						// GetAssemblyBounds covers the main part and all nested parts; if it
						// fails, minPoint and maxPoint stay at the origin.
						GetAssemblyBounds(ref minPoint, ref maxPoint, assembly);
						if (selectedCount == 1 && zoomCheckBox.Checked)
						{
							ViewHandler.ZoomToBoundingBox(new AABB(minPoint, maxPoint));
						}
						else
						{
							ExtendBounds(ref boundsMin, ref boundsMax, minPoint, maxPoint);
						}
					}
					else if (modelObject.ToString() == ResourceLoader.GetSharedValue(34958))
					{
						Weld weld = modelObject as Weld;
						// GetWeldBounds switches the work plane while measuring and restores it
						// before returning.
						GetWeldBounds(ref minPoint, ref maxPoint, weld);
						if (selectedCount == 1 && zoomCheckBox.Checked)
						{
							ViewHandler.ZoomToBoundingBox(new AABB(minPoint, maxPoint));
						}
						else
						{
							ExtendBounds(ref boundsMin, ref boundsMax, minPoint, maxPoint);
						}
					}
					else if (modelObject.ToString() == ResourceLoader.GetSharedValue(34978))
					{
						PolygonWeld polygonWeld = modelObject as PolygonWeld;
						GetPolygonWeldBounds(ref minPoint, ref maxPoint, polygonWeld);
						if (selectedCount == 1 && zoomCheckBox.Checked)
						{
							ViewHandler.ZoomToBoundingBox(new AABB(minPoint, maxPoint));
						}
						else
						{
							ExtendBounds(ref boundsMin, ref boundsMax, minPoint, maxPoint);
						}
					}
				}
				else
				{
					// The row header tells which report a row came from: 9695 deleted parts, 26830
					// deleted bolts, "wol_missing" missing assemblies, 38338 missing welds. They
					// are compared as localized text, the same way the Fill methods set them.
					string rowHeader = ReportGrid.SelectedRows[rowIndex].HeaderCell.Value.ToString();
					if (Settings.Localization.GetText(ResourceLoader.GetSharedValue(9695)) == rowHeader)
					{
						// Parses the two-point text written for deleted parts. For a cell shaped
						// like (100,200,0) <mm> (100,200,3000), groups[0] loses its brackets and
						// gives the start (100,200,0), and the last group gives the end
						// (100,200,3000).
						int column = FindExitColumn();
						// en-US fixes the dot as decimal separator, matching the comma-to-dot
						// replacement made when the text was written.
						CultureInfo culture = new CultureInfo("en-US");
						string cellText = ReportGrid.SelectedRows[rowIndex].Cells[column].Value.ToString();
						string[] groups = cellText.Split(' ');
						string startText = groups[0].Remove(0, 1);
						startText = startText.Remove(startText.Length - 1, 1);
						string endText = groups[groups.Length - 1].Remove(0, 1);
						endText = endText.Remove(endText.Length - 1, 1);
						string[] start = startText.Split(',');
						double startX = double.Parse(start[0], culture);
						double startY = double.Parse(start[1], culture);
						double startZ = double.Parse(start[2], culture);
						string[] end = endText.Split(',');
						double endX = double.Parse(end[0], culture);
						double endY = double.Parse(end[1], culture);
						double endZ = double.Parse(end[2], culture);
						Point startPoint = new Point(startX, startY, startZ);
						Point endPoint = new Point(endX, endY, endZ);
						// The marker runs from start to end with the shared profile and class
						// strings, centred on that line by the MIDDLE plane and depth settings.
						Beam marker = new Beam(startPoint, endPoint);
						marker.Profile.ProfileString = ResourceLoader.GetSharedValue(34920);
						marker.Class = ResourceLoader.GetSharedValue(34943);
						marker.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
						marker.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
						// Recorded before Insert so DeleteCreatedBeams removes it later.
						createdBeams.Add(marker);
						marker.Insert();
						// The solid is read after Insert, and its box feeds the zoom like a real
						// part would.
						Solid solid = marker.GetSolid();
						if (selectedCount == 1 && zoomCheckBox.Checked)
						{
							ViewHandler.ZoomToBoundingBox(new AABB(solid.MinimumPoint, solid.MaximumPoint));
						}
						else
						{
							ExtendBounds(ref boundsMin, ref boundsMax, solid.MinimumPoint, solid.MaximumPoint);
						}
						// The inserted marker is looked up by its new identifier and added to the
						// selection.
						objects.Add(Model.SelectModelObject(marker.Identifier));
					}
					else if (Settings.Localization.GetText(ResourceLoader.GetSharedValue(26830)) == rowHeader)
					{
						// Deleted bolts store one point: the whole cell loses its first and last
						// character and is split on commas, so (10,20,30) gives the point
						// (10,20,30).
						int column = FindExitColumn();
						CultureInfo culture = new CultureInfo("en-US");
						string cellText = ReportGrid.SelectedRows[rowIndex].Cells[column].Value.ToString();
						cellText = cellText.Remove(0, 1);
						cellText = cellText.Remove(cellText.Length - 1, 1);
						string[] position = cellText.Split(',');
						double x = double.Parse(position[0], culture);
						double y = double.Parse(position[1], culture);
						double z = double.Parse(position[2], culture);
						Point startPoint = new Point(x, y, z);
						// A single point has no length, so the marker runs 500 units up the Z
						// axis: (10,20,30) gives an end at (10,20,530).
						Point endPoint = new Point(x, y, z + 500.0);
						Beam marker = new Beam(startPoint, endPoint);
						marker.Profile.ProfileString = ResourceLoader.GetSharedValue(34920);
						marker.Class = ResourceLoader.GetSharedValue(34943);
						marker.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
						marker.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
						createdBeams.Add(marker);
						marker.Insert();
						Solid solid = marker.GetSolid();
						if (selectedCount == 1 && zoomCheckBox.Checked)
						{
							ViewHandler.ZoomToBoundingBox(new AABB(solid.MinimumPoint, solid.MaximumPoint));
						}
						else
						{
							ExtendBounds(ref boundsMin, ref boundsMax, solid.MinimumPoint, solid.MaximumPoint);
						}
						objects.Add(Model.SelectModelObject(marker.Identifier));
					}
					else if (Settings.Localization.GetText("wol_missing") == rowHeader)
					{
						// Missing assemblies use the same two-point layout as deleted parts and
						// are parsed the same way.
						int column = FindExitColumn();
						CultureInfo culture = new CultureInfo("en-US");
						string cellText = ReportGrid.SelectedRows[rowIndex].Cells[column].Value.ToString();
						string[] groups = cellText.Split(' ');
						string startText = groups[0].Remove(0, 1);
						startText = startText.Remove(startText.Length - 1, 1);
						string endText = groups[groups.Length - 1].Remove(0, 1);
						endText = endText.Remove(endText.Length - 1, 1);
						string[] start = startText.Split(',');
						double startX = double.Parse(start[0], culture);
						double startY = double.Parse(start[1], culture);
						double startZ = double.Parse(start[2], culture);
						string[] end = endText.Split(',');
						double endX = double.Parse(end[0], culture);
						double endY = double.Parse(end[1], culture);
						double endZ = double.Parse(end[2], culture);
						Point startPoint = new Point(startX, startY, startZ);
						Point endPoint = new Point(endX, endY, endZ);
						Beam marker = new Beam(startPoint, endPoint);
						marker.Profile.ProfileString = ResourceLoader.GetSharedValue(34920);
						marker.Class = ResourceLoader.GetSharedValue(34943);
						marker.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
						marker.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
						createdBeams.Add(marker);
						marker.Insert();
						Solid solid = marker.GetSolid();
						if (selectedCount == 1 && zoomCheckBox.Checked)
						{
							ViewHandler.ZoomToBoundingBox(new AABB(solid.MinimumPoint, solid.MaximumPoint));
						}
						else
						{
							ExtendBounds(ref boundsMin, ref boundsMax, solid.MinimumPoint, solid.MaximumPoint);
						}
						objects.Add(Model.SelectModelObject(marker.Identifier));
					}
					else if (Settings.Localization.GetText(ResourceLoader.GetSharedValue(38338)) == rowHeader)
					{
						// Missing welds keep no coordinates in the grid, so the position is read
						// from the database using the id parsed from the row.
						int objectId = identifier.ID;
						string objectIdText = objectId.ToString();
						SQLiteCommand revisionCommand = new SQLiteCommand();
						// Opened here and closed after the marker is made, also when a step in
						// between throws and the outer catch runs.
						connection.Open();
						try
						{
						// The first query lists revision ids in reader order, and the
						// FirstTargetList selection picks one by index. If the query fails the
						// list stays empty, the index lookup below throws, and the outer catch
						// shows the message.
						revisionCommand.Connection = connection;
						revisionCommand.CommandText = ResourceLoader.GetSharedValue(6729);
						List<int> revisions = new List<int>();
						try
						{
							SQLiteDataReader revisionReader = revisionCommand.ExecuteReader();
							while (revisionReader.Read())
							{
								revisions.Add(revisionReader.GetInt32(0));
							}
							revisionReader.Close();
						}
						catch
						{
						}
						// ReadSelectedIndex returns -1 when nothing is selected, which also ends
						// in the outer catch.
						int revisionIndex = ReadSelectedIndex(settings.FirstTargetList);
						List<double> coordinates = new List<double>();
						SQLiteCommand coordinateCommand = new SQLiteCommand();
						coordinateCommand.Connection = connection;
						// The coordinate query joins two shared strings with the weld id and the
						// chosen revision id.
						coordinateCommand.CommandText = ResourceLoader.GetSharedValue(34937) + objectIdText + ResourceLoader.GetSharedValue(35789) + revisions[revisionIndex];
						try
						{
							// Each result row adds three doubles; only the first three are used
							// below.
							SQLiteDataReader coordinateReader = coordinateCommand.ExecuteReader();
							while (coordinateReader.Read())
							{
								coordinates.Add(coordinateReader.GetDouble(0));
								coordinates.Add(coordinateReader.GetDouble(1));
								coordinates.Add(coordinateReader.GetDouble(2));
							}
							coordinateReader.Close();
						}
						catch
						{
						}
						// The marker rises 500 units in Z from the first stored point, like the
						// deleted-bolt marker.
						Point startPoint = new Point(coordinates[0], coordinates[1], coordinates[2]);
						Point endPoint = new Point(coordinates[0], coordinates[1], coordinates[2] + 500.0);
						Beam marker = new Beam(startPoint, endPoint);
						marker.Profile.ProfileString = ResourceLoader.GetSharedValue(34920);
						marker.Class = ResourceLoader.GetSharedValue(34943);
						marker.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
						marker.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
						createdBeams.Add(marker);
						marker.Insert();
						Solid solid = marker.GetSolid();
						if (selectedCount == 1 && zoomCheckBox.Checked)
						{
							ViewHandler.ZoomToBoundingBox(new AABB(solid.MinimumPoint, solid.MaximumPoint));
						}
						else
						{
							ExtendBounds(ref boundsMin, ref boundsMax, solid.MinimumPoint, solid.MaximumPoint);
						}
						objects.Add(Model.SelectModelObject(marker.Identifier));
						}
						finally
						{
							connection.Close();
						}
					}
					else
					{
						// A missing object whose row header matches none of the known ones gets
						// the same message as a failure.
						MessageBox.Show(Settings, Settings.Localization.GetText(ResourceLoader.GetSharedValue(35800)), ResourceLoader.GetSharedValue(5770), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
				// Called after each row with every object gathered so far, so the last call holds
				// the whole selection.
				selector.Select(objects);
			}
			catch
			{
				// Any exception in the row, such as a failed parse or a missing column, ends here,
				// and the loop goes on with the next row.
				MessageBox.Show(Settings, Settings.Localization.GetText(ResourceLoader.GetSharedValue(35800)), ResourceLoader.GetSharedValue(5770), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		// After all rows, several selected rows zoom to the union box; when no row produced a box,
		// boundsMin stays null and no zoom happens.
		if (selectedCount > 1 && zoomCheckBox.Checked && boundsMin != null)
		{
			ViewHandler.ZoomToBoundingBox(new AABB(boundsMin, boundsMax));
		}
		try
		{
			// The commit makes inserted and deleted markers take effect in the model; a failing
			// commit is ignored.
			Model.CommitChanges();
		}
		catch
		{
		}
	}

	/// <summary>
	/// Builds a flat box around the weld origin. With the weld's own coordinate system as work
	/// plane it reads AxisX.X and AxisY.Y as half sizes, restores the previous plane, re-reads the
	/// weld and takes its origin in that plane. Origin (100,200,0) with both sizes 1 gives min
	/// (99,199,0) and max (101,201,0); Z is not widened.
	/// </summary>
	private void GetWeldBounds(ref Point min, ref Point max, Weld weld)
	{
		double sizeX = 0.0;
		double sizeY = 0.0;
		// The current plane is saved so it can be put back before returning.
		TransformationPlane currentPlane = Model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
		TransformationPlane weldPlane = new TransformationPlane(weld.GetCoordinateSystem());
		Model.GetWorkPlaneHandler().SetCurrentTransformationPlane(weldPlane);
		// Select re-reads the weld so its coordinate system is given in the plane just set.
		weld.Select();
		sizeX = weld.GetCoordinateSystem().AxisX.X;
		sizeY = weld.GetCoordinateSystem().AxisY.Y;
		// Restoring the plane before reading the origin keeps the box in the caller's coordinates,
		// which ExtendBounds and the zoom expect.
		Model.GetWorkPlaneHandler().SetCurrentTransformationPlane(currentPlane);
		weld.Select();
		Point origin = new Point(weld.GetCoordinateSystem().Origin);
		min = new Point(origin);
		max = new Point(origin);
		min.X -= sizeX;
		min.Y -= sizeY;
		max.X += sizeX;
		max.Y += sizeY;
	}

	/// <summary>
	/// Writes the box of the polygon points into the existing min and max objects, so the caller
	/// must pass non-null points. The first point seeds both corners and later points only widen
	/// them; with no points both are left as they were.
	/// </summary>
	private void GetPolygonWeldBounds(ref Point min, ref Point max, PolygonWeld weld)
	{
		ArrayList points = weld.Polygon.Points;
		for (int index = 0; index < points.Count; index++)
		{
			Point point = points[index] as Point;
			if (index == 0)
			{
				min.X = point.X;
				min.Y = point.Y;
				min.Z = point.Z;
				max.X = point.X;
				max.Y = point.Y;
				max.Z = point.Z;
				continue;
			}
			if (min.X > point.X)
			{
				min.X = point.X;
			}
			if (min.Y > point.Y)
			{
				min.Y = point.Y;
			}
			if (min.Z > point.Z)
			{
				min.Z = point.Z;
			}
			if (max.X < point.X)
			{
				max.X = point.X;
			}
			if (max.Y < point.Y)
			{
				max.Y = point.Y;
			}
			if (max.Z < point.Z)
			{
				max.Z = point.Z;
			}
		}
	}

	/// <summary>
	/// Widens the running box [min, max] to include [low, high]. A null corner is first created as
	/// a copy, so later changes never alter the solid's own points. For example min (0,0,0), max
	/// (10,10,10), low (-5,2,1) and high (8,20,3) give min (-5,0,0) and max (10,20,10).
	/// </summary>
	private void ExtendBounds(ref Point min, ref Point max, Point low, Point high)
	{
		if (min == null)
		{
			min = new Point();
			min.X = low.X;
			min.Y = low.Y;
			min.Z = low.Z;
		}
		if (max == null)
		{
			max = new Point();
			max.X = high.X;
			max.Y = high.Y;
			max.Z = high.Z;
		}
		if (min.X > low.X)
		{
			min.X = low.X;
		}
		if (min.Y > low.Y)
		{
			min.Y = low.Y;
		}
		if (min.Z > low.Z)
		{
			min.Z = low.Z;
		}
		if (max.X < high.X)
		{
			max.X = high.X;
		}
		if (max.Y < high.Y)
		{
			max.Y = high.Y;
		}
		if (max.Z < high.Z)
		{
			max.Z = high.Z;
		}
	}

	/// <summary>
	/// Box of an assembly: starts from the main part's solid, then widens by every beam, poly beam
	/// or contour plate among the secondaries and the parts of all nested sub-assemblies. The
	/// result is written into min and max only when everything succeeds; any exception leaves them
	/// unchanged.
	/// </summary>
	private void GetAssemblyBounds(ref Point min, ref Point max, Assembly assembly)
	{
		double minX = 0.0;
		double minY = 0.0;
		double minZ = 0.0;
		double maxX = 0.0;
		double maxY = 0.0;
		double maxZ = 0.0;
		try
		{
			// A main part that is not a Part makes the cast give null and GetSolid throw, so the
			// catch leaves the box untouched.
			Part mainPart = assembly.GetMainPart() as Part;
			Solid mainSolid = mainPart.GetSolid();
			minX = mainSolid.MinimumPoint.X;
			minY = mainSolid.MinimumPoint.Y;
			minZ = mainSolid.MinimumPoint.Z;
			maxX = mainSolid.MaximumPoint.X;
			maxY = mainSolid.MaximumPoint.Y;
			maxZ = mainSolid.MaximumPoint.Z;
			ArrayList parts = new ArrayList();
			parts.AddRange(assembly.GetSecondaries());
			ArrayList subAssemblies = new ArrayList();
			subAssemblies.AddRange(assembly.GetSubAssemblies());
			// CollectAssemblyParts appends parts from every nested level into parts and empties
			// subAssemblies.
			CollectAssemblyParts(ref subAssemblies, ref parts);
			for (int index = 0; index < parts.Count; index++)
			{
				ModelObject modelObject = parts[index] as ModelObject;
				// Only these three part kinds widen the box; other objects in the list are
				// skipped.
				if (modelObject.ToString() == ResourceLoader.GetSharedValue(4371) || modelObject.ToString() == ResourceLoader.GetSharedValue(4439) || modelObject.ToString() == ResourceLoader.GetSharedValue(4471))
				{
					Part part = modelObject as Part;
					Solid solid = part.GetSolid();
					if (minX > solid.MinimumPoint.X)
					{
						minX = solid.MinimumPoint.X;
					}
					if (minY > solid.MinimumPoint.Y)
					{
						minY = solid.MinimumPoint.Y;
					}
					if (minZ > solid.MinimumPoint.Z)
					{
						minZ = solid.MinimumPoint.Z;
					}
					if (maxX < solid.MaximumPoint.X)
					{
						maxX = solid.MaximumPoint.X;
					}
					if (maxY < solid.MaximumPoint.Y)
					{
						maxY = solid.MaximumPoint.Y;
					}
					if (maxZ < solid.MaximumPoint.Z)
					{
						maxZ = solid.MaximumPoint.Z;
					}
				}
			}
			min.X = minX;
			min.Y = minY;
			min.Z = minZ;
			max.X = maxX;
			max.Y = maxY;
			max.Z = maxZ;
		}
		catch
		{
		}
	}

	/// <summary>
	/// Walks sub-assemblies breadth first, using the list as a queue: it takes the first, adds its
	/// secondaries and main part, appends its own sub-assemblies at the end and removes it. It
	/// stops when the queue is empty, so the caller's subAssemblies list is empty afterwards.
	/// </summary>
	private void CollectAssemblyParts(ref ArrayList subAssemblies, ref ArrayList parts)
	{
		while (subAssemblies.Count > 0)
		{
			Assembly assembly = subAssemblies[0] as Assembly;
			parts.AddRange(assembly.GetSecondaries());
			parts.Add(assembly.GetMainPart());
			subAssemblies.AddRange(assembly.GetSubAssemblies());
			subAssemblies.RemoveAt(0);
		}
	}

	/// <summary>
	/// Box of a point list, written into min and max. The first point seeds all six values and
	/// later points widen them; an empty list puts both corners at the origin.
	/// </summary>
	private void GetPointsBounds(ref Point min, ref Point max, ArrayList points)
	{
		double minX = 0.0;
		double minY = 0.0;
		double minZ = 0.0;
		double maxX = 0.0;
		double maxY = 0.0;
		double maxZ = 0.0;
		for (int index = 0; index < points.Count; index++)
		{
			Point point = points[index] as Point;
			if (index == 0)
			{
				minX = point.X;
				minY = point.Y;
				minZ = point.Z;
				maxX = point.X;
				maxY = point.Y;
				maxZ = point.Z;
			}
			if (minX > point.X)
			{
				minX = point.X;
			}
			if (minY > point.Y)
			{
				minY = point.Y;
			}
			if (minZ > point.Z)
			{
				minZ = point.Z;
			}
			if (maxX < point.X)
			{
				maxX = point.X;
			}
			if (maxY < point.Y)
			{
				maxY = point.Y;
			}
			if (maxZ < point.Z)
			{
				maxZ = point.Z;
			}
		}
		min.X = minX;
		min.Y = minY;
		min.Z = minZ;
		max.X = maxX;
		max.Y = maxY;
		max.Z = maxZ;
	}

	/// <summary>
	/// Deletes every marker from the model and forgets them; it does not commit, so SelectRows and
	/// OnFormClosed call CommitChanges after it.
	/// </summary>
	public void DeleteCreatedBeams()
	{
		foreach (Beam item in createdBeams)
		{
			item.Delete();
		}
		createdBeams.Clear();
	}

	/// <summary>
	/// Bolt report, built like the part report except that keys are matched through FindKey and
	/// BoltKeyIds, so every case number is a position in that array. Changed bolts come as old/new
	/// pairs, followed by inactive and then deleted bolts.
	/// </summary>
	internal void FillBoltReport(ArrayList changedBolts, ArrayList inactiveBolts, ArrayList deletedBolts, Model model)
	{
		if (changedBolts.Count <= 0 && inactiveBolts.Count <= 0 && deletedBolts.Count <= 0)
		{
			zoomCheckBox.Visible = false;
		}
		// Columns are cleared before the keys are loaded; the loaded keys then rebuild them.
		ReportGrid.Columns.Clear();
		List<string> keys = new List<string>();
		RevisionToolReport.BoltHeader header = new RevisionToolReport.BoltHeader(ref keys);
		ReportLoader loader = new ReportLoader(Settings);
		loader.LoadBoltReport(ref header, ref keys);
		for (int keyIndex = 0; keyIndex < keys.Count; keyIndex++)
		{
			// An unknown key gives -1 and adds no column.
			switch (FindKey(BoltKeyIds, keys[keyIndex]))
			{
				case 0:
					if (header.id)
					{
						// The id column shares the localized header SelectRows searches for.
						ReportGrid.Columns.Add("pid", Settings.Localization.GetText(ResourceLoader.GetSharedValue(8985)));
					}
					break;
				case 1:
					if (header.size)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(26500), Settings.Localization.GetText(ResourceLoader.GetSharedValue(26246)));
					}
					break;
				case 2:
					if (header.standard)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(26497), Settings.Localization.GetText(ResourceLoader.GetSharedValue(26248)));
					}
					break;
				case 3:
					if (header.type)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(26506), Settings.Localization.GetText(ResourceLoader.GetSharedValue(26270)));
					}
					break;
				case 4:
					if (header.length)
					{
						ReportGrid.Columns.Add("length", Settings.Localization.GetText(ResourceLoader.GetSharedValue(8915)));
					}
					break;
				case 5:
					if (header.number)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(26519), Settings.Localization.GetText(ResourceLoader.GetSharedValue(8993)));
					}
					break;
				case 6:
					if (header.shape)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(26526), Settings.Localization.GetText(ResourceLoader.GetSharedValue(26272)));
					}
					break;
				case 7:
					if (header.tolerance)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(26532), Settings.Localization.GetText(ResourceLoader.GetSharedValue(26283)));
					}
					break;
				case 8:
					if (header.holeType)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(26542), Settings.Localization.GetText(ResourceLoader.GetSharedValue(26298)));
					}
					break;
				case 9:
					if (header.slottedHoleX)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35716), Settings.Localization.GetText(ResourceLoader.GetSharedValue(26184)));
					}
					break;
				case 10:
					if (header.slottedHoleY)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35723), Settings.Localization.GetText(ResourceLoader.GetSharedValue(26212)));
					}
					break;
				case 11:
					if (header.rotateSlots)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(26453), Settings.Localization.GetText(ResourceLoader.GetSharedValue(26224)));
					}
					break;
				case 12:
					if (header.bolt)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(26457), Settings.Localization.GetText(ResourceLoader.GetSharedValue(26113)));
					}
					break;
				case 13:
					if (header.washer1)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35738), Settings.Localization.GetText(ResourceLoader.GetSharedValue(26123)));
					}
					break;
				case 14:
					if (header.hole1)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35747), Settings.Localization.GetText(ResourceLoader.GetSharedValue(26137)));
					}
					break;
				case 15:
					if (header.hole2)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35754), Settings.Localization.GetText(ResourceLoader.GetSharedValue(26157)));
					}
					break;
				case 16:
					if (header.hole3)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35761), Settings.Localization.GetText(ResourceLoader.GetSharedValue(26161)));
					}
					break;
				case 17:
					if (header.hole4)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35768), Settings.Localization.GetText(ResourceLoader.GetSharedValue(27077)));
					}
					break;
				case 18:
					if (header.hole5)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35655), Settings.Localization.GetText(ResourceLoader.GetSharedValue(27081)));
					}
					break;
				case 19:
					if (header.washer2)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35662), Settings.Localization.GetText(ResourceLoader.GetSharedValue(27101)));
					}
					break;
				case 20:
					if (header.washer3)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35671), Settings.Localization.GetText(ResourceLoader.GetSharedValue(27107)));
					}
					break;
				case 21:
					if (header.nut1)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35672), Settings.Localization.GetText(ResourceLoader.GetSharedValue(27121)));
					}
					break;
				case 22:
					if (header.nut2)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35686), Settings.Localization.GetText(ResourceLoader.GetSharedValue(27012)));
					}
					break;
				case 23:
					if (header.partToBoldTo)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35692), Settings.Localization.GetText(ResourceLoader.GetSharedValue(27023)));
					}
					break;
				case 24:
					if (header.part1)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35708), Settings.Localization.GetText(ResourceLoader.GetSharedValue(27044)));
					}
					break;
				case 25:
					if (header.part2)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35707), Settings.Localization.GetText(ResourceLoader.GetSharedValue(27048)));
					}
					break;
				case 26:
					if (header.part3)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35586), Settings.Localization.GetText(ResourceLoader.GetSharedValue(27068)));
					}
					break;
				case 27:
					if (header.part4)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35593), Settings.Localization.GetText(ResourceLoader.GetSharedValue(26944)));
					}
					break;
				case 28:
					if (header.distanceBetweenBolt)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35600), Settings.Localization.GetText(ResourceLoader.GetSharedValue(26964)));
					}
					break;
				case 29:
					if (header.movedBolts)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35638), Settings.Localization.GetText(ResourceLoader.GetSharedValue(26999)));
					}
					break;
			}
		}
		ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35148), Settings.Localization.GetText(ResourceLoader.GetSharedValue(35155)));
		for (int row = 0; row < changedBolts.Count; row += 2)
		{
			ArrayList oldBolt = changedBolts[row] as ArrayList;
			ArrayList newBolt = changedBolts[row + 1] as ArrayList;
			// A pair whose ids differ is skipped and adds no grid row. Each header below labels
			// the row just added.
			if (int.Parse(oldBolt[0].ToString()) != int.Parse(newBolt[0].ToString()))
			{
				continue;
			}
			// The bolted-to part and parts 1 to 4 come from fields 28 to 32 of the old entry; a
			// value equal to shared string 26897 is shown as an empty cell.
			string partBoltedTo = oldBolt[28].ToString() == ResourceLoader.GetSharedValue(26897) ? "" : oldBolt[28].ToString();
			string part1 = oldBolt[29].ToString() == ResourceLoader.GetSharedValue(26897) ? "" : oldBolt[29].ToString();
			string part2 = oldBolt[30].ToString() == ResourceLoader.GetSharedValue(26897) ? "" : oldBolt[30].ToString();
			string part3 = oldBolt[31].ToString() == ResourceLoader.GetSharedValue(26897) ? "" : oldBolt[31].ToString();
			string part4 = oldBolt[32].ToString() == ResourceLoader.GetSharedValue(26897) ? "" : oldBolt[32].ToString();
			string distance = ResourceLoader.GetSharedValue(3620);
			string moved = ResourceLoader.GetSharedValue(3620);
			// The distance cell is marked when the text of field 7 or field 8 differs between old
			// and new.
			if (!(oldBolt[7].ToString() == newBolt[7].ToString()) || !(oldBolt[8].ToString() == newBolt[8].ToString()))
			{
				distance = ResourceLoader.GetSharedValue(3623);
			}
			// The moved cell is marked when any of fields 25 to 27 differs under
			// pelnovel.Compare.EQ.
			if (!pelnovel.Compare.EQ(double.Parse(oldBolt[25].ToString()), double.Parse(newBolt[25].ToString())) || !pelnovel.Compare.EQ(double.Parse(oldBolt[26].ToString()), double.Parse(newBolt[26].ToString())) || !pelnovel.Compare.EQ(double.Parse(oldBolt[27].ToString()), double.Parse(newBolt[27].ToString())))
			{
				moved = ResourceLoader.GetSharedValue(3623);
			}
			List<string> values = new List<string>();
			for (int keyIndex = 0; keyIndex < keys.Count; keyIndex++)
			{
				switch (FindKey(BoltKeyIds, keys[keyIndex]))
				{
					case 0:
						if (header.id)
						{
							values.Add(newBolt[0].ToString());
						}
						break;
					case 1:
						if (header.size)
						{
							values.Add(newBolt[1].ToString());
						}
						break;
					case 2:
						if (header.standard)
						{
							values.Add(newBolt[2].ToString());
						}
						break;
					case 3:
						if (header.type)
						{
							values.Add(newBolt[3].ToString());
						}
						break;
					case 4:
						if (header.length)
						{
							values.Add(loader.ParseScaledValue(header.lengthUnit, newBolt[4].ToString(), header.lengthDec).ToString());
						}
						break;
					case 5:
						if (header.number)
						{
							values.Add(newBolt[5].ToString());
						}
						break;
					case 6:
						if (header.shape)
						{
							values.Add(newBolt[6].ToString());
						}
						break;
					case 7:
						if (header.tolerance)
						{
							// From the tolerance on, the field index is the case number plus two,
							// because fields 7 and 8 only feed the distance test: case 7 reads
							// field 9, case 13 field 15, case 22 field 24.
							values.Add(loader.ParseScaledValue(header.toleranceUnit, newBolt[9].ToString(), header.toleranceDec).ToString());
						}
						break;
					case 8:
						if (header.holeType)
						{
							values.Add(newBolt[10].ToString());
						}
						break;
					case 9:
						if (header.slottedHoleX)
						{
							values.Add(newBolt[11].ToString());
						}
						break;
					case 10:
						if (header.slottedHoleY)
						{
							values.Add(newBolt[12].ToString());
						}
						break;
					case 11:
						if (header.rotateSlots)
						{
							values.Add(newBolt[13].ToString());
						}
						break;
					case 12:
						if (header.bolt)
						{
							values.Add(newBolt[14].ToString());
						}
						break;
					case 13:
						if (header.washer1)
						{
							values.Add(newBolt[15].ToString());
						}
						break;
					case 14:
						if (header.hole1)
						{
							values.Add(newBolt[16].ToString());
						}
						break;
					case 15:
						if (header.hole2)
						{
							values.Add(newBolt[17].ToString());
						}
						break;
					case 16:
						if (header.hole3)
						{
							values.Add(newBolt[18].ToString());
						}
						break;
					case 17:
						if (header.hole4)
						{
							values.Add(newBolt[19].ToString());
						}
						break;
					case 18:
						if (header.hole5)
						{
							values.Add(newBolt[20].ToString());
						}
						break;
					case 19:
						if (header.washer2)
						{
							values.Add(newBolt[21].ToString());
						}
						break;
					case 20:
						if (header.washer3)
						{
							values.Add(newBolt[22].ToString());
						}
						break;
					case 21:
						if (header.nut1)
						{
							values.Add(newBolt[23].ToString());
						}
						break;
					case 22:
						if (header.nut2)
						{
							values.Add(newBolt[24].ToString());
						}
						break;
					case 23:
						if (header.partToBoldTo)
						{
							values.Add(partBoltedTo);
						}
						break;
					case 24:
						if (header.part1)
						{
							values.Add(part1);
						}
						break;
					case 25:
						if (header.part2)
						{
							values.Add(part2);
						}
						break;
					case 26:
						if (header.part3)
						{
							values.Add(part3);
						}
						break;
					case 27:
						if (header.part4)
						{
							values.Add(part4);
						}
						break;
					case 28:
						if (header.distanceBetweenBolt)
						{
							values.Add(distance);
						}
						break;
					case 29:
						if (header.movedBolts)
						{
							values.Add(moved);
						}
						break;
				}
			}
			values.Add("");
			ReportGrid.Rows.Add(values.ToArray());
			ReportGrid.Rows[ReportGrid.Rows.Count - 1].HeaderCell.Value = Settings.Localization.GetText(ResourceLoader.GetSharedValue(35642));
		}
		// Inactive bolts use the same columns with empty distance and moved cells and header
		// 26925.
		for (int row = 0; row < inactiveBolts.Count; row++)
		{
			ArrayList bolt = inactiveBolts[row] as ArrayList;
			string partBoltedTo = bolt[28].ToString() == ResourceLoader.GetSharedValue(26897) ? "" : bolt[28].ToString();
			string part1 = bolt[29].ToString() == ResourceLoader.GetSharedValue(26897) ? "" : bolt[29].ToString();
			string part2 = bolt[30].ToString() == ResourceLoader.GetSharedValue(26897) ? "" : bolt[30].ToString();
			string part3 = bolt[31].ToString() == ResourceLoader.GetSharedValue(26897) ? "" : bolt[31].ToString();
			string part4 = bolt[32].ToString() == ResourceLoader.GetSharedValue(26897) ? "" : bolt[32].ToString();
			List<string> values = new List<string>();
			for (int keyIndex = 0; keyIndex < keys.Count; keyIndex++)
			{
				switch (FindKey(BoltKeyIds, keys[keyIndex]))
				{
					case 0:
						if (header.id)
						{
							values.Add(bolt[0].ToString());
						}
						break;
					case 1:
						if (header.size)
						{
							values.Add(bolt[1].ToString());
						}
						break;
					case 2:
						if (header.standard)
						{
							values.Add(bolt[2].ToString());
						}
						break;
					case 3:
						if (header.type)
						{
							values.Add(bolt[3].ToString());
						}
						break;
					case 4:
						if (header.length)
						{
							values.Add(loader.ParseScaledValue(header.lengthUnit, bolt[4].ToString(), header.lengthDec).ToString());
						}
						break;
					case 5:
						if (header.number)
						{
							values.Add(bolt[5].ToString());
						}
						break;
					case 6:
						if (header.shape)
						{
							values.Add(bolt[6].ToString());
						}
						break;
					case 7:
						if (header.tolerance)
						{
							values.Add(loader.ParseScaledValue(header.toleranceUnit, bolt[9].ToString(), header.toleranceDec).ToString());
						}
						break;
					case 8:
						if (header.holeType)
						{
							values.Add(bolt[10].ToString());
						}
						break;
					case 9:
						if (header.slottedHoleX)
						{
							values.Add(bolt[11].ToString());
						}
						break;
					case 10:
						if (header.slottedHoleY)
						{
							values.Add(bolt[12].ToString());
						}
						break;
					case 11:
						if (header.rotateSlots)
						{
							values.Add(bolt[13].ToString());
						}
						break;
					case 12:
						if (header.bolt)
						{
							values.Add(bolt[14].ToString());
						}
						break;
					case 13:
						if (header.washer1)
						{
							values.Add(bolt[15].ToString());
						}
						break;
					case 14:
						if (header.hole1)
						{
							values.Add(bolt[16].ToString());
						}
						break;
					case 15:
						if (header.hole2)
						{
							values.Add(bolt[17].ToString());
						}
						break;
					case 16:
						if (header.hole3)
						{
							values.Add(bolt[18].ToString());
						}
						break;
					case 17:
						if (header.hole4)
						{
							values.Add(bolt[19].ToString());
						}
						break;
					case 18:
						if (header.hole5)
						{
							values.Add(bolt[20].ToString());
						}
						break;
					case 19:
						if (header.washer2)
						{
							values.Add(bolt[21].ToString());
						}
						break;
					case 20:
						if (header.washer3)
						{
							values.Add(bolt[22].ToString());
						}
						break;
					case 21:
						if (header.nut1)
						{
							values.Add(bolt[23].ToString());
						}
						break;
					case 22:
						if (header.nut2)
						{
							values.Add(bolt[24].ToString());
						}
						break;
					case 23:
						if (header.partToBoldTo)
						{
							values.Add(partBoltedTo);
						}
						break;
					case 24:
						if (header.part1)
						{
							values.Add(part1);
						}
						break;
					case 25:
						if (header.part2)
						{
							values.Add(part2);
						}
						break;
					case 26:
						if (header.part3)
						{
							values.Add(part3);
						}
						break;
					case 27:
						if (header.part4)
						{
							values.Add(part4);
						}
						break;
					case 28:
						if (header.distanceBetweenBolt)
						{
							// A single entry has nothing to compare against, so the distance and
							// moved cells stay empty.
							values.Add("");
						}
						break;
					case 29:
						if (header.movedBolts)
						{
							values.Add("");
						}
						break;
				}
			}
			values.Add("");
			ReportGrid.Rows.Add(values.ToArray());
			ReportGrid.Rows[ReportGrid.Rows.Count - 1].HeaderCell.Value = Settings.Localization.GetText(ResourceLoader.GetSharedValue(26925));
		}
		// Deleted bolts follow the inactive ones; their header 26830 sends SelectRows to the
		// single-point parser.
		for (int row = 0; row < deletedBolts.Count; row++)
		{
			ArrayList bolt = deletedBolts[row] as ArrayList;
			string partBoltedTo = bolt[28].ToString() == ResourceLoader.GetSharedValue(26897) ? "" : bolt[28].ToString();
			string part1 = bolt[29].ToString() == ResourceLoader.GetSharedValue(26897) ? "" : bolt[29].ToString();
			string part2 = bolt[30].ToString() == ResourceLoader.GetSharedValue(26897) ? "" : bolt[30].ToString();
			string part3 = bolt[31].ToString() == ResourceLoader.GetSharedValue(26897) ? "" : bolt[31].ToString();
			string part4 = bolt[32].ToString() == ResourceLoader.GetSharedValue(26897) ? "" : bolt[32].ToString();
			List<string> values = new List<string>();
			for (int keyIndex = 0; keyIndex < keys.Count; keyIndex++)
			{
				switch (FindKey(BoltKeyIds, keys[keyIndex]))
				{
					case 0:
						if (header.id)
						{
							values.Add(bolt[0].ToString());
						}
						break;
					case 1:
						if (header.size)
						{
							values.Add(bolt[1].ToString());
						}
						break;
					case 2:
						if (header.standard)
						{
							values.Add(bolt[2].ToString());
						}
						break;
					case 3:
						if (header.type)
						{
							values.Add(bolt[3].ToString());
						}
						break;
					case 4:
						if (header.length)
						{
							values.Add(loader.ParseScaledValue(header.lengthUnit, bolt[4].ToString(), header.lengthDec).ToString());
						}
						break;
					case 5:
						if (header.number)
						{
							values.Add(bolt[5].ToString());
						}
						break;
					case 6:
						if (header.shape)
						{
							values.Add(bolt[6].ToString());
						}
						break;
					case 7:
						if (header.tolerance)
						{
							values.Add(loader.ParseScaledValue(header.toleranceUnit, bolt[9].ToString(), header.toleranceDec).ToString());
						}
						break;
					case 8:
						if (header.holeType)
						{
							values.Add(bolt[10].ToString());
						}
						break;
					case 9:
						if (header.slottedHoleX)
						{
							values.Add(bolt[11].ToString());
						}
						break;
					case 10:
						if (header.slottedHoleY)
						{
							values.Add(bolt[12].ToString());
						}
						break;
					case 11:
						if (header.rotateSlots)
						{
							values.Add(bolt[13].ToString());
						}
						break;
					case 12:
						if (header.bolt)
						{
							values.Add(bolt[14].ToString());
						}
						break;
					case 13:
						if (header.washer1)
						{
							values.Add(bolt[15].ToString());
						}
						break;
					case 14:
						if (header.hole1)
						{
							values.Add(bolt[16].ToString());
						}
						break;
					case 15:
						if (header.hole2)
						{
							values.Add(bolt[17].ToString());
						}
						break;
					case 16:
						if (header.hole3)
						{
							values.Add(bolt[18].ToString());
						}
						break;
					case 17:
						if (header.hole4)
						{
							values.Add(bolt[19].ToString());
						}
						break;
					case 18:
						if (header.hole5)
						{
							values.Add(bolt[20].ToString());
						}
						break;
					case 19:
						if (header.washer2)
						{
							values.Add(bolt[21].ToString());
						}
						break;
					case 20:
						if (header.washer3)
						{
							values.Add(bolt[22].ToString());
						}
						break;
					case 21:
						if (header.nut1)
						{
							values.Add(bolt[23].ToString());
						}
						break;
					case 22:
						if (header.nut2)
						{
							values.Add(bolt[24].ToString());
						}
						break;
					case 23:
						if (header.partToBoldTo)
						{
							values.Add(partBoltedTo);
						}
						break;
					case 24:
						if (header.part1)
						{
							values.Add(part1);
						}
						break;
					case 25:
						if (header.part2)
						{
							values.Add(part2);
						}
						break;
					case 26:
						if (header.part3)
						{
							values.Add(part3);
						}
						break;
					case 27:
						if (header.part4)
						{
							values.Add(part4);
						}
						break;
					case 28:
						if (header.distanceBetweenBolt)
						{
							values.Add("");
						}
						break;
					case 29:
						if (header.movedBolts)
						{
							values.Add("");
						}
						break;
				}
			}
			// One bracketed point from fields 33 to 35, with commas turned into dots, is the
			// layout that SelectRows parses for deleted bolts.
			values.Add("(" + bolt[33].ToString().Replace(',', '.') + ResourceLoader.GetSharedValue(9872) + bolt[34].ToString().Replace(',', '.') + ResourceLoader.GetSharedValue(9872) + bolt[35].ToString().Replace(',', '.') + ")");
			ReportGrid.Rows.Add(values.ToArray());
			ReportGrid.Rows[ReportGrid.Rows.Count - 1].HeaderCell.Value = Settings.Localization.GetText(ResourceLoader.GetSharedValue(26830));
		}
	}

	/// <summary>
	/// Assembly report from ArrayList entries. Each changed assembly is matched by id to an old/new
	/// pair in changedPairs; a matched pair is shown from its old entry and removed from
	/// changedPairs. Leftover pairs become extra changed rows, and deleted and missing assemblies
	/// follow. Both the changedAssemblies entries and changedPairs are modified by this call.
	/// </summary>
	internal void FillAssemblyReport(ArrayList changedAssemblies, ArrayList changedPairs, ArrayList deletedAssemblies, ArrayList missingAssemblies, List<int> boltChangedIds, Model model)
	{
		if (changedAssemblies.Count < 1 && changedPairs.Count < 1 && deletedAssemblies.Count < 1 && missingAssemblies.Count < 1)
		{
			zoomCheckBox.Visible = false;
		}
		List<string> keys = new List<string>();
		RevisionToolReport.AssemblyHeader header = new RevisionToolReport.AssemblyHeader(ref keys);
		ReportLoader loader = new ReportLoader(Settings);
		// Keys and flags come from LoadAssemblyReport with shared string 9719 as its third
		// argument.
		loader.LoadAssemblyReport(ref header, ref keys, ResourceLoader.GetSharedValue(9719));
		ReportGrid.Columns.Clear();
		for (int keyIndex = 0; keyIndex < keys.Count; keyIndex++)
		{
			switch (keys[keyIndex])
			{
				case "pid":
					if (header.id)
					{
						ReportGrid.Columns.Add("pid", Settings.Localization.GetText(ResourceLoader.GetSharedValue(8985)));
					}
					break;
				case "name":
					if (header.name)
					{
						ReportGrid.Columns.Add("name", Settings.Localization.GetText(ResourceLoader.GetSharedValue(8833)));
					}
					break;
				case "ac":
					if (header.posNumber)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35540), Settings.Localization.GetText(ResourceLoader.GetSharedValue(35549)));
					}
					break;
				case "prefix":
					if (header.prefix)
					{
						ReportGrid.Columns.Add("prefix", Settings.Localization.GetText(ResourceLoader.GetSharedValue(9516)));
					}
					break;
				case "startnum":
					if (header.startNumber)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35553), Settings.Localization.GetText(ResourceLoader.GetSharedValue(9520)));
					}
					break;
				case "move":
					if (header.moved)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35574), Settings.Localization.GetText(ResourceLoader.GetSharedValue(35461)));
					}
					break;
				case "changed":
					if (header.changed)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35473), Settings.Localization.GetText(ResourceLoader.GetSharedValue(35494)));
					}
					break;
			}
		}
		ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35148), Settings.Localization.GetText(ResourceLoader.GetSharedValue(35155)));
		for (int row = 0; row < changedAssemblies.Count; row++)
		{
			ArrayList assembly = changedAssemblies[row] as ArrayList;
			ArrayList source = changedAssemblies[row] as ArrayList;
			// Inserts the value 1 at index 5 of the caller's entry, shifting later fields up by
			// one, so the fields now at 7 and 8 are the ones that were at 6 and 7; a second call
			// on the same list inserts again.
			assembly.Insert(5, 1);
			int assemblyId = int.Parse(assembly[0].ToString());
			// Pairs are stepped two at a time, so only old entries are tested against the id.
			for (int pair = 0; pair < changedPairs.Count; pair += 2)
			{
				ArrayList candidate = changedPairs[pair] as ArrayList;
				if (int.Parse(candidate[0].ToString()) == assemblyId)
				{
					// From here the row shows the pair's old entry, extended with fields 7 and 8
					// of the changed entry.
					assembly = changedPairs[pair] as ArrayList;
					assembly.Add(source[7]);
					assembly.Add(source[8]);
					// The new entry is removed first so the old one is still at index pair; the
					// other order would delete the wrong item.
					changedPairs.RemoveAt(pair + 1);
					changedPairs.RemoveAt(pair);
					break;
				}
			}
			// A bolt change overwrites field 9 when it exists and otherwise appends to the entry.
			if (boltChangedIds.Contains(int.Parse(assembly[0].ToString())))
			{
				if (assembly.Count > 9)
				{
					assembly[9] = ResourceLoader.GetSharedValue(3623);
				}
				else
				{
					assembly.Add(ResourceLoader.GetSharedValue(3623));
				}
			}
			List<string> values = new List<string>();
			for (int keyIndex = 0; keyIndex < keys.Count; keyIndex++)
			{
				switch (keys[keyIndex])
				{
					case "pid":
						if (header.id)
						{
							values.Add(assembly[0].ToString());
						}
						break;
					case "name":
						if (header.name)
						{
							values.Add(assembly[2].ToString());
						}
						break;
					case "ac":
						if (header.posNumber)
						{
							values.Add(assembly[7].ToString());
						}
						break;
					case "prefix":
						if (header.prefix)
						{
							values.Add(assembly[3].ToString());
						}
						break;
					case "startnum":
						if (header.startNumber)
						{
							values.Add(assembly[4].ToString());
						}
						break;
					case "move":
						if (header.moved)
						{
							values.Add(assembly[8].ToString());
						}
						break;
					case "changed":
						// The changed cell gets a value only when the entry has at least ten
						// fields.
						if (header.changed && assembly.Count > 9)
						{
							values.Add(assembly[9].ToString());
						}
						break;
				}
			}
			values.Add("");
			ReportGrid.Rows.Add(values.ToArray());
			// "wol_ChangedA" is a localization key; row is also the grid index because changed
			// assemblies are added first.
			ReportGrid.Rows[row].HeaderCell.Value = Settings.Localization.GetText("wol_ChangedA");
		}
		// Pairs still in the list had no changed-assembly entry; each is shown from its new entry,
		// with the move cell set to 3620 and the changed cell to 3623.
		if (changedPairs.Count > 0)
		{
			for (int pair = 0; pair < changedPairs.Count; pair += 2)
			{
				ArrayList newAssembly = changedPairs[pair + 1] as ArrayList;
				List<string> values = new List<string>();
				for (int keyIndex = 0; keyIndex < keys.Count; keyIndex++)
				{
					switch (keys[keyIndex])
					{
						case "pid":
							if (header.id)
							{
								values.Add(newAssembly[0].ToString());
							}
							break;
						case "name":
							if (header.name)
							{
								values.Add(newAssembly[2].ToString());
							}
							break;
						case "ac":
							if (header.posNumber)
							{
								// New entries hold the position number in field 6, one below
								// changed entries after the earlier Insert.
								values.Add(newAssembly[6].ToString());
							}
							break;
						case "prefix":
							if (header.prefix)
							{
								values.Add(newAssembly[3].ToString());
							}
							break;
						case "startnum":
							if (header.startNumber)
							{
								values.Add(newAssembly[4].ToString());
							}
							break;
						case "move":
							if (header.moved)
							{
								values.Add(ResourceLoader.GetSharedValue(3620));
							}
							break;
						case "changed":
							if (header.changed)
							{
								values.Add(ResourceLoader.GetSharedValue(3623));
							}
							break;
					}
				}
				values.Add("");
				ReportGrid.Rows.Add(values.ToArray());
				// The offset is the changed assemblies plus the pair rows added so far.
				ReportGrid.Rows[changedAssemblies.Count + pair / 2].HeaderCell.Value = Settings.Localization.GetText("wol_ChangedA");
			}
		}
		for (int row = 0; row < deletedAssemblies.Count; row++)
		{
			// Deleted and missing entries use another layout: name in field 1, prefix 2, start
			// number 3, position number 5.
			ArrayList assembly = deletedAssemblies[row] as ArrayList;
			List<string> values = new List<string>();
			for (int keyIndex = 0; keyIndex < keys.Count; keyIndex++)
			{
				switch (keys[keyIndex])
				{
					case "pid":
						if (header.id)
						{
							values.Add(assembly[0].ToString());
						}
						break;
					case "name":
						if (header.name)
						{
							values.Add(assembly[1].ToString());
						}
						break;
					case "ac":
						if (header.posNumber)
						{
							values.Add(assembly[5].ToString());
						}
						break;
					case "prefix":
						if (header.prefix)
						{
							values.Add(assembly[2].ToString());
						}
						break;
					case "startnum":
						if (header.startNumber)
						{
							values.Add(assembly[3].ToString());
						}
						break;
					case "move":
						if (header.moved)
						{
							values.Add("");
						}
						break;
					case "changed":
						if (header.changed)
						{
							values.Add("");
						}
						break;
				}
			}
			values.Add("");
			ReportGrid.Rows.Add(values.ToArray());
			// changedPairs.Count now counts only the pairs left after matching, which equals the
			// pair rows added above.
			ReportGrid.Rows[changedAssemblies.Count + changedPairs.Count / 2 + row].HeaderCell.Value = Settings.Localization.GetText("wol_Deleted");
		}
		for (int row = 0; row < missingAssemblies.Count; row++)
		{
			ArrayList assembly = missingAssemblies[row] as ArrayList;
			List<string> values = new List<string>();
			for (int keyIndex = 0; keyIndex < keys.Count; keyIndex++)
			{
				switch (keys[keyIndex])
				{
					case "pid":
						if (header.id)
						{
							values.Add(assembly[0].ToString());
						}
						break;
					case "name":
						if (header.name)
						{
							values.Add(assembly[1].ToString());
						}
						break;
					case "ac":
						if (header.posNumber)
						{
							values.Add(assembly[5].ToString());
						}
						break;
					case "prefix":
						if (header.prefix)
						{
							values.Add(assembly[2].ToString());
						}
						break;
					case "startnum":
						if (header.startNumber)
						{
							values.Add(assembly[3].ToString());
						}
						break;
					case "move":
						if (header.moved)
						{
							values.Add("");
						}
						break;
					case "changed":
						if (header.changed)
						{
							values.Add("");
						}
						break;
				}
			}
			// Missing assemblies store two points in fields 6 to 8 and 9 to 11, written in the
			// layout the "wol_missing" branch of SelectRows parses.
			values.Add("(" + assembly[6].ToString().Replace(',', '.') + ResourceLoader.GetSharedValue(9872) + assembly[7].ToString().Replace(',', '.') + ResourceLoader.GetSharedValue(9872) + assembly[8].ToString().Replace(',', '.') + ") <mm> (" + assembly[9].ToString().Replace(',', '.') + ResourceLoader.GetSharedValue(9872) + assembly[10].ToString().Replace(',', '.') + ResourceLoader.GetSharedValue(9872) + assembly[11].ToString().Replace(',', '.') + ")");
			ReportGrid.Rows.Add(values.ToArray());
			ReportGrid.Rows[changedAssemblies.Count + changedPairs.Count / 2 + deletedAssemblies.Count + row].HeaderCell.Value = Settings.Localization.GetText("wol_missing");
		}
	}

	/// <summary>
	/// Removes markers and commits when the window closes; any error is swallowed so closing cannot
	/// fail.
	/// </summary>
	public void OnFormClosed(object sender, FormClosedEventArgs e)
	{
		try
		{
			DeleteCreatedBeams();
			Model.CommitChanges();
		}
		catch
		{
		}
	}

	/// <summary>
	/// Only Up and Down re-run the selection, after the grid has already moved it; other keys do
	/// nothing.
	/// </summary>
	private void OnReportGridKeyUp(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
		{
			selectedRowCount = ReportGrid.Rows.GetRowCount(DataGridViewElementStates.Selected);
			SelectRows(selectedRowCount);
		}
	}

	/// <summary>
	/// Weld report: the caller supplies keys and header, no flags gate the columns, and no final
	/// coordinate column is added. Each entry is read by walking its fields in step with the keys,
	/// since a key may consume zero, one, three or six fields.
	/// </summary>
	internal void FillWeldReport(ArrayList changedWelds, ArrayList inactiveWelds, ArrayList missingWelds, Model model, List<string> keys, RevisionToolReport.WeldHeader header)
	{
		ReportLoader loader = new ReportLoader(Settings);
		if (changedWelds.Count < 1 && inactiveWelds.Count < 1 && missingWelds.Count < 1)
		{
			zoomCheckBox.Visible = false;
		}
		ReportGrid.Columns.Clear();
		for (int keyIndex = 0; keyIndex < keys.Count; keyIndex++)
		{
			// Position 2 and unknown keys add no column, and the row loops skip them without using
			// a field.
			switch (FindKey(WeldKeyIds, keys[keyIndex]))
			{
				case 0:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35406), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37188)));
					break;
				case 1:
					// Position 1 adds the id column with the header text SelectRows searches for.
					ReportGrid.Columns.Add("pid", Settings.Localization.GetText(ResourceLoader.GetSharedValue(8985)));
					break;
				case 3:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35408), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37195)));
					break;
				case 4:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35418), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37210)));
					break;
				case 5:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35438), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37227)));
					break;
				case 6:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35442), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37124)));
					break;
				case 7:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35334), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37141)));
					break;
				case 8:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35345), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37165)));
					break;
				case 9:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35367), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37176)));
					break;
				case 10:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35381), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37067)));
					break;
				case 11:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(36300), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37103)));
					break;
				case 12:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(36315), Settings.Localization.GetText(ResourceLoader.GetSharedValue(36995)));
					break;
				case 13:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(36339), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37024)));
					break;
				case 14:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(36232), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37050)));
					break;
				case 15:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(36251), Settings.Localization.GetText(ResourceLoader.GetSharedValue(36946)));
					break;
				case 16:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(36264), Settings.Localization.GetText(ResourceLoader.GetSharedValue(36972)));
					break;
				case 17:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(36285), Settings.Localization.GetText(ResourceLoader.GetSharedValue(36990)));
					break;
				case 18:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(36162), Settings.Localization.GetText(ResourceLoader.GetSharedValue(36872)));
					break;
				case 19:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(36183), Settings.Localization.GetText(ResourceLoader.GetSharedValue(36890)));
					break;
				case 20:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(36198), Settings.Localization.GetText(ResourceLoader.GetSharedValue(36918)));
					break;
				case 21:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(36210), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37839)));
					break;
				case 22:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(36097), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37851)));
					break;
				case 23:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(36117), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37876)));
					break;
				case 24:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(36121), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37765)));
					break;
				case 25:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(36143), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37776)));
					break;
				case 26:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(36153), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37807)));
					break;
				case 27:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(36043), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37702)));
					break;
				case 28:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(36063), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37719)));
					break;
				case 29:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(36078), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37731)));
					break;
				case 30:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(36094), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37752)));
					break;
				case 31:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35982), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37653)));
					break;
				case 32:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35993), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37677)));
					break;
				case 33:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(36020), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37573)));
					break;
				case 34:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(36030), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37588)));
					break;
				case 35:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35905), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37604)));
					break;
				case 36:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(26497), Settings.Localization.GetText(ResourceLoader.GetSharedValue(26248)));
					break;
				case 37:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35924), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37620)));
					break;
				case 38:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35935), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37508)));
					break;
				case 39:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35938), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37524)));
					break;
				case 40:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35958), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37541)));
					break;
				case 41:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35841), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37565)));
					break;
				case 42:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35869), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37462)));
					break;
				case 43:
					ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35880), Settings.Localization.GetText(ResourceLoader.GetSharedValue(37486)));
					break;
			}
		}
		// changedWelds holds old/new pairs, and valueIndex is the field position in the entry. The
		// loop adds one per key; -1 and 2 subtract it back, 41 adds five more (six fields) and 42
		// two more (three fields). Keys at positions 0, 1, 41, 3 read fields 0, 1, 2 to 7, and 8.
		for (int row = 0; row < changedWelds.Count; row += 2)
		{
			List<string> values = new List<string>();
			ArrayList oldWeld = changedWelds[row] as ArrayList;
			ArrayList newWeld = changedWelds[row + 1] as ArrayList;
			int valueIndex = 0;
			for (int keyIndex = 0; keyIndex < keys.Count; valueIndex++, keyIndex++)
			{
				switch (FindKey(WeldKeyIds, keys[keyIndex]))
				{
					case -1:
					case 2:
						valueIndex--;
						break;
					case 17:
						// Lengths above and below are scaled with their own unit and decimal
						// settings.
						values.Add(loader.ParseScaledValue(header.length_AboveUnit, newWeld[valueIndex].ToString(), header.length_AboveDec).ToString());
						break;
					case 18:
						values.Add(loader.ParseScaledValue(header.length_BelowUnit, newWeld[valueIndex].ToString(), header.length_BelowDec).ToString());
						break;
					case 41:
						// Six consecutive fields are compared as text; the single cell is 3620
						// when all match and 3623 otherwise.
						if (oldWeld[valueIndex].ToString() == newWeld[valueIndex].ToString() && oldWeld[valueIndex + 1].ToString() == newWeld[valueIndex + 1].ToString() && oldWeld[valueIndex + 2].ToString() == newWeld[valueIndex + 2].ToString() && oldWeld[valueIndex + 3].ToString() == newWeld[valueIndex + 3].ToString() && oldWeld[valueIndex + 4].ToString() == newWeld[valueIndex + 4].ToString() && oldWeld[valueIndex + 5].ToString() == newWeld[valueIndex + 5].ToString())
						{
							values.Add(ResourceLoader.GetSharedValue(3620));
						}
						else
						{
							values.Add(ResourceLoader.GetSharedValue(3623));
						}
						valueIndex += 5;
						break;
					case 42:
						// The same test over three fields.
						if (oldWeld[valueIndex].ToString() == newWeld[valueIndex].ToString() && oldWeld[valueIndex + 1].ToString() == newWeld[valueIndex + 1].ToString() && oldWeld[valueIndex + 2].ToString() == newWeld[valueIndex + 2].ToString())
						{
							values.Add(ResourceLoader.GetSharedValue(3620));
						}
						else
						{
							values.Add(ResourceLoader.GetSharedValue(3623));
						}
						valueIndex += 2;
						break;
					default:
						values.Add(newWeld[valueIndex].ToString());
						break;
				}
			}
			// No trailing empty value, because the weld report has no final coordinate column.
			ReportGrid.Rows.Add(values.ToArray());
			// Changed welds are the first rows, so row / 2 is the grid index.
			ReportGrid.Rows[row / 2].HeaderCell.Value = Settings.Localization.GetText(ResourceLoader.GetSharedValue(35901));
		}
		for (int row = 0; row < inactiveWelds.Count; row++)
		{
			List<string> values = new List<string>();
			ArrayList weld = inactiveWelds[row] as ArrayList;
			int valueIndex = 0;
			for (int keyIndex = 0; keyIndex < keys.Count; valueIndex++, keyIndex++)
			{
				switch (FindKey(WeldKeyIds, keys[keyIndex]))
				{
					case -1:
					case 2:
						valueIndex--;
						break;
					case 17:
						values.Add(loader.ParseScaledValue(header.length_AboveUnit, weld[valueIndex].ToString(), header.length_AboveDec).ToString());
						break;
					case 18:
						values.Add(loader.ParseScaledValue(header.length_BelowUnit, weld[valueIndex].ToString(), header.length_BelowDec).ToString());
						break;
					// Inactive entries have nothing to compare with, so keys 41 and 42 only skip
					// their fields and add no value.
					case 41:
						valueIndex += 5;
						break;
					case 42:
						valueIndex += 2;
						break;
					default:
						values.Add(weld[valueIndex].ToString());
						break;
				}
			}
			ReportGrid.Rows.Add(values.ToArray());
			// Inactive welds follow the changed rows.
			ReportGrid.Rows[changedWelds.Count / 2 + row].HeaderCell.Value = Settings.Localization.GetText(ResourceLoader.GetSharedValue(37409));
		}
		for (int row = 0; row < missingWelds.Count; row++)
		{
			List<string> values = new List<string>();
			ArrayList weld = missingWelds[row] as ArrayList;
			int valueIndex = 0;
			for (int keyIndex = 0; keyIndex < keys.Count; valueIndex++, keyIndex++)
			{
				switch (FindKey(WeldKeyIds, keys[keyIndex]))
				{
					case -1:
					case 2:
						valueIndex--;
						break;
					case 17:
						values.Add(loader.ParseScaledValue(header.length_AboveUnit, weld[valueIndex].ToString(), header.length_AboveDec).ToString());
						break;
					case 18:
						values.Add(loader.ParseScaledValue(header.length_BelowUnit, weld[valueIndex].ToString(), header.length_BelowDec).ToString());
						break;
					case 41:
						valueIndex += 5;
						break;
					case 42:
						valueIndex += 2;
						break;
					default:
						values.Add(weld[valueIndex].ToString());
						break;
				}
			}
			ReportGrid.Rows.Add(values.ToArray());
			// Header 38338 is the text SelectRows looks for to fetch a missing weld's position
			// from the database.
			ReportGrid.Rows[changedWelds.Count / 2 + inactiveWelds.Count + row].HeaderCell.Value = Settings.Localization.GetText(ResourceLoader.GetSharedValue(38338));
		}
	}

	/// <summary>
	/// Ends the whole application's message loop, not only this form.
	/// </summary>
	public void ExitApplication()
	{
		Application.Exit();
	}

	/// <summary>
	/// Part report built from helper methods, with the same columns and row order as FillPartReport
	/// but keys loaded with shared string 9961. Its parameter order differs: inactive, deleted,
	/// then changed. firstRow tracks where each group starts in the grid.
	/// </summary>
	public void FillAllPartReports(ArrayList inactiveParts, ArrayList deletedParts, ArrayList changedParts, List<int> boltChangedIds)
	{
		if (inactiveParts.Count < 1 && changedParts.Count < 1 && deletedParts.Count < 1)
		{
			zoomCheckBox.Visible = false;
		}
		List<string> keys = new List<string>();
		RevisionToolReport.PartHeader header = new RevisionToolReport.PartHeader(ref keys);
		ReportLoader loader = new ReportLoader(Settings);
		loader.LoadPartReport(ref header, ref keys, ResourceLoader.GetSharedValue(9961));
		ReportGrid.Columns.Clear();
		AddPartColumns(keys, header);
		int firstRow = 0;
		AddChangedPartRows(keys, header, changedParts, loader, firstRow, ResourceLoader.GetSharedValue(35183), boltChangedIds);
		// Each changed pair is one grid row, so 4 pair entries and 3 inactive parts put the
		// deleted parts from row 5 onward.
		firstRow += changedParts.Count / 2;
		AddPartRows(keys, header, inactiveParts, loader, firstRow, ResourceLoader.GetSharedValue(8745));
		firstRow += inactiveParts.Count;
		AddPartRows(keys, header, deletedParts, loader, firstRow, ResourceLoader.GetSharedValue(9695));
	}

	/// <summary>
	/// Adds one row per old/new pair with the same change tests as FillPartReport and removes
	/// matched ids from boltChangedIds. Rows are labelled at index row / 2 with header 35183, which
	/// lines up because changed parts go first into the emptied grid.
	/// </summary>
	private void AddChangedPartRows(List<string> keys, RevisionToolReport.PartHeader header, ArrayList parts, ReportLoader loader, int firstRow, string rowHeader, List<int> boltChangedIds)
	{
		for (int row = 0; row < parts.Count; row += 2)
		{
			ArrayList oldPart = parts[row] as ArrayList;
			ArrayList newPart = parts[row + 1] as ArrayList;
			string referenceLine = ResourceLoader.GetSharedValue(3620);
			string geometryLocal = ResourceLoader.GetSharedValue(3620);
			string geometryGlobal = ResourceLoader.GetSharedValue(3620);
			string bolts = ResourceLoader.GetSharedValue(3620);
			if (!pelnovel.Compare.EQ(double.Parse(oldPart[13].ToString()), double.Parse(newPart[13].ToString())) || !pelnovel.Compare.EQ(double.Parse(oldPart[14].ToString()), double.Parse(newPart[14].ToString())) || !pelnovel.Compare.EQ(double.Parse(oldPart[15].ToString()), double.Parse(newPart[15].ToString())) || int.Parse(oldPart[16].ToString()) != int.Parse(newPart[16].ToString()))
			{
				referenceLine = ResourceLoader.GetSharedValue(3623);
			}
			if (!pelnovel.Compare.EQ(double.Parse(oldPart[21].ToString()), double.Parse(newPart[21].ToString())) || !pelnovel.Compare.EQ(double.Parse(oldPart[22].ToString()), double.Parse(newPart[22].ToString())) || !pelnovel.Compare.EQ(double.Parse(oldPart[23].ToString()), double.Parse(newPart[23].ToString())) || int.Parse(oldPart[20].ToString()) != int.Parse(newPart[20].ToString()) || !(oldPart[4].ToString() == newPart[4].ToString()) || !pelnovel.Compare.EQ(double.Parse(oldPart[7].ToString()), double.Parse(newPart[7].ToString())) || !pelnovel.Compare.EQ(double.Parse(oldPart[8].ToString()), double.Parse(newPart[8].ToString())) || !pelnovel.Compare.EQ(double.Parse(oldPart[9].ToString()), double.Parse(newPart[9].ToString())))
			{
				geometryLocal = ResourceLoader.GetSharedValue(3623);
			}
			if (!pelnovel.Compare.EQ(double.Parse(oldPart[17].ToString()), double.Parse(newPart[17].ToString())) || !pelnovel.Compare.EQ(double.Parse(oldPart[18].ToString()), double.Parse(newPart[18].ToString())) || !pelnovel.Compare.EQ(double.Parse(oldPart[19].ToString()), double.Parse(newPart[19].ToString())))
			{
				geometryGlobal = ResourceLoader.GetSharedValue(3623);
			}
			if (boltChangedIds.Contains(int.Parse(oldPart[0].ToString())))
			{
				boltChangedIds.Remove(int.Parse(oldPart[0].ToString()));
				geometryLocal = ResourceLoader.GetSharedValue(3623);
				geometryGlobal = ResourceLoader.GetSharedValue(3623);
				bolts = ResourceLoader.GetSharedValue(3623);
			}
			List<string> values = new List<string>();
			for (int keyIndex = 0; keyIndex < keys.Count; keyIndex++)
			{
				switch (keys[keyIndex])
				{
					case "pid":
						if (header.partsId)
						{
							values.Add(newPart[0].ToString());
						}
						break;
					case "pn":
						if (header.partNumber)
						{
							values.Add(newPart[1].ToString());
						}
						break;
					case "ac":
						if (header.assemblyNumber)
						{
							values.Add(newPart[2].ToString());
						}
						break;
					case "phase":
						if (header.phase)
						{
							values.Add(newPart[3].ToString());
						}
						break;
					case "profile":
						if (header.profile)
						{
							values.Add(newPart[4].ToString());
						}
						break;
					case "material":
						if (header.material)
						{
							values.Add(newPart[5].ToString());
						}
						break;
					case "length":
						if (header.length)
						{
							values.Add(loader.ParseScaledValue(header.lengthUnit, newPart[6].ToString(), header.lengthDec).ToString());
						}
						break;
					case "weight":
						if (header.weight)
						{
							values.Add(loader.ParseScaledValue(header.weightUnit, newPart[7].ToString(), header.weightDec).ToString());
						}
						break;
					case "volume":
						if (header.volume)
						{
							values.Add(loader.ParseScaledValue(header.volumeUnit, newPart[8].ToString(), header.volumeDec).ToString());
						}
						break;
					case "area":
						if (header.area)
						{
							values.Add(loader.ParseScaledValue(header.areaUnit, newPart[9].ToString(), header.areaDec).ToString());
						}
						break;
					case "name":
						if (header.name)
						{
							values.Add(newPart[10].ToString());
						}
						break;
					case "finish":
						if (header.finish)
						{
							values.Add(newPart[11].ToString());
						}
						break;
					case "class":
						if (header.classNumber)
						{
							values.Add(newPart[12].ToString());
						}
						break;
					case "referenceLine":
						if (header.referenceLine)
						{
							values.Add(referenceLine);
						}
						break;
					case "geoLocal":
						if (header.geometryLocal)
						{
							values.Add(geometryLocal);
						}
						break;
					case "geoGlob":
						if (header.geometryGlobal)
						{
							values.Add(geometryGlobal);
						}
						break;
					case "bolts":
						if (header.boltsChanged)
						{
							values.Add(bolts);
						}
						break;
				}
			}
			values.Add("");
			ReportGrid.Rows.Add(values.ToArray());
			ReportGrid.Rows[row / 2].HeaderCell.Value = Settings.Localization.GetText(ResourceLoader.GetSharedValue(35183));
		}
	}

	/// <summary>
	/// Adds one row per entry and labels grid row firstRow + row with the localized rowHeader. Only
	/// the deleted-part header 9695 fills the final column with coordinates; other groups leave it
	/// empty.
	/// </summary>
	private void AddPartRows(List<string> keys, RevisionToolReport.PartHeader header, ArrayList parts, ReportLoader loader, int firstRow, string rowHeader)
	{
		for (int row = 0; row < parts.Count; row++)
		{
			ArrayList part = parts[row] as ArrayList;
			List<string> values = new List<string>();
			for (int keyIndex = 0; keyIndex < keys.Count; keyIndex++)
			{
				switch (keys[keyIndex])
				{
					case "pid":
						if (header.partsId)
						{
							values.Add(part[0].ToString());
						}
						break;
					case "pn":
						if (header.partNumber)
						{
							values.Add(part[1].ToString());
						}
						break;
					case "ac":
						if (header.assemblyNumber)
						{
							values.Add(part[2].ToString());
						}
						break;
					case "phase":
						if (header.phase)
						{
							values.Add(part[3].ToString());
						}
						break;
					case "profile":
						if (header.profile)
						{
							values.Add(part[4].ToString());
						}
						break;
					case "material":
						if (header.material)
						{
							values.Add(part[5].ToString());
						}
						break;
					case "length":
						if (header.length)
						{
							values.Add(loader.ParseScaledValue(header.lengthUnit, part[6].ToString(), header.lengthDec).ToString());
						}
						break;
					case "weight":
						if (header.weight)
						{
							values.Add(loader.ParseScaledValue(header.weightUnit, part[7].ToString(), header.weightDec).ToString());
						}
						break;
					case "volume":
						if (header.volume)
						{
							values.Add(loader.ParseScaledValue(header.volumeUnit, part[8].ToString(), header.volumeDec).ToString());
						}
						break;
					case "area":
						if (header.area)
						{
							values.Add(loader.ParseScaledValue(header.areaUnit, part[9].ToString(), header.areaDec).ToString());
						}
						break;
					case "name":
						if (header.name)
						{
							values.Add(part[10].ToString());
						}
						break;
					case "finish":
						if (header.finish)
						{
							values.Add(part[11].ToString());
						}
						break;
					case "class":
						if (header.classNumber)
						{
							values.Add(part[12].ToString());
						}
						break;
					case "referenceLine":
						if (header.referenceLine)
						{
							values.Add("");
						}
						break;
					case "geoLocal":
						if (header.geometryLocal)
						{
							values.Add("");
						}
						break;
					case "geoGlob":
						if (header.geometryGlobal)
						{
							values.Add("");
						}
						break;
					case "bolts":
						if (header.boltsChanged)
						{
							values.Add("");
						}
						break;
				}
			}
			if (rowHeader == ResourceLoader.GetSharedValue(9695))
			{
				values.Add("(" + part[13].ToString().Replace(',', '.') + ResourceLoader.GetSharedValue(9872) + part[14].ToString().Replace(',', '.') + ResourceLoader.GetSharedValue(9872) + part[15].ToString().Replace(',', '.') + ") <mm> (" + part[16].ToString().Replace(',', '.') + ResourceLoader.GetSharedValue(9872) + part[17].ToString().Replace(',', '.') + ResourceLoader.GetSharedValue(9872) + part[18].ToString().Replace(',', '.') + ")");
			}
			else
			{
				values.Add("");
			}
			ReportGrid.Rows.Add(values.ToArray());
			ReportGrid.Rows[firstRow + row].HeaderCell.Value = Settings.Localization.GetText(rowHeader);
		}
	}

	/// <summary>
	/// Same key-to-column mapping as FillPartReport, ending with the final coordinate column.
	/// </summary>
	private void AddPartColumns(List<string> keys, RevisionToolReport.PartHeader header)
	{
		for (int keyIndex = 0; keyIndex < keys.Count; keyIndex++)
		{
			switch (keys[keyIndex])
			{
				case "pid":
					if (header.partsId)
					{
						ReportGrid.Columns.Add("pid", Settings.Localization.GetText(ResourceLoader.GetSharedValue(8985)));
					}
					break;
				case "pn":
					if (header.partNumber)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(34407), Settings.Localization.GetText(ResourceLoader.GetSharedValue(34408)));
					}
					break;
				case "ac":
					if (header.assemblyNumber)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(34429), Settings.Localization.GetText(ResourceLoader.GetSharedValue(34306)));
					}
					break;
				case "phase":
					if (header.phase)
					{
						ReportGrid.Columns.Add("phase", Settings.Localization.GetText(ResourceLoader.GetSharedValue(9013)));
					}
					break;
				case "profile":
					if (header.profile)
					{
						ReportGrid.Columns.Add("profile", Settings.Localization.GetText(ResourceLoader.GetSharedValue(9016)));
					}
					break;
				case "material":
					if (header.material)
					{
						ReportGrid.Columns.Add("material", Settings.Localization.GetText(ResourceLoader.GetSharedValue(8909)));
					}
					break;
				case "length":
					if (header.length)
					{
						ReportGrid.Columns.Add("length", Settings.Localization.GetText(ResourceLoader.GetSharedValue(8915)));
					}
					break;
				case "weight":
					if (header.weight)
					{
						ReportGrid.Columns.Add("weight", Settings.Localization.GetText(ResourceLoader.GetSharedValue(8935)));
					}
					break;
				case "volume":
					if (header.volume)
					{
						ReportGrid.Columns.Add("volume", Settings.Localization.GetText(ResourceLoader.GetSharedValue(8939)));
					}
					break;
				case "area":
					if (header.area)
					{
						ReportGrid.Columns.Add("area", Settings.Localization.GetText(ResourceLoader.GetSharedValue(8959)));
					}
					break;
				case "name":
					if (header.name)
					{
						ReportGrid.Columns.Add("name", Settings.Localization.GetText(ResourceLoader.GetSharedValue(8833)));
					}
					break;
				case "finish":
					if (header.finish)
					{
						ReportGrid.Columns.Add("finish", Settings.Localization.GetText(ResourceLoader.GetSharedValue(8843)));
					}
					break;
				case "class":
					if (header.classNumber)
					{
						ReportGrid.Columns.Add("class", Settings.Localization.GetText(ResourceLoader.GetSharedValue(8857)));
					}
					break;
				case "referenceLine":
					if (header.referenceLine)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(34326), Settings.Localization.GetText(ResourceLoader.GetSharedValue(34348)));
					}
					break;
				case "geoLocal":
					if (header.geometryLocal)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35271), Settings.Localization.GetText(ResourceLoader.GetSharedValue(35293)));
					}
					break;
				case "geoGlob":
					if (header.geometryGlobal)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35312), Settings.Localization.GetText(ResourceLoader.GetSharedValue(35215)));
					}
					break;
				case "bolts":
					if (header.boltsChanged)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35235), Settings.Localization.GetText(ResourceLoader.GetSharedValue(35249)));
					}
					break;
			}
		}
		ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35148), Settings.Localization.GetText(ResourceLoader.GetSharedValue(35155)));
	}

	/// <summary>
	/// Assembly report built from ItemCollections: changed, deleted and missing groups are added in
	/// that order, with row passed by reference so each helper continues where the last stopped.
	/// Keys and flags come from LoadAssemblyReport given a literal SQL text; missing rows also need
	/// sqlConnection for their coordinates.
	/// </summary>
	internal void FillAllAssemblyReports(List<ItemCollections> changedAssemblies, List<ItemCollections> deletedAssemblies, List<ItemCollections> missingAssemblies, SQLiteConnection sqlConnection)
	{
		if (changedAssemblies.Count < 1 && deletedAssemblies.Count < 1 && missingAssemblies.Count < 1)
		{
			zoomCheckBox.Visible = false;
		}
		List<string> keys = new List<string>();
		RevisionToolReport.AssemblyHeader header = new RevisionToolReport.AssemblyHeader(ref keys);
		ReportLoader loader = new ReportLoader(Settings);
		loader.LoadAssemblyReport(ref header, ref keys, "SELECT * FROM ASSEMBLIES WHERE MISSING = 1");
		ReportGrid.Columns.Clear();
		AddAssemblyColumns(keys, header);
		int row = 0;
		AddAssemblyRows(keys, header, changedAssemblies, ref row, "wol_ChangedA");
		AddAssemblyRows(keys, header, deletedAssemblies, ref row, "wol_Deleted");
		AddMissingAssemblyRows(keys, header, missingAssemblies, ref row, "wol_missing", sqlConnection);
	}

	/// <summary>
	/// Adds missing-assembly rows and looks up each one's stored coordinates. The connection is
	/// opened once for the whole loop and closed at the end. Revision ids come from ReadIdList, and
	/// the one at the CompareListBox selection is used for every query.
	/// </summary>
	private void AddMissingAssemblyRows(List<string> keys, RevisionToolReport.AssemblyHeader header, List<ItemCollections> items, ref int row, string rowHeader, SQLiteConnection sqlConnection)
	{
		sqlConnection.Open();
		List<int> revisions = new List<int>();
		RevisionReportForm2 settingsForm = settings;
		settingsForm.ReadIdList(ref revisions);
		for (int itemIndex = 0; itemIndex < items.Count; itemIndex++)
		{
			ItemCollections item = items[itemIndex];
			// Each id of an item becomes one row; stringIndex restarts for every id, so all ids of
			// one item show the same string values.
			for (int idIndex = 0; idIndex < item.IntItems.Count; idIndex++)
			{
				int assemblyId = item.IntItems[idIndex];
				int stringIndex = 0;
				List<string> values = new List<string>();
				// String values are taken from StringItems in order, one per enabled column, so
				// StringItems must follow key order with disabled columns left out. With name and
				// prefix enabled, name gets StringItems[0] and prefix StringItems[1].
				for (int keyIndex = 0; keyIndex < keys.Count; keyIndex++)
				{
					switch (keys[keyIndex])
					{
						case "pid":
							if (header.id)
							{
								values.Add(assemblyId.ToString());
							}
							break;
						case "name":
							if (header.name)
							{
								values.Add(item.StringItems[stringIndex]);
								stringIndex++;
							}
							break;
						case "ac":
							if (header.posNumber)
							{
								values.Add(item.StringItems[stringIndex]);
								stringIndex++;
							}
							break;
						case "prefix":
							if (header.prefix)
							{
								values.Add(item.StringItems[stringIndex]);
								stringIndex++;
							}
							break;
						case "startnum":
							if (header.startNumber)
							{
								values.Add(item.StringItems[stringIndex]);
								stringIndex++;
							}
							break;
						case "move":
							if (header.moved)
							{
								values.Add(item.StringItems[stringIndex]);
								stringIndex++;
							}
							break;
						case "changed":
							if (header.changed)
							{
								values.Add(item.StringItems[stringIndex]);
								stringIndex++;
							}
							break;
						case "weldchanged":
							if (header.weldChanged)
							{
								values.Add(item.StringItems[stringIndex]);
								stringIndex++;
							}
							break;
						case "boltchanged":
							if (header.boltChanged)
							{
								values.Add(item.StringItems[stringIndex]);
								stringIndex++;
							}
							break;
					}
				}
				SQLiteCommand command = new SQLiteCommand();
				command.Connection = sqlConnection;
				// The query joins two shared strings with the revision id and the assembly id.
				command.CommandText = ResourceLoader.GetSharedValue(36815) + revisions[ReadSelectedIndex(settings.CompareListBox)].ToString() + ResourceLoader.GetSharedValue(12710) + assemblyId;
				try
				{
					SQLiteDataReader reader = command.ExecuteReader();
					while (reader.Read())
					{
						// Each result row appends one two-point text in the layout SelectRows
						// parses for missing assemblies.
						values.Add("(" + reader[0].ToString().Replace(',', '.') + ResourceLoader.GetSharedValue(9872) + reader[1].ToString().Replace(',', '.') + ResourceLoader.GetSharedValue(9872) + reader[2].ToString().Replace(',', '.') + ") <mm> (" + reader[3].ToString().Replace(',', '.') + ResourceLoader.GetSharedValue(9872) + reader[4].ToString().Replace(',', '.') + ResourceLoader.GetSharedValue(9872) + reader[5].ToString().Replace(',', '.') + ")");
					}
					reader.Close();
				}
				catch
				{
				}
				// With no result row, this empty value fills the final column.
				values.Add("");
				ReportGrid.Rows.Add(values.ToArray());
				// row is the running grid index shared with the other helpers through the ref
				// parameter.
				ReportGrid.Rows[row].HeaderCell.Value = Settings.Localization.GetText(rowHeader);
				row = row + 1;
			}
		}
		sqlConnection.Close();
	}

	/// <summary>
	/// Same as AddMissingAssemblyRows without the coordinate lookup; the final column is left
	/// empty.
	/// </summary>
	private void AddAssemblyRows(List<string> keys, RevisionToolReport.AssemblyHeader header, List<ItemCollections> items, ref int row, string rowHeader)
	{
		for (int itemIndex = 0; itemIndex < items.Count; itemIndex++)
		{
			ItemCollections item = items[itemIndex];
			for (int idIndex = 0; idIndex < item.IntItems.Count; idIndex++)
			{
				int assemblyId = item.IntItems[idIndex];
				int stringIndex = 0;
				List<string> values = new List<string>();
				for (int keyIndex = 0; keyIndex < keys.Count; keyIndex++)
				{
					switch (keys[keyIndex])
					{
						case "pid":
							if (header.id)
							{
								values.Add(assemblyId.ToString());
							}
							break;
						case "name":
							if (header.name)
							{
								values.Add(item.StringItems[stringIndex]);
								stringIndex++;
							}
							break;
						case "ac":
							if (header.posNumber)
							{
								values.Add(item.StringItems[stringIndex]);
								stringIndex++;
							}
							break;
						case "prefix":
							if (header.prefix)
							{
								values.Add(item.StringItems[stringIndex]);
								stringIndex++;
							}
							break;
						case "startnum":
							if (header.startNumber)
							{
								values.Add(item.StringItems[stringIndex]);
								stringIndex++;
							}
							break;
						case "move":
							if (header.moved)
							{
								values.Add(item.StringItems[stringIndex]);
								stringIndex++;
							}
							break;
						case "changed":
							if (header.changed)
							{
								values.Add(item.StringItems[stringIndex]);
								stringIndex++;
							}
							break;
						case "weldchanged":
							if (header.weldChanged)
							{
								values.Add(item.StringItems[stringIndex]);
								stringIndex++;
							}
							break;
						case "boltchanged":
							if (header.boltChanged)
							{
								values.Add(item.StringItems[stringIndex]);
								stringIndex++;
							}
							break;
					}
				}
				values.Add("");
				ReportGrid.Rows.Add(values.ToArray());
				ReportGrid.Rows[row].HeaderCell.Value = Settings.Localization.GetText(rowHeader);
				row = row + 1;
			}
		}
	}

	/// <summary>
	/// Same columns as in FillAssemblyReport plus weld-changed and bolt-changed, then the final
	/// column.
	/// </summary>
	private void AddAssemblyColumns(List<string> keys, RevisionToolReport.AssemblyHeader header)
	{
		for (int keyIndex = 0; keyIndex < keys.Count; keyIndex++)
		{
			switch (keys[keyIndex])
			{
				case "pid":
					if (header.id)
					{
						ReportGrid.Columns.Add("pid", Settings.Localization.GetText(ResourceLoader.GetSharedValue(8985)));
					}
					break;
				case "name":
					if (header.name)
					{
						ReportGrid.Columns.Add("name", Settings.Localization.GetText(ResourceLoader.GetSharedValue(8833)));
					}
					break;
				case "ac":
					if (header.posNumber)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35540), Settings.Localization.GetText(ResourceLoader.GetSharedValue(35549)));
					}
					break;
				case "prefix":
					if (header.prefix)
					{
						ReportGrid.Columns.Add("prefix", Settings.Localization.GetText(ResourceLoader.GetSharedValue(9516)));
					}
					break;
				case "startnum":
					if (header.startNumber)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35553), Settings.Localization.GetText(ResourceLoader.GetSharedValue(9520)));
					}
					break;
				case "move":
					if (header.moved)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35574), Settings.Localization.GetText(ResourceLoader.GetSharedValue(35461)));
					}
					break;
				case "changed":
					if (header.changed)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35473), Settings.Localization.GetText(ResourceLoader.GetSharedValue(35494)));
					}
					break;
				case "weldchanged":
					if (header.weldChanged)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(36774), Settings.Localization.GetText(ResourceLoader.GetSharedValue(9429)));
					}
					break;
				case "boltchanged":
					if (header.boltChanged)
					{
						ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(36779), Settings.Localization.GetText(ResourceLoader.GetSharedValue(31329)));
					}
					break;
			}
		}
		ReportGrid.Columns.Add(ResourceLoader.GetSharedValue(35148), Settings.Localization.GetText(ResourceLoader.GetSharedValue(35155)));
	}

	/// <summary>
	/// Reads a list box's SelectedIndex on the thread that owns it. From another thread the
	/// delegate runs through Invoke, which waits, so selectedIndex is set before return; DoEvents
	/// lets pending window messages run. Nothing selected gives -1, which callers use directly as a
	/// list index.
	/// </summary>
	private int ReadSelectedIndex(ListBox listBox)
	{
		int selectedIndex = 0;
		MethodInvoker handler = delegate
		{
			selectedIndex = listBox.SelectedIndex;
			Application.DoEvents();
		};
		if (listBox.InvokeRequired)
		{
			listBox.Invoke(handler);
		}
		else
		{
			selectedIndex = listBox.SelectedIndex;
			// On the owning thread the index is read directly.
			Application.DoEvents();
		}
		return selectedIndex;
	}

	/// <summary>
	/// Releases components on explicit dispose, then lets the base form dispose.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Creates the grid and the checkbox. The grid is read-only with full-row selection and
	/// auto-sized cells; CellClick and KeyUp drive SelectRows, and FormClosed runs OnFormClosed so
	/// markers are removed when the window closes.
	/// </summary>
	private void InitializeComponent()
	{
		this.ReportGrid = new System.Windows.Forms.DataGridView();
		this.zoomCheckBox = new System.Windows.Forms.CheckBox();
		((System.ComponentModel.ISupportInitialize)(this.ReportGrid)).BeginInit();
		this.SuspendLayout();
		// 
		// ReportGrid
		// 
		this.ReportGrid.AllowUserToAddRows = false;
		this.ReportGrid.AllowUserToDeleteRows = false;
		this.ReportGrid.AllowUserToOrderColumns = true;
		this.ReportGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.ReportGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
		this.ReportGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
		this.ReportGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.ReportGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.ReportGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
		this.ReportGrid.Location = new System.Drawing.Point(0, 23);
		this.ReportGrid.Name = "ReportGrid";
		this.ReportGrid.ReadOnly = true;
		this.ReportGrid.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.ReportGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
		this.ReportGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
		this.ReportGrid.Size = new System.Drawing.Size(706, 240);
		this.ReportGrid.TabIndex = 0;
		this.ReportGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnReportGridCellClick);
		this.ReportGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnReportGridKeyUp);
		// 
		// zoomCheckBox
		// 
		this.zoomCheckBox.AutoSize = true;
		this.zoomCheckBox.Checked = true;
		this.zoomCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
		this.zoomCheckBox.Location = new System.Drawing.Point(12, 2);
		this.zoomCheckBox.Name = "zoomCheckBox";
		this.zoomCheckBox.Size = new System.Drawing.Size(128, 17);
		this.zoomCheckBox.TabIndex = 1;
		this.zoomCheckBox.Text = "Zoom to fit displayed";
		this.zoomCheckBox.UseVisualStyleBackColor = true;
		// 
		// RevisionReportForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(706, 263);
		this.Controls.Add(this.zoomCheckBox);
		this.Controls.Add(this.ReportGrid);
		this.MaximizeBox = false;
		this.MaximumSize = new System.Drawing.Size(2000, 700);
		this.MinimumSize = new System.Drawing.Size(200, 200);
		this.Name = "RevisionReportForm";
		this.ShowInTaskbar = false;
		this.Text = "Selected Row/s";
		this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
		((System.ComponentModel.ISupportInitialize)(this.ReportGrid)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
