/*
 * Holds a string and renders it cut to at most maxLength characters, with the empty string
 * counting as no value.
 */
using System;
using System.Collections.Generic;

internal class TruncatedText : FieldBase
{
    private int maxLength;
    private string text;

    public string Text
    {
        get { return this.text; }
        set { this.text = value; }
    }

    public TruncatedText(int a)
    {
        if (a <= 0)
        {
            throw new Exception(ResourceLoader.LookupString(15065));
        }
        this.maxLength = a;
        this.Text = string.Empty;
    }

    public string ToFieldString()
    {
        if (this.Text != null)
        {
            string text = this.Text;
            if (text.Length > this.maxLength)
            {
                text = text.Remove(this.maxLength);
            }
            return text;
        }
        // A null Text is replaced with empty here, so HasValue returns true for null before
        // formatting and false after it.
        this.Text = string.Empty;
        return this.Text;
    }

    public bool HasValue()
    {
        return this.Text != string.Empty;
    }
}
