namespace BraraLia
{
    partial class RFEM_Link
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RFEM_Link));
            this.saveLoad = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.btnCancel = new System.Windows.Forms.Button();
            this.progressBarlabel = new System.Windows.Forms.Label();
            this.aboutTab = new System.Windows.Forms.TabPage();
            this.protected_version = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.creditsLabel = new System.Windows.Forms.Label();
            this.bugsLabel = new System.Windows.Forms.Label();
            this.emauilLabel = new System.Windows.Forms.Label();
            this.noMailLabel = new System.Windows.Forms.Label();
            this.optionsTab = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.newRebarsCombobox = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.shearText = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.longitudinalText = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.memberProfiles = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.setsOfMembersText = new System.Windows.Forms.TextBox();
            this.unitMembersCombobox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.membersText = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.materialsText = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.linesText = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nodesText = new System.Windows.Forms.TextBox();
            this.exelTab = new System.Windows.Forms.TabPage();
            this.exelGroup = new System.Windows.Forms.GroupBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.fileName = new System.Windows.Forms.Label();
            this.exelPathBrowse = new System.Windows.Forms.Button();
            this.applyDialogBtn = new System.Windows.Forms.Button();
            this.exelPathText = new System.Windows.Forms.TextBox();
            this.optionsTabControl = new System.Windows.Forms.TabControl();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.aboutTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.optionsTab.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.exelTab.SuspendLayout();
            this.exelGroup.SuspendLayout();
            this.optionsTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveLoad
            // 
            this.structuresExtender.SetAttributeName(this.saveLoad, null);
            this.structuresExtender.SetAttributeTypeName(this.saveLoad, null);
            this.saveLoad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.saveLoad, null);
            this.saveLoad.Dock = System.Windows.Forms.DockStyle.Top;
            this.saveLoad.HelpKeyword = "";
            this.saveLoad.HelpUrl = "";
            this.saveLoad.Location = new System.Drawing.Point(0, 0);
            this.saveLoad.Name = "saveLoad";
            this.saveLoad.SaveAsText = "";
            this.saveLoad.Size = new System.Drawing.Size(496, 43);
            this.saveLoad.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.structuresExtender.SetAttributeName(this.btnCancel, null);
            this.structuresExtender.SetAttributeTypeName(this.btnCancel, null);
            this.structuresExtender.SetBindPropertyName(this.btnCancel, null);
            this.btnCancel.Location = new System.Drawing.Point(395, 382);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Exit";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // progressBarlabel
            // 
            this.structuresExtender.SetAttributeName(this.progressBarlabel, null);
            this.structuresExtender.SetAttributeTypeName(this.progressBarlabel, null);
            this.progressBarlabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.progressBarlabel, null);
            this.progressBarlabel.Location = new System.Drawing.Point(23, 387);
            this.progressBarlabel.Name = "progressBarlabel";
            this.progressBarlabel.Size = new System.Drawing.Size(60, 13);
            this.progressBarlabel.TabIndex = 9;
            this.progressBarlabel.Text = ResourceLoader.GetCachedString(22263);
            // 
            // aboutTab
            // 
            this.structuresExtender.SetAttributeName(this.aboutTab, null);
            this.structuresExtender.SetAttributeTypeName(this.aboutTab, null);
            this.structuresExtender.SetBindPropertyName(this.aboutTab, null);
            this.aboutTab.Controls.Add(this.protected_version);
            this.aboutTab.Controls.Add(this.pictureBox1);
            this.aboutTab.Controls.Add(this.creditsLabel);
            this.aboutTab.Controls.Add(this.bugsLabel);
            this.aboutTab.Controls.Add(this.emauilLabel);
            this.aboutTab.Controls.Add(this.noMailLabel);
            this.aboutTab.Location = new System.Drawing.Point(4, 22);
            this.aboutTab.Name = "aboutTab";
            this.aboutTab.Size = new System.Drawing.Size(471, 293);
            this.aboutTab.TabIndex = 2;
            this.aboutTab.Text = "About";
            this.aboutTab.UseVisualStyleBackColor = true;
            // 
            // protected_version
            // 
            this.structuresExtender.SetAttributeName(this.protected_version, null);
            this.structuresExtender.SetAttributeTypeName(this.protected_version, null);
            this.protected_version.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.protected_version, null);
            this.protected_version.Location = new System.Drawing.Point(333, 14);
            this.protected_version.Name = "protected_version";
            this.protected_version.Size = new System.Drawing.Size(0, 13);
            this.protected_version.TabIndex = 6;
            // 
            // pictureBox1
            // 
            this.structuresExtender.SetAttributeName(this.pictureBox1, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBox1, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBox1, null);
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(15, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(155, 155);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // creditsLabel
            // 
            this.structuresExtender.SetAttributeName(this.creditsLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.creditsLabel, null);
            this.creditsLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.creditsLabel, null);
            this.creditsLabel.Location = new System.Drawing.Point(239, 14);
            this.creditsLabel.Name = "creditsLabel";
            this.creditsLabel.Size = new System.Drawing.Size(61, 13);
            this.creditsLabel.TabIndex = 4;
            this.creditsLabel.Text = "developer.example";
            // 
            // bugsLabel
            // 
            this.structuresExtender.SetAttributeName(this.bugsLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.bugsLabel, null);
            this.bugsLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.bugsLabel, null);
            this.bugsLabel.Location = new System.Drawing.Point(181, 14);
            this.bugsLabel.Name = "bugsLabel";
            this.bugsLabel.Size = new System.Drawing.Size(52, 13);
            this.bugsLabel.TabIndex = 3;
            this.bugsLabel.Text = "via credits";
            // 
            // emauilLabel
            // 
            this.structuresExtender.SetAttributeName(this.emauilLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.emauilLabel, null);
            this.emauilLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.emauilLabel, null);
            this.emauilLabel.Location = new System.Drawing.Point(102, 14);
            this.emauilLabel.Name = "emauilLabel";
            this.emauilLabel.Size = new System.Drawing.Size(45, 13);
            this.emauilLabel.TabIndex = 2;
            this.emauilLabel.Text = "Autodesk";
            // 
            // noMailLabel
            // 
            this.structuresExtender.SetAttributeName(this.noMailLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.noMailLabel, null);
            this.noMailLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.noMailLabel, null);
            this.noMailLabel.Location = new System.Drawing.Point(32, 14);
            this.noMailLabel.Name = "noMailLabel";
            this.noMailLabel.Size = new System.Drawing.Size(64, 13);
            this.noMailLabel.TabIndex = 1;
            this.noMailLabel.Text = "Developed by";
            // 
            // optionsTab
            // 
            this.structuresExtender.SetAttributeName(this.optionsTab, null);
            this.structuresExtender.SetAttributeTypeName(this.optionsTab, null);
            this.structuresExtender.SetBindPropertyName(this.optionsTab, null);
            this.optionsTab.Controls.Add(this.groupBox2);
            this.optionsTab.Controls.Add(this.groupBox1);
            this.optionsTab.Location = new System.Drawing.Point(4, 22);
            this.optionsTab.Name = "optionsTab";
            this.optionsTab.Padding = new System.Windows.Forms.Padding(3);
            this.optionsTab.Size = new System.Drawing.Size(471, 293);
            this.optionsTab.TabIndex = 1;
            this.optionsTab.Text = "Options";
            this.optionsTab.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.structuresExtender.SetAttributeName(this.groupBox2, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBox2, null);
            this.structuresExtender.SetBindPropertyName(this.groupBox2, null);
            this.groupBox2.Controls.Add(this.newRebarsCombobox);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.shearText);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.longitudinalText);
            this.groupBox2.Location = new System.Drawing.Point(15, 181);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(447, 102);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Reinforcement";
            // 
            // newRebarsCombobox
            // 
            this.structuresExtender.SetAttributeName(this.newRebarsCombobox, "newRebarsCombobox");
            this.structuresExtender.SetAttributeTypeName(this.newRebarsCombobox, "Integer");
            this.structuresExtender.SetBindPropertyName(this.newRebarsCombobox, "SelectedIndex");
            this.newRebarsCombobox.FormattingEnabled = true;
            this.newRebarsCombobox.Items.AddRange(new object[] {
            "mm",
            "m"});
            this.newRebarsCombobox.Location = new System.Drawing.Point(207, 71);
            this.newRebarsCombobox.Name = "newRebarsCombobox";
            this.newRebarsCombobox.Size = new System.Drawing.Size(114, 21);
            this.newRebarsCombobox.TabIndex = 13;
            // 
            // label7
            // 
            this.structuresExtender.SetAttributeName(this.label7, null);
            this.structuresExtender.SetAttributeTypeName(this.label7, null);
            this.label7.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label7, null);
            this.label7.Location = new System.Drawing.Point(21, 50);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Rebar list";
            // 
            // shearText
            // 
            this.structuresExtender.SetAttributeName(this.shearText, "shearText");
            this.structuresExtender.SetAttributeTypeName(this.shearText, "String");
            this.structuresExtender.SetBindPropertyName(this.shearText, "Text");
            this.shearText.Location = new System.Drawing.Point(252, 47);
            this.shearText.Name = "shearText";
            this.shearText.Size = new System.Drawing.Size(69, 20);
            this.shearText.TabIndex = 12;
            this.shearText.Text = "Rbarslist";
            // 
            // label6
            // 
            this.structuresExtender.SetAttributeName(this.label6, null);
            this.structuresExtender.SetAttributeTypeName(this.label6, null);
            this.label6.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label6, null);
            this.label6.Location = new System.Drawing.Point(21, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Rebar properties";
            // 
            // longitudinalText
            // 
            this.structuresExtender.SetAttributeName(this.longitudinalText, "longitudalText");
            this.structuresExtender.SetAttributeTypeName(this.longitudinalText, "String");
            this.structuresExtender.SetBindPropertyName(this.longitudinalText, "Text");
            this.longitudinalText.Location = new System.Drawing.Point(252, 22);
            this.longitudinalText.Name = "longitudalText";
            this.longitudinalText.Size = new System.Drawing.Size(69, 20);
            this.longitudinalText.TabIndex = 10;
            this.longitudinalText.Text = "Rbars";
            // 
            // groupBox1
            // 
            this.structuresExtender.SetAttributeName(this.groupBox1, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBox1, null);
            this.structuresExtender.SetBindPropertyName(this.groupBox1, null);
            this.groupBox1.Controls.Add(this.memberProfiles);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.setsOfMembersText);
            this.groupBox1.Controls.Add(this.unitMembersCombobox);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.membersText);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.materialsText);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.linesText);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.nodesText);
            this.groupBox1.Location = new System.Drawing.Point(15, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(447, 157);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Setting";
            // 
            // memberProfiles
            // 
            this.structuresExtender.SetAttributeName(this.memberProfiles, "memberProfiles");
            this.structuresExtender.SetAttributeTypeName(this.memberProfiles, "Integer");
            this.structuresExtender.SetBindPropertyName(this.memberProfiles, "SelectedIndex");
            this.memberProfiles.FormattingEnabled = true;
            this.memberProfiles.Items.AddRange(new object[] {
            "mm",
            ""});
            this.memberProfiles.Location = new System.Drawing.Point(327, 95);
            this.memberProfiles.Name = "memberProfiles";
            this.memberProfiles.Size = new System.Drawing.Size(114, 21);
            this.memberProfiles.TabIndex = 14;
            // 
            // label5
            // 
            this.structuresExtender.SetAttributeName(this.label5, null);
            this.structuresExtender.SetAttributeTypeName(this.label5, null);
            this.label5.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label5, null);
            this.label5.Location = new System.Drawing.Point(21, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(113, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Sets of members list";
            // 
            // setsOfMembersText
            // 
            this.structuresExtender.SetAttributeName(this.setsOfMembersText, "setsOfMembersText");
            this.structuresExtender.SetAttributeTypeName(this.setsOfMembersText, "String");
            this.structuresExtender.SetBindPropertyName(this.setsOfMembersText, "Text");
            this.setsOfMembersText.Location = new System.Drawing.Point(252, 126);
            this.setsOfMembersText.Name = "setsOfMembersText";
            this.setsOfMembersText.Size = new System.Drawing.Size(69, 20);
            this.setsOfMembersText.TabIndex = 11;
            this.setsOfMembersText.Text = "Sets of members";
            // 
            // unitMembersCombobox
            // 
            this.structuresExtender.SetAttributeName(this.unitMembersCombobox, "unitMembersCombobox");
            this.structuresExtender.SetAttributeTypeName(this.unitMembersCombobox, "Integer");
            this.structuresExtender.SetBindPropertyName(this.unitMembersCombobox, "SelectedIndex");
            this.unitMembersCombobox.FormattingEnabled = true;
            this.unitMembersCombobox.Items.AddRange(new object[] {
            "mm",
            ""});
            this.unitMembersCombobox.Location = new System.Drawing.Point(327, 126);
            this.unitMembersCombobox.Name = "unitMembersCombobox";
            this.unitMembersCombobox.Size = new System.Drawing.Size(114, 21);
            this.unitMembersCombobox.TabIndex = 9;
            // 
            // label4
            // 
            this.structuresExtender.SetAttributeName(this.label4, null);
            this.structuresExtender.SetAttributeTypeName(this.label4, null);
            this.label4.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label4, null);
            this.label4.Location = new System.Drawing.Point(21, 97);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Members list";
            // 
            // membersText
            // 
            this.structuresExtender.SetAttributeName(this.membersText, "membersText");
            this.structuresExtender.SetAttributeTypeName(this.membersText, "String");
            this.structuresExtender.SetBindPropertyName(this.membersText, "Text");
            this.membersText.Location = new System.Drawing.Point(252, 95);
            this.membersText.Name = "membersText";
            this.membersText.Size = new System.Drawing.Size(69, 20);
            this.membersText.TabIndex = 8;
            this.membersText.Text = "Members";
            this.membersText.TextChanged += new System.EventHandler(this.membersText_TextChanged);
            // 
            // label3
            // 
            this.structuresExtender.SetAttributeName(this.label3, null);
            this.structuresExtender.SetAttributeTypeName(this.label3, null);
            this.label3.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label3, null);
            this.label3.Location = new System.Drawing.Point(21, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Materials list";
            // 
            // materialsText
            // 
            this.structuresExtender.SetAttributeName(this.materialsText, "materialsText");
            this.structuresExtender.SetAttributeTypeName(this.materialsText, "String");
            this.structuresExtender.SetBindPropertyName(this.materialsText, "Text");
            this.materialsText.Location = new System.Drawing.Point(252, 71);
            this.materialsText.Name = "materialsText";
            this.materialsText.Size = new System.Drawing.Size(69, 20);
            this.materialsText.TabIndex = 6;
            this.materialsText.Text = "Materials";
            this.materialsText.TextChanged += new System.EventHandler(this.materialsText_TextChanged);
            // 
            // label2
            // 
            this.structuresExtender.SetAttributeName(this.label2, null);
            this.structuresExtender.SetAttributeTypeName(this.label2, null);
            this.label2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label2, null);
            this.label2.Location = new System.Drawing.Point(21, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Lines list";
            // 
            // linesText
            // 
            this.structuresExtender.SetAttributeName(this.linesText, "linesText");
            this.structuresExtender.SetAttributeTypeName(this.linesText, "String");
            this.structuresExtender.SetBindPropertyName(this.linesText, "Text");
            this.linesText.Location = new System.Drawing.Point(252, 46);
            this.linesText.Name = "linesText";
            this.linesText.Size = new System.Drawing.Size(69, 20);
            this.linesText.TabIndex = 4;
            this.linesText.Text = "Lines";
            // 
            // label1
            // 
            this.structuresExtender.SetAttributeName(this.label1, null);
            this.structuresExtender.SetAttributeTypeName(this.label1, null);
            this.label1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label1, null);
            this.label1.Location = new System.Drawing.Point(21, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nodes list";
            // 
            // nodesText
            // 
            this.structuresExtender.SetAttributeName(this.nodesText, "nodesText");
            this.structuresExtender.SetAttributeTypeName(this.nodesText, "String");
            this.structuresExtender.SetBindPropertyName(this.nodesText, "Text");
            this.nodesText.Location = new System.Drawing.Point(252, 22);
            this.nodesText.Name = "nodesText";
            this.nodesText.Size = new System.Drawing.Size(69, 20);
            this.nodesText.TabIndex = 1;
            this.nodesText.Text = "Nodes";
            // 
            // exelTab
            // 
            this.structuresExtender.SetAttributeName(this.exelTab, null);
            this.structuresExtender.SetAttributeTypeName(this.exelTab, null);
            this.structuresExtender.SetBindPropertyName(this.exelTab, null);
            this.exelTab.Controls.Add(this.exelGroup);
            this.exelTab.Location = new System.Drawing.Point(4, 22);
            this.exelTab.Name = "exelTab";
            this.exelTab.Padding = new System.Windows.Forms.Padding(3);
            this.exelTab.Size = new System.Drawing.Size(471, 293);
            this.exelTab.TabIndex = 0;
            this.exelTab.Text = "Excel";
            this.exelTab.UseVisualStyleBackColor = true;
            // 
            // exelGroup
            // 
            this.structuresExtender.SetAttributeName(this.exelGroup, null);
            this.structuresExtender.SetAttributeTypeName(this.exelGroup, null);
            this.structuresExtender.SetBindPropertyName(this.exelGroup, null);
            this.exelGroup.Controls.Add(this.progressBar1);
            this.exelGroup.Controls.Add(this.fileName);
            this.exelGroup.Controls.Add(this.exelPathBrowse);
            this.exelGroup.Controls.Add(this.applyDialogBtn);
            this.exelGroup.Controls.Add(this.exelPathText);
            this.exelGroup.Location = new System.Drawing.Point(17, 21);
            this.exelGroup.Name = "exelGroup";
            this.exelGroup.Size = new System.Drawing.Size(448, 263);
            this.exelGroup.TabIndex = 7;
            this.exelGroup.TabStop = false;
            this.exelGroup.Text = "Excel";
            // 
            // progressBar1
            // 
            this.structuresExtender.SetAttributeName(this.progressBar1, null);
            this.structuresExtender.SetAttributeTypeName(this.progressBar1, null);
            this.structuresExtender.SetBindPropertyName(this.progressBar1, null);
            this.progressBar1.Location = new System.Drawing.Point(9, 202);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(428, 15);
            this.progressBar1.TabIndex = 9;
            // 
            // fileName
            // 
            this.structuresExtender.SetAttributeName(this.fileName, null);
            this.structuresExtender.SetAttributeTypeName(this.fileName, null);
            this.fileName.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.fileName, null);
            this.fileName.Location = new System.Drawing.Point(6, 250);
            this.fileName.Name = "fileName";
            this.fileName.Size = new System.Drawing.Size(0, 13);
            this.fileName.TabIndex = 7;
            // 
            // exelPathBrowse
            // 
            this.structuresExtender.SetAttributeName(this.exelPathBrowse, null);
            this.structuresExtender.SetAttributeTypeName(this.exelPathBrowse, null);
            this.structuresExtender.SetBindPropertyName(this.exelPathBrowse, null);
            this.exelPathBrowse.Location = new System.Drawing.Point(362, 52);
            this.exelPathBrowse.Name = "exelPathBrowse";
            this.exelPathBrowse.Size = new System.Drawing.Size(75, 23);
            this.exelPathBrowse.TabIndex = 3;
            this.exelPathBrowse.Text = "Browse";
            this.exelPathBrowse.UseVisualStyleBackColor = true;
            this.exelPathBrowse.Click += new System.EventHandler(this.exelPathBrowse_Click);
            // 
            // applyDialogBtn
            // 
            this.structuresExtender.SetAttributeName(this.applyDialogBtn, null);
            this.structuresExtender.SetAttributeTypeName(this.applyDialogBtn, null);
            this.structuresExtender.SetBindPropertyName(this.applyDialogBtn, null);
            this.applyDialogBtn.Location = new System.Drawing.Point(362, 228);
            this.applyDialogBtn.Name = "applyDialogBtn";
            this.applyDialogBtn.Size = new System.Drawing.Size(75, 23);
            this.applyDialogBtn.TabIndex = 0;
            this.applyDialogBtn.Text = "Excel";
            this.applyDialogBtn.UseVisualStyleBackColor = true;
            this.applyDialogBtn.Click += new System.EventHandler(this.applyDialogBtn_Click);
            // 
            // exelPathText
            // 
            this.structuresExtender.SetAttributeName(this.exelPathText, "exelPathText");
            this.structuresExtender.SetAttributeTypeName(this.exelPathText, "String");
            this.structuresExtender.SetBindPropertyName(this.exelPathText, "Text");
            this.exelPathText.Location = new System.Drawing.Point(9, 26);
            this.exelPathText.Name = "exelPathText";
            this.exelPathText.Size = new System.Drawing.Size(428, 20);
            this.exelPathText.TabIndex = 6;
            // 
            // optionsTabControl
            // 
            this.structuresExtender.SetAttributeName(this.optionsTabControl, null);
            this.structuresExtender.SetAttributeTypeName(this.optionsTabControl, null);
            this.structuresExtender.SetBindPropertyName(this.optionsTabControl, null);
            this.optionsTabControl.Controls.Add(this.exelTab);
            this.optionsTabControl.Controls.Add(this.optionsTab);
            this.optionsTabControl.Controls.Add(this.aboutTab);
            this.optionsTabControl.Location = new System.Drawing.Point(12, 49);
            this.optionsTabControl.Name = "optionsTabControl";
            this.optionsTabControl.SelectedIndex = 0;
            this.optionsTabControl.Size = new System.Drawing.Size(479, 319);
            this.optionsTabControl.TabIndex = 7;
            // 
            // RFEM_Link
            // 
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new System.Drawing.Size(496, 422);
            this.Controls.Add(this.progressBarlabel);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.optionsTabControl);
            this.Controls.Add(this.saveLoad);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "RFEM_Link";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "RFEM Link Add-on";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.RFEM_Link_Load);
            this.aboutTab.ResumeLayout(false);
            this.aboutTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.optionsTab.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.exelTab.ResumeLayout(false);
            this.exelGroup.ResumeLayout(false);
            this.exelGroup.PerformLayout();
            this.optionsTabControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoad;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label progressBarlabel;
        private System.Windows.Forms.TabPage aboutTab;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label creditsLabel;
        private System.Windows.Forms.Label bugsLabel;
        private System.Windows.Forms.Label emauilLabel;
        private System.Windows.Forms.Label noMailLabel;
        private System.Windows.Forms.TabPage optionsTab;
        public System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox newRebarsCombobox;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox shearText;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox longitudinalText;
        public System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox setsOfMembersText;
        private System.Windows.Forms.ComboBox unitMembersCombobox;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox membersText;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox materialsText;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox linesText;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox nodesText;
        private System.Windows.Forms.TabPage exelTab;
        private System.Windows.Forms.GroupBox exelGroup;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label fileName;
        private System.Windows.Forms.Button exelPathBrowse;
        private System.Windows.Forms.Button applyDialogBtn;
        private System.Windows.Forms.TextBox exelPathText;
        private System.Windows.Forms.TabControl optionsTabControl;
        private System.Windows.Forms.ComboBox memberProfiles;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Label protected_version;
        
    }
}
