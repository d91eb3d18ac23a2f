/*
 * Defines a DataGridView column that starts with a CalendarCell template and checks the type of
 * any template set later.
 */
using System;
using System.Windows.Forms;

namespace BelriRen
{
    public class CalendarColumn : DataGridViewColumn
    {
        public CalendarColumn()
            : base(new CalendarCell())
        {
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // Ensure that the cell used for the template is a CalendarCell.
                if (value != null &&
                    !value.GetType().IsAssignableFrom(typeof(CalendarCell)))
                {
                    // A null template passes. A non-null one is accepted only if its type is
                    // CalendarCell or a type CalendarCell derives from.
                    throw new InvalidCastException("Кеш");
                }
                base.CellTemplate = value;
            }
        }

        public override object Clone()
        {
            CalendarColumn _clone = base.Clone() as CalendarColumn;
            return _clone;

        }
    }
}
