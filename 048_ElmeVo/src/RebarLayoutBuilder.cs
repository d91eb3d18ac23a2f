using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using pelnovel;
using Tekla.Structures.Geometry3d;
using TSM = Tekla.Structures.Model;

/// <summary>
/// Each face step works on the face field and then replaces it with a copy taken before the step
/// began. Every step therefore starts from the segments set in the constructor, not from segments
/// already extended by an earlier step.
/// </summary>
class RebarLayoutBuilder //ReinforcementContstructionBuilder
{
    //Reinforcement objects
    LineSegmentPair aboveFace;
    /// <summary>
    /// CreateCutPlanes opens its work plane on this face, so Run needs it set. A null main face
    /// makes CreatePlane throw there, and the exception leaves Run.
    /// </summary>
    LineSegmentPair mainFace;
    LineSegmentPair belowFace;
    /// <summary>
    /// Bars on this face are laid out and trimmed with the vertical settings: VerticalWall,
    /// VerticalWindow, the Cb6 and Cb7 modes and the vertical extra offset at cuts.
    /// </summary>
    LineSegmentPair verticalFace;

    /// <summary>
    /// Settings and model state shared by every step. Several steps write back into it, such as
    /// ModelSolid, SelectedPart and the ShowOption flags.
    /// </summary>
    WallRebarInput input;

    /// <summary>
    /// Set by Run before any face is processed and read through indices 0 and 1. Each entry pairs
    /// the cut polygons (Item1) with the wall outline points (Item2) at one plane. The Level and
    /// Order values on bars are indices into that entry's Item1.
    /// </summary>
    CutPlaneSet cutPlanes;

    //Delegates
    List<BarPairCallback> callbacks;

    //The faces that are not selected stay null.
    public RebarLayoutBuilder(SectionSlicer slicer, WallRebarInput settings)
    {
        //Reinforcement objects
        aboveFace = slicer.FirstFace; //Puede ser nulo
        mainFace = slicer.SecondFace; //Puede ser nulo
        belowFace = slicer.ThirdFace; //Puede ser nulo
        verticalFace = slicer.FourthFace; //Puede ser nulo

        //Base setting
        input = settings;

        //Delegates list
        callbacks = new List<BarPairCallback>();
        // Twelve entries, indexed by a bar's Spacing.Index minus one. Indices 1 to 7, 11 and 12
        // reach AddHookedStirrups, 8 reaches AddStraightBars, 9 AddTopCorners and 10
        // AddBottomCorners. Inserting or removing an entry shifts every later index.
        callbacks.Add(new BarPairCallback(RebarLayoutBuilder2.AddHookedStirrups));
        callbacks.Add(new BarPairCallback(RebarLayoutBuilder2.AddHookedStirrups));
        callbacks.Add(new BarPairCallback(RebarLayoutBuilder2.AddHookedStirrups));
        callbacks.Add(new BarPairCallback(RebarLayoutBuilder2.AddHookedStirrups));
        callbacks.Add(new BarPairCallback(RebarLayoutBuilder2.AddHookedStirrups));
        callbacks.Add(new BarPairCallback(RebarLayoutBuilder2.AddHookedStirrups));
        callbacks.Add(new BarPairCallback(RebarLayoutBuilder2.AddHookedStirrups));
        callbacks.Add(new BarPairCallback(RebarLayoutBuilder2.AddStraightBars));
        callbacks.Add(new BarPairCallback(RebarLayoutBuilder2.AddTopCorners));
        callbacks.Add(new BarPairCallback(RebarLayoutBuilder2.AddBottomCorners));
        callbacks.Add(new BarPairCallback(RebarLayoutBuilder2.AddHookedStirrups));
        callbacks.Add(new BarPairCallback(RebarLayoutBuilder2.AddHookedStirrups));

        // The ShowOption flags mirror the conditions under which the Create and Connect methods
        // process each face. The vertical flag ignores HorizontalCreated, as the vertical methods
        // do.
        input.ShowOptionA = aboveFace != null && input.HorizontalCreated && input.AboveHorizMode != RebarSpacing2.SpacingMode.None;
        input.ShowOptionB = mainFace != null && input.HorizontalCreated && input.MainHorizMode != RebarSpacing2.SpacingMode.None;
        input.ShowOptionC = belowFace != null && input.HorizontalCreated && input.BelowHorizMode != RebarSpacing2.SpacingMode.None;
        input.ShowOptionD = verticalFace != null && input.VerticalCreateMode != RebarSpacing2.SpacingMode.None;
    }
    //This creates all rebars of the wall.
    public void Run()
    {
        // Must come first, because CreatePlane, FindGap, AddBarLine, the trim methods and the
        // end-setting methods all read cutPlanes. CreateCutPlanes rethrows on failure, which ends
        // Run before any bar is made.
        cutPlanes = CreateCutPlanes();
        // Each Create call returns three pairs: start offset lines, spacing lines and end offset
        // lines. Each pair holds one list of bar lines per cut plane. A face that is skipped or
        // fails yields three pairs of empty lists.
        List<List<List<AnnotatedLineSegment>>[]> aboveGroups = CreateAboveBars();
        List<List<List<AnnotatedLineSegment>>[]> mainGroups = CreateMainBars();
        List<List<List<AnnotatedLineSegment>>[]> belowGroups = CreateBelowBars();
        List<List<List<AnnotatedLineSegment>>[]> verticalGroups = CreateVerticalBars();
        // Collector for the bar lines of all horizontal faces, one list per cut plane.
        List<List<AnnotatedLineSegment>>[] horizontal = new List<List<AnnotatedLineSegment>>[]
        {
          new List<List<AnnotatedLineSegment>>(),
          new List<List<AnnotatedLineSegment>>()
        };
        // AddRange copies references to the bar lines, so end indices set through the merged lists
        // are seen by the per-face groups that AssignSpacings and the Connect methods read later.
        MergeGroups(aboveGroups, ref horizontal);
        MergeGroups(mainGroups, ref horizontal);
        MergeGroups(belowGroups, ref horizontal);
        // Horizontal and vertical lines are handled in separate calls because the flag selects the
        // wall, window and cut-mode settings for that direction.
        ApplyEndSettings(horizontal, false);
        List<List<AnnotatedLineSegment>>[] vertical = new List<List<AnnotatedLineSegment>>[]
        {
          new List<List<AnnotatedLineSegment>>(),
          new List<List<AnnotatedLineSegment>>()
        };
        MergeGroups(verticalGroups, ref vertical);
        ApplyEndSettings(vertical, true);
        // Spacing data is attached after the end indices are set. AssignSpacing can still reset a
        // StartIndex or EndIndex to -1 at interrupting cuts, so this order decides which value
        // wins.
        AssignSpacings(aboveGroups, aboveFace, input.AboveRebarSpec, input.AboveHorizMode);
        AssignSpacings(mainGroups, mainFace, input.MainRebarSpec, input.MainHorizMode);
        AssignSpacings(belowGroups, belowFace, input.BelowRebarSpec, input.BelowHorizMode);
        AssignSpacings(verticalGroups, verticalFace, input.VerticalRebarSpec, input.VerticalCreateMode);
        // The Connect methods read Spacing.Index to pick the callback, so they must follow
        // AssignSpacings.
        ConnectAboveBars(aboveGroups);
        ConnectMainBars(mainGroups);
        ConnectBelowBars(belowGroups);
        ConnectVerticalBars(verticalGroups);
    }
    //This create the rebars of the first face.
    private List<List<List<AnnotatedLineSegment>>[]> CreateAboveBars()
    {
        // Three empty pairs are made up front, so callers always get three entries with two lists
        // each, even when the face is skipped or an exception is thrown below.
        List<List<List<AnnotatedLineSegment>>[]> groups = new List<List<List<AnnotatedLineSegment>>[]>(3);
        for (int index = 0; index < 3; ++index)
        {
            groups.Add(new List<List<AnnotatedLineSegment>>[]
            {
              new List<List<AnnotatedLineSegment>>(),
              new List<List<AnnotatedLineSegment>>()
            });
        }

        // Same condition as ShowOptionA in the constructor.
        if (input.HorizontalCreated && input.AboveHorizMode != RebarSpacing2.SpacingMode.None && aboveFace != null)
        {
            // Copy of the face taken before ExtendFaces extends the segments of aboveFace. The
            // finally block puts this copy back.
            LineSegmentPair originalFace = new LineSegmentPair(aboveFace);
            SetPlane plane = null;

            try
            {
                // Opening the work plane also reloads input.ModelSolid, whose bounds FindGap and
                // AddBarLine use.
                plane = CreatePlane(aboveFace);

                // Bar positions below are measured on the extended face. If the direction check in
                // ExtendFaces throws, the catch leaves the default empty groups.
                ExtendFaces(aboveFace, input.AboveRebarSpec, input.AboveStartOffset, input.AboveEndOffset);

                //Intersection
                Intersect.LineSolidIntersect intersect = new Intersect.LineSolidIntersect(input.ModelInstance);

                // Faces of the selected part with its cuts. They are passed to LineIntersect at
                // every bar position that FindGap probes.
                List<List<Point>> faces = Intersect.GetPartFacesPointsWithCuts(input.SelectedPart);

                LineSegment gap1 = null;
                LineSegment gap2 = null;

                // One gap per cut plane: the height range left free at every bar position. The
                // trim modes with value 2 cut the bars at this gap.
                gap1 = this.FindGap(faces, aboveFace, new RebarSpacing(input.AboveRebarSpec), intersect, cutPlanes[0]);
                gap2 = this.FindGap(faces, aboveFace, new RebarSpacing(input.AboveRebarSpec), intersect, cutPlanes[1]);

                // Replaces the empty default groups only when every step above succeeded.
                groups = this.CreateBars(input.AboveRebarSpec, aboveFace, gap1, gap2, input.AboveHorizMode);
            }
            catch (Exception ex)
            {
                // The exception is only turned into a string and dropped, so this face contributes
                // the empty default groups.
                ex.ToString();
            }
            finally
            {
                try
                {
                    // Ends the work plane and puts back the unextended face, so later steps start
                    // from the original segments.
                    plane.End();
                    aboveFace = originalFace;
                }
                catch
                { }
            }
        }

        return groups;
    }
    //This create the rebars of the second face.
    private List<List<List<AnnotatedLineSegment>>[]> CreateMainBars()
    {
        // Same three-pair default shape as the other Create methods.
        List<List<List<AnnotatedLineSegment>>[]> groups = new List<List<List<AnnotatedLineSegment>>[]>(3);
        for (int index = 0; index < 3; ++index)
        {
            groups.Add(new List<List<AnnotatedLineSegment>>[]
            {
              new List<List<AnnotatedLineSegment>>(),
              new List<List<AnnotatedLineSegment>>()
            });
        }

        // Same condition as ShowOptionB in the constructor.
        if (input.HorizontalCreated && input.MainHorizMode != RebarSpacing2.SpacingMode.None && mainFace != null)
        {
            LineSegmentPair originalFace = new LineSegmentPair(mainFace);
            SetPlane plane = null;

            try
            {
                plane = CreatePlane(mainFace);

                // MainStartOffset and MainEndOffset replace the default cover extension at each
                // end when they have values.
                ExtendFaces(mainFace, input.MainRebarSpec, input.MainStartOffset, input.MainEndOffset);

                // No gaps are searched for the main face: TrimMainBars cuts only at the face
                // segments and never reads a gap, so null is passed for both.
                groups = this.CreateBars(input.MainRebarSpec, mainFace, null, null, input.BelowHorizMode);
            }
            catch (Exception ex)
            {
                // Dropped as in the other face methods; the groups stay empty.
                ex.ToString();
            }
            finally
            {
                try
                {
                    plane.End();
                    // Restores the main face, from which CreateCutPlanes, AssignSpacings and
                    // ConnectMainBars each open their own plane.
                    mainFace = originalFace;
                }
                catch
                { }
            }
        }

        return groups;
    }
    //This create the rebars of the third face.
    private List<List<List<AnnotatedLineSegment>>[]> CreateBelowBars()
    {
        // Same three-pair default shape as the other Create methods.
        List<List<List<AnnotatedLineSegment>>[]> groups = new List<List<List<AnnotatedLineSegment>>[]>(3);
        for (int index = 0; index < 3; ++index)
        {
            groups.Add(new List<List<AnnotatedLineSegment>>[]
            {
              new List<List<AnnotatedLineSegment>>(),
              new List<List<AnnotatedLineSegment>>()
            });
        }

        // Same condition as ShowOptionC in the constructor.
        if (input.HorizontalCreated && input.BelowHorizMode != RebarSpacing2.SpacingMode.None && belowFace != null)
        {
            LineSegmentPair originalFace = new LineSegmentPair(belowFace);
            SetPlane plane = null;

            try
            {
                plane = CreatePlane(belowFace);

                // BelowStartOffset and BelowEndOffset replace the default cover extension when
                // they have values.
                ExtendFaces(belowFace, input.BelowRebarSpec, input.BelowStartOffset, input.BelowEndOffset);

                //Intersection
                Intersect.LineSolidIntersect intersect = new Intersect.LineSolidIntersect(input.ModelInstance);

                List<List<Point>> faces = Intersect.GetPartFacesPointsWithCuts(input.SelectedPart);

                LineSegment gap1 = null;
                LineSegment gap2 = null;

                // The below face gets its gaps the same way as the above face; TrimBelowBars uses
                // them in its value-2 modes.
                gap1 = this.FindGap(faces, belowFace, new RebarSpacing(input.BelowRebarSpec), intersect, cutPlanes[0]);
                gap2 = this.FindGap(faces, belowFace, new RebarSpacing(input.BelowRebarSpec), intersect, cutPlanes[1]);

                groups = this.CreateBars(input.BelowRebarSpec, belowFace, gap1, gap2, input.BelowHorizMode);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                try
                {
                    plane.End();
                    // Puts back the saved below face after the plane ends.
                    belowFace = originalFace;
                }
                catch
                { }
            }
        }

        return groups;
    }
    //This create the rebars of the fourth (vertical) face.
    private List<List<List<AnnotatedLineSegment>>[]> CreateVerticalBars()
    {
        // Same three-pair default shape as the other Create methods.
        List<List<List<AnnotatedLineSegment>>[]> groups = new List<List<List<AnnotatedLineSegment>>[]>(3);
        for (int index = 0; index < 3; ++index)
        {
            groups.Add(new List<List<AnnotatedLineSegment>>[]
            {
              new List<List<AnnotatedLineSegment>>(),
              new List<List<AnnotatedLineSegment>>()
            });
        }

        // Unlike the horizontal faces, HorizontalCreated is not checked here.
        if (input.VerticalCreateMode != RebarSpacing2.SpacingMode.None && verticalFace != null)
        {
            LineSegmentPair originalFace = new LineSegmentPair(verticalFace);
            SetPlane plane = null;

            try
            {
                plane = CreatePlane(verticalFace);

                // For the vertical face, ExtendFaces adds a stirrup length plus half a bar
                // diameter at each end unless VerticalStartOffset or VerticalEndOffset gives a
                // value.
                ExtendFaces(verticalFace, input.VerticalRebarSpec, input.VerticalStartOffset, input.VerticalEndOffset);

                //Intersection
                Intersect.LineSolidIntersect intersect = new Intersect.LineSolidIntersect(input.ModelInstance);

                List<List<Point>> faces = Intersect.GetPartFacesPointsWithCuts(input.SelectedPart);

                LineSegment gap1 = null;
                LineSegment gap2 = null;

                // TrimVerticalBars uses these gaps in its value-2 modes and adds Cb6StartDistance1
                // or Cb7EndDistance1 on top.
                gap1 = this.FindGap(faces, verticalFace, new RebarSpacing(input.VerticalRebarSpec), intersect, cutPlanes[0]);
                gap2 = this.FindGap(faces, verticalFace, new RebarSpacing(input.VerticalRebarSpec), intersect, cutPlanes[1]);

                // VerticalCreateMode is passed as the spacing mode for every bar line built here.
                groups = this.CreateBars(input.VerticalRebarSpec, verticalFace, gap1, gap2, input.VerticalCreateMode);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                try
                {
                    plane.End();
                    verticalFace = originalFace;
                }
                catch
                { }
            }
        }

        return groups;
    }
    //These methods group the bars of both cut planes and hand each pair of groups to its creation routine.
    private void ConnectAboveBars(List<List<List<AnnotatedLineSegment>>[]> groups)
    {
        // Rebuilds the same work plane and extended face as CreateAboveBars, which restored the
        // face when it finished. The callbacks therefore run under the same plane as during bar
        // creation.
        if (input.HorizontalCreated && input.AboveHorizMode != RebarSpacing2.SpacingMode.None && aboveFace != null)
        {
            LineSegmentPair originalFace = new LineSegmentPair(aboveFace);
            SetPlane plane = null;

            try
            {
                plane = CreatePlane(aboveFace);

                ExtendFaces(aboveFace, input.AboveRebarSpec, input.AboveStartOffset, input.AboveEndOffset);

                // groups holds the three position pairs (start, spacing, end). Each pair is
                // grouped and matched on its own.
                foreach (List<List<AnnotatedLineSegment>>[] rebar in groups)
                {
                    List<List<AnnotatedLineSegment>> rebar1 = new List<List<AnnotatedLineSegment>>();
                    List<List<AnnotatedLineSegment>> rebar2 = new List<List<AnnotatedLineSegment>>();

                    // Each cut plane's bars are grouped separately. A callback later gets group i
                    // of the first plane together with group i of the second, so both groupings
                    // must come out in the same order.
                    this.GroupBars(input.AboveRebarSpec.SpacingType, rebar[0], ref rebar1);
                    this.GroupBars(input.AboveRebarSpec.SpacingType, rebar[1], ref rebar2);

                    // If the two planes give different group counts, nothing in this position pair
                    // is created.
                    if (rebar1.Count == rebar2.Count)
                    {
                        for (int i = 0; i < rebar1.Count; ++i)
                        {
                            // Groups of differing size, and empty groups, are skipped.
                            if (rebar1[i].Count == rebar2[i].Count && rebar1[i].Count > 0)
                            {
                                // With the window option off, only groups whose first bar is
                                // marked IsReversed are sent. AssignSpacing gave Spacing only to
                                // such bars in that case.
                                if (input.HorizontalWindow.Enabled || rebar1[i][0].IsReversed)
                                {
                                    // Spacing.Index counts from 1. A value outside 1 to 12 makes
                                    // the indexer throw, and the catch below then ends the
                                    // remaining callbacks for this face.
                                    this.callbacks[rebar1[i][0].Spacing.Index - 1].Invoke(rebar1[i], rebar2[i]);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Dropped; bars already sent to callbacks before the failure stay created.
                ex.ToString();
            }
            finally
            {
                try
                {
                    plane.End();
                    aboveFace = originalFace;
                }
                catch
                { }
            }
        }
    }
    /// <summary>
    /// Same matching as ConnectAboveBars, using the main face's spec, offsets and grouping.
    /// </summary>
    private void ConnectMainBars(List<List<List<AnnotatedLineSegment>>[]> groups)
    {
        if (input.HorizontalCreated && input.MainHorizMode != RebarSpacing2.SpacingMode.None && mainFace != null)
        {
            LineSegmentPair originalFace = new LineSegmentPair(mainFace);
            SetPlane plane = null;

            try
            {
                plane = CreatePlane(mainFace);

                ExtendFaces(mainFace, input.MainRebarSpec, input.MainStartOffset, input.MainEndOffset);

                foreach (List<List<AnnotatedLineSegment>>[] rebar in groups)
                {
                    List<List<AnnotatedLineSegment>> rebar1 = new List<List<AnnotatedLineSegment>>();
                    List<List<AnnotatedLineSegment>> rebar2 = new List<List<AnnotatedLineSegment>>();

                    this.GroupBars(input.MainRebarSpec.SpacingType, rebar[0], ref rebar1);
                    this.GroupBars(input.MainRebarSpec.SpacingType, rebar[1], ref rebar2);

                    if (rebar1.Count == rebar2.Count)
                    {
                        for (int i = 0; i < rebar1.Count; ++i)
                        {
                            if (rebar1[i].Count == rebar2[i].Count && rebar1[i].Count > 0)
                            {
                                // The horizontal window option decides here, as it does for the
                                // other horizontal faces.
                                if (input.HorizontalWindow.Enabled || rebar1[i][0].IsReversed)
                                {
                                    this.callbacks[rebar1[i][0].Spacing.Index - 1].Invoke(rebar1[i], rebar2[i]);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                try
                {
                    plane.End();
                    mainFace = originalFace;
                }
                catch
                { }
            }
        }
    }
    /// <summary>
    /// Below-face counterpart of ConnectAboveBars, using the below face's spec and offsets.
    /// </summary>
    private void ConnectBelowBars(List<List<List<AnnotatedLineSegment>>[]> groups)
    {
        if (input.HorizontalCreated && input.BelowHorizMode != RebarSpacing2.SpacingMode.None && belowFace != null)
        {
            LineSegmentPair originalFace = new LineSegmentPair(belowFace);
            SetPlane plane = null;

            try
            {
                plane = CreatePlane(belowFace);

                ExtendFaces(belowFace, input.BelowRebarSpec, input.BelowStartOffset, input.BelowEndOffset);

                foreach (List<List<AnnotatedLineSegment>>[] rebar in groups)
                {
                    List<List<AnnotatedLineSegment>> rebar1 = new List<List<AnnotatedLineSegment>>();
                    List<List<AnnotatedLineSegment>> rebar2 = new List<List<AnnotatedLineSegment>>();

                    this.GroupBars(input.BelowRebarSpec.SpacingType, rebar[0], ref rebar1);
                    this.GroupBars(input.BelowRebarSpec.SpacingType, rebar[1], ref rebar2);

                    if (rebar1.Count == rebar2.Count)
                    {
                        for (int i = 0; i < rebar1.Count; ++i)
                        {
                            if (rebar1[i].Count == rebar2[i].Count && rebar1[i].Count > 0)
                            {
                                // Groups led by unmarked bars pass only when the horizontal window
                                // option is on.
                                if (input.HorizontalWindow.Enabled || rebar1[i][0].IsReversed)
                                {
                                    this.callbacks[rebar1[i][0].Spacing.Index - 1].Invoke(rebar1[i], rebar2[i]);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                try
                {
                    plane.End();
                    belowFace = originalFace;
                }
                catch
                { }
            }
        }
    }
    /// <summary>
    /// Vertical counterpart of the Connect methods. It does not require HorizontalCreated and tests
    /// VerticalWindow instead of HorizontalWindow.
    /// </summary>
    private void ConnectVerticalBars(List<List<List<AnnotatedLineSegment>>[]> groups)
    {

        if (input.VerticalCreateMode != RebarSpacing2.SpacingMode.None && verticalFace != null)
        {
            LineSegmentPair originalFace = new LineSegmentPair(verticalFace);
            SetPlane plane = null;

            try
            {
                plane = CreatePlane(verticalFace);

                ExtendFaces(verticalFace, input.VerticalRebarSpec, input.VerticalStartOffset, input.VerticalEndOffset);

                foreach (List<List<AnnotatedLineSegment>>[] rebar in groups)
                {
                    List<List<AnnotatedLineSegment>> rebar1 = new List<List<AnnotatedLineSegment>>();
                    List<List<AnnotatedLineSegment>> rebar2 = new List<List<AnnotatedLineSegment>>();

                    this.GroupBars(input.VerticalRebarSpec.SpacingType, rebar[0], ref rebar1);
                    this.GroupBars(input.VerticalRebarSpec.SpacingType, rebar[1], ref rebar2);

                    if (rebar1.Count == rebar2.Count)
                    {
                        for (int i = 0; i < rebar1.Count; ++i)
                        {
                            if (rebar1[i].Count == rebar2[i].Count && rebar1[i].Count > 0)
                            {
                                if (input.VerticalWindow.Enabled || rebar1[i][0].IsReversed)
                                {
                                    this.callbacks[rebar1[i][0].Spacing.Index - 1].Invoke(rebar1[i], rebar2[i]);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                try
                {
                    plane.End();
                    verticalFace = originalFace;
                }
                catch
                { }
            }
        }
    }
    //This sets the end values of the bars that end at the cuts and at the wall ends, for both cut planes.
    private void ApplyEndSettings(List<List<AnnotatedLineSegment>>[] bars, bool vertical)
    {
        // Per-cut buckets for bars that start at a cut (Level) and bars that end at one (Order),
        // for each of the two cut planes.
        List<List<AnnotatedLineSegment>> firstStartGroups = new List<List<AnnotatedLineSegment>>();
        List<List<AnnotatedLineSegment>> firstEndGroups = new List<List<AnnotatedLineSegment>>();
        List<List<AnnotatedLineSegment>> secondStartGroups = new List<List<AnnotatedLineSegment>>();
        List<List<AnnotatedLineSegment>> secondEndGroups = new List<List<AnnotatedLineSegment>>();

        // Only the first plane's list is tested. The two lists are always built in pairs of equal
        // length, so an empty first list means there is nothing to set on either plane.
        if (bars[0].Count > 0)
        {
            // The bucket count comes from the cut polygons of the matching plane, so every Level
            // and Order value must be below it.
            this.GroupByCut(bars[0], ref firstStartGroups, ref firstEndGroups, this.cutPlanes[0].Item1.Count);
            this.ApplyCutSettings(firstStartGroups, true, vertical, 0);
            this.ApplyCutSettings(firstEndGroups, false, vertical, 0);
            // Wall-end settings run after the cut settings. They overwrite them on the outer
            // lines, except for ends that lie at an interrupting cut.
            this.ApplyWallEndSettings(bars[0], vertical, 0);

            this.GroupByCut(bars[1], ref secondStartGroups, ref secondEndGroups, this.cutPlanes[1].Item1.Count);

            this.ApplyCutSettings(secondStartGroups, true, vertical, 1);
            this.ApplyCutSettings(secondEndGroups, false, vertical, 1);
            this.ApplyWallEndSettings(bars[1], vertical, 1);
        }
    }
    //It sets the end values of the first and last bars of the wall.
    private void ApplyWallEndSettings(List<List<AnnotatedLineSegment>> bars, bool vertical, int side)
    {
        // Horizontal bars use HorizontalWall. Its Start range covers lines taken from the front
        // and its End range lines taken from the back.
        RebarWindowSettings settings = this.input.HorizontalWall;

        if (vertical)
        {
            settings = this.input.VerticalWall;
        }

        // index1 walks forward from the first line and index2 backward from the last; each pass
        // may set one line from each end.
        int index1 = 0;
        int index2 = bars.Count - 1;

        while (index1 <= index2)
        {
            bool setFromStart = false;
            bool changeCount = false;

            if (index1 < bars.Count && index1 < settings.Start.Count)
            {
                foreach (AnnotatedLineSegment item_0 in bars[index1])
                {
                    // A part's start index is set unless its start lies at a cut whose mode for
                    // this direction is Interrupt. The same test on Order guards the end index.
                    if (item_0.Level == -1 || (this.cutPlanes[side].Item1[item_0.Level].VerticalMode != CutPlaneSet.CutMode.Interrupt && vertical || this.cutPlanes[side].Item1[item_0.Level].HorizontalMode != CutPlaneSet.CutMode.Interrupt && !vertical))
                        item_0.StartIndex = settings.Start.StartIndex;
                    if (item_0.Order == -1 || (this.cutPlanes[side].Item1[item_0.Order].VerticalMode != CutPlaneSet.CutMode.Interrupt && vertical || this.cutPlanes[side].Item1[item_0.Order].HorizontalMode != CutPlaneSet.CutMode.Interrupt && !vertical))
                        item_0.EndIndex = settings.Start.EndIndex;
                }
                setFromStart = true;
            }
            // When both indices meet on a line the front pass already set, the End settings are
            // skipped, so Start wins on the middle line.
            if (index1 != index2 || !setFromStart)
            {
                if (index2 >= 0 && index2 > bars.Count - 1 - settings.End.Count)
                {
                    foreach (AnnotatedLineSegment item_0 in bars[index2])
                    {
                        if (item_0.Level == -1 || (this.cutPlanes[side].Item1[item_0.Level].VerticalMode != CutPlaneSet.CutMode.Interrupt && vertical || this.cutPlanes[side].Item1[item_0.Level].HorizontalMode != CutPlaneSet.CutMode.Interrupt && !vertical))
                            item_0.StartIndex = settings.End.StartIndex;
                        if (item_0.Order == -1 || (this.cutPlanes[side].Item1[item_0.Order].VerticalMode != CutPlaneSet.CutMode.Interrupt && vertical || this.cutPlanes[side].Item1[item_0.Order].HorizontalMode != CutPlaneSet.CutMode.Interrupt && !vertical))
                            item_0.EndIndex = settings.End.EndIndex;
                    }
                    changeCount = true;
                }
            }
            // The loop ends as soon as neither end applies. The indices only move inward, so no
            // line is visited twice.
            if (setFromStart && changeCount)
            {
                ++index1; --index2; continue;
            }
            else if (setFromStart)
            {
                ++index1; continue;
            }
            else if (changeCount)
            {
                --index2; continue;
            }
            else
            {
                break;
            }
        }
    }
    //This joins the groups of all parts in one list per cut plane.
    private void MergeGroups(List<List<List<AnnotatedLineSegment>>[]> groups, ref List<List<AnnotatedLineSegment>>[] merged)
    {
        // Appends the bar lines of the three position pairs in order (start, spacing, end) to the
        // list of the matching cut plane.
        for (int index1 = 0; index1 < groups.Count; ++index1)
        {
            merged[0].AddRange(groups[index1][0]);
            merged[1].AddRange(groups[index1][1]);
        }
    }
    //This method assigns the spacing data to the bars of a face in its own plane.
    private void AssignSpacings(List<List<List<AnnotatedLineSegment>>[]> groups, LineSegmentPair face, RebarSpacing spacing, RebarSpacing2.SpacingMode mode)
    {
        // A face that was not selected is null and skipped. Its groups are empty lists in any
        // case.
        if (face != null)
        {
            LineSegmentPair originalFace = new LineSegmentPair(face);
            SetPlane Set = null;

            try
            {
                // Spacing data is built under the face's own work plane, as the bars were.
                Set = CreatePlane(face);
                // Separate copies of the spec for the two cut planes, so the planes' passes do not
                // share a spec object.
                RebarSpacing groupE1 = new RebarSpacing(spacing);
                RebarSpacing groupE2 = new RebarSpacing(spacing);

                // i is the position pair, 0 for start offset lines, 1 for spacing lines and 2 for
                // end offset lines. AssignSpacing picks the bar type and diameter from it.
                for (int i = 0; i < groups.Count; ++i)
                {
                    AssignSpacing(ref groups[i][0], groupE1, face, mode, i);
                    AssignSpacing(ref groups[i][1], groupE2, face, mode, i);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            finally
            {
                try
                {
                    Set.End();
                    face = originalFace;
                }
                catch
                { }
            }
        }
    }
    //Where a bar line is measured from.
    private enum OffsetKind : int
    {
        /// <summary>
        /// Lower positions are measured back from the Point2 ends of both face segments. Upper and
        /// Mid are measured forward from the Point1 ends and are placed the same way by AddBarLine
        /// and NarrowGap.
        /// </summary>
        Lower = 0,
        Upper = 1,
        Mid = 2,
    }

    /// <summary>
    /// Called by the Connect methods with one group from the first cut plane and the matching group
    /// from the second, always of equal, nonzero size.
    /// </summary>
    private delegate void BarPairCallback(List<AnnotatedLineSegment> groupRebar1, List<AnnotatedLineSegment> groupRebar2);

    //This method splits a bar line into the parts that lie inside the wall outline and outside the cuts.
    private List<AnnotatedLineSegment> SplitByCuts(List<Point> nPoints, Tuple<List<CutPlaneSet.CutPolygon>, List<Point>> cuts_2D)
    {
        //Sort the list of points by its Y coordinate
        nPoints.Sort(new Comparison<Point>(CompareByY));

        // The caller's list has just been sorted in place; each pair of neighbouring points now
        // bounds one stretch of the bar line.
        List<AnnotatedLineSegment> parts = new List<AnnotatedLineSegment>();

        for (int index = 0; index < nPoints.Count; ++index)
        {
            int index2 = index + 1;
            if (index2 >= nPoints.Count)
                break;

            bool keep = true;
            // The stretch's midpoint decides: the stretch is kept only when the midpoint is inside
            // the outline and outside every cut polygon. Example: points at Y 0, 1000, 1500 and
            // 3000, with cut 0 covering 1000 to 1500, give part 0–1000 with Order 0 and part
            // 1500–3000 with Level 0.
            Point point2 = Geo.GetCenterPoint2D(nPoints[index], nPoints[index2]);
            int cut_num = -1;
            // A stretch whose midpoint lies outside the outline, or inside a cut, marks the cut on
            // the previous kept part's end. Order stays -1 for a stretch outside the outline. If
            // no part is kept yet, indexing parts fails.
            if (!Geo.IsPointInsidePolygon2D(cuts_2D.Item2, point2, true))
            {
                keep = false;
            }
            else
            {
                foreach (CutPlaneSet.CutPolygon elemento in cuts_2D.Item1)
                {
                    // cut_num ends as the index of the first polygon holding the midpoint, the
                    // same index the cut has in cuts_2D.Item1.
                    cut_num++;
                    if (Geo.IsPointInsidePolygon2D((List<Point>)elemento, point2, true))
                    {
                        keep = false;
                        break;
                    }
                }
            }

            if (keep) { parts.Add(new AnnotatedLineSegment(nPoints[index], nPoints[index2])); }
            else
            {
                parts[parts.Count - 1].Order = cut_num;
            }
        }

        // Kept stretches that follow each other and share an end point are joined into one part.
        for (int index = 0; index < parts.Count; ++index)
        {
            int index2 = index + 1;
            if (index2 < parts.Count && Geo.CompareTwoPoints2D(parts[index].Point2, parts[index2].Point1))
            {
                parts[index].Point2 = parts[index2].Point2;
                parts.RemoveAt(index2);
            }
        }

        // The cut that closed a part also opens the next one, so each part's Level is copied from
        // the previous part's Order. The first part keeps its default Level.
        for (int index = 0; index < parts.Count; ++index)
        {
            int index2 = index + 1;
            if (index2 < parts.Count)
            {
                parts[index2].Level = parts[index].Order;
            }
        }

        return parts;
    }
    //Insert the whole bar line in front and mark the parts that overlap it.
    private void MarkOverlapping(ref List<AnnotatedLineSegment> ls, Point p1, Point p2)
    {
        //Insert the whole bar line
        AnnotatedLineSegment first = new AnnotatedLineSegment(new Point(p1), new Point(p2));
        // NarrowGap removes this leading entry again before it looks for marked parts.
        first.IsReversed = true;
        ls.Insert(0, first);

        // IsReversed is reused here as an overlap mark: FindFirstAndLast looks only at parts that
        // overlap the full bar line between the face segments.
        foreach (AnnotatedLineSegment item in ls)
        {
            if (RebarGeometry.SegmentsOverlap(first, item) == true)
            {
                item.IsReversed = true;
            }
            else
            {
                item.IsReversed = false;
            }
        }
    }
    //This method creates the work plane of a face of the wall.
    private SetPlane CreatePlane(LineSegmentPair face)
    {
        SetPlane Set = new SetPlane(input.ModelInstance);

        Set.AddPoints(new Point[]
        {
            face.FirstSegment.Point1, face.FirstSegment.Point2
        });
        Set.AddPoints(new Point[]
        {
            face.SecondSegment.Point1, face.SecondSegment.Point2
        });

        // The vectors passed to Begin depend on which way the face is aligned; Front and Back
        // faces take their lengths from the face coordinates.
        Vector Vx;
        Vector Vy;

        //The reference vectors depend on the alignment of the face.
        switch (face.EndSide)
        {
            // Front faces: the X vector takes the first segment's Y span and the Y vector the X
            // distance from the first segment's start to the second segment's end. Both flip when
            // the second segment ends at a smaller X than the first one starts.
            case LineSegmentPair.AlignKind.Front:
                Vx = new Vector(face.FirstSegment.Point1.Y - face.FirstSegment.Point2.Y, 0, 0);
                Vy = new Vector(0, face.FirstSegment.Point1.X - face.SecondSegment.Point2.X, 0);

                if (Compare.LT(face.SecondSegment.Point2.X, face.FirstSegment.Point1.X))
                {
                    Vx.X = -Vx.X;
                    Vy.Y = -Vy.Y;
                }
                break;
            // Back faces use the same measures with the opposite sign, followed by the same flip
            // test.
            case LineSegmentPair.AlignKind.Back:
                Vx = new Vector(face.FirstSegment.Point2.Y - face.FirstSegment.Point1.Y, 0, 0);
                Vy = new Vector(0, face.SecondSegment.Point2.X - face.FirstSegment.Point1.X, 0);

                if (Compare.LT(face.SecondSegment.Point2.X, face.FirstSegment.Point1.X))
                {
                    Vx.X = -Vx.X;
                    Vy.Y = -Vy.Y;
                }
                break;
            // Other alignments use unit vectors. Vy, along X, is reversed for Left faces, and Vx,
            // along Y, is reversed when the first segment starts at a higher Y than the second.
            default:
                Vx = new Vector(0, 1, 0);
                Vy = new Vector(1, 0, 0);

                if (face.EndSide == LineSegmentPair.AlignKind.Left)
                    Vy.X = -Vy.X;
                if (Compare.GT(face.FirstSegment.Point1.Y, face.SecondSegment.Point1.Y))
                    Vx.Y = -Vx.Y;
                break;
        }

        // On the first Run, cutPlanes is still null while CreateCutPlanes opens its plane, so the
        // cut set is added only to planes opened after it exists.
        if (cutPlanes != null)
        {
            cutPlanes.AddToPlane(Set);
        }

        // The plane's origin is the start of the first face segment.
        Set.Begin(face.FirstSegment.Point1, Vy, Vx);

        // The solid is read again with the new plane active, so the bounds that FindGap and
        // AddBarLine use belong to this plane.
        input.ModelSolid = input.SelectedPart.GetSolid();

        return Set;
    }
    //Method to sort a list of points.
    private int CompareByY(Point ls1, Point ls2)
    {
        // Returns 1, -1 or 0 as List.Sort expects. Y values that neither Compare.GT nor Compare.LT
        // separate count as equal.
        int result;

        if (Compare.GT(ls1.Y, ls2.Y))
        {
            result = 1;
        }
        else if (Compare.LT(ls1.Y, ls2.Y))
        {
            result = -1;
        }
        else
        {
            result = 0;
        }

        return result;
    }
    //This method narrows the free height of a face down to what is left between the cuts at all bar positions.
    //The results is returned as a line segment with the gap limits.
    private LineSegment FindGap(List<List<Point>> cuts, LineSegmentPair face, RebarSpacing spacing, Intersect.LineSolidIntersect LSI, Tuple<List<CutPlaneSet.CutPolygon>, List<Point>> cuts_2D)
    {
        // The gap starts as the solid's full Y range at its minimum X and is only ever narrowed,
        // so with no usable bar position the whole height comes back.
        Point nPoint = new Point(input.ModelSolid.MinimumPoint.X, input.ModelSolid.MinimumPoint.Y, 0);
        Point maxPoint = new Point(input.ModelSolid.MinimumPoint.X, input.ModelSolid.MaximumPoint.Y, 0);

        LineSegment result = new LineSegment(nPoint, maxPoint);

        double barPosition = 0.0;
        // Copies, because the spacing list below may grow by repeating its last value.
        List<double> startOffsets = new List<double>(spacing.Offsets);
        List<double> spacings = new List<double>(spacing.SpacingValues);
        List<double> endOffsets = new List<double>(spacing.OffsetsReversed);

        // The three indices step through start offsets, end offsets and spacings in the same order
        // CreateBars uses, so the gap is probed where the bars will later be placed.
        int startIndex = -1;
        int middleIndex = -1;
        int endIndex = -1;
        bool first = true;
        bool startDone = false;
        bool endDone = false;

        //We loop all bar positions from the start offsets, the end offsets and the spacings until the face end is reached.
        while (barPosition < face.HorizontalGap && (startIndex != -1 || endIndex != -1 || middleIndex != -1 || first))
        {
            if (first)
            {
                first = false;
            }

            // Start and end offsets advance together, one of each per pass. Once a list runs out,
            // its index stays at -1.
            if (startIndex < startOffsets.Count - 1 && startOffsets.Count > 0 && !startDone)
            {
                ++startIndex;
            }
            else
            {
                startDone = true; startIndex = -1;
            }
            if (endIndex < endOffsets.Count - 1 && endOffsets.Count > 0 && !endDone)
            {
                ++endIndex;
            }
            else
            {
                endDone = true; endIndex = -1;
            }

            // Spacings are used only after both offset lists are exhausted. An empty spacing list
            // ends the search at that point.
            if (startIndex == -1 && endIndex == -1)
            {
                if (spacings.Count <= 0)
                    break;
                ++middleIndex;
                // The last spacing repeats as often as needed. Example: offsets [50, 100], end
                // offsets [50] and spacings [200] probe 50 and 150 from the start and 50 from the
                // end, then 350, 550 and so on, until barPosition reaches the face gap.
                if (middleIndex >= spacings.Count)
                    spacings.Add(spacings[spacings.Count - 1]);
            }

            if (startIndex != -1)
            {
                // coord is the distance from the face start, the sum of start offsets up to this
                // one. barPosition instead adds every offset and spacing used from both ends.
                double coord = this.SumUpTo(startOffsets, startIndex);
                barPosition += startOffsets[startIndex];
                // A failing probe is ignored and leaves the gap as it was.
                try
                {
                    NarrowGap(barPosition, coord, face, OffsetKind.Mid, LSI, cuts, cuts_2D, ref result);
                }
                catch
                { }
            }
            if (endIndex != -1)
            {
                // End offsets are summed from the face end and placed with OffsetKind.Lower.
                double coord = this.SumUpTo(endOffsets, endIndex);
                barPosition += endOffsets[endIndex];
                try
                {
                    NarrowGap(barPosition, coord, face, OffsetKind.Lower, LSI, cuts, cuts_2D, ref result);
                }
                catch
                { }
            }
            if (middleIndex != -1)
            {
                // Spacing positions continue past the last start offset.
                double coord = this.SumUpTo(startOffsets, startOffsets.Count - 1);
                coord += this.SumUpTo(spacings, middleIndex);
                barPosition += spacings[middleIndex];
                try
                {
                    NarrowGap(barPosition, coord, face, OffsetKind.Upper, LSI, cuts, cuts_2D, ref result);
                }
                catch
                { }
            }
        }

        //Returns the gap like a line
        return result;
    }
    //Method that narrows the gap to the first and last part of a bar line inside the wall solid.
    private void NarrowGap(double x_Point, double CoordinatesResult, LineSegmentPair face, OffsetKind kind, Intersect.LineSolidIntersect LSI, List<List<Point>> cuts, Tuple<List<CutPlaneSet.CutPolygon>, List<Point>> cuts_2D, ref LineSegment result)
    {
        // Positions at or beyond the face gap are ignored, as in AddBarLine.
        if (Compare.LT(x_Point, face.HorizontalGap))
        {
            Point start = null;
            Point end = null;

            // Mid and Upper both measure from the face start; Lower measures back from the face
            // end.
            if (kind == OffsetKind.Mid)
            {
                start = new Point(face.FirstSegment.Point1);
                end = new Point(face.SecondSegment.Point1);

                start.X += CoordinatesResult;
                end.X += CoordinatesResult;
            }
            else if (kind == OffsetKind.Lower)
            {
                start = new Point(face.FirstSegment.Point2);
                end = new Point(face.SecondSegment.Point2);

                start.X -= CoordinatesResult;
                end.X -= CoordinatesResult;
            }
            else if (kind == OffsetKind.Upper)
            {
                start = new Point(face.FirstSegment.Point1);
                end = new Point(face.SecondSegment.Point1);

                start.X += CoordinatesResult;
                end.X += CoordinatesResult;
            }

            //Intersection of the bar line with the wall solid.
            List<Point> intersectPoints = LSI.LineIntersect(cuts, start, end);

            // SplitByCuts keeps the stretches inside the outline and outside the cuts.
            // MarkOverlapping then puts the full line first and marks the parts that overlap it.
            List<AnnotatedLineSegment> points = this.SplitByCuts(intersectPoints, cuts_2D);
            this.MarkOverlapping(ref points, start, end);

            // More than one entry means at least one part remains once the leading full line is
            // removed.
            if (points.Count > 1)
            {
                int index1 = 0;
                int index2 = 0;
                points.RemoveAt(0);

                // index1 and index2 become the first and last marked parts, or -1 when none is
                // marked.
                this.FindFirstAndLast(points, ref index1, ref index2);

                if (index1 != -1)
                {
                    if (index2 == -1)
                        return;

                    // The gap only shrinks: its lower end rises to the first part's start and its
                    // upper end drops to the last part's end. Example: a gap of 0–3000 and parts
                    // 200–1200 and 1500–2800 leave 200–2800.
                    if (Compare.LT(result.Point1.Y, points[index1].Point1.Y))
                    {
                        result.Point1.Y = points[index1].Point1.Y;
                    }

                    if (Compare.GT(result.Point2.Y, points[index2].Point2.Y))
                    {
                        result.Point2.Y = points[index2].Point2.Y;
                    }
                }
            }
        }
    }
    //This method trims the bars of the main face at its start and end lines.
    private void TrimMainBars(List<AnnotatedLineSegment> bars, Tuple<List<CutPlaneSet.CutPolygon>, List<Point>> cuts_2D)
    {
        // The first entry is the full bar line that AddBarLine put in front. It is taken out here
        // and later passed to CutByPolygons as the reference line.
        AnnotatedLineSegment startValue = bars[0];
        bars.RemoveAt(0);

        // MainCb1 picks the trimmed ends: 0 trims at both face segments, 2 only at the end
        // segment, 1 at neither, and any other value only at the start segment.
        if (input.MainCb1 == 0)
        {
            for (int index = 0; index < bars.Count; ++index)
            {
                List<Point> points = new List<Point>();
                // The bar's infinite line is intersected with the face's first segment. A single
                // point on the bar becomes its new start. If the point is off the bar and the bar
                // starts below it, the bar lies before the segment and is removed, as is a bar
                // whose line misses the segment.
                if (Intersect.IntersectLineToLineSegment2D(new Line((LineSegment)bars[index]), mainFace.FirstSegment, ref points))
                {
                    if (points.Count == 1)
                    {
                        if (Geo.IsPointInLineSegment2D(bars[index].Point1, bars[index].Point2, points[0]))
                        {
                            bars[index].Point1 = points[0];
                        }
                        else if (Compare.LT(bars[index].Point1.Y, points[0].Y))
                        {
                            bars.RemoveAt(index);
                            // Stepping index back keeps the loop on the entry that moved into this
                            // slot.
                            --index;
                        }
                    }
                }
                else
                {
                    bars.RemoveAt(index);
                    --index;
                }
            }

            // The end side walks backwards, so removals do not shift entries still to be checked.
            // A bar that ends above an intersection point it does not contain is removed.
            for (int index = bars.Count - 1; index >= 0; --index)
            {
                List<Point> points = new List<Point>();
                if (Intersect.IntersectLineToLineSegment2D(new Line((LineSegment)bars[index]), mainFace.SecondSegment, ref points))
                {
                    if (points.Count == 1)
                    {
                        if (Geo.IsPointInLineSegment2D(bars[index].Point1, bars[index].Point2, points[0]))
                        {
                            bars[index].Point2 = points[0];
                        }
                        else if (Compare.GT(bars[index].Point2.Y, points[0].Y))
                        {
                            bars.RemoveAt(index);
                        }
                    }
                }
                else
                {
                    bars.RemoveAt(index);
                }
            }
        }
        else if (input.MainCb1 == 2)
        {
            for (int index = bars.Count - 1; index >= 0; --index)
            {
                List<Point> points = new List<Point>();
                if (Intersect.IntersectLineToLineSegment2D(new Line((LineSegment)bars[index]), mainFace.SecondSegment, ref points))
                {
                    if (points.Count == 1)
                    {
                        if (Geo.IsPointInLineSegment2D(bars[index].Point1, bars[index].Point2, points[0]))
                        {
                            bars[index].Point2 = points[0];
                        }
                        else if (Compare.GT(bars[index].Point2.Y, points[0].Y))
                        {
                            bars.RemoveAt(index);
                        }
                    }
                }
                else
                {
                    bars.RemoveAt(index);
                }
            }
        }
        else if (input.MainCb1 != 1)
        {
            for (int index = 0; index < bars.Count; ++index)
            {
                List<Point> points = new List<Point>();
                if (Intersect.IntersectLineToLineSegment2D(new Line((LineSegment)bars[index]), mainFace.FirstSegment, ref points))
                {
                    if (points.Count == 1)
                    {
                        if (Geo.IsPointInLineSegment2D(bars[index].Point1, bars[index].Point2, points[0]))
                        {
                            bars[index].Point1 = points[0];
                        }
                        else if (Compare.LT(bars[index].Point1.Y, points[0].Y))
                        {
                            bars.RemoveAt(index);
                            --index;
                        }
                    }
                }
                else
                {
                    bars.RemoveAt(index);
                    --index;
                }
            }
        }

        // Horizontal cut handling, with no extra offset at the cuts.
        this.CutByPolygons(bars, startValue, cuts_2D.Item1, true, 0.0);
    }
    //This method trims the bars of the above face at its start and end.
    private void TrimAboveBars(List<AnnotatedLineSegment> bars, LineSegment gap, RebarSpacing2 spacing, Tuple<List<CutPlaneSet.CutPolygon>, List<Point>> cuts_2D)
    {
        // As in TrimMainBars, the leading full line is taken out and kept as the reference.
        AnnotatedLineSegment startValue = bars[0];
        bars.RemoveAt(0);

        // AboveStartCb2 picks the start trim: 0 cuts at the face's first segment, 1 at a distance
        // below the full line's start, 2 at the gap's lower end. Other values leave the start
        // untouched.
        if (input.AboveStartCb2 == 0)
        {
            for (int index = 0; index < bars.Count; ++index)
            {
                List<Point> points = new List<Point>();
                if (Intersect.IntersectLineToLineSegment2D(new Line((LineSegment)bars[index]), aboveFace.FirstSegment, ref points))
                {
                    if (points.Count == 1)
                    {
                        if (Geo.IsPointInLineSegment2D(bars[index].Point1, bars[index].Point2, points[0]))
                        {
                            bars[index].Point1 = points[0];
                        }
                        else if (Compare.LT(bars[index].Point1.Y, points[0].Y))
                        {
                            bars.RemoveAt(index);
                            --index;
                        }
                    }
                }
                else
                {
                    bars.RemoveAt(index);
                    --index;
                }
            }
        }
        else if (input.AboveStartCb2 == 1)
        {
            AnnotatedLineSegment aux = new AnnotatedLineSegment((LineSegment)startValue);
            // The reference start moves down by AboveStartDistance, or by the bar length computed
            // for this bar size when that distance is unset.
            aux.Point1.Y -= input.AboveStartDistance.GetValueOrDefault(input.ComputeBarLength(spacing.BarSize));
            for (int index = 0; index < bars.Count; ++index)
            {
                // Parts that start at or below the new start are checked front to back. The first
                // that overlaps the shifted line has its start set to it and the loop stops;
                // non-overlapping parts before it are removed. Parts that start above it are left.
                if (Compare.GE(aux.Point1.Y, bars[index].Point1.Y))
                {
                    if (RebarGeometry.SegmentsOverlap(aux, bars[index]))
                    {
                        bars[index].Point1.Y = aux.Point1.Y;
                        break;
                    }
                    bars.RemoveAt(index);
                    --index;
                }
            }
        }
        else if (input.AboveStartCb2 == 2)
        {
            AnnotatedLineSegment aux = new AnnotatedLineSegment((LineSegment)startValue);
            // Here the reference start is the lower end of the gap that FindGap found for this cut
            // plane.
            aux.Point1.Y = gap.Point1.Y;
            for (int index = 0; index < bars.Count; ++index)
            {
                if (Compare.GE(aux.Point1.Y, bars[index].Point1.Y))
                {
                    if (RebarGeometry.SegmentsOverlap(aux, bars[index]))
                    {
                        bars[index].Point1.Y = aux.Point1.Y;
                        break;
                    }
                    bars.RemoveAt(index);
                    --index;
                }
            }
        }

        // AboveEndCb3 does the same at the end: 0 cuts at the second segment, 1 at
        // AboveEndDistance above the full line's end, 2 at the gap's upper end.
        if (input.AboveEndCb3 == 0)
        {
            for (int index = bars.Count - 1; index >= 0; --index)
            {
                List<Point> points = new List<Point>();
                if (Intersect.IntersectLineToLineSegment2D(new Line((LineSegment)bars[index]), aboveFace.SecondSegment, ref points))
                {
                    if (points.Count == 1)
                    {
                        if (Geo.IsPointInLineSegment2D(bars[index].Point1, bars[index].Point2, points[0]))
                        {
                            bars[index].Point2 = points[0];
                        }
                        else if (Compare.GT(bars[index].Point2.Y, points[0].Y))
                        {
                            bars.RemoveAt(index);
                        }
                    }
                }
                else
                {
                    bars.RemoveAt(index);
                }
            }
        }
        else if (input.AboveEndCb3 == 1)
        {
            AnnotatedLineSegment aux = new AnnotatedLineSegment((LineSegment)startValue);
            aux.Point2.Y += input.AboveEndDistance.GetValueOrDefault(input.ComputeBarLength(spacing.BarSize));
            for (int index = bars.Count - 1; index >= 0; --index)
            {
                // Walking backwards, parts that end at or above the new end are cut to it at the
                // first overlap; non-overlapping ones are removed.
                if (Compare.LE(aux.Point2.Y, bars[index].Point2.Y))
                {
                    if (RebarGeometry.SegmentsOverlap(aux, bars[index]))
                    {
                        bars[index].Point2.Y = aux.Point2.Y;
                        break;
                    }
                    bars.RemoveAt(index);
                }
            }
        }
        else if (input.AboveEndCb3 == 2)
        {
            AnnotatedLineSegment aux = new AnnotatedLineSegment((LineSegment)startValue);
            aux.Point2.Y = gap.Point2.Y;
            for (int index = bars.Count - 1; index >= 0; --index)
            {
                if (Compare.LE(aux.Point2.Y, bars[index].Point2.Y))
                {
                    if (RebarGeometry.SegmentsOverlap(aux, bars[index]))
                    {
                        bars[index].Point2.Y = aux.Point2.Y;
                        break;
                    }
                    bars.RemoveAt(index);
                }
            }
        }

        // The remaining parts are then split at the cut polygons and marked.
        this.CutByPolygons(bars, startValue, cuts_2D.Item1, true, 0.0);
    }
    //This method trims the bars of the below face at its start and end.
    private void TrimBelowBars(List<AnnotatedLineSegment> bars, LineSegment gap, RebarSpacing2 spacing, Tuple<List<CutPlaneSet.CutPolygon>, List<Point>> cuts_2D)
    {
        // Same steps as TrimAboveBars, driven by BelowStartCb4, BelowEndCb5 and the below
        // distances.
        AnnotatedLineSegment startValue = bars[0];
        bars.RemoveAt(0);

        if (input.BelowStartCb4 == 0)
        {
            for (int index = 0; index < bars.Count; ++index)
            {
                List<Point> points = new List<Point>();
                if (Intersect.IntersectLineToLineSegment2D(new Line((LineSegment)bars[index]), belowFace.FirstSegment, ref points))
                {
                    if (points.Count == 1)
                    {
                        if (Geo.IsPointInLineSegment2D(bars[index].Point1, bars[index].Point2, points[0]))
                        {
                            bars[index].Point1 = points[0];
                        }
                        else if (Compare.LT(bars[index].Point1.Y, points[0].Y))
                        {
                            bars.RemoveAt(index);
                            --index;
                        }
                    }
                }
                else
                {
                    bars.RemoveAt(index);
                    --index;
                }
            }
        }
        else if (input.BelowStartCb4 == 1)
        {
            AnnotatedLineSegment aux = new AnnotatedLineSegment((LineSegment)startValue);
            // Mode 1 lowers the reference start by BelowStartDistance, or by the computed bar
            // length.
            aux.Point1.Y -= input.BelowStartDistance.GetValueOrDefault(input.ComputeBarLength(spacing.BarSize));
            for (int index = 0; index < bars.Count; ++index)
            {
                if (Compare.GE(aux.Point1.Y, bars[index].Point1.Y))
                {
                    if (RebarGeometry.SegmentsOverlap(aux, bars[index]))
                    {
                        bars[index].Point1.Y = aux.Point1.Y;
                        break;
                    }
                    bars.RemoveAt(index);
                    --index;
                }
            }
        }
        else if (input.BelowStartCb4 == 2)
        {
            AnnotatedLineSegment aux = new AnnotatedLineSegment((LineSegment)startValue);
            // Mode 2 starts the bars at the lower end of this plane's gap.
            aux.Point1.Y = gap.Point1.Y;
            for (int index = 0; index < bars.Count; ++index)
            {
                if (Compare.GE(aux.Point1.Y, bars[index].Point1.Y))
                {
                    if (RebarGeometry.SegmentsOverlap(aux, bars[index]))
                    {
                        bars[index].Point1.Y = aux.Point1.Y;
                        break;
                    }
                    bars.RemoveAt(index);
                    --index;
                }
            }
        }

        // BelowEndCb5 picks the end trim with the same three modes.
        if (input.BelowEndCb5 == 0)
        {
            for (int index = bars.Count - 1; index >= 0; --index)
            {
                List<Point> points = new List<Point>();
                if (Intersect.IntersectLineToLineSegment2D(new Line((LineSegment)bars[index]), belowFace.SecondSegment, ref points))
                {
                    if (points.Count == 1)
                    {
                        if (Geo.IsPointInLineSegment2D(bars[index].Point1, bars[index].Point2, points[0]))
                        {
                            bars[index].Point2 = points[0];
                        }
                        else if (Compare.GT(bars[index].Point2.Y, points[0].Y))
                        {
                            bars.RemoveAt(index);
                        }
                    }
                }
                else
                {
                    bars.RemoveAt(index);
                }
            }
        }
        else if (input.BelowEndCb5 == 1)
        {
            AnnotatedLineSegment aux = new AnnotatedLineSegment((LineSegment)startValue);
            // Mode 1 raises the reference end by BelowEndDistance, or by the computed bar length.
            aux.Point2.Y += input.BelowEndDistance.GetValueOrDefault(input.ComputeBarLength(spacing.BarSize));
            for (int index = bars.Count - 1; index >= 0; --index)
            {
                if (Compare.LE(aux.Point2.Y, bars[index].Point2.Y))
                {
                    if (RebarGeometry.SegmentsOverlap(aux, bars[index]))
                    {
                        bars[index].Point2.Y = aux.Point2.Y;
                        break;
                    }
                    bars.RemoveAt(index);
                }
            }
        }
        else if (input.BelowEndCb5 == 2)
        {
            AnnotatedLineSegment aux = new AnnotatedLineSegment((LineSegment)startValue);
            // Mode 2 ends the bars at the upper end of this plane's gap.
            aux.Point2.Y = gap.Point2.Y;
            for (int index = bars.Count - 1; index >= 0; --index)
            {
                if (Compare.LE(aux.Point2.Y, bars[index].Point2.Y))
                {
                    if (RebarGeometry.SegmentsOverlap(aux, bars[index]))
                    {
                        bars[index].Point2.Y = aux.Point2.Y;
                        break;
                    }
                    bars.RemoveAt(index);
                }
            }
        }

        this.CutByPolygons(bars, startValue, cuts_2D.Item1, true, 0.0);
    }
    //This method trims the bars of the vertical face at its start and end.
    private void TrimVerticalBars(List<AnnotatedLineSegment> bars, LineSegment gap, RebarSpacing2 spacing, Tuple<List<CutPlaneSet.CutPolygon>, List<Point>> cuts_2D)
    {
        // Works like the horizontal trims, but kept ends are also pulled inward by a distance, and
        // CutByPolygons later adds the vertical extra offset at the cuts.
        AnnotatedLineSegment startValue = bars[0];
        bars.RemoveAt(0);

        // Mode 0 trims at the first segment and then raises the start by Cb6StartDistance3, or by
        // the default offset for the bar size. Parts that the segment does not cut but that start
        // past it are raised as well.
        if (input.Cb6VerticalStart == 0)
        {
            for (int index = 0; index < bars.Count; ++index)
            {
                List<Point> points = new List<Point>();
                if (Intersect.IntersectLineToLineSegment2D(new Line((LineSegment)bars[index]), verticalFace.FirstSegment, ref points))
                {
                    if (points.Count == 1)
                    {
                        if (Geo.IsPointInLineSegment2D(bars[index].Point1, bars[index].Point2, points[0]))
                        {
                            bars[index].Point1 = points[0];
                            bars[index].Point1.Y += input.Cb6StartDistance3.GetValueOrDefault(input.ApplyDefaultOffset(spacing.BarSize));
                        }
                        else if (Compare.LT(bars[index].Point1.Y, points[0].Y))
                        {
                            bars.RemoveAt(index);
                            --index;
                        }
                        else
                        {
                            bars[index].Point1.Y += input.Cb6StartDistance3.GetValueOrDefault(input.ApplyDefaultOffset(spacing.BarSize));
                        }
                    }
                }
                else
                {
                    bars.RemoveAt(index);
                    --index;
                }
            }
        }
        else if (input.Cb6VerticalStart == 1)
        {
            AnnotatedLineSegment aux = new AnnotatedLineSegment((LineSegment)startValue);
            // Mode 1 lowers the reference start by Cb6StartDistance2, or by the computed bar
            // length.
            aux.Point1.Y -= input.Cb6StartDistance2.GetValueOrDefault(input.ComputeBarLength(spacing.BarSize));
            for (int index = 0; index < bars.Count; ++index)
            {
                if (Compare.GE(aux.Point1.Y, bars[index].Point1.Y))
                {
                    if (RebarGeometry.SegmentsOverlap(aux, bars[index]))
                    {
                        // If the overlapping part starts within Distance1 of the shifted start,
                        // its new start is its own start plus Distance1 instead. Example: with a
                        // shifted start of 100, a part start of 80 and Distance1 of 50, they are
                        // 20 apart, so the start becomes 130.
                        if (Compare.LE(Geo.GetDistanceBeetveenTwoPoints2D(aux.Point1, bars[index].Point1), input.Cb6StartDistance1.GetValueOrDefault(input.ApplyDefaultOffset(spacing.BarSize))))
                        {
                            aux.Point1.Y = bars[index].Point1.Y;
                            aux.Point1.Y += input.Cb6StartDistance1.GetValueOrDefault(input.ApplyDefaultOffset(spacing.BarSize));
                        }
                        bars[index].Point1.Y = aux.Point1.Y;
                        break;
                    }
                    bars.RemoveAt(index);
                    --index;
                }
                else
                {
                    // Parts that start above the shifted start are passed over but still raised by
                    // Distance1.
                    bars[index].Point1.Y += input.Cb6StartDistance1.GetValueOrDefault(input.ApplyDefaultOffset(spacing.BarSize));
                }
            }
        }
        else if (input.Cb6VerticalStart == 2)
        {
            AnnotatedLineSegment aux = new AnnotatedLineSegment((LineSegment)startValue);
            // Mode 2 starts the bars at the gap's lower end plus Distance1.
            aux.Point1.Y = gap.Point1.Y;
            aux.Point1.Y += input.Cb6StartDistance1.GetValueOrDefault(input.ApplyDefaultOffset(spacing.BarSize));
            for (int index = 0; index < bars.Count; ++index)
            {
                if (Compare.GE(aux.Point1.Y, bars[index].Point1.Y))
                {
                    if (RebarGeometry.SegmentsOverlap(aux, bars[index]))
                    {
                        bars[index].Point1.Y = aux.Point1.Y;
                        break;
                    }
                    bars.RemoveAt(index);
                    --index;
                }
            }
        }
        else
        {
            // Any other mode only raises the first remaining part's start by Distance1.
            bars[0].Point1.Y += input.Cb6StartDistance1.GetValueOrDefault(input.ApplyDefaultOffset(spacing.BarSize));
        }

        // Cb7VerticalEnd mirrors the start modes at the end. Mode 0 uses the second segment with
        // Cb7EndDistance3, mode 1 a raised reference end with Cb7EndDistance2 and Distance1, mode
        // 2 the gap's upper end less Distance1. Other values lower only the last part's end.
        if (input.Cb7VerticalEnd == 0)
        {
            for (int index = bars.Count - 1; index >= 0; --index)
            {
                List<Point> points = new List<Point>();
                if (Intersect.IntersectLineToLineSegment2D(new Line((LineSegment)bars[index]), verticalFace.SecondSegment, ref points))
                {
                    if (points.Count == 1)
                    {
                        if (Geo.IsPointInLineSegment2D(bars[index].Point1, bars[index].Point2, points[0]))
                        {
                            bars[index].Point2 = points[0];
                            bars[index].Point2.Y -= input.Cb7EndDistance3.GetValueOrDefault(input.ApplyDefaultOffset(spacing.BarSize));
                        }
                        else if (Compare.GT(bars[index].Point2.Y, points[0].Y))
                        {
                            bars.RemoveAt(index);
                        }
                        else
                        {
                            bars[index].Point2.Y -= input.Cb7EndDistance3.GetValueOrDefault(input.ApplyDefaultOffset(spacing.BarSize));
                        }
                    }
                }
                else
                {
                    bars.RemoveAt(index);
                }
            }
        }
        else if (input.Cb7VerticalEnd == 1)
        {
            AnnotatedLineSegment aux = new AnnotatedLineSegment((LineSegment)startValue);
            aux.Point2.Y += input.Cb7EndDistance2.GetValueOrDefault(input.ComputeBarLength(spacing.BarSize));
            for (int index = bars.Count - 1; index >= 0; --index)
            {
                if (Compare.LE(aux.Point2.Y, bars[index].Point2.Y))
                {
                    if (RebarGeometry.SegmentsOverlap(aux, bars[index]))
                    {
                        if (Compare.LE(Geo.GetDistanceBeetveenTwoPoints2D(aux.Point2, bars[index].Point2), input.Cb7EndDistance1.GetValueOrDefault(input.ApplyDefaultOffset(spacing.BarSize))))
                        {
                            aux.Point2.Y = bars[index].Point2.Y;
                            aux.Point2.Y -= input.Cb7EndDistance1.GetValueOrDefault(input.ApplyDefaultOffset(spacing.BarSize));
                        }
                        bars[index].Point2.Y = aux.Point2.Y;
                        break;
                    }
                    bars.RemoveAt(index);
                }
                else
                {
                    bars[index].Point2.Y -= input.Cb7EndDistance1.GetValueOrDefault(input.ApplyDefaultOffset(spacing.BarSize));
                }
            }
        }
        else if (input.Cb7VerticalEnd == 2)
        {
            AnnotatedLineSegment aux = new AnnotatedLineSegment((LineSegment)startValue);
            aux.Point2.Y = gap.Point2.Y;
            aux.Point2.Y -= input.Cb7EndDistance1.GetValueOrDefault(input.ApplyDefaultOffset(spacing.BarSize));
            for (int index = bars.Count - 1; index >= 0; --index)
            {
                if (Compare.LE(aux.Point2.Y, bars[index].Point2.Y))
                {
                    if (RebarGeometry.SegmentsOverlap(aux, bars[index]))
                    {
                        bars[index].Point2.Y = aux.Point2.Y;
                        break;
                    }
                    bars.RemoveAt(index);
                }
            }
        }
        else
        {
            bars[bars.Count - 1].Point2.Y -= input.Cb7EndDistance1.GetValueOrDefault(input.ApplyDefaultOffset(spacing.BarSize));
        }

        // Vertical cut handling. The bar size is passed so that cut ends get the vertical extra
        // offset.
        this.CutByPolygons(bars, startValue, cuts_2D.Item1, false, spacing.BarSize);
    }
    //This method cuts the bars at the cut polygons, removes the parts inside them and marks the parts on the whole bar line.
    private void CutByPolygons(List<AnnotatedLineSegment> bars, AnnotatedLineSegment fullLine, List<CutPlaneSet.CutPolygon> cuts, bool horizontal, double distance)
    {
        // Scratch list for the two pieces of a bar that one cut splits; it is emptied after each
        // use.
        List<AnnotatedLineSegment> pieces = new List<AnnotatedLineSegment>();

        for (int index = 0; index < bars.Count; ++index)
        {
            for (int cutIndex = 0; cutIndex < cuts.Count; ++cutIndex)
            {
                // The result is read below as the pieces left around the cut: two when the cut
                // falls inside the bar, one when it trims an end.
                List<LineSegment> segments = Geo.CutLineByPolygon2D((LineSegment)bars[index], (List<Point>)cuts[cutIndex], false);
                CutPlaneSet.CutMode mode = horizontal ? cuts[cutIndex].HorizontalMode : cuts[cutIndex].VerticalMode;
                // marked means the cut's mode for this direction records the cut index on the new
                // ends. Other modes split the bar without marking it.
                bool marked = mode == CutPlaneSet.CutMode.Interrupt || mode == CutPlaneSet.CutMode.EndOnly || mode == CutPlaneSet.CutMode.StartOnly || mode == CutPlaneSet.CutMode.Through;
                // interrupted means the window option is off for this direction and the cut is an
                // Interrupt cut. Such a cut removes the whole bar instead of splitting it.
                bool interrupted = horizontal && !input.HorizontalWindow.Enabled && cuts[cutIndex].HorizontalMode == CutPlaneSet.CutMode.Interrupt || !horizontal && !input.VerticalWindow.Enabled && cuts[cutIndex].VerticalMode == CutPlaneSet.CutMode.Interrupt;

                // Two pieces: the first keeps the bar's start cut and ends at this cut, and the
                // second starts at this cut and keeps the bar's end cut.
                if (segments.Count == 2)
                {
                    if (interrupted)
                    {
                        bars.RemoveAt(index);
                        --index;
                        break;
                    }

                    pieces.Add(new AnnotatedLineSegment(segments[0]));
                    pieces[pieces.Count - 1].Level = bars[index].Level;
                    if (marked)
                        pieces[pieces.Count - 1].Order = cutIndex;
                    // Vertical pieces are pulled back from the cut by VerticalExtraOffset, or by
                    // the default offset for the bar size.
                    if (!horizontal)
                        pieces[pieces.Count - 1].Point2.Y -= input.VerticalExtraOffset.GetValueOrDefault(input.ApplyDefaultOffset(distance));

                    pieces.Add(new AnnotatedLineSegment(segments[1]));
                    pieces[pieces.Count - 1].Order = bars[index].Order;
                    if (marked)
                        pieces[pieces.Count - 1].Level = cutIndex;
                    if (!horizontal)
                        pieces[pieces.Count - 1].Point1.Y += input.VerticalExtraOffset.GetValueOrDefault(input.ApplyDefaultOffset(distance));

                    // The pieces go to the end of the list, so the outer loop later checks them
                    // against every cut again. The original is removed and index stepped back.
                    bars.AddRange(pieces);
                    pieces.Clear();
                    bars.RemoveAt(index);
                    --index;
                    break;
                }

                // One piece means the cut trims one end. An end that matches the original keeps
                // its cut index; a changed end takes this cut's index when marked. An interrupting
                // cut removes both the bar and its piece.
                if (segments.Count == 1)
                {
                    bars.Insert(index, new AnnotatedLineSegment(segments[0]));

                    if (Geo.CompareTwoPoints2D(bars[index].Point1, bars[index + 1].Point1))
                    {
                        bars[index].Level = bars[index + 1].Level;
                    }
                    else
                    {
                        if (interrupted)
                        {
                            bars.RemoveAt(index + 1);
                            bars.RemoveAt(index);
                            --index;
                            break;
                        }
                        if (marked)
                            bars[index].Level = cutIndex;
                        if (!horizontal)
                            bars[index].Point1.Y += input.VerticalExtraOffset.GetValueOrDefault(input.ApplyDefaultOffset(distance));
                    }

                    if (Geo.CompareTwoPoints2D(bars[index].Point2, bars[index + 1].Point2))
                    {
                        bars[index].Order = bars[index + 1].Order;
                    }
                    else
                    {
                        if (interrupted)
                        {
                            bars.RemoveAt(index + 1);
                            bars.RemoveAt(index);
                            --index;
                            break;
                        }
                        if (marked)
                            bars[index].Order = cutIndex;
                        if (!horizontal)
                            bars[index].Point2.Y -= input.VerticalExtraOffset.GetValueOrDefault(input.ApplyDefaultOffset(distance));
                    }

                    // The original, now just after the new piece, is removed. The shortened bar
                    // stays at index and is tested against the remaining cuts.
                    bars.RemoveAt(index + 1);
                }
            }
        }

        //Parts whose center lies inside a cut are removed.
        for (int index = 0; index < bars.Count; ++index)
        {
            // Checked after all splitting, so pieces produced above are covered too.
            Point center = Geo.GetCenterPoint2D(bars[index].Point1, bars[index].Point2);
            foreach (CutPlaneSet.CutPolygon item_3 in cuts)
            {
                if (Geo.IsPointInsidePolygon2D((List<Point>)item_3, center, true))
                {
                    bars.RemoveAt(index);
                    --index;
                    break;
                }
            }
        }

        // Final pass: parts that overlap the full line are marked. Parts off it that carry a cut
        // index are dropped, and unmarked parts off it are kept and marked as well.
        int barIndex = 0;

        while (barIndex < bars.Count)
        {
            if (RebarGeometry.SegmentsOverlap(bars[barIndex], fullLine))
            {
                bars[barIndex].IsReversed = true;
            }
            else if (bars[barIndex].Order != -1 || bars[barIndex].Level != -1)
            {
                bars.RemoveAt(barIndex);
                barIndex--;
            }
            else
            {
                bars[barIndex].IsReversed = true;
            }
            barIndex++;
        }
    }
    //Method to find the first and the last marked part of a bar line.
    private void FindFirstAndLast(List<AnnotatedLineSegment> parts, ref int first, ref int last)
    {
        // Both results are -1 when no part is marked. NarrowGap checks first before last.
        first = -1;
        last = -1;

        int partIndex = 0;
        while (parts.Count > partIndex)
        {
            if (parts[partIndex].IsReversed)
            {
                first = partIndex;
                break;
            }
            partIndex++;
        }

        last = -1;
        for (int index = parts.Count - 1; index >= 0; --index)
        {
            if (parts[index].IsReversed)
            {
                last = index;
                return;
            }
        }
    }
    //This method builds the cut outlines of the wall at its top and bottom cover planes.
    private CutPlaneSet CreateCutPlanes()
    {
        // Builds the cut set that every later step reads, in the work plane of the main face.
        CutPlaneSet aD = null;

        SetPlane import = null;

        try
        {
            import = this.CreatePlane(mainFace);
            // Reads the wall's current data before its solid is taken.
            input.SelectedPart.Select();

            input.ModelSolid = input.SelectedPart.GetSolid();

            // Cover distances from the top and bottom of the solid. The default applies when an
            // offset has no value.
            double nvAj0 = input.FrontOffset.GetValueOrDefault(input.DefaultOffsetValue);
            double nvAj1 = input.BackOffset.GetValueOrDefault(input.DefaultOffsetValue);

            // Three points at the solid's top Z less the front offset define a plane parallel to
            // the work plane's XY plane. The next three do the same at the bottom Z plus the back
            // offset. Example: Z from 0 to 3000 with both offsets 50 gives planes at 2950 and 50.
            Point nP1 = new Point(0, 0, input.ModelSolid.MaximumPoint.Z - nvAj0);
            Point nP2 = new Point(1000, 0, input.ModelSolid.MaximumPoint.Z - nvAj0);
            Point nP3 = new Point(0, 1000, input.ModelSolid.MaximumPoint.Z - nvAj0);

            Point nP4 = new Point(0, 0, input.ModelSolid.MinimumPoint.Z + nvAj1);
            Point nP5 = new Point(1000, 0, input.ModelSolid.MinimumPoint.Z + nvAj1);
            Point nP6 = new Point(0, 1000, input.ModelSolid.MinimumPoint.Z + nvAj1);

            //My solid cut fixer.
            int id = input.SelectedPart.Identifier.ID;
            // Insert adds a new part to the model from the selected part's data, and the object
            // then stands for that new part. SelectedPart is then pointed back at the original
            // wall through the saved ID.
            input.SelectedPart.Select();
            input.SelectedPart.Insert();
            TSM.Part wallOriginal = input.SelectedPart;
            // The original wall is reloaded as a Beam with the saved ID; its boolean children are
            // read from it below.
            input.SelectedPart = new TSM.Beam { Identifier = { ID = id } };
            input.SelectedPart.Select();

            List<List<Point>> element1 = new List<List<Point>>();
            List<List<Point>> element2 = new List<List<Point>>();
            List<Point> element3 = new List<Point>();
            List<Point> element4 = new List<Point>();

            try
            {
                Intersect.PlaneSolidIntersect planeIntersect = new Intersect.PlaneSolidIntersect(input.ModelInstance);
                // Enumerates the original wall's boolean children.
                TSM.ModelObjectEnumerator childEnumerator = input.SelectedPart.GetBooleans();

                while (childEnumerator.MoveNext())
                {
                    try
                    {
                        // For boolean parts, the operative part's faces are intersected with both
                        // planes, and the first outline at each plane is kept as a cut outline.
                        if (childEnumerator.Current != null && childEnumerator.Current.GetType() == typeof(TSM.BooleanPart))
                        {
                            TSM.BooleanPart a3 = childEnumerator.Current as TSM.BooleanPart;
                            List<List<Point>> element8 = Intersect.GetPartFacesPointsWithCuts(a3.OperativePart);
                            List<List<Point>> topOutlines = planeIntersect.PlaneIntersectList(element8, nP1, nP2, nP3);
                            List<List<Point>> bottomOutlines = planeIntersect.PlaneIntersectList(element8, nP4, nP5, nP6);

                            // A boolean part that does not reach a plane adds nothing there, so
                            // the two cut lists can differ in length.
                            if (topOutlines.Count > 0)
                            {
                                element1.Add(topOutlines[0]);
                            }

                            if (bottomOutlines.Count > 0)
                            {
                                element2.Add(bottomOutlines[0]);
                            }

                        }
                        else if (childEnumerator.Current != null)
                        {
                            // The host's cut planes and fittings, each with its own Father.
                            TSM.ModelObject element6 = childEnumerator.Current;
                            // Cut planes and fittings are given the copy as Father and inserted,
                            // so the copy carries them but not the boolean parts. Its outline
                            // below is the wall without the boolean cuts.
                            if (element6 is TSM.CutPlane) ((TSM.CutPlane)element6).Father = wallOriginal; else if (element6 is TSM.Fitting) ((TSM.Fitting)element6).Father = wallOriginal;
                            element6.Insert();
                        }
                    }
                    catch { }
                }

                //Outlines of the wall solid itself
                List<List<Point>> nvAI = Intersect.GetPartFacesPointsWithCuts(wallOriginal);
                // The copy's outlines at the top and bottom planes become the two wall outlines.
                // An empty intersection throws; the catch then leaves that outline list empty.
                element3 = new List<Point>(planeIntersect.PlaneIntersectList(nvAI, nP1, nP2, nP3)[0]);
                element4 = new List<Point>(planeIntersect.PlaneIntersectList(nvAI, nP4, nP5, nP6)[0]);

            }
            catch
            {
            }

            //The temporary copy of the wall is deleted again.
            wallOriginal.Delete();

            // If anything above failed, the plane is ended and the error is passed on to the
            // caller.
            aD = new CutPlaneSet(element3, element4, element1, element2, this.input);
        }
        catch
        {
            // If opening the plane or a model call fails, the plane is ended, the wall reselected
            // and the exception passed on to Run.
            if (import != null)
                import.End();

            input.SelectedPart.Select();
            throw;
        }

        // The cut set is added to this plane as well, before the plane ends.
        if (aD != null)
            aD.AddToPlane(import);

        if (import != null)
            import.End();

        // Reselects the wall so that SelectedPart holds its current data for the later steps.
        input.SelectedPart.Select();

        return aD;
    }
    //Special method that sorts the bars by the cut at their start and the cut at their end.
    private void GroupByCut(List<List<AnnotatedLineSegment>> bars, ref List<List<AnnotatedLineSegment>> startGroups, ref List<List<AnnotatedLineSegment>> endGroups, int cutCount)
    {
        // The buckets are reset and one is made per cut polygon. A bar can land in both a start
        // bucket (by Level) and an end bucket (by Order); bars with neither are left out.
        startGroups.Clear();
        endGroups.Clear();

        int cutIndex = 0;

        while (cutIndex < cutCount)
        {
            startGroups.Add(new List<AnnotatedLineSegment>());
            endGroups.Add(new List<AnnotatedLineSegment>());

            ++cutIndex;
        }

        foreach (List<AnnotatedLineSegment> barGroup in bars)
        {
            foreach (AnnotatedLineSegment val in barGroup)
            {
                // Level and Order must be below cutCount, or the indexer throws.
                if (val.Level != -1)
                {
                    startGroups[val.Level].Add(val);
                }
                if (val.Order != -1)
                {
                    endGroups[val.Order].Add(val);
                }
            }
        }
    }
    //This method sets the end values of the bars that end at a cut.
    private void ApplyCutSettings(List<List<AnnotatedLineSegment>> groups, bool atStart, bool vertical, int side)
    {
        // The window option for this direction decides whether the cut's own Start, Middle and End
        // ranges are used at all.
        bool windowEnabled = this.input.HorizontalWindow.Enabled;

        if (vertical)
        {
            windowEnabled = this.input.VerticalWindow.Enabled;
        }

        foreach (List<AnnotatedLineSegment> list in groups)
        {
            if (list.Count > 0)
            {
                RebarWindowSettings.SpacingRange startRange = new RebarWindowSettings.SpacingRange();
                RebarWindowSettings.SpacingRange endRange = new RebarWindowSettings.SpacingRange();
                RebarWindowSettings.SpacingRange middleRange = new RebarWindowSettings.SpacingRange();
                bool startLimited = false;
                bool endLimited = false;
                // A bucket is keyed on this end's cut, so the first bar's Level (at a start) or
                // Order (at an end) stands for the whole group.
                int level = list[0].Level;
                int order = list[0].Order;

                if (!vertical)
                {
                    // With the window on, bars starting at a cut use its HorizontalStart ranges,
                    // and bars ending at it use its HorizontalEnd ranges.
                    if (windowEnabled)
                    {
                        if (level >= 0 && atStart)
                        {
                            startRange = this.cutPlanes[side].Item1[level].HorizontalStart.Start;
                            middleRange = this.cutPlanes[side].Item1[level].HorizontalStart.Middle;
                            endRange = this.cutPlanes[side].Item1[level].HorizontalStart.End;
                        }
                        else if (order >= 0 && !atStart)
                        {
                            startRange = this.cutPlanes[side].Item1[order].HorizontalEnd.Start;
                            middleRange = this.cutPlanes[side].Item1[order].HorizontalEnd.Middle;
                            endRange = this.cutPlanes[side].Item1[order].HorizontalEnd.End;
                        }
                    }

                    // Limit modes replace ranges whatever the window option says. EndOnly takes
                    // the End range from the limit settings; StartOnly takes the Start range, plus
                    // the End range when BothEnds is set.
                    if (atStart && this.cutPlanes[side].Item1[level].HorizontalMode == CutPlaneSet.CutMode.EndOnly)
                    {
                        endRange = this.cutPlanes[side].Item1[level].HorizontalStartLimit.End;
                        endLimited = true;
                    }
                    else if (atStart && this.cutPlanes[side].Item1[level].HorizontalMode == CutPlaneSet.CutMode.StartOnly)
                    {
                        startRange = this.cutPlanes[side].Item1[level].HorizontalStartLimit.Start;
                        startLimited = true;
                        if (this.cutPlanes[side].Item1[level].HorizontalBothEnds)
                        {
                            endRange = this.cutPlanes[side].Item1[level].HorizontalStartLimit.End;
                            endLimited = true;
                        }
                    }
                    else if (!atStart && this.cutPlanes[side].Item1[order].HorizontalMode == CutPlaneSet.CutMode.EndOnly)
                    {
                        endRange = this.cutPlanes[side].Item1[order].HorizontalEndLimit.End;
                        endLimited = true;
                    }
                    else if (!atStart && this.cutPlanes[side].Item1[order].HorizontalMode == CutPlaneSet.CutMode.StartOnly)
                    {
                        startRange = this.cutPlanes[side].Item1[order].HorizontalEndLimit.Start;
                        startLimited = true;
                        if (this.cutPlanes[side].Item1[order].HorizontalBothEnds)
                        {
                            endRange = this.cutPlanes[side].Item1[order].HorizontalEndLimit.End;
                            endLimited = true;
                        }
                    }
                }
                else
                {
                    if (windowEnabled)
                    {
                        if (level >= 0 && atStart)
                        {
                            startRange = this.cutPlanes[side].Item1[level].VerticalStart.Start;
                            middleRange = this.cutPlanes[side].Item1[level].VerticalStart.Middle;
                            endRange = this.cutPlanes[side].Item1[level].VerticalStart.End;
                        }
                        else if (order >= 0 && !atStart)
                        {
                            startRange = this.cutPlanes[side].Item1[order].VerticalEnd.Start;
                            middleRange = this.cutPlanes[side].Item1[order].VerticalEnd.Middle;
                            endRange = this.cutPlanes[side].Item1[order].VerticalEnd.End;
                        }
                    }

                    if (atStart && this.cutPlanes[side].Item1[level].VerticalMode == CutPlaneSet.CutMode.EndOnly)
                    {
                        endRange = this.cutPlanes[side].Item1[level].VerticalStartLimit.End;
                        endLimited = true;
                    }
                    else if (atStart && this.cutPlanes[side].Item1[level].VerticalMode == CutPlaneSet.CutMode.StartOnly)
                    {
                        startRange = this.cutPlanes[side].Item1[level].VerticalStartLimit.Start;
                        startLimited = true;
                        if (this.cutPlanes[side].Item1[level].VerticalBothEnds)
                        {
                            endRange = this.cutPlanes[side].Item1[level].VerticalStartLimit.End;
                            endLimited = true;
                        }
                    }
                    else if (!atStart && this.cutPlanes[side].Item1[order].VerticalMode == CutPlaneSet.CutMode.EndOnly)
                    {
                        endRange = this.cutPlanes[side].Item1[order].VerticalEndLimit.End;
                        endLimited = true;
                    }
                    else if (!atStart && this.cutPlanes[side].Item1[order].VerticalMode == CutPlaneSet.CutMode.StartOnly)
                    {
                        startRange = this.cutPlanes[side].Item1[order].VerticalEndLimit.Start;
                        startLimited = true;
                        if (this.cutPlanes[side].Item1[order].VerticalBothEnds)
                        {
                            endRange = this.cutPlanes[side].Item1[order].VerticalEndLimit.End;
                            endLimited = true;
                        }
                    }
                }

                // A missing or empty range cannot be limited.
                if (startRange != null)
                {
                    if (startRange.Count <= 0)
                        startLimited = false;
                }
                else
                    startLimited = false;

                if (endRange != null)
                {
                    if (endRange.Count <= 0)
                        endLimited = false;
                }
                else
                    endLimited = false;

                // Bars are taken from the front while the Start range has count left, and from the
                // back while the End range does. Any bars left over take the Middle values. A
                // range marked as limited (startLimited or endLimited) is used up before the other side is
                // used.
                bool takeFromStart = startRange.Count > 0;
                // Without a start count, allocation begins at the back.
                bool takeFromEnd = !takeFromStart && endRange.Count > 0;

                if (endLimited && endRange.Count > 0)
                {
                    takeFromEnd = true;
                    takeFromStart = false;
                }

                // Each pass takes one bar. Example with five bars, Start count 1, End count 1 and
                // nothing limited: bar 0 gets Start, bar 4 gets End, bars 1 to 3 get Middle. With
                // counts 2 and 2 the sides alternate, giving bars 0, 4, 1 and 3 from the ranges
                // and bar 2 from Middle.
                while (list.Count > 0)
                {
                    if (takeFromStart)
                    {
                        AnnotatedLineSegment bar = list[0];
                        list.RemoveAt(0);
                        if (startRange != null)
                        {
                            // At a start cut only StartIndex is set, unless the range is limited,
                            // which also fills an EndIndex still at -1. At an end cut the roles
                            // swap.
                            if (atStart)
                            {
                                bar.StartIndex = startRange.StartIndex;
                                if (startLimited && bar.EndIndex == -1)
                                    bar.EndIndex = startRange.EndIndex;
                            }
                            else
                            {
                                bar.EndIndex = startRange.EndIndex;
                                if (startLimited && bar.StartIndex == -1)
                                    bar.StartIndex = startRange.StartIndex;
                            }
                        }
                        --startRange.Count;
                        if (startRange.Count <= 0)
                            startLimited = false;
                        // After each take the other side gets the next bar if it still has count,
                        // unless this side is limited and not yet used up.
                        takeFromEnd = endRange.Count > 0;
                        takeFromStart = startRange.Count > 0 && !takeFromEnd;
                        if (startLimited)
                        {
                            takeFromStart = true;
                            takeFromEnd = false;
                        }
                    }
                    else if (takeFromEnd)
                    {
                        AnnotatedLineSegment bar = list[list.Count - 1];
                        list.RemoveAt(list.Count - 1);
                        if (endRange != null)
                        {
                            if (atStart)
                            {
                                bar.StartIndex = endRange.StartIndex;
                                if (endLimited && bar.EndIndex == -1)
                                    bar.EndIndex = endRange.EndIndex;
                            }
                            else
                            {
                                bar.EndIndex = endRange.EndIndex;
                                if (endLimited && bar.StartIndex == -1)
                                    bar.StartIndex = endRange.StartIndex;
                            }
                        }
                        --endRange.Count;
                        if (endRange.Count <= 0)
                            endLimited = false;
                        takeFromStart = startRange.Count > 0;
                        takeFromEnd = endRange.Count > 0 && !takeFromStart;
                        if (endLimited)
                        {
                            takeFromStart = false;
                            takeFromEnd = true;
                        }
                    }
                    else
                    {
                        // Once both counts are used up, the remaining bars are taken from the
                        // front and given the Middle values.
                        AnnotatedLineSegment bar = list[0];
                        list.RemoveAt(0);
                        if (middleRange != null)
                        {
                            if (atStart)
                                bar.StartIndex = middleRange.StartIndex;
                            else
                                bar.EndIndex = middleRange.EndIndex;
                        }
                    }
                }
            }
        }
    }
    //This method groups the bars that can be created together.
    private void GroupBars(TSM.BaseRebarGroup.RebarGroupSpacingTypeEnum spacingType, List<List<AnnotatedLineSegment>> bars, ref List<List<AnnotatedLineSegment>> groups)
    {
        // groups is cleared and rebuilt. Each group is a list of parts that one callback creates
        // together.
        groups.Clear();

        // With GroupsCreated, each part joins the first group whose first part is equivalent to
        // it. Groups keep their order of first appearance, and the Connect methods pair group i of
        // one plane with group i of the other.
        if (input.GroupsCreated)
        {
            foreach (List<AnnotatedLineSegment> list in bars)
            {
                foreach (AnnotatedLineSegment bar in list)
                {
                    bool found = false;
                    foreach (List<AnnotatedLineSegment> group in groups)
                    {
                        if (AreEquivalent(bar, group[0]))
                        {
                            group.Add(bar);
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        groups.Add(new List<AnnotatedLineSegment>());
                        groups[groups.Count - 1].Add(bar);
                    }
                }
            }
        }
        else
        {
            // Otherwise every part becomes a group of its own.
            foreach (List<AnnotatedLineSegment> list in bars)
            {
                foreach (AnnotatedLineSegment bar in list)
                {
                    groups.Add(new List<AnnotatedLineSegment>());
                    groups[groups.Count - 1].Add(bar);
                }
            }
        }
    }
    //This method checks if two bars have the same heights, ends and spacing data.
    private bool AreEquivalent(AnnotatedLineSegment first, AnnotatedLineSegment second)
    {
        bool result = false;
        // IsCustom is compared only when either bar has spacing index 3, 4 or 12 with no start
        // index, or index 2, 4 or 11 with no end index.
        bool ignoreCustom = true;

        if ((first.Spacing.Index == 3 || first.Spacing.Index == 4 || first.Spacing.Index == 12) && first.StartIndex == -1 || first.StartIndex == 1 && first.Spacing.Index != 8 && first.Spacing.Index == 9 && first.Spacing.Index == 10)
        {
            ignoreCustom = false;
        }
        else if ((first.Spacing.Index == 2 || first.Spacing.Index == 4 || first.Spacing.Index == 11) && first.EndIndex == -1 || first.EndIndex == 1 && first.Spacing.Index != 8 && first.Spacing.Index == 9 && first.Spacing.Index == 10)
        {
            ignoreCustom = false;
        }
        else if ((second.Spacing.Index == 3 || second.Spacing.Index == 4 || second.Spacing.Index == 12) && second.StartIndex == -1 || second.StartIndex == 1 && second.Spacing.Index != 8 && second.Spacing.Index == 9 && second.Spacing.Index == 10)
        {
            ignoreCustom = false;
        }
        else if ((second.Spacing.Index == 2 || second.Spacing.Index == 4 || second.Spacing.Index == 11) && second.EndIndex == -1 || second.EndIndex == 1 && second.Spacing.Index != 8 && second.Spacing.Index == 9 && second.Spacing.Index == 10)
        {
            ignoreCustom = false;
        }

        // Heights are rounded to whole units first. Example: starts of 1000.4 and 999.6 both round
        // to 1000 and match.
        double start1 = Math.Round(first.Point1.Y, 0);
        double end1 = Math.Round(first.Point2.Y, 0);
        double start2 = Math.Round(second.Point1.Y, 0);
        double end2 = Math.Round(second.Point2.Y, 0);

        // Bars group together only when the rounded heights, both end indices, the diameter
        // and the spacing kind all match.
        if (Compare.EQ(start1, start2) && Compare.EQ(end1, end2) && first.StartIndex == second.StartIndex && first.EndIndex == second.EndIndex && Compare.EQ(first.Spacing.Diameter, second.Spacing.Diameter) && first.Spacing.Index == second.Spacing.Index)
        {
            if (ignoreCustom || first.Spacing.IsCustom == second.Spacing.IsCustom)
                result = true;
        }

        return result;
    }
    //This method creates the bar lines of a face from the start offsets, the spacings and the end offsets.
    private List<List<List<AnnotatedLineSegment>>[]> CreateBars(RebarSpacing spec, LineSegmentPair face, LineSegment gap1, LineSegment gap2, RebarSpacing2.SpacingMode mode)
    {
        // negativeCover reads CoverThicknessDH, or CoverThicknessD for vertical faces. It is later
        // passed by reference to TrimGroups.
        bool negativeCover = this.input.CoverThicknessDH < 0.0;
        if (face.StartSide == LineSegmentPair.SideKind.Vertical)
            negativeCover = this.input.CoverThicknessD < 0.0;
        bool coverNotNegative = !negativeCover;
        // A copy of the spec supplies the three diameters used for trimming.
        RebarSpacing spacing = new RebarSpacing(spec);
        double usedLength = 0.0;
        // Local copies of the start offsets, spacings and end offsets; only the spacing copy can
        // grow.
        List<double> coord_list_a = new List<double>(spec.Offsets);
        List<double> coord_list_b = new List<double>(spec.SpacingValues);
        List<double> coord_list_g = new List<double>(spec.OffsetsReversed);

        // Bar lines for start offsets, end offsets and spacings, each kept as one list per cut
        // plane.
        List<List<AnnotatedLineSegment>>[] startBars = new List<List<AnnotatedLineSegment>>[2]
        {
           new List<List<AnnotatedLineSegment>>(),
           new List<List<AnnotatedLineSegment>>()
        };
        List<List<AnnotatedLineSegment>>[] endBars = new List<List<AnnotatedLineSegment>>[2]
        {
           new List<List<AnnotatedLineSegment>>(),
           new List<List<AnnotatedLineSegment>>()
        };
        List<List<AnnotatedLineSegment>>[] middleBars = new List<List<AnnotatedLineSegment>>[2]
        {
           new List<List<AnnotatedLineSegment>>(),
           new List<List<AnnotatedLineSegment>>()
        };

        int pA = -1;
        int pB = -1;
        int pG = -1;
        bool firstPass = true;
        bool startOffsetsDone = false;
        bool endOffsetsDone = false;

        // One loop steps through the start offsets and the end offsets at the same time. After
        // both run out it turns to the spacing list, whose last value repeats as often as needed.
        // usedLength is the distance used so far along the face.
        while (usedLength < face.HorizontalGap && (pA != -1 || pG != -1 || (pB != -1 || firstPass)))
        {
            if (firstPass)
            {
                firstPass = false;
            }

            // Start and end offsets advance one step each per pass. A finished list sets its index
            // to -1 for good.
            if (pA < coord_list_a.Count - 1 && coord_list_a.Count > 0 && !startOffsetsDone)
            {
                ++pA;
            }
            else
            {
                startOffsetsDone = true; pA = -1;
            }
            if (pG < coord_list_g.Count - 1 && coord_list_g.Count > 0 && !endOffsetsDone)
            {
                ++pG;
            }
            else
            {
                endOffsetsDone = true; pG = -1;
            }

            // Spacings begin only after both offset lists are exhausted; with no spacings the loop
            // ends.
            if (pA == -1 && pG == -1)
            {
                if (coord_list_b.Count <= 0)
                    break;
                ++pB;
                if (pB >= coord_list_b.Count)
                    coord_list_b.Add(coord_list_b[coord_list_b.Count - 1]);
            }

            if (pA != -1)
            {
                // coord counts from the face start. usedLength also includes the end offsets, so
                // it measures the length used from both ends.
                double coord = this.SumUpTo(coord_list_a, pA);
                usedLength += coord_list_a[pA];

                this.AddBarLine(usedLength, coord, face, ref startBars, OffsetKind.Mid);
            }
            if (pG != -1)
            {
                double coord = this.SumUpTo(coord_list_g, pG);
                usedLength += coord_list_g[pG];

                // End offset lines are measured back from the face end, so they are added nearest
                // the end first.
                this.AddBarLine(usedLength, coord, face, ref endBars, OffsetKind.Lower);
            }

            if (pB != -1)
            {
                // freeLength is the free length left between the last offset bar and the face end. For
                // example, a gap of 3000 with 600 used so far leaves 2400.
                double freeLength = face.HorizontalGap - usedLength;
                // The rest of the face is filled in one go below with the last spacing value;
                // EXACT_SPACINGS walks the whole list instead. Each branch loops until usedLength
                // reaches the face gap, which ends the outer loop as well.
                pB = coord_list_b.Count - 1;
                double spacingValue = coord_list_b[pB];

                // EXACT_NUMBER reads the value as a bar count and divides the free length into
                // count + 1 steps. Example: gap 3000, offsets of 300 at both ends and value 3 give
                // steps of 600 and bars at 900, 1500 and 2100 from the start. The fourth step
                // reaches 3000 and adds nothing.
                if (spec.SpacingType == TSM.BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_NUMBER)
                {
                    int step = 1;
                    double stepLength = freeLength / (spacingValue + step);
                    while (usedLength < face.HorizontalGap)
                    {
                        double coord = this.SumUpTo(coord_list_a, coord_list_a.Count - 1) + stepLength * step;
                        usedLength += stepLength;
                        this.AddBarLine(usedLength, coord, face, ref middleBars, OffsetKind.Upper);
                        ++step;
                    }
                }
                else if (spec.SpacingType == TSM.BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_TARGET_SPACE)
                {
                    double targetSpacing = spacingValue;
                    // The target spacing is rounded to a whole number of steps. For example, 2400
                    // over a target of 700 gives 3 steps of 800. If no step fits, usedLength is pushed
                    // past the face so the loop ends.
                    int stepCount = Convert.ToInt32(Math.Round(freeLength / targetSpacing, 0));
                    if (stepCount > 0)
                    {
                        int step = 1;
                        double stepLength = freeLength / stepCount;
                        // With the 2400 example, bars land 800 and 1600 past the last start
                        // offset. The third step brings usedLength to the gap and adds nothing.
                        while (usedLength < face.HorizontalGap)
                        {
                            double coord = this.SumUpTo(coord_list_a, coord_list_a.Count - 1) + stepLength * step;
                            usedLength += stepLength;
                            this.AddBarLine(usedLength, coord, face, ref middleBars, OffsetKind.Upper);
                            ++step;
                        }
                    }
                    else
                        usedLength = face.HorizontalGap + 10.0;
                }
                else if (spec.SpacingType == TSM.BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACE_FLEX_AT_BOTH)
                {
                    // FLEX_AT_BOTH places lines at the fixed spacing back from the last end
                    // offset, so leftover length ends up next to the start offsets. The lists are
                    // then reversed into front-to-back order.
                    int step = 1;
                    double stepLength = spacingValue;
                    while (usedLength < face.HorizontalGap)
                    {
                        double coord = this.SumUpTo(coord_list_g, coord_list_g.Count - 1) + stepLength * step;
                        usedLength += stepLength;
                        this.AddBarLine(usedLength, coord, face, ref middleBars, OffsetKind.Lower);
                        ++step;
                    }
                    middleBars[0].Reverse();
                    middleBars[1].Reverse();
                }
                else if (spec.SpacingType == TSM.BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACE_FLEX_AT_START)
                {
                    // FLEX_AT_START places lines at the fixed spacing forward from the last start
                    // offset, so leftover length ends up next to the end offsets.
                    int step = 1;
                    double stepLength = spacingValue;
                    while (usedLength < face.HorizontalGap)
                    {
                        double coord = this.SumUpTo(coord_list_a, coord_list_a.Count - 1) + stepLength * step;
                        usedLength += stepLength;
                        this.AddBarLine(usedLength, coord, face, ref middleBars, OffsetKind.Upper);
                        ++step;
                    }
                }
                else if (spec.SpacingType == TSM.BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACE_FLEX_AT_MIDDLE)
                {
                    // FLEX_AT_MIDDLE counts the steps needed to pass the gap and inserts the
                    // shorter remainder in the middle of the step list. Example: gap 3000, 600
                    // used and spacing 700 take four steps to reach 3400; the remainder is 300,
                    // and the list becomes [700, 700, 300, 700, 700].
                    double stepLength = spacingValue;
                    double position = usedLength;
                    int stepCount = 0;
                    while (position < face.HorizontalGap)
                    {
                        position += stepLength;
                        ++stepCount;
                    }
                    position -= stepLength;
                    position = face.HorizontalGap - position;
                    List<double> nPList = new List<double>();
                    for (int index = 0; index < stepCount; ++index)
                    {
                        nPList.Add(stepLength);
                    }
                    nPList.Insert(stepCount / 2, position);
                    int pS = 0;
                    while (usedLength < face.HorizontalGap)
                    {
                        double coord = this.SumUpTo(coord_list_a, coord_list_a.Count - 1) + this.SumUpTo(nPList, pS);
                        usedLength += nPList[pS];
                        this.AddBarLine(usedLength, coord, face, ref middleBars, OffsetKind.Upper);
                        ++pS;
                    }
                }
                else if (spec.SpacingType == TSM.BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACE_FLEX_AT_END)
                {
                    double stepLength = spacingValue;
                    // FLEX_AT_END centers the run. Example: free length 2400 and spacing 700 fit
                    // three steps with 300 left, so firstOffset is (300 + 700) / 2 = 500. Lines
                    // sit 500, 1200 and 1900 past the last start offset, leaving 500 before the
                    // end offset.
                    int stepCount = Convert.ToInt32(Math.Floor(freeLength / stepLength));
                    double firstOffset = (freeLength - stepCount * stepLength + stepLength) / 2.0;
                    int step = 0;
                    while (usedLength < face.HorizontalGap)
                    {
                        double coord = firstOffset + this.SumUpTo(coord_list_a, coord_list_a.Count - 1) + stepLength * step;
                        usedLength += stepLength;
                        this.AddBarLine(usedLength, coord, face, ref middleBars, OffsetKind.Upper);
                        ++step;
                    }
                }
                else if (spec.SpacingType == TSM.BaseRebarGroup.RebarGroupSpacingTypeEnum.SPACING_TYPE_EXACT_SPACINGS)
                {
                    // EXACT_SPACINGS walks the spacing list from its first value and repeats the
                    // last one when the list runs out.
                    int spacingIndex = 0;
                    while (usedLength < face.HorizontalGap)
                    {
                        if (spacingIndex >= coord_list_b.Count)
                        {
                            coord_list_b.Add(coord_list_b[coord_list_b.Count - 1]);
                            spacingIndex = coord_list_b.Count - 1;
                        }
                        double coord = this.SumUpTo(coord_list_a, coord_list_a.Count - 1) + this.SumUpTo(coord_list_b, spacingIndex);
                        usedLength += coord_list_b[spacingIndex];
                        this.AddBarLine(usedLength, coord, face, ref middleBars, OffsetKind.Upper);
                        ++spacingIndex;
                    }
                }
            }
        }

        if (coverNotNegative)
        {
            if (endBars[0].Count > 0)
            {
                foreach (AnnotatedLineSegment item in endBars[0][0])
                    item.IsMirrored = true;
                foreach (AnnotatedLineSegment item in endBars[1][0])
                    item.IsMirrored = true;
            }
            else if (middleBars[0].Count > 0)
            {
                foreach (AnnotatedLineSegment item in middleBars[0][middleBars[0].Count - 1])
                    item.IsMirrored = true;
                foreach (AnnotatedLineSegment item in middleBars[1][middleBars[1].Count - 1])
                    item.IsMirrored = true;
            }
            else if (startBars[0].Count > 0)
            {
                foreach (AnnotatedLineSegment item in startBars[0][startBars[0].Count - 1])
                    item.IsMirrored = true;
                foreach (AnnotatedLineSegment item in startBars[1][startBars[1].Count - 1])
                    item.IsMirrored = true;
            }
        }

        // Three pairs in fixed order, start offset lines, spacing lines and end offset lines, each
        // trimmed with its own diameter.
        List<List<List<AnnotatedLineSegment>>[]> trimmedGroups = new List<List<List<AnnotatedLineSegment>>[]>(3);
        // negativeCover is passed by reference. TrimGroups clears it after the first pair it trims, so the
        // mirrored mark from the cover falls on the first group only.
        trimmedGroups.Add(this.TrimGroups(startBars, face, spacing.NextDiameter, mode, gap1, gap2, ref negativeCover));
        trimmedGroups.Add(this.TrimGroups(middleBars, face, spacing.NextDiameterSecond, mode, gap1, gap2, ref negativeCover));
        trimmedGroups.Add(this.TrimGroups(endBars, face, spacing.NextDiameterThird, mode, gap1, gap2, ref negativeCover));

        // End offset lines were added nearest the end first; reversing puts them in front-to-back
        // order like the others.
        trimmedGroups[2][0].Reverse();
        trimmedGroups[2][1].Reverse();

        return trimmedGroups;
    }
    //This method adds a bar line at a position of the face, cut at the outlines of both cut planes.
    private void AddBarLine(double x_Point, double CoordinatesResult, LineSegmentPair face, ref List<List<AnnotatedLineSegment>>[] groups, OffsetKind kind)
    {
        // Positions at or past the face gap add nothing, so the step that brings usedLength to the
        // gap adds no line.
        if (Compare.LT(x_Point, face.HorizontalGap))
        {
            Point start = null;
            Point end = null;
            // Upper and Mid shift the face's start points forward; Lower shifts the end points
            // back.
            if (kind == OffsetKind.Upper)
            {
                start = new Point(face.FirstSegment.Point1);
                end = new Point(face.SecondSegment.Point1);
                start.X += CoordinatesResult;
                end.X += CoordinatesResult;
            }
            else if (kind == OffsetKind.Lower)
            {
                start = new Point(face.FirstSegment.Point2);
                end = new Point(face.SecondSegment.Point2);
                start.X -= CoordinatesResult;
                end.X -= CoordinatesResult;
            }
            else if (kind == OffsetKind.Mid)
            {
                start = new Point(face.FirstSegment.Point1);
                end = new Point(face.SecondSegment.Point1);
                start.X += CoordinatesResult;
                end.X += CoordinatesResult;
            }

            // The line is stretched 10 past the solid's Y bounds, so cutting it by each plane's
            // wall outline returns every part that lies inside the outline.
            LineSegment line = new LineSegment(new Point(start), new Point(end));
            line.Point1.Y = input.ModelSolid.MinimumPoint.Y - 10.0;
            line.Point2.Y = input.ModelSolid.MaximumPoint.Y + 10.0;
            List<LineSegment> lsResult1 = Geo.CutLineByPolygon2D(line, this.cutPlanes[0].Item2, true);
            List<AnnotatedLineSegment> v1 = new List<AnnotatedLineSegment>(lsResult1.Count);

            List<LineSegment> lsResult2 = Geo.CutLineByPolygon2D(line, this.cutPlanes[1].Item2, true);
            List<AnnotatedLineSegment> v2 = new List<AnnotatedLineSegment>(lsResult2.Count);

            foreach (LineSegment l in lsResult1)
            {
                v1.Add(new AnnotatedLineSegment(l.Point1, l.Point2));
            }
            // Each list starts with the full, unclipped line between the face segments; the trim
            // methods take it off as their reference line.
            v1.Insert(0, new AnnotatedLineSegment(start, end));

            foreach (LineSegment l in lsResult2)
            {
                v2.Add(new AnnotatedLineSegment(l.Point1, l.Point2));
            }
            v2.Insert(0, new AnnotatedLineSegment(start, end));

            // One list per cut plane, appended at the same index, so the two planes' lists stay
            // paired by position.
            groups[0].Add(v1);
            groups[1].Add(v2);
        }
    }
    //Sum of the values up to and including the given index.
    private double SumUpTo(List<double> values, int last)
    {
        // The sum is inclusive: SumUpTo([50, 100, 200], 1) is 150, and a last index of -1 gives 0.
        double result = 0.0;
        for (int index = 0; index <= last; ++index)
            result += values[index];
        return result;
    }
    //This method assigns the spacing data to every bar of a group.
    private void AssignSpacing(ref List<List<AnnotatedLineSegment>> groups, RebarSpacing spacing, LineSegmentPair face, RebarSpacing2.SpacingMode mode, int position)
    {
        foreach (List<AnnotatedLineSegment> list in groups)
        {
            if (list.Count <= 0)
                continue;

            // position picks the first, second or third bar type and diameter from the spec; any
            // other value leaves type 0 and size 0.
            int barType = 0;
            double barSize = 0.0;
            if (position == 0)
            {
                barType = spacing.NextType;
                barSize = spacing.NextDiameter;
            }
            else if (position == 1)
            {
                barType = spacing.NextTypeSecond;
                barSize = spacing.NextDiameterSecond;
            }
            else if (position == 2)
            {
                barType = spacing.NextTypeThird;
                barSize = spacing.NextDiameterThird;
            }

            // One RebarSpacing2 is built per bar line from its first part and assigned to the
            // parts that pass the check below.
            RebarSpacing2 barSpacing = new RebarSpacing2(list[0], face, barSize, mode, this.input);

            for (int index = 0; index < list.Count; ++index)
            {
                // With the horizontal window option off, unmarked parts get no spacing data. The
                // horizontal Connect methods skip groups led by such parts.
                if (!this.input.HorizontalWindow.Enabled && !list[index].IsReversed)
                    continue;

                barSpacing.Index = barType;
                barSpacing.IsCustom = list[index].IsMirrored;
                barSpacing.Segment = list[index];
                // Horizontal faces shorten every part by StartOffset at its start and EndOffset at
                // its end. Example: a part from 0 to 3000 with both offsets at 40 becomes 40 to
                // 2960.
                if (face.StartSide != LineSegmentPair.SideKind.Vertical && face.StartSide != LineSegmentPair.SideKind.Corner)
                {
                    list[index].Point1.Y += input.StartOffset.GetValueOrDefault(input.ApplyDefaultOffset(barSpacing.BarSize));
                    list[index].Point2.Y -= input.EndOffset.GetValueOrDefault(input.ApplyDefaultOffset(barSpacing.BarSize));
                }

                // When the window option is off for the face's direction, an end at an Interrupt
                // cut loses its end index (-1); the start check below does the same for
                // StartIndex. Corner faces are left unchanged.
                if (barSpacing.Segment.Order != -1)
                {
                    if ((this.input.HorizontalWindow.Enabled == false && face.StartSide != LineSegmentPair.SideKind.Vertical && face.StartSide != LineSegmentPair.SideKind.Corner) || (this.input.VerticalWindow.Enabled == false && face.StartSide == LineSegmentPair.SideKind.Vertical))
                    {
                        if ((this.cutPlanes[0].Item1[barSpacing.Segment.Order].VerticalMode == CutPlaneSet.CutMode.Interrupt && face.StartSide == LineSegmentPair.SideKind.Vertical) || (this.cutPlanes[0].Item1[barSpacing.Segment.Order].HorizontalMode == CutPlaneSet.CutMode.Interrupt && face.StartSide != LineSegmentPair.SideKind.Vertical))
                            barSpacing.Segment.EndIndex = -1;
                    }
                }
                if (barSpacing.Segment.Level != -1)
                {
                    if ((this.input.HorizontalWindow.Enabled == false && face.StartSide != LineSegmentPair.SideKind.Vertical && face.StartSide != LineSegmentPair.SideKind.Corner) || (this.input.VerticalWindow.Enabled == false && face.StartSide == LineSegmentPair.SideKind.Vertical))
                    {
                        if ((this.cutPlanes[0].Item1[barSpacing.Segment.Level].VerticalMode == CutPlaneSet.CutMode.Interrupt && face.StartSide == LineSegmentPair.SideKind.Vertical) || (this.cutPlanes[0].Item1[barSpacing.Segment.Level].HorizontalMode == CutPlaneSet.CutMode.Interrupt && face.StartSide != LineSegmentPair.SideKind.Vertical))
                            barSpacing.Segment.StartIndex = -1;
                    }
                }
                list[index].Spacing = barSpacing;
            }
        }
    }
    //This method moves the ends of the face lines by the cover and checks that their direction is kept.
    private void ExtendFaces(LineSegmentPair face, RebarSpacing spacing, double? startOffset, double? endOffset)
    {
        // The first segment's rounded direction is kept so the check below can tell whether
        // extending it reversed it.
        Vector before = RebarGeometry.RoundVector(Geo.GetVectorLineSegment(face.FirstSegment));
        bool negativeX = Compare.LT(before.X, 0.0);
        bool negativeY = Compare.LT(before.Y, 0.0);
        bool negativeZ = Compare.LT(before.Z, 0.0);

        if (face.StartSide == LineSegmentPair.SideKind.Vertical)
        {
            // For vertical faces the default extension is the stirrup length for the largest
            // diameter and the vertical grade. Half the bar diameter is added whether or not an
            // offset is given. Example: a length of 300 and a diameter of 12 give 306 at each end.
            double length = input.CalculateStirrupLength(spacing.MaxDiameter, input.VerticalGrade);
            string size = spacing.MaxDiameter.ToString(CultureInfo.InvariantCulture);
            double diameter = input.GetDiameter(size, input.VerticalGrade);
            RebarGeometry.ExtendLineSegment(face.FirstSegment, startOffset.GetValueOrDefault(length) + diameter / 2.0, endOffset.GetValueOrDefault(length) + diameter / 2.0);
            RebarGeometry.ExtendLineSegment(face.SecondSegment, startOffset.GetValueOrDefault(length) + diameter / 2.0, endOffset.GetValueOrDefault(length) + diameter / 2.0);
        }
        else
        {
            // Other faces extend by the given offsets, or by the default offset for the largest
            // diameter.
            double offset = input.ApplyDefaultOffset(spacing.MaxDiameter);
            RebarGeometry.ExtendLineSegment(face.FirstSegment, startOffset.GetValueOrDefault(offset), endOffset.GetValueOrDefault(offset));
            RebarGeometry.ExtendLineSegment(face.SecondSegment, startOffset.GetValueOrDefault(offset), endOffset.GetValueOrDefault(offset));
        }

        Vector after = RebarGeometry.RoundVector(Geo.GetVectorLineSegment(face.FirstSegment));

        // A sign change in any component, or an X plus Y of zero, means the extended segment no
        // longer points the same way. The exception is caught by the calling face method, which
        // then yields no bars.
        if (negativeX != Compare.LT(after.X, 0.0) || negativeY != Compare.LT(after.Y, 0.0) || negativeZ != Compare.LT(after.Z, 0.0) || Compare.EQ(after.X + after.Y, 0.0))
        {
            throw new Exception(ResourceStrings.Get(47029));
        }
    }
    //This method trims the bar lines of both cut planes at the face ends and keeps the pairs that still match.
    private List<List<AnnotatedLineSegment>>[] TrimGroups(List<List<AnnotatedLineSegment>>[] groups, LineSegmentPair face, double barSize, RebarSpacing2.SpacingMode mode, LineSegment gap1, LineSegment gap2, ref bool mirrored)
    {
        List<List<AnnotatedLineSegment>> firstKept = new List<List<AnnotatedLineSegment>>();
        List<List<AnnotatedLineSegment>> secondKept = new List<List<AnnotatedLineSegment>>();

        // Lines are taken in pairs, by index, from the two cut planes.
        for (int index = 0; index < groups[0].Count; ++index)
        {
            List<AnnotatedLineSegment> firstBars = groups[0][index];
            List<AnnotatedLineSegment> secondBars = groups[1][index];

            // A list holding only the full line has no parts inside the outline and is dropped.
            if (firstBars.Count <= 1)
                continue;

            // Pairs whose part counts already differ are dropped, and so are pairs that differ
            // after trimming.
            if (firstBars.Count == secondBars.Count)
            {
                // The spacing objects are built from the full line (entry 0) before trimming
                // removes it; they supply the bar size for the trim distances.
                RebarSpacing2 firstSpacing = new RebarSpacing2(firstBars[0], face, barSize, mode, this.input);
                RebarSpacing2 secondSpacing = new RebarSpacing2(secondBars[0], face, barSize, mode, this.input);
                // The face's StartSide picks the trim routine, and each plane is trimmed with its
                // own gap and cut set.
                if (face.StartSide == LineSegmentPair.SideKind.Above)
                {
                    TrimAboveBars(firstBars, gap1, firstSpacing, cutPlanes[0]);
                    TrimAboveBars(secondBars, gap2, secondSpacing, cutPlanes[1]);
                }
                else if (face.StartSide == LineSegmentPair.SideKind.Main)
                {
                    TrimMainBars(firstBars, cutPlanes[0]);
                    TrimMainBars(secondBars, cutPlanes[1]);
                }
                else if (face.StartSide == LineSegmentPair.SideKind.Below)
                {
                    TrimBelowBars(firstBars, gap1, firstSpacing, cutPlanes[0]);
                    TrimBelowBars(secondBars, gap2, secondSpacing, cutPlanes[1]);
                }
                else if (face.StartSide == LineSegmentPair.SideKind.Vertical)
                {
                    TrimVerticalBars(firstBars, gap1, firstSpacing, cutPlanes[0]);
                    TrimVerticalBars(secondBars, gap2, secondSpacing, cutPlanes[1]);
                }

                if (firstBars.Count == secondBars.Count)
                {
                    foreach (AnnotatedLineSegment item in firstBars)
                    {
                        item.IsMirrored = mirrored;
                    }
                    foreach (AnnotatedLineSegment item in secondBars)
                    {
                        item.IsMirrored = mirrored;
                    }

                    firstKept.Add(firstBars);
                    secondKept.Add(secondBars);
                }

                // Cleared after the first pair that reaches trimming, whether that pair was kept
                // or not.
                mirrored = false;
            }
        }
        return new List<List<AnnotatedLineSegment>>[2]
        {
          firstKept,
          secondKept
        };
    }
}
