/*
 * Lets the user pick ordering axes in three linked combo boxes and then numbers the selected model
 * parts on background workers. The combo handlers keep the last accepted index of each combo in
 * PendingIds, and PickerIndex holds one extra direction that the part numbering reads later. Part
 * numbering collects a PartPosition for each selected object, expanding components into their
 * child parts. It sorts the whole list by the chosen directions and passes it as one group to
 * ApplyNumbering, which calls SequenceStore.SetParts once per part. Snake numbering collects parts
 * the same way, waits for a separate thread that fills snakesForSelecting, measures how far along
 * each snake's edge lines every part lies, then numbers one sorted group per snake. Both runs
 * clear SequenceStore.commonDictionary at the start, and their completion handlers rebind the grid
 * from it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Dialog;
using pelnovel;
using Component = Tekla.Structures.Model.Component;
namespace BelriRen
{
    public partial class MainDialog : ApplicationFormBase
    {
        /// <summary>
        /// Options come in pairs (0/1, 2/3, 4/5), and 6 is a shared option. While the first combo
        /// holds 6, any change here resets all three combos to the defaults 0, 2 and 4, records
        /// those in PendingIds, and discards the change. Otherwise a move inside the same pair is
        /// only recorded. A move to another pair asks FindAvailableSlot for combo 1 and passes its
        /// result to AssignSlot before recording the new index.
        /// </summary>
        private void OnSecondSnakeChanged(object sender, System.EventArgs e)
        {
            if (PendingIds[0] == 6)
            {
                FirstSnakeCombo.SelectedIndex = 0;
                PendingIds[0] = 0;
                SecondSnakeCombo.SelectedIndex = 2;
                PendingIds[1] = 2;
                ThirdSnakeCombo.SelectedIndex = 4;
                PendingIds[2] = 4;
                return;
            }
            ComboBox a = (ComboBox)sender;
            switch (a.SelectedIndex)
            {
                case 0:
                case 1:
                    if (PendingIds[1] == 0 || PendingIds[1] == 1)
                        PendingIds[1] = a.SelectedIndex;
                    else
                    {
                        // Odd indexes are rounded down to the even member of their pair. For
                        // example, choosing 3 after 0 calls FindAvailableSlot(1, 2), and so does
                        // choosing 2.
                        int vl;
                        if (IsEvenIndex(a.SelectedIndex))
                            vl = FindAvailableSlot(1, a.SelectedIndex);
                        else
                            vl = FindAvailableSlot(1, a.SelectedIndex - 1);
                        AssignSlot(1, vl);
                        PendingIds[1] = a.SelectedIndex;
                    }
                    break;
                case 2:
                case 3:
                    if (PendingIds[1] == 2 || PendingIds[1] == 3)
                        PendingIds[1] = a.SelectedIndex;
                    else
                    {
                        int vl;
                        if (IsEvenIndex(a.SelectedIndex))
                            vl = FindAvailableSlot(1, a.SelectedIndex);
                        else
                            vl = FindAvailableSlot(1, a.SelectedIndex - 1);
                        AssignSlot(1, vl);
                        PendingIds[1] = a.SelectedIndex;
                    }
                    break;

                case 4:
                case 5:
                    if (PendingIds[1] == 4 || PendingIds[1] == 5)
                        PendingIds[1] = a.SelectedIndex;
                    else
                    {
                        int vl;
                        if (IsEvenIndex(a.SelectedIndex))
                            vl = FindAvailableSlot(1, a.SelectedIndex);
                        else
                            vl = FindAvailableSlot(1, a.SelectedIndex - 1);
                        AssignSlot(1, vl);
                        PendingIds[1] = a.SelectedIndex;
                    }
                    break;

                // Option 6 is mirrored onto the first and third combos, but only this combo's
                // PendingIds entry is updated here.
                case 6:
                    FirstSnakeCombo.SelectedIndex = 6;
                    ThirdSnakeCombo.SelectedIndex = 6;
                    PendingIds[1] = a.SelectedIndex;
                    break;
            }
        }
        /// <summary>
        /// Works like OnSecondSnakeChanged for combo 2 with the same pairs and reset, but it defers
        /// AssignSlot to the end so it runs for every outcome, and it adds option 7.
        /// </summary>
        private void OnThirdSnakeChanged(object sender, System.EventArgs e)
        {
            ComboBox a = (ComboBox)sender;
            // Stays -1 when the choice stays inside its pair or when option 6 or 7 is picked. In
            // those cases AssignSlot still receives -1 below.
            int items = -1;
            if (PendingIds[0] == 6)
            {
                FirstSnakeCombo.SelectedIndex = 0;
                PendingIds[0] = 0;
                SecondSnakeCombo.SelectedIndex = 2;
                PendingIds[1] = 2;
                ThirdSnakeCombo.SelectedIndex = 4;
                PendingIds[2] = 4;
                return;
            }
            switch (a.SelectedIndex)
            {
                case 0:
                case 1:
                    if (PendingIds[2] == 0 || PendingIds[2] == 1)
                        PendingIds[2] = a.SelectedIndex;
                    else
                    {
                        if (IsEvenIndex(a.SelectedIndex))
                            items = FindAvailableSlot(2, a.SelectedIndex);
                        else
                            items = FindAvailableSlot(2, a.SelectedIndex - 1);
                    }
                    break;
                case 2:
                case 3:
                    if (PendingIds[2] == 2 || PendingIds[2] == 3)
                        PendingIds[2] = a.SelectedIndex;
                    else
                    {
                        if (IsEvenIndex(a.SelectedIndex))
                            items = FindAvailableSlot(2, a.SelectedIndex);
                        else
                            items = FindAvailableSlot(2, a.SelectedIndex - 1);
                    }
                    break;

                case 4:
                case 5:
                    if (PendingIds[2] == 4 || PendingIds[2] == 5)
                        PendingIds[2] = a.SelectedIndex;
                    else
                    {
                        if (IsEvenIndex(a.SelectedIndex))
                            items = FindAvailableSlot(2, a.SelectedIndex);
                        else
                            items = FindAvailableSlot(2, a.SelectedIndex - 1);
                    }
                    break;

                case 6:
                    FirstSnakeCombo.SelectedIndex = 6;
                    SecondSnakeCombo.SelectedIndex = 6;
                    PendingIds[2] = a.SelectedIndex;
                    break;
                // Option 7 keeps the index this combo held before, and ProcessPartsInBackground
                // turns it into an extra sort direction. For example, if the combo held 5 before 7
                // was picked, PickerIndex becomes 5.
                case 7:
                    PickerIndex = PendingIds[2];
                    PendingIds[2] = a.SelectedIndex;
                    break;

            }
            // Any outcome other than option 7 clears PickerIndex, so the extra key is used only
            // while 7 is selected: here when no slot is found, else in AssignSlot, which first
            // gives the stored choice to the combo that held the new pair.
            if (items == -1 && a.SelectedIndex != 7)
            {
                PickerIndex = -1;
            }
            // This final write supersedes the PendingIds updates made inside the switch, so
            // PendingIds[2] always ends equal to the combo's current index.
            AssignSlot(2, items);
            PendingIds[2] = a.SelectedIndex;
            
        }
        /// <summary>
        /// Negative input gives false, because -1 % 2 is -1 in C#.
        /// </summary>
        private bool IsEvenIndex(int value)
        {
            return value % 2 == 0;
        }
        /// <summary>
        /// Background worker body for plain numbering. e.Argument must be the MainDialog, because
        /// progress limits are set by invoking setProgresDelegate on it. The limit is first the
        /// selection size and then that size plus the number of collected parts.
        /// </summary>
        void ProcessPartsInBackground(object sender, DoWorkEventArgs e)
        {
                List<PartPosition> ATP = new List<PartPosition>();
                int setPrVal = 1;
                ModelObjectEnumerator selectedObjects = new Tekla.Structures.Model.UI.ModelObjectSelector().GetSelectedObjects();
                selectedObjects.SelectInstances = false;

                int sSize = selectedObjects.GetSize();
                MainDialog self = (MainDialog)e.Argument;
                self.Invoke(setProgresDelegate, sSize);
                // Cleared before collecting so the completion handler shows only this run's
                // entries.
                SequenceStore.commonDictionary.Clear();
                // setPrVal goes in as the progress counter and sSize as the value handed on to the
                // filter step.
                CollectPartPositions(selectedObjects, PartWorker, e, ref ATP, ref setPrVal, ref sSize);

                MainDialog mdp = (MainDialog)e.Argument;
                mdp.Invoke(setProgresDelegate, sSize + ATP.Count);

                // The sort reads its direction order from PartPosition.selectedDirection. When
                // option 7 was used, the third direction is set to -1 and the even member of
                // PickerIndex's pair is appended, so 5 or 4 both append 4.
                PartPosition.selectedDirection = SelectedIds;
                if (PickerIndex != -1)
                {
                    int num = PickerIndex;
                    if (!IsEvenIndex(num))
                        num = num - 1;
                    PartPosition.selectedDirection[2] = -1;
                    PartPosition.selectedDirection.Add(num);
                }

                // All parts form a single group, so ApplyNumbering numbers them in one continuous
                // run in CompareXXX order.
                ATP.Sort(PartPosition.CompareXXX);
                List<List<PartPosition>> tag = new List<List<PartPosition>>();
                tag.Add(ATP);


                ApplyNumbering(tag, PartWorker, e, ref setPrVal);

            e.Result = "Ready";
        }
        /// <summary>
        /// Setting Value above Maximum throws, so the catch raises Maximum by one and retries. For
        /// example, with Maximum 10 a report of 11 makes Maximum 11. A second failure is ignored,
        /// so progress reporting never stops the run.
        /// </summary>
        void OnPartProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try { progressBar.Value = e.ProgressPercentage; }
            catch 
            {
                try {progressBar.Maximum+=1; 
                    progressBar.Value = e.ProgressPercentage; }
                    catch { }
            }
        }
        /// <summary>
        /// Runs on the UI thread after the worker ends, and shows whatever
        /// SequenceStore.commonDictionary holds, even after a cancel.
        /// </summary>
        void OnPartWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var vls = SequenceStore.commonDictionary;
            RebindGridWithRepeats(vls);
            StatusLabel.Visible = false;
            progressBar.Visible = false;
            progressBar.Value = 1;
        }
        /// <summary>
        /// Background worker body for snake numbering. If nothing is selected, the user is asked
        /// whether to use every model object. Cancel, or a model with no objects, ends the run
        /// without numbering.
        /// </summary>
        void ProcessSnakesInBackground(object sender, DoWorkEventArgs e)
        {
            List<PartPosition> partList = new List<PartPosition>();
            int setPrVal = 1;
            ModelObjectEnumerator selectedObjects = new Tekla.Structures.Model.UI.ModelObjectSelector().GetSelectedObjects();
            selectedObjects.SelectInstances = false;

            int sSize = selectedObjects.GetSize();
            if (sSize < 1)
            {
                string message = Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.GetText("Вы не выбрали объекты для построения змейки" +
                    ". Хотите выбрать все объекты на схеме?");
                if (
                    MessageBox.Show(message, this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)
                    == DialogResult.Cancel)
                    return;

                selectedObjects = CurrentModel.GetModelObjectSelector().GetAllObjects();
                sSize = selectedObjects.GetSize();
                if (sSize < 1)
                    return;
            }

            // RunCalculateAction runs alongside the collection below and is tracked in
            // partsPickerThreads. snakesForSelecting is read only after this thread has finished.
            Thread calculateThread = new Thread(RunCalculateAction);
            partsPickerThreads.Add(calculateThread);
            calculateThread.Start();
            MainDialog mdp = (MainDialog)e.Argument;
            mdp.Invoke(setProgresDelegate, sSize);
            SequenceStore.commonDictionary.Clear();
            CollectPartPositions(selectedObjects, SnakeWorker, e, ref partList, ref setPrVal, ref sSize);
            // Returning here and after an empty snakesForSelecting skips numbering, and e.Result
            // stays unset.
            if (partList.Count < 1)
                return;
            MainDialog mdp1 = (MainDialog)e.Argument;
            mdp1.Invoke(setProgresDelegate, sSize + partList.Count);

            // The thread is polled every PollInterval milliseconds instead of joined.
            while (calculateThread.IsAlive == true)
            {
                Thread.Sleep(PollInterval);
            }

            if (snakesForSelecting.Count <= 0)
                return;

            MainDialog mdp2 = (MainDialog)e.Argument;
            // The limit covers one progress step for every part–snake pair visited by
            // ComputeSnakeDistances.
            mdp2.Invoke(setProgresDelegate, sSize + partList.Count * snakesForSelecting.Count);
            ComputeSnakeDistances(partList, snakesForSelecting, SnakeWorker, ref setPrVal, e);

            #region snake by partsnumber
            MainDialog mdp5 = (MainDialog)e.Argument;
            mdp5.Invoke(setProgresDelegate, sSize + partList.Count);
            // One list per snake, created in the dictionary's enumeration order.
            // ComputeSnakeDistances numbers snakes in that same order, so numberOfSnake indexes
            // straight into aa. Parts left at -1 were removed there.
            List<List<PartPosition>> aa = new List<List<PartPosition>>();
            foreach (ModelObject mo in snakesForSelecting.Values)
            {
                aa.Add(new List<PartPosition>());
            }
            foreach (var v in partList)
                aa[v.numberOfSnake].Add(v);

            foreach (var v in aa)
                v.Sort(PartPosition.CompareSnake);
            #endregion

            #region Cheking
            // Sorting by distance alone leaves ties unordered. Adjacent parts whose distances are
            // equal within Compare's tolerance are swapped when the first part's solid crosses its
            // extended snake line fewer times than the second part's. This is a single forward
            // pass, so a run of three ties is resolved pairwise only.
            foreach (var vs in aa)
            {
                for (int i = 0; i < vs.Count; i++)
                {
                    int j = i + 1;

                    if (j >= vs.Count)
                        break;
                    if (Compare.EQ(vs[i].distanceOfSnake, vs[j].distanceOfSnake))
                    {
                        if (!CompareSnakeIntersections(vs[i], vs[j]))
                        {
                            PartPosition x = vs[i];
                            vs[i] = vs[j];
                            vs[j] = x;
                        }
                    }
                }
            }

            DeleteSnakes(partList);
            #endregion

            #region setPart
            // Each snake's list is numbered in turn, with one shared index counter across snakes.
            ApplyNumbering(aa, SnakeWorker, e, ref setPrVal);
            #endregion
        }
        /// <summary>
        /// Same overflow handling as OnPartProgressChanged.
        /// </summary>
        void OnSnakeProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try { progressBar.Value = e.ProgressPercentage; }
            catch
            {
                try { progressBar.Maximum += 1;
                    progressBar.Value = e.ProgressPercentage; }
                catch { }
            }
        }
        /// <summary>
        /// Same completion behaviour as OnPartWorkCompleted.
        /// </summary>
        void OnSnakeWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var vls = SequenceStore.commonDictionary;
            RebindGridWithRepeats(vls);
            StatusLabel.Visible = false;
            progressBar.Visible = false;
            progressBar.Value = 1;
        }
        /// <summary>
        /// Turns enumerated model objects into PartPositions carrying PartPrefixBox's text. i is
        /// the running progress counter and advances once per non-null object. setPrVal is handed
        /// only to GetObjectByFilter. Types are matched by exact runtime type, so a subclass not
        /// listed here is skipped. Each object's exceptions are swallowed so one bad object does
        /// not end the loop, while a cancel request ends it at once.
        /// </summary>
        void CollectPartPositions(ModelObjectEnumerator selObj, BackgroundWorker BW, DoWorkEventArgs e, ref List<PartPosition> partList, ref int i, ref int setPrVal)
        {

            string text = PartPrefixBox.Text;
            List<List<ModelObject>> listOfSubAssembly = new List<List<ModelObject>>();
            while (selObj.MoveNext())
            {
                try
                {
                    if (BW.CancellationPending == true)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else if (selObj.Current != null)
                    {
                        Type type = selObj.Current.GetType();
                        if (type == typeof(Beam) ||
                                type == typeof(ContourPlate) ||
                                type == typeof(PolyBeam) ||
                                type == typeof(Assembly) ||
                                type == typeof(Part) ||
                                type == typeof(ReferenceModel) ||
                                type == typeof(ReferenceModelObject)
                               )
                        {
                            selObj.Current.Select();
                            partList.Add(new PartPosition(selObj.Current, text));
                        }
                        else if (type == typeof(Component))
                        {
                            selObj.Current.Select();

                            // Component children are held back until every directly selected
                            // object has been added, so duplicates can be removed against the full
                            // list.
                            listOfSubAssembly.Add((GetChildParts((Component)selObj.Current)));
                        }
                        else if (type == typeof(PourObject))
                        {
                            selObj.Current.Select();
                            partList.Add(new PartPosition(selObj.Current, text));
                        }


                        BW.ReportProgress(i++);
                    }
                }
                catch { }
            }
            // Children already in partList by identifier are dropped. Because each component's
            // remaining children are added before the next component is checked, a part shared by
            // two components is added once. For example, children A and B with A also selected
            // directly add only B.
            foreach (List<ModelObject> mol in listOfSubAssembly)
            {
                for (int k = 0; k < mol.Count; k++)
                {
                    foreach (PartPosition pp in partList)
                    {
                        if (pp.partObject.Identifier.ID == mol[k].Identifier.ID)
                        {
                            mol.RemoveAt(k);
                            k--;
                            break;
                        }
                    }
                }
                for (int k = 0; k < mol.Count; k++)
                {
                    partList.Add(new PartPosition(mol[k], text));
                }
            }

            // The filter runs last, over both direct and component-derived parts.
            if (FilterMode != TypeFilters.None)
                GetObjectByFilter(ref partList, ref i, ref setPrVal, BW);
        }
        /// <summary>
        /// Numbers every part of every list in order, through SequenceStore.SetParts. Step and
        /// start number come from the text boxes, and text that does not parse falls back to 1. The
        /// start number is raised to at least 1, while the step is not limited.
        /// </summary>
        void ApplyNumbering(List<List<PartPosition>> partLists, BackgroundWorker BW, DoWorkEventArgs e, ref int setProgressValue)
        {
            int step;
            int startnumber;
            
            try { step = Convert.ToInt32(StepBox.Text); }
            catch { step = 1; }
            try { startnumber = Convert.ToInt32(this.SnakeCountBox.Text); }
            catch { startnumber = 1; }
            if (startnumber < 1)
                startnumber = 1;
            int index = 0;
            // Called just before partsGrid.SelectedRows is read, and it is the source of
            // HiddenIds.
            CollectSelectedRowIndexes();
            if (partsGrid.SelectedRows.Count > 0)
            {
                // With rows selected, counting continues from the last HiddenIds entry. Otherwise
                // it continues from the grid's last row index, so with 5 rows and no selection the
                // first part gets index 5 after the increment below.
                index = HiddenIds[HiddenIds.Count - 1];
            }
            else if (partsGrid.SelectedRows.Count == 0)
            {
                index = partsGrid.RowCount - 1;
            }

            foreach (List<PartPosition> pPr in partLists)
            {
                for (int i = 0; i < pPr.Count; i++)
                {
                    if (BW.CancellationPending == true)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        index++;
                        // index is passed by reference, so SetParts can move it further than the
                        // single increment made here.
                        SequenceStore.SetParts(pPr[i].partObject,
                            step, startnumber, ref index,
                            IsBusy,
                            FilterState);
                    }
                    BW.ReportProgress(setProgressValue++);
                }
            }
        }
        /// <summary>
        /// Finds, for each part, the first snake whose edge lines hit it and how far along those
        /// lines the hit lies. Snake objects are first removed from partList, scanning backwards so
        /// RemoveAt keeps earlier indexes valid. numberOfParts counts snakes in dictionary order
        /// and becomes the part's numberOfSnake.
        /// </summary>
        void ComputeSnakeDistances(List<PartPosition> partList, Dictionary<int, ModelObject> snakeList, BackgroundWorker BW, ref int iterator, DoWorkEventArgs e)
        {
            for (int o = partList.Count - 1; o > -1; o--)
                foreach (var snList in snakeList.Values)
                {
                    if (partList[o].partObject.Identifier.ID == snList.Identifier.ID)
                    {
                        partList.RemoveAt(o);
                        break;
                    }
                    else continue;
                }

            int numberOfParts = -1;
            foreach (ModelObject snake in snakeList.Values)
            {
                numberOfParts++;
                Part snakeWithoutCutPlanes = snake as Part;

                List<List<LineSegment>> listOfPartEdgeLine = new List<List<LineSegment>>();
                #region MinLine from Part
                // A Beam gives one list of edge lines. Any other snake is split into temporary
                // beams, one list per beam, and those beams are deleted from the model once their
                // lines are read.
                if (snakeWithoutCutPlanes.GetType() == typeof(Beam))
                {
                    listOfPartEdgeLine.Add(GetBeamSectionLines(snake as Beam));
                }
                else
                {
                    List<Beam> PolyBeams = ConvertPolyBeamToBeams(snake as PolyBeam);
                    foreach (Beam beam in PolyBeams)
                    {
                        listOfPartEdgeLine.Add(GetBeamSectionLines(beam));
                    }

                    foreach (Beam beam in PolyBeams)
                    {
                        beam.Delete();
                    }
                }
                #endregion
                #region If Type Of Numbering: Zig-Zag
                // Orthogonal mode keeps a later segment only if its first line, rounded to whole
                // degrees, is at 0, 90, 180, 270 or 360 degrees to the first segment. For example,
                // 89.6 rounds to 90 and is kept, while 45 is dropped. Index 0 is never removed.
                if (listOfPartEdgeLine.Count > 1 &&
                    SnakeMode == TypeOfSnake.Orthogonal)
                {
                    LineSegment lineSeg = listOfPartEdgeLine[0][0];
                    for (int f = listOfPartEdgeLine.Count - 1; f > 0; f--)
                    {
                        double angle = Geo.VectorAngle(lineSeg.Point1, lineSeg.Point2,
                            listOfPartEdgeLine[f][0].Point1, listOfPartEdgeLine[f][0].Point2) * Constants.RAD_TO_DEG;
                        angle = System.Math.Round(angle, 0);
                        if (Compare.GT(angle, -1) && Compare.LT(angle, 1)) continue;
                        if (Compare.GT(angle, 89) && Compare.LT(angle, 91)) continue;
                        if (Compare.GT(angle, 179) && Compare.LT(angle, 181)) continue;
                        if (Compare.GT(angle, 269) && Compare.LT(angle, 271)) continue;
                        if (Compare.GT(angle, 359) && Compare.LT(angle, 361)) continue;
                        listOfPartEdgeLine.RemoveAt(f);
                    }
                }
                else if (listOfPartEdgeLine.Count > 1 &&
                    SnakeMode == TypeOfSnake.ZigZag)
                {
                    for (int f = listOfPartEdgeLine.Count - 1; f > 0; f--)
                    {
                        bool V = !IsEvenIndex(f);
                        if (V)
                            listOfPartEdgeLine.RemoveAt(f);
                        else continue;
                    }
                }
                #endregion
                if (BW.CancellationPending == true)
                {
                    e.Cancel = true;
                    return;
                }

                // Проходимся по всему списку:
                for (int i = 0;
                    i < partList.Count;
                    i++)
                {
                    if (BW.CancellationPending == true)
                    {
                        DeleteSnakes(partList);
                        e.Cancel = true;
                        return;
                    }
                    PartPosition part = partList[i];
                    // Only parts still at -1 are examined, so a part belongs to the first snake in
                    // dictionary order whose lines reach it.
                    if (part.numberOfSnake == -1)
                    {
                        // The solid used for intersection is built once per part and kept in
                        // snakedPart for every later snake.
                        if (part.snakedPart == null)
                        {
                            try
                            {
                                Part startPart = part.partObject as Part;
                                if (startPart != null)
                                {
                                    part.profilePoints = Intersect.GetPartFacesPointsWithCuts(startPart);
                                    part.snakedPart = startPart;
                                }
                                else
                                {
                                    // создание АДХ для борта
                                    AABB ab = GetObjectBounds(part.partObject);
                                    // Non-part objects get a temporary beam sized from their
                                    // bounding box. It runs along Y through the box's middle X at
                                    // its lowest Z. Its height is the Z extent and its width the X
                                    // extent, both rounded. For example, a box spanning X 0–200, Y
                                    // 0–1000 and Z 0–300 gives a beam from (100,0,0) to
                                    // (100,1000,0) with height 300 and width 200.
                                    Beam tmpBeam = new Beam();
                                    Point p1 = new Point(ab.MinPoint.X, ab.MinPoint.Y, ab.MinPoint.Z);
                                    Point p2 = new Point(ab.MaxPoint.X, ab.MinPoint.Y, ab.MinPoint.Z);
                                    Point p3 = new Point(ab.MaxPoint.X, ab.MaxPoint.Y, ab.MinPoint.Z);
                                    Point p4 = new Point(ab.MinPoint.X, ab.MaxPoint.Y, ab.MinPoint.Z);
                                    Point p5 = new Point(ab.MinPoint.X, ab.MinPoint.Y, ab.MaxPoint.Z);
                                    tmpBeam.StartPoint = Geo.GetCenterPoint3D(p1, p2);
                                    tmpBeam.EndPoint = Geo.GetCenterPoint3D(p3, p4);
                                    tmpBeam.Position.Depth = Position.DepthEnum.FRONT;
                                    tmpBeam.Class = "2";
                                    double w = Math.Round(Geo.GetDistanceBeetveenTwoPoints3D(p1, p2));
                                    double h = Math.Round(Geo.GetDistanceBeetveenTwoPoints3D(p1, p5));

                                    tmpBeam.Profile.ProfileString = h.ToString(System.Globalization.CultureInfo.InvariantCulture) + System.Text.Encoding.Default.GetString(new byte[] { 215 }) + w.ToString(System.Globalization.CultureInfo.InvariantCulture);

                                    // If the beam cannot be inserted, or anything above throws,
                                    // the part is removed and i is stepped back so the next part
                                    // is not skipped.
                                    if (tmpBeam.Insert())
                                    {
                                        part.profilePoints = Intersect.GetPartFacesPointsWithCuts(tmpBeam);
                                        part.snakedPart = tmpBeam;
                                    }
                                    else
                                    {
                                        // If the part cannot be inserted or intersected, it is
                                        // removed and the code below is skipped for it.
                                        partList.RemoveAt(i);
                                        i--;
                                        continue;
                                    }
                                }
                            }
                            catch
                            {
                                partList.RemoveAt(i);
                                i--;
                                continue;
                            }
                        }

                        #region IfPartIsSnake
                        if (part.partObject.Identifier.ID == snake.Identifier.ID)
                        {
                            part.numberOfSnake = numberOfParts;
                            part.distanceOfSnake = 0;
                        }
                        #endregion
                        #region looking for number and and distance
                        else
                        {
                            // Lines are tried in path order. The first line that crosses the
                            // part's solid sets the snake and the distance from that line's start
                            // to the first intersection point returned. The full length of the
                            // same-index line in every earlier segment is then added. For example,
                            // a hit 300 into segment 2, after segments of 1000 and 800, gives
                            // 2100.
                            for (int k = 0; k < listOfPartEdgeLine.Count; k++)
                            {
                                if (BW.CancellationPending == true)
                                {
                                    DeleteSnakes(partList);
                                    e.Cancel = true;
                                    return;
                                }
                                List<LineSegment> lineSegments = listOfPartEdgeLine[k];
                                for (int b = 0; b < lineSegments.Count; b++)
                                {
                                    LineSegment lineSegment = lineSegments[b];
                                    Solid s = part.snakedPart.GetSolid();

                                    var v = s.Intersect(lineSegment.Point1, lineSegment.Point2);
                                    if (v.Count > 0)
                                    {
                                        part.numberOfSnake = numberOfParts;
                                        part.distanceOfSnake =
                                            Geo.GetDistanceBeetveenTwoPoints3D(lineSegment.Point1, v[0] as Point);
                                        part.snakeLine = lineSegment;
                                        if (k <= 0)
                                            break;
                                        for (int m = k - 1; m >= 0; m--)
                                        {
                                            LineSegment minLine = listOfPartEdgeLine[m][b];
                                            part.distanceOfSnake +=
                                                Geo.GetDistanceBeetveenTwoPoints3D(minLine.Point1, minLine.Point2);
                                        }
                                        break;
                                    }
                                }

                                // Stops at the first segment that produced a hit, recognised by
                                // distanceOfSnake no longer being double.MaxValue.
                                if (part.distanceOfSnake != double.MaxValue)
                                    break;
                            }
                        }
                        #endregion
                    }
                    BW.ReportProgress(iterator++);
                }
                // One extra progress step per snake, matching the per-snake term of the limit set
                // by the caller.
                BW.ReportProgress(iterator++);
            }

            DeleteUnusedSnakes(partList);

            #region Удаление лишней детали из списка
            // Parts that no snake line reached are removed, and stepping i back keeps the scan
            // from skipping the next part.
            for (int i = 0; i < partList.Count; i++)
            {
                if (partList[i].numberOfSnake == -1)
                {
                    partList.RemoveAt(i);
                    i--;
                }
                if (BW.CancellationPending == true)
                {
                    DeleteSnakes(partList);
                    e.Cancel = true;
                    return;
                }
            }
            #endregion
        }
        /// <summary>
        /// Decides the order of two parts that lie at equal distance on a snake. Each part's snake
        /// line is copied, and its Point2 is replaced with a point from Geo.MovePointOnLine using
        /// the line's ends and 10000. The copies are then intersected with the parts' solids. It
        /// returns true, keeping the current order, when p1's solid gives at least as many
        /// intersection points as p2's, or when anything throws.
        /// </summary>
        private bool CompareSnakeIntersections(PartPosition p1, PartPosition p2)
        {

            try
            {
                LineSegment line1 = new LineSegment(new Point(p1.snakeLine.Point1),
                    new Point(p1.snakeLine.Point2));
                LineSegment line2 = new LineSegment(new Point(p2.snakeLine.Point1),
                    new Point(p2.snakeLine.Point2));
                {
                    // lineSegment refers to the same object as line1, so setting Point2 changes
                    // line1, while p1.snakeLine stays untouched because its points were copied.
                    LineSegment lineSegment = line1;
                    Point p4 = Geo.MovePointOnLine(line1.Point2, line1.Point1, 10000);
                    lineSegment.Point2 = p4;
                }
                {
                    LineSegment lineSegment = line2;
                    Point p6 = Geo.MovePointOnLine(line2.Point2, line2.Point1, 10000);
                    lineSegment.Point2 = p6;
                }
                Solid s1 = p1.snakedPart.GetSolid();

                ArrayList ar1 = s1.Intersect(line1.Point1, line1.Point2);

                Solid s2 = p2.snakedPart.GetSolid();
                ArrayList ar2 = s2.Intersect(line2.Point1, line2.Point2);
                return (ar1.Count >= ar2.Count);
            }
            catch { }
            return true;
        }
    }
}
