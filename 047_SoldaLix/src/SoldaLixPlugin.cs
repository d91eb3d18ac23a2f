/*
 * Marks reinforcement in a Tekla drawing. DefineInput collects the reinforcement groups and single
 * bars already selected in the active drawing and has the user pick two distinct points. It stores
 * the objects, then the points, as one input list. Run obtains a licence permission and then calls
 * MarkReinforcement. That method looks up the matching model rebars and sorts each kind by nearest
 * distance to the start point. It then copies the form settings into an RGMarking, with lengths
 * scaled by the view scale, and has it draw between the points. The comparers read the start point
 * from a field, so it is set before sorting.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;

using System.Windows.Forms;

using Tekla.Structures.Drawing;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Plugins;

using Tekla.Structures.Drawing.Tools;
using StCC = Tekla.Structures.Model;
using StDM = Tekla.Structures.Drawing;
using pelnovel;

namespace SoldaLix
{
    [Plugin("SoldaLix")]
    [PluginUserInterface("SoldaLix.SoldaLixForm")]

    public class SoldaLixPlugin : DrawingPluginBase
    {
        /// <summary>
        /// Set by DefineInput from the picked view; MarkReinforcement takes its view from the first
        /// input entry instead.
        /// </summary>
        private Tekla.Structures.Drawing.View m_DrawingView;
        private DrawingHandler drawingHandler;
        /// <summary>
        /// Starts as a default Localization, which is what the no-drawing prompt uses; DefineInput
        /// replaces it with one built from the firm folder before picking.
        /// </summary>
        private Tekla.Structures.Dialog.Localization localization = new Tekla.Structures.Dialog.Localization();
        /// <summary>
        /// Input list built by DefineInput: rebar objects first, then the start and end points.
        /// MarkReinforcement uses this list instead of the one passed to Run whenever it is not
        /// null.
        /// </summary>
        private List<DrawingPluginBase.InputDefinition> m_InputDefinition;
        /// <summary>
        /// Reference point that CompareRebarGroups and CompareSingleRebars measure from;
        /// MarkReinforcement sets it from the input before sorting.
        /// </summary>
        private Point startPoint;
        private Point endPoint;
        private StCC.Model m_Model;
        private RebarMarkingSettings m_form;
        #region Constructors

        // Constructors of SoldaLixPlugin
        public SoldaLixPlugin(StructuresData data)
        {
            // The settings object gets this plugin and the stored attribute data; the model
            // connection is made once per plugin instance and used for every model lookup.
            m_form = new RebarMarkingSettings(this, data);
            m_Model = new StCC.Model();
        }

        #endregion

        #region Overriden methods from PluginBase
        public override List<InputDefinition> DefineInput()
        {
            // Cleared first, so that without a connection to Tekla the method returns null and
            // nothing is read into the form.
            m_InputDefinition = null;

            drawingHandler = new DrawingHandler();
            bool isConnected = drawingHandler.GetConnectionStatus();

            if (isConnected)
            {
                Tekla.Structures.Drawing.Drawing activeDrawing = drawingHandler.GetActiveDrawing();

                // With no active drawing, the prompt is shown, the form reads a null input and
                // applies its defaults, and null is returned.
                if (activeDrawing == null)
                {
                    Tekla.Structures.Model.Operations.Operation.DisplayPrompt(localization.GetText("_error_wrongDrawing_"));
                    m_form.ReadInput(m_InputDefinition);
                    m_form.ApplyDefaults();
                    return null;
                }
                m_InputDefinition = new List<InputDefinition>();

                Tekla.Structures.Drawing.UI.Picker picker = drawingHandler.GetPicker();
                Tekla.Structures.Drawing.ViewBase viewBase = null;
                DrawingObject objOne = null;
                // Reset so a failed pick cannot leave points from an earlier call.
                startPoint = null;
                endPoint = null;
                try
                {
                    string TeklaPath = "";
                    // Texts are reloaded from the localization folder under XS_FIRM together with
                    // the company default XNL file, so the pick prompts below use them.
                    Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);
                    string defatultPathXNL = (string)Tekla.Structures.Datatype.Settings.GetValue("XS_COMPANY_DEFAULT_XNL_FILE");
                    TeklaStructuresSettings.GetAdvancedOption("XS_FIRM", ref TeklaPath);
                    TeklaPath = System.IO.Path.Combine(TeklaPath, "ProgramData\\localization\\");
                    localization = new Tekla.Structures.Dialog.Localization(TeklaPath, defatultPathXNL);

                    ArrayList reinfs = new ArrayList();
                    bool a = false;
                    // Picking repeats until the two points differ; picking the same point twice
                    // just asks again. Any exception from the picker leaves through the outer
                    // catch.
                    while (a == false)
                    {
                        picker.PickTwoPoints(localization.GetText("_pick_RG_Marking_default_"), localization.GetText("_pick_RG_Marking_to_"), 
                                             out startPoint, out endPoint, out viewBase);
                        if (!Point.AreEqual(startPoint, endPoint))
                        {
                        a = true;
                        }
                    }
                    // Without a picked view no inputs are added and reinfs stays empty, which ends
                    // in the error below.
                    if (viewBase != null)
                    {
                        m_DrawingView = viewBase as Tekla.Structures.Drawing.View;
                        try
                        {
                            // The selection is read after the picks, so the rebars must already be
                            // selected in the drawing; objects are only type-checked and stored
                            // here.
                            Tekla.Structures.Drawing.DrawingObjectEnumerator enumerate = drawingHandler.GetDrawingObjectSelector().GetSelected();
                            enumerate.SelectInstances = false;
                            while (enumerate.MoveNext())
                            {
                                objOne = enumerate.Current;
                                if (objOne != null)
                                {
                                    // Only reinforcement groups and single bars are kept; any
                                    // other selected object is skipped.
                                    if (objOne is Tekla.Structures.Drawing.ReinforcementGroup || objOne is Tekla.Structures.Drawing.ReinforcementSingle)
                                    {
                                        reinfs.Add(objOne);
                                    }
                                }
                            }

                        }
                        catch
                        {
                            // A failure while enumerating shows the message but keeps whatever was
                            // collected before it.
                            MessageBox.Show(localization.GetText(DefaultStrings.GetString(11686)));
                        }
                        // Objects go in first, in selection order, and the two points last;
                        // MarkReinforcement treats every entry except the last two as a drawing
                        // object.
                        for (int i = 0; i < reinfs.Count; i++)
                        {
                            m_InputDefinition.Add(InputDefinitionFactory.CreateInputDefinition(m_DrawingView, reinfs[i] as DrawingObject));
                        }
                        if (startPoint != null && endPoint != null)
                        {
                            m_InputDefinition.Add(InputDefinitionFactory.CreateInputDefinition(m_DrawingView, startPoint));
                            m_InputDefinition.Add(InputDefinitionFactory.CreateInputDefinition(m_DrawingView, endPoint));
                        }
                    }
                    // An empty result shows the message and throws, and the catch below turns that
                    // into a PickerInterruptedException, so no input is returned.
                    if (reinfs.Count == 0)
                    {
                        MessageBox.Show(localization.GetText(DefaultStrings.GetString(11686)));
                        throw new Exception();
                    }
                }
                catch
                {
                    // Every failure in the block, the deliberate one above included, reaches Tekla
                    // as an interrupted pick.
                    throw new PickerInterruptedException();
                }
                // The form reads the input and applies its defaults only after a successful pick.
                m_form.ReadInput(m_InputDefinition);
                m_form.ApplyDefaults();
            }
            return m_InputDefinition;
        }

        public override bool Run(List<InputDefinition> input)
        {
            // Defaults are applied before the licence check, whether or not marking follows.
            m_form.ApplyDefaults();
            try
            {
                bool hasPermission = false;
                // The shared Security instance is given program name and version strings from
                // DefaultStrings; marking runs only when ObtainPermission returns true.
                pelnovel.Security security = pelnovel.Security.GetInstance();
                security.SecretProgramNameString = DefaultStrings.GetString(11662);
                security.SecretVersionNumberString = DefaultStrings.GetString(11366);
                hasPermission = security.ObtainPermission();
                if (hasPermission)
                {
                    MarkReinforcement(input);
                }
            }
            catch (Exception)
            {
            }
            // Exceptions from the check or the marking are caught above, so true is returned
            // whether or not anything was marked.
            return true;
        }

        /// <summary>
        /// The marking behind the licence check: the selected groups and single bars, nearest to
        /// the start point first, marked between the two picked points.
        /// </summary>
        internal void MarkReinforcement(List<InputDefinition> input)
        {
            // When DefineInput ran on this instance, the field already holds its list and input is
            // not used; otherwise the passed input is taken and read into the form.
            if (m_InputDefinition == null)
            {
                m_InputDefinition = input;
                m_form.ReadInput(m_InputDefinition);
            }
            if (m_form.IsValid)
            {
                // All entries were created with the same view, so the first one gives it.
                Tekla.Structures.Drawing.View view = InputDefinitionFactory.GetView(m_InputDefinition[0]) as Tekla.Structures.Drawing.View;
                // More than two entries means at least one rebar object plus the two points. For 3
                // objects the list has 5 entries: the loop visits indexes 0 to 2, and the points
                // sit at 3 and 4.
                if (m_InputDefinition.Count > 2)
                {
                    Tekla.Structures.Drawing.ReinforcementGroup reinforcementGroup = null;
                    Tekla.Structures.Drawing.ReinforcementSingle reinforcementSingle = null;
                    List<RGMarking.rebGroup> rebarGroups = new List<RGMarking.rebGroup>();
                    List<RGMarking.rebSingle> singleRebars = new List<RGMarking.rebSingle>();
                    // One ID list serves both kinds, so a model object listed twice is added only
                    // once.
                    List<int> usedIds = new List<int>();

                    for (int i = 0; i < m_InputDefinition.Count - 2; i++)
                    {
                        if (InputDefinitionFactory.GetDrawingObject(m_InputDefinition[i]) is Tekla.Structures.Drawing.ReinforcementGroup)
                        {
                            reinforcementGroup = InputDefinitionFactory.GetDrawingObject(m_InputDefinition[i]) as Tekla.Structures.Drawing.ReinforcementGroup;
                            if (!usedIds.Contains(reinforcementGroup.ModelIdentifier.ID))
                            {
                                RGMarking.rebGroup rebGroup = new RGMarking.rebGroup();
                                // The cast gives null when the model object is not a RebarGroup;
                                // the comparer then treats that entry as equal to any other.
                                rebGroup.rebarGroup = m_Model.SelectModelObject(reinforcementGroup.ModelIdentifier) as StCC.RebarGroup;
                                rebGroup.reinforcementGroup = reinforcementGroup;
                                rebarGroups.Add(rebGroup);
                                usedIds.Add(reinforcementGroup.ModelIdentifier.ID);
                            }
                        }
                        if (InputDefinitionFactory.GetDrawingObject(m_InputDefinition[i]) is Tekla.Structures.Drawing.ReinforcementSingle)
                        {
                            reinforcementSingle = InputDefinitionFactory.GetDrawingObject(m_InputDefinition[i]) as Tekla.Structures.Drawing.ReinforcementSingle;
                            if (!usedIds.Contains(reinforcementSingle.ModelIdentifier.ID))
                            {
                                RGMarking.rebSingle rebSingle = new RGMarking.rebSingle();
                                rebSingle.reinforcementSingle = reinforcementSingle;
                                rebSingle.singleRebar = m_Model.SelectModelObject(reinforcementSingle.ModelIdentifier) as StCC.SingleRebar;
                                singleRebars.Add(rebSingle);
                                usedIds.Add(reinforcementSingle.ModelIdentifier.ID);
                            }
                        }
                    }

                    // The last two entries are the start and end points added by DefineInput.
                    Point markStart = InputDefinitionFactory.GetPoint(m_InputDefinition[m_InputDefinition.Count - 2]);
                    Point markEnd = InputDefinitionFactory.GetPoint(m_InputDefinition[m_InputDefinition.Count - 1]);
                    // Copied into the field before sorting because both comparers measure from
                    // startPoint, which is null when DefineInput did not run on this instance.
                    startPoint = markStart;
                    // Ascending order puts the nearest first: a group 45 from the start point
                    // comes before one at 120.
                    rebarGroups.Sort(new Comparison<RGMarking.rebGroup>(CompareRebarGroups));
                    singleRebars.Sort(new Comparison<RGMarking.rebSingle>(CompareSingleRebars));

                    RGMarking marking = new RGMarking();
                    // The marking is initialised with the model, given the form settings, and only
                    // then drawn.
                    marking.RGMarkingInit(m_Model);
                    setRGMarking(marking, view);
                    marking.DrawRGMarking(view, markStart, markEnd, rebarGroups, singleRebars);
                }
            }
        }

        #endregion

        /// <summary>
        /// Copies every form setting into the marking. Lengths are multiplied by the view scale, so
        /// a B of 5 in a view with scale 20 becomes 100. A1, A2, A, the symbol heights, indexes,
        /// colours, line types and texts are copied unscaled.
        /// </summary>
        public void setRGMarking(RGMarking marking, Tekla.Structures.Drawing.View view)
        {
            marking.indexCB1 = m_form.ListBox1Selection;
            marking.indexCB2 = m_form.ListBox21Selection;
            marking.indexCB4 = m_form.ListBox4Selection;
            marking.a1prop = m_form.A1Value;
            marking.a2prop = m_form.A2Value;
            marking.bprop = m_form.BValue * view.Attributes.Scale;
            marking.d1prop = m_form.D1Value * view.Attributes.Scale;
            marking.d2prop = m_form.D2Value * view.Attributes.Scale;
            marking.hprop = m_form.HValue * view.Attributes.Scale;
            marking.vprop = m_form.VValue * view.Attributes.Scale;
            marking.eprop = m_form.EValue * view.Attributes.Scale;
            marking.b1prop = m_form.B1Value * view.Attributes.Scale;
            marking.b2prop = m_form.B2Value * view.Attributes.Scale;
            marking.aprop = m_form.AValue;
            marking.cprop = m_form.CValue * view.Attributes.Scale;
            // Each of the three marks takes the same five settings: text attributes, rebar
            // position, rebar text attributes, create flag and item string. Only mark 3 also gets
            // a scaled distance.
            marking.markDirection = m_form.MarkDirection;
            marking.mark1TextAttributes = m_form.TextMark1;
            marking.mark1RebarPos = m_form.RebarPosMark1;
            marking.mark1TextRebarAttributes = m_form.TextMark1Rebar;
            marking.mark1Create = m_form.CreateMark1;
            marking.mark1Elements = m_form.Mark1Items;
            marking.mark2TextAttributes = m_form.TextMark2;
            marking.mark2RebarPos = m_form.RebarPosMark2;
            marking.mark2TextRebarAttributes = m_form.TextMark2Rebar;
            marking.mark2Create = m_form.CreateMark2;
            marking.mark2Elements = m_form.Mark2Items;
            marking.mark3TextAttributes = m_form.TextMark3;
            marking.mark3RebarPos = m_form.RebarPosMark3;
            marking.mark3TextRebarAttributes = m_form.TextMark3Rebar;
            marking.mark3Create = m_form.CreateMark3;
            marking.mark3Elements = m_form.Mark3Items;
            marking.mark3Dist = m_form.Mark3Dist * view.Attributes.Scale;
            // Two sets of line and symbol settings follow, the second marked by the suffix 2;
            // their line lengths are scaled and their symbol heights are not.
            marking.lineColor = m_form.LineColor;
            marking.lineType = m_form.LineType;
            marking.lineColor2 = m_form.LineColor2;
            marking.lineType2 = m_form.LineType2;
            marking.indexCB5 = m_form.ListBox5Selection;
            marking.apropLS = m_form.ALineSmallValue * view.Attributes.Scale;
            marking.nameSymbolAttributes = m_form.SymbolFile;
            marking.numberSymbolAttributes = m_form.PointSymbol;
            marking.indexSymbolColor = m_form.SymbolColor;
            marking.symbolHeight = m_form.SymbolHeight;
            marking.lineLengthBig = m_form.LineLengthBig * view.Attributes.Scale;
            marking.lineLengthSmall = m_form.LineLengthSmall * view.Attributes.Scale;
            marking.indexCB61 = m_form.ListBox61Selection;
            marking.smallLineColor = m_form.SmallLineColor;
            marking.smallLineType = m_form.SmallLineType;
            marking.nameSymbolAttributes2 = m_form.SymbolFile2;
            marking.numberSymbolAttributes2 = m_form.PointSymbol2;
            marking.indexSymbolColor2 = m_form.SymbolColor2;
            marking.symbolHeight2 = m_form.SymbolHeight2;
            marking.lineLengthBig2 = m_form.LineLengthBig2 * view.Attributes.Scale;
            marking.lineLengthSmall2 = m_form.LineLengthSmall2 * view.Attributes.Scale;
            marking.indexCB62 = m_form.ListBox62Selection;
            marking.smallLineColor2 = m_form.SmallLineColor2;
            marking.smallLineType2 = m_form.SmallLineType2;
        }

        // Orders rebar groups by their closest distance to the marking start point
        private int CompareRebarGroups(RGMarking.rebGroup first, RGMarking.rebGroup second)
        {
            StCC.RebarGroup firstRebar = first.rebarGroup;
            StCC.RebarGroup secondRebar = second.rebarGroup;
            int result = 0;
            // Start at int.MaxValue so the first real segment distance replaces it; a shape with
            // fewer than two points keeps it.
            double firstDistance = int.MaxValue;
            double secondDistance = int.MaxValue;

            // A missing model rebar on either side makes the pair compare equal.
            if (firstRebar == null || secondRebar == null)
            {
                return result;
            }

            // Only the first geometry of the group is measured, segment by segment along its shape
            // points.
            ArrayList geometries = firstRebar.GetRebarGeometries(false);
            StCC.RebarGeometry geometry = geometries[0] as StCC.RebarGeometry;
            ArrayList points = geometry.Shape.Points;
            // n points give n-1 segments; the smallest point-to-segment distance from startPoint
            // is kept.
            for (int i = 0; i + 1 < points.Count; i++)
            {
                Point segmentStart = new Point(points[i] as Point);
                Point segmentEnd = new Point(points[i + 1] as Point);
                double distance = Distance.PointToLineSegment(startPoint, new LineSegment(segmentStart, segmentEnd));
                if (Compare.LT(distance, firstDistance))
                {
                    firstDistance = distance;
                }
            }

            geometries = secondRebar.GetRebarGeometries(false);
            geometry = geometries[0] as StCC.RebarGeometry;
            points = geometry.Shape.Points;
            for (int i = 0; i + 1 < points.Count; i++)
            {
                Point segmentStart = new Point(points[i] as Point);
                Point segmentEnd = new Point(points[i + 1] as Point);
                double distance = Distance.PointToLineSegment(startPoint, new LineSegment(segmentStart, segmentEnd));
                if (Compare.LT(distance, secondDistance))
                {
                    secondDistance = distance;
                }
            }

            // Compare.GT and Compare.LT work with a tolerance, so near-equal distances give 0;
            // otherwise the farther rebar sorts after the nearer one.
            if (Compare.GT(firstDistance, secondDistance))
            {
                result = 1;
            }
            else if (Compare.LT(firstDistance, secondDistance))
            {
                result = -1;
            }
            return result;
        }

        // Orders single rebars by their closest distance to the marking start point
        private int CompareSingleRebars(RGMarking.rebSingle first, RGMarking.rebSingle second)
        {
            StCC.SingleRebar firstRebar = first.singleRebar;
            StCC.SingleRebar secondRebar = second.singleRebar;
            int result = 0;
            double firstDistance = int.MaxValue;
            double secondDistance = int.MaxValue;

            if (firstRebar == null || secondRebar == null)
            {
                return result;
            }

            // A single bar is measured along its Polygon points, in the same way as a group's
            // first geometry.
            ArrayList points = firstRebar.Polygon.Points;
            for (int i = 0; i + 1 < points.Count; i++)
            {
                Point segmentStart = new Point(points[i] as Point);
                Point segmentEnd = new Point(points[i + 1] as Point);
                double distance = Distance.PointToLineSegment(startPoint, new LineSegment(segmentStart, segmentEnd));
                if (Compare.LT(distance, firstDistance))
                {
                    firstDistance = distance;
                }
            }

            points = secondRebar.Polygon.Points;
            for (int i = 0; i + 1 < points.Count; i++)
            {
                Point segmentStart = new Point(points[i] as Point);
                Point segmentEnd = new Point(points[i + 1] as Point);
                double distance = Distance.PointToLineSegment(startPoint, new LineSegment(segmentStart, segmentEnd));
                if (Compare.LT(distance, secondDistance))
                {
                    secondDistance = distance;
                }
            }

            if (Compare.GT(firstDistance, secondDistance))
            {
                result = 1;
            }
            else if (Compare.LT(firstDistance, secondDistance))
            {
                result = -1;
            }
            return result;
        }
    }
}
