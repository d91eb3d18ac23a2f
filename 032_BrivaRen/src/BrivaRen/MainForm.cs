/*
 * Renumbers objects in a Tekla Structures model according to options held in this form's fields.
 * It stores sequential numbers in a part user property, rewrites part and assembly prefixes and
 * start numbers, copies the assembly phase into a part property, and numbers welds within groups
 * of parts. The part operations take an index into partItems. ApplyNumber continues counting from
 * lastNumber and updates the records that AssignNumbers builds, so those records must exist first.
 * NumberWelds rebuilds weldEntries from every weld in the model, groups partItems by a part
 * property, and numbers each group's welds through helpers that only query weldEntries. Long loops
 * poll CheckCancellationPending and call UpdateProgress once per item.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Model;


namespace BrivaRen
{
	public partial class MainForm : ApplicationFormBase
	{
		private Model model;                         // Tekla Structures model
		private int lastNumber;                      // The last used number
		private int startNumber;
		private int numberStep;
		private int phaseIndex;
		private int counter;

		/// <summary>
		/// One entry per weld in the model, rebuilt on each NumberWelds call. Position is the
		/// weld's current number, Index and Total are the group values of its main and secondary
		/// part, and IsNumbered stays true until the weld has been handled.
		/// </summary>
		private List<WeldEntry> weldEntries;
		/// <summary>
		/// Parts of partItems grouped by the integer user property read in NumberWelds, each group
		/// holding its parts and their IDs.
		/// </summary>
		private List<PartGroup> partGroups;
		/// <summary>
		/// Pairs a part key (StartValue) with the number stored for it (NextValue). A NextValue of
		/// -1 marks a number that ApplyNumber cleared.
		/// </summary>
		private List<NumberRecord> numberRecords;
		private List<PartItem> partItems;
		private List<AssemblyInfo> assemblyItems;
		private List<Reinforcement> reinforcements;
		private List<int> reinforcementIds;
		private List<int> sourceIds;

		private string pendingValue;
		private string suffixText;

		private TeklaControls.TeklaSaveLoadControl saveLoadControl;

		private ProgressDialogBox progressDialog;

		private ExceptionDialogBox exceptionDialog;

		public bool m_UserClickedCancelButton;

		private DelegateShowExceptionDialog showExceptionDialog;

		private DelegateShowMessageBox showMessageHandler;

		private System.ComponentModel.BackgroundWorker worker;
		private System.ComponentModel.DoWorkEventArgs workArgs;

		private Tekla.Structures.Model.Events modelEvents;

		private AppStrings.ListOrder numberingMode;
		private bool isRunning;
		private AppStrings.PrefixAction partPrefixAction;
		private string partPrefixText;
		private AppStrings.PrefixAction assemblyPrefixAction;
		private string assemblyPrefixText;
		private AppStrings.StartNumberAction partStartAction;
		private int partStartValue;
		private AppStrings.StartNumberAction assemblyStartAction;
		private int assemblyStartValue;
		private bool applyToParts;
		private bool applyToAssemblies;
		private string phasePrefix;
		private string phaseSuffix;
		private AppStrings.ConfirmChoice weldNumberingMode;
		private AppStrings.RangeMode weldNumberingScope;
		private OptionItem firstOption;
		private OptionItem partPrefixRule;
		private OptionItem partStartNumberRule;
		private OptionItem assemblyReportRule;
		private OptionItem assemblyPrefixRule;
		private OptionItem assemblyStartNumberRule;
		private AppStrings.ObjectPropertyToSet firstObjectProperty;
		private string firstObjectPropertyValue;
		private AppStrings.UdaType partUdaType;
		private AppStrings.ObjectPropertyToSet assemblyPropertyTarget;
		private string assemblyPropertyName;
		private AppStrings.UdaType assemblyUdaType;
		private AppStrings.ObjectPropertyToSet reinforcementProperty;
		private string reinforcementUdaName;
		private AppStrings.UdaType reinforcementUdaType;
		private AppStrings.WeldPropertyToSet weldProperty;
		private string weldPropertyValue;
		private AppStrings.UdaType weldPropertyUdaType;
		private AppStrings.PositionType positionType;
		private int rebarStart;
		private int rangeFrom;
		private int rangeTo;
		private int rebarIndex;
		private string positionValue;
		private AppStrings.RebarAction rebarAction;
		private string rebarUdaName;
		private AppStrings.RebarsAction rebarsAction;
		private string rebarsUdaName;
		private string rebarsPrefix;

		private System.ComponentModel.IContainer components;
		private Button runButton;
		private ComboBox prefixTypeCombo;
		private ComboBox prefixValueCombo;
		private ComboBox startTypeCombo;
		private ComboBox startValueCombo;
		private ComboBox phaseCombo;
		private ComboBox positionCombo;
		private TextBox prefixTextBox;
		private TextBox suffixTextBox;
		private TextBox startTextBox;
		private TextBox stepTextBox;
		private TextBox separatorTextBox;
		private TextBox formatTextBox;
		private ComboBox weldModeCombo;
		private ComboBox weldScopeCombo;
		private ComboBox weldUdaCombo;
		private ComboBox weldPropertyCombo;
		private ComboBox weldValueCombo;
		private ComboBox weldSettingCombo;
		private Label prefixLabel;
		private Label prefixTypeLabel;
		private Label startLabel;
		private Label stepLabel;
		private Label separatorLabel;
		private Label formatLabel;
		private Label weldModeLabel;
		private Label weldScopeLabel;
		private Label weldUdaLabel;
		private Label weldPropertyLabel;
		private Button closeButton;
		public System.ComponentModel.BackgroundWorker backgroundWorkerUDANumbering;
		private TabControl mainTabs;
		private TabPage partTab;
		private TabPage assemblyTab;
		private TabPage weldTab;
		private TabPage rebarTab;
		private Label partNumberLabel;
		private ComboBox partNumberCombo;
		private Label partStepLabel;
		private ComboBox partStepCombo;
		private Label partFormatLabel;
		private TextBox firstCustomText;
		private ComboBox firstCombo;
		private TextBox partUdaTextBox;
		private ComboBox partPositionCombo;
		private Label partPositionLabel;
		private Label partSeparatorLabel;
		private TextBox partSeparatorTextBox;
		private ComboBox partStartCombo;
		private Label partStartLabel;
		private ComboBox fourthCombo;
		private Label partIncrementLabel;
		private TextBox fourthCustomText;
		private ComboBox partIncrementCombo;
		private Label partLabelA;
		private ComboBox partComboA;
		private Label partLabelB;
		private ComboBox partComboB;
		private Label labelC;
		private Label labelD;
		private Label labelE;
		private Label labelF;
		private Label labelG;
		private ComboBox comboH;
		private ComboBox comboI;
		private TabPage rebarTabPage;
		private PictureBox helpPicture;
		private ComboBox rebarModeCombo;
		private HelpProvider helpProvider;
		private TabPage miscTab;
		private TextBox fifthText;
		private ComboBox fifthCombo;
		private Label miscLabelA;
		private Label miscLabelB;
		private ComboBox miscComboB;
		private Label miscLabelC;
		private Label miscLabelD;
		private Label miscLabelE;
		private ComboBox miscComboC;
		private ComboBox miscComboD;
		private TextBox miscTextBoxB;
		private ComboBox eighthDetailCombo;
		private TextBox eighthDetailText;
		private ComboBox eighthCombo;
		private PictureBox miscPicture;
		private ComboBox miscComboG;
		private TextBox miscTextBoxD;
		private ComboBox miscComboH;
		private Label miscLabelF;
		private TabPage extraTab;
		private TextBox extraTextBoxA;
		private TextBox eleventhText;
		private TextBox extraTextBoxC;
		private TextBox extraTextBoxD;
		private TextBox extraTextBoxE;
		private Label extraLabelA;
		private Label extraLabelB;
		private Label extraLabelC;
		private Label extraLabelD;
		private Label extraLabelE;
		private Label extraLabelF;
		private ComboBox extraComboA;
		private Label extraLabelG;
		private Label extraLabelH;
		private Label extraLabelI;
		private Label extraLabelJ;
		private Label extraLabelK;
		private Label extraLabelL;
		private Label extraLabelM;
		private TabPage summaryTab;
		private TextBox fifteenthText;
		private ComboBox eleventhCombo;
		private Label summaryLabelA;
		private Label summaryLabelB;
		private Label summaryLabelC;
		private Label summaryLabelD;
		private Label summaryLabelE;
		private Label summaryLabelF;
		private ComboBox summaryComboB;
		private ComboBox summaryComboC;
		private ComboBox fourteenthCombo;


		// Reads the stored number of a part, 0 when missing or not numeric
		private int GetUdaNumber(Part part)
		{
			string value = "";
			int number = 0;
			if (part.GetUserProperty(EmbeddedPayloadLoader.LookupCachedString(24395), ref value))
			{
				try
				{
					// Text too large for an int overflows and also lands in the catch, giving 0.
					number = Convert.ToInt32(value);
				}
				catch (Exception)
				{
					number = 0;
				}
			}
			return number;
		}

		// Collects the stored numbers of the parts and returns the largest one
		private int AssignNumbers()
		{
			int maxNumber = 0;
			// Only these two modes are handled. Any other mode adds no records and returns 0.
			if (numberingMode == AppStrings.ListOrder.SelectedObjects)
			{
				for (int index = 0; index < partItems.Count; index++)
				{
					// On cancellation the loop stops early, and the largest number seen so far is
					// returned with only part of the records added.
					if (CheckCancellationPending())
						break;
					int number = GetUdaNumber(partItems[index].Part);
					NumberRecord record = new NumberRecord();
					// In this mode a record is keyed by the item's PartNumber. In the AllObjects
					// branch below it is keyed by the part's Identifier.ID.
					record.StartValue = partItems[index].PartNumber;
					record.NextValue = number;
					numberRecords.Add(record);
					if (number > maxNumber)
						maxNumber = number;
					UpdateProgress();
				}
			}
			else if (numberingMode == AppStrings.ListOrder.AllObjects)
			{
				List<Part> parts = GetAllParts();
				for (int index = 0; index < parts.Count; index++)
				{
					if (CheckCancellationPending())
						break;
					int number = GetUdaNumber(parts[index]);
					NumberRecord record = new NumberRecord();
					record.StartValue = parts[index].Identifier.ID;
					record.NextValue = number;
					numberRecords.Add(record);
					if (number > maxNumber)
						maxNumber = number;
					UpdateProgress();
				}
			}
			return maxNumber;
		}

		private void ApplyNumber(int index)
		{
			Part part = partItems[index].Part;
			// The user property is only acted on when it was found and equals 0 or 1. Any other
			// value, or an absent property, leaves the part untouched.
			int state = -1;
			bool found = part.GetUserProperty(EmbeddedPayloadLoader.LookupCachedString(24407), ref state);

			// State 0 removes the stored number. Setting the first matching record to -1 keeps
			// that number from counting as taken in IsNumberUsedByOther.
			if (state == 0 && found)
			{
				part.SetUserProperty(EmbeddedPayloadLoader.LookupCachedString(24395), "");
				for (int recordIndex = 0; recordIndex < numberRecords.Count; recordIndex++)
				{
					if (numberRecords[recordIndex].StartValue == partItems[index].PartNumber)
					{
						numberRecords[recordIndex].NextValue = -1;
						return;
					}
				}
				return;
			}

			// From here on the state is 1: the part should keep or receive a number.
			if (state != 1 || !found)
				return;

			int number = GetUdaNumber(part);
			// An existing number is kept when it is at least 1 and no other record holds it. For
			// example, if a part has 3 and another part's record also holds 3 while lastNumber is
			// 7, the part is given 8.
			if (number >= 1 && !IsNumberUsedByOther(part, number))
				return;

			// Increments before writing, so numbering continues one past the highest number
			// already in use.
			lastNumber++;
			part.SetUserProperty(EmbeddedPayloadLoader.LookupCachedString(24395), Convert.ToString(lastNumber, 10));
			// Only the first record with this key is updated. When no record matches, the number
			// is still written to the part but later IsNumberUsedByOther checks cannot see it.
			for (int recordIndex = 0; recordIndex < numberRecords.Count; recordIndex++)
			{
				if (numberRecords[recordIndex].StartValue == partItems[index].PartNumber)
				{
					numberRecords[recordIndex].NextValue = lastNumber;
					return;
				}
			}
		}

		/// <summary>
		/// Reports a clash when any record other than the part's own holds the number. "Own" means
		/// a record whose StartValue equals the part's Identifier.ID.
		/// </summary>
		private bool IsNumberUsedByOther(Part part, int number)
		{
			for (int index = 0; index < numberRecords.Count; index++)
			{
				if (numberRecords[index].NextValue == number && part.Identifier.ID != numberRecords[index].StartValue)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Builds the phase decoration in front of text. For example, with separator "_-" the
		/// delimiter is "-"; phase 3, text "P" and the bracket matching key 20510 then give
		/// "(3)-P".
		/// </summary>
		private void FormatWithPhase(ref string text, int phase, int mode, string bracket, string separator)
		{
			StringBuilder builder = new StringBuilder(40);
			string delimiter;
			// Only the last character of the separator is used. A separator equal to the key-20483
			// string adds no delimiter.
			if (separator == EmbeddedPayloadLoader.LookupCachedString(20483))
				delimiter = "";
			else
				delimiter = separator.Substring(separator.Length - 1, 1);

			// When mode is not 1, or bracket matches none of the four strings, the builder stays
			// empty and text becomes an empty string.
			if (mode == 1)
			{
				if (bracket == EmbeddedPayloadLoader.LookupCachedString(20483))
				{
					builder.Append(phase);
					builder.Append(delimiter);
					builder.Append(text);
				}
				else if (bracket == EmbeddedPayloadLoader.LookupCachedString(20510))
				{
					builder.Append('(');
					builder.Append(phase);
					builder.Append(')');
					builder.Append(delimiter);
					builder.Append(text);
				}
				else if (bracket == EmbeddedPayloadLoader.LookupCachedString(20504))
				{
					builder.Append('[');
					builder.Append(phase);
					builder.Append(']');
					builder.Append(delimiter);
					builder.Append(text);
				}
				else if (bracket == EmbeddedPayloadLoader.LookupCachedString(20498))
				{
					builder.Append('{');
					builder.Append(phase);
					builder.Append('}');
					builder.Append(delimiter);
					builder.Append(text);
				}
			}
			text = builder.ToString();
		}

		/// <summary>
		/// Applies the chosen prefix action to the part number prefix of the item at index, taking
		/// the phase from the part itself, or from its assembly for AddPhaseMainPart.
		/// </summary>
		private void UpdatePartPrefix(int index)
		{
			Part part = partItems[index].Part;
			string prefix = part.PartNumber.Prefix;
			Phase phase;

			if (partPrefixAction == AppStrings.PrefixAction.ReplaceWithPhase)
			{
				part.GetPhase(out phase);
				// When the prefix holds none of the Delimiters, LastIndexOfAny returns -1 and
				// Remove(0, 0) keeps the whole prefix. Otherwise everything up to and including
				// the last delimiter is dropped.
				int position = prefix.LastIndexOfAny(Delimiters);
				prefix = prefix.Remove(0, position + 1);
				FormatWithPhase(ref prefix, phase.PhaseNumber, 1, phasePrefix, phaseSuffix);
			}
			else if (partPrefixAction == AppStrings.PrefixAction.AddPhase)
			{
				part.GetPhase(out phase);
				FormatWithPhase(ref prefix, phase.PhaseNumber, 1, phasePrefix, phaseSuffix);
			}
			else if (partPrefixAction == AppStrings.PrefixAction.AddText && partPrefixText.Length != 0)
			{
				StringBuilder builder = new StringBuilder(40);
				builder.Append(partPrefixText);
				builder.Append(prefix);
				prefix = builder.ToString();
			}
			else if (partPrefixAction == AppStrings.PrefixAction.MakeEqualToText && partPrefixText.Length != 0)
			{
				prefix = partPrefixText;
			}
			else if (partPrefixAction == AppStrings.PrefixAction.CleanUp)
			{
				int position = prefix.LastIndexOfAny(Delimiters);
				prefix = prefix.Remove(0, position + 1);
			}
			else if (partPrefixAction == AppStrings.PrefixAction.AddPhaseMainPart)
			{
				part.GetAssembly().GetPhase(out phase);
				FormatWithPhase(ref prefix, phase.PhaseNumber, 1, phasePrefix, phaseSuffix);
			}

			// The prefix is written back and the item marked as assigned even when no branch
			// changed it.
			part.PartNumber.Prefix = prefix;
			partItems[index].IsAssigned = true;
		}

		/// <summary>
		/// Works like UpdatePartPrefix but on the assembly number prefix. It has no
		/// AddPhaseMainPart branch, so that action leaves the assembly prefix unchanged.
		/// </summary>
		private void UpdateAssemblyPrefix(int index)
		{
			Part part = partItems[index].Part;
			string prefix = part.AssemblyNumber.Prefix;
			Phase phase;

			if (assemblyPrefixAction == AppStrings.PrefixAction.ReplaceWithPhase)
			{
				part.GetPhase(out phase);
				int position = prefix.LastIndexOfAny(Delimiters);
				prefix = prefix.Remove(0, position + 1);
				FormatWithPhase(ref prefix, phase.PhaseNumber, 1, phasePrefix, phaseSuffix);
			}
			else if (assemblyPrefixAction == AppStrings.PrefixAction.AddPhase)
			{
				part.GetPhase(out phase);
				FormatWithPhase(ref prefix, phase.PhaseNumber, 1, phasePrefix, phaseSuffix);
			}
			else if (assemblyPrefixAction == AppStrings.PrefixAction.AddText && assemblyPrefixText.Length != 0)
			{
				StringBuilder builder = new StringBuilder(40);
				builder.Append(assemblyPrefixText);
				builder.Append(prefix);
				prefix = builder.ToString();
			}
			else if (assemblyPrefixAction == AppStrings.PrefixAction.MakeEqualToText && assemblyPrefixText.Length != 0)
			{
				prefix = assemblyPrefixText;
			}
			else if (assemblyPrefixAction == AppStrings.PrefixAction.CleanUp)
			{
				int position = prefix.LastIndexOfAny(Delimiters);
				prefix = prefix.Remove(0, position + 1);
			}

			part.AssemblyNumber.Prefix = prefix;
			partItems[index].IsAssigned = true;
		}

		/// <summary>
		/// Adjusts part and assembly start numbers independently. For example, a part start of 1
		/// with AddValue 100 becomes 101, while MakeEqualTo 100 gives 100. Any other action keeps
		/// the current value.
		/// </summary>
		private void UpdateStartNumbers(int index)
		{
			Part part = partItems[index].Part;
			int partStart = part.PartNumber.StartNumber;
			int assemblyStart = part.AssemblyNumber.StartNumber;

			if (partStartAction == AppStrings.StartNumberAction.AddValue)
				partStart += partStartValue;
			else if (partStartAction == AppStrings.StartNumberAction.MakeEqualTo)
				partStart = partStartValue;

			if (assemblyStartAction == AppStrings.StartNumberAction.AddValue)
				assemblyStart += assemblyStartValue;
			else if (assemblyStartAction == AppStrings.StartNumberAction.MakeEqualTo)
				assemblyStart = assemblyStartValue;

			part.PartNumber.StartNumber = partStart;
			part.AssemblyNumber.StartNumber = assemblyStart;
			partItems[index].IsAssigned = true;
		}

		private void SetPhaseUda(int index)
		{
			Phase phase;
			partItems[index].Part.GetAssembly().GetPhase(out phase);
			// The invariant culture keeps the phase number free of locale-specific formatting
			// before it is stored as text.
			string phaseText = phase.PhaseNumber.ToString(CultureInfo.InvariantCulture);
			partItems[index].Part.SetUserProperty(EmbeddedPayloadLoader.LookupCachedString(24429), phaseText);
		}

		// Returns the first number from the given start on that no weld of the group uses yet
		private int FindNextFreeNumber(int groupValue, int start)
		{
			// Candidates run from start to one past the group's highest number, so a gap or that
			// next number is always found when start is within range. For example, positions 1, 2
			// and 4 with start 1 give 3. When start exceeds the highest number plus one, the loop
			// does not run and 1 is returned.
			int result = 1;
			int maxNumber = GetMaxNumber(groupValue);
			for (int candidate = start; candidate < maxNumber + 2; candidate++)
			{
				bool isFree = true;
				for (int index = 0; index < weldEntries.Count; index++)
				{
					WeldEntry entry = weldEntries[index];
					// In MainPart mode a weld belongs to the group through its main part's value
					// (Index). In SecondaryPart mode it belongs through its secondary part's value
					// (Total).
					if (weldNumberingMode == AppStrings.ConfirmChoice.MainPart && entry.Index == groupValue)
					{
						if (candidate != entry.Position)
							continue;
						isFree = false;
						break;
					}
					if (weldNumberingMode == AppStrings.ConfirmChoice.SecondaryPart && entry.Total == groupValue && candidate == entry.Position)
					{
						isFree = false;
						break;
					}
				}
				if (isFree)
				{
					result = candidate;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns false only when another weld of the same group already holds the number. A
		/// weld's own entry never blocks it, so an existing number can be kept.
		/// </summary>
		private bool IsNumberAvailable(int number, int weldId, int groupValue)
		{
			for (int index = 0; index < weldEntries.Count; index++)
			{
				WeldEntry entry = weldEntries[index];
				if (weldNumberingMode == AppStrings.ConfirmChoice.MainPart && entry.Index == groupValue)
				{
					if (number == entry.Position && weldId != entry.WeldId)
						return false;
					continue;
				}
				if (weldNumberingMode == AppStrings.ConfirmChoice.SecondaryPart && entry.Total == groupValue && number == entry.Position && weldId != entry.WeldId)
					return false;
			}
			return true;
		}

		/// <summary>
		/// True when the weld has an entry that is still unhandled (IsNumbered) and belongs to the
		/// group under the current mode. NumberWelds uses this to skip welds it has already
		/// numbered.
		/// </summary>
		private bool ContainsWeldForNumber(int weldId, int groupValue)
		{
			WeldIdFilter filter = new WeldIdFilter();
			filter.WeldId = weldId;
			int index = weldEntries.FindIndex(new Predicate<WeldEntry>(filter.Matches));
			if (index == -1)
				return false;
			if (!weldEntries[index].IsNumbered)
				return false;
			if (weldNumberingMode == AppStrings.ConfirmChoice.MainPart && weldEntries[index].Index == groupValue)
				return true;
			if (weldNumberingMode == AppStrings.ConfirmChoice.SecondaryPart && weldEntries[index].Total == groupValue)
				return true;
			return false;
		}

		/// <summary>
		/// Gives the highest Position among the group's entries, or 0 when the group has none. This
		/// bounds the search in FindNextFreeNumber.
		/// </summary>
		private int GetMaxNumber(int groupValue)
		{
			int maxNumber = 0;
			for (int index = 0; index < weldEntries.Count; index++)
			{
				WeldEntry entry = weldEntries[index];
				if (weldNumberingMode == AppStrings.ConfirmChoice.MainPart && entry.Index == groupValue)
				{
					if (entry.Position > maxNumber)
						maxNumber = entry.Position;
				}
				else if (weldNumberingMode == AppStrings.ConfirmChoice.SecondaryPart && entry.Total == groupValue && entry.Position > maxNumber)
				{
					maxNumber = entry.Position;
				}
			}
			return maxNumber;
		}

		/// <summary>
		/// Runs in three passes. First it records every weld in the model with its current number
		/// and group values. Next it groups partItems by the same part property. Finally, for each
		/// group, it optionally clears the existing numbers and then numbers the welds reached
		/// through the group's parts. Cancellation returns at once and leaves the welds already
		/// modified as they are.
		/// </summary>
		private void NumberWelds()
		{
			weldEntries = new List<WeldEntry>();
			Type[] types = new Type[2];
			types[0] = typeof(Weld);
			types[1] = typeof(PolygonWeld);

			// The search covers the whole model rather than just partItems, so clashes with welds
			// outside the selection are still seen.
			ModelObjectEnumerator enumerator = model.GetModelObjectSelector().GetAllObjectsWithType(types);
			while (enumerator.MoveNext())
			{
				if (CheckCancellationPending())
					return;
				BaseWeld weld = enumerator.Current as BaseWeld;
				if (weld != null)
				{
					Part mainPart = weld.MainObject as Part;
					Part secondaryPart = weld.SecondaryObject as Part;

					int mainValue = 0;
					// Negative property values are clamped to 0, so a part with no or negative
					// value falls into group 0.
					mainPart.GetUserProperty(EmbeddedPayloadLoader.LookupCachedString(24418), ref mainValue);
					if (mainValue < 0)
						mainValue = 0;

					int secondaryValue = 0;
					secondaryPart.GetUserProperty(EmbeddedPayloadLoader.LookupCachedString(24418), ref secondaryValue);
					if (secondaryValue < 0)
						secondaryValue = 0;

					string numberText = "";
					weld.GetUserProperty(EmbeddedPayloadLoader.LookupCachedString(24438), ref numberText);
					int number;
					// TryParse sets number to 0 when the text is empty or not an integer, so such
					// welds count as unnumbered.
					int.TryParse(numberText, NumberStyles.Integer, null, out number);

					WeldEntry entry = new WeldEntry();
					entry.Weld = weld;
					entry.WeldId = weld.Identifier.ID;
					entry.Position = number < 0 ? 0 : number;
					entry.Index = mainValue;
					entry.Total = secondaryValue;
					entry.IsNumbered = true;
					weldEntries.Add(entry);
				}
				UpdateProgress();
			}

			partGroups = new List<PartGroup>();
			for (int index = 0; index < partItems.Count; index++)
			{
				PartIdFilter filter = new PartIdFilter();
				if (CheckCancellationPending())
					return;
				Part part = partItems[index].Part;
				filter.PartId = 0;
				// The property is read straight into the filter's field, which FindIndex then uses
				// through Matches to locate an existing group.
				part.GetUserProperty(EmbeddedPayloadLoader.LookupCachedString(24418), ref filter.PartId);
				if (filter.PartId < 0)
					filter.PartId = 0;

				int groupIndex = partGroups.FindIndex(new Predicate<PartGroup>(filter.Matches));
				if (groupIndex == -1)
				{
					PartGroup group = new PartGroup();
					group.PartId = filter.PartId;
					List<int> partIds = new List<int>();
					partIds.Add(part.Identifier.ID);
					group.PartIds = partIds;
					List<Part> parts = new List<Part>();
					parts.Add(part);
					group.Parts = parts;
					partGroups.Add(group);
				}
				else
				{
					partGroups[groupIndex].PartIds.Add(part.Identifier.ID);
					partGroups[groupIndex].Parts.Add(part);
				}
				UpdateProgress();
			}

			for (int groupIndex = 0; groupIndex < partGroups.Count; groupIndex++)
			{
				PartGroup group = partGroups[groupIndex];
				// Restarts per group, so each group's new numbers are searched from 1.
				int lastAssigned = 0;

				// With Renumber, every weld of the group loses its stored number and reference
				// text and has its Position reset to 0. This forces the assignment pass below to
				// give fresh numbers.
				if (weldNumberingScope == AppStrings.RangeMode.Renumber)
				{
					for (int partIndex = 0; partIndex < group.Parts.Count; partIndex++)
					{
						if (CheckCancellationPending())
							return;
						UpdateProgress();
						ModelObjectEnumerator welds = group.Parts[partIndex].GetWelds();
						while (welds.MoveNext())
						{
							ExistingWeldFilter filter = new ExistingWeldFilter();
							filter.Weld = welds.Current as BaseWeld;
							if (filter.Weld == null)
								continue;
							int entryIndex = weldEntries.FindIndex(new Predicate<WeldEntry>(filter.Matches));
							if (entryIndex == -1)
								continue;
							if ((weldNumberingMode == AppStrings.ConfirmChoice.MainPart && weldEntries[entryIndex].Index == group.PartId)
								|| (weldNumberingMode == AppStrings.ConfirmChoice.SecondaryPart && weldEntries[entryIndex].Total == group.PartId))
							{
								filter.Weld.SetUserProperty(EmbeddedPayloadLoader.LookupCachedString(24438), "");
								filter.Weld.ReferenceText = "";
								filter.Weld.Modify();
								weldEntries[entryIndex].Position = 0;
							}
						}
					}
				}

				for (int partIndex = 0; partIndex < group.Parts.Count; partIndex++)
				{
					if (CheckCancellationPending())
						return;
					UpdateProgress();
					ModelObjectEnumerator welds = group.Parts[partIndex].GetWelds();
					while (welds.MoveNext())
					{
						TargetWeldFilter filter = new TargetWeldFilter();
						filter.Weld = welds.Current as BaseWeld;
						// Welds shared by several parts of a group are reached more than once.
						// Once IsNumbered has been set to false they fail ContainsWeldForNumber
						// and are skipped.
						if (filter.Weld == null || !ContainsWeldForNumber(filter.Weld.Identifier.ID, group.PartId))
							continue;

						int entryIndex = weldEntries.FindIndex(new Predicate<WeldEntry>(filter.Matches));
						// A positive number that no other weld of the group holds is kept and only
						// copied into the reference text.
						if (entryIndex != -1 && weldEntries[entryIndex].Position >= 1
							&& IsNumberAvailable(weldEntries[entryIndex].Position, filter.Weld.Identifier.ID, group.PartId))
						{
							filter.Weld.ReferenceText = weldEntries[entryIndex].Position.ToString();
							filter.Weld.Modify();
							weldEntries[entryIndex].IsNumbered = false;
						}
						else
						{
							// Searching from lastAssigned + 1 fills gaps in ascending order. For
							// example, with existing numbers 1 and 3, the first two new welds get
							// 2 and 4.
							int number = FindNextFreeNumber(group.PartId, lastAssigned + 1);
							lastAssigned = number;
							filter.Weld.SetUserProperty(EmbeddedPayloadLoader.LookupCachedString(24438), number.ToString());
							filter.Weld.ReferenceText = number.ToString();
							filter.Weld.Modify();
							// Updating the entry makes the new number visible to later
							// IsNumberAvailable and FindNextFreeNumber calls in the same group.
							if (entryIndex != -1)
							{
								weldEntries[entryIndex].Position = number;
								weldEntries[entryIndex].IsNumbered = false;
							}
						}
					}
				}
			}
		}
	}
}
