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
        private void userControl1_UserControl_Load(object sender, System.EventArgs e)
        {            
            // Every value is read first and then written back below. This refreshes the stored
            // settings before LoadItemList runs.
            string AttributeValue = GetAttributeValue<string>(rr);
            string AttributeValue2 = GetAttributeValue<string>(rq);
            string AttributeValue3 = GetAttributeValue<string>(rp);
            string AttributeValue4 = GetAttributeValue<string>(ro);
            string AttributeValue5 = GetAttributeValue<string>(rn);
            string AttributeValue6 = GetAttributeValue<string>(tu);
            string AttributeValue7 = GetAttributeValue<string>(rs);
            string AttributeValue8 = GetAttributeValue<string>(tv);
            string AttributeValue9 = GetAttributeValue<string>(rm);
            string AttributeValue10 = GetAttributeValue<string>(tt);
            string AttributeValue11 = GetAttributeValue<string>(rl);
            string AttributeValue12 = GetAttributeValue<string>(tr);
            string AttributeValue13 = GetAttributeValue<string>(rk);
            string AttributeValue14 = GetAttributeValue<string>(uq);
            string AttributeValue15 = GetAttributeValue<string>(rj);
            string AttributeValue16 = GetAttributeValue<string>(ri);
            string AttributeValue17 = GetAttributeValue<string>(rh);
            string AttributeValue18 = GetAttributeValue<string>(rg);
            string AttributeValue19 = GetAttributeValue<string>(tx);
            string AttributeValue20 = GetAttributeValue<string>(tz);
            string AttributeValue21 = GetAttributeValue<string>(ty);
            string AttributeValue22 = GetAttributeValue<string>(tw);
            string AttributeValue23 = GetAttributeValue<string>(ua);
            string AttributeValue24 = GetAttributeValue<string>(ts);
            string AttributeValue25 = GetAttributeValue<string>(ur);
            string AttributeValue26 = GetAttributeValue<string>(us);

            SetAttributeValue(rr, AttributeValue);
            SetAttributeValue(rq, AttributeValue2);
            SetAttributeValue(rp, AttributeValue3);
            SetAttributeValue(ro, AttributeValue4);
            SetAttributeValue(rn, AttributeValue5);
            SetAttributeValue(tu, AttributeValue6);
            SetAttributeValue(rs, AttributeValue7);
            SetAttributeValue(tv, AttributeValue8);
            SetAttributeValue(rm, AttributeValue9);
            SetAttributeValue(tt, AttributeValue10);
            SetAttributeValue(rl, AttributeValue11);
            SetAttributeValue(tr, AttributeValue12);
            SetAttributeValue(rk, AttributeValue13);
            SetAttributeValue(uq, AttributeValue14);
            SetAttributeValue(rj, AttributeValue15);
            SetAttributeValue(ri, AttributeValue16);
            SetAttributeValue(rh, AttributeValue17);
            SetAttributeValue(rg, AttributeValue18);
            SetAttributeValue(tx, AttributeValue19);
            SetAttributeValue(tz, AttributeValue20);
            SetAttributeValue(ty, AttributeValue21);
            SetAttributeValue(tw, AttributeValue22);
            SetAttributeValue(ua, AttributeValue23);
            SetAttributeValue(ts, AttributeValue24);
            SetAttributeValue(ur, AttributeValue25);
            SetAttributeValue(us, AttributeValue26);

            LoadItemList();

            if (!ug.Checked)
            {
                // Called directly with null sender and args, so the handler must not rely on them.
                ToggleFaceAreas(null, null);
            }
        }

        private void userControl1_spread(object sender, System.EventArgs e)
        {
            int i = 0;
            foreach (ListItem item in oe)
            {
                // Renumbers each item's rightPosition to its index in oe. Only items whose
                // position changed get their text reset.
                if (item.rightPosition != i)
                {
                    item.rightPosition = i;

                    SetItemText(item);
                }

                i++;
            }
        }

        private void userControl1_extension_UserControl_Load()
        {
            List<string> S = new List<string>();

            string BaseOutputPath = "";
            string OutputPath2 = "";
            string OutputPath3 = "";

            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_SUPPORT_OUTPUT_BOLT_FOLDER", ref BaseOutputPath);
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_SUPPORT_OUTPUT_WELD_FOLDER", ref OutputPath2);
            Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_SUPPORT_OUTPUT_MODEL_FOLDER", ref OutputPath3);

            // The model's attributes folder comes first. Each advanced option may hold several
            // folders separated by ';', and each becomes its own entry.
            S.Add(nw.GetInfo().ModelPath + "\\attributes");
            S.AddRange(BaseOutputPath.Split(new char[] { ';' }));
            S.AddRange(OutputPath2.Split(new char[] { ';' }));
            S.AddRange(OutputPath3.Split(new char[] { ';' }));

            uu.Items.Clear();
            uu.Items.AddRange(User_super_extension_spot_files_get(S).ToArray());
            ut.Items.Clear();
            ut.Items.AddRange(User_super_extension_spot_files_get(S).ToArray());

            // Runs after both lists are filled, so the default entry can be selected in each.
            User_super_extension_combodefaults();
        }

        private List<string> User_super_extension_spot_files_get(List<string> User_paths)
        {
            List<string> L = new List<string>();
            List<string> SS = new List<string>();

            // mList is the caller's own list, so the sort and removals below change the argument.
            // The second call at 117 therefore gets S already sorted and deduplicated, and returns
            // the same names.
            List<string> mList = User_paths;
            mList.Sort();

            int x = 0;
            int y = 0;

            for (x = 0; x < mList.Count; x++)
            {
                y = x + 1;

                if (y == mList.Count)
                {
                    y = 0;
                }

                // After sorting, equal entries are adjacent. The last entry wraps round to compare
                // with the first. x != y keeps a single-entry list intact. Removing at x keeps the
                // later copy, and x-- rechecks the shifted slot.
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
                    // A missing or invalid folder makes GetFiles throw. The empty catch skips that
                    // folder and keeps the names found so far.
                    SS.AddRange(Directory.GetFiles(a));

                    foreach (string aa in SS)
                    {
                        List<string> SSS = new List<string>(aa.Split(new char[] { '\\' }));
                        // A path ending in a backslash gives an empty last part and is ignored.
                        if (SSS.Count > 0 && SSS[SSS.Count - 1] != "")
                        {
                            List<string> SSSS = new List<string>(SSS[SSS.Count - 1].Split(new char[] { '.' }));

                            // Only names with exactly one dot count. "base.ext" splits to two
                            // parts and adds "base". "a.b.ext" splits to three parts and is
                            // skipped. The extension is compared in upper case, so its case does
                            // not matter.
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
                // Names found here may repeat those found in the loop. The sort and dedup below
                // collapse them.
                SS.AddRange(Directory.GetFiles(nt.TeklaModel.GetInfo().ModelPath + "\\attributes"));

                foreach (string dd in SS)
                {
                    List<string> SSS = new List<string>(dd.Split(new char[] { '\\' }));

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

            // Sorts, then removes duplicates with the same wrap-round pass as above, so each name
            // is listed once.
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

        private void User_super_extension_combodefaults()
        {
            try
            {
                uu.SelectedItem = StringTable.aey(34531);
                ut.SelectedItem = StringTable.aey(34531);
            }
            catch
            {
            }
        }

        private void User_super_extension_button_append_CheckedChanged(object sender, System.EventArgs e)
        {
            // uu is editable only while uh is checked.
            uu.Enabled = uh.Checked;
        }

        private void User_super_name_and_attr_name_check_comboboxes(object sender, System.EventArgs e)
        {
            // uw is disabled only when both ut and uu show this same entry. Any other combination
            // enables it.
            if (ut.Text == StringTable.aey(34531) && uu.Text == StringTable.aey(34531))
            {
                uw.Enabled = false;
            }
            else
            {
                uw.Enabled = true;
            }
        }

        private void User_launched_special_type_changed(object sender, System.EventArgs e)
        {
            // Same rule as the other combo handler. Keep the two in step.
            if (ut.Text == StringTable.aey(34531) && uu.Text == StringTable.aey(34531))
            {
                uw.Enabled = false;
            }
            else
            {
                uw.Enabled = true;
            }
        }

        private void User_extension_selection_changed(object sender, System.EventArgs e)
        {
            oi = uw.SelectedIndex;
        }

        protected override void Dispose(bool disposing)
        {
            // oj is released only on an explicit Dispose, and only if it was created.
            if (disposing && oj != null)
            {
                oj.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
