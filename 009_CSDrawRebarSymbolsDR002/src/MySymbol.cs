/*
 * Places symbols, and optionally the bent legs of rebars folded flat ("real shape" lines), for
 * reinforcement shown in drawing views of the selected parts. SymbolMain checks the user settings,
 * then SymbolTool writes a temporary standard.sbl file and, for each selected part, makes the
 * view's display coordinate system the model work plane before calling
 * AddSymbolsAndModifyDrawingObjects. That method sorts the part's reinforcement into single,
 * group, mesh and strand lists, each entry tagged with a settings index taken from the rebar class
 * or from the Z layer the rebar lies in. Each list then goes to a per-type handler that loads
 * drawing attributes, adds a symbol beside the longest segment and, for singles and groups, draws
 * the folded legs. The eight-slot setting arrays are shared through that settings index. A finally
 * block restores the work plane and standard.sbl whatever happens.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using TSD = Tekla.Structures.Drawing;
using TSG = Tekla.Structures.Geometry3d;
using TSM = Tekla.Structures.Model;

namespace CS_Draw_Rebar_Symbols_DR002
{
    /// <summary>
    /// Builds on MyBaseObject, whose members (TSManager, MacroBuilder, RebarClasses,
    /// WorkPlaneHandler, ApplyToObjects and the CurrentView... lists) serve here as shared state;
    /// the per-view lists are cleared and refilled for every part processed.
    /// </summary>
    public class MySymbol : MyBaseObject
    {
        public const double MINIMUM_SYMBOL_HEIGHT = 1.0;
        /// <summary>
        /// The constructor gives this height to all eight slots.
        /// AddSymbolUsingPointAndRotationInformation passes it on as the symbol height, and
        /// GetStartPointForPointSymbol multiplies half of it by the view scale to set the symbol's
        /// distance from the bar.
        /// </summary>
        public const double DEFAULT_SYMBOL_HEIGHT = 8.0;

        /// <summary>
        /// Records what CreateAttributeFile did to standard.sbl so that
        /// RestoreStandardSBLIfNecessary can undo it: DO_NOTHING when no file was written,
        /// REMOVE_ONLY when the file was newly created, REMOVE_AND_RENAME when an existing file was
        /// backed up and then overwritten.
        /// </summary>
        public enum AttributeFileActions
        {
            DO_NOTHING, REMOVE_ONLY, REMOVE_AND_RENAME,
        }
        /// <summary>
        /// Chooses the outputs. Symbols are added only for OnlySymbols_NoRealShape and
        /// Symbols_RealShape (checked in AddSymbolForRebar). Rotated real-shape lines are drawn
        /// only for NoSymbols_OnlyRealShape and Symbols_RealShape (checked in AddRotatedModelView).
        /// With NoSymbols_NoRealShape the handlers still load the attribute files into the drawing
        /// objects, then stop.
        /// </summary>
        public enum SymbolCreateOptionsEnum
        {
            NoSymbols_NoRealShape,
            OnlySymbols_NoRealShape,
            NoSymbols_OnlyRealShape,
            Symbols_RealShape,
        }
        /// <summary>
        /// Selects how a reinforcement gets its settings index. Class looks up its class in
        /// RebarClasses. Layer uses the slot of the Z band from GetLayerData that holds its longest
        /// segment.
        /// </summary>
        public enum SymbolDependsOnEnum
        {
            Class, Layer,
        }
        /// <summary>
        /// The first word picks how far along the longest segment the symbol sits: RIGHT scales the
        /// direction vector by 0.75, CENTRE by 0.5 and LEFT by 0.25. The second word picks the
        /// side: TOP and BOTTOM offset the symbol perpendicular to the segment, and MIDDLE matches
        /// neither perpendicular case.
        /// </summary>
        public enum SymbolPositionOptions
        {
            SYM_POS_RIGHT_TOP = 0,
            SYM_POS_RIGHT_MIDDLE,
            SYM_POS_RIGHT_BOTTOM,
            SYM_POS_CENTRE_TOP,
            SYM_POS_CENTRE_MIDDLE,
            SYM_POS_CENTRE_BOTTOM,
            SYM_POS_LEFT_TOP,
            SYM_POS_LEFT_MIDDLE,
            SYM_POS_LEFT_BOTTOM,
        }
        /// <summary>
        /// Picks the angle family in GetRotationAngleForPointSymbol and the sign of the ±90 degree
        /// fold in GetStandardRotationAngle.
        /// </summary>
        public enum SymbolDirectionOptions
        {
            SYM_DIR_UP_RIGHT,
            SYM_DIR_UP_LEFT,
            SYM_DIR_DOWN_LEFT,
            SYM_DIR_DOWN_RIGHT,
        }
        /// <summary>
        /// One Z band of the primary part. LayerSettingsIndex is the RebarLayers slot that produced
        /// the band, and in Layer mode it becomes the rebar's settings index.
        /// </summary>
        public struct LayerData
        {
            public double LayerMaxZ;
            public double LayerMinZ;
            public int LayerSettingsIndex;
        }

        #region Constants
        /// <summary>
        /// standard.sbl is overwritten during a run; the backup name holds the existing file so
        /// that it can be copied back afterwards.
        /// </summary>
        private const string STANDARD_SBL_FILE_NAME = "standard.sbl";
        private const string STANDARD_SBL_BACKUP_FILE_NAME = "standard.sbl_csdr002backup";
        #endregion

        #region Variables
        /// <summary>
        /// Eight layer thicknesses. Slots 0-3 are stacked downward from the part's top and slots
        /// 4-7 upward from its bottom. Values below 0.0001 mean the slot is not used.
        /// </summary>
        private double[] layerSettings;
        /// <summary>
        /// Slots 0-7 of this array and of the arrays that follow are addressed by a rebar's
        /// settings index. One index therefore picks symbol file, symbol number, colour, height,
        /// position, direction, extra rotation and attribute files together.
        /// </summary>
        private string[] symbolFiles;
        private int[] symbolIndexes;
        private TSD.DrawingColors[] symbolColors;
        private double[] symbolHeights;
        private SymbolPositionOptions[] symbolPositions;
        private SymbolDirectionOptions[] symbolDirections;
        private double[] symbolRotations;
        /// <summary>
        /// Attribute file names per settings index. A null or empty entry leaves the drawing
        /// object's own attributes in place. Rebar files are applied to singles, groups and
        /// strands, and mesh files to meshes.
        /// </summary>
        private string[] rebarsAttributeFiles;
        private string[] meshesAttributeFiles;
        private SymbolDependsOnEnum symbolDependsOn;
        private SymbolCreateOptionsEnum symbolCreateOptions;
        private bool deleteSymbols;
        private bool deleteDimensionLines;
        private bool deleteGeometryLines;
        private MyDimensionLine myDimensionLine;
        /// <summary>
        /// Written by CreateAttributeFile and read by RestoreStandardSBLIfNecessary, so the two
        /// must run in that order around the drawing changes.
        /// </summary>
        private AttributeFileActions symbolAttributeFileActions;
        #endregion

        #region Internal properties
        /// <summary>
        /// These getters hand out the arrays themselves, not copies, so callers fill the settings
        /// by writing entries; every array keeps the length of eight set in the constructor.
        /// </summary>
        public double[] RebarLayers
        {
            get { return layerSettings; }
        }
        public string[] SymbolFiles
        {
            get { return symbolFiles; }
        }
        public int[] SymbolIndexes
        {
            get { return symbolIndexes; }
        }
        public TSD.DrawingColors[] SymbolColors
        {
            get { return symbolColors; }
        }
        public double[] SymbolHeights
        {
            get { return symbolHeights; }
        }
        public SymbolPositionOptions[] SymbolPositions
        {
            get { return symbolPositions; }
        }
        public SymbolDirectionOptions[] SymbolDirections
        {
            get { return symbolDirections; }
        }
        public double[] SymbolRotations
        {
            get { return symbolRotations; }
        }
        public string[] RebarsAttributeFiles
        {
            get { return rebarsAttributeFiles; }
        }
        public string[] MeshesAttributeFiles
        {
            get { return meshesAttributeFiles; }
        }
        public SymbolDependsOnEnum SymbolDependsOn
        {
            get { return symbolDependsOn; }
            set { symbolDependsOn = value; }
        }
        public SymbolCreateOptionsEnum SymbolCreateOptions
        {
            get { return symbolCreateOptions; }
            set { symbolCreateOptions = value; }
        }
        public bool DeleteSymbols
        {
            get { return deleteSymbols; }
            set { deleteSymbols = value; }
        }
        public bool DeleteDimensionLines
        {
            get { return deleteDimensionLines; }
            set { deleteDimensionLines = value; }
        }
        public bool DeleteGeometryLines
        {
            get { return deleteGeometryLines; }
            set { deleteGeometryLines = value; }
        }
        public MyDimensionLine MyDimensionLine
        {
            get { return myDimensionLine; }
            set { myDimensionLine = value; }
        }
        public AttributeFileActions SymbolAttributeFileActions
        {
            get { return symbolAttributeFileActions; }
            set { symbolAttributeFileActions = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Every per-slot array gets eight entries, so settings indexes 0-7 are valid. Layer
        /// thicknesses start at zero, which gives Layer mode no layers until they are set, and
        /// heights start at DEFAULT_SYMBOL_HEIGHT. MyDimensionLine shares this object's TSManager
        /// and MacroBuilder.
        /// </summary>
        public MySymbol(MainForm mainForm, TSManager tsManager) : base(mainForm, tsManager)
        {
            this.layerSettings = new double[8];
            this.symbolFiles = new string[8];
            this.symbolIndexes = new int[8];
            this.symbolColors = new TSD.DrawingColors[8];
            this.symbolHeights = new double[8];
            for (int i = 0; i < this.symbolHeights.Length; i++)
            {
                this.symbolHeights[i] = DEFAULT_SYMBOL_HEIGHT;
            }
            this.symbolPositions = new SymbolPositionOptions[8];
            this.symbolDirections = new SymbolDirectionOptions[8];
            this.symbolRotations = new double[8];
            this.rebarsAttributeFiles = new string[8];
            this.meshesAttributeFiles = new string[8];
            this.symbolDependsOn = SymbolDependsOnEnum.Class;
            this.symbolCreateOptions = SymbolCreateOptionsEnum.NoSymbols_NoRealShape;
            this.deleteSymbols = false;
            this.deleteDimensionLines = false;
            this.deleteGeometryLines = false;
            this.myDimensionLine = new MyDimensionLine(tsManager, MacroBuilder);
            this.symbolAttributeFileActions = AttributeFileActions.DO_NOTHING;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Copies only the representation and the visible-line settings from a saved attribute file
        /// onto the drawing reinforcement at rebarIndex in TSManager.Reinforcements. Nothing
        /// changes if the file name is empty, if the object is not a single, group or strand
        /// drawing rebar, or if the file cannot be loaded.
        /// </summary>
        private void LoadRebarAttributesIntoDrawingRebar(string attributeFile, int rebarIndex)
        {
            if (string.IsNullOrEmpty(attributeFile))
            {
                return;
            }
            TSD.ReinforcementBase tsRebar = this.TSManager.Reinforcements[rebarIndex];
            if (!(tsRebar is TSD.ReinforcementSingle) && !(tsRebar is TSD.ReinforcementGroup) && !(tsRebar is TSD.ReinforcementStrand))
            {
                return;
            }
            // The attributes are first loaded into a separate object, so a failed load leaves the
            // drawing rebar untouched.
            TSD.ReinforcementBase.ReinforcementSingleAttributes loadedAttributes = new TSD.ReinforcementBase.ReinforcementSingleAttributes();
            if (!loadedAttributes.LoadAttributes(attributeFile))
            {
                return;
            }
            // Select runs before Attributes is changed, and Modify then writes the two copied
            // values back into the drawing.
            tsRebar.Select();
            tsRebar.Attributes.ReinforcementRepresentation = loadedAttributes.ReinforcementRepresentation;
            tsRebar.Attributes.VisibleLines = loadedAttributes.VisibleLines;
            tsRebar.Modify();
        }
        /// <summary>
        /// Meshes get their attributes through a macro rather than the attribute object. The macro
        /// runs while the mesh is selected, so the selection is set first and cleared afterwards.
        /// An empty file name skips all three steps.
        /// </summary>
        private void LoadMeshAttributesIntoDrawingMesh(string attributeFile, int rebarIndex)
        {
            if (string.IsNullOrEmpty(attributeFile))
            {
                return;
            }
            this.TSManager.SelectObjectInActiveDrawing(this.TSManager.Reinforcements[rebarIndex]);
            this.MacroBuilder.RunMacroModifyDrawingMeshProperties(attributeFile);
            this.TSManager.UnselectAllObjectsInActiveDrawing();
        }
        /// <summary>
        /// Returns true on success, and false only when writing the file threw, after an error box
        /// has been shown; SymbolTool stops on false. No file is written when the chosen option
        /// creates no symbols. Both branches write the same fixed content and differ only in the
        /// undo action they record.
        /// </summary>
        private bool CreateAttributeFile()
        {
            //Returns false if something went wrong.
            bool errorDuringCreateAttributeFile = true;
            if (SymbolCreateOptions == SymbolCreateOptionsEnum.NoSymbols_NoRealShape || SymbolCreateOptions == SymbolCreateOptionsEnum.NoSymbols_OnlyRealShape)
            {
                SymbolAttributeFileActions = AttributeFileActions.DO_NOTHING;
                //No attribute file needed, because no symbols are going to be created.
                return errorDuringCreateAttributeFile;
            }
            StreamWriter sw = null;
            string pathToAttributeDir = this.TSManager.GetPathToModelAttributesDirectory();
            try
            {
                // The folder path is joined to the file name without a separator, so the path
                // returned by TSManager is expected to end with one.
                FileInfo fi = new FileInfo(pathToAttributeDir + STANDARD_SBL_FILE_NAME);
                if (fi.Exists)
                {
                    // An existing file is first copied to the backup name, replacing any earlier
                    // backup, and is then truncated and rewritten through CreateText.
                    fi.CopyTo(pathToAttributeDir + STANDARD_SBL_BACKUP_FILE_NAME, true);
                    sw = fi.CreateText();
                    // Replace turns the constant into the header line "standard:".
                    sw.WriteLine(STANDARD_SBL_FILE_NAME.Replace(".sbl", ":"));
                    sw.WriteLine("18");
                    sw.WriteLine("1,0,0,VisibleRebar");
                    SymbolAttributeFileActions = AttributeFileActions.REMOVE_AND_RENAME;
                }
                else
                {
                    sw = fi.CreateText();
                    sw.WriteLine(STANDARD_SBL_FILE_NAME.Replace(".sbl", ":"));
                    sw.WriteLine("18");
                    sw.WriteLine("1,0,0,VisibleRebar");
                    // No backup exists in this branch, so restoring later only means deleting the
                    // new file.
                    SymbolAttributeFileActions = AttributeFileActions.REMOVE_ONLY;
                }
            }
            catch (Exception ex)
            {
                this.MainForm.ShowMessageBox(this.MainForm.Localization.GetText("Error_CreateAttributeFileSTWriter") + "\nInner Exception: " + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                errorDuringCreateAttributeFile = false;
            }
            finally
            {
                // Closing in finally releases the file even when a write throws, so
                // RestoreStandardSBLIfNecessary can still copy over it or delete it.
                if (sw != null)
                {
                    sw.Flush();
                    sw.Close();
                }
            }
            return errorDuringCreateAttributeFile;
        }
        /// <summary>
        /// Undoes CreateAttributeFile according to SymbolAttributeFileActions; DO_NOTHING leaves
        /// the folder untouched. Any I/O exception is swallowed, so a failed restore leaves the
        /// folder as it is and shows no message.
        /// </summary>
        private void RestoreStandardSBLIfNecessary()
        {
            string pathToAttributeDir = this.TSManager.GetPathToModelAttributesDirectory();
            try
            {
                if (SymbolAttributeFileActions == AttributeFileActions.REMOVE_ONLY)
                {
                    //Delete standard.sbl
                    File.Delete(pathToAttributeDir + STANDARD_SBL_FILE_NAME);
                }
                else if (SymbolAttributeFileActions == AttributeFileActions.REMOVE_AND_RENAME)
                {
                    //Copy the backup file over standard.sbl and delete the backup file.
                    FileInfo fiBackupFile = new FileInfo(pathToAttributeDir + STANDARD_SBL_BACKUP_FILE_NAME);
                    // Without a backup file there is nothing to copy back, and the written
                    // standard.sbl stays in place.
                    if (fiBackupFile.Exists)
                    {
                        fiBackupFile.CopyTo(pathToAttributeDir + STANDARD_SBL_FILE_NAME, true);
                        fiBackupFile.Delete();
                    }
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Builds the Z bands used in Layer mode from the primary part's solid bounds. Example:
        /// solid Z from 0 to 300 with slot 0 = 50, slot 1 = 0, slot 2 = 40 and slot 4 = 60 gives
        /// bands 250-300 (index 0), 210-250 (index 2) and 0-60 (index 4). Slot 1 is skipped and
        /// uses up no height. Top bands come first in the list, then bottom bands.
        /// </summary>
        private List<LayerData> GetLayerData(TSM.Part partPrimary)
        {
            List<LayerData> returnList = new List<LayerData>();
            // The solid is read while SymbolTool has made the view's display coordinate system the
            // work plane. Rebar points are also fetched under that plane, so their Z values are
            // compared in the same frame.
            TSM.Solid solidPrimary = partPrimary.GetSolid();
            double primaryMaxZ = solidPrimary.MaximumPoint.Z;
            double primaryMinZ = solidPrimary.MinimumPoint.Z;
            double currentPointZ = primaryMaxZ;
            // Top slots: each band starts at the previous band's bottom, and the first starts at
            // the part's maximum Z.
            for (int i = 0; i < 4; i++)
            {
                if (this.RebarLayers[i] >= 0.0001)
                {
                    LayerData theLayerData;
                    theLayerData.LayerMaxZ = currentPointZ;
                    theLayerData.LayerMinZ = currentPointZ - this.RebarLayers[i];
                    theLayerData.LayerSettingsIndex = i;
                    returnList.Add(theLayerData);
                    currentPointZ = currentPointZ - this.RebarLayers[i];
                }
            }
            currentPointZ = primaryMinZ;
            // Bottom slots: each band starts where the previous one ended, beginning at the part's
            // minimum Z and growing upward.
            for (int i = 4; i < this.RebarLayers.Length; i++)
            {
                if (this.RebarLayers[i] >= 0.0001)
                {
                    LayerData theLayerData;
                    theLayerData.LayerMinZ = currentPointZ;
                    theLayerData.LayerMaxZ = currentPointZ + this.RebarLayers[i];
                    theLayerData.LayerSettingsIndex = i;
                    returnList.Add(theLayerData);
                    currentPointZ = currentPointZ + this.RebarLayers[i];
                }
            }
            return returnList;
        }
        /// <summary>
        /// Returns the LayerSettingsIndex of the first band that holds both ends of the longest
        /// segment of the rebar's first point list, within 0.0001. Example: with bands 250-300 and
        /// 0-60, a segment with ends at Z 280 and 285 gives the first band's index. A segment from
        /// Z 40 to 280 fits no band and gives -1, so the rebar is skipped. Any exception, for
        /// example from an empty point list, also yields -1.
        /// </summary>
        private int GetLayerIndexInWhichRebarIsLocated(List<LayerData> layerDatas, List<List<Point>> rebarPoints)
        {
            //By default, returns -1.
            int returnValue = -1;
            try
            {
                int indexOfLongestPart = this.TSManager.GetLongestRebarPartIndex(rebarPoints[0]);
                // Only the first bar in rebarPoints is tested, so every bar of a group or mesh
                // gets the layer found for that bar.
                Point startPoint = new Point(rebarPoints[0][indexOfLongestPart]);
                Point endPoint = new Point(rebarPoints[0][indexOfLongestPart + 1]);
                for (int i = 0; i < layerDatas.Count; i++)
                {
                    bool layerAboveStartPoint = layerDatas[i].LayerMaxZ - startPoint.Z >= -0.0001 ? true : false;
                    bool layerBelowStartPoint = layerDatas[i].LayerMinZ - startPoint.Z <= 0.0001 ? true : false;
                    bool layerAboveEndPoint = layerDatas[i].LayerMaxZ - endPoint.Z >= -0.0001 ? true : false;
                    bool layerBelowEndPoint = layerDatas[i].LayerMinZ - endPoint.Z <= 0.0001 ? true : false;
                    // All four checks must hold. When bands overlap, the first one in list order
                    // wins, which puts top bands ahead of bottom ones.
                    if (layerAboveStartPoint && layerBelowStartPoint && layerAboveEndPoint && layerBelowEndPoint)
                    {
                        returnValue = layerDatas[i].LayerSettingsIndex;
                        break;
                    }
                }
            }
            catch
            {
                returnValue = -1;
            }
            return returnValue;
        }
        /// <summary>
        /// Returns an angle which has values (0-360) or (inf-inf).
        /// </summary>
        private double GetRotationAngleForPointSymbol(List<Point> currentRebarPoints, int index, TSD.View theView, int symbolDirectionsIndex)
        {
            // Works in the view plane. Z is dropped from both ends of the segment at index, and
            // the angle to the reference X direction is converted from the radians of
            // GetAngleBetween to degrees. The branches then map that angle by the segment's
            // quadrant, so both traversal directions of a segment give the same result. The
            // per-slot rotation is added at the end.
            Point startPoint = new Point(currentRebarPoints[index]);
            Point endPoint = new Point(currentRebarPoints[index+1]);
            startPoint.Z = 0;
            endPoint.Z = 0;
            double returnValue = 0.0;
            TSG.LineSegment longestPartLS = new TSG.LineSegment(startPoint, endPoint);
            TSG.Vector partsVector = longestPartLS.GetDirectionVector();
            TSG.Point originP = new Point(0, 0, 0);
            // Only the X of the restriction box's maximum point is used, which gives a reference
            // direction along the view's X axis.
            TSG.Point viewP = new Point(theView.RestrictionBox.MaxPoint.X, 0, 0);
            TSG.LineSegment viewLS = new TSG.LineSegment(originP, viewP);
            TSG.Vector viewVector = viewLS.GetDirectionVector();
            double currentAngle = partsVector.GetAngleBetween(viewVector);
            currentAngle = (currentAngle * 180.0) / Math.PI;
            TSG.Point theVector = endPoint - startPoint;
            // UP_RIGHT trace: (1,1) and (-1,-1) both give 45; (1,-1) and (-1,1) both give 315.
            // Horizontal segments give 0, and vertical ones give 360 - 90 = 270, whichever way the
            // points run.
            if (symbolDirections[symbolDirectionsIndex] == SymbolDirectionOptions.SYM_DIR_UP_RIGHT)
            {
                //Angle can be also 0 or 90 or 180 or 270 degrees, which means that
                //the Vector has only one value different to zero.
                if (theVector.X > 0.0001)
                {
                    //Only possible to have Y value smaller or greater than zero.
                    if (theVector.Y > 0.0001)
                    {
                        returnValue = currentAngle;
                    }
                    else if (theVector.Y < -0.0001)
                    {
                        returnValue = 360 - currentAngle;
                    }
                    else
                    {
                        returnValue = 0;
                    }
                }
                else if (theVector.X < -0.0001)
                {
                    if (theVector.Y > 0.0001)
                    {
                        returnValue = 180 + currentAngle;
                    }
                    else if (theVector.Y < -0.0001)
                    {
                        returnValue = 180 - currentAngle;
                    }
                    else
                    {
                        returnValue = 0;
                    }
                }
                else
                {
                    if (theVector.Y > 0.0001)
                    {
                        returnValue = 360 - currentAngle;
                    }
                    else if (theVector.Y < -0.0001)
                    {
                        returnValue = 360 - currentAngle;
                    }
                    else
                    {
                        returnValue = 0;
                    }
                }
            }
            // UP_LEFT matches UP_RIGHT except for vertical segments, which give 90 instead of 270.
            if (symbolDirections[symbolDirectionsIndex] == SymbolDirectionOptions.SYM_DIR_UP_LEFT)
            {
                if (theVector.X > 0.0001)
                {
                    if (theVector.Y > 0.0001)
                    {
                        returnValue = currentAngle;
                    }
                    else if (theVector.Y < -0.0001)
                    {
                        returnValue = 360 - currentAngle;
                    }
                    else
                    {
                        returnValue = 0;
                    }
                }
                else if (theVector.X < -0.0001)
                {
                    if (theVector.Y > 0.0001)
                    {
                        returnValue = 180 + currentAngle;
                    }
                    else if (theVector.Y < -0.0001)
                    {
                        returnValue = 180 - currentAngle;
                    }
                    else
                    {
                        returnValue = 0;
                    }
                }
                else
                {
                    if (theVector.Y > 0.0001)
                    {
                        returnValue = currentAngle;
                    }
                    else if (theVector.Y < -0.0001)
                    {
                        returnValue = currentAngle;
                    }
                    else
                    {
                        returnValue = 0;
                    }
                }
            }
            // DOWN_LEFT gives the UP_RIGHT result plus 180: (1,1) and (-1,-1) give 225, (1,-1) and
            // (-1,1) give 135, horizontal segments give 180 and vertical ones give 90.
            if (symbolDirections[symbolDirectionsIndex] == SymbolDirectionOptions.SYM_DIR_DOWN_LEFT)
            {
                if (theVector.X > 0.0001)
                {
                    if (theVector.Y > 0.0001)
                    {
                        returnValue = 180 + currentAngle;
                    }
                    else if (theVector.Y < -0.0001)
                    {
                        returnValue = 180 - currentAngle;
                    }
                    else
                    {
                        returnValue = 180;
                    }
                }
                else if (theVector.X < -0.0001)
                {
                    if (theVector.Y > 0.0001)
                    {
                        returnValue = currentAngle;
                    }
                    else if (theVector.Y < -0.0001)
                    {
                        returnValue = 360 - currentAngle;
                    }
                    else
                    {
                        returnValue = 180;
                    }
                }
                else
                {
                    if (theVector.Y > 0.0001)
                    {
                        returnValue = currentAngle;
                    }
                    else if (theVector.Y < -0.0001)
                    {
                        returnValue = currentAngle;
                    }
                    else
                    {
                        returnValue = 180;
                    }
                }
            }
            // DOWN_RIGHT matches DOWN_LEFT except for vertical segments, which give 270 instead of
            // 90.
            if (symbolDirections[symbolDirectionsIndex] == SymbolDirectionOptions.SYM_DIR_DOWN_RIGHT)
            {
                if (theVector.X > 0.0001)
                {
                    if (theVector.Y > 0.0001)
                    {
                        returnValue = 180 + currentAngle;
                    }
                    else if (theVector.Y < -0.0001)
                    {
                        returnValue = 180 - currentAngle;
                    }
                    else
                    {
                        returnValue = 180;
                    }
                }
                else if (theVector.X < -0.0001)
                {
                    if (theVector.Y > 0.0001)
                    {
                        returnValue = currentAngle;
                    }
                    else if (theVector.Y < -0.0001)
                    {
                        returnValue = 360 - currentAngle;
                    }
                    else
                    {
                        returnValue = 180;
                    }
                }
                else
                {
                    if (theVector.Y > 0.0001)
                    {
                        returnValue = 360 - currentAngle;
                    }
                    else if (theVector.Y < -0.0001)
                    {
                        returnValue = 360 - currentAngle;
                    }
                    else
                    {
                        returnValue = 180;
                    }
                }
            }
            // The slot's extra rotation is added without wrapping, so 315 plus a rotation of 90
            // returns 405.
            return returnValue + symbolRotations[symbolDirectionsIndex];
        }
        /// <summary>
        /// Returns the symbol's insertion point in view coordinates with Z = 0. The point is the
        /// start of the segment at index, moved along the segment by the position's factor and
        /// sideways by half the scaled symbol height plus the diameter term. TOP and BOTTOM pick
        /// opposite sides. MIDDLE positions match neither case of the first switch, so the
        /// perpendicular vector is the one from new Vector().
        /// </summary>
        private Point GetStartPointForPointSymbol(List<Point> currentRebarPoints, int index, TSD.View theView, ReinforcementBase.ReinforcementRepresentationTypes reinforcementRepresentationTypes, double rebarDiameter, int symbolDirectionsIndex)
        {
            //1. Get the vector between the given part's end points
            //2. Find the real symbol position start point
            Point startPoint = new Point(currentRebarPoints[index]);
            Point endPoint = new Point(currentRebarPoints[index + 1]);
            startPoint.Z = 0;
            endPoint.Z = 0;
            TSG.Line line1 = new TSG.Line(startPoint, endPoint);
            //We have to convert the direction vector type to Tekla.Structures.Geometry3d.Vector, to use mathematical operations with it.
            Vector theVector1 = new Vector(line1.Direction.X, line1.Direction.Y, line1.Direction.Z);
            Vector perpendicularVector1 = new Vector();
            // Only the signs of this difference are used; they match the signs of the line
            // direction, since both run from start to end.
            Point dirVector = endPoint - startPoint;
            switch (symbolPositions[symbolDirectionsIndex])
            {
                case SymbolPositionOptions.SYM_POS_RIGHT_TOP:
                case SymbolPositionOptions.SYM_POS_CENTRE_TOP:
                case SymbolPositionOptions.SYM_POS_LEFT_TOP:
                    // Add one vector perpendicular to CurrentRebarPoints(index) vector to start point X.
                    if (dirVector.X > 0.0001)
                    {
                        //Y is larger or smaller than zero, or it is zero.
                        if (dirVector.Y > 0.0001)
                        {
                            // Mapping (x, y) to (-y, x) is a quarter turn counter-clockwise. For x
                            // > 0 its Y component is positive, so TOP lies above the segment.
                            perpendicularVector1 = new Vector(-1 * theVector1.Y, theVector1.X, theVector1.Z);
                        }
                        else if (dirVector.Y < -0.0001)
                        {
                            perpendicularVector1 = new Vector(-1 * theVector1.Y, theVector1.X, theVector1.Z);
                        }
                        else
                        {
                            // With Y near zero, (y, x) is about (0, x), which again points toward
                            // positive Y.
                            perpendicularVector1 = new Vector(theVector1.Y, theVector1.X, theVector1.Z);
                        }
                    }
                    else if (dirVector.X < -0.0001)
                    {
                        if (dirVector.Y > 0.0001)
                        {
                            // For x < 0 the clockwise normal (y, -x) is used; its Y component -x
                            // is positive, so TOP still means above.
                            perpendicularVector1 = new Vector(theVector1.Y, -1 * theVector1.X, theVector1.Z);
                        }
                        else if (dirVector.Y < -0.0001)
                        {
                            perpendicularVector1 = new Vector(theVector1.Y, -1 * theVector1.X, theVector1.Z);
                        }
                        else
                        {
                            perpendicularVector1 = new Vector(theVector1.Y, -1 * theVector1.X, theVector1.Z);
                        }
                    }
                    else
                    {
                        if (dirVector.Y > 0.0001)
                        {
                            // Vertical segments: (y, x) for y > 0 and (-y, -x) for y < 0 both come
                            // to about (|y|, 0), so TOP means toward positive X.
                            perpendicularVector1 = new Vector(theVector1.Y, theVector1.X, theVector1.Z);
                        }
                        else if (dirVector.Y < -0.0001)
                        {
                            perpendicularVector1 = new Vector(-1 * theVector1.Y, -1 * theVector1.X, theVector1.Z);
                        }
                        else
                        {
                            //This should not ever happen.
                            line1 = new TSG.Line(new Point(0, 0, 0), new Point(1000, 0, 0));
                            // A fixed line along X supplies the direction, its normal (-y, x)
                            // points toward positive Y, and Zero then cancels any move along the
                            // segment.
                            theVector1 = new Vector(line1.Direction.X, line1.Direction.Y, line1.Direction.Z);
                            perpendicularVector1 = new Vector(-1 * theVector1.Y, theVector1.X, theVector1.Z);
                            theVector1.Zero();
                        }
                    }
                    break;
                case SymbolPositionOptions.SYM_POS_RIGHT_BOTTOM:
                case SymbolPositionOptions.SYM_POS_CENTRE_BOTTOM:
                case SymbolPositionOptions.SYM_POS_LEFT_BOTTOM:
                    // Add one vector perpendicular vector to CurrentRebarPoints(index) vector to start point Y.
                    if (dirVector.X > 0.0001)
                    {
                        if (dirVector.Y > 0.0001)
                        {
                            // BOTTOM mirrors TOP. For x > 0 the clockwise normal (y, -x) has Y
                            // component -x < 0, placing the symbol below the segment. For x < 0
                            // the counter-clockwise normal (-y, x) has Y component x < 0, which is
                            // also below.
                            perpendicularVector1 = new Vector(theVector1.Y, -1 * theVector1.X, theVector1.Z);
                        }
                        else if (dirVector.Y < -0.0001)
                        {
                            perpendicularVector1 = new Vector(theVector1.Y, -1 * theVector1.X, theVector1.Z);
                        }
                        else
                        {
                            perpendicularVector1 = new Vector(theVector1.Y, -1 * theVector1.X, theVector1.Z);
                        }
                    }
                    else if (dirVector.X < -0.0001)
                    {
                        if (dirVector.Y > 0.0001)
                        {
                            perpendicularVector1 = new Vector(-1 * theVector1.Y, theVector1.X, theVector1.Z);
                        }
                        else if (dirVector.Y < -0.0001)
                        {
                            perpendicularVector1 = new Vector(-1 * theVector1.Y, theVector1.X, theVector1.Z);
                        }
                        else
                        {
                            perpendicularVector1 = new Vector(-1 * theVector1.Y, theVector1.X, theVector1.Z);
                        }
                    }
                    else
                    {
                        if (dirVector.Y > 0.0001)
                        {
                            // Vertical segments: (-y, x) for y > 0 and (y, x) for y < 0 both come
                            // to about (-|y|, 0), so BOTTOM means toward negative X.
                            perpendicularVector1 = new Vector(-1 * theVector1.Y, theVector1.X, theVector1.Z);
                        }
                        else if (dirVector.Y < -0.0001)
                        {
                            perpendicularVector1 = new Vector(theVector1.Y, theVector1.X, theVector1.Z);
                        }
                        else
                        {
                            //Should not ever happen.
                            line1 = new TSG.Line(new Point(0, 0, 0), new Point(1000, 0, 0));
                            theVector1 = new Vector(line1.Direction.X, line1.Direction.Y, line1.Direction.Z);
                            // The fallback normal (y, -x) of the X-axis line points toward
                            // negative Y, which matches the bottom side.
                            perpendicularVector1 = new Vector(theVector1.Y, -1 * theVector1.X, theVector1.Z);
                            theVector1.Zero();
                        }
                    }
                    break;
            }
            // Bar and strand representations add nothing for the diameter. Other representations
            // add half the diameter, the distance from the bar's axis to its outer edge.
            if (reinforcementRepresentationTypes == ReinforcementBase.ReinforcementRepresentationTypes.BarsRepresentations || reinforcementRepresentationTypes == ReinforcementBase.ReinforcementRepresentationTypes.StrandsRepresentations)
            {
                rebarDiameter = 0.0;
            }
            else
            {
                rebarDiameter /= 2.0;
            }
            // Sideways offset in model units: half the symbol height times the view scale, plus
            // the diameter term. Example: height 8, scale 20 and diameter 16 in a non-bar
            // representation give 4 * 20 + 8 = 88.
            double forNormalizing = ((symbolHeights[symbolDirectionsIndex] / 2.0) * theView.Attributes.Scale) + rebarDiameter;
            perpendicularVector1.Normalize(forNormalizing);
            // The along-segment factor scales the line's direction vector, so how far the point
            // moves depends on that vector's length.
            switch (symbolPositions[symbolDirectionsIndex])
            {
                case SymbolPositionOptions.SYM_POS_RIGHT_TOP:
                case SymbolPositionOptions.SYM_POS_RIGHT_MIDDLE:
                case SymbolPositionOptions.SYM_POS_RIGHT_BOTTOM:
                    theVector1 *= 0.75;
                    break;
                case SymbolPositionOptions.SYM_POS_CENTRE_TOP:
                case SymbolPositionOptions.SYM_POS_CENTRE_MIDDLE:
                case SymbolPositionOptions.SYM_POS_CENTRE_BOTTOM:
                    theVector1 *= 0.5;
                    break;
                case SymbolPositionOptions.SYM_POS_LEFT_TOP:
                case SymbolPositionOptions.SYM_POS_LEFT_MIDDLE:
                case SymbolPositionOptions.SYM_POS_LEFT_BOTTOM:
                    theVector1 *= 0.25;
                    break;
            }
            startPoint.Translate(theVector1.X, theVector1.Y, theVector1.Z);
            startPoint.Translate(perpendicularVector1.X, perpendicularVector1.Y, perpendicularVector1.Z);
            return startPoint;
        }
        /// <summary>
        /// Returns +90 or -90, the fold angle used by AddRotatedModelView, from the signs of the
        /// longest segment's vector (passed as startPoint) and the chosen direction. For UP_RIGHT
        /// and UP_LEFT, x &gt; 0 gives -90 and x &lt; 0 gives 90; DOWN_LEFT and DOWN_RIGHT are the
        /// reverse. For x near zero, -90 comes from y &lt; 0 (UP_RIGHT, DOWN_RIGHT) or y &gt; 0
        /// (UP_LEFT, DOWN_LEFT). Every other case keeps 90.
        /// </summary>
        private double GetStandardRotationAngle(SymbolDirectionOptions chosenDirection, Point startPoint)
        {
            double returnValue = 90.0;
            switch (chosenDirection)
            {
                case SymbolDirectionOptions.SYM_DIR_UP_RIGHT:
                    double xVal = startPoint.X;
                    double smallValue = 0.0001;
                    if (xVal > smallValue)
                    {
                        if (startPoint.Y > 0.0001)
                        {
                            returnValue *= -1;
                        }
                        else if (startPoint.Y < -0.0001)
                        {
                            returnValue *= -1;
                        }
                        else
                        {
                            returnValue *= -1;
                        }
                    }
                    else if (startPoint.X < -0.0001)
                    {
                        // Empty branches keep the starting value of 90.
                        if (startPoint.Y > 0.0001)
                        {

                        }
                        else if (startPoint.Y < -0.0001)
                        {

                        }
                    }
                    else
                    {
                        if (startPoint.Y > 0.0001)
                        {

                        }
                        else if (startPoint.Y < -0.0001)
                        {
                            returnValue *= -1;
                        }
                    }
                    break;
                case SymbolDirectionOptions.SYM_DIR_UP_LEFT:
                    if (startPoint.X > 0.0001)
                    {
                        if (startPoint.Y > 0.0001)
                        {
                            returnValue *= -1;
                        }
                        else if (startPoint.Y < -0.0001)
                        {
                            returnValue *= -1;
                        }
                        else
                        {
                            returnValue *= -1;
                        }
                    }
                    else if (startPoint.X < -0.0001)
                    {
                        if (startPoint.Y > 0.0001)
                        {

                        }
                        else if (startPoint.Y < -0.0001)
                        {

                        }
                    }
                    else
                    {
                        if (startPoint.Y > 0.0001)
                        {
                            returnValue *= -1;
                        }
                        else if (startPoint.Y < -0.0001)
                        {

                        }
                    }
                    break;
                case SymbolDirectionOptions.SYM_DIR_DOWN_LEFT:
                    if (startPoint.X > 0.0001)
                    {
                        if (startPoint.Y > 0.0001)
                        {

                        }
                        else if (startPoint.Y < -0.0001)
                        {

                        }
                    }
                    else if (startPoint.X < -0.0001)
                    {
                        if (startPoint.Y > 0.0001)
                        {
                            returnValue *= -1;
                        }
                        else if (startPoint.Y < -0.0001)
                        {
                            returnValue *= -1;
                        }
                        else
                        {
                            returnValue *= -1;
                        }
                    }
                    else
                    {
                        if (startPoint.Y > 0.0001)
                        {
                            returnValue *= -1;
                        }
                        else if (startPoint.Y < -0.0001)
                        {

                        }
                    }
                    break;
                case SymbolDirectionOptions.SYM_DIR_DOWN_RIGHT:
                    if (startPoint.X > 0.0001)
                    {
                        if (startPoint.Y > 0.0001)
                        {

                        }
                        else if (startPoint.Y < -0.0001)
                        {

                        }
                    }
                    else if (startPoint.X < -0.0001)
                    {
                        if (startPoint.Y > 0.0001)
                        {
                            returnValue *= -1;
                        }
                        else if (startPoint.Y < -0.0001)
                        {
                            returnValue *= -1;
                        }
                        else
                        {
                            returnValue *= -1;
                        }
                    }
                    else
                    {
                        if (startPoint.Y > 0.0001)
                        {

                        }
                        else if (startPoint.Y < -0.0001)
                        {
                            returnValue *= -1;
                        }
                    }
                    break;
            }
            return returnValue;
        }
        /// <summary>
        /// Adds at most one symbol for the bar at theRebarIndex, placed at its longest segment. It
        /// returns early when the option creates no symbols, when the bar has fewer than two
        /// points, or when CheckRebarGeometryPoints reports it as not usable. The angle and the
        /// point come from the same segment and the same settings index, so they agree with each
        /// other.
        /// </summary>
        private void AddSymbolForRebar(TSD.View theView, ModelRebarInfo theModelRebarInfo, int theRebarIndex, double rebarDiameter, ReinforcementBase.ReinforcementRepresentationTypes reinforcementRepresentationTypes)
        {
            if (SymbolCreateOptions == SymbolCreateOptionsEnum.NoSymbols_NoRealShape)
            {
                //No need to add any symbols.
                return;
            }
            if (SymbolCreateOptions == SymbolCreateOptionsEnum.NoSymbols_OnlyRealShape)
            {
                //No need to add any symbols.
                return;
            }
            List<Point> currentRebarPoints = theModelRebarInfo.RebarPoints[theRebarIndex];
            bool notUsable = false;
            bool hiddenExists = false;
            CheckRebarGeometryPoints(currentRebarPoints, out notUsable, out hiddenExists);
            if (currentRebarPoints.Count < 2 || notUsable)
            {
                //No usable points are available.
                return;
            }
            //Remember to draw symbols for rebar part regarding the index of longest part.
            int longestPartIndex = this.TSManager.GetLongestRebarPartIndex(currentRebarPoints);
            //GetRotationAngleForPointSymbol returns an angle which has values (0-360) or (inf-inf).
            double rotationAngle = GetRotationAngleForPointSymbol(currentRebarPoints, longestPartIndex, theView, theModelRebarInfo.SettingsIndex);
            Point finalSymbolPos = GetStartPointForPointSymbol(currentRebarPoints, longestPartIndex, theView, reinforcementRepresentationTypes, rebarDiameter, theModelRebarInfo.SettingsIndex);

            //Now should be able to create symbols with or without rotation.
            AddSymbolUsingPointAndRotationInformation(theView, finalSymbolPos, rotationAngle, theModelRebarInfo);
        }
        /// <summary>
        /// Creates the symbol from the rebar's settings slot: the file and symbol index select the
        /// symbol, the colour and height come from the same slot, and no frame is drawn. After
        /// Insert, the new symbol and its rebar info are passed to
        /// TSManager.SaveInformationAboutObjectOwnerIntoUDA.
        /// </summary>
        private void AddSymbolUsingPointAndRotationInformation(TSD.View theView, Point symbolPoint, double rotationAngle, ModelRebarInfo theModelRebarInfo)
        {
            TSD.SymbolInfo symbolInfo = new TSD.SymbolInfo(symbolFiles[theModelRebarInfo.SettingsIndex], symbolIndexes[theModelRebarInfo.SettingsIndex]);
            TSD.Symbol.SymbolAttributes symbolAttributes = new TSD.Symbol.SymbolAttributes();
            symbolAttributes.Angle = rotationAngle;
            symbolAttributes.Color = symbolColors[theModelRebarInfo.SettingsIndex];
            symbolAttributes.Frame.Type = TSD.FrameTypes.None;
            symbolAttributes.Height = symbolHeights[theModelRebarInfo.SettingsIndex];
            // Both the preferred placing and the actual placing are set to point placing before
            // Insert.
            symbolAttributes.PreferredPlacing = TSD.PreferredSymbolPlacingTypes.PointPlacingType();
            TSD.Symbol newSymbol = new TSD.Symbol(theView, symbolPoint, symbolInfo, symbolAttributes);
            newSymbol.Placing = new TSD.PointPlacing();
            newSymbol.Insert();
            this.TSManager.SaveInformationAboutObjectOwnerIntoUDA(newSymbol, theModelRebarInfo);
        }
        /// <summary>
        /// Draws one line per rotated point, each starting where the previous one ended. Example:
        /// points P0, P1, P2, P3 with longest segment 1 give the rotated list [P0', P3']. At j = 0
        /// the line runs from P1 to P0'. At j = 1, which equals longestPartIndex, the chain jumps
        /// to P2 and the line runs from P2 to P3'. The jump comes exactly there because the list
        /// holds longestPartIndex points from before the longest segment.
        /// </summary>
        private void DrawRotatedView(TSD.View theView, ModelRebarInfo theModelRebarInfo, int theRebarIndex,
            int longestPartIndex, List<Point> rotatedPoints, TSD.DrawingColors usedDrawingColor, TSD.LineTypes usedLineType)
        {
            //The rotated points are ordered so that the points before the longest part come first (in reverse order),
            //followed by the points after the longest part. The lines start from the longest part's start point and,
            //when the points after the longest part are reached, from the longest part's end point.
            Point startPoint = theModelRebarInfo.RebarPoints[theRebarIndex][longestPartIndex];
            Point endPoint = theModelRebarInfo.RebarPoints[theRebarIndex][longestPartIndex + 1];
            //Add linesets to the drawing view.
            Point currPoint = new Point(startPoint);
            // Z is dropped so every line lies in the view plane; the longest segment itself is not
            // drawn by this method.
            currPoint.Z = 0.0;
            for (int j = 0; j < rotatedPoints.Count; j++)
            {
                Point newPoint = new Point(rotatedPoints[j].X, rotatedPoints[j].Y, 0.0);
                if(j == longestPartIndex)
                {
                    currPoint = new Point(endPoint.X, endPoint.Y, 0.0);
                }
                //Add new rebar part lines to the view manually.
                TSD.Line.LineAttributes lineAttr = new TSD.Line.LineAttributes();
                lineAttr.Line.Color = usedDrawingColor;
                lineAttr.Line.Type = usedLineType;
                TSD.Line newLine = new TSD.Line(theView, currPoint, newPoint, lineAttr);
                newLine.Insert();
                currPoint = newPoint;
                // Each new line is handed to TSManager together with its rebar info, as the
                // symbols are.
                this.TSManager.SaveInformationAboutObjectOwnerIntoUDA(newLine, theModelRebarInfo);
            }
        }
        /// <summary>
        /// Handles one single rebar. Its slot's attribute file is applied first, even when nothing
        /// else is created; then one symbol and one rotated view are added for its only point list,
        /// at index 0.
        /// </summary>
        private void GetRebarViewDataAndAddLineToView(ModelRebarInfo rebarInfo, TSD.View theView)
        {
            string currentRebarAttributeFile = RebarsAttributeFiles[rebarInfo.SettingsIndex];
            int rebarSettingsIndex = rebarInfo.RebarIndex;
            LoadRebarAttributesIntoDrawingRebar(currentRebarAttributeFile, rebarSettingsIndex);
            if(SymbolCreateOptions == SymbolCreateOptionsEnum.NoSymbols_NoRealShape)
            {
                return;
            }
            // The cast relies on AddSymbolsAndModifyDrawingObjects having put only SingleRebar
            // objects into this list.
            SingleRebar singleRebar = (SingleRebar)rebarInfo.ModelRebar;
            double symbolDiameter;
            // Size is parsed with the en-US number format, so a "." decimal point reads the same
            // under any system locale. If parsing fails, TryParse leaves 0 and the symbol offset
            // gets no diameter term.
            bool parseSuccess = double.TryParse(singleRebar.Size, System.Globalization.NumberStyles.Float, new CultureInfo("en-US").NumberFormat, out symbolDiameter);
            TSD.ReinforcementBase tsRebar = this.TSManager.Reinforcements[rebarInfo.RebarIndex];
            // Select runs before the representation, colour and line type are read, and these
            // values are read after the attribute file above was applied, so the rotated lines
            // take the updated settings.
            tsRebar.Select();
            ReinforcementBase.ReinforcementRepresentationTypes reinforcementRepresentationTypes = tsRebar.Attributes.ReinforcementRepresentation;
            TSD.DrawingColors currentColor = tsRebar.Attributes.VisibleLines.Color;
            TSD.LineTypes currentLineType = tsRebar.Attributes.VisibleLines.Type;
            //Check the modifications on the drawing view created by Tekla.
            CurrentRebarStartPoints.Clear();
            CurrentRebarEndPoints.Clear();
            AddSymbolForRebar(theView, rebarInfo, 0, symbolDiameter, reinforcementRepresentationTypes);
            AddRotatedModelView(theView, rebarInfo, 0, currentColor, currentLineType);
        }
        /// <summary>
        /// Adds symbols and rotated views to the bars that the drawing group's visibility setting
        /// shows. All handles every bar; First and FirstAndLast handle bar 0; Last and FirstAndLast
        /// handle the last bar; OneInTheMiddle handles the index from
        /// GetIndexOfRebarInMiddleOfGroup, and TwoInTheMiddle handles that bar and the next one.
        /// </summary>
        private void GetRebarGroupViewDataAndAddLineToView(ModelRebarInfo rebarInfo, TSD.View theView)
        {
            string currentRebarAttributeFile = RebarsAttributeFiles[rebarInfo.SettingsIndex];
            int rebarSettingsIndex = rebarInfo.RebarIndex;
            LoadRebarAttributesIntoDrawingRebar(currentRebarAttributeFile, rebarSettingsIndex);
            if(SymbolCreateOptions == SymbolCreateOptionsEnum.NoSymbols_NoRealShape)
            {
                return;
            }
            // The model and drawing objects are cast to the group types; this list only receives
            // RebarGroup objects.
            RebarGroup rebarGroup = (RebarGroup)rebarInfo.ModelRebar;
            double symbolDiameter;
            bool parseSuccess = double.TryParse(rebarGroup.Size, System.Globalization.NumberStyles.Float, new CultureInfo("en-US").NumberFormat, out symbolDiameter);
            ReinforcementGroup tsRebarGroup = (ReinforcementGroup)this.TSManager.Reinforcements[rebarInfo.RebarIndex];
            //Temporarily select the drawing rebar object which is in the same location as the model rebar object.
            tsRebarGroup.Select();
            TSD.ReinforcementBase.ReinforcementVisibilityTypes theReinforcementVisibilityTypes = tsRebarGroup.Attributes.ReinforcementVisibility;
            ReinforcementBase.ReinforcementRepresentationTypes reinforcementRepresentationTypes = tsRebarGroup.Attributes.ReinforcementRepresentation;
            //Get the rebar color and rebar's line type from the drawing rebar for the rotated view.
            TSD.DrawingColors currentColor = tsRebarGroup.Attributes.VisibleLines.Color;
            TSD.LineTypes currentLineType = tsRebarGroup.Attributes.VisibleLines.Type;
            //Check the modifications on the drawing view created by Tekla.
            CurrentRebarStartPoints.Clear();
            CurrentRebarEndPoints.Clear();
            //Different Symbols and rotated lines are created for the rebar regarding the visibility.
            if (theReinforcementVisibilityTypes == ReinforcementBase.ReinforcementVisibilityTypes.All)
            {
                for (int i = 0; i < rebarInfo.RebarPoints.Count; i++)
                {
                    AddSymbolForRebar(theView, rebarInfo, i, symbolDiameter, reinforcementRepresentationTypes);
                    AddRotatedModelView(theView, rebarInfo, i, currentColor, currentLineType);
                }
            }
            // The checks are separate ifs, and FirstAndLast enters both this block and the Last
            // block below, so it gets two symbols.
            if (theReinforcementVisibilityTypes == ReinforcementBase.ReinforcementVisibilityTypes.First || theReinforcementVisibilityTypes == ReinforcementBase.ReinforcementVisibilityTypes.FirstAndLast)
            {
                AddSymbolForRebar(theView, rebarInfo, 0, symbolDiameter, reinforcementRepresentationTypes);
                AddRotatedModelView(theView, rebarInfo, 0, currentColor, currentLineType);
            }
            if (theReinforcementVisibilityTypes == ReinforcementBase.ReinforcementVisibilityTypes.Last || theReinforcementVisibilityTypes == ReinforcementBase.ReinforcementVisibilityTypes.FirstAndLast)
            {
                AddSymbolForRebar(theView, rebarInfo, rebarInfo.RebarPoints.Count - 1, symbolDiameter, reinforcementRepresentationTypes);
                AddRotatedModelView(theView, rebarInfo, rebarInfo.RebarPoints.Count - 1, currentColor, currentLineType);
            }
            if (theReinforcementVisibilityTypes == ReinforcementBase.ReinforcementVisibilityTypes.OneInTheMiddle || theReinforcementVisibilityTypes == ReinforcementBase.ReinforcementVisibilityTypes.TwoInTheMiddle)
            {
                // The middle index is chosen by TSManager from the bar count. TwoInTheMiddle also
                // uses the bar right after that index.
                int indexOfCurBar = this.TSManager.GetIndexOfRebarInMiddleOfGroup(rebarInfo.RebarPoints.Count);
                AddSymbolForRebar(theView, rebarInfo, indexOfCurBar, symbolDiameter, reinforcementRepresentationTypes);
                AddRotatedModelView(theView, rebarInfo, indexOfCurBar, currentColor, currentLineType);
                if(theReinforcementVisibilityTypes == ReinforcementBase.ReinforcementVisibilityTypes.TwoInTheMiddle)
                {
                    AddSymbolForRebar(theView, rebarInfo, indexOfCurBar + 1, symbolDiameter, reinforcementRepresentationTypes);
                    AddRotatedModelView(theView, rebarInfo, indexOfCurBar + 1, currentColor, currentLineType);
                }
            }
            if (theReinforcementVisibilityTypes == ReinforcementBase.ReinforcementVisibilityTypes.Customized)
            {
                //We need to get a row of rebars with custom positions, this cannot be done by just selecting a certain index.
                List<Point> customLongRebarPoints = TSManager.GetCustomizedRebarPoints(rebarInfo.RebarPoints, 0, rebarInfo.RebarPoints.Count - 1, tsRebarGroup.ReinforcementCustomPosition, rebarGroup.StartPoint, rebarGroup.EndPoint, false);
                // The group's point lists are replaced by the single custom row, so index 0 now
                // addresses it. CurrentViewRebarGroups still holds this changed info when
                // MyDimensionLine uses it after all handlers have run.
                rebarInfo.RebarPoints.Clear();
                rebarInfo.RebarPoints.Add(customLongRebarPoints);
                AddSymbolForRebar(theView, rebarInfo, 0, symbolDiameter, reinforcementRepresentationTypes);
                AddRotatedModelView(theView, rebarInfo, 0, currentColor, currentLineType);
            }
        }
        /// <summary>
        /// Handles a mesh, whose point lists hold the longitudinal wires as one block and the cross
        /// wires as the other. Attributes go in through the mesh macro. Only symbols are added,
        /// never rotated views, and none at all when the representation is RepresentationOff. Each
        /// wire direction follows its own visibility setting with the same rules as groups.
        /// </summary>
        private void GetRebarMeshViewDataAndAddLineToView(ModelRebarInfo rebarInfo, TSD.View theView)
        {
            string currentRebarAttributeFile = MeshesAttributeFiles[rebarInfo.SettingsIndex];
            int rebarSettingsIndex = rebarInfo.RebarIndex;
            LoadMeshAttributesIntoDrawingMesh(currentRebarAttributeFile, rebarSettingsIndex);
            if(SymbolCreateOptions == SymbolCreateOptionsEnum.NoSymbols_NoRealShape)
            {
                return;
            }
            RebarMesh rebarMesh = (RebarMesh)rebarInfo.ModelRebar;
            double symbolLongitudinalDiameter;
            bool parseSuccess = double.TryParse(rebarMesh.LongitudinalSize, System.Globalization.NumberStyles.Float, new CultureInfo("en-US").NumberFormat, out symbolLongitudinalDiameter);
            double symbolCrossDiameter;
            parseSuccess = double.TryParse(rebarMesh.CrossSize, System.Globalization.NumberStyles.Float, new CultureInfo("en-US").NumberFormat, out symbolCrossDiameter);
            //Meshes consist of longitudinal wires and cross wires, which have separate visibilities.
            int startIndexLong = 0, numberOfLongWires = 0;
            this.TSManager.GetIndexAndNumberOfLongitudinalWiresInMesh(rebarMesh, out startIndexLong, out numberOfLongWires);
            // The cross block is whichever block the longitudinal one does not occupy. Example: 10
            // lists, longitudinal start 0 and 6 wires give cross wires 6-9 (4 wires). Longitudinal
            // start 4 with 6 wires gives cross wires 0-3.
            int startIndexCross = startIndexLong == 0 ? numberOfLongWires : 0;
            int numberOfCrossWires = rebarInfo.RebarPoints.Count - numberOfLongWires;
            ReinforcementMesh tsRebarMesh = (ReinforcementMesh)this.TSManager.Reinforcements[rebarInfo.RebarIndex];
            //Temporarily select the drawing rebar object which is in the same location as the model rebar object.
            tsRebarMesh.Select();
            ReinforcementBase.ReinforcementRepresentationTypes reinforcementRepresentationTypes = tsRebarMesh.Attributes.ReinforcementRepresentation;
            TSD.ReinforcementBase.ReinforcementVisibilityTypes theLongitudinalVisType = tsRebarMesh.Attributes.MeshReinforcementVisibilityLongitudinal;
            TSD.ReinforcementBase.ReinforcementVisibilityTypes theCrossVisType = tsRebarMesh.Attributes.MeshReinforcementVisibilityCrossing;
            //Check the modifications on the drawing view created by Tekla.
            CurrentRebarStartPoints.Clear();
            CurrentRebarEndPoints.Clear();
            // This return comes after the attribute macro has run, so a mesh with representation
            // off still gets its attributes but no symbols.
            if(reinforcementRepresentationTypes == TSD.ReinforcementBase.ReinforcementRepresentationTypes.RepresentationOff)
            {
                return;
            }
            //All the longitudinal wires.
            if (theLongitudinalVisType == ReinforcementBase.ReinforcementVisibilityTypes.All)
            {
                for (int i = startIndexLong; i < startIndexLong + numberOfLongWires; i++)
                {
                    AddSymbolForRebar(theView, rebarInfo, i, symbolLongitudinalDiameter, reinforcementRepresentationTypes);
                }
            }
            if (theLongitudinalVisType == ReinforcementBase.ReinforcementVisibilityTypes.First || theLongitudinalVisType == ReinforcementBase.ReinforcementVisibilityTypes.FirstAndLast)
            {
                AddSymbolForRebar(theView, rebarInfo, startIndexLong, symbolLongitudinalDiameter, reinforcementRepresentationTypes);
            }
            if (theLongitudinalVisType == ReinforcementBase.ReinforcementVisibilityTypes.Last || theLongitudinalVisType == ReinforcementBase.ReinforcementVisibilityTypes.FirstAndLast)
            {
                AddSymbolForRebar(theView, rebarInfo, startIndexLong + numberOfLongWires - 1, symbolLongitudinalDiameter, reinforcementRepresentationTypes);
            }
            if (theLongitudinalVisType == ReinforcementBase.ReinforcementVisibilityTypes.OneInTheMiddle || theLongitudinalVisType == ReinforcementBase.ReinforcementVisibilityTypes.TwoInTheMiddle)
            {
                int indexOfCurBar = this.TSManager.GetIndexOfRebarInMiddleOfGroup(numberOfLongWires);
                AddSymbolForRebar(theView, rebarInfo, startIndexLong + indexOfCurBar, symbolLongitudinalDiameter, reinforcementRepresentationTypes);
                if (theLongitudinalVisType == ReinforcementBase.ReinforcementVisibilityTypes.TwoInTheMiddle)
                {
                    AddSymbolForRebar(theView, rebarInfo, startIndexLong + indexOfCurBar + 1, symbolLongitudinalDiameter, reinforcementRepresentationTypes);
                }
            }
            if (theLongitudinalVisType == ReinforcementBase.ReinforcementVisibilityTypes.Customized)
            {
                //We need to get a row of rebars with custom positions, this cannot be done by just selecting a certain index.
                List<Point> customLongRebarPoints = this.TSManager.GetCustomizedRebarPoints(rebarInfo.RebarPoints, startIndexLong, startIndexLong + numberOfLongWires - 1, tsRebarMesh.ReinforcementCustomPositionCrossing, rebarMesh.StartPoint, rebarMesh.EndPoint, true);
                // Custom rows are appended rather than replacing the lists. The wire blocks
                // therefore keep their indexes, the cross-wire count computed earlier stays valid,
                // and the new row is the last entry.
                rebarInfo.RebarPoints.Add(customLongRebarPoints);
                AddSymbolForRebar(theView, rebarInfo, rebarInfo.RebarPoints.Count - 1, symbolLongitudinalDiameter, reinforcementRepresentationTypes);
            }
            //All the cross wires.
            if (theCrossVisType == ReinforcementBase.ReinforcementVisibilityTypes.All)
            {
                for (int i = startIndexCross; i < startIndexCross + numberOfCrossWires; i++)
                {
                    AddSymbolForRebar(theView, rebarInfo, i, symbolCrossDiameter, reinforcementRepresentationTypes);
                }
            }
            if (theCrossVisType == ReinforcementBase.ReinforcementVisibilityTypes.First || theCrossVisType == ReinforcementBase.ReinforcementVisibilityTypes.FirstAndLast)
            {
                AddSymbolForRebar(theView, rebarInfo, startIndexCross, symbolCrossDiameter, reinforcementRepresentationTypes);
            }
            if (theCrossVisType == ReinforcementBase.ReinforcementVisibilityTypes.Last || theCrossVisType == ReinforcementBase.ReinforcementVisibilityTypes.FirstAndLast)
            {
                AddSymbolForRebar(theView, rebarInfo, startIndexCross + numberOfCrossWires - 1, symbolCrossDiameter, reinforcementRepresentationTypes);
            }
            if (theCrossVisType == ReinforcementBase.ReinforcementVisibilityTypes.OneInTheMiddle || theCrossVisType == ReinforcementBase.ReinforcementVisibilityTypes.TwoInTheMiddle)
            {
                int indexOfCurBar = this.TSManager.GetIndexOfRebarInMiddleOfGroup(numberOfCrossWires);
                AddSymbolForRebar(theView, rebarInfo, startIndexCross + indexOfCurBar, symbolCrossDiameter, reinforcementRepresentationTypes);
                if (theCrossVisType == ReinforcementBase.ReinforcementVisibilityTypes.TwoInTheMiddle)
                {
                    AddSymbolForRebar(theView, rebarInfo, startIndexCross + indexOfCurBar + 1, symbolCrossDiameter, reinforcementRepresentationTypes);
                }
            }
            if (theCrossVisType == ReinforcementBase.ReinforcementVisibilityTypes.Customized)
            {
                //We need to get a row of rebars with custom positions, this cannot be done by just selecting a certain index.
                List<Point> customCrossRebarPoints = this.TSManager.GetCustomizedRebarPoints(rebarInfo.RebarPoints, startIndexCross, startIndexCross + numberOfCrossWires - 1, tsRebarMesh.ReinforcementCustomPositionLongitudinal, rebarMesh.StartPoint, rebarMesh.EndPoint, false);
                // The cross row uses the longitudinal custom position and the flag false, the
                // reverse of the longitudinal call above.
                rebarInfo.RebarPoints.Add(customCrossRebarPoints);
                AddSymbolForRebar(theView, rebarInfo, rebarInfo.RebarPoints.Count - 1, symbolCrossDiameter, reinforcementRepresentationTypes);
            }
        }
        /// <summary>
        /// Strands get symbols only, never rotated views. Customized is handled like First and
        /// places a single symbol on strand 0.
        /// </summary>
        private void GetRebarStrandViewDataAndAddLineToView(ModelRebarInfo rebarInfo, TSD.View theView)
        {
            string currentRebarAttributeFile = RebarsAttributeFiles[rebarInfo.SettingsIndex];
            int rebarSettingsIndex = rebarInfo.RebarIndex;
            LoadRebarAttributesIntoDrawingRebar(currentRebarAttributeFile, rebarSettingsIndex);
            if(SymbolCreateOptions == SymbolCreateOptionsEnum.NoSymbols_NoRealShape)
            {
                return;
            }
            RebarStrand rebarStrand = (RebarStrand)rebarInfo.ModelRebar;
            double symbolDiameter;
            bool parseSuccess = double.TryParse(rebarStrand.Size, System.Globalization.NumberStyles.Float, new CultureInfo("en-US").NumberFormat, out symbolDiameter);
            // The drawing object at RebarIndex is cast to the strand type, matching the model
            // RebarStrand sorted into this list.
            ReinforcementStrand tsRebarStrand = (ReinforcementStrand)this.TSManager.Reinforcements[rebarInfo.RebarIndex];
            tsRebarStrand.Select();
            TSD.ReinforcementBase.ReinforcementVisibilityTypes theReinforcementVisibilityTypes = tsRebarStrand.Attributes.ReinforcementVisibility;
            ReinforcementBase.ReinforcementRepresentationTypes reinforcementRepresentationTypes = tsRebarStrand.Attributes.ReinforcementRepresentation;
            //Check the modifications on the drawing view created by Tekla.
            CurrentRebarStartPoints.Clear();
            CurrentRebarEndPoints.Clear();
            if (theReinforcementVisibilityTypes == ReinforcementBase.ReinforcementVisibilityTypes.All)
            {
                for (int i = 0; i < rebarInfo.RebarPoints.Count; i++)
                {
                    AddSymbolForRebar(theView, rebarInfo, i, symbolDiameter, reinforcementRepresentationTypes);
                }
            }
            if (theReinforcementVisibilityTypes == ReinforcementBase.ReinforcementVisibilityTypes.First || theReinforcementVisibilityTypes == ReinforcementBase.ReinforcementVisibilityTypes.FirstAndLast || theReinforcementVisibilityTypes == ReinforcementBase.ReinforcementVisibilityTypes.Customized)
            {
                AddSymbolForRebar(theView, rebarInfo, 0, symbolDiameter, reinforcementRepresentationTypes);
            }
            if (theReinforcementVisibilityTypes == ReinforcementBase.ReinforcementVisibilityTypes.Last || theReinforcementVisibilityTypes == ReinforcementBase.ReinforcementVisibilityTypes.FirstAndLast)
            {
                AddSymbolForRebar(theView, rebarInfo, rebarInfo.RebarPoints.Count - 1, symbolDiameter, reinforcementRepresentationTypes);
            }
            if (theReinforcementVisibilityTypes == ReinforcementBase.ReinforcementVisibilityTypes.OneInTheMiddle || theReinforcementVisibilityTypes == ReinforcementBase.ReinforcementVisibilityTypes.TwoInTheMiddle)
            {
                int indexOfCurBar = this.TSManager.GetIndexOfRebarInMiddleOfGroup(rebarInfo.RebarPoints.Count);
                AddSymbolForRebar(theView, rebarInfo, indexOfCurBar, symbolDiameter, reinforcementRepresentationTypes);
                if (theReinforcementVisibilityTypes == ReinforcementBase.ReinforcementVisibilityTypes.TwoInTheMiddle)
                {
                    AddSymbolForRebar(theView, rebarInfo, indexOfCurBar + 1, symbolDiameter, reinforcementRepresentationTypes);
                }
            }
        }
        /// <summary>
        /// Draws the bent legs of one bar folded into the view plane around its longest segment. It
        /// runs only for the two real-shape options, and only when CheckCorrectRebarShape accepts
        /// the bar. Points go to global coordinates, then into a temporary plane with its origin at
        /// the longest segment's start and the view's X and Y axes. There they are rotated ±90
        /// degrees about that segment and brought back through the same planes in reverse. The
        /// previous work plane is restored before drawing.
        /// </summary>
        private void AddRotatedModelView(TSD.View theView, ModelRebarInfo theModelRebarInfo, int theRebarIndex, TSD.DrawingColors drawingColor, TSD.LineTypes lineType)
        {
            if (SymbolCreateOptions != SymbolCreateOptionsEnum.NoSymbols_OnlyRealShape && SymbolCreateOptions != SymbolCreateOptionsEnum.Symbols_RealShape)
            {
                return;
            }
            if (!CheckCorrectRebarShape(theView, theModelRebarInfo, theRebarIndex))
            {
                return;
            }
            int indexOfLongestPart = this.TSManager.GetLongestRebarPartIndex(theModelRebarInfo.RebarPoints[theRebarIndex]);
            // Difference of the longest segment's end points in the current work plane; its signs
            // choose the ±90 fold in GetStandardRotationAngle.
            Point vectorB = new Point(theModelRebarInfo.RebarPoints[theRebarIndex][indexOfLongestPart + 1]) - theModelRebarInfo.RebarPoints[theRebarIndex][indexOfLongestPart];

            //Get the rotation angle which considers the symbol direction.
            double angleOutsideLoop = GetStandardRotationAngle(symbolDirections[theModelRebarInfo.SettingsIndex], vectorB);

            //Get transformation matrix from global to the view coordinates system.
            TransformationPlane theCurrentTransformationPlane = WorkPlaneHandler.GetCurrentTransformationPlane();
            // The current plane's matrix maps the stored points to global coordinates before the
            // temporary plane replaces it.
            List<Point> ListWithRebarPointsIn3DModelSpace = TransformPointsByGivenMatrix(theCurrentTransformationPlane.TransformationMatrixToGlobal, theModelRebarInfo.RebarPoints[theRebarIndex]);
            //Set the model work plane to the drawing view's axes, with origin at the start of the longest part.
            Point origoPoint = new Point(ListWithRebarPointsIn3DModelSpace[indexOfLongestPart]);
            // The view's X and Y axes define the temporary plane, so local Z runs along the view's
            // depth and the fold turns legs that point out of the view plane into it.
            Vector theVector1 = new Vector(theView.DisplayCoordinateSystem.AxisX.X, theView.DisplayCoordinateSystem.AxisX.Y, theView.DisplayCoordinateSystem.AxisX.Z);
            Vector theVector2 = new Vector(theView.DisplayCoordinateSystem.AxisY.X, theView.DisplayCoordinateSystem.AxisY.Y, theView.DisplayCoordinateSystem.AxisY.Z);
            CoordinateSystem newTransformationPlaneCoordinateSystem = new CoordinateSystem(origoPoint, theVector1, theVector2);
            TransformationPlane newTransformationPlane = new TransformationPlane(newTransformationPlaneCoordinateSystem);
            // From here until the restore below, the temporary plane is current. If an exception
            // is thrown in between, SymbolTool's finally block puts back the plane it saved.
            WorkPlaneHandler.SetCurrentTransformationPlane(newTransformationPlane);
            ListWithRebarPointsIn3DModelSpace = TransformPointsByGivenMatrix(newTransformationPlane.TransformationMatrixToLocal, ListWithRebarPointsIn3DModelSpace);
            Point startPointOfLongestPart = new Point(ListWithRebarPointsIn3DModelSpace[indexOfLongestPart]);
            Point endPointOfLongestPart = new Point(ListWithRebarPointsIn3DModelSpace[indexOfLongestPart+1]);
            TSG.Line lineOfLongestPart = new TSG.Line(startPointOfLongestPart, endPointOfLongestPart);
            //Now we rotate all points around the lineOfLongestPart, which rotates all parts except the longest part.

            if (indexOfLongestPart > 0)
            {
                // The fold direction flips when the point before the longest segment, or else the
                // point after it, has a larger local Z than the segment end it joins. The turn
                // thus depends on which side of the view plane the leg points to.
                if (ListWithRebarPointsIn3DModelSpace[indexOfLongestPart - 1].Z - ListWithRebarPointsIn3DModelSpace[indexOfLongestPart].Z > 0.0001)
                {
                    angleOutsideLoop *= -1.0;
                }
            }
            else if (indexOfLongestPart + 2 < ListWithRebarPointsIn3DModelSpace.Count)
            {
                //Try to use the other direction to rotate the iterated pair of rebar segment points.
                if (ListWithRebarPointsIn3DModelSpace[indexOfLongestPart + 2].Z - ListWithRebarPointsIn3DModelSpace[indexOfLongestPart+1].Z > 0.0001)
                {
                    angleOutsideLoop *= -1.0;
                }
            }

            // The angle is converted from degrees to radians for MatrixFactory.Rotate.
            angleOutsideLoop = (angleOutsideLoop * Math.PI) / 180.0;
            // The origin lies on the longest segment, so a rotation through the origin about its
            // direction keeps that segment in place and turns every other point around it.
            TSG.Matrix rotMatrix = Tekla.Structures.Geometry3d.MatrixFactory.Rotate(angleOutsideLoop, lineOfLongestPart.Direction);

            // Points before the longest segment are added nearest first, then the points after it.
            // DrawRotatedView relies on this order to chain the lines.
            List<Point> rotatedPointsList = new List<Point>();
            //Just the rebar parts that are not the longest part are rotated.
            for (int i = indexOfLongestPart - 1; i >= 0; i--)
            {
                Point pOld = ListWithRebarPointsIn3DModelSpace[i];
                Point pNew = rotMatrix.Transform(pOld);
                rotatedPointsList.Add(pNew);
            }
            for (int i = indexOfLongestPart + 2; i < ListWithRebarPointsIn3DModelSpace.Count; i++)
            {
                Point pOld = ListWithRebarPointsIn3DModelSpace[i];
                Point pNew = rotMatrix.Transform(pOld);
                rotatedPointsList.Add(pNew);
            }
            // The rotated points return to global coordinates through the temporary plane and then
            // to the restored plane's local coordinates. This matches the frame of the stored
            // rebar points that DrawRotatedView uses for the segment ends.
            List<Point> rotatedPointsListWithCorrectTransformationPlane = TransformPointsByGivenMatrix(newTransformationPlane.TransformationMatrixToGlobal, rotatedPointsList);
            //Restore the work plane to the previous setting.
            WorkPlaneHandler.SetCurrentTransformationPlane(theCurrentTransformationPlane);
            rotatedPointsListWithCorrectTransformationPlane = TransformPointsByGivenMatrix(theCurrentTransformationPlane.TransformationMatrixToLocal, rotatedPointsListWithCorrectTransformationPlane);
            //Add the rotated view lines to the drawing view.
            DrawRotatedView(theView, theModelRebarInfo, theRebarIndex, indexOfLongestPart, rotatedPointsListWithCorrectTransformationPlane, drawingColor, lineType);
        }
        #endregion
        #region Public methods
        /// <summary>
        /// Linear search over RebarClasses; it returns true as soon as one entry has the given
        /// settings index, and false for an empty list.
        /// </summary>
        public bool ContainsRebarClassWithGivenSettingsIndex(int settingsIndex)
        {
            bool returnValue = false;
            for (int i = 0; i < RebarClasses.Count; i++)
            {
                if (RebarClasses[i].SettingsIndex == settingsIndex)
                {
                    returnValue = true;
                    break;
                }
            }
            return returnValue;
        }
        #endregion

        #region Some private methods
        /// <summary>
        /// Runs the whole job for every selected part in the active drawing. Order matters: the
        /// attribute file is written first and the starting work plane is saved. Then, for each
        /// part, the view's display coordinate system becomes the work plane before any model
        /// geometry is read. The finally block restores the work plane and standard.sbl even if
        /// processing throws. Restoring the earlier drawing selection is tried last, and its errors
        /// are ignored.
        /// </summary>
        private void SymbolTool()
        {
            if (!CreateAttributeFile())
            {
                return;
            }
            List<Tekla.Structures.Drawing.DrawingObject> previouslySelectedDrawingObjects = null;
            try
            {
                // The selection is saved before processing, because the mesh attribute loader
                // selects objects and then unselects all.
                this.TSManager.GetAllSelectedObjectsWithTypeFromActiveDrawing<Tekla.Structures.Drawing.DrawingObject>(out previouslySelectedDrawingObjects);
                WorkPlaneHandler = this.TSManager.Model.GetWorkPlaneHandler();
                OriginalTransformationPlane = WorkPlaneHandler.GetCurrentTransformationPlane();
                for (int i = 0; i < this.TSManager.SelectedParts.Count; i++)
                {
                    TSD.View theView = this.TSManager.SelectedParts[i].GetView() as TSD.View;
                    //Get all rebar symbols or other reinforcements for future use.
                    this.TSManager.Reinforcements = this.TSManager.GetAllDrawingReinforcementsFromView(theView);
                    // TSManager.Reinforcements is replaced for every view, and all rebar indexes
                    // used later point into this list, so they are only valid for the current
                    // view.
                    if (this.TSManager.Reinforcements.Count < 1)
                    {
                        //No rebars or meshes found, go to the next selected view part.
                        continue;
                    }
                    TransformationPlane theViewTransformationPlane = new TransformationPlane(theView.DisplayCoordinateSystem);
                    WorkPlaneHandler.SetCurrentTransformationPlane(theViewTransformationPlane);
                    // The model part behind the selected drawing part. When the object is not a
                    // part, processing is skipped, but the work plane is still reset below.
                    TSM.Part thePrimaryPart = this.TSManager.Model.SelectModelObject(this.TSManager.SelectedParts[i].ModelIdentifier) as TSM.Part;
                    if (thePrimaryPart != null)
                    {
                        AddSymbolsAndModifyDrawingObjects(thePrimaryPart, theView);
                        // Changes are committed once per part, after all of its symbols and lines
                        // have been inserted.
                        this.TSManager.DrawingHandler.GetActiveDrawing().CommitChanges();
                    }
                    WorkPlaneHandler.SetCurrentTransformationPlane(OriginalTransformationPlane);
                }
            }
            finally
            {
                if(WorkPlaneHandler != null && OriginalTransformationPlane != null)
                {
                    WorkPlaneHandler.SetCurrentTransformationPlane(OriginalTransformationPlane);
                }
                RestoreStandardSBLIfNecessary();
            }
            //It is not necessary to restore the selection if it does not work perfectly and does not bring any added value.
            try
            {
                if(previouslySelectedDrawingObjects != null && previouslySelectedDrawingObjects.Count > 0)
                {
                    ArrayList inputObjects = new ArrayList();
                    inputObjects.AddRange(previouslySelectedDrawingObjects);
                    this.TSManager.SelectObjectsInActiveDrawing(inputObjects);
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Collects the primary part's reinforcement into the four per-type lists, then processes
        /// them in order: singles, groups, meshes, strands, and finally dimension lines for the
        /// groups. A reinforcement is kept only if it has a settings index (a known class or a
        /// matching layer), is found in TSManager.Reinforcements for this view, passes the
        /// SELECTED_REBARS check and fits the ApplyToObjects filter.
        /// </summary>
        private void AddSymbolsAndModifyDrawingObjects(TSM.Part thePrimaryPart, TSD.View theView)
        {
            CurrentViewSingleRebars.Clear();
            CurrentViewRebarGroups.Clear();
            CurrentViewRebarMeshes.Clear();
            CurrentViewRebarStrands.Clear();

            // Bands are computed once per part and reused for every reinforcement of that part.
            List<LayerData> layerData = GetLayerData(thePrimaryPart);

            TSM.ModelObjectEnumerator rebarEnumerator = thePrimaryPart.GetReinforcements();
            while (rebarEnumerator.MoveNext())
            {
                Tekla.Structures.Model.Reinforcement theReinforcement = rebarEnumerator.Current as Tekla.Structures.Model.Reinforcement;
                if (theReinforcement != null)
                {
                    int theRebarSettingsIndex = -1;
                    List<List<Point>> allPointsOfRebarPart = null;
                    if (SymbolDependsOn == SymbolDependsOnEnum.Class)
                    {
                        int indexForSettingsIndex = GetIndexForGivenRebarClass(RebarClasses, theReinforcement.Class);
                        if (indexForSettingsIndex >= 0)
                        {
                            theRebarSettingsIndex = RebarClasses[indexForSettingsIndex].SettingsIndex;
                        }
                    }
                    else if (SymbolDependsOn == SymbolDependsOnEnum.Layer)
                    {
                        // In Layer mode the points are needed to find the layer, so they are
                        // fetched here and reused below rather than fetched again.
                        allPointsOfRebarPart = this.TSManager.GetRebarPoints(theReinforcement, true);
                        theRebarSettingsIndex = GetLayerIndexInWhichRebarIsLocated(layerData, allPointsOfRebarPart);
                    }
                    // Maps the model ID to the position of the matching drawing reinforcement in
                    // TSManager.Reinforcements; a negative result skips the rebar in the check
                    // below.
                    int theRebarIndex = this.TSManager.GetReinforcementIndexForGivenID(theReinforcement.Identifier.ID);

                    //If only selected rebars are modified, then check if the rebar is selected first.
                    bool selectObject = true;
                    // The drawing selection is consulted only in SELECTED_REBARS mode; in every
                    // other mode each reinforcement counts as selected.
                    if(this.MainForm.ActualClickedButton == MainForm.ButtonClickedOptions.SELECTED_REBARS)
                    {
                        if(theRebarIndex >= 0)
                        {
                            selectObject = this.TSManager.CheckIfRebarIsSelected(theRebarIndex, theView);
                        }
                    }

                    if (theRebarSettingsIndex >= 0 && theRebarIndex >= 0)
                    {
                        //We want to create symbols for this rebar.
                        //Process either just single rebar, single rebar group or just rebar mesh based on the selected application options.
                        if (selectObject && ApplyToObjects != ApplyToObjectsOptions.NOTHING)
                        {
                            if(SymbolDependsOn == SymbolDependsOnEnum.Class || allPointsOfRebarPart == null)
                            {
                                allPointsOfRebarPart = this.TSManager.GetRebarPoints(theReinforcement, true);
                            }
                            // The type tests run in the order single, group, mesh, strand.
                            // MESHES_ONLY lets only meshes through, and REBARS_ONLY blocks only
                            // meshes.
                            SingleRebar theSingleRebar = rebarEnumerator.Current as SingleRebar;
                            if (theSingleRebar != null && ApplyToObjects != ApplyToObjectsOptions.MESHES_ONLY)
                            {
                                AddRebarInfoIntoRebarList(CurrentViewSingleRebars, theSingleRebar, theRebarSettingsIndex, theRebarIndex, allPointsOfRebarPart);
                            }
                            else
                            {
                                RebarGroup theRebarGroup = rebarEnumerator.Current as RebarGroup;
                                if (theRebarGroup != null && ApplyToObjects != ApplyToObjectsOptions.MESHES_ONLY)
                                {
                                    AddRebarInfoIntoRebarList(CurrentViewRebarGroups, theRebarGroup, theRebarSettingsIndex, theRebarIndex, allPointsOfRebarPart);
                                }
                                else
                                {
                                    RebarMesh theRebarMesh = rebarEnumerator.Current as RebarMesh;
                                    if (theRebarMesh != null && ApplyToObjects != ApplyToObjectsOptions.REBARS_ONLY)
                                    {
                                        AddRebarInfoIntoRebarList(CurrentViewRebarMeshes, theRebarMesh, theRebarSettingsIndex, theRebarIndex, allPointsOfRebarPart);
                                    }
                                    else
                                    {
                                        RebarStrand theRebarStrand = rebarEnumerator.Current as RebarStrand;
                                        if (theRebarStrand != null && ApplyToObjects != ApplyToObjectsOptions.MESHES_ONLY)
                                        {
                                            AddRebarInfoIntoRebarList(CurrentViewRebarStrands, theRebarStrand, theRebarSettingsIndex, theRebarIndex, allPointsOfRebarPart);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            //Process remaining hidden rebar symbols and special geometry from the list.
            CurrentViewSingleRebars = RemoveInvisibleRebars(CurrentViewSingleRebars);
            // Each list is filtered by RemoveInvisibleRebars, and the result replaces the list,
            // before its handler runs.
            foreach (ModelRebarInfo rebarInfo in CurrentViewSingleRebars)
            {
                GetRebarViewDataAndAddLineToView(rebarInfo, theView);
            }
            CurrentViewRebarGroups = RemoveInvisibleRebars(CurrentViewRebarGroups);
            foreach (ModelRebarInfo rebarInfo in CurrentViewRebarGroups)
            {
                GetRebarGroupViewDataAndAddLineToView(rebarInfo, theView);
            }
            CurrentViewRebarMeshes = RemoveInvisibleRebars(CurrentViewRebarMeshes);
            foreach (ModelRebarInfo rebarInfo in CurrentViewRebarMeshes)
            {
                GetRebarMeshViewDataAndAddLineToView(rebarInfo, theView);
            }
            CurrentViewRebarStrands = RemoveInvisibleRebars(CurrentViewRebarStrands);
            foreach (ModelRebarInfo rebarInfo in CurrentViewRebarStrands)
            {
                GetRebarStrandViewDataAndAddLineToView(rebarInfo, theView);
            }
            //In addition, create dimension lines for rebars which were originally in the same row.
            MyDimensionLine.CreateDimensionLinesForRebarsInView(theView, thePrimaryPart, CurrentViewRebarGroups);
        }
        #endregion

        #region Main methods
        /// <summary>
        /// Returns true when the chosen mode has something to work with. In Class mode that means
        /// at least one entry in RebarClasses; in Layer mode, at least one layer thickness of
        /// 0.0001 or more.
        /// </summary>
        public override bool CheckInputSettingsFromUser()
        {
            bool returnValue = false;
            switch (SymbolDependsOn)
            {
                case SymbolDependsOnEnum.Class:
                    int listCount = RebarClasses.Count;
                    for (int i = 0; listCount > i; i++)
                    {
                        returnValue = true;
                    }
                    break;
                case SymbolDependsOnEnum.Layer:
                    foreach (double modelLayer in RebarLayers)
                    {
                        if (modelLayer >= 0.0001)
                        {
                            returnValue = true;
                        }
                    }
                    break;
            }
            return returnValue;
        }
        /// <summary>
        /// The symbol run starts only after CheckInputSettingsFromUser returns true; when it
        /// returns false, nothing runs and no message is shown.
        /// </summary>
        public void SymbolMain()
        {
            if (CheckInputSettingsFromUser())
            {
                SymbolTool();
            }
        }
        #endregion
    }
}
