/*
 * Hosts a toolbar window that runs a chosen set of drawing tools over drawings of the open model.
 * A 14-slot bool array, m_optionsTools, records which tools are on. It is filled from the saved
 * settings string at start-up, kept in step with the toggle buttons by their CheckedChanged
 * handlers, and written back to the settings on every Apply and on close. btnApply_Click picks the
 * drawings from the combo box (index 0 all, 1 selected, 2 active) and calls ApplyOnDrawing once
 * per drawing; that method runs each enabled tool in a fixed order, advances the progress bar and
 * log, and saves the drawing. When slot 13 is on, a wizard first derives a per-drawing tool set,
 * which temporarily replaces the user's selection and is restored afterwards.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using Tekla.Structures.Drawing;
using System.Collections.Generic;
using System.Text;
using DrawTools.Core;

namespace DrawTools
{
	public class MainForm : Form
	{
		/// <summary>
		/// Drawing handler shared by every step that opens, reads, saves or closes drawings; it is
		/// created once in the constructor.
		/// </summary>
		private DrawingHandler _dh = null;
		
		private bool[] m_optionsTools = new bool[0];		// options for tools for call from Plugin Parameters
		/// <summary>
		/// Holds a copy of m_optionsTools taken before the wizard overwrites it, so
		/// SetFormFromModelControlInApply can put the user's selection back.
		/// </summary>
		private bool[] m_optionsToolsStored = new bool[0];

		/// <summary>
		/// True from the moment the wizard has saved the user's selection until it is restored;
		/// ApplyOnDrawing, its catch block and MainForm_FormClosing all check it before restoring.
		/// </summary>
		private bool _forPluginMode = false;
		
		/// <summary>
		/// Counts tools actually run in the current Apply; SetProgress divides it by _stepsUsed to
		/// get the bar's percentage.
		/// </summary>
		private int _toolsBeenApplied = 0;
		/// <summary>
		/// Number of true slots in m_optionsTools, recomputed by GetNumberOfActiveTools; zero makes
		/// Apply stop with a message.
		/// </summary>
		private int _toolsTotal = 0;
		/// <summary>
		/// Denominator for the progress bar: tools times drawings, or in wizard mode the count of
		/// tools the wizard reports across all drawings. Zero is treated as 0 percent.
		/// </summary>
		private int _stepsUsed = 0;
		/// <summary>
		/// Drawing count used only to size _stepsUsed; it is set to 1 for the active drawing and to
		/// the enumerator size otherwise.
		/// </summary>
		private int _drawingsTotal = 0;

		/// <summary>
		/// Checked between every tool. Once true, the remaining tools of the current drawing are
		/// skipped and the finally block does not save it.
		/// </summary>
		private bool m_Cancel;

		/// <summary>
		/// Cache behind ToolNumbersEnumStringList; null until first read.
		/// </summary>
		private List<string> m_TemplateList;

		/// <summary>
		/// Tooltip text of the toolbar item last right-clicked; it is cleared at the start of each
		/// mouse-down and after a menu choice.
		/// </summary>
		string _contextMenu_strLink_Name = string.Empty;
		/// <summary>
		/// Lower-cased tool names the wizard reported for the current drawing; PrepareToolChain
		/// turns them into an options string.
		/// </summary>
		List<string> m_TmpUsedTools = new List<string>();
		/// <summary>
		/// Setting file paths the wizard reported; ApplyUsedSettingNames registers each one before
		/// the tools run.
		/// </summary>
		List<string> m_TmpUsedSettingNames = new List<string>();

		/// <summary>
		/// Registration for the model's exit event; it is unregistered in MainForm_FormClosed.
		/// </summary>
		private Tekla.Structures.Model.Events modelEvents;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripComboBox cbDrawings;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton btnDrawingDefinerAllTools;
		private System.Windows.Forms.ToolStripButton btnDrawingDefinerGrids;
		private System.Windows.Forms.ToolStripButton btnDrawingDefinerDimensionsSetDirectionAsCurrentView;
		private System.Windows.Forms.ToolStripButton btnDrawingDefinerConnectionInformation;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton btnDrawingDefinerParts;
		private System.Windows.Forms.ToolStripButton btnDrawingDefinerLocatorLine;
		private System.Windows.Forms.ToolStripButton btnDrawingDefinerMarksUp;
		private System.Windows.Forms.ToolStripButton btnDrawingDefinerMarksDown;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripButton btnDrawingDefinerDimensionsApply;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton btnApply;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel statusStripLabel;
		private System.Windows.Forms.ImageList imageListLarge;
		private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
		private System.Windows.Forms.ImageList imageListSmall;
		private ToolStripExtensions.ToolStripEx toolStripEx1;
		private System.Windows.Forms.ToolStripButton btnDrawingDefinerConfig;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton btnDrawingDefinerRemoveDuplicateConnectionDimensions;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripButton btnDrawingDefinerRemoveDimensionByMask;
		private System.Windows.Forms.ToolStripButton btnSelectTools;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripButton btnDrawingDefinerDimensionsSetOrientation;
		private System.Windows.Forms.HelpProvider m_HelpProvider;


		#region Initialization
		/// <summary>
		/// Builds the window, loads saved settings into the buttons and subscribes to the model's
		/// exit event. Both option arrays must be sized to 14 before PrepareFromInit, because
		/// SetOptions writes straight into m_optionsTools by index.
		/// </summary>
		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			//
			pelnovel.UIPosition _uiPosition = new pelnovel.UIPosition(this);

			//
			m_optionsTools = new bool[14];
			m_optionsToolsStored = new bool[14];

			PrepareFromInit();

			_toolsBeenApplied = 0;
			_toolsTotal = 0;
			_drawingsTotal = 0;
			_stepsUsed = 0;
			m_Cancel = false;

			_dh = new DrawingHandler();
			// When there is no connection the form still opens, but the status label turns red to
			// tell the user.
			if (!_dh.GetConnectionStatus())
			{
				statusStripLabel.ForeColor = System.Drawing.Color.Red;
				statusStripLabel.Text = "Define drawings in active window";
			}

			try
			{
				this.modelEvents = new Tekla.Structures.Model.Events();

				// Closing the form on exit also runs FormClosing, so the current options and
				// geometry are saved.
				this.modelEvents.TeklaStructuresExit += delegate
				{
					this.Close();
				};

				this.modelEvents.Register();
			}
			catch
			{
				// If the events object cannot be created or registered, the form keeps working
				// without auto-close and shows the same red warning.
				statusStripLabel.ForeColor = System.Drawing.Color.Red;
				statusStripLabel.Text = "Define drawings in active window";
			}
		}

		/// <summary>
		/// Returns the settings singleton on every read, so writes made through it and through a
		/// local copy reach the same object.
		/// </summary>
		private DefaultSetting _instance
		{
			get
			{
				return DefaultSetting.GetInstance();
			}
		}

		/// <summary>
		/// Builds the list once and then serves the cached copy. Its order defines which position
		/// of a PrepareToolChain string belongs to which tool.
		/// </summary>
		public List<string> ToolNumbersEnumStringList
		{
			get
			{
				return this.m_TemplateList ?? (this.m_TemplateList = GetListOfTools());
			}
		}

		public DrawTools.Core.Logger InformationLog
		{
			get
			{
				return DrawTools.Core.Logger.GetInstance();
			}
		}

		/// <summary>
		/// Points the settings object at a file beside the executable, reads it, then restores the
		/// title, window geometry, drawing scope and tool selection. Options are masked by
		/// VisibleTools so a hidden tool can never start enabled. For example, Options "1100…" with
		/// VisibleTools "0111…" gives "0100…". The loop runs over Options.Length, so VisibleTools
		/// must be at least that long, and SetOptions needs at least 14 characters.
		/// </summary>
		private void PrepareFromInit()
		{
			DefaultSetting mySetting = _instance;
			string filePath = System.Windows.Forms.Application.StartupPath + @"\" + _instance.DefSettingFilename;
			mySetting.SettingFilename = filePath;
			_instance.ReadFromFile();

			this.Text = this.Text + @"_v" + _instance.VersionNumber + @"_int_id-" + _instance.ProgramIdentifierNumber + @"_file_id-";
				
			_instance.GeometryFromString(this);
			// Restores the drawing scope choice; the index must be within the combo box's three
			// entries.
			cbDrawings.SelectedIndex = _instance.WhichDrawings;
			string optionsLocalVar = string.Empty;

			for (int i = 0; i < _instance.Options.Length; i++)
			{
				if (_instance.Options.Substring(i, 1).Equals("1") && _instance.VisibleTools.Substring(i, 1).Equals("1"))
				{
					optionsLocalVar += "1";
				}
				else
				{
					optionsLocalVar += "0";
				}
			}
			// With setCheckStatus true, the buttons' Checked values change as well, and any change
			// fires their CheckedChanged handlers, which refresh the icons.
			SetOptions(optionsLocalVar, true);

			// Visibility is applied after the options, so hidden buttons still receive their
			// masked Checked state.
			ApplyVisibleToolsString(_instance.VisibleTools);

			AdjustFormWidthToVisibleTools();
		}

		/// <summary>
		/// Returns the tool enum names in lower case, leaving out Wizard. Lower case matters
		/// because PrepareToolChain matches them with case-sensitive Contains.
		/// </summary>
		private List<string> GetListOfTools()
		{
			List<string> lst = new List<string>();

			string[] arrToolNumbers = Enum.GetNames(typeof(ToolNumbers));
			foreach (string toolName in arrToolNumbers)
			{
				if (!toolName.Equals(ToolNumbers.Wizard.ToString()))
					lst.Add(toolName.ToLower());
			}

			return lst;
		}
		#endregion

		#region Way to fill forms from Plugin Parameters mode

		/// <summary>
		/// Snapshots the current selection before the wizard overwrites m_optionsTools, and marks
		/// that a restore is now owed.
		/// </summary>
		private void FillFormFromModelControl()
		{
			for (int i = 0; i < m_optionsTools.Length; i++)
			{
				m_optionsToolsStored[i] = m_optionsTools[i];
			}
			_forPluginMode = true;
		}

		/// <summary>
		/// Copies the snapshot back and clears the restore flag. Only the array changes; the
		/// buttons' Checked state is left as it is.
		/// </summary>
		private void SetFormFromModelControlInApply()
		{
			for (int i = 0; i < m_optionsToolsStored.Length; i++)
			{
				m_optionsTools[i] = m_optionsToolsStored[i];
			}
			_forPluginMode = false;
		}

		/// <summary>
		/// Builds a 14-character string that is all zeros except slot 13, which follows
		/// selectToolsChecked, and applies it with button updates. With true it unchecks every tool
		/// button and checks btnSelectTools.
		/// </summary>
		private void SetOptions(bool selectToolsChecked)
		{
			string options = string.Empty;

			for (int i = 0; i < 14; i++)
			{
				if (i == 13 && selectToolsChecked)
				{
					options += "1";
				}
				else
				{
					options += "0";
				}
			}

			SetOptions(options, true);
		}

		/// <summary>
		/// Decodes a tool string into m_optionsTools, one character per slot, where only '1' means
		/// on. With setCheckStatus it also sets each matching button's Checked state, which can
		/// fire that button's CheckedChanged handler. Slots 0–13 are read by index, so a shorter
		/// string throws IndexOutOfRangeException.
		/// </summary>
		private void SetOptions(string optionsString, bool setCheckStatus)
		{
			if (optionsString[13] == '1')
			{
				m_optionsTools[13] = true;

				if (setCheckStatus)
				{
					btnSelectTools.Checked = true;
				}
			}
			else
			{
				m_optionsTools[13] = false;

				if (setCheckStatus)
				{
					btnSelectTools.Checked = false;
				}
			}
			if (optionsString[0] == '1')
			{
				m_optionsTools[0] = true;
				if (setCheckStatus)
				{
					btnDrawingDefinerLocatorLine.Checked = true;
				}
			}
			else
			{
				m_optionsTools[0] = false;

				if (setCheckStatus)
				{
					btnDrawingDefinerLocatorLine.Checked = false;
				}
			}
			if (optionsString[1] == '1')
			{
				m_optionsTools[1] = true;
				if (setCheckStatus)
				{
					btnDrawingDefinerAllTools.Checked = true;
				}
			}
			else
			{
				m_optionsTools[1] = false;
				if (setCheckStatus)
				{
					btnDrawingDefinerAllTools.Checked = false;
				}
			}
			if (optionsString[2] == '1')
			{
				m_optionsTools[2] = true;
				if (setCheckStatus)
				{
					btnDrawingDefinerGrids.Checked = true;
				}
			}
			else
			{
				m_optionsTools[2] = false;
				if (setCheckStatus)
				{
					btnDrawingDefinerGrids.Checked = false;
				}
			}
			if (optionsString[3] == '1')
			{
				m_optionsTools[3] = true;
				if (setCheckStatus)
				{
					btnDrawingDefinerParts.Checked = true;
				}
			}
			else
			{
				m_optionsTools[3] = false;
				if (setCheckStatus)
				{
					btnDrawingDefinerParts.Checked = false;
				}
			}
			if (optionsString[4] == '1')
			{
				m_optionsTools[4] = true;

				if (setCheckStatus)
				{
					btnDrawingDefinerDimensionsSetOrientation.Checked = true;
				}
			}
			else
			{
				m_optionsTools[4] = false;

				if (setCheckStatus)
				{
					btnDrawingDefinerDimensionsSetOrientation.Checked = false;
				}
			}
			if (optionsString[5] == '1')
			{
				m_optionsTools[5] = true;

				if (setCheckStatus)
				{
					btnDrawingDefinerDimensionsSetDirectionAsCurrentView.Checked = true;
				}
			}
			else
			{
				m_optionsTools[5] = false;

				if (setCheckStatus)
				{
					btnDrawingDefinerDimensionsSetDirectionAsCurrentView.Checked = false;
				}
			}
			if (optionsString[6] == '1')
			{
				m_optionsTools[6] = true;

				if (setCheckStatus)
				{
					btnDrawingDefinerMarksUp.Checked = true;
				}
			}
			else
			{
				m_optionsTools[6] = false;

				if (setCheckStatus)
				{
					btnDrawingDefinerMarksUp.Checked = false;
				}
			}
			if (optionsString[7] == '1')
			{
				m_optionsTools[7] = true;

				if (setCheckStatus)
				{
					btnDrawingDefinerMarksDown.Checked = true;
				}
			}
			else
			{
				m_optionsTools[7] = false;

				if (setCheckStatus)
				{
					btnDrawingDefinerMarksDown.Checked = false;
				}
			}
			if (optionsString[8] == '1')
			{
				m_optionsTools[8] = true;

				if (setCheckStatus)
				{
					btnDrawingDefinerConnectionInformation.Checked = true;
				}
			}
			else
			{
				m_optionsTools[8] = false;

				if (setCheckStatus)
				{
					btnDrawingDefinerConnectionInformation.Checked = false;
				}
			}
			if (optionsString[9] == '1')
			{
				m_optionsTools[9] = true;

				if (setCheckStatus)
				{
					btnDrawingDefinerDimensionsApply.Checked = true;
				}
			}
			else
			{
				m_optionsTools[9] = false;

				if (setCheckStatus)
				{
					btnDrawingDefinerDimensionsApply.Checked = false;
				}
			}
			if (optionsString[11] == '1')
			{
				m_optionsTools[11] = true;

				if (setCheckStatus)
				{
					btnDrawingDefinerRemoveDuplicateConnectionDimensions.Checked = true;
				}
			}
			else
			{
				m_optionsTools[11] = false;

				if (setCheckStatus)
				{
					btnDrawingDefinerRemoveDuplicateConnectionDimensions.Checked = false;
				}
			}
			if (optionsString[12] == '1')
			{
				m_optionsTools[12] = true;

				if (setCheckStatus)
				{
					btnDrawingDefinerRemoveDimensionByMask.Checked = true;
				}
			}
			else
			{
				m_optionsTools[12] = false;

				if (setCheckStatus)
				{
					btnDrawingDefinerRemoveDimensionByMask.Checked = false;
				}
			}
			if (optionsString[10] == '1')
			{
				m_optionsTools[10] = true;

				if (setCheckStatus)
				{
					btnDrawingDefinerConfig.Checked = true;
				}
			}
			else
			{
				m_optionsTools[10] = false;

				if (setCheckStatus)
				{
					btnDrawingDefinerConfig.Checked = false;
				}
			}
		}

		/// <summary>
		/// Returns 14 zeros, the form of an options string with every tool off.
		/// </summary>
		private string GetZeroString()
		{
			string zeroString = string.Empty;

			for (int i = 0; i < 14; i++)
			{
				zeroString = zeroString + "0";
			}

			return zeroString;
		}

		/// <summary>
		/// Maps a list of tool names onto the order of ToolNumbersEnumStringList, writing '1' where
		/// the name is present. For example, with an enum list [a, b, c] and usedTools [c], the
		/// result is "001". For a null or empty list it returns 14 zeros; otherwise the length
		/// equals the number of enum names other than Wizard.
		/// </summary>
		private string PrepareToolChain(List<string> usedTools)
		{
			StringBuilder options = new StringBuilder();

			if (usedTools == null || usedTools.Count == 0)
			{
				return GetZeroString();
			}
			
			foreach (string toolNumberItem in ToolNumbersEnumStringList)
			{
				if (usedTools.Contains(toolNumberItem))
					options.Append("1");
				else
					options.Append("0");
			}
			
			return options.ToString();
		}
		#endregion
		
		#region Settings file
		/// <summary>
		/// Serialises m_optionsTools as one '1' or '0' per slot; for example, slot 0 on and the
		/// rest off gives "1000…". It also stores the drawing scope and geometry, then writes the
		/// file. Apply calls it before any drawing is touched, and closing calls it too.
		/// </summary>
		private void SaveSettingsToFile()
		{
			_instance.Options = string.Empty;

			for (int i = 0; i < m_optionsTools.Length; i++)
			{
				if (m_optionsTools[i])
				{
					_instance.Options += "1";
				}
				else
				{
					_instance.Options = _instance.Options + "0";
				}
			}

			_instance.WhichDrawings = cbDrawings.SelectedIndex;
			_instance.WindowGeometry = _instance.GeometryToString(this);
			_instance.SaveToFile();
		}
		#endregion

		/// <summary>
		/// Every tool toggle follows this pattern: image 2k for off and 2k+1 for on in
		/// imageListLarge, plus its own slot in m_optionsTools. Here the locator line button uses
		/// images 0/1 and slot 0.
		/// </summary>
		private void btnDrawingDefinerLocatorLine_CheckedChanged(object sender, EventArgs e)
		{
			if (btnDrawingDefinerLocatorLine.Checked)
			{
				btnDrawingDefinerLocatorLine.Image = imageListLarge.Images[1];
				m_optionsTools[0] = true;
			}
			else
			{
				btnDrawingDefinerLocatorLine.Image = imageListLarge.Images[0];
				m_optionsTools[0] = false;
			}
		}

		/// <summary>
		/// Button for slot 1, images 2/3.
		/// </summary>
		private void btnMulti2RepDimensions_CheckedChanged(object sender, EventArgs e)
		{
			if (btnDrawingDefinerAllTools.Checked)
			{
				btnDrawingDefinerAllTools.Image = imageListLarge.Images[3];
				m_optionsTools[1] = true;
			}
			else
			{
				btnDrawingDefinerAllTools.Image = imageListLarge.Images[2];
				m_optionsTools[1] = false;
			}
		}
		
		/// <summary>
		/// Button for slot 2, images 4/5.
		/// </summary>
		private void btnDrawingDefinerGrids_CheckedChanged(object sender, EventArgs e)
		{
			if (btnDrawingDefinerGrids.Checked)
			{
				btnDrawingDefinerGrids.Image = imageListLarge.Images[5];
				m_optionsTools[2] = true;
			}
			else
			{
				btnDrawingDefinerGrids.Image = imageListLarge.Images[4];
				m_optionsTools[2] = false;
			}
		}

		/// <summary>
		/// Button for slot 3, images 6/7.
		/// </summary>
		private void btnMultiOD2_CheckedChanged(object sender, EventArgs e)
		{
			if (btnDrawingDefinerParts.Checked)
			{
				btnDrawingDefinerParts.Image = imageListLarge.Images[7];
				m_optionsTools[3] = true;
			}
			else
			{
				btnDrawingDefinerParts.Image = imageListLarge.Images[6];
				m_optionsTools[3] = false;
			}
		}

		/// <summary>
		/// Button for slot 4, images 8/9.
		/// </summary>
		private void btnMultiRefStart_CheckedChanged(object sender, EventArgs e)
		{
			if (btnDrawingDefinerDimensionsSetOrientation.Checked)
			{
				btnDrawingDefinerDimensionsSetOrientation.Image = imageListLarge.Images[9];
				m_optionsTools[4] = true;
			}
			else
			{
				btnDrawingDefinerDimensionsSetOrientation.Image = imageListLarge.Images[8];
				m_optionsTools[4] = false;
			}
		}

		/// <summary>
		/// Button for slot 5, images 10/11.
		/// </summary>
		private void btnMultiRefEnd_CheckedChanged(object sender, EventArgs e)
		{
			if (btnDrawingDefinerDimensionsSetDirectionAsCurrentView.Checked)
			{
				btnDrawingDefinerDimensionsSetDirectionAsCurrentView.Image = imageListLarge.Images[11];
				m_optionsTools[5] = true;
			}
			else
			{
				btnDrawingDefinerDimensionsSetDirectionAsCurrentView.Image = imageListLarge.Images[10];
				m_optionsTools[5] = false;
			}
		}

		/// <summary>
		/// Button for slot 6, images 12/13.
		/// </summary>
		private void btnMarksUp_CheckedChanged(object sender, EventArgs e)
		{
			if (btnDrawingDefinerMarksUp.Checked)
			{
				btnDrawingDefinerMarksUp.Image = imageListLarge.Images[13];
				m_optionsTools[6] = true;

			}
			else
			{
				btnDrawingDefinerMarksUp.Image = imageListLarge.Images[12];
				m_optionsTools[6] = false;

			}
		}

		/// <summary>
		/// Button for slot 7, images 14/15.
		/// </summary>
		private void btnMarksDown_CheckedChanged(object sender, EventArgs e)
		{
			if (btnDrawingDefinerMarksDown.Checked)
			{
				btnDrawingDefinerMarksDown.Image = imageListLarge.Images[15];
				m_optionsTools[7] = true;
			}
			else
			{
				btnDrawingDefinerMarksDown.Image = imageListLarge.Images[14];
				m_optionsTools[7] = false;
			}
		}

		/// <summary>
		/// Button for slot 8, images 16/17.
		/// </summary>
		private void btnConnInfo_CheckedChanged(object sender, EventArgs e)
		{
			if (btnDrawingDefinerConnectionInformation.Checked)
			{
				btnDrawingDefinerConnectionInformation.Image = imageListLarge.Images[17];
				m_optionsTools[8] = true;
			}
			else
			{
				btnDrawingDefinerConnectionInformation.Image = imageListLarge.Images[16];
				m_optionsTools[8] = false;
			}
		}

		/// <summary>
		/// Button for slot 9, images 18/19.
		/// </summary>
		private void btnDimToView_CheckedChanged(object sender, EventArgs e)
		{
			if (btnDrawingDefinerDimensionsApply.Checked)
			{
				btnDrawingDefinerDimensionsApply.Image = imageListLarge.Images[19];
				m_optionsTools[9] = true;
			}
			else
			{
				btnDrawingDefinerDimensionsApply.Image = imageListLarge.Images[18];
				m_optionsTools[9] = false;
			}
		}

		/// <summary>
		/// Button for slot 11, images 22/23.
		/// </summary>
		private void btnDimensionsNoCDimRepCut_CheckedChanged(object sender, EventArgs e)
		{
			if (btnDrawingDefinerRemoveDuplicateConnectionDimensions.Checked)
			{
				btnDrawingDefinerRemoveDuplicateConnectionDimensions.Image = imageListLarge.Images[23];
				m_optionsTools[11] = true;

			}
			else
			{
				btnDrawingDefinerRemoveDuplicateConnectionDimensions.Image = imageListLarge.Images[22];
				m_optionsTools[11] = false;

			}
		}

		/// <summary>
		/// Button for slot 12, images 24/25.
		/// </summary>
		private void btnConfigManager_CheckedChanged(object sender, EventArgs e)
		{
			if (btnDrawingDefinerRemoveDimensionByMask.Checked)
			{
				btnDrawingDefinerRemoveDimensionByMask.Image = imageListLarge.Images[25];
				m_optionsTools[12] = true;
			}
			else
			{
				btnDrawingDefinerRemoveDimensionByMask.Image = imageListLarge.Images[24];
				m_optionsTools[12] = false;
			}
		}

		/// <summary>
		/// Button for slot 10, images 20/21.
		/// </summary>
		private void btnDrawingDefinerConfig_CheckedChanged(object sender, EventArgs e)
		{
			if (btnDrawingDefinerConfig.Checked)
			{
				btnDrawingDefinerConfig.Image = imageListLarge.Images[21];
				m_optionsTools[10] = true;
			}
			else
			{
				btnDrawingDefinerConfig.Image = imageListLarge.Images[20];
				m_optionsTools[10] = false;
			}
		}

		/// <summary>
		/// Turning on the wizard slot clears every other slot first, so the array holds only slot
		/// 13 when it is checked. The individual tools are then chosen per drawing by the wizard.
		/// </summary>
		private void btnSelectTools_CheckedChanged(object sender, EventArgs e)
		{
			if (btnSelectTools.Checked)
			{
				int i;
				for (i = 0; i < m_optionsTools.Length; i++)
				{
					m_optionsTools[i] = false;
				}

				btnSelectTools.Image = imageListLarge.Images[27];
				m_optionsTools[13] = true;
			}
			else
			{
				btnSelectTools.Image = imageListLarge.Images[26];
				m_optionsTools[13] = false;

			}
		}

		/// <summary>
		/// CheckOnClick toggles the Apply button before Click runs. Checking it clears m_Cancel.
		/// Because the run pumps messages through DoEvents, unchecking it mid-run sets m_Cancel and
		/// stops the remaining tools.
		/// </summary>
		private void btnApply_CheckedChanged(object sender, EventArgs e)
		{
			if (btnApply.Checked)
			{
				this.btnApply.Image = this.imageListSmall.Images[1];
				this.m_Cancel = false;
			}
			else
			{
				this.btnApply.Image = this.imageListSmall.Images[0];
				this.m_Cancel = true;
			}
		}
		//
		#region Context Menu Strip
		private void btnAll_ContextMenu_MouseDown(object sender, MouseEventArgs e)
		{
			// Cleared first, so a left click or a click outside any item leaves no stale name
			// behind.
			_contextMenu_strLink_Name = string.Empty;
			if (e.Button == MouseButtons.Right)
			{				
				// Mouse coordinates are converted to the toolbar's client space so they can be
				// compared with each item's Bounds.
				System.Drawing.Point pt = toolStripEx1.PointToClient(Control.MousePosition);
				for (int i = 0; i < toolStripEx1.Items.Count; i++)
				{
					if (toolStripEx1.Items[i].Bounds.Contains(pt))
					{
						_contextMenu_strLink_Name = toolStripEx1.Items[i].ToolTipText;
						// The single-item menu is built only when the hit item's tooltip begins
						// with "1 "; any other tooltip shows nothing.
						if (_contextMenu_strLink_Name.StartsWith("1 "))
						{
							contextMenuStrip1.Items.Clear();
							contextMenuStrip1.Items.Add(Resource.ContextMenu_OpenIni_s);
							ToolStripItem tsItem = contextMenuStrip1.Items[0];
							tsItem.MouseDown += new MouseEventHandler(btnOpen_Ini_contextMenuStrip1_MouseDown);
							tsItem.ToolTipText = Resource.ContextMenu_Tooltip_OpenIni;
							contextMenuStrip1.Show(Control.MousePosition);
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds a right-click menu of setting files for the tool under the cursor. The tool name
		/// is the first word of the button's tooltip, in lower case. The list from FileHandler is
		/// extended with a model-folder default, reversed, and each item's Name keeps the full path
		/// for SelectDefSetting_cs_Menu.
		/// </summary>
		private void btnTool_ContextMenu_MouseDown(object sender, MouseEventArgs e)
		{
			_contextMenu_strLink_Name = string.Empty;
			if (e.Button == MouseButtons.Right)
			{
				System.Drawing.Point screenToToolstrip = toolStripEx1.PointToClient(Control.MousePosition);
				for (int i = 0; i < toolStripEx1.Items.Count; i++)
				{
					if (toolStripEx1.Items[i].Bounds.Contains(screenToToolstrip))
					{
						_contextMenu_strLink_Name = toolStripEx1.Items[i].ToolTipText;

						#region Get uptToModelPath
						string uptToModelPath = GetModelPathFullFilename();
						#endregion

						string[] toolTipWords = _contextMenu_strLink_Name.Split(' ');
						if (toolTipWords.Length > 0)
						{
							string toolName = toolTipWords[0].ToLower();

							#region Get settingNameList
							List<string> settingNameList = GetSettingFilePath(toolName);
							#endregion

							#region Compose toolStripItem under current selected tool

							// The default candidate is the model folder plus the bare tool name.
							// It is added only if the list does not already contain it.
							string tmpSetting = uptToModelPath + @"\" + toolName;

							if (!settingNameList.Contains(tmpSetting.Trim()))
							{
								settingNameList.Add(tmpSetting);
							}

							#endregion

							#region get path from config file
							string tmpSettingInConfig = DrawingDefinerDefBase.GetSettingName(toolName);
							// A configured name without a backslash is taken as relative to the
							// model folder. For example, "x" becomes modelPath + @"\x", so it can
							// match an item's full-path Name.
							if (tmpSettingInConfig.Length > 0)
							{
								if (!tmpSettingInConfig.Contains(@"\"))
								{
									tmpSettingInConfig = uptToModelPath + @"\" + tmpSettingInConfig;
								}
							}
							#endregion

							#region clear menu

							contextMenuStrip1.Items.Clear();

							#endregion

							#region compose menu

							// Reversing puts the entries last in the source list at the top of the
							// menu.
							settingNameList.Reverse();
							for (int j = 0; j < settingNameList.Count; j++)
							{
								contextMenuStrip1.Items.Add(settingNameList[j]); //path_filename
								contextMenuStrip1.Items[j].Name = contextMenuStrip1.Items[j].Text;

								#region shorting only file name for menu visualizing
								// Only the display text is shortened; Name keeps the full path for
								// matching and selection. If the path ends in a backslash, the
								// last segment is empty and the full text stays.
								if (!_instance.ContextMenuFileFullPath)
								{
									string tmpStr = contextMenuStrip1.Items[j].Text;
									string[] temporaryStrArr = tmpStr.Split('\\');
									string tmpItem = temporaryStrArr[temporaryStrArr.Length - 1]; //file name only
									if (tmpItem.Length > 0)
									{
										contextMenuStrip1.Items[j].Text = tmpItem; //file_name only
									}
								}
								#endregion

								#region highlight current selection
								// Doubled backslashes are collapsed so the comparison with Name
								// succeeds, but a leading UNC "\\" is kept. For example,
								// @"\\net\dir\\tool" becomes @"\\net\dir\tool".
								if (tmpSettingInConfig.StartsWith(@"\\") && tmpSettingInConfig.Length > 2)
								{
									string tmpStr = tmpSettingInConfig.Substring(2);
									tmpStr = tmpStr.Replace(@"\\", @"\");
									tmpSettingInConfig = @"\\" + tmpStr;
								}
								else
								{
									tmpSettingInConfig = tmpSettingInConfig.Replace(@"\\", @"\");
								}

								// The item whose full path equals the currently configured setting
								// is highlighted.
								if (contextMenuStrip1.Items[j].Name.Equals(tmpSettingInConfig))
								{
									contextMenuStrip1.Items[j].BackColor = System.Drawing.Color.LightBlue;
								}
								#endregion

								contextMenuStrip1.Items[j].MouseDown += new MouseEventHandler(SelectDefSetting_cs_Menu);
								contextMenuStrip1.Items[j].ToolTipText = contextMenuStrip1.Items[j].Name;
							}
							#endregion

							contextMenuStrip1.Show(Control.MousePosition);
						}
					}
				}
			}
		}

		private List<string> GetSettingFilePath(string grTool)
		{
			return FileHandler.GetInstance().GetSettingFilePath(grTool);
		}

		/// <summary>
		/// Returns the open model's folder from the model info.
		/// </summary>
		private string GetModelPathFullFilename()
		{
			string moldelPath = string.Empty;
			Tekla.Structures.Model.Model model = new Tekla.Structures.Model.Model();
			if (model != null)
			{
				moldelPath = model.GetInfo().ModelPath;
			}
			return moldelPath;
		}

		/// <summary>
		/// Appends a fixed string-table entry to the model folder. The result is used as the log
		/// target and as the file the Apply-button menu opens.
		/// </summary>
		private string GetModelPathFullFilenameInConfigFormat()
		{
			string tmpSettingInConfigShow = GetModelPathFullFilename();
			tmpSettingInConfigShow += EmbeddedStringTable.LookupString(40957);
			return tmpSettingInConfigShow;
		}

		/// <summary>
		/// Empties the model selection filter cache before a run, so the tools start without
		/// entries left over from a previous run.
		/// </summary>
		private void ClearSelectionFilterCache()
		{
			//Remove highlight
			Tekla.Structures.Model.Model _model = new Tekla.Structures.Model.Model();
			if (_model != null)
			{
				var ss = ModelObjectSelectionFilterCache.GetInstance(_model);
				ss.Clear();
			}
		}

		/// <summary>
		/// Opens the file only if it exists, using the shell's default handler; a missing file does
		/// nothing.
		/// </summary>
		private void btnOpen_Ini_contextMenuStrip1_MouseDown(object sender, MouseEventArgs e)
		{
			if (sender == null) return;
			if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
			{
				string fullFilename = GetModelPathFullFilenameInConfigFormat();
				if (File.Exists(fullFilename))
				{
					Process.Start(fullFilename);
				}
			}
		}

		#endregion
		/// <summary>
		/// A left click registers the item's full-path Name as the active setting. A right click
		/// opens that file for editing, first creating a default configuration there if none
		/// exists.
		/// </summary>
		private void SelectDefSetting_cs_Menu(object sender, MouseEventArgs e)
		{
			if (sender == null) return;
			if (e.Button == MouseButtons.Left)
			{
				String sturctureName = string.Empty;
				String tmpStrSender = ((ToolStripItem)sender).Name; //with included path_filename
				sturctureName = tmpStrSender;
				DrawingDefinerDefBase.SetSettingName(sturctureName);
			}
			else if (e.Button == MouseButtons.Right)
			{
				String settingFilename = string.Empty;
				settingFilename = ((ToolStripItem)sender).Name;
				if (settingFilename.Length > 0)
				{
					try
					{
						if (!File.Exists(settingFilename))
						{
							DrawingDefinerDefBase.SetSettingName(settingFilename);
							DrawingDefinerDefBase.WriteDefaultConfigurationFile(settingFilename);
						}
						// Launches an external program with the quoted path. If that fails, the
						// catch retries with the shell's file association, and a second failure is
						// ignored.
						Process.Start(EmbeddedStringTable.LookupString(40840), "\"" + settingFilename + "\"");
					}
					catch
					{
						try
						{
							Process.Start(settingFilename);
						}
						catch
						{
						}
					}
				}
			}

			_contextMenu_strLink_Name = string.Empty;
		}

		/// <summary>
		/// Apply the setting on all drawings...
		/// </summary>
		private void btnApply_Click(object sender, EventArgs e)
		{
			// Settings are saved before the run, so the selection survives even if a tool throws
			// later.
			SaveSettingsToFile();

			DrawingEnumerator drawingEnum = null;
			int whichDrawings = this.cbDrawings.SelectedIndex;

			#region check the drawings to process
			// The combo index selects the scope. Index 2 uses the active drawing only and leaves
			// drawingEnum null. Index 1 uses the selected drawings. Any other index, including -1,
			// uses all drawings.
			switch (whichDrawings)
			{
				case 2:
					//apply on current active drawing
					_drawingsTotal = 1;

					Drawing activeDrawing = _dh.GetActiveDrawing();

					//error to apply
					bool errMess = false;
					string strErrMess = string.Empty;

					if (activeDrawing == null)
					{
						strErrMess = Resource.MessageBox_SelectSettingBeforeAction;
						errMess = true;
					}

					// The wizard mode cannot run on the active drawing alone; its message is
					// appended to any missing-drawing message, so both can show in one box.
					if (m_optionsTools[13])
					{
						strErrMess += Resource.MessageBox_SelectSettingBeforeAction2;						
						errMess = true;
					}

					if (errMess)
					{
						MessageBox.Show(strErrMess, Resource.MessageBox_MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						this.m_Cancel = true;
					}

					break;
				case 1:
					//apply on selected drawing
					drawingEnum = _dh.GetDrawingSelector().GetSelected();

					_drawingsTotal = drawingEnum.GetSize();

					if (_drawingsTotal < 1)
					{
						MessageBox.Show(Resource.MessageBox_NoDrawingsSelected, Resource.MessageBox_MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						this.m_Cancel = true;
					}
					break;

				default:
					//apply on all drawings
					drawingEnum = _dh.GetDrawings();

					_drawingsTotal = drawingEnum.GetSize();

					break;
			}
			#endregion

			// Counts enabled slots, including slot 13, so wizard mode on its own does not count as
			// nothing selected.
			GetNumberOfActiveTools();
			if (_toolsTotal == 0)
			{
				MessageBox.Show(EmbeddedStringTable.LookupString(40714), Resource.MessageBox_MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				this.m_Cancel = true;
			}

			// Every validation failure ends here; unchecking the button also resets its icon
			// through btnApply_CheckedChanged.
			if (this.m_Cancel)
			{
				btnApply.Checked = false;
				return;
			}

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			_toolsBeenApplied = 0;

			InformationLog.Begin();
			InformationLog.ModelPath = GetModelPathFullFilename();
			ClearSelectionFilterCache();

			// For the active drawing, progress is tools × 1. For example, 4 enabled tools make 4
			// steps of 25 percent each.
			if (whichDrawings == 2)
			{
				GetNumberOfActiveTools();
				_stepsUsed = _toolsTotal * _drawingsTotal;
				this.ApplyOnDrawing(whichDrawings, drawingEnum);
			}
			else
			{
				// In wizard mode the enabled slots do not predict the work, so the wizard is run
				// in advance on every drawing to count the tools it would pick.
				if (this.m_optionsTools[13])
				{
					CalculateStepsFromToolCollector();
				}
				else
				{
					// For example, 3 tools over 4 drawings give 12 steps; after 6 tools the bar
					// shows 100*6/12 = 50.
					GetNumberOfActiveTools();
					_stepsUsed = _toolsTotal * _drawingsTotal;
				}

				while (drawingEnum.MoveNext())
				{
					Drawing tmpDrawing = drawingEnum.Current;
					// Each drawing is made active before ApplyOnDrawing, which reads the drawing
					// back from the handler rather than from the enumerator.
					_dh.SetActiveDrawing(tmpDrawing, false);
					this.ApplyOnDrawing(whichDrawings, drawingEnum);
				}

				// Only the enumerated scopes close the last drawing; in the active-drawing case it
				// stays open.
				_dh.CloseActiveDrawing();
			}

			// m_Cancel can be set during the run through the Apply button, so this is checked
			// again after the loop.
			if (this.m_Cancel)
			{
				//put in status bar a message because drawing opened not can be saved
				this.SetStatusStripText(null, Resource.StatusStrip_StatusLabel_DrawingProtectedOpenInReadOnlyMode);
			}

			// Zeroing the step count makes SetProgress show 0 without dividing by zero, which
			// clears the bar for the next run.
			_stepsUsed = 0;
			SetProgress();

			this.Cursor = System.Windows.Forms.Cursors.Default;
			btnApply.Checked = false;

			//Write the log
			InformationLog.End();
			InformationLog.SaveToFile(GetModelPathFullFilenameInConfigFormat());

			string displayMessage = Resource.StatusStrip_StatusLabel_DrawingDefiningDone;

			// Errors or exceptions take priority over warnings; only one suffix is added to the
			// done message.
			if (InformationLog.NumberErrors > 0 || InformationLog.NumberExceptions > 0)
			{
				displayMessage = displayMessage + Resource.StatusStrip_StatusLabel_InOneNotMoreActionsDone;
			}
			else if (InformationLog.NumberWarnings > 0)
			{
				displayMessage = displayMessage + Resource.StatusStrip_StatusLabel_SomeWarningsOccured;
			}
			
			this.SetStatusStripText(null, displayMessage);
		}

		/// <summary>
		/// Runs each enabled tool on the handler's active drawing in a fixed order: wizard 13, then
		/// 10, 1, 2, 4, 5, 8, 6, 7, 3, 0, 9, 11, 12. Each tool is wrapped in a status update, a log
		/// tool scope and a progress step. Each block re-checks m_Cancel, so a cancel between tools
		/// skips the rest. Unless the run was cancelled, the finally block places the views and
		/// saves the drawing.
		/// </summary>
		private void ApplyOnDrawing(int whichDrawings, DrawingEnumerator drawingEnum)
		{
			Drawing currentDrawing = _dh.GetActiveDrawing();
			if (currentDrawing == null) return;

			// This flag stays false in this method. It is passed to every DoIt call, and the
			// finally block therefore saves whenever the run is not cancelled.
			bool _opened_inSelected_DrawingProcess = false;
			bool callFromSelectedDrawings = false;

			InformationLog.ActivateDrawing(currentDrawing.Name);
			InformationLog.AddInfo(EmbeddedStringTable.LookupString(40641), LogItemInformationType.DRAWINGNAME, true);

			try
			{
				try
				{
					if (!this.m_Cancel && this.m_optionsTools[13] && currentDrawing != null)
					{
						callFromSelectedDrawings = true;
						// The snapshot must be taken before SetOptions below overwrites
						// m_optionsTools with this drawing's wizard result.
						FillFormFromModelControl();
						SetStatusStripText(currentDrawing, Resource.StatusStrip_DrawingDefinerConfig);
						InformationLog.ActivateTool(Resource.ToolChosen_DrawingDefinerConfig);

						DrawingWizard configApplyer = new DrawingWizard();
						configApplyer.DoIt(currentDrawing, _opened_inSelected_DrawingProcess);

						m_TmpUsedTools.Clear();
						m_TmpUsedSettingNames.Clear();

						m_TmpUsedTools = configApplyer.FileExtensions;
						m_TmpUsedSettingNames = configApplyer.FilePaths;

						// Tool names are lower-cased so they match ToolNumbersEnumStringList in
						// PrepareToolChain's case-sensitive Contains.
						for (int timp = 0; timp < m_TmpUsedTools.Count; timp++)
						{
							m_TmpUsedTools[timp] = m_TmpUsedTools[timp].ToLower();
						}

						string tmpLineInName = PrepareToolChain(m_TmpUsedTools);

						// The first call resets the buttons to wizard-only, with the UI updated.
						// The second loads the derived chain into the array alone, leaving the
						// buttons as they are; the chain must be at least 14 characters long.
						SetOptions(true);
						SetOptions(tmpLineInName, false);
						// The wizard's setting files are registered before the tools below run.
						ApplyUsedSettingNames();

						InformationLog.DeactivateTool();
					}

					if (!this.m_Cancel && this.m_optionsTools[10] && currentDrawing != null)
					{
						SetStatusStripText(currentDrawing, Resource.StatusStrip_DrawingDefinerSettings);
						InformationLog.ActivateTool(Resource.ToolChosen_DrawingDefinerSettings);
						InformationLog.AddInfo(Resource.ThisToolIsNotApplicable, LogItemInformationType.TOOLNAME, true);

						DrawingDefinerBase config = new ViewSettingsApplier(_dh);
						config.DoIt(currentDrawing, _opened_inSelected_DrawingProcess);
						InformationLog.DeactivateTool();

						// Each completed tool adds one step, and SetProgress repaints the bar with
						// the new percentage.
						ApplyProgress();
						SetProgress();
					}

					if (!this.m_Cancel && this.m_optionsTools[1] && currentDrawing != null)
					{
						SetStatusStripText(currentDrawing, Resource.StatusStrip_DrawingDefinerAllTools);

						InformationLog.ActivateTool(Resource.ToolChosen_DrawingDefinerAllTools);
						InformationLog.AddInfo(Resource.ThisToolIsNotApplicable, LogItemInformationType.TOOLNAME, true);
						
						DrawingDefinerBase config = new DrawingDimensioner(_dh);
						config.DoIt(currentDrawing, _opened_inSelected_DrawingProcess);

						InformationLog.DeactivateTool();

						ApplyProgress();
						SetProgress();
					}

					if (!this.m_Cancel && this.m_optionsTools[2] && currentDrawing != null)
					{
						SetStatusStripText(currentDrawing, Resource.StatusStrip_DrawingDefinerGrids);
						InformationLog.ActivateTool(Resource.ToolChosen_DrawingDefinerGrids);
						InformationLog.AddInfo(Resource.ThisToolIsNotApplicable, LogItemInformationType.TOOLNAME, true);
						
						DrawingDefinerBase config = new TopViewDepthUpdater(_dh);
						config.DoIt(currentDrawing, _opened_inSelected_DrawingProcess);

						InformationLog.DeactivateTool();

						ApplyProgress();
						SetProgress();
					}

					if (!this.m_Cancel && this.m_optionsTools[4] && currentDrawing != null)
					{
						SetStatusStripText(currentDrawing, Resource.StatusStrip_DrawingDefinerDimensionsSetOrientation);
						InformationLog.ActivateTool(Resource.ToolChosen_DrawingDefinerDimensionsSetOrientation);
						InformationLog.AddInfo(Resource.ThisToolIsNotApplicable, LogItemInformationType.TOOLNAME, true);

						DrawingDefinerBase config = new SideSymbolDefiner(_dh);
						config.DoIt(currentDrawing, _opened_inSelected_DrawingProcess);

						InformationLog.DeactivateTool();

						ApplyProgress();
						SetProgress();
					}

					if (!this.m_Cancel && this.m_optionsTools[5] && currentDrawing != null)
					{
						SetStatusStripText(currentDrawing, Resource.Statustrip_DrawingDefinerDimensionsSetDirectionAsCurrentView);
						InformationLog.ActivateTool(Resource.ToolChosen_DrawingDefinerDimensionsSetDirectionAsCurrentView);
						InformationLog.AddInfo(Resource.ThisToolIsNotApplicable, LogItemInformationType.TOOLNAME, true);

						DrawingDefinerBase config = new CogDimensionDrawer(_dh);
						config.DoIt(currentDrawing, _opened_inSelected_DrawingProcess);

						InformationLog.DeactivateTool();

						ApplyProgress();
						SetProgress();
					}

					if (!this.m_Cancel && this.m_optionsTools[8] && currentDrawing != null)
					{
						SetStatusStripText(currentDrawing, Resource.StatusStrip_DrawingDefinerMarksUp);
						InformationLog.ActivateTool(Resource.ToolChosen_DrawingDefinerMarksUp);
						InformationLog.AddInfo(Resource.ThisToolIsNotApplicable, LogItemInformationType.TOOLNAME, true);

						DrawingDefinerBase config = new CastUnitSymbolPlacer(_dh);
						config.DoIt(currentDrawing, _opened_inSelected_DrawingProcess);

						InformationLog.DeactivateTool();

						ApplyProgress();
						SetProgress();
					}

					if (!this.m_Cancel && this.m_optionsTools[6] && currentDrawing != null)
					{
						SetStatusStripText(currentDrawing, Resource.StatusStrip_DrawingDefinerMarksDown);
						InformationLog.ActivateTool(Resource.ToolChosen_DrawingDefinerMarksDown);
						InformationLog.AddInfo(Resource.ThisToolIsNotApplicable, LogItemInformationType.TOOLNAME, true);

						// The same tool class serves slots 6 and 7, told apart by the index passed
						// to it (1 here, 2 for slot 7).
						DrawingDefinerBase config = new IndexedToolDefiner(_dh, 1);
						config.DoIt(currentDrawing, _opened_inSelected_DrawingProcess);

						InformationLog.DeactivateTool();

						ApplyProgress();
						SetProgress();
					}

					if (!this.m_Cancel && this.m_optionsTools[7] && currentDrawing != null)
					{
						SetStatusStripText(currentDrawing, Resource.StatusStrip_DrawingDefinerConnectionInformation);
						InformationLog.ActivateTool(Resource.ToolChosen_DrawingDefinerConnectionInformation);
						InformationLog.AddInfo(Resource.ThisToolIsNotApplicable, LogItemInformationType.TOOLNAME, true);

						DrawingDefinerBase config = new IndexedToolDefiner(_dh, 2);
						config.DoIt(currentDrawing, _opened_inSelected_DrawingProcess);

						InformationLog.DeactivateTool();

						ApplyProgress();
						SetProgress();
					}

					if (!this.m_Cancel && this.m_optionsTools[3] && currentDrawing != null)
					{
						SetStatusStripText(currentDrawing, Resource.StatusStrip_DrawingDefinerParts);
						InformationLog.ActivateTool(Resource.ToolChosen_DrawingDefinerParts);
						InformationLog.AddInfo(Resource.ThisToolIsNotApplicable, LogItemInformationType.TOOLNAME, true);

						DrawingDefinerBase config = new StraightDimensionSetAligner(_dh);
						config.DoIt(currentDrawing, _opened_inSelected_DrawingProcess);

						InformationLog.DeactivateTool();

						ApplyProgress();
						SetProgress();
					}

					if (!this.m_Cancel && this.m_optionsTools[0] && currentDrawing != null)
					{
						SetStatusStripText(currentDrawing, Resource.StatusStrip_DrawingDefinerLocatorLine);
						InformationLog.ActivateTool(Resource.ToolChosen_DrawingDefinerLocatorLine);
						InformationLog.AddInfo(Resource.ThisToolIsNotApplicable, LogItemInformationType.TOOLNAME, true);

						DrawingDefinerBase config = new GridDimCommand(_dh);
						config.DoIt(currentDrawing, _opened_inSelected_DrawingProcess);

						InformationLog.DeactivateTool();

						ApplyProgress();
						SetProgress();
					}

					if (!this.m_Cancel && this.m_optionsTools[9] && currentDrawing != null)
					{
						SetStatusStripText(currentDrawing, Resource.StatusStrip_DrawingDefinerDimensionsApply);
						InformationLog.ActivateTool(Resource.ToolChosen_DrawingDefinerDimensionsApply);
						InformationLog.AddInfo(Resource.ThisToolIsNotApplicable, LogItemInformationType.TOOLNAME, true);

						DrawingDefinerBase config = new BeamSymbolPlacer(_dh);
						config.DoIt(currentDrawing, _opened_inSelected_DrawingProcess);

						InformationLog.DeactivateTool();

						ApplyProgress();
						SetProgress();
					}

					if (!this.m_Cancel && this.m_optionsTools[11] && currentDrawing != null)
					{
						SetStatusStripText(currentDrawing, Resource.StatusStrip_DrawingDefinerRemoveDuplicateConnectionDimensions);
						InformationLog.ActivateTool(Resource.ToolChosen_DrawingDefinerRemoveDuplicateConnectionDimensions);
						InformationLog.AddInfo(Resource.ThisToolIsNotApplicable, LogItemInformationType.TOOLNAME, true);

						DrawingDefinerBase config = new CurvedDimlinesDrawer(_dh);
						config.DoIt(currentDrawing, _opened_inSelected_DrawingProcess);

						InformationLog.DeactivateTool();

						ApplyProgress();
						SetProgress();
					}

					if (!this.m_Cancel && this.m_optionsTools[12] && currentDrawing != null)
					{
						SetStatusStripText(currentDrawing, Resource.StatusStrip_DrawingDefinerRemoveDimensionByMask);
						InformationLog.ActivateTool(Resource.ToolChosen_DrawingDefinerRemoveDimensionByMask);
						InformationLog.AddInfo(Resource.ThisToolIsNotApplicable, LogItemInformationType.TOOLNAME, true);

						DrawingDefinerBase config = new MarkPlacementDefiner(_dh);
						config.DoIt(currentDrawing, _opened_inSelected_DrawingProcess);

						InformationLog.DeactivateTool();

						ApplyProgress();
						SetProgress();
					}

					// The user's own selection is restored only after the wizard replaced it on
					// this drawing, so the next drawing starts again from the snapshot.
					if (_forPluginMode)
					{
						if (callFromSelectedDrawings)
						{
							SetFormFromModelControlInApply();
						}
					}

					InformationLog.DeactivateDrawing();
				}
				catch (Exception ex)
				{
					// Hands the user's selection back even when a tool fails, so the next drawing
					// and the saved settings do not use this drawing's collector-derived set.
					if (_forPluginMode && callFromSelectedDrawings)
					{
						SetFormFromModelControlInApply();
					}

					// Logged like the tools' own failures, so the run log and the status line report it.
					InformationLog.AddException(ex.ToString(), LogItemInformationType.NOTHING);
					InformationLog.DeactivateTool();
					InformationLog.DeactivateDrawing();
				}
			}
			finally
			{
				// A cancelled run neither places views nor saves, so partial changes to this
				// drawing are not written.
				if (!m_Cancel)
				{
					if (!_opened_inSelected_DrawingProcess)
					{
						if (currentDrawing != null)
						{
							//view for better representation and user controll
							currentDrawing.PlaceViews();
						}

						//write changes to disk
						if (!_dh.SaveActiveDrawing())
						{
							// A failed save does not stop the loop; the next drawing is still
							// processed.
							System.Windows.Forms.MessageBox.Show(Resource.MessageBox_CantSaveDrawing, Resource.MessageBox_MessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					}
				}
			}
		}

		/// <summary>
		/// Registers every setting path the wizard reported, in the order it listed them.
		/// </summary>
		private void ApplyUsedSettingNames()
		{
			foreach (string settingName in m_TmpUsedSettingNames)
			{
				DrawingDefinerDefBase.SetSettingName(settingName);
			}
		}

		private void ApplyProgress()
		{
			_toolsBeenApplied += 1;
		}

		/// <summary>
		/// Converts applied tools into a whole percentage. For example, 1 of 3 steps gives 100*1/3
		/// = 33. The result is capped at 100, because in wizard mode the applied count can exceed
		/// the precomputed steps. DoEvents repaints the bar and lets button clicks reach the
		/// handlers between tools.
		/// </summary>
		private void SetProgress()
		{
			int volTmpStepsDone = 0;

			if (_stepsUsed != 0)
			{
				volTmpStepsDone = 100 * _toolsBeenApplied / _stepsUsed;
			}

			if (volTmpStepsDone > 100)
			{
				volTmpStepsDone = 100;
			}
			
			this.toolStripProgressBar.Value = volTmpStepsDone;
			
			System.Windows.Forms.Application.DoEvents();
		}

		/// <summary>
		/// Shows "drawing &gt; tool", or just the text when no drawing is given, and pumps messages
		/// so the label repaints during the run.
		/// </summary>
		private void SetStatusStripText(Drawing currentDrawing, string toolName)
		{
			if (currentDrawing != null)
			{
				this.statusStripLabel.Text = currentDrawing.Name + " > " + toolName;
			}
			else
			{
				this.statusStripLabel.Text = toolName;
			}

			System.Windows.Forms.Application.DoEvents();
		}

		/// <summary>
		/// Uses the same capped percentage as SetProgress, then sets the status text, which also
		/// pumps messages.
		/// </summary>
		private void SetStatusStripTextWithProgress(Drawing currentDrawing, string toolName)
		{
			int volTmpStepsDone = 0;

			if (_stepsUsed != 0)
			{
				volTmpStepsDone = 100 * _toolsBeenApplied / _stepsUsed;
			}
			
			if (volTmpStepsDone > 100)
			{
				volTmpStepsDone = 100;
			}

			this.toolStripProgressBar.Value = volTmpStepsDone;
			
			SetStatusStripText(currentDrawing, toolName);
		}

		#region prepare
		/// <summary>
		/// Stores the count of true slots in _toolsTotal. Slot 13 counts as one tool.
		/// </summary>
		private void GetNumberOfActiveTools()
		{
			int tools = 0;

			for (int i = 0; i < m_optionsTools.Length; i++)
			{
				bool current = m_optionsTools[i];
				if (current)
				{
					tools++;
				}
			}
			_toolsTotal = tools;
		}

		/// <summary>
		/// Runs the wizard on every drawing in the current scope and sums the '1' characters in
		/// each resulting chain. For example, two drawings whose chains hold 3 and 2 ones give 5
		/// steps. Null entries are skipped, and an unknown scope index yields 0.
		/// </summary>
		private void CalculateStepsFromToolCollector()
		{
			DrawingEnumerator drawingEnum = null;
			List<Drawing> drawingsList = new List<Drawing>();
			int steps = 0;

			int whichDrawings = cbDrawings.SelectedIndex;

			if (whichDrawings == 2)
			{
				Drawing activeDrawing = _dh.GetActiveDrawing();
				if (activeDrawing != null)
				{
					drawingsList.Add(activeDrawing);
				}
			}
			else if (whichDrawings == 1)
			{
				drawingEnum = _dh.GetDrawingSelector().GetSelected();
				while (drawingEnum.MoveNext())
				{
					if (drawingEnum.Current != null)
					{
						drawingsList.Add(drawingEnum.Current);
					}
				}
			}
			else if (whichDrawings == 0)
			{
				drawingEnum = _dh.GetDrawings();
				while (drawingEnum.MoveNext())
				{
					if (drawingEnum.Current != null)
					{
						drawingsList.Add(drawingEnum.Current);
					}
				}
			}

			foreach (Drawing drawing in drawingsList)
			{
				DrawingWizard collector = new DrawingWizard();
				collector.DoIt(drawing, false);
				string toolChain = PrepareToolChain(collector.FileExtensions);

				for (int i = 0; i < toolChain.Length; i++)
				{
					if (toolChain[i].Equals('1'))
					{
						steps++;
					}
				}
			}

			_stepsUsed = steps;
		}

		/// <summary>
		/// Sizes the window to the visible buttons: combo width plus Apply width plus 60, plus 26
		/// per visible tool. For example, 115 + 48 + 60 + 5 × 26 = 353. The form's MaximumSize
		/// still limits the final width.
		/// </summary>
		private void AdjustFormWidthToVisibleTools()
		{
			int formWidth = 0;
			int visibleTools = 0;
			string visibleToolsString = _instance.VisibleTools;

			for (int i = 0; i < visibleToolsString.Length; i++)
			{
				if (visibleToolsString.Substring(i, 1).Equals("1"))
				{
					visibleTools++;
				}
			}

			formWidth = cbDrawings.Width + btnApply.Width + 60;
			formWidth += visibleTools * 26;
			this.Width = formWidth;
		}

		#endregion

		#region form close
		/// <summary>
		/// The snapshot is restored before saving, so the settings file keeps the user's selection
		/// rather than a wizard-derived one.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (_forPluginMode)
				SetFormFromModelControlInApply();

			SaveSettingsToFile();
		}

		/// <summary>
		/// Failures while unregistering the model events are swallowed, so closing never throws
		/// from here.
		/// </summary>
		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			try
			{
				if (modelEvents != null)
				{
					modelEvents.UnRegister();
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region visible tools
		/// <summary>
		/// Shows each tool button whose slot holds '1' and hides the rest; slots 0–13 are read by
		/// index, so the string needs at least 14 characters.
		/// </summary>
		private void ApplyVisibleToolsString(string toolButtonToShowParameters)
		{
			//show tools
			if (toolButtonToShowParameters[0] == '1')
			{
				btnDrawingDefinerLocatorLine.Visible = true;
			}
			else
			{
				btnDrawingDefinerLocatorLine.Visible = false;
			}
			if (toolButtonToShowParameters[1] == '1')
			{
				btnDrawingDefinerAllTools.Visible = true;
			}
			else
			{
				btnDrawingDefinerAllTools.Visible = false;
			}
			if (toolButtonToShowParameters[2] == '1')
			{
				btnDrawingDefinerGrids.Visible = true;
			}
			else
			{
				btnDrawingDefinerGrids.Visible = false;
			}
			if (toolButtonToShowParameters[3] == '1')
			{
				btnDrawingDefinerParts.Visible = true;
			}
			else
			{
				btnDrawingDefinerParts.Visible = false;
			}
			if (toolButtonToShowParameters[4] == '1')
			{
				btnDrawingDefinerDimensionsSetOrientation.Visible = true;
			}
			else
			{
				btnDrawingDefinerDimensionsSetOrientation.Visible = false;
			}
			if (toolButtonToShowParameters[5] == '1')
			{
				btnDrawingDefinerDimensionsSetDirectionAsCurrentView.Visible = true;
			}
			else
			{
				btnDrawingDefinerDimensionsSetDirectionAsCurrentView.Visible = false;
			}
			if (toolButtonToShowParameters[6] == '1')
			{
				btnDrawingDefinerMarksUp.Visible = true;
			}
			else
			{
				btnDrawingDefinerMarksUp.Visible = false;
			}
			if (toolButtonToShowParameters[7] == '1')
			{
				btnDrawingDefinerMarksDown.Visible = true;
			}
			else
			{
				btnDrawingDefinerMarksDown.Visible = false;
			}
			if (toolButtonToShowParameters[8] == '1')
			{
				btnDrawingDefinerConnectionInformation.Visible = true;
			}
			else
			{
				btnDrawingDefinerConnectionInformation.Visible = false;
			}
			if (toolButtonToShowParameters[9] == '1')
			{
				btnDrawingDefinerDimensionsApply.Visible = true;
			}
			else
			{
				btnDrawingDefinerDimensionsApply.Visible = false;
			}
			if (toolButtonToShowParameters[11] == '1')
			{
				btnDrawingDefinerRemoveDuplicateConnectionDimensions.Visible = true;
			}
			else
			{
				btnDrawingDefinerRemoveDuplicateConnectionDimensions.Visible = false;
			}
			if (toolButtonToShowParameters[12] == '1')
			{
				btnDrawingDefinerRemoveDimensionByMask.Visible = true;
			}
			else
			{
				btnDrawingDefinerRemoveDimensionByMask.Visible = false;
			}
			if (toolButtonToShowParameters[10] == '1')
			{
				btnDrawingDefinerConfig.Visible = true;
			}
			else
			{
				btnDrawingDefinerConfig.Visible = false;
			}
			if (toolButtonToShowParameters[13] == '1')
			{
				btnSelectTools.Visible = true;
			}
			else
			{
				btnSelectTools.Visible = false;
			}
		}
		#endregion
		//for F1 help
		#region Help Provider
		private void MainForm_HelpRequested(object sender, HelpEventArgs e)
		{
			// Looks for the help PDF in three configured folders in turn, stopping at the first
			// that has it. If none does, the last candidate path is still passed to ShowHelp with
			// an empty keyword, and any failure is ignored.
			string tmpStr2 = string.Empty;
			string keyWordFile = "DrawingDefiner.pdf";
			string tmpPath = string.Empty;

			pelnovel.Misc.GetTeklaAdvancedOption("XS_FIRM", ref tmpPath);
			string fullFilename = System.IO.Path.Combine(tmpPath, keyWordFile);

			if (!File.Exists(fullFilename))
			{
				pelnovel.Misc.GetTeklaAdvancedOption("XS_COMMON_FIRM", ref tmpPath);
				fullFilename = Path.Combine(tmpPath, keyWordFile);
			}

			if (!File.Exists(fullFilename))
			{
				pelnovel.Misc.GetTeklaAdvancedOption("XSDATADIR", ref tmpPath);
				fullFilename = System.IO.Path.Combine(tmpPath, @"Environments\common\Systems\drawings\reports\");
				fullFilename = System.IO.Path.Combine(fullFilename, keyWordFile);
			}

			if (File.Exists(fullFilename))
			{
				m_HelpProvider.HelpNamespace = fullFilename;
				m_HelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
				m_HelpProvider.SetHelpKeyword(this, "Tool1");
				tmpStr2 = m_HelpProvider.GetHelpKeyword(this);
			}

			try
			{
				Help.ShowHelp(this, fullFilename, tmpStr2);
			}
			catch
			{ }
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer layout. The toolbar shows the buttons in a different order from their option
		/// slots. Every tool button toggles on click and opens its setting menu on right-click.
		/// Apply also raises Click and uses the single-item menu handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
			this.statusStripLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
			this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.m_HelpProvider = new System.Windows.Forms.HelpProvider();
			this.toolStripEx1 = new ToolStripExtensions.ToolStripEx();
			this.cbDrawings = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.btnDrawingDefinerAllTools = new System.Windows.Forms.ToolStripButton();
			this.btnDrawingDefinerGrids = new System.Windows.Forms.ToolStripButton();
			this.btnDrawingDefinerDimensionsSetOrientation = new System.Windows.Forms.ToolStripButton();
			this.btnDrawingDefinerDimensionsSetDirectionAsCurrentView = new System.Windows.Forms.ToolStripButton();
			this.btnDrawingDefinerConnectionInformation = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.btnDrawingDefinerMarksUp = new System.Windows.Forms.ToolStripButton();
			this.btnDrawingDefinerMarksDown = new System.Windows.Forms.ToolStripButton();
			this.btnDrawingDefinerParts = new System.Windows.Forms.ToolStripButton();
			this.btnDrawingDefinerLocatorLine = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.btnDrawingDefinerDimensionsApply = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.btnDrawingDefinerConfig = new System.Windows.Forms.ToolStripButton();
			this.btnDrawingDefinerRemoveDuplicateConnectionDimensions = new System.Windows.Forms.ToolStripButton();
			this.btnDrawingDefinerRemoveDimensionByMask = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.btnSelectTools = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.btnApply = new System.Windows.Forms.ToolStripButton();
			this.statusStrip.SuspendLayout();
			this.toolStripEx1.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripProgressBar,
				this.statusStripLabel});
			this.statusStrip.Location = new System.Drawing.Point(0, 26);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size(602, 22);
			this.statusStrip.TabIndex = 12;
			this.statusStrip.Text = EmbeddedStringTable.LookupString(40434);
			// 
			// toolStripProgressBar
			// 
			this.toolStripProgressBar.Name = "toolStripProgressBar";
			this.toolStripProgressBar.Size = new System.Drawing.Size(150, 16);
			// 
			// statusStripLabel
			// 
			this.statusStripLabel.Name = "statusStripLabel";
			this.statusStripLabel.Size = new System.Drawing.Size(166, 17);
			this.statusStripLabel.Text = EmbeddedStringTable.LookupString(40379);
			// 
			// imageListLarge
			// 
			this.imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStringTable.LookupString(40357))));
			this.imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListLarge.Images.SetKeyName(0, EmbeddedStringTable.LookupString(40268));
			this.imageListLarge.Images.SetKeyName(1, EmbeddedStringTable.LookupString(40318));
			this.imageListLarge.Images.SetKeyName(2, EmbeddedStringTable.LookupString(40300));
			this.imageListLarge.Images.SetKeyName(3, EmbeddedStringTable.LookupString(40221));
			this.imageListLarge.Images.SetKeyName(4, EmbeddedStringTable.LookupString(40198));
			this.imageListLarge.Images.SetKeyName(5, EmbeddedStringTable.LookupString(40245));
			this.imageListLarge.Images.SetKeyName(6, EmbeddedStringTable.LookupString(40156));
			this.imageListLarge.Images.SetKeyName(7, EmbeddedStringTable.LookupString(40137));
			this.imageListLarge.Images.SetKeyName(8, EmbeddedStringTable.LookupString(40190));
			this.imageListLarge.Images.SetKeyName(9, EmbeddedStringTable.LookupString(40162));
			this.imageListLarge.Images.SetKeyName(10, EmbeddedStringTable.LookupString(40074));
			this.imageListLarge.Images.SetKeyName(11, EmbeddedStringTable.LookupString(40071));
			this.imageListLarge.Images.SetKeyName(12, EmbeddedStringTable.LookupString(40116));
			this.imageListLarge.Images.SetKeyName(13, EmbeddedStringTable.LookupString(40031));
			this.imageListLarge.Images.SetKeyName(14, EmbeddedStringTable.LookupString(40058));
			this.imageListLarge.Images.SetKeyName(15, EmbeddedStringTable.LookupString(40045));
			this.imageListLarge.Images.SetKeyName(16, EmbeddedStringTable.LookupString(39944));
			this.imageListLarge.Images.SetKeyName(17, EmbeddedStringTable.LookupString(39986));
			this.imageListLarge.Images.SetKeyName(18, EmbeddedStringTable.LookupString(37848));
			this.imageListLarge.Images.SetKeyName(19, EmbeddedStringTable.LookupString(37825));
			this.imageListLarge.Images.SetKeyName(20, EmbeddedStringTable.LookupString(37858));
			this.imageListLarge.Images.SetKeyName(21, EmbeddedStringTable.LookupString(37782));
			this.imageListLarge.Images.SetKeyName(22, EmbeddedStringTable.LookupString(37822));
			this.imageListLarge.Images.SetKeyName(23, EmbeddedStringTable.LookupString(37795));
			this.imageListLarge.Images.SetKeyName(24, EmbeddedStringTable.LookupString(37704));
			this.imageListLarge.Images.SetKeyName(25, EmbeddedStringTable.LookupString(37759));
			this.imageListLarge.Images.SetKeyName(26, EmbeddedStringTable.LookupString(37734));
			this.imageListLarge.Images.SetKeyName(27, EmbeddedStringTable.LookupString(37661));
			// 
			// imageListSmall
			// 
			this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(EmbeddedStringTable.LookupString(37644))));
			this.imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListSmall.Images.SetKeyName(0, EmbeddedStringTable.LookupString(37687));
			this.imageListSmall.Images.SetKeyName(1, EmbeddedStringTable.LookupString(37677));
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
			// 
			// toolStripEx1
			// 
			this.toolStripEx1.AutoSize = false;
			this.toolStripEx1.ClickThrough = true;
			this.toolStripEx1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripEx1.ImageScalingSize = new System.Drawing.Size(22, 22);
			this.toolStripEx1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.cbDrawings,
				this.toolStripSeparator1,
				this.btnDrawingDefinerAllTools,
				this.btnDrawingDefinerGrids,
				this.btnDrawingDefinerDimensionsSetOrientation,
				this.btnDrawingDefinerDimensionsSetDirectionAsCurrentView,
				this.btnDrawingDefinerConnectionInformation,
				this.toolStripSeparator2,
				this.btnDrawingDefinerMarksUp,
				this.btnDrawingDefinerMarksDown,
				this.btnDrawingDefinerParts,
				this.btnDrawingDefinerLocatorLine,
				this.toolStripSeparator3,
				this.btnDrawingDefinerDimensionsApply,
				this.toolStripSeparator4,
				this.btnDrawingDefinerConfig,
				this.btnDrawingDefinerRemoveDuplicateConnectionDimensions,
				this.btnDrawingDefinerRemoveDimensionByMask,
				this.toolStripSeparator5,
				this.toolStripSeparator6,
				this.btnSelectTools,
				this.toolStripSeparator7,
				this.btnApply});
			this.toolStripEx1.Location = new System.Drawing.Point(0, 0);
			this.toolStripEx1.Name = "toolStripEx1";
			this.toolStripEx1.Size = new System.Drawing.Size(602, 28);
			this.toolStripEx1.TabIndex = 11;
			this.toolStripEx1.Text = EmbeddedStringTable.LookupString(37581);
			// 
			// cbDrawings
			// 
			this.cbDrawings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDrawings.Items.AddRange(new object[] {
				EmbeddedStringTable.LookupString(37624),
				EmbeddedStringTable.LookupString(37621),
				EmbeddedStringTable.LookupString(37531)});
			this.cbDrawings.Name = "cbDrawings";
			this.cbDrawings.Size = new System.Drawing.Size(115, 28);
			this.cbDrawings.ToolTipText = EmbeddedStringTable.LookupString(37546);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 28);
			// 
			// btnDrawingDefinerAllTools
			// 
			this.btnDrawingDefinerAllTools.CheckOnClick = true;
			this.btnDrawingDefinerAllTools.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDrawingDefinerAllTools.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStringTable.LookupString(37482))));
			this.btnDrawingDefinerAllTools.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDrawingDefinerAllTools.Name = "btnDrawingDefinerAllTools";
			this.btnDrawingDefinerAllTools.Size = new System.Drawing.Size(26, 25);
			this.btnDrawingDefinerAllTools.Text = EmbeddedStringTable.LookupString(37424);
			this.btnDrawingDefinerAllTools.ToolTipText = EmbeddedStringTable.LookupString(37430);
			this.btnDrawingDefinerAllTools.CheckedChanged += new System.EventHandler(this.btnMulti2RepDimensions_CheckedChanged);
			this.btnDrawingDefinerAllTools.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTool_ContextMenu_MouseDown);
			// 
			// btnDrawingDefinerGrids
			// 
			this.btnDrawingDefinerGrids.CheckOnClick = true;
			this.btnDrawingDefinerGrids.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDrawingDefinerGrids.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStringTable.LookupString(37325))));
			this.btnDrawingDefinerGrids.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDrawingDefinerGrids.Name = "btnDrawingDefinerGrids";
			this.btnDrawingDefinerGrids.Size = new System.Drawing.Size(26, 25);
			this.btnDrawingDefinerGrids.Text = EmbeddedStringTable.LookupString(37263);
			this.btnDrawingDefinerGrids.ToolTipText = EmbeddedStringTable.LookupString(37261);
			this.btnDrawingDefinerGrids.CheckedChanged += new System.EventHandler(this.btnDrawingDefinerGrids_CheckedChanged);
			this.btnDrawingDefinerGrids.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTool_ContextMenu_MouseDown);
			// 
			// btnDrawingDefinerDimensionsSetOrientation
			// 
			this.btnDrawingDefinerDimensionsSetOrientation.CheckOnClick = true;
			this.btnDrawingDefinerDimensionsSetOrientation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDrawingDefinerDimensionsSetOrientation.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStringTable.LookupString(37293))));
			this.btnDrawingDefinerDimensionsSetOrientation.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDrawingDefinerDimensionsSetOrientation.Name = "btnDrawingDefinerDimensionsSetOrientation";
			this.btnDrawingDefinerDimensionsSetOrientation.Size = new System.Drawing.Size(26, 25);
			this.btnDrawingDefinerDimensionsSetOrientation.Text = EmbeddedStringTable.LookupString(37184);
			this.btnDrawingDefinerDimensionsSetOrientation.ToolTipText = EmbeddedStringTable.LookupString(37229);
			this.btnDrawingDefinerDimensionsSetOrientation.CheckedChanged += new System.EventHandler(this.btnMultiRefStart_CheckedChanged);
			this.btnDrawingDefinerDimensionsSetOrientation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTool_ContextMenu_MouseDown);
			// 
			// btnDrawingDefinerDimensionsSetDirectionAsCurrentView
			// 
			this.btnDrawingDefinerDimensionsSetDirectionAsCurrentView.CheckOnClick = true;
			this.btnDrawingDefinerDimensionsSetDirectionAsCurrentView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDrawingDefinerDimensionsSetDirectionAsCurrentView.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStringTable.LookupString(37132))));
			this.btnDrawingDefinerDimensionsSetDirectionAsCurrentView.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDrawingDefinerDimensionsSetDirectionAsCurrentView.Name = "btnDrawingDefinerDimensionsSetDirectionAsCurrentView";
			this.btnDrawingDefinerDimensionsSetDirectionAsCurrentView.Size = new System.Drawing.Size(26, 25);
			this.btnDrawingDefinerDimensionsSetDirectionAsCurrentView.Text = EmbeddedStringTable.LookupString(37074);
			this.btnDrawingDefinerDimensionsSetDirectionAsCurrentView.ToolTipText = EmbeddedStringTable.LookupString(37072);
			this.btnDrawingDefinerDimensionsSetDirectionAsCurrentView.CheckedChanged += new System.EventHandler(this.btnMultiRefEnd_CheckedChanged);
			this.btnDrawingDefinerDimensionsSetDirectionAsCurrentView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTool_ContextMenu_MouseDown);
			// 
			// btnDrawingDefinerConnectionInformation
			// 
			this.btnDrawingDefinerConnectionInformation.CheckOnClick = true;
			this.btnDrawingDefinerConnectionInformation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDrawingDefinerConnectionInformation.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStringTable.LookupString(37115))));
			this.btnDrawingDefinerConnectionInformation.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDrawingDefinerConnectionInformation.Name = "btnDrawingDefinerConnectionInformation";
			this.btnDrawingDefinerConnectionInformation.Size = new System.Drawing.Size(26, 25);
			this.btnDrawingDefinerConnectionInformation.Text = EmbeddedStringTable.LookupString(37055);
			this.btnDrawingDefinerConnectionInformation.ToolTipText = EmbeddedStringTable.LookupString(37042);
			this.btnDrawingDefinerConnectionInformation.CheckedChanged += new System.EventHandler(this.btnConnInfo_CheckedChanged);
			this.btnDrawingDefinerConnectionInformation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTool_ContextMenu_MouseDown);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 28);
			// 
			// btnDrawingDefinerMarksUp
			// 
			this.btnDrawingDefinerMarksUp.CheckOnClick = true;
			this.btnDrawingDefinerMarksUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDrawingDefinerMarksUp.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStringTable.LookupString(36969))));
			this.btnDrawingDefinerMarksUp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDrawingDefinerMarksUp.Name = "btnDrawingDefinerMarksUp";
			this.btnDrawingDefinerMarksUp.Size = new System.Drawing.Size(26, 25);
			this.btnDrawingDefinerMarksUp.Text = EmbeddedStringTable.LookupString(36909);
			this.btnDrawingDefinerMarksUp.ToolTipText = EmbeddedStringTable.LookupString(36896);
			this.btnDrawingDefinerMarksUp.CheckedChanged += new System.EventHandler(this.btnMarksUp_CheckedChanged);
			this.btnDrawingDefinerMarksUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTool_ContextMenu_MouseDown);
			// 
			// btnDrawingDefinerMarksDown
			// 
			this.btnDrawingDefinerMarksDown.CheckOnClick = true;
			this.btnDrawingDefinerMarksDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDrawingDefinerMarksDown.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStringTable.LookupString(38882))));
			this.btnDrawingDefinerMarksDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDrawingDefinerMarksDown.Name = "btnDrawingDefinerMarksDown";
			this.btnDrawingDefinerMarksDown.Size = new System.Drawing.Size(26, 25);
			this.btnDrawingDefinerMarksDown.Text = EmbeddedStringTable.LookupString(38820);
			this.btnDrawingDefinerMarksDown.ToolTipText = EmbeddedStringTable.LookupString(38747);
			this.btnDrawingDefinerMarksDown.CheckedChanged += new System.EventHandler(this.btnMarksDown_CheckedChanged);
			this.btnDrawingDefinerMarksDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTool_ContextMenu_MouseDown);
			// 
			// btnDrawingDefinerParts
			// 
			this.btnDrawingDefinerParts.CheckOnClick = true;
			this.btnDrawingDefinerParts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDrawingDefinerParts.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStringTable.LookupString(38682))));
			this.btnDrawingDefinerParts.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDrawingDefinerParts.Name = "btnDrawingDefinerParts";
			this.btnDrawingDefinerParts.Size = new System.Drawing.Size(26, 25);
			this.btnDrawingDefinerParts.Text = EmbeddedStringTable.LookupString(38690);
			this.btnDrawingDefinerParts.ToolTipText = EmbeddedStringTable.LookupString(38688);
			this.btnDrawingDefinerParts.CheckedChanged += new System.EventHandler(this.btnMultiOD2_CheckedChanged);
			this.btnDrawingDefinerParts.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTool_ContextMenu_MouseDown);
			// 
			// btnDrawingDefinerLocatorLine
			// 
			this.btnDrawingDefinerLocatorLine.CheckOnClick = true;
			this.btnDrawingDefinerLocatorLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDrawingDefinerLocatorLine.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStringTable.LookupString(38632))));
			this.btnDrawingDefinerLocatorLine.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDrawingDefinerLocatorLine.Name = "btnDrawingDefinerLocatorLine";
			this.btnDrawingDefinerLocatorLine.Size = new System.Drawing.Size(26, 25);
			this.btnDrawingDefinerLocatorLine.Text = EmbeddedStringTable.LookupString(38588);
			this.btnDrawingDefinerLocatorLine.ToolTipText = EmbeddedStringTable.LookupString(38578);
			this.btnDrawingDefinerLocatorLine.CheckedChanged += new System.EventHandler(this.btnDrawingDefinerLocatorLine_CheckedChanged);
			this.btnDrawingDefinerLocatorLine.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTool_ContextMenu_MouseDown);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 28);
			// 
			// btnDrawingDefinerDimensionsApply
			// 
			this.btnDrawingDefinerDimensionsApply.CheckOnClick = true;
			this.btnDrawingDefinerDimensionsApply.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDrawingDefinerDimensionsApply.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStringTable.LookupString(38512))));
			this.btnDrawingDefinerDimensionsApply.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDrawingDefinerDimensionsApply.Name = "btnDrawingDefinerDimensionsApply";
			this.btnDrawingDefinerDimensionsApply.Size = new System.Drawing.Size(26, 25);
			this.btnDrawingDefinerDimensionsApply.Text = EmbeddedStringTable.LookupString(38446);
			this.btnDrawingDefinerDimensionsApply.ToolTipText = EmbeddedStringTable.LookupString(38445);
			this.btnDrawingDefinerDimensionsApply.CheckedChanged += new System.EventHandler(this.btnDimToView_CheckedChanged);
			this.btnDrawingDefinerDimensionsApply.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTool_ContextMenu_MouseDown);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 28);
			// 
			// btnDrawingDefinerConfig
			// 
			this.btnDrawingDefinerConfig.CheckOnClick = true;
			this.btnDrawingDefinerConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDrawingDefinerConfig.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStringTable.LookupString(38298))));
			this.btnDrawingDefinerConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDrawingDefinerConfig.Name = "btnDrawingDefinerConfig";
			this.btnDrawingDefinerConfig.Size = new System.Drawing.Size(26, 25);
			this.btnDrawingDefinerConfig.Text = EmbeddedStringTable.LookupString(38238);
			this.btnDrawingDefinerConfig.ToolTipText = EmbeddedStringTable.LookupString(38237);
			this.btnDrawingDefinerConfig.CheckedChanged += new System.EventHandler(this.btnDrawingDefinerConfig_CheckedChanged);
			this.btnDrawingDefinerConfig.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTool_ContextMenu_MouseDown);
			// 
			// btnDrawingDefinerRemoveDuplicateConnectionDimensions
			// 
			this.btnDrawingDefinerRemoveDuplicateConnectionDimensions.CheckOnClick = true;
			this.btnDrawingDefinerRemoveDuplicateConnectionDimensions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDrawingDefinerRemoveDuplicateConnectionDimensions.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStringTable.LookupString(38240))));
			this.btnDrawingDefinerRemoveDuplicateConnectionDimensions.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDrawingDefinerRemoveDuplicateConnectionDimensions.Name = "btnDrawingDefinerRemoveDuplicateConnectionDimensions";
			this.btnDrawingDefinerRemoveDuplicateConnectionDimensions.Size = new System.Drawing.Size(26, 25);
			this.btnDrawingDefinerRemoveDuplicateConnectionDimensions.Text = EmbeddedStringTable.LookupString(38182);
			this.btnDrawingDefinerRemoveDuplicateConnectionDimensions.ToolTipText = EmbeddedStringTable.LookupString(38181);
			this.btnDrawingDefinerRemoveDuplicateConnectionDimensions.CheckedChanged += new System.EventHandler(this.btnDimensionsNoCDimRepCut_CheckedChanged);
			this.btnDrawingDefinerRemoveDuplicateConnectionDimensions.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTool_ContextMenu_MouseDown);
			// 
			// btnDrawingDefinerRemoveDimensionByMask
			// 
			this.btnDrawingDefinerRemoveDimensionByMask.CheckOnClick = true;
			this.btnDrawingDefinerRemoveDimensionByMask.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnDrawingDefinerRemoveDimensionByMask.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStringTable.LookupString(38122))));
			this.btnDrawingDefinerRemoveDimensionByMask.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnDrawingDefinerRemoveDimensionByMask.Name = "btnDrawingDefinerRemoveDimensionByMask";
			this.btnDrawingDefinerRemoveDimensionByMask.Size = new System.Drawing.Size(26, 25);
			this.btnDrawingDefinerRemoveDimensionByMask.Text = EmbeddedStringTable.LookupString(38182);
			this.btnDrawingDefinerRemoveDimensionByMask.ToolTipText = EmbeddedStringTable.LookupString(33393);
			this.btnDrawingDefinerRemoveDimensionByMask.CheckedChanged += new System.EventHandler(this.btnConfigManager_CheckedChanged);
			this.btnDrawingDefinerRemoveDimensionByMask.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTool_ContextMenu_MouseDown);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 28);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(6, 28);
			// 
			// btnSelectTools
			// 
			this.btnSelectTools.CheckOnClick = true;
			this.btnSelectTools.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSelectTools.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStringTable.LookupString(37964))));
			this.btnSelectTools.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSelectTools.Name = "btnSelectTools";
			this.btnSelectTools.Size = new System.Drawing.Size(26, 25);
			this.btnSelectTools.Text = EmbeddedStringTable.LookupString(37906);
			this.btnSelectTools.ToolTipText = EmbeddedStringTable.LookupString(40694);
			this.btnSelectTools.CheckedChanged += new System.EventHandler(this.btnSelectTools_CheckedChanged);
			this.btnSelectTools.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnTool_ContextMenu_MouseDown);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 28);
			// 
			// btnApply
			// 
			this.btnApply.AutoSize = false;
			this.btnApply.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnApply.CheckOnClick = true;
			this.btnApply.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnApply.Font = new System.Drawing.Font(EmbeddedStringTable.LookupString(37943), 8.25F, System.Drawing.FontStyle.Bold);
			this.btnApply.Image = ((System.Drawing.Image)(resources.GetObject(EmbeddedStringTable.LookupString(37934))));
			this.btnApply.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnApply.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(48, 26);
			this.btnApply.Text = EmbeddedStringTable.LookupString(44024);
			this.btnApply.ToolTipText = EmbeddedStringTable.LookupString(44019);
			this.btnApply.CheckedChanged += new System.EventHandler(this.btnApply_CheckedChanged);
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			this.btnApply.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAll_ContextMenu_MouseDown);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(602, 48);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.toolStripEx1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(614, 76);
			this.Name = "MainForm";
			this.Text = EmbeddedStringTable.LookupString(33631);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MainForm_HelpRequested);
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.toolStripEx1.ResumeLayout(false);
			this.toolStripEx1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
