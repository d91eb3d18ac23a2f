/*
 * Supplies a DataGridView cell that edits DateTime values through a DateTimePicker-based editor.
 * When a CalendarCell enters edit mode, the grid creates the CalendarEditor named by EditType.
 * InitializeEditingControl then gives the editor its owner cell and loads the starting value. From
 * then on, every picker change is written straight back to the cell's Value and marks the grid's
 * current cell dirty. The cell displays dates in the culture's short pattern, with day and month
 * padded to two digits.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BelriRen
{
    public class CalendarCell : DataGridViewTextBoxCell
    {

        /// <summary>
        /// Editor value captured when editing starts, which is DateTime.Now for an empty cell;
        /// later picker changes do not update it.
        /// </summary>
        public DateTime data;
        private CalendarEditor CalendarEditControl;
        public CalendarCell()
            : base()
        {
            // The display format is taken from the current culture once, when the cell is
            // constructed.
            this.Style.Format = getUniversalDateFormatString();
        }
        /// <summary>
        /// Pads one-letter day and month tokens of the culture's short date pattern. For "M/d/yyyy"
        /// with separator "/", the parts M, d, yyyy become MM, dd, yyyy and are rejoined as
        /// "MM/dd/yyyy". Parts that already have two or more letters stay unchanged.
        /// </summary>
        private string getUniversalDateFormatString()
        {
            string dateFormat = Application.CurrentCulture.DateTimeFormat.ShortDatePattern;
            string dateSeparator = Application.CurrentCulture.DateTimeFormat.DateSeparator;
            string[] dateFormatParts = dateFormat.Split(dateSeparator.ToCharArray());
            for (int x = 0; x < dateFormatParts.Length; x++)
            {
                if (dateFormatParts[x].Length == 1)
                {
                    dateFormatParts[x] = dateFormatParts[x].Replace("d", "dd");
                    dateFormatParts[x] = dateFormatParts[x].Replace("M", "MM");
                }
            }
            string result = "";
            // Rejoins the parts with the separator between them but not after the last one.
            for (int i = 0; i < dateFormatParts.Length; i++)
            {
                if (i + 1 != dateFormatParts.Length)
                    result += dateFormatParts[i] + dateSeparator;
                else
                    result += dateFormatParts[i];
            }
            return result;
        }
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The base call installs the control named by EditType, so EditingControl can be cast
            // to CalendarEditor afterwards.
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            CalendarEditControl = DataGridView.EditingControl as CalendarEditor;
            // Must run before Value is assigned, because a changed picker value raises
            // OnValueChanged, which writes through this owner reference.
            CalendarEditControl.SetOwnerCell(this);
            // An empty cell, such as one in a new row, starts editing at the current date and
            // time.
            if (this.Value == null)
                CalendarEditControl.Value = DateTime.Now;
            else
                CalendarEditControl.Value = (DateTime)Value;
            data = CalendarEditControl.Value;
        }
        public override Type EditType
        {
            get
            {
                return typeof(CalendarEditor);
            }
        }
        public override Type ValueType
        {
            get
            {
                return typeof(System.DateTime);
            }
        }
        public override Object DefaultNewRowValue
        {
            get
            {
                // New rows start empty instead of showing a date.
                return null;
            }
        }
        public override object Clone()
        {
            CalendarCell clone = base.Clone() as CalendarCell;
            return clone;
        }
        /// <summary>
        /// Always writes zero-padded year-month-day, whatever Style.Format is; Value must hold a
        /// DateTime, or the cast throws.
        /// </summary>
        public string ToAttribute()
        {
            return ((DateTime)Value).ToString("yyyy-MM-dd");
        }
    }
}

/// <summary>
/// Picker hosted inside the grid while a CalendarCell is edited; it keeps the owner cell's Value in
/// step with its own.
/// </summary>
class CalendarEditor : DateTimePicker, IDataGridViewEditingControl
{
    DataGridView dataGridView;
    public bool ValueChangedFlag = false;
    int rowIndex;

    private BelriRen.CalendarCell Cell;
    public CalendarEditor()
    {
        // The picker always shows day/month/year, independent of the cell's culture-based
        // Style.Format.
        this.Format = DateTimePickerFormat.Custom;
        this.CustomFormat = "dd/MM/yyyy";
    }
    public object EditingControlFormattedValue
    {
        get
        {
            // Uses the current culture's short date format and drops the time part.
            return this.Value.ToShortDateString();
        }
        set
        {
            // Only strings are parsed, and an unparsable string resets the picker to the current
            // time; values of other types are ignored.
            if (value is String)
            {
                try
                {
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
        return EditingControlFormattedValue;
    }
    public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
    {
        this.Font = dataGridViewCellStyle.Font;
        this.CalendarForeColor = dataGridViewCellStyle.ForeColor;
        this.CalendarMonthBackground = dataGridViewCellStyle.BackColor;
    }
    public int EditingControlRowIndex
    {
        get
        {
            return rowIndex;
        }
        set
        {
            rowIndex = value;
        }
    }
    public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
    {
        // Arrow, Home, End, Page and Enter keys stay with the picker for moving between date
        // fields. Any other key goes to the picker only when the grid does not want it.
        switch (key & Keys.KeyCode)
        {
            case Keys.Left:
            case Keys.Up:
            case Keys.Down:
            case Keys.Right:
            case Keys.Home:
            case Keys.End:
            case Keys.PageDown:
            case Keys.PageUp:
            case Keys.Enter:
                return true;
            default:
                return !dataGridViewWantsInputKey;
        }
    }
    public void PrepareEditingControlForEdit(bool selectAll)
    {
    }
    public bool RepositionEditingControlOnValueChange
    {
        get
        {
            return true;
        }
    }
    public DataGridView EditingControlDataGridView
    {
        get
        {
            return dataGridView;
        }
        set
        {
            dataGridView = value;
        }
    }
    public bool EditingControlValueChanged
    {
        get
        {
            return ValueChangedFlag;
        }
        set
        {
            ValueChangedFlag = value;
        }
    }
    public Cursor EditingPanelCursor
    {
        get
        {
            return base.Cursor;
        }
    }
    protected override void OnValueChanged(EventArgs eventargs)
    {
        // Pushes each change to the owner cell at once instead of waiting for a commit. It then
        // flags the change and marks the current cell dirty, so the grid treats the row as edited.
        Cell.Value = Value;
        ValueChangedFlag = true;
        this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
        base.OnValueChanged(eventargs);
    }
    public void SetOwnerCell(BelriRen.CalendarCell a)
    {
        Cell = a;
    }
}
