internal partial class RevisionReportForm2 : Tekla.Structures.Dialog.ApplicationFormBase
{
    /// <summary>
    /// Writes one "W;" record for a polygon weld and passes it to ExecuteSql. It collects three
    /// sets of coordinates: the weld origin and the summed polygon points in the global plane, then
    /// the same points summed again after CoordinatePlane.Begin with the weld's own coordinate
    /// system. It saves the caller's work plane first and restores it at the end.
    /// </summary>
    private void ReportPolygonWeld(Tekla.Structures.Model.PolygonWeld weld, int number)
    {
        // One loop index is shared by both point loops, and each loop resets it to zero.
        int i = 0;
        double sumX = 0.0;
        double sumY = 0.0;
        double sumZ = 0.0;
        double localSumX = 0.0;
        double localSumY = 0.0;
        double localSumZ = 0.0;
        // The caller's plane is captured before the try so that the restore after the catch can
        // always reach it.
        Tekla.Structures.Model.TransformationPlane currentTransformationPlane = Model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
        try
        {
            // A TransformationPlane built with no arguments is the global plane, so the origin and
            // the first point sums below come out in global coordinates.
            Tekla.Structures.Model.TransformationPlane transformationPlane = new Tekla.Structures.Model.TransformationPlane();
            Model.GetWorkPlaneHandler().SetCurrentTransformationPlane(transformationPlane);
            // Select reloads the weld from the model, so its geometry is read in the plane that
            // was just made current.
            weld.Select();
            Tekla.Structures.Geometry3d.CoordinateSystem coordinateSystem = weld.GetCoordinateSystem();
            double x = coordinateSystem.Origin.X;
            double y = coordinateSystem.Origin.Y;
            double z = coordinateSystem.Origin.Z;
            // The code sums the points and does not average them. For example, points (0,0,0),
            // (100,0,0) and (100,50,0) give sumX 200, sumY 50 and sumZ 0. The point count goes out
            // as field 48, so a reader can divide by it.
            for (i = 0; i < weld.Polygon.Points.Count; i++)
            {
                Tekla.Structures.Geometry3d.Point point = weld.Polygon.Points[i] as Tekla.Structures.Geometry3d.Point;
                sumX += point.X;
                sumY += point.Y;
                sumZ += point.Z;
            }
            // The weld is selected again after this call, so the second sums are read in whatever
            // plane CoordinatePlane.Begin has set.
            CoordinatePlane.Begin(weld.GetCoordinateSystem());
            weld.Select();
            for (i = 0; i < weld.Polygon.Points.Count; i++)
            {
                Tekla.Structures.Geometry3d.Point point2 = weld.Polygon.Points[i] as Tekla.Structures.Geometry3d.Point;
                localSumX += point2.X;
                localSumY += point2.Y;
                localSumZ += point2.Z;
            }
            // End comes before any property reads, so the remaining values are read outside that
            // weld plane.
            CoordinatePlane.End();
            double angleAbove = weld.AngleAbove;
            double angleBelow = weld.AngleBelow;
            bool aroundWeld = weld.AroundWeld;
            bool connectAssemblies = weld.ConnectAssemblies;
            string contourAbove = weld.ContourAbove.ToString();
            string contourBelow = weld.ContourBelow.ToString();
            double effectiveThroatAbove = weld.EffectiveThroatAbove;
            double effectiveThroatBelow = weld.EffectiveThroatBelow;
            string electrodeClassification = weld.ElectrodeClassification.ToString();
            double electrodeCoefficient = weld.ElectrodeCoefficient;
            double electrodeStrength = weld.ElectrodeStrength;
            string finishAbove = weld.FinishAbove.ToString();
            string finishBelow = weld.FinishBelow.ToString();
            int id = weld.Identifier.ID;
            double length = 0.0;
            double secondValue = 0.0;
            // GetReportProperty fills the local by reference, so length stays 0.0 if the property
            // isn't returned.
            weld.GetReportProperty("LENGTH", ref length);
            int mainObjectId = weld.MainObject.Identifier.ID;
            int secondaryObjectId = weld.SecondaryObject.Identifier.ID;
            string ndtInspection = weld.NDTInspection.ToString();
            double pitchAbove = weld.PitchAbove;
            double pitchBelow = weld.PitchBelow;
            string prefixAboveLine = weld.PrefixAboveLine;
            string prefixBelowLine = weld.PrefixBelowLine;
            string processType = weld.ProcessType.ToString();
            string referenceText = weld.ReferenceText;
            double rootFaceAbove = weld.RootFaceAbove;
            double rootFaceBelow = weld.RootFaceBelow;
            double rootOpeningAbove = weld.RootOpeningAbove;
            double rootOpeningBelow = weld.RootOpeningBelow;
            bool shopWeld = weld.ShopWeld;
            double sizeAbove = weld.SizeAbove;
            double sizeBelow = weld.SizeBelow;
            string strengthCoefficient = string.Empty;
            string typeAbove = weld.TypeAbove.ToString();
            string typeBelow = weld.TypeBelow.ToString();
            int weldNumber = weld.WeldNumber;
            string weldNumberPrefix = weld.WeldNumberPrefix;
            string guid = "";
            weld.GetReportProperty("GUID", ref guid);
            // The record starts with "W;", then has 50 semicolon-separated fields, and ends with a
            // colon. The position in the values array decides the meaning of each field, so the
            // array and this string must keep the same length and order.
            string format = "W;{0};{1};{2};{3};{4};{5};{6};{7};{8};{9};{10};{11};{12};{13};{14};{15};{16};{17};{18};{19};{20};{21};{22};{23};{24};{25};{26};{27};{28};{29};{30};{31};{32};{33};{34};{35};{36};{37};{38};{39};{40};{41};{42};{43};{44};{45};{46};{47};{48};{49}:";
            // Field 15 is the weld id, 16 the length, 18 and 19 the main and secondary object ids,
            // 39 to 41 the origin, 42 to 44 the global sums, 45 to 47 the local sums, 48 the point
            // count and 49 the caller's number. Doubles are rounded to six places, formatted with
            // the current culture, and any dot becomes a comma. For example, 12.3456789 becomes
            // "12,345679". ElectrodeStrength is the one double that is not rounded.
            object[] values = new object[50]
            {
                "#", guid, System.Math.Round(angleAbove, 6).ToString().Replace(".", ","), System.Math.Round(angleBelow, 6).ToString().Replace(".", ","), aroundWeld.ToString(), connectAssemblies.ToString(), contourAbove, contourBelow, System.Math.Round(effectiveThroatAbove, 6).ToString().Replace(".", ","), System.Math.Round(effectiveThroatBelow, 6).ToString().Replace(".", ","),
                electrodeClassification, System.Math.Round(electrodeCoefficient, 6).ToString().Replace(".", ","), electrodeStrength.ToString().Replace(".", ","), finishAbove, finishBelow, id, System.Math.Round(length, 6).ToString().Replace(".", ","), System.Math.Round(secondValue, 6).ToString().Replace(".", ","), mainObjectId, secondaryObjectId,
                ndtInspection, System.Math.Round(pitchAbove, 6).ToString().Replace(".", ","), System.Math.Round(pitchBelow, 6).ToString().Replace(".", ","), prefixAboveLine, prefixBelowLine, processType, referenceText, System.Math.Round(rootFaceAbove, 6).ToString().Replace(".", ","), System.Math.Round(rootFaceBelow, 6).ToString().Replace(".", ","), System.Math.Round(rootOpeningAbove, 6).ToString().Replace(".", ","),
                System.Math.Round(rootOpeningBelow, 6).ToString().Replace(".", ","), shopWeld.ToString(), System.Math.Round(sizeAbove, 6).ToString().Replace(".", ","), System.Math.Round(sizeBelow, 6).ToString().Replace(".", ","), strengthCoefficient, typeAbove, typeBelow, weldNumber, weldNumberPrefix, System.Math.Round(x, 6).ToString().Replace(".", ","),
                System.Math.Round(y, 6).ToString().Replace(".", ","), System.Math.Round(z, 6).ToString().Replace(".", ","), System.Math.Round(sumX, 6).ToString().Replace(".", ","), System.Math.Round(sumY, 6).ToString().Replace(".", ","), System.Math.Round(sumZ, 6).ToString().Replace(".", ","), System.Math.Round(localSumX, 6).ToString().Replace(".", ","), System.Math.Round(localSumY, 6).ToString().Replace(".", ","), System.Math.Round(localSumZ, 6).ToString().Replace(".", ","), weld.Polygon.Points.Count, number
            };
            // Any braces inside the string values are copied into the text as they are, because
            // these values are format arguments and not part of the format string.
            string sql = string.Format(format, values);
            ExecuteSql(sql);
        }
        catch (System.Exception ex)
        {
            // Any failure, including a weld with no main or secondary object, shows the full
            // exception text and writes no record. Execution then goes on to restore the work
            // plane.
            System.Windows.Forms.MessageBox.Show(ex.ToString());
        }
        // This line sits after the try/catch, so the caller's work plane comes back whether or not
        // reporting failed.
        Model.GetWorkPlaneHandler().SetCurrentTransformationPlane(currentTransformationPlane);
    }

    /// <summary>
    /// Writes a "W;" record for a non-polygon weld with the same 50-field layout that
    /// ReportPolygonWeld uses. Only the origin is read in the global plane. Fields 16 and 17 carry
    /// the projected lengths, and fields 42 to 48 are written as zeros, so one parser can read both
    /// kinds of weld record.
    /// </summary>
    private void ReportWeld(Tekla.Structures.Model.Weld weld, int number)
    {
        try
        {
            // Here the saved plane lives inside the try, and it is restored only on the normal
            // path below.
            Tekla.Structures.Model.TransformationPlane currentTransformationPlane = Model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            Tekla.Structures.Model.TransformationPlane transformationPlane = new Tekla.Structures.Model.TransformationPlane();
            Model.GetWorkPlaneHandler().SetCurrentTransformationPlane(transformationPlane);
            weld.Select();
            Tekla.Structures.Geometry3d.CoordinateSystem coordinateSystem = weld.GetCoordinateSystem();
            double x = coordinateSystem.Origin.X;
            double y = coordinateSystem.Origin.Y;
            double z = coordinateSystem.Origin.Z;
            // The caller's plane is restored before the second Select, so every property below is
            // read in the caller's plane. Only the origin values come from the global plane.
            Model.GetWorkPlaneHandler().SetCurrentTransformationPlane(currentTransformationPlane);
            weld.Select();
            double angleAbove = weld.AngleAbove;
            double angleBelow = weld.AngleBelow;
            bool aroundWeld = weld.AroundWeld;
            bool connectAssemblies = weld.ConnectAssemblies;
            string contourAbove = weld.ContourAbove.ToString();
            string contourBelow = weld.ContourBelow.ToString();
            double effectiveThroatAbove = weld.EffectiveThroatAbove;
            double effectiveThroatBelow = weld.EffectiveThroatBelow;
            string electrodeClassification = weld.ElectrodeClassification.ToString();
            double electrodeCoefficient = weld.ElectrodeCoefficient;
            double electrodeStrength = weld.ElectrodeStrength;
            string finishAbove = weld.FinishAbove.ToString();
            string finishBelow = weld.FinishBelow.ToString();
            int id = weld.Identifier.ID;
            double lengthX = 0.0;
            double lengthY = 0.0;
            // Both projected lengths stay at 0.0 when the report property is not available.
            weld.GetReportProperty("PROJECTED_LENGTH_X", ref lengthX);
            weld.GetReportProperty("PROJECTED_LENGTH_Y", ref lengthY);
            int mainObjectId = weld.MainObject.Identifier.ID;
            int secondaryObjectId = weld.SecondaryObject.Identifier.ID;
            string ndtInspection = weld.NDTInspection.ToString();
            double pitchAbove = weld.PitchAbove;
            double pitchBelow = weld.PitchBelow;
            string prefixAboveLine = weld.PrefixAboveLine;
            string prefixBelowLine = weld.PrefixBelowLine;
            string processType = weld.ProcessType.ToString();
            string referenceText = weld.ReferenceText;
            double rootFaceAbove = weld.RootFaceAbove;
            double rootFaceBelow = weld.RootFaceBelow;
            double rootOpeningAbove = weld.RootOpeningAbove;
            double rootOpeningBelow = weld.RootOpeningBelow;
            bool shopWeld = weld.ShopWeld;
            double sizeAbove = weld.SizeAbove;
            double sizeBelow = weld.SizeBelow;
            string strengthCoefficient = string.Empty;
            string typeAbove = weld.TypeAbove.ToString();
            string typeBelow = weld.TypeBelow.ToString();
            int weldNumber = weld.WeldNumber;
            string weldNumberPrefix = weld.WeldNumberPrefix;
            string guid = "";
            weld.GetReportProperty("GUID", ref guid);
            string format = "W;{0};{1};{2};{3};{4};{5};{6};{7};{8};{9};{10};{11};{12};{13};{14};{15};{16};{17};{18};{19};{20};{21};{22};{23};{24};{25};{26};{27};{28};{29};{30};{31};{32};{33};{34};{35};{36};{37};{38};{39};{40};{41};{42};{43};{44};{45};{46};{47};{48};{49}:";
            // The array holds 50 values in the same positions as the polygon weld record, from "#"
            // at 0 to number at 49. The seven literal zeros fill the slots used there for point
            // sums and the point count.
            object[] values = new object[50]
            {
                "#", guid, System.Math.Round(angleAbove, 6).ToString().Replace(".", ","), System.Math.Round(angleBelow, 6).ToString().Replace(".", ","), aroundWeld.ToString(), connectAssemblies.ToString(), contourAbove, contourBelow, System.Math.Round(effectiveThroatAbove, 6).ToString().Replace(".", ","), System.Math.Round(effectiveThroatBelow, 6).ToString().Replace(".", ","),
                electrodeClassification, System.Math.Round(electrodeCoefficient, 6).ToString().Replace(".", ","), electrodeStrength.ToString().Replace(".", ","), finishAbove, finishBelow, id, System.Math.Round(lengthX, 6).ToString().Replace(".", ","), System.Math.Round(lengthY, 6).ToString().Replace(".", ","), mainObjectId, secondaryObjectId,
                ndtInspection, System.Math.Round(pitchAbove, 6).ToString().Replace(".", ","), System.Math.Round(pitchBelow, 6).ToString().Replace(".", ","), prefixAboveLine, prefixBelowLine, processType, referenceText, System.Math.Round(rootFaceAbove, 6).ToString().Replace(".", ","), System.Math.Round(rootFaceBelow, 6).ToString().Replace(".", ","), System.Math.Round(rootOpeningAbove, 6).ToString().Replace(".", ","),
                System.Math.Round(rootOpeningBelow, 6).ToString().Replace(".", ","), shopWeld.ToString(), System.Math.Round(sizeAbove, 6).ToString().Replace(".", ","), System.Math.Round(sizeBelow, 6).ToString().Replace(".", ","), strengthCoefficient, typeAbove, typeBelow, weldNumber, weldNumberPrefix, System.Math.Round(x, 6).ToString().Replace(".", ","),
                System.Math.Round(y, 6).ToString().Replace(".", ","), System.Math.Round(z, 6).ToString().Replace(".", ","), 0, 0, 0, 0, 0, 0, 0, number
            };
            string sql = string.Format(format, values);
            ExecuteSql(sql);
        }
        catch (System.Exception ex)
        {
            System.Windows.Forms.MessageBox.Show(ex.ToString());
        }
    }

    /// <summary>
    /// Writes one "P;" record for a part. Model report properties and the caller's precomputed
    /// values are combined into 38 fields, and the record is passed to ExecuteSql. The caller
    /// chooses what value1 to value3 and par1 to par20 hold; this method only rounds and positions
    /// them.
    /// </summary>
    private void ReportPart(Tekla.Structures.Model.Part part, int number, double value1, double value2, double value3, int par1, double par2, double par3, double par4, int par5, double par6, double par7, double par8, double par9, double par10, double par11, double par12, double par13, double par14, double par15, double par16, double par17, double par18, double par19, double par20)
    {
        try
        {
            Tekla.Structures.Model.Assembly assembly = part.GetAssembly();
            int assemblyId = assembly.Identifier.ID;
            string partPosition = "";
            // PART_POS and GUID are read as strings, so they stay empty if the model returns
            // nothing.
            part.GetReportProperty("PART_POS", ref partPosition);
            string guid = "";
            part.GetReportProperty("GUID", ref guid);
            Tekla.Structures.Model.Phase phase = default(Tekla.Structures.Model.Phase);
            // GetPhase fills the phase through an out parameter. Its PhaseNumber becomes field 3.
            part.GetPhase(out phase);
            double length = 0.0;
            part.GetReportProperty("LENGTH", ref length);
            double volume = 0.0;
            part.GetReportProperty("VOLUME", ref volume);
            double coatingArea = 0.0;
            part.GetReportProperty("CYLINDRICAL_COATING_AREA", ref coatingArea);
            double topLevel = 0.0;
            part.GetReportProperty("TOP_LEVEL", ref topLevel);
            // The "P;" prefix is joined on after formatting, so the format's {0} is the part id
            // and not the record type.
            string prefix = "P;";
            string format = "{0};{1};{2};{3};{4};{5};{6};{7};{8};{9};{10};{11};{12};{13};{14};{15};{16};{17};{18};{19};{20};{21};{22};{23};{24};{25};{26};{27};{28};{29};{30};{31};{32};{33};{34};{35};{36};{37}:";
            // Field order: id, position, GUID, phase, profile, material, length, volume, coating
            // area, top level, name, finish, class, number (13), value1 to value3 (14 to 16), then
            // par1 to par8 (17 to 24), the assembly id (25), and par9 to par20 (26 to 37). Unlike
            // the weld records, any comma becomes a dot. For example, a culture that prints "3,14"
            // yields "3.14". The int parameters par1 and par5 are written unrounded.
            object[] values = new object[38]
            {
                part.Identifier.ID, partPosition, guid, phase.PhaseNumber, part.Profile.ProfileString, part.Material.MaterialString, System.Math.Round(length, 6).ToString().Replace(',', '.'), System.Math.Round(volume, 6).ToString().Replace(',', '.'), System.Math.Round(coatingArea, 6).ToString().Replace(',', '.'), System.Math.Round(topLevel, 6).ToString().Replace(',', '.'),
                part.Name, part.Finish, part.Class, number, System.Math.Round(value1, 6).ToString().Replace(',', '.'), System.Math.Round(value2, 6).ToString().Replace(',', '.'), System.Math.Round(value3, 6).ToString().Replace(',', '.'), par1, System.Math.Round(par2, 6).ToString().Replace(',', '.'), System.Math.Round(par3, 6).ToString().Replace(',', '.'),
                System.Math.Round(par4, 6).ToString().Replace(',', '.'), par5, System.Math.Round(par6, 6).ToString().Replace(',', '.'), System.Math.Round(par7, 6).ToString().Replace(',', '.'), System.Math.Round(par8, 6).ToString().Replace(',', '.'), assemblyId, System.Math.Round(par9, 6).ToString().Replace(',', '.'), System.Math.Round(par10, 6).ToString().Replace(',', '.'), System.Math.Round(par11, 6).ToString().Replace(',', '.'), System.Math.Round(par12, 6).ToString().Replace(',', '.'),
                System.Math.Round(par13, 6).ToString().Replace(',', '.'), System.Math.Round(par14, 6).ToString().Replace(',', '.'), System.Math.Round(par15, 6).ToString().Replace(',', '.'), System.Math.Round(par16, 6).ToString().Replace(',', '.'), System.Math.Round(par17, 6).ToString().Replace(',', '.'), System.Math.Round(par18, 6).ToString().Replace(',', '.'), System.Math.Round(par19, 6).ToString().Replace(',', '.'), System.Math.Round(par20, 6).ToString().Replace(',', '.')
            };
            // If GetAssembly or any property read throws, the catch below shows the exception and
            // no "P;" record is written.
            string sql = prefix + string.Format(format, values);
            ExecuteSql(sql);
        }
        catch (System.Exception ex2)
        {
            System.Windows.Forms.MessageBox.Show(ex2.ToString());
        }
    }

    /// <summary>
    /// Estimates the remaining time from the average time per item processed so far and shows it in
    /// messageLabel. When nothing has been processed yet, it shows a not-available text instead.
    /// </summary>
    private void ShowEstimatedTimeRemaining(int total, long startTicks, int processed)
    {
        string estimate = "";
        string message;
        // Without this guard, ratio would be total divided by zero.
        if (processed != 0)
        {
            System.DateTime now = System.DateTime.Now;
            // Time spent paused (pausedTicks) is subtracted, so pauses don't inflate the estimate.
            long elapsedTicks = now.Ticks - startTicks - pausedTicks;
            // A DateTime tick is 100 ns, so 10,000,000 ticks make one second. Both operands are
            // integers, so the result is truncated to whole seconds; for example, 25,000,000 ticks
            // gives 2.
            double elapsedSeconds = elapsedTicks / 10000000;
            // The items still to come are (ratio minus 1) times the items already done. Example:
            // total 200, processed 50 and 30 seconds elapsed give ratio 4 and 90 seconds
            // remaining.
            double ratio = (double)total / (double)processed;
            double remainingSeconds = elapsedSeconds * (ratio - 1.0);
            // 90 remaining seconds split into 1 and 30. The casts drop any fraction before the
            // split.
            int minutes = (int)remainingSeconds / 60;
            int seconds = (int)remainingSeconds % 60;
            // Under 60 seconds, only the counting text is shown. Otherwise the two numbers are
            // placed between the localized unit texts.
            estimate = ((!(remainingSeconds < 60.0)) ? (base.Localization.GetText("ML001/Mängd") + " " + minutes + " " + base.Localization.GetText("ML001/Timmer") + " " + seconds + " " + base.Localization.GetText("ML001/Minuter")) : (base.Localization.GetText("ML001/Mängd") + " " + base.Localization.GetText("ML001/Räknar...")));
            message = estimate;
        }
        else
        {
            // This path runs on the first call of a run, when counter is still zero.
            message = base.Localization.GetText("ML001/Mängd") + " " + base.Localization.GetText("ML001/Mängd-NA");
        }
        SetLabelText(messageLabel, message);
    }

    /// <summary>
    /// Walks the enumerator and writes one "A;" record per assembly, with its id, parent id, name,
    /// numbering, GUID and a start and end point taken from its main part. The loop honours pause
    /// and cancel, and it refreshes the estimate and progress every updateInterval items. It counts
    /// from the caller's counter and always returns 1.
    /// </summary>
    private int ReportSelectedAssemblies(Tekla.Structures.Model.ModelObjectEnumerator enumerator, int updateInterval, int counter, int number, int total, long startTicks)
    {
        // After a cancel the loop breaks, but the final label below still shows total / total.
        while (enumerator.MoveNext())
        {
            // WaitOne blocks while pauseEvent is unsignalled, so a pause holds the loop here. The
            // cancel flag is checked only after the wait returns.
            if (pauseEvent.WaitOne())
            {
                if (cancelRequested)
                {
                    break;
                }
            }
            // The estimate and progress bar are refreshed on multiples of updateInterval. With an
            // interval of 10, that happens at counter 0, 10, 20 and so on. The first refresh at
            // zero uses the not-available text.
            if (counter % updateInterval == 0)
            {
                ShowEstimatedTimeRemaining(total, startTicks, counter);
                UpdateProgress(counter);
            }
            // The numeric label is updated on every item, while the costlier refresh above runs
            // only on the interval.
            SetLabelText(progressLabel3, counter + " / " + total);
            Tekla.Structures.Model.ModelObject modelObject = null;
            try
            {
                // A failing Current read leaves modelObject null. That item is skipped but still
                // counted.
                modelObject = enumerator.Current;
            }
            catch
            {
            }
            // Any exception in this block, such as an object that is not an Assembly, drops that
            // item without a record or a message.
            if (modelObject != null)
            {
                try
                {
                    Tekla.Structures.Model.Assembly assembly = modelObject as Tekla.Structures.Model.Assembly;
                    int assemblyId = assembly.Identifier.ID;
                    // The as-cast yields null when the main part is not a Part. The ToString call
                    // on the next line then throws, and the item is skipped.
                    Tekla.Structures.Model.Part part = assembly.GetMainPart() as Tekla.Structures.Model.Part;
                    part.ToString();
                    double startX = 0.0;
                    double startY = 0.0;
                    double startZ = 0.0;
                    double endX = 0.0;
                    double endY = 0.0;
                    double endZ = 0.0;
                    // Only beams, polybeams and contour plates supply points. Any other part type
                    // is reported with all six coordinates at zero. Points are read in whichever
                    // work plane is current; unlike the weld methods, this one does not switch
                    // planes.
                    if (part is Tekla.Structures.Model.Beam)
                    {
                        Tekla.Structures.Model.Beam beam = part as Tekla.Structures.Model.Beam;
                        startX = beam.StartPoint.X;
                        startY = beam.StartPoint.Y;
                        startZ = beam.StartPoint.Z;
                        endX = beam.EndPoint.X;
                        endY = beam.EndPoint.Y;
                        endZ = beam.EndPoint.Z;
                    }
                    else if (part is Tekla.Structures.Model.PolyBeam)
                    {
                        Tekla.Structures.Model.PolyBeam polyBeam = part as Tekla.Structures.Model.PolyBeam;
                        // For a polybeam, the first two contour points serve as start and end. A
                        // contour with fewer than two points throws, and the item is skipped.
                        for (int i = 0; i < 2; i++)
                        {
                            Tekla.Structures.Model.ContourPoint contourPoint = (Tekla.Structures.Model.ContourPoint)polyBeam.Contour.ContourPoints[i];
                            if (i == 0)
                            {
                                startX = contourPoint.X;
                                startY = contourPoint.Y;
                                startZ = contourPoint.Z;
                            }
                            if (i == 1)
                            {
                                endX = contourPoint.X;
                                endY = contourPoint.Y;
                                endZ = contourPoint.Z;
                            }
                        }
                    }
                    else if (part is Tekla.Structures.Model.ContourPlate)
                    {
                        Tekla.Structures.Model.ContourPlate contourPlate = part as Tekla.Structures.Model.ContourPlate;
                        // Contour plates use the same first-two-points rule as polybeams.
                        for (int j = 0; j < 2; j++)
                        {
                            Tekla.Structures.Model.ContourPoint contourPoint2 = (Tekla.Structures.Model.ContourPoint)contourPlate.Contour.ContourPoints[j];
                            if (j == 0)
                            {
                                startX = contourPoint2.X;
                                startY = contourPoint2.Y;
                                startZ = contourPoint2.Z;
                            }
                            if (j == 1)
                            {
                                endX = contourPoint2.X;
                                endY = contourPoint2.Y;
                                endZ = contourPoint2.Z;
                            }
                        }
                    }
                    string name = assembly.Name;
                    string prefix = assembly.AssemblyNumber.Prefix;
                    int startNumber = assembly.AssemblyNumber.StartNumber;
                    int parentId = 0;
                    string text = "";
                    assembly.GetReportProperty("GUID", ref text);
                    // A top-level assembly has no parent assembly, so -1 marks it.
                    parentId = ((assembly.GetAssembly() != null) ? assembly.GetAssembly().Identifier.ID : (-1));
                    // The variable that held the GUID is reused: the GUID goes in as field 6 and
                    // the whole record then replaces it. Coordinates use dot decimals, as part
                    // records do.
                    text = string.Format("A;{0};{1};{2};{3};{4};{5};{6};{7};{8};{9};{10};{11};{12}:", assemblyId, parentId, name, prefix, startNumber, number, text, System.Math.Round(startX, 6).ToString().Replace(',', '.'), System.Math.Round(startY, 6).ToString().Replace(',', '.'), System.Math.Round(startZ, 6).ToString().Replace(',', '.'),
                        System.Math.Round(endX, 6).ToString().Replace(',', '.'), System.Math.Round(endY, 6).ToString().Replace(',', '.'), System.Math.Round(endZ, 6).ToString().Replace(',', '.'));
                    ExecuteSql(text);
                }
                catch (System.Exception)
                {
                }
            }
            // The counter moves on for skipped and failed items too, so it tracks enumerator
            // position and not the records written.
            counter++;
        }
        // This final label is set even after a cancel, so it shows the total and not the count
        // reached.
        SetLabelText(progressLabel3, total + " / " + total);
        // The return value is the same on every path, so callers can't use it to tell completion
        // from cancellation.
        return 1;
    }
}
