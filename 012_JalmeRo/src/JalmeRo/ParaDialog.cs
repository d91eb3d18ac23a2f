/*
 * Edits, in a grid, the list of parameter rows held by a shared ParaDialogData: each row pairs a
 * parameter type with a comparison sign, and its first cell shows a letter name built from the row
 * index. FillParameterGrid must be called to load the rows; it fills both combo columns, sets each
 * row's sign choices and then names the rows. Every later cell edit re-reads the grid and resets
 * the sign choices of each row, and adding or deleting a row renames all rows. The Go button
 * writes the grid back into the shared object before closing, Cancel closes without writing, and
 * any close clears the shown flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using pelnovel;
using Tekla.Structures.Dialog.UIControls;
using DataGridView = System.Windows.Forms.DataGridView;
using Button = System.Windows.Forms.Button;


namespace JalmeRo 
{
    public partial class ParaDialog : Form 
    {
        /// <summary>
        /// Refers to the caller's object, so SaveParameterGrid and the close handler change what
        /// the caller sees.
        /// </summary>
        private ParaDialogData _data;
        /// <summary>
        /// Display texts for the parameter types; index i must be the text of the paramType whose
        /// numeric value is i, because both loading and saving convert by position.
        /// </summary>
        private string[] _paramStrings;



        public ParaDialog(ref ParaDialogData paraDialogData, string[] paramStrings) 
        {
            _paramStrings = paramStrings;
            InitializeComponent();
            UIPosition _uiPosition = new UIPosition(this);

            _data = paraDialogData;

            //from Tekla
            LocalizeForm.Localization.Localize(this);
        }



        public void FillParameterGrid() 
        {
            
            // The loop runs exactly once, over the single list held in _data.
            foreach (List<ParameterData> _listOfParameterData in new List<List<ParameterData>>{_data._listOfParameterData})
            {
                parameter_dataGridView.Rows.Clear();

                // Assumes columns 1 and 2 are the parameter and sign combo columns added in
                // InitializeComponent.
                DataGridViewComboBoxColumn _dataGridViewComboColumn    = parameter_dataGridView.Columns[1] as DataGridViewComboBoxColumn;
                DataGridViewComboBoxColumn _dataGridViewSignComboColumn= parameter_dataGridView.Columns[2] as DataGridViewComboBoxColumn;

                // Replaces the item lists set in InitializeComponent, so every value added below
                // must be one of these texts or the grid rejects it.
                SetComboColumnItems(_dataGridViewComboColumn    , _paramStrings);
                SetComboColumnItems(_dataGridViewSignComboColumn, Constants.signStrings);

                for (int nLoopIndex = 0; nLoopIndex < _listOfParameterData.Count; nLoopIndex++) 
                {
                    // The first cell gets a single letter here; FillNameColumnWithData overwrites
                    // it afterwards with the full name.
                    parameter_dataGridView.Rows.Add(new object[] { Convert.ToChar(Constants.FIRST_ROW_NAME + _data._firstParameterColumnNo + nLoopIndex), _paramStrings[(int)_listOfParameterData[nLoopIndex].paramType], Constants.signStrings[(int)_listOfParameterData[nLoopIndex].singType] });
                    AdaptComboItemsAccordingToAnotherComboSelection(_listOfParameterData[nLoopIndex].paramType, nLoopIndex, 2);
                }
            }
            FillNameColumnWithData();
        }

        

        public DataGridViewComboBoxCell GetComboCell(int selectedIndex, string[] itemStrings) 
        {
            DataGridViewComboBoxCell comboBox = new DataGridViewComboBoxCell();
            
            for (int nLoopIndex = 0; nLoopIndex < itemStrings.Length; nLoopIndex++) 
            {
                comboBox.Items.Add(itemStrings[nLoopIndex]);
                comboBox.Value = selectedIndex;
            }

            return comboBox;
        }



        public void SetComboColumnItems(DataGridViewComboBoxColumn parametersColumn, string[] itemStrings) 
        {
            parametersColumn.Items.Clear();

            for (int nLoopIndex = 0; nLoopIndex < itemStrings.Length; nLoopIndex++) 
                parametersColumn.Items.Add(itemStrings[nLoopIndex]);
        }



        /// <summary>
        /// Rebinds the sign cell of a row: for the types accepted by
        /// adaptionForGeometricalParameter only the first sign text is offered and it is selected,
        /// otherwise all five sign texts are offered and the current value is left as it is.
        /// </summary>
        public void AdaptComboItemsAccordingToAnotherComboSelection(Constants.paramType firstComboType, int rowNo, int secondComboColumnNo) 
        {
            DataGridViewComboBoxCell comboBox = (DataGridViewComboBoxCell)(parameter_dataGridView.Rows[rowNo].Cells[secondComboColumnNo]); 

            if (comboBox == null)
                return;

            if (adaptionForGeometricalParameter(firstComboType)) 
            {
                comboBox.DataSource = new string[] { Constants.signStrings[0] };
                comboBox.Value = Constants.signStrings[0];
            }
            else 
            {
                comboBox.DataSource = new string[] 
                { 
                    Constants.signStrings[0], 
                    Constants.signStrings[1], 
                    Constants.signStrings[2], 
                    Constants.signStrings[3], 
                    Constants.signStrings[4]
                };
            }
        }



        /// <summary>
        /// True for the material, class, name, profile and position types; these get only the first
        /// sign.
        /// </summary>
        bool adaptionForGeometricalParameter(Constants.paramType type) 
        {
            return (type == Constants.paramType.MATERIAL     ||
                    type == Constants.paramType.CLASS        ||
                    type == Constants.paramType.NAME         ||
                    type == Constants.paramType.PROFILE      || 
                    type == Constants.paramType.CAST_UNIT_POS||
                    type == Constants.paramType.ASSEMBLY_POS ||  
                    type == Constants.paramType.PART_POS      );
        }



        private void OnRowAdded(object sender, DataGridViewRowEventArgs e) 
        {
            FillNameColumnWithData();
        }



        private void OnRowDeleted(object sender, DataGridViewRowEventArgs e) 
        {
            FillNameColumnWithData();
        }



        /// <summary>
        /// Converts rowIndex plus the first column number into letters in bijective base
        /// NO_OF_LETTERS_IN_EXCEL. With a base of 26 and a first letter of A, 0 gives A and 25
        /// gives Z, while 27 first yields B, then 27/26-1 = 0 yields A, giving AB.
        /// </summary>
        public void FillNameColumnWithData() 
        {
            for (int rowIndex = 0; rowIndex < parameter_dataGridView.Rows.Count; rowIndex++) 
            {
                string name = "";

                int valInt = rowIndex+_data._firstParameterColumnNo;


                while (valInt >= Constants.NO_OF_LETTERS_IN_EXCEL) 
                {
                    name = Convert.ToChar(valInt % Constants.NO_OF_LETTERS_IN_EXCEL + Constants.FIRST_ROW_NAME) + name;
                    // Subtracting one makes the letters count from one with no zero digit, so 26
                    // becomes AA rather than BA.
                    valInt = valInt / Constants.NO_OF_LETTERS_IN_EXCEL - 1;
                }

                name = Convert.ToChar(valInt + Constants.FIRST_ROW_NAME) + name;

                parameter_dataGridView.Rows[rowIndex].Cells[0].Value = name;
            }
        }



        void OnGoButtonClicked(object sender, EventArgs e) 
        {
            // Saving has to happen before Close, since closing only clears isShown.
            SaveParameterGrid();
            Close();
        }



        void SaveParameterGrid() 
        {
            List<ParameterData> listOfParaData = GetListOfParaData();

            _data._listOfParameterData = listOfParaData;
        }



        /// <summary>
        /// Rows whose parameter text is not found are skipped, including the empty placeholder row
        /// for new entries; an unknown or empty sign falls back to sign value 0.
        /// </summary>
        List<ParameterData> GetListOfParaData() 
        {
            List<ParameterData> listOfParaData = new List<ParameterData>();

            for (int no = 0; no < parameter_dataGridView.Rows.Count; no++) 
            {
                string nameStr = parameter_dataGridView.Rows[no].Cells[1].Value as string;
                string signStr = parameter_dataGridView.Rows[no].Cells[2].Value as string;

                int paramValue = stringAt(nameStr, _paramStrings);

                int signValue = stringAt(signStr, Constants.signStrings);
                if (signValue == Constants.VALUE_NOT_IN_ARRAY)
                    signValue = 0;


                if (paramValue != Constants.VALUE_NOT_IN_ARRAY) 
                {
                    ParameterData _row = new ParameterData((Constants.paramType)paramValue, (Constants.signType)signValue);
                    listOfParaData.Add(_row);
                }
            }
            return listOfParaData;
        }



        /// <summary>
        /// Returns the index of the first text equal to valueStr under ordinal string equality, or
        /// VALUE_NOT_IN_ARRAY when none matches.
        /// </summary>
        int stringAt(string valueStr, string[] textStrings) 
        {
            int index = Constants.VALUE_NOT_IN_ARRAY;

            for (int no = 0; no < textStrings.Length; no++) 
            {
                if (valueStr == textStrings[no]) 
                {
                    index = no;
                    break;
                }
            }
            return index;
        }



        void OnCancelButtonClicked(object sender, EventArgs e) 
        {
            Close();
        }



        void ParameterDialog_Closed(object sender, FormClosedEventArgs e) 
        {
            // Runs whichever way the form is closed, through either button or otherwise.
            _data.isShown = false;
        }



        void parameter_dataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e) 
        {
        }



        /// <summary>
        /// Resets the sign choices on every row, not only the edited one, so a changed parameter
        /// type also changes which signs its row offers.
        /// </summary>
        private void parameter_dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e) 
        {
            List<ParameterData> listOfParaData = GetListOfParaData();

            for (int no = 0; no < parameter_dataGridView.Rows.Count; no++) 
            {
                int paramValue = stringAt(parameter_dataGridView.Rows[no].Cells[1].Value as string, _paramStrings);
                if (paramValue != Constants.VALUE_NOT_IN_ARRAY)
                    AdaptComboItemsAccordingToAnotherComboSelection((Constants.paramType)paramValue, no, 2);
            }
        }
    }
}
