/*
 * Sets up a cut-geometry helper from dialog settings and a model. The constructor fills a fixed
 * list of upper-case cut keys and places reference axis points. It then opens a log file beside
 * the export file and builds one key list per cut kind from the dialog's name fields. The part
 * list starts empty and is exposed through Parts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using RenraRio;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Datatype;
using Tekla.Structures.Dialog;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using TS = Tekla.Structures.Model;

internal partial class CutGeometryHelper
{
	private List<string> AllCutKeys;
	private DialogData Dialog;
	private TS.Model Model;
	private ReportFile exportLog;
	private int cutSide;
	private Point originPoint;
	private Point xAxisPoint;
	private Point yAxisPoint;
	private Point zAxisPoint;
	/// <summary>
	/// Static, so every instance shares one value; the constructor does not set it.
	/// </summary>
	public static double Tolerance;
	private int processingIndex;
	private int completedCount;
	private int partCounter;
	private MainForm mainForm;
	private List<string> queuedNames;
	private List<BoardPart> parts;
	private BoardPart processingWriter;
	private List<string> reportNames;
	private List<string> drillingKeys;
	private List<string> slotKeys;
	private List<string> lapKeys;
	private List<string> birdsMouthKeys;
	private List<string> housingKeys;
	private List<string> doubleCutKeys;
	private List<string> longCutKeys;
	private List<string> ridgeCutKeys;
	private List<string> valleyCutKeys;
	private List<string> blockHouseKeys;
	private List<string> ignoredNames;

	/// <summary>
	/// Returns the internal list itself rather than a copy, so callers see and can change the
	/// helper's parts.
	/// </summary>
	public List<BoardPart> Parts
	{
		get
		{
			return parts;
		}
	}

	public CutGeometryHelper(DialogData dialogdata, TS.Model model, MainForm form1, out ReportFile OutLogFile)
	{
		AllCutKeys = new List<string>()
		{
			"JOIST".ToUpper(),
			"BLOCKLOAD".ToUpper(),
			"BLOCK".ToUpper(),
			"CUTTING_02-12".ToUpper(),
			"BOLT_19-13-01-130".ToUpper(),
			"BOLT_19-13-00-130".ToUpper(),
			"BOLT_19-13-51-130".ToUpper(),
			"BOLT_19-13-50-130".ToUpper(),
			"DECK-BOTTOM CHORD".ToUpper()
		};
		cutSide = 3;
		originPoint = new Point(0.0, 0.0, 0.0);
		xAxisPoint = new Point(100.0, 0.0, 0.0);
		yAxisPoint = new Point(0.0, 100.0, 0.0);
		// The z point lies on the negative axis, while the x and y points lie on the positive
		// axes.
		zAxisPoint = new Point(0.0, 0.0, -100.0);
		parts = new List<BoardPart>();
		queuedNames = new List<string>();
		ignoredNames = new List<string>();
		processingWriter = null;
		mainForm = form1;
		Dialog = dialogdata;
		Model = model;
		// Runs after Dialog and Model are assigned and before the log path and key lists are read
		// from Dialog.
		ApplyDefaults();
		// For an export path of out/job.xyz the log becomes out/job_SC1.log; the last argument is
		// true unless overwriteLog is 1.
		OutLogFile = new ReportFile(Path.Combine(Path.GetDirectoryName(Dialog.exportPath), string.Concat(Path.GetFileNameWithoutExtension(Dialog.exportPath), "_SC1.log")), mainForm.Localization.GetText("Log_ProcessOfSC1"), Dialog.overwriteLog != 1);
		exportLog = OutLogFile;
		// Each cut kind takes its dialog name field plus a default key that also appears in
		// AllCutKeys.
		drillingKeys = ParseNames(Dialog.drillingNames, "BOLT_19-13-01-130".ToUpper());
		slotKeys = ParseNames(Dialog.slotNames, "BOLT_19-13-00-130".ToUpper());
		lapKeys = ParseNames(Dialog.lapNames, "BOLT_19-13-51-130".ToUpper());
		birdsMouthKeys = ParseNames(Dialog.birdsMouthNames, "BOLT_19-13-50-130".ToUpper());
		housingKeys = ParseNames(Dialog.housingNames, "DECK-BOTTOM CHORD".ToUpper());
		doubleCutKeys = ParseNames(Dialog.doubleCutNames, "BLOCKLOAD".ToUpper());
		longCutKeys = ParseNames(Dialog.longCutNames, "JOIST".ToUpper());
		ridgeCutKeys = ParseNames(Dialog.ridgeCutNames, "BLOCK".ToUpper());
		valleyCutKeys = ParseNames(Dialog.valleyCutNames, "CUTTING_02-12".ToUpper());
		// Shares the "BLOCK" default with ridgeCutKeys.
		blockHouseKeys = ParseNames(Dialog.blockHouseHLNames, "BLOCK".ToUpper());
	}
}
