/*
 * Growable int list: Add stores at the next slot and returns that slot's index, and ToArray copies
 * out only the used part.
 */
using System;

internal class IntList
{
    private int[] items;
    private int count;

    public IntList()
    {
        items = new int[16];
    }

    public int Count
    {
        get { return count; }
    }

    public int this[int index]
    {
        get { return items[index]; }
    }

    public int Add(int value)
    {
        if (count == items.Length)
        {
            // The list starts with 16 slots and doubles when full, so the 17th Add grows it to 32.
            int[] grown = new int[count * 2];
            Array.Copy(items, 0, grown, 0, count);
            items = grown;
        }
        items[count] = value;
        return count++;
    }

    public int[] ToArray()
    {
        int[] result = new int[count];
        Array.Copy(items, 0, result, 0, count);
        return result;
    }
}
