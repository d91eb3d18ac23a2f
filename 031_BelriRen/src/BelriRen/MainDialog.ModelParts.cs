/*
 * Handles part work for the dialog: splitting polybeams into straight beams, tracing a beam's
 * bounding box in its own coordinate system, clearing generated snake parts, narrowing the part
 * list by a model filter, and the button handlers that read the controls and start the workers or
 * pickers. The handlers copy combo and text values into shared fields (SelectedIds, OriginX,
 * OriginY, PartsPathText, IsBusy, RowCount, SnakeMode) before starting SnakeWorker or PartWorker.
 * GetObjectByFilter runs on a worker, so it reports progress through the BackgroundWorker and sets
 * up the progress bar through Invoke. AddNew and OnResequenceClicked rely on
 * CollectSelectedRowIndexes filling HiddenIds before they read it.
 */
using pelnovel;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using System.ComponentModel;

namespace BelriRen
{
    public partial class MainDialog : ApplicationFormBase
    {
        /// <summary>
        /// Inserts one Beam for each pair of neighbouring contour points and gives it the
        /// polybeam's profile, material, position and deforming data. Every segment gets all cut
        /// planes and boolean-part cuts, while fittings go only to the first or last segment. Only
        /// segments that insert and keep a non-degenerate solid are returned; the others are
        /// deleted from the model.
        /// </summary>
        private static List<Beam> ConvertPolyBeamToBeams(PolyBeam part)
        {
            var partcutplane = new List<Beam>();

            // New Point objects, so the segment beams do not share point instances with the
            // polybeam's contour.
            var temp = new List<Point>();
            foreach (Point item in part.Contour.ContourPoints)
            {
                temp.Add(new Point(item));
            }

            var booleans = new List<ModelObject>();
            var fittings = new List<Tekla.Structures.Model.Fitting>();
            // Matching uses exact runtime types, so a subclass of CutPlane, BooleanPart or Fitting
            // would be ignored, as would any other boolean kind.
            var enumBooleans = part.GetBooleans();
            while (enumBooleans.MoveNext())
            {
                Type type = enumBooleans.Current.GetType();
                if (type == typeof(CutPlane) || type == typeof(BooleanPart))
                {
                    booleans.Add(enumBooleans.Current);
                }
                else if (type == typeof(Tekla.Structures.Model.Fitting))
                {
                    fittings.Add(enumBooleans.Current as Tekla.Structures.Model.Fitting);
                }
            }

            // Each entry pairs a model fitting with a flag that, as read further down, sends it to
            // the first segment when true and to the last segment when false.
            var polyFittings = new List<Fitting>();
            if (fittings.Count > 0)
            {
                var polybeamstart = temp[0];
                var polybeamend = temp[temp.Count - 1];
                foreach (var item in fittings)
                {
                    var distanceToStart = pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(polybeamstart, item.Plane.Origin);
                    var distanceToEnd = pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(polybeamend, item.Plane.Origin);
                    // The flag comes from comparing the fitting plane origin's distance to the
                    // first contour point with its distance to the last contour point.
                    polyFittings.Add(new Fitting(item, pelnovel.Compare.LE(distanceToStart, distanceToEnd)));
                }
            }

            // isFirst stays true until a segment has been inserted and handled, so if the first
            // segment fails to insert, the next segment that does insert gets the start fittings.
            bool isFirst = true;
            bool isLast = false;
            // n contour points give n-1 segments, for example 4 points give segments 0-1, 1-2 and
            // 2-3; with fewer than 2 points the loop does not run and an empty list is returned.
            for (int i = 0; i < temp.Count - 1; i++)
            {
                int i2 = i + 1;
                // With only two contour points, the single segment is both first and last and
                // receives both kinds of fitting in one pass.
                isLast = i2 == temp.Count - 1;
                var newBeam = new Beam();
                newBeam.StartPoint = new Point(temp[i]);
                newBeam.EndPoint = new Point(temp[i2]);
                newBeam.DeformingData = pelnovel.Model.CopyDeformingData(part.DeformingData);
                newBeam.Material = part.Material;
                newBeam.Position = pelnovel.Model.CopyPosition(part.Position);
                newBeam.Profile = part.Profile;

                // Class is set to the two indexes joined as text, so segment 1 to 2 gets "12".
                newBeam.Class = i.ToString() + i2;

                if (newBeam.Insert())
                {
                    foreach (var item in booleans)
                    {
                        Type type = item.GetType();
                        if (type == typeof(CutPlane))
                        {
                            var polycutplane = item as CutPlane;
                            var cutplane = new CutPlane();
                            cutplane.Father = newBeam;
                            cutplane.Plane.AxisX = new Vector(polycutplane.Plane.AxisX);
                            cutplane.Plane.AxisY = new Vector(polycutplane.Plane.AxisY);
                            cutplane.Plane.Origin = new Vector(polycutplane.Plane.Origin);
                            cutplane.Insert();
                        }
                        else if (type == typeof(BooleanPart))
                        {
                            var polyboolpart = item as BooleanPart;
                            pelnovel.Model.PartCutByExistingPart(newBeam, polyboolpart.OperativePart);
                        }
                    }
                    // Only end segments go through the fitting list; middle segments get cuts
                    // only.
                    if (isFirst || isLast)
                    {
                        foreach (var item in polyFittings)
                        {
                            if (item.useOnFirst && isFirst || !item.useOnFirst && isLast)
                            {
                                var fitting = new Tekla.Structures.Model.Fitting();
                                fitting.Father = newBeam;
                                fitting.Plane.AxisX = new Vector(item.fitting.Plane.AxisX);
                                fitting.Plane.AxisY = new Vector(item.fitting.Plane.AxisY);
                                fitting.Plane.Origin = new Point(item.fitting.Plane.Origin);
                                fitting.Insert();
                            }
                        }
                        // Cleared after the first end segment, so the last segment is never
                        // matched as first.
                        isFirst = false;
                    }
                    var sol = newBeam.GetSolid();
                    // The segment is dropped when, after its cuts and fittings, GetSolid gives no
                    // solid or no bounds, or its minimum and maximum points compare as equal,
                    // meaning the solid has collapsed to a point.
                    if (sol == null || sol.MaximumPoint == null || sol.MinimumPoint == null || pelnovel.Geo.CompareTwoPoints3D(sol.MaximumPoint, sol.MinimumPoint))
                    {
                        newBeam.Delete();
                    }
                    else
                    {
                        partcutplane.Add(newBeam);
                    }
                }
            }


            return partcutplane;
        }

        /// <summary>
        /// All boxes and lines are built in the beam's own coordinate system, which SetPlane
        /// switches to between Begin and End; End turns the segments' points back to the plane
        /// current before Begin.
        /// </summary>
        private List<LineSegment> GetBeamSectionLines(Beam part)
        {
            // Returns five segments: four box edges running along local X, followed by one segment
            // from the centre of the max-X face to the centre of the min-X face.
            var temp = new List<LineSegment>();

            var setPlane = new pelnovel.SetPlane(CurrentModel);

            var setA = setPlane;
            var workplane = part.GetCoordinateSystem();
            // Begin must come before GetSolid so that the minimum and maximum points are read in
            // the beam's coordinate system.
            setA.Begin(workplane);

            // The part is read again from the model after the plane change, so that GetSolid uses
            // the beam's system.
            part.Select();
            var soli = part.GetSolid();

            // x, y and z are changed one at a time, and each new point keeps leftover values from
            // the point before. For example, the second edge keeps z at its minimum and the fourth
            // keeps z at its maximum, so the order of these assignments matters.
            double x, y, z;
            x = soli.MinimumPoint.X;
            y = soli.MinimumPoint.Y;
            z = soli.MinimumPoint.Z;
            var point1 = new Point(x, y, z);

            x = soli.MaximumPoint.X;
            var point2 = new Point(x, y, z);
            temp.Add(new LineSegment(new Point(point1), new Point(point2)));

            x = soli.MinimumPoint.X;
            y = soli.MaximumPoint.Y;
            point1 = new Point(x, y, z);

            x = soli.MaximumPoint.X;
            point2 = new Point(x, y, z);
            temp.Add(new LineSegment(new Point(point1), new Point(point2)));

            x = soli.MinimumPoint.X;
            z = soli.MaximumPoint.Z;
            point1 = new Point(x, y, z);

            x = soli.MaximumPoint.X;
            point2 = new Point(x, y, z);
            temp.Add(new LineSegment(new Point(point1), new Point(point2)));

            x = soli.MinimumPoint.X;
            y = soli.MinimumPoint.Y;
            point1 = new Point(x, y, z);

            x = soli.MaximumPoint.X;
            point2 = new Point(x, y, z);
            temp.Add(new LineSegment(new Point(point1), new Point(point2)));
            //diagonal1 and diagonal2
            x = soli.MaximumPoint.X;
            y = soli.MaximumPoint.Y;
            z = soli.MaximumPoint.Z;
            point1 = new Point(x, y, z);
            x = soli.MaximumPoint.X;
            y = soli.MinimumPoint.Y;
            z = soli.MinimumPoint.Z;
            point2 = new Point(x, y, z);

            // Example: for a box from (0,-100,-50) to (3000,100,50), d1 is (3000,0,0) and d2 below
            // is (0,0,0), so the last segment runs along the beam's axis from max X back to min X.
            var d1 = pelnovel.Geo.GetCenterPoint3D(point1, point2);

            x = soli.MinimumPoint.X;
            y = soli.MaximumPoint.Y;
            z = soli.MaximumPoint.Z;
            point1 = new Point(x, y, z);
            x = soli.MinimumPoint.X;
            y = soli.MinimumPoint.Y;
            z = soli.MinimumPoint.Z;
            point2 = new Point(x, y, z);
            var d2 = pelnovel.Geo.GetCenterPoint3D(point1, point2);
            temp.Add(new LineSegment(new Point(d1), new Point(d2)));

            foreach (var item in temp)
            {
                // The points have to be registered here so that End converts them back to the
                // earlier plane; points not added would stay in beam coordinates.
                setA.AddPoints(item.Point1, item.Point2);
            }
            setA.End();

            // The part is read again after End so that its state follows the restored plane.
            part.Select();

            return temp;
        }

        /// <summary>
        /// For every entry whose partObject is not a Part, the generated snake part is deleted and
        /// the reference cleared. If Delete throws, the reference is still cleared, so the entry is
        /// not tried again.
        /// </summary>
        private void DeleteSnakes(List<PartPosition> collection)
        {
            foreach (var item in collection)
            {
                var part = item.partObject as Part;
                try
                {
                    if (part == null && item.snakedPart != null)
                    {
                        item.snakedPart.Delete();
                        item.snakedPart = null;
                    }
                }
                catch
                {
                    item.snakedPart = null;
                }
            }
        }
        /// <summary>
        /// Works like DeleteSnakes, but only deletes snake parts whose numberOfSnake is -1; entries
        /// holding any other number keep their part.
        /// </summary>
        private void DeleteUnusedSnakes(List<PartPosition> collection)
        {
            foreach (var item in collection)
            {
                var part = item.partObject as Part;
                try
                {
                    if (part == null)
                    {
                        if (item.snakedPart == null)
                        {
                            continue;
                        }
                        if (item.numberOfSnake != -1)
                        {
                            continue;
                        }
                        item.snakedPart.Delete();
                        item.snakedPart = null;
                    }
                }
                catch
                {
                    item.snakedPart = null;
                }
            }
        }
        /// <summary>
        /// A count of zero or less falls back to 100, so 0 gives a range of 1 to 100; the bar
        /// always restarts at 1.
        /// </summary>
        public void SetProgresBar(int number)
        {
            if (number <= 0)
            {
                number = 100;
            }
            progressBar.Minimum = 1;
            progressBar.Maximum = number;
            progressBar.Value = 1;
        }

        /// <summary>
        /// In IgnoreInvisible mode the list is left unchanged. Every other mode reads six object
        /// kinds through the model filter named by PartsPathText, then either keeps only the
        /// entries found by the filter (Only) or removes those entries. modelObjects is passed by
        /// ref because Only mode replaces the whole list.
        /// </summary>
        public void GetObjectByFilter(ref List<PartPosition> modelObjects, ref int progress, ref int sizeProgressBar, BackgroundWorker worker)
        {
            switch (FilterMode)
            {
                default:
                    var modelSelector = CurrentModel.GetModelObjectSelector();
                    var enumBeam = modelSelector.GetFilteredObjectsWithType(Tekla.Structures.Model.ModelObject.ModelObjectEnum.BEAM, PartsPathText);
                    var enumPoly = modelSelector.GetFilteredObjectsWithType(Tekla.Structures.Model.ModelObject.ModelObjectEnum.POLYBEAM, PartsPathText);
                    var enumContour = modelSelector.GetFilteredObjectsWithType(Tekla.Structures.Model.ModelObject.ModelObjectEnum.CONTOURPLATE, PartsPathText);
                    // The two numeric values are cast straight to ModelObjectEnum and queried like
                    // the named kinds.
                    var enumFirstOther = modelSelector.GetFilteredObjectsWithType((Tekla.Structures.Model.ModelObject.ModelObjectEnum)41, PartsPathText);
                    var enumDetail = modelSelector.GetFilteredObjectsWithType(Tekla.Structures.Model.ModelObject.ModelObjectEnum.DETAIL, PartsPathText);
                    var enumSecondOther = modelSelector.GetFilteredObjectsWithType((Tekla.Structures.Model.ModelObject.ModelObjectEnum)42, PartsPathText);

                    // The total both extends the progress range and sets the initial capacity of
                    // temp.
                    var count = enumBeam.GetSize() + enumPoly.GetSize() + enumContour.GetSize() + enumFirstOther.GetSize() + enumDetail.GetSize() + enumSecondOther.GetSize();
                    sizeProgressBar += count;


                    // Invoke runs setProgresDelegate on the thread that owns the form, because
                    // this method reports progress through a BackgroundWorker.
                    Invoke(setProgresDelegate, new object[] { sizeProgressBar });


                    var temp = new List<ModelObject>(count);

                    // Each enumerator is drained in turn. Null entries and exceptions while
                    // reading Current are skipped, but progress is still reported for each item,
                    // so progress advances by the same count that was added to sizeProgressBar.
                    while (enumBeam.MoveNext())
                    {

                        try
                        {
                            if (enumBeam.Current != null)
                            {
                                temp.Add(enumBeam.Current);
                            }

                        }
                        catch
                        {

                        }
                        worker.ReportProgress(progress++);
                    }
                    while (enumPoly.MoveNext())
                    {
                        try
                        {
                            if (enumPoly.Current != null)
                            {
                                temp.Add(enumPoly.Current);
                            }

                        }
                        catch
                        {

                        }
                        worker.ReportProgress(progress++);
                    }
                    while (enumContour.MoveNext())
                    {
                        try
                        {
                            if (enumContour.Current != null)
                            {
                                temp.Add(enumContour.Current);
                            }

                        }
                        catch
                        {

                        }
                        worker.ReportProgress(progress++);
                    }
                    while (enumFirstOther.MoveNext())
                    {
                        try
                        {
                            if (enumFirstOther.Current != null)
                            {
                                temp.Add(enumFirstOther.Current);
                            }

                        }
                        catch
                        {

                        }
                        worker.ReportProgress(progress++);
                    }

                    while (enumDetail.MoveNext())
                    {
                        try
                        {
                            if (enumDetail.Current != null)
                            {
                                temp.Add(enumDetail.Current);
                            }

                        }
                        catch
                        {

                        }
                        worker.ReportProgress(progress++);
                    }

                    while (enumSecondOther.MoveNext())
                    {
                        try
                        {
                            if (enumSecondOther.Current != null)
                            {
                                temp.Add(enumSecondOther.Current);
                            }

                        }
                        catch
                        {

                        }
                        worker.ReportProgress(progress++);
                    }
                    // Both lists are sorted by ID, then each entry is matched against the filter
                    // results by a linear search. A matched result is removed so that it pairs
                    // only once. Example: entries with IDs 5, 9, 12 and results 9, 12, 20 give a
                    // new list of 9 and 12.
                    if (FilterMode == TypeFilters.Only)
                    {
                        var tempo = new List<PartPosition>(modelObjects.Count);
                        temp.Sort(CompareModelObjectsById);
                        modelObjects.Sort(ComparePartPositionsById);
                        for (int i = 0; i < modelObjects.Count; i++)
                        {
                            for (int i2 = 0; i2 < temp.Count; i2++)
                            {
                                if (temp[i2].Identifier.ID == modelObjects[i].partObject.Identifier.ID)
                                {
                                    tempo.Add(modelObjects[i]);
                                    temp.RemoveAt(i2);
                                    break;
                                }
                            }
                        }
                        modelObjects = tempo;
                    }
                    else
                    {

                        // The list is changed in place and keeps its order. i-- makes the next
                        // pass read the element that moved into the removed slot. Example: entries
                        // 5, 9, 12 with result 9 leave 5 and 12.
                        for (int i = 0; i < modelObjects.Count; i++)
                        {
                            for (int i2 = 0; i2 < temp.Count; i2++)
                            {
                                if (temp[i2].Identifier.ID == modelObjects[i].partObject.Identifier.ID)
                                {
                                    modelObjects.RemoveAt(i);
                                    i--;
                                    temp.RemoveAt(i2);
                                    break;
                                }
                            }
                        }
                    }
                    break;
                // This mode does no work here.
                case TypeFilters.IgnoreInvisible:

                    break;
            }

        }

        private static int CompareModelObjectsById(ModelObject p1, ModelObject p2)
        {
            // Subtraction gives ascending order by Identifier.ID.
            return p1.Identifier.ID - p2.Identifier.ID;
        }

        private static int ComparePartPositionsById(PartPosition p1, PartPosition p2)
        {
            return p1.partObject.Identifier.ID - p2.partObject.Identifier.ID;
        }

        /// <summary>
        /// Collects only direct children whose exact runtime type is Beam, ContourPlate, PolyBeam,
        /// Assembly or Part. Children that throw while being read are skipped.
        /// </summary>
        private List<ModelObject> GetChildParts(Tekla.Structures.Model.Component component)
        {
            var children = new List<ModelObject>();
            var enumChildren = component.GetChildren();
            while (enumChildren.MoveNext())
            {
                try
                {
                    if (enumChildren.Current != null)
                    {
                        Type type = enumChildren.Current.GetType();
                        if (type == typeof(Beam) || type == typeof(ContourPlate) || type == typeof(PolyBeam) || type == typeof(Assembly) || type == typeof(Part))
                        {
                            children.Add(enumChildren.Current);
                        }
                    }
                }
                catch
                {

                }
            }
            return children;
        }

        public void AddNew(List<ModelObject> modelObjects)
        {
            FlagFive = true;
            int arrayNumber;
            try
            {
                // If the text is not a number, the value falls back to 1 and the box is set to
                // "-2".
                arrayNumber = Convert.ToInt32(StepBox.Text);
            }
            catch
            {
                arrayNumber = 1;
                StepBox.Text = "-2";
            }
            int levelOfParts;
            try
            {
                levelOfParts = Convert.ToInt32(SnakeCountBox.Text);
            }
            catch
            {
                levelOfParts = 1;
                SnakeCountBox.Text = "-2";
            }

            // Zero or negative counts are handled the same way as unreadable text.
            if (levelOfParts < 1)
            {
                levelOfParts = 1;
                SnakeCountBox.Text = "-2";
            }

            int startNumber = 0;
            CollectSelectedRowIndexes();

            // New rows start after the last index in HiddenIds when rows are selected, for example
            // after 7 at row 8, or at the end of the grid when nothing is selected, for example at
            // 20 in a grid of 20 rows.
            if (partsGrid.SelectedRows.Count > 0)
            {
                startNumber = HiddenIds[HiddenIds.Count - 1] + 1;
            }
            else if (partsGrid.SelectedRows.Count == 0)
            {
                startNumber = partsGrid.RowCount;
            }

            FilterState.ReadControlsIntoProperties();
            // partPosition is emptied first, so it holds only the entries added in this call.
            ViewState.partPosition.Clear();

            // List.Reverse works in place, so the caller's list is left reversed.
            modelObjects.Reverse();
            foreach (var item in modelObjects)
            {
                if (modeBox.SelectedIndex == 0)
                {
                    // startNumber is passed by ref, so each call can move it on for the next
                    // object; its final value chooses the row selected below.
                    ViewState.AddOrInsertSnake(item, arrayNumber, levelOfParts, ref startNumber, true, FilterState);
                }
                else
                {

                    ViewState.AddOrInsertSnake(item, arrayNumber, levelOfParts, ref startNumber, false, FilterState);
                }
            }

            RebindGridWithRepeats(ViewState.partPosition);

            // Row 0 is deselected first so that only the row at startNumber stays selected, and
            // that row is scrolled to the top. startNumber has to be below RowCount.
            if (partsGrid.RowCount > 0 && startNumber >= 0)
            {
                partsGrid.Rows[0].Selected = false;
                partsGrid.Rows[startNumber].Selected = true;

                partsGrid.FirstDisplayedScrollingRowIndex = startNumber;
            }

        }

        /// <summary>
        /// Replaces the pick set with these objects keyed by Identifier.ID, reading each one from
        /// the model first with Select.
        /// </summary>
        public void AddSnake(List<ModelObject> snakes)
        {
            snakesForSelecting.Clear();
            foreach (var item in snakes)
            {
                item.Select();
                snakesForSelecting.Add(item.Identifier.ID, item);
            }
        }
        /// <summary>
        /// The picker is given this dialog; PickSnakes runs through it.
        /// </summary>
        private void RunCalculateAction()
        {
            var picker = new ObjectPicker(this);
            picker.PickSnakes();
        }
        /// <summary>
        /// Entry point for the threads started by OnPickPartsClicked.
        /// </summary>
        private void RunPickParts()
        {
            var picker = new ObjectPicker(this);
            picker.PickParts();
        }
        /// <summary>
        /// Control values are copied into fields before the busy check, so a click while
        /// SnakeWorker runs still updates them but starts nothing. loadCombo index 1 selects
        /// Orthogonal, index 2 selects ZigZag, and any other index keeps Full.
        /// </summary>
        private void OnRunClicked(object sender, EventArgs e)
        {
            FlagFive = true;
            ResetView();
            FilterState.ReadControlsIntoProperties();
            SelectedIds.Clear();
            SelectedIds.Add(FirstSnakeCombo.SelectedIndex);
            SelectedIds.Add(SecondSnakeCombo.SelectedIndex);
            SelectedIds.Add(ThirdSnakeCombo.SelectedIndex);
            OriginX = menuCombo2.SelectedIndex;
            OriginY = endPositionBox.SelectedIndex;
            PartsPathText = nameFilterBox.SelectedItem as string;
            if (modeBox.SelectedIndex == 0)
            {
                IsBusy = true;
            }
            else
            {
                IsBusy = false;
            }
            RowCount = filterEnableComboBox.SelectedIndex;

            if (SnakeWorker.IsBusy)
            {
                return;
            }
            // The earlier pick set is cleared only when a new run really starts.
            snakesForSelecting.Clear();
            StatusLabel.Visible = true;
            progressBar.Visible = true;
            SnakeMode = TypeOfSnake.Full;
            if (loadCombo.SelectedIndex == 1)
            {
                SnakeMode = TypeOfSnake.Orthogonal;
            }
            else if (loadCombo.SelectedIndex == 2)
            {
                SnakeMode = TypeOfSnake.ZigZag;
            }
            SnakeWorker.RunWorkerAsync(this);
        }
        /// <summary>
        /// Each click adds another thread running RunPickParts to partsPickerThreads and starts it,
        /// without waiting for earlier ones.
        /// </summary>
        private void OnPickPartsClicked(object sender, EventArgs e)
        {
            ResetView();
            FilterState.ReadControlsIntoProperties();
            partsPickerThreads.Add(new Thread(RunPickParts));
            partsPickerThreads[partsPickerThreads.Count - 1].Start();
        }
        /// <summary>
        /// Reads the controls the same way as OnRunClicked but starts PartWorker, and leaves
        /// snakesForSelecting and SnakeMode unchanged.
        /// </summary>
        private void OnRunFilterClicked(object sender, EventArgs e)
        {
            FlagFive = true;
            ResetView();
            FilterState.ReadControlsIntoProperties();
            SelectedIds.Clear();
            SelectedIds.Add(FirstSnakeCombo.SelectedIndex);
            SelectedIds.Add(SecondSnakeCombo.SelectedIndex);
            SelectedIds.Add(ThirdSnakeCombo.SelectedIndex);
            OriginX = menuCombo2.SelectedIndex;
            OriginY = endPositionBox.SelectedIndex;
            PartsPathText = nameFilterBox.SelectedItem as string;
            if (modeBox.SelectedIndex == 0)
            {
                IsBusy = true;
            }
            else
            {
                IsBusy = false;
            }
            RowCount = filterEnableComboBox.SelectedIndex;

            if (PartWorker.IsBusy)
            {
                return;
            }

            StatusLabel.Visible = true;
            progressBar.Visible = true;
            PartWorker.RunWorkerAsync(this);
        }
        /// <summary>
        /// Moves each selected row index forward while ViewState.GetColorForpartnumber returns true
        /// for it, up to repeatCountBox.Value steps, then rebinds the grid and selects the rows at
        /// the new indexes.
        /// </summary>
        private void OnResequenceClicked(object sender, EventArgs e)
        {
            FlagFive = true;
            ResetView();
            if (partsGrid.SelectedRows.Count > 0)
            {
                CollectSelectedRowIndexes();
                var saveFirstVisiblePositionRowsByMouseClik = partsGrid.FirstDisplayedScrollingRowIndex;
                List<bool> firstRangeResult = new List<bool>();
                List<bool> secondRangeResult = new List<bool>();
                int skipSecondRangeHowManyRanges = 0;
                // For the first selected row every step is checked and counted in
                // skipSecondRangeHowManyRanges; later rows may take only as many steps as that
                // count. A false result or the end of the grid stops a row. Example: with repeat
                // 3, if the first row is 2 and results are true at 2 and 3 but false at 4, it ends
                // at 4, the count becomes 2, and row 10 can move at most to 12.
                for (int i = 0; i < HiddenIds.Count; i++)
                {
                    for (int i2 = 0; i2 < repeatCountBox.Value; i2++)
                    {
                        if (i2 < skipSecondRangeHowManyRanges || i == 0)
                        {
                            secondRangeResult.Add(ViewState.GetColorForpartnumber(HiddenIds[i]));
                            if (i == 0)
                            {
                                skipSecondRangeHowManyRanges++;
                            }
                            if (!secondRangeResult[secondRangeResult.Count - 1])
                            {
                                break;
                            }
                            HiddenIds[i]++;
                            if (HiddenIds[i] >= partsGrid.RowCount)
                            {
                                HiddenIds[i] = partsGrid.RowCount - 1;
                                break;
                            }
                        }
                    }
                    // Each row's final result is recorded; a row that made no check counts as
                    // false.
                    if (secondRangeResult.Count != 0)
                    {
                        firstRangeResult.Add(secondRangeResult[secondRangeResult.Count - 1]);
                        secondRangeResult.Clear();
                    }
                    else
                    {
                        firstRangeResult.Add(false);
                    }
                    // Lowering the count when the first row stopped on false makes it equal the
                    // number of advances that row made.
                    if (i == 0 && !firstRangeResult[firstRangeResult.Count - 1])
                    {
                        skipSecondRangeHowManyRanges--;
                    }

                }
                RebindGrid(true);
                partsGrid.Rows[0].Selected = false;
                partsGrid.FirstDisplayedScrollingRowIndex = saveFirstVisiblePositionRowsByMouseClik;
                for (int i = 0; i < HiddenIds.Count; i++)
                {
                    // Only when the first adjusted row is off screen is the grid scrolled: to the
                    // last row if its result was false, otherwise to that row, or to the last row
                    // when its index is 0 or below.
                    if (i == 0 && !partsGrid.Rows[HiddenIds[i]].Displayed)
                    {
                        if (!firstRangeResult[i])// if first object in group is false
                        {
                            partsGrid.FirstDisplayedScrollingRowIndex = partsGrid.RowCount - 1;
                        }
                        else
                        {
                            if (HiddenIds[i] > 0)
                            {
                                partsGrid.FirstDisplayedScrollingRowIndex = HiddenIds[i];
                            }
                            else
                            {
                                partsGrid.FirstDisplayedScrollingRowIndex = partsGrid.RowCount - 1;
                            }
                        }
                    }
                    // The row at each adjusted index is selected either way; on a true result, an
                    // index of 0 or below selects row 0.
                    if (firstRangeResult[i])
                    {
                        if (HiddenIds[i] > 0) partsGrid.Rows[HiddenIds[i]].Selected = true;
                        else partsGrid.Rows[0].Selected = true;
                    }
                    else
                    {
                        partsGrid.Rows[HiddenIds[i]].Selected = true;
                    }
                }
            }

        }
    }
}
