/*
 * Groups the positions of a PartListBuilder's entries by a shared key. Each Group method wraps
 * every entry's index in its own PartGroup, sorts the groups by key, then merges neighbours with
 * equal keys, so each key ends with one group listing every index that carries it.
 * GroupFirstSource keys Rows by SequenceNumber, and GroupSecondSource keys Groups totals by
 * Number. Both append to the same Groups list, which neither method clears.
 */
using System;
using System.Collections.Generic;

internal partial class PartGrouper
{
    private PartListBuilder mPartList;
    public List<PartGroup> Groups { get; protected set; }

    public PartGrouper(PartListBuilder parrentList)
    {
        mPartList = parrentList;
        Groups = new List<PartGroup>();
    }

    public partial class PartGroup : IComparable<PartGroup>
    {
        public List<int> Ids { get; set; }
        public int Key { get; set; }

        public PartGroup()
        {
            Key = 0;
            Ids = new List<int>();
        }

        /// <summary>
        /// Orders by Key ascending, which puts equal keys next to each other for the merge loop.
        /// </summary>
        public int CompareTo(PartGroup other)
        {
            return this.Key - other.Key;
        }

    }

    public void GroupFirstSource()
    {
        int index = 0;
        foreach (ReportItem row in mPartList.Rows)
        {
            PartGroup newItem = new PartGroup();
            newItem.Ids.Add(index);
            newItem.Key = row.SequenceNumber.Value;
            Groups.Add(newItem);
            index++;
        }

        // List.Sort is not stable, so within a merged group the ids need not be in ascending
        // order.
        Groups.Sort();

        int scanner = 0;
        // After a merge, currIndex steps back so the same group is compared with its new
        // neighbour. For example, with keys 4,4,4,7, index 0 absorbs both other 4s in two passes,
        // and then 4 and 7 differ, leaving a group 4 with three ids and a group 7 with one.
        int currIndex = 0;
        while (currIndex < Groups.Count)
        {
            scanner = currIndex + 1;
            if (scanner >= Groups.Count)
                scanner = 0;
            if (scanner != currIndex)
            {
                if (Groups[currIndex].Key == Groups[scanner].Key)
                {
                    Groups[currIndex].Ids.AddRange(Groups[scanner].Ids);
                    Groups.RemoveAt(scanner);
                    currIndex--;
                }
            }
            currIndex++;
        }
    }

    public void GroupSecondSource()
    {
        int index = 0;
        foreach (VolumeTotals total in mPartList.Groups)
        {
            PartGroup newItem = new PartGroup();
            newItem.Ids.Add(index);
            newItem.Key = total.Number;
            Groups.Add(newItem);
            index++;
        }

        Groups.Sort();

        int scanner = 0;
        int currIndex = 0;
        while (currIndex < Groups.Count)
        {
            scanner = currIndex + 1;
            if (scanner >= Groups.Count)
                scanner = 0;
            if (scanner != currIndex)
            {
                if (Groups[currIndex].Key == Groups[scanner].Key)
                {
                    Groups[currIndex].Ids.AddRange(Groups[scanner].Ids);
                    Groups.RemoveAt(scanner);
                    currIndex--;
                }
            }
            currIndex++;
        }
    }

}
