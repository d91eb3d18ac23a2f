using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Date picker hosted by the grid while a CalendarCell is edited; shows dates as yyyy-MM-dd.
/// </summary>
internal class CalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
{
	DataGridView dataGridView;
	public bool valueChanged = false;
	int rowIndex;
	CS_Calendar_day_Converter.CalendarCell ce;

	public CalendarEditingControl()
	{
		this.Format = DateTimePickerFormat.Custom;
		CustomFormat = "yyyy-MM-dd";
	}
	
	#region IDataGridViewEditingControl
	
	public object EditingControlFormattedValue {
		get {
			// Return the formatted value of the DateTimePicker control.
			return this.Value.ToShortDateString();
		}
		set {
			// Convert the formatted value of the DateTimePicker control to a DateTime structure.
			if(value is String)
			{
				try{
					this.Value = DateTime.Parse((String)value);
				}
				catch
				{
					this.Value = DateTime.Now;
				}
			}
		}
	}
	
	public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
	{
		// Return the formatted value of the DateTimePicker control.
		return EditingControlFormattedValue; 
	}

	public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
	{
		// Use the font and colors of the cell for this calendar.
		Font = dataGridViewCellStyle.Font;
		CalendarForeColor = dataGridViewCellStyle.ForeColor;
		CalendarMonthBackground = dataGridViewCellStyle.BackColor;
	}
	
	public int EditingControlRowIndex {
		get { return rowIndex; }
		set {
			// Save the row index of the enclosing cell.
			rowIndex = value;            
		}
	}

	public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
	{
		// Let the calendar handle Enter and the navigation keys itself.
		switch (key & Keys.KeyCode) {
			case Keys.Return:
			case Keys.Left:
			case Keys.Up:
			case Keys.Down:
			case Keys.Right:
			case Keys.Home:
			case Keys.End:
			case Keys.PageDown:
			case Keys.PageUp:
				return true;
			default:
				// Other keys go to the picker only when the grid does not want them.
				return !dataGridViewWantsInputKey;
		}
	}

	public void PrepareEditingControlForEdit(bool selectAll)
	{
		// No preparation is needed.
	}

	public bool RepositionEditingControlOnValueChange
	{
		get { return true; }
	}

	public DataGridView EditingControlDataGridView {
		get { return dataGridView; }
		set { dataGridView = value; }
	}

	public bool EditingControlValueChanged {
		get { return valueChanged; }
		set { valueChanged = value; }
	}

	public Cursor EditingPanelCursor {
		get { return base.Cursor; }
	}

	#endregion
	
	#region Raise event
	/// <summary>
	/// Setting Value in InitializeEditingControl also raises this, so SetCell must run before the
	/// value is assigned, or ce is still null.
	/// </summary>
	protected override void OnValueChanged(EventArgs eventargs)	{
		// Notify the DataGridView that the contents of the cell have changed.
		ce.Value = this.Value;
		valueChanged = true;
		// Marking the cell dirty lets the grid commit the edit when the current cell changes.
		this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
		base.OnValueChanged(eventargs);
	}
	#endregion
	
	
	#region set data
	public void SetCell(CS_Calendar_day_Converter.CalendarCell cell)
	{
		ce = cell;
	}
	#endregion
}
