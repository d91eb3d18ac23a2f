/*
 * Wraps the Tekla Structures model and drawing connections for the rebar pullout tool and keeps
 * the selection lists the form fills and reads. CreateAndCheckConnectionToTS must run first,
 * because most other methods dereference the model or drawing handler it creates. The active
 * drawing is classified by type; unsupported or missing drawings are reported through a message
 * box shown on the form's thread. Typed object lists come from the active sheet, the current
 * selection or one view, using the same as-cast filter. The geometry helpers pick the longest
 * segment of a rebar polyline and its midpoint as the anchor for the rebar info text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Part = Tekla.Structures.Drawing.Part;
using Point = Tekla.Structures.Geometry3d.Point;
using View = Tekla.Structures.Drawing.View;

namespace CS_DR003_Draw_Rebar_Pullouts
{
    public class TSManager
    {
        /// <summary>
        /// Only NO_DRAWING and UNKNOWN_DRAWING make IsOpenSupportedDrawingType fail; the other
        /// three are accepted.
        /// </summary>
        public enum SupportedDrawingTypes 
        { 
            NO_DRAWING = 0, 
            UNKNOWN_DRAWING, 
            MULTI_DRAWING, 
            GENERAL_ARRANGEMENT_DRAWING, 
            CAST_UNIT_DRAWING
        }

        /// <summary>
        /// Used only to marshal message boxes onto the form's UI thread through Invoke.
        /// </summary>
        private MainForm m_MainForm;
 
        /// <summary>
        /// Both stay null until CreateAndCheckConnectionToTS runs, so callers must connect before
        /// using the drawing or model helpers.
        /// </summary>
        private Model m_Model;
        private DrawingHandler m_DrawingHandler;

        private List<Part> m_SelectedParts;
        private List<View> m_SelectedViews;
        private List<Drawing> m_SelectedDrawings;
        private List<ReinforcementBase> m_Reinforcements;
        private List<ReinforcementBase> m_SelectedReinforcements;

        public Model Model { get { return m_Model; } }
        public DrawingHandler DrawingHandler { get { return m_DrawingHandler; } }

        public List<Part> SelectedParts { get { return m_SelectedParts; } set { m_SelectedParts = value; } }
        public List<View> SelectedViews { get { return m_SelectedViews; } set { m_SelectedViews = value; } }
        public List<Drawing> SelectedDrawings { get{ return m_SelectedDrawings;}}
        /// <summary>
        /// Reinforcements which can be draw
        /// </summary>
        public List<ReinforcementBase> Reinforcements { get { return m_Reinforcements; } set { m_Reinforcements = value; } }
        /// <summary>
        /// Reinforcements which are selected
        /// </summary>
        public List<ReinforcementBase> SelectedReinforcements { get { return m_SelectedReinforcements; } set { m_SelectedReinforcements = value; } }


        /// <summary>
        /// Starts every list empty so callers never see null before anything is selected;
        /// SelectedDrawings is later replaced by GetSelectedDrawings.
        /// </summary>
        public TSManager(MainForm mainForm)
        {
            m_MainForm = mainForm;
            m_SelectedParts = new List<Part>();
            m_SelectedViews = new List<View>();
            m_SelectedDrawings = new List<Drawing>();
            m_SelectedReinforcements = new List<ReinforcementBase>();
            m_Reinforcements = new List<ReinforcementBase>();
        }

        /// <summary>
        /// Succeeds only if both the model and the drawing handler report a live connection; any
        /// exception while constructing them yields false, and the fields may then hold a partly
        /// created connection.
        /// </summary>
        public bool CreateAndCheckConnectionToTS()
        {
            
            bool isConnectionOK = true;

            try
            {
                m_Model = null;
                m_DrawingHandler = null;

                //Check Tekla Structures connection
                m_Model = new Model();
                bool modelOk = m_Model.GetConnectionStatus();

                //Check Tekla Structures Drawings connection
                m_DrawingHandler = new DrawingHandler();
                bool drawingOk = m_DrawingHandler.GetConnectionStatus();

                if (!modelOk || !drawingOk)
                {
                    isConnectionOK = false;
                }

            }
            catch (Exception)
            {
                isConnectionOK = false;
            }

            return isConnectionOK;
        }

        public string GetPathToTeklaMacroDirectory()
        {
            string path = @"";
            string pathsString = path;

            try
            {
                string[] directoryParts = pathsString.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                bool useLocalWorkfolders = false;

                foreach (string part in directoryParts)
                {
                    if (part.Contains(@"License\Macros\"))
                    {
                        if (useLocalWorkfolders && part!=string.Empty)
                        {
                            path = part;
                            path = path.Replace(ResourceStrings.pg(29000), ResourceStrings.pg(28938));
                            path += @"Modeling\";
                        }
                        else
                        {
                            path = "";
                        }
                    }
                }
            }
            catch (Exception)
            {
                path = "";
            }
            return path;
        }

        public string GetPathToTeklaBitmapsDirectory()
        {
            string path = "";

            try
            {
                path += @"\\fileserver.example\Public\Teklan_koulutus\RU-ALU_Ulkorakenteet_-_esitys\";
            }
            catch (Exception)
            {
                path = "";
            }
            return path;
        }

        /// <summary>
        /// The file is looked up under the current model folder; each line becomes one list entry.
        /// Any failure, such as no connection or a missing file, returns null rather than a partial
        /// list, and the finally block closes the reader even after an error.
        /// </summary>
        public List<string> LoadSettingsFromFile( string fileName)
        {
            System.IO.StreamReader reader = null;
            List<string> settingsFromFile = new List<string>(64);

            try
            {
                string line;

                ModelInfo modelInfo = Model.GetInfo();
                string pathToFileFromFile =modelInfo.ModelPath + ResourceStrings.pg(28979) + fileName;

                reader = new System.IO.StreamReader(pathToFileFromFile);

                while ((line = reader.ReadLine()) != null)
                {
                    settingsFromFile.Add(line);
                }
            }
            catch (Exception)
            {
                settingsFromFile = null;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            return settingsFromFile;
        }

        /// <summary>
        /// Shows an error message and returns false when no drawing is open or its type is
        /// unrecognised; multi, GA and cast unit drawings return true without a message.
        /// </summary>
        public bool IsOpenSupportedDrawingType()
        {
            switch (GetActiveDrawingType())
            {
                case SupportedDrawingTypes.NO_DRAWING:
                    {
                        // Invoke blocks until the delegate finishes on the form's thread, so this
                        // check can also be called from a worker thread.
                        m_MainForm.Invoke(m_MainForm.m_ShowMessageBoxDelegate, new object[] { ResourceStrings.pg(28964), MessageBoxButtons.OK, MessageBoxIcon.Error });
                        return false;
                    }
                case SupportedDrawingTypes.UNKNOWN_DRAWING:
                    {
                        m_MainForm.Invoke(m_MainForm.m_ShowMessageBoxDelegate, new object[] { ResourceStrings.pg(29137), MessageBoxButtons.OK, MessageBoxIcon.Error });
                        return false;
                    }
            }
            return true;
        }

        public TSManager.SupportedDrawingTypes GetActiveDrawingType()
        {

            // The type tests run in order cast unit, multi, then GA, and the first match wins; any
            // other open drawing class maps to UNKNOWN_DRAWING.
            SupportedDrawingTypes activeType = SupportedDrawingTypes.NO_DRAWING;
            Drawing drawing = m_DrawingHandler.GetActiveDrawing();
            
            if (drawing != null)
            {
                // Drawing is one of supported types
                if (drawing is CastUnitDrawing)
                {
                    activeType = SupportedDrawingTypes.CAST_UNIT_DRAWING;
                }
                else if (drawing is MultiDrawing)
                {
                    activeType = SupportedDrawingTypes.MULTI_DRAWING;
                }
                else if (drawing is GADrawing)
                {
                    activeType = SupportedDrawingTypes.GENERAL_ARRANGEMENT_DRAWING;
                }
                else
                {
                    // Unrecognized type
                    activeType = SupportedDrawingTypes.UNKNOWN_DRAWING;
                }
            }

            return activeType;
        }
        /// <summary>
        /// Return index of item which is longest. Drawing uses this information to draw rebar info text.
        /// </summary>
        /// <param name="rebarGeometryPoints"></param>
        /// <returns></returns>
        public int GetLongestRebarPartIndex(List<Point> rebarGeometryPoints)
        {
            // Segment i runs from point i to point i+1. For points (0,0,0), (3,0,0), (3,3,0),
            // (3,3,1) the lengths are 3, 3 and 1, giving index 1; lists with fewer than two points
            // return 0.
            int maxIndex = 0;
            double currMax = double.MinValue;
            for (int i = 0; i+1 < rebarGeometryPoints.Count; i++)
            {
                double length = Distance.PointToPoint(rebarGeometryPoints[i], rebarGeometryPoints[i + 1]);

                // Comparing with <= lets a later segment of equal length replace the earlier one,
                // which is why the example above yields 1 rather than 0.
                if (currMax.CompareTo(length) <= 0)
                {
                    currMax = length;
                    maxIndex = i;
                }
            }

            return maxIndex;
        }
        /// <summary>
        /// Return middle point of lonest rebar part. Drawing uses this information to draw rebar info text.
        /// </summary>
        /// <param name="rebarGeometryPoints"></param>
        /// <returns></returns>
        public Point GetMiddlePointOfLongestRebarPart(List<Point> rebarGeometryPoints)
        {
            // Needs at least two points, because the point after the longest segment's start is
            // read.
            Point point = new Point();
            int indexOfLongest = GetLongestRebarPartIndex(rebarGeometryPoints);
            // Averages the two end points per axis; for (3,0,0) and (3,3,0) the midpoint is
            // (3,1.5,0).
            point = new Point((rebarGeometryPoints[indexOfLongest].X + rebarGeometryPoints[indexOfLongest + 1].X) / 2,
                              (rebarGeometryPoints[indexOfLongest].Y + rebarGeometryPoints[indexOfLongest + 1].Y) / 2,
                              (rebarGeometryPoints[indexOfLongest].Z + rebarGeometryPoints[indexOfLongest + 1].Z) / 2);

            return point;
        }

        /// <summary>
        /// Rebuilds the list with the active drawing first, followed by the drawings selected in
        /// the drawing list.
        /// </summary>
        public void GetSelectedDrawings()
        {
            m_SelectedDrawings = new List<Drawing>();

            Drawing drawing = m_DrawingHandler.GetActiveDrawing();

            // The break makes this run at most once, so it only adds the active drawing when one
            // is open.
            while (drawing != null)
            {
                m_SelectedDrawings.Add(drawing);
                break;
            }

            Tekla.Structures.Drawing.DrawingEnumerator drawings = m_DrawingHandler.GetDrawingSelector().GetSelected();

            while (drawings.MoveNext())
            {
                // Drawing holds the enumerated item and drawing the active one; the comparison
                // below keeps the active drawing from being added a second time.
                Drawing Drawing = drawings.Current as Drawing;
                if (drawing != null)
                {
                    if (drawing.IsSameDatabaseObject(Drawing)) continue;
                }

                m_SelectedDrawings.Add(Drawing);
            }
        }

        /// <summary>
        /// Returns an empty list, after the message box, when the active drawing is missing or
        /// unsupported; otherwise it searches the whole sheet with a type filter and keeps only
        /// items that cast to T.
        /// </summary>
        public List<T> GetAllObjectsWithTypeFromActiveDrawing<T>() where T : class
        {
            List<T> result = new List<T>();
            bool activeDrawingOk = IsOpenSupportedDrawingType();

            if (activeDrawingOk)
            {
                Tekla.Structures.Drawing.DrawingObjectEnumerator drawingViews = m_DrawingHandler.GetActiveDrawing().GetSheet().GetAllObjects(typeof(T));

                while (drawingViews.MoveNext())
                {
                    T drawingObject = drawingViews.Current as T;

                    if (drawingObject != null)
                    {
                        result.Add(drawingObject);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// The out list is always assigned, even on failure; false means only that no supported
        /// drawing is open. The selection is not filtered by type, so the as-cast drops selected
        /// objects of other types.
        /// </summary>
        public bool GetAllSelectedObjectsWithTypeFromActiveDrawing<T>(out List<T> allSelectedObjects) where T : class
        {
            allSelectedObjects = new List<T>();
            bool activeDrawingOk = IsOpenSupportedDrawingType();

            if (activeDrawingOk)
            {
                Tekla.Structures.Drawing.DrawingObjectEnumerator drawingViews = m_DrawingHandler.GetDrawingObjectSelector().GetSelected();

                while (drawingViews.MoveNext())
                {
                    T drawingObject = drawingViews.Current as T;

                    if (drawingObject != null)
                    {
                        allSelectedObjects.Add(drawingObject);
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
        /// A null view gives an empty list instead of an error.
        /// </summary>
        public List<T> GetAllObjectsWithTypeFromView<T>( View view) where T : class
        {
            List<T> result = new List<T>();
            View selView = view;
            if (selView != null)
            {
                Tekla.Structures.Drawing.DrawingObjectEnumerator drawingViews = view.GetAllObjects(typeof(T));

                while (drawingViews.MoveNext())
                {
                    T drawingObject = drawingViews.Current as T;

                    if (drawingObject != null)
                    {
                        result.Add(drawingObject);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Clears the current drawing selection first so the given object ends up as the only
        /// selected object.
        /// </summary>
        public void SelectObjectInActiveDrawing(Tekla.Structures.Drawing.DrawingObject drawingObject)
        {
            Tekla.Structures.Drawing.UI.DrawingObjectSelector selector = m_DrawingHandler.GetDrawingObjectSelector();

            // The break makes this a single conditional call, not a loop.
            while (selector != null)
            {
                selector.UnselectAllObjects();
                break;
            }

            selector.SelectObject(drawingObject);
        }

    }
}
