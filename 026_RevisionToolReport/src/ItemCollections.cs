/// <summary>
/// Pairs a list of strings with a list of integers, both created empty by the constructor, so
/// neither starts out null.
/// </summary>
internal class ItemCollections {
    public System.Collections.Generic.List<string> StringItems;
    public System.Collections.Generic.List<int> IntItems;

    public ItemCollections()
    {
        this.IntItems = new System.Collections.Generic.List<int>();
        this.StringItems = new System.Collections.Generic.List<string>();
    }
}
