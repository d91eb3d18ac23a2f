namespace CS_Exchange_Coordinate_Points_m003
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBoxImport = new System.Windows.Forms.GroupBox();
            this.labelImportFile = new System.Windows.Forms.Label();
            this.textBoxImportFile = new System.Windows.Forms.TextBox();
            this.buttonImportBrowse = new System.Windows.Forms.Button();
            this.labelSheet = new System.Windows.Forms.Label();
            this.comboBoxSheet = new System.Windows.Forms.ComboBox();
            this.labelStartRow = new System.Windows.Forms.Label();
            this.textBoxStartRow = new System.Windows.Forms.TextBox();
            this.labelEndRow = new System.Windows.Forms.Label();
            this.textBoxEndRow = new System.Windows.Forms.TextBox();
            this.checkedListBoxImport = new System.Windows.Forms.CheckedListBox();
            this.checkBoxWriteToUDA = new System.Windows.Forms.CheckBox();
            this.buttonImport = new System.Windows.Forms.Button();
            this.groupBoxExport = new System.Windows.Forms.GroupBox();
            this.labelExportFile = new System.Windows.Forms.Label();
            this.textBoxExportFile = new System.Windows.Forms.TextBox();
            this.buttonExportBrowse = new System.Windows.Forms.Button();
            this.checkedListBoxExport = new System.Windows.Forms.CheckedListBox();
            this.radioButtonSelected = new System.Windows.Forms.RadioButton();
            this.radioButtonAll = new System.Windows.Forms.RadioButton();
            this.checkBoxDate = new System.Windows.Forms.CheckBox();
            this.checkBoxTime = new System.Windows.Forms.CheckBox();
            this.labelSignSeparator = new System.Windows.Forms.Label();
            this.comboBoxSignSeparator = new System.Windows.Forms.ComboBox();
            this.buttonExport = new System.Windows.Forms.Button();
            this.groupBoxOptions = new System.Windows.Forms.GroupBox();
            this.checkBoxUnits = new System.Windows.Forms.CheckBox();
            this.comboBoxUnits = new System.Windows.Forms.ComboBox();
            this.checkBoxDecimalNumber = new System.Windows.Forms.CheckBox();
            this.textBoxDecimalNumber = new System.Windows.Forms.TextBox();
            this.checkBoxDecimalSeparator = new System.Windows.Forms.CheckBox();
            this.comboBoxDecimalSeparator = new System.Windows.Forms.ComboBox();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBoxImport.SuspendLayout();
            this.groupBoxExport.SuspendLayout();
            this.groupBoxOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxImport
            // 
            this.groupBoxImport.Controls.Add(this.labelImportFile);
            this.groupBoxImport.Controls.Add(this.textBoxImportFile);
            this.groupBoxImport.Controls.Add(this.buttonImportBrowse);
            this.groupBoxImport.Controls.Add(this.labelSheet);
            this.groupBoxImport.Controls.Add(this.comboBoxSheet);
            this.groupBoxImport.Controls.Add(this.labelStartRow);
            this.groupBoxImport.Controls.Add(this.textBoxStartRow);
            this.groupBoxImport.Controls.Add(this.labelEndRow);
            this.groupBoxImport.Controls.Add(this.textBoxEndRow);
            this.groupBoxImport.Controls.Add(this.checkedListBoxImport);
            this.groupBoxImport.Controls.Add(this.checkBoxWriteToUDA);
            this.groupBoxImport.Controls.Add(this.buttonImport);
            this.groupBoxImport.Location = new System.Drawing.Point(12, 12);
            this.groupBoxImport.Name = "groupBoxImport";
            this.groupBoxImport.Size = new System.Drawing.Size(300, 300);
            this.groupBoxImport.TabIndex = 0;
            this.groupBoxImport.TabStop = false;
            this.groupBoxImport.Text = "Import";
            // 
            // labelImportFile
            // 
            this.labelImportFile.AutoSize = true;
            this.labelImportFile.Location = new System.Drawing.Point(10, 22);
            this.labelImportFile.Name = "labelImportFile";
            this.labelImportFile.Text = "File:";
            // 
            // textBoxImportFile
            // 
            this.textBoxImportFile.Location = new System.Drawing.Point(70, 19);
            this.textBoxImportFile.Name = "textBoxImportFile";
            this.textBoxImportFile.Size = new System.Drawing.Size(190, 20);
            this.textBoxImportFile.TabIndex = 1;
            // 
            // buttonImportBrowse
            // 
            this.buttonImportBrowse.Location = new System.Drawing.Point(264, 18);
            this.buttonImportBrowse.Name = "buttonImportBrowse";
            this.buttonImportBrowse.Size = new System.Drawing.Size(28, 22);
            this.buttonImportBrowse.TabIndex = 2;
            this.buttonImportBrowse.Text = "...";
            this.buttonImportBrowse.Click += new System.EventHandler(this.buttonImportBrowse_Click);
            // 
            // labelSheet
            // 
            this.labelSheet.AutoSize = true;
            this.labelSheet.Location = new System.Drawing.Point(10, 50);
            this.labelSheet.Name = "labelSheet";
            this.labelSheet.Text = "Sheet:";
            // 
            // comboBoxSheet
            // 
            this.comboBoxSheet.Location = new System.Drawing.Point(70, 47);
            this.comboBoxSheet.Name = "comboBoxSheet";
            this.comboBoxSheet.Size = new System.Drawing.Size(222, 21);
            this.comboBoxSheet.TabIndex = 3;
            this.comboBoxSheet.DropDown += new System.EventHandler(this.comboBoxSheet_DropDown);
            // 
            // labelStartRow
            // 
            this.labelStartRow.AutoSize = true;
            this.labelStartRow.Location = new System.Drawing.Point(10, 78);
            this.labelStartRow.Name = "labelStartRow";
            this.labelStartRow.Text = "Start row:";
            // 
            // textBoxStartRow
            // 
            this.textBoxStartRow.Location = new System.Drawing.Point(70, 75);
            this.textBoxStartRow.Name = "textBoxStartRow";
            this.textBoxStartRow.Size = new System.Drawing.Size(60, 20);
            this.textBoxStartRow.TabIndex = 4;
            // 
            // labelEndRow
            // 
            this.labelEndRow.AutoSize = true;
            this.labelEndRow.Location = new System.Drawing.Point(150, 78);
            this.labelEndRow.Name = "labelEndRow";
            this.labelEndRow.Text = "End row:";
            // 
            // textBoxEndRow
            // 
            this.textBoxEndRow.Location = new System.Drawing.Point(210, 75);
            this.textBoxEndRow.Name = "textBoxEndRow";
            this.textBoxEndRow.Size = new System.Drawing.Size(60, 20);
            this.textBoxEndRow.TabIndex = 5;
            // 
            // checkedListBoxImport
            // 
            this.checkedListBoxImport.CheckOnClick = true;
            this.checkedListBoxImport.Location = new System.Drawing.Point(10, 105);
            this.checkedListBoxImport.Name = "checkedListBoxImport";
            this.checkedListBoxImport.Size = new System.Drawing.Size(282, 124);
            this.checkedListBoxImport.TabIndex = 6;
            // 
            // checkBoxWriteToUDA
            // 
            this.checkBoxWriteToUDA.AutoSize = true;
            this.checkBoxWriteToUDA.Location = new System.Drawing.Point(10, 237);
            this.checkBoxWriteToUDA.Name = "checkBoxWriteToUDA";
            this.checkBoxWriteToUDA.TabIndex = 7;
            this.checkBoxWriteToUDA.Text = "Write the positions in the UCSs to user attributes";
            // 
            // buttonImport
            // 
            this.buttonImport.Location = new System.Drawing.Point(10, 264);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(282, 26);
            this.buttonImport.TabIndex = 8;
            this.buttonImport.Text = "Import";
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // groupBoxExport
            // 
            this.groupBoxExport.Controls.Add(this.labelExportFile);
            this.groupBoxExport.Controls.Add(this.textBoxExportFile);
            this.groupBoxExport.Controls.Add(this.buttonExportBrowse);
            this.groupBoxExport.Controls.Add(this.checkedListBoxExport);
            this.groupBoxExport.Controls.Add(this.radioButtonSelected);
            this.groupBoxExport.Controls.Add(this.radioButtonAll);
            this.groupBoxExport.Controls.Add(this.checkBoxDate);
            this.groupBoxExport.Controls.Add(this.checkBoxTime);
            this.groupBoxExport.Controls.Add(this.labelSignSeparator);
            this.groupBoxExport.Controls.Add(this.comboBoxSignSeparator);
            this.groupBoxExport.Controls.Add(this.buttonExport);
            this.groupBoxExport.Location = new System.Drawing.Point(324, 12);
            this.groupBoxExport.Name = "groupBoxExport";
            this.groupBoxExport.Size = new System.Drawing.Size(300, 300);
            this.groupBoxExport.TabIndex = 1;
            this.groupBoxExport.TabStop = false;
            this.groupBoxExport.Text = "Export";
            // 
            // labelExportFile
            // 
            this.labelExportFile.AutoSize = true;
            this.labelExportFile.Location = new System.Drawing.Point(10, 22);
            this.labelExportFile.Name = "labelExportFile";
            this.labelExportFile.Text = "File:";
            // 
            // textBoxExportFile
            // 
            this.textBoxExportFile.Location = new System.Drawing.Point(70, 19);
            this.textBoxExportFile.Name = "textBoxExportFile";
            this.textBoxExportFile.Size = new System.Drawing.Size(190, 20);
            this.textBoxExportFile.TabIndex = 1;
            // 
            // buttonExportBrowse
            // 
            this.buttonExportBrowse.Location = new System.Drawing.Point(264, 18);
            this.buttonExportBrowse.Name = "buttonExportBrowse";
            this.buttonExportBrowse.Size = new System.Drawing.Size(28, 22);
            this.buttonExportBrowse.TabIndex = 2;
            this.buttonExportBrowse.Text = "...";
            this.buttonExportBrowse.Click += new System.EventHandler(this.buttonExportBrowse_Click);
            // 
            // checkedListBoxExport
            // 
            this.checkedListBoxExport.CheckOnClick = true;
            this.checkedListBoxExport.Location = new System.Drawing.Point(10, 47);
            this.checkedListBoxExport.Name = "checkedListBoxExport";
            this.checkedListBoxExport.Size = new System.Drawing.Size(282, 124);
            this.checkedListBoxExport.TabIndex = 3;
            // 
            // radioButtonSelected
            // 
            this.radioButtonSelected.AutoSize = true;
            this.radioButtonSelected.Checked = true;
            this.radioButtonSelected.Location = new System.Drawing.Point(10, 180);
            this.radioButtonSelected.Name = "radioButtonSelected";
            this.radioButtonSelected.TabIndex = 4;
            this.radioButtonSelected.TabStop = true;
            this.radioButtonSelected.Text = "Selected objects";
            // 
            // radioButtonAll
            // 
            this.radioButtonAll.AutoSize = true;
            this.radioButtonAll.Location = new System.Drawing.Point(150, 180);
            this.radioButtonAll.Name = "radioButtonAll";
            this.radioButtonAll.TabIndex = 5;
            this.radioButtonAll.Text = "All objects";
            // 
            // checkBoxDate
            // 
            this.checkBoxDate.AutoSize = true;
            this.checkBoxDate.Location = new System.Drawing.Point(10, 206);
            this.checkBoxDate.Name = "checkBoxDate";
            this.checkBoxDate.TabIndex = 6;
            this.checkBoxDate.Text = "Date in the name";
            // 
            // checkBoxTime
            // 
            this.checkBoxTime.AutoSize = true;
            this.checkBoxTime.Location = new System.Drawing.Point(150, 206);
            this.checkBoxTime.Name = "checkBoxTime";
            this.checkBoxTime.TabIndex = 7;
            this.checkBoxTime.Text = "Time in the name";
            // 
            // labelSignSeparator
            // 
            this.labelSignSeparator.AutoSize = true;
            this.labelSignSeparator.Location = new System.Drawing.Point(10, 236);
            this.labelSignSeparator.Name = "labelSignSeparator";
            this.labelSignSeparator.Text = "Name separator:";
            // 
            // comboBoxSignSeparator
            // 
            this.comboBoxSignSeparator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSignSeparator.Items.AddRange(new object[] { "(none)", "_", "-", "." });
            this.comboBoxSignSeparator.Location = new System.Drawing.Point(110, 233);
            this.comboBoxSignSeparator.Name = "comboBoxSignSeparator";
            this.comboBoxSignSeparator.Size = new System.Drawing.Size(80, 21);
            this.comboBoxSignSeparator.TabIndex = 8;
            // 
            // buttonExport
            // 
            this.buttonExport.Location = new System.Drawing.Point(10, 264);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(282, 26);
            this.buttonExport.TabIndex = 9;
            this.buttonExport.Text = "Export";
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.Controls.Add(this.checkBoxUnits);
            this.groupBoxOptions.Controls.Add(this.comboBoxUnits);
            this.groupBoxOptions.Controls.Add(this.checkBoxDecimalNumber);
            this.groupBoxOptions.Controls.Add(this.textBoxDecimalNumber);
            this.groupBoxOptions.Controls.Add(this.checkBoxDecimalSeparator);
            this.groupBoxOptions.Controls.Add(this.comboBoxDecimalSeparator);
            this.groupBoxOptions.Location = new System.Drawing.Point(12, 320);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Size = new System.Drawing.Size(612, 54);
            this.groupBoxOptions.TabIndex = 2;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = "Options";
            // 
            // checkBoxUnits
            // 
            this.checkBoxUnits.AutoSize = true;
            this.checkBoxUnits.Location = new System.Drawing.Point(10, 22);
            this.checkBoxUnits.Name = "checkBoxUnits";
            this.checkBoxUnits.TabIndex = 0;
            this.checkBoxUnits.Text = "Units";
            // 
            // comboBoxUnits
            // 
            this.comboBoxUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnits.Items.AddRange(new object[] { "mm", "m", "inch" });
            this.comboBoxUnits.Location = new System.Drawing.Point(70, 20);
            this.comboBoxUnits.Name = "comboBoxUnits";
            this.comboBoxUnits.Size = new System.Drawing.Size(70, 21);
            this.comboBoxUnits.TabIndex = 1;
            // 
            // checkBoxDecimalNumber
            // 
            this.checkBoxDecimalNumber.AutoSize = true;
            this.checkBoxDecimalNumber.Location = new System.Drawing.Point(170, 22);
            this.checkBoxDecimalNumber.Name = "checkBoxDecimalNumber";
            this.checkBoxDecimalNumber.TabIndex = 2;
            this.checkBoxDecimalNumber.Text = "Decimals";
            // 
            // textBoxDecimalNumber
            // 
            this.textBoxDecimalNumber.Location = new System.Drawing.Point(250, 20);
            this.textBoxDecimalNumber.Name = "textBoxDecimalNumber";
            this.textBoxDecimalNumber.Size = new System.Drawing.Size(40, 20);
            this.textBoxDecimalNumber.TabIndex = 3;
            this.textBoxDecimalNumber.Text = "2";
            // 
            // checkBoxDecimalSeparator
            // 
            this.checkBoxDecimalSeparator.AutoSize = true;
            this.checkBoxDecimalSeparator.Location = new System.Drawing.Point(320, 22);
            this.checkBoxDecimalSeparator.Name = "checkBoxDecimalSeparator";
            this.checkBoxDecimalSeparator.TabIndex = 4;
            this.checkBoxDecimalSeparator.Text = "Decimal mark";
            // 
            // comboBoxDecimalSeparator
            // 
            this.comboBoxDecimalSeparator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDecimalSeparator.Items.AddRange(new object[] { "point to comma", "comma to point" });
            this.comboBoxDecimalSeparator.Location = new System.Drawing.Point(420, 20);
            this.comboBoxDecimalSeparator.Name = "comboBoxDecimalSeparator";
            this.comboBoxDecimalSeparator.Size = new System.Drawing.Size(120, 21);
            this.comboBoxDecimalSeparator.TabIndex = 5;
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(12, 384);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(140, 26);
            this.buttonRefresh.TabIndex = 3;
            this.buttonRefresh.Text = "Refresh UCS lists";
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(524, 384);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(100, 26);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(636, 420);
            this.Controls.Add(this.groupBoxImport);
            this.Controls.Add(this.groupBoxExport);
            this.Controls.Add(this.groupBoxOptions);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "Exchange Coordinate Points";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBoxImport.ResumeLayout(false);
            this.groupBoxImport.PerformLayout();
            this.groupBoxExport.ResumeLayout(false);
            this.groupBoxExport.PerformLayout();
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxOptions.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxImport;
        private System.Windows.Forms.Label labelImportFile;
        private System.Windows.Forms.TextBox textBoxImportFile;
        private System.Windows.Forms.Button buttonImportBrowse;
        private System.Windows.Forms.Label labelSheet;
        private System.Windows.Forms.ComboBox comboBoxSheet;
        private System.Windows.Forms.Label labelStartRow;
        private System.Windows.Forms.TextBox textBoxStartRow;
        private System.Windows.Forms.Label labelEndRow;
        private System.Windows.Forms.TextBox textBoxEndRow;
        private System.Windows.Forms.CheckedListBox checkedListBoxImport;
        private System.Windows.Forms.CheckBox checkBoxWriteToUDA;
        private System.Windows.Forms.Button buttonImport;
        private System.Windows.Forms.GroupBox groupBoxExport;
        private System.Windows.Forms.Label labelExportFile;
        private System.Windows.Forms.TextBox textBoxExportFile;
        private System.Windows.Forms.Button buttonExportBrowse;
        private System.Windows.Forms.CheckedListBox checkedListBoxExport;
        private System.Windows.Forms.RadioButton radioButtonSelected;
        private System.Windows.Forms.RadioButton radioButtonAll;
        private System.Windows.Forms.CheckBox checkBoxDate;
        private System.Windows.Forms.CheckBox checkBoxTime;
        private System.Windows.Forms.Label labelSignSeparator;
        private System.Windows.Forms.ComboBox comboBoxSignSeparator;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.GroupBox groupBoxOptions;
        private System.Windows.Forms.CheckBox checkBoxUnits;
        private System.Windows.Forms.ComboBox comboBoxUnits;
        private System.Windows.Forms.CheckBox checkBoxDecimalNumber;
        private System.Windows.Forms.TextBox textBoxDecimalNumber;
        private System.Windows.Forms.CheckBox checkBoxDecimalSeparator;
        private System.Windows.Forms.ComboBox comboBoxDecimalSeparator;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Button buttonClose;
    }
}
