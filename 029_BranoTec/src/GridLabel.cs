/*
 * Builds a spreadsheet-style cell label such as AB3 from a row number and a column given as a
 * character code.
 */
using System;

class GridLabel
{
    private int number;
    private string prefix;

    public int Number
    {
        get
        {
            return number;
        }

        set
        {
            number = value;
        }
    }
    public string Prefix
    {
        get
        {
            return prefix;
        }

        set
        {
            prefix = value;
        }
    }

    /// <summary>
    /// column is a character code where 65 to 90 give A to Z; each step of 26 above 90 sets a
    /// prefix letter, replacing the previous one, so 92 gives AB and 117 gives BA.
    /// </summary>
    public GridLabel(int line, int column)
    {
        this.Number = line;
        this.Prefix = "";

        int unicode = 90;
        int count = 0;
        while (column > unicode)
        {
            this.prefix = ((Char)(65 + count)).ToString();
            column -= 26;
            count++;
        }

        this.Prefix += ((Char)column).ToString();
    }

    public override string ToString()
    {
        return this.Prefix + this.Number.ToString();
    }
}
