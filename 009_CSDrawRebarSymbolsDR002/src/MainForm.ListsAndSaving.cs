/*
 * Fills the form's combo boxes from fixed option arrays and from attribute file names returned by
 * tsManager, loads localization and help, and copies the symbol settings from the controls into
 * symbolOptions. The populate methods append items, so the item order in each combo sets what its
 * SelectedIndex means when the save methods read it later. SaveSymbolSettings handles four
 * settings slots and SaveExtendedSymbolSettings handles eight. Both write the low slots of the
 * same symbolOptions arrays, so whichever runs last decides those values. Each save step can stop
 * with a warning and return false, and anything written before that point stays in symbolOptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;

using Tekla.Structures.Model.UI;
using Tekla.Structures.Drawing;
using T3D = Tekla.Structures.Geometry3d;
using pelnovel;

namespace CS_Draw_Rebar_Symbols_DR002
{
    public partial class MainForm : Tekla.Structures.Dialog.ApplicationFormBase
    {
        private void PopulateSymbolOptionCombos()
        {
            // All twelve combos receive the same unitOptions items. The save methods later cast
            // their SelectedIndex to MySymbol.SymbolDirectionOptions, so item n of unitOptions
            // stands for enum value n.
            ComboBox[] comboboxes = new ComboBox[] { dimensionCombo2, dimensionCombo1, dimensionCombo4, dimensionCombo3,
                                                     noteCombo8, noteCombo7, noteCombo6, noteCombo5,
                                                     textCombo21, textCombo20, textCombo19, textCombo18 };

            foreach (ComboBox combobox in comboboxes)
            {
                // AddRange appends rather than replaces, so calling this method a second time
                // would list every option twice.
                combobox.Items.AddRange(unitOptions);
            }
        }

        private void PopulateRebarAttributeLists()
        {
            // Both name lists come from tsManager, keyed by resource string ids, and are then
            // sorted and reordered in place.
            List<string> rebarAttrFiles = tsManager.GetAttributeFilesNames(ResourceStrings.wj(21660));
		    List<string> meshAttrFiles = tsManager.GetAttributeFilesNames(ResourceStrings.wj(21654));

		    // These are the same list objects, not copies, so the sorting and inserting below also
		    // changes rebarAttrFiles and meshAttrFiles.
		    List<string> List4Rebars = rebarAttrFiles;
		    List<string> List4Meshes = meshAttrFiles;

		    List4Rebars.Sort();
		    List4Meshes.Sort();

		    // After sorting, the entry named by wj(21647) is moved to the front if it is present.
		    // Remove takes out only its first occurrence.
		    if (List4Rebars.Contains(ResourceStrings.wj(21647)))
		    {
			    List4Rebars.Remove(ResourceStrings.wj(21647));
			    List4Rebars.Insert(0, ResourceStrings.wj(21647));
		    }

		    if (List4Meshes.Contains(ResourceStrings.wj(21647)))
		    {
			    List4Meshes.Remove(ResourceStrings.wj(21647));
			    List4Meshes.Insert(0, ResourceStrings.wj(21647));
		    }

		    // A blank entry always goes first, ahead of the moved entry. For example, a sorted
		    // list [a, b, K], with K the wj(21647) name, ends as ['', K, a, b].
		    List4Rebars.Insert(0, "");
		    List4Meshes.Insert(0, "");

            string[] rebarItems = List4Rebars.ToArray();
            string[] meshItems = List4Meshes.ToArray();

            // All twelve combos share one items array. textCombo45 to 42 feed
            // RebarsAttributeFiles[0..3] in SaveSymbolSettings, and the other eight feed
            // RebarsAttributeFiles[0..7] in SaveExtendedSymbolSettings.
            ComboBox[] rebarComboboxes = new ComboBox[]{textCombo45, textCombo44, textCombo43, textCombo42, textCombo55, textCombo54,
                                                        textCombo53, textCombo52, textCombo51, textCombo50, textCombo57, textCombo56};

            // textCombo49 to 46 feed MeshesAttributeFiles[0..3] in SaveSymbolSettings, and
            // textCombo65 to 58 feed MeshesAttributeFiles[0..7] in SaveExtendedSymbolSettings.
            ComboBox[] meshComboboxes = new ComboBox[]{textCombo49, textCombo48, textCombo47, textCombo46, textCombo65, textCombo64,
                                                       textCombo63, textCombo62, textCombo61, textCombo60, textCombo59, textCombo58};

		    foreach (ComboBox combobox in rebarComboboxes)
		    {
                combobox.Items.AddRange(rebarItems);
		    }

		    foreach (ComboBox combobox in meshComboboxes)
		    {
                combobox.Items.AddRange(meshItems);
		    }
        }

        private void PopulateSingleAttributeList()
        {
		    List<string> partAttrFiles = tsManager.GetAttributeFilesNames(ResourceStrings.wj(21638));

		    // This is the same list object as partAttrFiles, so it is sorted and changed in place.
		    List<string> LOI4Parts = partAttrFiles;

		    LOI4Parts.Sort();

		    if (LOI4Parts.Contains(ResourceStrings.wj(21647)))
		    {
			    LOI4Parts.Remove(ResourceStrings.wj(21647));
			    LOI4Parts.Insert(0, ResourceStrings.wj(21647));
		    }

            // Unlike the rebar and mesh lists, this list gets a blank only when no names came
            // back. A non-empty list therefore offers no blank choice.
            if (LOI4Parts.Count == 0)
		    {
			    LOI4Parts.Add("");
		    }

            string[] partItems = LOI4Parts.ToArray();

            // Both combos are filled from the same array of names.
            textCombo68.Items.AddRange(partItems);
            settingsCombo1.Items.AddRange(partItems);
        }

        private void PopulateSymbolList()
        {
		    // ResetEmptySelections later gives settingsCombo2 value 0 if no alignment item is
		    // selected.
		    settingsCombo2.Items.AddRange(alignmentOptions);
    	}

        private void PopulateMeshAttributeCombos()
        {
    		List<string> labelAttrFiles = tsManager.GetAttributeFilesNames(ResourceStrings.wj(21633));

		    // This is the same list object as labelAttrFiles, and it gets the same front-move and
		    // empty-list rules as the part list.
		    List<string> LOI4Labels = labelAttrFiles;

		    LOI4Labels.Sort();

		    if (LOI4Labels.Contains(ResourceStrings.wj(21647)))
		    {
			    LOI4Labels.Remove(ResourceStrings.wj(21647));
			    LOI4Labels.Insert(0, ResourceStrings.wj(21647));
		    }

		    if (LOI4Labels.Count == 0)
		    {
			    LOI4Labels.Add("");
		    }

            string[] labelItems = LOI4Labels.ToArray();

            // All eight combos receive the same array of label names.
            ComboBox[] comboboxes = new ComboBox[] { comboTextA, comboTextC, comboTextF, comboTextG, comboTextB, comboTextD,
                                                     comboTextE, comboTextH };

		    foreach (ComboBox combobox in comboboxes)
		    {
                combobox.Items.AddRange(labelItems);
		    }        
        }

        private void PopulateDefaultItemCombos()
        {
            // These four combos get sizeOptions, appended after any items already present.
            ComboBox[] comboboxes = new ComboBox[] { dimensionCombo8, dimensionCombo7, dimensionCombo6, dimensionCombo5 };

		    foreach (ComboBox combobox in comboboxes)
		    {
                combobox.Items.AddRange(sizeOptions);
		    }        
       }

        private void PopulateAltItemCombos()
        {
            // These four combos get spacingOptions, appended after any items already present.
            ComboBox[] comboboxes = new ComboBox[] { noteCombo4, noteCombo3, noteCombo2, noteCombo1 };

		    foreach (ComboBox combobox in comboboxes)
		    {
                combobox.Items.AddRange(spacingOptions);
		    }        
        }

        private void LoadLocalization()
        {
		    // Any exception in the steps below is swallowed, so a failure leaves the form with
		    // whatever text it already had instead of stopping it from opening.
		    try {
                Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);

                Localization = new global::Tekla.Structures.Dialog.Localization();

                // The direct cast throws if the setting does not hold a string, and the empty
                // catch below absorbs that.
                Localization.Language = (string)Tekla.Structures.Datatype.Settings.GetValue(ResourceStrings.wj(21691));

                string datex_path = string.Empty;
    			
                // datex_path is filled through ref, and the language folder is built as a
                // subfolder of it.
                Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(ResourceStrings.wj(21682), ref datex_path);

                string language_dir = Path.Combine(datex_path, ResourceStrings.wj(21670));
                string language_core = Path.Combine(language_dir, ResourceStrings.wj(21591));
                string language_app = Path.Combine(language_dir, ResourceStrings.wj(21621));

                // Each language file is loaded only if it exists, and the core file is loaded
                // before the application file.
                if (File.Exists(language_core))
                {
                    Localization.LoadFile(language_core);
                }

                if (File.Exists(language_app))
                {
                    Localization.LoadFile(language_app);
                }

                // The texts loaded above are applied to this form's controls.
                Localization.Localize(this);
            }
            catch
            {
            }
        }

        private void ConfigureHelp()
        {
    		// tsEnvDir is passed by ref to every lookup below. Each candidate path is built from
    		// the directory the latest lookup left in it.
    		string tsEnvDir = string.Empty;

	    	pelnovel.Misc.GetTeklaAdvancedOption(ResourceStrings.wj(21533), ref tsEnvDir);

		    string pluginHelpFileName = Path.Combine(tsEnvDir, ResourceStrings.wj(21520));

		    // The second candidate is tried only when the first help file is missing.
		    if (! File.Exists(pluginHelpFileName))
		    {
                pelnovel.Misc.GetTeklaAdvancedOption(ResourceStrings.wj(21507), ref tsEnvDir);

                pluginHelpFileName = Path.Combine(tsEnvDir, ResourceStrings.wj(21520));
            }

		    // The third candidate puts the help file one folder deeper, under the wj(21541)
		    // subfolder.
		    if (! File.Exists(pluginHelpFileName))
		    {
                pelnovel.Misc.GetTeklaAdvancedOption(ResourceStrings.wj(21548), ref tsEnvDir);

                pluginHelpFileName = Path.Combine(tsEnvDir, ResourceStrings.wj(21541));
                pluginHelpFileName = Path.Combine(pluginHelpFileName, ResourceStrings.wj(21520));
            }

		    // If none of the three paths exists, helpProvider is left untouched.
		    if (File.Exists(pluginHelpFileName))
		    {
			    helpProvider.HelpNamespace = pluginHelpFileName;

			    helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);

			    helpProvider.SetHelpKeyword(this, ResourceStrings.wj(19416));

			    helpProvider.SetShowHelp(this, true);
		    }
        }

        private void SetTransparentImage()
        {
            try
            {
                // The as cast yields null when the current image is not a Bitmap.
                Bitmap bmp_ = previewPictureBox.Image as Bitmap;

                if (bmp_ != null)
                {
                    // The colour of the top-left pixel is taken as the background, and every pixel
                    // of that colour becomes transparent.
                    bmp_.MakeTransparent(bmp_.GetPixel(0, 0));
                }

                previewPictureBox.Image = (Image)bmp_;

                previewPictureBox.Visible = true;
            }
            catch
            {
                // Any exception hides the preview and drops its image.
                previewPictureBox.Visible = false;
                previewPictureBox.Image = null;
            }
        }

        private void ResetEmptySelections()
        {
            // Each combo below is checked on its own. Those whose SelectedIndex is -1 are passed
            // to SetAttributeValue with 0, and combos that already have a selection keep it.
            if (textCombo17.SelectedIndex == -1)
            {
                SetAttributeValue(textCombo17, 0);
            }

            if (applyOptionsComboBox.SelectedIndex == -1)
            {
                SetAttributeValue(applyOptionsComboBox, 0);
            }

            if (settingsCombo2.SelectedIndex == -1)
            {
                SetAttributeValue(settingsCombo2, 0);
            }

            if (settingsCombo3.SelectedIndex == -1)
            {
                SetAttributeValue(settingsCombo3, 0);
            }

            if (settingsCombo4.SelectedIndex == -1)
            {
                SetAttributeValue(settingsCombo4, 0);
            }

            if (settingsCombo6.SelectedIndex == -1)
            {
                SetAttributeValue(settingsCombo6, 0);
            }

            if (settingsCombo5.SelectedIndex == -1)
            {
                SetAttributeValue(settingsCombo5, 0);
            }
        }

        public void ShowMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // The form is the dialog owner, and its title is reused as the caption.
            MessageBox.Show(this, text, this.Text, buttons, icon);
        }

        private void ExitApplicationSafely()
        {
            lock (syncLock)
            {
                // Application.Exit runs while holding syncLock, so it waits until any other holder
                // of that lock releases it.
                Application.Exit();
            }
        }

        private bool IsNumericList(string text)
        {
		    // Accepts only digits and plain spaces: '1 12  3' passes, while '1,2', '-4' or a tab
		    // fails. char.IsDigit also accepts non-ASCII decimal digits, which Int32.TryParse does
		    // not parse, so ParseIntegerList drops them.
		    for (int i = 0; i < text.Length; i++)
		    {
			    if (! char.IsDigit(text, i))
			    {
				    char c = text[i];

				    if (! c.Equals(' '))
				    {
					    return false;
				    }
			    }
		    }

		    // An empty or all-space string returns true.
		    return true;
        }

        private List<int> ParseIntegerList(string text)
        {
		    List<int> values = new List<int>();

            text = text.Trim();

		    string delimStr = " ";
		    char[] delimiter = delimStr.ToCharArray();

		    // Splitting on single spaces leaves empty entries where spaces repeat, so '4  10'
		    // gives ['4', '', '10']. The check below skips the empty ones.
		    string[] split = text.Split(delimiter);

		    foreach (string entry in split)
		    {
			    if (entry != "")
			    {
				    int i = 0;

				    // NumberStyles.Integer with a null provider uses the current culture. Entries
				    // TryParse rejects, such as 99999999999, which exceeds Int32.MaxValue, are
				    // dropped without notice, so '4 10 99999999999' yields [4, 10].
				    if (Int32.TryParse(entry, NumberStyles.Integer, (IFormatProvider)null, out i))
				    {
					    values.Add(i);
				    }
			    }
		    }

		    return values;
        }

        private bool AddRebarClassesFromText(string text, int settingsIndex, List<MyBaseObject.RebarClassInfo> rclasses)
        {
		    // Text with any character other than a digit or space adds nothing to rclasses. Empty
		    // text passes and also adds nothing.
		    if (! IsNumericList(text))
		    {
			    return false;
		    }

            List<int> values = ParseIntegerList(text);

		    // Duplicates are kept, so '5 5' adds two entries for class 5 with the same
		    // settingsIndex.
		    foreach (int i in values)
		    {
			    MyBaseObject.RebarClassInfo classInfo = new MyBaseObject.RebarClassInfo();

			    classInfo.SettingsIndex = settingsIndex;
			    classInfo.RebarClass = i;

			    rclasses.Add(classInfo);
		    }

            return true;
        }

        private bool ValidateSymbolHeight(double height)
        {
		    // Heights below 1.0 are rejected with a warning: 0.5 fails and 1.0 passes.
		    // double.CompareTo orders NaN below every number, so NaN fails too.
		    int comparison = height.CompareTo(1.0);

		    if (comparison < 0)
		    {
			    ShowMessageBox(Localization.GetText(ResourceStrings.wj(19342)), MessageBoxButtons.OK, MessageBoxIcon.Warning);

			    return false;
		    }

		    return true;
        }

        private bool SaveSymbolSettings()
        {
		    // The &= operator does not short-circuit, so all four text boxes are parsed even after
		    // one fails. Boxes that pass have already appended to symbolOptions.RebarClasses when
		    // the warning returns false, and that list is appended to here, never cleared.
		    bool bRsp = true;

            // The text box order sets the settings index: offsetTextBox4 is slot 0 and
            // offsetTextBox1 is slot 3.
            bRsp &= AddRebarClassesFromText(offsetTextBox4.Text, 0, symbolOptions.RebarClasses); // rebar !
            bRsp &= AddRebarClassesFromText(offsetTextBox3.Text, 1, symbolOptions.RebarClasses); // rebar !
            bRsp &= AddRebarClassesFromText(offsetTextBox2.Text, 2, symbolOptions.RebarClasses); // rebar !
            bRsp &= AddRebarClassesFromText(offsetTextBox1.Text, 3, symbolOptions.RebarClasses); // rebar !

            if (! bRsp)
		    {
			    string coastr = Localization.GetText(ResourceStrings.wj(19292));

			    ShowMessageBox(coastr, MessageBoxButtons.OK, MessageBoxIcon.Warning);

			    return false;
		    }

		    // Symbol files, indexes, colours, heights, positions, rotations and directions are
		    // copied only for the two create options that produce symbols. In any other mode these
		    // symbolOptions arrays keep their earlier values.
		    if ((symbolOptions.SymbolCreateOptions == MySymbol.SymbolCreateOptionsEnum.OnlySymbols_NoRealShape) ||
                (symbolOptions.SymbolCreateOptions == MySymbol.SymbolCreateOptionsEnum.Symbols_RealShape))
		    {
                symbolOptions.SymbolFiles[0] = positionCombo4.Text;
                symbolOptions.SymbolFiles[1] = positionCombo3.Text;
                symbolOptions.SymbolFiles[2] = positionCombo2.Text;
                symbolOptions.SymbolFiles[3] = positionCombo1.Text;                

                // int.TryParse writes 0 into the target slot when the combo text is not an
                // integer, so non-numeric text stores 0 rather than keeping the old index.
                int.TryParse(layerCombo.Text, NumberStyles.Integer, (IFormatProvider)null, out symbolOptions.SymbolIndexes[0]);
                int.TryParse(symbolLibraryCombo.Text, NumberStyles.Integer, (IFormatProvider)null, out symbolOptions.SymbolIndexes[1]);
                int.TryParse(symbolColorCombo.Text, NumberStyles.Integer, (IFormatProvider)null, out symbolOptions.SymbolIndexes[2]);
                int.TryParse(symbolSizeCombo.Text, NumberStyles.Integer, (IFormatProvider)null, out symbolOptions.SymbolIndexes[3]);                

			    // Each SelectedIndex picks a name from PresetData.DRAW_LINE_TYPES. That name is
			    // looked up among the DrawingColors member names, and the matching enum value is
			    // stored in the same slot of SymbolColors.
			    int[] LtIndexes = new int[]{spacingCombo4.SelectedIndex, spacingCombo3.SelectedIndex, spacingCombo2.SelectedIndex, 
                                            spacingCombo1.SelectedIndex};

                Array DrwngClrEnm =  Enum.GetValues(typeof(DrawingColors));
                string[] DrwngClrEnmStrs = Enum.GetNames(typeof(DrawingColors));

			    for (int i = 0; i < LtIndexes.Length; i++)
			    {
	                // Names are matched by exact, case-sensitive string equality.
	                int idx = Array.FindIndex(DrwngClrEnmStrs, value => (value == PresetData.DRAW_LINE_TYPES[LtIndexes[i]]));     

		            if (Enum.IsDefined(typeof(DrawingColors), (DrawingColors)DrwngClrEnm.GetValue(idx)))
			        {
				        symbolOptions.SymbolColors[i] = (DrawingColors)DrwngClrEnm.GetValue(idx);
			        }
                }

                double[] symbolHeight_Vals = new double[]{GetAttributeValue<double>(textBox11), GetAttributeValue<double>(textBox10),
                                                          GetAttributeValue<double>(textBox9), GetAttributeValue<double>(textBox12)  };

			    for (int i = 0; i < symbolHeight_Vals.Length; i++)
			    {
				    // A height is read only for slots that already have a rebar class, which is
				    // why the classes are added first. A value equal to pelnovel.Constants.DEF
				    // leaves the stored height unchanged.
				    if (symbolOptions.ContainsRebarClassWithGivenSettingsIndex(i))
				    {
					    if (! pelnovel.Compare.EQ(symbolHeight_Vals[i], pelnovel.Constants.DEF))
					    {
                            if (! ValidateSymbolHeight(symbolHeight_Vals[i]))
						    {
							    // Returning here leaves the heights of earlier slots already
							    // written.
							    return false;
						    }

						    symbolOptions.SymbolHeights[i] = symbolHeight_Vals[i];
					    }
				    }
			    }

			    // SelectedIndex is cast straight to the enum, so item n of each combo means enum
			    // value n. -1, or any index without an enum member, falls back to the
			    // centre-middle position.
			    int[] SymPosis = new int[] {symbolStyleCombo.SelectedIndex, lineTypeCombo.SelectedIndex, rotationCombo.SelectedIndex,
									        symbolTypeCombo.SelectedIndex};

			    for (int i = 0; i < SymPosis.Length; i++)
			    {
				    if (Enum.IsDefined(typeof(MySymbol.SymbolPositionOptions), (MySymbol.SymbolPositionOptions)SymPosis[i]))
				    {
					    symbolOptions.SymbolPositions[i] = (MySymbol.SymbolPositionOptions)SymPosis[i];
				    }
				    else
				    {
					    symbolOptions.SymbolPositions[i] = MySymbol.SymbolPositionOptions.SYM_POS_CENTRE_MIDDLE; // DEFAULT
				    }
			    }

                // Position n in offsetCombo4 to 1 reads rotationAngles[n], so the combo items and
                // the angle array have to stay in the same order.
                symbolOptions.SymbolRotations[0] = rotationAngles[offsetCombo4.SelectedIndex];
                symbolOptions.SymbolRotations[1] = rotationAngles[offsetCombo3.SelectedIndex];
                symbolOptions.SymbolRotations[2] = rotationAngles[offsetCombo2.SelectedIndex];
                symbolOptions.SymbolRotations[3] = rotationAngles[offsetCombo1.SelectedIndex];                

			    // These four combos are filled from unitOptions in PopulateSymbolOptionCombos. An
			    // index that is not a defined direction falls back to up-right.
			    int[] SymDirecs = new int[] {dimensionCombo2.SelectedIndex, dimensionCombo1.SelectedIndex, dimensionCombo4.SelectedIndex,
									        dimensionCombo3.SelectedIndex};

			    for (int i = 0; i < SymDirecs.Length; i++)
			    {
				    if (Enum.IsDefined(typeof(MySymbol.SymbolDirectionOptions), (MySymbol.SymbolDirectionOptions)SymDirecs[i]))
				    {
					    symbolOptions.SymbolDirections[i] = (MySymbol.SymbolDirectionOptions)SymDirecs[i];
				    }
				    else
				    {
					    symbolOptions.SymbolDirections[i] = MySymbol.SymbolDirectionOptions.SYM_DIR_UP_RIGHT; // DEFAULT
				    }
			    }
		    }

            // Attribute file names are stored in every create mode. Choosing the blank first item
            // stores an empty string.
            symbolOptions.RebarsAttributeFiles[0] = textCombo45.Text;
            symbolOptions.RebarsAttributeFiles[1] = textCombo44.Text;
            symbolOptions.RebarsAttributeFiles[2] = textCombo43.Text;
            symbolOptions.RebarsAttributeFiles[3] = textCombo42.Text;            
            symbolOptions.MeshesAttributeFiles[0] = textCombo49.Text;
            symbolOptions.MeshesAttributeFiles[1] = textCombo48.Text;
            symbolOptions.MeshesAttributeFiles[2] = textCombo47.Text;
            symbolOptions.MeshesAttributeFiles[3] = textCombo46.Text;            
            
            return true;
        }

        /// <summary>
        /// Works like SaveSymbolSettings over eight slots, but first reads a layer thickness for
        /// each slot. It writes the same symbolOptions arrays, so it overwrites slots 0 to 3 of any
        /// earlier save.
        /// </summary>
        private bool SaveExtendedSymbolSettings()
        {   
            double[] rebarLayerThicknessVals = new double[]{GetAttributeValue<double>(noteTextBox4), GetAttributeValue<double>(noteTextBox3),
                                                            GetAttributeValue<double>(noteTextBox2), GetAttributeValue<double>(noteTextBox1),
                                                            GetAttributeValue<double>(textBox8), GetAttributeValue<double>(textBox7),
                                                            GetAttributeValue<double>(textBox6), GetAttributeValue<double>(textBox5) };

            for (int i = 0; i < rebarLayerThicknessVals.Length; i++)
            {
                // A value equal to pelnovel.Constants.DEF is skipped and keeps the stored
                // thickness. Any other value below 0.0001, negatives included, stops the save with
                // a warning: 0.00005 fails, while 0.5 is stored.
                if (! pelnovel.Compare.EQ(rebarLayerThicknessVals[i], pelnovel.Constants.DEF))
                {
                    if (rebarLayerThicknessVals[i] < 0.0001)
                    {
                        string text = Localization.GetText(ResourceStrings.wj(19304));

        			    ShowMessageBox(text, MessageBoxButtons.OK, MessageBoxIcon.Warning);

	    		        // Returning here leaves thicknesses of earlier slots already written and
	    		        // the symbol settings below untouched.
	    		        return false;
        			}

		    	    symbolOptions.RebarLayers[i] = rebarLayerThicknessVals[i];
			    }
            }

          	if ((symbolOptions.SymbolCreateOptions == MySymbol.SymbolCreateOptionsEnum.OnlySymbols_NoRealShape) ||
                (symbolOptions.SymbolCreateOptions == MySymbol.SymbolCreateOptionsEnum.Symbols_RealShape))
		    {
                symbolOptions.SymbolFiles[0] = textCombo8.Text;
                symbolOptions.SymbolFiles[1] = textCombo7.Text;
                symbolOptions.SymbolFiles[2] = textCombo6.Text;
                symbolOptions.SymbolFiles[3] = textCombo5.Text;                
                symbolOptions.SymbolFiles[4] = textCombo33.Text;
                symbolOptions.SymbolFiles[5] = textCombo32.Text;
                symbolOptions.SymbolFiles[6] = textCombo31.Text;
                symbolOptions.SymbolFiles[7] = textCombo30.Text;

                // As above, text that is not an integer stores 0 in that slot.
                int.TryParse(textCombo16.Text, NumberStyles.Integer, (IFormatProvider)null, out symbolOptions.SymbolIndexes[0]);
                int.TryParse(textCombo14.Text, NumberStyles.Integer, (IFormatProvider)null, out symbolOptions.SymbolIndexes[1]);
                int.TryParse(textCombo12.Text, NumberStyles.Integer, (IFormatProvider)null, out symbolOptions.SymbolIndexes[2]);
                int.TryParse(textCombo10.Text, NumberStyles.Integer, (IFormatProvider)null, out symbolOptions.SymbolIndexes[3]); 
                int.TryParse(textCombo41.Text, NumberStyles.Integer, (IFormatProvider)null, out symbolOptions.SymbolIndexes[4]);
                int.TryParse(textCombo39.Text, NumberStyles.Integer, (IFormatProvider)null, out symbolOptions.SymbolIndexes[5]); 
                int.TryParse(textCombo37.Text, NumberStyles.Integer, (IFormatProvider)null, out symbolOptions.SymbolIndexes[6]); 
                int.TryParse(textCombo35.Text, NumberStyles.Integer, (IFormatProvider)null, out symbolOptions.SymbolIndexes[7]);

			    // noteCombo12 to 9 give the colours for slots 0 to 3, and textCombo25 to 22 give
			    // them for slots 4 to 7, using the same line-type name lookup.
			    int[] LtIndexes = new int[]{noteCombo12.SelectedIndex, noteCombo11.SelectedIndex, noteCombo10.SelectedIndex, noteCombo9.SelectedIndex,
                                            textCombo25.SelectedIndex, textCombo24.SelectedIndex, textCombo23.SelectedIndex, textCombo22.SelectedIndex};

                Array DrwngClrEnm =  Enum.GetValues(typeof(DrawingColors));
                string[] DrwngClrEnmStrs = Enum.GetNames(typeof(DrawingColors));

			    for (int i = 0; i < LtIndexes.Length; i++)
			    {
	                int idx = Array.FindIndex(DrwngClrEnmStrs, value => (value == PresetData.DRAW_LINE_TYPES[LtIndexes[i]]));                    

		            if (Enum.IsDefined(typeof(DrawingColors), (DrawingColors)DrwngClrEnm.GetValue(idx)))
			        {
				        symbolOptions.SymbolColors[i] = (DrawingColors)DrwngClrEnm.GetValue(idx);
			        }
			    }

                double[] symbolHeight_Vals = new double[]{GetAttributeValue<double>(textBox20), GetAttributeValue<double>(textBox19),
                                                          GetAttributeValue<double>(textBox18), GetAttributeValue<double>(textBox17),
                                                          GetAttributeValue<double>(textBox16), GetAttributeValue<double>(textBox15),
                                                          GetAttributeValue<double>(textBox14), GetAttributeValue<double>(textBox13)  };

			    for (int i = 0; i < symbolHeight_Vals.Length; i++)
			    {
				    // Here a slot is gated by layer thickness, not by rebar class. The check uses
				    // RebarLayers after the loop above, which for a slot left at DEF is whatever
				    // value symbolOptions already held.
				    if (symbolOptions.RebarLayers[i] >= 0.0001)
				    {
                        if (! pelnovel.Compare.EQ(symbolHeight_Vals[i], pelnovel.Constants.DEF))
					    {
                            if (! ValidateSymbolHeight(symbolHeight_Vals[i]))
						    {
							    return false;
						    }

						    symbolOptions.SymbolHeights[i] = symbolHeight_Vals[i];
					    }
				    }
			    }

			    // Each SelectedIndex is cast straight to the position enum, with the same
			    // centre-middle fallback for undefined values.
			    int[] SymPosis = new int[] {textCombo15.SelectedIndex, textCombo13.SelectedIndex, textCombo11.SelectedIndex,
									        textCombo9.SelectedIndex, textCombo40.SelectedIndex, textCombo38.SelectedIndex,
                                            textCombo36.SelectedIndex, textCombo34.SelectedIndex};

			    for (int i = 0; i < SymPosis.Length; i++)
			    {
				    if (Enum.IsDefined(typeof(MySymbol.SymbolPositionOptions), (MySymbol.SymbolPositionOptions)SymPosis[i]))
				    {
					    symbolOptions.SymbolPositions[i] = (MySymbol.SymbolPositionOptions)SymPosis[i];
				    }
				    else
				    {
					    symbolOptions.SymbolPositions[i] = MySymbol.SymbolPositionOptions.SYM_POS_CENTRE_MIDDLE; // DEFAULT
				    }
			    }

                // Position n in each combo reads rotationAngles[n]. Slots 4 to 7 come from
                // textCombo29 to 26.
                symbolOptions.SymbolRotations[0] = rotationAngles[textCombo4.SelectedIndex];
                symbolOptions.SymbolRotations[1] = rotationAngles[textCombo3.SelectedIndex];
                symbolOptions.SymbolRotations[2] = rotationAngles[textCombo2.SelectedIndex];
                symbolOptions.SymbolRotations[3] = rotationAngles[textCombo1.SelectedIndex];                
                symbolOptions.SymbolRotations[4] = rotationAngles[textCombo29.SelectedIndex];
                symbolOptions.SymbolRotations[5] = rotationAngles[textCombo28.SelectedIndex];
                symbolOptions.SymbolRotations[6] = rotationAngles[textCombo27.SelectedIndex];
                symbolOptions.SymbolRotations[7] = rotationAngles[textCombo26.SelectedIndex];

			    // noteCombo8 to 5 and textCombo21 to 18 are filled from unitOptions in
			    // PopulateSymbolOptionCombos, so the item order there sets the direction enum
			    // value.
			    int[] SymDirecs = new int[] {noteCombo8.SelectedIndex, noteCombo7.SelectedIndex, noteCombo6.SelectedIndex,
									        noteCombo5.SelectedIndex, textCombo21.SelectedIndex, textCombo20.SelectedIndex,
                                            textCombo19.SelectedIndex, textCombo18.SelectedIndex};

			    for (int i = 0; i < SymDirecs.Length; i++)
			    {
				    if (Enum.IsDefined(typeof(MySymbol.SymbolDirectionOptions), (MySymbol.SymbolDirectionOptions)SymDirecs[i]))
				    {
					    symbolOptions.SymbolDirections[i] = (MySymbol.SymbolDirectionOptions)SymDirecs[i];
				    }
				    else
				    {
					    symbolOptions.SymbolDirections[i] = MySymbol.SymbolDirectionOptions.SYM_DIR_UP_RIGHT; // DEFAULT
				    }
			    }
            }

            // The eight rebar combos and eight mesh combos filled in PopulateRebarAttributeLists
            // are stored in every create mode.
            symbolOptions.RebarsAttributeFiles[0] = textCombo55.Text;
            symbolOptions.RebarsAttributeFiles[1] = textCombo54.Text;
            symbolOptions.RebarsAttributeFiles[2] = textCombo53.Text;
            symbolOptions.RebarsAttributeFiles[3] = textCombo52.Text;            
            symbolOptions.RebarsAttributeFiles[4] = textCombo51.Text;
            symbolOptions.RebarsAttributeFiles[5] = textCombo50.Text;
            symbolOptions.RebarsAttributeFiles[6] = textCombo57.Text;
            symbolOptions.RebarsAttributeFiles[7] = textCombo56.Text;            
            symbolOptions.MeshesAttributeFiles[0] = textCombo65.Text;
            symbolOptions.MeshesAttributeFiles[1] = textCombo64.Text;
            symbolOptions.MeshesAttributeFiles[2] = textCombo63.Text;
            symbolOptions.MeshesAttributeFiles[3] = textCombo62.Text;            
            symbolOptions.MeshesAttributeFiles[4] = textCombo61.Text;
            symbolOptions.MeshesAttributeFiles[5] = textCombo60.Text;
            symbolOptions.MeshesAttributeFiles[6] = textCombo59.Text;
            symbolOptions.MeshesAttributeFiles[7] = textCombo58.Text;            

            return true;
        }
    }
}
