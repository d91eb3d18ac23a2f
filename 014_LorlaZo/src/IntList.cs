using System;
/// <summary>
/// Growable list of ints that starts with room for 16 and doubles its array whenever it fills, so
/// adds stay cheap on average.
/// </summary>
internal class IntList
{
    public int Count
    {
        get
        {
            return this.count;
        }
    }

    public int this[int index]
    {
        get
        {
            return this.items[index];
        }
    }

    public IntList()
    {
        this.items = new int[16];
    }

    /// <summary>
    /// Returns the index the value was stored at, which is the count before the add.
    /// </summary>
    public int Add(int a)
    {
        if (this.count == this.items.Length)
        {
            int[] array = new int[this.count * 2];
            Array.Copy(this.items, 0, array, 0, this.count);
            this.items = array;
        }
        this.items[this.count] = a;
        return this.count++;
    }

    /// <summary>
    /// Returns a copy trimmed to Count, so later adds do not change it.
    /// </summary>
    public int[] ToArray()
    {
        int[] array = new int[this.count];
        Array.Copy(this.items, 0, array, 0, this.count);
        return array;
    }

    private int[] items;

    private int count;
}
