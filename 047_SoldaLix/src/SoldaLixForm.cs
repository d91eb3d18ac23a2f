/*
 * Lets the user build three marks. Each mark is stored as a separator-joined text of entries in a
 * plugin attribute text box and shown as localized names in a matching list box. Every add,
 * remove, move, edit or combo change rewrites the text box. SaveMarkText then pushes that text to
 * the plugin attribute and to the mark1Items/mark2Items/mark3Items caches, which RefreshMarkText
 * copies back into an empty text box. Each entry starts with an integer kind: kinds 4, 9–13, 18
 * and 19 can carry three combo indexes, and kinds 14–17 and 20 carry text typed into a dialog.
 * insertPullout and pulloutButton track whether a kind 20 entry is present.
 */
namespace SoldaLix
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class SoldaLixForm : Tekla.Structures.Dialog.PluginFormBase
    {
        /// <summary>
        /// Rebuilds a list box from its mark text, turning each entry into a display string. Bare
        /// integers become localized names from Constants.ListBoxItems. Dotted entries show the
        /// text after their first three characters, unless their kind has a localized name. Entries
        /// whose leading part is not an integer add nothing. The method also works out
        /// insertPullout for this one mark only, so a caller that loads several marks must combine
        /// the results.
        /// </summary>
        private void LoadMarkList(System.Windows.Forms.ListBox listBoxToAddTo, System.Windows.Forms.TextBox textBoxToAddTo, int markNumber)
        {
            string listBoxItemResources = "";

            // The list and the pullout state are reset because both are rebuilt below from this
            // mark's entries alone.
            listBoxToAddTo.Items.Clear();
            this.insertPullout = false;
            this.pulloutButton.Enabled = true;
            // An empty text box is first refilled from this mark's cached string, so the list is
            // built from the last saved value.
            if ((textBoxToAddTo.Text == null) || (textBoxToAddTo.Text == ""))
            {
                this.RefreshMarkText(textBoxToAddTo, markNumber);
            }
            if ((textBoxToAddTo.Text != null) && (textBoxToAddTo.Text != ""))
            {
                // RemoveEmptyEntries keeps doubled or trailing separators from producing empty
                // list items.
                string[] numArray = textBoxToAddTo.Text.Split(this.separator,
                 System.StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < numArray.Length; i++)
                {
                    int index = 0;
                    // A bare integer entry has no extra data; for example, an entry "3" shows the
                    // localized ListBoxItems[3].
                    if (int.TryParse(numArray[i], out index))
                    {
                        listBoxItemResources = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(Constants.ListBoxItems[index]);
                        listBoxToAddTo.Items.Add(listBoxItemResources);
                    }
                    else
                    {
                        // For a dotted entry, the first part is the kind and the remaining parts
                        // are its data.
                        string[] dataParts = numArray[i].Split(new char[] { '.' });
                        // For a two-digit kind, skipping three characters drops the kind and the
                        // character after it, leaving the user text; for example, "17.abc" shows
                        // "abc".
                        if (numArray[i].Length > 3)
                        {
                            listBoxItemResources = numArray[i].Substring(3);
                        }

                        if (int.TryParse(dataParts[0], out index))
                        {
                            // These kinds show their localized name instead of stored data; it is
                            // the same set that AddListItem stores with a suffix.
                            if (index == 4 || index > 17 || (index >= 9 && index <= 13))
                            {
                                listBoxItemResources = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(Constants.ListBoxItems[index]);
                            }
                            // A pullout entry (kind 20) sets insertPullout and disables
                            // pulloutButton while this mark holds it.
                            if (index == 20)
                            {
                                insertPullout = true;
                                this.pulloutButton.Enabled = false;
                            }
                            listBoxToAddTo.Items.Add(listBoxItemResources);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the entry selected in mark1ItemsList to mark 1. Returns at once when that list is
        /// empty or nothing is selected.
        /// </summary>
        private void AddMark1Item(object sender, System.EventArgs e)
        {
            int cnt = this.mark1ItemsList.Items.Count;
            int i = 0;
            if (cnt <= i)
            {
                return;
            }
            if (this.mark1ItemsList.SelectedItems.Count > 0)
            {
                // The selected index becomes the entry kind in AddListItem, which uses it to index
                // Constants.ListBoxItems, so the order of mark1ItemsList decides the kind.
                this.AddListItem(this.mark1List, this.mark1Text, this.mark1ItemsList.SelectedIndex, 1);
            }
        }

        /// <summary>
        /// Removes the selected mark 1 entry from both the mark text and the list box. Does nothing
        /// on an empty list or with no selection.
        /// </summary>
        private void RemoveMark1Item(object sender, System.EventArgs e)
        {
            int count = this.mark1List.Items.Count;
            if (count == 0)
            {
                return;
            }
            if (this.mark1List.SelectedItems.Count > 0)
            {
                // The text entry is removed first, while SelectedIndex still points at it;
                // RemoveAt afterwards changes the selection.
                this.RemoveMarkTextItem(this.mark1Text, this.mark1List.SelectedIndex, 1);
                this.mark1List.Items.RemoveAt(this.mark1List.SelectedIndex);
            }
        }

        /// <summary>
        /// Moves the selected mark 1 entry up one place. Does nothing on an empty list or with no
        /// selection.
        /// </summary>
        private void MoveMark1Up(object sender, System.EventArgs e)
        {
            int cnt = this.mark1List.Items.Count;
            int i = 0;
            if (cnt <= i)
            {
                return;
            }
            if (this.mark1List.SelectedItems.Count > 0)
            {
                this.MoveItemUp(this.mark1List, this.mark1Text, 1);
            }
        }

        /// <summary>
        /// Moves the selected mark 1 entry down one place. Does nothing on an empty list or with no
        /// selection.
        /// </summary>
        private void MoveMark1Down(object sender, System.EventArgs e)
        {
            int cnt = this.mark1List.Items.Count;
            int i = 0;
            if (cnt <= i)
            {
                return;
            }
            if (this.mark1List.SelectedItems.Count > 0)
            {
                this.MoveItemDown(this.mark1List, this.mark1Text, 1);
            }
        }

        /// <summary>
        /// Appends one encoded entry to a mark text and saves it. An empty box is first refilled
        /// from the cache, so the append does not drop earlier entries. If the box is still empty,
        /// the entry becomes the whole text; otherwise it is joined with separator[0]. For example,
        /// text A plus entry B gives A, separator[0], B.
        /// </summary>
        private void AppendMarkText(System.Windows.Forms.TextBox TextBox, string text, int markNumber)
        {
            string value = TextBox.Text;

            if ((value == null) || (TextBox.Text == ""))
            {
                this.RefreshMarkText(TextBox, markNumber);
            }

            if (TextBox.Text != "")
            {
                TextBox.Text = TextBox.Text + this.separator[0] + text;
            }
            else
            {
                TextBox.Text = text;
            }
            // Saving updates both the plugin attribute and the mark cache, so a later
            // RefreshMarkText restores this value.
            this.SaveMarkText(TextBox, markNumber);
        }

        /// <summary>
        /// Drops the entry at itemIndex from a mark text and rebuilds the text from the remaining
        /// entries in order. Before dropping it, the method checks the entry's kind. Removing a
        /// combo-carrying kind hides that mark's symbol group, and removing a pullout clears
        /// insertPullout and re-enables pulloutButton. An index past the last entry keeps every
        /// entry, but the text is still rejoined and saved.
        /// </summary>
        private void RemoveMarkTextItem(System.Windows.Forms.TextBox textBox, int itemIndex, int markNumber)
        {
            string value = textBox.Text;

            if ((value == null) || (textBox.Text == ""))
            {
                this.RefreshMarkText(textBox, markNumber);
            }

            if (textBox.Text != "")
            {
                string[] dataType = textBox.Text.Split(this.separator, System.StringSplitOptions.RemoveEmptyEntries);
                // init collects the kept entries; the first kept entry gets no separator in front
                // of it.
                string init = "";
                for (int i = 0; i < dataType.Length; i++)
                {
                    if (i != itemIndex)
                    {
                        if (init != "")
                        {
                            init = init + this.separator[0] + dataType[i];
                        }
                        else
                        {
                            init = dataType[i];
                        }
                    }
                    else
                    {
                        string[] markNumberArray = dataType[itemIndex].Split(new char[] { '.' });

                        int propertyType = 0;
                        if (int.TryParse(markNumberArray[0], out propertyType))
                        {
                            // These kinds carry combo values shown in the mark's symbol group, so
                            // the group is hidden once such an entry is gone.
                            if ((propertyType == 4) || (propertyType == 19) || (propertyType == 18) || ((propertyType >= 9) && (propertyType <= 13)))
                            {
                                this.SetSymbolGroupVisible(markNumber, false);
                            }

                            if (propertyType == 20)
                            {
                                insertPullout = false;
                                this.pulloutButton.Enabled = true;
                            }
                        }
                    }
                }
                textBox.Text = init;
                this.SaveMarkText(textBox, markNumber);
            }
        }

        /// <summary>
        /// Swaps two entries in a mark text and saves it; for example, entries A, B, C with indexes
        /// 1 and 2 become A, C, B. If either index is past the last entry, the text is left
        /// unchanged and nothing is saved.
        /// </summary>
        private void SwapMarkTextItems(System.Windows.Forms.TextBox textBox, int firstIndex, int secondIndex, int markNumber)
        {
            string value = textBox.Text;

            if ((value == null) || (textBox.Text == ""))
            {
                this.RefreshMarkText(textBox, markNumber);
            }

            if (textBox.Text != "")
            {
                string[] dataType = textBox.Text.Split(this.separator, System.StringSplitOptions.RemoveEmptyEntries);
                if (dataType.Length > firstIndex && dataType.Length > secondIndex)
                {
                    string temp = dataType[firstIndex];
                    dataType[firstIndex] = dataType[secondIndex];
                    dataType[secondIndex] = temp;
                    // Rejoining with separator[0] also replaces any other separator in the old
                    // text with the first one.
                    textBox.Text = string.Join(this.separator[0], dataType);
                    this.SaveMarkText(textBox, markNumber);
                }
            }
        }

        /// <summary>
        /// Starts refreshTimer after the base form has been shown; LoadSettings stops this same
        /// timer, and RestartTimer starts it again.
        /// </summary>
        protected override void OnShown(System.EventArgs e)
        {
            base.OnShown(e);
            refreshTimer.Start();
        }

        /// <summary>
        /// Reloads all three marks from the plugin attributes. It fills the caches, rebuilds each
        /// list box and combines the pullout state. All three symbol groups start hidden until a
        /// list selection shows one.
        /// </summary>
        private void LoadSettings(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Timer timer = this.refreshTimer;
            // The timer is stopped before reloading, and only RestartTimer or OnShown start it
            // again.
            timer.Stop();
            // The caches are filled before LoadMarkList runs, so RefreshMarkText can refill an
            // empty text box from them. Mark 2 reads mark1SuffixBox and mark 3 reads
            // lineNameTextBox, the same text boxes the other mark 2 and mark 3 handlers use.
            mark1Items = base.GetAttributeValue<string>(this.mark1Text);
            mark2Items = base.GetAttributeValue<string>(this.mark1SuffixBox);
            mark3Items = base.GetAttributeValue<string>(this.lineNameTextBox);
            this.LoadMarkList(this.mark1List, this.mark1Text, 1);
            // Each LoadMarkList call resets insertPullout, so each result is kept here and ORed
            // with the next. A pullout in any mark leaves pulloutButton disabled.
            bool anyPullout = this.insertPullout;
            this.LoadMarkList(this.mark2List, this.mark1SuffixBox, 2);
            anyPullout = anyPullout || this.insertPullout;
            this.LoadMarkList(this.lengthListBox, this.lineNameTextBox, 3);
            anyPullout = anyPullout || this.insertPullout;
            this.insertPullout = anyPullout;
            this.pulloutButton.Enabled = !anyPullout;
            this.SetSymbolGroupVisible(1, false);
            this.SetSymbolGroupVisible(2, false);
            this.SetSymbolGroupVisible(3, false);
        }

        /// <summary>
        /// Starts refreshTimer again; LoadSettings stops it on entry.
        /// </summary>
        private void RestartTimer(object sender, System.EventArgs e)
        {
            this.refreshTimer.Start();
        }

        /// <summary>
        /// Adds the entry selected in mark2ItemsBox to mark 2; a SelectedIndex of -1 means nothing
        /// is selected.
        /// </summary>
        private void AddMark2Item(object sender, System.EventArgs e)
        {
            if (this.mark2ItemsBox.SelectedIndex > -1)
            {
                this.AddListItem(this.mark2List, this.mark1SuffixBox, this.mark2ItemsBox.SelectedIndex, 2);
            }
        }

        /// <summary>
        /// Removes the selected mark 2 entry. The text goes first and the list item second, for the
        /// same index reason as in RemoveMark1Item.
        /// </summary>
        private void RemoveMark2Item(object sender, System.EventArgs e)
        {
            int count = this.mark2List.Items.Count;
            if (count == 0)
            {
                return;
            }
            if (this.mark2List.SelectedItems.Count > 0)
            {
                this.RemoveMarkTextItem(this.mark1SuffixBox, this.mark2List.SelectedIndex, 2);
                this.mark2List.Items.RemoveAt(this.mark2List.SelectedIndex);
            }
        }

        /// <summary>
        /// Refills a text box from its mark's cached string after passing it through
        /// CleanMarkItems, and stores the cleaned string back in the cache. Mark numbers other than
        /// 1–3 change nothing.
        /// </summary>
        private void RefreshMarkText(System.Windows.Forms.TextBox textBox, int markNumber)
        {
            switch (markNumber)
            {
                case 1:
                    mark1Items = this.CleanMarkItems(mark1Items);
                    textBox.Text = mark1Items;
                    return;
                case 2:
                    mark2Items = this.CleanMarkItems(mark2Items);
                    textBox.Text = mark2Items;
                    return;
                case 3:
                    mark3Items = this.CleanMarkItems(mark3Items);
                    textBox.Text = mark3Items;
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Encodes a new entry of kind itemIndex, adds its display text to the list box and appends
        /// the entry to the mark text. Kinds without user data are added at once. Kinds 14–17 and
        /// 20 open a dialog and add nothing when it is cancelled or returns empty text.
        /// </summary>
        private void AddListItem(System.Windows.Forms.ListBox listBox, System.Windows.Forms.TextBox textBox, int itemIndex, int markNumber)
        {
            // Kinds 14 through 17 and 20 need user input and are handled by the dialog branches
            // below.
            if (!((itemIndex >= 14 && itemIndex <= 17) || itemIndex == 20))
            {
                string listBoxItemResources = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(Constants.ListBoxItems[itemIndex]);
                listBox.Items.Add(listBoxItemResources);
                // Here itemIndex > 17 can only be 18, 19 or 21 and up, because 20 was excluded
                // above. These kinds are stored as the number followed by DefaultStrings 13828;
                // for example, kind 9 is stored as 9 plus that string.
                if (itemIndex == 4 || itemIndex > 17 || (itemIndex > 8 && itemIndex < 14))
                {
                    this.AppendMarkText(textBox, itemIndex + DefaultStrings.GetString(13828), markNumber);
                    return;
                }
                // Any other plain kind, such as 3, is stored as "3", which LoadMarkList reads back
                // as a bare integer.
                this.AppendMarkText(textBox, itemIndex.ToString(), markNumber);
                return;
            }

            // Kind 17: the text from SymbolDialog is both the list display and the stored data.
            if (itemIndex == 17)
            {
                SymbolDialog symbolDialog = new SymbolDialog(this);
                if (symbolDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK && symbolDialog.GetText() != "")
                {
                    listBox.Items.Add(symbolDialog.GetText());
                    this.AppendMarkText(textBox, itemIndex + DefaultStrings.GetString(14077) + symbolDialog.GetText(), markNumber);
                }
                return;
            }

            // Kind 20: the list shows the localized pullout name, while the dialog text is stored
            // in the entry. insertPullout and pulloutButton change only after a non-empty result.
            if (itemIndex == 20)
            {
                PulloutDialog pulloutDialog = new PulloutDialog(this);
                if (pulloutDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    string pulloutText = pulloutDialog.GetText();
                    if (pulloutText != "")
                    {
                        string listBoxItemResources = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(Constants.ListBoxItems[itemIndex]);
                        listBox.Items.Add(listBoxItemResources);
                        this.AppendMarkText(textBox, itemIndex + DefaultStrings.GetString(14077) + pulloutText, markNumber);
                        insertPullout = true;
                        this.pulloutButton.Enabled = false;
                    }
                }
                return;
            }

            // Only kinds 14, 15 and 16 reach this point. The dialog title depends on the kind, and
            // kind 16 gets the third title.
            UserDefinedDialog userDefinedDialog = new UserDefinedDialog(this);
            if (itemIndex == 15)
            {
                userDefinedDialog.Text = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(DefaultStrings.GetString(13509));
            }
            else if (itemIndex == 14)
            {
                userDefinedDialog.Text = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(DefaultStrings.GetString(13527));
            }
            else
            {
                userDefinedDialog.Text = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(DefaultStrings.GetString(14075));
            }
            // The typed text is shown in the list and stored after the kind and DefaultStrings
            // 14077. LoadMarkList and EditListItem later read it back from the fourth character
            // on.
            if (userDefinedDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK && userDefinedDialog.GetText() != "")
            {
                listBox.Items.Add(userDefinedDialog.GetText());
                this.AppendMarkText(textBox, itemIndex + DefaultStrings.GetString(14077) + userDefinedDialog.GetText(), markNumber);
            }
        }

        /// <summary>
        /// Moves the selected entry up one place in both the text and the list box. The text swap
        /// runs first, while SelectedIndex still names the moving entry. The list items are then
        /// swapped and the selection moves up, so the same entry stays selected. Index 0 is left
        /// where it is.
        /// </summary>
        private void MoveItemUp(System.Windows.Forms.ListBox listBox, System.Windows.Forms.TextBox textBox, int markNumber)
        {
            if (listBox.SelectedIndex > 0)
            {
                this.SwapMarkTextItems(textBox, listBox.SelectedIndex, listBox.SelectedIndex - 1, markNumber);
                object item = listBox.Items[listBox.SelectedIndex];
                listBox.Items[listBox.SelectedIndex] = listBox.Items[listBox.SelectedIndex - 1];
                listBox.Items[listBox.SelectedIndex - 1] = item;
                listBox.Refresh();
                listBox.SelectedIndex -= 1;
            }
        }

        /// <summary>
        /// Mirror of MoveItemUp: the text swap runs first, then the list items swap and the
        /// selection moves down with the entry. The last entry cannot move down.
        /// </summary>
        private void MoveItemDown(System.Windows.Forms.ListBox listBox, System.Windows.Forms.TextBox textBox, int markNumber)
        {
            if (listBox.SelectedIndex < listBox.Items.Count - 1)
            {
                this.SwapMarkTextItems(textBox, listBox.SelectedIndex, listBox.SelectedIndex + 1, markNumber);
                object item = listBox.Items[listBox.SelectedIndex];
                listBox.Items[listBox.SelectedIndex] = listBox.Items[listBox.SelectedIndex + 1];
                listBox.Items[listBox.SelectedIndex + 1] = item;
                listBox.Refresh();
                listBox.SelectedIndex += 1;
            }
        }

        /// <summary>
        /// Moves the selected mark 2 entry up. Does nothing on an empty list or with no selection.
        /// </summary>
        private void MoveMark2Up(object sender, System.EventArgs e)
        {
            int count = this.mark2List.Items.Count;
            int i = 0;
            if (count <= i)
            {
                return;
            }
            if (this.mark2List.SelectedItems.Count > 0)
            {
                this.MoveItemUp(this.mark2List, this.mark1SuffixBox, 2);
            }
        }

        /// <summary>
        /// Moves the selected mark 2 entry down. Does nothing on an empty list or with no
        /// selection.
        /// </summary>
        private void MoveMark2Down(object sender, System.EventArgs e)
        {
            int count = this.mark2List.Items.Count;
            int i = 0;
            if (count <= i)
            {
                return;
            }
            if (this.mark2List.SelectedItems.Count > 0)
            {
                this.MoveItemDown(this.mark2List, this.mark1SuffixBox, 2);
            }
        }

        /// <summary>
        /// Adds the entry selected in mark3ItemsBox to mark 3. Mark 3 uses lengthListBox for its
        /// list and lineNameTextBox for its text.
        /// </summary>
        private void AddMark3Item(object sender, System.EventArgs e)
        {
            if (this.mark3ItemsBox.SelectedIndex > -1)
            {
                this.AddListItem(this.lengthListBox, this.lineNameTextBox, this.mark3ItemsBox.SelectedIndex, 3);
            }
        }

        /// <summary>
        /// Removes the selected mark 3 entry, text first and list item second, so both use the same
        /// index.
        /// </summary>
        private void RemoveMark3Item(object sender, System.EventArgs e)
        {
            int count = this.lengthListBox.Items.Count;
            if (count == 0)
            {
                return;
            }
            if (this.lengthListBox.SelectedItems.Count > 0)
            {
                this.RemoveMarkTextItem(this.lineNameTextBox, this.lengthListBox.SelectedIndex, 3);
                this.lengthListBox.Items.RemoveAt(this.lengthListBox.SelectedIndex);
            }
        }

        /// <summary>
        /// Moves the selected mark 3 entry up. Does nothing on an empty list or with no selection.
        /// </summary>
        private void MoveMark3Up(object sender, System.EventArgs e)
        {
            int cnt = this.lengthListBox.Items.Count;
            int i = 0;
            if (cnt <= i)
            {
                return;
            }
            if (this.lengthListBox.SelectedItems.Count > 0)
            {
                this.MoveItemUp(this.lengthListBox, this.lineNameTextBox, 3);
            }
        }

        /// <summary>
        /// Moves the selected mark 3 entry down. Does nothing on an empty list or with no
        /// selection.
        /// </summary>
        private void MoveMark3Down(object sender, System.EventArgs e)
        {
            int cnt = this.lengthListBox.Items.Count;
            int i = 0;
            if (cnt <= i)
            {
                return;
            }
            if (this.lengthListBox.SelectedItems.Count > 0)
            {
                this.MoveItemDown(this.lengthListBox, this.lineNameTextBox, 3);
            }
        }

        /// <summary>
        /// Writes a mark text to its plugin attribute and to the cache for that mark number, so
        /// RefreshMarkText later restores the last saved value. A mark number outside 1–3 still
        /// sets the attribute but updates no cache.
        /// </summary>
        private void SaveMarkText(System.Windows.Forms.TextBox textBox, int markNumber)
        {
            string value = textBox.Text;
            base.SetAttributeValue(textBox, value);
            int markNum = markNumber;

            switch (markNum)
            {
                default:
                    return;
                case 1:
                    mark1Items = textBox.Text;
                    return;
                case 2:
                    mark2Items = textBox.Text;
                    return;
                case 3:
                    mark3Items = textBox.Text;
                    return;
            }
        }

        /// <summary>
        /// Clears listIn, fills it with the images for a mark type and returns the same ImageList.
        /// Type 4 uses the type 0 set of five images, and types 2 and 3 get four images each. Any
        /// other type, including 1, leaves the list empty after the clear.
        /// </summary>
        private System.Windows.Forms.ImageList CreateImageList(System.Windows.Forms.ImageList listIn, int markType)
        {
            listIn.Images.Clear();
            listIn.TransparentColor = System.Drawing.Color.Transparent;
            listIn.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;

            if (markType == 4)
            {
                markType = 0;
            }
            int index = markType;
            switch (index)
            {
                case 0:
                    listIn.Images.Add(SoldaLix.Properties.Resources.image01);
                    listIn.Images.Add(SoldaLix.Properties.Resources.image02);
                    listIn.Images.Add(SoldaLix.Properties.Resources.image03);
                    listIn.Images.Add(SoldaLix.Properties.Resources.image04);
                    listIn.Images.Add(SoldaLix.Properties.Resources.image05);
                    break;
                case 2:
                    listIn.Images.Add(SoldaLix.Properties.Resources.image06);
                    listIn.Images.Add(SoldaLix.Properties.Resources.image07);
                    listIn.Images.Add(SoldaLix.Properties.Resources.image08);
                    listIn.Images.Add(SoldaLix.Properties.Resources.image09);
                    break;
                case 3:
                    listIn.Images.Add(SoldaLix.Properties.Resources.image10);
                    listIn.Images.Add(SoldaLix.Properties.Resources.image11);
                    listIn.Images.Add(SoldaLix.Properties.Resources.image12);
                    listIn.Images.Add(SoldaLix.Properties.Resources.image13);
                    break;
            }
            return listIn;
        }

        /// <summary>
        /// Edits the selected mark 1 entry, but only when the mark 1 text is non-empty.
        /// </summary>
        private void EditMark1Item(object sender, System.EventArgs e)
        {
            string value = this.mark1Text.Text;
            if (value != null && this.mark1Text.Text.Length > 0)
            {
                this.EditListItem(this.mark1List, this.mark1Text, this.mark1List.SelectedIndex, 1);
            }
        }

        /// <summary>
        /// Opens the editing dialog that matches the selected entry's kind, prefilled with its
        /// current user text. On OK with non-empty text, it replaces that entry in place and saves.
        /// Kinds 14–17 also update the list display; kind 20 updates only the stored text, since
        /// its list item shows the localized name. Other kinds, and entries whose kind is not an
        /// integer, are left unchanged.
        /// </summary>
        private void EditListItem(System.Windows.Forms.ListBox listBox, System.Windows.Forms.TextBox textBox, int itemIndex, int markNumber)
        {
            // A SelectedIndex of -1 means no selection, so there is nothing to edit.
            if (itemIndex < 0)
            {
                return;
            }
            string[] dataType = textBox.Text.Split(this.separator, System.StringSplitOptions.RemoveEmptyEntries);
            int markType = 0;
            string[] dataParts = dataType[itemIndex].Split(new char[] { '.' });

            string itemText = "";
            // Uses the same three-character skip as LoadMarkList to get the text that prefills the
            // dialog.
            if (dataType[itemIndex].Length > 3)
            {
                itemText = dataType[itemIndex].Substring(3);
            }
            if (!int.TryParse(dataParts[0], out markType))
            {
                return;
            }

            if (markType == 14 || markType == 15 || markType == 16)
            {
                UserDefinedDialog userDefinedDialog = new UserDefinedDialog(this);
                switch (markType)
                {
                    case 14:
                        userDefinedDialog.Text = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(DefaultStrings.GetString(13527));
                        userDefinedDialog.SetText(itemText);
                        break;
                    case 15:
                        userDefinedDialog.Text = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(DefaultStrings.GetString(13509));
                        userDefinedDialog.SetText(itemText);
                        break;
                    case 16:
                        userDefinedDialog.SetText(itemText);
                        userDefinedDialog.Text = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText(DefaultStrings.GetString(14075));
                        break;
                }
                if (userDefinedDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK && userDefinedDialog.GetText() != "")
                {
                    listBox.Items[itemIndex] = userDefinedDialog.GetText();
                    // The entry is rebuilt as kind, DefaultStrings 14077 and the new text, the
                    // same format AddListItem writes.
                    dataType[itemIndex] = markType + DefaultStrings.GetString(14077) + userDefinedDialog.GetText();
                    textBox.Text = string.Join(this.separator[0], dataType);
                    this.SaveMarkText(textBox, markNumber);
                }
            }

            if (markType == 17)
            {
                SymbolDialog symbolDialog = new SymbolDialog(this);
                symbolDialog.SetText(itemText);
                if (symbolDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK && symbolDialog.GetText() != "")
                {
                    listBox.Items[itemIndex] = symbolDialog.GetText();
                    dataType[itemIndex] = markType + DefaultStrings.GetString(14077) + symbolDialog.GetText();
                    textBox.Text = string.Join(this.separator[0], dataType);
                    this.SaveMarkText(textBox, markNumber);
                }
            }

            if (markType == 20)
            {
                PulloutDialog pulloutDialog = new PulloutDialog(this);
                pulloutDialog.SetText(itemText);
                if (pulloutDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    string pulloutText = pulloutDialog.GetText();
                    if (pulloutText != "")
                    {
                        // Only the stored entry changes here; the list item keeps its localized
                        // pullout name.
                        dataType[itemIndex] = markType + DefaultStrings.GetString(14077) + pulloutText;
                        textBox.Text = string.Join(this.separator[0], dataType);
                        this.SaveMarkText(textBox, markNumber);
                    }
                }
            }
        }

        /// <summary>
        /// Edits the selected mark 2 entry, but only when the mark 2 text is non-empty.
        /// </summary>
        private void EditMark2Item(object sender, System.EventArgs e)
        {
            string value = this.mark1SuffixBox.Text;
            if (value != null && this.mark1SuffixBox.Text.Length > 0)
            {
                this.EditListItem(this.mark2List, this.mark1SuffixBox, this.mark2List.SelectedIndex, 2);
            }
        }

        /// <summary>
        /// Edits the selected mark 3 entry, but only when the mark 3 text is non-empty.
        /// </summary>
        private void EditMark3Item(object sender, System.EventArgs e)
        {
            string value = this.lineNameTextBox.Text;
            if (value != null && this.lineNameTextBox.Text.Length > 0)
            {
                this.EditListItem(this.lengthListBox, this.lineNameTextBox, this.lengthListBox.SelectedIndex, 3);
            }
        }

        /// <summary>
        /// Shows the combo values of the selected mark 1 entry, read from the cached mark1Items
        /// rather than from the text box.
        /// </summary>
        private void UpdateMark1Combos(object sender, System.EventArgs e)
        {
            string value = mark1Items;
            if ((value != null) && (mark1Items.Length > 0) && (this.mark1List.SelectedIndex > -1))
            {
                this.SetComboSelections(mark1Items, this.mark1List.SelectedIndex, this.mark1Combo1, this.mark1ColorCombo, this.mark1Combo3, 1);
            }
        }

        /// <summary>
        /// Shows the combo values of the selected mark 2 entry, read from the cached mark2Items.
        /// </summary>
        private void UpdateMark2Combos(object sender, System.EventArgs e)
        {
            string value = mark2Items;
            if ((value != null) && (mark2Items.Length > 0) && (this.mark2List.SelectedIndex > -1))
            {
                this.SetComboSelections(mark2Items, this.mark2List.SelectedIndex, this.mark2Combo1, this.mark2Combo2, this.mark2Combo3, 2);
            }
        }

        /// <summary>
        /// Shows the combo values of the selected mark 3 entry in mark2SymbolCombo,
        /// mark1SpacingCombo and lineNameComboBox, read from the cached mark3Items.
        /// </summary>
        private void UpdateMark3Combos(object sender, System.EventArgs e)
        {
            string value = mark3Items;
            if ((value != null) && (mark3Items.Length > 0) && (this.lengthListBox.SelectedIndex > -1))
            {
                this.SetComboSelections(mark3Items, this.lengthListBox.SelectedIndex, this.mark2SymbolCombo, this.mark1SpacingCombo, this.lineNameComboBox, 3);
            }
        }

        /// <summary>
        /// Parses the entry at itemIndex of Mark. For kinds 4, 9–13, 18 and 19, it loads the three
        /// stored values into the three combos and shows the mark's symbol group; any other kind
        /// hides the group. A combo-carrying entry without exactly four dot parts sets all three
        /// combos to 0. After a successful setup, the mark's text box is refilled from the cleaned
        /// cache.
        /// </summary>
        private void SetComboSelections(string Mark, int itemIndex, System.Windows.Forms.ComboBox firstComboBox,
         System.Windows.Forms.ComboBox secondComboBox, System.Windows.Forms.ComboBox thirdComboBox, int markNumber)
        {
            bool doSetup = false;
            string[] textSplitBySeparator = Mark.Split(separator, System.StringSplitOptions.RemoveEmptyEntries);
            int mark = 0;
            int markTableData3 = 0;
            int markTableData4 = 0;
            int markTableData3mark2 = 0;
            string[] dataType = textSplitBySeparator[itemIndex].Split(new char[] { '.' });

            if (int.TryParse(dataType[0], out mark))
            {
                if ((mark == 4) || (mark == 19) || (mark == 18) || ((mark >= 9) && (mark <= 13)))
                {
                    if (dataType.Length == 4)
                    {
                        int.TryParse(dataType[1], out markTableData3);
                        int.TryParse(dataType[2], out markTableData4);
                        int.TryParse(dataType[3], out markTableData3mark2);

                        firstComboBox.SelectedIndex = markTableData3;
                        secondComboBox.SelectedIndex = markTableData4;
                        thirdComboBox.SelectedIndex = markTableData3mark2;
                    }
                    else
                    {
                        firstComboBox.SelectedIndex = 0;
                        secondComboBox.SelectedIndex = 0;
                        thirdComboBox.SelectedIndex = 0;
                    }
                    doSetup = true;
                }
            }

            // This runs for every selection, so choosing an entry without combos hides the group
            // again.
            this.SetSymbolGroupVisible(markNumber, doSetup);

            // After the combos are set, the text box is rewritten from the cleaned cached string
            // for this mark.
            if (doSetup)
            {
                switch (markNumber)
                {
                    case 1:
                        this.RefreshMarkText(this.mark1Text, 1);
                        return;
                    case 2:
                        this.RefreshMarkText(this.mark1SuffixBox, 2);
                        return;
                    case 3:
                        this.RefreshMarkText(this.lineNameTextBox, 3);
                        return;
                    default:
                        return;
                }
            }
        }

        /// <summary>
        /// Stores one combo value in the selected entry, where position 1, 2 or 3 is the dot part
        /// after the kind. Only combo-carrying kinds with exactly four parts are changed; any other
        /// entry returns without saving. For example, parts 9, 1, 0, 2 with position 2 and value 5
        /// become 9, 1, 5, 2. The parts are rejoined with DefaultStrings 14077, then the whole text
        /// is rejoined and saved.
        /// </summary>
        private void SetItemComboValue(System.Windows.Forms.TextBox textBox, int itemIndex, int markNumber, int value, int position)
        {
            string[] dataType = textBox.Text.Split(this.separator, System.StringSplitOptions.RemoveEmptyEntries);
            int mark = 0;
            string[] dataParts = dataType[itemIndex].Split(new char[] { '.' });

            if (!int.TryParse(dataParts[0], out mark))
            {
                return;
            }
            if (!((mark == 4) || (mark == 19) || (mark == 18) || ((mark >= 9) && (mark <= 13))))
            {
                return;
            }
            if (dataParts.Length != 4)
            {
                return;
            }
            dataParts[position] = value.ToString();
            dataType[itemIndex] = string.Join(DefaultStrings.GetString(14077), dataParts);
            textBox.Text = string.Join(this.separator[0], dataType);
            this.SaveMarkText(textBox, markNumber);
        }

        /// <summary>
        /// Writes mark1Combo1 into position 1 of the selected mark 1 entry, but only when the mark
        /// 1 text is non-empty.
        /// </summary>
        private void OnCombo1Changed(object sender, System.EventArgs e)
        {
            string value = this.mark1Text.Text;
            if ((value != null) && (this.mark1Text.Text.Length > 0))
            {
                this.SetItemComboValue(this.mark1Text, this.mark1List.SelectedIndex, 1, this.mark1Combo1.SelectedIndex, 1);
            }
        }

        /// <summary>
        /// Writes mark2Combo1 into position 1 of the selected mark 2 entry.
        /// </summary>
        private void OnCombo2Changed(object sender, System.EventArgs e)
        {
            string value = this.mark1SuffixBox.Text;
            if ((value != null) && (this.mark1SuffixBox.Text.Length > 0))
            {
                this.SetItemComboValue(this.mark1SuffixBox, this.mark2List.SelectedIndex, 2, this.mark2Combo1.SelectedIndex, 1);
            }
        }

        /// <summary>
        /// Writes mark2SymbolCombo into position 1 of the selected mark 3 entry, the same combo
        /// SetComboSelections fills first for mark 3.
        /// </summary>
        private void OnCombo3Changed(object sender, System.EventArgs e)
        {
            string value = this.lineNameTextBox.Text;
            if ((value != null) && (this.lineNameTextBox.Text.Length > 0))
            {
                this.SetItemComboValue(this.lineNameTextBox, this.lengthListBox.SelectedIndex, 3, this.mark2SymbolCombo.SelectedIndex, 1);
            }
        }

        /// <summary>
        /// Writes mark1ColorCombo into position 2 of the selected mark 1 entry.
        /// </summary>
        private void OnCombo4Changed(object sender, System.EventArgs e)
        {
            string value = this.mark1Text.Text;
            if ((value != null) && (this.mark1Text.Text.Length > 0))
            {
                this.SetItemComboValue(this.mark1Text, this.mark1List.SelectedIndex, 1, this.mark1ColorCombo.SelectedIndex, 2);
            }
        }

        /// <summary>
        /// Writes mark1Combo3 into position 3 of the selected mark 1 entry.
        /// </summary>
        private void OnCombo5Changed(object sender, System.EventArgs e)
        {
            string value = this.mark1Text.Text;
            if ((value != null) && (this.mark1Text.Text.Length > 0))
            {
                this.SetItemComboValue(this.mark1Text, this.mark1List.SelectedIndex, 1, this.mark1Combo3.SelectedIndex, 3);
            }
        }

        /// <summary>
        /// Writes mark2Combo2 into position 2 of the selected mark 2 entry.
        /// </summary>
        private void OnCombo6Changed(object sender, System.EventArgs e)
        {
            string value = this.mark1SuffixBox.Text;
            if ((value != null) && (this.mark1SuffixBox.Text.Length > 0))
            {
                this.SetItemComboValue(this.mark1SuffixBox, this.mark2List.SelectedIndex, 2, this.mark2Combo2.SelectedIndex, 2);
            }
        }

        /// <summary>
        /// Writes mark2Combo3 into position 3 of the selected mark 2 entry.
        /// </summary>
        private void OnCombo7Changed(object sender, System.EventArgs e)
        {
            string value = this.mark1SuffixBox.Text;
            if ((value != null) && (this.mark1SuffixBox.Text.Length > 0))
            {
                this.SetItemComboValue(this.mark1SuffixBox, this.mark2List.SelectedIndex, 2, this.mark2Combo3.SelectedIndex, 3);
            }
        }

        /// <summary>
        /// Writes mark1SpacingCombo into position 2 of the selected mark 3 entry, the second combo
        /// SetComboSelections fills for mark 3.
        /// </summary>
        private void OnCombo8Changed(object sender, System.EventArgs e)
        {
            string value = this.lineNameTextBox.Text;
            if ((value != null) && (this.lineNameTextBox.Text.Length > 0))
            {
                this.SetItemComboValue(this.lineNameTextBox, this.lengthListBox.SelectedIndex, 3, this.mark1SpacingCombo.SelectedIndex, 2);
            }
        }
    }
}
