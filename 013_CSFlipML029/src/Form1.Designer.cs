namespace CS_Flip_ML029
{
  partial class Form1
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
      this.buttonFlip = new System.Windows.Forms.Button();
      this.tabControlMain = new System.Windows.Forms.TabControl();
      this.tabPageFlip = new System.Windows.Forms.TabPage();
      this.checkBoxHorizontal = new System.Windows.Forms.CheckBox();
      this.checkBox3DCorner = new System.Windows.Forms.CheckBox();
      this.checkBoxSwitchVertical = new System.Windows.Forms.CheckBox();
      this.radioButtonEdge = new System.Windows.Forms.RadioButton();
      this.radioButtonCorner = new System.Windows.Forms.RadioButton();
      this.tabPagePerspective = new System.Windows.Forms.TabPage();
      this.checkBoxAutomaticZ = new System.Windows.Forms.CheckBox();
      this.checkBoxAutomaticX = new System.Windows.Forms.CheckBox();
      this.radioButtonPartPerspectiveFrom = new System.Windows.Forms.RadioButton();
      this.radioButtonKeepPartLength = new System.Windows.Forms.RadioButton();
      this.buttonFlipPerspective = new System.Windows.Forms.Button();
      this.tabPageAbout = new System.Windows.Forms.TabPage();
      this.labelUiVersion = new System.Windows.Forms.Label();
      this.labelVersion = new System.Windows.Forms.Label();
      this.labelVersionTitle = new System.Windows.Forms.Label();
      this.labelTsVersion = new System.Windows.Forms.Label();
      this.labelTsVersionTitle = new System.Windows.Forms.Label();
      this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
      this.tabControlMain.SuspendLayout();
      this.tabPageFlip.SuspendLayout();
      this.tabPagePerspective.SuspendLayout();
      this.tabPageAbout.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
      this.SuspendLayout();
      // 
      // buttonFlip
      // 
      this.structuresExtender.SetAttributeName(this.buttonFlip, null);
      this.structuresExtender.SetAttributeTypeName(this.buttonFlip, null);
      this.structuresExtender.SetBindPropertyName(this.buttonFlip, null);
      this.buttonFlip.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonFlip.Location = new System.Drawing.Point(22, 28);
      this.buttonFlip.Name = ResourceStrings.LookupString(32772);
      this.buttonFlip.Size = new System.Drawing.Size(97, 42);
      this.buttonFlip.TabIndex = 0;
      this.buttonFlip.Text = ResourceStrings.LookupString(36860);
      this.buttonFlip.UseVisualStyleBackColor = true;
      this.buttonFlip.Click += new System.EventHandler(this.OnCloseClick);
      // 
      // tabControlMain
      // 
      this.structuresExtender.SetAttributeName(this.tabControlMain, null);
      this.structuresExtender.SetAttributeTypeName(this.tabControlMain, null);
      this.structuresExtender.SetBindPropertyName(this.tabControlMain, null);
      this.tabControlMain.Controls.Add(this.tabPageFlip);
      this.tabControlMain.Controls.Add(this.tabPagePerspective);
      this.tabControlMain.Controls.Add(this.tabPageAbout);
      this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlMain.Location = new System.Drawing.Point(0, 0);
      this.tabControlMain.Name = ResourceStrings.LookupString(36834);
      this.tabControlMain.SelectedIndex = 0;
      this.tabControlMain.Size = new System.Drawing.Size(384, 200);
      this.tabControlMain.TabIndex = 1;
      // 
      // tabPageFlip
      // 
      this.structuresExtender.SetAttributeName(this.tabPageFlip, null);
      this.structuresExtender.SetAttributeTypeName(this.tabPageFlip, null);
      this.structuresExtender.SetBindPropertyName(this.tabPageFlip, null);
      this.tabPageFlip.Controls.Add(this.checkBoxHorizontal);
      this.tabPageFlip.Controls.Add(this.checkBox3DCorner);
      this.tabPageFlip.Controls.Add(this.checkBoxSwitchVertical);
      this.tabPageFlip.Controls.Add(this.radioButtonEdge);
      this.tabPageFlip.Controls.Add(this.radioButtonCorner);
      this.tabPageFlip.Controls.Add(this.buttonFlip);
      this.tabPageFlip.Location = new System.Drawing.Point(4, 22);
      this.tabPageFlip.Name = ResourceStrings.LookupString(36830);
      this.tabPageFlip.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageFlip.Size = new System.Drawing.Size(376, 174);
      this.tabPageFlip.TabIndex = 0;
      this.tabPageFlip.Text = ResourceStrings.LookupString(36821);
      this.tabPageFlip.UseVisualStyleBackColor = true;
      // 
      // checkBoxHorizontal
      // 
      this.structuresExtender.SetAttributeName(this.checkBoxHorizontal, null);
      this.structuresExtender.SetAttributeTypeName(this.checkBoxHorizontal, null);
      this.checkBoxHorizontal.AutoSize = true;
      this.structuresExtender.SetBindPropertyName(this.checkBoxHorizontal, null);
      this.checkBoxHorizontal.Location = new System.Drawing.Point(190, 122);
      this.checkBoxHorizontal.Name = ResourceStrings.LookupString(36795);
      this.checkBoxHorizontal.Size = new System.Drawing.Size(143, 17);
      this.checkBoxHorizontal.TabIndex = 5;
      this.checkBoxHorizontal.Text = ResourceStrings.LookupString(36770);
      this.checkBoxHorizontal.UseVisualStyleBackColor = true;
      // 
      // checkBox3DCorner
      // 
      this.structuresExtender.SetAttributeName(this.checkBox3DCorner, null);
      this.structuresExtender.SetAttributeTypeName(this.checkBox3DCorner, null);
      this.checkBox3DCorner.AutoSize = true;
      this.structuresExtender.SetBindPropertyName(this.checkBox3DCorner, null);
      this.checkBox3DCorner.Location = new System.Drawing.Point(190, 99);
      this.checkBox3DCorner.Name = ResourceStrings.LookupString(36744);
      this.checkBox3DCorner.Size = new System.Drawing.Size(124, 17);
      this.checkBox3DCorner.TabIndex = 4;
      this.checkBox3DCorner.Text = ResourceStrings.LookupString(36722);
      this.checkBox3DCorner.UseVisualStyleBackColor = true;
      // 
      // checkBoxSwitchVertical
      // 
      this.structuresExtender.SetAttributeName(this.checkBoxSwitchVertical, null);
      this.structuresExtender.SetAttributeTypeName(this.checkBoxSwitchVertical, null);
      this.checkBoxSwitchVertical.AutoSize = true;
      this.structuresExtender.SetBindPropertyName(this.checkBoxSwitchVertical, null);
      this.checkBoxSwitchVertical.Location = new System.Drawing.Point(190, 76);
      this.checkBoxSwitchVertical.Name = ResourceStrings.LookupString(36709);
      this.checkBoxSwitchVertical.Size = new System.Drawing.Size(105, 17);
      this.checkBoxSwitchVertical.TabIndex = 3;
      this.checkBoxSwitchVertical.Text = ResourceStrings.LookupString(36680);
      this.checkBoxSwitchVertical.UseVisualStyleBackColor = true;
      // 
      // radioButtonEdge
      // 
      this.structuresExtender.SetAttributeName(this.radioButtonEdge, null);
      this.structuresExtender.SetAttributeTypeName(this.radioButtonEdge, null);
      this.radioButtonEdge.AutoSize = true;
      this.structuresExtender.SetBindPropertyName(this.radioButtonEdge, null);
      this.radioButtonEdge.Location = new System.Drawing.Point(161, 53);
      this.radioButtonEdge.Name = ResourceStrings.LookupString(36671);
      this.radioButtonEdge.Size = new System.Drawing.Size(167, 17);
      this.radioButtonEdge.TabIndex = 2;
      this.radioButtonEdge.TabStop = true;
      this.radioButtonEdge.Text = ResourceStrings.LookupString(36648);
      this.radioButtonEdge.UseVisualStyleBackColor = true;
      this.radioButtonEdge.CheckedChanged += new System.EventHandler(this.radioButtonEdge_CheckedChanged);
      // 
      // radioButtonCorner
      // 
      this.structuresExtender.SetAttributeName(this.radioButtonCorner, null);
      this.structuresExtender.SetAttributeTypeName(this.radioButtonCorner, null);
      this.radioButtonCorner.AutoSize = true;
      this.structuresExtender.SetBindPropertyName(this.radioButtonCorner, null);
      this.radioButtonCorner.Location = new System.Drawing.Point(161, 28);
      this.radioButtonCorner.Name = ResourceStrings.LookupString(36618);
      this.radioButtonCorner.Size = new System.Drawing.Size(194, 17);
      this.radioButtonCorner.TabIndex = 1;
      this.radioButtonCorner.TabStop = true;
      this.radioButtonCorner.Text = ResourceStrings.LookupString(36615);
      this.radioButtonCorner.UseVisualStyleBackColor = true;
      this.radioButtonCorner.CheckedChanged += new System.EventHandler(this.radioButtonCorner_CheckedChanged);
      // 
      // tabPagePerspective
      // 
      this.structuresExtender.SetAttributeName(this.tabPagePerspective, null);
      this.structuresExtender.SetAttributeTypeName(this.tabPagePerspective, null);
      this.structuresExtender.SetBindPropertyName(this.tabPagePerspective, null);
      this.tabPagePerspective.Controls.Add(this.checkBoxAutomaticZ);
      this.tabPagePerspective.Controls.Add(this.checkBoxAutomaticX);
      this.tabPagePerspective.Controls.Add(this.radioButtonPartPerspectiveFrom);
      this.tabPagePerspective.Controls.Add(this.radioButtonKeepPartLength);
      this.tabPagePerspective.Controls.Add(this.buttonFlipPerspective);
      this.tabPagePerspective.Location = new System.Drawing.Point(4, 22);
      this.tabPagePerspective.Name = ResourceStrings.LookupString(36571);
      this.tabPagePerspective.Size = new System.Drawing.Size(376, 174);
      this.tabPagePerspective.TabIndex = 2;
      this.tabPagePerspective.Text = ResourceStrings.LookupString(36552);
      this.tabPagePerspective.UseVisualStyleBackColor = true;
      // 
      // checkBoxAutomaticZ
      // 
      this.structuresExtender.SetAttributeName(this.checkBoxAutomaticZ, null);
      this.structuresExtender.SetAttributeTypeName(this.checkBoxAutomaticZ, null);
      this.checkBoxAutomaticZ.AutoSize = true;
      this.structuresExtender.SetBindPropertyName(this.checkBoxAutomaticZ, null);
      this.checkBoxAutomaticZ.Location = new System.Drawing.Point(190, 99);
      this.checkBoxAutomaticZ.Name = ResourceStrings.LookupString(36533);
      this.checkBoxAutomaticZ.Size = new System.Drawing.Size(157, 17);
      this.checkBoxAutomaticZ.TabIndex = 4;
      this.checkBoxAutomaticZ.Text = ResourceStrings.LookupString(36512);
      this.checkBoxAutomaticZ.UseVisualStyleBackColor = true;
      // 
      // checkBoxAutomaticX
      // 
      this.structuresExtender.SetAttributeName(this.checkBoxAutomaticX, null);
      this.structuresExtender.SetAttributeTypeName(this.checkBoxAutomaticX, null);
      this.checkBoxAutomaticX.AutoSize = true;
      this.structuresExtender.SetBindPropertyName(this.checkBoxAutomaticX, null);
      this.checkBoxAutomaticX.Location = new System.Drawing.Point(190, 76);
      this.checkBoxAutomaticX.Name = ResourceStrings.LookupString(36495);
      this.checkBoxAutomaticX.Size = new System.Drawing.Size(157, 17);
      this.checkBoxAutomaticX.TabIndex = 3;
      this.checkBoxAutomaticX.Text = ResourceStrings.LookupString(36474);
      this.checkBoxAutomaticX.UseVisualStyleBackColor = true;
      // 
      // radioButtonPartPerspectiveFrom
      // 
      this.structuresExtender.SetAttributeName(this.radioButtonPartPerspectiveFrom, null);
      this.structuresExtender.SetAttributeTypeName(this.radioButtonPartPerspectiveFrom, null);
      this.radioButtonPartPerspectiveFrom.AutoSize = true;
      this.structuresExtender.SetBindPropertyName(this.radioButtonPartPerspectiveFrom, null);
      this.radioButtonPartPerspectiveFrom.Location = new System.Drawing.Point(161, 53);
      this.radioButtonPartPerspectiveFrom.Name = ResourceStrings.LookupString(36449);
      this.radioButtonPartPerspectiveFrom.Size = new System.Drawing.Size(109, 17);
      this.radioButtonPartPerspectiveFrom.TabIndex = 2;
      this.radioButtonPartPerspectiveFrom.TabStop = true;
      this.radioButtonPartPerspectiveFrom.Text = ResourceStrings.LookupString(36434);
      this.radioButtonPartPerspectiveFrom.UseVisualStyleBackColor = true;
      this.radioButtonPartPerspectiveFrom.CheckedChanged += new System.EventHandler(this.radioButtonPartPerspectiveFrom_CheckedChanged);
      // 
      // radioButtonKeepPartLength
      // 
      this.structuresExtender.SetAttributeName(this.radioButtonKeepPartLength, null);
      this.structuresExtender.SetAttributeTypeName(this.radioButtonKeepPartLength, null);
      this.radioButtonKeepPartLength.AutoSize = true;
      this.structuresExtender.SetBindPropertyName(this.radioButtonKeepPartLength, null);
      this.radioButtonKeepPartLength.Location = new System.Drawing.Point(161, 28);
      this.radioButtonKeepPartLength.Name = ResourceStrings.LookupString(36419);
      this.radioButtonKeepPartLength.Size = new System.Drawing.Size(147, 17);
      this.radioButtonKeepPartLength.TabIndex = 1;
      this.radioButtonKeepPartLength.TabStop = true;
      this.radioButtonKeepPartLength.Text = ResourceStrings.LookupString(36412);
      this.radioButtonKeepPartLength.UseVisualStyleBackColor = true;
      this.radioButtonKeepPartLength.CheckedChanged += new System.EventHandler(this.radioButtonKeepPartLength_CheckedChanged);
      // 
      // buttonFlipPerspective
      // 
      this.structuresExtender.SetAttributeName(this.buttonFlipPerspective, null);
      this.structuresExtender.SetAttributeTypeName(this.buttonFlipPerspective, null);
      this.structuresExtender.SetBindPropertyName(this.buttonFlipPerspective, null);
      this.buttonFlipPerspective.Location = new System.Drawing.Point(22, 28);
      this.buttonFlipPerspective.Name = ResourceStrings.LookupString(36389);
      this.buttonFlipPerspective.Size = new System.Drawing.Size(97, 42);
      this.buttonFlipPerspective.TabIndex = 0;
      this.buttonFlipPerspective.Text = ResourceStrings.LookupString(36374);
      this.buttonFlipPerspective.UseVisualStyleBackColor = true;
      this.buttonFlipPerspective.Click += new System.EventHandler(this.buttonFlipPerspective_Click);
      // 
      // tabPageAbout
      // 
      this.structuresExtender.SetAttributeName(this.tabPageAbout, null);
      this.structuresExtender.SetAttributeTypeName(this.tabPageAbout, null);
      this.structuresExtender.SetBindPropertyName(this.tabPageAbout, null);
      this.tabPageAbout.Controls.Add(this.labelUiVersion);
      this.tabPageAbout.Controls.Add(this.labelVersion);
      this.tabPageAbout.Controls.Add(this.labelVersionTitle);
      this.tabPageAbout.Controls.Add(this.labelTsVersion);
      this.tabPageAbout.Controls.Add(this.labelTsVersionTitle);
      this.tabPageAbout.Controls.Add(this.pictureBoxLogo);
      this.tabPageAbout.Location = new System.Drawing.Point(4, 22);
      this.tabPageAbout.Name = ResourceStrings.LookupString(36357);
      this.tabPageAbout.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageAbout.Size = new System.Drawing.Size(376, 174);
      this.tabPageAbout.TabIndex = 1;
      this.tabPageAbout.Text = ResourceStrings.LookupString(36338);
      this.tabPageAbout.UseVisualStyleBackColor = true;
      // 
      // labelUiVersion
      // 
      this.structuresExtender.SetAttributeName(this.labelUiVersion, null);
      this.structuresExtender.SetAttributeTypeName(this.labelUiVersion, null);
      this.labelUiVersion.AutoSize = true;
      this.structuresExtender.SetBindPropertyName(this.labelUiVersion, null);
      this.labelUiVersion.Location = new System.Drawing.Point(178, 48);
      this.labelUiVersion.Name = ResourceStrings.LookupString(36329);
      this.labelUiVersion.Size = new System.Drawing.Size(16, 13);
      this.labelUiVersion.TabIndex = 5;
      this.labelUiVersion.Text = ResourceStrings.LookupString(32995);
      // 
      // labelVersion
      // 
      this.structuresExtender.SetAttributeName(this.labelVersion, null);
      this.structuresExtender.SetAttributeTypeName(this.labelVersion, null);
      this.labelVersion.AutoSize = true;
      this.structuresExtender.SetBindPropertyName(this.labelVersion, null);
      this.labelVersion.Location = new System.Drawing.Point(236, 14);
      this.labelVersion.Name = ResourceStrings.LookupString(36312);
      this.labelVersion.Size = new System.Drawing.Size(61, 13);
      this.labelVersion.TabIndex = 4;
      this.labelVersion.Text = ResourceStrings.LookupString(36304);
      // 
      // labelVersionTitle
      // 
      this.structuresExtender.SetAttributeName(this.labelVersionTitle, null);
      this.structuresExtender.SetAttributeTypeName(this.labelVersionTitle, null);
      this.labelVersionTitle.AutoSize = true;
      this.structuresExtender.SetBindPropertyName(this.labelVersionTitle, null);
      this.labelVersionTitle.Location = new System.Drawing.Point(178, 14);
      this.labelVersionTitle.Name = ResourceStrings.LookupString(36303);
      this.labelVersionTitle.Size = new System.Drawing.Size(52, 13);
      this.labelVersionTitle.TabIndex = 3;
      this.labelVersionTitle.Text = ResourceStrings.LookupString(36294);
      // 
      // labelTsVersion
      // 
      this.structuresExtender.SetAttributeName(this.labelTsVersion, null);
      this.structuresExtender.SetAttributeTypeName(this.labelTsVersion, null);
      this.labelTsVersion.AutoSize = true;
      this.structuresExtender.SetBindPropertyName(this.labelTsVersion, null);
      this.labelTsVersion.Location = new System.Drawing.Point(102, 14);
      this.labelTsVersion.Name = ResourceStrings.LookupString(36284);
      this.labelTsVersion.Size = new System.Drawing.Size(21, 13);
      this.labelTsVersion.TabIndex = 2;
      this.labelTsVersion.Text = ResourceStrings.LookupString(36267);
      // 
      // labelTsVersionTitle
      // 
      this.structuresExtender.SetAttributeName(this.labelTsVersionTitle, null);
      this.structuresExtender.SetAttributeTypeName(this.labelTsVersionTitle, null);
      this.labelTsVersionTitle.AutoSize = true;
      this.structuresExtender.SetBindPropertyName(this.labelTsVersionTitle, null);
      this.labelTsVersionTitle.Location = new System.Drawing.Point(32, 14);
      this.labelTsVersionTitle.Name = ResourceStrings.LookupString(36270);
      this.labelTsVersionTitle.Size = new System.Drawing.Size(64, 13);
      this.labelTsVersionTitle.TabIndex = 1;
      this.labelTsVersionTitle.Text = ResourceStrings.LookupString(36257);
      // 
      // pictureBoxLogo
      // 
      this.structuresExtender.SetAttributeName(this.pictureBoxLogo, null);
      this.structuresExtender.SetAttributeTypeName(this.pictureBoxLogo, null);
      this.structuresExtender.SetBindPropertyName(this.pictureBoxLogo, null);
      this.pictureBoxLogo.Image = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.LookupString(36242))));
      this.pictureBoxLogo.Location = new System.Drawing.Point(15, 30);
      this.pictureBoxLogo.Name = ResourceStrings.LookupString(36224);
      this.pictureBoxLogo.Size = new System.Drawing.Size(155, 155);
      this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.pictureBoxLogo.TabIndex = 0;
      this.pictureBoxLogo.TabStop = false;
      // 
      // Form1
      // 
      this.structuresExtender.SetAttributeName(this, null);
      this.structuresExtender.SetAttributeTypeName(this, null);
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.structuresExtender.SetBindPropertyName(this, null);
      this.ClientSize = new System.Drawing.Size(384, 200);
      this.Controls.Add(this.tabControlMain);
      this.MaximumSize = new System.Drawing.Size(400, 238);
      this.MinimumSize = new System.Drawing.Size(400, 238);
      this.Name = ResourceStrings.LookupString(36220);
      this.Text = ResourceStrings.LookupString(36214);
      this.TopMost = true;
      this.Load += new System.EventHandler(this.Form1_Load);
      this.tabControlMain.ResumeLayout(false);
      this.tabPageFlip.ResumeLayout(false);
      this.tabPageFlip.PerformLayout();
      this.tabPagePerspective.ResumeLayout(false);
      this.tabPagePerspective.PerformLayout();
      this.tabPageAbout.ResumeLayout(false);
      this.tabPageAbout.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.Button buttonFlip;
    private System.Windows.Forms.TabControl tabControlMain;
    private System.Windows.Forms.TabPage tabPageFlip;
    private System.Windows.Forms.TabPage tabPageAbout;
    private System.Windows.Forms.PictureBox pictureBoxLogo;
    private System.Windows.Forms.Label labelVersion;
    private System.Windows.Forms.Label labelVersionTitle;
    private System.Windows.Forms.Label labelTsVersion;
    private System.Windows.Forms.Label labelTsVersionTitle;
    private System.Windows.Forms.CheckBox checkBoxHorizontal;
    private System.Windows.Forms.CheckBox checkBox3DCorner;
    private System.Windows.Forms.CheckBox checkBoxSwitchVertical;
    private System.Windows.Forms.RadioButton radioButtonEdge;
    private System.Windows.Forms.RadioButton radioButtonCorner;
    private System.Windows.Forms.Label labelUiVersion;
    private System.Windows.Forms.TabPage tabPagePerspective;
    private System.Windows.Forms.Button buttonFlipPerspective;
    private System.Windows.Forms.RadioButton radioButtonPartPerspectiveFrom;
    private System.Windows.Forms.RadioButton radioButtonKeepPartLength;
    private System.Windows.Forms.CheckBox checkBoxAutomaticZ;
    private System.Windows.Forms.CheckBox checkBoxAutomaticX;
  }
}
