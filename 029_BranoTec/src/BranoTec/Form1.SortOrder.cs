/*
 * Moves list items between an available list and a chosen list (gradeEntries, mirrored row for row
 * in profileListBox), reorders the chosen entries, and keeps eight sort-key combo boxes bound to
 * copies of allItems. Each sort-key combo pairs with an order combo: OnSortKeyChanged enables that
 * order combo, and GetSortOrder reads it as ascending or descending. Any change to allItems goes
 * through RebuildSortKeys, which saves the eight selections, rebinds the combos and reselects the
 * saved items, storing their indexes as attributes. The face-area checkbox holds the four
 * face-area items out of every list in pendingItems and puts them back later. OnLoaded fixes the
 * startup order: load, restore saved indexes, rebuild, and only then set initialized so later
 * handlers do their full work.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;

namespace BranoTec
{
    public partial class Form1 : ApplicationFormBase
    {
        #region ComponentLayout

        /// <summary>
        /// Takes the selected entry out of the chosen list, removing the same index from
        /// gradeEntries and profileListBox.Items so the two stay in step. A user-defined entry is
        /// dropped from allItems altogether and the sort keys are rebuilt. A built-in entry goes
        /// back to the available list in sorted order, and the input fields tied to its type are
        /// disabled.
        /// </summary>
        private void RemoveSelected(object sender, EventArgs e)
        {
            int itemCount = profileListBox.Items.Count;
            if (itemCount == 0)
                return;

            int selectedItemCount = profileListBox.SelectedItems.Count;
            if (selectedItemCount <= 0)
                return;

            // Edits made while the face-area check is off set changed. Because of that flag,
            // ToggleFaceAreas later returns the held face-area items to the available list instead
            // of restoring them as chosen.
            if (!faceAreaCheck.Checked)
                changed = true;

            int itemIndex = profileListBox.SelectedIndex;
            // SelectedIndex gives the first selected row, so with several rows selected only that
            // one is removed.
            ListItem listItem = (ListItem)gradeEntries[itemIndex];

            if (listItem.userDefined == true)
            {
                profileListBox.Items.RemoveAt(itemIndex);
                gradeEntries.RemoveAt(itemIndex);

                RemoveItemText(listItem);
                allItems.Remove(listItem);
                RebuildSortKeys();
            }
            else
            {
                listItem.selected = false;
                SetItemText(listItem);
                this.availableItems.Add(listItem);
                availableItems.Sort();
                this.gradeEntries.RemoveAt(itemIndex);
                profileListBox.Items.RemoveAt(itemIndex);

                // The available list box is cleared and refilled from the sorted list so that its
                // rows match availableItems index for index, which TakeItem relies on.
                availableListBox.Items.Clear();

                foreach (ListItem atribuutti in availableItems)
                    availableListBox.Items.Add(atribuutti);

                // This runs after the entry has left gradeEntries, so for a length type the length
                // field stays enabled when the other length entry is still chosen.
                SetFieldsEnabled(listItem.type, false);
            }

            // The selection stays on the same index if that row still exists, otherwise it moves
            // to the new last row. With five rows, removing index 2 selects index 2, the row that
            // moved up; removing index 4 selects index 3.
            if (profileListBox.Items.Count > 0)
            {
                if (itemIndex >= 0)
                {
                    if (itemIndex < profileListBox.Items.Count)
                        profileListBox.SelectedIndex = itemIndex;
                    else
                        profileListBox.SelectedIndex = profileListBox.Items.Count - 1;
                }
                else
                    profileListBox.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Swaps the selected chosen entry with the one above it, in both gradeEntries and the list
        /// box, and moves the selection with it. Nothing happens with fewer than two rows, with no
        /// selection, or when the top row is selected. For example, with index 3 selected, entry A
        /// at 3 and B at 2: SwapItems lowers A.rightPosition by 1 and raises B's by 1, then A is
        /// stored at 2 and B at 3, and the selection becomes 2.
        /// </summary>
        private void MoveUp(object sender, EventArgs e)
        {
            int itemCount = profileListBox.Items.Count;
            if (itemCount <= 1)
                return;

            int selectedItemCount = profileListBox.SelectedItems.Count;
            if (selectedItemCount <= 0)
                return;

            int itemIndex = profileListBox.SelectedIndex;
            if (itemIndex <= 0)
                return;

            if (!faceAreaCheck.Checked)
                changed = true;

            ListItem data1 = (ListItem)gradeEntries[profileListBox.SelectedIndex];
            ListItem data2 = (ListItem)gradeEntries[profileListBox.SelectedIndex - 1];

            // SwapItems changes the two objects in place and does not reassign the ref arguments,
            // so data1 is still the selected entry afterwards.
            SwapItems(ref data1, ref data2);

            gradeEntries[profileListBox.SelectedIndex - 1] = data1;
            gradeEntries[profileListBox.SelectedIndex] = data2;

            // profileListBox was filled with Items.Add and is not bound to gradeEntries, so its
            // rows have to be swapped separately.
            object listData = profileListBox.Items[profileListBox.SelectedIndex];
            profileListBox.Items[profileListBox.SelectedIndex] = profileListBox.Items[profileListBox.SelectedIndex - 1];
            profileListBox.Items[profileListBox.SelectedIndex - 1] = listData;

            profileListBox.Refresh();
            profileListBox.SelectedIndex -= 1;
        }




        /// <summary>
        /// This mirrors MoveUp and does nothing when the last row is selected. The arguments to
        /// SwapItems are reversed, so the entry coming up from below has its rightPosition lowered
        /// by 1, and the selected entry, which moves down, has its rightPosition raised by 1.
        /// </summary>
        private void MoveDown(object sender, EventArgs e) //Nappula, jolla järjestetään Available olevat attribuuttit NS
        {

            int itemCount = profileListBox.Items.Count;
            if (itemCount <= 1)
                return;

            int selectedItemCount = profileListBox.SelectedItems.Count;
            if (selectedItemCount <= 0)
                return;

            int itemIndex = profileListBox.SelectedIndex;
            int itemStop = profileListBox.Items.Count - 1;
            if (itemIndex >= itemStop)
                return;

            if (!faceAreaCheck.Checked)
                changed = true;

            ListItem data1 = (ListItem)gradeEntries[profileListBox.SelectedIndex];
            ListItem data2 = (ListItem)gradeEntries[profileListBox.SelectedIndex + 1];

            SwapItems(ref data2, ref data1);

            gradeEntries[profileListBox.SelectedIndex + 1] = data1;
            gradeEntries[profileListBox.SelectedIndex] = data2;

            object listData = profileListBox.Items[profileListBox.SelectedIndex];
            profileListBox.Items[profileListBox.SelectedIndex] = profileListBox.Items[profileListBox.SelectedIndex + 1];
            profileListBox.Items[profileListBox.SelectedIndex + 1] = listData;

            profileListBox.Refresh();
            profileListBox.SelectedIndex += 1;
        }


        /// <summary>
        /// Adjusts rightPosition for two neighbouring entries that are trading places: the first
        /// argument, which moves up, loses 1, and the second, which moves down, gains 1. A
        /// user-defined entry has its text removed before the change and appended again after it. A
        /// built-in entry gets SetItemText after the change. The four branches differ only in which
        /// of the two entries gets which treatment.
        /// </summary>
        private void SwapItems(ref ListItem selectedItem, ref ListItem listItemBelow)
        {
            if (selectedItem.userDefined && listItemBelow.userDefined)
            {
                ListItem switch0 = selectedItem;
                RemoveItemText(switch0);
                RemoveItemText(listItemBelow);
                listItemBelow.rightPosition = listItemBelow.rightPosition + 1;
                selectedItem.rightPosition = selectedItem.rightPosition - 1;

                AppendItemText(selectedItem);
                AppendItemText(listItemBelow);
            }
            else if (selectedItem.userDefined && !listItemBelow.userDefined)
            {
                RemoveItemText(selectedItem);
                listItemBelow.rightPosition = listItemBelow.rightPosition + 1;
                selectedItem.rightPosition = selectedItem.rightPosition - 1;
                AppendItemText(selectedItem);
                SetItemText(listItemBelow);
            }
            else if (!selectedItem.userDefined && listItemBelow.userDefined)
            {
                RemoveItemText(listItemBelow);
                listItemBelow.rightPosition = listItemBelow.rightPosition + 1;
                selectedItem.rightPosition = selectedItem.rightPosition - 1;
                AppendItemText(listItemBelow);
                SetItemText(selectedItem);
            }
            else
            {
                listItemBelow.rightPosition = listItemBelow.rightPosition + 1;
                selectedItem.rightPosition = selectedItem.rightPosition - 1;
                SetItemText(selectedItem);
                SetItemText(listItemBelow);
            }
        }





        /// <summary>
        /// Turns on or off the option controls tied to one item type as that type joins or leaves
        /// the chosen list. A type with no control listed here changes nothing.
        /// </summary>
        private void SetFieldsEnabled(ListItem.ItemType type, bool enabled)
        {
            switch (type)
            {
                case ListItem.ItemType.ANGLES_SHAPES:
                    anglesNumeric.Enabled = enabled;
                    break;
                case ListItem.ItemType.WEIGHT:
                    spacingSecondUpDown.Enabled = enabled;
                    break;
            }
            // The angle-shape and default-material options belong to the angle and material
            // columns (the names used here are not ItemType members).
            if (type == ListItem.ItemType.ANGLES_SHAPES)
            {
                coatingCombo.Enabled = enabled;
                finishCombo.Enabled = enabled;
            }
            if (type == ListItem.ItemType.MATERIAL)
                captionCombo.Enabled = enabled;
            if (type == ListItem.ItemType.CROSS_SECTION_IMAGES)
                crossSectionCombo.Enabled = enabled;
            // The two length types share lengthNumeric, so it is forced on while any length entry
            // remains in gradeEntries, whatever value enabled was passed in.
            if (type == ListItem.ItemType.LENGTH_GROSS || type == ListItem.ItemType.LENGTH_NETTO)
            {
                foreach (ListItem item in gradeEntries)
                    if (item.type == ListItem.ItemType.LENGTH_GROSS ||
                        item.type == ListItem.ItemType.LENGTH_NETTO)
                    {
                        enabled = true;
                        break;
                    }

                lengthNumeric.Enabled = enabled;
            }
            if (type == ListItem.ItemType.SURFACE)
                spacingThirdUpDown.Enabled = enabled;
        }

        private void AddClick(object sender, EventArgs e)
        {
            OnAddItemClicked(sender, e);
        }

        private void RemoveClick(object sender, EventArgs e)
        {
            RemoveSelected(sender, e);
        }

        /// <summary>
        /// detailNumeric is disabled only for the first layout entry (index 0); any other index,
        /// including -1, enables it.
        /// </summary>
        private void UpdateDetailEnabled(object sender, EventArgs e)
        {
            if (this.layoutCombo.SelectedIndex == 0)
            {
                detailNumeric.Enabled = false;
                return;
            }
            detailNumeric.Enabled = true;
        }

        #endregion

        #region MaterialCatalog Logic
        /// <summary>
        /// Each catalog handler copies the chosen material name into its text box and saves it as
        /// that control's attribute. UpdateLabelItems then reads these texts when it builds the
        /// caption choices.
        /// </summary>
        private void OnTertiaryMaterialChanged(object sender, EventArgs e)
        {
            tagBox.Text = boltCatalog.SelectedMaterial;
            SetAttributeValue(tagBox, tagBox.Text);
        }

        private void OnSecondaryMaterialChanged(object sender, EventArgs e)
        {
            commentBox.Text = concreteCatalog.SelectedMaterial;
            SetAttributeValue(commentBox, commentBox.Text);
        }


        private void OnPrimaryMaterialChanged(object sender, EventArgs e)
        {
            notesBox.Text = primaryCatalog.SelectedMaterial;
            SetAttributeValue(notesBox, notesBox.Text);
        }


        /// <summary>
        /// Runs only while the tab at index 1 is shown, and rewrites caption entries 1 to 3,
        /// leaving entry 0 as it is. Each entry is the localized summary word, then the material
        /// name from tagBox, commentBox or notesBox when that name is not empty, then the netto,
        /// gross or area word, and finally a fixed suffix from the string table. Entries 1 to 3
        /// must already exist.
        /// </summary>
        private void UpdateLabelItems(object sender, EventArgs e)
        {
            if (mainTabControl.SelectedIndex != 1)
                return;

            if (tagBox.Text != "")
                captionCombo.Items[1] = Localization.GetText("Summary") + " " + tagBox.Text + " " + Localization.GetText("Netto") + StringTable.aey(33666);
            else
                captionCombo.Items[1] = Localization.GetText("Summary") + " " + Localization.GetText("Netto") + StringTable.aey(33666);

            if (commentBox.Text != "")
                captionCombo.Items[2] = Localization.GetText("Summary") + " " + commentBox.Text + " " + Localization.GetText("Gross") + StringTable.aey(33666);
            else
                captionCombo.Items[2] = Localization.GetText("Summary") + " " + Localization.GetText("Gross") + StringTable.aey(33666);

            if (notesBox.Text != "")
                captionCombo.Items[3] = Localization.GetText("Summary") + " " + notesBox.Text + " " + Localization.GetText("Area") + StringTable.aey(33666);
            else
                captionCombo.Items[3] = Localization.GetText("Summary") + " " + Localization.GetText("Area") + StringTable.aey(33666);
        }

        #endregion

        #region ListItemLogic
        /// <summary>
        /// Rebinds the eight sort-key combos and selects in each one the index saved in its
        /// attribute, which is an index into the full allItems list as SelectSortItem stores it.
        /// Nothing happens until allItems has been loaded.
        /// </summary>
        private void RestoreSelections()
        {
            if (allItems != null)
            {
                BindComboSources();
                fontCombo.SelectedIndex = GetAttributeValue<int>(fontCombo);
                reportSecondCombo.SelectedIndex = GetAttributeValue<int>(reportSecondCombo);
                printSecondCombo.SelectedIndex = GetAttributeValue<int>(printSecondCombo);
                pageSecondCombo.SelectedIndex = GetAttributeValue<int>(pageSecondCombo);
                sheetFourthCombo.SelectedIndex = GetAttributeValue<int>(sheetFourthCombo);
                sheetSecondCombo.SelectedIndex = GetAttributeValue<int>(sheetSecondCombo);
                columnCombo.SelectedIndex = GetAttributeValue<int>(columnCombo);
                sortKey8Combo.SelectedIndex = GetAttributeValue<int>(sortKey8Combo);
            }
        }

        /// <summary>
        /// Each combo gets its own shallow ArrayList copy, so all eight hold the same ListItem
        /// objects but do not share one binding position. Assigning DataSource resets the
        /// selection, which is why RebuildSortKeys saves the selections first and reapplies them
        /// afterwards.
        /// </summary>
        private void BindComboSources()
        {
            this.fontCombo.DataSource = new ArrayList(this.allItems);
            this.reportSecondCombo.DataSource = new ArrayList(this.allItems);
            this.printSecondCombo.DataSource = new ArrayList(this.allItems);
            this.pageSecondCombo.DataSource = new ArrayList(this.allItems);
            this.sheetFourthCombo.DataSource = new ArrayList(this.allItems);
            this.sheetSecondCombo.DataSource = new ArrayList(this.allItems);
            this.columnCombo.DataSource = new ArrayList(this.allItems);
            this.sortKey8Combo.DataSource = new ArrayList(this.allItems);
        }


        /// <summary>
        /// While these handlers are detached, selection changes in the eight combos do not update
        /// the order combos or the duplicate markers.
        /// </summary>
        private void DetachSelectionHandlers()
        {
            this.fontCombo.SelectedIndexChanged -= new EventHandler(OnSortKeyChanged);
            this.reportSecondCombo.SelectedIndexChanged -= new EventHandler(OnSortKeyChanged);
            this.printSecondCombo.SelectedIndexChanged -= new EventHandler(OnSortKeyChanged);
            this.pageSecondCombo.SelectedIndexChanged -= new EventHandler(OnSortKeyChanged);
            this.sheetFourthCombo.SelectedIndexChanged -= new EventHandler(OnSortKeyChanged);
            this.sheetSecondCombo.SelectedIndexChanged -= new EventHandler(OnSortKeyChanged);
            this.columnCombo.SelectedIndexChanged -= new EventHandler(OnSortKeyChanged);

            this.sortKey8Combo.SelectedIndexChanged -= new EventHandler(OnSortKeyChanged);
        }


        /// <summary>
        /// Each call adds one more subscription per combo, so calling this twice without a detach
        /// in between runs OnSortKeyChanged twice for each change.
        /// </summary>
        private void AttachSelectionHandlers()
        {
            this.fontCombo.SelectedIndexChanged += new EventHandler(OnSortKeyChanged);
            this.reportSecondCombo.SelectedIndexChanged += new EventHandler(OnSortKeyChanged);
            this.printSecondCombo.SelectedIndexChanged += new EventHandler(OnSortKeyChanged);
            this.pageSecondCombo.SelectedIndexChanged += new EventHandler(OnSortKeyChanged);
            this.sheetFourthCombo.SelectedIndexChanged += new EventHandler(OnSortKeyChanged);
            this.sheetSecondCombo.SelectedIndexChanged += new EventHandler(OnSortKeyChanged);
            this.columnCombo.SelectedIndexChanged += new EventHandler(OnSortKeyChanged);

            this.sortKey8Combo.SelectedIndexChanged += new EventHandler(OnSortKeyChanged);
        }

        /// <summary>
        /// Rebinds the combos after allItems has changed and puts back each combo's previous
        /// choice. The nested conditions together mean that at least one of the eight combos has a
        /// selection; when none does, the combos are only rebound.
        /// </summary>
        private void RebuildSortKeys()
        {
            ArrayList SelectedIndexList = allItems;
            if (SelectedIndexList != null)
            {
                ArrayList SelectedItems = null;

                bool retrunStatement = false;
                if (fontCombo.SelectedIndex >= 0 ||
                (reportSecondCombo.SelectedIndex >= 0 ||
                (printSecondCombo.SelectedIndex >= 0 ||
                (pageSecondCombo.SelectedIndex >= 0 ||
                (sheetFourthCombo.SelectedIndex >= 0 ||
                (sheetSecondCombo.SelectedIndex >= 0 ||
                (columnCombo.SelectedIndex >= 0 ||
                sortKey8Combo.SelectedIndex >= 0)))))))
                {
                    // The selections are saved before rebinding because setting DataSource loses
                    // them.
                    SelectedItems = CollectSortItems();
                    retrunStatement = true;
                }
                BindComboSources();

                if ((retrunStatement == true) && (SelectedItems != null))
                {
                    // A saved entry that is no longer in allItems, such as a removed user-defined
                    // item, falls back to index 0 in its combo.
                    ApplySortItems(SelectedItems);
                }
            }
        }
        /// <summary>
        /// Returns the eight selected items in a fixed slot order, from fontCombo at slot 0 to
        /// sortKey8Combo at slot 7. ApplySortItems and HighlightDuplicates both depend on this
        /// order. A combo with no selection contributes null to its slot.
        /// </summary>
        private ArrayList CollectSortItems()
        {
            ArrayList arrayList = new ArrayList();
            arrayList.Add(((ListItem)fontCombo.SelectedItem));
            arrayList.Add(((ListItem)reportSecondCombo.SelectedItem));
            arrayList.Add(((ListItem)printSecondCombo.SelectedItem));
            arrayList.Add(((ListItem)pageSecondCombo.SelectedItem));
            arrayList.Add(((ListItem)sheetFourthCombo.SelectedItem));
            arrayList.Add(((ListItem)sheetSecondCombo.SelectedItem));
            arrayList.Add(((ListItem)columnCombo.SelectedItem));
            arrayList.Add(((ListItem)sortKey8Combo.SelectedItem));
            return arrayList;
        }




        /// <summary>
        /// Reselects each combo's saved item using the same slot order as CollectSortItems: slot 0
        /// goes to fontCombo, through to slot 7 for sortKey8Combo.
        /// </summary>
        private void ApplySortItems(ArrayList selectedItems)
        {
            SelectSortItem(fontCombo, ((ListItem)selectedItems[0]));
            SelectSortItem(reportSecondCombo, ((ListItem)selectedItems[1]));
            SelectSortItem(printSecondCombo, ((ListItem)selectedItems[2]));


            {
                SelectSortItem(pageSecondCombo, ((ListItem)((ListItem)selectedItems[3])));
                SelectSortItem(sheetFourthCombo, ((ListItem)((ListItem)selectedItems[4])));
            }
                
            SelectSortItem(sheetSecondCombo, ((ListItem)((ListItem)selectedItems[5])));

            SelectSortItem(columnCombo, ((ListItem)((ListItem)selectedItems[6])));
            SelectSortItem(sortKey8Combo, ((ListItem)((ListItem)selectedItems[7])));
        }

        /// <summary>
        /// When the saved item has gone from allItems, the combo falls back to index 0, the first
        /// entry, and the attribute stores 0. Otherwise the attribute stores the item's index in
        /// allItems with the face-area block included, which RestoreSelections reads back as SelectedIndex.
        /// </summary>
        private void SelectSortItem(ComboBox comboBox, ListItem listItem)
        {
            bool applicable = allItems.Contains((ListItem)listItem);

            switch (applicable)
            {
                case true:
                    comboBox.SelectedItem = listItem;
                    // For example, if the four face-area items were taken out at insertIndex 10,
                    // an item now at index 12 is saved as 16, which is its index once they are put
                    // back.
                    int savedIndex = allItems.IndexOf((ListItem)listItem);
                    // While the face-area block is out of allItems, store the index as it falls in the full list.
                    if (pendingItems != null && !allItems.Contains(ListItem.ItemType.FACE_AREA_NETTO) && savedIndex >= insertIndex)
                        savedIndex += pendingItems.Count;
                    SetAttributeValue((Control)comboBox, (Object)savedIndex);
                    return;

                default:
                    // Item is no longer available
                    comboBox.SelectedIndex = 0;
                    break;
            }
            SetAttributeValue((Control)comboBox, (Object)0);
        }




        #endregion //ListItemLogicEnd

        #region CheckBoxLogiic

        /// <summary>
        /// Enables the ascending/descending combo paired with the sort-key combo that changed, but
        /// only when a real key is chosen; index 0 disables it. The sender is matched by substrings
        /// of its Name property in the order written, so the first matching branch wins. A name
        /// that matches none leaves every order combo as it is.
        /// </summary>
        private void OnSortKeyChanged(object sender, EventArgs e)
        {
            bool visibility = false;
            if ((sender as ComboBox).SelectedIndex != 0)
            {
                visibility = true;
            }
            if ((sender as ComboBox).Name.Contains("RoleComboBox"))
            {
                reportThirdCombo.Enabled = visibility;
            }
            else if ((sender as ComboBox).Name.Contains("Count"))
            {
                reportCombo.Enabled = visibility;
            }
            else if ((sender as ComboBox).Name.Contains("Length"))
            {
                printCombo.Enabled = visibility;
            }
            else if ((sender as ComboBox).Name.Contains("Angles"))
            {
                pageCombo.Enabled = visibility;
            }
            else if ((sender as ComboBox).Name.Contains("Half"))
            {
                sheetThirdCombo.Enabled = visibility;
            }
            else if ((sender as ComboBox).Name.Contains("Width"))
            {
                sheetCombo.Enabled = visibility;
            }
            else if ((sender as ComboBox).Name.Contains("Height"))
            {
                rowCombo.Enabled = visibility;
            }
            else if ((sender as ComboBox).Name.Contains("FaceNet"))
            {
                sortKey8OrderCombo.Enabled = visibility;
            }

            // Duplicate markers are skipped during loading; OnLoaded calls HighlightDuplicates
            // itself once initialized has been set.
            if (initialized)
                HighlightDuplicates();
        }
        

        #endregion

        #region CheckBoxList

        /// <summary>
        /// Hides all eight error markers, then shows marker j+1 for each slot j whose item type
        /// matches another slot i with a non-empty name. For example, if zero-based slots 2 and 5
        /// both hold a weight item, markers 3 and 6 appear. Because the comparison is by type, two
        /// different entries of the same type also count as duplicates.
        /// </summary>
        private void HighlightDuplicates()
        {
            ArrayList listItems = CollectSortItems();

            for (int i = 0; i < listItems.Count; i++)
                SetMarkerVisible(i + 1, false);

            for (int i = 0; i < listItems.Count; i++)
                for (int j = 0; j < listItems.Count; j++)
                    if (i != j && (listItems[i] as ListItem).name != "" && (listItems[i] as ListItem).type == (listItems[j] as ListItem).type)
                        SetMarkerVisible(j + 1, true);
        }

        /// <summary>
        /// Finds the marker by its composed name among all nested controls and acts only when
        /// exactly one control matches; with no match or several matches it does nothing.
        /// </summary>
        private void SetMarkerVisible(int comboboxIndex, bool visible)
        {
            string name = "editErrorPictureBox" + comboboxIndex + "Checker";
            Control[] item = Controls.Find(name, true);
            if (item.Length == 1)
                (item[0] as PictureBox).Visible = visible;
        }

        #endregion

        /// <summary>
        /// Builds the active sort keys in slot order, skipping any combo at index 0, and sets the
        /// ascending flag on each chosen ListItem from its paired order combo, where index 0 means
        /// ascending. The flag is written to the shared ListItem object, so it stays on that item
        /// afterwards. If one item is chosen in two slots, it is added twice and the later slot's
        /// order wins.
        /// </summary>
        private List<ListItem> GetSortOrder()
        {
            List<ListItem> returnValue = new List<ListItem>();

            if (fontCombo.SelectedIndex > 0)
            {
                if (reportThirdCombo.SelectedIndex == 0)
                    ((ListItem)fontCombo.SelectedValue).ascending = true;
                else
                    ((ListItem)fontCombo.SelectedValue).ascending = false;
                returnValue.Add((ListItem)fontCombo.SelectedValue);
            }

            if (reportSecondCombo.SelectedIndex > 0)
            {
                returnValue.Add((ListItem)reportSecondCombo.SelectedValue);
                if (reportCombo.SelectedIndex == 0)
                {
                    ((ListItem)reportSecondCombo.SelectedValue).ascending = true;
                }

                else
                {
                    ((ListItem)reportSecondCombo.SelectedValue).ascending = false;
                }

            }
            if (printSecondCombo.SelectedIndex > 0)
            {
                returnValue.Add((ListItem)printSecondCombo.SelectedValue);
                if (printCombo.SelectedIndex == 0)
                {
                    ((ListItem)printSecondCombo.SelectedValue).ascending = true;
                }
                else
                {
                    ((ListItem)printSecondCombo.SelectedValue).ascending = false;
                }
            }
            if (pageSecondCombo.SelectedIndex > 0)
            {
                returnValue.Add((ListItem)pageSecondCombo.SelectedValue);

                if (pageCombo.SelectedIndex == 0)
                {
                    ((ListItem)pageSecondCombo.SelectedValue).ascending = true;
                }
                else
                {
                    ((ListItem)pageSecondCombo.SelectedValue).ascending = false;
                }

            }

            if (sheetFourthCombo.SelectedIndex > 0)
            {
                returnValue.Add((ListItem)sheetFourthCombo.SelectedValue);

                if (sheetThirdCombo.SelectedIndex == 0)
                {
                    ((ListItem)sheetFourthCombo.SelectedValue).ascending = true;
                }
                else
                {
                    ((ListItem)sheetFourthCombo.SelectedValue).ascending = false;

                }

            }

            
            if (sheetSecondCombo.SelectedIndex > 0)
            {
                returnValue.Add((ListItem)sheetSecondCombo.SelectedValue);
                if (sheetCombo.SelectedIndex == 0)
                {
                    ((ListItem)sheetSecondCombo.SelectedValue).ascending = true;
                }

                else
                {
                    ((ListItem)sheetSecondCombo.SelectedValue).ascending = false;
                }
            }
            if (columnCombo.SelectedIndex > 0)
            {
                returnValue.Add((ListItem)columnCombo.SelectedValue);
                if (rowCombo.SelectedIndex == 0)
                {
                    ((ListItem)columnCombo.SelectedValue).ascending = true;
                }
                else
                {
                    ((ListItem)columnCombo.SelectedValue).ascending = false;
                }
            }
            if (sortKey8Combo.SelectedIndex > 0)
            {
                returnValue.Add((ListItem)sortKey8Combo.SelectedValue);
                if (sortKey8OrderCombo.SelectedIndex == 0)
                {
                    ((ListItem)sortKey8Combo.SelectedValue).ascending = true;
                }
                else
                {
                    ((ListItem)sortKey8Combo.SelectedValue).ascending = false;
                }
            }
            
            return returnValue;
        }

        /// <summary>
        /// Startup sequence run from loadTimer. Saved indexes are restored before RebuildSortKeys
        /// so the rebuild has selections to carry over. initialized is set before UpdateManualCheck
        /// and ToggleFaceAreas, because ToggleFaceAreas only syncs its combo while the flag is
        /// false. Duplicate markers are drawn once here, since OnSortKeyChanged skipped them during
        /// loading.
        /// </summary>
        private void OnLoaded(object sender, EventArgs e)
        {
            ValidateInputs();
            LoadItemList();
            RestoreSelections();
            RebuildSortKeys();
            initialized = true;
            UpdateManualCheck(null, null);
            ToggleFaceAreas(null, null);
            HighlightDuplicates();

            // Stopping the timer keeps this sequence from running again on the next tick.
            loadTimer.Stop();
        }

        /// <summary>
        /// The manual option depends on the automatic one: when auto is off, manual is cleared,
        /// saved as false and disabled.
        /// </summary>
        private void UpdateManualCheck(object sender, EventArgs e)
        {
            SetAttributeValue(autoCheck, autoCheck.Checked);
            if (autoCheck.Checked)
            {
                manualCheck.Enabled = true;
                return;
            }
            manualCheck.Checked = false;
            SetAttributeValue(manualCheck, false);
            manualCheck.Enabled = false;
        }

        /// <summary>
        /// Splits the text box contents on runs of whitespace and never yields an empty word. For
        /// example, two spaces, A, two spaces, B, a tab, C gives A, B and C; empty or
        /// all-whitespace text gives an empty list.
        /// </summary>
        private List<string> SplitWords(TextBox textBox)
        {
            List<string> words = new List<string>();
            string text = textBox.Text;
            string word = "";

            for (int i = 0; i < text.Length; i++)
            {
                char character = text[i];
                if (char.IsWhiteSpace(character))
                {
                    if (word.Length > 0)
                    {
                        words.Add(word);
                        word = "";
                    }
                }
                else
                    word = word + character;
            }

            if (word.Length > 0)
                words.Add(word);

            return words;
        }

        /// <summary>
        /// Clearing the check takes the four face-area items out of every list; setting it puts
        /// them back. Before initialization, only the combo's enabled state is synced.
        /// </summary>
        private void ToggleFaceAreas(object sender, EventArgs e)
        {
            faceAreaCombo.Enabled = faceAreaCheck.Checked;
            if (!initialized)
                return;

            SetAttributeValue(faceAreaCheck, faceAreaCheck.Checked);

            if (faceAreaCheck.Checked)
            { 
                if (pendingItems != null)
                {
                    foreach (ListItem item in pendingItems)
                    {
                        // After remove or move edits made with the check off (which set changed),
                        // every held item goes back unselected to the available list. Otherwise
                        // each item returns to the list its selected flag points to.
                        if (changed)
                            item.selected = false;

                        if (item.selected)
                            this.gradeEntries.Add(item);
                        else
                            this.availableItems.Add(item);
                    }

                    // Both lists are re-sorted and their list boxes refilled so the rows match the
                    // lists index for index.
                    availableItems.Sort();
                    gradeEntries.Sort();

                    availableListBox.Items.Clear();
                    foreach (ListItem item in availableItems)
                        availableListBox.Items.Add(item);

                    profileListBox.Items.Clear();
                    foreach (ListItem item in gradeEntries)
                        profileListBox.Items.Add(item);

                    // The block goes back into allItems at the position it was taken from, and the
                    // combos are then rebound around it.
                    allItems.InsertRange(insertIndex, pendingItems);
                    RebuildSortKeys();
                }
                return;
            }

            if (pendingItems == null)
                pendingItems = new ArrayList();

            // The held list is refilled each time the check is cleared. TakeItem expects each of
            // the four types to be in either the available list or the chosen list.
            pendingItems.Clear();
            pendingItems.Add(TakeItem(ListItem.ItemType.FACE_AREA_NETTO));
            pendingItems.Add(TakeItem(ListItem.ItemType.FACE_AREA_NETTO_SUM));
            pendingItems.Add(TakeItem(ListItem.ItemType.FACE_AREA_GROSS));
            pendingItems.Add(TakeItem(ListItem.ItemType.FACE_AREA_GROSS_SUM));

            // allItems loses the block only if it still holds it. The four items are removed as
            // consecutive entries starting at FACE_AREA_NETTO. insertIndex records where they go
            // back, and SelectSortItem uses it to save indexes as they fall in the full list.
            if (allItems.Contains(ListItem.ItemType.FACE_AREA_NETTO))
            {
                insertIndex = allItems.IndexOf(ListItem.ItemType.FACE_AREA_NETTO);
                allItems.RemoveRange(insertIndex, 4);
                RebuildSortKeys();
            }
        }

        /// <summary>
        /// Removes the first item of the given type from the available list, or failing that from
        /// the chosen list, together with the list box row at the same index. The lookup relies on
        /// ArrayList.IndexOf comparing each ListItem with the type value. The type must be in one
        /// of the two lists; otherwise the index is -1 and the gradeEntries indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private ListItem TakeItem(ListItem.ItemType type)
        {
            ListItem foundValue = null;
            int index = availableItems.IndexOf(type);
            if (index >= 0)
            {
                foundValue = availableItems[index] as ListItem;
                availableItems.RemoveAt(index);
                availableListBox.Items.RemoveAt(index);
            }
            else
            {
                index = gradeEntries.IndexOf(type);
                foundValue = gradeEntries[index] as ListItem;
                gradeEntries.RemoveAt(index);
                profileListBox.Items.RemoveAt(index);
            }
            return foundValue;
        }

    }
}
