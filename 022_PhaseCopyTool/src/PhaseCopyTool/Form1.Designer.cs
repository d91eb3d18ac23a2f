namespace PhaseCopyTool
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
            this.grpPhases = new System.Windows.Forms.GroupBox();
            this.lvPhases = new System.Windows.Forms.ListView();
            this.colPhaseNumber = new System.Windows.Forms.ColumnHeader();
            this.colPhaseName = new System.Windows.Forms.ColumnHeader();
            this.colPhaseComment = new System.Windows.Forms.ColumnHeader();
            this.colUIProp = new System.Windows.Forms.ColumnHeader();
            this.colUIProp1 = new System.Windows.Forms.ColumnHeader();
            this.colUIProp2 = new System.Windows.Forms.ColumnHeader();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnGetPhases = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.grpSettings = new System.Windows.Forms.GroupBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.cmbExportSettings = new System.Windows.Forms.ComboBox();
            this.txtExportSettings = new System.Windows.Forms.TextBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnImportSettings = new System.Windows.Forms.Button();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabPhases = new System.Windows.Forms.TabPage();
            this.tabAbout = new System.Windows.Forms.TabPage();
            this.lblProtectedVersion = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblVer = new System.Windows.Forms.Label();
            this.lblVerCaption = new System.Windows.Forms.Label();
            this.lblVerType = new System.Windows.Forms.Label();
            this.lblVerTypeCaption = new System.Windows.Forms.Label();
            this.myhelpProvider = new System.Windows.Forms.HelpProvider();
            this.grpPhases.SuspendLayout();
            this.grpSettings.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabPhases.SuspendLayout();
            this.tabAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // grpPhases
            // 
            this.structuresExtender.SetAttributeName(this.grpPhases, null);
            this.structuresExtender.SetAttributeTypeName(this.grpPhases, null);
            this.structuresExtender.SetBindPropertyName(this.grpPhases, null);
            this.grpPhases.Controls.Add(this.lvPhases);
            this.grpPhases.Location = new System.Drawing.Point(6, 39);
            this.grpPhases.Name = PayloadLoader.GetStoredString(31747);
            this.grpPhases.Size = new System.Drawing.Size(707, 142);
            this.grpPhases.TabIndex = 1;
            this.grpPhases.TabStop = false;
            // 
            // lvPhases
            // 
            this.structuresExtender.SetAttributeName(this.lvPhases, null);
            this.structuresExtender.SetAttributeTypeName(this.lvPhases, null);
            this.structuresExtender.SetBindPropertyName(this.lvPhases, null);
            this.lvPhases.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colPhaseNumber,
            this.colPhaseName,
            this.colPhaseComment,
            this.colUIProp,
            this.colUIProp1,
            this.colUIProp2});
            this.lvPhases.Location = new System.Drawing.Point(6, 10);
            this.lvPhases.Name = PayloadLoader.GetStoredString(31989);
            this.lvPhases.Size = new System.Drawing.Size(694, 126);
            this.lvPhases.TabIndex = 0;
            this.lvPhases.UseCompatibleStateImageBehavior = false;
            this.lvPhases.View = System.Windows.Forms.View.Details;
            // 
            // colPhaseNumber
            // 
            this.colPhaseNumber.Text = PayloadLoader.GetStoredString(31983);
            this.colPhaseNumber.Width = 100;
            // 
            // colPhaseName
            // 
            this.colPhaseName.Text = PayloadLoader.GetStoredString(31970);
            this.colPhaseName.Width = 150;
            // 
            // colPhaseComment
            // 
            this.colPhaseComment.Text = PayloadLoader.GetStoredString(31959);
            this.colPhaseComment.Width = 110;
            // 
            // colUIProp
            // 
            this.colUIProp.Text = PayloadLoader.GetStoredString(31951);
            this.colUIProp.Width = 110;
            // 
            // colUIProp1
            // 
            this.colUIProp1.Text = PayloadLoader.GetStoredString(31935);
            this.colUIProp1.Width = 110;
            // 
            // colUIProp2
            // 
            this.colUIProp2.Text = PayloadLoader.GetStoredString(31919);
            this.colUIProp2.Width = 110;
            // 
            // btnCancel
            // 
            this.structuresExtender.SetAttributeName(this.btnCancel, null);
            this.structuresExtender.SetAttributeTypeName(this.btnCancel, null);
            this.structuresExtender.SetBindPropertyName(this.btnCancel, null);
            this.btnCancel.Location = new System.Drawing.Point(657, 269);
            this.btnCancel.Name = PayloadLoader.GetStoredString(31903);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = PayloadLoader.GetStoredString(31892);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnGetPhases
            // 
            this.structuresExtender.SetAttributeName(this.btnGetPhases, null);
            this.structuresExtender.SetAttributeTypeName(this.btnGetPhases, null);
            this.structuresExtender.SetBindPropertyName(this.btnGetPhases, null);
            this.btnGetPhases.Location = new System.Drawing.Point(6, 10);
            this.btnGetPhases.Name = PayloadLoader.GetStoredString(31880);
            this.btnGetPhases.Size = new System.Drawing.Size(210, 23);
            this.btnGetPhases.TabIndex = 3;
            this.btnGetPhases.Text = PayloadLoader.GetStoredString(31874);
            this.btnGetPhases.UseVisualStyleBackColor = true;
            this.btnGetPhases.Click += new System.EventHandler(this.btnGetPhases_Click);
            // 
            // btnApply
            // 
            this.structuresExtender.SetAttributeName(this.btnApply, null);
            this.structuresExtender.SetAttributeTypeName(this.btnApply, null);
            this.structuresExtender.SetBindPropertyName(this.btnApply, null);
            this.btnApply.Location = new System.Drawing.Point(386, 10);
            this.btnApply.Name = PayloadLoader.GetStoredString(32095);
            this.btnApply.Size = new System.Drawing.Size(210, 23);
            this.btnApply.TabIndex = 4;
            this.btnApply.Text = PayloadLoader.GetStoredString(32083);
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // grpSettings
            // 
            this.structuresExtender.SetAttributeName(this.grpSettings, null);
            this.structuresExtender.SetAttributeTypeName(this.grpSettings, null);
            this.structuresExtender.SetBindPropertyName(this.grpSettings, null);
            this.grpSettings.Controls.Add(this.btnHelp);
            this.grpSettings.Controls.Add(this.btnExport);
            this.grpSettings.Controls.Add(this.cmbExportSettings);
            this.grpSettings.Controls.Add(this.txtExportSettings);
            this.grpSettings.Controls.Add(this.btnImport);
            this.grpSettings.Controls.Add(this.btnImportSettings);
            this.grpSettings.Location = new System.Drawing.Point(5, 0);
            this.grpSettings.Name = PayloadLoader.GetStoredString(32044);
            this.grpSettings.Size = new System.Drawing.Size(731, 43);
            this.grpSettings.TabIndex = 5;
            this.grpSettings.TabStop = false;
            // 
            // btnHelp
            // 
            this.structuresExtender.SetAttributeName(this.btnHelp, null);
            this.structuresExtender.SetAttributeTypeName(this.btnHelp, null);
            this.structuresExtender.SetBindPropertyName(this.btnHelp, null);
            this.btnHelp.Location = new System.Drawing.Point(639, 14);
            this.btnHelp.Name = PayloadLoader.GetStoredString(32038);
            this.btnHelp.Size = new System.Drawing.Size(80, 23);
            this.btnHelp.TabIndex = 5;
            this.btnHelp.Text = PayloadLoader.GetStoredString(32027);
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnExport
            // 
            this.structuresExtender.SetAttributeName(this.btnExport, null);
            this.structuresExtender.SetAttributeTypeName(this.btnExport, null);
            this.structuresExtender.SetBindPropertyName(this.btnExport, null);
            this.btnExport.Location = new System.Drawing.Point(367, 13);
            this.btnExport.Name = PayloadLoader.GetStoredString(32015);
            this.btnExport.Size = new System.Drawing.Size(80, 23);
            this.btnExport.TabIndex = 4;
            this.btnExport.Text = PayloadLoader.GetStoredString(32002);
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // cmbExportSettings
            // 
            this.structuresExtender.SetAttributeName(this.cmbExportSettings, null);
            this.structuresExtender.SetAttributeTypeName(this.cmbExportSettings, null);
            this.structuresExtender.SetBindPropertyName(this.cmbExportSettings, null);
            this.cmbExportSettings.FormattingEnabled = true;
            this.cmbExportSettings.Location = new System.Drawing.Point(178, 15);
            this.cmbExportSettings.Name = PayloadLoader.GetStoredString(32241);
            this.cmbExportSettings.Size = new System.Drawing.Size(180, 21);
            this.cmbExportSettings.TabIndex = 3;
            // 
            // txtExportSettings
            // 
            this.structuresExtender.SetAttributeName(this.txtExportSettings, null);
            this.structuresExtender.SetAttributeTypeName(this.txtExportSettings, null);
            this.structuresExtender.SetBindPropertyName(this.txtExportSettings, null);
            this.txtExportSettings.Location = new System.Drawing.Point(453, 16);
            this.txtExportSettings.Name = PayloadLoader.GetStoredString(32227);
            this.txtExportSettings.Size = new System.Drawing.Size(180, 20);
            this.txtExportSettings.TabIndex = 2;
            // 
            // btnImport
            // 
            this.structuresExtender.SetAttributeName(this.btnImport, null);
            this.structuresExtender.SetAttributeTypeName(this.btnImport, null);
            this.structuresExtender.SetBindPropertyName(this.btnImport, null);
            this.btnImport.Location = new System.Drawing.Point(92, 14);
            this.btnImport.Name = PayloadLoader.GetStoredString(32208);
            this.btnImport.Size = new System.Drawing.Size(80, 23);
            this.btnImport.TabIndex = 1;
            this.btnImport.Text = PayloadLoader.GetStoredString(32197);
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnImportSettings
            // 
            this.structuresExtender.SetAttributeName(this.btnImportSettings, null);
            this.structuresExtender.SetAttributeTypeName(this.btnImportSettings, null);
            this.structuresExtender.SetBindPropertyName(this.btnImportSettings, null);
            this.btnImportSettings.Location = new System.Drawing.Point(6, 14);
            this.btnImportSettings.Name = PayloadLoader.GetStoredString(32191);
            this.btnImportSettings.Size = new System.Drawing.Size(80, 23);
            this.btnImportSettings.TabIndex = 0;
            this.btnImportSettings.Text = PayloadLoader.GetStoredString(32176);
            this.btnImportSettings.UseVisualStyleBackColor = true;
            this.btnImportSettings.Click += new System.EventHandler(this.btnImportSettings_Click);
            // 
            // tabMain
            // 
            this.structuresExtender.SetAttributeName(this.tabMain, null);
            this.structuresExtender.SetAttributeTypeName(this.tabMain, null);
            this.structuresExtender.SetBindPropertyName(this.tabMain, null);
            this.tabMain.Controls.Add(this.tabPhases);
            this.tabMain.Controls.Add(this.tabAbout);
            this.tabMain.Location = new System.Drawing.Point(5, 49);
            this.tabMain.Name = PayloadLoader.GetStoredString(32170);
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(727, 214);
            this.tabMain.TabIndex = 6;
            // 
            // tabPhases
            // 
            this.structuresExtender.SetAttributeName(this.tabPhases, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPhases, null);
            this.structuresExtender.SetBindPropertyName(this.tabPhases, null);
            this.tabPhases.Controls.Add(this.grpPhases);
            this.tabPhases.Controls.Add(this.btnGetPhases);
            this.tabPhases.Controls.Add(this.btnApply);
            this.tabPhases.Location = new System.Drawing.Point(4, 22);
            this.tabPhases.Name = PayloadLoader.GetStoredString(32158);
            this.tabPhases.Padding = new System.Windows.Forms.Padding(3);
            this.tabPhases.Size = new System.Drawing.Size(719, 188);
            this.tabPhases.TabIndex = 0;
            this.tabPhases.Text = PayloadLoader.GetStoredString(32145);
            this.tabPhases.UseVisualStyleBackColor = true;
            // 
            // tabAbout
            // 
            this.structuresExtender.SetAttributeName(this.tabAbout, null);
            this.structuresExtender.SetAttributeTypeName(this.tabAbout, null);
            this.structuresExtender.SetBindPropertyName(this.tabAbout, null);
            this.tabAbout.Controls.Add(this.lblProtectedVersion);
            this.tabAbout.Controls.Add(this.picLogo);
            this.tabAbout.Controls.Add(this.lblVer);
            this.tabAbout.Controls.Add(this.lblVerCaption);
            this.tabAbout.Controls.Add(this.lblVerType);
            this.tabAbout.Controls.Add(this.lblVerTypeCaption);
            this.tabAbout.Location = new System.Drawing.Point(4, 22);
            this.tabAbout.Name = PayloadLoader.GetStoredString(32380);
            this.tabAbout.Padding = new System.Windows.Forms.Padding(3);
            this.tabAbout.Size = new System.Drawing.Size(719, 188);
            this.tabAbout.TabIndex = 1;
            this.tabAbout.Text = PayloadLoader.GetStoredString(32375);
            this.tabAbout.UseVisualStyleBackColor = true;
            // 
            // lblProtectedVersion
            // 
            this.structuresExtender.SetAttributeName(this.lblProtectedVersion, null);
            this.structuresExtender.SetAttributeTypeName(this.lblProtectedVersion, null);
            this.lblProtectedVersion.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblProtectedVersion, null);
            this.lblProtectedVersion.Location = new System.Drawing.Point(333, 14);
            this.lblProtectedVersion.Name = PayloadLoader.GetStoredString(32360);
            this.lblProtectedVersion.Size = new System.Drawing.Size(0, 13);
            this.lblProtectedVersion.TabIndex = 11;
            // 
            // picLogo
            // 
            this.structuresExtender.SetAttributeName(this.picLogo, null);
            this.structuresExtender.SetAttributeTypeName(this.picLogo, null);
            this.structuresExtender.SetBindPropertyName(this.picLogo, null);
            this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject(PayloadLoader.GetStoredString(32345))));
            this.picLogo.Location = new System.Drawing.Point(15, 30);
            this.picLogo.Name = PayloadLoader.GetStoredString(32331);
            this.picLogo.Size = new System.Drawing.Size(155, 155);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLogo.TabIndex = 10;
            this.picLogo.TabStop = false;
            // 
            // lblVer
            // 
            this.structuresExtender.SetAttributeName(this.lblVer, null);
            this.structuresExtender.SetAttributeTypeName(this.lblVer, null);
            this.lblVer.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblVer, null);
            this.lblVer.Location = new System.Drawing.Point(102, 14);
            this.lblVer.Name = PayloadLoader.GetStoredString(32319);
            this.lblVer.Size = new System.Drawing.Size(21, 13);
            this.lblVer.TabIndex = 9;
            this.lblVer.Text = PayloadLoader.GetStoredString(32304);
            // 
            // lblVerCaption
            // 
            this.structuresExtender.SetAttributeName(this.lblVerCaption, null);
            this.structuresExtender.SetAttributeTypeName(this.lblVerCaption, null);
            this.lblVerCaption.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblVerCaption, null);
            this.lblVerCaption.Location = new System.Drawing.Point(32, 14);
            this.lblVerCaption.Name = PayloadLoader.GetStoredString(32301);
            this.lblVerCaption.Size = new System.Drawing.Size(45, 13);
            this.lblVerCaption.TabIndex = 8;
            this.lblVerCaption.Text = PayloadLoader.GetStoredString(32292);
            // 
            // lblVerType
            // 
            this.structuresExtender.SetAttributeName(this.lblVerType, null);
            this.structuresExtender.SetAttributeTypeName(this.lblVerType, null);
            this.lblVerType.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblVerType, null);
            this.lblVerType.Location = new System.Drawing.Point(239, 14);
            this.lblVerType.Name = PayloadLoader.GetStoredString(32287);
            this.lblVerType.Size = new System.Drawing.Size(61, 13);
            this.lblVerType.TabIndex = 7;
            this.lblVerType.Text = PayloadLoader.GetStoredString(32277);
            // 
            // lblVerTypeCaption
            // 
            this.structuresExtender.SetAttributeName(this.lblVerTypeCaption, null);
            this.structuresExtender.SetAttributeTypeName(this.lblVerTypeCaption, null);
            this.lblVerTypeCaption.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblVerTypeCaption, null);
            this.lblVerTypeCaption.Location = new System.Drawing.Point(181, 14);
            this.lblVerTypeCaption.Name = PayloadLoader.GetStoredString(32270);
            this.lblVerTypeCaption.Size = new System.Drawing.Size(33, 13);
            this.lblVerTypeCaption.TabIndex = 6;
            this.lblVerTypeCaption.Text = PayloadLoader.GetStoredString(32259);
            // 
            // Form1
            // 
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new System.Drawing.Size(736, 296);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.grpSettings);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = PayloadLoader.GetStoredString(32505);
            this.Text = PayloadLoader.GetStoredString(32503);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.grpPhases.ResumeLayout(false);
            this.grpSettings.ResumeLayout(false);
            this.grpSettings.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tabPhases.ResumeLayout(false);
            this.tabAbout.ResumeLayout(false);
            this.tabAbout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox grpPhases;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnGetPhases;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.ListView lvPhases;
        private System.Windows.Forms.ColumnHeader colPhaseNumber;
        private System.Windows.Forms.ColumnHeader colPhaseName;
        private System.Windows.Forms.ColumnHeader colUIProp;
        private System.Windows.Forms.GroupBox grpSettings;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.ComboBox cmbExportSettings;
        private System.Windows.Forms.TextBox txtExportSettings;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnImportSettings;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabPhases;
        private System.Windows.Forms.TabPage tabAbout;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label lblVer;
        private System.Windows.Forms.Label lblVerCaption;
        private System.Windows.Forms.Label lblVerType;
        private System.Windows.Forms.Label lblVerTypeCaption;
        private System.Windows.Forms.ColumnHeader colUIProp1;
        private System.Windows.Forms.ColumnHeader colUIProp2;
        private System.Windows.Forms.ColumnHeader colPhaseComment;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.HelpProvider myhelpProvider;
        private System.Windows.Forms.Label lblProtectedVersion;
    }
}
