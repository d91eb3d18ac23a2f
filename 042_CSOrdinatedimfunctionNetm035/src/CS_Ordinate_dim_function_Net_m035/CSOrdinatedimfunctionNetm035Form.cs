using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using TSG = Tekla.Structures.Geometry3d;

namespace CS_Ordinate_dim_function_Net_m035
{
    /// <summary>
    /// The dialog of the ordinate dimension note plug-in (written anew; the repository had none):
    /// the coordinate system (origin and angle, or picked as two points in a drawing view), the
    /// crank of the note line, the distances, the dimension properties file and the label position,
    /// bound to the StructuresData attributes, with the save/load and OK/Apply bars.
    /// </summary>
    public class CSOrdinatedimfunctionNetm035Form : PluginFormBase
    {
        public delegate void SetPickedCoordSystemPoints(List<TSG.Point> pickedPoints);

        /// <summary>CoordinateSystemPicker hands the two picked points to the form through it.</summary>
        public SetPickedCoordSystemPoints setPickedCoordSystemPointsDelegate;

        /// <summary>The thread picking the coordinate system points.</summary>
        public Thread CoordSystemPickerThread { get; private set; }

        /// <summary>The angle text of the open dialog, read by the plug-in for its preview.</summary>
        private static string angleValue;

        private SaveLoad saveLoad1;
        private GroupBox coordSystemGroup;
        private Label originXLabel;
        private TextBox originXTextBox;
        private Label originYLabel;
        private TextBox originYTextBox;
        private Label angleLabel;
        private TextBox angleTextBox;
        private Button pickCoordSystemButton;
        private Label lineCrankLabel;
        private ComboBox lineCrankComboBox;
        private Label noteAngleLabel;
        private TextBox noteAngleTextBox;
        private Label sloppedDistanceLabel;
        private TextBox sloppedDistanceTextBox;
        private Label dimensionDistanceLabel;
        private TextBox dimensionDistanceTextBox;
        private Label noteDistanceLabel;
        private TextBox noteDistanceTextBox;
        private Label dimensionPropertiesLabel;
        private TextBox dimensionPropertiesTextBox;
        private Label labelPositionLabel;
        private ComboBox labelPositionComboBox;
        private OkApplyModifyGetOnOffCancel okApplyModifyGetOnOffCancel1;

        public CSOrdinatedimfunctionNetm035Form()
        {
            InitializeComponent();
            this.setPickedCoordSystemPointsDelegate = new SetPickedCoordSystemPoints(this.SetPickedCoordinateSystem);
        }

        /// <summary>The angle of the coordinate system as the dialog shows it (null when no dialog has been open).</summary>
        public static string GetAngleValue()
        {
            return angleValue;
        }

        private static void Place(Control control, int x, int y, int width)
        {
            control.Location = new System.Drawing.Point(x, y);
            control.Size = new System.Drawing.Size(width, 20);
        }

        private Label NewLabel(string text, int x, int y, Control parent)
        {
            Label label = new Label();
            label.Text = text;
            Place(label, x, y + 3, 130);
            parent.Controls.Add(label);
            return label;
        }

        private void Bind(Control control, string attributeName, string typeName, int x, int y, Control parent)
        {
            Place(control, x, y, 120);
            control.Name = attributeName;
            this.structuresExtender.SetAttributeName(control, attributeName);
            this.structuresExtender.SetAttributeTypeName(control, typeName);
            parent.Controls.Add(control);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.saveLoad1 = new SaveLoad();
            this.saveLoad1.Dock = DockStyle.Top;
            this.saveLoad1.Name = "saveLoad1";

            this.coordSystemGroup = new GroupBox();
            this.coordSystemGroup.Text = "Coordinate system";
            this.coordSystemGroup.Location = new System.Drawing.Point(10, 45);
            this.coordSystemGroup.Size = new System.Drawing.Size(420, 110);
            this.originXLabel = NewLabel("Origin X", 10, 20, this.coordSystemGroup);
            this.originXTextBox = new TextBox();
            Bind(this.originXTextBox, "csoriginx", "Double", 150, 20, this.coordSystemGroup);
            this.originYLabel = NewLabel("Origin Y", 10, 48, this.coordSystemGroup);
            this.originYTextBox = new TextBox();
            Bind(this.originYTextBox, "csoriginy", "Double", 150, 48, this.coordSystemGroup);
            this.angleLabel = NewLabel("Angle", 10, 76, this.coordSystemGroup);
            this.angleTextBox = new TextBox();
            Bind(this.angleTextBox, "csangle", "Double", 150, 76, this.coordSystemGroup);
            this.angleTextBox.TextChanged += new EventHandler(this.angleTextBox_TextChanged);
            this.pickCoordSystemButton = new Button();
            this.pickCoordSystemButton.Name = "pickCoordSystemButton";
            this.pickCoordSystemButton.Text = "Pick...";
            this.pickCoordSystemButton.Location = new System.Drawing.Point(290, 18);
            this.pickCoordSystemButton.Size = new System.Drawing.Size(110, 26);
            this.pickCoordSystemButton.Click += new EventHandler(this.pickCoordSystemButton_Click);
            this.coordSystemGroup.Controls.Add(this.pickCoordSystemButton);

            this.lineCrankLabel = NewLabel("Line crank", 20, 170, this);
            this.lineCrankComboBox = new ComboBox();
            this.lineCrankComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lineCrankComboBox.Items.AddRange(new object[] { "Angle", "Sloped distance" });
            this.lineCrankComboBox.SelectedIndex = 0;
            Bind(this.lineCrankComboBox, "line_crank", "Integer", 160, 170, this);
            this.noteAngleLabel = NewLabel("Note angle", 20, 198, this);
            this.noteAngleTextBox = new TextBox();
            Bind(this.noteAngleTextBox, "note_angle", "Double", 160, 198, this);
            this.sloppedDistanceLabel = NewLabel("Sloped distance", 20, 226, this);
            this.sloppedDistanceTextBox = new TextBox();
            Bind(this.sloppedDistanceTextBox, "slop_dist", "Double", 160, 226, this);
            this.dimensionDistanceLabel = NewLabel("Dimension distance", 20, 254, this);
            this.dimensionDistanceTextBox = new TextBox();
            Bind(this.dimensionDistanceTextBox, "dim_dist", "Double", 160, 254, this);
            this.noteDistanceLabel = NewLabel("Note distance", 20, 282, this);
            this.noteDistanceTextBox = new TextBox();
            Bind(this.noteDistanceTextBox, "note_dist", "Double", 160, 282, this);
            this.dimensionPropertiesLabel = NewLabel("Dimension properties", 20, 310, this);
            this.dimensionPropertiesTextBox = new TextBox();
            this.dimensionPropertiesTextBox.Text = "standard";
            Bind(this.dimensionPropertiesTextBox, "dim_prop_name", "String", 160, 310, this);
            this.labelPositionLabel = NewLabel("Label position", 20, 338, this);
            this.labelPositionComboBox = new ComboBox();
            this.labelPositionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.labelPositionComboBox.Items.AddRange(new object[] { "Top", "Bottom", "Middle" });
            this.labelPositionComboBox.SelectedIndex = 0;
            Bind(this.labelPositionComboBox, "label_pos", "Integer", 160, 338, this);

            this.okApplyModifyGetOnOffCancel1 = new OkApplyModifyGetOnOffCancel();
            this.okApplyModifyGetOnOffCancel1.Dock = DockStyle.Bottom;
            this.okApplyModifyGetOnOffCancel1.Name = "okApplyModifyGetOnOffCancel1";
            this.okApplyModifyGetOnOffCancel1.OkClicked += new EventHandler(this.okApplyModifyGetOnOffCancel1_OkClicked);
            this.okApplyModifyGetOnOffCancel1.ApplyClicked += new EventHandler(this.okApplyModifyGetOnOffCancel1_ApplyClicked);
            this.okApplyModifyGetOnOffCancel1.ModifyClicked += new EventHandler(this.okApplyModifyGetOnOffCancel1_ModifyClicked);
            this.okApplyModifyGetOnOffCancel1.GetClicked += new EventHandler(this.okApplyModifyGetOnOffCancel1_GetClicked);
            this.okApplyModifyGetOnOffCancel1.OnOffClicked += new EventHandler(this.okApplyModifyGetOnOffCancel1_OnOffClicked);
            this.okApplyModifyGetOnOffCancel1.CancelClicked += new EventHandler(this.okApplyModifyGetOnOffCancel1_CancelClicked);

            this.ClientSize = new System.Drawing.Size(440, 420);
            this.Controls.Add(this.coordSystemGroup);
            this.Controls.Add(this.okApplyModifyGetOnOffCancel1);
            this.Controls.Add(this.saveLoad1);
            this.Name = "CSOrdinatedimfunctionNetm035Form";
            this.Text = "Ordinate dimension note";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void angleTextBox_TextChanged(object sender, EventArgs e)
        {
            angleValue = this.angleTextBox.Text;
        }

        /// <summary>Picks the origin and a point on the X axis in a drawing view, on its own thread.</summary>
        private void pickCoordSystemButton_Click(object sender, EventArgs e)
        {
            if (this.CoordSystemPickerThread == null || !this.CoordSystemPickerThread.IsAlive)
            {
                CoordinateSystemPicker picker = new CoordinateSystemPicker(this);
                this.CoordSystemPickerThread = new Thread(new ThreadStart(picker.PickCoordinateSystemPoints));
                this.CoordSystemPickerThread.Start();
            }
        }

        /// <summary>The first point is the origin; the direction to the second gives the angle in degrees.</summary>
        public void SetPickedCoordinateSystem(List<TSG.Point> pickedPoints)
        {
            TSG.Point origin = pickedPoints[0];
            TSG.Point direction = pickedPoints[1];
            double angle = Math.Atan2(direction.Y - origin.Y, direction.X - origin.X) * 180.0 / Math.PI;
            this.originXTextBox.Text = origin.X.ToString(CultureInfo.InvariantCulture);
            this.originYTextBox.Text = origin.Y.ToString(CultureInfo.InvariantCulture);
            this.angleTextBox.Text = Math.Round(angle, 6).ToString(CultureInfo.InvariantCulture);
        }

        private void okApplyModifyGetOnOffCancel1_OkClicked(object sender, EventArgs e)
        {
            this.Apply();
            this.Close();
        }

        private void okApplyModifyGetOnOffCancel1_ApplyClicked(object sender, EventArgs e)
        {
            this.Apply();
        }

        private void okApplyModifyGetOnOffCancel1_ModifyClicked(object sender, EventArgs e)
        {
            this.Modify();
        }

        private void okApplyModifyGetOnOffCancel1_GetClicked(object sender, EventArgs e)
        {
            this.Get();
        }

        private void okApplyModifyGetOnOffCancel1_OnOffClicked(object sender, EventArgs e)
        {
            this.ToggleSelection();
        }

        private void okApplyModifyGetOnOffCancel1_CancelClicked(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
