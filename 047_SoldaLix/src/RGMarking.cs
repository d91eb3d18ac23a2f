/*
 * Holds the state for marking reinforcement in a drawing view: the model, the picked rebar group
 * or single rebar, collected rebar lists, line geometry, and many mark, line and symbol settings.
 * The parameterless constructor sets nothing, so RGMarkingInit must run before use. That method
 * binds the model, creates empty lists, clears the picked objects and the flip and mirror state,
 * and loads the separator text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Model.UI;
using TSMUI = Tekla.Structures.Model.UI;
using Tekla.Structures.Model;
using TSM = Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Plugins;
using Tekla.Structures.Geometry3d;
using TSD = Tekla.Structures.Drawing;
using TSG = Tekla.Structures.Geometry3d;

namespace SoldaLix
{
    public partial class RGMarking
    {
        private const double LeaderOffset = 15;
        private const string StandardSettingsFile = "standard.sbl";
        private const string BackupSettingsFile = "standard.sbl_csm038backup";

        /// <summary>
        /// Assigned only by RGMarkingInit, so it stays null until that call.
        /// </summary>
        public Model model;
        public Reinforcement reinforcement;
        public RebarGroup rebarGroup;
        public SingleRebar singleRebar;
        /// <summary>
        /// Created empty by RGMarkingInit alongside rebarSingle; a second init call drops whatever
        /// both lists held.
        /// </summary>
        public List<rebGroup> rebarList;
        public List<rebSingle> rebarSingle;
        public TSD.View view;
        public String rebarLength;
        public String rebarString;

        private Vector baseDirection;
        private List<Point> Points;
        private Point StartPoint;
        private Point EndPoint;
        private Point AnchorPoint;
        private TSD.Line FirstLine;
        private TSD.Line BottomLine;
        private TSD.Line LeaderLine;
        private TSD.Line RightLine;
        /// <summary>
        /// Reset to false with IsMirrored, and OffsetValue reset to 0, on every init, so earlier
        /// placement state does not carry over.
        /// </summary>
        private Boolean IsFlipped;
        private Boolean IsMirrored;
        private double OffsetValue;
        public List<TSG.Line> lineList;
        private Point ReferencePoint;
        private int PulloutIndex;
        private TSD.ReinforcementPulloutElement pulloutElement;
        private double PulloutLength;
        private List<lineAndSymbol> LineSymbolList;

        /// <summary>
        /// One-element array, the shape string.Split accepts for string separators; RGMarkingInit
        /// fills it.
        /// </summary>
        public String[] separator;

        public int indexCB1;
        public int indexCB2;
        public int indexCB4;
        public double a1prop;
        public double a2prop;
        public double bprop;
        public double d1prop;
        public double d2prop;
        public double hprop;
        public double vprop;
        public double eprop;
        public double b1prop;
        public double b2prop;
        public double aprop;
        public double cprop;
        public int markDirection;
        public String mark1TextAttributes;
        public String mark1TextRebarAttributes;
        public int mark1Create;
        public int mark1RebarPos;
        public String mark1Elements;
        public String mark2TextAttributes;
        public String mark2TextRebarAttributes;
        public int mark2Create;
        public int mark2RebarPos;
        public String mark2Elements;
        public String mark3TextAttributes;
        public String mark3TextRebarAttributes;
        public int mark3Create;
        public int mark3RebarPos;
        public String mark3Elements;
        public double mark3Dist;
        public String nameLineAttributes;
        public int lineType;
        public int lineColor;
        public int lineType2;
        public int lineColor2;
        public int indexCB5;
        public double apropLS;
        public String nameSymbolAttributes;
        public int numberSymbolAttributes;
        public int indexSymbolColor;
        public double symbolHeight;
        public double lineLengthBig;
        public double lineLengthSmall;
        public int indexCB61;
        public int smallLineColor;
        public int smallLineType;
        public String nameSymbolAttributes2;
        public int numberSymbolAttributes2;
        public int indexSymbolColor2;
        public double symbolHeight2;
        public double lineLengthBig2;
        public double lineLengthSmall2;
        public int indexCB62;
        public int smallLineColor2;
        public int smallLineType2;
        /// <summary>
        /// RGMarkingInit leaves this flag alone, unlike MarkItemList below, which it replaces with
        /// a new empty list.
        /// </summary>
        private Boolean IsDialogOpen;
        private List<MarkGroup> MarkItemList;

        /// <summary>
        /// Leaves every reference field null; the lists exist only after RGMarkingInit.
        /// </summary>
        public RGMarking()
        {
        }

        /// <summary>
        /// Only the listed fields are reassigned; the settings fields and the point, line and
        /// pullout index fields keep their current values across repeated calls. Every list is a
        /// fresh instance, so references taken from the old lists no longer match the object's
        /// state.
        /// </summary>
        public void RGMarkingInit(Model currentModel)
        {
            model = currentModel;

            rebarList = new List<rebGroup>();
            rebarSingle = new List<rebSingle>();
            MarkItemList = new List<MarkGroup>();
            // Clears the picked group, reinforcement and view so a new pick starts with none.
            rebarGroup = null;
            reinforcement = null;
            view = null;
            // Starts as empty text rather than null.
            rebarLength = "";
            rebarString = "";
            IsFlipped = false;
            IsMirrored = false;
            OffsetValue = 0;
            // Null here means no base direction has been set yet.
            baseDirection = null;
            lineList = new List<TSG.Line>();
            Tekla.Structures.Dialog.Dialogs.SetSettings(string.Empty);
            separator = new string[1];
            // The only entry comes from the localized string table by id rather than from a
            // literal in this file.
            separator[0] = DefaultStrings.GetString(14322);
            LineSymbolList = new List<lineAndSymbol>();
            pulloutElement = null;
        }
    }
}
