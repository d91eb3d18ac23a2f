using System;
using System.Collections.Generic;
using CS_BlindAttributes;

/// <summary>
/// One line of the amount report: a sequenced row with its count, weights and centre of gravity,
/// dated by the truck load it is in.
/// </summary>
class AmountItem
{
    public int? PositionNumber;
    public string AssemblyReference;
    public DateTime Date;
    public string Name;
    public int Amount;
    public double? Weight;
    public double? Length;
    public double? TotalWeight;
    public double GrandTotalWeight;
    public double? X;
    public double? Y;
    public double? Z;
    public BlindAttributes BlindAttributes;
}

partial class PartListBuilder
{
    /// <summary>The rows as amount report lines; the grand total is the weight of all rows.</summary>
    public List<AmountItem> AmountItems
    {
        get
        {
            List<AmountItem> items = new List<AmountItem>(this.Rows.Count);
            double grandTotal = 0.0;
            foreach (ReportItem row in this.Rows)
            {
                VolumeTotals group = this.FindGroup(row.Group ?? 0);
                AmountItem item = new AmountItem();
                item.PositionNumber = row.SequenceNumber;
                item.AssemblyReference = row.AssemblyPosition;
                item.Date = group != null ? group.Date : VolumeTotals.DefaultDate;
                item.Name = row.Name;
                item.Amount = row.Quantity;
                item.Weight = row.Weight;
                item.Length = row.Length;
                item.TotalWeight = row.Weight * Math.Max(row.Quantity, 1);
                item.X = row.CogX;
                item.Y = row.CogY;
                item.Z = row.CogZ;
                item.BlindAttributes = row.BlindAttributes ?? new BlindAttributes();
                grandTotal += item.TotalWeight ?? 0.0;
                items.Add(item);
            }
            foreach (AmountItem item in items)
            {
                item.GrandTotalWeight = grandTotal;
            }
            return items;
        }
    }
}
