/*
 * Wires this plugin form's catalog controls: buttons open the Tekla profile or material picker
 * seeded with a field's current value and write the choice back, and combo-box handlers switch
 * related controls' visibility and enabled state. Catalog-name lists are rebuilt by reading the
 * material, filter and form catalog directory advanced options, scanning those folders plus one
 * folder under the model path for .ttmp files, and loading the sorted, de-duplicated names into
 * extraComboD. The full reload runs from the refresh timer or reloadCatalog, while text changes
 * only re-scan the saved pathList and keep the current choice.
 */
using Tekla.Structures.Model;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using pelnovel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CS_Unfold_surface_Net_m021
{
    public partial class CSUnfoldsurfaceNetm021Form : PluginFormBase
    {
        #region Methods

        //-----------material--------------
        private void button_Click_material_0(object sender, EventArgs e)
        {
            {
                // The field's current profile seeds the dialog, and whatever GetProfile returns is
                // written straight back to the same attribute.
                string catalog_beam = GetAttributeValue<string>(cuttingTextJ);
                //ダイアログを開いて値を取得する
                ProfileDialogBeam pdb_t = new ProfileDialogBeam();
                catalog_beam = pdb_t.GetProfile(catalog_beam);
                SetAttributeValue(cuttingTextJ, catalog_beam);
            }
        }

        /// <summary>
        /// Same round trip as the previous button, using the beam profile dialog for the extraTextK
        /// field.
        /// </summary>
        private void button_Click_material_1(object sender, EventArgs e)
        {
            {
                string catalog_plate = GetAttributeValue<string>(extraTextK);
                //ダイアログを開いて値を取得する
                ProfileDialogBeam pdp_t = new ProfileDialogBeam();
                catalog_plate = pdp_t.GetProfile(catalog_plate);
                SetAttributeValue(extraTextK, catalog_plate);
            }
        }

        //-------material-----

        private void button_Click_material_2(object sender, EventArgs e)
        {
            {
                // Material picker round trip for extraTextH: the stored value seeds the dialog and
                // the result replaces it.
                string catalog_material = GetAttributeValue<string>(extraTextH);
                //ダイアログを開いて値を取得する
                MaterialDialog pdp_t = new MaterialDialog();
                catalog_material = pdp_t.GetMaterial(catalog_material);
                SetAttributeValue(extraTextH, catalog_material);
            }
        }

        /// <summary>
        /// Material picker round trip for cuttingTextG.
        /// </summary>
        private void button_Click_material_reinforce_flange_0_0(object sender, EventArgs e)
        {
            {
                string catalog_material = GetAttributeValue<string>(cuttingTextG);
                //ダイアログを開いて値を取得する
                MaterialDialog pdp_t = new MaterialDialog();
                catalog_material = pdp_t.GetMaterial(catalog_material);
                SetAttributeValue(cuttingTextG, catalog_material);
            }
        }

        //-----
        private void comboBox_type_of_blank_SelectedIndexChanged(object sender, EventArgs e)
        {
            // CheckBox_enable
            bool c = (cuttingComboB.SelectedIndex != 0);

            //---------------------------------------------
            bool d = (cuttingComboB.SelectedIndex == 2);

            // For example, index 2 gives c and d both true: cuttingCheckN and cuttingTextK are
            // shown, cuttingCheckM, cuttingTextJ and cuttingButtonC are hidden, and the G, D, F
            // and C controls are disabled. Index 0 disables everything listed, including all of
            // extraGroupA.
            CheckBox c_Reinforce_web_0 = cuttingCheckM;
            c_Reinforce_web_0.Visible = !d;
            cuttingCheckN.Visible = d;
            cuttingTextJ.Visible = !d;
            cuttingTextK.Visible = d;
            cuttingButtonC.Visible = !d;

            cuttingCheckM.Enabled = c;
            cuttingCheckN.Enabled = c;
            cuttingTextJ.Enabled = c;
            cuttingTextK.Enabled = c;
            cuttingButtonC.Enabled = c;
            cuttingCheckL.Enabled = c;
            cuttingCheckG.Enabled = c && (!d);
            cuttingTextI.Enabled = c;
            cuttingTextD.Enabled = c && (!d);
            cuttingCheckK.Enabled = c;
            cuttingCheckF.Enabled = c && (!d);
            cuttingTextH.Enabled = c;
            cuttingTextC.Enabled = c && (!d);

            cuttingCheckJ.Enabled = c;
            cuttingTextG.Enabled = c;
            cuttingButtonB.Enabled = c;
            cuttingCheckI.Enabled = c;
            cuttingTextF.Enabled = c;
            cuttingCheckH.Enabled = c;
            cuttingTextE.Enabled = c;

            extraCheckP.Enabled = c;
            extraComboC.Enabled = c;

            //-----------------------
            SetControlsEnabled(extraGroupA.Controls, c, new Control[0]);
        }

        /// <summary>
        /// The group's controls are enabled only when index 1 is chosen.
        /// </summary>
        private void comboBox_group_enable_SelectedIndexChanged(object sender, EventArgs e)
        {
            Control.ControlCollection controls = extraGroupB.Controls;
            bool enable = (extraComboA.SelectedIndex == 1);
            // The selector itself and extraCheckL are passed as exclusions, so the user can still
            // switch the group back on.
            Control[] exclude = new Control[] { extraComboA, extraCheckL };
            SetControlsEnabled(controls, enable, exclude);
        }

        //-------------
        private void button_Click_file_picking_approximate_0(object sender, EventArgs e)
        {
            // Material picker round trip for surfaceTextC.
            string qq = GetAttributeValue<string>(surfaceTextC);
            MaterialDialog m_dialog = new MaterialDialog();
            qq = m_dialog.GetMaterial(qq);
            SetAttributeValue(surfaceTextC, qq);
        }

        private void onTextChanged(object sender, System.EventArgs e)
        {
            // Passes false, so the directory list in pathList is reused rather than re-read from
            // the advanced options.
            reloadMaterialAndProfileAutomatically(false);
        }

        private void reloadMaterialAndProfileAutomatically(bool firstTime)
        {
            //一回目は、カタログの参照先を取得してから、自身の属性値をComboBoxに同期する
            if (firstTime)
            {
                string filter = "";
                // Each option may hold several folders separated by semicolons. Every piece goes
                // into pathList, including empty pieces from unset options.
                Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_MATERIAL_CATALOG_FILTER", ref filter);

                string material_db_path = "";
                Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_MATERIAL_CATALOG_DIR", ref material_db_path);

                string path = "";
                Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_FORM_CATALOG_DIR", ref path);

                pathList.Clear();
                pathList.AddRange(filter.Split(';'));
                pathList.AddRange(material_db_path.Split(';'));
                pathList.AddRange(path.Split(';'));

                extraComboD.Items.Clear();
                extraComboD.Items.AddRange(Get_directory_filder(pathList).ToArray());
                // On the first load the selection comes from the stored extraTextO attribute, not
                // from whatever was selected before.
                Select_catlog_e();
                return;
            }

            //それ以降は、選択中の値を保持してからリロードする
            CurrentSetting = (extraComboD.SelectedItem != null) ? extraComboD.SelectedItem.ToString() : "";
            extraComboD.Items.Clear();
            extraComboD.Items.AddRange(Get_directory_filder(pathList).ToArray());
            Select_catlog_e(CurrentSetting);
        }

        private void Select_catlog_e()//自身の属性値を取得して、ComboBoxに同期して表示するための手続き.
        {
            //-----catalog_pah------------------
            //ArtCompから取得
            var temp = GetAttributeValue<string>(extraTextO);
            // The plugin's default placeholder string is treated as no selection.
            if (temp == pelnovel.Constants.DEF_STR)
            {
                temp = "";
            }
            //ComboBoxに同期
            try
            {
                extraComboD.SelectedItem = temp;
            }
            catch
            {
                // If assigning the stored name fails, the empty entry is tried instead. A second
                // failure is ignored and the combo is left as it is.
                try
                {
                    extraComboD.SelectedItem = "";
                }
                catch
                {
                }
            }
        }

        private void Select_catlog_e(string a_0)
        {
            try
            {
                extraComboD.SelectedItem = a_0;
            }
            catch
            {
                // If the kept name cannot be reselected, the selection falls back to the stored
                // attribute value.
                Select_catlog_e();
            }
        }

        /// <summary>
        /// Sorts and de-duplicates the caller's list in place, so pathList itself is changed. It
        /// then collects base names of .ttmp files from each folder and from one folder under the
        /// model path.
        /// </summary>
        private List<string> Get_directory_filder(List<string> a)//materialのパスをリストアップする手続き
        {
            List<string> material_list = new List<string>();
            List<string> x = new List<string>();

            //ダブりを排除する　みんなで使うものなのでそろえる.
            a.Sort();
            for (int i = 0; i < a.Count; i++)
            {
                // After sorting, equal entries are adjacent, and each entry is compared with the
                // next. The last entry wraps to index 0. For ["a","a"], index 0 is removed, and
                // the lone survivor is then compared with itself and kept because i equals i0.
                int i0 = i + 1;
                if (i0 == a.Count)
                {
                    i0 = 0;
                }
                if (a[i] == a[i0] && i != i0)
                {
                    a.RemoveAt(i);
                    i--;
                }
            }

            foreach (string path_man in a)//カタログの参照先
            {
                try
                {
                    // A folder that cannot be listed, such as one from an empty option entry,
                    // throws, and the catch below skips just that folder.
                    x.AddRange(Directory.GetFiles(path_man));

                    //material_reform
                    foreach (string path_file in x)
                    {
                        {
                            var d = new List<string>(path_file.Split('\\', '/'));
                            if (d.Count > 0 && d[d.Count - 1] != "")
                            {
                                var d0 = new List<string>(d[d.Count - 1].Split('.'));
                                // Only names with exactly one dot count. "steel.ttmp" or
                                // "steel.TTMP" gives "steel", but "a.b.ttmp" splits into three
                                // parts and is skipped.
                                if (d0.Count == 2 && d0[1].ToUpper() == "TTMP")
                                {
                                    material_list.Add(d0[0]);
                                }
                            }
                        }
                    }

                    // x is reused for every folder, so it is emptied to avoid re-adding the
                    // previous folder's files.
                    x.Clear();
                }
                catch
                {
                }
            }
            {
                try
                {
                    // Also scans a subfolder of the current model's path, so model-local catalogs
                    // appear alongside the configured ones.
                    x.AddRange(Directory.GetFiles(model.GetInfo().ModelPath + LocalStrings.ban(26459)));

                    //material_reform
                    foreach (string path_file in x)
                    {
                        {
                            var d = new List<string>(path_file.Split('\\', '/'));
                            if (d.Count > 0 && d[d.Count - 1] != "")
                            {
                                var d0 = new List<string>(d[d.Count - 1].Split('.'));
                                if (d0.Count == 2 && d0[1].ToUpper() == "TTMP")
                                {
                                    material_list.Add(d0[0]);
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            {
                int t;
                // Names found in several folders are merged into one entry by the same
                // sort-then-compare-neighbours pass used for the paths.
                material_list.Sort();//これはやっていい。順番に意味がないから

                for (t = 0; t < material_list.Count; t++)
                {
                    // A local index named like the form's button, holding the next position or 0
                    // at the end.
                    int cuttingButtonC = t + 1;
                    if (cuttingButtonC == material_list.Count)
                    {
                        cuttingButtonC = 0;
                    }

                    if (material_list[t] == material_list[cuttingButtonC] && t != cuttingButtonC)//ダブり対策
                    {
                        material_list.RemoveAt(t);
                        t--;
                    }
                }
            }

            //---answer-----
            return material_list;
        }

        private void comboBox_path_select_0_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With nothing selected, the as cast gives null, and that null is what gets stored in
            // extraTextO.
            string str = extraComboD.SelectedItem as string;
            SetAttributeValue(extraTextO, str);
        }

        private void timer_text_changed_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so the full reload runs once per start instead of on
            // every tick.
            refreshTimer.Stop();
            reloadMaterialAndProfileAutomatically(true);
        }

        private void reloadCatalog(object sender, EventArgs e)
        {
            // Forces a full reload, re-reading the advanced options as well as rescanning the
            // folders.
            reloadMaterialAndProfileAutomatically(true);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose call, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Methods
    }
}
