/*
 * Collects the parts of Tekla assemblies, plays a timed animation over the parts grid, manages the
 * filter resource files and image combo boxes, and exports the grid to XML. RestartAllSteps or
 * StartFromSelection fills AnimationGroups (one list per step) and starts animationTimer. Each
 * OnTimerTick then calls HighlightCurrentRows for group Phase and advances Phase until it reaches
 * the group count or countNumeric. ResetView stops the timer and, once per run (tracked by
 * IsLoaded), restores the filter view representation. The export handlers call ResetView before
 * writing, so an export never runs while the animation is playing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model;
using TSM = Tekla.Structures.Model;
using TSMUI = Tekla.Structures.Model.UI;
using CS_BlindAttributes;

namespace BelriRen
{
    public partial class MainDialog : ApplicationFormBase
    {
        //Componente
		
        internal void CollectParts(Assembly tAssembly, ref List<Part> parts)
        {
            // get the assembly's main part, which may be a subassembly
            ModelObject mainObj = tAssembly.GetMainPart();
            // The type is compared exactly with GetType(), so an object counts only when its
            // runtime type is one of the listed types. Any other type is skipped.
            Type mainType = mainObj.GetType();
            if (mainType == typeof(Beam) ||
                mainType == typeof(ContourPlate) ||
                mainType == typeof(PolyBeam) ||
                mainType == typeof(Part))
            {
                // The list is not checked for duplicates. An object reached through more than one
                // route below (main part, subassembly, child or secondary) is added once for each
                // route.
                parts.Add((Part)mainObj);
            }
            else if (mainType == typeof(Assembly))
            {
                // A main part that is itself an assembly is walked recursively with the same list,
                // so nested parts end up flat in the caller's list.
                this.CollectParts((Assembly)mainObj, ref parts);
            }

            // get the subassemblies
            ArrayList subAssemblies = tAssembly.GetSubAssemblies();
            
            // Subassembly entries are handled in the same way as the main part: assemblies recurse
            // and parts are appended.
            foreach (object subAssemblyObj in subAssemblies)
            {
                Type type = subAssemblyObj.GetType();                

                if (type == typeof(Assembly))
                {
                    this.CollectParts((Assembly)subAssemblyObj, ref parts);
                }
                else if (type == typeof(Beam) ||
                         type == typeof(ContourPlate) ||
                         type == typeof(PolyBeam) ||
                         type == typeof(Part))
                {
                    parts.Add((Part)subAssemblyObj);
                }
            }

            //get the children of the assembly (usually the main/shop weld/bolt objects)
            ModelObjectEnumerator children = tAssembly.GetChildren();
            // Each child is tested separately. An exception while reading one child skips only
            // that child, and the loop goes on with the next one.
            while (children.MoveNext())
            {
                try
                {
                    if (children.Current != null)
                    {
                        Type type = children.Current.GetType();

                        if (type == typeof(Beam) ||
                            type == typeof(ContourPlate) ||
                            type == typeof(PolyBeam) ||
                            type == typeof(Part))
                        {
                            parts.Add((Part)children.Current);
                        }
                        else if (type == typeof(Assembly))
                        {
                            this.CollectParts((Assembly)children.Current, ref parts);
                        }
                    }                                        
                }
                catch
                {
                    continue;
                }
            }

            //get the secondaries (objects with the reference with the assembly)
            ArrayList secondaries = tAssembly.GetSecondaries();

            // Secondaries are added after the main part, subassemblies and children, so their
            // parts come last in the list.
            foreach (object secondaryObj in secondaries)
            {
                Type type = secondaryObj.GetType();

                if (type == typeof(Assembly))
                {
                    this.CollectParts((Assembly)secondaryObj, ref parts);
                }
                else if (type == typeof(Beam) ||
                    type == typeof(ContourPlate) ||
                    type == typeof(PolyBeam) ||
                    type == typeof(Part))
                {
                    parts.Add((Part)secondaryObj);
                }
            }
        }

        #region Componente UI
        /// <summary>
        /// Runs the animation one group per tick. The run ends when Phase reaches the number of
        /// groups or the countNumeric value, whichever comes first. Example: 5 groups with
        /// countNumeric 3 highlights phases 0, 1 and 2, and the fourth tick calls ResetView.
        /// </summary>
        private void OnTimerTick(object sender, EventArgs e)
        {
            if (Phase < AnimationGroups.Count && Phase < countNumeric.Value)
            {
                // The timer is paused while rows are highlighted and the model zooms, and the
                // finally block restarts it. If HighlightCurrentRows throws, Phase is not
                // incremented, so the next tick retries the same group.
                animationTimer.Stop();

                try
                {
                    HighlightCurrentRows();

                    Phase++;
                }
                catch
                {
                }
                finally
                {                   
                    animationTimer.Start();
                }
            }
            else
            {
                ResetView();
            }
        }

        /// <summary>
        /// Rebuilds the grid selection for the current Phase. It clears the selection, marks the
        /// rows of group Phase and, when range selection is on, also marks earlier groups. It then
        /// scrolls, collects the selected indexes and selects and zooms the model objects.
        /// </summary>
        private void HighlightCurrentRows()
        {
            ClearRowSelection();

            foreach (DataAnimate ele in AnimationGroups[Phase])
            { 
                if (rangeSelectCheckBox.Checked)
                {
                    // FlagTwo is set by StartFromSelection when several rows were selected. In
                    // that mode every earlier group from 0 up to Phase - 1 stays selected.
                    if (FlagTwo)
                    {                     
                        for (int j = 0; j < Phase; j++)
                        {                        
                            foreach (DataAnimate pre in AnimationGroups[j])
                            {                            
                                partsGrid.Rows[pre.pozitionInTable].Selected = true;
                            }
                        }                   
                    }
                    else
                    {
                        // Otherwise the kept range starts at the spacingUpDown1 value (1-based)
                        // and ends at the previous group. Example: spacing 3 and Phase 5 select
                        // groups 2, 3 and 4. If the start is past Phase - 1, nothing extra is
                        // selected.
                        int m = (int)this.spacingUpDown1.Value - 1;

                        while (m <= Phase - 1)
                        {
                            foreach (DataAnimate pre in AnimationGroups[m])
                            {                            
                                partsGrid.Rows[pre.pozitionInTable].Selected = true;
                            }
                            m++;
                        }
                    }
                }
                // The current group's row is always selected, whether or not range selection is
                // on.
                partsGrid.Rows[ele.pozitionInTable].Selected = true; 
            }

            if (FlagThree)
            {
                try 
	            {	        
                    // FlagThree is cleared while scrolling, collecting and zooming, and the
                    // finally block sets it back. It is true again afterwards even when one of
                    // those steps throws.
                    FlagThree = false;
                    // Scrolls so that the first row of the current group is the top visible row,
                    // which keeps the animated row on screen.
                    partsGrid.FirstDisplayedScrollingRowIndex = AnimationGroups[Phase][0].pozitionInTable;
                    CollectSelectedRowIndexes();              
                    SelectObjectsAndZoom();
	            }
	            catch
	            {	   
	            }                
                finally
                {
                    FlagThree = true;
                }
            }                       
        }

        private void OnIntervalChanged(object sender, EventArgs e)
        {
            // A change of interval stops any running animation before the new period is applied.
            ResetView();

            double sDis = (double)intervalNumeric.Value;

            // The control holds seconds, and the timer wants whole milliseconds. Example: 0.25
            // becomes 250, and 1.2345 rounds to 1235.
            int prFi = Convert.ToInt32(Math.Round(sDis * 1000, 0));
            this.animationTimer.Interval = prFi;
        }

        /// <summary>
        /// Stops the animation and shows Start again on the toggle button. The representation
        /// restore, attribute save and commit run only on the first call after a run has started.
        /// </summary>
        private void ResetView()
        {
            Timer tTimer = animationTimer;
            tTimer.Stop();
            Button tButton = listButton2;
            tButton.Text = LocalizeForm.Localization.GetText("Start");

            if (!IsLoaded)
            {
                // IsLoaded is set before the model calls, so later calls only stop the timer until
                // a new run clears the flag.
                IsLoaded = true;
                TSM.UI.ViewHandler.SetRepresentation(nameOfFilterView);
                this.ViewState.SaveAttributes();
                this.CurrentModel.CommitChanges();
            }
        }

        private void RestartAllSteps()
        {
            // tList refers to the same list as IdList, so clearing it empties IdList.
            List<int> tList = IdList;

            tList.Clear();

            // The button acts as a toggle. If the animation is already running, this call only
            // stops it and does not restart it.
            if (animationTimer.Enabled)
            {
                ResetView();
                return;
            }

            Phase = 0;
            // Every group comes from ViewState.BuildAnimationGroups, and playback always starts at
            // group 0 with range mode FlagTwo off.
            AnimationGroups = ViewState.BuildAnimationGroups();
            FlagTwo = false;
            // Clearing IsLoaded makes the next ResetView restore the filter view representation.
            IsLoaded = false;

            // Switches the model to the logical view during playback. Selecting an empty list
            // clears any current model selection before the first tick.
            TSM.UI.ViewHandler.SetRepresentation(AttributeNames.LogicalView);
            TSMUI.ModelObjectSelector tMOS = new TSMUI.ModelObjectSelector();
            ArrayList tAL = new ArrayList();
            tMOS.Select(tAL);
            animationTimer.Start();
            listButton2.Text = LocalizeForm.Localization.GetText("Stop");
        }

        /// <summary>
        /// Starts playback either over every grid item, when at most one row is selected, or over
        /// only the selected rows in the order held in HiddenIds. Like RestartAllSteps, it acts as
        /// a stop when the timer is already running.
        /// </summary>
        private void StartFromSelection()
        {
            List<int> tList = IdList;

            tList.Clear();

            if (animationTimer.Enabled)
            {
                ResetView();
                return;
            }

            Phase = 0;

            AnimationGroups = new List<List<DataAnimate>>();
            if (partsGrid.SelectedRows.Count <= 1)
            {
                // With at most one row selected, playback starts at the 1-based spacingUpDown1
                // value, and values below 1 are clamped to the first group. Example: spacing 4
                // sets Phase to 3, so the first tick highlights item 3.
                Phase = (int)spacingUpDown1.Value - 1;

                if (Phase < 0)
                {
                    Phase = 0;
                }

                // Each item becomes its own one-element group. Its grid row index equals its
                // position in ViewState.Items, and the same index is recorded in IdList.
                int ind = 0;
                foreach (ReportItem part in ViewState.Items)
                {
                    IdList.Add(ind);

                    List<DataAnimate> nL = new List<DataAnimate>();
                    nL.Add(new DataAnimate(part.SourceObject, ind));

                    AnimationGroups.Add(nL);

                    ind++;
                }
                FlagTwo = false;
            }
            else
            {
                // With several rows selected, range mode FlagTwo is turned on, so earlier groups
                // stay selected as playback advances.
                FlagTwo = true;
                CollectSelectedRowIndexes();
                // HiddenIds is filled by CollectSelectedRowIndexes and then reversed. The reversed
                // order is the order in which the selected rows are played.
                HiddenIds.Reverse();

                // One group is built per selected row. The loop expects HiddenIds to hold at least
                // as many entries as there are selected rows.
                for (int c = 0; c < partsGrid.SelectedRows.Count; c++)
                {
                    List<DataAnimate> nL = new List<DataAnimate>();
                    nL.Add(new DataAnimate(ViewState.Items[HiddenIds[c]].SourceObject, HiddenIds[c]));

                    AnimationGroups.Add(nL);

                    IdList.Add(HiddenIds[c]);
                }
            }

            // Clearing IsLoaded makes the next ResetView restore the filter view representation.
            IsLoaded = false;

            // Switches to the logical view and clears the model selection before starting, in the
            // same way as RestartAllSteps.
            TSM.UI.ViewHandler.SetRepresentation(AttributeNames.LogicalView);
            TSMUI.ModelObjectSelector tMOS = new TSMUI.ModelObjectSelector();
            ArrayList tAL = new ArrayList();
            tMOS.Select(tAL);
            animationTimer.Start();
            listButton2.Text = LocalizeForm.Localization.GetText("Stop");
        }

        #endregion
        #region Componente Private

        //Filter View    
        private void WriteResourceFiles()
        {            
            // Writes four XML files from embedded resources into the model folder joined with
            // FilterFileSuffix. File.Create replaces existing files, and the folder must already
            // exist.
            ModelInfo tInfo = this.CurrentModel.GetInfo();
            String tPath = tInfo.ModelPath + FilterFileSuffix;

            using (FileStream tStream = File.Create(tPath + "\\xs_color_representation.xml"))
            {
                tStream.Write(BelriRen.Properties.Resources.xs_color_representation, 0, BelriRen.Properties.Resources.xs_color_representation.Length);
            }
            using (FileStream tStream = File.Create(tPath + "\\xs_view_filter.xml"))
            {
                tStream.Write(BelriRen.Properties.Resources.xs_color_representation, 0, BelriRen.Properties.Resources.xs_color_representation.Length);
            }
            using (FileStream tStream = File.Create(tPath + "\\xs_filter_view.xml"))
            {
                tStream.Write(BelriRen.Properties.Resources.xs_filter_view, 0, BelriRen.Properties.Resources.xs_filter_view.Length);
            }
            using (FileStream tStream = File.Create(tPath + "\\xs_fwv_filter.xml"))
            {
                tStream.Write(BelriRen.Properties.Resources.xs_filter_view, 0, BelriRen.Properties.Resources.xs_filter_view.Length);
            }
        }

        /// <summary>
        /// Undoes the filter setup. It deletes each of the four resource files that exists, lets
        /// FileHelper clean the folder, and then resets the fmap user property on every grid item.
        /// </summary>
        public void UnSetFilter()
        {
            ModelInfo tInfo = this.CurrentModel.GetInfo();
            String tPath = tInfo.ModelPath + FilterFileSuffix;

            // Each file is checked before it is deleted, so a missing file is skipped and does not
            // stop the others.
            if (File.Exists(tPath + "\\xs_color_representation.xml"))
            {
                File.Delete(tPath + "\\xs_color_representation.xml");
            }
            if (File.Exists(tPath + "\\xs_view_filter.xml"))
            {
                File.Delete(tPath + "\\xs_view_filter.xml");
            }
            if (File.Exists(tPath + "\\xs_filter_view.xml"))
            {
                File.Delete(tPath + "\\xs_filter_view.xml");
            }
            if (File.Exists(tPath + "\\xs_fwv_filter.xml"))
            {
                File.Delete(tPath + "\\xs_fwv_filter.xml");
            }
            FileHelper.Cleanup(tPath);

            foreach (ReportItem part in ViewState.Items)
            {
                ClearUserProperty(part);
            }
        }

        /// <summary>
        /// Sets the fmap user property back to the default string. A failure on one part is
        /// ignored, so UnSetFilter carries on with the remaining items.
        /// </summary>
        private void ClearUserProperty(ReportItem part)
        {
            String tDefStr = pelnovel.Constants.DEF_STR;
            try
            {
                part.SourceObject.SetUserProperty(AttributeNames.fmap, tDefStr);
            }
            catch
            {
            }
        }

        //Style ComboBox
        private void BindImageLists()
        {
            // The lists must be filled before they are attached, so both combo boxes see four
            // entries.
            FillImageLists();
            modelCombo.ImageList = imageList1;
            secondaryComboBox.ImageList = imageList2;
        }

        private void FillImageLists()
        {
            // Four blank 171x16 placeholders are added. RebuildImageLists later removes the last
            // four images, so it depends on these being present.
            imageList1.Images.Add(new Bitmap(171, 16));
            imageList1.Images.Add(new Bitmap(171, 16));
            imageList1.Images.Add(new Bitmap(171, 16));
            imageList1.Images.Add(new Bitmap(171, 16));

            // imageList2 is rebuilt as copies of imageList1, so the two combo boxes do not share
            // Image objects.
            imageList2.Images.Clear();

            foreach (Image tImage in imageList1.Images)
            {
                imageList2.Images.Add(new Bitmap(tImage));
            }
        }

        /// <summary>
        /// Draws the localized text in black over a white 171x16 background, using the form font.
        /// The Graphics object is disposed even if drawing fails, and the caller owns the bitmap
        /// that is returned.
        /// </summary>
        private Bitmap CreateLabelImage(String it)
        {
            Bitmap bitmap = new Bitmap(171, 16);
            String str = LocalizeForm.Localization.GetText(it);
            Graphics graphic = Graphics.FromImage(bitmap);
            try
            {
                graphic.FillRectangle(new SolidBrush(Color.White), 0, 0, bitmap.Width, bitmap.Height);                
                graphic.DrawString(str, this.Font, new SolidBrush(Color.Black), 0f, 0f);
            }
            finally
            {
                if (graphic != null)
                {
                    graphic.Dispose();
                }
            }
            return bitmap;
        }

        /// <summary>
        /// Any change in either image combo box makes FileHelper refresh the filter folder in the
        /// model directory.
        /// </summary>
        private void OnImageSelectionChanged(Object sender, System.EventArgs e)
        {
            ModelInfo tInfo = this.CurrentModel.GetInfo();
            String tPath = tInfo.ModelPath + FilterFileSuffix;
            FileHelper.Refresh(tPath);
        }

        /// <summary>
        /// Replaces the last four images in both lists with labelled ones and keeps the current
        /// selection in each combo box.
        /// </summary>
        private void RebuildImageLists()
        {
            Int32 ti = modelCombo.SelectedIndex;
            Int32 tj = secondaryComboBox.SelectedIndex; 

            // The handlers are detached so that reassigning the lists and restoring the indexes
            // below does not call OnImageSelectionChanged and refresh the filter folder.
            modelCombo.ImageListComboBoxSelectedIndexChanged -= new EventHandler(this.OnImageSelectionChanged);
            secondaryComboBox.ImageListComboBoxSelectedIndexChanged -= new EventHandler(this.OnImageSelectionChanged);

            // Removes the last four images. Fewer than four images in the list would make RemoveAt
            // throw.
            imageList1.Images.RemoveAt(imageList1.Images.Count - 1);
            imageList1.Images.RemoveAt(imageList1.Images.Count - 1);
            imageList1.Images.RemoveAt(imageList1.Images.Count - 1);
            imageList1.Images.RemoveAt(imageList1.Images.Count - 1);

            imageList1.Images.Add(this.CreateLabelImage("APLICAT, VECHI, NOU"));
            imageList1.Images.Add(this.CreateLabelImage("APLICAT, VECHI, VECHI"));
            imageList1.Images.Add(this.CreateLabelImage("APLICAT, NOU, VECHI"));
            imageList1.Images.Add(this.CreateLabelImage("APLICAT, NOU, NOU"));

            imageList2.Images.RemoveAt(imageList2.Images.Count - 1);
            imageList2.Images.RemoveAt(imageList2.Images.Count - 1);
            imageList2.Images.RemoveAt(imageList2.Images.Count - 1);
            imageList2.Images.RemoveAt(imageList2.Images.Count - 1);

            imageList2.Images.Add(this.CreateLabelImage("APLICAT, VECHI, NOU"));
            imageList2.Images.Add(this.CreateLabelImage("APLICAT, VECHI, VECHI"));
            imageList2.Images.Add(this.CreateLabelImage("APLICAT, NOU, VECHI"));
            imageList2.Images.Add(this.CreateLabelImage("APLICAT, NOU, NOU"));

            modelCombo.ImageList = imageList1;
            secondaryComboBox.ImageList = imageList2;

            // The indexes saved at the start are restored, because reassigning ImageList can
            // change the selection.
            modelCombo.SelectedIndex = ti;
            secondaryComboBox.SelectedIndex = tj;

            modelCombo.ImageListComboBoxSelectedIndexChanged += new EventHandler(this.OnImageSelectionChanged);
            secondaryComboBox.ImageListComboBoxSelectedIndexChanged += new EventHandler(this.OnImageSelectionChanged);
        }

        private void OnExportSequenceClick(object sender, System.EventArgs e)
        {
            // Stops any running animation before exporting, so the grid selection no longer
            // changes during the write.
            ResetView();

            // The sequence export always runs. The amount report is written as well only when
            // endCheck2 is checked.
            SaveSequenceXml();

            if (endCheck2.Checked)
            {
                SaveReportXml();
            }
        }

        private void OnExportReportClick(object sender, System.EventArgs e)
        {
            // Stops the animation, then calls LoadSequenceFile, and calls LoadTruckLoadFile only
            // when endCheck2 is checked.
            ResetView();

            LoadSequenceFile();

            if (endCheck2.Checked)
            {
                LoadTruckLoadFile();
            }
        }

        /// <summary>
        /// Writes every ViewState item as one row element to the path in pathTextBox. Whether the
        /// user is asked first depends on confirmOverwriteCheckBox and on whether the file exists.
        /// </summary>
        private void SaveSequenceXml()
        {
            String tFile = this.pathTextBox.Text;
            FileInfo tFileElmt = new FileInfo(tFile);
            Boolean tOK = false;

            // With confirmation on, a file that does not yet exist is written without a prompt.
            if (!tFileElmt.Exists && this.confirmOverwriteCheckBox.Checked)
            {
                tOK = true;
            }
            else if (this.confirmOverwriteCheckBox.Checked)
            {
                String tString = tFileElmt.Name + "\n";
                tString += LocalizeForm.Localization.GetText("This export file already exists");
                tString += "\n";
                tString += LocalizeForm.Localization.GetText("Do you want to overwrite?");
                // For an existing file, OK overwrites it. Cancel opens a Save As dialog instead,
                // and nothing is written if that dialog is also cancelled.
                DialogResult tDR = MessageBox.Show(tString, this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                if (tDR == DialogResult.OK)
                {
                    tOK = true;
                }
                else
                {

                    SaveFileDialog tFileDialog = new SaveFileDialog();
                    tFileDialog.Filter = "XML files (*.xml)|*.XML";
                    tFileDialog.FilterIndex = 1;
                    tFileDialog.InitialDirectory = PendingMessage;
                    tFileDialog.Title = LocalizeForm.Localization.GetText("Save As XML");
                    tFileDialog.FileName = tFileElmt.Name;
                    if (tFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        tOK = true;
                        tFile = tFileDialog.FileName;
                        this.pathTextBox.Text = tFile;
                    }
                }
            }
            else
            {
                // With confirmation off, the Save As dialog is always shown, starting in
                // PendingMessage and with the current file name filled in.
                SaveFileDialog tFileDialog = new SaveFileDialog();
                tFileDialog.Filter = "XML files (*.xml)|*.XML";
                tFileDialog.FilterIndex = 1;
                tFileDialog.InitialDirectory = PendingMessage;
                tFileDialog.Title = LocalizeForm.Localization.GetText("Save As XML");
                tFileDialog.FileName = tFileElmt.Name;
                if (tFileDialog.ShowDialog() == DialogResult.OK)
                {
                    tOK = true;
                    // The chosen path is written back to the text box, so the next export starts
                    // from it.
                    tFile = tFileDialog.FileName;
                    this.pathTextBox.Text = tFile;
                }
            }

            if (tOK)
            {
                this.FlagFive = false;

                // The current culture is switched to invariant while writing, so the numbers in
                // the file follow invariant formatting. The saved culture is restored after the
                // writer closes.
                CultureInfo tOldCultureInfo = new CultureInfo(Application.CurrentCulture.LCID);
                Application.CurrentCulture = CultureInfo.InvariantCulture;
                using (XmlWriter tWrite = XmlWriter.Create(tFile))
                {
                    tWrite.WriteStartDocument();
                    tWrite.WriteWhitespace("\r\n");
                    // The document has one exportedRows root with one row element per item, and
                    // literal CRLF whitespace puts each row on its own line.
                    tWrite.WriteStartElement("exportedRows");
                    tWrite.WriteWhitespace("\r\n");

                    for (int i = 0; i < ViewState.Items.Count; i++)
                    {
                        tWrite.WriteStartElement("row");
                        // The attribute names make up the file format. Each one is written from
                        // the item property on the same line, in this fixed order.
                        tWrite.WriteAttributeString("id", ViewState.Items[i].SequenceNumber.ToString());
                        tWrite.WriteAttributeString("idDays", ViewState.Items[i].Id.ToString());
                        tWrite.WriteAttributeString("acPhaseName", ViewState.Items[i].AssemblyPosition);
                        tWrite.WriteAttributeString("zName", ViewState.Items[i].ObjectType);
                        tWrite.WriteAttributeString("waveName", ViewState.Items[i].Name);
                        tWrite.WriteAttributeString("loadingName", ViewState.Items[i].Profile);
                        tWrite.WriteAttributeString("simple", ViewState.Items[i].PartClass.ToString());
                        tWrite.WriteAttributeString("sDate", ToStringDouble(ViewState.Items[i].BottomLevel));
                        tWrite.WriteAttributeString("erDate", ToStringDouble(ViewState.Items[i].TopLevel));
                        tWrite.WriteAttributeString("adTisx", ToStringDouble(ViewState.Items[i].CogX));
                        tWrite.WriteAttributeString("fbTisx", ToStringDouble(ViewState.Items[i].CogY));
                        tWrite.WriteAttributeString("comTisx", ToStringDouble(ViewState.Items[i].CogZ));
                        tWrite.WriteAttributeString("commentStr", ViewState.Items[i].Material);
                        tWrite.WriteAttributeString("historyInfo", ViewState.Items[i].Group.ToString());
                        tWrite.WriteAttributeString("weight", ToStringDouble(ViewState.Items[i].Weight));
                        tWrite.WriteAttributeString("totWeight", ToStringDouble(ViewState.Items[i].Length));
                        tWrite.WriteAttributeString("totBtWeight", ToStringDouble(ViewState.Items[i].Height));
                        tWrite.WriteAttributeString("eLoc.X", ToStringDouble(ViewState.Items[i].Width));
                        tWrite.WriteAttributeString("eLoc.Y", ToStringDouble(ViewState.Items[i].Volume));
                        tWrite.WriteAttributeString("eLoc.Z", ToStringDouble(ViewState.Items[i].ComputedVolume));
                        tWrite.WriteAttributeString("weightString", ViewState.Items[i].Code);
                        tWrite.WriteAttributeString("posInTb", ViewState.Items[i].Quantity.ToString());
                        // Extra attributes from BlindAttributes are appended under their own
                        // names. Each name must be a valid XML name and must not repeat an
                        // attribute already written, or the writer throws.
                        foreach (BlindAttributes.BlindAttribute tAttr in ViewState.Items[i].BlindAttributes.attributies)
                        {
                            tWrite.WriteAttributeString(tAttr.name, tAttr.value);
                        }
                        // WriteFullEndElement writes an explicit closing tag, so each row appears
                        // as <row ...></row> rather than as a self-closing element.
                        tWrite.WriteFullEndElement();
                        tWrite.WriteWhitespace("\r\n");
                    }

                    tWrite.WriteFullEndElement();
                    tWrite.WriteWhitespace("\r\n");
                    tWrite.WriteEndDocument();
                }
                Application.CurrentCulture = tOldCultureInfo;
            }
        }

        /// <summary>
        /// Writes every ViewState amount item as a CS_Element under a CS_Amount_Report root, to the
        /// path in nameTextBox. The overwrite prompt and Save As handling are the same as in
        /// SaveSequenceXml.
        /// </summary>
        private void SaveReportXml()
        {
            String tFile = this.nameTextBox.Text;
            FileInfo tFileElmt = new FileInfo(tFile);
            Boolean tOK = false;

            if (!tFileElmt.Exists && this.confirmOverwriteCheckBox.Checked)
            {
                tOK = true;
            }
            else if (this.confirmOverwriteCheckBox.Checked)
            {
                String tString = tFileElmt.Name + "\n";
                tString += LocalizeForm.Localization.GetText("This export file already exists");
                tString += "\n";
                tString += LocalizeForm.Localization.GetText("Do you want to overwrite?");
                // For an existing file, OK overwrites it. Cancel falls back to the Save As dialog,
                // and the chosen path replaces the text in nameTextBox.
                DialogResult tDR = MessageBox.Show(tString, this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                if (tDR == DialogResult.OK)
                {
                    tOK = true;
                }
                else
                {

                    SaveFileDialog tFileDialog = new SaveFileDialog();
                    tFileDialog.Filter = "XML files (*.xml)|*.XML";
                    tFileDialog.FilterIndex = 1;
                    tFileDialog.InitialDirectory = PendingMessage;
                    tFileDialog.Title = LocalizeForm.Localization.GetText("Save As XML");
                    tFileDialog.FileName = tFileElmt.Name;
                    if (tFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        tOK = true;
                        tFile = tFileDialog.FileName;
                        this.nameTextBox.Text = tFile;
                    }
                }
            }
            else
            {
                SaveFileDialog tFileDialog = new SaveFileDialog();
                tFileDialog.Filter = "XML files (*.xml)|*.XML";
                tFileDialog.FilterIndex = 1;
                tFileDialog.InitialDirectory = PendingMessage;
                tFileDialog.Title = LocalizeForm.Localization.GetText("Save As XML");
                tFileDialog.FileName = tFileElmt.Name;
                if (tFileDialog.ShowDialog() == DialogResult.OK)
                {
                    tOK = true;
                    tFile = tFileDialog.FileName;
                    this.nameTextBox.Text = tFile;
                }
            }

            if (tOK == true)
            {
                this.FlagSix = false;

                // As in the sequence export, the invariant culture is used while writing and the
                // saved culture is restored afterwards.
                CultureInfo tOldCultureInfo = new CultureInfo(Application.CurrentCulture.LCID);
                Application.CurrentCulture = CultureInfo.InvariantCulture;
                using (XmlWriter tWrite = XmlWriter.Create(tFile))
                {
                    tWrite.WriteStartDocument();
                    tWrite.WriteWhitespace("\r\n");
                    tWrite.WriteStartElement("CS_Amount_Report");
                    tWrite.WriteWhitespace("\r\n");

                    for (int i = 0; i < ViewState.AmountItems.Count; i++)
                    {
                        tWrite.WriteStartElement("CS_Element");
                        tWrite.WriteAttributeString("Position_Number", ViewState.AmountItems[i].PositionNumber.ToString());
                        tWrite.WriteAttributeString("Assembly_Reference", ViewState.AmountItems[i].AssemblyReference);
                        // ToShortDateString uses the current culture, which is invariant at this
                        // point, so a date is written in the form 03/07/2024.
                        tWrite.WriteAttributeString("Date", ViewState.AmountItems[i].Date.ToShortDateString());
                        tWrite.WriteAttributeString("Name", ViewState.AmountItems[i].Name);
                        tWrite.WriteAttributeString("Amount", ViewState.AmountItems[i].Amount.ToString());
                        tWrite.WriteAttributeString("Weight", ToStringDouble(ViewState.AmountItems[i].Weight));
                        tWrite.WriteAttributeString("Length", ToStringDouble(ViewState.AmountItems[i].Length));
                        tWrite.WriteAttributeString("Weight_Total", ToStringDouble(ViewState.AmountItems[i].TotalWeight));
                        // GrandTotalWeight is cast to double so that it goes through the same
                        // ToStringDouble formatting as the other weights.
                        tWrite.WriteAttributeString("Weight_GrandTotal", ToStringDouble((double)ViewState.AmountItems[i].GrandTotalWeight));
                        tWrite.WriteAttributeString("X_Coordinate", ToStringDouble(ViewState.AmountItems[i].X));
                        tWrite.WriteAttributeString("Y_Coordinate", ToStringDouble(ViewState.AmountItems[i].Y));
                        tWrite.WriteAttributeString("Z_Coordinate", ToStringDouble(ViewState.AmountItems[i].Z));
                        // Blind attributes are appended after the fixed columns, under the same
                        // naming limits as in the sequence export.
                        foreach (BlindAttributes.BlindAttribute tAttr in ViewState.AmountItems[i].BlindAttributes.attributies)
                        {
                            tWrite.WriteAttributeString(tAttr.name, tAttr.value);
                        }
                        tWrite.WriteFullEndElement();
                        tWrite.WriteWhitespace("\r\n");
                    }

                    tWrite.WriteFullEndElement();
                    tWrite.WriteWhitespace("\r\n");
                    tWrite.WriteEndDocument();
                }
                Application.CurrentCulture = tOldCultureInfo;
            }
        }

        #endregion
    }
}
