/*
 * Turns model loads into drawing objects in the active drawing's views: a symbol or cross with
 * value text for point loads, a line with text along it for line loads, and a hatched polygon with
 * text for area and uniform loads. LoadsDrawingsInit must run first, then the caller sets the
 * public option fields and runs LoadDraw on a BackgroundWorker. For each view, CreateData sets the
 * work plane to the view, FindModelLoads collects loads in its restriction box, and DrawLoads
 * deletes objects tagged by an earlier run before drawing and committing new ones.
 * TemporaryChangeUDA and RestoreUDA rewrite and then restore standard.sbl around the drawing step.
 */
using Tekla.Structures.Drawing;
using T3D = Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using TeklaModel = Tekla.Structures.Model;
using TDrawing = Tekla.Structures.Drawing;
using TDialog = Tekla.Structures.Dialog;
using System.Collections.Generic;
using System.IO;
using System;
using System.ComponentModel;

namespace CS_Loads_On_Drawings_DR006
{
    /// <summary>
    /// Holds both the dialog options, as public fields the caller fills in, and the state of one
    /// run: the loads found for the current view, the running progress and whether standard.sbl was
    /// created or backed up.
    /// </summary>
    public class LoadsDrawings
    {
        #region [ FIELDS ]

        /// <summary>
        /// Half the width and half the height of the cross drawn for a point load when no symbol
        /// file is named; DrawSymbol multiplies both by the view scale, so at scale 20 each arm
        /// reaches 120 from the load point.
        /// </summary>
        private const double HALFSYMBOLHEIGHT = 6.0;
        private const double HALFSYMBOLSIZE = 6.0;
        /// <summary>
        /// Attribute file in the model folder that TemporaryChangeUDA overwrites and RestoreUDA
        /// puts back.
        /// </summary>
        private const string m_defaultAttributesFile = "standard.sbl";
        /// <summary>
        /// Backup name the existing standard.sbl is copied to before it is overwritten, and copied
        /// back from afterwards.
        /// </summary>
        private const string m_defaultAttributesFileBackup = "standard.sbl_csdr006backup";
        /// <summary>
        /// Index of the symbol inside the symbol file named by nameSymbolAttributes; used only when
        /// that name is not empty.
        /// </summary>
        public int numberSymbolAttributes;
        /// <summary>
        /// Index into m_SymbolColorComboboxColorNames, turned into a Tekla color by
        /// GetTeklaColourByComboboxIndex; it must lie between 0 and 13 or the array access throws.
        /// </summary>
        public int indexSymbolColor;
        /// <summary>
        /// Height given to library symbols; the fallback cross does not use it.
        /// </summary>
        public double symbolHeight;
        public string symbolSize;
        /// <summary>
        /// When true, LoadDraw works only on the views selected in the drawing; otherwise on every
        /// view of the sheet.
        /// </summary>
        public bool onlySelectingView;
        /// <summary>
        /// When true, each label gets " / group / " with the load group name appended.
        /// </summary>
        public bool addLoadGroupName;
        public Model model;
        public DrawingHandler drawHandler;
        /// <summary>
        /// Active drawing read once by LoadsDrawingsInit; null makes LoadDraw return 1, and
        /// CommitChanges is called on it after the deletes and after the draws.
        /// </summary>
        public Drawing currentDrawing;
        /// <summary>
        /// Loads of the view being processed, rebuilt by FindModelLoads for every view and then
        /// read by DrawLoads.
        /// </summary>
        private List<TeklaModel.Load> model_loads;
        /// <summary>
        /// Saved attribute file names for text, lines, polygons and symbols; an empty name makes
        /// the matching method fall back to its built-in settings.
        /// </summary>
        public string nameTextAttributes;
        public string nameLineAttributes;
        public string namePolygonAttributes;
        public string nameSymbolAttributes;
        /// <summary>
        /// Name of the user property written on every object this class inserts; its text comes
        /// from the resource table.
        /// </summary>
        private string userName = ResourceLoader.LookupString(37961);
        /// <summary>
        /// Value stored in that property; GetObjectsFromView deletes only objects whose property
        /// reads back as exactly this string.
        /// </summary>
        private string userValue = "true";
        /// <summary>
        /// Set by TemporaryChangeUDA when standard.sbl did not exist and had to be created, so
        /// RestoreUDA deletes it instead of restoring a backup.
        /// </summary>
        private bool fileCreated = false;
        /// <summary>
        /// Running progress shared by FindModelLoads, GetObjectsFromView and DrawLoads; each saves
        /// it as an offset before adding its own share.
        /// </summary>
        private int currentProgress = 0;
        /// <summary>
        /// Full scale of the progress sent to the worker; each phase maps its own item count onto
        /// this range.
        /// </summary>
        private int progressBarCeiling = 1000;

        /// <summary>
        /// Size of each color swatch in the color combobox items.
        /// </summary>
        public System.Drawing.Size COLOR_COMBOBOX_ITEM_SIZE = new System.Drawing.Size(47, 5);
        /// <summary>
        /// Swatch colors for the color combobox; entry i matches entry i of
        /// m_SymbolColorComboboxColorNames, and both arrays hold 14 entries.
        /// </summary>
        public System.Drawing.Color[] m_SymbolColorComboboxColors = new System.Drawing.Color[] {System.Drawing.Color.FromArgb(231, 231, 231), //INVISIBLE
                                                                  System.Drawing.Color.Black,                   //BLACK 
                                                                  System.Drawing.Color.Red,                     //RED
                                                                  System.Drawing.Color.FromArgb(0, 255, 0),     //LIGHT_GREEN
                                                                  System.Drawing.Color.FromArgb(0, 0, 255),     //BLUE
                                                                  System.Drawing.Color.FromArgb(0, 255, 255),   //CYAN 
                                                                  System.Drawing.Color.FromArgb(224, 224, 0),   //YELLOW
                                                                  System.Drawing.Color.FromArgb(255, 0, 255),   //MAGENTA
                                                                  System.Drawing.Color.FromArgb(128, 64, 64),   //BROWN
                                                                  System.Drawing.Color.FromArgb(0, 143, 0),     //GREEN 
                                                                  System.Drawing.Color.FromArgb(51, 51, 153),   //DARK BLUE
                                                                  System.Drawing.Color.FromArgb(0, 128, 128),   //TURQU
                                                                  System.Drawing.Color.FromArgb(255, 102, 0),   //ORANGE
                                                                  System.Drawing.Color.FromArgb(150, 150, 150)}; // GRAY
        /// <summary>
        /// These names are matched against DrawingColors member names by
        /// GetTeklaColourByComboboxIndex, so a name with no enum member of the same spelling falls
        /// back to Black.
        /// </summary>
        public string[] m_SymbolColorComboboxColorNames = new string[] {"Invisible", "Black", "Red", "Green", "Blue",
                                                                                              "Cyan", "Yellow", "Magenta", "Brown", "DarkGreen", "DarkBlue",
                                                                                              "DarkCyan", "Orange", "Gray"                                         };
        #endregion 

        #region [ PUBLIC METHODS ]

        /// <summary>
        /// повинен бути тільки один раз при відкритті діалога
        /// </summary>
        public LoadsDrawings() { }
        /// <summary>
        /// Binds the model and drawing handler and reads the active drawing once; it must run
        /// before LoadDraw, and with no drawing open it shows a prompt and leaves currentDrawing
        /// null.
        /// </summary>
        public void LoadsDrawingsInit(DrawingHandler drawHand, Model currentModel, TDialog.Localization Localization)
        {
            model = currentModel;
            drawHandler = drawHand;
            currentDrawing = drawHandler.GetActiveDrawing();
            if (currentDrawing == null)
                Tekla.Structures.Model.Operations.Operation.DisplayPrompt(Localization.GetText("NOACTIVEDRAWING"));
        }
        /// <summary>
        /// The run: draws the loads of every view of the active drawing, or only of the selected
        /// views when onlySelectingView is set. Answers 1 when no drawing is open, 2 when there is
        /// no view to draw in, 0 when done.
        /// </summary>
        public int LoadDraw(BackgroundWorker bw)
        {
            if (currentDrawing == null)
                return 1;
            List<View> views = new List<View>();
            DrawingObjectEnumerator viewEnum = onlySelectingView ? drawHandler.GetDrawingObjectSelector().GetSelected()
                                                                 : currentDrawing.GetSheet().GetAllViews();
            // A selection can hold any kind of drawing object, so only View items are kept.
            while (viewEnum.MoveNext())
                if (viewEnum.Current is View)
                    views.Add(viewEnum.Current as View);
            if (views.Count == 0)
                return 2;
            // Views are handled one after another; a cancel request is checked only between views,
            // so a view that has started is always finished.
            foreach (View view in views)
            {
                if (bw.CancellationPending)
                    break;
                CreateData(view, bw);
            }
            return 0;
        }
        /// <summary>
        /// Saves the model work plane and replaces it with one built from the view coordinate
        /// system, so load positions read during this view are relative to the view; the saved
        /// plane is set back at the end.
        /// </summary>
        private void CreateData(View view, System.ComponentModel.BackgroundWorker bw)
        {
            T3D.CoordinateSystem saveViewCoordinateSystem = view.ViewCoordinateSystem;
            WorkPlaneHandler p = model.GetWorkPlaneHandler();
            TransformationPlane saveWorkPlaneTable = p.GetCurrentTransformationPlane();
            TransformationPlane temporaryWorkPlane = new TransformationPlane(saveViewCoordinateSystem);
            p.SetCurrentTransformationPlane(temporaryWorkPlane);
            // вибирати об’єкти, які перетинають обмежувальну рамку:
            FindModelLoads(view, progressBarCeiling, bw);
            // Resets the bar after the search phase so the drawing phase starts from zero.
            bw.ReportProgress(0);
            view.Select();
            T3D.AABB restrictionBox = view.RestrictionBox;
            // Only a view that has loads touches standard.sbl and the drawing; the file is changed
            // before drawing and restored straight after it, so the property exists while the new
            // objects are tagged.
            if (model_loads != null && model_loads.Count > 0)
            {
                // When the file change fails, this view is left without drawing.
                if (!TemporaryChangeUDA())
                    return;
                DrawLoads(view, progressBarCeiling, bw);
                RestoreUDA();
            }
            // Marks the view as complete before the next one starts.
            bw.ReportProgress(progressBarCeiling);
            p.SetCurrentTransformationPlane(saveWorkPlaneTable);
        }
        /// <summary>
        /// Find the objects which hit the restriction box of the drawing view and add them to list
        /// </summary>
        /// <param name="view">The drawing view where the function will be on</param>
        private void FindModelLoads(View view, int ceiling, BackgroundWorker bw)
        {
            // A fresh list per view, so loads from a previous view are never drawn again.
            model_loads = new List<TeklaModel.Load>();
            bool ifselected = view.Select();
            // определить максимальную рамку:
            T3D.AABB aabb = view.RestrictionBox;
            // выбрать все воздействия в рамке ограничения:
            ModelObjectEnumerator moe = model.GetModelObjectSelector().GetObjectsByBoundingBox(aabb.MinPoint, aabb.MaxPoint);
            // With SelectInstances false the enumerator returns objects without reading all their
            // data; DrawLoads calls Select on each load before using its fields.
            moe.SelectInstances = false;
            // Progress continues from where the previous phase left it.
            int save_progress = currentProgress;
            int progressBarPart = moe.GetSize();                // max progress bar
            if (moe != null)
            {
                // Only the four load classes are kept; any other object in the box is skipped but
                // still advances the progress.
                for (int i = 0; moe.MoveNext(); i++)
                {
                    if (moe.Current is LoadPoint)
                        model_loads.Add((TeklaModel.Load)moe.Current as LoadPoint);
                    if (moe.Current is LoadLine)
                        model_loads.Add((TeklaModel.Load)moe.Current as LoadLine);
                    if (moe.Current is LoadArea)
                        model_loads.Add((TeklaModel.Load)moe.Current as LoadArea);
                    if (moe.Current is LoadUniform)
                        model_loads.Add((TeklaModel.Load)moe.Current as LoadUniform);
                    // прогрес бар, локально в цій підпрограмі
                    double localProgress = (((double)i) / (double)progressBarPart * ceiling);   // процент внесения
                    // For example, object 250 of 1000 with a ceiling of 1000 gives 250, added to
                    // the saved offset; the last object gives 999, not 1000.
                    int intProgress = (int)localProgress;                 // целое значение внесения
                    currentProgress = intProgress + save_progress;        // общая прогрес + сдвиг (локальный) + сдвиг(глобальный)
                    bw.ReportProgress(currentProgress);
                }
            }
        }
        /// <summary>
        /// create Tekla Drawing Objects of all un-created model's Loads
        /// </summary>
        /// <param name="view"></param>
        /// <param name="bw"></param>
        private void DrawLoads(View view, int ceiling, BackgroundWorker bw)
        {
            int save_progress = 0;
            currentProgress = 0;
            // увеличение размера рамки(масштаб)
            double horizontal = view.Attributes.Scale;
            double vertical = view.Attributes.Scale;
            // Deletes the objects an earlier run left in this view before anything new is made, so
            // running again replaces the markings instead of doubling them.
            GetObjectsFromView(view.GetAllObjects(), ceiling, bw);
            int loadPosition = currentProgress = 0;     // progress bar
            int progressBarPart = model_loads.Count;    // progress bar
                                                        // Set a user interface message execution mode for Draw methods
            DrawingHandler.MessageExecutionModeEnum currentStatus =
                                         DrawingHandler.SetMessageExecutionStatus(DrawingHandler.MessageExecutionModeEnum.BY_COMMIT);
            // Create all drawing objects used in the sample
            for (int i = 0; i < model_loads.Count; i++)
            {
                // Point loads keep their full position, Z included, and are labelled with the Z
                // component of the force and the group name.
                if (model_loads[i] is LoadPoint)
                {
                    ((TeklaModel.ModelObject)model_loads[i]).Select();
                    LoadPoint loadPoint = model_loads[i] as LoadPoint;
                    string mark = loadPoint.Identifier.ID.ToString();
                    T3D.Point newLoadPointPosition3 = new T3D.Point((model_loads[i] as LoadPoint).Position);
                    DrawSymbol(view, newLoadPointPosition3, (model_loads[i] as LoadPoint).P.Z, (model_loads[i] as LoadPoint).Group.GroupName);
                }
                if (model_loads[i] is LoadLine)
                {
                    ((TeklaModel.ModelObject)model_loads[i]).Select();
                    LoadLine loadLine = model_loads[i] as LoadLine;
                    T3D.Point point1 = new T3D.Point(loadLine.Position1);
                    // Both line ends are flattened to Z 0 before the line is drawn.
                    point1.Z = 0.0;
                    T3D.Point point2 = new T3D.Point(loadLine.Position2);
                    point2.Z = 0.0;
                    DrawLine(view, point1, point2, DrawingColors.Brown);
                    DrawLoadTextLine(view, model_loads[i]);
                }
                if (model_loads[i] is LoadArea)
                {
                    ((TeklaModel.ModelObject)model_loads[i]).Select();
                    LoadArea polygonLoad = model_loads[i] as LoadArea;
                    PointList polygonPoints = new PointList();
                    // The corners are rebuilt from X and Y only, so the polygon lies at Z 0.
                    T3D.Point pFirst = new T3D.Point(polygonLoad.Position1.X, polygonLoad.Position1.Y);
                    T3D.Point pSec = new T3D.Point(polygonLoad.Position2.X, polygonLoad.Position2.Y);
                    T3D.Point pThrd = new T3D.Point(polygonLoad.Position3.X, polygonLoad.Position3.Y);
                    // The fourth corner completes a parallelogram from three corners. For example,
                    // pFirst=(0,0), pSec=(4,0) and pThrd=(4,3) give pFourth=(0,3).
                    T3D.Point pFourth = pFirst + (pThrd - pSec);
                    polygonPoints.Add(pFirst);
                    polygonPoints.Add(pSec);
                    polygonPoints.Add(pThrd);
                    polygonPoints.Add(pFourth);
                    DrawPolygon(view, polygonPoints);
                    // The label shows only the Z component of P1.
                    DrawLoadText(view, polygonLoad.P1.Z, polygonPoints, polygonLoad.Group.GroupName);
                }
                if (model_loads[i] is LoadUniform)
                {
                    ((TeklaModel.ModelObject)model_loads[i]).Select();
                    LoadUniform polygonLoad = model_loads[i] as LoadUniform;
                    // Uniform loads give their outline directly; each vertex is copied with Z
                    // dropped.
                    System.Collections.ArrayList polygonPoints3 = polygonLoad.Polygon.Points;
                    PointList polygonPoints = new PointList();
                    foreach (T3D.Point p in polygonPoints3)
                    {
                        polygonPoints.Add(new T3D.Point(p.X, p.Y));
                    }
                    DrawPolygon(view, polygonPoints);
                    DrawLoadText(view, polygonLoad.P1.Z, polygonPoints, polygonLoad.Group.GroupName);
                }
                // progress bar
                double dividedProgress = (((double)i) / (double)progressBarPart * ceiling);         // процент внесения
                // Same scaling as in FindModelLoads, but save_progress is 0 here, so this phase
                // runs from 0 up to just under the ceiling.
                int intProgress = (int)dividedProgress;                                   // целое значение внесения
                currentProgress = intProgress + save_progress;                            // общая прогрес + сдвиг (локальный) + сдвиг(глобальный)
                bw.ReportProgress(currentProgress);
            }
            // Progress drops to 0, shows half while the mode is restored and the drawing
            // committed, then shows full.
            bw.ReportProgress(0);
            //Restores the value established before method execution
            DrawingHandler.SetMessageExecutionStatus(currentStatus);
            bw.ReportProgress(progressBarCeiling/2);
            save_progress = currentProgress;         // глобальный прогрес бар
            // Sends every insert made in BY_COMMIT mode to the drawing in one step.
            currentDrawing.CommitChanges();     
            currentProgress = save_progress;          // глобальный прогрес бар
            // 100% progress
            bw.ReportProgress(progressBarCeiling);
        }
        /// <summary>
        /// Set symbol on the Points of BeamPoint antenna
        /// </summary>
        /// <param name="view"></param>
        /// <param name="point"> must be Global ! </param>
        /// <param name="textZ"></param>
        /// <param name="text"></param>
        private void DrawSymbol(View view, T3D.Point point, double textZ, string text)
        {
            Symbol newSymbol = null;
            // With a symbol file named, a library symbol is placed at the point and the text is
            // anchored at the same point; with an empty name a cross of two lines is drawn
            // instead.
            if (nameSymbolAttributes != "")
            {
                SymbolInfo symbolInfo = new SymbolInfo(nameSymbolAttributes, numberSymbolAttributes);
                Symbol.SymbolAttributes symbolAttributes = new Symbol.SymbolAttributes();
                symbolAttributes.Height = symbolHeight;
                symbolAttributes.Color = GetTeklaColourByComboboxIndex(indexSymbolColor);
                symbolAttributes.PreferredPlacing = PreferredSymbolPlacingTypes.PointPlacingType();
                newSymbol = new Symbol(view, point, symbolInfo, symbolAttributes);
                // The text is inserted here, before the symbol itself is inserted below.
                DrawLoadValueText(view, point, textZ, text);
            }
            else
            {
                // At scale 20 both halves are 120, so the first line runs from (x-120, y+120) to
                // (x+120, y-120).
                double stepHalfSymbolHeight = HALFSYMBOLHEIGHT * view.Attributes.Scale;
                double stepHalfSymbolSize = HALFSYMBOLSIZE * view.Attributes.Scale;
                T3D.Point leftAngleSymbol = new T3D.Point(point.X - stepHalfSymbolSize, point.Y + stepHalfSymbolHeight);   //top left
                T3D.Point rightCrossPoint = new T3D.Point(point.X + stepHalfSymbolSize, point.Y - stepHalfSymbolHeight);   //bottom right
                DrawLine(view, leftAngleSymbol, rightCrossPoint, DrawingColors.DarkBlue);
                // other two lines
                leftAngleSymbol.X = point.X + stepHalfSymbolSize;   // from right to left
                rightCrossPoint.X = point.X - stepHalfSymbolSize;   // from left to right 
                DrawLine(view, leftAngleSymbol, rightCrossPoint, DrawingColors.DarkBlue);
                // set Text attributes
                DrawLoadValueText(view, leftAngleSymbol, textZ, text);
            }
            // Only an inserted library symbol is tagged here; the cross lines are tagged inside
            // DrawLine.
            if (newSymbol != null && newSymbol.Insert())
                // user attibute for symbols
                newSymbol.SetUserProperty(userName, userValue);
        }
        /// <summary>
        /// draw a line
        /// </summary>
        /// <param name="view"></param>
        /// <param name="point1"></param>
        /// <param name="point2"></param>
        /// <param name="color"></param>
        private void DrawLine(View view, T3D.Point point1, T3D.Point point2, DrawingColors color)
        {
            Line newLine = new Line(view, point1, point2);
            // set Line attributes
            if (nameLineAttributes != "")
            {
                newLine.Attributes.LoadAttributes(nameLineAttributes);
            }
            else
            {
                newLine.Attributes.Line.Color = color;
                newLine.Attributes.Line.Type = LineTypes.SolidLine;
                // see available arrow Positions and and sizes here:
                // https://support.tekla.com/doc/tekla-structures/2020/tseform_line_object_attributes_arrowheadposition
                newLine.Attributes.Arrowhead.ArrowPosition = ArrowheadPositions.None;
                newLine.Attributes.Arrowhead.Height = 2.0;
                newLine.Attributes.Arrowhead.Width = 3.0;
            }
            // The property is set only on a line that was actually inserted.
            if (newLine.Insert())
                // user attibute for symbols
                newLine.SetUserProperty(userName, userValue);
        }
        /// <summary>
        /// Make a polygon from PointList
        /// </summary>
        /// <param name="view">view for polygon</param>
        /// <param name="points">list of points</param>
        private void DrawPolygon(View view, PointList points)
        {
            TDrawing.Polygon newPolygonObject = new TDrawing.Polygon(view, points);
            // set Polygon attributes
            if (namePolygonAttributes != null)
            {
                newPolygonObject.Attributes.LoadAttributes(namePolygonAttributes);
            }
            else
            {
                newPolygonObject.Attributes.Line.Color = DrawingColors.Gray;
                newPolygonObject.Attributes.Line.Type = LineTypes.SolidLine;
                newPolygonObject.Attributes.Hatch.Angle = 0.0;
                newPolygonObject.Attributes.Hatch.Name = "Gravel";
                newPolygonObject.Attributes.Hatch.Color = DrawingColors.Magenta;
                newPolygonObject.Attributes.Hatch.ScaleX = 1.0;
                newPolygonObject.Attributes.Hatch.ScaleY = 1.0;
            }
            // The polygon is tagged only after a successful insert.
            if (newPolygonObject.Insert())
                // user attibute for symbols
                newPolygonObject.SetUserProperty(userName, userValue);
        }
        /// <summary>
        /// Make Text on drawing
        /// </summary>
        /// <param name="view"></param>
        /// <param name="point"></param>
        /// <param name="loadValue"></param>
        /// <param name="loadGroup"></param>
        private void DrawLoadValueText(View view, T3D.Point point, double loadValue, string loadGroup)
        {
            // The whole label depends on the Compare.NE test of the value in thousands against
            // -999; when it fails nothing is drawn.
            if (pelnovel.Compare.NE(loadValue / 1000.0, -999.0))
            {
                // The label is the absolute force divided by 1000 with "kPa", so -5000 gives
                // "5kPa", with " / group / " added when addLoadGroupName is set.
                Text.TextAttributes textAttributes = new Text.TextAttributes();
                textAttributes = characters_For_Text();
                // number files text
                string text = Math.Abs(loadValue) / 1000.0 + "kPa";
                // Add Group name
                if (addLoadGroupName)
                    text += " / " + loadGroup + " / ";
                // точка внесения
                T3D.Point textLocation = new T3D.Point(point);
                // Shifts the text right by font height plus character count, scaled; with height
                // 3, "5kPa" and scale 20 that is (3+4)*20 = 140.
                textLocation.X += (textAttributes.Font.Height + text.Length) * view.Attributes.Scale;
                // екземпляр тексту
                Text newText = new Text(view, textLocation, text, textAttributes);
                if (newText.Insert())
                    // user attibute for symbols
                    newText.SetUserProperty(userName, userValue);
            }
        }
        /// <summary>
        /// Labels a line load near its midpoint, offset to one side and placed along the line.
        /// </summary>
        private void DrawLoadTextLine(View view, TeklaModel.Load loadLine)
        {
            LoadLine ll = loadLine as LoadLine;
            // задати позицію хв (точку внесення кінцеву)
            T3D.Point textLocation = new T3D.Point(ll.Position1);
            T3D.Point textLocation2 = new T3D.Point(ll.Position2);
            // Either branch yields the midpoint: x1=10, x2=4 gives 10-3=7, and x1=4, x2=10 also
            // gives 10-3=7; Y is handled the same way.
            bool firstIsGreater = pelnovel.Compare.GT(textLocation.X, textLocation2.X);
            if (firstIsGreater)
                textLocation.X = textLocation.X - Math.Abs((textLocation.X - textLocation2.X)) / 2;
            else
                textLocation.X = textLocation2.X - Math.Abs((textLocation.X - textLocation2.X)) / 2;
            if (pelnovel.Compare.GT(textLocation.Y, textLocation2.Y))
                textLocation.Y = textLocation.Y - Math.Abs((textLocation.Y - textLocation2.Y)) / 2;
            else
                textLocation.Y = textLocation2.Y - Math.Abs((textLocation.Y - textLocation2.Y)) / 2;

            Text.TextAttributes textAttributes = new Text.TextAttributes();
            textAttributes = characters_For_Text();

            // повернути текст уздовж лінії
            T3D.Vector tmpVec = new T3D.Vector(ll.Position1 - ll.Position2);
            // The direction is flattened, then turned a quarter turn clockwise in plan: for a line
            // from (0,0) to (10,0), P1-P2 is (-10,0) and the normal is (0,10), normalized to
            // (0,1).
            tmpVec.Z = 0;
            T3D.Vector tmpVec2 = new T3D.Vector(tmpVec.Y, -tmpVec.X, 0);
            tmpVec2.Normalize();
            textAttributes.PreferredPlacing = PreferredTextPlacingTypes.AlongLinePlacingType();
            AlongLinePlacing alp = new AlongLinePlacing(ll.Position1, ll.Position2);
            // Moves the label one scaled font height along that normal, so it sits beside the line
            // rather than on it.
            textLocation += tmpVec2 * (textAttributes.Font.Height * view.Attributes.Scale);

            // number files text
            string text = Math.Abs(ll.P1.Z) / 1000.0 + "kPa";
            // For these two load forms both end values are shown, so P1.Z -2000 and P2.Z -4000
            // give "2kPa->4kPa".
            if (ll.LoadForm == LoadLine.LoadFormLineEnum.LOAD_FORM_LINE_2 || ll.LoadForm == LoadLine.LoadFormLineEnum.LOAD_FORM_LINE_4)
                text = text + "->" + Math.Abs(ll.P2.Z) / 1000.0 + "kPa";
            // Add Group name
            if (addLoadGroupName)
                text += " / " + loadLine.Group.GroupName + " / ";

            // The along-line placing uses the original end points, Z included, while the location
            // uses the flattened offset.
            Text mySecondText = new Text(view, textLocation, text, alp, textAttributes);
            if (mySecondText.Insert())
               // user attibute for symbols
               mySecondText.SetUserProperty(userName, userValue);

        }
        /// <summary>
        /// Labels a polygon load along the edge chosen by ingoringTheSmallestPoint, starting from
        /// that edge's first point.
        /// </summary>
        private void DrawLoadText(View view, double textZ, PointList points, string loadGroup)
        {
            // select the longest side
            PointList curentPointList = ingoringTheSmallestPoint(points);
            T3D.Point textLocation = new T3D.Point(curentPointList[0]);
            Text.TextAttributes textAttributes = new Text.TextAttributes();
            textAttributes = characters_For_Text();
            // number files text
            string text = Math.Abs(textZ) / 1000.0 + "kPa";
            // Add Group name
            if (addLoadGroupName)
                text += " / " + loadGroup + " / ";

            // tmpVec points from the second edge point to the first, flattened; tmpVec2 is its
            // clockwise normal of length 1, and tmpVec is then scaled to length 2.
            T3D.Vector tmpVec = new T3D.Vector(textLocation - curentPointList[1]); tmpVec.Z = 0;
            T3D.Vector tmpVec2 = new T3D.Vector(tmpVec.Y, -tmpVec.X, 0);
            tmpVec2.Normalize();
            tmpVec.Normalize(2);
            textAttributes.PreferredPlacing = PreferredTextPlacingTypes.AlongLinePlacingType();
            AlongLinePlacing alp = new AlongLinePlacing(curentPointList[0], curentPointList[1]);
            // With font height 3, text "5kPa" and scale 10 the half step is (3+4)/2*10 = 35 and
            // the full step 3*2*10 = 60; X moves by the half step and Y by the full step, back
            // along the edge and out along the normal.
            double stepSymbolHalfHeight = (textAttributes.Font.Height + text.Length) / 2 * view.Attributes.Scale;
            double stepSymbolHeight = textAttributes.Font.Height * 2 * view.Attributes.Scale;
            textLocation.X += (tmpVec.X) * (-stepSymbolHalfHeight) + tmpVec2.X * (stepSymbolHalfHeight);
            textLocation.Y += (tmpVec.Y) * (-stepSymbolHeight) + tmpVec2.Y * (stepSymbolHeight);
            Text mySecondText = new Text(view, textLocation, text, alp, textAttributes);
            // The text is tagged only after a successful insert.
            if (mySecondText.Insert())
                // user attibute for symbols
                mySecondText.SetUserProperty(userName, userValue);
        }
        /// <summary>
        /// Make character attributes to text of symbol
        /// </summary>
        /// <returns></returns>
        private Text.TextAttributes characters_For_Text()
        {
            Text.TextAttributes txtA = new Text.TextAttributes();
            // A non-empty name loads that text attribute file and returns at once; otherwise brown
            // Arial text of height 3.0 with fixed point placing and no frame is built.
            if (nameTextAttributes != "")
            {
                txtA.LoadAttributes(nameTextAttributes);
                return txtA;
            }
            // character attributes to text
            txtA = new Text.TextAttributes();
            // set the position of text
            txtA.PreferredPlacing = PreferredTextPlacingTypes.PointPlacingType();
            txtA.PlacingAttributes.IsFixed = true;
            txtA.PlacingAttributes.PlacingDistance.MinimalDistance = 5;
            txtA.PlacingAttributes.PlacingDistance.SearchMargin = 1;
            txtA.Font.Color = DrawingColors.Brown;
            txtA.Font.Name = "Arial";
            txtA.Font.Height = 3.0;
            txtA.Frame.Type = FrameTypes.None;
            return txtA;
        }
        /// <summary>
        /// ignoring the smallest side of polygon points for drawing text
        /// </summary>
        /// <param name="pL"></param>
        /// <returns></returns>
        private PointList ingoringTheSmallestPoint(PointList pL)
        {
            // Picks a start vertex by distance from the origin of the current work plane, which is
            // the view system set in CreateData; a later vertex takes over when the Compare.GT
            // test of the kept distance against its own passes. pL must hold at least one point.
            T3D.Point startPoint = pL[0];
            T3D.Point originOfTheCoordinates = new T3D.Point(0, 0, 0);  // start point for find shortly distance
            double distance = T3D.Distance.PointToPoint(startPoint, originOfTheCoordinates);     // find distance 
            int startIndex = 0;
            for (int i = 1; i < pL.Count; i++)                          // by points in PointList
            {
                double tmp = T3D.Distance.PointToPoint(pL[i], originOfTheCoordinates);
                if (pelnovel.Compare.GT(distance, tmp))               // if smaller that distance
                {
                    startPoint = pL[i];
                    distance = tmp;
                    startIndex = i;
                }
                     
            }
            // The result holds two points: the start vertex and one of its two neighbours.
            PointList newPL = new PointList();                          // select point that located anticlockwise
            newPL.Add(startPoint);
            // The neighbours wrap around the list ends: with four points and start index 0, rho3
            // is 3 and rho4 is 1; with start index 3, rho3 is 2 and rho4 is 0.
            int rho3 = startIndex == 0 ? pL.Count - 1 : startIndex - 1;
            int rho4 = startIndex == pL.Count - 1 ? 0 : startIndex + 1;
          
            // The neighbour is chosen by the Compare tests on the two Y values, and by the X
            // values when the EQ test on Y passes.
            if (pelnovel.Compare.LT(pL[rho3].Y, pL[rho4].Y)) newPL.Add(pL[rho3]);
            else if (pelnovel.Compare.EQ(pL[rho3].Y, pL[rho4].Y))
            {
                if (pelnovel.Compare.GT(pL[rho3].X, pL[rho4].X)) newPL.Add(pL[rho3]);
                else newPL.Add(pL[rho4]);
            }
            else 
                newPL.Add(pL[rho4]);    
            return newPL;
        }
        /// <summary>
        /// Take view objects 
        /// </summary>
        /// <param name="drawObjEnum"></param>
        /// <param name="ceiling"></param>
        private void GetObjectsFromView(DrawingObjectEnumerator drawObjEnum, int ceiling, BackgroundWorker bw)
        {
            // str is reset for each object, so an object that has no property does not keep the
            // value read from the one before it.
            string str = "";
            List<DrawingObject> drawingObjectsList = new List<DrawingObject>();
            // progress bar_Param
            int save_progress = currentProgress;
            // The total count scales this phase's progress the same way as in FindModelLoads.
            int progressBarPart = drawObjEnum.GetSize();
            int counter = 0;
            // take drawing objects
            drawObjEnum.SelectInstances = false;
            // Each of the four object kinds is kept only when its userName property reads back as
            // userValue, so objects not made by this class remain.
            while (drawObjEnum.MoveNext())
            {
                str = "";
                if (drawObjEnum.Current is Line)
                {
                    Line line = drawObjEnum.Current as Line;
                    line.GetUserProperty(userName, ref str);
                    if (userValue.Equals(str))
                        drawingObjectsList.Add(line);
                }
                if (drawObjEnum.Current is TDrawing.Polygon)
                {
                    TDrawing.Polygon polygon = drawObjEnum.Current as TDrawing.Polygon;
                    polygon.GetUserProperty(userName, ref str);
                    if (userValue.Equals(str))
                        drawingObjectsList.Add(polygon);
                }
                if (drawObjEnum.Current is Text)
                {
                    Text text = drawObjEnum.Current as Text;
                    text.GetUserProperty(userName, ref str);
                    if (userValue.Equals(str))
                        drawingObjectsList.Add(text);
                }
                if (drawObjEnum.Current is Symbol)
                {
                    Symbol symbol = drawObjEnum.Current as Symbol;
                    symbol.GetUserProperty(userName, ref str);
                    if (userValue.Equals(str))
                        drawingObjectsList.Add(symbol);
                }
                // прогрес бар
                double dividedProgress = (((double)counter) / (double)progressBarPart * ceiling);         // процент внесения
                int intProgress = (int)dividedProgress;                                   // целое значение внесения
                currentProgress = intProgress + save_progress;                            // общая прогрес + сдвиг (локальный) + сдвиг(глобальный)
                bw.ReportProgress(currentProgress);
                counter++;
            }
            // Deletion runs in BY_COMMIT mode and is committed once after the loop, with progress
            // restarting at 0 for this phase.
            if (drawingObjectsList != null)
            {
                // Set a user interface message ex.Current mode
                DrawingHandler.MessageExecutionModeEnum currentStatus =
                    DrawingHandler.SetMessageExecutionStatus(DrawingHandler.MessageExecutionModeEnum.BY_COMMIT);
                counter = 0;
                currentProgress = 0;
                progressBarPart = drawingObjectsList.Count;
                save_progress = currentProgress;
                foreach (DrawingObject drawObj in drawingObjectsList)
                {
                    drawObj.Delete();
                    // прогрес бар
                    double dividedProgress = (((double)counter) / (double)progressBarPart * ceiling);         // процент внесения
                    int intProgress = (int)dividedProgress;                                   // целое значение внесения
                    currentProgress = intProgress + save_progress;                            // общая прогрес + сдвиг (локальный) + сдвиг(глобальный)
                    bw.ReportProgress(currentProgress);
                    counter++;
                }
                // The list is dropped once its objects have been deleted.
                drawingObjectsList = null;
                //Restores the value established before method execution
                DrawingHandler.SetMessageExecutionStatus(currentStatus);
                currentDrawing.CommitChanges();
            }
        }
        /// <summary>
        /// Convert index of combobox to Tekla Enum (DrawingColor)
        /// </summary>
        /// <param name="colourComboboxSelectedIndex"> index of Combobox </param>
        /// <returns></returns>
        public Tekla.Structures.Drawing.DrawingColors GetTeklaColourByComboboxIndex(int colourComboboxSelectedIndex)
        {
            // Black is returned whenever the chosen name has no matching enum member.
            DrawingColors curentColor = DrawingColors.Black;
            var enumArray = Enum.GetValues(typeof(DrawingColors));          // take array of DrawingColors enum in Tekla
            var enumNames = Enum.GetNames(typeof(DrawingColors));           // take array of DrawingColors name in Tekla  
            // Example: index 2 gives "Red", whose position in the enum name list picks the enum
            // value at the same position, since GetNames and GetValues list members in the same
            // order.
            int placeOfAtribute = Array.FindIndex(enumNames, c => c.Equals(m_SymbolColorComboboxColorNames[colourComboboxSelectedIndex]));   // Find the index position of the color name in your array.
            if (placeOfAtribute >= 0 && Enum.IsDefined(typeof(DrawingColors), enumArray.GetValue(placeOfAtribute)))                            // if the isn't wrong we can find match in Tekla Enum DrawingColors
            {
                curentColor = (DrawingColors)enumArray.GetValue(placeOfAtribute);
            }
            return curentColor;
        }
        /// <summary>
        /// Copy attributes from user`s standard.sbli
        /// </summary>
        private bool TemporaryChangeUDA()
        {
            StreamWriter sw = null;
            // Path is the model folder from GetPathToModelAttributesDirectory, ending in a
            // backslash.
            string path = GetPathToModelAttributesDirectory();
            try
            {
                {
                    FileInfo standardFile = new FileInfo(path + m_defaultAttributesFile);
                    // if tmpUdas is exist - create copy of "standard.sbl and delete current "standard.sbli"
                    if (standardFile.Exists)
                    {
                        // An existing file is copied to the backup name, overwriting any older
                        // backup, and then overwritten with three lines that declare the property
                        // named userName.
                        standardFile.CopyTo(path + m_defaultAttributesFileBackup, true);
                        sw = standardFile.CreateText();
                        sw.WriteLine("standard property");
                        sw.WriteLine("1  " + userName + ":XS_INTEGER:1004:WORD:0:30 -1" );
                        sw.WriteLine("<> <> <>");
                        fileCreated = false;
                    }
                    else // create temporary standard.sbli
                    {
                        // With no file present the same three lines go into a new file, and
                        // fileCreated records that it must be deleted later.
                        sw = standardFile.CreateText();
                        sw.WriteLine("standard property");
                        sw.WriteLine("1  " + userName + ":XS_INTEGER:1004:WORD:0:30 -1" );
                        sw.WriteLine("<> <> <>");
                        fileCreated = true;
                    } 
                }
            }
            catch
            {
                // Any failure reports false, which makes CreateData skip drawing for the view.
                return false;
            }
            finally
            {
                // The writer is flushed and closed on both paths, including after an exception
                // once it has been opened.
                if (sw != null)
                {
                    sw.Flush();
                    sw.Close();
                }
            }
            return true;
        }
        /// <summary>
        /// Return backup
        /// </summary>
        private void RestoreUDA()
        {
            // Reverses TemporaryChangeUDA using fileCreated from that call: a created file is
            // deleted, otherwise the backup is copied back over standard.sbl and removed; any
            // exception is swallowed.
            string path = GetPathToModelAttributesDirectory();
            try
            {
                // remove temporary "standard.sbl"
                if (fileCreated)
                  File.Delete(path + m_defaultAttributesFile);  
                else
                 if (!fileCreated)
                {
                    FileInfo file = new FileInfo(path + m_defaultAttributesFileBackup);
                    if (file.Exists)
                    {
                        file.CopyTo(path + m_defaultAttributesFile, true);
                        file.Delete();
                    }
                }
            }
            catch (Exception)
            { }
        }
        public string GetPathToModelAttributesDirectory()
        {
            string pathToUDAs = "";
            try
            {
                // Returns the model folder with a trailing backslash, or an empty string if the
                // model info cannot be read, in which case the file names are used without a
                // folder.
                ModelInfo modelInfo = model.GetInfo();

                pathToUDAs = modelInfo.ModelPath + @"\";
            }
            catch (Exception)
            {
                pathToUDAs = "";
            }
            return pathToUDAs;
        }
        /// <summary>
        /// CREATE TESTING MODEL
        /// </summary>
        private void CreateModel()
        {
            // modeling #########################################
            Tekla.Structures.Geometry3d.CoordinateSystem cs = new Tekla.Structures.Geometry3d.CoordinateSystem();

            Tekla.Structures.Geometry3d.Vector z = cs.AxisX.Cross(cs.AxisY);

            cs.AxisX.Normalize(4000.0);
            cs.AxisY.Normalize(2000.0);
            z.Normalize(1200.0);

            // Create the model object
            Model myModel = new Model();
            Tekla.Structures.Geometry3d.Point myPoint1 = new Tekla.Structures.Geometry3d.Point(cs.Origin + cs.AxisX);             //workplane X ax
            Tekla.Structures.Geometry3d.Point myPoint2 = new Tekla.Structures.Geometry3d.Point(cs.Origin + cs.AxisY);             //workplane Y ax
            Tekla.Structures.Geometry3d.Point myPoint3 = new Tekla.Structures.Geometry3d.Point(cs.Origin + z);                    //workplane Z ax

            Tekla.Structures.Model.Beam beam1 = new Tekla.Structures.Model.Beam(cs.Origin, myPoint1);
            beam1.Profile.ProfileString = "HP200*100*8*5";
            beam1.Material.MaterialString = "B";
            beam1.Class = "1";
            beam1.SetUserProperty("PDMS_position_line", 1);
            beam1.Insert();
            Tekla.Structures.Model.Beam beam2 = new Tekla.Structures.Model.Beam(cs.Origin, myPoint2);
            beam2.Profile.ProfileString = "HP200*100*8*5";
            beam2.Material.MaterialString = "B";
            beam2.Class = "12";
            beam2.SetUserProperty("PDMS_position_line", 1);
            beam2.Insert();
            Tekla.Structures.Model.Beam beam3 = new Tekla.Structures.Model.Beam(cs.Origin, myPoint3);
            beam3.Profile.ProfileString = "HP200*100*8*5";
            beam3.Material.MaterialString = "B";
            beam3.Class = "7";
            beam3.SetUserProperty("PDMS_position_line", 1);
            beam3.Insert();
            myModel.CommitChanges();
        }
        #endregion 
    }
}
