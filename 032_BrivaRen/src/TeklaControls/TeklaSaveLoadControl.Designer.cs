using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace TeklaControls
{
    #region Designer

    /// <summary>
    /// Provides methods and properties to design SaveLoadControl.
    /// </summary>
    public partial class TeklaSaveLoadControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>        
        private IContainer components = null;

        /// <summary>
        /// Provides group box.
        /// </summary>
        private GroupBox grpSaveLoad;

        /// <summary>
        /// Provides combo box.
        /// </summary>
        internal ComboBox fileComboBox;

        /// <summary>
        /// Provides text box.
        /// </summary>
        internal TextBox saveAsTextBox;

        /// <summary>
        /// Provides save as button.
        /// </summary>
        internal Button saveAsButton;

        /// <summary>
        /// Provides load button.
        /// </summary>
        internal Button loadButton;

        /// <summary>
        /// Provides save button.
        /// </summary>
        internal Button saveButton;

        /// <summary>
        /// Provides help button.
        /// </summary>
        internal Button helpButton;

        /// <summary>
        /// Provides table layout panel. 
        /// </summary>
        private TableLayoutPanel SaveLoadTableLayoutPanel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Initializes components of form.
        /// </summary>
        private void InitializeComponent()
        {

            ComponentResourceManager resources = new ComponentResourceManager(typeof(TeklaSaveLoadControl));
            this.grpSaveLoad = new GroupBox();
            this.SaveLoadTableLayoutPanel = new TableLayoutPanel();
            this.saveAsTextBox = new TextBox();
            this.saveAsButton = new Button();
            this.fileComboBox = new ComboBox();
            this.loadButton = new Button();
            this.saveButton = new Button();
            this.helpButton = new Button();
            this.grpSaveLoad.SuspendLayout();
            this.SaveLoadTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSaveLoad
            // 
            this.grpSaveLoad.Controls.Add(this.SaveLoadTableLayoutPanel);
            this.grpSaveLoad.FlatStyle = FlatStyle.System;
            this.grpSaveLoad.Name = "grpSaveLoad";
            this.grpSaveLoad.TabStop = false;
            // 
            // SaveLoadTableLayoutPanel
            // 
            this.SaveLoadTableLayoutPanel.Controls.Add(this.helpButton, 5, 0);
            this.SaveLoadTableLayoutPanel.Controls.Add(this.saveAsTextBox, 4, 0);
            this.SaveLoadTableLayoutPanel.Controls.Add(this.saveAsButton, 3, 0);
            this.SaveLoadTableLayoutPanel.Controls.Add(this.fileComboBox, 2, 0);
            this.SaveLoadTableLayoutPanel.Controls.Add(this.loadButton, 1, 0);
            this.SaveLoadTableLayoutPanel.Controls.Add(this.saveButton, 0, 0);
            this.SaveLoadTableLayoutPanel.Name = "SaveLoadTableLayoutPanel";
            // 
            // saveAsTextBox
            // 
            this.saveAsTextBox.Name = "txtSaveAs";
            this.saveAsTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            this.saveAsTextBox.Location = new Point(363, 3);
            this.saveAsTextBox.Size = new Size(150, 20);
            this.saveAsTextBox.TabIndex = 5;
            this.saveAsTextBox.Parent = this.SaveLoadTableLayoutPanel;
            // 
            // saveAsButton
            // 
            this.saveAsButton.Name = "btnSave";
            this.saveAsButton.Click += new EventHandler(this.SaveAttributes);
            this.saveAsButton.AutoSize = true;
            this.saveAsButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.saveAsButton.Location = new Point(301, 3);
            this.saveAsButton.Size = new Size(56, 22);
            this.saveAsButton.TabIndex = 4;
            this.saveAsButton.Text = "Save as:";
            this.saveAsButton.Parent = this.SaveLoadTableLayoutPanel;
            // 
            // fileComboBox
            // 
            this.fileComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.fileComboBox.Name = "cmdSaveLoad";
            this.fileComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            this.fileComboBox.Location = new Point(95, 3);
            this.fileComboBox.Size = new Size(150, 20);
            this.fileComboBox.TabIndex = 3;
            this.fileComboBox.Name = "cmdSaveLoad";
            this.fileComboBox.Parent = this.SaveLoadTableLayoutPanel;
            // 
            // loadButton
            // 
            this.loadButton.Name = "btnLoad";
            this.loadButton.Click += new EventHandler(this.LoadAttributes);
            this.loadButton.AutoSize = true;
            this.loadButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.loadButton.Location = new Point(49, 3);
            this.loadButton.Size = new Size(40, 22);
            this.loadButton.TabIndex = 2;
            this.loadButton.Text = "Load";
            this.loadButton.Parent = this.SaveLoadTableLayoutPanel;
            // 
            // saveButton
            // 
            this.saveButton.Name = "btnReset";
            this.saveButton.Click += new EventHandler(this.SaveToSelectedFile);
            this.saveButton.AutoSize = true;
            this.saveButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.saveButton.Location = new Point(3, 3);
            this.saveButton.Size = new Size(40, 22);
            this.saveButton.TabIndex = 1;
            this.saveButton.Text = "Reset";
            this.saveButton.Parent = this.SaveLoadTableLayoutPanel;
            // 
            // helpButton
            // 
            this.helpButton.Name = "btnHelp";
            this.helpButton.Click += new EventHandler(this.ShowHelpFile);
            this.helpButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.helpButton.AutoSize = true;
            this.helpButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.helpButton.Location = new Point(786, 692);
            this.helpButton.Size = new Size(48, 23);
            this.helpButton.TabIndex = 7;
            this.helpButton.Text = "Help";
            this.helpButton.Parent = this.SaveLoadTableLayoutPanel;
            // 
            // UserControl
            // 
            this.Controls.Add(this.grpSaveLoad);
            this.MinimumSize = new Size(474, 48);
            this.Name = "CS_CreateBoltTagsControl";

            this.SaveLoadTableLayoutPanel.Dock = DockStyle.Fill;
            this.SaveLoadTableLayoutPanel.Location = new Point(3, 12);
            this.SaveLoadTableLayoutPanel.Margin = new Padding(3, 0, 3, 3);
            this.SaveLoadTableLayoutPanel.Size = new Size(462, 30);
            this.SaveLoadTableLayoutPanel.TabIndex = 0;
            this.SaveLoadTableLayoutPanel.Name = "SaveLoadTableLayoutPanel";
            this.SaveLoadTableLayoutPanel.Parent = this.grpSaveLoad;

            this.grpSaveLoad.Dock = DockStyle.Fill;
            this.grpSaveLoad.Location = new Point(3, 0);
            this.grpSaveLoad.Padding = new Padding(3, 0, 3, 3);
            this.grpSaveLoad.Size = new Size(468, 45);
            this.grpSaveLoad.TabIndex = 0;
            this.grpSaveLoad.Name = "grpSaveLoad";
            this.grpSaveLoad.Parent = this;

            this.Padding = new Padding(3, 0, 3, 3);
            this.Size = new Size(474, 48);

            this.grpSaveLoad.ResumeLayout(false);
            this.SaveLoadTableLayoutPanel.ResumeLayout(false);
            this.SaveLoadTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
    #endregion
}
