/*
 * Lets the user edit a list of IFC entries in a four-column grid: a read-only column letter, an
 * IFC name, a data type and a comparison sign. The constructor keeps the caller's IFCDialogData
 * object and the data type strings, and FillIFCGrid must then be called to load rows from that
 * object's list. Each finished cell edit re-reads every row's data type and narrows its sign
 * choices through AdaptComboItemsAccordingToAnotherComboSelection. OK rebuilds the list from the
 * grid and stores it back on the shared object, Cancel closes without storing, and any close
 * clears the object's isShown flag.
 */
using Tekla.Structures.Dialog.UIControls;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Model;
using pelnovel;
using Tekla.Structures.Datatype;
namespace JalmeRo
{
     /// <summary>
     /// class for dialog window for adding IFC data 
     /// </summary>
     public class IFCDialog : Form
     {
          /// <summary>
          /// Same object the caller holds, so CommitChanges replacing its list and FormClosed
          /// clearing isShown are visible to the caller after the dialog closes.
          /// </summary>
          IFCDialogData _dialogData; //IFCDialogData structure for transferring useful data between form and main program
          /// <summary>
          /// Indexed by (int)dataType in FillIFCGrid and mapped back by position in GetArrayIndex,
          /// so its order must match Constants.dataType.
          /// </summary>
          string[] _dataTypeStrings; //DataTypeStrings     
          private IContainer components;
          private DataGridView dataGridView1;
          private Button buttonOk;
          private Button buttonCancel;
          private DataGridViewTextBoxColumn columnLetter;
          private DataGridViewTextBoxColumn columnIfcName;
          private DataGridViewComboBoxColumn columnDataType;
          private DataGridViewComboBoxColumn columnSign;
          /// <summary>
          /// this is the constructor for the IFCDialog
          /// </summary>
          /// <param name="IFCDialogData">IFCDialogData structure for transferring the data between the main program and the dialog</param>
          /// <param name="dataTypeStrings">string array containing strings for each available IFC data type</param>
          public IFCDialog(ref IFCDialogData IFCDialogData, string[] dataTypeStrings)  
          {                     
               this._dataTypeStrings = dataTypeStrings;
               InitializeComponent();
               new UIPosition(this);                              
               this._dialogData = IFCDialogData;    
               // Runs after InitializeComponent so the controls it localizes already exist.
               Tekla.Structures.Dialog.UIControls.LocalizeForm.Localization.Localize(this);

          }  
          /// <summary>
          /// this method creates rows from the data stored in the dialog data and puts them into the grid
          /// </summary>     
          public void FillIFCGrid()
          {          
               List<IFCData> listOfIFCData = _dialogData._listOfIFCData;

               // Clearing first lets FillIFCGrid be called again without duplicating rows.
               dataGridView1.Rows.Clear();    
               // Columns are taken by position: 2 is the data type and 3 is the sign, as added in
               // InitializeComponent.
               DataGridViewComboBoxColumn comboColumn = dataGridView1.Columns[2] as DataGridViewComboBoxColumn;
               DataGridViewComboBoxColumn sgnColumn = dataGridView1.Columns[3] as DataGridViewComboBoxColumn;

               // Replaces the designer's item lists with the given strings, so the string values
               // placed in the cells below are among each column's items.
               SetComboColumnItems(comboColumn, _dataTypeStrings);
               SetComboColumnItems(sgnColumn, Constants.signStrings);

               for (int i = 0; i < listOfIFCData.Count; i++)
               {  
                    // The single character written here is overwritten by FillNameColumnWithData
                    // at the end, which also handles names longer than one letter.
                    dataGridView1.Rows.Add(Convert.ToChar(Constants.FIRST_ROW_NAME + _dialogData._firstParameterColumnNo + i),
                         listOfIFCData[i].IFCName,
                         _dataTypeStrings[(int)listOfIFCData[i].dataType],
                         Constants.signStrings[(int)listOfIFCData[i].singType]);
                    // Row i is the row just added, so its sign choices are narrowed to fit its
                    // stored data type.
                    AdaptComboItemsAccordingToAnotherComboSelection(listOfIFCData[i].dataType, i, 3);               
               }                                                         
     
               FillNameColumnWithData();

          }      
          /// <summary>
     /// Returns one combo box cell from a given array of strings and selected index
     /// </summary>
     /// <param name="selectedIndex">selected combo box index</param>
     /// <param name="itemStrings">string array containing strings for all available options</param>
     /// <returns></returns>
          public DataGridViewComboBoxCell GetComboCell(int selectedIndex, string[] itemStrings)
          {
               // Builds a standalone combo cell holding every given string; if itemStrings is
               // empty, Value is never set.
               DataGridViewComboBoxCell comboCell = new DataGridViewComboBoxCell();         

               for (int i = 0; i < itemStrings.Length; i++)
               {
                    comboCell.Items.Add(itemStrings[i]);
                    comboCell.Value = selectedIndex;
               }             

               return comboCell;
          }
          /// <summary>
          /// Fills the cells of comboColumn with the items from given string array
          /// </summary>
          /// <param name="itemStrings">string array containing strings for all available items</param>
          /// <param name="parametersColumn">datagridviewcomboboxcolumn which should be filled with given items</param>
          public void SetComboColumnItems(DataGridViewComboBoxColumn parametersColumn, string[] itemStrings)
          {
               // Clearing first keeps repeated calls from stacking duplicate items.
               parametersColumn.Items.Clear();

               for (int i = 0; i < itemStrings.Length; i++)
               {
                    parametersColumn.Items.Add(itemStrings[i]);
               }

          }

          /// <summary>
          /// This method sets the combobox Items accordingly of the chosen IFC Data type
          /// </summary>
          /// <param name="dataType">chosen IFC data type</param>
          /// <param name="rowNo">Index of the row for which comboboxitems should be adjusted</param>
          /// <param name="secondComboColumnNo">Index of the Column for which comboboxitems should be adjusted</param>
          public void AdaptComboItemsAccordingToAnotherComboSelection(Constants.dataType dataType, int rowNo, int secondComboColumnNo)
          {   
               // The while loop ends in return, so its body runs at most once and only serves to
               // skip a null cell.
               DataGridViewComboBoxCell comboCell = (DataGridViewComboBoxCell)dataGridView1.Rows[rowNo].Cells[secondComboColumnNo];      

               while (comboCell != null)
               {     

                    // A STRING type offers only the EQ sign and forces the value to it, since the
                    // previous sign may not be in the new list; other types get EQ, LT, LE, GT and
                    // GE, and their current value is left as it is.
                    if ((int)dataType == (int) Constants.dataType.STRING)
                    {
                         comboCell.DataSource = new String[1] { Constants.signStrings[(int)Constants.signType.EQ] };
                         comboCell.Value = Constants.signStrings[(int)Constants.signType.EQ];
                    }
                    else {comboCell.DataSource = new String[5] {Constants.signStrings[(int)Constants.signType.EQ],
                                                                                 Constants.signStrings[(int)Constants.signType.LT], 
                                                                                 Constants.signStrings[(int)Constants.signType.LE], 
                                                                                 Constants.signStrings[(int)Constants.signType.GT], 
                                                                                 Constants.signStrings[(int)Constants.signType.GE] }; }

                    return;
               }
          }
                      
          /// <summary>
          /// Adding or deleting a row shifts later row indices, so every label is recomputed.
          /// </summary>
          private void DataGridView1_UserAddedRow(object sender, DataGridViewRowEventArgs e)
          {           
               FillNameColumnWithData();
          }    
          private void DataGridView1_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
          {           
               FillNameColumnWithData();
          }       

          /// <summary>
          /// this method fills the namingcolumn with automatic names based on firstcolumnnumber + row index
          /// </summary>
          public void FillNameColumnWithData()
          {
               // Rows.Count includes the grid's new-row placeholder when present, so that row gets
               // a label too.
               for (int i = 0; i < dataGridView1.Rows.Count; i++)
               {                                                   
                    string name = "";                    

                    // Offsets by the first parameter column, so row 0 is labelled with that
                    // column's name rather than the first letter.
                    int convertedVariable = i + _dialogData._firstParameterColumnNo;

                    // Works like spreadsheet column names with N = NO_OF_LETTERS_IN_EXCEL symbols
                    // and no zero digit. With index N, modulo is 0 and the value becomes N/N-1 =
                    // 0, giving FIRST_ROW_NAME twice. With 2N+1, modulo is 1 and the value becomes
                    // 2-1 = 1, giving FIRST_ROW_NAME+1 twice.
                    while (convertedVariable >= Constants.NO_OF_LETTERS_IN_EXCEL)
                    {
                         int modulo = convertedVariable % Constants.NO_OF_LETTERS_IN_EXCEL;
                         // The -1 is what removes the zero digit; without it, index N would come
                         // out as the second letter followed by the first.
                         convertedVariable = convertedVariable / Constants.NO_OF_LETTERS_IN_EXCEL - 1; 
                        
                         // Digits come out least significant first, so each is inserted at the
                         // front.
                         name = name.Insert(0, Convert.ToChar(modulo + Constants.FIRST_ROW_NAME).ToString());                                                           
                    }

                    name = name.Insert(0,Convert.ToChar(convertedVariable + Constants.FIRST_ROW_NAME).ToString());


                    dataGridView1.Rows[i].Cells[0].Value = name;
               }


          }    

          private void ButtonOk_Click(object sender, EventArgs e)
          {
               // Commits before Close because FormClosed only clears isShown and stores nothing.
               CommitChanges();
               Close();
          }

          private void CommitChanges()
          {                    
               List<IFCData> listOfIFCData = GetIFCDataFromGrid();
               // Replaces the list reference on the shared object rather than editing the old list
               // in place.
               _dialogData._listOfIFCData = listOfIFCData;
          }

          private List<IFCData> GetIFCDataFromGrid()
          {
               List<IFCData> listOfIFCData = new List<IFCData>();            

               // Rows with an empty name or an unrecognised type or sign are dropped; this
               // includes the new-row placeholder, whose cells hold null.
               for (int i = 0; i < dataGridView1.Rows.Count; i++)
               {                              
                    string ifcName = dataGridView1.Rows[i].Cells[1].Value as string;
                    string dTypeString = dataGridView1.Rows[i].Cells[2].Value as string;
                    string signString = dataGridView1.Rows[i].Cells[3].Value as string;

                    // The found positions are cast straight to the enums, so both string arrays
                    // must be ordered like Constants.dataType and Constants.signType.
                    int dTypeIndex = GetArrayIndex(dTypeString, _dataTypeStrings);
                    int signIndex = GetArrayIndex(signString, Constants.signStrings);                    

                    if (dTypeIndex != Constants.VALUE_NOT_IN_ARRAY && signIndex != Constants.VALUE_NOT_IN_ARRAY && !string.IsNullOrEmpty(ifcName))
                    {                              
                         IFCData ifcData = new IFCData(ifcName, (Constants.dataType)dTypeIndex, (Constants.signType)signIndex);                 
                         listOfIFCData.Add(ifcData);
                    }                         
               }              
               return listOfIFCData;
          }

          /// <summary>
          /// Linear search returning the first match, so a duplicate string maps to its first
          /// index; null text matches nothing unless the array holds null.
          /// </summary>
          private int GetArrayIndex(string text, string[] dTypeStrings)
          {
               int index = Constants.VALUE_NOT_IN_ARRAY;
               for(int i = 0; i < dTypeStrings.Length; i++)
               {
                    if (text == dTypeStrings[i]){ index = i;break;}
               }

               return index;
          }

          /// <summary>
          /// Leaves the shared list untouched, since CommitChanges is not called.
          /// </summary>
          private void ButtonCancle_Click(object sender, EventArgs e)
          {            
               Close();
          }
             
          private void IFCDialog_FormClosed(object sender, FormClosedEventArgs e)
          {            
               // Runs on every close, whether through OK, Cancel or the window's close box.
               _dialogData.isShown = false;
          }


          private void dataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
          {
          }         

          private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
          {
               // Each row's data type is read again after every edit so that a change of data type
               // updates the allowed signs.
               for (int i = 0; i < dataGridView1.Rows.Count; i++)
               {
                    // Rows whose type cell is empty or unrecognised keep their current sign
                    // choices.
                    int dTypeIndex = GetArrayIndex(dataGridView1.Rows[i].Cells[2].Value as string, _dataTypeStrings);
                    if (dTypeIndex != Constants.VALUE_NOT_IN_ARRAY)
                    {
                         this.AdaptComboItemsAccordingToAnotherComboSelection((Constants.dataType)dTypeIndex, i, 3);
                    }
               }
          }

          protected override void Dispose(bool disposing)
          {
               if (disposing && components != null)
               {
                    components.Dispose();
               }
               base.Dispose(disposing);
          }

          /// <summary>
          /// The column order set here defines the indices 0 to 3 used elsewhere. The data type and
          /// sign items added here are replaced when FillIFCGrid runs.
          /// </summary>
          private void InitializeComponent()
          {
               this.dataGridView1 = new DataGridView();
               this.buttonOk = new Button();
               this.buttonCancel = new Button();
               this.columnLetter = new DataGridViewTextBoxColumn();
               this.columnIfcName = new DataGridViewTextBoxColumn();
               this.columnDataType = new DataGridViewComboBoxColumn();
               this.columnSign = new DataGridViewComboBoxColumn();
               ((ISupportInitialize)(this.dataGridView1)).BeginInit();
               this.SuspendLayout();
               // 
               // dataGridView1
               // 
               this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
               this.dataGridView1.BorderStyle = BorderStyle.None;
               this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                    this.columnLetter,
                    this.columnIfcName,
                    this.columnDataType,
                    this.columnSign});
               this.dataGridView1.Location = new Point(12, 12);
               this.dataGridView1.Name = ResourceLoader.GetCachedString(37939);
               this.dataGridView1.Size = new Size(442, 416);
               this.dataGridView1.TabIndex = 1;
               this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
               this.dataGridView1.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dataGridView1_DataBindingComplete);
               this.dataGridView1.UserAddedRow += new DataGridViewRowEventHandler(this.DataGridView1_UserAddedRow);
               this.dataGridView1.UserDeletedRow += new DataGridViewRowEventHandler(this.DataGridView1_UserDeletedRow);
               // 
               // buttonOk
               // 
               this.buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
               this.buttonOk.Location = new Point(298, 434);
               this.buttonOk.Name = ResourceLoader.GetCachedString(37899);
               this.buttonOk.Size = new Size(75, 23);
               this.buttonOk.TabIndex = 4;
               this.buttonOk.Text = ResourceLoader.GetCachedString(37901);
               this.buttonOk.UseVisualStyleBackColor = true;
               this.buttonOk.Click += new EventHandler(this.ButtonOk_Click);
               // 
               // buttonCancel
               // 
               this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
               this.buttonCancel.Location = new Point(379, 434);
               this.buttonCancel.Name = ResourceLoader.GetCachedString(37893);
               this.buttonCancel.Size = new Size(75, 23);
               this.buttonCancel.TabIndex = 5;
               this.buttonCancel.Text = ResourceLoader.GetCachedString(37907);
               this.buttonCancel.UseVisualStyleBackColor = true;
               this.buttonCancel.Click += new EventHandler(this.ButtonCancle_Click);
               // 
               // columnLetter
               // 
               this.columnLetter.HeaderText = ResourceLoader.GetCachedString(37999);
               this.columnLetter.Name = ResourceLoader.GetCachedString(38011);
               this.columnLetter.ReadOnly = true;
               // 
               // columnIfcName
               // 
               this.columnIfcName.HeaderText = ResourceLoader.GetCachedString(38253);
               this.columnIfcName.Name = ResourceLoader.GetCachedString(38002);
               // 
               // columnDataType
               // 
               this.columnDataType.HeaderText = ResourceLoader.GetCachedString(38007);
               this.columnDataType.Items.AddRange(new object[] {
                    ResourceLoader.GetCachedString(37958),
                    ResourceLoader.GetCachedString(37971),
                    ResourceLoader.GetCachedString(39855),
                    ResourceLoader.GetCachedString(39867)});
               this.columnDataType.Name = ResourceLoader.GetCachedString(39863);
               // 
               // columnSign
               // 
               this.columnSign.HeaderText = ResourceLoader.GetCachedString(39820);
               this.columnSign.Items.AddRange(new object[] {
                    ResourceLoader.GetCachedString(39834),
                    ResourceLoader.GetCachedString(38176),
                    ResourceLoader.GetCachedString(38182),
                    ResourceLoader.GetCachedString(38180),
                    ResourceLoader.GetCachedString(38203)});
               this.columnSign.Name = ResourceLoader.GetCachedString(39833);
               // 
               // IFCDialog
               // 
               this.AutoScaleDimensions = new SizeF(6F, 13F);
               this.AutoScaleMode = AutoScaleMode.Font;
               this.ClientSize = new Size(466, 469);
               this.Controls.Add(this.buttonCancel);
               this.Controls.Add(this.buttonOk);
               this.Controls.Add(this.dataGridView1);
               this.Name = ResourceLoader.GetCachedString(39826);
               this.Text = ResourceLoader.GetCachedString(39912);
               this.FormClosed += new FormClosedEventHandler(this.IFCDialog_FormClosed);
               ((ISupportInitialize)(this.dataGridView1)).EndInit();
               this.ResumeLayout(false);
          }
     }
}
