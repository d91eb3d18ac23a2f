/*
 * Shows a grid for editing UDA names and data types kept in a UDADialogData object shared with the
 * caller. The second constructor stores that object and the type labels. FillParameterGrid loads
 * one row per entry, and FillNameColumnWithData writes letter labels into the first column again
 * whenever a row is added or deleted. OK rebuilds the list from the grid and writes it back before
 * closing, Cancel closes without writing, and FormClosed clears isShown either way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Tekla.Structures.Dialog.UIControls;
using pelnovel;
using System.Windows.Forms.VisualStyles;
using static Tekla.Structures.Dialog.UIControls.LocalizeForm;

namespace JalmeRo
{
    public class UDADialog : Form
    {
        private UDADialogData _data;
        private string[] _dataTypeStrings;
        private IContainer components;
        private Button button_OK;
        private Button button_Cancel;
        private DataGridView dataGridView_UDAdata;
        private DataGridViewTextBoxColumn UDAName;
        private DataGridViewTextBoxColumn UDAValue;
        private DataGridViewComboBoxColumn UDAType;

        /// <summary>
        /// This constructor leaves _data and _dataTypeStrings null, so FillParameterGrid and the OK
        /// button need the other constructor.
        /// </summary>
        public UDADialog()
        {

            InitializeComponent();
            UIPosition position = new UIPosition(this);
        }


        /// <summary>
        /// UDADialogData is a class, so edits made through _data are visible to the caller.
        /// </summary>
        public UDADialog(ref UDADialogData UDADialogData, string[] dataTypeStrings)
        {
 
            _dataTypeStrings = dataTypeStrings;
            InitializeComponent();
            _data = UDADialogData;


            Localization.Localize(this);
            
            UIPosition position = new UIPosition(this);
            

        }
        public void FillParameterGrid()
        {
            List<UDAData> dataList = _data._listOfUDAData;
            DataGridViewRowCollection rows = dataGridView_UDAdata.Rows;
            rows.Clear();
            DataGridViewColumn nameColumn = dataGridView_UDAdata.Columns[1];
            // Column 0 holds the label, column 1 the UDA name and column 2 the type. The combo
            // items are replaced before any row is added, so each row's type text is one of the
            // items.
            DataGridViewComboBoxColumn dataTypeColumn = dataGridView_UDAdata.Columns[2] as DataGridViewComboBoxColumn;

            SetComboColumnItems(dataTypeColumn, _dataTypeStrings);

            // The type's enum value is used as an index into _dataTypeStrings, so the array needs
            // an entry for every value in use. The first cell written here is overwritten by
            // FillNameColumnWithData.
            for (int i = 0; i < dataList.Count; i++)
            {


                // Row values
                rows.Add(new object[] { Convert.ToChar(Constants.FIRST_ROW_NAME + i), dataList[i].UDAName, _dataTypeStrings[(int)dataList[i].dataType] });

            }

            FillNameColumnWithData();

        }

        public void SetComboColumnItems(DataGridViewComboBoxColumn UDAColumn, string[] itemStrings)
        {
            DataGridViewComboBoxCell.ObjectCollection comboItems = UDAColumn.Items;
            comboItems.Clear();
            for (int i = 0; i < itemStrings.Length; i++)
            {
                UDAColumn.Items.Add(itemStrings[i]);
            }
        }

        /// <summary>
        /// Labels row i in bijective base NO_OF_LETTERS_IN_EXCEL, building the label from its last
        /// letter backward. With 26 letters starting at 'A', rows 0-25 get A-Z. Row 26 gives helper
        /// 0 and temp 0, so "AA". Row 27 gives helper 1, so "B" with "A" put in front, making "AB".
        /// </summary>
        public void FillNameColumnWithData()
        {
            for (int i = 0; i < dataGridView_UDAdata.Rows.Count; i++)
            {

                string nameString = "";
                string nameHelper = "";
                int temp = i;
                while (temp >= Constants.NO_OF_LETTERS_IN_EXCEL)
                {
                    int helper = temp % Constants.NO_OF_LETTERS_IN_EXCEL;
                    temp = temp / Constants.NO_OF_LETTERS_IN_EXCEL - 1;
                    nameHelper += Convert.ToChar(helper + Constants.FIRST_ROW_NAME);
                    nameString = nameHelper.Insert(0, nameString);
                    nameHelper = "";
                }
                nameHelper += Convert.ToChar(temp + Constants.FIRST_ROW_NAME);
                nameString = nameHelper.Insert(0, nameString);
                

                dataGridView_UDAdata.Rows[i].Cells[0].Value = nameString;
            }
        }
        void button_OK_Click(object sender, EventArgs e)
        {

            FillUDADialogData();
            Close();
        }
        private void FillUDADialogData()
        {
            List<UDAData> UDADataList = new List<UDAData>();
            for (int i = 0; i < dataGridView_UDAdata.Rows.Count ; i++)
            {

                string nameString = dataGridView_UDAdata.Rows[i].Cells[1].Value as string;
                string typeString = dataGridView_UDAdata.Rows[i].Cells[2].Value as string;
                int typeIndex = GetIndexInStringArray(typeString, _dataTypeStrings);

                // A row is kept only if its name is not "" and its type text matches a label. The
                // grid's blank new row has no type, so it drops out. The matched position is cast
                // back to the enum, the reverse of the lookup in FillParameterGrid.
                if(nameString != "" && typeIndex != Constants.VALUE_NOT_IN_ARRAY)
                {
                    UDAData dataRow = new UDAData(nameString, (Constants.dataType) typeIndex);
                    UDADataList.Add(dataRow);
                }           
            }
            // The whole list is replaced, so rows deleted in the grid also leave the shared
            // object.
            _data._listOfUDAData = UDADataList;
        }

        private int GetIndexInStringArray(string str, string[] stringArray)
        {
            int i = Constants.VALUE_NOT_IN_ARRAY;
            for (int index = 0; index < stringArray.Length; index++)
            {
                if (str == stringArray[index])
                {
                    i = index;
                    break;
                }
            }
            return i;
        }

        void button_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Labels depend on row position, so each added or deleted row relabels the whole column.
        /// </summary>
        void dataGridView_UDAdata_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            FillNameColumnWithData();

        }

        void dataGridView_UDAdata_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            FillNameColumnWithData();
        }



        /// <summary>
        /// This runs however the form closes, through OK, Cancel or the window's close box.
        /// </summary>
        private void UDADialog_FormClosed(object sender, FormClosedEventArgs e)
        {
            _data.isShown = false;
            
        }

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
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.dataGridView_UDAdata = new System.Windows.Forms.DataGridView();
            this.UDAName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UDAValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UDAType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_UDAdata)).BeginInit();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_OK.Location = new System.Drawing.Point(210, 434);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 10;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.Location = new System.Drawing.Point(291, 434);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 11;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // dataGridView_UDAdata
            // 
            this.dataGridView_UDAdata.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView_UDAdata.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_UDAdata.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UDAName,
            this.UDAValue,
            this.UDAType});
            this.dataGridView_UDAdata.Location = new System.Drawing.Point(12, 12);
            this.dataGridView_UDAdata.Name = "dataGridView_UDAdata";
            this.dataGridView_UDAdata.Size = new System.Drawing.Size(354, 416);
            this.dataGridView_UDAdata.TabIndex = 9;
            this.dataGridView_UDAdata.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridView_UDAdata_UserAddedRow);
            this.dataGridView_UDAdata.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridView_UDAdata_UserDeletedRow);

            // 
            // UDAName
            // 
            this.UDAName.HeaderText = "UDA name";
            this.UDAName.Name = "UDAName";
            this.UDAName.ReadOnly = true;
            // 
            // UDAValue
            // 
            this.UDAValue.HeaderText = "Value";
            this.UDAValue.Name = "UDAValue";
            // 
            // UDAType
            // 
            this.UDAType.HeaderText = "DataType";
            this.UDAType.Items.AddRange(new object[] { "STRING",
                                            "INT",
                                            "DOUBLE",
                                            "Date",
                                            "YesNo"});
            this.UDAType.Name = "UDAType";
            // 
            // UDADialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(378, 469);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.dataGridView_UDAdata);
            this.Name = "UDADialog";
            this.Text = "UDA Dialog";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UDADialog_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_UDAdata)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


        }
    
        

}
