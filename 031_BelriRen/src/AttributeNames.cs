using System.Windows.Forms;
using Tekla.Structures.Dialog.UIControls;

/// <summary>
/// The user attribute and representation names the tool works with, and the colour/attribute
/// choices of the filter panel whose files FileHelper refreshes in the filter folder.
/// </summary>
class AttributeNames
{
    /// <summary>User attribute marking the parts of the highlighted truck load.</summary>
    public static string bbx = "bbx";
    /// <summary>User attribute the filter representation colours by; cleared when the tool ends.</summary>
    public static string fmap = "fmap";
    /// <summary>Representation used during playback (the colour representation the tool writes).</summary>
    public static string LogicalView = "xs_color_representation";

    /// <summary>The choices made last, read by FileHelper.Refresh.</summary>
    public static AttributeNames Current;

    /// <summary>A colour picked in an image drop-down with the attribute chosen beside it.</summary>
    public class ComboSelection
    {
        public ImageListComboBox ColorCombo;
        public ComboBox AttributeCombo;

        public ComboSelection(ImageListComboBox colorCombo, ComboBox attributeCombo)
        {
            ColorCombo = colorCombo;
            AttributeCombo = attributeCombo;
        }
    }

    public ComboSelection First;
    public ComboSelection Second;
    public CheckBox RangeCheck;
    public string ModelPath;

    public AttributeNames(ComboSelection first, ComboSelection second, CheckBox rangeCheck)
    {
        First = first;
        Second = second;
        RangeCheck = rangeCheck;
        Current = this;
    }

    public void SetModelPath(string path)
    {
        ModelPath = path;
    }
}
