using System;
using System.Collections.Generic;
using Tekla.Structures.Model;

// Members the callers name for ones that stand in these classes under other names.

partial class ReportItem
{
    public int? GroupNumber { get { return Group; } set { Group = value; } }
    public int? PartId { get { return Id; } set { Id = value; } }
    public string OptionName { get { return Code; } set { Code = value; } }
    public int OptionIndex { get { return Quantity; } set { Quantity = value; } }
    public object[] ToRowValues() { return ToValues(); }
}

partial class PartListBuilder
{
    public List<ReportItem> Items { get { return Rows; } }
    public List<ReportItem> Records { get { return Rows; } }
    public List<int> partPosition { get { return DuplicateIndices; } }
    public List<int> commonDictionary { get { return DuplicateIndices; } }
    public int AddOrInsertSnake(ModelObject a, int b, int c, ref int d, bool e, ModelPropertyForm m) { return AddObject(a, b, c, ref d, e, m); }
    public int SetParts(ModelObject a, int b, int c, ref int d, bool e, ModelPropertyForm m) { return AddObject(a, b, c, ref d, e, m); }
    public bool GetColorForpartnumber(int a) { return MoveRowDown(a); }
    public List<List<BelriRen.DataAnimate>> BuildAnimationGroups() { return GetAnimationGroups(); }
    public void SaveAttributes() { ResetFlags(); }
    public void Commit() { UpdateGroupTotals(); }
    public void ClearTruckLoads() { ClearGroups(); }
    public void AddTruckLoad(VolumeTotals a, int b) { AddGroup(a, b); }
}

partial class ColorTable
{
    public ColorEntry FindColor(int key) { return Find(key); }
    public void LoadColors(string xmlFilename) { Load(xmlFilename); }
    public void ResetColors() { Clear(); }
}

internal partial class ModelPropertyForm
{
    public void Refresh() { ReadControlsIntoProperties(); }
}

internal partial class PartGrouper
{
    public partial class PartGroup
    {
        public List<int> RowIndexes { get { return Ids; } }
    }
}

partial class ReportPropertyLookup
{
    public string getFromAttributeFile(ModelObject o) { return FindStringProperty(o); }
    public int getFromModelObject(ModelObject o) { return FindIntProperty(o); }
    public double getFromModelObjectString(ModelObject o) { return FindDoubleProperty(o); }
}
