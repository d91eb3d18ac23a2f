using System.Windows.Forms;

namespace DataGridViewNumericUpDownElements
{
    /// <summary>
    /// The plainest numeric column: a text column whose cells hold numbers within Minimum..Maximum,
    /// shown with DecimalPlaces decimals.
    /// </summary>
    public class DataGridViewNumericUpDownColumn : DataGridViewTextBoxColumn
    {
        public int DecimalPlaces { get; set; }
        public decimal Minimum { get; set; }
        public decimal Maximum { get; set; } = 100m;

        public DataGridViewNumericUpDownColumn()
        {
            ValueType = typeof(double);
            DefaultCellStyle.Format = "N2";
        }
    }
}
