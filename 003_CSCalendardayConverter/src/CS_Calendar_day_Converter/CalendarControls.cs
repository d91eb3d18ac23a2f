/*
 * Lets a DataGridView column show and edit DateTime values. CalendarColumn uses CalendarCell as
 * its template. When editing starts, each CalendarCell links itself to the grid's
 * CalendarEditingControl and loads its value into it.
 */
using System;
using System.Windows.Forms;

namespace CS_Calendar_day_Converter
{
	#region Class CalendarColumn
	public class CalendarColumn: DataGridViewColumn
	{
		public CalendarColumn() : base(new CalendarCell())
		{               
		}

		public override DataGridViewCell CellTemplate {
			get {
				return base.CellTemplate;
			}
			set {
				// Accepts null or a template whose type CalendarCell is assignable to; anything
				// else is rejected with InvalidCastException.
				if (value != null && !value.GetType().IsAssignableFrom(typeof(CalendarCell))) {
					throw new InvalidCastException("Must be a CalendarCell");
				}
				base.CellTemplate = value;
			}
		}
		
		public override object Clone()
		{
			CalendarColumn res = base.Clone() as CalendarColumn;
			return res;
		}
		
		
	}
	#endregion
	#region Class CalendarCell
	public class CalendarCell : DataGridViewTextBoxCell
	{
		public DateTime data;

		private CalendarEditingControl ctrl;
		
		public CalendarCell()
			: base()
		{
			// Use the short date format.
			this.Style.Format = "d";
		}
		
		public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
		{
			// Set the value of the editing control to the current cell value.
			base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
			
			ctrl = this.DataGridView.EditingControl as CalendarEditingControl;
			// SetCell must come before the value is set, because setting ctrl.Value below raises
			// OnValueChanged, which writes back into the linked cell.
			ctrl.SetCell(this);
			
			// An empty cell starts the picker at the current time; otherwise Value must hold a
			// DateTime or the cast throws.
			if (Value == null)
			{
				ctrl.Value = DateTime.Now;
			}else{
				ctrl.Value = (DateTime)Value;
			}
			// Keeps the value the edit started from in the public data field.
			data = ctrl.Value;
		}
		
		public override Type EditType {
			get { return typeof(CalendarEditingControl); }
		}

		public override Type ValueType
		{
			get { return typeof(DateTime);}
		}

		public override object DefaultNewRowValue
		{
			get { return null;}
		}

		public override object Clone()
		{
			CalendarCell res = base.Clone() as CalendarCell;
			return res;
		}

		public string ToAtribute()
		{
			// Throws if Value is null or not a DateTime; otherwise yields a year-month-day text
			// with a four-digit year.
			return ((DateTime)this.Value).ToString("yyyy-MM-dd");
		}
	}
	#endregion
}
