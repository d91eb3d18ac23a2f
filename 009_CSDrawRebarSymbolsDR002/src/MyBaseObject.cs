/*
 * Holds the shared state of a rebar-symbol drawing tool and provides helpers for filtering the
 * reinforcement found in a drawing view. It keeps the form and the TSManager, and builds a
 * MacroBuilder from both. It also keeps a table from rebar class to settings index, lists of
 * collected bars sorted by kind, and two parallel point lists of bar ends already handled. Bars
 * are collected into ModelRebarInfo entries with AddRebarInfoIntoRebarList. Duplicates that
 * overlap in plan are then dropped by RemoveInvisibleRebars and CheckRebarGeometryPoints.
 * CheckCorrectRebarShape tests each bar's geometry and needs WorkPlaneHandler to be set first.
 * Several comparisons drop Z, so they work on the XY projection of the points.
 */
using System;
using System.Collections.Generic;

using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures;

namespace CS_Draw_Rebar_Symbols_DR002
{
    /// <summary>
    /// Subclasses can override CheckInputSettingsFromUser to validate the user's input.
    /// </summary>
    public class MyBaseObject
    {
        #region Fields

        private MainForm m_mainForm;
        private TSManager m_tsmanager;
        private MacroBuilder m_macroBuilder;
        private List<RebarClassInfo> m_rebarClasses;
        private ApplyToObjectsOptions m_applyToObjects;

        /// <summary>
        /// Parallel to m_currentRebarEndPoints: the pair at index i is the flattened first and last
        /// point of one bar already recorded.
        /// </summary>
        private PointList m_currentRebarStartPoints;
        private PointList m_currentRebarEndPoints;

        private List<ModelRebarInfo> m_currentViewSingleRebars;
        private List<ModelRebarInfo> m_currentViewRebarGroups;
        private List<ModelRebarInfo> m_currentViewRebarMeshes;
        private List<ModelRebarInfo> m_currentViewRebarStrands;

        /// <summary>
        /// Stays null after construction and must be assigned before CheckCorrectRebarShape is
        /// called, because that method dereferences it.
        /// </summary>
        private WorkPlaneHandler m_workPlaneHandler;
        private TransformationPlane m_OriginalTransformationPlane;

        #endregion

        #region Enum types

        /// <summary>
        /// Defaults to REBARS_ONLY in the constructor.
        /// </summary>
        public enum ApplyToObjectsOptions
        {
            NOTHING,
            REBARS_ONLY,
            MESHES_ONLY,
            REBARS_AND_MESHES
        }

        #endregion

        #region Structures

        /// <summary>
        /// Maps a rebar class number to an index into the per-class settings.
        /// </summary>
        public struct RebarClassInfo
        {
            public int RebarClass;
            public int SettingsIndex;
        }

        /// <summary>
        /// RebarPoints holds one inner list per bar, so a group has several; each inner list is
        /// that bar's polyline points, and RebarIndex selects one of them.
        /// </summary>
        public struct ModelRebarInfo
        {
            public Reinforcement ModelRebar;
            public int SettingsIndex;
            public int RebarIndex;
            public List<List<Point>> RebarPoints;
            public string RebarPosition;
        }

        #endregion

        #region Properties

        public MainForm MainForm
        {
            get { return m_mainForm; }
        }

        public TSManager TSManager
        {
            get { return m_tsmanager; }
        }

        public MacroBuilder MacroBuilder
        {
            get { return m_macroBuilder; }
        }

        public List<RebarClassInfo> RebarClasses
        {
            get { return m_rebarClasses; }
        }

        public ApplyToObjectsOptions ApplyToObjects
        {
            get { return m_applyToObjects; }
            set { m_applyToObjects = value; }
        }

        public PointList CurrentRebarStartPoints
        {
            get { return m_currentRebarStartPoints; }
        }

        public PointList CurrentRebarEndPoints
        {
            get { return m_currentRebarEndPoints; }
        }

        public List<ModelRebarInfo> CurrentViewSingleRebars
        {
            get { return m_currentViewSingleRebars; }
            set { m_currentViewSingleRebars = value; }
        }

        public List<ModelRebarInfo> CurrentViewRebarGroups
        {
            get { return m_currentViewRebarGroups; }
            set { m_currentViewRebarGroups = value; }
        }

        public List<ModelRebarInfo> CurrentViewRebarMeshes
        {
            get { return m_currentViewRebarMeshes; }
            set { m_currentViewRebarMeshes = value; }
        }

        public List<ModelRebarInfo> CurrentViewRebarStrands
        {
            get { return m_currentViewRebarStrands; }
            set { m_currentViewRebarStrands = value; }
        }

        public WorkPlaneHandler WorkPlaneHandler
        {
            get { return m_workPlaneHandler; }
            set { m_workPlaneHandler = value; }
        }

        public TransformationPlane OriginalTransformationPlane
        {
            get { return m_OriginalTransformationPlane; }
            set { m_OriginalTransformationPlane = value; }
        }

        #endregion

        #region Constructors

        public MyBaseObject(MainForm mainForm,
            TSManager tsManager)
        {
            m_mainForm = mainForm;
            m_tsmanager = tsManager;
            m_macroBuilder = new MacroBuilder(m_mainForm, m_tsmanager);
            m_rebarClasses = new List<RebarClassInfo>();

            m_applyToObjects = ApplyToObjectsOptions.REBARS_ONLY;

            m_currentRebarStartPoints = new PointList();
            m_currentRebarEndPoints = new PointList();
            m_currentViewSingleRebars = new List<ModelRebarInfo>();
            m_currentViewRebarGroups = new List<ModelRebarInfo>();
            m_currentViewRebarMeshes = new List<ModelRebarInfo>();
            m_currentViewRebarStrands = new List<ModelRebarInfo>();

            m_workPlaneHandler = null;
            m_OriginalTransformationPlane = null;
        }

        #endregion

        /// <summary>
        /// Returns the index of the first entry whose class matches, or -1 from FindIndex when
        /// there is none; if a class appears twice, only the first entry is ever found.
        /// </summary>
        public int GetIndexForGivenRebarClass(List<RebarClassInfo> classesOfRebars, int rebarClass)
        {
            int index;

            index = classesOfRebars.FindIndex(delegate(RebarClassInfo item)
            {
                return item.RebarClass == rebarClass;
            });

            return index;
        }

        /// <summary>
        /// Requires a non-empty list. With Z dropped, only the first and last points are compared,
        /// so two bars with the same ends in plan count as the same bar. A bar given as (A,B) does
        /// not match one recorded as (B,A).
        /// </summary>
        public void CheckRebarGeometryPoints(List<Point> rebarGeometryPoints,
            out bool rebarExists, out bool sameEndPoints)
        {
            Point currentPoint = new Point(rebarGeometryPoints[0]);
            Point nextPoint = new Point(rebarGeometryPoints[rebarGeometryPoints.Count - 1]);

            currentPoint.Z = 0;
            nextPoint.Z = 0;

            rebarExists = false;

            int indexCurrent = -1;
            int nextindexEnd = -1;
            for (int i = 0; i < this.CurrentRebarStartPoints.Count; i++)
            {
                if (this.CurrentRebarStartPoints[i] == currentPoint && this.CurrentRebarEndPoints[i] == nextPoint)
                {
                    indexCurrent = i;
                    nextindexEnd = i;
                    break;
                }
            }
            // If the pair is new, it is recorded so a later call with the same ends reports
            // rebarExists.
            if (indexCurrent >= 0 && indexCurrent == nextindexEnd)
            {
                rebarExists = true;
            }

            else
            {
                this.CurrentRebarStartPoints.Add(currentPoint);
                this.CurrentRebarEndPoints.Add(nextPoint);
            }

            // True when the flattened ends coincide, e.g. first (0,0,0) and last (0,0,500) both
            // become (0,0,0), as for a bar seen end-on.
            sameEndPoints = currentPoint == nextPoint ? true : false;
        }

        /// <summary>
        /// Returns true only for a SingleRebar or RebarGroup whose chosen bar lies on the line of
        /// its longest segment in the local X/Y frame and does not run past that segment's ends;
        /// offsets along local Z are not checked.
        /// </summary>
        public bool CheckCorrectRebarShape(View view, ModelRebarInfo rebarInfo, int currentBarIndex)
        {
            SingleRebar singleRebar = rebarInfo.ModelRebar as SingleRebar;
            RebarGroup rebarGroup = rebarInfo.ModelRebar as RebarGroup;

            if (singleRebar != null || rebarGroup != null)
            {
                List<List<Point>> rebarPoints =
                    this.TSManager.GetRebarPoints(rebarInfo.ModelRebar, false);

                int longestRebarIndex =
                    this.TSManager.GetLongestRebarPartIndex(rebarPoints[currentBarIndex]);


                // The plane is captured so it can be put back after the temporary bar plane is
                // applied.
                TransformationPlane originalTP = WorkPlaneHandler.GetCurrentTransformationPlane();

                // Points are first expressed in global coordinates so they can be re-expressed in
                // the bar's own frame below.
                List<Point> globalPoints = TransformPointsByGivenMatrix(originalTP.
                    TransformationMatrixToGlobal,
                    rebarInfo.RebarPoints[currentBarIndex]);

                int longestRebarPartIndex =
                    this.TSManager.GetLongestRebarPartIndex(rebarInfo.RebarPoints[currentBarIndex]);

                Point firstPoint = new Point(rebarInfo.RebarPoints[currentBarIndex][longestRebarPartIndex]);
                Point secondPoint = new Point(rebarInfo.RebarPoints[currentBarIndex][longestRebarPartIndex + 1]);

                firstPoint.Z = 0;
                secondPoint.Z = 0;

                // The axis is built from flattened points, so local X runs along the longest
                // segment in plan and local Y is that direction turned 90 degrees in the XY plane.
                Tekla.Structures.Geometry3d.Line longestLine = new Tekla.Structures.Geometry3d.Line(firstPoint, secondPoint);
                Vector longestRebarVector = longestLine.Direction;
                Vector normalRebarVector = new Vector(-longestRebarVector.Y,
                    longestRebarVector.X,
                    longestRebarVector.Z);

                Point rebarOrigin = new Point(rebarInfo.RebarPoints[currentBarIndex][longestRebarPartIndex]);
                CoordinateSystem rebarCoordinateSystem = new
                    CoordinateSystem(rebarOrigin, longestRebarVector, normalRebarVector);
                TransformationPlane rebarTP = new TransformationPlane(rebarCoordinateSystem);
                // The bar plane is set only while the points are converted, and the original plane
                // is restored at once afterwards, so later model calls are unaffected.
                this.WorkPlaneHandler.SetCurrentTransformationPlane(rebarTP);

                globalPoints = TransformPointsByGivenMatrix(rebarTP.TransformationMatrixToLocal,
                    globalPoints);

                this.WorkPlaneHandler.SetCurrentTransformationPlane(originalTP);

                // Points before the longest segment must not lie behind its start along local X;
                // the 0.001 tolerance absorbs rounding. E.g. start X 0 and an earlier point at X
                // -50 give delta 50 and the method returns false.
                for (int i = longestRebarPartIndex - 1; i >= 0; i--)
                {
                    double delta = globalPoints[longestRebarPartIndex].X - globalPoints[i].X;
                    if (delta > 0.001)
                    {
                        return false;
                    }
                }

                // Likewise, points after the segment's end must not reach beyond it along local X.
                for (int i = longestRebarPartIndex + 2; i < globalPoints.Count; i++)
                {
                    double delta = globalPoints[i].X - globalPoints[longestRebarPartIndex + 1].X;
                    if (delta > 0.001)
                    {
                        return false;
                    }
                }

                // Every point must share the start point's local Y, so a leg bent sideways in
                // plan, as in an L shape, fails, while a leg bent along local Z still passes.
                for (int i = 0; i < globalPoints.Count; i++)
                {
                    double deltaZ = Math.Abs(globalPoints[i].Y - globalPoints[longestRebarPartIndex].Y);
                    if (deltaZ > 0.001)
                    {
                        return false;
                    }
                }

                return true;
            }

            else
            {
                return false;
            }
        }

        /// <summary>
        /// The struct is declared without new, so every field is assigned before use; RebarPosition
        /// gets an empty string first because passing it by ref requires it to be definitely
        /// assigned.
        /// </summary>
        public void AddRebarInfoIntoRebarList(List<ModelRebarInfo> rebarList, Reinforcement modelRebar,
            int settingsIndex, int rebarIndex, List<List<Point>> rebarPoints)
        {
            ModelRebarInfo rebarInfo;

            rebarInfo.ModelRebar = modelRebar;
            rebarInfo.SettingsIndex = settingsIndex;
            rebarInfo.RebarIndex = rebarIndex;
            rebarInfo.RebarPosition = "";
            modelRebar.GetReportProperty("POSITION", ref rebarInfo.RebarPosition);
            rebarInfo.RebarPoints = rebarPoints;

            rebarList.Add(rebarInfo);
        }

        /// <summary>
        /// Consumes the input: the list is empty on return. Each pass takes the first entry and
        /// collects every entry with the same position, class and flattened points. The first entry
        /// always matches itself, so it is the one kept, and all matches are then removed. Because
        /// at least one entry is removed each pass, the loop ends. Example: three bars at the same
        /// plan location with the same position and class give one entry.
        /// </summary>
        public List<ModelRebarInfo> RemoveInvisibleRebars(List<ModelRebarInfo> rebarList)
        {
            List<ModelRebarInfo> filteredList = new List<ModelRebarInfo>();

            while (rebarList.Count > 0)
            {
                ModelRebarInfo first = rebarList[0];

                List<ModelRebarInfo> partGone = rebarList.FindAll(delegate(ModelRebarInfo a)
                {
                    bool status = a.RebarPosition == first.RebarPosition
                        ? a.ModelRebar.Class == first.ModelRebar.Class
                            ? CompareRebarPoints(a.RebarPoints, first.RebarPoints)
                            : false
                        : false;

                    return status;
                });

                if (partGone.Count > 0)
                {
                    filteredList.Add(partGone[0]);
                }

                rebarList.RemoveAll(delegate(ModelRebarInfo a)
                {
                    return a.RebarPosition == first.RebarPosition
                        ? a.ModelRebar.Class == first.ModelRebar.Class
                            ? CompareRebarPoints(a.RebarPoints, first.RebarPoints)
                            : false
                        : false;
                });
            }

            return filteredList;
        }

        /// <summary>
        /// Equal only when both have the same number of bars and each bar has the same number of
        /// points, matched pairwise in order after Z is dropped; the same polyline listed in
        /// reverse order is not equal.
        /// </summary>
        public bool CompareRebarPoints(List<List<Point>> firstRebarPoints,
            List<List<Point>> secondRebarPoints)
        {
            if (firstRebarPoints.Count == secondRebarPoints.Count)
            {
                for (int i = 0; i < firstRebarPoints.Count; i++)
                {
                    if (firstRebarPoints[i].Count == secondRebarPoints[i].Count)
                    {
                        for (int j = 0; j < firstRebarPoints[i].Count; j++)
                        {
                            Point firstPoint = new Point(firstRebarPoints[i][j].X,
                                firstRebarPoints[i][j].Y, 0);
                            Point secondPoint = new Point(secondRebarPoints[i][j].X,
                                secondRebarPoints[i][j].Y, 0);

                            if (firstPoint != secondPoint) return false;
                        }
                    }

                    else
                    {
                        return false;
                    }
                }
            }

            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a new list in the same order, leaving the input list unchanged; each point goes
        /// through the matrix's Transform call.
        /// </summary>
        public List<Point> TransformPointsByGivenMatrix(Matrix transformationMatrix, List<Point> pointsToTransform)
        {
            List<Point> transformedPoints = new List<Point>();

            for (int i = 0; i < pointsToTransform.Count; i++)
            {
                Point transformedPoint = transformationMatrix.Transform(pointsToTransform[i]);
                transformedPoints.Add(transformedPoint);
            }

            return transformedPoints;
        }

        /// <summary>
        /// The base version always returns false, so an object that does not override this reports
        /// its settings as not accepted.
        /// </summary>
        public virtual bool CheckInputSettingsFromUser()
        {
            return false;
        }
    }
}
