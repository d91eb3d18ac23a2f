/*
 * Holds the form's thread-marshalling helpers and the small state objects that carry a control and
 * a value into a parameterless method. The top-level methods switch progress bars between marquee
 * and continuous styles, or run one export, and call Application.DoEvents so the change paints
 * before long work goes on. CompareContext.Run drives a comparison export: it disables the
 * controls, resets the shared ExportData2 id lists, runs the export, builds a report file name
 * from two date-time specs, picks a writer by extension and by whether the file exists, then
 * refreshes the report view and re-enables the controls. CountState.Process runs the collection
 * stages in a fixed order. Before each stage it waits on pauseEvent and checks cancelRequested,
 * and once the stages are done it starts the export and closes the connection. ComponentData,
 * ReportData and ExportBuffers only allocate empty lists, so their fields start out non-null.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using Tekla.Structures.Model;
using Tekla.Structures.Dialog;
using System.Windows.Forms;

internal partial class RevisionReportForm2 : ApplicationFormBase
{
	/// <summary>
	/// Runs the user-property export on whichever thread calls it; see RunExportProcessor.
	/// </summary>
	private void InvokeRunner()
	{
		this.RunExportProcessor();
	}

	/// <summary>
	/// Each style switch below pumps pending window messages so the new look is painted before the
	/// caller's next long step.
	/// </summary>
	private void SetStageProgressContinuous()
	{
		this.StageProgress.Style = ProgressBarStyle.Continuous;
		Application.DoEvents();
	}

	private void StartExport()
	{
		this.StartExport2();
	}

	/// <summary>
	/// The status label is reset before the export starts, through Invoke when called off the UI
	/// thread. The controls are re-enabled only after ExportUserProperties returns, so an exception
	/// from it skips SetControlsEnabled.
	/// </summary>
	private void RunExportProcessor()
	{
		if (this.LogStatusLabel.InvokeRequired)
		{
			base.Invoke(new MethodInvoker(this.ResetStatusColor));
		}
		else
		{
			this.LogStatusLabel.ForeColor = Color.Black;
			this.LogStatusLabel.Enabled = true;
		}
		// Input folder, output folder, template and report name are read from the text boxes at
		// this moment and passed to the writer along with the model and the open connection.
		new UserPropertyWriter(this.Model, this, this.Connection, this.InputFolderBox.Text, this.OutputFolderBox.Text, this.TemplateBox.Text, this.ReportNameBox.Text).ExportUserProperties();
		this.SetControlsEnabled(true, true);
	}

	/// <summary>
	/// Does the same as the direct branch in RunExportProcessor, but as a parameterless method that
	/// MethodInvoker can wrap.
	/// </summary>
	private void ResetStatusColor()
	{
		this.LogStatusLabel.ForeColor = Color.Black;
		this.LogStatusLabel.Enabled = true;
	}

	private void SetStageProgressMarquee()
	{
		this.StageProgress.Style = ProgressBarStyle.Marquee;
		Application.DoEvents();
	}

	/// <summary>
	/// Stops the marquee and shows a full bar by setting the range to 0..1 with value 1. Minimum
	/// and Maximum are set before Value so that 1 is inside the range when it is assigned.
	/// </summary>
	private void ResetOverallProgressMarquee()
	{
		this.Progress.MarqueeAnimationSpeed = 0;
		this.Progress.Style = ProgressBarStyle.Continuous;
		this.Progress.Minimum = 0;
		this.Progress.Maximum = 1;
		this.Progress.Value = 1;
		Application.DoEvents();
	}

	/// <summary>
	/// Identical in effect to ResetOverallProgressMarquee.
	/// </summary>
	private void ResetOverallProgressMarqueeAgain()
	{
		this.Progress.MarqueeAnimationSpeed = 0;
		this.Progress.Style = ProgressBarStyle.Continuous;
		this.Progress.Minimum = 0;
		this.Progress.Maximum = 1;
		this.Progress.Value = 1;
		Application.DoEvents();
	}

	/// <summary>
	/// ReadProgress and ProgressIndicator each get their own continuous/marquee pair in the same
	/// pattern as StageProgress.
	/// </summary>
	private void SetReadProgressContinuous()
	{
		this.ReadProgress.Style = ProgressBarStyle.Continuous;
		Application.DoEvents();
	}

	private void SetReadProgressMarquee()
	{
		this.ReadProgress.Style = ProgressBarStyle.Marquee;
		Application.DoEvents();
	}

	private void SetWriteProgressContinuous()
	{
		this.ProgressIndicator.Style = ProgressBarStyle.Continuous;
		Application.DoEvents();
	}

	private void SetWriteProgressMarquee()
	{
		this.ProgressIndicator.Style = ProgressBarStyle.Marquee;
		Application.DoEvents();
	}

	/// <summary>
	/// Sixteen id lists, all created empty in the constructor; the fields are public and can be
	/// replaced later.
	/// </summary>
	internal class ComponentData
	{
		public ComponentData()
		{
			this.IdGroupOne = new List<int>();
			this.IdGroupNine = new List<int>();
			this.IdGroupThirteen = new List<int>();
			this.IdGroupFifteen = new List<int>();
			this.IdGroupSix = new List<int>();
			this.IdGroupSeven = new List<int>();
			this.IdGroupEight = new List<int>();
			this.IdGroupTwo = new List<int>();
			this.IdGroupThree = new List<int>();
			this.IdGroupFour = new List<int>();
			this.IdGroupFive = new List<int>();
			this.IdGroupTen = new List<int>();
			this.IdGroupEleven = new List<int>();
			this.IdGroupTwelve = new List<int>();
			this.IdGroupFourteen = new List<int>();
			this.IdGroupSixteen = new List<int>();
		}

		public List<int> IdGroupOne;
		public List<int> IdGroupTwo;
		public List<int> IdGroupThree;
		public List<int> IdGroupFour;
		public List<int> IdGroupFive;
		public List<int> IdGroupSix;
		public List<int> IdGroupSeven;
		public List<int> IdGroupEight;
		public List<int> IdGroupNine;
		public List<int> IdGroupTen;
		public List<int> IdGroupEleven;
		public List<int> IdGroupTwelve;
		public List<int> IdGroupThirteen;
		public List<int> IdGroupFourteen;
		public List<int> IdGroupFifteen;
		public List<int> IdGroupSixteen;
	}

	/// <summary>
	/// Title starts as an empty string and every list starts empty. NestedIds has no inner lists
	/// until a caller adds them.
	/// </summary>
	internal class ReportData
	{
		public ReportData()
		{
			this.Title = "";
			this.MainIds = new List<int>();
			this.LeftIds = new List<int>();
			this.RightIds = new List<int>();
			this.TopIds = new List<int>();
			this.BottomIds = new List<int>();
			this.RowIds = new List<int>();
			this.ColumnIds = new List<int>();
			this.ItemNames = new List<string>();
			this.NestedIds = new List<List<int>>();
		}

		public List<string> ItemNames;
		public string Title;
		public List<int> RowIds;
		public List<int> ColumnIds;
		public List<int> LeftIds;
		public List<int> RightIds;
		public List<List<int>> NestedIds;
		public List<int> TopIds;
		public List<int> BottomIds;
		public List<int> MainIds;
	}

	/// <summary>
	/// Only the outer lists are allocated here. The inner lists of the nested fields (ObjectGroups,
	/// SectionIds, NestedObjectGroups and the rest) must be added by whoever fills them.
	/// </summary>
	internal class ExportBuffers
	{
		public ExportBuffers()
		{
			this.PartNames = new List<string>();
			this.PartNameGroups = new List<List<string>>();
			this.PartIds = new List<int>();
			this.PartGroups = new List<List<int>>();
			this.SectionIds = new List<List<int>>();
			this.NestedObjectGroups = new List<List<List<int>>>();
			this.ObjectIds = new List<int>();
			this.LabelNames = new List<string>();
			this.ObjectSubgroups = new List<List<int>>();
			this.ObjectNames = new List<string>();
			this.ObjectGroups = new List<List<int>>();
			this.ReportNames = new List<string>();
			this.ReportLabels = new List<string>();
		}

		public List<int> ObjectIds;
		public List<string> ObjectNames;
		public List<List<int>> ObjectGroups;
		public List<List<int>> ObjectSubgroups;
		public List<string> LabelNames;
		public List<List<List<int>>> NestedObjectGroups;
		public List<List<int>> SectionIds;
		public List<List<int>> PartGroups;
		public List<List<string>> PartNameGroups;
		public List<string> PartNames;
		public List<int> PartIds;
		public List<string> ReportLabels;
		public List<string> ReportNames;
	}

	/// <summary>
	/// This class and the three after it bundle a target control with a value, so that a
	/// parameterless method can add to or clear its Items.
	/// </summary>
	private sealed class ComboAddClosure
	{
		public void AddItem()
		{
			this.Combo.Items.Add(this.Item);
		}

		public ComboBox Combo;

		public object Item;
	}

	private sealed class ListAddClosure
	{
		public void AddItem()
		{
			this.List.Items.Add(this.Item);
		}

		public ListBox List;

		public object Item;
	}

	private sealed class ComboClearContext
	{
		public void Clear()
		{
			this.Combo.Items.Clear();
		}

		public ComboBox Combo;
	}

	private sealed class ListClearContext
	{
		public void Clear()
		{
			this.List.Items.Clear();
		}

		public ListBox List;
	}

	/// <summary>
	/// CompareContext checks Owner for InvokeRequired and uses Dialog for every other access.
	/// </summary>
	private sealed class ExportContext
	{
		public RevisionReportForm2 Owner;

		public RevisionReportForm2 Dialog;
	}

	/// <summary>
	/// Runs one comparison export between the two states named by FirstSpec and SecondSpec.
	/// ReplaceExisting chooses the overwrite path when the target file already exists.
	/// </summary>
	private sealed class CompareContext
	{
		public void Run()
		{
			// Controls stay disabled for the whole run. They are re-enabled at the end with (true,
			// false), unlike the (true, true) used by RunExportProcessor.
			this.Context.Dialog.SetControlsEnabled(false, false);
			try
			{
				// The stage count is used only in the status text. It starts at 1 and adds one per
				// checked option, so children and bolts checked with beams unchecked gives 3.
				int stageCount = 1;
				if (this.Context.Dialog.includeChildren.Checked)
				{
					stageCount++;
				}
				if (this.Context.Dialog.includeBoltsCheck.Checked)
				{
					stageCount++;
				}
				if (this.Context.Dialog.includeBeamsCheck.Checked)
				{
					stageCount++;
				}
				this.Context.Dialog.SetStatus(this.Context.Dialog.statusLabel, "開始1：做單體模型輸出比對 共" + stageCount.ToString() + "階段 / " + this.Context.Dialog.Localization.GetText("int01 done"));
				// The eight shared static lists are replaced with empty ones before
				// ReloadCollectedIds and StartExport2 run, so ids from an earlier run are dropped.
				ExportData2.ObjectIds09 = new List<int>();
				ExportData2.ObjectIds03 = new List<int>();
				ExportData2.ObjectIds06 = new List<int>();
				ExportData2.ObjectIds12 = new List<int>();
				ExportData2.ObjectIds08 = new List<int>();
				ExportData2.ObjectIds02 = new List<int>();
				ExportData2.ObjectIds05 = new List<int>();
				ExportData2.ObjectIds11 = new List<int>();
				this.Context.Dialog.ReloadCollectedIds();
				this.Context.Dialog.StartExport2();
				// The merge happens after StartExport2, so whatever it added is included.
				// Afterwards 08, 02, 05 and 11 hold their own ids plus those of 09, 03, 06 and 12
				// respectively.
				ExportData2.ObjectIds08.AddRange(ExportData2.ObjectIds09);
				ExportData2.ObjectIds02.AddRange(ExportData2.ObjectIds03);
				ExportData2.ObjectIds05.AddRange(ExportData2.ObjectIds06);
				ExportData2.ObjectIds11.AddRange(ExportData2.ObjectIds12);
				if (this.Context.Dialog.settingsCheckOne.Checked)
				{
					this.Context.Dialog.ExportByMode(0);
				}
			}
			catch (Exception e)
			{
				// An error in the export stage is shown and closes the connection, but Run does
				// not return. It goes on to the file-naming and writing stage.
				MessageBox.Show(e.ToString());
				this.Context.Dialog.Connection.Close();
			}
			// ExtraItems is created when null because ShowReportForm and the progress updaters
			// read ExtraItems.Count.
			if (this.Context.Dialog.ExtraItems == null)
			{
				this.Context.Dialog.ExtraItems = new ArrayList();
			}
			string modelPath = this.Context.Dialog.Model.GetInfo().ModelPath;				// 取出「檔案配置」
			string reportFile = this.Context.Dialog.outputPathBox.Text;						// 取出報表產生器中「報表檔XML」欄位內容，即「比對檔名」
			// Each spec must have the form "date time" with the time as "h:m:s". Index 1 of the
			// space split and indexes 0 to 2 of the colon split are read without checks, and this
			// code is outside both try blocks.
			string[] mainParts = this.FirstSpec.Split(new char[]
			{
				' '
			});																				// 取出「比對主物件」：@filtermain，以切分「日期」、「時間」
			string[] childParts = this.SecondSpec.Split(new char[]
			{
				' '
			});																				// 取出「比對子物件」：@filterchild，以切分「日期」、「時間」
			string[] mainTime = mainParts[1].Split(new char[]
			{
				':'
			});																				// 取出「比對主物件」：@filtermain，以切分「時間」
			string[] childTime = childParts[1].Split(new char[]
			{
				':'
			});																				// 取出「比對子物件」：@filterchild，以切分「時間」
			// The last backslash segment is the bare file name, which is then split on dots.
			// "rep.XLSM" gives two parts, "rep" alone gives one, and "a.b.c" gives three and falls
			// into the else branch below.
			string[] pathParts = reportFile.Split(new char[]
			{
				'\\'
			});																				// 取出「報表名稱」：報表產生器中「報表檔XML」欄位內容，以切分「檔案位置」
			string[] nameParts = pathParts[pathParts.Length - 1].Split(new char[]
			{
				'.'
			});																				// 取出「報表檔XML」欄位內容，以切分「挑比對資料夾內報表檔時，增加的副檔名.xml」
			mainParts[0] = mainParts[0].Replace('/', '-');
			childParts[0] = childParts[0].Replace('/', '-');
			if (nameParts.Length == 2)
			{
				// Colons become commas because a colon cannot appear in a Windows file name. For
				// example, "rep.XLSM" with main "2020/1/2 3:04:05" gives
				// "rep(2020-1-2_3,04,05__...).XLSM". Any slash in the date part becomes a
				// dash.
				reportFile = nameParts[0] + "(" + mainParts[0] + "_" + mainTime[0] + "," + mainTime[1] + "," + mainTime[2] + "__" + childParts[0] + "_" + childTime[0] + "," + childTime[1] + "," + childTime[2] + ")." + nameParts[1];
			}
			else
			{
				// With one part or more than two, the name is followed by the shared resource
				// value instead of the original extension. Parts after the first are not carried
				// into the new name.
				reportFile = nameParts[0] + "(" + mainParts[0] + "_" + mainTime[0] + "," + mainTime[1] + "," + mainTime[2] + "__" + childParts[0] + "_" + childTime[0] + "," + childTime[1] + "," + childTime[2] + ResourceLoader.GetSharedValue(26796);
			}
			// Only when the box held a bare file name does the decorated file name get appended to
			// the model folder. When a path was typed, modelPath remains the model folder.
			if (pathParts.Length == 1)                                         // 「報表檔XML」欄位內容，若無給存放檔案之路徑
			{
				modelPath = modelPath + "\\" + reportFile;
																							//		即以「檔案配置」，+給存放檔案之路徑
			}
			try
			{
				// The boolean returned by TryOpenFile is used as the "already exists" flag by both
				// branches.
				bool exists = this.Context.Dialog.TryOpenFile(modelPath, reportFile);		// 判斷「報表檔XML」欄位內容，(是第一次比對, 已存在比對過的結果)
				// The overwrite path is taken only when the caller asked to replace and the file
				// already exists. Otherwise the Report2 variant receives the existence flag and
				// decides for itself; the text report is written as on the overwrite path.
				if (this.ReplaceExisting && exists)                                         // 若「比對結果資料夾內已存在比對過的結果」+ flag
				{
					// The extension checks are case-sensitive string comparisons, so "xlsm" is not
					// treated as "XLSM" and goes to the subfolder branch.
					if (nameParts.Length == 2)                                              // 若有增加副檔名
					{
						string extension = nameParts[1];
						if (extension == "XLSM")
						{
							this.Context.Dialog.ExportToExcel(modelPath, reportFile);       //「Excel報表產生器」
						}
						else if (extension == "CSRPT")
						{
							this.Context.Dialog.ExportRevisionReport(modelPath, reportFile);
						}
						else
						{
							// Any extension other than XLSM or CSRPT makes the output go into a
							// fixed subfolder under modelPath.
							modelPath += "\\" + "報表放置區";
							this.Context.Dialog.ExportToExcel(modelPath, reportFile);
						}
					}
					else if (nameParts.Length == 1)
					{
						// On this path exists is already true, so ExportToExcel always runs here.
						// With three or more dot parts, neither branch exports anything.
						if (exists)
						{
							this.Context.Dialog.ExportToExcel(modelPath, reportFile);
						}
					}
				}
				else if (nameParts.Length == 2)
				{
					// 若第一次比對 或 比對結果資料夾內無存在比對過的結果
					string extension = nameParts[1];
					if (extension == "XLSM")
					{
						this.Context.Dialog.ExportReport2(modelPath, reportFile, exists);
					}
					else if (extension == "CSRPT")
					{
						this.Context.Dialog.ExportRevisionReport(modelPath, reportFile);
					}
					else
					{
						modelPath += "\\" + "報表放置區";
						this.Context.Dialog.ExportReport2(modelPath, reportFile, exists);
					}
				}
				else if (nameParts.Length == 1)
				{
					this.Context.Dialog.ExportReport2(modelPath, reportFile, exists);
				}
			}
			catch (IOException)
			{
				// An IOException gets a localized message that names the decorated report file.
				// The connection is closed and Run continues to the final UI updates.
				MessageBox.Show(this.Context.Dialog.Localization.GetText("int01 done") + ": \n" + reportFile, this.Context.Dialog.Localization.GetText("End_Error_Text_1"),
					MessageBoxButtons.OK, MessageBoxIcon.Hand);
				this.Context.Dialog.Connection.Close();
			}
			catch (Exception e)			// 若未觸發IOException 事件，接執行此
			{
				MessageBox.Show(e.ToString());
				this.Context.Dialog.Connection.Close();
			}
			// Export files are written only when the footer box is checked and the immediate box
			// is not.
			this.Context.Dialog.SetStatus(this.Context.Dialog.statusLabel, this.Context.Dialog.Localization.GetText("IDone"));
			bool footerChecked = this.Context.Dialog.IsChecked(this.Context.Dialog.footerCheck);
			bool immediateChecked = this.Context.Dialog.IsChecked(this.Context.Dialog.immediateCheck);
			if (footerChecked && !immediateChecked)
			{
				this.Context.Dialog.WriteExportFiles();
			}
			this.Context.Dialog.ShowOverMainWindow(this.Context.Dialog.reportForm);
			this.Context.Dialog.IsChecked(this.Context.Dialog.autoRunCheck);

			// Both branches make the same ShowReportForm call. The Invoke branch goes through
			// UpdateProgress so the call runs on the UI thread.
			if (this.Context.Owner.InvokeRequired)
			{
				this.Context.Dialog.Invoke(new MethodInvoker(this.UpdateProgress));
			}
			else
			{
				this.Context.Dialog.ShowReportForm(this.Context.Dialog.NoteRows, this.Context.Dialog.ContourRows, this.Context.Dialog.ExtraItems, this.Context.Dialog.SelectedIds);
				Application.DoEvents();
			}
			// A marquee speed of 0 stops the animation; the style is left unchanged.
			if (this.Context.Dialog.Progress.InvokeRequired)
			{
				this.Context.Dialog.Invoke(new MethodInvoker(this.ResetProgressSpeed));
			}
			else
			{
				this.Context.Dialog.Progress.MarqueeAnimationSpeed = 0;
				Application.DoEvents();
			}
			this.Context.Dialog.SetControlsEnabled(true, false);
		}

		/// <summary>
		/// Used only through Invoke from Run, and mirrors Run's direct branch.
		/// </summary>
		private void UpdateProgress()
		{
			this.Context.Dialog.ShowReportForm(this.Context.Dialog.NoteRows, this.Context.Dialog.ContourRows, this.Context.Dialog.ExtraItems, this.Context.Dialog.SelectedIds);
			Application.DoEvents();
		}

		private void ResetProgressSpeed()
		{
			this.Context.Dialog.Progress.MarqueeAnimationSpeed = 0;
			Application.DoEvents();
		}

		public RevisionReportForm2.ExportContext Context;

		public string FirstSpec;

		public string SecondSpec;

		public bool ReplaceExisting;
	}

	/// <summary>
	/// This class and the ones up to VisibilityCapture copy a control's current state into a public
	/// field. That field is how a value gets out of a parameterless method.
	/// </summary>
	private sealed class CheckCapture
	{
		public void CaptureChecked()
		{
			this.Checked = this.CheckBox.Checked;
			Application.DoEvents();
		}

		public bool Checked;

		public CheckBox CheckBox;
	}

	private sealed class IndexReadContext
	{
		public void CaptureIndex()
		{
			this.Index = this.List.SelectedIndex;
			Application.DoEvents();
		}

		public int Index;

		public ListBox List;
	}

	private sealed class ItemReadContext
	{
		public void CaptureItem()
		{
			this.Item = this.List.SelectedItem;
			Application.DoEvents();
		}

		public object Item;

		public ListBox List;
	}

	/// <summary>
	/// Unlike the other capture classes, this one does not pump messages after reading.
	/// </summary>
	private sealed class LabelTextCapture
	{
		public void CaptureText()
		{
			this.Text = this.Label.Text;
		}

		public string Text;

		public Label Label;
	}

	/// <summary>
	/// Panel is typed as RevisionReportForm, not RevisionReportForm2.
	/// </summary>
	private sealed class VisibilityCapture
	{
		public void CaptureVisible()
		{
			this.Visible = this.Panel.Visible;
			Application.DoEvents();
		}

		public bool Visible;

		public RevisionReportForm Panel;
	}

	/// <summary>
	/// Runs the collection stages in order and then the export, all against one shared Dialog.
	/// </summary>
	private sealed class CountState
	{
		public void Process()
		{
			// Every stage is preceded by pauseEvent.WaitOne, which blocks while the event is
			// unsignalled, and then by a cancelRequested check. A cancel skips all later stages,
			// but the connection is still closed and isRunning still cleared.
			this.Dialog.pauseEvent.WaitOne();
			this.Dialog.SetStatus(this.Dialog.statusLabel, this.Dialog.Localization.GetText("WorkDiv1: Finishing extra info collection..."));
			// One start tick count is shared by every stage. Progress is passed by ref so each
			// collector continues the count where the previous one stopped.
			long ticks = DateTime.Now.Ticks;
			this.Dialog.pauseEvent.WaitOne();
			if (!this.Dialog.cancelRequested)
			{
				this.Dialog.CollectBeams(this.ScanEnumeratorOne, this.Step, ref this.Progress, this.Total, ticks);
			}
			this.Dialog.pauseEvent.WaitOne();
			if (!this.Dialog.cancelRequested)
			{
				this.Dialog.CollectPolyBeams(this.ScanEnumeratorTwo, this.Step, ref this.Progress, this.Total, ticks);
			}
			this.Dialog.pauseEvent.WaitOne();
			if (!this.Dialog.cancelRequested)
			{
				this.Dialog.CollectContourPlates(this.ScanEnumeratorThree, this.Step, ref this.Progress, this.Total, ticks);
			}
			this.Dialog.pauseEvent.WaitOne();
			if (!this.Dialog.cancelRequested)
			{
				// Enumerators five, six and seven all go to the bolt stage. Enumerator four is
				// kept for RunExport.
				this.Dialog.CollectBoltObjects(this.ScanEnumeratorFive, this.ScanEnumeratorSix, this.ScanEnumeratorSeven, this.Step, ref this.Progress, this.Total, ticks);
			}
			this.Dialog.pauseEvent.WaitOne();
			if (!this.Dialog.cancelRequested)
			{
				this.Dialog.CollectWelds(this.ScanEnumeratorEight, this.Step, ref this.Progress, this.Total, ticks);
			}
			this.Dialog.pauseEvent.WaitOne();
			if (!this.Dialog.cancelRequested)
			{
				this.Dialog.CollectPolygonWelds(this.ScanEnumeratorNine, this.Step, ref this.Progress, this.Total, ticks);
			}
			this.Dialog.pauseEvent.WaitOne();
			if (!this.Dialog.cancelRequested)
			{
				// After the last collector the bar is forced to Total and the label reads
				// Total/Total, for example "250/250", whatever Progress reached.
				this.Dialog.UpdateProgress(this.Total);
				this.Dialog.SetLabelText(this.Dialog.progressLabel3, this.Total.ToString() + "/" + this.Total.ToString());
				this.Dialog.SetLabelText(this.Dialog.progressLabel2, this.Dialog.Localization.GetText("WorkDiv1: Finishing extra info collection...") + "(" + this.Dialog.Localization.GetText("Collected"));
				this.Dialog.SetStatus(this.Dialog.statusLabel, this.Dialog.Localization.GetText("Info collection done."));
			}
			this.Dialog.pauseEvent.WaitOne();
			if (!this.Dialog.cancelRequested)
			{
				// pausedTicks is zeroed before the export starts.
				this.Dialog.pausedTicks = 0L;
				this.Dialog.RunExport(this.ReportName, this.Mode, this.ScanEnumeratorFour);
			}
			this.Dialog.pauseEvent.WaitOne();
			// The lists reload and the buttons change only if the run was not cancelled and
			// isRunning is still set.
			if (!this.Dialog.cancelRequested && this.Dialog.isRunning)
			{
				this.Dialog.LoadModelLists();
				this.Dialog.SetButtonEnabled(this.Dialog.helpButton, true);
				this.Dialog.SetButtonEnabled(this.Dialog.revisionButton, false);
				this.Dialog.SetControlsEnabled(true, true);
			}
			// Errors from Close are ignored, and isRunning is cleared afterwards regardless of
			// cancellation.
			if (this.Dialog.Connection != null)
			{
				try
				{
					this.Dialog.Connection.Close();
				}
				catch
				{
				}
			}
			this.Dialog.isRunning = false;
		}

		public Tekla.Structures.Model.ModelObjectEnumerator ScanEnumeratorOne;

		public Tekla.Structures.Model.ModelObjectEnumerator ScanEnumeratorTwo;

		public Tekla.Structures.Model.ModelObjectEnumerator ScanEnumeratorThree;

		public Tekla.Structures.Model.ModelObjectEnumerator ScanEnumeratorFour;

		public Tekla.Structures.Model.ModelObjectEnumerator ScanEnumeratorFive;

		public Tekla.Structures.Model.ModelObjectEnumerator ScanEnumeratorSix;

		public Tekla.Structures.Model.ModelObjectEnumerator ScanEnumeratorSeven;

		public Tekla.Structures.Model.ModelObjectEnumerator ScanEnumeratorEight;

		public Tekla.Structures.Model.ModelObjectEnumerator ScanEnumeratorNine;

		public int Total;

		public int Step;

		public int Progress;

		public string ReportName;

		public int Mode;

		public RevisionReportForm2 Dialog;
	}

	/// <summary>
	/// In WinForms an index of -1 clears the selection, and any other value outside the item range
	/// throws ArgumentOutOfRangeException. The same holds for ListIndexSetter.
	/// </summary>
	private sealed class ComboIndexSetter
	{
		public void ApplyIndex()
		{
			this.Combo.SelectedIndex = this.Index;
			Application.DoEvents();
		}

		public ComboBox Combo;

		public int Index;
	}

	private sealed class ControlEnabledState
	{
		public void ApplyEnabled()
		{
			this.Target.Enabled = this.Enabled;
		}

		public Control Target;

		public bool Enabled;
	}

	/// <summary>
	/// Sets Enabled on every tab page except the one at ExcludedIndex. With 3 tabs and
	/// ExcludedIndex 1, pages 0 and 2 change. With -1 or any value of at least Count, all pages
	/// change.
	/// </summary>
	private sealed class TabEnabledState
	{
		public void SetTabsEnabled()
		{
			int num = 0;
			while (num < this.Dialog.MainTabs.TabPages.Count)
			{
				int num2 = num;
				int num3 = this.ExcludedIndex;
				if (num2 != num3)
				{
					this.Dialog.MainTabs.TabPages[num].Enabled = this.Enabled;
				}
				num++;
			}
			Application.DoEvents();
		}

		public RevisionReportForm2 Dialog;

		public int ExcludedIndex;

		public bool Enabled;
	}

	private sealed class CheckBoxState
	{
		public void ApplyChecked()
		{
			this.CheckBox.Checked = this.Checked;
			Application.DoEvents();
		}

		public CheckBox CheckBox;

		public bool Checked;
	}

	private sealed class ListIndexSetter
	{
		public void ApplySelectedIndex()
		{
			this.List.SelectedIndex = this.Index;
			Application.DoEvents();
		}

		public ListBox List;

		public int Index;
	}

	/// <summary>
	/// MaximumSetter and MinimumSetter set a single bound and do not pump messages.
	/// </summary>
	private sealed class MaximumSetter
	{
		public void ApplyMaximum()
		{
			this.Bar.Maximum = this.Maximum;
		}

		public ProgressBar Bar;

		public int Maximum;
	}

	private sealed class MinimumSetter
	{
		public void ApplyMinimum()
		{
			this.Bar.Minimum = this.Minimum;
		}

		public ProgressBar Bar;

		public int Minimum;
	}

	/// <summary>
	/// The localized text is looked up by Key when ApplyLocalizedText runs, not when the object is
	/// built.
	/// </summary>
	private sealed class ControlTextState
	{
		public void ApplyLocalizedText()
		{
			this.Target.Text = this.Dialog.Localization.GetText(this.Key);
		}

		public RevisionReportForm2 Dialog;

		public Control Target;

		public string Key;
	}

	private sealed class ButtonVisibilitySetter
	{
		public void ApplyVisible()
		{
			this.Button.Visible = this.Visible;
		}

		public Button Button;

		public bool Visible;
	}

	/// <summary>
	/// Follows the same steps as RunExportProcessor, but runs ExportByMode with the stored Step
	/// instead of the user-property writer.
	/// </summary>
	private sealed class DeferredStep
	{
		public void Execute()
		{
			if (this.Dialog.LogStatusLabel.InvokeRequired)
			{
				this.Dialog.Invoke(new MethodInvoker(this.ResetStatusColor));
			}
			else
			{
				this.Dialog.LogStatusLabel.ForeColor = Color.Black;
				this.Dialog.LogStatusLabel.Enabled = true;
			}
			this.Dialog.ExportByMode(this.Step);
			this.Dialog.SetControlsEnabled(true, true);
		}

		private void ResetStatusColor()
		{
			this.Dialog.LogStatusLabel.ForeColor = Color.Black;
			this.Dialog.LogStatusLabel.Enabled = true;
		}

		public int Step;

		public RevisionReportForm2 Dialog;
	}

	/// <summary>
	/// Both methods compare with an ordinal, case-sensitive == against column 1 of the reader's
	/// current row as a string. The reader must already be positioned on a row.
	/// </summary>
	private sealed class ReaderHolder
	{
		public bool IsNameMatch(string name)
		{
			return name == this.Reader[1].ToString();
		}

		public bool IsNameMatchDuplicate(string name)
		{
			return name == this.Reader[1].ToString();
		}

		public SQLiteDataReader Reader;
	}

	private sealed class ExportProgressState
	{
		public void CaptureMaximum()
		{
			this.Maximum = this.Dialog.Progress.Maximum;
			Application.DoEvents();
		}

		public int Maximum;

		public RevisionReportForm2 Dialog;
	}

	/// <summary>
	/// Resets the main bar to an empty continuous bar with the range 0..Total. Value 0 is set last
	/// so it falls inside the new range.
	/// </summary>
	private sealed class ProgressInitializer
	{
		public void InitProgress()
		{
			this.Dialog.Progress.MarqueeAnimationSpeed = 0;
			this.Dialog.Progress.Style = ProgressBarStyle.Continuous;
			this.Dialog.Progress.Minimum = 0;
			this.Dialog.Progress.Maximum = this.Total;
			this.Dialog.Progress.Value = 0;
			Application.DoEvents();
		}

		public int Total;

		public RevisionReportForm2 Dialog;
	}

	private sealed class PairUpdateState
	{
		public void UpdateValue()
		{
			// Integer division halves Count, so Count 7 gives 1 + 3 = 4. The result must stay
			// within 0..Total or the ProgressBar setter throws ArgumentOutOfRangeException.
			this.Initializer.Dialog.Progress.Value = 1 + this.Count / 2;
			Application.DoEvents();
		}

		public RevisionReportForm2.ProgressInitializer Initializer;

		public int Count;
	}

	private sealed class ProgressQueueUpdater
	{
		public void UpdateProgressValue()
		{
			// Offset 3 with 10 extra items gives 1 + 3 + 5 = 9.
			this.Initializer.Dialog.Progress.Value = 1 + this.Offset + this.Initializer.Dialog.ExtraItems.Count / 2;
			Application.DoEvents();
		}

		public RevisionReportForm2.ProgressInitializer Initializer;

		public int Offset;
	}

	private sealed class OtherUpdateState
	{
		public void UpdateProgressTotal()
		{
			// The same as ProgressQueueUpdater plus the note row count: Offset 3, 10 extra items
			// and 4 note rows give 13.
			this.Initializer.Dialog.Progress.Value = 1 + this.Offset + this.Initializer.Dialog.ExtraItems.Count / 2 + this.Initializer.Dialog.NoteRows.Count;
			Application.DoEvents();
		}

		public RevisionReportForm2.ProgressInitializer Initializer;

		public int Offset;
	}

	/// <summary>
	/// Same reset as ProgressInitializer. The three loop-state classes after it compute the same
	/// values as PairUpdateState, ProgressQueueUpdater and OtherUpdateState.
	/// </summary>
	private sealed class ExportProgressState2
	{
		public void InitProgress()
		{
			this.Dialog.Progress.MarqueeAnimationSpeed = 0;
			this.Dialog.Progress.Style = ProgressBarStyle.Continuous;
			this.Dialog.Progress.Minimum = 0;
			this.Dialog.Progress.Maximum = this.Total;
			this.Dialog.Progress.Value = 0;
			Application.DoEvents();
		}

		public int Total;

		public RevisionReportForm2 Dialog;
	}

	private sealed class ArticleLoopState
	{
		public void UpdateValue()
		{
			this.Initializer.Dialog.Progress.Value = 1 + this.Count / 2;
			Application.DoEvents();
		}

		public RevisionReportForm2.ExportProgressState2 Initializer;

		public int Count;
	}

	private sealed class AssemblyLoopState
	{
		public void UpdateProgressValue()
		{
			this.Initializer.Dialog.Progress.Value = 1 + this.Offset + this.Initializer.Dialog.ExtraItems.Count / 2;
			Application.DoEvents();
		}

		public RevisionReportForm2.ExportProgressState2 Initializer;

		public int Offset;
	}

	private sealed class ListLoopState
	{
		public void UpdateProgressTotal()
		{
			this.Initializer.Dialog.Progress.Value = 1 + this.Offset + this.Initializer.Dialog.ExtraItems.Count / 2 + this.Initializer.Dialog.NoteRows.Count;
			Application.DoEvents();
		}

		public RevisionReportForm2.ExportProgressState2 Initializer;

		public int Offset;
	}

	private sealed class ProgressState
	{
		public void ApplyValue()
		{
			// Writes to progressBar, a different field from the Progress bar used by the updaters
			// above.
			this.Dialog.progressBar.Value = this.Value;
			Application.DoEvents();
		}

		public RevisionReportForm2 Dialog;

		public int Value;
	}
}
