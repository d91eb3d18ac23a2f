using System;
using System.Drawing;
using System.Windows.Forms;
using Tekla.Structures.Datatype;
using Tekla.Structures.Dialog.UIControls;

namespace CS_Convert_Segments_Into_1_Polybeam
{
    public partial class MainDialog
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxFindAssembly = new System.Windows.Forms.TextBox();
            this.textBoxReplaceAssembly = new System.Windows.Forms.TextBox();
            this.comboBoxProcessingMode = new System.Windows.Forms.ComboBox();
            this.groupBoxArguments = new System.Windows.Forms.GroupBox();
            this.imageListComboBox2 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.imageListComboBox1 = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.comboBoxProcessObjects = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxCreateBeamsForEach = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tabController = new System.Windows.Forms.TabControl();
            this.tabPageArguments = new System.Windows.Forms.TabPage();
            this.tabPageAbout = new System.Windows.Forms.TabPage();
            this.labelProtected = new System.Windows.Forms.Label();
            this.pictureBoxAbout = new System.Windows.Forms.PictureBox();
            this.labelAboutAuthor = new System.Windows.Forms.Label();
            this.labelMail = new System.Windows.Forms.Label();
            this.labelVersionNumber = new System.Windows.Forms.Label();
            this.labelCopyRightInformation = new System.Windows.Forms.Label();
            this.buttonCreate = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.saveLoad1 = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.groupBoxArguments.SuspendLayout();
            this.tabController.SuspendLayout();
            this.tabPageArguments.SuspendLayout();
            this.tabPageAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAbout)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.structuresExtender.SetAttributeName(this.label1, null);
            this.structuresExtender.SetAttributeTypeName(this.label1, null);
            this.label1.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label1, null);
            this.label1.Location = new System.Drawing.Point(13, 135);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // textBoxFindAssembly
            // 
            this.structuresExtender.SetAttributeName(this.textBoxFindAssembly, "CDA_Find_string");
            this.structuresExtender.SetAttributeTypeName(this.textBoxFindAssembly, "String");
            this.structuresExtender.SetBindPropertyName(this.textBoxFindAssembly, null);
            this.textBoxFindAssembly.Location = new System.Drawing.Point(179, 160);
            this.textBoxFindAssembly.Name = "textBoxFindAssembly";
            this.textBoxFindAssembly.Size = new System.Drawing.Size(105, 20);
            this.textBoxFindAssembly.TabIndex = 4;
            // 
            // textBoxReplaceAssembly
            // 
            this.structuresExtender.SetAttributeName(this.textBoxReplaceAssembly, "CDA_Replace_string");
            this.structuresExtender.SetAttributeTypeName(this.textBoxReplaceAssembly, "String");
            this.structuresExtender.SetBindPropertyName(this.textBoxReplaceAssembly, null);
            this.textBoxReplaceAssembly.Location = new System.Drawing.Point(179, 188);
            this.textBoxReplaceAssembly.Name = "textBoxReplaceAssembly";
            this.textBoxReplaceAssembly.Size = new System.Drawing.Size(105, 20);
            this.textBoxReplaceAssembly.TabIndex = 5;
            // 
            // comboBoxProcessingMode
            // 
            this.comboBoxProcessingMode.DisplayMember = "SizeReal : Fraction";
            this.structuresExtender.SetAttributeName(this.comboBoxProcessingMode, "Mode");
            this.structuresExtender.SetAttributeTypeName(this.comboBoxProcessingMode, "String");
            this.comboBoxProcessingMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProcessingMode.FormattingEnabled = true;
            this.comboBoxProcessingMode.Items.AddRange(new object[] {
            resources.GetString("comboBoxProcessingMode.Items"),
            resources.GetString("comboBoxProcessingMode.Items1"),
            resources.GetString("comboBoxProcessingMode.Items2")});
            this.structuresExtender.SetBindPropertyName(this.comboBoxProcessingMode, "SelectedIndex");
            this.comboBoxProcessingMode.Location = new System.Drawing.Point(179, 132);
            this.comboBoxProcessingMode.Name = "comboBoxProcessingMode";
            this.comboBoxProcessingMode.Size = new System.Drawing.Size(246, 21);
            this.comboBoxProcessingMode.TabIndex = 3;
            // 
            // groupBoxArguments
            // 
            this.structuresExtender.SetAttributeName(this.groupBoxArguments, null);
            this.structuresExtender.SetAttributeTypeName(this.groupBoxArguments, null);
            this.structuresExtender.SetBindPropertyName(this.groupBoxArguments, null);
            this.groupBoxArguments.Controls.Add(this.imageListComboBox2);
            this.groupBoxArguments.Controls.Add(this.imageListComboBox1);
            this.groupBoxArguments.Controls.Add(this.comboBoxProcessObjects);
            this.groupBoxArguments.Controls.Add(this.label6);
            this.groupBoxArguments.Controls.Add(this.comboBoxCreateBeamsForEach);
            this.groupBoxArguments.Controls.Add(this.label4);
            this.groupBoxArguments.Controls.Add(this.label3);
            this.groupBoxArguments.Controls.Add(this.label2);
            this.groupBoxArguments.Controls.Add(this.label5);
            this.groupBoxArguments.Controls.Add(this.label7);
            this.groupBoxArguments.Controls.Add(this.comboBoxProcessingMode);
            this.groupBoxArguments.Controls.Add(this.label1);
            this.groupBoxArguments.Controls.Add(this.textBoxReplaceAssembly);
            this.groupBoxArguments.Controls.Add(this.textBoxFindAssembly);
            this.groupBoxArguments.Location = new System.Drawing.Point(6, 6);
            this.groupBoxArguments.Name = "groupBoxArguments";
            this.groupBoxArguments.Size = new System.Drawing.Size(450, 328);
            this.groupBoxArguments.TabIndex = 0;
            this.groupBoxArguments.TabStop = false;
            this.groupBoxArguments.Text = resources.GetString("groupBoxArguments.Text");
            // 
            // imageListComboBox2
            // 
            this.imageListComboBox2.BackColor = System.Drawing.Color.Transparent;
            this.structuresExtender.SetAttributeName(this.imageListComboBox2, "type");
            this.structuresExtender.SetAttributeTypeName(this.imageListComboBox2, "String");
            this.imageListComboBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.imageListComboBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.imageListComboBox2, "SelectedIndex");
            this.imageListComboBox2.DefaultValue = "";
            this.imageListComboBox2.HoverColor = System.Drawing.Color.DodgerBlue;
            this.imageListComboBox2.ImageList = this.imageList2;
            this.imageListComboBox2.Location = new System.Drawing.Point(179, 214);
            this.imageListComboBox2.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.imageListComboBox2.MinimumSize = new System.Drawing.Size(246, 76);
            this.imageListComboBox2.Name = "imageListComboBox2";
            this.imageListComboBox2.SelectedIndex = 0;
            this.imageListComboBox2.SelectedItem = ((object)(resources.GetObject("imageListComboBox2.SelectedItem")));
            this.imageListComboBox2.Size = new System.Drawing.Size(246, 76);
            this.imageListComboBox2.TabIndex = 6;
            this.imageListComboBox2.ToolTipText = "";
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "blank");
            this.imageList2.Images.SetKeyName(1, "blank");
            // 
            // imageListComboBox1
            // 
            this.imageListComboBox1.BackColor = System.Drawing.Color.Transparent;
            this.structuresExtender.SetAttributeName(this.imageListComboBox1, "profile");
            this.structuresExtender.SetAttributeTypeName(this.imageListComboBox1, "String");
            this.imageListComboBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.imageListComboBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.imageListComboBox1, "SelectedIndex");
            this.imageListComboBox1.DefaultValue = "";
            this.imageListComboBox1.HoverColor = System.Drawing.Color.DodgerBlue;
            this.imageListComboBox1.ImageList = this.imageList1;
            this.imageListComboBox1.Location = new System.Drawing.Point(179, 50);
            this.imageListComboBox1.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.imageListComboBox1.MinimumSize = new System.Drawing.Size(246, 76);
            this.imageListComboBox1.Name = "imageListComboBox1";
            this.imageListComboBox1.SelectedIndex = 0;
            this.imageListComboBox1.SelectedItem = ((object)(resources.GetObject("imageListComboBox1.SelectedItem")));
            this.imageListComboBox1.Size = new System.Drawing.Size(246, 76);
            this.imageListComboBox1.TabIndex = 2;
            this.imageListComboBox1.ToolTipText = "";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "blank");
            this.imageList1.Images.SetKeyName(1, "blank");
            // 
            // comboBoxProcessObjects
            // 
            this.comboBoxProcessObjects.DisplayMember = "SizeReal : Fraction";
            this.structuresExtender.SetAttributeName(this.comboBoxProcessObjects, "Selection_Mode");
            this.structuresExtender.SetAttributeTypeName(this.comboBoxProcessObjects, "String");
            this.comboBoxProcessObjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxProcessObjects.FormattingEnabled = true;
            this.comboBoxProcessObjects.Items.AddRange(new object[] {
            resources.GetString("comboBoxProcessObjects.Items"),
            resources.GetString("comboBoxProcessObjects.Items1")});
            this.structuresExtender.SetBindPropertyName(this.comboBoxProcessObjects, "SelectedIndex");
            this.comboBoxProcessObjects.Location = new System.Drawing.Point(179, 21);
            this.comboBoxProcessObjects.Name = "comboBoxProcessObjects";
            this.comboBoxProcessObjects.Size = new System.Drawing.Size(246, 21);
            this.comboBoxProcessObjects.TabIndex = 1;
            // 
            // label6
            // 
            this.structuresExtender.SetAttributeName(this.label6, null);
            this.structuresExtender.SetAttributeTypeName(this.label6, null);
            this.label6.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label6, null);
            this.label6.Location = new System.Drawing.Point(13, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(109, 13);
            this.label6.TabIndex = 19;
            this.label6.Text = resources.GetString("label6.Text");
            // 
            // comboBoxCreateBeamsForEach
            // 
            this.comboBoxCreateBeamsForEach.DisplayMember = "SizeReal : Fraction";
            this.structuresExtender.SetAttributeName(this.comboBoxCreateBeamsForEach, "user_field_2");
            this.structuresExtender.SetAttributeTypeName(this.comboBoxCreateBeamsForEach, "String");
            this.comboBoxCreateBeamsForEach.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCreateBeamsForEach.FormattingEnabled = true;
            this.comboBoxCreateBeamsForEach.Items.AddRange(new object[] {
            resources.GetString("comboBoxCreateBeamsForEach.Items"),
            resources.GetString("comboBoxCreateBeamsForEach.Items1"),
            resources.GetString("comboBoxCreateBeamsForEach.Items2")});
            this.structuresExtender.SetBindPropertyName(this.comboBoxCreateBeamsForEach, "SelectedIndex");
            this.comboBoxCreateBeamsForEach.Location = new System.Drawing.Point(179, 295);
            this.comboBoxCreateBeamsForEach.Name = "comboBoxCreateBeamsForEach";
            this.comboBoxCreateBeamsForEach.Size = new System.Drawing.Size(105, 21);
            this.comboBoxCreateBeamsForEach.TabIndex = 7;
            // 
            // label4
            // 
            this.structuresExtender.SetAttributeName(this.label4, null);
            this.structuresExtender.SetAttributeTypeName(this.label4, null);
            this.label4.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label4, null);
            this.label4.Location = new System.Drawing.Point(13, 298);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = resources.GetString("label4.Text");
            // 
            // label3
            // 
            this.structuresExtender.SetAttributeName(this.label3, null);
            this.structuresExtender.SetAttributeTypeName(this.label3, null);
            this.label3.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label3, null);
            this.label3.Location = new System.Drawing.Point(13, 219);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = resources.GetString("label3.Text");
            // 
            // label2
            // 
            this.structuresExtender.SetAttributeName(this.label2, null);
            this.structuresExtender.SetAttributeTypeName(this.label2, null);
            this.label2.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label2, null);
            this.label2.Location = new System.Drawing.Point(13, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // label5
            // 
            this.structuresExtender.SetAttributeName(this.label5, null);
            this.structuresExtender.SetAttributeTypeName(this.label5, null);
            this.label5.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label5, null);
            this.label5.Location = new System.Drawing.Point(13, 163);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(107, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = resources.GetString("label5.Text");
            // 
            // label7
            // 
            this.structuresExtender.SetAttributeName(this.label7, null);
            this.structuresExtender.SetAttributeTypeName(this.label7, null);
            this.label7.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.label7, null);
            this.label7.Location = new System.Drawing.Point(13, 191);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(105, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = resources.GetString("label7.Text");
            // 
            // tabController
            // 
            this.structuresExtender.SetAttributeName(this.tabController, null);
            this.structuresExtender.SetAttributeTypeName(this.tabController, null);
            this.structuresExtender.SetBindPropertyName(this.tabController, null);
            this.tabController.Controls.Add(this.tabPageArguments);
            this.tabController.Controls.Add(this.tabPageAbout);
            this.tabController.Location = new System.Drawing.Point(12, 49);
            this.tabController.Name = "tabController";
            this.tabController.SelectedIndex = 0;
            this.tabController.Size = new System.Drawing.Size(455, 356);
            this.tabController.TabIndex = 11;
            // 
            // tabPageArguments
            // 
            this.structuresExtender.SetAttributeName(this.tabPageArguments, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPageArguments, null);
            this.structuresExtender.SetBindPropertyName(this.tabPageArguments, null);
            this.tabPageArguments.Controls.Add(this.groupBoxArguments);
            this.tabPageArguments.Location = new System.Drawing.Point(4, 22);
            this.tabPageArguments.Name = "tabPageArguments";
            this.tabPageArguments.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageArguments.Size = new System.Drawing.Size(447, 330);
            this.tabPageArguments.TabIndex = 0;
            this.tabPageArguments.Text = resources.GetString("tabPageArguments.Text");
            this.tabPageArguments.UseVisualStyleBackColor = true;
            // 
            // tabPageAbout
            // 
            this.structuresExtender.SetAttributeName(this.tabPageAbout, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPageAbout, null);
            this.structuresExtender.SetBindPropertyName(this.tabPageAbout, null);
            this.tabPageAbout.Controls.Add(this.labelProtected);
            this.tabPageAbout.Controls.Add(this.pictureBoxAbout);
            this.tabPageAbout.Controls.Add(this.labelAboutAuthor);
            this.tabPageAbout.Controls.Add(this.labelMail);
            this.tabPageAbout.Controls.Add(this.labelVersionNumber);
            this.tabPageAbout.Controls.Add(this.labelCopyRightInformation);
            this.tabPageAbout.Location = new System.Drawing.Point(4, 22);
            this.tabPageAbout.Name = "tabPageAbout";
            this.tabPageAbout.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAbout.Size = new System.Drawing.Size(447, 330);
            this.tabPageAbout.TabIndex = 1;
            this.tabPageAbout.Text = resources.GetString("tabPageAbout.Text");
            this.tabPageAbout.UseVisualStyleBackColor = true;
            // 
            // labelProtected
            // 
            this.structuresExtender.SetAttributeName(this.labelProtected, null);
            this.structuresExtender.SetAttributeTypeName(this.labelProtected, null);
            this.labelProtected.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelProtected, null);
            this.labelProtected.Location = new System.Drawing.Point(333, 14);
            this.labelProtected.Name = "labelProtected";
            this.labelProtected.Size = new System.Drawing.Size(0, 13);
            this.labelProtected.TabIndex = 11;
            // 
            // pictureBoxAbout
            // 
            this.structuresExtender.SetAttributeName(this.pictureBoxAbout, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBoxAbout, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBoxAbout, null);
            this.pictureBoxAbout.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAbout.Image")));
            this.pictureBoxAbout.Location = new System.Drawing.Point(15, 30);
            this.pictureBoxAbout.Name = "pictureBoxAbout";
            this.pictureBoxAbout.Size = new System.Drawing.Size(155, 155);
            this.pictureBoxAbout.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxAbout.TabIndex = 10;
            this.pictureBoxAbout.TabStop = false;
            this.pictureBoxAbout.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // labelAboutAuthor
            // 
            this.structuresExtender.SetAttributeName(this.labelAboutAuthor, null);
            this.structuresExtender.SetAttributeTypeName(this.labelAboutAuthor, null);
            this.labelAboutAuthor.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelAboutAuthor, null);
            this.labelAboutAuthor.Location = new System.Drawing.Point(239, 14);
            this.labelAboutAuthor.Name = "labelAboutAuthor";
            this.labelAboutAuthor.Size = new System.Drawing.Size(61, 13);
            this.labelAboutAuthor.TabIndex = 9;
            this.labelAboutAuthor.Text = resources.GetString("labelAboutAuthor.Text");
            // 
            // labelMail
            // 
            this.structuresExtender.SetAttributeName(this.labelMail, null);
            this.structuresExtender.SetAttributeTypeName(this.labelMail, null);
            this.labelMail.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelMail, null);
            this.labelMail.Location = new System.Drawing.Point(181, 14);
            this.labelMail.Name = "labelMail";
            this.labelMail.Size = new System.Drawing.Size(52, 13);
            this.labelMail.TabIndex = 8;
            this.labelMail.Text = resources.GetString("labelMail.Text");
            // 
            // labelVersionNumber
            // 
            this.structuresExtender.SetAttributeName(this.labelVersionNumber, null);
            this.structuresExtender.SetAttributeTypeName(this.labelVersionNumber, null);
            this.labelVersionNumber.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelVersionNumber, null);
            this.labelVersionNumber.Location = new System.Drawing.Point(102, 14);
            this.labelVersionNumber.Name = "labelVersionNumber";
            this.labelVersionNumber.Size = new System.Drawing.Size(45, 13);
            this.labelVersionNumber.TabIndex = 7;
            this.labelVersionNumber.Text = resources.GetString("labelVersionNumber.Text");
            // 
            // labelCopyRightInformation
            // 
            this.structuresExtender.SetAttributeName(this.labelCopyRightInformation, null);
            this.structuresExtender.SetAttributeTypeName(this.labelCopyRightInformation, null);
            this.labelCopyRightInformation.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelCopyRightInformation, null);
            this.labelCopyRightInformation.Location = new System.Drawing.Point(32, 14);
            this.labelCopyRightInformation.Name = "labelCopyRightInformation";
            this.labelCopyRightInformation.Size = new System.Drawing.Size(64, 13);
            this.labelCopyRightInformation.TabIndex = 6;
            this.labelCopyRightInformation.Text = resources.GetString("labelCopyRightInformation.Text");
            // 
            // buttonCreate
            // 
            this.structuresExtender.SetAttributeName(this.buttonCreate, null);
            this.structuresExtender.SetAttributeTypeName(this.buttonCreate, null);
            this.structuresExtender.SetBindPropertyName(this.buttonCreate, null);
            this.buttonCreate.Location = new System.Drawing.Point(12, 411);
            this.buttonCreate.Name = "buttonCreate";
            this.buttonCreate.Size = new System.Drawing.Size(92, 27);
            this.buttonCreate.TabIndex = 8;
            this.buttonCreate.Text = resources.GetString("buttonCreate.Text");
            this.buttonCreate.UseVisualStyleBackColor = true;
            this.buttonCreate.Click += buttonCreate_Click;
            // 
            // buttonCancel
            // 
            this.structuresExtender.SetAttributeName(this.buttonCancel, null);
            this.structuresExtender.SetAttributeTypeName(this.buttonCancel, null);
            this.structuresExtender.SetBindPropertyName(this.buttonCancel, null);
            this.buttonCancel.Location = new System.Drawing.Point(375, 411);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(92, 27);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = resources.GetString("buttonCancel.Text");
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += buttonCancel_Click;
            // 
            // saveLoad1
            // 
            this.structuresExtender.SetAttributeName(this.saveLoad1, null);
            this.structuresExtender.SetAttributeTypeName(this.saveLoad1, null);
            this.saveLoad1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.saveLoad1, null);
            this.saveLoad1.Dock = System.Windows.Forms.DockStyle.Top;
            this.saveLoad1.HelpKeyword = "";
            this.saveLoad1.HelpUrl = "";
            this.saveLoad1.Location = new System.Drawing.Point(0, 0);
            this.saveLoad1.Name = "saveLoad1";
            this.saveLoad1.SaveAsText = "";
            this.saveLoad1.Size = new System.Drawing.Size(477, 34);
            this.saveLoad1.TabIndex = 13;
            // 
            // MainDialog
            // 
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new System.Drawing.Size(477, 445);
            this.Controls.Add(this.tabController);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonCreate);
            this.Controls.Add(this.saveLoad1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.helpProvider1.SetHelpKeyword(this, "");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.TableOfContents);
            this.helpProvider1.SetHelpString(this, "");
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainDialog";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = resources.GetString("$this.Text");
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainDialog_FormClosing);
            this.Load += new System.EventHandler(this.MainDialog_Load);
            this.Shown += new System.EventHandler(this.MainDialog_Shown);
            this.groupBoxArguments.ResumeLayout(false);
            this.groupBoxArguments.PerformLayout();
            this.tabController.ResumeLayout(false);
            this.tabPageArguments.ResumeLayout(false);
            this.tabPageAbout.ResumeLayout(false);
            this.tabPageAbout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAbout)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Label label1;
        private TextBox textBoxFindAssembly;
        private TextBox textBoxReplaceAssembly;
        private ComboBox comboBoxProcessingMode;
        private GroupBox groupBoxArguments;
        private TabControl tabController;
        private TabPage tabPageArguments;
        private TabPage tabPageAbout;
        private PictureBox pictureBoxAbout;
        private Label labelAboutAuthor;
        private Label labelMail;
        private Label labelVersionNumber;
        private Label labelCopyRightInformation;
        private Button buttonCreate;
        private Button buttonCancel;
        private SaveLoad saveLoad1;
        private ComboBox comboBoxProcessObjects;
        private Label label6;
        private ComboBox comboBoxCreateBeamsForEach;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label5;
        private Label label7;
        private HelpProvider helpProvider1;
        private Label labelProtected;
        private ImageList imageList1;
        private ImageList imageList2;
        private ImageListComboBox imageListComboBox1;
        private ImageListComboBox imageListComboBox2; 
    }
}
