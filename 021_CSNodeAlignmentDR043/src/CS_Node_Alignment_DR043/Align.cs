using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Tekla.Structures.Drawing;
using View = Tekla.Structures.Drawing.View;

namespace CS_Node_Alignment_DR043
{
    /// <summary>
    /// The alignment toolbar: each button asks for a point in the drawing (PointPicker, on its own
    /// thread) and aligns the selected drawing objects to it through the alignment service.
    /// </summary>
    public class Align : Form
    {
        public delegate void AddPickedPoint(List<Tekla.Structures.Geometry3d.Point> pickedPoints, View pickedView);

        public AddPickedPoint addPickedPointDelegate;

        private TextModule textModule;
        private RunExecutionMethodType executionMethod;
        private TextModule.Alignment alignment;
        internal Thread pickerThread;

        public Align(RunExecutionMethodType runType)
        {
            InitializeComponent();
            executionMethod = runType;
            addPickedPointDelegate = new AddPickedPoint(AddPoints);
            textModule = new TextModule(runType);
            Localize();
        }

        public TextModule AlignmentService
        {
            get { return textModule; }
        }

        /// <summary>
        /// Remembers the alignment of the button and starts the point pick, unless one is running.
        /// </summary>
        private void OnAlignClick(object sender, EventArgs e)
        {
            alignment = (TextModule.Alignment)((Button)sender).Tag;
            if (pickerThread != null && pickerThread.IsAlive)
                return;
            pickerThread = new Thread(new ThreadStart(PickPoint));
            pickerThread.Start();
        }

        private void PickPoint()
        {
            PointPicker pointPicker = new PointPicker(this);
            pointPicker.PickPoints();
        }

        /// <summary>
        /// Called on the form's thread with the points picked so far; the last one is the point to
        /// align with.
        /// </summary>
        private void AddPoints(List<Tekla.Structures.Geometry3d.Point> pickedPoints, View pickedView)
        {
            textModule.Run(alignment, pickedPoints[pickedPoints.Count - 1], pickedView, executionMethod);
        }

        private void OnCloseClick(object sender, EventArgs e)
        {
            Close();
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            if (textModule.TeklaIcon != null) { Icon = textModule.TeklaIcon; }
            else { ShowIcon = false; }
        }

        private void Localize()
        {
            if (textModule.TSLocalization != null)
            {
                foreach (Control control in Controls)
                    toolTip.SetToolTip(control, textModule.TSLocalization.GetText(toolTip.GetToolTip(control)));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private ToolTip toolTip;
        private Button leftButton;
        private Button centerButton;
        private Button rightButton;
        private Button topButton;
        private Button middleButton;
        private Button bottomButton;
        private Button horizontalButton;
        private Button verticalButton;
        private Button closeButton;

        private Button NewAlignButton(string name, string text, string tip, TextModule.Alignment tag, int index)
        {
            Button button = new Button();
            button.Location = new Point(8 + (index % 4) * 44, 8 + (index / 4) * 32);
            button.Name = name;
            button.Size = new Size(40, 28);
            button.TabIndex = index;
            button.Tag = tag;
            button.Text = text;
            button.UseVisualStyleBackColor = true;
            button.Click += new EventHandler(OnAlignClick);
            toolTip.SetToolTip(button, tip);
            return button;
        }

        private void InitializeComponent()
        {
            components = new Container();
            toolTip = new ToolTip(components);
            SuspendLayout();
            leftButton = NewAlignButton("left", "|<", "Align left", TextModule.Alignment.Left, 0);
            centerButton = NewAlignButton("center", "|", "Align center", TextModule.Alignment.Center, 1);
            rightButton = NewAlignButton("right", ">|", "Align right", TextModule.Alignment.Right, 2);
            horizontalButton = NewAlignButton("horizontal", "<->", "Distribute horizontally", TextModule.Alignment.Horizontal, 3);
            topButton = NewAlignButton("top", "T", "Align top", TextModule.Alignment.Top, 4);
            middleButton = NewAlignButton("middle", "-", "Align middle", TextModule.Alignment.Middle, 5);
            bottomButton = NewAlignButton("bottom", "_", "Align bottom", TextModule.Alignment.Bottom, 6);
            verticalButton = NewAlignButton("vertical", "^v", "Distribute vertically", TextModule.Alignment.Vertical, 7);
            closeButton = new Button();
            closeButton.DialogResult = DialogResult.Cancel;
            closeButton.Location = new Point(8, 76);
            closeButton.Name = "close";
            closeButton.Size = new Size(172, 23);
            closeButton.TabIndex = 8;
            closeButton.Text = "&Close";
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += new EventHandler(OnCloseClick);
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = closeButton;
            ClientSize = new Size(188, 107);
            Controls.Add(leftButton);
            Controls.Add(centerButton);
            Controls.Add(rightButton);
            Controls.Add(horizontalButton);
            Controls.Add(topButton);
            Controls.Add(middleButton);
            Controls.Add(bottomButton);
            Controls.Add(verticalButton);
            Controls.Add(closeButton);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Align";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Alignment";
            Load += new EventHandler(OnFormLoad);
            ResumeLayout(false);
        }
    }
}
