using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DesignGroupNumbering
{
    /// <summary>
    /// GRID COLUMN WHOSE CELLS ARE CHOSEN FROM A TABLE: A DROP-DOWN LIST OVER THE CELL WHILE IT IS EDITED
    /// </summary>
    public class DataGridComboBoxColumn : DataGridTextBoxColumn
    {
        private readonly ComboBox comboBox = new ComboBox();

        public DataGridComboBoxColumn(string columnName, DataTable choices, string displayMember, string valueMember, DataGrid grid)
        {
            this.MappingName = columnName;
            this.HeaderText = columnName;
            this.comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox.Visible = false;
            this.comboBox.BindingContext = new BindingContext();
            this.comboBox.DataSource = choices;
            this.comboBox.DisplayMember = displayMember;
            this.comboBox.ValueMember = valueMember;
            this.comboBox.SelectionChangeCommitted += delegate { this.ColumnStartedEditing(this.comboBox); };
            grid.Controls.Add(this.comboBox);
        }

        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string displayText, bool cellIsVisible)
        {
            base.Edit(source, rowNum, bounds, readOnly, displayText, cellIsVisible);
            this.TextBox.Visible = false;
            this.comboBox.Bounds = bounds;
            this.comboBox.SelectedValue = Convert.ToString(this.GetColumnValueAtRow(source, rowNum));
            this.comboBox.Visible = cellIsVisible && !readOnly;
            if (this.comboBox.Visible) {
                this.comboBox.BringToFront();
                this.comboBox.Focus();
            }
        }

        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            bool committed = base.Commit(dataSource, rowNum);
            if (this.comboBox.Visible && this.comboBox.SelectedValue != null) {
                this.SetColumnValueAtRow(dataSource, rowNum, this.comboBox.SelectedValue);
            }
            this.comboBox.Visible = false;
            return committed;
        }

        protected override void Abort(int rowNum)
        {
            this.comboBox.Visible = false;
            base.Abort(rowNum);
        }
    }
}
