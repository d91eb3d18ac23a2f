/*
 * Formats a double as a text field of at most maxLength characters. double.MinValue marks an unset
 * value, which renders as an empty string.
 */
using System;
using System.Collections.Generic;

internal class RoundedDouble : FieldBase
{
    private int maxLength;
    private int decimals;
    private double value;

    public double Value
    {
        get { return this.value; }
        set { this.value = value; }
    }

    /// <summary>
    /// Width must be positive. A decimals value of -1 or less skips rounding, and a value above 15
    /// makes Math.Round throw in ToFieldString.
    /// </summary>
    public RoundedDouble(int a, int b)
    {
        if (a <= 0)
        {
            throw new Exception(ResourceLoader.LookupString(15065));
        }
        this.maxLength = a;
        this.decimals = b;
        this.Value = double.MinValue;
    }

    public string ToFieldString()
    {
        string text;
        double num = this.Value;
        double num2 = double.MinValue;
        if (this.decimals > -1)
        {
            num = System.Math.Round(this.Value, this.decimals);
            // The marker is rounded the same way as the value, so the unset check compares like
            // with like.
            num2 = System.Math.Round(double.MinValue, this.decimals);
        }
        text = num.ToString();
        if (pelnovel.Compare.EQ(num, num2))
        {
            text = string.Empty;
        }
        else if (text.Length > this.maxLength)
        {
            // This cuts characters instead of rounding, so with maxLength 3 the value 12.34
            // becomes "12.".
            text = text.Remove(this.maxLength);
        }
        return text;
    }

    public bool HasValue()
    {
        return pelnovel.Compare.NE(this.Value, double.MinValue);
    }
}
