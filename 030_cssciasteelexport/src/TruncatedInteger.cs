/*
 * Formats an int as a text field of at most maxLength characters. int.MinValue marks an unset
 * value, which renders as an empty string.
 */
using System;
using System.Collections.Generic;

internal class TruncatedInteger : FieldBase
{
    private int maxLength;
    private int value;

    public int Value
    {
        get { return this.value; }
        set { this.value = value; }
    }

    public TruncatedInteger(int a)
    {
        if (a <= 0)
        {
            throw new Exception(ResourceLoader.LookupString(15065));
        }
        this.maxLength = a;
        // The field starts unset, and HasValue stays false until Value is given anything other
        // than int.MinValue.
        this.Value = int.MinValue;
    }

    public string ToFieldString()
    {
        string text;
        int num = this.Value;
        string num2 = num.ToString();
        if (this.Value != int.MinValue)
        {
            text = num2;
            if (text.Length > this.maxLength)
            {
                // This keeps only the leading characters, so with maxLength 2 the value -123
                // becomes "-1".
                text = text.Remove(this.maxLength);
            }
        }
        else
        {
            text = string.Empty;
        }
        return text;
    }

    public bool HasValue()
    {
        return this.Value != int.MinValue;
    }
}
