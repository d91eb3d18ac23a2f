/*
 * Code-behind for the dialog's attribute loading and saving, and for the filter combo boxes. After
 * attributes load, the handler writes 26 bound control values back to their controls, reloads the
 * item list and re-applies the face-area state. On save, the grade entries are renumbered. A
 * loader gathers folder paths from the model and three advanced options, scans them for attribute
 * file names, and fills both filter combos before selecting a default entry. The change handlers
 * keep levelCombo enabled unless both filters show that default, and record the chosen level in
 * unitIndex.
 */
using System.Collections.Generic;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using T3D = Tekla.Structures.Geometry3d;

using System.IO;
using Tekla.Structures;

namespace BranoTec
{
    public partial class Form1 : Tekla.Structures.Dialog.ApplicationFormBase
    {
        private void OnAttributesLoaded(object sender, System.EventArgs e)
        {            
            // Each bound value is read first and then written back to its own control in the same
            // order, for 26 controls in all.
            string AttributeValue = GetAttributeValue<string>(bottomBackBox);
            string AttributeValue2 = GetAttributeValue<string>(bottomMiddleBox);
            string AttributeValue3 = GetAttributeValue<string>(bottomFaceBox);
            string AttributeValue4 = GetAttributeValue<string>(sideBackBox);
            string AttributeValue5 = GetAttributeValue<string>(sideMiddleBox);
            string AttributeValue6 = GetAttributeValue<string>(footerSecondBox);
            string AttributeValue7 = GetAttributeValue<string>(endFaceBox);
            string AttributeValue8 = GetAttributeValue<string>(marginBox);
            string AttributeValue9 = GetAttributeValue<string>(sideFaceBox);
            string AttributeValue10 = GetAttributeValue<string>(footerBox);
            string AttributeValue11 = GetAttributeValue<string>(topBottomBox);
            string AttributeValue12 = GetAttributeValue<string>(headerBox);
            string AttributeValue13 = GetAttributeValue<string>(topMiddleBox);
            string AttributeValue14 = GetAttributeValue<string>(footnoteBox);
            string AttributeValue15 = GetAttributeValue<string>(topFaceBox);
            string AttributeValue16 = GetAttributeValue<string>(frontBackBox);
            string AttributeValue17 = GetAttributeValue<string>(frontMiddleBox);
            string AttributeValue18 = GetAttributeValue<string>(frontFaceBox);
            string AttributeValue19 = GetAttributeValue<string>(pageNumberBox);
            string AttributeValue20 = GetAttributeValue<string>(titleBox);
            string AttributeValue21 = GetAttributeValue<string>(pageNumberSecondBox);
            string AttributeValue22 = GetAttributeValue<string>(marginSecondBox);
            string AttributeValue23 = GetAttributeValue<string>(titleSecondBox);
            string AttributeValue24 = GetAttributeValue<string>(headerSecondBox);
            string AttributeValue25 = GetAttributeValue<string>(noteBox);
            string AttributeValue26 = GetAttributeValue<string>(remarkBox);

            SetAttributeValue(bottomBackBox, AttributeValue);
            SetAttributeValue(bottomMiddleBox, AttributeValue2);
            SetAttributeValue(bottomFaceBox, AttributeValue3);
            SetAttributeValue(sideBackBox, AttributeValue4);
            SetAttributeValue(sideMiddleBox, AttributeValue5);
            SetAttributeValue(footerSecondBox, AttributeValue6);
            SetAttributeValue(endFaceBox, AttributeValue7);
            SetAttributeValue(marginBox, AttributeValue8);
            SetAttributeValue(sideFaceBox, AttributeValue9);
            SetAttributeValue(footerBox, AttributeValue10);
            SetAttributeValue(topBottomBox, AttributeValue11);
            SetAttributeValue(headerBox, AttributeValue12);
            SetAttributeValue(topMiddleBox, AttributeValue13);
            SetAttributeValue(footnoteBox, AttributeValue14);
            SetAttributeValue(topFaceBox, AttributeValue15);
            SetAttributeValue(frontBackBox, AttributeValue16);
            SetAttributeValue(frontMiddleBox, AttributeValue17);
            SetAttributeValue(frontFaceBox, AttributeValue18);
            SetAttributeValue(pageNumberBox, AttributeValue19);
            SetAttributeValue(titleBox, AttributeValue20);
            SetAttributeValue(pageNumberSecondBox, AttributeValue21);
            SetAttributeValue(marginSecondBox, AttributeValue22);
            SetAttributeValue(titleSecondBox, AttributeValue23);
            SetAttributeValue(headerSecondBox, AttributeValue24);
            SetAttributeValue(noteBox, AttributeValue25);
            SetAttributeValue(remarkBox, AttributeValue26);

            // The item list is rebuilt only after every control value has been written back.
            LoadItemList();

            // ToggleFaceAreas is called directly with null sender and args, so it must not depend
            // on either of them.
            if (!faceAreaCheck.Checked)
            {
                ToggleFaceAreas(null, null);
            }
        }

        /// <summary>
        /// Indexes gradeEntries from zero in enumeration order. For example, positions [0, 2, 5]
        /// become [0, 1, 2], and SetItemText runs only for the second and third items.
        /// </summary>
        private void OnAttributesSaved(object sender, System.EventArgs e)
        {
            int i = 0;
            foreach (ListItem item in gradeEntries)
            {
                // Renumbers each item's rightPosition to its index in gradeEntries. Only items whose
                // position changed get their text reset.
                if (item.rightPosition != i)
                {
                    item.rightPosition = i;

                    SetItemText(item);
                }

                i++;
            }
        }

        /// <summary>
        /// Both combos get the same list of file names, and the list is built by a separate scan
        /// for each combo.
        /// </summary>
        private void userControl1_extension_UserControl_Load()
        {
            List<string> S = new List<string>();

            string BaseOutputPath = "";
            string OutputPath2 = "";
            string OutputPath3 = "";

            // Each advanced option may hold several folders separated by ';'. An unset or empty
            // option gives a single empty entry in S, which the scan skips when it fails to list.
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_SUPPORT_OUTPUT_BOLT_FOLDER", ref BaseOutputPath);
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_SUPPORT_OUTPUT_WELD_FOLDER", ref OutputPath2);
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_SUPPORT_OUTPUT_MODEL_FOLDER", ref OutputPath3);

            // The model's attributes folder comes first. The scan below also reads it again
            // through exporter, and the final duplicate pass merges the repeated names.
            S.Add(model.GetInfo().ModelPath + "\\attributes");
            S.AddRange(BaseOutputPath.Split(new char[] { ';' }));
            S.AddRange(OutputPath2.Split(new char[] { ';' }));
            S.AddRange(OutputPath3.Split(new char[] { ';' }));

            firstFilterCombo.Items.Clear();
            firstFilterCombo.Items.AddRange(User_super_extension_spot_files_get(S).ToArray());
            faceAreaCombo.Items.Clear();
            faceAreaCombo.Items.AddRange(User_super_extension_spot_files_get(S).ToArray());

            User_super_extension_combodefaults();
        }

        /// <summary>
        /// Sorts the caller's list in place and removes adjacent duplicates. It then lists the
        /// files in each folder and keeps the base name of every file named exactly "base.ext"
        /// whose upper-cased extension matches the table entry. The result is returned sorted, with
        /// no duplicates.
        /// </summary>
        private List<string> User_super_extension_spot_files_get(List<string> User_paths)
        {
            List<string> L = new List<string>();
            List<string> SS = new List<string>();

            List<string> mList = User_paths;
            mList.Sort();

            int x = 0;
            int y = 0;

            // Duplicate removal on the sorted list. If an entry equals the next one, it is removed
            // and x steps back so the same slot is checked again. For example, [a, a, b] becomes
            // [a, b]. For the last index, y wraps to 0.
            for (x = 0; x < mList.Count; x++)
            {
                y = x + 1;

                if (y == mList.Count)
                {
                    y = 0;
                }

                if (mList[x] == mList[y] && x != y)
                {
                    mList.RemoveAt(x);
                    x--;
                }
            }

            foreach (string a in mList)
            {
                try
                {
                    // A folder that is missing or cannot be listed throws, and the empty catch
                    // skips it. SS is cleared after every folder, so files are never counted
                    // twice.
                    SS.AddRange(Directory.GetFiles(a));

                    foreach (string aa in SS)
                    {
                        // The path is split on both separator styles, so only the final segment,
                        // the file name, is examined.
                        List<string> SSS = new List<string>(aa.Split(new char[] { '\\', '/' }));
                        if (SSS.Count > 0 && SSS[SSS.Count - 1] != "")
                        {
                            List<string> SSSS = new List<string>(SSS[SSS.Count - 1].Split(new char[] { '.' }));

                            // Exactly two dot-separated parts are required. A name such as
                            // "a.b.ext" splits into three parts and is skipped.
                            if (SSSS.Count == 2 && SSSS[1].ToUpper() == StringTable.aey(33579))
                            {
                                L.Add(SSSS[0]);
                            }
                        }
                    }

                    SS.Clear();
                }
                catch
                {

                }
            }

            try
            {
                // Scans the attributes folder under exporter's model path, using the same name
                // filter as above. A failure here leaves L with whatever the earlier folders
                // produced.
                SS.AddRange(Directory.GetFiles(exporter.TeklaModel.GetInfo().ModelPath + "\\attributes"));

                foreach (string dd in SS)
                {
                    List<string> SSS = new List<string>(dd.Split(new char[] { '\\', '/' }));

                    if (SSS.Count > 0 && SSS[SSS.Count - 1] != "")
                    {
                        List<string> SSSS = new List<string>(SSS[SSS.Count - 1].Split(new char[] { '.' }));

                        if (SSSS.Count == 2 && SSSS[1].ToUpper() == StringTable.aey(33579))
                        {
                            L.Add(SSSS[0]);
                        }
                    }
                }
            }
            catch
            {
            }

            // Same sort-then-remove-adjacent pass, so names found in several folders appear only
            // once.
            L.Sort();

            int z = 0;
            int zz = 0;

            for (z = 0; z < L.Count; z++)
            {
                zz = z + 1;

                if (zz == L.Count)
                {
                    zz = 0;
                }

                if (L[z] == L[zz] && z != zz)
                {
                    L.RemoveAt(z);
                    z--;
                }
            }

            return L;
        }

        /// <summary>
        /// Preselects the same table entry in both combos. Any exception is swallowed, so the
        /// defaults step never stops the load.
        /// </summary>
        private void User_super_extension_combodefaults()
        {
            try
            {
                firstFilterCombo.SelectedItem = StringTable.aey(34531);
                faceAreaCombo.SelectedItem = StringTable.aey(34531);
            }
            catch
            {
            }
        }

        private void ToggleFirstFilter(object sender, System.EventArgs e)
        {
            // firstFilterCombo is editable only while autoNumberCheck is checked.
            firstFilterCombo.Enabled = autoNumberCheck.Checked;
        }

        /// <summary>
        /// Same rule as OnFaceAreaChanged, so levelCombo stays consistent whichever combo changes
        /// first.
        /// </summary>
        private void OnFirstFilterChanged(object sender, System.EventArgs e)
        {
            // levelCombo is disabled only when both faceAreaCombo and firstFilterCombo show this same entry. Any other combination
            // enables it.
            if (faceAreaCombo.Text == StringTable.aey(34531) && firstFilterCombo.Text == StringTable.aey(34531))
            {
                levelCombo.Enabled = false;
            }
            else
            {
                levelCombo.Enabled = true;
            }
        }

        /// <summary>
        /// Mirrors OnFirstFilterChanged. Both combos must show the default entry for levelCombo to
        /// be disabled.
        /// </summary>
        private void OnFaceAreaChanged(object sender, System.EventArgs e)
        {
            if (faceAreaCombo.Text == StringTable.aey(34531) && firstFilterCombo.Text == StringTable.aey(34531))
            {
                levelCombo.Enabled = false;
            }
            else
            {
                levelCombo.Enabled = true;
            }
        }

        private void OnLevelChanged(object sender, System.EventArgs e)
        {
            // SelectedIndex is -1 when levelCombo has no selection, so unitIndex can be -1.
            unitIndex = levelCombo.SelectedIndex;
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose, and only if it was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
